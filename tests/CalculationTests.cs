/*
 * Feeds fixed force samples and static wheel loads into the station's private result calculations
 * on one shared mainForm, then checks the maxima, rates, counts and pass verdicts those
 * calculations leave in mainForm.vehicleresult. Run builds the form once, clears and refills its
 * ten sample lists, sets the four wheel loads and invokes the named method by reflection. Single
 * and Back build smaller sample sets on top of Run. Because the form and the results are shared,
 * most tests first run a full calculation. Their assertions then also show which fields a narrower
 * calculation zeroes.
 */
using System;
using System.Reflection;
using Xunit;

namespace PBTEST.Tests
{
    public class CalculationTests
    {
        /// <summary>
        /// Created on first use by Run and kept for every later test in the class.
        /// </summary>
        static mainForm form;

        // 样本顺序：前左重 前右重 前左制 前右制 后左重 后右重 后左制 后右制 驻车左 驻车右
        static readonly int[][] fullSamples =
        {
            new[] { 300, 320, 340, 330 }, new[] { 300, 310, 350, 320 }, new[] { 0, 100, 250, 200 }, new[] { 0, 90, 200, 210 },
            new[] { 200, 180, 170, 160 }, new[] { 200, 190, 160, 170 }, new[] { 0, 60, 80, 70 }, new[] { 0, 50, 75, 80 },
            new[] { 0, 50, 100, 90 }, new[] { 0, 60, 95, 99 }
        };

        static mainForm.vehicleResult R { get { return mainForm.vehicleresult; } }

        /// <summary>
        /// Returns the calculation's own bool. A null s, or a null entry in it, leaves that list
        /// empty rather than failing.
        /// </summary>
        static bool Run(string method, int[] zh, int[][] s)
        {
            if (form == null)
            {
                // The form gets a configuration read from the test folder, and station "1", before
                // it is constructed.
                mainForm.systemSettingControl = new configIni.configDataIni(AppDomain.CurrentDomain.BaseDirectory);
                mainForm.stationid = "1";
                form = new mainForm();
            }
            mainForm.carTested.CLID = mainForm.carTested.CLHP = "CALCTEST";
            mainForm.carTested.HPZL = mainForm.carTested.CLLX = "";
            mainForm.carTested.ZZL = mainForm.carTested.ZBZL = "1000";
            // Same order as the sample rows above, so s[i] always lands in the list for that wheel
            // and force.
            var lists = new[] { form.leftfrontweightList, form.rightfrontweightList, form.leftfrontbrakeList, form.rightfrontbrakeList,
                form.leftbackweightList, form.rightbackweightList, form.leftbackbrakeList, form.rightbackbrakeList,
                form.lefthandbrakeList, form.righthandbrakeList };
            for (int i = 0; i < lists.Length; i++)
            {
                lists[i].Clear();
                if (s != null && s[i] != null) lists[i].AddRange(s[i]);
            }
            // zh[0..3] are the static loads for left front, right front, left back and right back;
            // the static rates checked below divide by them.
            mainForm.vehicleresult.zh1l = zh[0];
            mainForm.vehicleresult.zh1r = zh[1];
            mainForm.vehicleresult.zh2l = zh[2];
            mainForm.vehicleresult.zh2r = zh[3];
            // The target must be a parameterless non-public instance method returning bool;
            // otherwise GetMethod gives null and the call throws.
            return (bool)typeof(mainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
        }

        static bool RunFull()
        {
            return Run("caculate", new[] { 250, 250, 200, 200 }, fullSamples);
        }

        // 单样本整车测试：轮荷各100，称重样本 w，制动力与驻车力
        static mainForm.vehicleResult Single(int w, int b1l, int b1r, int b2l, int b2r, int hl = 0, int hr = 0)
        {
            // The single weight sample w goes to all four weight lists, so each wheel's dynamic
            // load is w while each static load is 100.
            int[] v = { w };
            Assert.True(Run("caculate", new[] { 100, 100, 100, 100 },
                new[] { v, v, new[] { b1l }, new[] { b1r }, v, v, new[] { b2l }, new[] { b2r }, new[] { hl }, new[] { hr } }));
            return R;
        }

        /// <summary>
        /// The front plates read four zero samples and the back plates the full run's back rows;
        /// the hand-brake rows stay null, so those lists are empty.
        /// </summary>
        static int[][] Back()
        {
            var s = new int[10][];
            for (int i = 0; i < 4; i++) s[i] = new int[4];
            for (int i = 4; i < 8; i++) s[i] = fullSamples[i];
            return s;
        }

        [Fact]
        public void FullTestComputesAxlesHandBrakeAndVerdicts()
        {
            Assert.True(RunFull());
            var r = R;
            // Axle 1 brake sums are 0, 190, 450 and 410, so the third sample gives the dynamic
            // loads 340 and 350; 250 and 200 is also where left and right differ most, by 50.
            Assert.Equal(new[] { 250, 210, 250, 200, 340, 350 }, new[] { r.maxbrake1l, r.maxbrake1r, r.maxdiv1l, r.maxdiv1r, r.dtlh1l, r.dtlh1r });
            // On axle 2 the differences 10, 5 and 10 tie, and the expected 60/50 is the first of
            // them; the dynamic loads 170/160 come from the third sample, whose sum of 155 is
            // largest.
            Assert.Equal(new[] { 80, 80, 60, 50, 170, 160 }, new[] { r.maxbrake2l, r.maxbrake2r, r.maxdiv2l, r.maxdiv2r, r.dtlh2l, r.dtlh2r });
            // Worked: 460/500 = 92.0, 460/690 = 66.7, 50/250 = 20.0, 160/400 = 40.0, 160/330 =
            // 48.5, 10/80 = 12.5, 10/330 = 3.0, 620/900 = 68.9 and 199/900 = 22.1, each to one
            // decimal.
            Assert.Equal(new[] { 92.0, 66.7, 20.0, 40.0, 48.5, 12.5, 3.0, 68.9, 22.1 },
                new[] { r.brakerate1, r.dcbrakerate1, r.unstablerate1, r.brakerate2, r.dcbrakerate2, r.unstablerate2, r.dcunstablerate2, r.totalmaxbrakerate, r.handbrakerate });
            Assert.Equal(new[] { 900, 620, 100, 99, 199, 900, 1, 1, 1, 1 }, new[] { r.totalzh, r.totalmaxbrake, r.lefthandbrake, r.righthandbrake,
                r.handbrake, r.handbrakelh, r.z1jccs, r.z2jccs, r.totaljccs, r.handbrakejccs });
            Assert.True(r.z1pd && r.z2pd && r.totalpd && r.handbrakepd);
        }

        [Fact]
        public void ServiceBrakeKeepsRatesAndClearsVerdictsAndHandBrake()
        {
            Assert.True(RunFull());
            // Clone copies only the outer array, so nulling the hand-brake rows leaves fullSamples
            // itself untouched.
            var s = (int[][])fullSamples.Clone();
            s[8] = s[9] = null;
            Assert.True(Run("caculateBrake", new[] { 250, 250, 200, 200 }, s));
            var r = R;
            // The hand-brake fields left by RunFull come back zero and every verdict is false,
            // while totaljccs is still 1.
            Assert.Equal(new[] { 92.0, 66.7, 40.0, 48.5, 3.0, 68.9, 0 }, new[] { r.brakerate1, r.dcbrakerate1, r.brakerate2, r.dcbrakerate2, r.dcunstablerate2, r.totalmaxbrakerate, r.handbrakerate });
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 1 }, new[] { r.lefthandbrake, r.righthandbrake, r.handbrake, r.handbrakelh, r.handbrakejccs, r.totaljccs });
            Assert.False(r.z1pd || r.z2pd || r.totalpd || r.handbrakepd);
        }

        [Fact]
        public void Axis1TestStoresBackPlatesAsAxle1()
        {
            Assert.True(RunFull());
            // Axle 2 loads are zero, so the totals come from the back plates alone: a load of 400,
            // a force of 80 + 80 and a rate of 40.0.
            Assert.True(Run("caculateAxis1Brake", new[] { 200, 200, 0, 0 }, Back()));
            var r = R;
            Assert.Equal(new[] { 80, 80, 60, 50, 170, 160, 1 }, new[] { r.maxbrake1l, r.maxbrake1r, r.maxdiv1l, r.maxdiv1r, r.dtlh1l, r.dtlh1r, r.z1jccs });
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 400, 160 }, new[] { r.maxbrake2l, r.maxbrake2r, r.maxdiv2l, r.maxdiv2r, r.dtlh2l, r.dtlh2r, r.z2jccs, r.totalzh, r.totalmaxbrake });
            Assert.Equal(new[] { 40.0, 12.5, 0, 0, 40.0 }, new[] { r.brakerate1, r.unstablerate1, r.brakerate2, r.dcunstablerate2, r.totalmaxbrakerate });
            Assert.False(r.z1pd || r.z2pd || r.totalpd || r.handbrakepd);
        }

        [Fact]
        public void Axis2TestStoresBackPlatesAsAxle2()
        {
            Assert.True(RunFull());
            Assert.True(Run("caculateAxis2Brake", new[] { 0, 0, 200, 200 }, Back()));
            var r = R;
            // The mirror of the axle 1 case: the axle 1 fields from RunFull are zeroed, and the
            // back plates fill axle 2.
            Assert.Equal(new[] { 0, 0, 0, 0, 0, 0, 0, 80, 80, 60, 50, 400 }, new[] { r.maxbrake1l, r.maxbrake1r, r.maxdiv1l, r.maxdiv1r, r.dtlh1l, r.dtlh1r, r.z1jccs,
                r.maxbrake2l, r.maxbrake2r, r.maxdiv2l, r.maxdiv2r, r.totalzh });
            Assert.Equal(new[] { 0, 40.0, 12.5, 3.0 }, new[] { r.brakerate1, r.brakerate2, r.unstablerate2, r.dcunstablerate2 });
        }

        [Fact]
        public void HandBrakeTestTakesListMaxima()
        {
            Assert.True(RunFull());
            var s = new int[10][];
            s[8] = fullSamples[8];
            s[9] = fullSamples[9];
            Assert.True(Run("caculateHandBrake", new[] { 250, 250, 200, 200 }, s));
            var r = R;
            // Only the hand-brake maxima 100 and 99 are set; the service fields and totalzh are
            // zeroed, and the hand-brake verdict stays false.
            Assert.Equal(new[] { 100, 99, 199, 1, 0, 0, 0 }, new[] { r.lefthandbrake, r.righthandbrake, r.handbrake, r.handbrakejccs, r.maxbrake1l, r.totalzh, r.totalmaxbrake });
            Assert.False(r.handbrakepd || r.z1pd);
        }

        [Fact]
        public void Axle1VerdictNeedsRate60AndImbalance20()
        {
            // The static axle load is 200. A force of 120 gives 60.0 and passes, while 119 fails.
            // An imbalance of 20/100 = 20.0 passes, while 21/100 fails.
            Assert.True(Single(100, 60, 60, 50, 50).z1pd);
            Assert.False(Single(100, 60, 59, 50, 50).z1pd);
            Assert.True(Single(100, 100, 80, 50, 50).z1pd);
            Assert.False(Single(100, 100, 79, 50, 50).z1pd);
        }

        [Fact]
        public void Axle2VerdictSwitchesImbalanceLimitAt60PercentOfLoad()
        {
            // Axle 2 needs a rate of 20: 40/200 passes and 39/200 = 19.5 fails, though the
            // imbalance is tiny.
            Assert.True(Single(100, 60, 60, 20, 20).z2pd);
            Assert.False(Single(100, 60, 60, 20, 19).z2pd);
            // Above the switch the limit is 24 of the larger force; below it the limit is 8 of the
            // dynamic axle load, so 16/200 = 8.0 still passes.
            Assert.True(Single(100, 60, 60, 100, 76).z2pd);   // 力≥60%轴荷：不平衡率 24.0
            Assert.False(Single(100, 60, 60, 100, 75).z2pd);  // 25.0
            Assert.True(Single(100, 60, 60, 60, 44).z2pd);    // 力<60%：动态不平衡率 8.0（静态 26.7）
            Assert.False(Single(100, 60, 60, 60, 43).z2pd);   // 8.5
            // With w = 50 the dynamic axle load is 100 against a static 200. The switch compares
            // the force with the static load and takes the static rule when the two are equal.
            Assert.True(Single(50, 60, 60, 66, 54).z2pd);     // 力正好60%：静态 18.2（动态 12.0）
            Assert.False(Single(50, 60, 60, 66, 53).z2pd);    // 力119：动态 13.0
        }

        [Fact]
        public void TotalVerdictNeedsRate60()
        {
            // Total rate over a static load of 400: 240 gives 60.0 and 239 gives 59.75.
            Assert.True(Single(100, 60, 60, 60, 60).totalpd);
            Assert.False(Single(100, 60, 60, 60, 59).totalpd);
        }

        [Fact]
        public void HandBrakeVerdictNeedsRate20OfTotalLoad()
        {
            // 80/400 = 20.0 passes, while 79/400 = 19.75 fails.
            Assert.True(Single(100, 60, 60, 60, 60, 40, 40).handbrakepd);
            Assert.False(Single(100, 60, 60, 60, 60, 40, 39).handbrakepd);
        }

        [Fact]
        public void NoSamplesNoLoadOrNoForceGiveNoResult()
        {
            // These are sentinels: every failing call below must leave them as set, so a
            // calculation that returns false writes no results.
            mainForm.vehicleresult.maxbrake1l = -7;
            mainForm.vehicleresult.handbrake = -7;
            // Cases in order: every list empty, one hand-brake list empty, all static loads zero,
            // axle 2 load zero for the axle 2 calculation, all brake samples zero, and hand-brake
            // samples with no positive value.
            Assert.False(Run("caculate", new[] { 250, 250, 200, 200 }, null));
            var s = (int[][])fullSamples.Clone();
            s[9] = new int[0];
            Assert.False(Run("caculate", new[] { 250, 250, 200, 200 }, s));
            Assert.False(Run("caculateBrake", new[] { 0, 0, 0, 0 }, fullSamples));
            Assert.False(Run("caculateAxis2Brake", new[] { 200, 200, 0, 0 }, Back()));
            s = (int[][])fullSamples.Clone();
            s[2] = s[3] = s[6] = s[7] = new int[4];
            Assert.False(Run("caculate", new[] { 250, 250, 200, 200 }, s));
            s = new int[10][];
            s[8] = s[9] = new[] { 0, -3 };
            Assert.False(Run("caculateHandBrake", new[] { 0, 0, 0, 0 }, s));
            Assert.Equal(-7, R.maxbrake1l);
            Assert.Equal(-7, R.handbrake);
        }
    }
}
