namespace PBTEST
{
    partial class 数据查询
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
            this.dateTimePickerFrom = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.dateTimePickerTo = new System.Windows.Forms.DateTimePicker();
            this.buttonQuery = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.Location = new System.Drawing.Point(10, 50);
            this.dataGridView1.Size = new System.Drawing.Size(880, 430);
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Name = "dataGridView1";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(10, 16);
            this.label1.AutoSize = true;
            this.label1.Text = "车牌号码";
            this.label1.Name = "label1";
            // 
            // textBoxCLHP
            // 
            this.textBoxCLHP.Location = new System.Drawing.Point(80, 12);
            this.textBoxCLHP.Size = new System.Drawing.Size(130, 21);
            this.textBoxCLHP.Name = "textBoxCLHP";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(230, 16);
            this.label2.AutoSize = true;
            this.label2.Text = "检测日期";
            this.label2.Name = "label2";
            // 
            // dateTimePickerFrom
            // 
            this.dateTimePickerFrom.Location = new System.Drawing.Point(300, 12);
            this.dateTimePickerFrom.Size = new System.Drawing.Size(130, 21);
            this.dateTimePickerFrom.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFrom.Name = "dateTimePickerFrom";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(440, 16);
            this.label3.AutoSize = true;
            this.label3.Text = "至";
            this.label3.Name = "label3";
            // 
            // dateTimePickerTo
            // 
            this.dateTimePickerTo.Location = new System.Drawing.Point(470, 12);
            this.dateTimePickerTo.Size = new System.Drawing.Size(130, 21);
            this.dateTimePickerTo.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerTo.Name = "dateTimePickerTo";
            // 
            // buttonQuery
            // 
            this.buttonQuery.Location = new System.Drawing.Point(690, 8);
            this.buttonQuery.Size = new System.Drawing.Size(90, 32);
            this.buttonQuery.Text = "查询";
            this.buttonQuery.Click += new System.EventHandler(this.buttonQuery_Click);
            this.buttonQuery.Name = "buttonQuery";
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(800, 8);
            this.buttonClose.Size = new System.Drawing.Size(90, 32);
            this.buttonClose.Text = "关闭";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            this.buttonClose.Name = "buttonClose";
            // 
            // 数据查询
            // 
            this.ClientSize = new System.Drawing.Size(900, 490);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxCLHP);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.dateTimePickerFrom);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dateTimePickerTo);
            this.Controls.Add(this.buttonQuery);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "数据查询";
            this.Text = "数据查询";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxCLHP;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.DateTimePicker dateTimePickerFrom;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dateTimePickerTo;
        private System.Windows.Forms.Button buttonQuery;
        private System.Windows.Forms.Button buttonClose;
    }
}
