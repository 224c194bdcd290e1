/*
 * Shows a parking-brake test. The left and right force curves from
 * mainForm.handbrakeprocessdatamodel go into a two-series chart, and the record from
 * mainForm.handbrakemodel is written as text using 测试结果's helpers.
 */
using System;
using System.Windows.Forms;
using SYS_MODEL;

namespace PBTEST
{
    public partial class 驻车测试结果 : Form
    {
        public 驻车测试结果()
        {
            InitializeComponent();
        }

        public void displayChart()
        {
            processData p = mainForm.handbrakeprocessdatamodel;
            // The curves fill the series in order, left then right, as created by initChart.
            测试结果.plot(chart1, p.ZCLZD, p.ZCRZD);
        }

        public void displayResult()
        {
            recordModel m = mainForm.handbrakemodel;
            labelResult.Text = 测试结果.head(m) + "驻车制动力：左 " + m.LEFTHANDBRAKE + "  右 " + m.RIGHTHANDBRAKE
                + "\n驻车力合计：" + m.HANDBRAKE + "\n驻车率(%)：" + m.HANDBRAKERATE + "  " + m.HANDBRAKEPD;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
