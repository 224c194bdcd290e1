/*
 * Queries test records by plate number and date range through mainForm.vcmlogin and shows them in
 * a read-only grid.
 */
using System;
using System.Windows.Forms;

namespace PBTEST
{
    public partial class 数据查询 : Form
    {
        public 数据查询()
        {
            InitializeComponent();
        }

        private void buttonQuery_Click(object sender, EventArgs e)
        {
            // The end date is stretched to its last tick, so picking one day covers 00:00:00
            // through 23:59:59.9999999.
            dataGridView1.DataSource = mainForm.vcmlogin.getCarDetectList(textBoxCLHP.Text.Trim(), dateTimePickerFrom.Value.Date, dateTimePickerTo.Value.Date.AddDays(1).AddTicks(-1));
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
