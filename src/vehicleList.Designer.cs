namespace PBTEST
{
    partial class vehicleList
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxCLHP = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.comboBoxHPZL = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxCLLX = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.textBoxZBZL = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxZZL = new System.Windows.Forms.TextBox();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(10, 10);
            this.dataGridView1.Size = new System.Drawing.Size(780, 330);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Name = "dataGridView1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 359);
            this.label1.AutoSize = true;
            this.label1.Text = "车牌号码";
            this.label1.Name = "label1";
            // 
            // textBoxCLHP
            // 
            this.textBoxCLHP.Location = new System.Drawing.Point(80, 355);
            this.textBoxCLHP.Size = new System.Drawing.Size(150, 21);
            this.textBoxCLHP.Name = "textBoxCLHP";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(260, 359);
            this.label2.AutoSize = true;
            this.label2.Text = "号牌种类";
            this.label2.Name = "label2";
            // 
            // comboBoxHPZL
            // 
            this.comboBoxHPZL.Location = new System.Drawing.Point(330, 355);
            this.comboBoxHPZL.Size = new System.Drawing.Size(150, 20);
            this.comboBoxHPZL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxHPZL.Items.AddRange(new object[] { "01 大型汽车", "02 小型汽车", "15 挂车", "16 教练汽车" });
            this.comboBoxHPZL.Name = "comboBoxHPZL";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(510, 359);
            this.label3.AutoSize = true;
            this.label3.Text = "车辆类型";
            this.label3.Name = "label3";
            // 
            // textBoxCLLX
            // 
            this.textBoxCLLX.Location = new System.Drawing.Point(580, 355);
            this.textBoxCLLX.Size = new System.Drawing.Size(150, 21);
            this.textBoxCLLX.Name = "textBoxCLLX";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(10, 399);
            this.label4.AutoSize = true;
            this.label4.Text = "整备质量";
            this.label4.Name = "label4";
            // 
            // textBoxZBZL
            // 
            this.textBoxZBZL.Location = new System.Drawing.Point(80, 395);
            this.textBoxZBZL.Size = new System.Drawing.Size(150, 21);
            this.textBoxZBZL.Name = "textBoxZBZL";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(260, 399);
            this.label5.AutoSize = true;
            this.label5.Text = "总质量";
            this.label5.Name = "label5";
            // 
            // textBoxZZL
            // 
            this.textBoxZZL.Location = new System.Drawing.Point(330, 395);
            this.textBoxZZL.Size = new System.Drawing.Size(150, 21);
            this.textBoxZZL.Name = "textBoxZZL";
            // 
            // buttonAdd
            // 
            this.buttonAdd.Location = new System.Drawing.Point(480, 440);
            this.buttonAdd.Size = new System.Drawing.Size(90, 32);
            this.buttonAdd.Text = "登记";
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            this.buttonAdd.Name = "buttonAdd";
            // 
            // buttonDelete
            // 
            this.buttonDelete.Location = new System.Drawing.Point(590, 440);
            this.buttonDelete.Size = new System.Drawing.Size(90, 32);
            this.buttonDelete.Text = "删除";
            this.buttonDelete.Click += new System.EventHandler(this.buttonDelete_Click);
            this.buttonDelete.Name = "buttonDelete";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(700, 440);
            this.buttonClose.Size = new System.Drawing.Size(90, 32);
            this.buttonClose.Text = "关闭";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.Name = "buttonClose";
            // 
            // vehicleList
            // 
            this.ClientSize = new System.Drawing.Size(800, 485);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCLHP);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.comboBoxHPZL);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxCLLX);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxZBZL);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxZZL);
            this.Controls.Add(this.buttonAdd);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "vehicleList";
            this.Text = "待检车辆";
            this.Load += new System.EventHandler(this.vehicleList_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxCLHP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox comboBoxHPZL;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxCLLX;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxZBZL;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxZZL;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Button buttonClose;
    }
}
