using HandyControl.Controls;
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace ClassManagement.Http
{
    public class SocketClient
    {
       
        /// <summary>
        /// The static buffer and socket are shared by every SocketClient instance.
        /// </summary>
        static byte[] buff = new byte[10000];
        static string Content = "";
        private static Socket soc;                       //创建套接字变量
        public void main()
        {
            // A background thread, so the blocking connect stays off the caller's thread.
            new Thread(Start) { IsBackground = true }.Start();
        }
        public void Start()
        {
            while (true)
            {
                soc = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);//实例化
                try
                {
                    soc.Connect(IPAddress.Parse("127.0.0.1"), 5555);//连接服务端
                    break;
                }
                catch
                {
                    // Closes the failed socket and retries a second later until the connect succeeds.
                    soc.Close();
                    Thread.Sleep(1000);
                }
            }
            soc.BeginReceive(buff, 0, buff.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), soc);//异步接受数据
            // Shown only after the first receive has been queued, on the UI thread.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => HandyControl.Controls.MessageBox.Success("连接成功", null)));
        }
        private void ReceiveCallback(IAsyncResult ar)
        {
            Socket s = (Socket)ar.AsyncState;
            //接收到服务端发来的数据
            int len = 0;
            try { len = s.EndReceive(ar); } catch { }
            if (len == 0)
            {
                // The server closed the connection or the read failed: wait for it again.
                s.Close();
                main();
                return;
            }
            Content = Encoding.UTF8.GetString(buff).Replace("\0", "");
            // Each received chunk is shown as its own message box, with NULs from the unused
            // buffer tail removed.
            System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => MessageBox.Success("客户端:" + Content, null)));
            buff = new byte[10000];//清空缓冲区
            
            try
            {
                soc.BeginReceive(buff, 0, buff.Length, SocketFlags.None, new AsyncCallback(ReceiveCallback), soc);
            }
            catch
            {
                System.Windows.Application.Current.Dispatcher.Invoke(new Action(() => HandyControl.Controls.MessageBox.Error("客户端退出", null)));
            }
        }
    }
}
