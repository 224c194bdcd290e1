/*
 * Tests two sub-forms on their own, without a station: each is created directly and its private
 * handlers and fields are reached by reflection. The calibration form works on mainForm's static
 * channel arrays and fpgacontrol, which the test fills beforehand. The vehicle list form adds and
 * removes wait-list entries in the database, which are checked through mainForm.vcmlogin.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dynamometer;
using VCM100login;
using Xunit;

namespace PBTEST.Tests
{
    public class SubFormTests
    {
        static object call(Form f, string name, params object[] args)
        {
            return f.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, args);
        }

        static T field<T>(Form f, string name)
        {
            return (T)f.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
        }

        [Fact]
        public void calibrationSetsCoefficientAndRefusesAtZero()
        {
            mainForm.fpgacontrol = new GAB_protocol();
            mainForm.fpgacontrol.CHADBUF[2] = 1200;
            mainForm.CHZERO[2] = 200;
            mainForm.CHXS[2] = 1;
            using (dermacate f = new dermacate())
            {
                TextBox load = field<TextBox[]>(f, "textBoxLoad")[2];
                load.Text = "500";
                // The coefficient is load over raw less zero: 500 / (1200 − 200) = 0.5.
                Assert.True((bool)call(f, "calibrate", 2));
                Assert.Equal(0.5, mainForm.CHXS[2]);
                mainForm.CHZERO[2] = 1200;
                // With the zero equal to the raw value the difference is 0, so calibration is
                // refused and the coefficient stays 0.5.
                Assert.False((bool)call(f, "calibrate", 2));
                Assert.Equal(0.5, mainForm.CHXS[2]);
            }
        }

        [Fact]
        public void registeredVehicleIsListedAndRemoved()
        {
            new DBHelperSQL("127.0.0.1", "pbtest", "pbtest", "pbtest");
            string plate = "V" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Looks for the plate in the database's wait list, not in the grid.
            Func<bool> listed = () => mainForm.vcmlogin.getAllCarWait().Rows.Cast<System.Data.DataRow>().Any(r => (string)r["CLHP"] == plate);
            using (vehicleList f = new vehicleList())
            {
                f.Show();
                field<TextBox>(f, "textBoxCLHP").Text = plate;
                call(f, "buttonAdd_Click", null, EventArgs.Empty);
                Assert.True(listed());
                DataGridView grid = field<DataGridView>(f, "dataGridView1");
                grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells["CLHP"].Value == plate).Selected = true;
                call(f, "buttonDelete_Click", null, EventArgs.Empty);
                Assert.False(listed());
            }
        }
    }
}
