using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    public class SendDataTests
    {
        [Fact]
        public void EachValueTypeIsWrittenToItsRegistersAndLogged()
        {
            using (AppFolder app = new AppFolder())
            {
                BlockingCollection<string> writes = new BlockingCollection<string>();
                Process device = StartDevice(writes);
                // A culture whose decimal separator is a comma: "1.5" is still 1.5.
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // de-DE uses a comma as its decimal separator. "1.5" must still be written as 1.5,
                // that is 3FC0 0000.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                try
                {
                    XButton[] points = ShowPoints(app);
                    // -2 gives FFFE and 305419896 is 0x12345678. 16-bit points use function 06 and
                    // one register; 32-bit ones use function 16 and two, with the fourth and sixth
                    // point word-swapped.
                    string[] values = { "-2", "65535", "305419896", "305419896", "1.5", "1.5" };
                    for (int i = 0; i < points.Length; i++)
                    {
                        Assert.Empty(Send(points[i], values[i]));
                    }
                }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                    // Killing the device closes its output, which completes writes, so Take(6)
                    // below cannot block for ever.
                    device.Kill();
                }
                Assert.Equal(new[]
                {
                    "write fc=06 addr=0064 values=FFFE",
                    "write fc=06 addr=0065 values=FFFF",
                    "write fc=16 addr=0066 values=1234 5678",
                    "write fc=16 addr=0068 values=5678 1234",
                    "write fc=16 addr=006A values=3FC0 0000",
                    "write fc=16 addr=006C values=0000 3FC0",
                }, writes.GetConsumingEnumerable().Take(6));
                // One log file per day, with one line per send.
                string[] log = File.ReadAllLines(Path.Combine(app.Path, "LOG", "OpAct_log", DateTime.Now.ToString("yyyy-MM-dd") + ".log"));
                Assert.Equal(6, log.Length);
                Assert.Contains("发送数据:-2   设备名称：Boiler   IP：127.0.0.1   addr：100 数值类型:INT16", log[0]);
                Assert.Contains("Status:00 01 00 00 00 06 01 06 00 64 FF FE", Form2.log.textBox1.Text);
                Assert.Contains("Status:00 01 00 00 00 0b 01 10 00 6C 00 02 04 0000 3FC0", Form2.log.textBox1.Text);
            }
        }

        [Fact]
        public void NoDeviceASilentDeviceAndAnEmptyOrBadValueAreReported()
        {
            using (AppFolder app = new AppFolder())
            {
                XButton point = ShowPoints(app)[0];
                Assert.Equal(new[] { "IP: 127.0.0.1 Connection failed" }, Send(point, "7"));
                Assert.Contains("Status:Connection failed", Form2.log.textBox1.Text);
                Form2.log.textBox1.Clear();

                // A bad or empty value is rejected before any connection, so no status line or log
                // file appears.
                Assert.Equal(new[] { "Data format error" }, Send(point, "abc"));
                Assert.Equal(new[] { "Data cannot be empty" }, Send(point, ""));
                Assert.Equal("", Form2.log.textBox1.Text);
                Assert.Empty(Directory.GetFiles(Path.Combine(app.Path, "LOG", "OpAct_log")));

                // A device that reads the request and closes without answering.
                TcpListener silent = new TcpListener(IPAddress.Loopback, 502);
                silent.Start();
                Task.Run(() =>
                {
                    using (Socket socket = silent.AcceptSocket())
                    {
                        socket.Receive(new byte[12]);
                    }
                });
                try
                {
                    Assert.Equal(new[] { "IP: 127.0.0.1 Connection failed" }, Send(point, "7"));
                }
                finally
                {
                    silent.Stop();
                }
                Assert.Contains("Status:Connection failed", Form2.log.textBox1.Text);
            }
        }

        /// <summary>
        /// The points of a device at 127.0.0.1 in the main window, with the log window open.
        /// </summary>
        private static XButton[] ShowPoints(AppFolder app)
        {
            app.AddDevice("Boiler", "127.0.0.1");
            Form1 form = Ui.Show(new Form1());
            Ui.Find<Button>(form, "btn_Log").PerformClick();
            return Ui.Find<PanelEnhanced>(form, "panelEnhanced1").Controls.OfType<XButton>().ToArray();
        }

        /// <summary>
        /// Clicks a point, types the value in SendData and presses OK (then Cancel, where SendData
        /// stays open); returns the messages shown in TanForms.
        /// </summary>
        private static string[] Send(XButton point, string value)
        {
            // SendData stays open after OK, so Cancel closes it; any other dialog is acknowledged.
            return Ui.WithDialogs(point.PerformClick, dialog =>
            {
                if (dialog is SendData)
                {
                    Ui.Find<TextBox>(dialog, "textBox1").Text = value;
                    Ui.Find<Button>(dialog, "button1").PerformClick();
                    Ui.Find<Button>(dialog, "button2").PerformClick();
                }
                else
                {
                    Ui.Ok(dialog);
                }
            }).OfType<TanForm>().Select(t => Ui.Find<Label>(t, "label1").Text).ToArray();
        }

        /// <summary>
        /// The device stand-in on port 502, as SendData's peer; its printed writes go to writes.
        /// </summary>
        private static Process StartDevice(BlockingCollection<string> writes)
        {
            Process device = new Process();
            device.StartInfo = new ProcessStartInfo("mono", Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ModbusDevice.exe") + " 502")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            device.OutputDataReceived += (sender, e) =>
            {
                if (e.Data != null)
                {
                    writes.Add(e.Data);
                }
                else
                {
                    writes.CompleteAdding();
                }
            };
            device.Start();
            device.BeginOutputReadLine();
            string first;
            // Sends wait for the "listening" line so they do not race the listener starting up;
            // the wait gives up after 10 seconds.
            Assert.True(writes.TryTake(out first, 10000));
            Assert.StartsWith("listening", first);
            return device;
        }
    }
}
