using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using Quartz;
using Quartz.Impl;
using testQuartz;
using Xunit;

namespace WindowsFormsApp1.Tests
{
    public class PartsTests
    {
        [Fact]
        public void CalculatorReadsTwosComplementAndWorksInEachBase()
        {
            Calculator c = new Calculator();
            // BuMaToDec reads a 16-bit two's complement value: 0 to 32767 stay as they are, and
            // 32768 to 65535 become value - 65536, for example 65535 gives -1.
            Assert.Equal(new[] { "0", "32767", "-32768", "-32767", "-1" }, new[] { "0", "32767", "32768", "32769", "65535" }.Select(c.BuMaToDec));
            // Results stay in the inputs' base. 101 + 11 is 5 + 3 = 8, shown as "1000". Binary and
            // octal division truncate (7 / 2 gives "3"), while decimal keeps fractions (7 / 2
            // gives "3.5").
            Assert.Equal(new[] { "1000", "10", "1111", "10", "12", "5", "30", "3", "3.75", "-1", "6.25", "3.5", "17", "15", "1011", "13", "1101", "21" }, new[]
            {
                c.BinAdd("101", "11"), c.BinSubtract("101", "11"), c.BinMultiply("101", "11"), c.BinDivide("101", "10"),
                c.OctAdd("7", "3"), c.OctSubtract("7", "2"), c.OctMultiply("6", "4"), c.OctDivide("7", "2"),
                c.DecAdd("1.5", "2.25"), c.DecSubtract("1", "2"), c.DecMultiply("2.5", "2.5"), c.DecDivide("7", "2"),
                c.BinToOct("1111"), c.BinToDec("1111"), c.OctToBin("13"), c.OctToDec("15"), c.DecToBin("13"), c.DecToOct("17"),
            });
            // A zero divisor throws in every base rather than returning a text.
            Assert.Throws<DivideByZeroException>(() => c.BinDivide("1", "0"));
            Assert.Throws<DivideByZeroException>(() => c.OctDivide("1", "0"));
            Assert.Throws<DivideByZeroException>(() => c.DecDivide("1", "0"));
        }

        // ALL -> (A -> (A1 -> A1a, A2), B -> B1)
        private static TreeView Tree()
        {
            TreeView tree = new TreeView();
            TreeNode a = new TreeNode("A", new[] { new TreeNode("A1", new[] { new TreeNode("A1a") }), new TreeNode("A2") });
            tree.Nodes.Add(new TreeNode("ALL", new[] { a, new TreeNode("B", new[] { new TreeNode("B1") }) }));
            return tree;
        }

        private static readonly string[] Names = { "ALL", "A", "A1", "A1a", "A2", "B", "B1" };

        [Fact]
        public void TreeFindsEveryNodeByNameAndNullForAMissingOne()
        {
            TreeView tree = Tree();
            // The search reaches every depth, down to the grandchild A1a.
            Assert.Equal(Names, Names.Select(n => TreeViewOPC.GetNodeOfName(tree, n)?.Text));
            Assert.Null(TreeViewOPC.GetNodeOfName(tree, "X"));
            // A null tree gives null instead of throwing.
            Assert.Null(TreeViewOPC.GetNodeOfName(null, ""));
        }

        [Fact]
        public void TreeAddsRootsAndChildrenButNoDuplicate()
        {
            TreeView tree = Tree();
            // The new root node is returned; a name that already exists gives null and adds
            // nothing.
            Assert.Equal("R", TreeViewOPC.AddNodeToTreeView(tree, "R").Text);
            Assert.Null(TreeViewOPC.AddNodeToTreeView(tree, "R"));
            Assert.Equal(new[] { "ALL", "R" }, tree.Nodes.Cast<TreeNode>().Select(n => n.Text));

            // The root index picks the parent, not the selection, so C goes under ALL. Selecting
            // B1 next checks that the selection does not redirect the parent.
            TreeViewOPC.AddChildNodeToCurrentNode(tree, 0, "C");
            tree.SelectedNode = TreeViewOPC.GetNodeOfName(tree, "B1");
            // A name already in the tree brings up exactly one message box and adds no node.
            List<Form> boxes = Ui.WithDialogs(() => TreeViewOPC.AddChildNodeToCurrentNode(tree, 0, "A"), box => box.Close());
            Assert.Single(boxes);
            Assert.Equal(new[] { "A", "B", "C" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
        }

        [Fact]
        public void TreeRenamesToAFreeNameOnlyAndDeletes()
        {
            TreeView tree = Tree();
            // A rename is refused when the new name exists anywhere in the tree, whether the node
            // is given by name or by reference.
            Assert.True(TreeViewOPC.UpdateNode(tree, "A2", "A3"));
            Assert.Null(TreeViewOPC.GetNodeOfName(tree, "A2"));
            Assert.False(TreeViewOPC.UpdateNode(tree, "A3", "B1"));
            Assert.False(TreeViewOPC.UpdateNode(tree, TreeViewOPC.GetNodeOfName(tree, "B"), "A1a"));
            Assert.True(TreeViewOPC.UpdateNode(tree, TreeViewOPC.GetNodeOfName(tree, "B"), "D"));

            // Deleting A removes its whole subtree, including the renamed A3.
            Assert.True(TreeViewOPC.DeleteNode(TreeViewOPC.GetNodeOfName(tree, "A")));
            Assert.False(TreeViewOPC.DeleteNode(null));
            Assert.Equal(new[] { "ALL", null, null, null, null, "D", "B1" }, new[] { "ALL", "A", "A1", "A1a", "A3", "D", "B1" }.Select(n => TreeViewOPC.GetNodeOfName(tree, n)?.Text));
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick a port. It is released at once, so nothing listens there
            // afterwards.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static byte[] Read(TcpClient client, int count)
        {
            byte[] bytes = new byte[count];
            // The loop stops at count bytes or when the peer closes (n == 0); any unread bytes are
            // left as zero.
            for (int got = 0, n = 1; got < count && n > 0; got += n)
            {
                n = client.GetStream().Read(bytes, got, count - got);
            }
            return bytes;
        }

        [Fact]
        public void ServerReceivesSendsModbusFramesAndReportsTheClose()
        {
            int port = FreePort();
            AsyncSocketServer server = new AsyncSocketServer();
            ManualResetEvent connected = new ManualResetEvent(false), received = new ManualResetEvent(false), closed = new ManualResetEvent(false);
            Socket peer = null;
            byte[] data = null;
            // The write may arrive in pieces, so the handler waits until the collected bytes reach
            // three.
            Assert.True(server.Start(port, (s, all, buffer, length) => { if (all.Count >= 3) { data = all.ToArray(); received.Set(); } },
                s => closed.Set(), s => { peer = s; connected.Set(); }));
            try
            {
                using (TcpClient client = new TcpClient("127.0.0.1", port) { ReceiveTimeout = 5000 })
                {
                    Assert.True(connected.WaitOne(5000));
                    client.GetStream().Write(new byte[] { 1, 2, 3 }, 0, 3);
                    Assert.True(received.WaitOne(5000));
                    Assert.Equal(new byte[] { 1, 2, 3 }, data);

                    Assert.True(server.SendData(peer, 0x0102, new byte[] { 0x11, 0x22, 0x33, 0x44 }));
                    // The frame is unit 1, function 0x10, address 0102, 2 registers, 4 data bytes,
                    // the data, then the CRC-16 low byte first.
                    Assert.Equal(new byte[] { 0x01, 0x10, 0x01, 0x02, 0x00, 0x02, 0x04, 0x11, 0x22, 0x33, 0x44, 0xCE, 0x13 }, Read(client, 13));
                    Assert.True(server.SendData_Src(peer, new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01, 0x00, 0x00 }));
                    // The last two bytes are replaced by the CRC of the first six.
                    Assert.Equal(new byte[] { 0x01, 0x03, 0x00, 0x00, 0x00, 0x01, 0x84, 0x0A }, Read(client, 8));
                }
                // Disposing the client closes the connection, which the server must report.
                Assert.True(closed.WaitOne(5000));
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void TimeoutSocketsConnectToAListeningPortOnly()
        {
            // Nothing listens on this port, so a connect there is refused rather than waiting out
            // the timeout.
            IPEndPoint closed = new IPEndPoint(IPAddress.Loopback, FreePort());
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                foreach (Func<Socket, IPEndPoint, int, Socket> connect in new Func<Socket, IPEndPoint, int, Socket>[] { TimeoutSocket.Connect, TimeoutSocket1.Connect })
                {
                    using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                    {
                        // On success each connect returns the very socket it was given; on failure
                        // it returns null.
                        Assert.Same(socket, connect(socket, (IPEndPoint)listener.LocalEndpoint, 5000));
                    }
                    using (Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
                    {
                        Assert.Null(connect(socket, closed, 5000));
                    }
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void TimeJobSchedulesAFutureDateRefusesAPastOneAndReleases()
        {
            // Next year's 15 June, so the date stays in the future.
            int year = DateTime.Today.Year + 1;
            try
            {
                // The expected fire time below is 08:30 on 15 June, matching minute 30, hour 8,
                // day 15 and month 6.
                Assert.True(TimeJob.init(0, 30, 8, 15, 3, 6, year));
                // The factory hands back the same default scheduler, so the trigger set up by init
                // can be looked up by its key.
                ITrigger trigger = new StdSchedulerFactory().GetScheduler().Result.GetTrigger(new TriggerKey("Iptrigger", "Ipjobs")).Result;
                // The date is given in local time, so the expected UTC instant follows the
                // machine's time zone.
                Assert.Equal(new DateTimeOffset(new DateTime(year, 6, 15, 8, 30, 0, DateTimeKind.Local)), trigger.GetNextFireTimeUtc());
                Assert.False(TimeJob.init(0, 30, 8, 15, 3, 6, 2020));
                // Only type 0 builds a trigger.
                Assert.False(TimeJob.init(1, 30, 8, 15, 3, 6, year));
            }
            finally
            {
                // The scheduler is fetched before release, because once it shuts down the factory
                // would hand back a new one.
                IScheduler scheduler = new StdSchedulerFactory().GetScheduler().Result;
                TimeJob.release();
                Assert.True(scheduler.IsShutdown);
            }
        }

        [Fact]
        public void SqLiteListCommitsAllOrRollsAllBack()
        {
            using (AppFolder app = new AppFolder())
            {
                string insert = "insert into Device (DeviceName) values ('{0}')";
                Assert.True(app.Db.ExSqlList(new List<string> { string.Format(insert, "D1"), string.Format(insert, "D2") }, out string error));
                // One failing statement throws and rolls back the whole list, D3 included; error
                // names the missing table.
                Assert.Throws<ApplicationException>(() => app.Db.ExSqlList(new List<string> { string.Format(insert, "D3"), "insert into Nothing values (1)" }, out error));
                Assert.Contains("Nothing", error);
                Assert.Equal("D1,D2", app.Db.ChaXun2("select group_concat(DeviceName) from Device"));
            }
        }

        [Fact]
        public void ResizeScalesForm1ControlsFromTheirFirstValues()
        {
            using (new AppFolder())
            {
                Form1 form = Ui.Show(new Form1());
                Button button = Ui.Find<Button>(form, "btn_Device");
                Size first = form.Size;
                Rectangle bounds = button.Bounds;

                form.Size = new Size(first.Width * 2, first.Height * 2);
                // DoEvents lets the resize handler run before the bounds are read.
                Application.DoEvents();
                Assert.Equal(first.Width * 2, form.Width);
                // Positions scale from the first size. With X 100 and a first width of 800,
                // doubling the width gives Left 200.
                Assert.Equal((int)(form.Width * ((float)bounds.X / first.Width)), button.Left);
                Assert.Equal((int)(form.Width / (float)first.Width * bounds.Width), button.Width);

                form.Size = first;
                Application.DoEvents();
                // Scaling starts again from the stored first values each time, so the original
                // size restores the exact bounds.
                Assert.Equal(bounds, button.Bounds);
            }
        }
    }
}
