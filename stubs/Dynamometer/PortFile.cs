// Stand-in for the serial link of the maker's Dynamometer board drivers. A port name ("COM4") names a plain
// file beside the program; its one line is the board's current frame (integers, space separated), which a
// background reader re-reads every 5 ms into the driver's buffers. A half-written or locked file keeps the
// last frame.
using System;
using System.IO;
using System.Threading;

namespace Dynamometer
{
    public abstract class PortFile
    {
        string path;
        volatile bool running;

        // Opens the "port": false when its file does not exist, as for a missing port.
        public bool Init_Comm(string port, string settings)
        {
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, port);
            if (!File.Exists(path)) return false;
            if (readsAtOnce) startReading();
            return true;
        }

        public void closeEquipment()
        {
            running = false;
        }

        protected virtual bool readsAtOnce => true;

        protected void startReading()
        {
            if (running) return;
            running = true;
            new Thread(() => { while (running) { read(); Thread.Sleep(5); } }) { IsBackground = true }.Start();
        }

        void read()
        {
            try
            {
                string text;
                using (StreamReader r = new StreamReader(new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete)))
                    text = r.ReadToEnd();
                string[] s = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                if (s.Length >= frameLength) frame(Array.ConvertAll(s, int.Parse));
            }
            catch (Exception)
            {
            }
        }

        protected abstract int frameLength { get; }

        protected abstract void frame(int[] v);
    }
}
