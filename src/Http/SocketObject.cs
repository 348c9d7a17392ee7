/*
 * Declares the delegate type PushSockets and an abstract base. Its subclasses set an endpoint by
 * IPAddress or by string, then start and stop a service.
 */
using System.Net;
using System.Windows;
namespace ClassManagement.Http
{
    public delegate void PushSockets(Sockets sockets);
    public abstract class SocketObject
    {
        //指定连接终结点的ip地址和端口
        public abstract void InitSocket(IPAddress ipaddress, int port);


        //指定连接终结点的ip地址和端口
        public abstract void InitSocket(string ipaddress, int port);

        //开启服务
        public abstract void Start();

        //关闭服务
        public abstract void Stop();



    }
}
