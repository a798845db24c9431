/*
 * Starts a local HTTP server once per test run and returns its root URL. The server serves files
 * from the "site" folder next to the test binaries, answers unknown paths with 404 and handles one
 * request at a time on a background task.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace novelcollection.Tests
{
    /// <summary>
    /// Serves the stand-in novel website (stubs/site, copied beside the tests) on 127.0.0.1.
    /// </summary>
    static class StubSite
    {
        /// <summary>
        /// The static initializer runs Start once, on first use of StubSite.
        /// </summary>
        public static readonly string Root = Start();

        static string Start()
        {
            // Port 0 makes the OS choose a free port, and the probe is stopped so that
            // HttpListener can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string root = "http://127.0.0.1:" + port + "/";
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(root);
            listener.Start();
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "site");
            Task.Run(() =>
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    // The URL path is mapped to a file under the site folder.
                    string file = Path.Combine(dir, context.Request.Url.AbsolutePath.TrimStart('/'));
                    if (File.Exists(file))
                    {
                        byte[] data = File.ReadAllBytes(file);
                        context.Response.OutputStream.Write(data, 0, data.Length);
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                    // Closing the response sends it, including the empty 404 responses.
                    context.Response.Close();
                }
            });
            return root;
        }
    }
}
