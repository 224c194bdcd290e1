namespace PBTEST
{
    partial class settings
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(settings));
            this.panel1 = new System.Windows.Forms.Panel();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.comboBoxRHB = new System.Windows.Forms.ComboBox();
            this.comboBoxLHB = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBoxRBB = new System.Windows.Forms.ComboBox();
            this.comboBoxLBB = new System.Windows.Forms.ComboBox();
            this.comboBoxRFB = new System.Windows.Forms.ComboBox();
            this.comboBoxLFB = new System.Windows.Forms.ComboBox();
            this.comboBoxRBW = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.comboBoxLBW = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.comboBoxRFW = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBoxLFW = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBoxGD2 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBoxGD1 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonENABLEAUTOZERO = new System.Windows.Forms.RadioButton();
            this.radioButtonDISABLEAUTOZERO = new System.Windows.Forms.RadioButton();
            this.label26 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.checkBoxPRINTREPORT = new System.Windows.Forms.CheckBox();
            this.checkBoxDISPLAYCHART = new System.Windows.Forms.CheckBox();
            this.checkBoxDISPLAYRESULT = new System.Windows.Forms.CheckBox();
            this.checkBoxAUTORECRUIT = new System.Windows.Forms.CheckBox();
            this.checkBoxAUTOSTART = new System.Windows.Forms.CheckBox();
            this.label14 = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.radioButtonLOCAL = new System.Windows.Forms.RadioButton();
            this.radioButtonNET = new System.Windows.Forms.RadioButton();
            this.label15 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.comboBoxLEDXH = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.checkBoxLED = new System.Windows.Forms.CheckBox();
            this.comboBoxLEDSTOPBITS = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.comboBoxLEDCHECKBITS = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.comboBoxLEDDATABITS = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.comboBoxLEDBAUDRATE = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.comboBoxLEDCOM = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.textBoxRBWPDZ = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxLBWPDZ = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.textBoxRFWPDZ = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.textBoxLFWPDZ = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.comboBoxPRINTERNAME = new System.Windows.Forms.ComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.panel8 = new System.Windows.Forms.Panel();
            this.radioButtonGDHIGHEFFECTIVE = new System.Windows.Forms.RadioButton();
            this.radioButtonGDLOWEFFECTIVE = new System.Windows.Forms.RadioButton();
            this.label30 = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCANCEL = new System.Windows.Forms.Button();
            this.buttonDEFAULT = new System.Windows.Forms.Button();
            this.panel9 = new System.Windows.Forms.Panel();
            this.panel10 = new System.Windows.Forms.Panel();
            this.comboBoxMCUCHECKBITS = new System.Windows.Forms.ComboBox();
            this.label31 = new System.Windows.Forms.Label();
            this.comboBoxMCUBAUDRATE = new System.Windows.Forms.ComboBox();
            this.label33 = new System.Windows.Forms.Label();
            this.comboBoxMCUCOM = new System.Windows.Forms.ComboBox();
            this.label34 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.comboBoxFPGACHECKRATES = new System.Windows.Forms.ComboBox();
            this.label36 = new System.Windows.Forms.Label();
            this.comboBoxFPGABAUDRATE = new System.Windows.Forms.ComboBox();
            this.label38 = new System.Windows.Forms.Label();
            this.comboBoxFPGACOM = new System.Windows.Forms.ComboBox();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label37 = new System.Windows.Forms.Label();
            this.textBoxServerPort = new System.Windows.Forms.TextBox();
            this.textBoxServerIP = new System.Windows.Forms.TextBox();
            this.label32 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.comboBoxBoardLx = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.comboBoxPBCHECKBIT = new System.Windows.Forms.ComboBox();
            this.label41 = new System.Windows.Forms.Label();
            this.comboBoxPBBAUDRATE = new System.Windows.Forms.ComboBox();
            this.label42 = new System.Windows.Forms.Label();
            this.comboBoxPBCOM = new System.Windows.Forms.ComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panel6.SuspendLayout();
            this.panel7.SuspendLayout();
            this.panel8.SuspendLayout();
            this.panel9.SuspendLayout();
            this.panel10.SuspendLayout();
            this.panel11.SuspendLayout();
            this.panel12.SuspendLayout();
            this.panel13.SuspendLayout();
            this.panel14.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.comboBoxRHB);
            this.panel1.Controls.Add(this.comboBoxLHB);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.comboBoxRBB);
            this.panel1.Controls.Add(this.comboBoxLBB);
            this.panel1.Controls.Add(this.comboBoxRFB);
            this.panel1.Controls.Add(this.comboBoxLFB);
            this.panel1.Controls.Add(this.comboBoxRBW);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.comboBoxLBW);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.comboBoxRFW);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.comboBoxLFW);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.comboBoxGD2);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.comboBoxGD1);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(6, 6);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(302, 406);
            this.panel1.TabIndex = 0;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.ForeColor = System.Drawing.Color.White;
            this.label12.Location = new System.Drawing.Point(14, 367);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(128, 16);
            this.label12.TabIndex = 28;
            this.label12.Text = "右驻车制动通道:";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.ForeColor = System.Drawing.Color.White;
            this.label13.Location = new System.Drawing.Point(14, 337);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(128, 16);
            this.label13.TabIndex = 27;
            this.label13.Text = "左驻车制动通道:";
            // 
            // comboBoxRHB
            // 
            this.comboBoxRHB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRHB.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxRHB.FormattingEnabled = true;
            this.comboBoxRHB.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxRHB.Location = new System.Drawing.Point(184, 364);
            this.comboBoxRHB.Name = "comboBoxRHB";
            this.comboBoxRHB.Size = new System.Drawing.Size(100, 24);
            this.comboBoxRHB.TabIndex = 26;
            // 
            // comboBoxLHB
            // 
            this.comboBoxLHB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLHB.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLHB.FormattingEnabled = true;
            this.comboBoxLHB.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxLHB.Location = new System.Drawing.Point(184, 334);
            this.comboBoxLHB.Name = "comboBoxLHB";
            this.comboBoxLHB.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLHB.TabIndex = 25;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.ForeColor = System.Drawing.Color.White;
            this.label8.Location = new System.Drawing.Point(14, 306);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(128, 16);
            this.label8.TabIndex = 24;
            this.label8.Text = "后右制动力通道:";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.ForeColor = System.Drawing.Color.White;
            this.label9.Location = new System.Drawing.Point(14, 276);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(128, 16);
            this.label9.TabIndex = 23;
            this.label9.Text = "后左制动力通道:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.ForeColor = System.Drawing.Color.White;
            this.label10.Location = new System.Drawing.Point(14, 246);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(128, 16);
            this.label10.TabIndex = 22;
            this.label10.Text = "前右制动力通道:";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.ForeColor = System.Drawing.Color.White;
            this.label11.Location = new System.Drawing.Point(14, 216);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(128, 16);
            this.label11.TabIndex = 21;
            this.label11.Text = "前左制动力通道:";
            // 
            // comboBoxRBB
            // 
            this.comboBoxRBB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRBB.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxRBB.FormattingEnabled = true;
            this.comboBoxRBB.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxRBB.Location = new System.Drawing.Point(184, 303);
            this.comboBoxRBB.Name = "comboBoxRBB";
            this.comboBoxRBB.Size = new System.Drawing.Size(100, 24);
            this.comboBoxRBB.TabIndex = 20;
            // 
            // comboBoxLBB
            // 
            this.comboBoxLBB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLBB.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLBB.FormattingEnabled = true;
            this.comboBoxLBB.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxLBB.Location = new System.Drawing.Point(184, 273);
            this.comboBoxLBB.Name = "comboBoxLBB";
            this.comboBoxLBB.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLBB.TabIndex = 18;
            // 
            // comboBoxRFB
            // 
            this.comboBoxRFB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRFB.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxRFB.FormattingEnabled = true;
            this.comboBoxRFB.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxRFB.Location = new System.Drawing.Point(184, 243);
            this.comboBoxRFB.Name = "comboBoxRFB";
            this.comboBoxRFB.Size = new System.Drawing.Size(100, 24);
            this.comboBoxRFB.TabIndex = 16;
            // 
            // comboBoxLFB
            // 
            this.comboBoxLFB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLFB.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLFB.FormattingEnabled = true;
            this.comboBoxLFB.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxLFB.Location = new System.Drawing.Point(184, 213);
            this.comboBoxLFB.Name = "comboBoxLFB";
            this.comboBoxLFB.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLFB.TabIndex = 14;
            // 
            // comboBoxRBW
            // 
            this.comboBoxRBW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRBW.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxRBW.FormattingEnabled = true;
            this.comboBoxRBW.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxRBW.Location = new System.Drawing.Point(184, 183);
            this.comboBoxRBW.Name = "comboBoxRBW";
            this.comboBoxRBW.Size = new System.Drawing.Size(100, 24);
            this.comboBoxRBW.TabIndex = 12;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.ForeColor = System.Drawing.Color.White;
            this.label7.Location = new System.Drawing.Point(14, 186);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(112, 16);
            this.label7.TabIndex = 11;
            this.label7.Text = "后右轴重通道:";
            // 
            // comboBoxLBW
            // 
            this.comboBoxLBW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLBW.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLBW.FormattingEnabled = true;
            this.comboBoxLBW.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxLBW.Location = new System.Drawing.Point(184, 153);
            this.comboBoxLBW.Name = "comboBoxLBW";
            this.comboBoxLBW.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLBW.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.ForeColor = System.Drawing.Color.White;
            this.label6.Location = new System.Drawing.Point(14, 156);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(112, 16);
            this.label6.TabIndex = 9;
            this.label6.Text = "后左轴重通道:";
            // 
            // comboBoxRFW
            // 
            this.comboBoxRFW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRFW.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxRFW.FormattingEnabled = true;
            this.comboBoxRFW.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxRFW.Location = new System.Drawing.Point(184, 123);
            this.comboBoxRFW.Name = "comboBoxRFW";
            this.comboBoxRFW.Size = new System.Drawing.Size(100, 24);
            this.comboBoxRFW.TabIndex = 8;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.ForeColor = System.Drawing.Color.White;
            this.label5.Location = new System.Drawing.Point(14, 126);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(112, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "前右轴重通道:";
            // 
            // comboBoxLFW
            // 
            this.comboBoxLFW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLFW.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLFW.FormattingEnabled = true;
            this.comboBoxLFW.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxLFW.Location = new System.Drawing.Point(184, 93);
            this.comboBoxLFW.Name = "comboBoxLFW";
            this.comboBoxLFW.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLFW.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.ForeColor = System.Drawing.Color.White;
            this.label4.Location = new System.Drawing.Point(14, 96);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "前左轴重通道:";
            // 
            // comboBoxGD2
            // 
            this.comboBoxGD2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGD2.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxGD2.FormattingEnabled = true;
            this.comboBoxGD2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxGD2.Location = new System.Drawing.Point(184, 63);
            this.comboBoxGD2.Name = "comboBoxGD2";
            this.comboBoxGD2.Size = new System.Drawing.Size(100, 24);
            this.comboBoxGD2.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.White;
            this.label3.Location = new System.Drawing.Point(14, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(152, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "第二组光电开关通道";
            // 
            // comboBoxGD1
            // 
            this.comboBoxGD1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGD1.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxGD1.FormattingEnabled = true;
            this.comboBoxGD1.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.comboBoxGD1.Location = new System.Drawing.Point(184, 33);
            this.comboBoxGD1.Name = "comboBoxGD1";
            this.comboBoxGD1.Size = new System.Drawing.Size(100, 24);
            this.comboBoxGD1.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("楷体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.White;
            this.label2.Location = new System.Drawing.Point(14, 36);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(152, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "第一组光电开关通道";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("楷体", 14F);
            this.label1.ForeColor = System.Drawing.Color.Blue;
            this.label1.Location = new System.Drawing.Point(1, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(309, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "通道设置(仅在通用采集卡时有效)";
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.radioButtonENABLEAUTOZERO);
            this.panel2.Controls.Add(this.radioButtonDISABLEAUTOZERO);
            this.panel2.Controls.Add(this.label26);
            this.panel2.Location = new System.Drawing.Point(314, 6);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(302, 104);
            this.panel2.TabIndex = 1;
            // 
            // radioButtonENABLEAUTOZERO
            // 
            this.radioButtonENABLEAUTOZERO.AutoSize = true;
            this.radioButtonENABLEAUTOZERO.Font = new System.Drawing.Font("楷体", 12F);
            this.radioButtonENABLEAUTOZERO.ForeColor = System.Drawing.Color.White;
            this.radioButtonENABLEAUTOZERO.Location = new System.Drawing.Point(29, 64);
            this.radioButtonENABLEAUTOZERO.Name = "radioButtonENABLEAUTOZERO";
            this.radioButtonENABLEAUTOZERO.Size = new System.Drawing.Size(242, 20);
            this.radioButtonENABLEAUTOZERO.TabIndex = 2;
            this.radioButtonENABLEAUTOZERO.TabStop = true;
            this.radioButtonENABLEAUTOZERO.Text = "自动校正(检测前8通道都清零)";
            this.radioButtonENABLEAUTOZERO.UseVisualStyleBackColor = true;
            // 
            // radioButtonDISABLEAUTOZERO
            // 
            this.radioButtonDISABLEAUTOZERO.AutoSize = true;
            this.radioButtonDISABLEAUTOZERO.Font = new System.Drawing.Font("楷体", 12F);
            this.radioButtonDISABLEAUTOZERO.ForeColor = System.Drawing.Color.White;
            this.radioButtonDISABLEAUTOZERO.Location = new System.Drawing.Point(29, 34);
            this.radioButtonDISABLEAUTOZERO.Name = "radioButtonDISABLEAUTOZERO";
            this.radioButtonDISABLEAUTOZERO.Size = new System.Drawing.Size(186, 20);
            this.radioButtonDISABLEAUTOZERO.TabIndex = 1;
            this.radioButtonDISABLEAUTOZERO.TabStop = true;
            this.radioButtonDISABLEAUTOZERO.Text = "不自动校正(不减零点)";
            this.radioButtonDISABLEAUTOZERO.UseVisualStyleBackColor = true;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("楷体", 14F);
            this.label26.ForeColor = System.Drawing.Color.Blue;
            this.label26.Location = new System.Drawing.Point(92, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(169, 19);
            this.label26.TabIndex = 0;
            this.label26.Text = "自动校正(减零点)";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.checkBoxPRINTREPORT);
            this.panel3.Controls.Add(this.checkBoxDISPLAYCHART);
            this.panel3.Controls.Add(this.checkBoxDISPLAYRESULT);
            this.panel3.Controls.Add(this.checkBoxAUTORECRUIT);
            this.panel3.Controls.Add(this.checkBoxAUTOSTART);
            this.panel3.Controls.Add(this.label14);
            this.panel3.Location = new System.Drawing.Point(314, 116);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(302, 201);
            this.panel3.TabIndex = 2;
            // 
            // checkBoxPRINTREPORT
            // 
            this.checkBoxPRINTREPORT.AutoSize = true;
            this.checkBoxPRINTREPORT.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxPRINTREPORT.ForeColor = System.Drawing.Color.White;
            this.checkBoxPRINTREPORT.Location = new System.Drawing.Point(29, 165);
            this.checkBoxPRINTREPORT.Name = "checkBoxPRINTREPORT";
            this.checkBoxPRINTREPORT.Size = new System.Drawing.Size(171, 20);
            this.checkBoxPRINTREPORT.TabIndex = 5;
            this.checkBoxPRINTREPORT.Text = "测试完自动打印数据";
            this.checkBoxPRINTREPORT.UseVisualStyleBackColor = true;
            // 
            // checkBoxDISPLAYCHART
            // 
            this.checkBoxDISPLAYCHART.AutoSize = true;
            this.checkBoxDISPLAYCHART.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxDISPLAYCHART.ForeColor = System.Drawing.Color.White;
            this.checkBoxDISPLAYCHART.Location = new System.Drawing.Point(29, 135);
            this.checkBoxDISPLAYCHART.Name = "checkBoxDISPLAYCHART";
            this.checkBoxDISPLAYCHART.Size = new System.Drawing.Size(171, 20);
            this.checkBoxDISPLAYCHART.TabIndex = 4;
            this.checkBoxDISPLAYCHART.Text = "测试完自动显示曲线";
            this.checkBoxDISPLAYCHART.UseVisualStyleBackColor = true;
            // 
            // checkBoxDISPLAYRESULT
            // 
            this.checkBoxDISPLAYRESULT.AutoSize = true;
            this.checkBoxDISPLAYRESULT.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxDISPLAYRESULT.ForeColor = System.Drawing.Color.White;
            this.checkBoxDISPLAYRESULT.Location = new System.Drawing.Point(29, 105);
            this.checkBoxDISPLAYRESULT.Name = "checkBoxDISPLAYRESULT";
            this.checkBoxDISPLAYRESULT.Size = new System.Drawing.Size(171, 20);
            this.checkBoxDISPLAYRESULT.TabIndex = 3;
            this.checkBoxDISPLAYRESULT.Text = "测试完自动显示结果";
            this.checkBoxDISPLAYRESULT.UseVisualStyleBackColor = true;
            // 
            // checkBoxAUTORECRUIT
            // 
            this.checkBoxAUTORECRUIT.AutoSize = true;
            this.checkBoxAUTORECRUIT.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxAUTORECRUIT.ForeColor = System.Drawing.Color.White;
            this.checkBoxAUTORECRUIT.Location = new System.Drawing.Point(29, 75);
            this.checkBoxAUTORECRUIT.Name = "checkBoxAUTORECRUIT";
            this.checkBoxAUTORECRUIT.Size = new System.Drawing.Size(123, 20);
            this.checkBoxAUTORECRUIT.TabIndex = 2;
            this.checkBoxAUTORECRUIT.Text = "系统循环测试";
            this.checkBoxAUTORECRUIT.UseVisualStyleBackColor = true;
            // 
            // checkBoxAUTOSTART
            // 
            this.checkBoxAUTOSTART.AutoSize = true;
            this.checkBoxAUTOSTART.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxAUTOSTART.ForeColor = System.Drawing.Color.White;
            this.checkBoxAUTOSTART.Location = new System.Drawing.Point(29, 45);
            this.checkBoxAUTOSTART.Name = "checkBoxAUTOSTART";
            this.checkBoxAUTOSTART.Size = new System.Drawing.Size(203, 20);
            this.checkBoxAUTOSTART.TabIndex = 1;
            this.checkBoxAUTOSTART.Text = "系统启动后自动开始测试";
            this.checkBoxAUTOSTART.UseVisualStyleBackColor = true;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("楷体", 14F);
            this.label14.ForeColor = System.Drawing.Color.Blue;
            this.label14.Location = new System.Drawing.Point(114, 16);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(89, 19);
            this.label14.TabIndex = 0;
            this.label14.Text = "自动功能";
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.radioButtonLOCAL);
            this.panel4.Controls.Add(this.radioButtonNET);
            this.panel4.Controls.Add(this.label15);
            this.panel4.Location = new System.Drawing.Point(314, 509);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(302, 79);
            this.panel4.TabIndex = 3;
            // 
            // radioButtonLOCAL
            // 
            this.radioButtonLOCAL.AutoSize = true;
            this.radioButtonLOCAL.Font = new System.Drawing.Font("楷体", 12F);
            this.radioButtonLOCAL.ForeColor = System.Drawing.Color.White;
            this.radioButtonLOCAL.Location = new System.Drawing.Point(181, 48);
            this.radioButtonLOCAL.Name = "radioButtonLOCAL";
            this.radioButtonLOCAL.Size = new System.Drawing.Size(114, 20);
            this.radioButtonLOCAL.TabIndex = 2;
            this.radioButtonLOCAL.TabStop = true;
            this.radioButtonLOCAL.Text = "单机检测[0]";
            this.radioButtonLOCAL.UseVisualStyleBackColor = true;
            // 
            // radioButtonNET
            // 
            this.radioButtonNET.AutoSize = true;
            this.radioButtonNET.Font = new System.Drawing.Font("楷体", 12F);
            this.radioButtonNET.ForeColor = System.Drawing.Color.White;
            this.radioButtonNET.Location = new System.Drawing.Point(38, 48);
            this.radioButtonNET.Name = "radioButtonNET";
            this.radioButtonNET.Size = new System.Drawing.Size(114, 20);
            this.radioButtonNET.TabIndex = 1;
            this.radioButtonNET.TabStop = true;
            this.radioButtonNET.Text = "联网检测[1]";
            this.radioButtonNET.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("宋体", 12F, (System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline));
            this.label15.ForeColor = System.Drawing.Color.Blue;
            this.label15.Location = new System.Drawing.Point(114, 20);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(76, 16);
            this.label15.TabIndex = 0;
            this.label15.Text = "检测方式";
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.comboBoxLEDXH);
            this.panel5.Controls.Add(this.label19);
            this.panel5.Controls.Add(this.checkBoxLED);
            this.panel5.Controls.Add(this.comboBoxLEDSTOPBITS);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.comboBoxLEDCHECKBITS);
            this.panel5.Controls.Add(this.label23);
            this.panel5.Controls.Add(this.comboBoxLEDDATABITS);
            this.panel5.Controls.Add(this.label24);
            this.panel5.Controls.Add(this.comboBoxLEDBAUDRATE);
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.comboBoxLEDCOM);
            this.panel5.Controls.Add(this.label27);
            this.panel5.Location = new System.Drawing.Point(622, 6);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(402, 143);
            this.panel5.TabIndex = 4;
            // 
            // comboBoxLEDXH
            // 
            this.comboBoxLEDXH.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLEDXH.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLEDXH.FormattingEnabled = true;
            this.comboBoxLEDXH.Items.AddRange(new object[] {
            "仰邦",
            "同济"});
            this.comboBoxLEDXH.Location = new System.Drawing.Point(96, 32);
            this.comboBoxLEDXH.Name = "comboBoxLEDXH";
            this.comboBoxLEDXH.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLEDXH.TabIndex = 15;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("楷体", 14F);
            this.label19.ForeColor = System.Drawing.Color.Blue;
            this.label19.Location = new System.Drawing.Point(191, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(59, 19);
            this.label19.TabIndex = 14;
            this.label19.Text = "LED屏";
            // 
            // checkBoxLED
            // 
            this.checkBoxLED.AutoSize = true;
            this.checkBoxLED.Font = new System.Drawing.Font("楷体", 12F);
            this.checkBoxLED.ForeColor = System.Drawing.Color.White;
            this.checkBoxLED.Location = new System.Drawing.Point(18, 34);
            this.checkBoxLED.Name = "checkBoxLED";
            this.checkBoxLED.Size = new System.Drawing.Size(83, 20);
            this.checkBoxLED.TabIndex = 13;
            this.checkBoxLED.Text = "送LED屏";
            this.checkBoxLED.UseVisualStyleBackColor = true;
            // 
            // comboBoxLEDSTOPBITS
            // 
            this.comboBoxLEDSTOPBITS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLEDSTOPBITS.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLEDSTOPBITS.FormattingEnabled = true;
            this.comboBoxLEDSTOPBITS.Items.AddRange(new object[] {
            "1",
            "2"});
            this.comboBoxLEDSTOPBITS.Location = new System.Drawing.Point(286, 93);
            this.comboBoxLEDSTOPBITS.Name = "comboBoxLEDSTOPBITS";
            this.comboBoxLEDSTOPBITS.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLEDSTOPBITS.TabIndex = 12;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("楷体", 12F);
            this.label22.ForeColor = System.Drawing.Color.White;
            this.label22.Location = new System.Drawing.Point(217, 96);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(64, 16);
            this.label22.TabIndex = 11;
            this.label22.Text = "结束位:";
            // 
            // comboBoxLEDCHECKBITS
            // 
            this.comboBoxLEDCHECKBITS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLEDCHECKBITS.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLEDCHECKBITS.FormattingEnabled = true;
            this.comboBoxLEDCHECKBITS.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.comboBoxLEDCHECKBITS.Location = new System.Drawing.Point(286, 63);
            this.comboBoxLEDCHECKBITS.Name = "comboBoxLEDCHECKBITS";
            this.comboBoxLEDCHECKBITS.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLEDCHECKBITS.TabIndex = 10;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("楷体", 12F);
            this.label23.ForeColor = System.Drawing.Color.White;
            this.label23.Location = new System.Drawing.Point(217, 66);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(64, 16);
            this.label23.TabIndex = 9;
            this.label23.Text = "校验位:";
            // 
            // comboBoxLEDDATABITS
            // 
            this.comboBoxLEDDATABITS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLEDDATABITS.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLEDDATABITS.FormattingEnabled = true;
            this.comboBoxLEDDATABITS.Items.AddRange(new object[] {
            "8"});
            this.comboBoxLEDDATABITS.Location = new System.Drawing.Point(286, 33);
            this.comboBoxLEDDATABITS.Name = "comboBoxLEDDATABITS";
            this.comboBoxLEDDATABITS.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLEDDATABITS.TabIndex = 8;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("楷体", 12F);
            this.label24.ForeColor = System.Drawing.Color.White;
            this.label24.Location = new System.Drawing.Point(217, 36);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(64, 16);
            this.label24.TabIndex = 7;
            this.label24.Text = "数据位:";
            // 
            // comboBoxLEDBAUDRATE
            // 
            this.comboBoxLEDBAUDRATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLEDBAUDRATE.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLEDBAUDRATE.FormattingEnabled = true;
            this.comboBoxLEDBAUDRATE.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "38400",
            "115200"});
            this.comboBoxLEDBAUDRATE.Location = new System.Drawing.Point(96, 94);
            this.comboBoxLEDBAUDRATE.Name = "comboBoxLEDBAUDRATE";
            this.comboBoxLEDBAUDRATE.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLEDBAUDRATE.TabIndex = 6;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("楷体", 12F);
            this.label25.ForeColor = System.Drawing.Color.White;
            this.label25.Location = new System.Drawing.Point(27, 97);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(64, 16);
            this.label25.TabIndex = 5;
            this.label25.Text = "波特率:";
            // 
            // comboBoxLEDCOM
            // 
            this.comboBoxLEDCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLEDCOM.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxLEDCOM.FormattingEnabled = true;
            this.comboBoxLEDCOM.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
            this.comboBoxLEDCOM.Location = new System.Drawing.Point(96, 64);
            this.comboBoxLEDCOM.Name = "comboBoxLEDCOM";
            this.comboBoxLEDCOM.Size = new System.Drawing.Size(100, 24);
            this.comboBoxLEDCOM.TabIndex = 4;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("楷体", 12F);
            this.label27.ForeColor = System.Drawing.Color.White;
            this.label27.Location = new System.Drawing.Point(27, 67);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(72, 16);
            this.label27.TabIndex = 3;
            this.label27.Text = "串口号：";
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.textBoxRBWPDZ);
            this.panel6.Controls.Add(this.label18);
            this.panel6.Controls.Add(this.textBoxLBWPDZ);
            this.panel6.Controls.Add(this.label17);
            this.panel6.Controls.Add(this.textBoxRFWPDZ);
            this.panel6.Controls.Add(this.label16);
            this.panel6.Controls.Add(this.textBoxLFWPDZ);
            this.panel6.Controls.Add(this.label20);
            this.panel6.Controls.Add(this.label21);
            this.panel6.Location = new System.Drawing.Point(6, 418);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(302, 170);
            this.panel6.TabIndex = 5;
            // 
            // textBoxRBWPDZ
            // 
            this.textBoxRBWPDZ.Font = new System.Drawing.Font("楷体", 12F);
            this.textBoxRBWPDZ.Location = new System.Drawing.Point(184, 132);
            this.textBoxRBWPDZ.Name = "textBoxRBWPDZ";
            this.textBoxRBWPDZ.Size = new System.Drawing.Size(100, 26);
            this.textBoxRBWPDZ.TabIndex = 19;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("楷体", 12F);
            this.label18.ForeColor = System.Drawing.Color.White;
            this.label18.Location = new System.Drawing.Point(14, 137);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(144, 16);
            this.label18.TabIndex = 18;
            this.label18.Text = "后右板重力(10N)：";
            // 
            // textBoxLBWPDZ
            // 
            this.textBoxLBWPDZ.Font = new System.Drawing.Font("楷体", 12F);
            this.textBoxLBWPDZ.Location = new System.Drawing.Point(184, 102);
            this.textBoxLBWPDZ.Name = "textBoxLBWPDZ";
            this.textBoxLBWPDZ.Size = new System.Drawing.Size(100, 26);
            this.textBoxLBWPDZ.TabIndex = 17;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("楷体", 12F);
            this.label17.ForeColor = System.Drawing.Color.White;
            this.label17.Location = new System.Drawing.Point(14, 107);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(144, 16);
            this.label17.TabIndex = 16;
            this.label17.Text = "后左板重力(10N)：";
            // 
            // textBoxRFWPDZ
            // 
            this.textBoxRFWPDZ.Font = new System.Drawing.Font("楷体", 12F);
            this.textBoxRFWPDZ.Location = new System.Drawing.Point(184, 73);
            this.textBoxRFWPDZ.Name = "textBoxRFWPDZ";
            this.textBoxRFWPDZ.Size = new System.Drawing.Size(100, 26);
            this.textBoxRFWPDZ.TabIndex = 15;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("楷体", 12F);
            this.label16.ForeColor = System.Drawing.Color.White;
            this.label16.Location = new System.Drawing.Point(14, 78);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(144, 16);
            this.label16.TabIndex = 14;
            this.label16.Text = "前右板重力(10N)：";
            // 
            // textBoxLFWPDZ
            // 
            this.textBoxLFWPDZ.Font = new System.Drawing.Font("楷体", 12F);
            this.textBoxLFWPDZ.Location = new System.Drawing.Point(184, 41);
            this.textBoxLFWPDZ.Name = "textBoxLFWPDZ";
            this.textBoxLFWPDZ.Size = new System.Drawing.Size(100, 26);
            this.textBoxLFWPDZ.TabIndex = 13;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("楷体", 12F);
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(14, 46);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(144, 16);
            this.label20.TabIndex = 3;
            this.label20.Text = "前左板重力(10N)：";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("楷体", 14F);
            this.label21.ForeColor = System.Drawing.Color.Blue;
            this.label21.Location = new System.Drawing.Point(114, 16);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(69, 19);
            this.label21.TabIndex = 0;
            this.label21.Text = "判定值";
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.comboBoxPRINTERNAME);
            this.panel7.Controls.Add(this.label28);
            this.panel7.Location = new System.Drawing.Point(314, 323);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(302, 89);
            this.panel7.TabIndex = 6;
            // 
            // comboBoxPRINTERNAME
            // 
            this.comboBoxPRINTERNAME.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxPRINTERNAME.FormattingEnabled = true;
            this.comboBoxPRINTERNAME.Location = new System.Drawing.Point(29, 47);
            this.comboBoxPRINTERNAME.Name = "comboBoxPRINTERNAME";
            this.comboBoxPRINTERNAME.Size = new System.Drawing.Size(257, 24);
            this.comboBoxPRINTERNAME.TabIndex = 21;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("楷体", 14F);
            this.label28.ForeColor = System.Drawing.Color.Blue;
            this.label28.Location = new System.Drawing.Point(97, 15);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(109, 19);
            this.label28.TabIndex = 0;
            this.label28.Text = "打印机设置";
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Controls.Add(this.radioButtonGDHIGHEFFECTIVE);
            this.panel8.Controls.Add(this.radioButtonGDLOWEFFECTIVE);
            this.panel8.Controls.Add(this.label30);
            this.panel8.Location = new System.Drawing.Point(314, 418);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(302, 85);
            this.panel8.TabIndex = 7;
            // 
            // radioButtonGDHIGHEFFECTIVE
            // 
            this.radioButtonGDHIGHEFFECTIVE.AutoSize = true;
            this.radioButtonGDHIGHEFFECTIVE.Font = new System.Drawing.Font("楷体", 12F);
            this.radioButtonGDHIGHEFFECTIVE.ForeColor = System.Drawing.Color.White;
            this.radioButtonGDHIGHEFFECTIVE.Location = new System.Drawing.Point(181, 48);
            this.radioButtonGDHIGHEFFECTIVE.Name = "radioButtonGDHIGHEFFECTIVE";
            this.radioButtonGDHIGHEFFECTIVE.Size = new System.Drawing.Size(98, 20);
            this.radioButtonGDHIGHEFFECTIVE.TabIndex = 2;
            this.radioButtonGDHIGHEFFECTIVE.TabStop = true;
            this.radioButtonGDHIGHEFFECTIVE.Text = "高有效[1]";
            this.radioButtonGDHIGHEFFECTIVE.UseVisualStyleBackColor = true;
            // 
            // radioButtonGDLOWEFFECTIVE
            // 
            this.radioButtonGDLOWEFFECTIVE.AutoSize = true;
            this.radioButtonGDLOWEFFECTIVE.Font = new System.Drawing.Font("楷体", 12F);
            this.radioButtonGDLOWEFFECTIVE.ForeColor = System.Drawing.Color.White;
            this.radioButtonGDLOWEFFECTIVE.Location = new System.Drawing.Point(38, 48);
            this.radioButtonGDLOWEFFECTIVE.Name = "radioButtonGDLOWEFFECTIVE";
            this.radioButtonGDLOWEFFECTIVE.Size = new System.Drawing.Size(98, 20);
            this.radioButtonGDLOWEFFECTIVE.TabIndex = 1;
            this.radioButtonGDLOWEFFECTIVE.TabStop = true;
            this.radioButtonGDLOWEFFECTIVE.Text = "低有效[0]";
            this.radioButtonGDLOWEFFECTIVE.UseVisualStyleBackColor = true;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("楷体", 14F);
            this.label30.ForeColor = System.Drawing.Color.Blue;
            this.label30.Location = new System.Drawing.Point(92, 20);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(129, 19);
            this.label30.TabIndex = 0;
            this.label30.Text = "光电开关信号";
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font("楷体", 12F);
            this.buttonOK.Location = new System.Drawing.Point(211, 32);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 35);
            this.buttonOK.TabIndex = 8;
            this.buttonOK.Text = "确定";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCANCEL
            // 
            this.buttonCANCEL.Font = new System.Drawing.Font("楷体", 12F);
            this.buttonCANCEL.Location = new System.Drawing.Point(306, 32);
            this.buttonCANCEL.Name = "buttonCANCEL";
            this.buttonCANCEL.Size = new System.Drawing.Size(87, 35);
            this.buttonCANCEL.TabIndex = 9;
            this.buttonCANCEL.Text = "取消";
            this.buttonCANCEL.UseVisualStyleBackColor = true;
            this.buttonCANCEL.Click += new System.EventHandler(this.buttonCANCEL_Click);
            // 
            // buttonDEFAULT
            // 
            this.buttonDEFAULT.Font = new System.Drawing.Font("楷体", 12F);
            this.buttonDEFAULT.Location = new System.Drawing.Point(30, 32);
            this.buttonDEFAULT.Name = "buttonDEFAULT";
            this.buttonDEFAULT.Size = new System.Drawing.Size(176, 35);
            this.buttonDEFAULT.TabIndex = 10;
            this.buttonDEFAULT.Text = "恢复默认设置";
            this.buttonDEFAULT.UseVisualStyleBackColor = true;
            this.buttonDEFAULT.Click += new System.EventHandler(this.buttonDEFAULT_Click);
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Controls.Add(this.buttonDEFAULT);
            this.panel9.Controls.Add(this.buttonCANCEL);
            this.panel9.Controls.Add(this.buttonOK);
            this.panel9.Location = new System.Drawing.Point(622, 509);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(402, 79);
            this.panel9.TabIndex = 22;
            // 
            // panel10
            // 
            this.panel10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel10.Controls.Add(this.comboBoxMCUCHECKBITS);
            this.panel10.Controls.Add(this.label31);
            this.panel10.Controls.Add(this.comboBoxMCUBAUDRATE);
            this.panel10.Controls.Add(this.label33);
            this.panel10.Controls.Add(this.comboBoxMCUCOM);
            this.panel10.Controls.Add(this.label34);
            this.panel10.Controls.Add(this.label35);
            this.panel10.Location = new System.Drawing.Point(622, 190);
            this.panel10.Name = "panel10";
            this.panel10.Size = new System.Drawing.Size(402, 63);
            this.panel10.TabIndex = 23;
            // 
            // comboBoxMCUCHECKBITS
            // 
            this.comboBoxMCUCHECKBITS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMCUCHECKBITS.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxMCUCHECKBITS.FormattingEnabled = true;
            this.comboBoxMCUCHECKBITS.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.comboBoxMCUCHECKBITS.Location = new System.Drawing.Point(339, 30);
            this.comboBoxMCUCHECKBITS.Name = "comboBoxMCUCHECKBITS";
            this.comboBoxMCUCHECKBITS.Size = new System.Drawing.Size(47, 24);
            this.comboBoxMCUCHECKBITS.TabIndex = 10;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("楷体", 12F);
            this.label31.ForeColor = System.Drawing.Color.White;
            this.label31.Location = new System.Drawing.Point(274, 33);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(64, 16);
            this.label31.TabIndex = 9;
            this.label31.Text = "校验位:";
            // 
            // comboBoxMCUBAUDRATE
            // 
            this.comboBoxMCUBAUDRATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMCUBAUDRATE.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxMCUBAUDRATE.FormattingEnabled = true;
            this.comboBoxMCUBAUDRATE.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "38400",
            "115200"});
            this.comboBoxMCUBAUDRATE.Location = new System.Drawing.Point(198, 29);
            this.comboBoxMCUBAUDRATE.Name = "comboBoxMCUBAUDRATE";
            this.comboBoxMCUBAUDRATE.Size = new System.Drawing.Size(70, 24);
            this.comboBoxMCUBAUDRATE.TabIndex = 6;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("楷体", 12F);
            this.label33.ForeColor = System.Drawing.Color.White;
            this.label33.Location = new System.Drawing.Point(136, 32);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(64, 16);
            this.label33.TabIndex = 5;
            this.label33.Text = "波特率:";
            // 
            // comboBoxMCUCOM
            // 
            this.comboBoxMCUCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxMCUCOM.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxMCUCOM.FormattingEnabled = true;
            this.comboBoxMCUCOM.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
            this.comboBoxMCUCOM.Location = new System.Drawing.Point(65, 30);
            this.comboBoxMCUCOM.Name = "comboBoxMCUCOM";
            this.comboBoxMCUCOM.Size = new System.Drawing.Size(66, 24);
            this.comboBoxMCUCOM.TabIndex = 4;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("楷体", 12F);
            this.label34.ForeColor = System.Drawing.Color.White;
            this.label34.Location = new System.Drawing.Point(3, 33);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(72, 16);
            this.label34.TabIndex = 3;
            this.label34.Text = "串口号：";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("楷体", 14F);
            this.label35.ForeColor = System.Drawing.Color.Blue;
            this.label35.Location = new System.Drawing.Point(145, 3);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(149, 19);
            this.label35.TabIndex = 0;
            this.label35.Text = "通用采集卡-MCU";
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Controls.Add(this.comboBoxFPGACHECKRATES);
            this.panel11.Controls.Add(this.label36);
            this.panel11.Controls.Add(this.comboBoxFPGABAUDRATE);
            this.panel11.Controls.Add(this.label38);
            this.panel11.Controls.Add(this.comboBoxFPGACOM);
            this.panel11.Controls.Add(this.label39);
            this.panel11.Controls.Add(this.label40);
            this.panel11.Location = new System.Drawing.Point(622, 259);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(402, 58);
            this.panel11.TabIndex = 24;
            // 
            // comboBoxFPGACHECKRATES
            // 
            this.comboBoxFPGACHECKRATES.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFPGACHECKRATES.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxFPGACHECKRATES.FormattingEnabled = true;
            this.comboBoxFPGACHECKRATES.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.comboBoxFPGACHECKRATES.Location = new System.Drawing.Point(339, 23);
            this.comboBoxFPGACHECKRATES.Name = "comboBoxFPGACHECKRATES";
            this.comboBoxFPGACHECKRATES.Size = new System.Drawing.Size(47, 24);
            this.comboBoxFPGACHECKRATES.TabIndex = 10;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("楷体", 12F);
            this.label36.ForeColor = System.Drawing.Color.White;
            this.label36.Location = new System.Drawing.Point(274, 26);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(64, 16);
            this.label36.TabIndex = 9;
            this.label36.Text = "校验位:";
            // 
            // comboBoxFPGABAUDRATE
            // 
            this.comboBoxFPGABAUDRATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFPGABAUDRATE.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxFPGABAUDRATE.FormattingEnabled = true;
            this.comboBoxFPGABAUDRATE.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "38400",
            "57600",
            "115200"});
            this.comboBoxFPGABAUDRATE.Location = new System.Drawing.Point(195, 23);
            this.comboBoxFPGABAUDRATE.Name = "comboBoxFPGABAUDRATE";
            this.comboBoxFPGABAUDRATE.Size = new System.Drawing.Size(73, 24);
            this.comboBoxFPGABAUDRATE.TabIndex = 6;
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("楷体", 12F);
            this.label38.ForeColor = System.Drawing.Color.White;
            this.label38.Location = new System.Drawing.Point(136, 28);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(64, 16);
            this.label38.TabIndex = 5;
            this.label38.Text = "波特率:";
            // 
            // comboBoxFPGACOM
            // 
            this.comboBoxFPGACOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFPGACOM.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxFPGACOM.FormattingEnabled = true;
            this.comboBoxFPGACOM.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
            this.comboBoxFPGACOM.Location = new System.Drawing.Point(65, 23);
            this.comboBoxFPGACOM.Name = "comboBoxFPGACOM";
            this.comboBoxFPGACOM.Size = new System.Drawing.Size(66, 24);
            this.comboBoxFPGACOM.TabIndex = 4;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("楷体", 12F);
            this.label39.ForeColor = System.Drawing.Color.White;
            this.label39.Location = new System.Drawing.Point(3, 28);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(72, 16);
            this.label39.TabIndex = 3;
            this.label39.Text = "串口号：";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("楷体", 14F);
            this.label40.ForeColor = System.Drawing.Color.Blue;
            this.label40.Location = new System.Drawing.Point(142, 1);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(159, 19);
            this.label40.TabIndex = 0;
            this.label40.Text = "通用采集卡-FPGA";
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Controls.Add(this.label37);
            this.panel12.Controls.Add(this.textBoxServerPort);
            this.panel12.Controls.Add(this.textBoxServerIP);
            this.panel12.Controls.Add(this.label32);
            this.panel12.Controls.Add(this.label29);
            this.panel12.Location = new System.Drawing.Point(622, 399);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(402, 104);
            this.panel12.TabIndex = 22;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("楷体", 12F);
            this.label37.ForeColor = System.Drawing.Color.White;
            this.label37.Location = new System.Drawing.Point(29, 69);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(88, 16);
            this.label37.TabIndex = 19;
            this.label37.Text = "服务器PORT";
            // 
            // textBoxServerPort
            // 
            this.textBoxServerPort.Font = new System.Drawing.Font("楷体", 12F);
            this.textBoxServerPort.Location = new System.Drawing.Point(164, 66);
            this.textBoxServerPort.Name = "textBoxServerPort";
            this.textBoxServerPort.Size = new System.Drawing.Size(229, 26);
            this.textBoxServerPort.TabIndex = 18;
            // 
            // textBoxServerIP
            // 
            this.textBoxServerIP.Font = new System.Drawing.Font("楷体", 12F);
            this.textBoxServerIP.Location = new System.Drawing.Point(164, 34);
            this.textBoxServerIP.Name = "textBoxServerIP";
            this.textBoxServerIP.Size = new System.Drawing.Size(229, 26);
            this.textBoxServerIP.TabIndex = 17;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("楷体", 12F);
            this.label32.ForeColor = System.Drawing.Color.White;
            this.label32.Location = new System.Drawing.Point(28, 38);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(72, 16);
            this.label32.TabIndex = 16;
            this.label32.Text = "服务器IP";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("楷体", 14F);
            this.label29.ForeColor = System.Drawing.Color.Blue;
            this.label29.Location = new System.Drawing.Point(160, 3);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(89, 19);
            this.label29.TabIndex = 0;
            this.label29.Text = "联网信息";
            // 
            // panel13
            // 
            this.panel13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel13.Controls.Add(this.comboBoxBoardLx);
            this.panel13.Controls.Add(this.label43);
            this.panel13.Location = new System.Drawing.Point(622, 152);
            this.panel13.Name = "panel13";
            this.panel13.Size = new System.Drawing.Size(402, 33);
            this.panel13.TabIndex = 24;
            // 
            // comboBoxBoardLx
            // 
            this.comboBoxBoardLx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxBoardLx.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxBoardLx.FormattingEnabled = true;
            this.comboBoxBoardLx.Items.AddRange(new object[] {
            "通用采集卡",
            "平板制动仪表"});
            this.comboBoxBoardLx.Location = new System.Drawing.Point(164, 5);
            this.comboBoxBoardLx.Name = "comboBoxBoardLx";
            this.comboBoxBoardLx.Size = new System.Drawing.Size(222, 24);
            this.comboBoxBoardLx.TabIndex = 4;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("楷体", 12F);
            this.label43.ForeColor = System.Drawing.Color.White;
            this.label43.Location = new System.Drawing.Point(27, 6);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(88, 16);
            this.label43.TabIndex = 3;
            this.label43.Text = "板卡类型：";
            // 
            // panel14
            // 
            this.panel14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel14.Controls.Add(this.comboBoxPBCHECKBIT);
            this.panel14.Controls.Add(this.label41);
            this.panel14.Controls.Add(this.comboBoxPBBAUDRATE);
            this.panel14.Controls.Add(this.label42);
            this.panel14.Controls.Add(this.comboBoxPBCOM);
            this.panel14.Controls.Add(this.label44);
            this.panel14.Controls.Add(this.label45);
            this.panel14.Location = new System.Drawing.Point(622, 323);
            this.panel14.Name = "panel14";
            this.panel14.Size = new System.Drawing.Size(402, 58);
            this.panel14.TabIndex = 25;
            // 
            // comboBoxPBCHECKBIT
            // 
            this.comboBoxPBCHECKBIT.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPBCHECKBIT.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxPBCHECKBIT.FormattingEnabled = true;
            this.comboBoxPBCHECKBIT.Items.AddRange(new object[] {
            "NONE",
            "EVEN",
            "ODD"});
            this.comboBoxPBCHECKBIT.Location = new System.Drawing.Point(339, 23);
            this.comboBoxPBCHECKBIT.Name = "comboBoxPBCHECKBIT";
            this.comboBoxPBCHECKBIT.Size = new System.Drawing.Size(47, 24);
            this.comboBoxPBCHECKBIT.TabIndex = 10;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("楷体", 12F);
            this.label41.ForeColor = System.Drawing.Color.White;
            this.label41.Location = new System.Drawing.Point(274, 26);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(64, 16);
            this.label41.TabIndex = 9;
            this.label41.Text = "校验位:";
            // 
            // comboBoxPBBAUDRATE
            // 
            this.comboBoxPBBAUDRATE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPBBAUDRATE.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxPBBAUDRATE.FormattingEnabled = true;
            this.comboBoxPBBAUDRATE.Items.AddRange(new object[] {
            "2400",
            "4800",
            "9600",
            "38400",
            "57600",
            "115200"});
            this.comboBoxPBBAUDRATE.Location = new System.Drawing.Point(195, 23);
            this.comboBoxPBBAUDRATE.Name = "comboBoxPBBAUDRATE";
            this.comboBoxPBBAUDRATE.Size = new System.Drawing.Size(73, 24);
            this.comboBoxPBBAUDRATE.TabIndex = 6;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("楷体", 12F);
            this.label42.ForeColor = System.Drawing.Color.White;
            this.label42.Location = new System.Drawing.Point(136, 28);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(64, 16);
            this.label42.TabIndex = 5;
            this.label42.Text = "波特率:";
            // 
            // comboBoxPBCOM
            // 
            this.comboBoxPBCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPBCOM.Font = new System.Drawing.Font("楷体", 12F);
            this.comboBoxPBCOM.FormattingEnabled = true;
            this.comboBoxPBCOM.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
            this.comboBoxPBCOM.Location = new System.Drawing.Point(65, 23);
            this.comboBoxPBCOM.Name = "comboBoxPBCOM";
            this.comboBoxPBCOM.Size = new System.Drawing.Size(66, 24);
            this.comboBoxPBCOM.TabIndex = 4;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("楷体", 12F);
            this.label44.ForeColor = System.Drawing.Color.White;
            this.label44.Location = new System.Drawing.Point(3, 28);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(72, 16);
            this.label44.TabIndex = 3;
            this.label44.Text = "串口号：";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("楷体", 14F);
            this.label45.ForeColor = System.Drawing.Color.Blue;
            this.label45.Location = new System.Drawing.Point(137, 1);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(169, 19);
            this.label45.TabIndex = 0;
            this.label45.Text = "平板制动台采集卡";
            // 
            // settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DimGray;
            this.ClientSize = new System.Drawing.Size(1036, 592);
            this.Controls.Add(this.panel14);
            this.Controls.Add(this.panel13);
            this.Controls.Add(this.panel12);
            this.Controls.Add(this.panel11);
            this.Controls.Add(this.panel9);
            this.Controls.Add(this.panel10);
            this.Controls.Add(this.panel8);
            this.Controls.Add(this.panel7);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel5);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "settings";
            this.ShowInTaskbar = false;
            this.Text = "平板台设置";
            this.Load += new System.EventHandler(this.settings_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel10.ResumeLayout(false);
            this.panel10.PerformLayout();
            this.panel11.ResumeLayout(false);
            this.panel11.PerformLayout();
            this.panel12.ResumeLayout(false);
            this.panel12.PerformLayout();
            this.panel13.ResumeLayout(false);
            this.panel13.PerformLayout();
            this.panel14.ResumeLayout(false);
            this.panel14.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBoxRBB;
        private System.Windows.Forms.ComboBox comboBoxLBB;
        private System.Windows.Forms.ComboBox comboBoxRFB;
        private System.Windows.Forms.ComboBox comboBoxLFB;
        private System.Windows.Forms.ComboBox comboBoxRBW;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox comboBoxLBW;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox comboBoxRFW;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBoxLFW;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxGD2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox comboBoxGD1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox comboBoxRHB;
        private System.Windows.Forms.ComboBox comboBoxLHB;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.RadioButton radioButtonENABLEAUTOZERO;
        private System.Windows.Forms.RadioButton radioButtonDISABLEAUTOZERO;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.CheckBox checkBoxPRINTREPORT;
        private System.Windows.Forms.CheckBox checkBoxDISPLAYCHART;
        private System.Windows.Forms.CheckBox checkBoxDISPLAYRESULT;
        private System.Windows.Forms.CheckBox checkBoxAUTORECRUIT;
        private System.Windows.Forms.CheckBox checkBoxAUTOSTART;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.RadioButton radioButtonLOCAL;
        private System.Windows.Forms.RadioButton radioButtonNET;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.CheckBox checkBoxLED;
        private System.Windows.Forms.ComboBox comboBoxLEDSTOPBITS;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.ComboBox comboBoxLEDCHECKBITS;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox comboBoxLEDDATABITS;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.ComboBox comboBoxLEDBAUDRATE;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.ComboBox comboBoxLEDCOM;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.TextBox textBoxRBWPDZ;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxLBWPDZ;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox textBoxRFWPDZ;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox textBoxLFWPDZ;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.ComboBox comboBoxPRINTERNAME;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.RadioButton radioButtonGDHIGHEFFECTIVE;
        private System.Windows.Forms.RadioButton radioButtonGDLOWEFFECTIVE;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Button buttonCANCEL;
        private System.Windows.Forms.Button buttonDEFAULT;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Panel panel10;
        private System.Windows.Forms.ComboBox comboBoxMCUCHECKBITS;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.ComboBox comboBoxMCUBAUDRATE;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.ComboBox comboBoxMCUCOM;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.ComboBox comboBoxFPGACHECKRATES;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.ComboBox comboBoxFPGABAUDRATE;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.ComboBox comboBoxFPGACOM;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.ComboBox comboBoxLEDXH;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.TextBox textBoxServerPort;
        private System.Windows.Forms.TextBox textBoxServerIP;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Panel panel13;
        private System.Windows.Forms.ComboBox comboBoxBoardLx;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Panel panel14;
        private System.Windows.Forms.ComboBox comboBoxPBCHECKBIT;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.ComboBox comboBoxPBBAUDRATE;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.ComboBox comboBoxPBCOM;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label45;
    }
}
