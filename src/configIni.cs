/*
 * Maps fixed groups of settings to sections of appConfig.ini under a given folder. Every getter
 * builds a fresh object by reading each key through INIIO. Every save writes its keys one at a
 * time joined by &&, so each key costs a full read and rewrite of the file. The first failed write
 * stops the rest, and keys already written stay changed. Numbers use the invariant culture and
 * booleans are stored as 1/0, so what a save writes the matching getter reads back.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using ini;

namespace configIni
{
    public class CHANELdata
    {
        public int Gd1, Gd2, Leftfrontweight, Leftfrontbrake, Rightfrontweight, Rightfrontbrake,
            Leftbackweight, Leftbackbrake, Rightbackweight, Rightbackbrake, Lefthandbrake, Righthandbrake;
    }
    public class systemSettingData
    {
        public int BoardLx, Gdeffectivebit, Testmethod;
        public bool IsAutoZero, IsAutoStartTest, IsAutoCircleTest, IsDisplayResult, IsDisplayChart, IsPrintReport;
    }
    public class JudgeData
    {
        public int Leftfrontjudgeweight, Rightfrontjudgeweight, Leftbackjudgeweight, Rightbackjudgeweight;
    }
    public class forceXsData
    {
        public double Chanel1xs, Chanel2xs, Chanel3xs, Chanel4xs, Chanel5xs, Chanel6xs, Chanel7xs, Chanel8xs;
        public int Chanel1zero, Chanel2zero, Chanel3zero, Chanel4zero, Chanel5zero, Chanel6zero, Chanel7zero, Chanel8zero;
    }
    public class printerConfig
    {
        public string PrinterName;
    }
    public class leddata
    {
        public bool LED;
        public int LEDTYPE;
        public string LEDCOM, LEDSTRING;
    }
    /// <summary>
    /// FPGAdata, MCUdata and PBdata share one shape but are stored in different sections.
    /// </summary>
    public class FPGAdata
    {
        public string LEDCOM, LEDSTRING;
    }
    public class MCUdata
    {
        public string LEDCOM, LEDSTRING;
    }
    public class PBdata
    {
        public string LEDCOM, LEDSTRING;
    }
    public class sqldata
    {
        public string SERVERIP, NAME, USER, PASSWORD;
    }
    public class ledInf
    {
        public string Row1inf, Row2inf;
    }
    public class serverData
    {
        public string SEVERIP, PORT;
    }
    public class digitalFilter
    {
        public double Wc;
    }

    /// <summary>
    /// 读写 folder\appConfig.ini 中的各组配置; save…在文件不能写时返回false
    /// </summary>
    public class configDataIni
    {
        /// <summary>
        /// Full path to appConfig.ini, fixed at construction; all reads and writes go to this one
        /// file.
        /// </summary>
        private readonly string file;

        public configDataIni(string folder)
        {
            file = Path.Combine(folder, "appConfig.ini");
        }

        /// <summary>
        /// A missing file, section or key yields an empty string, and values are cut to 1023
        /// characters by the 1024 buffer size.
        /// </summary>
        private string s(string section, string key)
        {
            StringBuilder sb = new StringBuilder();
            INIIO.GetPrivateProfileString(section, key, "", sb, 1024, file);
            return sb.ToString();
        }
        /// <summary>
        /// An empty or non-numeric value makes int.Parse throw, and nothing here catches it, so a
        /// getter using i or d fails as a whole if any numeric key is missing.
        /// </summary>
        private int i(string section, string key) { return int.Parse(s(section, key), CultureInfo.InvariantCulture); }
        /// <summary>
        /// Invariant culture: the decimal separator is '.', whatever the system locale.
        /// </summary>
        private double d(string section, string key) { return double.Parse(s(section, key), CultureInfo.InvariantCulture); }
        /// <summary>
        /// Only "1" or "true" in any letter case gives true; "yes", "0" and a missing key all give
        /// false.
        /// </summary>
        private bool b(string section, string key) { string v = s(section, key); return v == "1" || v.Equals("true", StringComparison.OrdinalIgnoreCase); }
        /// <summary>
        /// Booleans go out as 1/0 and numbers in invariant form, e.g. 0.25 as "0.25", matching b
        /// and d. A null string value writes an empty value after '='.
        /// </summary>
        private bool w(string section, string key, object v)
        {
            return INIIO.WritePrivateProfileString(section, key, v is bool ? ((bool)v ? "1" : "0") : Convert.ToString(v, CultureInfo.InvariantCulture), file);
        }

        /// <summary>
        /// SERVERIP is stored under the key IP, not under its field name.
        /// </summary>
        public sqldata getsqldata()
        {
            return new sqldata { SERVERIP = s("sqldata", "IP"), NAME = s("sqldata", "NAME"), USER = s("sqldata", "USER"), PASSWORD = s("sqldata", "PASSWORD") };
        }

        /// <summary>
        /// SEVERIP and PORT stay strings; no numeric check is made.
        /// </summary>
        public serverData getserverdata()
        {
            return new serverData { SEVERIP = s("server", "SEVERIP"), PORT = s("server", "PORT") };
        }
        public bool saveserverdata(serverData x)
        {
            // If SEVERIP fails to write, PORT is not attempted.
            return w("server", "SEVERIP", x.SEVERIP) && w("server", "PORT", x.PORT);
        }

        public CHANELdata getChanelConfigIni()
        {
            // Twelve integer keys in section chanel; a missing one throws from i.
            return new CHANELdata
            {
                Gd1 = i("chanel", "Gd1"), Gd2 = i("chanel", "Gd2"),
                Leftfrontweight = i("chanel", "Leftfrontweight"), Leftfrontbrake = i("chanel", "Leftfrontbrake"),
                Rightfrontweight = i("chanel", "Rightfrontweight"), Rightfrontbrake = i("chanel", "Rightfrontbrake"),
                Leftbackweight = i("chanel", "Leftbackweight"), Leftbackbrake = i("chanel", "Leftbackbrake"),
                Rightbackweight = i("chanel", "Rightbackweight"), Rightbackbrake = i("chanel", "Rightbackbrake"),
                Lefthandbrake = i("chanel", "Lefthandbrake"), Righthandbrake = i("chanel", "Righthandbrake")
            };
        }
        public bool saveChanelConfigIni(CHANELdata x)
        {
            // Writes twelve keys in order, with one file rewrite each; a failure leaves the
            // earlier keys saved and skips the rest.
            return w("chanel", "Gd1", x.Gd1) && w("chanel", "Gd2", x.Gd2)
                && w("chanel", "Leftfrontweight", x.Leftfrontweight) && w("chanel", "Leftfrontbrake", x.Leftfrontbrake)
                && w("chanel", "Rightfrontweight", x.Rightfrontweight) && w("chanel", "Rightfrontbrake", x.Rightfrontbrake)
                && w("chanel", "Leftbackweight", x.Leftbackweight) && w("chanel", "Leftbackbrake", x.Leftbackbrake)
                && w("chanel", "Rightbackweight", x.Rightbackweight) && w("chanel", "Rightbackbrake", x.Rightbackbrake)
                && w("chanel", "Lefthandbrake", x.Lefthandbrake) && w("chanel", "Righthandbrake", x.Righthandbrake);
        }

        public systemSettingData getSysSettingsIni()
        {
            // Three integers, then six flags; flags absent from the file read as false rather than
            // throwing.
            return new systemSettingData
            {
                BoardLx = i("system", "BoardLx"), Gdeffectivebit = i("system", "Gdeffectivebit"), Testmethod = i("system", "Testmethod"),
                IsAutoZero = b("system", "IsAutoZero"), IsAutoStartTest = b("system", "IsAutoStartTest"),
                IsAutoCircleTest = b("system", "IsAutoCircleTest"), IsDisplayResult = b("system", "IsDisplayResult"),
                IsDisplayChart = b("system", "IsDisplayChart"), IsPrintReport = b("system", "IsPrintReport")
            };
        }
        public bool saveSysSettingsIni(systemSettingData x)
        {
            // Flags are written as 1 or 0 through w.
            return w("system", "BoardLx", x.BoardLx) && w("system", "Gdeffectivebit", x.Gdeffectivebit) && w("system", "Testmethod", x.Testmethod)
                && w("system", "IsAutoZero", x.IsAutoZero) && w("system", "IsAutoStartTest", x.IsAutoStartTest)
                && w("system", "IsAutoCircleTest", x.IsAutoCircleTest) && w("system", "IsDisplayResult", x.IsDisplayResult)
                && w("system", "IsDisplayChart", x.IsDisplayChart) && w("system", "IsPrintReport", x.IsPrintReport);
        }

        public JudgeData getJudgeConfigIni()
        {
            // Four integer keys in section judge; missing ones throw from i.
            return new JudgeData
            {
                Leftfrontjudgeweight = i("judge", "Leftfrontjudgeweight"), Rightfrontjudgeweight = i("judge", "Rightfrontjudgeweight"),
                Leftbackjudgeweight = i("judge", "Leftbackjudgeweight"), Rightbackjudgeweight = i("judge", "Rightbackjudgeweight")
            };
        }
        public bool saveJudgeData(JudgeData x)
        {
            return w("judge", "Leftfrontjudgeweight", x.Leftfrontjudgeweight) && w("judge", "Rightfrontjudgeweight", x.Rightfrontjudgeweight)
                && w("judge", "Leftbackjudgeweight", x.Leftbackjudgeweight) && w("judge", "Rightbackjudgeweight", x.Rightbackjudgeweight);
        }

        public forceXsData getForceConfigIni()
        {
            // Eight channels, each with a double coefficient and an integer zero, all in section
            // force.
            return new forceXsData
            {
                Chanel1xs = d("force", "Chanel1xs"), Chanel1zero = i("force", "Chanel1zero"),
                Chanel2xs = d("force", "Chanel2xs"), Chanel2zero = i("force", "Chanel2zero"),
                Chanel3xs = d("force", "Chanel3xs"), Chanel3zero = i("force", "Chanel3zero"),
                Chanel4xs = d("force", "Chanel4xs"), Chanel4zero = i("force", "Chanel4zero"),
                Chanel5xs = d("force", "Chanel5xs"), Chanel5zero = i("force", "Chanel5zero"),
                Chanel6xs = d("force", "Chanel6xs"), Chanel6zero = i("force", "Chanel6zero"),
                Chanel7xs = d("force", "Chanel7xs"), Chanel7zero = i("force", "Chanel7zero"),
                Chanel8xs = d("force", "Chanel8xs"), Chanel8zero = i("force", "Chanel8zero")
            };
        }
        /// <summary>
        /// 标定: 保存通道系数和零点
        /// </summary>
        public bool saveForceConfigIni(forceXsData x)
        {
            // Sixteen writes mean sixteen read-and-rewrite cycles of the whole file; calibration
            // can end up half saved if a write fails midway.
            return w("force", "Chanel1xs", x.Chanel1xs) && w("force", "Chanel1zero", x.Chanel1zero)
                && w("force", "Chanel2xs", x.Chanel2xs) && w("force", "Chanel2zero", x.Chanel2zero)
                && w("force", "Chanel3xs", x.Chanel3xs) && w("force", "Chanel3zero", x.Chanel3zero)
                && w("force", "Chanel4xs", x.Chanel4xs) && w("force", "Chanel4zero", x.Chanel4zero)
                && w("force", "Chanel5xs", x.Chanel5xs) && w("force", "Chanel5zero", x.Chanel5zero)
                && w("force", "Chanel6xs", x.Chanel6xs) && w("force", "Chanel6zero", x.Chanel6zero)
                && w("force", "Chanel7xs", x.Chanel7xs) && w("force", "Chanel7zero", x.Chanel7zero)
                && w("force", "Chanel8xs", x.Chanel8xs) && w("force", "Chanel8zero", x.Chanel8zero);
        }

        public digitalFilter getFilterConfigIni()
        {
            // Wc is parsed with the invariant culture, so the file must use '.' as the decimal
            // point.
            return new digitalFilter { Wc = d("filter", "Wc") };
        }

        public printerConfig getPrinterConfigIni()
        {
            return new printerConfig { PrinterName = s("printer", "PrinterName") };
        }
        public bool savePrinterInfIni(printerConfig x)
        {
            // A null name writes an empty value, which getPrinterConfigIni reads back as an empty
            // string.
            return w("printer", "PrinterName", x.PrinterName);
        }

        public leddata getLEDConfigIni()
        {
            // Mixes all three readers: LED via b, LEDTYPE via i (which throws if missing), and the
            // two strings via s.
            return new leddata { LED = b("led", "LED"), LEDTYPE = i("led", "LEDTYPE"), LEDCOM = s("led", "LEDCOM"), LEDSTRING = s("led", "LEDSTRING") };
        }
        public bool saveLedConfigData(leddata x)
        {
            // LED is stored as 1/0.
            return w("led", "LED", x.LED) && w("led", "LEDTYPE", x.LEDTYPE) && w("led", "LEDCOM", x.LEDCOM) && w("led", "LEDSTRING", x.LEDSTRING);
        }

        public FPGAdata getFPGAConfigIni()
        {
            // Sections fpga, mcu and pb each hold their own LEDCOM and LEDSTRING keys, so the same
            // key names do not collide.
            return new FPGAdata { LEDCOM = s("fpga", "LEDCOM"), LEDSTRING = s("fpga", "LEDSTRING") };
        }
        public bool saveFpgaConfigData(FPGAdata x)
        {
            return w("fpga", "LEDCOM", x.LEDCOM) && w("fpga", "LEDSTRING", x.LEDSTRING);
        }

        public MCUdata getMCUConfigIni()
        {
            return new MCUdata { LEDCOM = s("mcu", "LEDCOM"), LEDSTRING = s("mcu", "LEDSTRING") };
        }
        public bool saveMcuConfigData(MCUdata x)
        {
            return w("mcu", "LEDCOM", x.LEDCOM) && w("mcu", "LEDSTRING", x.LEDSTRING);
        }

        public PBdata getPBConfigIni()
        {
            return new PBdata { LEDCOM = s("pb", "LEDCOM"), LEDSTRING = s("pb", "LEDSTRING") };
        }
        public bool savePBConfigData(PBdata x)
        {
            return w("pb", "LEDCOM", x.LEDCOM) && w("pb", "LEDSTRING", x.LEDSTRING);
        }

        public ledInf getLedInfData()
        {
            // Two plain strings from section ledinf; missing keys give empty strings.
            return new ledInf { Row1inf = s("ledinf", "Row1inf"), Row2inf = s("ledinf", "Row2inf") };
        }
    }
}
