// Stand-in for the vehicle on the plates: plays a recorded pass into the port files the Dynamometer
// stand-ins read (stubs/Dynamometer).
// Usage: mono DevicePlayer.exe <pass-file> <board-file> [<mcu-file>]
// Recording: one key frame a line, "<ms> v1 … v8 b…", ms from the start; "#" starts a comment, and a comment
// after a frame names the phase beginning there (printed when reached). v1…v8 are interpolated linearly
// between frames, the bits b… after them are held until the next frame.
//   plate board (pb-*.txt): "<ms> lflz lfzd rflz rfzd lblz lbzd rblz rbzd gd" → board file gets the 9 values.
//   FPGA + MCU (gab-*.txt): "<ms> 8 raw counts (channels 1…8) 8 photocell bits (channels 1…8)"
//   → board file gets the 8 counts, mcu file the 8 bits.
// Every ~5 ms the current frame is written (temp file + rename); the last frame is held and the player exits.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace DevicePlayer
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: DevicePlayer <pass-file> <board-file> [<mcu-file>]");
                return 2;
            }
            var frames = new List<double[]>();
            var phases = new List<string>();
            foreach (string line in File.ReadAllLines(args[0]))
            {
                int c = line.IndexOf('#');
                string data = (c < 0 ? line : line.Substring(0, c)).Trim();
                if (data == "") continue;
                frames.Add(data.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Select(double.Parse).ToArray());
                phases.Add(c < 0 ? null : line.Substring(c + 1).Trim());
            }
            var clock = Stopwatch.StartNew();
            int k = 0, shown = -1;
            while (true)
            {
                double t = clock.ElapsedMilliseconds;
                while (k + 1 < frames.Count && frames[k + 1][0] <= t) k++;
                if (k != shown)
                {
                    if (phases[k] != null) Console.WriteLine("{0,6} ms  {1}", frames[k][0], phases[k]);
                    shown = k;
                }
                bool last = k + 1 == frames.Count;
                double[] a = frames[k], b = last ? a : frames[k + 1];
                double f = last ? 0 : (t - a[0]) / (b[0] - a[0]);
                var v = new int[a.Length - 1];
                for (int i = 1; i < a.Length; i++)
                    v[i - 1] = (int)Math.Round(i <= 8 ? a[i] + (b[i] - a[i]) * f : a[i]);
                if (args.Length > 2)
                {
                    write(args[1], v.Take(8));
                    write(args[2], v.Skip(8));
                }
                else write(args[1], v);
                if (last) return 0;
                Thread.Sleep(5);
            }
        }

        static void write(string file, IEnumerable<int> values)
        {
            string tmp = file + ".tmp";
            File.WriteAllText(tmp, string.Join(" ", values) + "\n");
            if (File.Exists(file)) File.Replace(tmp, file, null);
            else File.Move(tmp, file);
        }
    }
}
