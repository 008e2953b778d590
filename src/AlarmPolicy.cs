/*
 * Lists the alarm rules stored in the Alarm table as a column of AlarmUser rows inside panel1, and
 * writes enable/disable changes and deletions back through SqLiteHelper. Reload rebuilds the whole
 * panel from a fresh query; it runs at construction, on Refresh, after Delete, when the Add_Alarm
 * form raises ChangeTextEvent, and when a row raises lb_click. Each row's M_id is kept in its Tag,
 * which the row hands back through Policy_ID and through its button's Tag. Row text and button
 * text both depend on the CultureInfo app setting.
 */
using System;
using System.Data;
using System.Windows.Forms;
using WindowsFormsApp1.DBHelp;
using System.Configuration;

namespace WindowsFormsApp1
{
    public partial class AlarmPolicy : Form
    {
        /// <summary>
        /// Rows come in ascending M_id order; Reload reads the columns by position, so the column
        /// order of Alarm matters.
        /// </summary>
        private string sql = "select *  from Alarm order by M_id asc ;";
        /// <summary>
        /// Flips once per row to stripe the list; it is not reset in Reload, so after a reload of 3
        /// rows it ends true and the next reload's first row gets "1" (LightBlue) instead of "0".
        /// </summary>
        private bool backColor = false;
        /// <summary>
        /// At most one add form is kept; it is reused until the user closes it.
        /// </summary>
        private Add_Alarm frm_Set = null;
        private SqLiteHelper AH = new SqLiteHelper();
        public AlarmPolicy()
        {
            InitializeComponent();
            // Reload needs panel1, so it must come after InitializeComponent.
            Reload();
        }
        /// <summary>
        /// 打開設置框
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            // Three cases: no form yet, a form that was closed (IsDisposed), or one still open,
            // which is only brought to the front.
            if (frm_Set == null)
            {
                frm_Set = new Add_Alarm();
                frm_Set.StartPosition = FormStartPosition.CenterScreen;
                frm_Set.Show();
            }
            else
                if (frm_Set.IsDisposed)
            {
                frm_Set = new Add_Alarm();
                frm_Set.StartPosition = FormStartPosition.CenterScreen;
                frm_Set.Show();
            }
            else
            {
                frm_Set.Activate();
            }
            // Whichever branch ran, the form's change event is wired to Reload so a saved rule
            // shows up here.
            frm_Set.ChangeTextEvent += frm_Set_ChangeTextEvent;
            
          
        }
        private void frm_Set_ChangeTextEvent()
        {
            this.Reload();
        }
        /// <summary>
        /// 重新加載
        /// </summary>
        public void Reload()
        {
            // The old rows are disposed first, so a reload neither stacks a second copy nor keeps
            // their window handles.
            while (panel1.Controls.Count > 0) panel1.Controls[0].Dispose();
            DataSet ds = AH.GetDS(sql);
            for (int row = 0; row < ds.Tables[0].Rows.Count; row++)
            {
                // Columns are read by index: 1 is the id, 2 the switch flag, 5 to 7 the condition
                // parts; the other columns are not used here.
                string M_ID = ds.Tables[0].Rows[row][1].ToString();
                string Switch = ds.Tables[0].Rows[row][2].ToString();
                string range_a = ds.Tables[0].Rows[row][5].ToString();
                string range_b = ds.Tables[0].Rows[row][6].ToString();
                string settings= ds.Tables[0].Rows[row][7].ToString();
                string[] text = ConditionText(range_a, range_b, settings);
                AlarmUser alarmUser = new AlarmUser();
                // The button event writes the new switch state to the table; the label event
                // reloads after the edit dialog closes.
                alarmUser.ButtonClick += new System.EventHandler(alarmUser_ButtonClick);
                alarmUser.lb_click += new System.EventHandler(alarmUser_lb_click);
                alarmUser.condition(text[0], text[1]);
                alarmUser.Switch(Switch);
                if (backColor)
                {
                    backColor = false;
                    alarmUser.backColor("1");
                }
                else
                {
                    backColor = true;
                    alarmUser.backColor("0");
                }
                panel1.Controls.Add(alarmUser);
                // Policy_ID reads this Tag, so it must be set before the user can click the row.
                alarmUser.Tag = M_ID;
                // Rows sit in 80-pixel slots, e.g. the third row (row 2) at y = 160.
                alarmUser.Location = new System.Drawing.Point(0, row * 80);
            }
        }

        /// <summary>
        /// The rule's text in the CultureInfo language: "When " or "当", the point, the relation;
        /// then the value, blank for on/off rules.
        /// </summary>
        public static string[] ConditionText(string range_a, string range_b, string settings)
        {
            string beside_when = "当";
            // Only the exact value "zh" selects Chinese; any other value, or a missing key, gives
            // English.
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                // Example in zh: ("Temp", "区间", "10-20") returns {"当Temp处于", "10-20"}; in English
                // the same input returns {"When Tempinterval", "10-20"}.
                if (range_b.Trim() == "打开" || range_b.Trim() == "关闭")
                {
                    settings= "";
                }
                if(range_b.Trim()== "非区间")
                {
                    range_b = "不处于";
                }
                if (range_b.Trim() == "区间")
                {
                    range_b = "处于";
                }
            }
            else
            {
               
                beside_when = "When ";
                // After an on/off rewrite range_b no longer matches the interval words, so the
                // second if chain leaves it alone.
                if (range_b.Trim() == "打开")
                {
                    settings = "";
                    range_b = " Turn on";
                }
                else if (range_b.Trim()== "关闭")
                {
                    settings = "";
                    range_b = " Turn off";
                }
                if (range_b.Trim() == "非区间")
                {
                    range_b = "Non interval";
                }
                else if (range_b.Trim() == "区间")
                {
                    range_b = "interval";
                }

            }

            // Trim is used only for matching; an unmatched range_b is kept exactly as stored.
            return new string[] { beside_when + range_a + range_b, settings };
        }

        /// <summary>
        /// The row opens its edit dialog modally, so this reload runs only after the dialog has
        /// closed.
        /// </summary>
        private void alarmUser_lb_click(object sender, EventArgs e)
        {
            this.Reload();

        }

        private void alarmUser_ButtonClick(object sender, EventArgs e)
        {
            // The sender is the row's button, whose Tag the row set to its M_id just before
            // raising the event.
            System.Windows.Forms.Button button = (System.Windows.Forms.Button)sender;
            string Mid = button.Tag.ToString();
            int Switch = 0;
            // The row has already flipped the button text, so this reads the new state: "启用" or
            // "Turn on" means 1, any other text 0.
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                if (button.Text.Equals("启用"))
                {
                    Switch = 1;
                }
                else
                {
                    Switch = 0;
                }
            }
            else
            {

                if ( button.Text.Equals("Turn on")
                   )
                {
                    Switch = 1;
                }
                else
                {
                    Switch = 0;
                }
            }
            // The panel is not reloaded here because the row already shows the new state.
            string Sql = "Update[Alarm] Set switch= '" + Switch + "' where M_ID =" + Mid;
            AH.RunSql(Sql);
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Each ticked row is deleted by its own statement; the panel is rebuilt only
            // afterwards, by Reload.
            foreach (Control con in panel1.Controls)
            {

               // Checked also stores the value in AlarmUser's static check field.
               if (con is AlarmUser)
                {
                    AlarmUser check = con as AlarmUser;
                    string M_id = check.Policy_ID();
                    if (check.Checked())
                    {
                        string Sql = "delete from Alarm where M_ID=" + M_id+";";
                        
                        AH.RunSql(Sql);

                    }
                }
                  
            }
            // No control is removed during the loop, so iterating panel1.Controls is unaffected;
            // Reload then drops the deleted rows.
            Reload();
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            Reload();
        }
    }  
}
