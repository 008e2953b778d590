using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using WindowsFormsApp1.DBHelp;

namespace WindowsFormsApp1
{
    /// <summary>
    /// Adds a timed policy, or edits the one loaded through RefreshPolicy, and raises
    /// ChangeTextEvent after saving. The time is saved as "kind|f1|f2|f3".
    /// </summary>
    public partial class AddPolicy : Form
    {
        public delegate void ChangeText();
        public event ChangeText ChangeTextEvent;
        /// <summary>
        /// The captions of f1 to f3 for each kind: 0 every day, 1 weekly, 2 monthly, 3 date range.
        /// An empty caption leaves that field unused.
        /// </summary>
        private string[,] fieldTexts = { { "Time", "", "" }, { "Weekday", "Time", "" }, { "Day", "Time", "" }, { "Start", "End", "Time" } };
        private string M_ID = null;
        private DataTable points;
        private SqLiteHelper AH = new SqLiteHelper();

        public AddPolicy()
        {
            InitializeComponent();
            points = Add_Alarm.Points(AH);
            foreach (DataRow point in points.Rows)
            {
                comboBoxPoint.Items.Add(point["Point"]);
            }
            comboBoxRelation.Items.AddRange(Add_Alarm.RelationTexts());
            comboBoxRelation.SelectedIndex = 0;
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                // This has to come before the kind is selected below, since that selection reads
                // fieldTexts for the captions.
                fieldTexts = new string[,] { { "时间", "", "" }, { "星期", "时间", "" }, { "日", "时间", "" }, { "开始", "结束", "时间" } };
                this.Text = "定时策略";
                label1.Text = "监测点";
                label2.Text = "条件";
                label3.Text = "数值";
                label4.Text = "动作";
                label5.Text = "周期";
                comboBoxKind.Items.AddRange(new object[] { "每天", "每周", "每月", "日期区间" });
                btn_Save.Text = "保存";
                btn_Cancel.Text = "取消";
            }
            else
            {
                comboBoxKind.Items.AddRange(new object[] { "Every day", "Weekly", "Monthly", "Date range" });
            }
            comboBoxKind.SelectedIndex = 0;
        }

        /// <summary>
        /// 加载要修改的策略
        /// </summary>
        public void RefreshPolicy(string Mid)
        {
            DataTable dt = AH.GetDT("select * from Policy where M_ID = @id", new SQLiteParameter("@id", Mid));
            if (dt.Rows.Count == 0)
            {
                return;
            }
            M_ID = Mid;
            DataRow policy = dt.Rows[0];
            // Only ModelName is stored, so the first point with that name is chosen. No match
            // gives -1, and Save then does nothing.
            comboBoxPoint.SelectedIndex = Array.FindIndex(points.Select(), p => p["ModelName"].ToString() == policy["range_a"].ToString());
            comboBoxRelation.SelectedIndex = Math.Max(0, Array.IndexOf(Add_Alarm.Relations, policy["range_b"].ToString().Trim()));
            textBox1.Text = policy["settings"].ToString();
            textBoxAction.Text = policy["action"].ToString();
            // Appending "|||" gives at least four parts for an empty or short value, e.g. "1|Mon"
            // splits into "1", "Mon", "", "", "".
            string[] time = (policy["time"].ToString() + "|||").Split('|');
            int kind;
            // Setting the kind runs comboBoxKind_SelectedIndexChanged, which sets the captions and
            // enables the fields before their text is filled. A missing or out-of-range kind falls
            // back to every day.
            comboBoxKind.SelectedIndex = int.TryParse(time[0], out kind) && kind >= 0 && kind < 4 ? kind : 0;
            textBoxF1.Text = time[1];
            textBoxF2.Text = time[2];
            textBoxF3.Text = time[3];
        }

        private void comboBoxKind_SelectedIndexChanged(object sender, EventArgs e)
        {
            Label[] labels = { label6, label7, label8 };
            TextBox[] fields = { textBoxF1, textBoxF2, textBoxF3 };
            for (int i = 0; i < 3; i++)
            {
                labels[i].Text = fieldTexts[comboBoxKind.SelectedIndex, i];
                fields[i].Enabled = labels[i].Text != "";
            }
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (comboBoxPoint.SelectedIndex < 0)
            {
                return;
            }
            // Only the two interval relations keep a value; open and close save it empty.
            string settings = comboBoxRelation.SelectedIndex < 2 ? textBox1.Text.Trim() : "";
            // A disabled field is saved empty, e.g. weekly with "Mon" and "08:00" gives
            // "1|Mon|08:00|". A '|' typed into a field shifts the parts when RefreshPolicy splits
            // them.
            string time = comboBoxKind.SelectedIndex + "|" + (textBoxF1.Enabled ? textBoxF1.Text.Trim() : "")
                + "|" + (textBoxF2.Enabled ? textBoxF2.Text.Trim() : "") + "|" + (textBoxF3.Enabled ? textBoxF3.Text.Trim() : "");
            // A new policy starts with switch '1', and an edit leaves switch as it is.
            string sql = M_ID == null
                ? "insert into Policy (switch, range_a, range_b, settings, action, time) values ('1', @point, @range_b, @settings, @action, @time)"
                : "update Policy set range_a = @point, range_b = @range_b, settings = @settings, action = @action, time = @time where M_ID = @id";
            AH.RunSql(sql, new SQLiteParameter("@point", points.Rows[comboBoxPoint.SelectedIndex]["ModelName"]),
                new SQLiteParameter("@range_b", Add_Alarm.Relations[comboBoxRelation.SelectedIndex]), new SQLiteParameter("@settings", settings),
                new SQLiteParameter("@action", textBoxAction.Text.Trim()), new SQLiteParameter("@time", time), new SQLiteParameter("@id", M_ID));
            ChangeTextEvent?.Invoke();
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
