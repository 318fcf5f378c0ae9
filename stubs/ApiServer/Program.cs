// Stand-in for the time-registration service's API: serves stubs/ApiServer/data.json from memory.
using System;
using System.IO;
using System.Threading;

namespace ApiServer
{
    static class Program
    {
        /// <summary>
        /// ApiServer [port] [data file]: listens on http://localhost:port/ until stopped.
        /// </summary>
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 48080;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json");

            Server server = new Server(dataFile);
            server.Start(port);
            Console.WriteLine("API stand-in on http://localhost:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
