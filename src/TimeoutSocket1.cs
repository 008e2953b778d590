using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;

namespace WindowsFormsApp1
{
    public class TimeoutSocket1
    {
        private static Exception socketexception;
        /// <summary>
        /// Own static state, separate from TimeoutSocket, so a call here and a call there do not
        /// share the handle or flag.
        /// </summary>
        private static ManualResetEvent TimeoutObject = new ManualResetEvent(false);
        private static bool IsConnectionSuccessful = false;
        /// <summary>
        /// The socket of the Connect call now waiting; a callback for any other socket is late.
        /// </summary>
        private static Socket pending;

        /// <summary>
        /// 连接远程的socket超时
        /// </summary>
        /// <param name="socketClient">socket对象</param>
        /// <param name="remoteEndPoint">远程网络地址</param>
        /// <param name="timeoutMSec">超时时间(毫秒)</param>
        /// <returns>连接上返回socket对象;失败或超时返回null</returns>      
        public static Socket Connect(Socket socketClient, IPEndPoint remoteEndPoint, int timeoutMSec)
        {
            // Reset before starting, otherwise a leftover Set from the last call would report this
            // connect as finished.
            lock (TimeoutObject)
            {
                pending = socketClient;
                TimeoutObject.Reset();
                socketexception = null;
            }

            socketClient.BeginConnect(remoteEndPoint, new AsyncCallback(CallBackMethod), socketClient);

            // A false wait means no callback within timeoutMSec; the socket is closed and null
            // returned, so the caller needs a new socket to retry.
            if (TimeoutObject.WaitOne(timeoutMSec, false))
            {
                if (IsConnectionSuccessful)
                    return socketClient;
                else
                    return null;
            }
            else
            {
                socketClient.Close();
                return null;
            }
        }

        /// <summary>
        /// 回调函数
        /// </summary>
        /// <param name="asyncresult">IAsyncResult</param>
        private static void CallBackMethod(IAsyncResult asyncresult)
        {
            // A connect that timed out may call back after a later Connect began: that callback
            // leaves the flag and the handle to the later call.
            lock (TimeoutObject)
            {
                if (asyncresult.AsyncState != pending)
                    return;
                try
                {
                    // Start from false so only a successful EndConnect in this call can mark success.
                    IsConnectionSuccessful = false;
                    Socket socketclient = asyncresult.AsyncState as Socket;

                    if (socketclient != null)
                    {
                        socketclient.EndConnect(asyncresult);
                        IsConnectionSuccessful = true;
                    }
                }
                catch (Exception ex)
                {
                    IsConnectionSuccessful = false;
                    socketexception = ex;
                }
                finally
                {
                    // Set in finally so Connect is released whether EndConnect threw or not.
                    TimeoutObject.Set();
                }
            }
        }
    }
}
