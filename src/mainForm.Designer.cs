namespace PBTEST
{
    partial class mainForm
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.buttonStart = new System.Windows.Forms.Button();
            this.buttonStop = new System.Windows.Forms.Button();
            this.buttonDisplayChart = new System.Windows.Forms.Button();
            this.buttonVehicleList = new System.Windows.Forms.Button();
            this.buttonData = new System.Windows.Forms.Button();
            this.buttonSettings = new System.Windows.Forms.Button();
            this.buttonDemarcate = new System.Windows.Forms.Button();
            this.buttonExit = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panelLED = new System.Windows.Forms.Panel();
            this.panelLED1 = new System.Windows.Forms.Panel();
            this.labelLED1 = new System.Windows.Forms.Label();
            this.panelLED2 = new System.Windows.Forms.Panel();
            this.labelLED2 = new System.Windows.Forms.Label();
            this.panel7 = new System.Windows.Forms.Panel();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.ovalShapeGD1 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.ovalShapeGD2 = new Microsoft.VisualBasic.PowerPacks.OvalShape();
            this.panel5 = new System.Windows.Forms.Panel();
            this.labelCarOnLine = new System.Windows.Forms.Label();
            this.comboBoxCarOnLine = new System.Windows.Forms.ComboBox();
            this.panel17 = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.txtIp = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtPort = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.lbOnline = new System.Windows.Forms.ListBox();
            this.txtMsg = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.panel10 = new System.Windows.Forms.Panel();
            this.label3 = new System.Windows.Forms.Label();
            this.panel11 = new System.Windows.Forms.Panel();
            this.label4 = new System.Windows.Forms.Label();
            this.panel12 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel13 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.panel14 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.panel15 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.panel16 = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.panellfw = new System.Windows.Forms.Panel();
            this.labellfw = new System.Windows.Forms.Label();
            this.panelrfw = new System.Windows.Forms.Panel();
            this.labelrfw = new System.Windows.Forms.Label();
            this.panellbw = new System.Windows.Forms.Panel();
            this.labellbw = new System.Windows.Forms.Label();
            this.panelrbw = new System.Windows.Forms.Panel();
            this.labelrbw = new System.Windows.Forms.Label();
            this.panellfb = new System.Windows.Forms.Panel();
            this.labellfb = new System.Windows.Forms.Label();
            this.panelrfb = new System.Windows.Forms.Panel();
            this.labelrfb = new System.Windows.Forms.Label();
            this.panellbb = new System.Windows.Forms.Panel();
            this.labellbb = new System.Windows.Forms.Label();
            this.panelrbb = new System.Windows.Forms.Panel();
            this.labelrbb = new System.Windows.Forms.Label();
            this.panelChart = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.panel21 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.label15 = new System.Windows.Forms.Label();
            this.panel23 = new System.Windows.Forms.Panel();
            this.label16 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.panel24 = new System.Windows.Forms.Panel();
            this.label17 = new System.Windows.Forms.Label();
            this.panel25 = new System.Windows.Forms.Panel();
            this.label18 = new System.Windows.Forms.Label();
            this.panelChart1 = new System.Windows.Forms.Panel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.panelChart2 = new System.Windows.Forms.Panel();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            this.SuspendLayout();
            //
            // panel1: 标题
            //
            this.panel1.BackColor = System.Drawing.Color.SteelBlue;
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Size = new System.Drawing.Size(1450, 50);
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 20F, System.Drawing.FontStyle.Bold);
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(12, 10);
            this.label1.Text = "平板制动检测系统";
            //
            // panel2: 菜单按钮
            //
            this.panel2.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.buttonStart, this.buttonStop, this.buttonDisplayChart, this.buttonVehicleList,
            this.buttonData, this.buttonSettings, this.buttonDemarcate, this.buttonExit});
            this.panel2.Location = new System.Drawing.Point(0, 770);
            this.panel2.Size = new System.Drawing.Size(1450, 60);
            System.Windows.Forms.Button[] buttons = { this.buttonStart, this.buttonStop, this.buttonDisplayChart, this.buttonVehicleList, this.buttonData, this.buttonSettings, this.buttonDemarcate, this.buttonExit };
            string[] buttonTexts = { "开始检测", "停止检测", "测试结果", "车辆列表", "数据查询", "设置", "标定", "退出" };
            System.EventHandler[] clicks = { this.buttonStart_Click, this.buttonStop_Click, this.buttonDisplayChart_Click, this.buttonVehicleList_Click, this.buttonData_Click, this.buttonSettings_Click, this.buttonDemarcate_Click, this.buttonExit_Click };
            for (int i = 0; i < 8; i++)
            {
                buttons[i].Location = new System.Drawing.Point(i < 7 ? 10 + i * 130 : 1320, 10);
                buttons[i].Size = new System.Drawing.Size(120, 40);
                buttons[i].Text = buttonTexts[i];
                buttons[i].Click += clicks[i];
            }
            //
            // panel3: LED 显示屏、光电、上线车辆、网络
            //
            this.panel3.Controls.AddRange(new System.Windows.Forms.Control[] { this.panelLED, this.panel7, this.panel5, this.panel17 });
            this.panel3.Location = new System.Drawing.Point(1230, 50);
            this.panel3.Size = new System.Drawing.Size(220, 720);
            this.panelLED.BackColor = System.Drawing.Color.Black;
            this.panelLED.Controls.Add(this.panelLED1);
            this.panelLED.Controls.Add(this.panelLED2);
            this.panelLED.Location = new System.Drawing.Point(0, 0);
            this.panelLED.Size = new System.Drawing.Size(220, 80);
            this.panelLED1.Controls.Add(this.labelLED1);
            this.panelLED1.Location = new System.Drawing.Point(0, 0);
            this.panelLED1.Size = new System.Drawing.Size(220, 40);
            this.labelLED1.AutoSize = true;
            this.labelLED1.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.labelLED1.ForeColor = System.Drawing.Color.Red;
            this.labelLED1.Location = new System.Drawing.Point(0, 10);
            this.panelLED2.Controls.Add(this.labelLED2);
            this.panelLED2.Location = new System.Drawing.Point(0, 40);
            this.panelLED2.Size = new System.Drawing.Size(220, 40);
            this.labelLED2.AutoSize = true;
            this.labelLED2.Font = new System.Drawing.Font("宋体", 16F, System.Drawing.FontStyle.Bold);
            this.labelLED2.ForeColor = System.Drawing.Color.Red;
            this.labelLED2.Location = new System.Drawing.Point(0, 6);
            this.panel7.Controls.Add(this.shapeContainer1);
            this.panel7.Location = new System.Drawing.Point(0, 80);
            this.panel7.Size = new System.Drawing.Size(220, 50);
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Size = new System.Drawing.Size(220, 50);
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.ovalShapeGD1, this.ovalShapeGD2 });
            this.ovalShapeGD1.FillColor = System.Drawing.Color.DimGray;
            this.ovalShapeGD1.Location = new System.Drawing.Point(55, 10);
            this.ovalShapeGD1.Name = "ovalShapeGD1";
            this.ovalShapeGD1.Size = new System.Drawing.Size(30, 30);
            this.ovalShapeGD2.FillColor = System.Drawing.Color.DimGray;
            this.ovalShapeGD2.Location = new System.Drawing.Point(135, 10);
            this.ovalShapeGD2.Name = "ovalShapeGD2";
            this.ovalShapeGD2.Size = new System.Drawing.Size(30, 30);
            this.panel5.Controls.Add(this.labelCarOnLine);
            this.panel5.Controls.Add(this.comboBoxCarOnLine);
            this.panel5.Location = new System.Drawing.Point(0, 130);
            this.panel5.Size = new System.Drawing.Size(220, 70);
            this.labelCarOnLine.AutoSize = true;
            this.labelCarOnLine.Location = new System.Drawing.Point(8, 8);
            this.labelCarOnLine.Text = "单机上线车辆";
            this.comboBoxCarOnLine.Font = new System.Drawing.Font("宋体", 12F);
            this.comboBoxCarOnLine.Location = new System.Drawing.Point(8, 32);
            this.comboBoxCarOnLine.Size = new System.Drawing.Size(204, 24);
            this.panel17.Controls.AddRange(new System.Windows.Forms.Control[] { this.label9, this.txtIp, this.label11, this.txtPort, this.label12, this.lbOnline, this.txtMsg });
            this.panel17.Location = new System.Drawing.Point(0, 200);
            this.panel17.Size = new System.Drawing.Size(220, 520);
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(8, 8);
            this.label9.Text = "服务器IP";
            this.txtIp.Location = new System.Drawing.Point(8, 28);
            this.txtIp.Size = new System.Drawing.Size(204, 24);
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(8, 58);
            this.label11.Text = "端口";
            this.txtPort.Location = new System.Drawing.Point(8, 78);
            this.txtPort.Size = new System.Drawing.Size(204, 24);
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 108);
            this.label12.Text = "在线客户端";
            this.lbOnline.Location = new System.Drawing.Point(8, 128);
            this.lbOnline.Size = new System.Drawing.Size(204, 100);
            this.txtMsg.Location = new System.Drawing.Point(8, 236);
            this.txtMsg.Size = new System.Drawing.Size(204, 276);
            //
            // panel6: 工作区（子窗体加在这里）
            //
            this.panel6.Controls.AddRange(new System.Windows.Forms.Control[] { this.panel4, this.panel8, this.panelChart });
            this.panel6.Location = new System.Drawing.Point(0, 50);
            this.panel6.Size = new System.Drawing.Size(1230, 720);
            this.panel4.BackColor = System.Drawing.Color.Gray;
            this.panel4.Controls.Add(this.pictureBox1);
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Size = new System.Drawing.Size(1230, 130);
            this.pictureBox1.BackColor = System.Drawing.Color.DarkBlue;
            this.pictureBox1.Location = new System.Drawing.Point(14, 66);
            this.pictureBox1.Size = new System.Drawing.Size(220, 60);
            //
            // panel8: 实时轮重、制动力
            //
            this.panel8.Controls.AddRange(new System.Windows.Forms.Control[] {
            this.panel9, this.panel10, this.panel11, this.panel12, this.panel13, this.panel14, this.panel15, this.panel16,
            this.panellfw, this.panelrfw, this.panellbw, this.panelrbw, this.panellfb, this.panelrfb, this.panellbb, this.panelrbb});
            this.panel8.Location = new System.Drawing.Point(0, 130);
            this.panel8.Size = new System.Drawing.Size(1230, 100);
            System.Windows.Forms.Panel[] captionPanels = { this.panel9, this.panel10, this.panel11, this.panel12, this.panel13, this.panel14, this.panel15, this.panel16 };
            System.Windows.Forms.Label[] captions = { this.label2, this.label3, this.label4, this.label5, this.label6, this.label7, this.label8, this.label10 };
            string[] captionTexts = { "左前轮重", "右前轮重", "左后轮重", "右后轮重", "左前制动", "右前制动", "左后制动", "右后制动" };
            System.Windows.Forms.Panel[] valuePanels = { this.panellfw, this.panelrfw, this.panellbw, this.panelrbw, this.panellfb, this.panelrfb, this.panellbb, this.panelrbb };
            System.Windows.Forms.Label[] values = { this.labellfw, this.labelrfw, this.labellbw, this.labelrbw, this.labellfb, this.labelrfb, this.labellbb, this.labelrbb };
            for (int i = 0; i < 8; i++)
            {
                captionPanels[i].Controls.Add(captions[i]);
                captionPanels[i].Location = new System.Drawing.Point(2 + i * 153, 2);
                captionPanels[i].Size = new System.Drawing.Size(149, 28);
                captions[i].AutoSize = true;
                captions[i].Location = new System.Drawing.Point(45, 6);
                captions[i].Text = captionTexts[i];
                valuePanels[i].BackColor = System.Drawing.Color.Black;
                valuePanels[i].Controls.Add(values[i]);
                valuePanels[i].Location = new System.Drawing.Point(2 + i * 153, 32);
                valuePanels[i].Size = new System.Drawing.Size(149, 64);
                values[i].AutoSize = true;
                values[i].Font = new System.Drawing.Font("宋体", 26F, System.Drawing.FontStyle.Bold);
                values[i].ForeColor = System.Drawing.Color.White;
                values[i].Location = new System.Drawing.Point(45, 14);
                values[i].Text = "0";
            }
            //
            // panelChart: 制动力曲线、轮荷曲线
            //
            this.panelChart.BackColor = System.Drawing.Color.White;
            this.panelChart.Controls.AddRange(new System.Windows.Forms.Control[] { this.panel19, this.panel24, this.panel25, this.panelChart1, this.panelChart2 });
            this.panelChart.Location = new System.Drawing.Point(0, 230);
            this.panelChart.Size = new System.Drawing.Size(1230, 490);
            this.panelChart.Visible = false;
            this.panel19.Controls.AddRange(new System.Windows.Forms.Control[] { this.panel20, this.panel21, this.panel22, this.panel23, this.button1 });
            this.panel19.Location = new System.Drawing.Point(0, 0);
            this.panel19.Size = new System.Drawing.Size(1230, 36);
            System.Windows.Forms.Panel[] legends = { this.panel20, this.panel21, this.panel22, this.panel23 };
            System.Windows.Forms.Label[] legendLabels = { this.label13, this.label14, this.label15, this.label16 };
            string[] legendTexts = { "左前轮", "右前轮", "左后轮", "右后轮" };
            System.Drawing.Color[] colors = { System.Drawing.Color.Red, System.Drawing.Color.Blue, System.Drawing.Color.Green, System.Drawing.Color.DarkOrange };
            for (int i = 0; i < 4; i++)
            {
                legends[i].BackColor = colors[i];
                legends[i].Controls.Add(legendLabels[i]);
                legends[i].Location = new System.Drawing.Point(10 + i * 90, 6);
                legends[i].Size = new System.Drawing.Size(80, 24);
                legendLabels[i].AutoSize = true;
                legendLabels[i].ForeColor = System.Drawing.Color.White;
                legendLabels[i].Location = new System.Drawing.Point(22, 5);
                legendLabels[i].Text = legendTexts[i];
            }
            this.button1.Location = new System.Drawing.Point(1140, 4);
            this.button1.Size = new System.Drawing.Size(80, 28);
            this.button1.Text = "关闭";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.panel24.Controls.Add(this.label17);
            this.panel24.Location = new System.Drawing.Point(0, 36);
            this.panel24.Size = new System.Drawing.Size(615, 28);
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label17.Location = new System.Drawing.Point(255, 6);
            this.label17.Text = "制动力曲线";
            this.panel25.Controls.Add(this.label18);
            this.panel25.Location = new System.Drawing.Point(615, 36);
            this.panel25.Size = new System.Drawing.Size(615, 28);
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.label18.Location = new System.Drawing.Point(265, 6);
            this.label18.Text = "轮荷曲线";
            this.panelChart1.Controls.Add(this.chart1);
            this.panelChart1.Location = new System.Drawing.Point(0, 64);
            this.panelChart1.Size = new System.Drawing.Size(615, 426);
            this.chart1.Location = new System.Drawing.Point(0, 0);
            this.chart1.Size = new System.Drawing.Size(615, 426);
            this.panelChart2.Controls.Add(this.chart2);
            this.panelChart2.Location = new System.Drawing.Point(615, 64);
            this.panelChart2.Size = new System.Drawing.Size(615, 426);
            this.chart2.Location = new System.Drawing.Point(0, 0);
            this.chart2.Size = new System.Drawing.Size(615, 426);
            foreach (System.Windows.Forms.DataVisualization.Charting.Chart chart in new[] { this.chart1, this.chart2 })
            {
                System.Windows.Forms.DataVisualization.Charting.ChartArea area = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
                area.Name = "ChartArea1";
                chart.ChartAreas.Add(area);
                string[] names = { "lfb", "rfb", "lbb", "rbb" };
                for (int i = 0; i < 4; i++)
                {
                    System.Windows.Forms.DataVisualization.Charting.Series series = new System.Windows.Forms.DataVisualization.Charting.Series();
                    series.Name = names[i];
                    series.ChartArea = "ChartArea1";
                    series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    series.Color = colors[i];
                    series.BorderWidth = 2;
                    chart.Series.Add(series);
                }
            }
            //
            // timer1: 实时数据（不慢于采样周期 10 ms），timer2: 上线车辆列表
            //
            this.timer1.Interval = 10;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            this.timer2.Interval = 3000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            //
            // mainForm
            //
            this.ClientSize = new System.Drawing.Size(1450, 830);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "mainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "平板制动检测系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.mainForm_FormClosing);
            this.Load += new System.EventHandler(this.mainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
