/*
 * Shows one policy as a row: a condition label, an action label, a schedule summary and an on/off
 * toggle button. The owner fills it through condition, action, time, Switch and backColor, and
 * must set the control's Tag to the policy id. All displayed wording switches on whether the
 * CultureInfo app setting equals "zh". Clicking the button flips its text and colour and then
 * raises ButtonClick. Clicking the condition label opens an AddPolicy dialog loaded with that id
 * and then raises lb_click. Time, conditionText, click and check are static, so every instance
 * shares them and the last writer wins.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;

namespace WindowsFormsApp1.Properties
{
    public partial class PolicyUser : UserControl
    {
        /// <summary>
        /// Built by time() and appended to by isNull; because it is static, building one row's
        /// schedule overwrites the value for all rows.
        /// </summary>
        public static string Time;
        public static string conditionText;
        public string Action = null;
        public int ID;
        public static string TAG;
        public static bool click;
        public static bool check;
        /// <summary>
        /// Takes a policy id string; lable1_Click uses it to call AddPolicy.RefreshPolicy.
        /// </summary>
        public delegate void BindInfo(string Mid);
        public PolicyUser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the shared click flag, which this class reads but never assigns.
        /// </summary>
        public static bool GetLab()
        {
            return click;
        }
        /// <summary>
        /// The prefix and value are joined with no separator, so condition("A=", "5") shows "A=5";
        /// the prefix is also stored in the static conditionText.
        /// </summary>
        public void condition(string _conditionText,string value)
        {
            conditionText = _conditionText;
            this.lable1.Text = conditionText + value;
        }

        public void backColor(string _BackColor)
        {
            // Only the exact string "1" gives LightBlue; any other value, null included, gives
            // LightGray.
            if(_BackColor=="1")
            {
                this.BackColor = Color.LightBlue;
            }
            else
            {
                this.BackColor = Color.LightGray;
            }
        }
        public void action(string _Action)
        {
            Action = _Action;
            this.label3.Text = Action;
        }
        /// <summary>
        /// "0" shows the off label in LightBlue and any other value shows the on label in
        /// LightGreen. These texts must match the ones button1_Click compares against, or the
        /// toggle starts from the wrong state.
        /// </summary>
        public void Switch(string Switch)
        {
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                if (Switch == "0")
                {
                    this.button1.Text = "未启用";
                    this.button1.BackColor = Color.LightBlue;
                }
                else
                {
                    this.button1.Text = "启用";
                    this.button1.BackColor = Color.LightGreen;
                }
            }
            else
            {
                if (Switch == "0" )
                {
                    this.button1.Text = "Turn off";
                    this.button1.BackColor = Color.LightBlue;
                }
                else
                {
                    this.button1.Text = "Turn on";
                    this.button1.BackColor = Color.LightGreen;
                }
            }
            
            
        }

        /// <summary>
        /// Appends a run-time phrase built from a[2] to the shared Time without resetting it and
        /// without updating label5. The array needs at least three elements, and a null a[2] throws
        /// on Trim.
        /// </summary>
        public void isNull(string[] a)
        {
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                if (string.IsNullOrEmpty(a[2].Trim()))
                {
                    Time += "执行";
                }
                else
                {
                    Time += " " + a[2].Trim() + " 执行";
                }
            }
            else
            {
                if (string.IsNullOrEmpty(a[2].Trim()))
                {
                    Time += "action";
                }
                else
                {
                    Time += " " + a[2].Trim() + " action";
                }
            }
        }

        /// <summary>
        /// Parses "kind|a|b|c": 0 daily, 1 weekly, 2 monthly, 3 range. Each kind indexes a fixed
        /// number of fields, so a shorter string throws IndexOutOfRangeException. An unknown kind
        /// leaves label5 empty. For example, "0|08:00" in English gives "Every day 08:00 action".
        /// </summary>
        public void time(string _Time)
        {
            string[] Data = _Time.Split('|');
            // Cleared first because kind 3 builds its text only with += and has no assignment of
            // its own.
            Time = "";
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                if (Data[0].Trim() == "0")
                {
                    Time = "每天";
                    if (string.IsNullOrEmpty(Data[1].Trim()))
                    {
                        Time += " 执行";
                    }
                    else
                    {
                        Time += Data[1].Trim() + " 执行";
                    }

                }
                else if (Data[0].Trim() == "1")
                {
                    Time = "每周";
                    // Weekly needs three fields even when the third is blank, and the day and time
                    // are joined without a space.
                    if (string.IsNullOrEmpty(Data[2].Trim()))
                    {
                        Time += Data[1].Trim() + " 执行";
                    }
                    else
                    {
                        Time += Data[1].Trim() + Data[2].Trim() + " 执行";
                    }
                }
                else if (Data[0].Trim() == "2")
                {
                    Time = "每月";
                    if (string.IsNullOrEmpty(Data[2].Trim()))
                    {
                        Time += Data[1].Trim() + "日 执行";
                    }
                    else
                    {
                        Time += Data[1].Trim() + "日" + Data[2].Trim() + " 执行";
                    }
                }
                else if (Data[0].Trim() == "3")
                {
                    // Range text puts start-end on its own line, then the time. For example,
                    // "3|01|05|" gives "01-05\r\n action" in English; four fields are required.
                    Time += Data[1].Trim() + "-" + Data[2].Trim() + "\r\n";
                    if (string.IsNullOrEmpty(Data[3].Trim()))
                    {
                        Time += " 执行";
                    }
                    else
                    {
                        Time += Data[3].Trim() + " 执行";
                    }
                }
            }
            else
            {
                if (Data[0].Trim() == "0")
                {
                    Time = "Every day ";
                    if (string.IsNullOrEmpty(Data[1].Trim()))
                    {
                        Time += "action";
                    }
                    else
                    {
                        Time += Data[1].Trim() + " action";
                    }

                }
                else if (Data[0].Trim() == "1")
                {
                    // "1|Mon|09:00" gives "Weekly Mon09:00 action".
                    Time = "Weekly ";
                    if (string.IsNullOrEmpty(Data[2].Trim()))
                    {
                        Time += Data[1].Trim() + " action";
                    }
                    else
                    {
                        Time += Data[1].Trim() + Data[2].Trim() + " action";
                    }
                }
                else if (Data[0].Trim() == "2")
                {
                    Time = "Monthly ";
                    // Drops a trailing 日 from the day, and gives it its ordinal suffix: 1, 21, 31 take
                    // st; 2, 22 nd; 3, 23 rd; the rest th. Example: "2|15日|09:00" gives "At 09:00 on
                    // the 15th of\r\n each month".
                    string day = Data[1].Trim().Split('日')[0];
                    string suffix = day == "1" || day == "21" || day == "31" ? "st" : day == "2" || day == "22" ? "nd" : day == "3" || day == "23" ? "rd" : "th";
                    if (string.IsNullOrEmpty(Data[2].Trim()))
                    {
                        Time = "On the " + day + suffix + " of\r\n each month";
                    }
                    else
                    {
                        Time = "At " + Data[2].Trim() + " on the " + day + suffix + " of\r\n each month";
                    }
                }
                else if (Data[0].Trim() == "3")
                {
                    Time += Data[1].Trim() + "-" + Data[2].Trim() + "\r\n";
                    if (string.IsNullOrEmpty(Data[3].Trim()))
                    {
                        Time += " action";
                    }
                    else
                    {
                        Time += Data[3].Trim() + " action";
                    }
                }
            }
            // label5 is written only here, so later isNull appends are not shown.
            this.label5.Text = Time;
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reads the checkbox and also stores the result in the static check, which then holds
        /// whichever instance was queried last.
        /// </summary>
        public bool Checked()
        {
            check = this.checkBox1.Checked;
            return check;
        }

        /// <summary>
        /// Hover turns the label red; MouseLeave restores the designer's blue.
        /// </summary>
        private void lable1_MouseEnter(object sender, EventArgs e)
        {
            lable1.ForeColor = Color.Red;
        }

        private void lable1_MouseLeave(object sender, EventArgs e)
        {
            lable1.ForeColor = Color.Blue;
        }

        public event EventHandler ButtonClick;

        /// <summary>
        /// The old text is read before it is flipped. Only the on label leads to off; any other
        /// text, including designer default text, leads to on.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            
            string str = this.button1.Text;
            // Copies the policy id onto the button, which is the sender passed to ButtonClick.
            this.button1.Tag = Policy_ID();

            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                if (str.Equals("启用"))
                {
                    this.button1.Text = "未启用";
                    this.button1.BackColor = Color.LightBlue;
                }
                else
                {
                    this.button1.Text = "启用";
                    this.button1.BackColor = Color.LightGreen;
                }
            }
            else
            {
                if (str.Equals("Turn on"))
                {
                    this.button1.Text = "Turn off";
                    this.button1.BackColor = Color.LightBlue;
                }
                else
                {
                    this.button1.Text = "Turn on";
                    this.button1.BackColor = Color.LightGreen;
                }
            }
            // Raised after the flip, so handlers reading the button text see the new state.
            ButtonClick?.Invoke(sender, e);
        }

        public string Policy_ID()
        {
            // The owner must have set Tag; a null Tag throws here.
            return Tag.ToString();
        }

        public event EventHandler lb_click;

        /// <summary>
        /// Loads the dialog with this row's id, shows it centred over its parent and waits for it
        /// to close, disposes it, and only then raises lb_click with the label as sender.
        /// </summary>
        private void lable1_Click(object sender, EventArgs e)
        {
            AddPolicy addPolicy = new AddPolicy();
            addPolicy.StartPosition = FormStartPosition.CenterParent;
            // Invoking through the delegate is the same as calling RefreshPolicy with the id
            // directly.
            BindInfo bindInfo = new BindInfo(addPolicy.RefreshPolicy);
            bindInfo.Invoke(Policy_ID());
            addPolicy.ShowDialog();
            addPolicy.Dispose();
            lb_click?.Invoke(sender, e);
        }
    }
}
