/*
 * Declares ALARM, a plain data holder with one Online flag and six settable string properties, and
 * no logic of its own.
 */
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Data.SQLite;
using static System.Windows.Forms.VisualStyles.VisualStyleElement.Window;
using System.Data.Common;
using Quartz.Impl.Triggers;

namespace WindowsFormsApp1
{
    class ALARM
    {
        /// <summary>
        /// Online starts false until set, and each string property below starts null.
        /// </summary>
        public bool Online { get; set; }
        public string M_ID { get; set; }
        public string con_name { get; set; }
        public string con_IP { get; set; }
        public string con_location { get; set; }
        public string con_mark { get; set; }
        public string con_num { get; set; }
    }
}
