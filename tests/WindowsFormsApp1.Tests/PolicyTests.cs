using System.Linq;
using System.Windows.Forms;
using WindowsFormsApp1.Properties;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    public class PolicyTests
    {
        [Fact]
        public void PoliciesAreAddedEditedSwitchedAndDeleted()
        {
            using (AppFolder app = new AppFolder())
            {
                app.AddDevice("Boiler", "127.0.0.1");
                Form1 form = Ui.Show(new Form1());
                Ui.Find<Button>(form, "btn_Policy").PerformClick();
                actPolicy policies = Ui.Open<actPolicy>();
                Panel panel = Ui.Find<Panel>(policies, "panel1");

                Ui.Find<Button>(policies, "btn_Add").PerformClick();
                // Weekly takes a day and a time; the row stores the kind index and the fields
                // joined by '|', here "1|Monday|08:00|".
                Edit(Ui.Open<AddPolicy>(), "Weekly", "Monday", "08:00", "", "Start the fan");
                PolicyUser row = panel.Controls.OfType<PolicyUser>().Single();
                // The condition text is built the same way as for alarm rules.
                Assert.Equal(new[] { "When Temperatureinterval20-30", "Start the fan", "Weekly Monday08:00 action" }, Texts(row));
                Assert.Equal(new object[] { "1", "Temperature", "区间", "20-30", "Start the fan", "1|Monday|08:00|" },
                    app.Single("Policy", "switch", "range_a", "range_b", "settings", "action", "time"));

                // Edited through the row's text: the editor opens with the policy and the row shows the new values.
                Ui.WithDialogs(() => Ui.Click(Ui.Find<Label>(row, "lable1")), editor =>
                {
                    Assert.Equal("Start the fan", Ui.Find<TextBox>(editor, "textBoxAction").Text);
                    Edit(editor, "Date range", "2027-01-01", "2027-02-01", "18:00", "Stop the fan");
                });
                row = panel.Controls.OfType<PolicyUser>().Single();
                // A date range shows "from-to", then a line break, then the time.
                Assert.Equal(new[] { "When Temperatureinterval20-30", "Stop the fan", "2027-01-01-2027-02-01\r\n18:00 action" }, Texts(row));

                Button toggle = Ui.Find<Button>(row, "button1");
                // The switch behaves as it does for alarm rules: off first, then on again.
                toggle.PerformClick();
                Assert.Equal(new object[] { "0" }, app.Single("Policy", "switch"));
                toggle.PerformClick();
                Assert.Equal(new object[] { "1" }, app.Single("Policy", "switch"));

                Ui.Find<CheckBox>(row, "checkBox1").Checked = true;
                Ui.Find<Button>(policies, "btn_Delete").PerformClick();
                Assert.Empty(panel.Controls);
                Assert.Empty(app.Db.GetDT("select * from Policy").Rows);
            }
        }

        [Fact]
        public void TimeTextReadsEveryKind()
        {
            PolicyUser row = new PolicyUser();
            Label label = Ui.Find<Label>(row, "label5");
            // Kind 0 is every day, 1 weekly, 2 monthly and 3 a date range. Monthly days take
            // English ordinals, so 11 gives "11th". A trailing 日 is dropped, and an empty time
            // leaves out the "At" part.
            string[,] cases =
            {
                { "0|08:00||", "Every day 08:00 action" },
                { "1|Friday|08:00|", "Weekly Friday08:00 action" },
                { "2|1|08:00|", "At 08:00 on the 1st of\r\n each month" },
                { "2|2||", "On the 2nd of\r\n each month" },
                { "2|3日|08:00|", "At 08:00 on the 3rd of\r\n each month" },
                { "2|11|08:00|", "At 08:00 on the 11th of\r\n each month" },
                { "3|2027-01-01|2027-02-01|", "2027-01-01-2027-02-01\r\n action" },
            };
            for (int i = 0; i < cases.GetLength(0); i++)
            {
                row.time(cases[i, 0]);
                Assert.Equal(cases[i, 1], label.Text);
            }
        }

        private static void Edit(Form editor, string kind, string f1, string f2, string f3, string action)
        {
            Ui.Find<TextBox>(editor, "textBoxAction").Text = action;
            Ui.Find<ComboBox>(editor, "comboBoxKind").SelectedItem = kind;
            Ui.Find<TextBox>(editor, "textBoxF1").Text = f1;
            Ui.Find<TextBox>(editor, "textBoxF2").Text = f2;
            Ui.Find<TextBox>(editor, "textBoxF3").Text = f3;
            // This call presses btn_Save, so every policy field must be set before it.
            AlarmTests.Edit(editor, "Boiler Temperature", "interval", "20-30");
        }

        private static string[] Texts(PolicyUser row)
        {
            return new[] { "lable1", "label3", "label5" }.Select(name => Ui.Find<Label>(row, name).Text).ToArray();
        }
    }
}
