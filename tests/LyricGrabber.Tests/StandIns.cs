using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;

namespace LyricGrabber2.Tests
{
    /// <summary>
    /// Starts stubs/lyricsites.py on a free port for the web hosts, answering from a copy of
    /// stubs/sites that a test may add to, and points every request at it.
    /// </summary>
    public class StandIns : IDisposable
    {
        static readonly string root = findRoot(AppDomain.CurrentDomain.BaseDirectory);
        public readonly string sites = Path.Combine(Path.GetTempPath(), "lyricsites-" + Guid.NewGuid());
        readonly Process proxy;

        public StandIns()
        {
            Directory.CreateDirectory(sites);
            foreach (string store in Directory.GetFiles(Path.Combine(root, "stubs", "sites")))
                File.Copy(store, Path.Combine(sites, Path.GetFileName(store)));
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            proxy = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(root, "stubs", "lyricsites.py") + "\" " + port + " \"" + sites + "\"") { UseShellExecute = false });
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            // as Program does: an exception in the message loop ends no test
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) { Console.WriteLine(e.Exception); };
        }

        static string findRoot(string dir)
        {
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        public void Dispose()
        {
            proxy.Kill();
            Directory.Delete(sites, true);
        }
    }
}
