/*
 * Finds a free loopback port by briefly binding a listener to port 0, then sets the process-wide
 * default web proxy to that port. When data is given, it writes the data to a temp file and starts
 * a Python script that serves on that port from the file. When data is null, nothing listens on
 * the port, so requests sent through the proxy fail to connect. Dispose stops the script and
 * removes the data file.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SuperMap.License.Tests
{
    /// <summary>
    /// Points the program's web requests at the activation site's stand-in (stubs/), started on
    /// a free loopback port with the given data, or, without data, at a loopback port where
    /// nothing answers.
    /// </summary>
    internal sealed class SiteProxy : IDisposable
    {
        private readonly Process m_site;
        /// <summary>
        /// GetTempFileName creates an empty file as soon as the object is built, so a file exists
        /// even when data is null, and Dispose deletes it in both cases.
        /// </summary>
        public readonly string DataFile = Path.GetTempFileName();

        public SiteProxy(string data)
        {
            // Port 0 lets the operating system choose a free port. The listener is stopped again
            // at once so that the script can bind the same port.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            // Every WebRequest made afterwards without its own proxy goes through this address,
            // which is how the program's requests reach the port unchanged.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            if (data == null)
            {
                return;
            }
            File.WriteAllText(DataFile, data);
            string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "activation_site.py");
            m_site = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" " + port + " \"" + DataFile + "\"") { UseShellExecute = false });
            // Tries to connect up to 100 times, 50 ms apart, so for about 5 seconds. If the script
            // never listens, the constructor still returns without an error.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    new TcpClient("127.0.0.1", port).Close();
                    return;
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
        }

        public void Dispose()
        {
            if (m_site != null)
            {
                // WaitForExit after Kill makes sure the script has ended before its data file is
                // deleted.
                m_site.Kill();
                m_site.WaitForExit();
            }
            File.Delete(DataFile);
        }
    }
}
