// Stand-in backend services, started by hand for tries: NorvoFen.BackendServices.exe <data folder> [port] [seconds].
using System;

namespace NorvoFen.BackendServices
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            var port = args.Length > 1 ? int.Parse(args[1]) : 0;
            var seconds = args.Length > 2 ? int.Parse(args[2]) : 600;
            using (var server = new BackendServicesStandIn(args[0], port, TimeSpan.FromSeconds(seconds)))
            {
                Console.WriteLine(server.BaseUrl);
                server.WaitUntilStopped();
            }
        }
    }
}
