using System;
using System.IO;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Globalization;
using System.Linq;
using System.Resources;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;
using System.Data.SQLite;

namespace WindowsFormsApp1
{
    public class SendData : Form
    {
        //添加
        public SendData()
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");
            ApplyResource(this);
            InitializeComponent();
        }
        public static String deviceIp = ""; //IP
        public static String hexAddr = "";//addr
        public static String act_addr = "";//地址
        public static String act_name = "";//名称
        public static String type;//类型
        private static String Ip = "";//IP
        private static String Addr = "";
        private static String Data = "";//数据
        public SendData(String addr, String name, String hex, String ip, String valueType)
        {
            InitializeComponent();
            act_addr = addr;
            act_name = name;
            type = valueType;
            hexAddr = hex;
            deviceIp = ip;
        }

        private static ComponentResourceManager res;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TextBox textBox1;
        private System.ComponentModel.IContainer components = null;
        #region  发送报文
        public static string SendPack(Socket clientSocket, string msg)
        {
            try
            {
                byte[] msgBuffer = HexString(msg); //十六进制字符串转换为字节数组
                string reply = null;//返回值
                try
                {
                    Console.WriteLine("发送报文：{0}", msg);
                    clientSocket.Send(msgBuffer);
                    int n;
                    byte[] ret = new byte[1024];
                    clientSocket.ReceiveTimeout = 5000;//设定接收超时时间为5000毫秒

                    n = clientSocket.Receive(ret, ret.Length, SocketFlags.None);

                    // Only the n bytes received: a device that closes without answering gives "".
                    reply += ByteToHexString(ret.Take(n).ToArray());

                    // A log that can't be written doesn't undo a write the device answered.
                    try
                    {
                        string date = DateTime.Now.ToString("yyyy-MM-dd");
                        string line = "手动操作 时间:" + DateTime.Now.ToString() + "   发送数据:" + Data + "   设备名称：" + act_name + "   IP：" + Ip + "   addr：" + act_addr +" 数值类型:" + type + "\r\n";
                        StreamWriter writer = File.AppendText(Directory.GetCurrentDirectory() + "\\LOG\\OpAct_log\\" + date + ".log");
                        writer.Write(line);
                        writer.Flush();
                        writer.Close();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine("出现错误！\n{0}\n\n", ex);
                    }

                }
                catch (Exception ex)
                {
                    Console.WriteLine("出现错误！\n{0}\n\n", ex);
                    reply = null;
                }

                if (reply != null)
                {
                    Console.WriteLine("获取成功！");
                }

                clientSocket.Close();//关闭通道
                return reply;//返回接收到的报文

            }
            catch
            {
                Console.WriteLine("出现错误！\n");
                return null;
            }
        }
        #endregion
        //换
        public string WriteInt32(string hexAddr, string deviceIp, int value,bool abcd)
        {
            Ip = deviceIp; Addr = hexAddr; Data = value.ToString(); //IP值和数据值给IP数据
            String strResult = "";
            byte[] intBuffer = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(intBuffer);
            String[] intString = BitConverter.ToString(intBuffer).Split(new char[] { '-' });
            for (int i = 0; i < intString.Length; i++)
            {
                strResult += intString[i];
            }
            string high = strResult.Substring(0, 4);//C51E
            string low = strResult.Substring(4, 4);//3F51

            string result = "";
            if (abcd)
            {
                result = Form2.countnum1[1] + " " + Form2.countnum1[0] + " 00 00 00 0b 01 10 " + hexAddr + " 00 02 04 " + high + " " + low; //这个是拼接发送的数据
            }
            else
            {
                result = Form2.countnum1[1] + " " + Form2.countnum1[0] + " 00 00 00 0b 01 10 " + hexAddr + " 00 02 04 " + low + " " + high;
            }

            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);//创建Socket对象

            IPAddress ip = IPAddress.Parse(deviceIp);// IPAddress类包含计算机在Internet协议（IP）网络上的地址
            Socket tsocket = TimeoutSocket.Connect(socket, new IPEndPoint(ip, 502), 3000); //超时3000的socket//尝试通过IP和端口号连接服务端

            if (tsocket == null)
            {
                if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.TopMost = false;
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:Connection failed"
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                        TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                        tanForm.ControlBox = false;
                        tanForm.ShowDialog();
                        Form2.log.TopMost = true;
                    }
                    else
                    {
                        TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                        tanForm.ControlBox = false;
                        tanForm.ShowDialog();
                    }
                }
                else
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.TopMost = false;
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:连接失败"
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                        MessageBox.Show("IP:" + deviceIp + "连接失败");
                        Form2.log.TopMost = true;
                    }
                    else
                    {
                        MessageBox.Show("IP:" + deviceIp + "连接失败");
                    }
                }
                return "nok";
            }
            else
            {
                if (!String.IsNullOrEmpty(SendPack(tsocket, result))) //执行发送
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:" + result
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                    }
                    return "ok";
                }
                else
                {
                        if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                        {
                            if (Form2.log != null && !Form2.log.IsDisposed)
                            {
                                Form2.log.TopMost = false;
                                Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                                    + "\r\nType:send"
                                    + "\r\nStatus:Connection failed"
                                    + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                                    + "\r\n");
                                TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                                tanForm.ControlBox = false;
                                tanForm.ShowDialog();
                                Form2.log.TopMost = true;
                            }
                            else
                            {
                                TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                                tanForm.ControlBox = false;
                                tanForm.ShowDialog();
                            }
                        }
                        else
                        {
                            if (Form2.log != null && !Form2.log.IsDisposed)
                            {
                                Form2.log.TopMost = false;
                                Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                                    + "\r\nType:send"
                                    + "\r\nStatus:连接失败"
                                    + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                                    + "\r\n");
                                MessageBox.Show("IP:" + deviceIp + "连接失败");
                                Form2.log.TopMost = true;
                            }
                            else
                            {
                                MessageBox.Show("IP:" + deviceIp + "连接失败");
                            }
                        }
                    return "nok";
                }
            }
        }
        public string WriteUInt16(string hexAddr, string deviceIp, ushort value)
        {
            Ip = deviceIp; Addr = hexAddr; Data = value.ToString(); //IP值和数据值给IP数据
            String strResult = "";
            byte[] intBuffer = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(intBuffer);
            String[] intString = BitConverter.ToString(intBuffer).Split(new char[] { '-' });
            for (int i = 0; i < intString.Length; i++)
            {
                strResult += intString[i];
            }
            string result = Form2.countnum1[1] + " " + Form2.countnum1[0] + " 00 00 00 06 01 06 " + hexAddr + " " + strResult.Insert(2, " "); //这个是拼接发送的数据
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);//创建Socket对象

            IPAddress ip = IPAddress.Parse(deviceIp);// IPAddress类包含计算机在Internet协议（IP）网络上的地址
            Socket tsocket = TimeoutSocket.Connect(socket, new IPEndPoint(ip, 502), 3000); //超时3000的socket//尝试通过IP和端口号连接服务端
            if (tsocket == null)
            {
                if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.TopMost = false;
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:Connection failed"
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                        TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                        tanForm.ControlBox = false;
                        tanForm.ShowDialog();
                        Form2.log.TopMost = true;
                    }
                    else
                    {
                        TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                        tanForm.ControlBox = false;
                        tanForm.ShowDialog();
                    }
                }
                else
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.TopMost = false;
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:连接失败"
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                        MessageBox.Show("IP:" + deviceIp + "连接失败");
                        Form2.log.TopMost = true;
                    }
                    else
                    {
                        MessageBox.Show("IP:" + deviceIp + "连接失败");
                    }
                }
                return "nok";
            }
            else
            {
                if (!String.IsNullOrEmpty(SendPack(tsocket, result))) //执行发送
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:" + result
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                    }
                    return "ok";
                }
                else
                {
                        if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                        {
                            if (Form2.log != null && !Form2.log.IsDisposed)
                            {
                                Form2.log.TopMost = false;
                                Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                                    + "\r\nType:send"
                                    + "\r\nStatus:Connection failed"
                                    + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                                    + "\r\n");
                                TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                                tanForm.ControlBox = false;
                                tanForm.ShowDialog();
                                Form2.log.TopMost = true;
                            }
                            else
                            {
                                TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                                tanForm.ControlBox = false;
                                tanForm.ShowDialog();
                            }
                        }
                        else
                        {
                            if (Form2.log != null && !Form2.log.IsDisposed)
                            {
                                Form2.log.TopMost = false;
                                Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                                    + "\r\nType:send"
                                    + "\r\nStatus:连接失败"
                                    + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                                    + "\r\n");
                                MessageBox.Show("IP:" + deviceIp + "连接失败");
                                Form2.log.TopMost = true;
                            }
                            else
                            {
                                MessageBox.Show("IP:" + deviceIp + "连接失败");
                            }
                        }
                    return "nok";
                }
            }
        }
        public string WriteInt16(string hexAddr, string deviceIp, short value)
        {
            Ip = deviceIp; Addr = hexAddr; Data = value.ToString(); //IP值和数据值给IP数据
            String strResult = "";
            byte[] intBuffer = BitConverter.GetBytes(value);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(intBuffer);
            String[] intString = BitConverter.ToString(intBuffer).Split(new char[] { '-' });
            for (int i = 0; i < intString.Length; i++)
            {
                strResult += intString[i];
            }
            string result = Form2.countnum1[1] + " " + Form2.countnum1[0] + " 00 00 00 06 01 06 " + hexAddr + " " + strResult.Insert(2, " "); //这个是拼接发送的数据
            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);//创建Socket对象

            IPAddress ip = IPAddress.Parse(deviceIp);// IPAddress类包含计算机在Internet协议（IP）网络上的地址
            Socket tsocket = TimeoutSocket.Connect(socket, new IPEndPoint(ip, 502), 3000); //超时3000的socket//尝试通过IP和端口号连接服务端
            if (tsocket == null)
            {
                if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.TopMost = false;
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:Connection failed"
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                        TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                        tanForm.ControlBox = false;
                        tanForm.ShowDialog();
                        Form2.log.TopMost = true;
                    }
                    else
                    {
                        TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                        tanForm.ControlBox = false;
                        tanForm.ShowDialog();
                    }
                }
                else
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.TopMost = false;
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:连接失败"
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                        MessageBox.Show("IP:" + deviceIp + "连接失败");
                        Form2.log.TopMost = true;
                    }
                    else
                    {
                        MessageBox.Show("IP:" + deviceIp + "连接失败");
                    }
                }
                return "nok";
            }
            else
            {
                if (!String.IsNullOrEmpty(SendPack(tsocket, result))) //执行发送
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:" + result
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                    }
                    return "ok";
                }
                else
                {
                        if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                        {
                            if (Form2.log != null && !Form2.log.IsDisposed)
                            {
                                Form2.log.TopMost = false;
                                Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                                    + "\r\nType:send"
                                    + "\r\nStatus:Connection failed"
                                    + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                                    + "\r\n");
                                TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                                tanForm.ControlBox = false;
                                tanForm.ShowDialog();
                                Form2.log.TopMost = true;
                            }
                            else
                            {
                                TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                                tanForm.ControlBox = false;
                                tanForm.ShowDialog();
                            }
                        }
                        else
                        {
                            if (Form2.log != null && !Form2.log.IsDisposed)
                            {
                                Form2.log.TopMost = false;
                                Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                                    + "\r\nType:send"
                                    + "\r\nStatus:连接失败"
                                    + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                                    + "\r\n");
                                MessageBox.Show("IP:" + deviceIp + "连接失败");
                                Form2.log.TopMost = true;
                            }
                            else
                            {
                                MessageBox.Show("IP:" + deviceIp + "连接失败");
                            }
                        }
                    return "nok";
                }
            }
        }
        public string WriteFloat(string hexAddr, string deviceIp, string value, bool abcd)
        {
            Ip = deviceIp; Addr = hexAddr; Data = value; //IP值和数据值给IP数据
            String strResult = "";
            // The value is read with "." as its decimal point, whatever the machine's culture; a
            // comma is refused, not taken for a thousands separator.
            float number = float.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
            byte[] intBuffer = BitConverter.GetBytes(number);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(intBuffer);
            String[] intString = BitConverter.ToString(intBuffer).Split(new char[] { '-' });
            for (int i = 0; i < intString.Length; i++)
            {
                strResult += intString[i];
            }
            string high = strResult.Substring(0, 4);//C51E
            string low = strResult.Substring(4, 4);//3F51

            string result = "";
            if (abcd)
            {
                result = Form2.countnum1[1] + " " + Form2.countnum1[0] + " 00 00 00 0b 01 10 " + hexAddr + " 00 02 04 " + high + " " + low; //这个是拼接发送的数据
            }
            else
            {
                result = Form2.countnum1[1] + " " + Form2.countnum1[0] + " 00 00 00 0b 01 10 " + hexAddr + " 00 02 04 " + low + " " + high;
            }

            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);//创建Socket对象

            IPAddress ip = IPAddress.Parse(deviceIp);// IPAddress类包含计算机在Internet协议（IP）网络上的地址
            Socket tsocket = TimeoutSocket.Connect(socket, new IPEndPoint(ip, 502), 3000); //超时3000的socket//尝试通过IP和端口号连接服务端

            if (tsocket == null)
            {
                if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.TopMost = false;
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:Connection failed"
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                        TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                        tanForm.ControlBox = false;
                        tanForm.ShowDialog();
                        Form2.log.TopMost = true;
                    }
                    else
                    {
                        TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                        tanForm.ControlBox = false;
                        tanForm.ShowDialog();
                    }
                }
                else
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.TopMost = false;
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:连接失败"
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                        MessageBox.Show("IP:" + deviceIp + "连接失败");
                        Form2.log.TopMost = true;
                    }
                    else
                    {
                        MessageBox.Show("IP:" + deviceIp + "连接失败");
                    }
                }
                return "nok";
            }
            else
            {
                if (!String.IsNullOrEmpty(SendPack(tsocket, result))) //执行发送
                {
                    if (Form2.log != null && !Form2.log.IsDisposed)
                    {
                        Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                            + "\r\nType:send"
                            + "\r\nStatus:" + result
                            + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                            + "\r\n");
                    }
                    return "ok";
                }
                else
                {
                        if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                        {
                            if (Form2.log != null && !Form2.log.IsDisposed)
                            {
                                Form2.log.TopMost = false;
                                Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                                    + "\r\nType:send"
                                    + "\r\nStatus:Connection failed"
                                    + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                                    + "\r\n");
                                TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                                tanForm.ControlBox = false;
                                tanForm.ShowDialog();
                                Form2.log.TopMost = true;
                            }
                            else
                            {
                                TanForm tanForm = new TanForm("IP: " + deviceIp +" Connection failed");
                                tanForm.ControlBox = false;
                                tanForm.ShowDialog();
                            }
                        }
                        else
                        {
                            if (Form2.log != null && !Form2.log.IsDisposed)
                            {
                                Form2.log.TopMost = false;
                                Form2.log.textBox1.AppendText("\r\nIP:" + deviceIp
                                    + "\r\nType:send"
                                    + "\r\nStatus:连接失败"
                                    + "\r\nTime:" + DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss")
                                    + "\r\n");
                                MessageBox.Show("IP:" + deviceIp + "连接失败");
                                Form2.log.TopMost = true;
                            }
                            else
                            {
                                MessageBox.Show("IP:" + deviceIp + "连接失败");
                            }
                        }
                    return "nok";
                }
            }
        }
        private void SendData_Load(object sender, EventArgs e)
        {

        }

        private void button2_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(textBox1.Text))
            {
                try
                {
                    if (type == "INT16")
                    {
                        WriteInt16(hexAddr, deviceIp, Convert.ToInt16(textBox1.Text));
                    }
                    else if (type == "UINT16")
                    {
                        WriteUInt16(hexAddr, deviceIp, Convert.ToUInt16(textBox1.Text));
                    }
                    else if (type == "INT32_ABCD")
                    {
                        WriteInt32(hexAddr, deviceIp, Convert.ToInt32(textBox1.Text), true);
                    }
                    else if (type == "INT32_CDAB")
                    {
                        WriteInt32(hexAddr, deviceIp, Convert.ToInt32(textBox1.Text), false);
                    }
                    else if (type == "FLOAT_ABCD")
                    {
                        WriteFloat(hexAddr, deviceIp, textBox1.Text, true);
                    }
                    else if (type == "FLOAT_CDAB")
                    {
                        WriteFloat(hexAddr, deviceIp, textBox1.Text, false);
                    }
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    // Text that is no number of the point's type, or out of its range: the form
                    // stays open for another value, as it does for an empty one.
                    if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                    {
                        TanForm tanForm = new TanForm("Data format error");
                        tanForm.ControlBox = false;
                        tanForm.ShowDialog();
                    }
                    else
                    {
                        MessageBox.Show("数据格式错误");
                    }
                    return;
                }
                DialogResult = DialogResult.Cancel;
            }
            else
            {
                if (ConfigurationManager.AppSettings["CultureInfo"] == "en")
                {
                    TanForm tanForm = new TanForm("Data cannot be empty");
                    tanForm.ControlBox = false;
                    tanForm.ShowDialog();
                }
                else
                {
                    MessageBox.Show("数据不可为空");
                }
            }
        }
        #region 转换编码函数
        #region 空格十六进制字符串转换为字节数组
        private static byte[] HexString(string hs)//定义静态十六进制字符串转为byte类型数组的方法
        {
            hs = hs.Replace(" ", "");//去掉字符串中的空格
            string c = "";
            byte[] b = new byte[hs.Length / 2];//声明长度为字符串长度除以2的byte数组
            for (int i = 0; i < (hs.Length / 2); i++)//从i=0开始进行循环，这里进行的是循环次数
            {
                c = hs.Substring(i * 2, 2);//这里是截取字符串中的索引从当前数*2开始，截取2位
                b[i] = Convert.ToByte(c, 16);//将c按十六进制转换后赋值给b[i]
            }
            return b;//返回值
        }
        #endregion
        #endregion

        #region 将字节数组转换为十六进制字符串
        //字节转十六进制字符串
        private static string ByteToHexString(byte[] data)
        {
            string w = "";
            for (int i = 2; i < data.Length; i++)
            {
                string s1 = Convert.ToString(data[i], 16).PadLeft(2, '0');
                w = w + s1;
            }
            return w.Substring(0, Math.Min(w.Length, 414));//返回前414个字符（不足时全部）
        }
        #endregion

        #region 多语言
        static void applyControl(string topName, Control control)
        {
            foreach (Control ctl in control.Controls)
            {
                res.ApplyResources(ctl, topName + "." + ctl.Name, Thread.CurrentThread.CurrentCulture);

                if (ctl.HasChildren)
                {
                    applyControl(topName, ctl);
                }
            }
        }

        public static void ApplyResource(Control control)
        {
            switch (Thread.CurrentThread.CurrentCulture.Name)
            {
                case "en-US":
                    res = new ComponentResourceManager(typeof(SendData));
                    break;
                case "zh-CN":
                    res = new ComponentResourceManager(typeof(SendData));
                    break;
                default:
                    res = new ComponentResourceManager(typeof(SendData));
                    break;
            }
            res.ApplyResources(control, control.Name, Thread.CurrentThread.CurrentCulture);
            applyControl(control.GetType().Name, control);
        }
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendData));
            this.label1 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // SendData
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "SendData";
            this.Load += new System.EventHandler(this.SendData_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
