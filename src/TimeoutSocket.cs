using System;
using System.Threading;
using System.Net;
using System.Net.Sockets;

namespace WindowsFormsApp1
{
    public class TimeoutSocket
    {
        private static Exception socketexception;
        /// <summary>
        /// Static wait handle and flag are shared by all callers, so two Connect calls running at
        /// once can read each other's result.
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
            // Reset before BeginConnect so a Set left over from an earlier call cannot end this
            // wait at once.
            lock (TimeoutObject)
            {
                pending = socketClient;
                TimeoutObject.Reset();
                socketexception = null;
            }

            socketClient.BeginConnect(remoteEndPoint, new AsyncCallback(CallBackMethod), socketClient);

            // Returns false only when the callback has not signalled within timeoutMSec; the
            // socket is then closed, so the caller must not reuse it.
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
                    // Cleared first so a failed EndConnect never leaves a true from an earlier
                    // connection.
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
                    // Signals in finally so the waiting Connect wakes on success and on failure alike.
                    TimeoutObject.Set();
                }
            }
        }
    }
}
