// Stand-in for the InTheHand.Net Bluetooth library: no Bluetooth radio or OBEX stack can be had on
// this machine, so only the members that BlueTooth calls are here. The radio is present while the
// environment variable OBEX_PORT names a port; phones are played by stubs/obex-push.php, which pushes
// a file over TCP on 127.0.0.1 at that port: a header line "name<TAB>size<TAB>sender<TAB>mac", the
// answer ACCEPT or DENY, then the body.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace InTheHand.Net.Bluetooth
{
    public enum RadioMode { PowerOff, Connectable, Discoverable }

    public class BluetoothRadio
    {
        public RadioMode Mode { get; set; }

        /// <summary>A radio while OBEX_PORT names a port, null otherwise.</summary>
        public static BluetoothRadio PrimaryRadio
        {
            get { return Port > 0 ? new BluetoothRadio() : null; }
        }

        internal static int Port
        {
            get
            {
                int port;
                return int.TryParse(Environment.GetEnvironmentVariable("OBEX_PORT"), out port) ? port : 0;
            }
        }
    }
}

namespace InTheHand.Net
{
    public enum ObexTransport { Bluetooth }

    public class BTFileInfo
    {
        public string FileName { get; set; }
        public long FileSize { get; set; }
    }

    public class ObexListenerRequest
    {
        private readonly byte[] body;

        internal ObexListenerRequest(ObexPush push, byte[] body)
        {
            this.body = body;
            RawUrl = "/" + Uri.EscapeDataString(push.Name);
            ContentLength64 = push.Size;
            InputStream = new MemoryStream(body, false);
        }

        public string RawUrl { get; private set; }
        public long ContentLength64 { get; private set; }
        public Stream InputStream { get; private set; }

        public void WriteFile(string fileName)
        {
            File.WriteAllBytes(fileName, body);
        }
    }

    /// <summary>Listens for pushes; the threads that share it each deal with the push they got.</summary>
    public class AdvancedObexListener
    {
        private TcpListener listener;

        [ThreadStatic]
        private static ObexPush current;

        public AdvancedObexListener(ObexTransport transport) { }

        public bool IsListening
        {
            get { return listener != null; }
        }

        public string Mac
        {
            get { return current.Mac; }
        }

        public string Sender
        {
            get { return current.Sender; }
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, BluetoothRadio.Port);
            listener.Start();
        }

        /// <summary>Stops listening: a thread waiting in GetHeaders gets an exception.</summary>
        public void Stop()
        {
            if (listener != null) listener.Stop();
            listener = null;
        }

        /// <summary>Waits for the next push and gives its name and announced size.</summary>
        public BTFileInfo GetHeaders()
        {
            current = new ObexPush(listener.AcceptTcpClient());
            return new BTFileInfo { FileName = current.Name, FileSize = current.Size };
        }

        public void Deny()
        {
            current.Answer("DENY");
            current.Close();
        }

        public ObexListenerRequest Accept()
        {
            current.Answer("ACCEPT");
            byte[] body = current.ReadBody();
            current.Close();
            return new ObexListenerRequest(current, body);
        }
    }
}

namespace InTheHand.Net.Sockets
{
    /// <summary>One push on its loopback connection.</summary>
    public class ObexPush
    {
        private readonly TcpClient client;
        private readonly NetworkStream stream;

        public ObexPush(TcpClient client)
        {
            this.client = client;
            stream = client.GetStream();
            var line = new MemoryStream();
            int b;
            while ((b = stream.ReadByte()) != -1 && b != '\n') line.WriteByte((byte)b);
            string[] header = Encoding.UTF8.GetString(line.ToArray()).Split('\t');
            if (header.Length != 4) throw new IOException("Malformed push header");
            Name = header[0];
            Size = long.Parse(header[1]);
            Sender = header[2];
            Mac = header[3];
        }

        public string Name { get; private set; }
        public long Size { get; private set; }
        public string Sender { get; private set; }
        public string Mac { get; private set; }

        public void Answer(string word)
        {
            byte[] reply = Encoding.ASCII.GetBytes(word + "\n");
            stream.Write(reply, 0, reply.Length);
        }

        /// <summary>The bytes that came, up to the announced size; fewer when the phone stopped early.</summary>
        public byte[] ReadBody()
        {
            var body = new MemoryStream();
            var buffer = new byte[8192];
            int n;
            while (body.Length < Size && (n = stream.Read(buffer, 0, (int)Math.Min(buffer.Length, Size - body.Length))) > 0)
                body.Write(buffer, 0, n);
            return body.ToArray();
        }

        public void Close()
        {
            client.Close();
        }
    }
}
