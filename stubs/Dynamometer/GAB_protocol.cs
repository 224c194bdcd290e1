// Stand-in for the maker's Dynamometer.GAB_protocol (FPGA A/D card, board type 0). Frame file (see PortFile):
// 8 raw A/D counts, channels 1..8, into CHADBUF. The start-up commands are accepted and change nothing.
namespace Dynamometer
{
    public class GAB_protocol : PortFile
    {
        public int[] CHADBUF = new int[8];

        protected override int frameLength => 8;

        protected override void frame(int[] v)
        {
            System.Array.Copy(v, CHADBUF, 8);
        }

        public void setGABmodeState(byte state) { }

        public void setADsetState(byte state) { }

        public void setADsetStart() { }

        public void setGABADstartState(byte state) { }

        public void setGABworkState(byte state) { }
    }
}
