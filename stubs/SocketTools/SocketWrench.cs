// Stand-in for SocketTools SocketWrench, a commercial socket component that no registry serves: a small
// replacement on System.Net with only the members TargetTrack's parts call. Initialize accepts any licence key
// string, since the keys in the code are placeholders. In non-blocking mode OnRead and OnConnect are raised on
// the thread that bound or connected the socket (through its Windows Forms message loop), until AttachThread.
using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace SocketTools
{
    public class SocketWrench : IDisposable
    {
        public enum SocketProtocol { slpTCP = 6, slpUDP = 17, IPPROTO_UDP = 17 }

        private Socket socket;
        private SocketProtocol protocol = SocketProtocol.slpTCP;
        private volatile bool blocking = true;
        private volatile bool attached;
        private volatile bool disposed;
        private volatile bool raising;
        private Control invoker;
        private Thread eventThread;
        private string hostName = string.Empty;
        private string hostAddress = string.Empty;
        private string lastError = string.Empty;

        public event EventHandler OnRead;
        public event EventHandler OnConnect;

        public bool Initialize(string licenseKey)
        {
            return true;
        }

        public SocketProtocol Protocol
        {
            set
            {
                protocol = value;
                if (socket != null)
                    socket.Close();
                socket = value == SocketProtocol.slpTCP
                    ? new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp)
                    : new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            }
        }

        /// <summary>Blocking reads wait for data; non-blocking reads return -1 at once and events are raised.</summary>
        public bool Blocking
        {
            set { blocking = value; }
        }

        public bool Broadcast
        {
            set { Sock.EnableBroadcast = value; }
        }

        public string LastErrorString
        {
            get { return lastError; }
        }

        /// <summary>True when a datagram or data is waiting to be read.</summary>
        public bool IsReadable
        {
            get { return Try(() => Sock.Poll(0, SelectMode.SelectRead)); }
        }

        /// <summary>The host name given to Connect, or "" when it was connected by address.</summary>
        public string HostName
        {
            get { return hostName; }
        }

        public string HostAddress
        {
            get { return hostAddress; }
        }

        /// <summary>This machine's public IPv4 address, when one of its interfaces has one; otherwise "".</summary>
        public string ExternalAddress
        {
            get
            {
                IPAddress found = NetworkInterface.GetAllNetworkInterfaces()
                    .SelectMany(n => n.GetIPProperties().UnicastAddresses).Select(u => u.Address)
                    .FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork && !IsPrivate(a.GetAddressBytes()));
                return found == null ? string.Empty : found.ToString();
            }
        }

        public bool Bind(string localAddress, int localPort)
        {
            bool bound = Try(() => { Sock.Bind(new IPEndPoint(IPAddress.Parse(localAddress), localPort)); return true; });
            if (bound)
                StartEvents();
            return bound;
        }

        /// <summary>Connects over TCP; in non-blocking mode it returns at once and OnConnect follows.</summary>
        public bool Connect(string host, int port)
        {
            IPAddress address;
            hostName = IPAddress.TryParse(host, out address) ? string.Empty : host;
            if (!Resolve(host, ref hostAddress))
                return false;
            IPEndPoint remote = new IPEndPoint(IPAddress.Parse(hostAddress), port);
            if (blocking)
                return Try(() => { Sock.Connect(remote); return true; });
            StartEvents();
            return Try(() =>
            {
                Sock.BeginConnect(remote, ar =>
                {
                    if (Try(() => { socket.EndConnect(ar); return true; }))
                        Raise(() => OnConnect);
                }, null);
                return true;
            });
        }

        public bool Disconnect()
        {
            if (socket != null && socket.Connected)
                Try(() => { socket.Shutdown(SocketShutdown.Both); return true; });
            if (socket != null)
                socket.Close();
            socket = null;
            return true;
        }

        public int Write(byte[] data)
        {
            return TryCount(() => Sock.Send(data));
        }

        /// <summary>Reads what has arrived on a TCP connection: the count, 0 once the far end has closed, -1 on error.</summary>
        public int Read(byte[] buffer)
        {
            if (!blocking && !IsReadable)
            {
                lastError = "No data is available to read";
                return -1;
            }
            return TryCount(() => Sock.Receive(buffer));
        }

        public int WriteTo(byte[] data, string host, int port)
        {
            string address = string.Empty;
            if (!Resolve(host, ref address))
                return -1;
            return TryCount(() => Sock.SendTo(data, new IPEndPoint(IPAddress.Parse(address), port)));
        }

        public int WriteTo(string text, string host, int port)
        {
            return WriteTo(Encoding.ASCII.GetBytes(text), host, port);
        }

        /// <summary>Reads one datagram and gives its sender as a dotted address and a port.</summary>
        public int ReadFrom(byte[] buffer, ref string address, ref int port)
        {
            if (!blocking && !IsReadable)
            {
                lastError = "No data is available to read";
                return -1;
            }
            EndPoint sender = new IPEndPoint(IPAddress.Any, 0);
            int count = TryCount(() => Sock.ReceiveFrom(buffer, ref sender));
            if (count >= 0)
            {
                address = ((IPEndPoint)sender).Address.ToString();
                port = ((IPEndPoint)sender).Port;
            }
            return count;
        }

        public bool Resolve(string host, ref string address)
        {
            IPAddress found = null;
            if (!IPAddress.TryParse(host, out found))
            {
                Try(() => { found = Dns.GetHostAddresses(host).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork); return true; });
                if (found == null)
                {
                    lastError = "Unable to resolve host name " + host;
                    return false;
                }
            }
            address = found.ToString();
            return true;
        }

        /// <summary>The calling thread takes the socket over: no more events are raised.</summary>
        public void AttachThread()
        {
            attached = true;
        }

        public void Dispose()
        {
            disposed = true;
            if (socket != null)
                socket.Close();
            if (invoker != null)
                invoker.Dispose();
        }

        private Socket Sock
        {
            get
            {
                if (socket == null)
                    Protocol = protocol;
                return socket;
            }
        }

        private static bool IsPrivate(byte[] a)
        {
            return a[0] == 10 || a[0] == 127 || (a[0] == 169 && a[1] == 254) || (a[0] == 192 && a[1] == 168)
                || (a[0] == 172 && a[1] >= 16 && a[1] <= 31);
        }

        // Events go to the message loop of the thread that bound or connected the socket, through a hidden control.
        private void StartEvents()
        {
            if (blocking || eventThread != null)
                return;
            invoker = new Control();
            IntPtr handle = invoker.Handle;
            eventThread = new Thread(WatchForData) { IsBackground = true, Name = "SocketWrench events" };
            eventThread.Start();
        }

        // One OnRead per waiting datagram: the next is looked for once the handler has run.
        private void WatchForData()
        {
            while (!disposed && !invoker.IsDisposed)
            {
                Socket s = socket;
                if (blocking || attached || raising || OnRead == null || s == null || (protocol == SocketProtocol.slpTCP && !s.Connected))
                {
                    Thread.Sleep(20);
                    continue;
                }
                if (Try(() => s.Poll(50000, SelectMode.SelectRead)))
                {
                    raising = true;
                    Raise(() => OnRead);
                }
            }
        }

        // The handler is looked up when it runs, so one removed or a socket attached meanwhile gets nothing.
        private void Raise(Func<EventHandler> handler)
        {
            try
            {
                invoker.BeginInvoke((MethodInvoker)delegate
                {
                    try
                    {
                        EventHandler h = handler();
                        if (!attached && !disposed && h != null)
                            h(this, EventArgs.Empty);
                    }
                    finally
                    {
                        raising = false;
                    }
                });
            }
            catch (InvalidOperationException)
            {
                raising = false;
            }
        }

        private bool Try(Func<bool> action)
        {
            try
            {
                return action();
            }
            catch (Exception ex) when (ex is SocketException || ex is ObjectDisposedException)
            {
                lastError = ex.Message;
                return false;
            }
        }

        private int TryCount(Func<int> action)
        {
            int count = -1;
            Try(() => { count = action(); return true; });
            return count;
        }
    }
}
