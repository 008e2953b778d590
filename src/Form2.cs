using System.Configuration;
using System.Windows.Forms;

namespace WindowsFormsApp1
{
    /// <summary>
    /// The log window: SendData appends each send to textBox1 while it is open.
    /// </summary>
    public partial class Form2 : Form
    {
        /// <summary>
        /// The open log window; null or disposed when none is open.
        /// </summary>
        public static Form2 log;
        /// <summary>
        /// The Modbus-TCP transaction id as two hex bytes, low byte first.
        /// </summary>
        public static string[] countnum1 = { "01", "00" };

        public Form2()
        {
            InitializeComponent();
            if (ConfigurationManager.AppSettings["CultureInfo"] == "zh")
            {
                this.Text = "日志";
            }
        }
    }
}
