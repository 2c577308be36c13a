// Stands in for the trading server: starts it on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace EltaDor.Stubs.TradingServer
{
    static class Program
    {
        /// <summary>
        /// TradingServer.exe port [-http TSServicePort [-updates folder]] ("user:password [KEY=value ...]" | users file) ...
        /// A users file holds one user a line in the same form; KEY=value pairs go out in that user's login reply, except
        /// TradePassword=... (the user's trade password) and Clients=CODE~NAME,... (a dealer's clients), which the server keeps.
        /// The trading service serves the update folder's files as /Updates/name.
        /// </summary>
        static int Main(string[] args)
        {
            int port, httpPort = 0, first = args.Length > 1 && args[1] == "-http" ? 3 : 1;
            string updates = first == 3 && args.Length > 4 && args[3] == "-updates" ? args[4] : null;
            if (updates != null)
                first = 5;
            if (args.Length <= first || !int.TryParse(args[0], out port) || (first >= 3 && !int.TryParse(args[2], out httpPort)))
            {
                Console.Error.WriteLine("usage: TradingServer.exe port [-http TSServicePort [-updates folder]] (\"user:password [KEY=value ...]\" | usersfile) ...");
                return 1;
            }
            List<string> users = new List<string>();
            for (int i = first; i < args.Length; i++)
                users.AddRange(File.Exists(args[i]) ? File.ReadAllLines(args[i]) : new[] { args[i] });
            Server server = new Server(port, users);
            server.Start();
            Console.WriteLine("Trading server stand-in on 127.0.0.1:" + server.Port);
            if (httpPort > 0)
            {
                new TradingService(httpPort, updates, server).Start();
                Console.WriteLine("Trading service on http://127.0.0.1:" + httpPort + "/");
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
