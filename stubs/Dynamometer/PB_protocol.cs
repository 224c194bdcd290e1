// Stand-in for the maker's Dynamometer.PB_protocol (plate board, board type 1). Frame file (see PortFile):
// "lflz lfzd rflz rfzd lblz lbzd rblz rbzd gd" = 8 plate forces (load, brake per wheel) and the photocell (0/1).
namespace Dynamometer
{
    public class PB_protocol : PortFile
    {
        public int leftfrontlz, leftfrontzd, rightfrontlz, rightfrontzd, leftbacklz, leftbackzd, rightbacklz, rightbackzd;
        public bool gdstate;
        int[] raw = new int[8], zero = new int[8];

        protected override int frameLength => 9;

        protected override void frame(int[] v)
        {
            lock (raw)
            {
                System.Array.Copy(v, raw, 8);
                gdstate = v[8] != 0;
                publish();
            }
        }

        // Zeroes the readings as the board does: the current raw values become offsets.
        public void setForceClear()
        {
            lock (raw)
            {
                raw.CopyTo(zero, 0);
                publish();
            }
        }

        void publish()
        {
            leftfrontlz = raw[0] - zero[0];
            leftfrontzd = raw[1] - zero[1];
            rightfrontlz = raw[2] - zero[2];
            rightfrontzd = raw[3] - zero[3];
            leftbacklz = raw[4] - zero[4];
            leftbackzd = raw[5] - zero[5];
            rightbacklz = raw[6] - zero[6];
            rightbackzd = raw[7] - zero[7];
        }
    }
}
