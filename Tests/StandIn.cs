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
        /// <summary>
        /// The project's root folder.
        /// </summary>
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        private readonly Process process;

        public StandIn()
        {
            int port = FreePort();
            this.Login = "http://127.0.0.1:" + port + "/accounts/ClientLogin";
            this.Feeds = "http://127.0.0.1:" + port + "/analytics/feeds";
            this.process = Process.Start(new ProcessStartInfo("mono", Path.Combine(Root, "stubs/AnalyticsServer/bin/Debug/net48/AnalyticsServer.exe") + " " + port)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            });
            this.process.StandardOutput.ReadLine();
        }

        /// <summary>
        /// Gets the stand-in's sign-in address.
        /// </summary>
        public string Login { get; private set; }

        /// <summary>
        /// Gets the address the stand-in's feeds lie under.
        /// </summary>
        public string Feeds { get; private set; }

        /// <summary>
        /// Gives a loopback port that nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public void Dispose()
        {
            this.process.Kill();
        }
    }
}
