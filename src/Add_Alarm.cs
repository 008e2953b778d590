using System;
using System.Configuration;
using System.Data;
using System.Data.SQLite;
using System.Windows.Forms;
using WindowsFormsApp1.DBHelp;

namespace WindowsFormsApp1
{
    /// <summary>
    /// Adds an alarm rule, or edits the one loaded through Refresh_add, and raises ChangeTextEvent
    /// after saving.
    /// </summary>
    public partial class Add_Alarm : Form
    {
        public delegate void ChangeText();
        public event ChangeText ChangeTextEvent;
        /// <summary>
        /// The relations as the table stores them, whatever the language.
        /// </summary>
        public static readonly string[] Relations = { "区间", "非区间", "打开", "关闭" };
        private string M_ID = null;
        private DataTable points;
        private SqLiteHelper AH = new SqLiteHelper();

        public Add_Alarm()
        {
            InitializeComponent();
            points = Points(AH);
            foreach (DataRow point in points.Rows)
            {
                comboBoxPoint.Items.Add(point["Point"]);
            }
            comboBoxRelation.Items.AddRange(RelationTexts());
            comboBoxRelation.SelectedIndex = 0;
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                this.Text = "报警设置";
                label1.Text = "监测点";
                label2.Text = "条件";
                label3.Text = "数值";
                btn_Save.Text = "保存";
                btn_Cancel.Text = "取消";
            }
        }

        /// <summary>
        /// Every device point, as Form1 lists them.
        /// </summary>
        public static DataTable Points(SqLiteHelper helper)
        {
            // Model rows are joined on the device's Type, so every device gets all the points of
            // its type. This order is the combo and button order, and callers index rows by it.
            return helper.GetDT("select Device.DeviceName, Device.IP, Model.Location, Model.ModelName, Model.Type,"
                + " Device.DeviceName || ' ' || Model.ModelName as Point from Device"
                + " join Model on Model.DeviceName = Device.Type order by Device.Series, Model.Sequence");
        }

        /// <summary>
        /// The relations in the words of the CultureInfo setting, in the order of Relations.
        /// </summary>
        public static string[] RelationTexts()
        {
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                // In Chinese the stored values are shown as they are, so a list index equals the
                // Relations index in both languages.
                return Relations;
            }
            return new string[] { "interval", "Non interval", "Turn on", "Turn off" };
        }

        /// <summary>
        /// 加载要修改的报警
        /// </summary>
        public void Refresh_add(string Mid)
        {
            DataTable dt = AH.GetDT("select * from Alarm where M_ID = @id", new SQLiteParameter("@id", Mid));
            if (dt.Rows.Count == 0)
            {
                // An unknown id leaves the form adding a new rule.
                return;
            }
            M_ID = Mid;
            DataRow rule = dt.Rows[0];
            // Both names are compared because devices of one type share the same ModelName values.
            comboBoxPoint.SelectedIndex = Array.FindIndex(points.Select(),
                p => p["DeviceName"].ToString() == rule["DeviceName"].ToString() && p["ModelName"].ToString() == rule["range_a"].ToString());
            // An unknown stored relation falls back to the first one.
            comboBoxRelation.SelectedIndex = Math.Max(0, Array.IndexOf(Relations, rule["range_b"].ToString().Trim()));
            textBox1.Text = rule["settings"].ToString();
        }

        private void btn_Save_Click(object sender, EventArgs e)
        {
            if (comboBoxPoint.SelectedIndex < 0)
            {
                return;
            }
            DataRow point = points.Rows[comboBoxPoint.SelectedIndex];
            string range_b = Relations[comboBoxRelation.SelectedIndex];
            // Open and close take no value, so it is saved empty.
            string settings = comboBoxRelation.SelectedIndex < 2 ? textBox1.Text.Trim() : "";
            // The condition column holds the device IP and num holds its Location. A new rule
            // starts with switch '1', and an edit keeps switch.
            string sql = M_ID == null
                ? "insert into Alarm (DeviceName, switch, condition, num, range_a, range_b, settings) values (@name, '1', @ip, @num, @point, @range_b, @settings)"
                : "update Alarm set DeviceName = @name, condition = @ip, num = @num, range_a = @point, range_b = @range_b, settings = @settings where M_ID = @id";
            AH.RunSql(sql, new SQLiteParameter("@name", point["DeviceName"]), new SQLiteParameter("@ip", point["IP"]),
                new SQLiteParameter("@num", point["Location"]), new SQLiteParameter("@point", point["ModelName"]),
                new SQLiteParameter("@range_b", range_b), new SQLiteParameter("@settings", settings), new SQLiteParameter("@id", M_ID));
            ChangeTextEvent?.Invoke();
            this.Close();
        }

        private void btn_Cancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
