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

                // Devices typed into the new row are saved, each keeping the ones before it, and the main
                // window reloads its points.
                TypeNewDevice(device, grid, "Dryer", "127.0.0.3");
                // Ui.Ok confirms each dialog, and exactly one must appear.
                Form[] dialogs = Ui.WithDialogs(() => Ui.Find<Button>(device, "button1").PerformClick(), Ui.Ok).ToArray();
                Assert.Equal("Saving succeeded", Ui.Find<Label>(Assert.IsType<TanForm>(dialogs.Single()), "label1").Text);
                Assert.Equal(new object[] { "Boiler", "Chiller", "Dryer" }, DeviceNames(app));
                // TH-01 is the only Type item, and MAC stays empty because its text is null.
                Assert.Equal(new object[] { "Dryer", "Room 2", "TH-01", "", "127.0.0.3", "2", "Floor2" }, app.Db.GetDT("select * from Device where DeviceName = 'Dryer'").Rows[0].ItemArray);
                // Each device has six points, as the first test shows, so three devices give 18
                // buttons; 24 and 12 below follow from four and two devices.
                Assert.Equal(18, points.Controls.Count);
                TypeNewDevice(device, grid, "Heater", "127.0.0.4");
                Ui.WithDialogs(() => Ui.Find<Button>(device, "button1").PerformClick(), Ui.Ok);
                Assert.Equal(new object[] { "Boiler", "Chiller", "Dryer", "Heater" }, DeviceNames(app));
                Assert.Equal(24, points.Controls.Count);

                // A deleted row is gone from the table once saved, and only that one; the grid shows the
                // rest even when the new row was current.
                grid.CurrentCell = grid.Rows[grid.NewRowIndex].Cells[0];
                DeleteFirstRow(device, grid);
                Ui.WithDialogs(() => Ui.Find<Button>(device, "button1").PerformClick(), Ui.Ok);
                Assert.Equal(new object[] { "Chiller", "Dryer", "Heater" }, DeviceNames(app));
                // After a save the grid must match the table row for row.
                Assert.Equal(DeviceNames(app), grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells["DeviceName"].Value));
                Assert.Equal(18, points.Controls.Count);

                // Closing with unsaved changes: Cancel leaves the table as it was.
                DeleteFirstRow(device, grid);
                // In SaveUpdate, button2 is Cancel, and it closes the window without saving.
                dialogs = Ui.WithDialogs(() => device.Close(), d => Ui.Find<Button>(d, "button2").PerformClick()).ToArray();
                Assert.IsType<SaveUpdate>(dialogs.Single());
                Assert.Equal(new object[] { "Chiller", "Dryer", "Heater" }, DeviceNames(app));

                // OK saves them.
                Ui.Find<Button>(form, "btn_Device").PerformClick();
                device = Ui.Open<Device>();
                DeleteFirstRow(device, Ui.Find<DataGridView>(device, "dataGridView1"));
                dialogs = Ui.WithDialogs(() => device.Close(), Ui.Ok).ToArray();
                // Only the first dialog is asserted, because confirming it can open others.
                Assert.IsType<SaveUpdate>(dialogs[0]);
                Assert.Equal(new object[] { "Dryer", "Heater" }, DeviceNames(app));
                Assert.Equal(12, points.Controls.Count);
            }
        }

        /// <summary>
        /// Types a device into the grid's new row as a user does: text through each cell's editing
        /// control, Type and Number through their drop-downs, MAC left empty; then moves to row 0.
        /// </summary>
        private static void TypeNewDevice(Device device, DataGridView grid, string name, string ip)
        {
            int row = grid.NewRowIndex;
            // Indexed by column. The entries for Type and Number are never typed, because those
            // cells are set through their combo boxes.
            string[] texts = { name, "Room 2", null, null, ip, "2", null };
            for (int i = 0; i < texts.Length; i++)
            {
                grid.CurrentCell = grid.Rows[row].Cells[i];
                if (grid.Columns[i].Name == "Type" || grid.Columns[i].Name == "Number")
                {
                    ComboBox combo = Ui.Find<ComboBox>(device, "comboBox" + grid.Columns[i].Name);
                    // The combo box must be shown over the cell once that cell is current.
                    Assert.True(combo.Visible);
                    // Picks the last item. For Type that is the single item checked above.
                    Ui.Pick(combo, combo.Items.Count - 1);
                }
                else if (texts[i] != null)
                {
                    grid.BeginEdit(false);
                    grid.EditingControl.Text = texts[i];
                    grid.EndEdit();
                }
            }
            // Moving off the new row commits it as an added row before the save button is clicked.
            grid.CurrentCell = grid.Rows[0].Cells[0];
        }

        private static void DeleteFirstRow(Device device, DataGridView grid)
        {
            // Clears the selection first so only row 0 is selected and deleted.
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
