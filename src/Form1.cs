using System;
using System.Configuration;
using System.Data;
using System.Windows.Forms;
using WindowsFormsApp1.DBHelp;

namespace WindowsFormsApp1
{
    /// <summary>
    /// The main window: one XButton per device point, and the buttons that open the other windows.
    /// </summary>
    public partial class Form1 : Form
    {
        private SqLiteHelper AH = new SqLiteHelper();

        public Form1()
        {
            InitializeComponent();
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                btn_Device.Text = "设备";
                btn_Alarm.Text = "报警";
                btn_Policy.Text = "策略";
                btn_Log.Text = "日志";
            }
            LoadPoints();
            panelEnhanced1.SetContorlMove(this, ContorlMove.All);
            Resize resize = new Resize(this);
            this.Resize += resize.Form1_Resize;
        }

        /// <summary>
        /// Shows one button per point of every device, devices in Series order and points in
        /// Sequence order.
        /// </summary>
        public void LoadPoints()
        {
            // LoadPoints also runs when Device raises myRefresh, so the old buttons are removed
            // first.
            panelEnhanced1.Controls.Clear();
            DataTable dt = Add_Alarm.Points(AH);
            // Buttons are 120 wide on a 130 pitch, so a 660-wide client fits 5. Max keeps at least
            // one per row and avoids dividing by zero.
            int perRow = Math.Max(1, panelEnhanced1.ClientSize.Width / 130);
            for (int row = 0; row < dt.Rows.Count; row++)
            {
                XButton xButton = new XButton();
                xButton.LeftText = dt.Rows[row]["DeviceName"].ToString();
                xButton.CenterText = dt.Rows[row]["ModelName"].ToString();
                xButton.RightText = dt.Rows[row]["Type"].ToString();
                xButton.Tag = dt.Rows[row];
                xButton.Size = new System.Drawing.Size(120, 80);
                // With 5 per row, item 7 goes to column 2 and row 1, at (270, 100).
                xButton.Location = new System.Drawing.Point(10 + row % perRow * 130, 10 + row / perRow * 90);
                xButton.Click += new EventHandler(xButton_Click);
                panelEnhanced1.Controls.Add(xButton);
            }
        }

        private void xButton_Click(object sender, EventArgs e)
        {
            DataRow point = (DataRow)((XButton)sender).Tag;
            string location = point["Location"].ToString();
            // Location must be a decimal integer. It becomes four hex digits split into bytes,
            // e.g. 300 gives "012C" and then "01 2C".
            string hex = Convert.ToInt32(location).ToString("X4").Insert(2, " ");
            SendData sendData = new SendData(location, point["DeviceName"].ToString(), hex, point["IP"].ToString(), point["Type"].ToString());
            sendData.StartPosition = FormStartPosition.CenterParent;
            sendData.ShowDialog();
        }

        private void btn_Device_Click(object sender, EventArgs e)
        {
            Device device = new Device();
            device.myRefresh += LoadPoints;
            device.Show();
        }

        private void btn_Alarm_Click(object sender, EventArgs e)
        {
            new AlarmPolicy().Show();
        }

        private void btn_Policy_Click(object sender, EventArgs e)
        {
            new actPolicy().Show();
        }

        private void btn_Log_Click(object sender, EventArgs e)
        {
            // One log window is reused, and it is recreated once it has been closed and disposed.
            if (Form2.log == null || Form2.log.IsDisposed)
            {
                Form2.log = new Form2();
            }
            Form2.log.Show();
        }
    }
}
