// Stand-in for the maker's LedControl sign drivers (BX5k1 = sign type 0, led = sign type 1). A port name
// ("COM1") names a plain file beside the program; each show or clear rewrites it with the sign's two rows
// (line 1 upper row, line 2 lower row), so `cat COM1` reads the sign.
using System;
using System.IO;
using System.IO.Ports;

namespace LedControl
{
    public abstract class SignFile
    {
        string path;
        string[] rows = { "", "" };
        public SerialPort ComPort_2 = new SerialPort();

        protected bool open(string port)
        {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, port);
            return File.Exists(path);
        }

        // Called from the UI, test and server threads: one write at a time; the file stays readable meanwhile.
        protected void show(int row, string text)
        {
            lock (rows)
            {
                if (row < 0) rows[0] = rows[1] = "";
                else rows[row] = text;
                using (StreamWriter w = new StreamWriter(new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete)))
                    w.Write(rows[0] + "\n" + rows[1] + "\n");
            }
        }
    }

    public class BX5k1 : SignFile
    {
        public BX5k1(string name) { }

        public bool init_equipment(string com, string settings) => open(com);

        // y 0x00 is the upper row, 0x20 the lower one.
        public void led_clear(int x, int y, int width, int height, int mode) => show(y < 0x20 ? 0 : 1, "");

        public void led_display(string text, int x, int y, int width, int height, int color, int a, int b, int c, int effect, int speed, int stay)
            => show(y < 0x20 ? 0 : 1, text);
    }

    public class led : SignFile
    {
        public bool Init_Comm(string com, string settings) => open(com);

        public void clearLed_ph() => show(-1, "");

        // Row 4 is the upper row, 5 the lower one.
        public void writeLed(string text, int row) => show(row == 4 ? 0 : 1, text);
    }
}
