namespace PBTEST
{
    partial class dermacate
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
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // 表头和8个通道行：原始值、零点、系数、力值、标定载荷、零点/标定按钮
            // 
            System.Windows.Forms.Label newLabel(int x, int y, string text)
            {
                System.Windows.Forms.Label l = new System.Windows.Forms.Label();
                l.Location = new System.Drawing.Point(x, y);
                l.Size = new System.Drawing.Size(85, 20);
                l.Text = text;
                this.Controls.Add(l);
                return l;
            }
            void newButton(int x, int y, string text, int tag, System.EventHandler click)
            {
                System.Windows.Forms.Button b = new System.Windows.Forms.Button();
                b.Location = new System.Drawing.Point(x, y);
                b.Size = new System.Drawing.Size(80, 28);
                b.Text = text;
                b.Tag = tag;
                b.Click += click;
                this.Controls.Add(b);
            }
            string[] heads = { "通道", "原始值", "零点", "系数", "力值", "标定载荷" };
            for (int j = 0; j < heads.Length; j++)
                newLabel(10 + j * 95, 15, heads[j]);
            for (int i = 0; i < 8; i++)
            {
                int y = 45 + i * 40;
                newLabel(10, y + 4, "通道" + (i + 1));
                this.labelRaw[i] = newLabel(105, y + 4, "");
                this.labelZero[i] = newLabel(200, y + 4, "");
                this.labelXs[i] = newLabel(295, y + 4, "");
                this.labelForce[i] = newLabel(390, y + 4, "");
                this.textBoxLoad[i] = new System.Windows.Forms.TextBox();
                this.textBoxLoad[i].Location = new System.Drawing.Point(485, y);
                this.textBoxLoad[i].Size = new System.Drawing.Size(80, 21);
                this.Controls.Add(this.textBoxLoad[i]);
                newButton(580, y - 3, "零点", i, this.buttonZero_Click);
                newButton(670, y - 3, "标定", i, this.buttonCal_Click);
            }
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // buttonSave
            // 
            this.buttonSave.Location = new System.Drawing.Point(560, 375);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(90, 32);
            this.buttonSave.Text = "保存";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(660, 375);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(90, 32);
            this.buttonClose.Text = "关闭";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // dermacate
            // 
            this.ClientSize = new System.Drawing.Size(760, 420);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "dermacate";
            this.Text = "标定";
            this.Load += new System.EventHandler(this.dermacate_Load);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label[] labelRaw = new System.Windows.Forms.Label[8];
        private System.Windows.Forms.Label[] labelZero = new System.Windows.Forms.Label[8];
        private System.Windows.Forms.Label[] labelXs = new System.Windows.Forms.Label[8];
        private System.Windows.Forms.Label[] labelForce = new System.Windows.Forms.Label[8];
        private System.Windows.Forms.TextBox[] textBoxLoad = new System.Windows.Forms.TextBox[8];
    }
}
