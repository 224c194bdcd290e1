/*
 * Runs three blocking measurement sequences for a vehicle on the test plates: an axle-one brake
 * test, a parking-brake test, and a full test that chains the brake, weighing and parking-brake
 * phases. Each sequence copies live readings from CHFORCEBUF into shared form-level lists, using
 * chaneldata's 1-based channel numbers. It prompts the driver through led_display and paces itself
 * with Thread.Sleep between samples. The lists must be filled before the matching calculation
 * method is called, and jclx is assigned just before that call. The result then decides the LED
 * text, the chart and the record and testing flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Threading;
using System.Data.SqlClient;
using SYS_MODEL;

namespace PBTEST
{
   public partial class mainForm:Form
    {
        /// <summary>
        /// Axle-one brake test: keeps a pre-roll buffer while the axle arrives, captures the
        /// braking curve, waits for a settled weight, then calculates and shows the result;
        /// teststate steps through 6, 7 and 8 and returns to 0.
        /// </summary>
        private void test_Axis1BrakeProcess()
        {
            teststate = 6;
            isAxis1BrakeTesting = true;
            pictureBox1.Location = axis1Point;
            leftfrontweightList.Clear();
            rightfrontweightList.Clear();
            leftbackweightList.Clear();
            rightbackweightList.Clear();
            leftfrontbrakeList.Clear();
            rightfrontbrakeList.Clear();
            leftbackbrakeList.Clear();
            rightbackbrakeList.Clear();
            led_display(carTestedCLHP, "请一轴上板");
            int i = 0;
            // Waits until both back weight channels reach their judge weights; while waiting, the
            // eight lists hold a rolling window of at most 50 samples, so the readings just before
            // the trigger are kept.
            while (CHFORCEBUF[chaneldata.Leftbackweight - 1] < judgedata.Leftbackjudgeweight || CHFORCEBUF[chaneldata.Rightbackweight - 1] < judgedata.Rightbackjudgeweight)
            {
                // i counts only up to 50 here, and that count decides how many samples the braking
                // phase below still adds.
                if (i < 50)
                {
                    leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight - 1]);
                    rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight - 1]);
                    leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight - 1]);
                    rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight - 1]);
                    leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake - 1]);
                    rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake - 1]);
                    leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake - 1]);
                    rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake - 1]);
                    i++;
                    Thread.Sleep(sampleTime);
                }
                else
                {
                    leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight - 1]);
                    rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight - 1]);
                    leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight - 1]);
                    rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight - 1]);
                    leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake - 1]);
                    rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake - 1]);
                    leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake - 1]);
                    rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake - 1]);
                    // Removing the oldest entry after each add keeps every list at exactly 50
                    // entries once the window is full.
                    leftfrontweightList.RemoveAt(0);
                    rightfrontweightList.RemoveAt(0);
                    leftbackweightList.RemoveAt(0);
                    rightbackweightList.RemoveAt(0);
                    leftfrontbrakeList.RemoveAt(0);
                    rightfrontbrakeList.RemoveAt(0);
                    leftbackbrakeList.RemoveAt(0);
                    rightbackbrakeList.RemoveAt(0);
                    Thread.Sleep(sampleTime);
                }
            }
            teststate = 7;
            led_display(carTestedCLHP, "请踩刹车");
            // Tops the lists up to 300 samples in total. If the trigger came after 20 samples, i
            // is 20 and 280 more are taken. If the window was already full, 250 more follow the 50
            // kept. If the thresholds were met on entry, all 300 samples come after the trigger.
            while (i < 300)
            {
                leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight - 1]);
                rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight - 1]);
                leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight - 1]);
                rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight - 1]);
                leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake - 1]);
                rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake - 1]);
                leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake - 1]);
                rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake - 1]);
                i++;
                Thread.Sleep(sampleTime);
            }
            led_display(carTestedCLHP, "正在称重");
            teststate = 8;
            List<double> weightlist = new List<double>();
            int totalsamples = 5;    //称重数据采用最新的5个点
            // The axle load here is the sum of the two back weight channels only, read every 200
            // ms.
            while (weightlist.Count < totalsamples)
            {
                weightlist.Add(CHFORCEBUF[chaneldata.Leftbackweight - 1] + CHFORCEBUF[chaneldata.Rightbackweight - 1]);
                Thread.Sleep(200);
            }
            // Slides the five-reading window one reading per 200 ms until its spread is at most
            // 20. For example, readings 500, 505, 498, 510 and 502 give 510 - 498 = 12, so the
            // loop ends at once.
            while (weightlist.Max() - weightlist.Min() > 20)  //称重数据maxmingap小于20kg
            {
                weightlist.Add(CHFORCEBUF[chaneldata.Leftbackweight - 1] + CHFORCEBUF[chaneldata.Rightbackweight - 1]);
                weightlist.RemoveAt(0);
                Thread.Sleep(200);
            }
            // The stored wheel weights are the channel readings at this instant, not an average of
            // the settled window.
            vehicleresult.zh1l = CHFORCEBUF[chaneldata.Leftbackweight - 1];
            vehicleresult.zh1r = CHFORCEBUF[chaneldata.Rightbackweight - 1];
            // Only the back channels are weighed as one axle in this sequence, so the second-axle
            // weight fields are set to zero.
            vehicleresult.zh2l =0;
            vehicleresult.zh2r = 0;
            led_display(carTestedCLHP, "称重完毕");
            // jclx is assigned right before the calculation call; this sequence uses 3, the
            // parking-brake test 2 and the full test 0.
            jclx = 3;
            // On success the record flag is raised, and the LED shows the brake sum and difference
            // percentages with both wheel weights from axis1brakemodel; the chart for its CLID is
            // then shown. On failure both flags are cleared and no chart is shown.
            if (caculateAxis1Brake())
            {
                isAxis1BrakeRecordAlive = true;
                isAxis1BrakeTesting = false;
                led_display("一轴和:"+axis1brakemodel.BRAKERATE1+"%差:"+axis1brakemodel.UNSTABLERATE1+"%",
                                   "左轮重:"+axis1brakemodel.ZH1L+"kg 右轮重:"+ axis1brakemodel.ZH1R + "kg");
                display_Chart(axis1brakemodel.CLID);
                SetPanelVisible(panelChart, true);
            }
            else
            {
                led_display("测试结果无效", "");
                isAxis1BrakeRecordAlive = false;
                isAxis1BrakeTesting = false;
            }
            // teststate goes back to 0 on both outcomes.
            teststate = 0;       
        }

        /// <summary>
        /// Parking-brake test: buffers the two hand-brake channels while the axle sits on the
        /// plates, records the pull after the vehicle starts off, follows the force until it falls
        /// away, then calculates; teststate steps through 4 and 5 and returns to 0.
        /// </summary>
        private void test_HandBrakeProcess()
        {
            teststate = 4;
            isHandBrakeTesting = true;
            pictureBox1.Location = secondPoint;
            lefthandbrakeList.Clear();
            righthandbrakeList.Clear();
            led_display(carTestedCLHP, "请起步");
            int i = 0;
            // Loops while both back weights stay above their judge weights, so it ends as soon as
            // either side drops to its threshold or below. Meanwhile a rolling window of at most
            // 50 hand-brake samples is kept.
            while (CHFORCEBUF[chaneldata.Leftbackweight - 1] > judgedata.Leftbackjudgeweight && CHFORCEBUF[chaneldata.Rightbackweight - 1] > judgedata.Rightbackjudgeweight)
            {
                if (i < 50)
                {
                    lefthandbrakeList.Add(CHFORCEBUF[chaneldata.Lefthandbrake - 1]);
                    righthandbrakeList.Add(CHFORCEBUF[chaneldata.Righthandbrake - 1]);
                    i++;
                    Thread.Sleep(sampleTime);
                }
                else
                {
                    lefthandbrakeList.Add(CHFORCEBUF[chaneldata.Lefthandbrake - 1]);
                    righthandbrakeList.Add(CHFORCEBUF[chaneldata.Righthandbrake - 1]);
                    lefthandbrakeList.RemoveAt(0);
                    righthandbrakeList.RemoveAt(0);
                    Thread.Sleep(sampleTime);
                }
            }
            teststate = 5;
            led_display(carTestedCLHP, "请拉手刹");
            // Fills both lists to 300 samples in total, using the same count arithmetic as the
            // brake phase of the axle test.
            while (i < 300)
            {
                lefthandbrakeList.Add(CHFORCEBUF[chaneldata.Lefthandbrake - 1]);
                righthandbrakeList.Add(CHFORCEBUF[chaneldata.Righthandbrake - 1]);
                i++;
                Thread.Sleep(sampleTime);
            }
            int maxloopcount = 0;
            // Keeps sliding the 300-sample window while either hand-brake channel reads above 30,
            // so the lists end on the release of the brake. Each add is paired with a RemoveAt(0),
            // so the length stays 300.
            while (CHFORCEBUF[chaneldata.Lefthandbrake - 1] > 30 || CHFORCEBUF[chaneldata.Righthandbrake - 1] > 30)
            {
                lefthandbrakeList.Add(CHFORCEBUF[chaneldata.Lefthandbrake - 1]);
                righthandbrakeList.Add(CHFORCEBUF[chaneldata.Righthandbrake - 1]);
                lefthandbrakeList.RemoveAt(0);
                righthandbrakeList.RemoveAt(0);
                Thread.Sleep(sampleTime);
                maxloopcount++;
                // The check follows the increment, so at most 301 extra samples are taken even if
                // the force never drops to 30.
                if (maxloopcount > 300)
                {
                    break;
                }
            }
            jclx = 2;
            if (caculateHandBrake())
            {
                // The LED first shows the ledcontentinf rows, then, after the 2-second picture
                // move, the left and right hand-brake forces.
                led_display(ledcontentinf.Row1inf, ledcontentinf.Row2inf);
                isHandBrakeRecordAlive = true;
                isHandBrakeTesting = false;
                // In both branches pictureBox1 is moved to outPoint for 2 seconds and then back to
                // originalPoint.
                pictureBox1.Location = outPoint;
                Thread.Sleep(2000);
                pictureBox1.Location = originalPoint;  
                led_display("驻车左：" + handbrakemodel.LEFTHANDBRAKE+"DaN","驻车右：" + handbrakemodel.RIGHTHANDBRAKE+"DaN");
                display_Chart(handbrakemodel.CLID);
                SetPanelVisible(panelChart, true);
            }
            else
            {
                led_display("测试结果无效", "请过车");
                isHandBrakeRecordAlive = false;
                isHandBrakeTesting = false;
                pictureBox1.Location = outPoint;
                Thread.Sleep(2000);
                pictureBox1.Location = originalPoint;
            }
            teststate = 0;
        }
        
        /// <summary>
        /// Full test: runs the service-brake, weighing and parking-brake phases back to back, using
        /// the same lists, then one combined calculation. Unlike the two single tests, it never
        /// assigns teststate.
        /// </summary>
        private void test_Process()
        {
            isTesting = true;
            pictureBox1.Location = firstPoint;
            leftfrontweightList.Clear();
            rightfrontweightList.Clear();
            leftbackweightList.Clear();
            rightbackweightList.Clear();
            leftfrontbrakeList.Clear();
            rightfrontbrakeList.Clear();
            leftbackbrakeList.Clear();
            rightbackbrakeList.Clear();
            lefthandbrakeList.Clear();
            righthandbrakeList.Clear();
            led_display(carTestedCLHP, "请匀速前行");
            int i = 0;
            // The trigger reads only the left front and left back weight channels, and both must
            // reach their judge weights.
            while (CHFORCEBUF[chaneldata.Leftfrontweight-1] < judgedata.Leftfrontjudgeweight || CHFORCEBUF[chaneldata.Leftbackweight-1] < judgedata.Leftbackjudgeweight)
            {
                if (i < 50)
                {
                    leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight - 1]);
                    rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight - 1]);
                    leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight - 1]);
                    rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight - 1]);
                    leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake - 1]);
                    rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake - 1]);
                    leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake - 1]);
                    rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake - 1]);
                    i++;
                    Thread.Sleep(sampleTime);
                }
                else
                {
                    leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight - 1]);
                    rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight - 1]);
                    leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight - 1]);
                    rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight - 1]);
                    leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake - 1]);
                    rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake - 1]);
                    leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake - 1]);
                    rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake - 1]);
                    leftfrontweightList.RemoveAt(0);
                    rightfrontweightList.RemoveAt(0);
                    leftbackweightList.RemoveAt(0);
                    rightbackweightList.RemoveAt(0);
                    leftfrontbrakeList.RemoveAt(0);
                    rightfrontbrakeList.RemoveAt(0);
                    leftbackbrakeList.RemoveAt(0);
                    rightbackbrakeList.RemoveAt(0);
                    Thread.Sleep(sampleTime);
                }
            }
            led_display(carTestedCLHP, "请踩刹车");
            while (i < 300)
            {
                leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight - 1]);
                rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight - 1]);
                leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight - 1]);
                rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight - 1]);
                leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake - 1]);
                rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake - 1]);
                leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake - 1]);
                rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake - 1]);
                i++;
                Thread.Sleep(sampleTime);
            }
            led_display(carTestedCLHP, "正在称重");
            List<double> weightlist = new List<double>();
            int totalsamples = 5;    //称重数据采用最新的5个点
            while (weightlist.Count < totalsamples)
            {
                // In this sequence the settled weight is the sum of all four weight channels.
                weightlist.Add(CHFORCEBUF[chaneldata.Leftfrontweight - 1] + CHFORCEBUF[chaneldata.Rightfrontweight - 1]
                                + CHFORCEBUF[chaneldata.Leftbackweight - 1] + CHFORCEBUF[chaneldata.Rightbackweight - 1]);
                Thread.Sleep(200);
            }
            while (weightlist.Max() - weightlist.Min() > 20)  //称重数据maxmingap小于20kg
            {
                weightlist.Add(CHFORCEBUF[chaneldata.Leftfrontweight - 1] + CHFORCEBUF[chaneldata.Rightfrontweight - 1]
                               + CHFORCEBUF[chaneldata.Leftbackweight - 1] + CHFORCEBUF[chaneldata.Rightbackweight - 1]);
                weightlist.RemoveAt(0);
                Thread.Sleep(200);
            }
            // As in the axle test, the four stored wheel weights are the instantaneous readings
            // taken after the window settles.
            vehicleresult.zh1l = CHFORCEBUF[chaneldata.Leftfrontweight - 1];
            vehicleresult.zh1r =CHFORCEBUF[chaneldata.Rightfrontweight - 1];
            vehicleresult.zh2l = CHFORCEBUF[chaneldata.Leftbackweight - 1];
            vehicleresult.zh2r = CHFORCEBUF[chaneldata.Rightbackweight - 1];
            led_display(carTestedCLHP, "称重完毕");
            Thread.Sleep(1000);
            led_display(carTestedCLHP, "请起步");
            pictureBox1.Location = secondPoint;
            // Resetting i gives the hand-brake lists, which were cleared at the start, the same
            // 50-sample pre-roll and 300-sample total as the brake lists.
            i = 0;
            // Same exit rule as the parking-brake test: the loop ends when either back weight
            // falls to its judge weight or below.
            while (CHFORCEBUF[chaneldata.Leftbackweight-1] > judgedata.Leftbackjudgeweight && CHFORCEBUF[chaneldata.Rightbackweight-1] > judgedata.Rightbackjudgeweight)
            {
                if (i < 50)
                {
                    lefthandbrakeList.Add(CHFORCEBUF[chaneldata.Lefthandbrake - 1]);
                    righthandbrakeList.Add(CHFORCEBUF[chaneldata.Righthandbrake - 1]);
                    i++;
                    Thread.Sleep(sampleTime);
                }
                else
                {
                    lefthandbrakeList.Add(CHFORCEBUF[chaneldata.Lefthandbrake - 1]);
                    righthandbrakeList.Add(CHFORCEBUF[chaneldata.Righthandbrake - 1]);
                    lefthandbrakeList.RemoveAt(0);
                    righthandbrakeList.RemoveAt(0);
                    Thread.Sleep(sampleTime);
                }
            }
            led_display(carTestedCLHP, "请拉手刹");
            while (i < 300)
            {
                lefthandbrakeList.Add(CHFORCEBUF[chaneldata.Lefthandbrake - 1]);
                righthandbrakeList.Add(CHFORCEBUF[chaneldata.Righthandbrake - 1]);
                i++;
                Thread.Sleep(sampleTime);
            }
            int maxloopcount = 0;
            // Same release tail as test_HandBrakeProcess, capped at 301 extra samples.
            while (CHFORCEBUF[chaneldata.Lefthandbrake-1] > 30 || CHFORCEBUF[chaneldata.Righthandbrake-1] > 30)
            {
                lefthandbrakeList.Add(CHFORCEBUF[chaneldata.Lefthandbrake - 1]);
                righthandbrakeList.Add(CHFORCEBUF[chaneldata.Righthandbrake - 1]);
                lefthandbrakeList.RemoveAt(0);
                righthandbrakeList.RemoveAt(0);
                Thread.Sleep(sampleTime);
                maxloopcount++;
                if (maxloopcount > 300)
                {
                    break;
                }
            }
            jclx = 0;
            if (caculate())
            {
                isTotalRecordAlive = true;
                // The LED shows a pass (√) or fail (×) mark for each axle, the parking brake and
                // the whole vehicle, taken from the flags in vehicleresult.
                led_display("一轴:" + (vehicleresult.z1pd ? "√" : "×") + " 二轴:" + (vehicleresult.z2pd ? "√" : "×"),
                                   "驻车:" + (vehicleresult.handbrakepd ? "√" : "×") + "整车:" + (vehicleresult.totalpd ? "√" : "×"));
                Thread.Sleep(2000);
                led_display(carTestedCLHP, "请过车");
                Thread.Sleep(2000);
                led_display(ledcontentinf.Row1inf, ledcontentinf.Row2inf);
                // The waiting entry for carTestedCLHP and carTestedHPZL is deleted only after a
                // successful calculation; on failure it is left in place.
                vcmlogin.deleteCarAtWaitbyPlate(carTestedCLHP,carTestedHPZL);
                isTesting = false;
                display_Chart(cardetectedmodel.CLID);
                SetPanelVisible(panelChart, true);
            }
            else
            {
                isTotalRecordAlive = false;
                led_display("测试结果无效", "请过车");
                Thread.Sleep(2000);
                led_display(ledcontentinf.Row1inf, ledcontentinf.Row2inf);
                isTesting = false;
            }
            // Unlike the parking-brake test, the picture move sits after the if/else, so it runs
            // once on either outcome.
            pictureBox1.Location = outPoint;
            Thread.Sleep(2000);
            pictureBox1.Location = originalPoint;
        }
    }

}
