// Stand-in for the maker's licence activation and update web server: start it and point the
// clients' server URL at the URL it prints. Usage: LicenseWebServer.exe [port] (default 18280).
using System;
using System.Threading;

namespace LicenseWebServer
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 18280;
            var server = new RefusingLicenseWebServer(port);
            server.Start();
            Console.WriteLine("Refusing licence web server (stand-in) at {0}; every request gets 213. Ctrl+C stops it.", server.Url);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
