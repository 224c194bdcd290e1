/*
 * Shows the full test result: displayChart plots brake force and wheel load for two axles from
 * mainForm.processdatamodel, and displayResult writes the record from mainForm.cardetectedmodel,
 * including the parking brake, as text. The static helpers initChart, plot, head and axles are
 * shared with the other two result forms, so changing them changes all three. Charts must go
 * through initChart first, because plot writes into series by index and into the first chart area.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using SYS_MODEL;

namespace PBTEST
{
    public partial class 测试结果 : Form
    {
        public 测试结果()
        {
            InitializeComponent();
        }

        public void displayChart()
        {
            processData p = mainForm.processdatamodel;
            plot(chart1, p.Z1LZD, p.Z1RZD, p.Z2LZD, p.Z2RZD);
            plot(chart2, p.Z1LLZ, p.Z1RLZ, p.Z2LLZ, p.Z2RLZ);
        }

        public void displayResult()
        {
            recordModel m = mainForm.cardetectedmodel;
            labelResult.Text = head(m) + axles(m)
                + "整车：轮荷 " + m.TOTALZH + "  制动力 " + m.TOTALMAXBRAKE + "  制动率(%) " + m.TOTALBRAKERATE + "  " + m.TOTALPD + "\n\n"
                + "驻车：驻车力 " + m.HANDBRAKE + "  驻车率(%) " + m.HANDBRAKERATE + "  " + m.HANDBRAKEPD;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// 三个结果窗体共用：建图表区和曲线
        /// </summary>
        internal static void initChart(Chart chart, string title, params string[] names)
        {
            // There is one colour per series, so at most four names can be passed.
            Color[] colors = { Color.Red, Color.Blue, Color.Green, Color.Orange };
            ChartArea area = new ChartArea();
            // Each series is bound to this area by the name "ChartArea1", so the two names must
            // match.
            area.Name = "ChartArea1";
            area.AxisX.Title = "时间(s)";
            area.AxisY.Title = title;
            chart.ChartAreas.Add(area);
            for (int i = 0; i < names.Length; i++)
            {
                Series s = new Series();
                s.Name = names[i];
                s.ChartArea = "ChartArea1";
                s.ChartType = SeriesChartType.Line;
                s.Color = colors[i];
                chart.Series.Add(s);
            }
        }

        /// <summary>
        /// 每条曲线按顺序画入chart的第k条Series，x = 序号×0.005 s，y轴上限取数据最大值取整百再加100
        /// </summary>
        internal static void plot(Chart chart, params string[] data)
        {
            int n = 0;
            float max = 0;
            for (int k = 0; k < data.Length; k++)
            {
                // A null curve counts as empty, and empty entries from doubled commas are skipped.
                string[] v = (data[k] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                chart.Series[k].Points.Clear();
                for (int i = 0; i < v.Length; i++)
                {
                    float y;
                    // The TryParse result is not checked, so an unparsable value is plotted as 0.
                    float.TryParse(v[i], out y);
                    // Samples are 0.005 s apart, 200 per second; for example, sample 400 sits at 2
                    // s.
                    chart.Series[k].Points.AddXY(i * 0.005, y);
                    if (y > max) max = y;
                }
                // n tracks the longest curve, so the x axis spans every curve; 1200 samples give 6
                // s.
                if (v.Length > n) n = v.Length;
            }
            chart.ChartAreas[0].AxisX.Maximum = n * 0.005;
            // This rounds down to hundreds and adds 100: a max of 1234.5 gives 1200 + 100 = 1300,
            // and all-empty data gives 100. Because max starts at 0, negative values never lower
            // the top.
            chart.ChartAreas[0].AxisY.Maximum = (int)max / 100 * 100 + 100;
        }

        internal static string head(recordModel m)
        {
            // Each field is on its own line, and the block ends with a blank line so that the axle
            // text follows it.
            return "车牌号码：" + m.CLHP + "\n号牌种类：" + m.HPZL + "\n流水号：" + m.LSH + "\n检测时间：" + m.JCSJ.ToString("yyyy-MM-dd HH:mm:ss") + "\n\n";
        }

        internal static string axles(recordModel m)
        {
            // Each value pair is left / right for the same axle.
            return "一轴：轮荷 " + m.ZH1L + " / " + m.ZH1R + "\n  制动力 " + m.MAXBRAKE1L + " / " + m.MAXBRAKE1R + "  差值 " + m.MAXDIV1L + " / " + m.MAXDIV1R
                + "\n  制动率(%) " + m.BRAKERATE1 + "  不平衡率(%) " + m.UNSTABLERATE1 + "  " + m.Z1PD + "\n\n"
                + "二轴：轮荷 " + m.ZH2L + " / " + m.ZH2R + "\n  制动力 " + m.MAXBRAKE2L + " / " + m.MAXBRAKE2R + "  差值 " + m.MAXDIV2L + " / " + m.MAXDIV2R
                + "\n  制动率(%) " + m.BRAKERATE2 + "  不平衡率(%) " + m.UNSTABLERATE2 + "  " + m.Z2PD + "\n\n";
        }
    }
}
