using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using configIni;

namespace PBTEST.Tests
{
    /// <summary>
    /// A station started as Program.Main starts it (mainForm on its own UI thread), with its settings, log and
    /// device port files in a folder of its own. Its server listens on a port of its own, since a closed
    /// station keeps its listening socket until the process ends.
    /// </summary>
    public sealed class Station : IDisposable
    {
        static int lastPort = 16000 + Environment.TickCount % 2000;
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "pbtest-" + Guid.NewGuid().ToString("N"));
        public readonly int Port = Interlocked.Increment(ref lastPort);
        public mainForm Form;
        readonly Thread ui;

        public Station(int boardLx = 1, int testmethod = 0, Action<configDataIni> setup = null)
        {
            Directory.CreateDirectory(Dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appConfig.ini"), Path.Combine(Dir, "appConfig.ini"));
            configDataIni ini = new configDataIni(Dir);
            systemSettingData sys = ini.getSysSettingsIni();
            sys.BoardLx = boardLx;
            sys.Testmethod = testmethod;
            ini.saveSysSettingsIni(sys);
            serverData server = ini.getserverdata();
            server.PORT = Port.ToString();
            ini.saveserverdata(server);
            leddata led = ini.getLEDConfigIni(); led.LEDCOM = Touch("COM1"); ini.saveLedConfigData(led);
            FPGAdata fpga = ini.getFPGAConfigIni(); fpga.LEDCOM = Touch("COM2"); ini.saveFpgaConfigData(fpga);
            MCUdata mcu = ini.getMCUConfigIni(); mcu.LEDCOM = Touch("COM3"); ini.saveMcuConfigData(mcu);
            PBdata pb = ini.getPBConfigIni(); pb.LEDCOM = Touch("COM4"); ini.savePBConfigData(pb);
            if (setup != null) setup(ini);

            mainForm.pbcontrol = null; mainForm.fpgacontrol = null; mainForm.mcucontrol = null;
            mainForm.led_bx5k1 = null; mainForm.led_tj = null;
            mainForm.isBrakeRecordAlive = mainForm.isAxis1BrakeRecordAlive = mainForm.isAxis2BrakeRecordAlive = false;
            mainForm.isHandBrakeRecordAlive = mainForm.isTotalRecordAlive = false;
            mainForm.startup = Dir;
            mainForm.systemSettingControl = ini;

            ManualResetEvent loaded = new ManualResetEvent(false);
            ui = new Thread(() =>
            {
                Form = new mainForm();
                Form.Load += (s, e) => loaded.Set();
                Application.Run(Form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            if (!loaded.WaitOne(60000)) throw new TimeoutException("the station did not start");
        }

        string Touch(string port)
        {
            string path = Path.Combine(Dir, port);
            File.WriteAllText(path, "");
            return path;
        }

        /// <summary>The plate board's frame: lflz lfzd rflz rfzd lblz lbzd rblz rbzd gd.</summary>
        public void Plates(params int[] frame) { Frame("COM4", frame); }

        public void Frame(string port, params int[] values)
        {
            using (StreamWriter w = new StreamWriter(Open(port, FileMode.Create, FileAccess.Write)))
                w.Write(string.Join(" ", values));
        }

        /// <summary>The sign's two rows, as its port file holds them.</summary>
        public string Sign { get { using (StreamReader r = new StreamReader(Open("COM1", FileMode.Open, FileAccess.Read))) return r.ReadToEnd(); } }

        /// <summary>Opens a port file as the stand-ins do, so that neither side refuses the other.</summary>
        FileStream Open(string port, FileMode mode, FileAccess access)
        {
            return new FileStream(Path.Combine(Dir, port), mode, access, FileShare.ReadWrite | FileShare.Delete);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(mainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
        }

        /// <summary>Runs a handler of the form on its UI thread, as a click does.</summary>
        public void Click(string handler)
        {
            MethodInfo m = typeof(mainForm).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            Form.Invoke(new Action(() => m.Invoke(Form, new object[] { Form, EventArgs.Empty })));
        }

        public T OnUi<T>(Func<T> f) { return (T)Form.Invoke(f); }

        public static void WaitFor(Func<bool> condition, int seconds, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("waited in vain for " + what);
                Thread.Sleep(50);
            }
        }

        /// <summary>Sends one command as the line's control system does and returns the station's answer.</summary>
        public string Send(string command) { return LineClient.Program.Send("127.0.0.1", Port, command, "LINE01"); }

        public void Dispose()
        {
            if (Form != null && ui.IsAlive)
            {
                try { Form.Invoke(new Action(Form.Close)); } catch (InvalidOperationException) { }
                ui.Join(10000);
            }
        }
    }
}
