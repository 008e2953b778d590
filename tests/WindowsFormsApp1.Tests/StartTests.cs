using System.Linq;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowShowsOneButtonPerPointOfEachDevice()
        {
            using (AppFolder app = new AppFolder())
            {
                app.AddDevice("Boiler", "127.0.0.1");
                Form1 form = Ui.Show(new Form1());
                XButton[] buttons = Ui.Find<PanelEnhanced>(form, "panelEnhanced1").Controls.OfType<XButton>().ToArray();
                Assert.Equal(new[] { "Setpoint", "Fan speed", "Counter", "Total", "Temperature", "Humidity" }, buttons.Select(b => b.CenterText));
                Assert.Equal(new[] { "INT16", "UINT16", "INT32_ABCD", "INT32_CDAB", "FLOAT_ABCD", "FLOAT_CDAB" }, buttons.Select(b => b.RightText));
                Assert.All(buttons, b => Assert.Equal("Boiler", b.LeftText));
            }
        }
    }
}
