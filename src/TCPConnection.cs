using System.Net.Sockets;

namespace DorriBex
{
    /// <summary>
    /// The register link over TCP: a client to ip:port. ToObject gives the connected stream that
    /// CompactPrinter.Connect takes.
    /// </summary>
    public class TCPConnection : IConnection
    {
        private readonly string ip;
        private readonly int port;
        private TcpClient client;

        public TCPConnection(string ip, int port)
        {
            this.ip = ip;
            this.port = port;
        }

        public void Open()
        {
            client = new TcpClient();
            client.Connect(ip, port);
        }

        public bool IsOpen
        {
            get { return client != null && client.Connected; }
        }

        public void Close()
        {
            if (client != null)
                client.Close();
        }

        /// <summary>The link's receive timeout in milliseconds.</summary>
        public int FPUTimeout
        {
            get { return client.ReceiveTimeout; }
            set { client.ReceiveTimeout = value; }
        }

        public object ToObject()
        {
            return client.GetStream();
        }
    }
}
