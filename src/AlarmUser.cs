/*
 * One row of the alarm-rule list: a clickable label with the rule text, a checkbox that marks the
 * row for deletion, an enable button, and lb_alarm, which is visible only while the rule is
 * enabled. The owning form fills it through condition, Switch and backColor and stores the rule id
 * in Tag, which Policy_ID returns. A button click flips the text and colour locally, then raises
 * ButtonClick; a label click opens Add_Alarm modally for this id and raises lb_click after it
 * closes.
 */
using System;
using System.Windows.Forms;
using System.Configuration;

namespace WindowsFormsApp1
{
    public partial class AlarmUser : UserControl
    {
        #region AlarmUser 控件
        /// <summary>
        /// Used in lable1_Click to pass this row's id to Add_Alarm.Refresh_add.
        /// </summary>
        public delegate void BindInfo(string Mid);
        public string Action = null;
        /// <summary>
        /// These fields are static, so every row shares them; conditionText and check hold whatever
        /// the latest call on any row set.
        /// </summary>
        public static string Time;
        public static string conditionText;
        public int ID;
        public static string TAG;
        public static bool click;
        public static bool check;

        public AlarmUser()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 使用還是停用
        /// </summary>
        /// <param name="Switch">0：未啟用 1:啟用</param>
        public void Switch(string Switch)
        {
            // "0" means disabled; any other string, including "1" or empty, shows the enabled
            // state.
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                if (Switch == "0")
                {
                    this.button1.Text = "未启用";
                    this.button1.BackColor = System.Drawing.Color.LightBlue;
                    lb_alarm.Visible = false;
                }
                else
                {
                    this.button1.Text = "启用";
                    this.button1.BackColor = System.Drawing.Color.LightGreen;
                    lb_alarm.Visible = true;
                }
            }
            else
            {
            if (Switch == "0")
            {
                this.button1.Text = "Turn off";
                this.button1.BackColor = System.Drawing.Color.LightBlue;
                lb_alarm.Visible = false;
            }
            else
            {
                this.button1.Text = "Turn on";
                this.button1.BackColor = System.Drawing.Color.LightGreen;
                lb_alarm.Visible = true;
            }
            }
        }
        /// <summary>
        /// 返回 是否選擇删除
        /// </summary>
        /// <returns></returns>
        public bool Checked()
        {
            // Reads the checkbox at call time, so the value is current when Delete runs.
            check = checkBox1.Checked;
            return check;
        }
        /// <summary>
        /// 顯示內容
        /// </summary>
        /// <param name="_conditionText"></param>
        public void condition(string _conditionText,string value)
        {
            conditionText = _conditionText;
            // The two parts are joined with no separator, e.g. "当Temp处于" + "10-20".
            lable1.Text = conditionText+value;
        }
        public void backColor(string _BackColor)
        {
            // Only "1" gives LightBlue; every other value gives LightGray.
            if (_BackColor == "1")
            {
                this.BackColor = System.Drawing.Color.LightBlue;
            }
            else
                this.BackColor = System.Drawing.Color.LightGray;
        }
        #endregion
        public event EventHandler ButtonClick;
        private void button1_Click(object sender, EventArgs e)
        {
            // The current text is the only record of the state; a text that is neither "启用" nor
            // "Turn on" counts as disabled, so the click enables it.
            string state = this.button1.Text;
            // Copied onto the button because subscribers receive the button as sender and read the
            // id from it.
            this.button1.Tag = Policy_ID();
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                if (state.Equals("启用"))
                {
                    this.button1.Text = "未启用";
                    this.button1.BackColor = System.Drawing.Color.LightBlue;
                    lb_alarm.Visible = false;
                }
                else
                {
                    this.button1.Text = "启用";
                    this.button1.BackColor = System.Drawing.Color.LightGreen;
                    lb_alarm.Visible = true;
                }
            }
            else
            {
                
                if (state.Equals("Turn on")
                   )
                {
                    this.button1.Text = "Turn off";
                    this.button1.BackColor = System.Drawing.Color.LightBlue;
                    lb_alarm.Visible = false;
                }
                else
                {
                    this.button1.Text = "Turn on";
                    this.button1.BackColor = System.Drawing.Color.LightGreen;
                    lb_alarm.Visible = true;
                }
            }
            // Raised after the flip, so the handler sees the new text.
            if (ButtonClick != null)
                ButtonClick(sender, e);
            
        }
        /// <summary>
        /// 获取该行数据对应的唯一行ID
        /// </summary>
        /// <returns>获取该行数据对应的msgID, 需在update中使用</returns>
        public string Policy_ID()
        {
            // Tag must have been set by the owner; a null Tag makes ToString throw a
            // NullReferenceException.
            return this.Tag.ToString();
        }

        private void lable1_MouseEnter(object sender, EventArgs e)
        {
            // The colour change on hover marks the label as clickable.
            lable1.ForeColor = System.Drawing.Color.Red;
        }

        private void lable1_MouseLeave(object sender, EventArgs e)
        {
            lable1.ForeColor = System.Drawing.Color.Blue;
        }
        public event EventHandler lb_click;
        private void lable1_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click, loaded with this row's id before showing, and
            // disposed once ShowDialog returns.
            Add_Alarm frm_Add = new Add_Alarm();
            frm_Add.StartPosition = FormStartPosition.CenterParent;
            BindInfo bindInfo = new BindInfo(frm_Add.Refresh_add);
            bindInfo(Policy_ID());
            frm_Add.ShowDialog();
            frm_Add.Dispose();
            // Raised once the dialog closes, whether or not anything was saved; the sender is the
            // label, not this control.
            if (lb_click != null)
                lb_click(sender, e);
        }
    }
}
