using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    public class AlarmTests
    {
        [Fact]
        public void AlarmRulesAreAddedEditedSwitchedAndDeleted()
        {
            using (AppFolder app = new AppFolder())
            {
                app.AddDevice("Boiler", "127.0.0.1");
                Form1 form = Ui.Show(new Form1());
                Ui.Find<Button>(form, "btn_Alarm").PerformClick();
                AlarmPolicy alarms = Ui.Open<AlarmPolicy>();
                Panel panel = Ui.Find<Panel>(alarms, "panel1");

                Ui.Find<Button>(alarms, "btn_Add").PerformClick();
                // The relation picked as "interval" is stored as 区间. The row text joins point,
                // relation and value with no spaces.
                Edit(Ui.Open<Add_Alarm>(), "Boiler Fan speed", "interval", "20-30");
                AlarmUser row = panel.Controls.OfType<AlarmUser>().Single();
                Assert.Equal("When Fan speedinterval20-30", Ui.Find<Label>(row, "lable1").Text);
                Assert.Equal(new object[] { "Boiler", "1", "127.0.0.1", "101", "Fan speed", "区间", "20-30" },
                    app.Single("Alarm", "DeviceName", "switch", "condition", "num", "range_a", "range_b", "settings"));

                // Edited through the rule's text: the list shows the new text once the editor closes.
                Ui.WithDialogs(() => Ui.Click(Ui.Find<Label>(row, "lable1")), editor => Edit(editor, "Boiler Setpoint", "Turn off", "5"));
                // The panel is rebuilt after the editor closes, so the row must be looked up
                // again.
                row = panel.Controls.OfType<AlarmUser>().Single();
                Assert.Equal("When Setpoint Turn off", Ui.Find<Label>(row, "lable1").Text);
                // A relation such as Turn off takes no value: the typed 5 is dropped and settings
                // is stored empty.
                Assert.Equal(new object[] { "Setpoint", "关闭", "" }, app.Single("Alarm", "range_a", "range_b", "settings"));

                Button toggle = Ui.Find<Button>(row, "button1");
                // The first click turns the rule off and the second turns it on again, each
                // written at once.
                toggle.PerformClick();
                Assert.Equal(new object[] { "0" }, app.Single("Alarm", "switch"));
                toggle.PerformClick();
                Assert.Equal(new object[] { "1" }, app.Single("Alarm", "switch"));

                Ui.Find<CheckBox>(row, "checkBox1").Checked = true;
                Ui.Find<Button>(alarms, "btn_Delete").PerformClick();
                Assert.Empty(panel.Controls);
                Assert.Empty(app.Db.GetDT("select * from Alarm").Rows);
            }
        }

        /// <summary>
        /// Fills an alarm or policy editor's condition as a user picks it, then saves.
        /// </summary>
        public static void Edit(Form editor, string point, string relation, string value)
        {
            // point is written as the combo shows it: the device name, a space, then the point
            // name.
            Ui.Find<ComboBox>(editor, "comboBoxPoint").SelectedItem = point;
            Ui.Find<ComboBox>(editor, "comboBoxRelation").SelectedItem = relation;
            Ui.Find<TextBox>(editor, "textBox1").Text = value;
            Ui.Find<Button>(editor, "btn_Save").PerformClick();
        }
    }
}
