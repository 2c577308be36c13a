// Stands in for the REST API server and the load balancer: starts them on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace EltaDor.Stubs.ApiServer
{
    static class Program
    {
        const string Usage = "usage: ApiServer.exe port -apikey KEY [-seed N | -ticks file] [-step ms] [-token seconds] [-watch file] [-usersets file] [-auctions file]"
            + " [-funds CLIENT=amount]... [-limits USER=scrips,watches,charting,chain,chat]... [-message \"title|text\"]... [-reports file]"
            + " [-trading host:port] [-feed host:port] [-service url] [EXCHANGE.TICKER]...";

        /// <summary>
        /// Prices walk from the seed (default: the time) for the scrips named and any other asked for, or follow the tick
        /// file's lines "EXCHANGE.TICKER price [quantity]", one a step (default 1000 ms; 0 holds the prices still). Tokens last -token seconds (900).
        /// The watch file holds lines "user|list name|EXCHANGE.TICKER,...", the user sets file lines "EXCHANGE|category|set name|TICKER,...", the auctions file lines "EXCHANGE|TICKER|auction number|quantity|price".
        /// -limits gives a user's market watch limits (scrips a watch, watches; -1 none) and rights (1 or 0), -message an admin message of the day,
        /// the reports file blocks "[report name]", column names, rows ('|' between values). -trading, -feed and -service are what the
        /// load balancer answers for TradingServer, FeedServer and TradingService; APIServer is this server.
        /// </summary>
        static int Main(string[] args)
        {
            int port, seed = Environment.TickCount, step = 1000, tokenSeconds = 900;
            if (args.Length == 0 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine(Usage);
                return 1;
            }
            string apiKey = null, ticks = null, watch = null, userSets = null, auctions = null, reports = null;
            List<string> scrips = new List<string>(), funds = new List<string>(), limits = new List<string>(), messages = new List<string>();
            Dictionary<string, string> servers = new Dictionary<string, string>();
            try
            {
                for (int i = 1; i < args.Length; i++)
                {
                    switch (args[i])
                    {
                        case "-apikey": apiKey = args[++i]; break;
                        case "-seed": seed = int.Parse(args[++i]); break;
                        case "-ticks": ticks = args[++i]; break;
                        case "-step": step = int.Parse(args[++i]); break;
                        case "-token": tokenSeconds = int.Parse(args[++i]); break;
                        case "-watch": watch = args[++i]; break;
                        case "-usersets": userSets = args[++i]; break;
                        case "-auctions": auctions = args[++i]; break;
                        case "-reports": reports = args[++i]; break;
                        case "-funds": funds.Add(args[++i]); break;
                        case "-limits": limits.Add(args[++i]); break;
                        case "-message": messages.Add(args[++i]); break;
                        case "-trading": servers["TradingServer"] = args[++i]; break;
                        case "-feed": servers["FeedServer"] = args[++i]; break;
                        case "-service": servers["TradingService"] = args[++i]; break;
                        default: scrips.Add(args[i]); break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine(e.Message + "\n" + Usage);
                return 1;
            }
            Market market = new Market(seed, scrips, ticks == null ? null : File.ReadAllLines(ticks));
            ApiServer server = new ApiServer(port, market, apiKey, TimeSpan.FromSeconds(tokenSeconds));
            foreach (KeyValuePair<string, string> pair in servers)
                server.Servers[pair.Key] = pair.Value;
            foreach (string pair in funds)
                server.Funds[pair.Split('=')[0]] = double.Parse(pair.Split('=')[1], CultureInfo.InvariantCulture);
            foreach (string pair in limits)
                server.WatchLimits[pair.Split('=')[0]] = pair.Split('=')[1].Split(',');
            foreach (string message in messages)
                server.AddAdminMessage(message.Split('|')[0], message.Substring(message.IndexOf('|') + 1));
            if (watch != null)
                server.AddWatchLists(File.ReadAllLines(watch));
            if (userSets != null)
                server.AddUserSets(File.ReadAllLines(userSets));
            if (auctions != null)
                server.AddAuctions(File.ReadAllLines(auctions));
            if (reports != null)
                server.AddReports(File.ReadAllLines(reports));
            server.Start();
            Console.WriteLine("API server and load balancer stand-in on http://127.0.0.1:" + port + "/");
            while (true)
            {
                Thread.Sleep(step > 0 ? step : Timeout.Infinite);
                market.Step();
            }
        }
    }
}
