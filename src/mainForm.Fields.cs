/*
 * Holds the shared state of mainForm for a two-axle brake and parking-brake test station. It
 * declares a per-vehicle result struct, device protocol handles, configuration objects, readiness
 * flags, eight-channel calibration arrays, record and process models for each test stage, and
 * delegate types for label and panel updates. All fields are static, so every mainForm instance
 * and thread sees the same values. Static initializers run before the class is first used, which
 * is when Main constructs mainForm.
 */
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using System.IO.Ports;
using System.Xml.Serialization;
using SYS_MODEL;
using configIni;
using Dynamometer;
using LedControl;
using VCM100login;

namespace PBTEST
{
    public partial class mainForm : Form
    {

        /// <summary>
        /// A value type: assigning or passing it copies every field, so changes to a copy do not
        /// reach the original.
        /// </summary>
        public struct vehicleResult
        {
            #region  制动1轴
            public double mzb;//满载制动

            public int zh1l;//轴荷左
            public int zh1r;//轴荷右

            public int maxbrake1l;//左轮制动力
            public int maxbrake1r;//右轮制动力

            public int maxdiv1l;//左峰值差
            public int maxdiv1r;//右峰值差
            #endregion

            #region 制动2轴

            public int zh2l;//轴荷2左
            public int zh2r;//轴荷2右

            public int maxbrake2l;//左轮制动力2
            public int maxbrake2r;//右轮制动力2

            public int maxdiv2l;//左峰值差2
            public int maxdiv2r;//右峰值差2

            #endregion

            /// <summary>
            /// brakerate1 and brakerate2 have no note; check how they are filled before using them.
            /// </summary>
            public double brakerate1;
            public double brakerate2;

            public double dcbrakerate1;//第1轴动态制动率
            public double dcbrakerate2;//第2轴动态制动率

            public double unstablerate1;//第1轴制动稳定率
            public double unstablerate2;//第2轴制动稳定率
            public double dcunstablerate2; //第2轴动态制动稳定率

            public bool z1pd;
            public bool z2pd;

            public int z1jccs;
            public int z2jccs;

            /// <summary>
            /// Whole-vehicle figures kept beside the per-axle values.
            /// </summary>
            public int totalzh;//合计
            public int totalmaxbrake;//总制动力
            public double totalmaxbrakerate;//总制动率

            public bool totalpd;//合计判定

            public int totaljccs;

            /// <summary>
            /// Axle loads measured during the dynamic test, separate from the static loads zh1l
            /// through zh2r.
            /// </summary>
            public int dtlh1l;//第1轴动态轮荷左
            public int dtlh1r;//第1轴动态轮荷右
            public int dtlh2l;//第2轴动态轮荷左
            public int dtlh2r;//第2轴动态轮荷右


            public string jsy;

            public double zzlrate1;//第1轴左右轮阻滞力
            public double zzlrate2;//第2轴左右轮阻滞力

            public bool zzlrate1pd;//第1轴是否合格
            public bool zzlrate2pd;//第2轴是否合格

            /// <summary>
            /// handbrakelh sits with the parking-brake fields; lefthandbrake and righthandbrake
            /// give the per-side forces.
            /// </summary>
            public int handbrakelh;
            public int handbrake;//驻车力
            public int lefthandbrake;//左侧驻车力
            public int righthandbrake;//右侧驻车力
            public double handbrakerate;//驻车率
            public bool handbrakepd;//驻车判定
            public int handbrakejccs;//驻车检测次数
        }
        #region 自定义数据结构
        /// <summary>
        /// Shared across the whole program, because the field is static rather than per form.
        /// </summary>
        public static carWaitModel carTested = new carWaitModel();

        /*设备实例，全局参数*/
        public static LedControl.BX5k1 led_bx5k1 = null;
        /// <summary>
        /// The LED, MCU, PB and FPGA handles start as null, so any call through them before
        /// assignment throws NullReferenceException.
        /// </summary>
        public static LedControl.led led_tj = null;
        public static SYS_MODEL.lshModel lshmodel = new SYS_MODEL.lshModel();
        public static Dynamometer.GAB_McuProtocol mcucontrol = null;
        public static Dynamometer.PB_protocol pbcontrol = null;
        public static Dynamometer.GAB_protocol fpgacontrol = null;

        /*配置文件相关实例，全局参数*/
        public static configIni.CHANELdata chaneldata = new CHANELdata();
        public static configIni.systemSettingData syssettingsdata = new configIni.systemSettingData();
        public static configIni.JudgeData judgedata = new configIni.JudgeData();
        public static configIni.forceXsData forcexsdata = new configIni.forceXsData();
        public static configIni.printerConfig printerdata = new printerConfig();
        public static configIni.leddata ledconfigdata = new leddata();
        public static configIni.FPGAdata fpgadata = new configIni.FPGAdata();
        public static configIni.MCUdata mcudata = new configIni.MCUdata();
        public static configIni.PBdata pbdata = new configIni.PBdata();
        public static configIni.sqldata sqlconfigdata = new configIni.sqldata();
        public static configIni.ledInf ledcontentinf = new ledInf();
        public static configIni.serverData serverdata = new configIni.serverData();
        public static configIni.digitalFilter filter = new configIni.digitalFilter();
        /// <summary>
        /// Built with the program's startup folder while mainForm's static fields are initialized.
        /// </summary>
        public static configIni.configDataIni systemSettingControl = new configIni.configDataIni(Application.StartupPath);

        /*VCM100登录操作，全局参数*/
        public static VCM100login.vcmLogin vcmlogin = new vcmLogin();

        /*状态位,全局参数*/
        public static string startup = Application.StartupPath;
        /// <summary>
        /// Each flag starts as false and changes only when code assigns it.
        /// </summary>
        public static bool isSqlServerReady = false;
        public static bool isLedReady = false;
        public static bool isMcuReady = false;
        public static bool isFpgaReady = false;
        public static bool isPbReady = false;

        /*动态和静态秤校准系数*/
        public static double[] CHXS = new double[8];
        public static int[] CHZERO = new int[8];
        public static int[] CHFORCEBUF = new int[8];

        /// <summary>
        /// Both start false.
        /// </summary>
        public static bool gd1IsEffective = false;
        public static bool gd2IsEffective = false;

        public static bool isResultAlive = false;

        #region  当前检测记录
        /// <summary>
        /// One record model per test stage, all new and empty at startup.
        /// </summary>
        public static recordModel cardetectedmodel = new recordModel();
        /*制动力数据记录模型，全局参数*/
        public static recordModel brakemodel = new recordModel();
        public static recordModel axis1brakemodel = new recordModel();
        public static recordModel axis2brakemodel = new recordModel();
        public static recordModel handbrakemodel = new recordModel();


        /// <summary>
        /// Process-data models that pair with the record models above.
        /// </summary>
        public static processData processdatamodel = new processData();
        public static processData axis1processdatamodel = new processData();
        public static processData axis2processdatamodel = new processData();
        public static processData brakeprocessdatamodel = new processData();
        public static processData handbrakeprocessdatamodel = new processData();

        #endregion
        /// <summary>
        /// Flags for the stage records above, all starting false.
        /// </summary>
        public static bool isBrakeRecordAlive = false;
        public static bool isAxis1BrakeRecordAlive = false;
        public static bool isAxis2BrakeRecordAlive = false;
        public static bool isHandBrakeRecordAlive = false;
        public static bool isTotalRecordAlive = false;
        public static bool isResultEffctive = false;
        #endregion

        /// <summary>
        /// Starts at 0.
        /// </summary>
        public static int jclx = 0;
        /// <summary>
        /// These delegate types match methods that take labels and panels. They can be passed to
        /// Control.Invoke so that UI updates run on the thread that owns the form.
        /// </summary>
        public delegate void MsgPositionDelegate(Label Msgowner, Panel Msgfather);
        public delegate void MsgShowDelegate(Label Msgowner, string Msgstr, Color Msgcolor);
        public delegate void PanelShowDelegate(Panel control, bool visible);
    }
}
