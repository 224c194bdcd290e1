/*
 * Turns the sampled weight, brake and hand-brake lists into results in vehicleresult for five test
 * types. Each caculate… entry picks which axle lists count and whether the hand brake is included.
 * brakeResult then checks those lists, derives each axle's peaks with axleResult, computes rates,
 * fills in hand-brake values, judges pass/fail for the full test only and calls saveCarDetect.
 * Axle loads zh1l to zh2r are read from vehicleresult, so they must be set beforehand for the
 * measured axles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace PBTEST
{
    public partial class mainForm : Form
    {
        // 整车测试：一轴前板，二轴后板，含驻车
        private bool caculate()
        {
            return brakeResult(0, frontLists(), backLists(), true);
        }

        // 行车制动：两轴，不含驻车
        private bool caculateBrake()
        {
            return brakeResult(1, frontLists(), backLists(), false);
        }

        private bool caculateHandBrake()
        {
            // Type 2: hand brake only, with no axle lists.
            return brakeResult(2, null, null, true);
        }

        // 单轴测试都在后板上测，一轴测试存为一轴，二轴测试存为二轴
        private bool caculateAxis1Brake()
        {
            return brakeResult(3, backLists(), null, false);
        }

        private bool caculateAxis2Brake()
        {
            return brakeResult(4, null, backLists(), false);
        }

        private List<int>[] frontLists()
        {
            return new[] { leftfrontweightList, rightfrontweightList, leftfrontbrakeList, rightfrontbrakeList };
        }

        private List<int>[] backLists()
        {
            return new[] { leftbackweightList, rightbackweightList, leftbackbrakeList, rightbackbrakeList };
        }

        // 比率(%)，保留一位小数；分母为0时为0
        private static double rate(int a, int b)
        {
            // Example: rate(350, 1000) = 35.0 and rate(1, 3) = 33.3.
            return b == 0 ? 0 : Math.Round(100.0 * a / b, 1);
        }

        // 一个轴：{左最大制动力, 右最大制动力, 最大差处左, 最大差处右, 制动力和峰值处左轮荷, 右轮荷}；未测的轴全为0
        private static int[] axleResult(List<int>[] a)
        {
            if (a == null) return new int[6];
            List<int> bl = a[2], br = a[3];
            int d = 0, p = 0;
            // d ends at the sample with the largest left-right gap and p at the largest left+right
            // sum; ties keep the earlier index. Example: left {0,300,500} and right {0,200,520}
            // give d = 1 and p = 2. Weight lists are indexed with p, so they need at least as many
            // samples as the brake lists.
            for (int i = 1; i < bl.Count; i++)
            {
                if (Math.Abs(bl[i] - br[i]) > Math.Abs(bl[d] - br[d])) d = i;
                if (bl[i] + br[i] > bl[p] + br[p]) p = i;
            }
            return new[] { bl.Max(), br.Max(), bl[d], br[d], a[0][p], a[1][p] };
        }

        // 驻车力：左右驻车列表的最大值，未测时为0
        private void handResult(bool hand)
        {
            // Max over an empty list throws, which brakeResult rules out with its count check
            // before calling this.
            vehicleresult.lefthandbrake = hand ? lefthandbrakeList.Max() : 0;
            vehicleresult.righthandbrake = hand ? righthandbrakeList.Max() : 0;
            vehicleresult.handbrake = vehicleresult.lefthandbrake + vehicleresult.righthandbrake;
            vehicleresult.handbrakejccs = hand ? 1 : 0;
        }

        private bool brakeResult(int type, List<int>[] a1, List<int>[] a2, bool hand)
        {
            var lists = new List<List<int>>();
            if (a1 != null) lists.AddRange(a1);
            if (a2 != null) lists.AddRange(a2);
            if (hand) lists.AddRange(new[] { lefthandbrakeList, righthandbrakeList });
            // Returns false before any Max call, since Max would throw on an empty list.
            if (lists.Any(l => l.Count == 0)) return false;
            int[] f = axleResult(a1), b = axleResult(a2);
            int load = (a1 == null ? 0 : vehicleresult.zh1l + vehicleresult.zh1r) + (a2 == null ? 0 : vehicleresult.zh2l + vehicleresult.zh2r);
            // Hand-only needs some positive hand force; other types need a positive load on the
            // measured axles and at least one positive peak brake force.
            if (type == 2 ? Math.Max(lefthandbrakeList.Max(), righthandbrakeList.Max()) <= 0
                : load <= 0 || new[] { f[0], f[1], b[0], b[1] }.Max() <= 0) return false;
            // Unmeasured axle loads are zeroed so that totals and rates count measured axles only.
            if (a1 == null) { vehicleresult.zh1l = 0; vehicleresult.zh1r = 0; }
            if (a2 == null) { vehicleresult.zh2l = 0; vehicleresult.zh2r = 0; }
            vehicleresult.maxbrake1l = f[0]; vehicleresult.maxbrake1r = f[1];
            vehicleresult.maxdiv1l = f[2]; vehicleresult.maxdiv1r = f[3];
            vehicleresult.dtlh1l = f[4]; vehicleresult.dtlh1r = f[5];
            vehicleresult.maxbrake2l = b[0]; vehicleresult.maxbrake2r = b[1];
            vehicleresult.maxdiv2l = b[2]; vehicleresult.maxdiv2r = b[3];
            vehicleresult.dtlh2l = b[4]; vehicleresult.dtlh2r = b[5];
            int zh2 = vehicleresult.zh2l + vehicleresult.zh2r;
            // brakerate divides by the static axle load, while the dc rates divide by the loads
            // captured at the peak-sum sample.
            vehicleresult.brakerate1 = rate(f[0] + f[1], vehicleresult.zh1l + vehicleresult.zh1r);
            vehicleresult.brakerate2 = rate(b[0] + b[1], zh2);
            vehicleresult.dcbrakerate1 = rate(f[0] + f[1], f[4] + f[5]);
            vehicleresult.dcbrakerate2 = rate(b[0] + b[1], b[4] + b[5]);
            vehicleresult.unstablerate1 = rate(Math.Abs(f[2] - f[3]), Math.Max(f[0], f[1]));
            vehicleresult.unstablerate2 = rate(Math.Abs(b[2] - b[3]), Math.Max(b[0], b[1]));
            vehicleresult.dcunstablerate2 = rate(Math.Abs(b[2] - b[3]), b[4] + b[5]);
            vehicleresult.z1jccs = a1 == null ? 0 : 1;
            vehicleresult.z2jccs = a2 == null ? 0 : 1;
            vehicleresult.totaljccs = type == 2 ? 0 : 1;
            vehicleresult.totalzh = vehicleresult.zh1l + vehicleresult.zh1r + zh2;
            vehicleresult.totalmaxbrake = f[0] + f[1] + b[0] + b[1];
            vehicleresult.totalmaxbrakerate = rate(vehicleresult.totalmaxbrake, vehicleresult.totalzh);
            handResult(hand);
            // Only type 0 gets judgements and a hand-brake rate; for other types every pd flag is
            // false.
            bool full = type == 0;
            vehicleresult.handbrakelh = full ? vehicleresult.totalzh : 0;
            vehicleresult.handbrakerate = full ? rate(vehicleresult.handbrake, vehicleresult.totalzh) : 0;
            // 判定（GB 7258 空载）只在整车测试中做；二轴制动力达到轴荷60%时用静态不平衡率，否则用动态不平衡率
            vehicleresult.z1pd = full && vehicleresult.brakerate1 >= 60 && vehicleresult.unstablerate1 <= 20;
            // 10·sum ≥ 6·zh2 is the integer form of sum ≥ 60% of zh2: with zh2 = 1000, a sum of
            // 600 takes the static branch.
            vehicleresult.z2pd = full && vehicleresult.brakerate2 >= 20
                && (10 * (b[0] + b[1]) >= 6 * zh2 ? vehicleresult.unstablerate2 <= 24 : vehicleresult.dcunstablerate2 <= 8);
            vehicleresult.totalpd = full && vehicleresult.totalmaxbrakerate >= 60;
            vehicleresult.handbrakepd = full && vehicleresult.handbrakerate >= 20;
            // The brake sample count comes from the first selected list and the hand count from
            // the left hand list; hand-only stores 0 brake samples.
            saveCarDetect(type == 2 ? 0 : lists[0].Count, hand ? lefthandbrakeList.Count : 0, type);
            return true;
        }
    }
}
