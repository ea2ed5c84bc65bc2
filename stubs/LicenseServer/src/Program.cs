// Stand-in licence server, started by hand for tries: NorvoFen.LicenseServer.exe [port] [seconds].
using System;

namespace NorvoFen.LicenseServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0]) : 0;
            var seconds = args.Length > 1 ? int.Parse(args[1]) : 600;
            using (var server = new LicenseServerStandIn(port, TimeSpan.FromSeconds(seconds)))
            {
                Console.WriteLine(server.Url);
                server.WaitUntilStopped();
            }
        }
    }
}
