/*
 * xUnit tests that start a whole station through Station and drive it the way the devices and the
 * operator would. Readings are written as frames to the port files, handlers are clicked by
 * reflection, and results are read back from the form's private controls, the sign's port file and
 * the database behind mainForm.vcmlogin. Control properties are read through OnUi, and whatever
 * the station changes on its own is polled with WaitFor, since readings and the test flow arrive
 * on other threads. Vehicles go straight into the shared wait list, each with a random plate so
 * that runs do not collide.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Microsoft.VisualBasic.PowerPacks;
using SYS_MODEL;
using Xunit;

namespace PBTEST.Tests
{
    public class StationTests
    {
        [Fact]
        public void StartOpensTheDevicesListensAndShowsTheIdleText()
        {
            using (Station st = new Station())
            {
                // The default station (board type 1) uses the plate board on COM4, so that device
                // and the database must both report ready once Load has fired.
                Assert.True(mainForm.isPbReady);
                Assert.True(mainForm.isSqlServerReady);
                Station.WaitFor(() => st.OnUi(() => st.Field<RichTextBox>("txtMsg").Text).Contains("服务器启动监听成功"), 5, "the server line");
                // The idle sign is the two configured rows, each followed by a newline, exactly as
                // the port file holds them.
                Assert.Equal(mainForm.ledcontentinf.Row1inf + "\n" + mainForm.ledcontentinf.Row2inf + "\n", st.Sign);
                Assert.Equal("清零", st.OnUi(() => st.Field<Button>("buttonDemarcate").Text));
            }
        }

        string Value(Station st, string label)
        {
            return st.OnUi(() => st.Field<Label>(label).Text);
        }

        [Fact]
        public void PlateBoardReadingsShowAndZeroing清零ClearsThem()
        {
            using (Station st = new Station())
            {
                // In frame order labellfw shows 300 (lflz), labelrfb 25 (rfzd), labelrbw 260
                // (rblz) and labelrbb 18 (rbzd), and gd 1 lights the first photocell lamp red; the
                // last value is awaited first because the board is read on its own schedule.
                st.Plates(300, 20, 310, 25, 250, 15, 260, 18, 1);
                Station.WaitFor(() => Value(st, "labelrbb") == "18", 5, "the live values");
                Assert.Equal("300", Value(st, "labellfw"));
                Assert.Equal("25", Value(st, "labelrfb"));
                Assert.Equal("260", Value(st, "labelrbw"));
                Assert.Equal(Color.Red, st.OnUi(() => st.Field<OvalShape>("ovalShapeGD1").FillColor));
                // Zeroing takes the current readings as the new zero, so every label drops to 0.
                st.Click("buttonDemarcate_Click");
                Station.WaitFor(() => Value(st, "labellfw") == "0" && Value(st, "labelrbb") == "0", 5, "the zeroed values");
                // Only lflz changes, 320 − 300 = 20 above the new zero, and gd 0 turns the lamp
                // back to DimGray.
                st.Plates(320, 20, 310, 25, 250, 15, 260, 18, 0);
                Station.WaitFor(() => Value(st, "labellfw") == "20", 5, "a value above the new zero");
                Assert.Equal(Color.DimGray, st.OnUi(() => st.Field<OvalShape>("ovalShapeGD1").FillColor));
            }
        }

        [Fact]
        public void FpgaReadingsAreCoefficientTimesRawLessZeroAndLampsFollowThePhotocells()
        {
            // Board type 0 uses the FPGA on COM2 and the MCU on COM3 instead of the plate board;
            // the setup gives channel 1 coefficient 0.5 and zero 1000 before the form loads.
            using (Station st = new Station(0, 0, ini =>
            {
                configIni.forceXsData xs = ini.getForceConfigIni();
                xs.Chanel1xs = 0.5; xs.Chanel1zero = 1000;
                ini.saveForceConfigIni(xs);
            }))
            {
                Assert.True(mainForm.isFpgaReady && mainForm.isMcuReady);
                // Channel 8's raw 1234 is expected unchanged on labelrbb; the MCU frame sets only
                // the second photocell, so GD2 turns red while GD1 stays DimGray.
                st.Frame("COM2", 1600, 1000, 1000, 1000, 1000, 1000, 1000, 1234);
                st.Frame("COM3", 0, 1, 0, 0, 0, 0, 0, 0);
                Station.WaitFor(() => Value(st, "labellfw") == "300", 5, "channel 1 = 0.5 × (1600 − 1000)");
                Assert.Equal("1234", Value(st, "labelrbb"));
                Assert.Equal(Color.DimGray, st.OnUi(() => st.Field<OvalShape>("ovalShapeGD1").FillColor));
                Assert.Equal(Color.Red, st.OnUi(() => st.Field<OvalShape>("ovalShapeGD2").FillColor));
            }
        }

        static carWaitModel Register(string plate)
        {
            // CLID is 16 random hex digits; HPZL 02 is the plate type that StartFromWaitList
            // appends in parentheses to find the list entry.
            carWaitModel car = new carWaitModel { CLID = Guid.NewGuid().ToString("N").Substring(0, 16), CLHP = plate, HPZL = "02", CLLX = "K33", DLSJ = DateTime.Now, ZBZL = "1200", ZZL = "1600" };
            Assert.True(mainForm.vcmlogin.saveCarWait(car));
            return car;
        }

        void StartFromWaitList(Station st, carWaitModel car)
        {
            string item = car.CLHP + "(02)";
            ComboBox list = st.Field<ComboBox>("comboBoxCarOnLine");
            // The wait list fills on its own, so the entry may take up to 10 s to appear;
            // selecting it by text and clicking start must put the drive-on prompt on the sign.
            Station.WaitFor(() => st.OnUi(() => list.Items.Contains(item)), 10, "the vehicle in the wait list");
            st.OnUi(() => list.Text = item);
            st.Click("buttonStart_Click");
            Station.WaitFor(() => st.Sign.Contains("请匀速前行"), 5, "the drive-on prompt");
        }

        [Fact]
        public void LocalFullTestSavesTheRecordShowsVerdictsAndCurves()
        {
            using (Station st = new Station())
            {
                carWaitModel car = Register("测F" + Guid.NewGuid().ToString("N").Substring(0, 5));
                StartFromWaitList(st, car);
                // Both axles on the plates, braking: axle 1 380 of 600, axle 2 290 of 500 but 200 against 90.
                st.Plates(300, 200, 300, 180, 250, 200, 250, 90, 1);
                Station.WaitFor(() => st.Sign.Contains("请起步"), 20, "the drive-off prompt");
                // The rear axle leaves the back plates and stands on the front ones with the parking brake on.
                st.Plates(250, 120, 250, 110, 0, 0, 0, 0, 1);
                // The sign must hold exactly these verdict rows: axle 2 failed, axle 1, parking
                // and overall passed.
                Station.WaitFor(() => st.Sign == "一轴:√ 二轴:×\n驻车:√整车:√\n", 20, "the verdicts");
                st.Plates(0, 0, 0, 0, 0, 0, 0, 0, 0);
                // Emptying the plates lets the run finish, with isTesting false and the chart
                // panel visible.
                Station.WaitFor(() => !st.Form.isTesting && st.OnUi(() => st.Field<Panel>("panelChart").Visible), 15, "the chart panel");

                recordModel saved = mainForm.vcmlogin.getCarInfatDetectListByCLID(car.CLID);
                // Rates are brake over weight in percent: axle 1 380/600 = 63.3, axle 2 290/500 =
                // 58, total 670/1100 = 60.9, parking 120 + 110 = 230 over 1100 = 20.9; the overall
                // verdict passes although axle 2 fails.
                Assert.Equal(new[] { "300", "200", "180", "200", "90", "63.3", "58", "1100", "670", "60.9", "230", "20.9", "√" },
                    new[] { saved.ZH1L, saved.MAXBRAKE1L, saved.MAXBRAKE1R, saved.MAXBRAKE2L, saved.MAXBRAKE2R, saved.BRAKERATE1, saved.BRAKERATE2,
                        saved.TOTALZH, saved.TOTALMAXBRAKE, saved.TOTALBRAKERATE, saved.HANDBRAKE, saved.HANDBRAKERATE, saved.TOTALPD });
                // The stored Z1LZD curve ends with the braking frame's 200, not the later 120 from
                // the parking frame.
                Assert.EndsWith(",200", mainForm.vcmlogin.getProcessDataByCLID(car.CLID).Z1LZD);
                // A finished vehicle has no waiting entry, which the lookup reports as CLID -2;
                // the stop test checks the opposite case.
                Assert.Equal("-2", mainForm.vcmlogin.getCarInfatWaitList(car.CLHP, "02").CLID);
                Assert.True(st.OnUi(() => st.Field<Chart>("chart1").Series["lfb"].Points.Count) > 0);

                // The repeated click must leave exactly one result control in panel6, so showing
                // the chart again does not stack a second copy.
                st.Click("buttonDisplayChart_Click");
                st.Click("buttonDisplayChart_Click");
                Assert.Equal(1, st.OnUi(() => st.Field<Panel>("panel6").Controls.Find("测试结果", false).Length));
                st.Click("button1_Click");
                Station.WaitFor(() => !st.OnUi(() => st.Field<Panel>("panelChart").Visible), 5, "the chart panel to close");
            }
        }

        [Fact]
        public void SettingsKeepTheJudgeValuesWhenOneIsNotANumber()
        {
            using (Station st = new Station())
            {
                st.Click("buttonSettings_Click");
                // The settings sub-form is hosted inside panel6 under the control name settings.
                settings form = st.OnUi(() => (settings)st.Field<Panel>("panel6").Controls["settings"]);
                bool told = false;
                st.OnUi(() =>
                {
                    // The letter o makes the value not a number.
                    form.Controls.Find("textBoxLFWPDZ", true)[0].Text = "1o0";
                    // Closes the message box that the click shows.
                    Timer close = new Timer { Interval = 100 };
                    // buttonOK_Click blocks this Invoke in a modal box, and this Forms timer ticks
                    // on the same UI thread through that box's message loop; open forms are copied
                    // to a list first because closing one changes Application.OpenForms.
                    close.Tick += (s, e) =>
                    {
                        foreach (Form box in System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
                            if (box.Text == "提示") { told = true; box.Close(); }
                    };
                    close.Start();
                    typeof(settings).GetMethod("buttonOK_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(form, new object[] { null, EventArgs.Empty });
                    close.Stop();
                    return 0;
                });
                Assert.True(told);
                // The in-memory judge value must still match the one in the settings file.
                Assert.Equal(mainForm.judgedata.Leftfrontjudgeweight, new configIni.configDataIni(st.Dir).getJudgeConfigIni().Leftfrontjudgeweight);
            }
        }

        [Fact]
        public void StopEndsARunningTestAndRestoresTheIdleSign()
        {
            using (Station st = new Station())
            {
                carWaitModel car = Register("测S" + Guid.NewGuid().ToString("N").Substring(0, 5));
                StartFromWaitList(st, car);
                Assert.True(st.Form.isTesting);
                st.Click("buttonStop_Click");
                // isTesting is already cleared when the click's Invoke returns, before the test
                // thread has ended.
                Assert.False(st.Form.isTesting);
                Station.WaitFor(() => !st.Field<System.Threading.Thread>("thTest").IsAlive, 5, "the test thread to end");
                Assert.Equal(mainForm.ledcontentinf.Row1inf + "\n" + mainForm.ledcontentinf.Row2inf + "\n", st.Sign);
                // Stopping leaves the vehicle waiting, so it is deleted here to keep it out of the
                // shared list.
                Assert.NotEqual("-2", mainForm.vcmlogin.getCarInfatWaitList(car.CLHP, "02").CLID);
                mainForm.vcmlogin.deleteCarAtWaitbyPlate(car.CLHP, "02");
            }
        }

        [Fact]
        public void ExitClosesTheWindowAndTheDevices()
        {
            // The station is not wrapped in using; the exit click is what closes it.
            Station st = new Station();
            st.Plates(100, 0, 0, 0, 0, 0, 0, 0, 0);
            Station.WaitFor(() => mainForm.pbcontrol.leftfrontlz == 100, 5, "the board reading");
            st.Click("buttonExit_Click");
            Station.WaitFor(() => st.Form.IsDisposed, 5, "the window to close");
            // After exit the board port must no longer be read: the new 200 gets 300 ms, and the
            // static pbcontrol must still hold 100.
            st.Plates(200, 0, 0, 0, 0, 0, 0, 0, 0);
            System.Threading.Thread.Sleep(300);
            Assert.Equal(100, mainForm.pbcontrol.leftfrontlz);
        }
    }
}
