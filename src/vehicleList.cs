/*
 * Lists the vehicles waiting to be tested and lets the operator add or remove them. Every change
 * goes through mainForm.vcmlogin, and the grid is then reloaded in full from getAllCarWait().
 */
using System;
using System.Windows.Forms;
using SYS_MODEL;

namespace PBTEST
{
    public partial class vehicleList : Form
    {
        public vehicleList()
        {
            InitializeComponent();
        }

        private void vehicleList_Load(object sender, EventArgs e)
        {
            // Index 1 is preselected, so the combo box needs at least two entries. buttonAdd_Click
            // later takes its plate-type code from the first two characters of this text.
            comboBoxHPZL.SelectedIndex = 1;
            initList();
        }

        private void initList()
        {
            dataGridView1.DataSource = mainForm.vcmlogin.getAllCarWait();
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (textBoxCLHP.Text.Trim() == "")
            {
                MessageBox.Show("请输入车牌号码");
                return;
            }
            carWaitModel car = new carWaitModel();
            // The ID is the current time down to milliseconds, a 17-digit string.
            car.CLID = DateTime.Now.ToString("yyyyMMddHHmmssfff");
            car.CLHP = textBoxCLHP.Text.Trim();
            // An entry whose text is shorter than two characters makes Substring throw.
            car.HPZL = comboBoxHPZL.Text.Substring(0, 2);
            car.CLLX = textBoxCLLX.Text;
            car.ZBZL = textBoxZBZL.Text;
            car.ZZL = textBoxZZL.Text;
            car.DLSJ = DateTime.Now;
            mainForm.vcmlogin.saveCarWait(car);
            initList();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            // Each selected row is deleted by its plate number and plate type, read from grid
            // columns named CLHP and HPZL in the bound data.
            foreach (DataGridViewRow r in dataGridView1.SelectedRows)
                mainForm.vcmlogin.deleteCarAtWaitbyPlate(r.Cells["CLHP"].Value.ToString(), r.Cells["HPZL"].Value.ToString());
            initList();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
