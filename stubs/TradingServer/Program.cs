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
        /// TradingServer.exe port [user:password [KEY=value ...] | users file] ...
        /// A users file holds one user a line in the same form; KEY=value pairs go out in that user's login reply.
        /// </summary>
        static int Main(string[] args)
        {
            int port;
            if (args.Length < 2 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: TradingServer.exe port (user:password [KEY=value ...] | usersfile) ...");
                return 1;
            }
            List<string> users = new List<string>();
            for (int i = 1; i < args.Length; i++)
                users.AddRange(File.Exists(args[i]) ? File.ReadAllLines(args[i]) : new[] { args[i] });
            Server server = new Server(port, users);
            server.Start();
            Console.WriteLine("Trading server stand-in on 127.0.0.1:" + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
