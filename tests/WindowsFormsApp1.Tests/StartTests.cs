using System.Data;
using System.Linq;
using System.Windows.Forms;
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

        [Fact]
        public void DevicesWindowSavesTheGridAndAsksBeforeLosingChanges()
        {
            using (AppFolder app = new AppFolder())
            {
                app.AddDevice("Boiler", "127.0.0.1");
                app.AddDevice("Chiller", "127.0.0.2");
                Form1 form = Ui.Show(new Form1());
                Panel points = Ui.Find<PanelEnhanced>(form, "panelEnhanced1");
                Ui.Find<Button>(form, "btn_Device").PerformClick();
                Device device = Ui.Open<Device>();
                DataGridView grid = Ui.Find<DataGridView>(device, "dataGridView1");
                Assert.Equal(new[] { "Boiler", "Chiller" }, grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["DeviceName"].Value));
                Assert.Equal("TH-01", Ui.Find<ComboBox>(device, "comboBoxType").GetItemText(Ui.Find<ComboBox>(device, "comboBoxType").Items.Cast<object>().Single()));

                // A deleted row is gone from the table once saved, and the main window reloads its points.
                DeleteFirstRow(device, grid);
                Form[] dialogs = Ui.WithDialogs(() => Ui.Find<Button>(device, "button1").PerformClick(), Ui.Ok).ToArray();
                Assert.Equal("Saving succeeded", Ui.Find<Label>(Assert.IsType<TanForm>(dialogs.Single()), "label1").Text);
                Assert.Equal(new object[] { "Chiller" }, DeviceNames(app));
                Assert.Equal(6, points.Controls.Count);

                // Closing with unsaved changes: Cancel leaves the table as it was.
                DeleteFirstRow(device, grid);
                dialogs = Ui.WithDialogs(() => device.Close(), d => Ui.Find<Button>(d, "button2").PerformClick()).ToArray();
                Assert.IsType<SaveUpdate>(dialogs.Single());
                Assert.Equal(new object[] { "Chiller" }, DeviceNames(app));

                // OK saves them.
                Ui.Find<Button>(form, "btn_Device").PerformClick();
                device = Ui.Open<Device>();
                DeleteFirstRow(device, Ui.Find<DataGridView>(device, "dataGridView1"));
                dialogs = Ui.WithDialogs(() => device.Close(), Ui.Ok).ToArray();
                Assert.IsType<SaveUpdate>(dialogs[0]);
                Assert.Empty(DeviceNames(app));
                Assert.Empty(points.Controls);
            }
        }

        private static void DeleteFirstRow(Device device, DataGridView grid)
        {
            grid.ClearSelection();
            grid.Rows[0].Selected = true;
            Ui.Find<Button>(device, "button2").PerformClick();
        }

        private static object[] DeviceNames(AppFolder app)
        {
            return app.Db.GetDT("select DeviceName from Device").Rows.Cast<DataRow>().Select(r => r[0]).ToArray();
        }
    }
}
