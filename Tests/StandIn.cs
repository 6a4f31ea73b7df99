using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace Tests
{
    /// <summary>
    /// Starts the Google Analytics stand-in on a free loopback port for a test class.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        private readonly Process process;

        public StandIn()
        {
            int port = FreePort();
            this.Login = "http://127.0.0.1:" + port + "/accounts/ClientLogin";
            this.Feeds = "http://127.0.0.1:" + port + "/analytics/feeds";
            this.process = Start("mono", Path.Combine(Root, "stubs/AnalyticsServer/bin/Debug/net48/AnalyticsServer.exe") + " " + port);
            this.process.StandardOutput.ReadLine();
        }

        public string Login { get; private set; }

        public string Feeds { get; private set; }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static Process Start(string file, string arguments)
        {
            ProcessStartInfo info = new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
            return Process.Start(info);
        }

        public void Dispose()
        {
            this.process.Kill();
        }
    }
}
