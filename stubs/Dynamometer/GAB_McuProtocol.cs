// Stand-in for the maker's Dynamometer.GAB_McuProtocol (photocell MCU, board type 0). Frame file (see PortFile):
// 8 photocell bits (0/1), channels 1..8, into CHGDBUF; updates start with Start_GAB100Sending().
namespace Dynamometer
{
    public class GAB_McuProtocol : PortFile
    {
        public int[] CHGDBUF = new int[8];

        protected override bool readsAtOnce => false;

        protected override int frameLength => 8;

        protected override void frame(int[] v)
        {
            System.Array.Copy(v, CHGDBUF, 8);
        }

        public void Start_GAB100Sending()
        {
            startReading();
        }
    }
}
