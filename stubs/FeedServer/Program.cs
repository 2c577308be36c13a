// Stands in for the broadcast and touch-line feed servers: starts FeedServer on 127.0.0.1 from
// the command line; each line typed in goes out to the clients logged in on the broadcast port as a broadcast message.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace FeedServer
{
    /// <summary>
    /// Parses --name value pairs from the command line, exits with 2 when ports, users or a
    /// seed/tick source are missing, starts a FeedServer with a 500 ms default interval, then
    /// broadcasts each console line.
    /// </summary>
    static class Program
    {
        const string Usage = "FeedServer --broadcast PORT --touchline PORT --users USER:PASSWORD[,USER:PASSWORD..] (--seed N | --ticks FILE) [--interval MS] [--lz4]";

        static int Main(string[] args)
        {
            Dictionary<string, string> options = new Dictionary<string, string>();
            for (int i = 0; i < args.Length; i++)
                options[args[i]] = i + 1 < args.Length && !args[i + 1].StartsWith("--") ? args[++i] : "";
            string users;
            if (!options.ContainsKey("--broadcast") || !options.ContainsKey("--touchline") || !options.TryGetValue("--users", out users)
                || !(options.ContainsKey("--seed") || options.ContainsKey("--ticks")))
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }
            Dictionary<string, string> logins = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string user in users.Split(','))
                logins[user.Split(':')[0]] = user.Substring(user.IndexOf(':') + 1);
            string seed, ticks, interval;
            options.TryGetValue("--ticks", out ticks);
            Market market = new Market(options.TryGetValue("--seed", out seed) ? int.Parse(seed) : Environment.TickCount, ticks);
            FeedServer server = new FeedServer(logins, market, options.TryGetValue("--interval", out interval) ? int.Parse(interval) : 500, options.ContainsKey("--lz4"));
            server.Start(int.Parse(options["--broadcast"], CultureInfo.InvariantCulture), int.Parse(options["--touchline"], CultureInfo.InvariantCulture));
            Console.WriteLine("Broadcast feed on 127.0.0.1:{0}, touch-line feed on 127.0.0.1:{1}", server.BroadcastPort, server.TouchLinePort);
            for (string line; (line = Console.ReadLine()) != null; )
                server.Broadcast(line);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
