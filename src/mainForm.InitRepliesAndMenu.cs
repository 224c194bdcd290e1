/*
 * Loads start-up settings, opens the TCP listener and the serial devices, sends XML replies to
 * network clients, and handles the menu buttons of the main form. init_ConfigData reads every
 * configuration object, fills the text boxes that init_server then parses, and derives filter
 * weights and per-channel arrays. init_LED uses ledcontentinf, and the FPGA, MCU and PB routines
 * use their config objects, so init_ConfigData must run before init_Equipment. Each answer method
 * wraps its values in a Message/Respond/Row document, turns it into UTF-8 text through
 * ConvertXmlToString, and writes it to the socket stored in dict under the client's device id. The
 * menu handlers host child forms inside panel6, skipping a form whose name is already present
 * there.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ini;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml;
using configIni;
using LedControl;
using System.Drawing.Imaging;
using Microsoft.Win32;
using SYS_MODEL;
using VCM100login;
using Dynamometer;

namespace PBTEST
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Fixed pixel positions, all at y = 66, so only x differs between them; axis2Point has the
        /// same value as firstPoint, and originalPoint sits at a negative x, left of x = 0.
        /// </summary>
        private void init_CarPoints()
        {
            originalPoint = new Point(-225, 66);
            firstPoint = new Point(298, 66);
            secondPoint = new Point(560, 66);
            outPoint = new Point(806, 66);
            axis1Point = new Point(14, 66);
            axis2Point = new Point(298, 66);
        }
        /// <summary>
        /// Reads every configuration object from systemSettingControl and caches it in a field;
        /// later start-up steps read these fields rather than the files.
        /// </summary>
        private void init_ConfigData()
        {
            //初始化server
            serverdata = systemSettingControl.getserverdata();
            // The text boxes are filled before init_server because init_server parses txtIp and
            // txtPort, not serverdata, so whatever text they hold decides the endpoint.
            txtIp.Text = serverdata.SEVERIP;
            txtPort.Text = serverdata.PORT;
            init_server();
            chaneldata = systemSettingControl.getChanelConfigIni();
            syssettingsdata = systemSettingControl.getSysSettingsIni();
            judgedata = systemSettingControl.getJudgeConfigIni();
            forcexsdata = systemSettingControl.getForceConfigIni();

            filter = systemSettingControl.getFilterConfigIni();

            // Standard first-order RC low-pass weights: Ts is the period of a 300 Hz rate and RC =
            // 1/Wc, so filter_x = Ts/(Ts+RC) and filter_y = 1 - filter_x always sum to 1. With a
            // Wc of 10.0, RC = 0.1, Ts ≈ 0.00333, filter_x ≈ 0.0323 and filter_y ≈ 0.9677.
            double f = 300;
            double Ts = 1 / f;
            double RC = 1 / (filter.Wc);
            filter_x = Ts / (Ts + RC);
            filter_y = 1 - filter_x;

            // Index i holds the factor and zero of Chanel(i+1), so indices 0 to 7 are written, and
            // CHXS and CHZERO must each hold at least eight entries.
            CHXS[0] = forcexsdata.Chanel1xs;
            CHZERO[0] = forcexsdata.Chanel1zero;
            CHXS[1] = forcexsdata.Chanel2xs;
            CHZERO[1] = forcexsdata.Chanel2zero;
            CHXS[2] = forcexsdata.Chanel3xs;
            CHZERO[2] = forcexsdata.Chanel3zero;
            CHXS[3] = forcexsdata.Chanel4xs;
            CHZERO[3] = forcexsdata.Chanel4zero;
            CHXS[4] = forcexsdata.Chanel5xs;
            CHZERO[4] = forcexsdata.Chanel5zero;
            CHXS[5] = forcexsdata.Chanel6xs;
            CHZERO[5] = forcexsdata.Chanel6zero;
            CHXS[6] = forcexsdata.Chanel7xs;
            CHZERO[6] = forcexsdata.Chanel7zero;
            CHXS[7] = forcexsdata.Chanel8xs;
            CHZERO[7] = forcexsdata.Chanel8zero;

            printerdata = systemSettingControl.getPrinterConfigIni();
            ledconfigdata = systemSettingControl.getLEDConfigIni();
            fpgadata = systemSettingControl.getFPGAConfigIni();
            mcudata = systemSettingControl.getMCUConfigIni();
            pbdata = systemSettingControl.getPBConfigIni();
            ledcontentinf = systemSettingControl.getLedInfData();
        }
        /// <summary>
        /// Opens an IPv4 TCP socket on the configured address and hands accepting to
        /// WatchConnecting on its own thread. Only a SocketException from Bind is caught;
        /// IPAddress.Parse and int.Parse run before the try, so malformed IP or port text throws
        /// out of this method.
        /// </summary>
        private void init_server()
        {
            //定义一个Socket用于监听任意客户端连接
            socketWatch = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            //监听配置的IP
            IPAddress ip = IPAddress.Parse(txtIp.Text.Trim());
            IPEndPoint point = new IPEndPoint(ip, int.Parse(txtPort.Text.Trim()));
            try
            {
                socketWatch.Bind(point);
            }
            catch (SocketException ex)
            {
                // On a bind failure, for example when the port is already taken, the socket is
                // closed and no watcher thread starts, so no client can connect for this run.
                MessageBox.Show("异常：" + ex.Message);
                socketWatch.Close();
                return;
            }
            // Up to 10 connection requests may queue while WatchConnecting has not yet accepted
            // them.
            socketWatch.Listen(10);
            threadWatch = new Thread(WatchConnecting);
            // A background thread does not keep the process alive, so closing the main form ends
            // the program even while the thread is waiting for connections.
            threadWatch.IsBackground = true;
            threadWatch.Start();
            ShowMsg("服务器启动监听成功！");

        }


        //响应数据
        public bool answerBrakeClientResult(string deviceid,string respondname, string result, string errormessage, recordModel model)
        {
            // Produces Message(Device) > Respond(Name) > Row holding Result, ErrorMessage and the
            // 23 brake values, each element named after the recordModel member it copies. It
            // returns true whenever sendMessageToClient returns, so it never reports a failed
            // send.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xe = xmlDoc.CreateElement("", "Message", "");
            xe.SetAttribute("Device", deviceid);
            xmlDoc.AppendChild(xe);
            // SelectSingleNode("Message") finds the root element just appended, so root and xe
            // refer to the same element.
            XmlNode root = xmlDoc.SelectSingleNode("Message");
            XmlElement xe1 = xmlDoc.CreateElement("Respond");
            xe1.SetAttribute("Name", respondname);
            XmlElement Row = xmlDoc.CreateElement("Row");
            XmlElement Result = xmlDoc.CreateElement("Result");
            Result.InnerText = result;
            XmlElement ErrorMessage = xmlDoc.CreateElement("ErrorMessage");
            ErrorMessage.InnerText = errormessage;

            XmlElement ZH1L = xmlDoc.CreateElement("ZH1L");
            ZH1L.InnerText = model.ZH1L;
            XmlElement ZH1R = xmlDoc.CreateElement("ZH1R");
            ZH1R.InnerText = model.ZH1R;
            XmlElement ZH2L = xmlDoc.CreateElement("ZH2L");
            ZH2L.InnerText = model.ZH2L;
            XmlElement ZH2R = xmlDoc.CreateElement("ZH2R");
            ZH2R.InnerText = model.ZH2R;
            XmlElement MAXBRAKE1L = xmlDoc.CreateElement("MAXBRAKE1L");
            MAXBRAKE1L.InnerText = model.MAXBRAKE1L;
            XmlElement MAXBRAKE1R = xmlDoc.CreateElement("MAXBRAKE1R");
            MAXBRAKE1R.InnerText = model.MAXBRAKE1R;
            XmlElement MAXBRAKE2L = xmlDoc.CreateElement("MAXBRAKE2L");
            MAXBRAKE2L.InnerText = model.MAXBRAKE2L;
            XmlElement MAXBRAKE2R = xmlDoc.CreateElement("MAXBRAKE2R");
            MAXBRAKE2R.InnerText = model.MAXBRAKE2R;
            XmlElement MAXDIV1L = xmlDoc.CreateElement("MAXDIV1L");
            MAXDIV1L.InnerText = model.MAXDIV1L;
            XmlElement MAXDIV1R = xmlDoc.CreateElement("MAXDIV1R");
            MAXDIV1R.InnerText = model.MAXDIV1R;
            XmlElement MAXDIV2L = xmlDoc.CreateElement("MAXDIV2L");
            MAXDIV2L.InnerText = model.MAXDIV2L;
            XmlElement MAXDIV2R = xmlDoc.CreateElement("MAXDIV2R");
            MAXDIV2R.InnerText = model.MAXDIV2R;
            XmlElement BRAKERATE1 = xmlDoc.CreateElement("BRAKERATE1");
            BRAKERATE1.InnerText = model.BRAKERATE1;
            XmlElement BRAKERATE2 = xmlDoc.CreateElement("BRAKERATE2");
            BRAKERATE2.InnerText = model.BRAKERATE2;
            XmlElement UNSTABLERATE1 = xmlDoc.CreateElement("UNSTABLERATE1");
            UNSTABLERATE1.InnerText = model.UNSTABLERATE1;
            XmlElement UNSTABLERATE2 = xmlDoc.CreateElement("UNSTABLERATE2");
            UNSTABLERATE2.InnerText = model.UNSTABLERATE2;
            XmlElement TOTALZH = xmlDoc.CreateElement("TOTALZH");
            TOTALZH.InnerText = model.TOTALZH;
            XmlElement TOTALMAXBRAKE = xmlDoc.CreateElement("TOTALMAXBRAKE");
            TOTALMAXBRAKE.InnerText = model.TOTALMAXBRAKE;
            XmlElement TOTALBRAKERATE = xmlDoc.CreateElement("TOTALBRAKERATE");
            TOTALBRAKERATE.InnerText = model.TOTALBRAKERATE;
            XmlElement DTLH1L = xmlDoc.CreateElement("DTLH1L");
            DTLH1L.InnerText = model.DTLH1L;
            XmlElement DTLH1R = xmlDoc.CreateElement("DTLH1R");
            DTLH1R.InnerText = model.DTLH1R;
            XmlElement DTLH2L = xmlDoc.CreateElement("DTLH2L");
            DTLH2L.InnerText = model.DTLH2L;
            XmlElement DTLH2R = xmlDoc.CreateElement("DTLH2R");
            DTLH2R.InnerText = model.DTLH2R;

            // Child order in the sent XML follows this append order, not the order the elements
            // were created in, so a field moved here moves in the message the client receives.
            Row.AppendChild(Result);
            Row.AppendChild(ErrorMessage);
            Row.AppendChild(ZH1L);
            Row.AppendChild(ZH1R);
            Row.AppendChild(ZH2L);
            Row.AppendChild(ZH2R);
            Row.AppendChild(MAXBRAKE1L);
            Row.AppendChild(MAXBRAKE1R);
            Row.AppendChild(MAXBRAKE2L);
            Row.AppendChild(MAXBRAKE2R);
            Row.AppendChild(MAXDIV1L);
            Row.AppendChild(MAXDIV1R);
            Row.AppendChild(MAXDIV2L);
            Row.AppendChild(MAXDIV2R);
            Row.AppendChild(BRAKERATE1);
            Row.AppendChild(BRAKERATE2);
            Row.AppendChild(UNSTABLERATE1);
            Row.AppendChild(UNSTABLERATE2);
            Row.AppendChild(TOTALZH);
            Row.AppendChild(TOTALMAXBRAKE);
            Row.AppendChild(TOTALBRAKERATE);
            Row.AppendChild(DTLH1L);
            Row.AppendChild(DTLH1R);
            Row.AppendChild(DTLH2L);
            Row.AppendChild(DTLH2R);
            xe1.AppendChild(Row);
            root.AppendChild(xe1);

            sendMessageToClient(deviceid, ConvertXmlToString(xmlDoc));

            return true;
        }
        /// <summary>
        /// Same envelope as answerBrakeClientResult, but the Row carries only Result, ErrorMessage,
        /// LEFTHANDBRAKE and RIGHTHANDBRAKE from recordModel.
        /// </summary>
        public bool answerHandBrakeClientResult(string deviceid, string respondname, string result, string errormessage, recordModel model)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xe = xmlDoc.CreateElement("", "Message", "");
            xe.SetAttribute("Device", deviceid);
            xmlDoc.AppendChild(xe);
            XmlNode root = xmlDoc.SelectSingleNode("Message");
            XmlElement xe1 = xmlDoc.CreateElement("Respond");
            xe1.SetAttribute("Name", respondname);
            XmlElement Row = xmlDoc.CreateElement("Row");
            XmlElement Result = xmlDoc.CreateElement("Result");
            Result.InnerText = result;
            XmlElement ErrorMessage = xmlDoc.CreateElement("ErrorMessage");
            ErrorMessage.InnerText = errormessage;

            XmlElement LEFTHANDBRAKE = xmlDoc.CreateElement("LEFTHANDBRAKE");
            LEFTHANDBRAKE.InnerText = model.LEFTHANDBRAKE;
            XmlElement RIGHTHANDBRAKE = xmlDoc.CreateElement("RIGHTHANDBRAKE");
            RIGHTHANDBRAKE.InnerText = model.RIGHTHANDBRAKE;

            Row.AppendChild(Result);
            Row.AppendChild(ErrorMessage);
            Row.AppendChild(LEFTHANDBRAKE);
            Row.AppendChild(RIGHTHANDBRAKE);
            xe1.AppendChild(Row);
            root.AppendChild(xe1);

            sendMessageToClient(deviceid, ConvertXmlToString(xmlDoc));

            return true;
        }
        /// <summary>
        /// Same envelope carrying eight processData values; each tag name matches the member it
        /// copies, two axles times left and right times the LZ and ZD pair.
        /// </summary>
        public bool answerBrakeClientProcessData(string deviceid, string respondname, string result, string errormessage, processData model)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xe = xmlDoc.CreateElement("", "Message", "");
            xe.SetAttribute("Device", deviceid);
            xmlDoc.AppendChild(xe);
            XmlNode root = xmlDoc.SelectSingleNode("Message");
            XmlElement xe1 = xmlDoc.CreateElement("Respond");
            xe1.SetAttribute("Name", respondname);
            XmlElement Row = xmlDoc.CreateElement("Row");
            XmlElement Result = xmlDoc.CreateElement("Result");
            Result.InnerText = result;
            XmlElement ErrorMessage = xmlDoc.CreateElement("ErrorMessage");
            ErrorMessage.InnerText = errormessage;

            XmlElement Z1LLZ = xmlDoc.CreateElement("Z1LLZ");
            Z1LLZ.InnerText = model.Z1LLZ;
            XmlElement Z1RLZ = xmlDoc.CreateElement("Z1RLZ");
            Z1RLZ.InnerText = model.Z1RLZ;
            XmlElement Z1LZD = xmlDoc.CreateElement("Z1LZD");
            Z1LZD.InnerText = model.Z1LZD;
            XmlElement Z1RZD = xmlDoc.CreateElement("Z1RZD");
            Z1RZD.InnerText = model.Z1RZD;
            XmlElement Z2LLZ = xmlDoc.CreateElement("Z2LLZ");
            Z2LLZ.InnerText = model.Z2LLZ;
            XmlElement Z2RLZ = xmlDoc.CreateElement("Z2RLZ");
            Z2RLZ.InnerText = model.Z2RLZ;
            XmlElement Z2LZD = xmlDoc.CreateElement("Z2LZD");
            Z2LZD.InnerText = model.Z2LZD;
            XmlElement Z2RZD = xmlDoc.CreateElement("Z2RZD");
            Z2RZD.InnerText = model.Z2RZD;

            Row.AppendChild(Result);
            Row.AppendChild(ErrorMessage);
            Row.AppendChild(Z1LLZ);
            Row.AppendChild(Z1RLZ);
            Row.AppendChild(Z1LZD);
            Row.AppendChild(Z1RZD);
            Row.AppendChild(Z2LLZ);
            Row.AppendChild(Z2RLZ);
            Row.AppendChild(Z2LZD);
            Row.AppendChild(Z2RZD);
            xe1.AppendChild(Row);
            root.AppendChild(xe1);

            sendMessageToClient(deviceid, ConvertXmlToString(xmlDoc));

            return true;
        }
        /// <summary>
        /// Same envelope with two processData values; the tags are LHZD and RHZD and their text
        /// comes from ZCLZD and ZCRZD, even though the local variables are named LEFTHANDBRAKE and
        /// RIGHTHANDBRAKE.
        /// </summary>
        public bool answerHandBrakeClientProcessData(string deviceid, string respondname, string result, string errormessage, processData model)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xe = xmlDoc.CreateElement("", "Message", "");
            xe.SetAttribute("Device", deviceid);
            xmlDoc.AppendChild(xe);
            XmlNode root = xmlDoc.SelectSingleNode("Message");
            XmlElement xe1 = xmlDoc.CreateElement("Respond");
            xe1.SetAttribute("Name", respondname);
            XmlElement Row = xmlDoc.CreateElement("Row");
            XmlElement Result = xmlDoc.CreateElement("Result");
            Result.InnerText = result;
            XmlElement ErrorMessage = xmlDoc.CreateElement("ErrorMessage");
            ErrorMessage.InnerText = errormessage;

            XmlElement LEFTHANDBRAKE = xmlDoc.CreateElement("LHZD");
            LEFTHANDBRAKE.InnerText = model.ZCLZD;
            XmlElement RIGHTHANDBRAKE = xmlDoc.CreateElement("RHZD");
            RIGHTHANDBRAKE.InnerText = model.ZCRZD;

            Row.AppendChild(Result);
            Row.AppendChild(ErrorMessage);
            Row.AppendChild(LEFTHANDBRAKE);
            Row.AppendChild(RIGHTHANDBRAKE);
            xe1.AppendChild(Row);
            root.AppendChild(xe1);

            sendMessageToClient(deviceid, ConvertXmlToString(xmlDoc));

            return true;
        }
        /// <summary>
        /// Sends eight integer readings passed in by the caller rather than taken from a model;
        /// each becomes text through ToString in tags LFZZ to RBZD, the ZZ group before the ZD
        /// group.
        /// </summary>
        public bool answerRealTimeData(string deviceid, string respondname, string result, string errormessage,
            int leftfrontzz, int rightfrontzz, int leftbackzz, int rightbackzz, int leftfrontzd, int rightfrontzd,
            int leftbackzd, int rightbackzd)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xe = xmlDoc.CreateElement("", "Message", "");
            xe.SetAttribute("Device", deviceid);
            xmlDoc.AppendChild(xe);
            XmlNode root = xmlDoc.SelectSingleNode("Message");
            XmlElement xe1 = xmlDoc.CreateElement("Respond");
            xe1.SetAttribute("Name", respondname);
            XmlElement Row = xmlDoc.CreateElement("Row");
            XmlElement Result = xmlDoc.CreateElement("Result");
            Result.InnerText = result;
            XmlElement ErrorMessage = xmlDoc.CreateElement("ErrorMessage");
            ErrorMessage.InnerText = errormessage;

            XmlElement lfzz = xmlDoc.CreateElement("LFZZ");
            lfzz.InnerText = leftfrontzz.ToString();
            XmlElement rfzz = xmlDoc.CreateElement("RFZZ");
            rfzz.InnerText = rightfrontzz.ToString();
            XmlElement lbzz = xmlDoc.CreateElement("LBZZ");
            lbzz.InnerText = leftbackzz.ToString();
            XmlElement rbzz = xmlDoc.CreateElement("RBZZ");
            rbzz.InnerText = rightbackzz.ToString();
            XmlElement lfzd = xmlDoc.CreateElement("LFZD");
            lfzd.InnerText = leftfrontzd.ToString();
            XmlElement rfzd = xmlDoc.CreateElement("RFZD");
            rfzd.InnerText = rightfrontzd.ToString();
            XmlElement lbzd = xmlDoc.CreateElement("LBZD");
            lbzd.InnerText = leftbackzd.ToString();
            XmlElement rbzd = xmlDoc.CreateElement("RBZD");
            rbzd.InnerText = rightbackzd.ToString();

            Row.AppendChild(Result);
            Row.AppendChild(ErrorMessage);
            Row.AppendChild(lfzz);
            Row.AppendChild(rfzz);
            Row.AppendChild(lbzz);
            Row.AppendChild(rbzz);
            Row.AppendChild(lfzd);
            Row.AppendChild(rfzd);
            Row.AppendChild(lbzd);
            Row.AppendChild(rbzd);
            xe1.AppendChild(Row);
            root.AppendChild(xe1);

            sendMessageToClient(deviceid, ConvertXmlToString(xmlDoc));

            return true;
        }
        //XML to string 
        private static string ConvertXmlToString(XmlDocument xmlDoc)
        {
            // Serializes the document into memory and reads it back as text. An XmlTextWriter
            // given a null encoding writes UTF-8, and the StreamReader decodes with the same
            // encoding.
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, null);  //以流的方式写入
            writer.Formatting = Formatting.Indented;
            xmlDoc.Save(writer);
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);  //utf-8格式
            // Save leaves the stream positioned at its end; without rewinding, ReadToEnd would
            // return an empty string. The reader has not read anything yet, so creating it before
            // the rewind does no harm.
            stream.Position = 0;
            string xmlString = sr.ReadToEnd();
            // Closing the reader also closes the underlying stream, so the following stream.Close
            // has no further effect.
            sr.Close();
            stream.Close();
            // This rewrites the declaration text to name utf-8, the encoding the text is sent in; if
            // the serialized text holds no exactly matching declaration, Replace leaves it as it is.
            xmlString = xmlString.Replace("xml version=\"1.0\"", "xml version=\"1.0\" encoding=\"utf-8\"");
            // Every reply built by the answer methods passes through here, so each outgoing
            // message is logged once with a SEND prefix before it is returned for sending.
            INIIO.saveLogInf("SEND:\r\n" + xmlString);
            return xmlString;
        }
        /// <summary>
        /// Same memory round trip as ConvertXmlToString, but it leaves the XML declaration as
        /// written and logs the text without the SEND prefix.
        /// </summary>
        private static string ConvertXmlToUTF8String(XmlDocument xmlDoc)
        {
            MemoryStream stream = new MemoryStream();
            XmlTextWriter writer = new XmlTextWriter(stream, null);  //以流的方式写入
            writer.Formatting = Formatting.Indented;
            xmlDoc.Save(writer);
            StreamReader sr = new StreamReader(stream, System.Text.Encoding.UTF8);
            stream.Position = 0;
            string xmlString = sr.ReadToEnd();
            sr.Close();
            stream.Close();
            INIIO.saveLogInf(xmlString);
            return xmlString;
        }

        /// <summary>
        /// Sends the whole text as one Send call, adding no length prefix or delimiter, to the
        /// socket stored under deviceid. A null or empty id only shows a message box and sends
        /// nothing.
        /// </summary>
        private void sendMessageToClient(string deviceid, string msgSend)
        {
            // The text is sent as UTF-8 bytes, the encoding its declaration names.
            byte[] buffer = System.Text.Encoding.UTF8.GetBytes(msgSend);
            if (string.IsNullOrEmpty(deviceid))
            {
                MessageBox.Show("请选择你要发送的好友！！！");
            }
            else
            {
                // Locking dict keeps this lookup and send from running at the same time as any
                // other code that locks dict.
                lock (dict) dict[deviceid].Send(buffer);
            }
        }

        private void ShowMsg(string str)
        {
            // This touches a WinForms control, so a call from the server's threads is posted to the UI thread.
            if (txtMsg.InvokeRequired) { txtMsg.BeginInvoke(new Action<string>(ShowMsg), str); return; }
            // Each line gets a local timestamp such as 2000-01-31 13:05:09, then the message, then
            // CRLF.
            this.txtMsg.AppendText(System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + str + "\r\n");
        }

        #region 方法
        
        /// <summary>
        /// The LED screen is always initialized first. BoardLx 0 opens the FPGA and then the MCU;
        /// any other value opens only the PB driver, so the ready flags of the branch not taken
        /// keep their prior values.
        /// </summary>
        private void init_Equipment()
        {
            //初始化显示屏
            init_LED();
            //初始化FPGA
            if (syssettingsdata.BoardLx == 0)
            {
                initFPGA();
                initMCU();
            }
            //初始化平板驱动器
            else
            {
                initPB();
            }
        }
        //初始化LED显示屏
        private void init_LED()
        {
            // LEDTYPE 0 uses BX5k1 and LEDTYPE 1 uses LedControl.led; with LED off or another
            // type, no device is opened. On any failure the device field is set to null, so later
            // calls to led_display skip the hardware.
            try
            {
                if (ledconfigdata.LED)
                {
                    if (ledconfigdata.LEDTYPE == 0)//旧led
                    {
                        led_bx5k1 = new BX5k1("COM");
                        if (led_bx5k1.init_equipment(ledconfigdata.LEDCOM, ledconfigdata.LEDSTRING))
                        {
                            Console.WriteLine("LED屏打开成功...\r\n");
                            isLedReady = true;
                        }
                        else
                        {
                            led_bx5k1 = null;
                            Console.WriteLine("LED屏打开失败...\r\n");
                            isLedReady = false;
                            MessageBox.Show("LED串口" + ledconfigdata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                        }
                    }
                    else if (ledconfigdata.LEDTYPE == 1)//新led
                    {
                        led_tj = new LedControl.led();
                        if (led_tj.Init_Comm(ledconfigdata.LEDCOM, ledconfigdata.LEDSTRING))
                        {
                            Console.WriteLine("LED屏打开成功...\r\n");
                            isLedReady = true;
                        }
                        else
                        {
                            led_tj = null;
                            Console.WriteLine("LED屏打开失败...\r\n");
                            isLedReady = false;
                            MessageBox.Show("LED串口" + ledconfigdata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                        }
                    }
                }
            }
            catch
            {
                led_bx5k1 = null;
                led_tj = null;
                isLedReady = false;
                // The fallback to fpgadata.LEDCOM is used only when ledconfigdata is null, so the
                // dialog still shows a port name.
                MessageBox.Show("LED串口" + (ledconfigdata != null ? ledconfigdata.LEDCOM : fpgadata.LEDCOM) + "打开失败,请检查是否有其他程序占用", "提示");
            }
            // This runs whether or not a screen opened, so the on-screen LED labels always show
            // the configured start-up text.
            led_display(ledcontentinf.Row1inf, ledcontentinf.Row2inf);
        }
        //初始化FPGA
        private void initFPGA()
        {
            // Runs only while fpgacontrol is null, so a repeated call after a successful open does
            // nothing. After the port opens, the start-up commands go out in a fixed order, and
            // the calling thread is blocked for about 530 ms (three 10 ms pauses plus 500 ms)
            // before isFpgaReady is set.
            if (null == fpgacontrol)
            {
                try
                {
                    fpgacontrol = new GAB_protocol();
                    if (fpgacontrol.Init_Comm(fpgadata.LEDCOM, fpgadata.LEDSTRING))
                    {
                        // 通信口设置成功后，开始A/D采样
                        if (null != fpgacontrol)
                        {
                            byte g_adset_ABCDstate = 0x05;      // A/D采样通道设置：两路(0101)
                            fpgacontrol.setGABmodeState(0x00);            // 测试状态设置：无行车制动、无A/D时序，制动台仅判复位信号
                            Thread.Sleep(10);
                            fpgacontrol.setADsetState(g_adset_ABCDstate); // A/D采样通道设置
                            Thread.Sleep(10);
                            fpgacontrol.setADsetStart();            // A/D开始采样控制
                            Thread.Sleep(10);
                            fpgacontrol.setGABADstartState(0x01);         // 检测台有A/D采样启动
                            fpgacontrol.setGABworkState(0x02);            // 有检查仪在检测
                            Thread.Sleep(500);              // 延时，等待检测台稳定数据采样后，开始A/D采样
                            isFpgaReady = true;
                        }
                    }
                    else
                    {
                        fpgacontrol = null;
                        isFpgaReady = false;
                        // fpgadata reuses members named LEDCOM and LEDSTRING for the FPGA's own
                        // port and settings, as do mcudata and pbdata below.
                        MessageBox.Show("FPGA串口" + fpgadata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                    }
                }
                catch
                {
                    fpgacontrol = null;
                    isFpgaReady = false;
                    MessageBox.Show("FPGA串口" + fpgadata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                }
            }
        }
        //初始化MCU
        private void initMCU()
        {
            // Same open-once pattern as initFPGA; after the port opens, only Start_GAB100Sending
            // is issued before isMcuReady is set.
            if (null == mcucontrol)
            {
                try
                {
                    mcucontrol = new GAB_McuProtocol();
                    if (mcucontrol.Init_Comm(mcudata.LEDCOM, mcudata.LEDSTRING))
                    {
                        mcucontrol.Start_GAB100Sending();
                        isMcuReady = true;
                    }
                    else
                    {
                        mcucontrol = null;
                        isMcuReady = false;
                        MessageBox.Show("MCU串口" + mcudata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                    }
                }
                catch
                {
                    mcucontrol = null;
                    isMcuReady = false;
                    MessageBox.Show("MCU串口" + (mcudata != null ? mcudata.LEDCOM : fpgadata.LEDCOM) + "打开失败,请检查是否有其他程序占用", "提示");
                }
            }
        }
        //初始化平板驱动器
        private void initPB()
        {
            // Same open-once pattern; opening the port alone is enough to set isPbReady, and no
            // start command is sent.
            if (null == pbcontrol)
            {
                try
                {
                    pbcontrol = new PB_protocol();
                    if (pbcontrol.Init_Comm(pbdata.LEDCOM, pbdata.LEDSTRING))
                    {
                        isPbReady = true;
                    }
                    else
                    {
                        pbcontrol = null;
                        isPbReady = false;
                        MessageBox.Show("平板采集卡串口" + pbdata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                    }
                }
                catch
                {
                    pbcontrol = null;
                    isPbReady = false;
                    MessageBox.Show("平板采集卡串口" + pbdata.LEDCOM + "打开失败,请检查是否有其他程序占用", "提示");
                }
            }
        }
        /// <summary>
        /// Reads the IP under sqldata in appConfig.ini in the startup folder into a 2048-character
        /// buffer, with an empty default when the key is missing. If the ping fails, the method
        /// returns without touching isSqlServerReady, so the flag keeps whatever value it had.
        /// </summary>
        private void init_Sql()
        {
            try
            {
                StringBuilder temp = new StringBuilder();
                temp.Length = 2048;
                INIIO.GetPrivateProfileString("sqldata", "IP", "", temp, 2048, startup + @"\appConfig.ini");
                string iptemp = temp.ToString().Trim();
                if (INIIO.ping(iptemp))//测试与服务器之间的连接
                {
                    Console.WriteLine("连接到服务器成功...\r\n");//与服务器之间的连接没问题
                }
                else
                {
                    Console.WriteLine("连接到服务器失败...\r\n");//与服务器之间的连接有问题
                    return;//不往下执行
                }

                stationid = vcmlogin.getStationID();
                // A station id of "-2" marks a failed lookup; any other value continues to the
                // serial-number sync.
                if (stationid != "-2")
                {
                    //同步流水号
                    lshmodel = vcmlogin.getLineLshInf(stationid);
                    // The stored counter is reset to date today and count "1" when its date is not
                    // today's short date or its count is "-2". For example, a counter last dated
                    // yesterday restarts at 1 on the first start-up of the day, while a second
                    // start-up on the same day keeps the count.
                    if (lshmodel.DATE.ToShortDateString() != System.DateTime.Now.ToShortDateString() || lshmodel.COUNT == "-2")
                    {
                        vcmlogin.setLineLshDate(stationid, System.DateTime.Now.ToShortDateString());
                        vcmlogin.setLineLshCount(stationid, "1");
                    }
                    Console.WriteLine("获取检测站信息成功...\r\n");
                    isSqlServerReady = true;
                }
                else
                {
                    Console.WriteLine("获取检测站信息失败...\r\n");
                    isSqlServerReady = false;
                }
            }
            catch
            {
                // Any exception during the lookup leaves the SQL server marked as not ready.
                isSqlServerReady = false;
            }
        }
        //LED显示一些东西
        private void led_display(string row1, string row2)
        {
            // For BX5k1, two clears and two writes are separated by pauses, so the second row is
            // written about 800 ms (200 + 200 + 400) after the first clear. The type 1 screen uses
            // one clear and two writes with 50 ms gaps, about 150 ms in all. Both paths block the
            // calling thread for that time.
            if (ledconfigdata.LEDTYPE == 0)
            {
                if (null != led_bx5k1)
                {
                    led_bx5k1.led_clear(0x00, 0x00, 32, 32, 8);
                    Thread.Sleep(200);
                    led_bx5k1.led_clear(0x00, 0x20, 32, 32, 8);
                    Thread.Sleep(200);
                    led_bx5k1.led_display(row1, 0x00, 0x00, 32, 32, 0x00, 0, 0, 0, 1, 4, 10);
                    Thread.Sleep(400);
                    led_bx5k1.led_display(row2, 0x00, 0x20, 32, 32, 0x00, 0, 0, 0, 3, 1, 4);
                }
            }
            else if (ledconfigdata.LEDTYPE == 1)
            {
                if (null != led_tj)
                {
                    led_tj.clearLed_ph();
                    Thread.Sleep(50);
                    led_tj.writeLed(row1, 4);
                    Thread.Sleep(50);
                    led_tj.writeLed(row2, 5);
                    Thread.Sleep(50);
                }
            }
            // The two rows are always copied to labelLED1 and labelLED2 in red, even when no
            // hardware is open, so the form shows what the screen should display.
            Msg(labelLED1, panelLED, row1, Color.Red);
            Msg(labelLED2, panelLED, row2, Color.Red);
        }
        /// <summary>
        /// Empty; calling it has no effect.
        /// </summary>
        private void init_system()
        {
        }

        #endregion

        #region 菜单栏
        /// <summary>
        /// Hosts the data query form as a child of panel6 at most once: the loop returns early if a
        /// control named 数据查询 is already there. TopLevel must be false before a Form can be added
        /// to another control's Controls collection.
        /// </summary>
        private void buttonData_Click(object sender, EventArgs e)
        {
            foreach (Control i in panel6.Controls)
            {
                if (i.Name == "数据查询") return;
            }
            数据查询 formdata = new 数据查询();
            formdata.TopLevel = false;
            // Centered in panel6 without clamping: for a panel 800 wide and a form 1000 wide, x =
            // 400 - 500 = -100, so the form's left edge sits outside the panel.
            formdata.Location = new Point(panel6.Width / 2 - formdata.Width / 2, panel6.Height / 2 - formdata.Height / 2);
            panel6.Controls.Add(formdata);
            formdata.BringToFront();
            formdata.Show();
        }

        private void buttonDemarcate_Click(object sender, EventArgs e)
        {
            // While the button text is 清零, the button sends the force-clear command to the PB
            // driver, and does nothing if that driver never opened. Any other text opens the
            // dermacate form once, in the same way as buttonData_Click.
            if (buttonDemarcate.Text == "清零")
            {
                if (null !=  pbcontrol)
                {
                    pbcontrol.setForceClear();
                }
            }
            else
            {
                foreach (Control i in panel6.Controls)
                {
                    if (i.Name == "dermacate") return;
                }
                dermacate formdate = new dermacate();
                formdate.TopLevel = false;
                formdate.Location = new Point(panel6.Width / 2 - formdate.Width / 2, panel6.Height / 2 - formdate.Height / 2);
                panel6.Controls.Add(formdate);
                formdate.BringToFront();
                formdate.Show();
            }
        }

        private void buttonSettings_Click(object sender, EventArgs e)
        {
            foreach (Control i in panel6.Controls)
            {
                if (i.Name == "settings") return;
            }
            settings formSettings = new settings();
            formSettings.TopLevel = false;
            // Unlike the other two forms, each coordinate is clamped at 0: a form 1000 wide in a
            // panel 800 wide gets x = 0 instead of -100, keeping its top-left corner inside the
            // panel.
            formSettings.Location = new Point(panel6.Width / 2 - formSettings.Width / 2 > 0 ? panel6.Width / 2 - formSettings.Width / 2 : 0, panel6.Height / 2 - formSettings.Height / 2 > 0 ? panel6.Height / 2 - formSettings.Height / 2 : 0);
            panel6.Controls.Add(formSettings);
            formSettings.BringToFront();
            formSettings.Show();
        }

        private void buttonExit_Click(object sender, EventArgs e)
        {
            exitSystem();
        }
        /// <summary>
        /// Closing the main form ends the application; the background listener thread does not keep
        /// the process running.
        /// </summary>
        private void exitSystem()
        {
            this.Close();
        }
        #endregion
        
    }
}
