using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using WindowsFormsApp1.DBHelp;
using WindowsFormsApp1.Properties;

namespace WindowsFormsApp1
{
    /// <summary>
    /// Lists the timed policies as PolicyUser rows, the way AlarmPolicy lists the alarm rules.
    /// </summary>
    public partial class actPolicy : Form
    {
        private string sql = "select * from Policy order by M_ID asc ;";
        private bool backColor = false;
        private AddPolicy frm_Set = null;
        private SqLiteHelper AH = new SqLiteHelper();

        public actPolicy()
        {
            InitializeComponent();
            // Only an exact "zh" setting switches the captions; a missing or other value keeps the
            // designer captions.
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                this.Text = "定时策略";
                btn_Add.Text = "添加";
                btn_Delete.Text = "删除";
                btn_Refresh.Text = "刷新";
            }
            Reload();
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // Only one editor is kept open; once it is closed and disposed, a click builds a fresh
            // one instead of activating it.
            if (frm_Set == null || frm_Set.IsDisposed)
            {
                frm_Set = new AddPolicy();
                frm_Set.StartPosition = FormStartPosition.CenterScreen;
                // The list rebuilds from the table each time the editor raises ChangeTextEvent.
                frm_Set.ChangeTextEvent += Reload;
                frm_Set.Show();
            }
            else
            {
                frm_Set.Activate();
            }
        }

        /// <summary>
        /// 重新加載
        /// </summary>
        public void Reload()
        {
            while (panel1.Controls.Count > 0) panel1.Controls[0].Dispose();
            // Rows are stacked 80 pixels apart in M_ID order, so row n sits at y = n * 80.
            DataTable dt = AH.GetDT(sql);
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                string[] text = AlarmPolicy.ConditionText(dt.Rows[row]["range_a"].ToString(),
                    dt.Rows[row]["range_b"].ToString(), dt.Rows[row]["settings"].ToString());
                PolicyUser policyUser = new PolicyUser();
                policyUser.ButtonClick += new EventHandler(policyUser_ButtonClick);
                policyUser.lb_click += new EventHandler(policyUser_lb_click);
                policyUser.condition(text[0], text[1]);
                policyUser.action(dt.Rows[row]["action"].ToString());
                policyUser.time(dt.Rows[row]["time"].ToString());
                policyUser.Switch(dt.Rows[row]["switch"].ToString());
                backColor = !backColor;
                // backColor flips before each row, so neighbouring rows get alternate "0" and "1"
                // shades.
                policyUser.backColor(backColor ? "0" : "1");
                panel1.Controls.Add(policyUser);
                policyUser.Tag = dt.Rows[row]["M_ID"].ToString();
                policyUser.Location = new System.Drawing.Point(0, row * 80);
            }
        }

        /// <summary>
        /// A row raises this after its label is clicked; the rebuild shows whatever was saved in
        /// the editor it opened.
        /// </summary>
        private void policyUser_lb_click(object sender, EventArgs e)
        {
            Reload();
        }

        private void policyUser_ButtonClick(object sender, EventArgs e)
        {
            // The row has already flipped the caption, so it names the new state.
            Button button = (Button)sender;
            // Both languages' captions for on give "1"; any other caption, including an unknown
            // one, stores "0".
            string Switch = button.Text == "启用" || button.Text == "Turn on" ? "1" : "0";
            AH.RunSql("update Policy set switch = @switch where M_ID = @id",
                new SQLiteParameter("@switch", Switch), new SQLiteParameter("@id", button.Tag.ToString()));
        }

        private void btn_Delete_Click(object sender, EventArgs e)
        {
            // Only table rows are deleted inside the loop, so the panel's controls stay unchanged
            // while they are enumerated; Reload rebuilds them afterwards.
            foreach (Control con in panel1.Controls)
            {
                PolicyUser check = con as PolicyUser;
                if (check != null && check.Checked())
                {
                    AH.RunSql("delete from Policy where M_ID = @id", new SQLiteParameter("@id", check.Policy_ID()));
                }
            }
            Reload();
        }

        private void btn_Refresh_Click(object sender, EventArgs e)
        {
            Reload();
        }
    }
}
