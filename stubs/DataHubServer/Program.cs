// Stand-in for the DataHub web service: serves http://127.0.0.1:<port>/ until stopped (Ctrl+C).
using System;
using System.Globalization;
using System.Threading;

namespace Elrolor.DataHub.Stubs
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            var port = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 5080;
            using (var server = new DataHubServer(port))
            {
                server.Start();
                Console.WriteLine("DataHub stand-in listening on " + server.BaseAddress + " (Ctrl+C stops it)");
                Thread.Sleep(Timeout.Infinite);
            }
        }
    }
}
