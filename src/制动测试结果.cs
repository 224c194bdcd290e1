/*
 * Shows a brake test without the parking-brake line. It uses the same two-chart layout and static
 * helpers as 测试结果, and both display methods read mainForm.brakeprocessdatamodel and
 * mainForm.brakemodel at the moment they are called.
 */
using System;
using System.Windows.Forms;
using SYS_MODEL;

namespace PBTEST
{
    public partial class 制动测试结果 : Form
    {
        public 制动测试结果()
        {
            InitializeComponent();
        }

        public void displayChart()
        {
            processData p = mainForm.brakeprocessdatamodel;
            测试结果.plot(chart1, p.Z1LZD, p.Z1RZD, p.Z2LZD, p.Z2RZD);
            测试结果.plot(chart2, p.Z1LLZ, p.Z1RLZ, p.Z2LLZ, p.Z2RLZ);
        }

        public void displayResult()
        {
            recordModel m = mainForm.brakemodel;
            labelResult.Text = 测试结果.head(m) + 测试结果.axles(m)
                + "整车：轮荷 " + m.TOTALZH + "  制动力 " + m.TOTALMAXBRAKE + "  制动率(%) " + m.TOTALBRAKERATE + "  " + m.TOTALPD;
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
