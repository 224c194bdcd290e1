/*
 * Calibration window for eight force channels. It shows raw values from mainForm.fpgacontrol, the
 * zero and coefficient from the static arrays mainForm.CHZERO and CHXS, and the force they
 * produce, refreshed by a 200 ms timer. The zero and calibrate buttons change those shared arrays
 * at once, so a change is live in mainForm before Save. Save writes the values to the config file
 * and only then replaces mainForm.forcexsdata.
 */
using System;
using System.Windows.Forms;

namespace PBTEST
{
    public partial class dermacate : Form
    {
        public dermacate()
        {
            InitializeComponent();
        }

        private void dermacate_Load(object sender, EventArgs e)
        {
            showValues();
        }

        private int raw(int i)
        {
            // Reads 0 while no fpgacontrol exists, so zeroing at that point stores 0.
            return mainForm.fpgacontrol == null ? 0 : mainForm.fpgacontrol.CHADBUF[i];
        }

        private void showValues()
        {
            for (int i = 0; i < 8; i++)
            {
                labelRaw[i].Text = raw(i).ToString();
                labelZero[i].Text = mainForm.CHZERO[i].ToString();
                labelXs[i].Text = mainForm.CHXS[i].ToString("0.######");
                // Force = coefficient × (raw − zero), truncated toward zero; e.g. 0.5 × (1200 −
                // 200) = 500.
                labelForce[i].Text = ((int)(mainForm.CHXS[i] * (raw(i) - mainForm.CHZERO[i]))).ToString();
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            showValues();
        }

        private void buttonZero_Click(object sender, EventArgs e)
        {
            // Tag holds the channel index 0–7, set when the buttons were created.
            int i = (int)((Button)sender).Tag;
            mainForm.CHZERO[i] = raw(i);
            showValues();
        }

        /// <summary>
        /// 系数 = 载荷 / (原始值 - 零点)；原始值等于零点或载荷不是数字时不改动，返回false
        /// </summary>
        private bool calibrate(int i)
        {
            double load;
            int d = raw(i) - mainForm.CHZERO[i];
            if (d == 0 || !double.TryParse(textBoxLoad[i].Text, out load)) return false;
            // Example: raw 1200, zero 200 and load 500 give 500 / 1000 = 0.5; the load text is
            // parsed with the current culture.
            mainForm.CHXS[i] = load / d;
            return true;
        }

        private void buttonCal_Click(object sender, EventArgs e)
        {
            if (!calibrate((int)((Button)sender).Tag))
                MessageBox.Show("原始值等于零点或载荷不是数字，无法标定");
            showValues();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The current array values are copied into f, which becomes the new forcexsdata only
            // if the write succeeds.
            double[] x = mainForm.CHXS;
            int[] z = mainForm.CHZERO;
            configIni.forceXsData f = new configIni.forceXsData();
            f.Chanel1xs = x[0]; f.Chanel1zero = z[0];
            f.Chanel2xs = x[1]; f.Chanel2zero = z[1];
            f.Chanel3xs = x[2]; f.Chanel3zero = z[2];
            f.Chanel4xs = x[3]; f.Chanel4zero = z[3];
            f.Chanel5xs = x[4]; f.Chanel5zero = z[4];
            f.Chanel6xs = x[5]; f.Chanel6zero = z[5];
            f.Chanel7xs = x[6]; f.Chanel7zero = z[6];
            f.Chanel8xs = x[7]; f.Chanel8zero = z[7];
            if (mainForm.systemSettingControl.saveForceConfigIni(f))
            {
                mainForm.forcexsdata = f;
                MessageBox.Show("保存成功");
            }
            else
                MessageBox.Show("保存失败");
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
