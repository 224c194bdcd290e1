/*
 * Checks the ini-backed configuration store against a private copy of the shipped appConfig.ini.
 * Every settings group is changed, saved and read back through a fresh configDataIni. A save into
 * a folder that does not exist has to fail with false. The profile-string reader is tested against
 * the buffer use noted below.
 */
using System;
using System.IO;
using System.Text;
using configIni;
using ini;
using Xunit;

namespace PBTEST.Tests
{
    public class ConfigTests
    {
        /// <summary>
        /// Each test works in its own temp folder named by a new GUID, so the shipped file is never
        /// written and parallel runs never share a file.
        /// </summary>
        private static string copyShipped()
        {
            string dir = Path.Combine(Path.GetTempPath(), "pbtest-config-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "appConfig.ini"), Path.Combine(dir, "appConfig.ini"));
            return dir;
        }

        [Fact]
        public void EveryGroupIsSavedAndReadBack()
        {
            string dir = copyShipped();
            configDataIni c = new configDataIni(dir);
            CHANELdata ch = c.getChanelConfigIni(); ch.Gd2 = 6;
            systemSettingData sys = c.getSysSettingsIni(); sys.Testmethod = 1; sys.IsPrintReport = true;
            JudgeData j = c.getJudgeConfigIni(); j.Rightbackjudgeweight = 150;
            forceXsData f = c.getForceConfigIni(); f.Chanel3xs = 1.25; f.Chanel3zero = -7;
            printerConfig p = c.getPrinterConfigIni(); p.PrinterName = "打印机1";
            leddata led = c.getLEDConfigIni(); led.LED = false; led.LEDCOM = "COM5";
            FPGAdata fp = c.getFPGAConfigIni(); fp.LEDSTRING = "4800,E,8,1";
            MCUdata m = c.getMCUConfigIni(); m.LEDCOM = "COM6";
            PBdata pb = c.getPBConfigIni(); pb.LEDCOM = "COM2";
            serverData sv = c.getserverdata(); sv.PORT = "6002";
            // && stops at the first save that returns false, and the single assertion then fails.
            Assert.True(c.saveChanelConfigIni(ch) && c.saveSysSettingsIni(sys) && c.saveJudgeData(j) && c.saveForceConfigIni(f)
                && c.savePrinterInfIni(p) && c.saveLedConfigData(led) && c.saveFpgaConfigData(fp) && c.saveMcuConfigData(m)
                && c.savePBConfigData(pb) && c.saveserverdata(sv));

            // A new instance is used, so each value has to come from the file rather than from
            // objects the first instance holds.
            configDataIni r = new configDataIni(dir);
            Assert.Equal(6, r.getChanelConfigIni().Gd2);
            // Leftbackweight, the sql address, the filter value and the LED text were never
            // changed here; they show that saving one group keeps the other groups' keys.
            Assert.Equal(5, r.getChanelConfigIni().Leftbackweight);
            Assert.Equal(1, r.getSysSettingsIni().Testmethod);
            Assert.True(r.getSysSettingsIni().IsPrintReport);
            Assert.Equal(150, r.getJudgeConfigIni().Rightbackjudgeweight);
            Assert.Equal(1.25, r.getForceConfigIni().Chanel3xs);
            Assert.Equal(-7, r.getForceConfigIni().Chanel3zero);
            Assert.Equal("打印机1", r.getPrinterConfigIni().PrinterName);
            Assert.False(r.getLEDConfigIni().LED);
            Assert.Equal("COM5", r.getLEDConfigIni().LEDCOM);
            Assert.Equal("4800,E,8,1", r.getFPGAConfigIni().LEDSTRING);
            Assert.Equal("COM6", r.getMCUConfigIni().LEDCOM);
            Assert.Equal("COM2", r.getPBConfigIni().LEDCOM);
            Assert.Equal("6002", r.getserverdata().PORT);
            Assert.Equal("127.0.0.1", r.getsqldata().SERVERIP);
            Assert.Equal(30, r.getFilterConfigIni().Wc);
            Assert.Equal("平板制动检测台", r.getLedInfData().Row2inf);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void SaveIntoUnwritableFolderReturnsFalse()
        {
            // The folder is never created, so the file cannot be written; the save must report
            // false rather than throw.
            configDataIni c = new configDataIni(Path.Combine(Path.GetTempPath(), "pbtest-missing-" + Guid.NewGuid().ToString("N")));
            Assert.False(c.saveJudgeData(new JudgeData()));
        }

        // init_Sql hands in a buffer already 2048 NULs long and uses ToString().Trim() as the address.
        [Fact]
        public void ProfileReadReplacesBufferAndFallsBackToDefault()
        {
            string dir = copyShipped();
            string file = Path.Combine(dir, "appConfig.ini");
            StringBuilder sb = new StringBuilder();
            sb.Length = 2048;
            Assert.Equal(9, INIIO.GetPrivateProfileString("sqldata", "IP", "", sb, 2048, file));
            Assert.Equal("127.0.0.1", sb.ToString());
            // A missing key gives the default "x", which again replaces the whole buffer.
            INIIO.GetPrivateProfileString("sqldata", "NOKEY", "x", sb, 2048, file);
            Assert.Equal("x", sb.ToString());
            Directory.Delete(dir, true);
        }
    }
}
