/*
 * Starts the stand-in for ZALVERO's web service and punch-out page on a loopback port (the first
 * argument, 18090 by default) until the process is ended.
 */
namespace ZALVEROService
{
    using System;
    using System.IO;
    using System.Threading;

    internal static class Program
    {
        private static void Main(string[] args)
        {
            var port = args.Length > 0 ? args[0] : "18090";
            var dataFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml");
            new ServiceStandIn("http://127.0.0.1:" + port + "/", dataFile).Start();
            Console.WriteLine("ZALVERO stand-in listening on http://127.0.0.1:{0}/", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
