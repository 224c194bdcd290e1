using System.Windows.Forms;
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
                Assert.True(mainForm.isPbReady);
                Assert.True(mainForm.isSqlServerReady);
                Station.WaitFor(() => st.OnUi(() => st.Field<RichTextBox>("txtMsg").Text).Contains("服务器启动监听成功"), 5, "the server line");
                Assert.Equal(mainForm.ledcontentinf.Row1inf + "\n" + mainForm.ledcontentinf.Row2inf + "\n", st.Sign);
                Assert.Equal("清零", st.OnUi(() => st.Field<Button>("buttonDemarcate").Text));
            }
        }
    }
}
