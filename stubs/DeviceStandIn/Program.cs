// Stand-in for the devices MimeNex talks to (not a device): the main program. It serves
//   --fogcannon <pty>   the fog cannon's service port (and, through its relay, the IP card,
//                       UniBus card, extension card and fluid-log chip),
//   --intellibox <pty>  an IntelliBox / MultiCard on a serial line,
//   --tcp <port>        the same IntelliBox plus the IP card's LAN telegrams on 127.0.0.1:<port>
//                       (0 picks a free port),
//   --ready <file>      written once everything listens: "LAN_ENDPOINT=127.0.0.1:<port>",
//   --quiet             no per-telegram log lines on stderr.
// Each option is optional. The pty paths are the stand-in's ends of socat pty pairs
// (see stubs/devices); they are opened as plain files.
//
// State (CreateDefaultState): fog generator 1 (serial 100234, "Protect Culu2 EU # 311 #") is the
// fog cannon on the serial port, carries the IP card (relay and LAN) and is unit address 1 of the
// IntelliBox; fog generator 2 (serial 100567, "Protect Focus EU # 180 #") is unit address 2.
// All requests are handled under one lock. The types are public, so a test can also reference
// DeviceStandIn.exe, change the state (e.g. FogGenerator.BoardTemp) and call ServeFogCannon /
// ServeIntelliBox / ServeTcp in-process, or call the Handle* methods directly.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace DeviceStandIn
{
    public static class Program
    {
        static readonly object Sync = new object();
        /// <summary>No per-telegram log lines (--quiet).</summary>
        public static bool Quiet;

        public static void Log(string line)
        {
            if (!Quiet) Console.Error.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + line);
        }

        static int Main(string[] args)
        {
            string fcPath = null, ibPath = null, readyFile = null;
            int tcpPort = -1;
            for (int i = 0; i < args.Length; i++)
            {
                string a = args[i];
                string Next() => i + 1 < args.Length ? args[++i] : throw new ArgumentException("missing value after " + a);
                switch (a)
                {
                    case "--fogcannon": fcPath = Next(); break;
                    case "--intellibox": ibPath = Next(); break;
                    case "--tcp": tcpPort = int.Parse(Next()); break;
                    case "--ready": readyFile = Next(); break;
                    case "--quiet": Quiet = true; break;
                    default:
                        Console.Error.WriteLine("usage: DeviceStandIn.exe [--fogcannon PTY] [--intellibox PTY] [--tcp PORT] [--ready FILE] [--quiet]");
                        return 2;
                }
            }

            IntelliBox ibox = CreateDefaultState();
            FogGenerator fog1 = ibox.IpCardFog;

            if (fcPath != null) ServeFogCannon(fcPath, fog1);
            if (ibPath != null) ServeIntelliBox(ibPath, ibox);
            string endpoint = tcpPort >= 0 ? ServeTcp(tcpPort, ibox) : null;

            Console.WriteLine("DeviceStandIn ready" + (fcPath != null ? " fogcannon=" + fcPath : "")
                              + (ibPath != null ? " intellibox=" + ibPath : "") + (endpoint != null ? " tcp=" + endpoint : ""));
            if (readyFile != null)
                File.WriteAllText(readyFile, "LAN_ENDPOINT=" + (endpoint ?? "") + "\n");

            Thread.Sleep(Timeout.Infinite); // serve until killed
            return 0;
        }

        /// <summary>The IntelliBox with its two fog generators; IpCardFog is the serial fog cannon.</summary>
        public static IntelliBox CreateDefaultState()
        {
            var fog1 = new FogGenerator("fog 1", 100234, 311, "Protect Culu2 EU # 311 #", 3456789, 0x0003);
            var fog2 = new FogGenerator("fog 2", 100567, 180, "Protect Focus EU # 180 #", 1234567, 0x0005);
            var ibox = new IntelliBox { IpCardFog = fog1 };
            ibox.Units.Add(new FogUnit { Address = 1, Alias = "Hall A", Fog = fog1 });
            ibox.Units.Add(new FogUnit { Address = 2, Alias = "Store room", Fog = fog2 });
            return ibox;
        }

        /// <summary>Serves the fog cannon's service port on a pty (stand-in end) in a new thread.</summary>
        public static Thread ServeFogCannon(string ptyPath, FogGenerator fog) =>
            ServeLine(ptyPath, FrameKind.FogCannon, "FC", fog.HandleServiceCommand);

        /// <summary>Serves the IntelliBox telegrams on a pty (stand-in end) in a new thread.</summary>
        public static Thread ServeIntelliBox(string ptyPath, IntelliBox ibox) =>
            ServeLine(ptyPath, FrameKind.IntelliBox, "IB", p => ibox.Handle(p, false));

        /// <summary>Listens on 127.0.0.1:port (0 = a free port) in background threads; returns "127.0.0.1:port".</summary>
        public static string ServeTcp(int port, IntelliBox ibox)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            string endpoint = "127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(() => AcceptLoop(listener, ibox)) { Name = "tcp " + endpoint, IsBackground = true }.Start();
            return endpoint;
        }

        static string Describe(string tag, byte[] p)
        {
            if (tag == "FC")
            {
                int n = 0;
                while (n < p.Length && n < 12 && p[n] >= 0x20 && p[n] < 0x7F) n++;
                string cmd = Bytes.Latin1(p, 0, n);
                if (cmd.StartsWith("RelMsg") && p.Length > 6) cmd += " " + (p.Length == 8 ? p[7] : p.Length > 8 ? p[8] : 0);
                else if (cmd.StartsWith("I2C_RelMsg") && p.Length > 10) cmd += " " + p[10];
                return cmd;
            }
            return "type " + p[0];
        }

        static byte[] Answer(string tag, byte[] request, Func<byte[], byte[]> handler)
        {
            byte[] reply;
            lock (Sync)
            {
                try { reply = handler(request); }
                catch (Exception e) { Console.Error.WriteLine(tag + ": error answering " + Describe(tag, request) + ": " + e); reply = null; }
            }
            Log(tag + " " + Describe(tag, request) + " (" + request.Length + " B) -> " + (reply == null ? "no reply" : reply.Length + " B"));
            return reply;
        }

        /// <summary>Opens one pty (before returning, so the caller may report ready) and serves it
        /// in a new thread: reads frames, writes each reply frame in one write.</summary>
        static Thread ServeLine(string path, FrameKind kind, string tag, Func<byte[], byte[]> handler)
        {
            var fs = new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
            var t = new Thread(() =>
            {
                try
                {
                    var parser = new FrameParser(kind);
                    var buf = new byte[4096];
                    while (true)
                    {
                        int n = fs.Read(buf, 0, buf.Length);
                        if (n <= 0) { Thread.Sleep(20); continue; }
                        foreach (byte[] request in parser.Feed(buf, n))
                        {
                            byte[] reply = Answer(tag, request, handler);
                            if (reply == null) continue;
                            byte[] frame = FrameParser.Build(kind, reply);
                            fs.Write(frame, 0, frame.Length);
                            fs.Flush();
                        }
                    }
                }
                catch (Exception e) { Console.Error.WriteLine(tag + " " + path + ": " + e.Message); }
                finally { fs.Dispose(); }
            }) { Name = tag + " " + path, IsBackground = true };
            t.Start();
            return t;
        }

        static void AcceptLoop(TcpListener listener, IntelliBox ibox)
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                Log("TCP connection from " + client.Client.RemoteEndPoint);
                var t = new Thread(() => ServeClient(client, ibox)) { IsBackground = true };
                t.Start();
            }
        }

        static void ServeClient(TcpClient client, IntelliBox ibox)
        {
            try
            {
                using (client)
                using (NetworkStream stream = client.GetStream())
                {
                    var parser = new FrameParser(FrameKind.IntelliBox);
                    var buf = new byte[4096];
                    int n;
                    while ((n = stream.Read(buf, 0, buf.Length)) > 0)
                    {
                        foreach (byte[] request in parser.Feed(buf, n))
                        {
                            byte[] reply = Answer("LAN", request, p => ibox.Handle(p, true));
                            if (reply == null) continue;
                            byte[] frame = FrameParser.Build(FrameKind.IntelliBox, reply);
                            stream.Write(frame, 0, frame.Length);
                        }
                    }
                }
            }
            catch (Exception e) { Log("TCP connection ended: " + e.Message); return; }
            Log("TCP connection closed");
        }
    }
}
