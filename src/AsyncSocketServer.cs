/*
 * Runs a TCP server that accepts clients on its own thread, reads each client asynchronously into
 * a per-client buffer and byte list, and reports connects, received data and disconnects through
 * the callbacks passed to Start. Start stores the callbacks and binds the listener before the
 * accept thread begins; Stop clears IsRun and closes the listener and every tracked client.
 * Clients is touched by the accept thread, the receive callbacks and Stop, so each change to it is
 * made under its lock. SendData frames outgoing data with an address, function code 0x10, register
 * index and counts, and GetCheck appends a CRC-16.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace WindowsFormsApp1
{
    class AsyncSocketServer
    {
        public delegate void CloseCallBack(Socket socket);
        public delegate void ConnectCallBack(Socket socket);
        /// <summary>
        /// data is the client's whole accumulated byte list, while buffer together with bufferlen
        /// holds only the bytes of the latest read.
        /// </summary>
        public delegate void RecvCallBack(Socket socket, List<byte> data, byte[] buffer, int bufferlen);

        /// <summary>
        /// 状态
        /// </summary>
        private class StateObject
        {
            /// <summary>
            /// 客户端的套接字
            /// </summary>
            public Socket workSocket = null;
            /// <summary>
            /// 接收数据的缓存
            /// </summary>
            public byte[] buffer = new byte[1024];
            /// <summary>
            /// 接收的数据列表
            /// </summary>
            public List<byte> data = new List<byte>();

            public int DataTime = Environment.TickCount;
        }

        /// <summary>
        /// 客户端数据
        /// </summary>
        private List<StateObject> Clients = new List<StateObject>();
        /// <summary>
        /// 是否正在运行
        /// </summary>
        private bool IsRun;
        /// <summary>
        /// 服务端套接字
        /// </summary>
        Socket socketServer;
        /// <summary>
        /// Holds the message of the last failed send and is reset to empty after a successful one.
        /// </summary>
        string ErrorMsg = "";
        ConnectCallBack conn = null;
        RecvCallBack recv = null;
        CloseCallBack close = null;
        /// <summary>
        /// 启动服务
        /// </summary>
        /// <param name="Port">监听端口</param>
        /// <param name="rcb">数据接收事件</param>
        /// <param name="ccb">连接关闭事件</param>
        /// <param name="co">客户端连接事件</param>
        public bool Start(int Port, RecvCallBack rcb, CloseCallBack ccb = null, ConnectCallBack co = null)
        {
            try
            {
                // rcb is later called without a null check in ReceiveCallback, so it must be
                // supplied; ccb and co may be null.
                recv = rcb;
                close = ccb;
                conn = co;
                // IsRun is set before the accept thread starts, because ListenSocket leaves its
                // loop as soon as it reads false.
                IsRun = true;
                // 创建Socket服务
                socketServer = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                // 绑定监听端口
                socketServer.Bind(new IPEndPoint(IPAddress.Any, Port));
                // 设置最大等待数
                socketServer.Listen(10);
                // 启动客户端监听线程
                new Thread(new ThreadStart(ListenSocket)).Start();
            }
            catch (Exception)
            {
                // A port already in use: the socket that could not bind is let go.
                socketServer?.Close();
                // On failure the callbacks and IsRun stay as set by this attempt.
                return false;
            }
            return true;
        }


        /// <summary>
        /// 监听客户端连接
        /// </summary>
        private void ListenSocket()
        {
            // Stop closing socketServer makes Accept throw; the catch loops back, the inner test
            // now finds IsRun false, and break ends the thread. An Accept failure while IsRun is
            // still true just resumes accepting.
            while (true)
            {
                try
                {
                    while (IsRun)
                    {
                        // 监听客户端连接
                        Socket clientSocket = socketServer.Accept();
                        StateObject state = new StateObject();
                        // 接收客户端连接
                        state.workSocket = clientSocket;
                        // 把客户端连接数据加到列表
                        lock (Clients) Clients.Add(state);
                        // The connect callback runs on the accept thread before the first receive
                        // is started, so no data has arrived for this client yet.
                        conn?.Invoke(clientSocket);
                        // 从客户端接收数据
                        clientSocket.BeginReceive(state.buffer, 0, state.buffer.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), state);
                    }
                }
                catch (Exception)
                {
                    continue;
                    // 这里报错大多是强行关闭造成,做容错处理
                }
                break;
            }
        }


        // 接收客户端数据的回调函数
        private void ReceiveCallback(IAsyncResult result)
        {
            try
            {
                // Each pending receive carries its own StateObject, so a client's buffer and list
                // are used by one read at a time.
                StateObject state = (StateObject)result.AsyncState;
                // 结束挂起、异步读取返回的字节数
                int read = state.workSocket.EndReceive(result);
                // 如果读取的字节数大于0 说明数据接收完成
                if (read > 0)
                {
                    // Bytes are appended to the same list on every read and never removed here, so
                    // the receive callback decides when to consume or clear them.
                    for (int i = 0; i < read; i++)
                        state.data.Add(state.buffer[i]);
                    // If recv throws, control passes to the catch below and the client is closed
                    // and dropped.
                    recv(state.workSocket, state.data, state.buffer, read);
                    // 继续开启异步接收数据
                    state.workSocket.BeginReceive(state.buffer, 0, state.buffer.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), state);
                       
                }
                else
                {
                    // Zero bytes means the peer shut the connection in an orderly way; the close
                    // callback runs before the socket is closed.
                    close?.Invoke(state.workSocket);
                    state.workSocket.Close();
                    lock (Clients) Clients.Remove(state);
                }
            }
            catch (Exception)
            {
                // 这里大多是强行关闭导致的,关闭完成以及书序后,从列表中删除
                StateObject state = (StateObject)result.AsyncState;
                // Any failure, from EndReceive on a reset connection or from recv, gets the same
                // cleanup as an orderly close.
                close?.Invoke(state.workSocket);
                state.workSocket.Close();
                lock (Clients) Clients.Remove(state);
            }
        }
        /// <summary>
        /// 关闭服务
        /// </summary>
        public void Stop()
        {
            IsRun = false;
            // Start must have run first, since socketServer is only created there; closing it
            // unblocks Accept so ListenSocket can exit.
            socketServer.Close();
            // Closing a client ends its pending receive, whose callback removes it from Clients on
            // another thread: the list is walked as a copy, under its lock.
            lock (Clients)
            {
                foreach (StateObject client in Clients.ToArray())
                    client.workSocket.Close();
                Clients.Clear();
            }
        }
        /// <summary>
        /// Builds seven header bytes, the data and two CRC bytes. On a little-endian machine
        /// temp[1] is the high byte, so index and register count go out big-endian. Example:
        /// address 0x01, index 100 and 4 data bytes give 13 bytes: 01 10 00 64 00 02 04, the data,
        /// then CRC low and high.
        /// </summary>
        public bool SendData(Socket clientSocket,int index,byte[] data,byte address=0x01)
        {
            if (clientSocket == null)
                return false;

            byte[] byteArr = new byte[data.Length + 9];
            byteArr[0] = address;
            byteArr[1] = 0x10;
            byte[] temp = BitConverter.GetBytes((short)index);
            byteArr[2] = temp[1];
            byteArr[3] = temp[0];
            temp= BitConverter.GetBytes((short)data.Length/2);
            byteArr[4] = temp[1];
            byteArr[5] = temp[0];
            // The byte count keeps only the low eight bits of data.Length.
            byteArr[6] = (byte)data.Length;
            for (int i = 0; i < data.Length; i++)
            {
                byteArr[i + 7] = data[i];
            }
            return SendData_Src(clientSocket, byteArr);
        }
        // 服务端发送消息至指定客户端
        public bool SendData_Src(Socket clientSocket, byte[] sendbyte)
        {
            // The checksum overwrites the last two bytes of sendbyte in place, so callers must
            // leave those two bytes free at the end.
            GetCheck(ref sendbyte, sendbyte.Length - 2);
            bool _SendResult;

            try
            {
                clientSocket.Send(sendbyte);
                _SendResult = true;
                ErrorMsg = "";
            }
            catch (Exception ex)
            {
                _SendResult = false;
                ErrorMsg = ex.Message;
            }

            return _SendResult;
        }
        /// <summary>
        /// Computes the Modbus CRC-16, initial value 0xFFFF and reflected polynomial 0xA001,
        /// holding the 16-bit register as two bytes. Each bit step shifts the pair right as one
        /// value, carrying the high byte's low bit into the low byte's top bit, and XORs 0xA001
        /// when the bit shifted out was 1. The low byte is stored first.
        /// </summary>
        private void GetCheck(ref byte[] buffer, int ByteLength)
        {
            //从第1个字节到ByteLength字节计算校验，结果写在其后两个字节
            int i, k = 0;
            byte crcHigh = 0xFF;
            byte crcLow = 0xFF;
            i = 0;
            while (i < ByteLength)
            {
                crcLow = (byte)(crcLow ^ buffer[i]);
                k = 0;
                while (k < 8)
                {
                    byte oldLow = crcLow;
                    byte oldHigh = crcHigh;
                    crcLow = (byte)(crcLow >> 1);
                    crcHigh = (byte)(crcHigh >> 1);
                    if ((oldHigh & 0x01) != 0)
                        crcLow = (byte)(crcLow | 0x80);
                    if ((oldLow & 0x01) != 0)
                    {
                        crcHigh = (byte)(crcHigh ^ 0xA0);
                        crcLow = (byte)(crcLow ^ 0x01);
                    }
                    k++;
                }
                i++;
            }
            buffer[ByteLength] = crcLow;
            buffer[ByteLength + 1] = crcHigh;
        }
    }
}
