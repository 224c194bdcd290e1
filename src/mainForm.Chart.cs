/*
 * Fills two charts with sample curves for one record selected by clid, using a detect record and a
 * process data object that both come from vcmlogin. All eight series are emptied first. If neither
 * object's CLID is "-2", JCLX chooses the layout: the values "0", "1", "3" and "4" run identical
 * code that plots eight comma-separated sample lists, four on each chart, while "2" plots two
 * lists on chart1 only. Samples are spaced 0.005 apart on the X axis, and stringToFloat turns each
 * text entry into a float. Axis maximums are set for each layout, either from the detect record's
 * peak fields or, for "2", from the samples themselves.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using VCM100login;
using SYS_MODEL;
namespace PBTEST
{
    public partial class mainForm : Form
    {
        /// <summary>
        /// Exceptions from int.Parse, from Split or from indexing the sample arrays reach the
        /// caller unhandled, which can leave the charts cleared or only partly filled.
        /// </summary>
        private void display_Chart(string clid)
        {
            // Both lookups use the same clid, and the check below skips all drawing if either
            // object comes back with CLID "-2".
            recordModel detectRecord = vcmlogin.getCarInfatDetectListByCLID(clid);
            processData processdata = vcmlogin.getProcessDataByCLID(clid);
            // Clearing comes before the CLID and JCLX checks, so a skipped record or an unhandled
            // JCLX value leaves the charts empty instead of still showing curves from an earlier
            // call.
            chart1.Series["lfb"].Points.Clear();
            chart1.Series["rfb"].Points.Clear();
            chart1.Series["lbb"].Points.Clear();
            chart1.Series["rbb"].Points.Clear();
            chart2.Series["lfb"].Points.Clear();
            chart2.Series["rfb"].Points.Clear();
            chart2.Series["lbb"].Points.Clear();
            chart2.Series["rbb"].Points.Clear();
            // Only CLID is compared here; the sample strings and peak fields of both objects are
            // used later without further checks.
            if (processdata.CLID != "-2" && detectRecord.CLID != "-2")
            {
                // The "0", "1", "3" and "4" branches hold the same statements, so any change to
                // how these layouts are drawn has to be made in all four. A JCLX value outside "0"
                // to "4" draws nothing and leaves every axis limit as the previous call set it.
                if (processdata.JCLX == "0")
                {
                    // Splitting on commas alone means an empty string yields a single empty entry,
                    // which stringToFloat turns into one point at 0.
                    string[] Z1LLZ = processdata.Z1LLZ.Split(',');
                    string[] Z1RLZ = processdata.Z1RLZ.Split(',');
                    string[] Z1LZD = processdata.Z1LZD.Split(',');
                    string[] Z1RZD = processdata.Z1RZD.Split(',');
                    string[] Z2LLZ = processdata.Z2LLZ.Split(',');
                    string[] Z2RLZ = processdata.Z2RLZ.Split(',');
                    string[] Z2LZD = processdata.Z2LZD.Split(',');
                    string[] Z2RZD = processdata.Z2RZD.Split(',');
                    // Z1LLZ's length sets the point count for every series, so each of the other
                    // seven lists must have at least that many entries because all of them are
                    // indexed up to it. X values are i * 0.005, so 400 samples run from 0 to
                    // 1.995.
                    double[] S = new double[Z1LLZ.Length];
                    for (int i = 0; i < Z1LLZ.Length; i++)
                    {
                        S[i] = i * 0.005;
                    }
                    // Entries that float.Parse rejects come back as 0 from stringToFloat. A
                    // malformed sample therefore plots as a zero dip instead of aborting the
                    // display.
                    float[] z1llz_data = Array.ConvertAll<string, float>(Z1LLZ, stringToFloat);
                    float[] z1rlz_data = Array.ConvertAll<string, float>(Z1RLZ, stringToFloat);
                    float[] z1lzd_data = Array.ConvertAll<string, float>(Z1LZD, stringToFloat);
                    float[] z1rzd_data = Array.ConvertAll<string, float>(Z1RZD, stringToFloat);
                    float[] z2llz_data = Array.ConvertAll<string, float>(Z2LLZ, stringToFloat);
                    float[] z2rlz_data = Array.ConvertAll<string, float>(Z2RLZ, stringToFloat);
                    float[] z2lzd_data = Array.ConvertAll<string, float>(Z2LZD, stringToFloat);
                    float[] z2rzd_data = Array.ConvertAll<string, float>(Z2RZD, stringToFloat);
                    // The X maximum sits one step past the last sample: 400 samples give 400 *
                    // 0.005 = 2.0 while the last point is at 1.995. Both charts get the same range
                    // so their curves line up in time.
                    chart2.ChartAreas[0].AxisX.Maximum = Z1LLZ.Length * 0.005;
                    chart1.ChartAreas[0].AxisX.Maximum = Z1LLZ.Length * 0.005;

                    // MaxBrake starts at 0, so if all four fields are negative the axis still ends
                    // at 100. int.Parse throws on any field that is not an integer string, and
                    // that happens before any point is added. Each field that beats the running
                    // peak is parsed a second time when it is assigned.
                    int MaxBrake = 0;
                    if (int.Parse(detectRecord.MAXBRAKE1L) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE1L);
                    if (int.Parse(detectRecord.MAXBRAKE1R) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE1R);
                    if (int.Parse(detectRecord.MAXBRAKE2L) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE2L);
                    if (int.Parse(detectRecord.MAXBRAKE2R) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE2R);
                    // Integer division rounds down to a whole hundred, then 100 is added as
                    // headroom: 437 gives 4 * 100 + 100 = 500, and an exact 500 gives 600. Only
                    // the maximum is set here, so the minimum stays at whatever chart1 already
                    // has.
                    chart1.ChartAreas[0].AxisY.Maximum = MaxBrake / 100 * 100 + 100;

                    // The same peak search runs over the four ZH fields, and the result scales
                    // chart2 instead of chart1.
                    int MaxZH = 0;
                    if (int.Parse(detectRecord.ZH1L) > MaxZH) MaxZH = int.Parse(detectRecord.ZH1L);
                    if (int.Parse(detectRecord.ZH1R) > MaxZH) MaxZH = int.Parse(detectRecord.ZH1R);
                    if (int.Parse(detectRecord.ZH2L) > MaxZH) MaxZH = int.Parse(detectRecord.ZH2L);
                    if (int.Parse(detectRecord.ZH2R) > MaxZH) MaxZH = int.Parse(detectRecord.ZH2R);
                    // The headroom here is 200, so 1250 gives 12 * 100 + 200 = 1400. This limit
                    // comes from the record's fields, not from the samples plotted below.
                    chart2.ChartAreas[0].AxisY.Maximum = MaxZH / 100 * 100 + 200;

                    // Series names match across the two charts. chart1 receives the ZD lists and
                    // chart2 the LZ lists; in each, lfb and rfb take the Z1 left and right lists,
                    // and lbb and rbb take the Z2 ones.
                    for (int i = 0; i < Z1LLZ.Length; i++)
                    {
                        chart1.Series["lfb"].Points.AddXY(S[i], z1lzd_data[i]);
                        chart1.Series["rfb"].Points.AddXY(S[i], z1rzd_data[i]);
                        chart1.Series["lbb"].Points.AddXY(S[i], z2lzd_data[i]);
                        chart1.Series["rbb"].Points.AddXY(S[i], z2rzd_data[i]);
                        chart2.Series["lfb"].Points.AddXY(S[i], z1llz_data[i]);
                        chart2.Series["rfb"].Points.AddXY(S[i], z1rlz_data[i]);
                        chart2.Series["lbb"].Points.AddXY(S[i], z2llz_data[i]);
                        chart2.Series["rbb"].Points.AddXY(S[i], z2rlz_data[i]);
                    }
                }
                else if (processdata.JCLX == "1")
                {
                    // This branch repeats the "0" branch; the only difference is the order of the
                    // two X-axis assignments, which does not change the result.
                    string[] Z1LLZ = processdata.Z1LLZ.Split(',');
                    string[] Z1RLZ = processdata.Z1RLZ.Split(',');
                    string[] Z1LZD = processdata.Z1LZD.Split(',');
                    string[] Z1RZD = processdata.Z1RZD.Split(',');
                    string[] Z2LLZ = processdata.Z2LLZ.Split(',');
                    string[] Z2RLZ = processdata.Z2RLZ.Split(',');
                    string[] Z2LZD = processdata.Z2LZD.Split(',');
                    string[] Z2RZD = processdata.Z2RZD.Split(',');
                    double[] S = new double[Z1LLZ.Length];
                    for (int i = 0; i < Z1LLZ.Length; i++)
                    {
                        S[i] = i * 0.005;
                    }
                    float[] z1llz_data = Array.ConvertAll<string, float>(Z1LLZ, stringToFloat);
                    float[] z1rlz_data = Array.ConvertAll<string, float>(Z1RLZ, stringToFloat);
                    float[] z1lzd_data = Array.ConvertAll<string, float>(Z1LZD, stringToFloat);
                    float[] z1rzd_data = Array.ConvertAll<string, float>(Z1RZD, stringToFloat);
                    float[] z2llz_data = Array.ConvertAll<string, float>(Z2LLZ, stringToFloat);
                    float[] z2rlz_data = Array.ConvertAll<string, float>(Z2RLZ, stringToFloat);
                    float[] z2lzd_data = Array.ConvertAll<string, float>(Z2LZD, stringToFloat);
                    float[] z2rzd_data = Array.ConvertAll<string, float>(Z2RZD, stringToFloat);

                    chart1.ChartAreas[0].AxisX.Maximum = Z1LLZ.Length * 0.005;
                    chart2.ChartAreas[0].AxisX.Maximum = Z1LLZ.Length * 0.005;

                    int MaxBrake = 0;
                    if (int.Parse(detectRecord.MAXBRAKE1L) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE1L);
                    if (int.Parse(detectRecord.MAXBRAKE1R) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE1R);
                    if (int.Parse(detectRecord.MAXBRAKE2L) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE2L);
                    if (int.Parse(detectRecord.MAXBRAKE2R) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE2R);
                    chart1.ChartAreas[0].AxisY.Maximum = MaxBrake / 100 * 100 + 100;

                    int MaxZH = 0;
                    if (int.Parse(detectRecord.ZH1L) > MaxZH) MaxZH = int.Parse(detectRecord.ZH1L);
                    if (int.Parse(detectRecord.ZH1R) > MaxZH) MaxZH = int.Parse(detectRecord.ZH1R);
                    if (int.Parse(detectRecord.ZH2L) > MaxZH) MaxZH = int.Parse(detectRecord.ZH2L);
                    if (int.Parse(detectRecord.ZH2R) > MaxZH) MaxZH = int.Parse(detectRecord.ZH2R);
                    chart2.ChartAreas[0].AxisY.Maximum = MaxZH / 100 * 100 + 200;


                    for (int i = 0; i < Z1LLZ.Length; i++)
                    {
                        chart1.Series["lfb"].Points.AddXY(S[i], z1lzd_data[i]);
                        chart1.Series["rfb"].Points.AddXY(S[i], z1rzd_data[i]);
                        chart1.Series["lbb"].Points.AddXY(S[i], z2lzd_data[i]);
                        chart1.Series["rbb"].Points.AddXY(S[i], z2rzd_data[i]);
                        chart2.Series["lfb"].Points.AddXY(S[i], z1llz_data[i]);
                        chart2.Series["rfb"].Points.AddXY(S[i], z1rlz_data[i]);
                        chart2.Series["lbb"].Points.AddXY(S[i], z2llz_data[i]);
                        chart2.Series["rbb"].Points.AddXY(S[i], z2rlz_data[i]);
                    }
                }
                else if (processdata.JCLX == "2")
                {
                    // This layout reads only ZCLZD and ZCRZD. The eight Z1/Z2 lists and the detect
                    // record's peak fields go unused, so detectRecord matters only for the CLID
                    // check above.
                    string[] ZCLZD = processdata.ZCLZD.Split(',');
                    string[] ZCRZD = processdata.ZCRZD.Split(',');
                    // ZCLZD's length drives every loop in this branch, so ZCRZD needs at least as
                    // many entries.
                    double[] S = new double[ZCLZD.Length];
                    for (int i = 0; i < ZCLZD.Length; i++)
                    {
                        S[i] = i * 0.005;
                    }
                    float[] zclzd_data = Array.ConvertAll<string, float>(ZCLZD, stringToFloat);
                    float[] zcrzd_data = Array.ConvertAll<string, float>(ZCRZD, stringToFloat);

                    // Only chart1's axes are set. chart2 keeps the limits from an earlier call
                    // and, having been cleared at the top, shows no curves.
                    chart1.ChartAreas[0].AxisX.Maximum = ZCLZD.Length * 0.005;

                    // Here the peaks come from the samples themselves. Each starts at 0, so a list
                    // with only negative values leaves its peak at 0.
                    int MaxBrake = 0;
                    float maxzclzd = 0;
                    float maxzcrzd = 0;
                    for (int i = 0; i < ZCLZD.Length; i++)
                    {
                        if (zclzd_data[i] > maxzclzd)
                            maxzclzd = zclzd_data[i];
                        if (zcrzd_data[i] > maxzcrzd)
                            maxzcrzd = zcrzd_data[i];
                    }
                    // Casting to int truncates toward zero, so a peak of 499.7 becomes 499 and
                    // then an axis maximum of 4 * 100 + 100 = 500.
                    if ((int)maxzclzd > MaxBrake) MaxBrake = (int)maxzclzd;
                    if ((int)maxzcrzd > MaxBrake) MaxBrake = (int)maxzcrzd;
                    chart1.ChartAreas[0].AxisY.Maximum = MaxBrake / 100 * 100 + 100;

                    // Only lbb and rbb are filled, so lfb and rfb on chart1 stay empty after the
                    // clearing at the top.
                    for (int i = 0; i < ZCLZD.Length; i++)
                    {
                        chart1.Series["lbb"].Points.AddXY(S[i], zclzd_data[i]);
                        chart1.Series["rbb"].Points.AddXY(S[i], zcrzd_data[i]);
                    }
                }
                else if (processdata.JCLX == "3")
                {
                    // This branch runs the same statements as the "0" branch, with the same series
                    // mapping and the same axis rules.
                    string[] Z1LLZ = processdata.Z1LLZ.Split(',');
                    string[] Z1RLZ = processdata.Z1RLZ.Split(',');
                    string[] Z1LZD = processdata.Z1LZD.Split(',');
                    string[] Z1RZD = processdata.Z1RZD.Split(',');
                    string[] Z2LLZ = processdata.Z2LLZ.Split(',');
                    string[] Z2RLZ = processdata.Z2RLZ.Split(',');
                    string[] Z2LZD = processdata.Z2LZD.Split(',');
                    string[] Z2RZD = processdata.Z2RZD.Split(',');
                    double[] S = new double[Z1LLZ.Length];
                    for (int i = 0; i < Z1LLZ.Length; i++)
                    {
                        S[i] = i * 0.005;
                    }
                    float[] z1llz_data = Array.ConvertAll<string, float>(Z1LLZ, stringToFloat);
                    float[] z1rlz_data = Array.ConvertAll<string, float>(Z1RLZ, stringToFloat);
                    float[] z1lzd_data = Array.ConvertAll<string, float>(Z1LZD, stringToFloat);
                    float[] z1rzd_data = Array.ConvertAll<string, float>(Z1RZD, stringToFloat);
                    float[] z2llz_data = Array.ConvertAll<string, float>(Z2LLZ, stringToFloat);
                    float[] z2rlz_data = Array.ConvertAll<string, float>(Z2RLZ, stringToFloat);
                    float[] z2lzd_data = Array.ConvertAll<string, float>(Z2LZD, stringToFloat);
                    float[] z2rzd_data = Array.ConvertAll<string, float>(Z2RZD, stringToFloat);

                    chart1.ChartAreas[0].AxisX.Maximum = Z1LLZ.Length * 0.005;
                    chart2.ChartAreas[0].AxisX.Maximum = Z1LLZ.Length * 0.005;

                    int MaxBrake = 0;
                    if (int.Parse(detectRecord.MAXBRAKE1L) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE1L);
                    if (int.Parse(detectRecord.MAXBRAKE1R) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE1R);
                    if (int.Parse(detectRecord.MAXBRAKE2L) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE2L);
                    if (int.Parse(detectRecord.MAXBRAKE2R) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE2R);
                    chart1.ChartAreas[0].AxisY.Maximum = MaxBrake / 100 * 100 + 100;

                    int MaxZH = 0;
                    if (int.Parse(detectRecord.ZH1L) > MaxZH) MaxZH = int.Parse(detectRecord.ZH1L);
                    if (int.Parse(detectRecord.ZH1R) > MaxZH) MaxZH = int.Parse(detectRecord.ZH1R);
                    if (int.Parse(detectRecord.ZH2L) > MaxZH) MaxZH = int.Parse(detectRecord.ZH2L);
                    if (int.Parse(detectRecord.ZH2R) > MaxZH) MaxZH = int.Parse(detectRecord.ZH2R); 
                    chart2.ChartAreas[0].AxisY.Maximum = MaxZH / 100 * 100 + 200;

                    for (int i = 0; i < Z1LLZ.Length; i++)
                    {
                        chart1.Series["lfb"].Points.AddXY(S[i], z1lzd_data[i]);
                        chart1.Series["rfb"].Points.AddXY(S[i], z1rzd_data[i]);
                        chart1.Series["lbb"].Points.AddXY(S[i], z2lzd_data[i]);
                        chart1.Series["rbb"].Points.AddXY(S[i], z2rzd_data[i]);
                        chart2.Series["lfb"].Points.AddXY(S[i], z1llz_data[i]);
                        chart2.Series["rfb"].Points.AddXY(S[i], z1rlz_data[i]);
                        chart2.Series["lbb"].Points.AddXY(S[i], z2llz_data[i]);
                        chart2.Series["rbb"].Points.AddXY(S[i], z2rlz_data[i]);
                    }
                }
                else if (processdata.JCLX == "4")
                {
                    // This branch is again identical to the "0" branch; it reads all eight lists
                    // and the eight peak fields of the detect record.
                    string[] Z1LLZ = processdata.Z1LLZ.Split(',');
                    string[] Z1RLZ = processdata.Z1RLZ.Split(',');
                    string[] Z1LZD = processdata.Z1LZD.Split(',');
                    string[] Z1RZD = processdata.Z1RZD.Split(',');
                    string[] Z2LLZ = processdata.Z2LLZ.Split(',');
                    string[] Z2RLZ = processdata.Z2RLZ.Split(',');
                    string[] Z2LZD = processdata.Z2LZD.Split(',');
                    string[] Z2RZD = processdata.Z2RZD.Split(',');
                    double[] S = new double[Z1LLZ.Length];
                    for (int i = 0; i < Z1LLZ.Length; i++)
                    {
                        S[i] = i * 0.005;
                    }
                    float[] z1llz_data = Array.ConvertAll<string, float>(Z1LLZ, stringToFloat);
                    float[] z1rlz_data = Array.ConvertAll<string, float>(Z1RLZ, stringToFloat);
                    float[] z1lzd_data = Array.ConvertAll<string, float>(Z1LZD, stringToFloat);
                    float[] z1rzd_data = Array.ConvertAll<string, float>(Z1RZD, stringToFloat);
                    float[] z2llz_data = Array.ConvertAll<string, float>(Z2LLZ, stringToFloat);
                    float[] z2rlz_data = Array.ConvertAll<string, float>(Z2RLZ, stringToFloat);
                    float[] z2lzd_data = Array.ConvertAll<string, float>(Z2LZD, stringToFloat);
                    float[] z2rzd_data = Array.ConvertAll<string, float>(Z2RZD, stringToFloat);

                    chart1.ChartAreas[0].AxisX.Maximum = Z1LLZ.Length * 0.005;
                    chart2.ChartAreas[0].AxisX.Maximum = Z1LLZ.Length * 0.005;

                    int MaxBrake = 0;
                    if (int.Parse(detectRecord.MAXBRAKE1L) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE1L);
                    if (int.Parse(detectRecord.MAXBRAKE1R) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE1R);
                    if (int.Parse(detectRecord.MAXBRAKE2L) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE2L);
                    if (int.Parse(detectRecord.MAXBRAKE2R) > MaxBrake) MaxBrake = int.Parse(detectRecord.MAXBRAKE2R);
                    chart1.ChartAreas[0].AxisY.Maximum = MaxBrake / 100 * 100 + 100;

                    int MaxZH = 0;
                    if (int.Parse(detectRecord.ZH1L) > MaxZH) MaxZH = int.Parse(detectRecord.ZH1L);
                    if (int.Parse(detectRecord.ZH1R) > MaxZH) MaxZH = int.Parse(detectRecord.ZH1R);
                    if (int.Parse(detectRecord.ZH2L) > MaxZH) MaxZH = int.Parse(detectRecord.ZH2L);
                    if (int.Parse(detectRecord.ZH2R) > MaxZH) MaxZH = int.Parse(detectRecord.ZH2R);
                    chart2.ChartAreas[0].AxisY.Maximum = MaxZH / 100 * 100 + 200;

                    for (int i = 0; i < Z1LLZ.Length; i++)
                    {
                        chart1.Series["lfb"].Points.AddXY(S[i], z1lzd_data[i]);
                        chart1.Series["rfb"].Points.AddXY(S[i], z1rzd_data[i]);
                        chart1.Series["lbb"].Points.AddXY(S[i], z2lzd_data[i]);
                        chart1.Series["rbb"].Points.AddXY(S[i], z2rzd_data[i]);
                        chart2.Series["lfb"].Points.AddXY(S[i], z1llz_data[i]);
                        chart2.Series["rfb"].Points.AddXY(S[i], z1rlz_data[i]);
                        chart2.Series["lbb"].Points.AddXY(S[i], z2llz_data[i]);
                        chart2.Series["rbb"].Points.AddXY(S[i], z2rlz_data[i]);
                    }
                }

                

            }
        }
        /// <summary>
        /// Parses to float, using the current culture's number format. It is passed as the
        /// converter to Array.ConvertAll, so it must accept a single string and return a float.
        /// </summary>
        public float stringToFloat(string s)
        {
            // Any exception float.Parse raises is swallowed and returned as 0. That includes null,
            // an empty entry, or text the current culture does not read as a number, so on the
            // chart a real 0 and a bad entry look the same.
            try
            {
                return float.Parse(s);
            }
            catch
            {
                return 0;
            }
        }
    }
}
