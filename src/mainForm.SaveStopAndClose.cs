/*
 * Handles the end of a test on the main test form. It saves the results, waits for the vehicle to
 * leave the weighing platform, stops a local test and shuts down hardware and threads when the
 * form closes. saveCarDetect reads the station's serial counter through vcmlogin, builds one
 * summary record and one process-data record from vehicleresult, carTested and the sample lists,
 * saves both through vcmlogin, and sets isResultAlive only if every step succeeds. test_Pass,
 * buttonStop_Click and the closing handler share the isTesting flag, the LED display and the
 * thTest thread. test_Pass blocks its calling thread while it polls the live force buffer, and
 * buttonStop_Click can abort thTest from the UI.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using LedControl;
using Dynamometer;
using configIni;
using SYS_MODEL;
using VCM100login;

namespace PBTEST
{
    /// <summary>
    /// 测试主表单
    /// </summary>
    public partial class mainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// 保存检测记录表
        /// </summary>
        private void saveCarDetect(int count,int handcount,int jclx)
        {
            // The whole save path runs inside one try. Any SystemException (a bad counter string,
            // an index past the end of a list, an empty string trimmed) skips the remaining steps,
            // is logged, and leaves isResultAlive untouched.
            try
            {
                // The station's serial-number record is fetched once per call. Its COUNT string is
                // the number used for this record's LSH, and every branch below advances it by
                // one.
                lshmodel = vcmlogin.getLineLshInf(stationid);
                // zlsh holds the parsed counter. It is 0 only until a branch parses COUNT.
                int zlsh = 0;
                // jclx selects which model object is filled and which result fields it carries: 0
                // cardetectedmodel, 1 brakemodel, 2 handbrakemodel, 3 axis1brakemodel, 4
                // axis2brakemodel. Any other value matches no case here or in the second switch,
                // so nothing is saved, but isResultAlive is still set at the end.
                switch (jclx)
                {
                    case 0:
                        cardetectedmodel.CLID = carTested.CLID;
                        // int.Parse throws FormatException for a non-numeric COUNT and
                        // OverflowException beyond int range. Both are caught below, so no record
                        // is saved and the counter is not advanced.
                        zlsh = int.Parse(lshmodel.COUNT);
                        // Serial number = "wk" + stationid + today's yyMMdd + counter padded to at
                        // least four digits. For example, COUNT "7" gives the suffix "0007", and
                        // 12345 stays "12345" because "0000" only pads and never truncates.
                        cardetectedmodel.LSH = "wk" + stationid + System.DateTime.Now.ToString("yyMMdd") + zlsh.ToString("0000");
                        // The incremented counter is written back before the record is saved. If
                        // saveCarDetect later throws, that number is already used and the next
                        // call continues from it.
                        zlsh++;
                        vcmlogin.setLineLshCount(stationid, zlsh.ToString());
                        cardetectedmodel.CLHP = carTested.CLHP;
                        cardetectedmodel.HPZL = carTested.HPZL;
                        cardetectedmodel.ZZL = carTested.ZZL;
                        cardetectedmodel.ZBZL = carTested.ZBZL;
                        cardetectedmodel.CLLX = carTested.CLLX;

                        // Per-wheel values for axle 1 and axle 2, left and right, are copied from
                        // vehicleresult as strings. The same pattern repeats for maximum brake
                        // force, maximum difference and the other blocks.
                        cardetectedmodel.ZH1L = vehicleresult.zh1l.ToString();
                        cardetectedmodel.ZH1R = vehicleresult.zh1r.ToString();
                        cardetectedmodel.ZH2L = vehicleresult.zh2l.ToString();
                        cardetectedmodel.ZH2R = vehicleresult.zh2r.ToString();

                        cardetectedmodel.MAXBRAKE1L = vehicleresult.maxbrake1l.ToString();
                        cardetectedmodel.MAXBRAKE1R = vehicleresult.maxbrake1r.ToString();
                        cardetectedmodel.MAXBRAKE2L = vehicleresult.maxbrake2l.ToString();
                        cardetectedmodel.MAXBRAKE2R = vehicleresult.maxbrake2r.ToString();

                        cardetectedmodel.MAXDIV1L = vehicleresult.maxdiv1l.ToString();
                        cardetectedmodel.MAXDIV1R = vehicleresult.maxdiv1r.ToString();
                        cardetectedmodel.MAXDIV2L = vehicleresult.maxdiv2l.ToString();
                        cardetectedmodel.MAXDIV2R = vehicleresult.maxdiv2r.ToString();

                        cardetectedmodel.BRAKERATE1 = vehicleresult.brakerate1.ToString();
                        cardetectedmodel.BRAKERATE2 = vehicleresult.brakerate2.ToString();

                        cardetectedmodel.UNSTABLERATE1 = vehicleresult.unstablerate1.ToString();
                        cardetectedmodel.UNSTABLERATE2 = vehicleresult.unstablerate2.ToString();

                        // HANDBRAKE1 and HANDBRAKE2 are left blank in all five cases.
                        cardetectedmodel.HANDBRAKE1 = "";
                        cardetectedmodel.HANDBRAKE2 = "";

                        // Pass flags are stored as a check mark for true and a cross for false.
                        // Only case 0 fills Z1PD, Z2PD, TOTALPD and HANDBRAKEPD this way; the
                        // other cases leave them blank.
                        cardetectedmodel.Z1PD = vehicleresult.z1pd?"√":"×";
                        cardetectedmodel.Z2PD = vehicleresult.z2pd ? "√" : "×";

                        // Test counts (JCCS fields) and the inspector JSY are carried only in case
                        // 0.
                        cardetectedmodel.Z1JCCS = vehicleresult.z1jccs.ToString();
                        cardetectedmodel.Z2JCCS = vehicleresult.z2jccs.ToString();

                        cardetectedmodel.TOTALZH = vehicleresult.totalzh.ToString();
                        cardetectedmodel.TOTALMAXBRAKE = vehicleresult.totalmaxbrake.ToString();
                        cardetectedmodel.TOTALBRAKERATE = vehicleresult.totalmaxbrakerate.ToString();

                        cardetectedmodel.TOTALPD = vehicleresult.totalpd ? "√" : "×";
                        cardetectedmodel.TOTALJCCS = vehicleresult.totaljccs.ToString();

                        cardetectedmodel.DTLH1L = vehicleresult.dtlh1l.ToString();
                        cardetectedmodel.DTLH1R = vehicleresult.dtlh1r.ToString();
                        cardetectedmodel.DTLH2L = vehicleresult.dtlh2l.ToString();
                        cardetectedmodel.DTLH2R = vehicleresult.dtlh2r.ToString();

                        cardetectedmodel.JSY = vehicleresult.jsy;
                        // JCSJ is stamped with the time of saving, not the time the measurement
                        // was taken.
                        cardetectedmodel.JCSJ = System.DateTime.Now;

                        // The ZZLRATE fields and their verdicts are blank in every case.
                        cardetectedmodel.ZZLRATE1 = "";
                        cardetectedmodel.ZZLRATE2 = "";
                        cardetectedmodel.ZZLRATE1PD = "";
                        cardetectedmodel.ZZLRATE2PD = "";

                        // Case 0 is the only branch that fills the hand-brake summary
                        // (HANDBRAKELH, HANDBRAKERATE, HANDBRAKEPD, HANDBRAKEJCCS) as well as the
                        // service-brake results.
                        cardetectedmodel.HANDBRAKELH = vehicleresult.handbrakelh.ToString();
                        cardetectedmodel.HANDBRAKE = vehicleresult.handbrake.ToString();
                        cardetectedmodel.HANDBRAKERATE = vehicleresult.handbrakerate.ToString();
                        cardetectedmodel.HANDBRAKEPD = vehicleresult.handbrakepd?"√":"×";
                        cardetectedmodel.HANDBRAKEJCCS = vehicleresult.handbrakejccs.ToString();
                        // JCLX stores the branch number as text, so the saved record shows which
                        // kind of test produced it.
                        cardetectedmodel.JCLX = "0";
                        // The model object is a field reused across calls. Only the properties
                        // assigned above are rewritten before each save.
                        vcmlogin.saveCarDetect(cardetectedmodel);

                         break;
                    case 1:
                        // Case 1 carries the per-axle and total brake values, but leaves blank the
                        // pass flags, test counts, inspector and all hand-brake fields.
                        brakemodel.CLID = carTested.CLID;
                        zlsh = int.Parse(lshmodel.COUNT);
                        brakemodel.LSH = "wk" + stationid + System.DateTime.Now.ToString("yyMMdd") + zlsh.ToString("0000");
                        zlsh++;
                        vcmlogin.setLineLshCount(stationid, zlsh.ToString());
                        brakemodel.CLHP = carTested.CLHP;
                        brakemodel.HPZL = carTested.HPZL;
                        brakemodel.ZZL = carTested.ZZL;
                        brakemodel.ZBZL = carTested.ZBZL;
                        brakemodel.CLLX = carTested.CLLX;

                        brakemodel.ZH1L = vehicleresult.zh1l.ToString();
                        brakemodel.ZH1R = vehicleresult.zh1r.ToString();
                        brakemodel.ZH2L = vehicleresult.zh2l.ToString();
                        brakemodel.ZH2R = vehicleresult.zh2r.ToString();

                        brakemodel.MAXBRAKE1L = vehicleresult.maxbrake1l.ToString();
                        brakemodel.MAXBRAKE1R = vehicleresult.maxbrake1r.ToString();
                        brakemodel.MAXBRAKE2L = vehicleresult.maxbrake2l.ToString();
                        brakemodel.MAXBRAKE2R = vehicleresult.maxbrake2r.ToString();

                        brakemodel.MAXDIV1L = vehicleresult.maxdiv1l.ToString();
                        brakemodel.MAXDIV1R = vehicleresult.maxdiv1r.ToString();
                        brakemodel.MAXDIV2L = vehicleresult.maxdiv2l.ToString();
                        brakemodel.MAXDIV2R = vehicleresult.maxdiv2r.ToString();

                        brakemodel.BRAKERATE1 = vehicleresult.brakerate1.ToString();
                        brakemodel.BRAKERATE2 = vehicleresult.brakerate2.ToString();

                        brakemodel.UNSTABLERATE1 = vehicleresult.unstablerate1.ToString();
                        brakemodel.UNSTABLERATE2 = vehicleresult.unstablerate2.ToString();

                        brakemodel.HANDBRAKE1 = "";
                        brakemodel.HANDBRAKE2 = "";

                        // Verdicts are not stored for this branch.
                        brakemodel.Z1PD = "";
                        brakemodel.Z2PD = "";

                        brakemodel.Z1JCCS = "";
                        brakemodel.Z2JCCS = "";

                        // The totals are still copied, even though the matching TOTALPD verdict is
                        // blank.
                        brakemodel.TOTALZH = vehicleresult.totalzh.ToString();
                        brakemodel.TOTALMAXBRAKE = vehicleresult.totalmaxbrake.ToString();
                        brakemodel.TOTALBRAKERATE = vehicleresult.totalmaxbrakerate.ToString();

                        brakemodel.TOTALPD = "";
                        brakemodel.TOTALJCCS = "";

                        brakemodel.DTLH1L = vehicleresult.dtlh1l.ToString();
                        brakemodel.DTLH1R = vehicleresult.dtlh1r.ToString();
                        brakemodel.DTLH2L = vehicleresult.dtlh2l.ToString();
                        brakemodel.DTLH2R = vehicleresult.dtlh2r.ToString();

                        brakemodel.JSY = "";
                        brakemodel.JCSJ = System.DateTime.Now;

                        brakemodel.ZZLRATE1 = "";
                        brakemodel.ZZLRATE2 = "";
                        brakemodel.ZZLRATE1PD = "";
                        brakemodel.ZZLRATE2PD = "";

                        brakemodel.HANDBRAKELH = "";
                        brakemodel.HANDBRAKE = "";
                        brakemodel.HANDBRAKERATE = "";
                        brakemodel.HANDBRAKEPD = "";
                        brakemodel.HANDBRAKEJCCS = "";
                        brakemodel.JCLX = "1";
                        vcmlogin.saveCarDetect(brakemodel);
                         break;
                    case 2:
                        // Case 2 stores only hand-brake values. Every axle, total and weight field
                        // is set to blank.
                        handbrakemodel.CLID = carTested.CLID;
                        zlsh = int.Parse(lshmodel.COUNT);
                        handbrakemodel.LSH = "wk" + stationid + System.DateTime.Now.ToString("yyMMdd") + zlsh.ToString("0000");
                        zlsh++;
                        vcmlogin.setLineLshCount(stationid, zlsh.ToString());
                        handbrakemodel.CLHP = carTested.CLHP;
                        handbrakemodel.HPZL = carTested.HPZL;
                        handbrakemodel.ZZL = carTested.ZZL;
                        handbrakemodel.ZBZL = carTested.ZBZL;
                        handbrakemodel.CLLX = carTested.CLLX;

                        handbrakemodel.ZH1L = "";
                        handbrakemodel.ZH1R = "";
                        handbrakemodel.ZH2L = "";
                        handbrakemodel.ZH2R = "";

                        handbrakemodel.MAXBRAKE1L = "";
                        handbrakemodel.MAXBRAKE1R = "";
                        handbrakemodel.MAXBRAKE2L = "";
                        handbrakemodel.MAXBRAKE2R = "";

                        handbrakemodel.MAXDIV1L = "";
                        handbrakemodel.MAXDIV1R = "";
                        handbrakemodel.MAXDIV2L = "";
                        handbrakemodel.MAXDIV2R = "";

                        handbrakemodel.BRAKERATE1 = "";
                        handbrakemodel.BRAKERATE2 = "";

                        handbrakemodel.UNSTABLERATE1 = "";
                        handbrakemodel.UNSTABLERATE2 = "";

                        handbrakemodel.HANDBRAKE1 = "";
                        handbrakemodel.HANDBRAKE2 = "";

                        handbrakemodel.Z1PD = "";
                        handbrakemodel.Z2PD = "";

                        handbrakemodel.Z1JCCS = "";
                        handbrakemodel.Z2JCCS = "";

                        handbrakemodel.TOTALZH = "";
                        handbrakemodel.TOTALMAXBRAKE = "";
                        handbrakemodel.TOTALBRAKERATE = "";

                        handbrakemodel.TOTALPD = "";
                        handbrakemodel.TOTALJCCS = "";

                        handbrakemodel.DTLH1L = "";
                        handbrakemodel.DTLH1R = "";
                        handbrakemodel.DTLH2L = "";
                        handbrakemodel.DTLH2R = "";

                        handbrakemodel.JSY = "";
                        handbrakemodel.JCSJ = System.DateTime.Now;

                        handbrakemodel.ZZLRATE1 = "";
                        handbrakemodel.ZZLRATE2 = "";
                        handbrakemodel.ZZLRATE1PD = "";
                        handbrakemodel.ZZLRATE2PD = "";

                        handbrakemodel.HANDBRAKELH = "";
                        // LEFTHANDBRAKE and RIGHTHANDBRAKE are assigned only in this branch. The
                        // other four models never set them here.
                        handbrakemodel.LEFTHANDBRAKE = vehicleresult.lefthandbrake.ToString();
                        handbrakemodel.RIGHTHANDBRAKE = vehicleresult.righthandbrake.ToString();
                        handbrakemodel.HANDBRAKE = vehicleresult.handbrake.ToString();
                        handbrakemodel.HANDBRAKERATE = "";
                        // Unlike case 0, the hand-brake rate, verdict and count are not carried.
                        handbrakemodel.HANDBRAKEPD ="";
                        handbrakemodel.HANDBRAKEJCCS = "";
                        handbrakemodel.JCLX = "2";
                        vcmlogin.saveCarDetect(handbrakemodel);
                         break;
                    case 3:
                        // Case 3 fills the same set of fields as case 1. It differs only in the
                        // model object and the JCLX value "3".
                        axis1brakemodel.CLID = carTested.CLID;
                        zlsh = int.Parse(lshmodel.COUNT);
                        axis1brakemodel.LSH = "wk" + stationid + System.DateTime.Now.ToString("yyMMdd") + zlsh.ToString("0000");
                        zlsh++;
                        vcmlogin.setLineLshCount(stationid, zlsh.ToString());
                        axis1brakemodel.CLHP = carTested.CLHP;
                        axis1brakemodel.HPZL = carTested.HPZL;
                        axis1brakemodel.ZZL = carTested.ZZL;
                        axis1brakemodel.ZBZL = carTested.ZBZL;
                        axis1brakemodel.CLLX = carTested.CLLX;

                        axis1brakemodel.ZH1L = vehicleresult.zh1l.ToString();
                        axis1brakemodel.ZH1R = vehicleresult.zh1r.ToString();
                        axis1brakemodel.ZH2L = vehicleresult.zh2l.ToString();
                        axis1brakemodel.ZH2R = vehicleresult.zh2r.ToString();

                        axis1brakemodel.MAXBRAKE1L = vehicleresult.maxbrake1l.ToString();
                        axis1brakemodel.MAXBRAKE1R = vehicleresult.maxbrake1r.ToString();
                        axis1brakemodel.MAXBRAKE2L = vehicleresult.maxbrake2l.ToString();
                        axis1brakemodel.MAXBRAKE2R = vehicleresult.maxbrake2r.ToString();

                        axis1brakemodel.MAXDIV1L = vehicleresult.maxdiv1l.ToString();
                        axis1brakemodel.MAXDIV1R = vehicleresult.maxdiv1r.ToString();
                        axis1brakemodel.MAXDIV2L = vehicleresult.maxdiv2l.ToString();
                        axis1brakemodel.MAXDIV2R = vehicleresult.maxdiv2r.ToString();

                        axis1brakemodel.BRAKERATE1 = vehicleresult.brakerate1.ToString();
                        axis1brakemodel.BRAKERATE2 = vehicleresult.brakerate2.ToString();

                        axis1brakemodel.UNSTABLERATE1 = vehicleresult.unstablerate1.ToString();
                        axis1brakemodel.UNSTABLERATE2 = vehicleresult.unstablerate2.ToString();

                        axis1brakemodel.HANDBRAKE1 = "";
                        axis1brakemodel.HANDBRAKE2 = "";

                        axis1brakemodel.Z1PD = "";
                        axis1brakemodel.Z2PD = "";

                        axis1brakemodel.Z1JCCS = "";
                        axis1brakemodel.Z2JCCS = "";

                        axis1brakemodel.TOTALZH = vehicleresult.totalzh.ToString();
                        axis1brakemodel.TOTALMAXBRAKE = vehicleresult.totalmaxbrake.ToString();
                        axis1brakemodel.TOTALBRAKERATE = vehicleresult.totalmaxbrakerate.ToString();

                        axis1brakemodel.TOTALPD = "";
                        axis1brakemodel.TOTALJCCS = "";

                        axis1brakemodel.DTLH1L = vehicleresult.dtlh1l.ToString();
                        axis1brakemodel.DTLH1R = vehicleresult.dtlh1r.ToString();
                        axis1brakemodel.DTLH2L = vehicleresult.dtlh2l.ToString();
                        axis1brakemodel.DTLH2R = vehicleresult.dtlh2r.ToString();

                        axis1brakemodel.JSY = "";
                        axis1brakemodel.JCSJ = System.DateTime.Now;

                        axis1brakemodel.ZZLRATE1 = "";
                        axis1brakemodel.ZZLRATE2 = "";
                        axis1brakemodel.ZZLRATE1PD = "";
                        axis1brakemodel.ZZLRATE2PD = "";

                        axis1brakemodel.HANDBRAKELH = "";
                        axis1brakemodel.HANDBRAKE = "";
                        axis1brakemodel.HANDBRAKERATE = "";
                        axis1brakemodel.HANDBRAKEPD = "";
                        axis1brakemodel.HANDBRAKEJCCS = "";
                        axis1brakemodel.JCLX = "3";
                        vcmlogin.saveCarDetect(axis1brakemodel);
                        break;
                    case 4:
                        // Case 4 repeats the case 1 field set on axis2brakemodel with JCLX "4". It
                        // also advances the counter before copying.
                        axis2brakemodel.CLID = carTested.CLID;
                        zlsh = int.Parse(lshmodel.COUNT);
                        axis2brakemodel.LSH = "wk" + stationid + System.DateTime.Now.ToString("yyMMdd") + zlsh.ToString("0000");
                        zlsh++;
                        vcmlogin.setLineLshCount(stationid, zlsh.ToString());

                        axis2brakemodel.CLHP = carTested.CLHP;
                        axis2brakemodel.HPZL = carTested.HPZL;
                        axis2brakemodel.ZZL = carTested.ZZL;
                        axis2brakemodel.ZBZL = carTested.ZBZL;
                        axis2brakemodel.CLLX = carTested.CLLX;

                        axis2brakemodel.ZH1L = vehicleresult.zh1l.ToString();
                        axis2brakemodel.ZH1R = vehicleresult.zh1r.ToString();
                        axis2brakemodel.ZH2L = vehicleresult.zh2l.ToString();
                        axis2brakemodel.ZH2R = vehicleresult.zh2r.ToString();

                        axis2brakemodel.MAXBRAKE1L = vehicleresult.maxbrake1l.ToString();
                        axis2brakemodel.MAXBRAKE1R = vehicleresult.maxbrake1r.ToString();
                        axis2brakemodel.MAXBRAKE2L = vehicleresult.maxbrake2l.ToString();
                        axis2brakemodel.MAXBRAKE2R = vehicleresult.maxbrake2r.ToString();

                        axis2brakemodel.MAXDIV1L = vehicleresult.maxdiv1l.ToString();
                        axis2brakemodel.MAXDIV1R = vehicleresult.maxdiv1r.ToString();
                        axis2brakemodel.MAXDIV2L = vehicleresult.maxdiv2l.ToString();
                        axis2brakemodel.MAXDIV2R = vehicleresult.maxdiv2r.ToString();

                        axis2brakemodel.BRAKERATE1 = vehicleresult.brakerate1.ToString();
                        axis2brakemodel.BRAKERATE2 = vehicleresult.brakerate2.ToString();

                        axis2brakemodel.UNSTABLERATE1 = vehicleresult.unstablerate1.ToString();
                        axis2brakemodel.UNSTABLERATE2 = vehicleresult.unstablerate2.ToString();

                        axis2brakemodel.HANDBRAKE1 = "";
                        axis2brakemodel.HANDBRAKE2 = "";

                        axis2brakemodel.Z1PD = "";
                        axis2brakemodel.Z2PD = "";

                        axis2brakemodel.Z1JCCS = "";
                        axis2brakemodel.Z2JCCS = "";

                        axis2brakemodel.TOTALZH = vehicleresult.totalzh.ToString();
                        axis2brakemodel.TOTALMAXBRAKE = vehicleresult.totalmaxbrake.ToString();
                        axis2brakemodel.TOTALBRAKERATE = vehicleresult.totalmaxbrakerate.ToString();

                        axis2brakemodel.TOTALPD = "";
                        axis2brakemodel.TOTALJCCS = "";

                        axis2brakemodel.DTLH1L = vehicleresult.dtlh1l.ToString();
                        axis2brakemodel.DTLH1R = vehicleresult.dtlh1r.ToString();
                        axis2brakemodel.DTLH2L = vehicleresult.dtlh2l.ToString();
                        axis2brakemodel.DTLH2R = vehicleresult.dtlh2r.ToString();

                        axis2brakemodel.JSY = "";
                        axis2brakemodel.JCSJ = System.DateTime.Now;

                        axis2brakemodel.ZZLRATE1 = "";
                        axis2brakemodel.ZZLRATE2 = "";
                        axis2brakemodel.ZZLRATE1PD = "";
                        axis2brakemodel.ZZLRATE2PD = "";

                        axis2brakemodel.HANDBRAKELH = "";
                        axis2brakemodel.HANDBRAKE = "";
                        axis2brakemodel.HANDBRAKERATE = "";
                        axis2brakemodel.HANDBRAKEPD = "";
                        axis2brakemodel.HANDBRAKEJCCS = "";
                        axis2brakemodel.JCLX = "4";
                        // The summary record is saved before any process-data string is built. A
                        // failure in the second switch therefore leaves a summary record without
                        // process data.
                        vcmlogin.saveCarDetect(axis2brakemodel);

                        break;

                }

                // Each accumulator starts as "". A branch that never builds one passes the empty
                // string into the process-data model, as case 1 does for the hand-brake strings
                // and case 2 for the weight and brake strings.
                string zleftfrontweight = "";
                string zrightfrontweight = "";
                string zleftfrontbrake = "";
                string zrightfrontbrake = "";
                string zleftbackweight = "";
                string zrightbackweight = "";
                string zleftbackbrake = "";
                string zrightbackbrake = "";
                string zlefthandbrake = "";
                string zrighthandbrake = "";
   
                // The second switch turns the sampled lists into comma-separated strings for the
                // process-data record, using the same jclx numbering as the first switch.
                switch (jclx)
                {
                    case 0:
                        // Indices 0 to count-1 are read from all eight lists. A count larger than
                        // any list's length throws ArgumentOutOfRangeException, which the outer
                        // catch logs.
                        for (int i = 0; i < count; i++)
                        {
                            // Each sample is appended with a trailing comma. For samples 12, 15
                            // and 13 the string becomes "12,15,13,", and the Remove step below
                            // trims it to "12,15,13".
                            zleftfrontweight = zleftfrontweight + leftfrontweightList[i].ToString() + ",";
                            zrightfrontweight = zrightfrontweight + rightfrontweightList[i].ToString() + ",";
                            zleftfrontbrake = zleftfrontbrake + leftfrontbrakeList[i].ToString() + ",";
                            zrightfrontbrake = zrightfrontbrake + rightfrontbrakeList[i].ToString() + ",";
                            zleftbackweight = zleftbackweight + leftbackweightList[i].ToString() + ",";
                            zrightbackweight = zrightbackweight + rightbackweightList[i].ToString() + ",";
                            zleftbackbrake = zleftbackbrake + leftbackbrakeList[i].ToString() + ",";
                            zrightbackbrake = zrightbackbrake + rightbackbrakeList[i].ToString() + ",";
                        }
                        // Hand-brake samples use their own handcount, so they can have a different
                        // length from the axle samples.
                        for (int i = 0; i < handcount; i++)
                        {
                            zlefthandbrake = zlefthandbrake + lefthandbrakeList[i].ToString() + ",";
                            zrighthandbrake = zrighthandbrake + righthandbrakeList[i].ToString() + ",";
                        }
                        // Remove(Length - 1) drops the final comma. With count 0 the string is
                        // empty, Length - 1 is -1, and Remove throws, so process data is not saved
                        // and isResultAlive stays unset.
                        zleftfrontweight = zleftfrontweight.Remove(zleftfrontweight.Length - 1);
                        zrightfrontweight = zrightfrontweight.Remove(zrightfrontweight.Length - 1);
                        zleftfrontbrake = zleftfrontbrake.Remove(zleftfrontbrake.Length - 1);
                        zrightfrontbrake = zrightfrontbrake.Remove(zrightfrontbrake.Length - 1);
                        zleftbackweight = zleftbackweight.Remove(zleftbackweight.Length - 1);
                        zrightbackweight = zrightbackweight.Remove(zrightbackweight.Length - 1);
                        zleftbackbrake = zleftbackbrake.Remove(zleftbackbrake.Length - 1);
                        zrightbackbrake = zrightbackbrake.Remove(zrightbackbrake.Length - 1);
                        // In case 0 a handcount of 0 throws here in the same way, even when count
                        // is positive.
                        zlefthandbrake = zlefthandbrake.Remove(zlefthandbrake.Length - 1);
                        zrighthandbrake = zrighthandbrake.Remove(zrighthandbrake.Length - 1);
                        // processdatamodel receives axle 1 and 2 weight and brake curves plus both
                        // hand-brake curves.
                        processdatamodel.CLID = carTested.CLID;
                        processdatamodel.Z1LLZ = zleftfrontweight;
                        processdatamodel.Z1RLZ = zrightfrontweight;
                        processdatamodel.Z1LZD = zleftfrontbrake;
                        processdatamodel.Z1RZD = zrightfrontbrake;

                        processdatamodel.Z2LLZ = zleftbackweight;
                        processdatamodel.Z2RLZ = zrightbackweight;
                        processdatamodel.Z2LZD = zleftbackbrake;
                        processdatamodel.Z2RZD = zrightbackbrake;

                        processdatamodel.ZCLZD = zlefthandbrake;
                        processdatamodel.ZCRZD = zrighthandbrake;
                        processdatamodel.JCLX = "0";
                        // The process data is saved only after all ten strings have been built and
                        // trimmed.
                        vcmlogin.saveProcessData(processdatamodel);

                        break;
                    case 1:
                         // Case 1 builds only the eight axle strings. ZCLZD and ZCRZD are saved as
                         // empty strings.
                         for (int i = 0; i < count; i++)
                        {
                            zleftfrontweight = zleftfrontweight + leftfrontweightList[i].ToString() + ",";
                            zrightfrontweight = zrightfrontweight + rightfrontweightList[i].ToString() + ",";
                            zleftfrontbrake = zleftfrontbrake + leftfrontbrakeList[i].ToString() + ",";
                            zrightfrontbrake = zrightfrontbrake + rightfrontbrakeList[i].ToString() + ",";
                            zleftbackweight = zleftbackweight + leftbackweightList[i].ToString() + ",";
                            zrightbackweight = zrightbackweight + rightbackweightList[i].ToString() + ",";
                            zleftbackbrake = zleftbackbrake + leftbackbrakeList[i].ToString() + ",";
                            zrightbackbrake = zrightbackbrake + rightbackbrakeList[i].ToString() + ",";
                        }
                        zleftfrontweight = zleftfrontweight.Remove(zleftfrontweight.Length - 1);
                        zrightfrontweight = zrightfrontweight.Remove(zrightfrontweight.Length - 1);
                        zleftfrontbrake = zleftfrontbrake.Remove(zleftfrontbrake.Length - 1);
                        zrightfrontbrake = zrightfrontbrake.Remove(zrightfrontbrake.Length - 1);
                        zleftbackweight = zleftbackweight.Remove(zleftbackweight.Length - 1);
                        zrightbackweight = zrightbackweight.Remove(zrightbackweight.Length - 1);
                        zleftbackbrake = zleftbackbrake.Remove(zleftbackbrake.Length - 1);
                        zrightbackbrake = zrightbackbrake.Remove(zrightbackbrake.Length - 1);
                        brakeprocessdatamodel.CLID = carTested.CLID;
                        brakeprocessdatamodel.Z1LLZ = zleftfrontweight;
                        brakeprocessdatamodel.Z1RLZ = zrightfrontweight;
                        brakeprocessdatamodel.Z1LZD = zleftfrontbrake;
                        brakeprocessdatamodel.Z1RZD = zrightfrontbrake;

                        brakeprocessdatamodel.Z2LLZ = zleftbackweight;
                        brakeprocessdatamodel.Z2RLZ = zrightbackweight;
                        brakeprocessdatamodel.Z2LZD = zleftbackbrake;
                        brakeprocessdatamodel.Z2RZD = zrightbackbrake;

                        brakeprocessdatamodel.ZCLZD = zlefthandbrake;
                        brakeprocessdatamodel.ZCRZD = zrighthandbrake;
                        brakeprocessdatamodel.JCLX = "1";
                        vcmlogin.saveProcessData(brakeprocessdatamodel);
             
                         break;
                    case 2:
                         // Case 2 builds only the two hand-brake strings. With handcount 0 the
                         // Remove below throws.
                         for (int i = 0; i < handcount; i++)
                        {
                            zlefthandbrake = zlefthandbrake + lefthandbrakeList[i].ToString() + ",";
                            zrighthandbrake = zrighthandbrake + righthandbrakeList[i].ToString() + ",";
                        }
                        zlefthandbrake = zlefthandbrake.Remove(zlefthandbrake.Length - 1);
                        zrighthandbrake = zrighthandbrake.Remove(zrighthandbrake.Length - 1);
                        handbrakeprocessdatamodel.CLID = carTested.CLID;
                        // The eight weight and brake strings were never built in this branch, so
                        // all of them are saved as "".
                        handbrakeprocessdatamodel.Z1LLZ = zleftfrontweight;
                        handbrakeprocessdatamodel.Z1RLZ = zrightfrontweight;
                        handbrakeprocessdatamodel.Z1LZD = zleftfrontbrake;
                        handbrakeprocessdatamodel.Z1RZD = zrightfrontbrake;

                        handbrakeprocessdatamodel.Z2LLZ = zleftbackweight;
                        handbrakeprocessdatamodel.Z2RLZ = zrightbackweight;
                        handbrakeprocessdatamodel.Z2LZD = zleftbackbrake;
                        handbrakeprocessdatamodel.Z2RZD = zrightbackbrake;

                        handbrakeprocessdatamodel.ZCLZD = zlefthandbrake;
                        handbrakeprocessdatamodel.ZCRZD = zrighthandbrake;
                        handbrakeprocessdatamodel.JCLX = "2";
                        vcmlogin.saveProcessData(handbrakeprocessdatamodel);
                        break;
                    case 3:
                        // Case 3 fills the Z1 strings from the back-weight and back-brake lists.
                        // For each sample it also appends a "0" to the Z2 strings, so both axles
                        // have count entries; count 3 gives "0,0,0".
                        for (int i = 0; i < count; i++)
                        {
                            zleftfrontweight = zleftfrontweight + leftbackweightList[i].ToString() + ",";
                            zrightfrontweight = zrightfrontweight + rightbackweightList[i].ToString() + ",";
                            zleftfrontbrake = zleftfrontbrake + leftbackbrakeList[i].ToString() + ",";
                            zrightfrontbrake = zrightfrontbrake + rightbackbrakeList[i].ToString() + ",";

                            // The zero padding keeps the Z2 strings the same length as the Z1
                            // strings.
                            zleftbackweight = zleftbackweight + "0" + ",";
                            zrightbackweight = zrightbackweight + "0" + ",";
                            zleftbackbrake = zleftbackbrake + "0" + ",";
                            zrightbackbrake = zrightbackbrake + "0" + ",";
                        }
                        zleftfrontweight = zleftfrontweight.Remove(zleftfrontweight.Length - 1);
                        zrightfrontweight = zrightfrontweight.Remove(zrightfrontweight.Length - 1);
                        zleftfrontbrake = zleftfrontbrake.Remove(zleftfrontbrake.Length - 1);
                        zrightfrontbrake = zrightfrontbrake.Remove(zrightfrontbrake.Length - 1);
                        zleftbackweight = zleftbackweight.Remove(zleftbackweight.Length - 1);
                        zrightbackweight = zrightbackweight.Remove(zrightbackweight.Length - 1);
                        zleftbackbrake = zleftbackbrake.Remove(zleftbackbrake.Length - 1);
                        zrightbackbrake = zrightbackbrake.Remove(zrightbackbrake.Length - 1);
                        axis1processdatamodel.CLID = carTested.CLID;
                        axis1processdatamodel.Z1LLZ = zleftfrontweight;
                        axis1processdatamodel.Z1RLZ = zrightfrontweight;
                        axis1processdatamodel.Z1LZD = zleftfrontbrake;
                        axis1processdatamodel.Z1RZD = zrightfrontbrake;

                        axis1processdatamodel.Z2LLZ = zleftbackweight;
                        axis1processdatamodel.Z2RLZ = zrightbackweight;
                        axis1processdatamodel.Z2LZD = zleftbackbrake;
                        axis1processdatamodel.Z2RZD = zrightbackbrake;

                        // Hand-brake strings were not built in this branch and are saved empty.
                        axis1processdatamodel.ZCLZD = zlefthandbrake;
                        axis1processdatamodel.ZCRZD = zrighthandbrake;
                        axis1processdatamodel.JCLX = "3";
                        vcmlogin.saveProcessData(axis1processdatamodel);
                        break;
                    case 4:
                         // Case 4 mirrors case 3. The back lists go into the Z2 strings, and the
                         // Z1 strings are padded with one "0" per sample.
                         for (int i = 0; i < count; i++)
                        {
                            zleftbackweight = zleftbackweight + leftbackweightList[i].ToString() + ",";
                            zrightbackweight = zrightbackweight + rightbackweightList[i].ToString() + ",";
                            zleftbackbrake = zleftbackbrake + leftbackbrakeList[i].ToString() + ",";
                            zrightbackbrake = zrightbackbrake + rightbackbrakeList[i].ToString() + ",";

                            zleftfrontweight = zleftfrontweight + "0" + ",";
                            zrightfrontweight = zrightfrontweight + "0" + ",";
                            zleftfrontbrake = zleftfrontbrake + "0" + ",";
                            zrightfrontbrake = zrightfrontbrake + "0" + ",";
                        }
                        zleftfrontweight = zleftfrontweight.Remove(zleftfrontweight.Length - 1);
                        zrightfrontweight = zrightfrontweight.Remove(zrightfrontweight.Length - 1);
                        zleftfrontbrake = zleftfrontbrake.Remove(zleftfrontbrake.Length - 1);
                        zrightfrontbrake = zrightfrontbrake.Remove(zrightfrontbrake.Length - 1);
                        zleftbackweight = zleftbackweight.Remove(zleftbackweight.Length - 1);
                        zrightbackweight = zrightbackweight.Remove(zrightbackweight.Length - 1);
                        zleftbackbrake = zleftbackbrake.Remove(zleftbackbrake.Length - 1);
                        zrightbackbrake = zrightbackbrake.Remove(zrightbackbrake.Length - 1);
                        axis2processdatamodel.CLID = carTested.CLID;
                        axis2processdatamodel.Z1LLZ = zleftfrontweight;
                        axis2processdatamodel.Z1RLZ = zrightfrontweight;
                        axis2processdatamodel.Z1LZD = zleftfrontbrake;
                        axis2processdatamodel.Z1RZD = zrightfrontbrake;

                        axis2processdatamodel.Z2LLZ = zleftbackweight;
                        axis2processdatamodel.Z2RLZ = zrightbackweight;
                        axis2processdatamodel.Z2LZD = zleftbackbrake;
                        axis2processdatamodel.Z2RZD = zrightbackbrake;

                        axis2processdatamodel.ZCLZD = zlefthandbrake;
                        axis2processdatamodel.ZCRZD = zrighthandbrake;
                        axis2processdatamodel.JCLX = "4";
                        // As in case 3, ZCLZD and ZCRZD stay empty.
                        vcmlogin.saveProcessData(axis2processdatamodel);

                        break;
                
                }

                // This line is reached only when both saves finished without an exception, or when
                // jclx matched neither switch.
                isResultAlive = true;
            }
            catch (SystemException ex)
            {
               // The full exception text is written to the log, and the method returns without
               // setting isResultAlive.
               ini.INIIO.saveLogInf("error:\r\n" + ex.ToString());
                return;
            }

        }

        /// <summary>
        /// 测试
        /// </summary>
        private void test_Pass()
        {
            // isTesting stays true for the whole wait, including the wait for gd1IsEffective.
            isTesting = true;
            // Shows the tested plate and a drive-through prompt on the LED. The loop then blocks,
            // polling every 100 ms with no timeout, until gd1IsEffective becomes true.
            led_display(mainForm.carTestedCLHP, "请过车");
            while (!gd1IsEffective) Thread.Sleep(100);
            // i counts consecutive polls in which every wheel reads at or below its judge weight.
            int i = 0;

            // 30 consecutive polls of about 100 ms each means roughly 3 seconds with all four
            // wheel loads below their thresholds. There is no upper time limit.
            while (i < 30)
            {

                // Channel numbers are 1-based, so each one is reduced by 1 to index CHFORCEBUF. A
                // single wheel reading above its judge weight breaks the all-below condition.
                if (!(CHFORCEBUF[chaneldata.Leftfrontweight - 1] <= judgedata.Leftfrontjudgeweight &&
                  CHFORCEBUF[chaneldata.Rightfrontweight - 1] <= judgedata.Rightfrontjudgeweight &&
                  CHFORCEBUF[chaneldata.Leftbackweight - 1] <= judgedata.Leftbackjudgeweight &&
                  CHFORCEBUF[chaneldata.Rightbackweight - 1] <= judgedata.Rightbackjudgeweight))
                {
                    // Any reading over a threshold restarts the count, so the 30 polls must be
                    // uninterrupted.
                    i = 0;
                }
                else
                {
                    // Counts one more poll with every wheel at or below its judge weight.
                    i++;
                }

                // The sleep sets the polling period and makes the 30-poll window about 3 seconds.
                Thread.Sleep(100);


            }
            // Restores the LED's standing two-row content once the platform is judged clear.
            led_display(ledcontentinf.Row1inf, ledcontentinf.Row2inf);
            // isTesting is cleared only after the LED has been restored. A thread that is aborted
            // earlier never reaches this line.
            isTesting = false;

        }
        #region 结果参数
        /// <summary>
        /// 停止测试 
        /// </summary>
        private void buttonStop_Click(object sender, EventArgs e)
        {
            // Stopping only acts when Testmethod is localMode. For any other method the button does
            // nothing.
            if (syssettingsdata.Testmethod == localMode)
            {
                // Abort runs in its own try, and any exception from it is swallowed so the reset
                // steps below still run.
                try
                {
                    // thTest is null if no test thread was ever created, and then only the reset
                    // steps run.
                    if (thTest != null)
                    thTest.Abort();
                }
                catch { }
                // Clearing isTesting and restoring the LED rows leaves the same end state that
                // test_Pass reaches when it finishes normally.
                isTesting = false;
                led_display(ledcontentinf.Row1inf, ledcontentinf.Row2inf);
                isTesting = false;
                // The chart panel is hidden as part of stopping.
                SetPanelVisible(this.panelChart, false);
            }

        }

        /// <summary>
        /// Only hides the chart panel. It neither stops a thread nor changes isTesting or the LED.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            SetPanelVisible(this.panelChart, false);
        }

        /// <summary>
        /// Releases hardware and threads on form close. Each step has its own try with an empty
        /// catch, so a failure or null on one device does not skip the rest. The order is: device
        /// controllers, then the two LED serial ports, then the three test threads.
        /// </summary>
        private void mainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Each controller is closed only if it was created.
                if (mcucontrol != null)
                {
                    mcucontrol.closeEquipment();
                }
            }
            catch { }
            try
            {
                if (fpgacontrol != null)
                {
                    fpgacontrol.closeEquipment();
                }
            }
            catch { }
            try
            {
                if (pbcontrol != null)
                {
                    pbcontrol.closeEquipment();
                }
            }
            catch { }
            try
            {
                // The null check reads the static member through the class name, while the next
                // line reaches it without qualification.
                if (mainForm.led_bx5k1 != null)
                {
                    // Only the LED object's serial port is closed; the LED object itself is left
                    // as is.
                    led_bx5k1.ComPort_2.Close();
                }
            }
            catch { }
            try
            {
                if (led_tj != null)
                {
                    led_tj.ComPort_2.Close();
                }
            }
            catch { }
            // Test threads are aborted after the devices they may read from have already been
            // closed.
            try
            {
                if (thTest != null)
                {
                    thTest.Abort();
                }
            }
            catch { }
            try
            {
                // Each thread is checked for null on its own, because any of them may never have
                // been started.
                if (threadBrakeTest != null)
                {
                    threadBrakeTest.Abort();
                }
            }
            catch { }
            try
            {
                if (threadHandBrakeTest != null)
                {
                    threadHandBrakeTest.Abort();
                }
            }
            catch { }

        }




        #endregion
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components. It is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base Form call releases the window handle and the child controls.
            base.Dispose(disposing);
        }
    }
}
