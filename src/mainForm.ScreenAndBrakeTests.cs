/*
 * Runs a wheel-plate weighing and brake test station. timer1_Tick turns raw board readings into
 * per-wheel force values in CHFORCEBUF, lights the two light-sensor indicators and shows the
 * forces on labels. The test routines run on a worker thread. They sample CHFORCEBUF into
 * per-wheel lists, wait for a stable weight, record axle weights, then call a calculation method
 * and show the outcome on the LED and the chart panel. UI changes from those threads go through
 * Msg and SetPanelVisible, which queue work onto the form with BeginInvoke. The flags isTesting,
 * isBrakeTesting and isAxis2BrakeTesting, plus teststate and jclx, are shared state that other
 * handlers read to block overlapping runs and to pick which result form to open.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Linq;
using System.Threading;
namespace PBTEST
{
	public partial class mainForm:Form{
		/// <summary>
		/// Builds CHFORCEBUF on every tick from one of two sources chosen by BoardLx. With BoardLx
		/// 0, each of the 8 FPGA channels is scaled against its zero point, and the MCU bits give
		/// the light-sensor states. With any other BoardLx, the pb controller supplies finished
		/// wheel values, and they are written into the slots named by chaneldata.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)       //系统主定时器（计时和实时显示）
		{
			
			if(syssettingsdata.BoardLx==0)
			{
				if(isFpgaReady)
				{
					for(int i_ch=0;i_ch<8;i_ch++)
					{
						// Force is the coefficient times the raw value minus the zero, cut to int.
						// For example, CHXS 0.5, raw 1200 and zero 200 give (int)(0.5*1000) = 500.
						CHFORCEBUF[i_ch]=(int)(CHXS[i_ch]*(fpgacontrol.CHADBUF[i_ch]-CHZERO[i_ch]));
					}
				}
				if(isMcuReady)
				{
					// chaneldata channel numbers are 1-based, hence the -1. A sensor counts as on
					// only when its bit equals the configured Gdeffectivebit.
					gd1IsEffective=mcucontrol.CHGDBUF[chaneldata.Gd1-1]==syssettingsdata.Gdeffectivebit;
					gd2IsEffective=mcucontrol.CHGDBUF[chaneldata.Gd2-1]==syssettingsdata.Gdeffectivebit;
				}
			}
			else
			{
				
				if(isPbReady)
				{
					gd1IsEffective=pbcontrol.gdstate;
					// This board reports only one sensor state, so the second indicator always
					// shows off here.
					gd2IsEffective=false;
					// Every channel field is 1-based. A chaneldata value of 0 would index -1 and
					// throw.
					CHFORCEBUF[chaneldata.Leftfrontweight-1]=pbcontrol.leftfrontlz;
					CHFORCEBUF[chaneldata.Leftfrontbrake-1]=pbcontrol.leftfrontzd;
					CHFORCEBUF[chaneldata.Rightfrontweight-1]=pbcontrol.rightfrontlz;
					CHFORCEBUF[chaneldata.Rightfrontbrake-1]=pbcontrol.rightfrontzd;
					CHFORCEBUF[chaneldata.Leftbackweight-1]=pbcontrol.leftbacklz;
					CHFORCEBUF[chaneldata.Leftbackbrake-1]=pbcontrol.leftbackzd;
					CHFORCEBUF[chaneldata.Rightbackweight-1]=pbcontrol.rightbacklz;
					CHFORCEBUF[chaneldata.Rightbackbrake-1]=pbcontrol.rightbackzd;
					
				}
			}
			timer1Count++;
			// Labels are repainted only after more than 10 ticks, so at most once every 11 ticks
			// once the counter is reset. The counter is reset only inside the MCU-ready branch
			// (BoardLx 0) or the pb-ready branch. With the FPGA ready and the MCU not, force
			// labels repaint on every tick after the eleventh.
			if(timer1Count>10)
			{
				if(syssettingsdata.BoardLx==0)
				{
					if (isMcuReady)
					{
						timer1Count=0;
						ovalShapeGD1.FillColor = gd1IsEffective?Color.Red:Color.DimGray; // 光电1接通状态
						ovalShapeGD2.FillColor = gd2IsEffective?Color.Red:Color.DimGray; // 光电2接通状态
					}
					if(isFpgaReady)
					{
						Msg(labellfw, panellfw, CHFORCEBUF[chaneldata.Leftfrontweight-1].ToString(), Color.White);
						Msg(labelrfw, panelrfw, CHFORCEBUF[chaneldata.Rightfrontweight-1].ToString(), Color.White);
						Msg(labellbw, panellbw, CHFORCEBUF[chaneldata.Leftbackweight-1].ToString(), Color.White);
						Msg(labelrbw, panelrbw, CHFORCEBUF[chaneldata.Rightbackweight-1].ToString(), Color.White);
						Msg(labellfb, panellfb, CHFORCEBUF[chaneldata.Leftfrontbrake-1].ToString(), Color.White);
						Msg(labelrfb, panelrfb, CHFORCEBUF[chaneldata.Rightfrontbrake-1].ToString(), Color.White);
						Msg(labellbb, panellbb, CHFORCEBUF[chaneldata.Leftbackbrake-1].ToString(), Color.White);
						Msg(labelrbb, panelrbb, CHFORCEBUF[chaneldata.Rightbackbrake-1].ToString(), Color.White);
					}
				}
				else
				{
					if (isPbReady)
					{
						timer1Count=0;
						ovalShapeGD1.FillColor = gd1IsEffective?Color.Red:Color.DimGray; // 光电1接通状态
						ovalShapeGD2.FillColor = gd2IsEffective?Color.Red:Color.DimGray; // 光电2接通状态
						Msg(labellfw, panellfw, CHFORCEBUF[chaneldata.Leftfrontweight-1].ToString(), Color.White);
						Msg(labelrfw, panelrfw, CHFORCEBUF[chaneldata.Rightfrontweight-1].ToString(), Color.White);
						Msg(labellbw, panellbw, CHFORCEBUF[chaneldata.Leftbackweight-1].ToString(), Color.White);
						Msg(labelrbw, panelrbw, CHFORCEBUF[chaneldata.Rightbackweight-1].ToString(), Color.White);
						Msg(labellfb, panellfb, CHFORCEBUF[chaneldata.Leftfrontbrake-1].ToString(), Color.White);
						Msg(labelrfb, panelrfb, CHFORCEBUF[chaneldata.Rightfrontbrake-1].ToString(), Color.White);
						Msg(labellbb, panellbb, CHFORCEBUF[chaneldata.Leftbackbrake-1].ToString(), Color.White);
						Msg(labelrbb, panelrbb, CHFORCEBUF[chaneldata.Rightbackbrake-1].ToString(), Color.White);
					}
				}
			}
			
			
		}
		/// <summary>
		/// Queues two separate calls onto the form's thread and returns at once, so worker threads
		/// can call it. Text is queued before centring so that Msg_Position measures the label
		/// after its new text is set. Any exception from BeginInvoke, such as when the form has no
		/// handle yet, is swallowed and that update is lost.
		/// </summary>
		public void Msg(Label Msgowner, Panel Msgfather, string Msgstr, Color Msgcolor) //通用更新状态信息事件
		{
			try
			{
				this.BeginInvoke(new MsgShowDelegate(Msg_Show),Msgowner, Msgstr,Msgcolor);
				this.BeginInvoke(new MsgPositionDelegate(Msg_Position),Msgowner, Msgfather);
			}
			catch
			{
			}
		}
		public void Msg_Show(Label Msgowner, string Msgstr, Color Msgcolor)   //委托模块调用(文字信号灯实时显示界面)
		{
			Msgowner.Text = Msgstr;
			Msgowner.ForeColor = Msgcolor;
		}
		public void Msg_Position(Label Msgowner, Panel Msgfather)              //委托模块调用（文字信号灯实时显示界面）
		{
			// Centres the label inside its panel horizontally and keeps its Y. A panel 100 wide
			// and a label 40 wide give X = 30. A label as wide as the panel or wider is pinned to
			// X = 0.
			if(Msgowner.Width<Msgfather.Width)
				Msgowner.Location = new System.Drawing.Point((Msgfather.Width-Msgowner.Width)/2, Msgowner.Location.Y);
			else
				Msgowner.Location = new System.Drawing.Point(0, Msgowner.Location.Y);
		}
		/// <summary>
		/// Worker-thread-safe way to show or hide a panel. Like Msg, it posts the change and
		/// ignores any BeginInvoke failure.
		/// </summary>
		public void SetPanelVisible(Panel controlname, bool visible)
		{
			try {
				this.BeginInvoke(new PanelShowDelegate(PanelShow),controlname, visible);
			} catch {
				
			}
		}
		public void PanelShow(Panel controlname,bool visible)
		{
			controlname.Visible=visible;
		}
		/// <summary>
		/// jclx picks the result form: 0 opens 测试结果, 1 opens 制动测试结果 and 2 opens 驻车测试结果. Any other
		/// value, including the 4 set by the second-axle test, opens nothing. Each branch first
		/// scans panel6 for a child with that Name and returns if one exists, so only one copy is
		/// shown; this relies on the form's Name matching that text.
		/// </summary>
		void buttonDisplayChart_Click(object sender, EventArgs e)
		{
			if(jclx==0)
			{
				foreach (Control c in panel6.Controls) {
					if(c.Name=="测试结果")
						return;
				} 
				测试结果 testChart=new 测试结果();
				testChart.TopLevel = false;
				// Centres the child form in panel6 and clamps each coordinate at 0. A panel 800
				// wide and a form 1000 wide give 400-500 = -100, which becomes 0.
				testChart.Location = new System.Drawing.Point((panel6.Width/2-testChart.Width/2)>0?(panel6.Width/2-testChart.Width/2):0,(panel6.Height/2-testChart.Height/2)>0?(panel6.Height/2-testChart.Height/2):0);
				panel6.Controls.Add(testChart);
				testChart.BringToFront();
				testChart.displayChart();
				testChart.displayResult();
				testChart.Show();
			}
			else if(jclx==1)
				{
					foreach (Control c in panel6.Controls) {
						if(c.Name=="制动测试结果")
							return;
					} 
					制动测试结果 testChart=new 制动测试结果();
					testChart.TopLevel = false;
					testChart.Location = new System.Drawing.Point((panel6.Width/2-testChart.Width/2)>0?(panel6.Width/2-testChart.Width/2):0,(panel6.Height/2-testChart.Height/2)>0?(panel6.Height/2-testChart.Height/2):0);
					panel6.Controls.Add(testChart);
					testChart.BringToFront();
					testChart.displayChart();
					testChart.displayResult();
					testChart.Show();
				}
			  else if(jclx==2)
				{
					foreach (Control c in panel6.Controls) {
						if(c.Name=="驻车测试结果")
							return;
					} 
					驻车测试结果 testChart=new 驻车测试结果();
					testChart.TopLevel = false;
					testChart.Location = new System.Drawing.Point((panel6.Width/2-testChart.Width/2)>0?(panel6.Width/2-testChart.Width/2):0,(panel6.Height/2-testChart.Height/2)>0?(panel6.Height/2-testChart.Height/2):0);
					panel6.Controls.Add(testChart);
					testChart.BringToFront();
					testChart.displayChart();
					testChart.displayResult();
					testChart.Show();
				}
		}
		/// <summary>
		/// Same single-instance check as the result forms, matched on the Name "vehicleList". Here
		/// the position is not clamped, so a list larger than panel6 gets a negative offset.
		/// </summary>
		void buttonVehicleList_Click(object sender, EventArgs e)
		{
			foreach (Control c in panel6.Controls) {
						if(c.Name=="vehicleList")
							return;
			}
			vehicleList vehicleList=new vehicleList();
			vehicleList.TopLevel = false;
			vehicleList.Location = new System.Drawing.Point(panel6.Width/2-vehicleList.Width/2,panel6.Height/2-vehicleList.Height/2);
			panel6.Controls.Add(vehicleList);
			vehicleList.BringToFront();
			vehicleList.Show();
		}
		/// <summary>
		/// Rebuilds the waiting-vehicle dropdown as "CLHP(HPZL)" entries from the local wait table,
		/// only when the SQL connection flag is set. The previous text is kept if it is still in
		/// the list; otherwise the first entry is selected. When the table has no rows the items
		/// stay cleared and nothing is selected.
		/// </summary>
		void initLocalWaitList()
		{
			if(isSqlServerReady)
			{
				string lastCar=comboBoxCarOnLine.Text;
				comboBoxCarOnLine.Items.Clear();
				System.Data.DataTable rst=vcmlogin.getAllCarWait();
				if(rst.Rows.Count>0)
				{
					for (int i = 0; i < rst.Rows.Count; i++) {
						comboBoxCarOnLine.Items.Add(rst.Rows[i]["CLHP"].ToString()+"("+rst.Rows[i]["HPZL"].ToString()+")");
					}
					if(comboBoxCarOnLine.Items.Contains(lastCar))
						comboBoxCarOnLine.Text=lastCar;
					else
						comboBoxCarOnLine.SelectedIndex=0;
				}
			}
		}
				/// <summary>
				/// Same rebuild as initLocalWaitList, but fed by getAllCarWaitNet.
				/// </summary>
				void initLocalWaitListNet()
		{
			if(isSqlServerReady)
			{
				string lastCar=comboBoxCarOnLine.Text;
				comboBoxCarOnLine.Items.Clear();
				System.Data.DataTable rst=vcmlogin.getAllCarWaitNet();
				if(rst.Rows.Count>0)
				{
					for (int i = 0; i < rst.Rows.Count; i++) {
						comboBoxCarOnLine.Items.Add(rst.Rows[i]["CLHP"].ToString()+"("+rst.Rows[i]["HPZL"].ToString()+")");
					}
					if(comboBoxCarOnLine.Items.Contains(lastCar))
						comboBoxCarOnLine.Text=lastCar;
					else
						comboBoxCarOnLine.SelectedIndex=0;
				}
			}
		}
		/// <summary>
		/// Refreshes the wait list only while no test of any kind runs, so the selected vehicle
		/// cannot change under an active test. In network mode it only changes the caption.
		/// </summary>
		void timer2_Tick(object sender, EventArgs e)
		{
			if(!isTesting&&!isBrakeTesting&&!isHandBrakeTesting)
			{
				if(syssettingsdata.Testmethod==localMode)
				{
					labelCarOnLine.Text="单机上线车辆";
					initLocalWaitList();
				}
				else
				{
					labelCarOnLine.Text="联网测试状态";
				}
			}	
		}
		void buttonStart_Click(object sender, EventArgs e)
		{
			
				// Start acts only with a vehicle selected and Testmethod localMode.
				if(comboBoxCarOnLine.Text!="")
				{
					if(syssettingsdata.Testmethod==localMode)
					{
						if(!isTesting)
						{
							SetPanelVisible(panelChart, false);
							// Auto-zero runs before the test starts. BoardLx 0 takes the current
							// raw readings as the new zero points, so forces read about 0 with an
							// empty plate. Other boards are asked to clear their own force values.
							if(syssettingsdata.IsAutoZero)
							{
								if(syssettingsdata.BoardLx==0)
								{
								for(int i_ch=0;i_ch<8;i_ch++)
									CHZERO[i_ch]=fpgacontrol.CHADBUF[i_ch];
								}
								else
								{
									pbcontrol.setForceClear();
								}
							}
							// Expects the "plate(type)" text built by initLocalWaitList:
							// "AB123(02)" gives CLHP "AB123" and HPZL "02". Text with no '(' makes
							// Split('(')[1] throw.
							carTestedCLHP=comboBoxCarOnLine.Text.Split('(')[0];
							carTestedHPZL=comboBoxCarOnLine.Text.Split(')')[0].Split('(')[1];
							if(syssettingsdata.Testmethod==localMode)
							{
								carTested=vcmlogin.getCarInfatWaitList(carTestedCLHP, carTestedHPZL);
							}
							else
							{
								carTested=vcmlogin.getCarInfatWaitListNet(carTestedCLHP, carTestedHPZL);
							}
							// A CLID of "-2" is the value the lookup returns to mark a failed
							// read. Only other values start the test thread.
							if(carTested.CLID!="-2")
							{
								thTest = new Thread(new ThreadStart(test_Process));
								thTest.Start();
							}
							else
							{
								MessageBox.Show("读取车辆信息出错!","提示");
							}
						}
						else
						{
							MessageBox.Show("有测试正在进行!","提示");
						}
					}
				}
			
		}
		
		/// <summary>
		/// Runs a fixed-time sequence with no plate-load checks. It takes 600 brake samples about 4
		/// ms apart, waits for a stable weight, takes 600 handbrake samples, then calls caculate.
		/// The run is never stopped early, and isTesting is cleared on both result paths.
		/// </summary>
		void test_Moni()
		{
			isTesting=true;
			pictureBox1.Location=firstPoint;
			leftfrontweightList.Clear();
			rightfrontweightList.Clear();
			leftbackweightList.Clear();
			rightbackweightList.Clear();
			leftfrontbrakeList.Clear();
			rightfrontbrakeList.Clear();
			leftbackbrakeList.Clear();
			rightbackbrakeList.Clear();
			lefthandbrakeList.Clear();
			righthandbrakeList.Clear();
			led_display(carTestedCLHP, "请匀速前行");
			Thread.Sleep(100);
			led_display(carTestedCLHP, "请踩刹车");
			int samplec=0;
			// Each of the 8 per-wheel lists receives exactly 600 samples. The run lasts at least
			// 600 × 4 ms = 2.4 s, plus loop overhead.
			while(samplec<600)
			{
				leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]);
				rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight-1]);
				leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight-1]);
				rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight-1]);
				leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake-1]);
				rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake-1]);
				leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake-1]);
				rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake-1]);
				samplec++;
				Thread.Sleep(4);
			}
			//进入称重状态，采集称重数据
			led_display(carTestedCLHP, "正在称重");
			System.Collections.Generic.List<double> weightlists=new System.Collections.Generic.List<double>();
			int weightgroupnum=5;
			// Weight stability check: fill a window of 5 total-load sums read 200 ms apart.
			while(weightlists.Count<weightgroupnum)
			{
				weightlists.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]+CHFORCEBUF[chaneldata.Rightfrontweight-1]+CHFORCEBUF[chaneldata.Leftbackweight-1]+CHFORCEBUF[chaneldata.Rightbackweight-1]);
				Thread.Sleep(200);
			}
			// Slides the window until its spread is at most 20. For example, 1500, 1510, 1505,
			// 1512, 1498 have a spread of 14 and end the wait. The loop has no time limit while
			// the load keeps moving.
			while((weightlists.Max()-weightlists.Min())>20)
			{
				weightlists.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]+CHFORCEBUF[chaneldata.Rightfrontweight-1]+CHFORCEBUF[chaneldata.Leftbackweight-1]+CHFORCEBUF[chaneldata.Rightbackweight-1]);
				weightlists.RemoveAt(0);
				Thread.Sleep(200);
			}
			// The stored wheel weights are a fresh read taken after the window settles, not values
			// from the window.
			vehicleresult.zh1l=CHFORCEBUF[chaneldata.Leftfrontweight-1];
			vehicleresult.zh1r=CHFORCEBUF[chaneldata.Rightfrontweight-1];
			vehicleresult.zh2l=CHFORCEBUF[chaneldata.Leftbackweight-1];
			vehicleresult.zh2r=CHFORCEBUF[chaneldata.Rightbackweight-1];
			led_display(carTestedCLHP, "称重完毕");
			Thread.Sleep(1000);
			led_display(carTestedCLHP, "请起步");
			pictureBox1.Location=secondPoint;
			led_display(carTestedCLHP, "请拉手刹");
			
			samplec=0;
			while(samplec<600)
			{
				lefthandbrakeList.Add(CHFORCEBUF[chaneldata.Lefthandbrake-1]);
				righthandbrakeList.Add(CHFORCEBUF[chaneldata.Righthandbrake-1]);
				samplec++;
				Thread.Sleep(4);
			}
			
			// Only a successful calculation removes the vehicle from the wait list. A failed run
			// leaves it queued for another attempt.
			if(caculate())
			{
				led_display("一轴:"+(vehicleresult.z1pd?"√":"×")+" 二轴:"+(vehicleresult.z2pd?"√":"×"), "驻车:"+(vehicleresult.handbrakepd?"√":"×")+"整车:"+(vehicleresult.totalpd?"√":"×"));
				Thread.Sleep(2000);
				led_display(carTestedCLHP, "请过车");
				Thread.Sleep(2000);
				led_display(ledcontentinf.Row1inf, ledcontentinf.Row2inf);
				vcmlogin.deleteCarAtWaitbyPlate(carTestedCLHP, carTestedHPZL);
				isTesting=false;
			}
			else
			{
				led_display("测试结果无效", "请过车");
				Thread.Sleep(2000);
				led_display(ledcontentinf.Row1inf, ledcontentinf.Row2inf);
				isTesting=false;
			}
			pictureBox1.Location=outPoint;
		}
		/// <summary>
		/// Brake test steps through teststate 1 (waiting for the vehicle), 2 (braking), 3
		/// (weighing) and back to 0. It sets jclx to 1 so the result button opens the brake result
		/// form.
		/// </summary>
		void test_BrakeProcess()
		{
			teststate=1;
			isBrakeTesting=true;
			pictureBox1.Location=firstPoint;
			leftfrontweightList.Clear();
			rightfrontweightList.Clear();
			leftbackweightList.Clear();
			rightbackweightList.Clear();
			leftfrontbrakeList.Clear();
			rightfrontbrakeList.Clear();
			leftbackbrakeList.Clear();
			rightbackbrakeList.Clear();
			led_display(carTestedCLHP, "请匀速前行");
			int samplec=0;
			// Loops until both left plates reach their judge weights; the right plates are not
			// checked. Meanwhile the lists act as a rolling window of the last 50 pre-arrival
			// samples.
			while(CHFORCEBUF[chaneldata.Leftfrontweight-1]<judgedata.Leftfrontjudgeweight||CHFORCEBUF[chaneldata.Leftbackweight-1]<judgedata.Leftbackjudgeweight)//进入通过前初始值采集状态（车辆重量小于判定重量）
			{
				if(samplec<50)//样品队列没满
				{
					leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]);
					rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight-1]);
					leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight-1]);
					rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight-1]);
					leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake-1]);
					rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake-1]);
					leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake-1]);
					rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake-1]);
					samplec++;
					Thread.Sleep(sampleTime);
				}
				else//样品队列已满，先丢弃最早样品再添加新样品
				{
					leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]);
					rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight-1]);
					leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight-1]);
					rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight-1]);
					leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake-1]);
					rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake-1]);
					leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake-1]);
					rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake-1]);
					leftfrontweightList.RemoveAt(0);
					rightfrontweightList.RemoveAt(0);
					leftbackweightList.RemoveAt(0);
					rightbackweightList.RemoveAt(0);
					leftfrontbrakeList.RemoveAt(0);
					rightfrontbrakeList.RemoveAt(0);
					leftbackbrakeList.RemoveAt(0);
					rightbackbrakeList.RemoveAt(0);
					Thread.Sleep(sampleTime);
				}
			}
			teststate=2;
			led_display(carTestedCLHP, "请踩刹车");
			// samplec stops at 50 once the window is full, so the lists always end with 300
			// samples. A full window adds 250 braking samples; if the vehicle arrives after k < 50
			// samples, 300 - k are added.
			while(samplec<300)//进入制动状态采集队列（%制动计算）
			{
				leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]);
				rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight-1]);
				leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight-1]);
				rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight-1]);
				leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake-1]);
				rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake-1]);
				leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake-1]);
				rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake-1]);
				samplec++;
				Thread.Sleep(sampleTime);
			}
			//进入称重状态，采集称重数据
			led_display(carTestedCLHP, "正在称重");
			teststate=3;
			System.Collections.Generic.List<double> weightlists=new System.Collections.Generic.List<double>();
			int weightgroupnum=5;
			while(weightlists.Count<weightgroupnum)
			{
				weightlists.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]+CHFORCEBUF[chaneldata.Rightfrontweight-1]+CHFORCEBUF[chaneldata.Leftbackweight-1]+CHFORCEBUF[chaneldata.Rightbackweight-1]);
				Thread.Sleep(200);
			}
			// Same 5-reading, spread-of-20 stability wait as in test_Moni, over all four weight
			// plates.
			while((weightlists.Max()-weightlists.Min())>20)
			{
				weightlists.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]+CHFORCEBUF[chaneldata.Rightfrontweight-1]+CHFORCEBUF[chaneldata.Leftbackweight-1]+CHFORCEBUF[chaneldata.Rightbackweight-1]);
				weightlists.RemoveAt(0);
				Thread.Sleep(200);
			}
			vehicleresult.zh1l=CHFORCEBUF[chaneldata.Leftfrontweight-1];
			vehicleresult.zh1r=CHFORCEBUF[chaneldata.Rightfrontweight-1];
			vehicleresult.zh2l=CHFORCEBUF[chaneldata.Leftbackweight-1];
			vehicleresult.zh2r=CHFORCEBUF[chaneldata.Rightbackweight-1];
			led_display(carTestedCLHP, "称重完毕");
			jclx=1;
			// isBrakeRecordAlive records whether this run produced a usable result. Both branches
			// clear isBrakeTesting, so timer2_Tick resumes refreshing the wait list.
			if(caculateBrake())
			{
				isBrakeRecordAlive=true;
				isBrakeTesting=false;
				// The first LED line shows the stored model values. The second mixes the rates
				// from vehicleresult with model fields, formatted to one decimal place.
				led_display("微小型：一轴和:"+brakemodel.BRAKERATE1+"%差:"+brakemodel.UNSTABLERATE1+"%二轴和:"+brakemodel.BRAKERATE2+"%差:"+brakemodel.UNSTABLERATE2+"%整车:"+brakemodel.TOTALBRAKERATE+"%", "其他车：一轴和:"+ vehicleresult.dcbrakerate1.ToString("0.0")+"%差:"+brakemodel.UNSTABLERATE1+"%二轴和:"+ vehicleresult.dcbrakerate2.ToString("0.0")+"%差:"+ vehicleresult.dcunstablerate2.ToString("0.0")+"%整车:"+brakemodel.TOTALBRAKERATE+"%");
				display_Chart(brakemodel.CLID);
				SetPanelVisible(panelChart, true);
			}
			else
			{
				led_display("测试结果无效", "");
				isBrakeRecordAlive=false;
				isBrakeTesting=false;
			}
			// teststate returns to 0 whether or not the calculation succeeded.
			teststate=0;
		}
		/// <summary>
		/// Second-axle brake test runs teststate 9, 10, 11 and then 0. It first waits, without
		/// sampling, for both front plates to reach their judge weights. It then samples as the
		/// brake test does while waiting for the rear plates, weighs only the rear axle and calls
		/// caculateAxis2Brake.
		/// </summary>
		void test_Axis2BrakeProcess()
		{
			
			teststate=9;
			
			isAxis2BrakeTesting=true;
			pictureBox1.Location=axis2Point;
			leftfrontweightList.Clear();
			rightfrontweightList.Clear();
			leftbackweightList.Clear();
			rightbackweightList.Clear();
			leftfrontbrakeList.Clear();
			rightfrontbrakeList.Clear();
			leftbackbrakeList.Clear();
			rightbackbrakeList.Clear();
			led_display(carTestedCLHP, "请二轴上板");
			int samplec=0;
			// Polls every sampleTime with no timeout. Nothing is recorded until both front plates
			// are loaded.
			while(CHFORCEBUF[chaneldata.Leftfrontweight-1]<judgedata.Leftfrontjudgeweight||CHFORCEBUF[chaneldata.Rightfrontweight-1]<judgedata.Rightfrontjudgeweight)//等待前板重量达到判定重量
			{
				
					Thread.Sleep(sampleTime);
				
			}
			// Rolling 50-sample window like the brake test. It ends when both rear plates reach
			// their judge weights.
			while(CHFORCEBUF[chaneldata.Leftbackweight-1]<judgedata.Leftbackjudgeweight||CHFORCEBUF[chaneldata.Rightbackweight-1]<judgedata.Rightbackjudgeweight)//进入通过前初始值采集状态（车辆重量小于判定重量）
			{
				if(samplec<50)//样品队列没满
				{
					leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]);
					rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight-1]);
					leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight-1]);
					rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight-1]);
					leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake-1]);
					rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake-1]);
					leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake-1]);
					rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake-1]);
					samplec++;
					Thread.Sleep(sampleTime);
				}
				else//样品队列已满，先丢弃最早样品再添加新样品
				{
					leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]);
					rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight-1]);
					leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight-1]);
					rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight-1]);
					leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake-1]);
					rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake-1]);
					leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake-1]);
					rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake-1]);
					leftfrontweightList.RemoveAt(0);
					rightfrontweightList.RemoveAt(0);
					leftbackweightList.RemoveAt(0);
					rightbackweightList.RemoveAt(0);
					leftfrontbrakeList.RemoveAt(0);
					rightfrontbrakeList.RemoveAt(0);
					leftbackbrakeList.RemoveAt(0);
					rightbackbrakeList.RemoveAt(0);
					Thread.Sleep(sampleTime);
				}
			}
			teststate=10;
			led_display(carTestedCLHP, "请踩刹车");

			// As in test_BrakeProcess, samplec's cap makes the lists finish with 300 samples in
			// total.
			while(samplec<300)//进入制动状态采集队列（%制动计算）
			{
				leftfrontweightList.Add(CHFORCEBUF[chaneldata.Leftfrontweight-1]);
				rightfrontweightList.Add(CHFORCEBUF[chaneldata.Rightfrontweight-1]);
				leftbackweightList.Add(CHFORCEBUF[chaneldata.Leftbackweight-1]);
				rightbackweightList.Add(CHFORCEBUF[chaneldata.Rightbackweight-1]);
				leftfrontbrakeList.Add(CHFORCEBUF[chaneldata.Leftfrontbrake-1]);
				rightfrontbrakeList.Add(CHFORCEBUF[chaneldata.Rightfrontbrake-1]);
				leftbackbrakeList.Add(CHFORCEBUF[chaneldata.Leftbackbrake-1]);
				rightbackbrakeList.Add(CHFORCEBUF[chaneldata.Rightbackbrake-1]);
				samplec++;
				Thread.Sleep(sampleTime);
			}
			//进入称重状态，采集称重数据
			led_display(carTestedCLHP, "正在称重");
			teststate=11;
			System.Collections.Generic.List<double> weightlists=new System.Collections.Generic.List<double>();
			int weightgroupnum=5;
			while(weightlists.Count<weightgroupnum)
			{
				// Stability is judged on the rear-plate sum only.
				weightlists.Add(CHFORCEBUF[chaneldata.Leftbackweight-1]+CHFORCEBUF[chaneldata.Rightbackweight-1]);
				Thread.Sleep(200);
			}
			while((weightlists.Max()-weightlists.Min())>20)
			{
				weightlists.Add(CHFORCEBUF[chaneldata.Leftbackweight-1]+CHFORCEBUF[chaneldata.Rightbackweight-1]);
				weightlists.RemoveAt(0);
				Thread.Sleep(200);
			}
			vehicleresult.zh2l=CHFORCEBUF[chaneldata.Leftbackweight-1];
			vehicleresult.zh2r=CHFORCEBUF[chaneldata.Rightbackweight-1];
			// The front-axle weights are set to 0 so that this result carries only second-axle
			// load.
			vehicleresult.zh1l=0;
			vehicleresult.zh1r=0;
			led_display(carTestedCLHP, "称重完毕");
			// jclx 4 has no branch in buttonDisplayChart_Click, so the result button opens no form
			// after this test.
			jclx=4;
			if(caculateAxis2Brake())
			{
				isAxis2BrakeRecordAlive=true;
				isAxis2BrakeTesting=false;
				led_display("二轴和:"+axis2brakemodel.BRAKERATE2+"%差:"+axis2brakemodel.UNSTABLERATE2+"%", "左轮重:"+axis2brakemodel.ZH2L+"kg 右轮重:"+axis2brakemodel.ZH2R+"kg");
				display_Chart(axis2brakemodel.CLID);
				SetPanelVisible(panelChart, true);
			}
			else
			{
				led_display("测试结果无效", "");
				isAxis2BrakeRecordAlive=false;
				isAxis2BrakeTesting=false;
			}
			teststate=0;
		}
	}
}
