/*
 * Runs the main window of a brake test station and a TCP command server for remote control of it.
 * Startup reads the SQL settings, loads configuration and equipment, and then starts two timers. A
 * listening thread accepts clients and records each socket and its receive thread under the
 * client's endpoint string. Each receive thread collects bytes until the text ends in a closing
 * Message tag, reads the command name from the XML and dispatches it. Start commands create a
 * placeholder vehicle and launch a test thread, stopTest aborts those threads, and read commands
 * send back stored results. The four is*Testing flags are shared between the dispatcher and the
 * test code, and they decide whether a new start is allowed.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using ini;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Xml;
using SYS_MODEL;
using configIni;
using VCM100login;
using System.Data.SqlClient;
using LedControl;



namespace PBTEST
{
    public partial class mainForm :Form
    {
        /// <summary>
        /// 测试类型
        /// </summary>
        public const int netMode = 1;//网络
        /// <summary>
        /// Compared with syssettingsdata.Testmethod in RecMsg; in localMode each recognised network
        /// command except stopTest is answered with Result -1 and nothing else happens.
        /// </summary>
        public const int localMode = 0;//本地

        /// <summary>
        /// 象限Point
        /// </summary>
        Point originalPoint;
        Point firstPoint;
        Point secondPoint;
        Point outPoint;
        Point axis1Point;
        Point axis2Point;

        /// <summary>
        /// Network starts set this to "Net" followed by a 14-digit yyyyMMddHHmmss stamp, and the
        /// same string is copied into carTestedCLID and carTested.CLHP/CLID. Two starts within the
        /// same second therefore get the same id.
        /// </summary>
        public static string carTestedCLHP;
        public static string carTestedHPZL;
        public static string carTestedCLID;
        public static string stationid;
        public static vehicleResult vehicleresult;

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonExit;
        private System.Windows.Forms.Button buttonData;
        private System.Windows.Forms.Button buttonSettings;
        private System.Windows.Forms.Button buttonDisplayChart;
        private System.Windows.Forms.Button buttonVehicleList;
        private System.Windows.Forms.Button buttonDemarcate;
        private System.Windows.Forms.Button buttonStop;
        private System.Windows.Forms.Button buttonStart;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panelLED;
        private System.Windows.Forms.Panel panelLED2;
        private System.Windows.Forms.Label labelLED2;
        private System.Windows.Forms.Panel panelLED1;
        private System.Windows.Forms.Label labelLED1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panelrbb;
        private System.Windows.Forms.Label labelrbb;
        private System.Windows.Forms.Panel panellbb;
        private System.Windows.Forms.Label labellbb;
        private System.Windows.Forms.Panel panelrfb;
        private System.Windows.Forms.Label labelrfb;
        private System.Windows.Forms.Panel panellfb;
        private System.Windows.Forms.Label labellfb;
        private System.Windows.Forms.Panel panelrbw;
        private System.Windows.Forms.Label labelrbw;
        private System.Windows.Forms.Panel panellbw;
        private System.Windows.Forms.Label labellbw;
        private System.Windows.Forms.Panel panelrfw;
        private System.Windows.Forms.Label labelrfw;
        private System.Windows.Forms.Panel panellfw;
        private System.Windows.Forms.Label labellfw;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Panel panel16;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Timer timer1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.OvalShape ovalShapeGD1;
        private System.Windows.Forms.ComboBox comboBoxCarOnLine;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label labelCarOnLine;
        private Microsoft.VisualBasic.PowerPacks.OvalShape ovalShapeGD2;
        private System.Windows.Forms.Panel panel17;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtPort;
        private System.Windows.Forms.ComboBox txtIp;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ListBox lbOnline;
        private System.Windows.Forms.RichTextBox txtMsg;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.Panel panel19;
        private System.Windows.Forms.Panel panel20;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Panel panel21;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel22;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel23;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Panel panelChart2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.Panel panelChart1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Panel panel24;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Panel panel25;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button1;

        public int sampleTime = 10;

        int timer1Count = 0;//定时计数
        private Thread thTest = null;//制动测试
        public bool isTesting = false;//制动正在工作
        public List<int> leftfrontweightList = new List<int>();
        public List<int> rightfrontweightList = new List<int>();
        public List<int> leftbackweightList = new List<int>();
        public List<int> rightbackweightList = new List<int>();
        public List<int> leftfrontbrakeList = new List<int>();
        public List<int> rightfrontbrakeList = new List<int>();
        public List<int> leftbackbrakeList = new List<int>();
        public List<int> rightbackbrakeList = new List<int>();

        public List<int> leftaxis1weightList = new List<int>();
        public List<int> rightaxis1weightList = new List<int>();
        public List<int> leftaxis2weightList = new List<int>();
        public List<int> rightaxis2weightList = new List<int>();
        public List<int> leftaxis1brakeList = new List<int>();
        public List<int> rightaxis1brakeList = new List<int>();
        public List<int> leftaxis2brakeList = new List<int>();
        public List<int> rightaxis2brakeList = new List<int>();

        public List<int> lefthandbrakeList = new List<int>();
        public List<int> righthandbrakeList = new List<int>();
        public double filter_x = 0;
        public double filter_y = 0;


        Thread threadWatch = null; //负责监听的线程;  
        /// <summary>
        /// WatchConnecting calls Accept on this socket, so it has to be bound and listening before
        /// that loop starts.
        /// </summary>
        Socket socketWatch = null;//负责监听的套接字
        /// <summary>
        /// Keyed by the client's RemoteEndPoint string (address and port). The same string is used
        /// as the dictThread key, as the lbOnline item and as the reply Device attribute. Both
        /// dictionaries are guarded by lock(dict).
        /// </summary>
        Dictionary<string, Socket> dict = new Dictionary<string, Socket>();
        /// <summary>
        /// Not locked on itself: every access shown takes lock(dict), so any new access must lock
        /// dict too.
        /// </summary>
        Dictionary<string, Thread> dictThread = new Dictionary<string, Thread>();

        /// <summary>
        /// ///网络测试
        /// </summary>
        private bool isBrakeTesting = false;
        /// <summary>
        /// A start command is refused while any of the four flags (isBrakeTesting included) is
        /// true, and stopTest sets all four back to false.
        /// </summary>
        private bool isHandBrakeTesting = false;
        private bool isAxis1BrakeTesting = false;
        private bool isAxis2BrakeTesting = false;

        /// <summary>
        /// Kept so stopTest can abort them; each stays null until its first start. Abort on a null
        /// reference throws, and stopTest's empty catch swallows that.
        /// </summary>
        private Thread threadBrakeTest = null;
        private Thread threadHandBrakeTest = null;
        private Thread threadAxis1BrakeTest = null;
        private Thread threadAxis2BrakeTest = null;

        /// <summary>
        /// Created when the form is constructed; initResultForm then places them inside panel6 as
        /// child windows.
        /// </summary>
        测试结果 resultForm =new 测试结果 ();
        制动测试结果 brakeResultForm =new 制动测试结果 ();
        驻车测试结果 handBrakeResultForm =new 驻车测试结果 ();

        /// <summary>
        /// RecMsg declares a local with the same name, so that method does not read or write this
        /// field.
        /// </summary>
        private String requestID = "";

        /// <summary>
        /// Sent unchanged as the Result of checkState, so clients see 0, 1 or 2; stopTest resets it
        /// to 0.
        /// </summary>
        private int teststate = 0;//系统测试状态0：闲置，1：测试中，2：测试完成
        /// <summary>
        /// 指示sqldata是否下载成功
        /// </summary>
        bool issqlready = false;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Loads the SQL connection settings into sqlconfigdata before the designer controls are
        /// built.
        /// </summary>
        public mainForm()
        {
            sqlconfigdata = systemSettingControl.getsqldata();
            DBHelperSQL sqlhelper = new DBHelperSQL(sqlconfigdata.SERVERIP, sqlconfigdata.NAME, sqlconfigdata.USER, sqlconfigdata.PASSWORD);
            InitializeComponent();
            // Turns off the cross-thread check, so worker threads such as RecMsg and the test
            // threads can touch controls without an InvalidOperationException.
            CheckForIllegalCrossThreadCalls = false;
        }


        /// <summary>
        /// Load order matters: the chart is hidden, the IP list filled and the ini start path set
        /// before any init_ call runs. The timers start only after configuration and equipment are
        /// initialised.
        /// </summary>
        private void mainForm_Load(object sender, EventArgs e)
        {
            SetPanelVisible(panelChart, false);
            GetIP();
            // Set before the init_ calls below and before any logging through
            // ini.INIIO.saveLogInf.
            ini.INIIO.startpath = startup;//设置ini工具库应用程序配置ini文件目录
            init_CarPoints();
            init_Sql();
            init_ConfigData();
            init_Equipment();
            // Board type 1 gets a fixed channel map instead of the configured one. Channel numbers
            // are 1-based; readRealTimeData subtracts 1, so Leftfrontweight = 1 reads
            // CHFORCEBUF[0]. The hand brake channels reuse the front brake channels 2 and 4.
            if (syssettingsdata.BoardLx == 1)
            {
                buttonDemarcate.Text = "清零";
                chaneldata.Gd1 = 1;chaneldata.Gd2 = 2;
                chaneldata.Leftfrontweight = 1; chaneldata.Leftfrontbrake = 2; chaneldata.Rightfrontweight = 3; chaneldata.Rightfrontbrake = 4; chaneldata.Leftbackweight = 5; chaneldata.Leftbackbrake = 6; chaneldata.Rightbackweight = 7; chaneldata.Rightbackbrake = 8; chaneldata.Lefthandbrake = chaneldata.Leftfrontbrake; chaneldata.Righthandbrake = chaneldata.Rightfrontbrake;
            }
            // Both timers start only once configuration and channels are set, so their ticks see
            // initialised data.
            timer1.Start();

            timer2.Start();
        }


        /// <summary>
        /// Centres each result form in panel6 and clamps a negative offset to 0. With panel6 800
        /// wide and a form 300 wide, x = 400 - 150 = 250; a 1000-wide form gives 400 - 500 = -100,
        /// which becomes 0. TopLevel must be false before a form can be added as a child control.
        /// The last BringToFront call leaves handBrakeResultForm on top.
        /// </summary>
        private void initResultForm()
        {
            resultForm.TopLevel = false;
            resultForm.Location = new Point(panel6.Width / 2 - resultForm.Width / 2 > 0 ? panel6.Width / 2 - resultForm.Width / 2 : 0, panel6.Height / 2 - resultForm.Height / 2 > 0 ? panel6.Height / 2 - resultForm.Height / 2 : 0);
            panel6.Controls.Add(resultForm);
            resultForm.BringToFront();


            brakeResultForm.TopLevel = false;
            brakeResultForm.Location = new Point(panel6.Width / 2 - brakeResultForm.Width / 2 > 0 ? panel6.Width / 2 - brakeResultForm.Width / 2 : 0, panel6.Height / 2 - brakeResultForm.Height / 2 > 0 ? panel6.Height / 2 - brakeResultForm.Height / 2 : 0);
            panel6.Controls.Add(brakeResultForm);
            brakeResultForm.BringToFront();

            handBrakeResultForm.TopLevel = false;
            handBrakeResultForm.Location = new Point(panel6.Width / 2 - handBrakeResultForm.Width / 2 > 0 ? panel6.Width / 2 - handBrakeResultForm.Width / 2 : 0, panel6.Height / 2 - handBrakeResultForm.Height / 2 > 0 ? panel6.Height / 2 - handBrakeResultForm.Height / 2 : 0);
            panel6.Controls.Add(handBrakeResultForm);
            handBrakeResultForm.BringToFront();
        }

        #region 自定义方法
        /// <summary>
        /// Fills the IP combo with every address the host name resolves to (IPv6 ones included, if
        /// present), then adds loopback at the end.
        /// </summary>
        void GetIP()
        {
            string name = Dns.GetHostName();
            IPAddress[] ipadrlist = Dns.GetHostAddresses(name);
            foreach (IPAddress ipa in ipadrlist)
            {
                txtIp.Items.Add(ipa.ToString());

            }
            txtIp.Items.Add("127.0.0.1");

        }

        //监听客户端连接
        void WatchConnecting()
        {
            // Loops with no exit condition. Accept blocks until a client connects, and because it
            // sits outside the try, an exception from it ends this thread.
            while (true) //持续不断监听客户端发来的请求;   
            {
                Socket sokConnection = socketWatch.Accept();
                try
                {
                    // Queued to the UI thread with BeginInvoke. Func<object,int> matches
                    // ListBox.ObjectCollection.Add, which returns the new item's index.
                    lbOnline.BeginInvoke(new Func<object, int>(lbOnline.Items.Add), sokConnection.RemoteEndPoint.ToString());
                    // Dictionary.Add throws on a duplicate endpoint key. The catch below then logs
                    // the error, and no receive thread is started for that connection.
                    lock (dict) dict.Add(sokConnection.RemoteEndPoint.ToString(), sokConnection);
                    ShowMsg("客户端连接成功！");
                    //创建一个负责通信的线程    
                    Thread thr = new Thread(RecMsg);
                    // Background threads do not keep the process alive after the main window
                    // closes.
                    thr.IsBackground = true;
                    thr.Start(sokConnection);
                    // Stored only after Start, under the same dict lock that RecMsg takes when it
                    // removes the entry.
                    lock (dict) dictThread.Add(sokConnection.RemoteEndPoint.ToString(), thr);
                }
                catch (Exception ex)
                {
                    ShowMsg("异常：" + ex.Message);
                    ini.INIIO.saveLogInf("异常:\r\n" + ex.Message);
                }
            }
        }

        //接收服务端发来信息的方法
        void RecMsg(object sokConnectionparn)
        {
            // The thread is always started with a Socket; a different argument would make this
            // null.
            Socket sokConnection = sokConnectionparn as Socket;
            // A message may arrive in several receives; its bytes are kept until it ends.
            MemoryStream received = new MemoryStream();
            while (true)
            {
                // A fresh 2 MiB buffer is allocated for every read. Receive fills at most that
                // many bytes and returns the count.
                byte[] arrMsgRec = new byte[2048 * 1024];
                int length = -1;
                try
                {
                    // Blocks until data arrives. A return of 0 means the client closed its side.
                    length = sokConnection.Receive(arrMsgRec);
                }
                catch (SocketException ex)
                {
                    ShowMsg("异常：" + ex.Message);
                    ini.INIIO.saveLogInf("异常:\r\n" + ex.Message);
                    //提出socket与线程的关联  
                    try
                    {
                        lock (dict)
                        {
                            // The key must match the string WatchConnecting stored. If
                            // RemoteEndPoint throws on a closed socket, the empty catch skips the
                            // removal and the socket is still closed below.
                            dict.Remove(sokConnection.RemoteEndPoint.ToString());
                            dictThread.Remove(sokConnection.RemoteEndPoint.ToString());
                        }
                        lbOnline.BeginInvoke(new Action<object>(lbOnline.Items.Remove), sokConnection.RemoteEndPoint.ToString());
                    }
                    catch
                    {
                    }
                    sokConnection.Close();
                    return;
                }
                catch (Exception ex)
                {
                    ShowMsg("异常：" + ex.Message);
                    ini.INIIO.saveLogInf("异常:\r\n" + ex.Message);
                    //提出socket与线程的关联  
                    try
                    {
                        lock (dict)
                        {
                            dict.Remove(sokConnection.RemoteEndPoint.ToString());
                            dictThread.Remove(sokConnection.RemoteEndPoint.ToString());
                        }
                        lbOnline.BeginInvoke(new Action<object>(lbOnline.Items.Remove), sokConnection.RemoteEndPoint.ToString());
                    }
                    catch
                    {
                    }
                    sokConnection.Close();
                    return;
                }
                // An orderly shutdown by the client; the same cleanup runs without logging.
                if (length == 0)
                {
                    try
                    {
                        lock (dict)
                        {
                            dict.Remove(sokConnection.RemoteEndPoint.ToString());
                            dictThread.Remove(sokConnection.RemoteEndPoint.ToString());
                        }
                        lbOnline.BeginInvoke(new Action<object>(lbOnline.Items.Remove), sokConnection.RemoteEndPoint.ToString());
                    }
                    catch
                    {
                    }
                    sokConnection.Close();
                    return;
                }
                // The whole buffer is re-decoded after every read. A UTF-8 character split across
                // two reads is therefore decoded correctly once its remaining bytes arrive.
                received.Write(arrMsgRec, 0, length);
                String strMsgRec = Encoding.UTF8.GetString(received.ToArray());
                // Trailing whitespace is ignored. A reply ending in "</Message>  \r\n" still
                // counts as complete; anything else waits for more bytes.
                bool isEnd = strMsgRec.Trim().EndsWith("/Message>");//判断是否接受结束;
                if (isEnd)
                {
                    // Cleared before parsing, so the next message starts from an empty buffer even
                    // if this one fails to parse.
                    received.SetLength(0);
                    ini.INIIO.saveLogInf("RECEIVED:\r\n" + strMsgRec);
                    string messagename;
                    try
                    {
                        // A parse failure is logged and the loop goes back to Receive without
                        // sending any reply.
                        messagename = ReadACKname(strMsgRec);
                    }
                    catch (Exception ex)
                    {
                        ShowMsg("异常：" + ex.Message);
                        ini.INIIO.saveLogInf("异常:\r\n" + ex.Message);
                        continue;
                    }
                    // The reply goes back to the client's own endpoint string, not to a value from
                    // the request. This local hides the requestID field.
                    string requestID = sokConnection.RemoteEndPoint.ToString();
                    switch (messagename)
                    {
                        // The order is mode check, busy check, placeholder vehicle, optional
                        // zeroing, thread start, reply. ZBZL and ZZL are fixed strings. The "1"
                        // reply goes out right after Start, so it does not wait for the test to
                        // finish.
                        case "startBrake":
                            if (syssettingsdata.Testmethod == localMode)
                            {
                                answerClient(requestID, "startBrake", "-1", "系统工作在单机状态");
                                ShowMsg("不能响应startBrake,系统工作在单机状态");
                            }
                            else if (isBrakeTesting || isHandBrakeTesting || isAxis1BrakeTesting || isAxis2BrakeTesting)
                            {
                                answerClient(requestID, "startBrake", "-1", "系统正在进行测试");
                                ShowMsg("不能响应startBrake,系统正在进行制动测试");
                            }
                            else
                            {
                                SetPanelVisible(panelChart, false);
                                carTestedCLHP = "Net" + DateTime.Now.ToString("yyyyMMddHHmmss");
                                carTestedHPZL = "";
                                carTestedCLID = carTestedCLHP;
                                carTested.CLHP = carTestedCLHP;
                                carTested.CLID = carTestedCLHP;
                                carTested.HPZL = "";
                                carTested.CLLX = "";
                                carTested.DLSJ = DateTime.Now;
                                carTested.ZBZL = "1000";
                                carTested.ZZL = "2000";
                                if (syssettingsdata.IsAutoZero)
                                {
                                    // Board type 0 takes the current CHADBUF values of all 8
                                    // channels as CHZERO offsets; other boards ask pbcontrol to
                                    // clear force instead.
                                    if (syssettingsdata.BoardLx == 0) for (int i = 0; i < 8; i++) CHZERO[i] = fpgacontrol.CHADBUF[i];
                                    else pbcontrol.setForceClear();
                                }
                                // Unlike the client threads, this one is a foreground thread
                                // because IsBackground is left false.
                                threadBrakeTest = new Thread(test_BrakeProcess);
                                threadBrakeTest.Start();
                                answerClient(requestID, "startBrake", "1", "开始制动测试");
                            }
                            break;
                        // Same sequence as startBrake, running test_Axis1BrakeProcess.
                        case "startAxis1Brake":
                            if (syssettingsdata.Testmethod == localMode)
                            {
                                answerClient(requestID, "startAxis1Brake", "-1", "系统工作在单机状态");
                                ShowMsg("不能响应startBrake,系统工作在单机状态");
                            }
                            else if (isBrakeTesting || isHandBrakeTesting || isAxis1BrakeTesting || isAxis2BrakeTesting)
                            {
                                answerClient(requestID, "startAxis1Brake", "-1", "系统正在进行测试");
                                ShowMsg("不能响应startBrake,系统正在进行制动测试");
                            }
                            else
                            {
                                SetPanelVisible(panelChart, false);
                                carTestedCLHP = "Net" + DateTime.Now.ToString("yyyyMMddHHmmss");
                                carTestedHPZL = "";
                                carTestedCLID = carTestedCLHP;
                                carTested.CLHP = carTestedCLHP;
                                carTested.CLID = carTestedCLHP;
                                carTested.HPZL = "";
                                carTested.CLLX = "";
                                carTested.DLSJ = DateTime.Now;
                                carTested.ZBZL = "1000";
                                carTested.ZZL = "2000";
                                if (syssettingsdata.IsAutoZero)
                                {
                                    if (syssettingsdata.BoardLx == 0) for (int i = 0; i < 8; i++) CHZERO[i] = fpgacontrol.CHADBUF[i];
                                    else pbcontrol.setForceClear();
                                }
                                threadAxis1BrakeTest = new Thread(test_Axis1BrakeProcess);
                                threadAxis1BrakeTest.Start();
                                answerClient(requestID, "startAxis1Brake", "1", "开始1轴单板制动测试");
                            }
                            break;
                        // Same as startBrake except there is no auto-zero step before
                        // test_Axis2BrakeProcess starts.
                        case "startAxis2Brake":
                            if (syssettingsdata.Testmethod == localMode)
                            {
                                answerClient(requestID, "startAxis2Brake", "-1", "系统工作在单机状态");
                                ShowMsg("不能响应startBrake,系统工作在单机状态");
                            }
                            else if (isBrakeTesting || isHandBrakeTesting || isAxis1BrakeTesting || isAxis2BrakeTesting)
                            {
                                answerClient(requestID, "startAxis2Brake", "-1", "系统正在进行测试");
                                ShowMsg("不能响应startBrake,系统正在进行制动测试");
                            }
                            else
                            {
                                SetPanelVisible(panelChart, false);
                                carTestedCLHP = "Net" + DateTime.Now.ToString("yyyyMMddHHmmss");
                                carTestedHPZL = "";
                                carTestedCLID = carTestedCLHP;
                                carTested.CLHP = carTestedCLHP;
                                carTested.CLID = carTestedCLHP;
                                carTested.HPZL = "";
                                carTested.CLLX = "";
                                carTested.DLSJ = DateTime.Now;
                                carTested.ZBZL = "1000";
                                carTested.ZZL = "2000";
                                threadAxis2BrakeTest = new Thread(test_Axis2BrakeProcess);
                                threadAxis2BrakeTest.Start();
                                answerClient(requestID, "startAxis2Brake", "1", "开始2轴单板制动测试");
                            }
                            break;
                        // Like startAxis2Brake, no auto-zero runs before test_HandBrakeProcess
                        // starts.
                        case "startHandBrake":
                            if (syssettingsdata.Testmethod == localMode)
                            {
                                answerClient(requestID, "startHandBrake", "-1", "系统工作在单机状态");
                                ShowMsg("不能响应startHandBrake,系统工作在单机状态");
                            }
                            else if (isBrakeTesting || isHandBrakeTesting || isAxis1BrakeTesting || isAxis2BrakeTesting)
                            {
                                answerClient(requestID, "startHandBrake", "-1", "系统正在进行测试");
                                ShowMsg("不能响应startHandBrake,系统正在进行测试");
                            }
                            else
                            {
                                SetPanelVisible(panelChart, false);
                                carTestedCLHP = "Net" + DateTime.Now.ToString("yyyyMMddHHmmss");
                                carTestedHPZL = "";
                                carTestedCLID = carTestedCLHP;
                                carTested.CLHP = carTestedCLHP;
                                carTested.CLID = carTestedCLHP;
                                carTested.HPZL = "";
                                carTested.CLLX = "";
                                carTested.DLSJ = DateTime.Now;
                                carTested.ZBZL = "1000";
                                carTested.ZZL = "2000";
                                threadHandBrakeTest = new Thread(test_HandBrakeProcess);
                                threadHandBrakeTest.Start();
                                answerClient(requestID, "startHandBrake", "1", "开始驻车测试");
                            }
                            break;
                        // Allowed in either test mode. Each abort is wrapped separately, so a null
                        // or finished thread does not stop the rest. All four flags and teststate
                        // are reset, and the reply is always "1".
                        case "stopTest":
                            try
                            {
                                threadBrakeTest.Abort();
                            }
                            catch { }
                            isBrakeTesting = false;
                            try
                            {

                                threadAxis1BrakeTest.Abort();
                            }
                            catch { }
                            isAxis1BrakeTesting = false;
                            try
                            {

                                threadAxis2BrakeTest.Abort();
                            }
                            catch { }
                            isAxis2BrakeTesting = false;
                            try
                            {

                                threadHandBrakeTest.Abort();
                            }
                            catch { }
                            isHandBrakeTesting = false;
                            teststate = 0;
                            answerClient(requestID, "stopTest", "1", "已停止测试");
                            SetPanelVisible(panelChart, false);
                            break;
                        // Reports teststate as Result with an empty ErrorMessage.
                        case "checkState":
                            if (syssettingsdata.Testmethod == localMode)
                            {
                                answerClient(requestID, "checkState", "-1", "系统工作在单机状态");
                                ShowMsg("不能响应checkState,系统工作在单机状态");
                            }
                            else
                                answerClient(requestID, "checkState", teststate.ToString(), "");
                            break;
                        // A result is sent only when isBrakeRecordAlive is true; otherwise the
                        // reply is -1. The axis variants below reuse answerBrakeClientResult with
                        // their own models, and the hand brake uses answerHandBrakeClientResult.
                        case "readBrakeResult":
                            {
                                if (syssettingsdata.Testmethod == localMode)
                                {
                                    answerClient(requestID, "readBrakeResult", "-1", "系统工作在单机状态");
                                    ShowMsg("不能响应readBrakeResult,系统工作在单机状态");
                                }
                                else if (isBrakeRecordAlive == false)
                                    answerClient(requestID, "readBrakeResult", "-1", "测试结果无效");
                                else
                                    answerBrakeClientResult(requestID, "readBrakeResult", "1", "", brakemodel);
                            }
                            break;
                        case "readAxis1BrakeResult":
                            {
                                if (syssettingsdata.Testmethod == localMode)
                                {
                                    answerClient(requestID, "readAxis1BrakeResult", "-1", "系统工作在单机状态");
                                    ShowMsg("不能响应readAxis1BrakeResult,系统工作在单机状态");
                                }
                                else if (isAxis1BrakeRecordAlive == false)
                                    answerClient(requestID, "readAxis1BrakeResult", "-1", "测试结果无效");
                                else
                                    answerBrakeClientResult(requestID, "readAxis1BrakeResult", "1", "", axis1brakemodel);
                            }
                            break;
                        case "readAxis2BrakeResult":
                            {
                                if (syssettingsdata.Testmethod == localMode)
                                {
                                    answerClient(requestID, "readAxis2BrakeResult", "-1", "系统工作在单机状态");
                                    ShowMsg("不能响应readAxis2BrakeResult,系统工作在单机状态");
                                }
                                else if (isAxis2BrakeRecordAlive == false)
                                    answerClient(requestID, "readAxis2BrakeResult", "-1", "测试结果无效");
                                else
                                    answerBrakeClientResult(requestID, "readAxis2BrakeResult", "1", "", axis2brakemodel);
                            }
                            break;
                        case "readHandBrakeResult":
                            {
                                if (syssettingsdata.Testmethod == localMode)
                                {
                                    answerClient(requestID, "readHandBrakeResult", "-1", "系统工作在单机状态");
                                    ShowMsg("不能响应readHandBrakeResult,系统工作在单机状态");
                                }
                                else if (isHandBrakeRecordAlive == false)
                                    answerClient(requestID, "readHandBrakeResult", "-1", "测试结果无效");
                                else
                                    answerHandBrakeClientResult(requestID, "readHandBrakeResult", "1", "", handbrakemodel);
                                break;
                            }
                        // Same gating as the result reads, but the process data models are sent
                        // through answerBrakeClientProcessData.
                        case "readBrakeProcessData":
                            {
                                if (syssettingsdata.Testmethod == localMode)
                                {
                                    answerClient(requestID, "readBrakeProcessData", "-1", "系统工作在单机状态");
                                    ShowMsg("不能响应readBrakeProcessData,系统工作在单机状态");
                                }
                                else if (isBrakeRecordAlive == false)
                                    answerClient(requestID, "readBrakeProcessData", "-1", "测试结果无效");
                                else
                                    answerBrakeClientProcessData(requestID, "readBrakeProcessData", "1", "", brakeprocessdatamodel);
                            }
                            break;
                        case "readAxis1BrakeProcessData":
                            {
                                if (syssettingsdata.Testmethod == localMode)
                                {
                                    answerClient(requestID, "readAxis1BrakeProcessData", "-1", "系统工作在单机状态");
                                    ShowMsg("不能响应readAxis1BrakeProcessData,系统工作在单机状态");
                                }
                                else if (isAxis1BrakeRecordAlive == false)
                                    answerClient(requestID, "readAxis1BrakeProcessData", "-1", "测试结果无效");
                                else
                                    answerBrakeClientProcessData(requestID, "readAxis1BrakeProcessData", "1", "", axis1processdatamodel);
                            }
                            break;
                        case "readAxis2BrakeProcessData":
                            {
                                if (syssettingsdata.Testmethod == localMode)
                                {
                                    answerClient(requestID, "readAxis2BrakeProcessData", "-1", "系统工作在单机状态");
                                    ShowMsg("不能响应readAxis2BrakeProcessData,系统工作在单机状态");
                                }
                                else if (isAxis2BrakeRecordAlive == false)
                                    answerClient(requestID, "readAxis2BrakeProcessData", "-1", "测试结果无效");
                                else
                                    answerBrakeClientProcessData(requestID, "readAxis2BrakeProcessData", "1", "", axis2processdatamodel);
                            }
                            break;
                        case "readHandBrakeProcessData":
                            {
                                if (syssettingsdata.Testmethod == localMode)
                                {
                                    answerClient(requestID, "readHandBrakeProcessData", "-1", "系统工作在单机状态");
                                    ShowMsg("不能响应readHandBrakeProcessData,系统工作在单机状态");
                                }
                                else if (isHandBrakeRecordAlive == false)
                                    answerClient(requestID, "readHandBrakeProcessData", "-1", "测试结果无效");
                                else
                                    answerHandBrakeClientProcessData(requestID, "readHandBrakeProcessData", "1", "", handbrakeprocessdatamodel);
                                break;
                            }
                        // Sends the current CHFORCEBUF values: four weight channels, then four
                        // brake channels, each ordered left front, right front, left back, right
                        // back. Indexes are channel minus 1, so Rightbackbrake = 8 reads
                        // CHFORCEBUF[7].
                        case "readRealTimeData":
                            {
                                if (syssettingsdata.Testmethod == localMode)
                                {
                                    answerClient(requestID, "readRealTimeData", "-1", "系统工作在单机状态");
                                    ShowMsg("不能响应readRealTimeData,系统工作在单机状态");
                                }
                                else
                                    answerRealTimeData(requestID, "readRealTimeData", "1", "", CHFORCEBUF[chaneldata.Leftfrontweight - 1], CHFORCEBUF[chaneldata.Rightfrontweight - 1], CHFORCEBUF[chaneldata.Leftbackweight - 1], CHFORCEBUF[chaneldata.Rightbackweight - 1],
                                        CHFORCEBUF[chaneldata.Leftfrontbrake - 1], CHFORCEBUF[chaneldata.Rightfrontbrake - 1], CHFORCEBUF[chaneldata.Leftbackbrake - 1], CHFORCEBUF[chaneldata.Rightbackbrake - 1]);
                                break;
                            }
                        // An unrecognised name is only shown in the message box; no reply goes to
                        // the client.
                        default:
                            ShowMsg(strMsgRec);
                            break;
                    }
                }
                else
                    continue;
            }
        }

        /// <summary>
        /// DataSet.ReadXml infers one table per element type. The root Message element becomes
        /// Tables[0], and its Device attribute becomes a column of row 0. With XmlResolver null, no
        /// external resources are fetched while reading.
        /// </summary>
        public String ReadRequestID(String xmlstring)
        {
            DataSet ds = new DataSet();
            StringReader stream = new StringReader(xmlstring);
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(stream);
            reader.XmlResolver = null;
            ds.ReadXml(reader);
            DataRow dr = ds.Tables[0].Rows[0];

            return dr["Device"].ToString();
        }

        /// <summary>
        /// Tables[1] is the first element type nested under Message. For input shaped like
        /// &lt;Message Device="a"&gt;&lt;X Name="checkState"/&gt;&lt;/Message&gt;, Tables[1] is X
        /// and this returns "checkState". A missing table, row or column throws, and RecMsg catches
        /// that.
        /// </summary>
        public String ReadACKname(String xmlstring)
        {
            DataSet ds = new DataSet();
            StringReader stream = new StringReader(xmlstring);
            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(stream);
            reader.XmlResolver = null;
            ds.ReadXml(reader);
            DataRow dr = ds.Tables[1].Rows[0];

            return dr["Name"].ToString();
        }

        /// <summary>
        /// Builds &lt;Message Device=…&gt;&lt;Respond
        /// Name=…&gt;&lt;Row&gt;&lt;Result/&gt;&lt;ErrorMessage/&gt;&lt;/Row&gt;&lt;/Respond&gt;&lt;/Message&gt;
        /// and sends it to deviceid. An idle checkState gives Result "0" and an empty ErrorMessage.
        /// The return value is always true, whatever the send does.
        /// </summary>
        public bool answerClient(String deviceid, String respondname, String result, String errormessage)
        {

                XmlDocument doc = new XmlDocument();
                XmlElement docRoot = doc.CreateElement("", "Message", "");
                docRoot.SetAttribute("Device", deviceid);
                doc.AppendChild(docRoot);

                // Finds the root element appended just above, so Respond is added directly under
                // Message.
                XmlNode nodeRoot = doc.SelectSingleNode("Message");

                XmlElement Reslt = doc.CreateElement("Respond");
                Reslt.SetAttribute("Name", respondname);

                XmlElement nodeData1 = doc.CreateElement("Row");

                XmlElement nodeResult = doc.CreateElement("Result");
                nodeResult.InnerText = result;

                XmlElement nodeErrormessage = doc.CreateElement("ErrorMessage");
                nodeErrormessage.InnerText = errormessage;

                nodeData1.AppendChild(nodeResult);
                nodeData1.AppendChild(nodeErrormessage);
                Reslt.AppendChild(nodeData1);
                nodeRoot.AppendChild(Reslt);

                // The device id is used both as the reply's Device attribute and to pick the
                // target client; it is the endpoint string that keys dict.
                sendMessageToClient(deviceid, ConvertXmlToString(doc));

            return true;

        }

        #endregion

    }
}
