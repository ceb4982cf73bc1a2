// Stand-in for the maker's licence activation and update web server, which cannot be had.
// It never activates, updates or downloads anything: every request is refused.
using System;
using System.IO;
using System.Net;
using System.Threading;

namespace LicenseWebServer
{
    /// <summary>
    /// Stand-in for the activation and update web server: a small HTTP listener on 127.0.0.1 that
    /// answers every request (whatever its RequestType header) with 213, which the clients read as
    /// "serial number not found".
    /// </summary>
    public class RefusingLicenseWebServer
    {
        public const int SerialNumberNotFound = 213;

        private readonly HttpListener _listener = new HttpListener();
        private Thread _thread;

        public RefusingLicenseWebServer(int port)
        {
            Url = string.Format("http://127.0.0.1:{0}/Activation/", port);
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
        }

        /// <summary>
        /// The URL to give the clients as the activation/update server URL.
        /// </summary>
        public string Url { get; private set; }

        public void Start()
        {
            _listener.Start();
            _thread = new Thread(Serve) { IsBackground = true, Name = "RefusingLicenseWebServer" };
            _thread.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                try
                {
                    using (var reader = new StreamReader(context.Request.InputStream))
                    {
                        reader.ReadToEnd();
                    }
                    Console.WriteLine("{0:u} {1} -> {2}", DateTime.UtcNow, context.Request.Headers.Get("RequestType") ?? context.Request.Url.AbsolutePath, SerialNumberNotFound);
                    context.Response.StatusCode = SerialNumberNotFound;
                    context.Response.StatusDescription = "Serial number not found";
                    context.Response.ContentLength64 = 0;
                    context.Response.Close();
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
