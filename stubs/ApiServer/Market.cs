// Stands in for the API server's market data behind the FeedAPI quote, chart and top gainer / loser services:
// scrip prices that move by a seeded random walk, or by a tick file given at start, with every tick kept as history
// and the open interest the ticks leave.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace EltaDor.Stubs.ApiServer
{
    public class Scrip
    {
        public string Exchange, Ticker;
        public double Close, Open, High, Low, Ltp, Turnover;
        public long Ltq, Volume, TotalBuyQty, TotalSellQty, OpenInterest;
        public DateTime LastTradeTime;
        public readonly List<KeyValuePair<DateTime, double>> Prices = new List<KeyValuePair<DateTime, double>>();
        public readonly List<long> Quantities = new List<long>();

        /// <summary>Per cent change of the last price against the previous close</summary>
        public double Change
        {
            get { return (Ltp - Close) / Close * 100; }
        }

        public void AddTick(DateTime time, double price, long qty)
        {
            if (Prices.Count == 0)
            {
                Open = High = Low = Ltp = price;
                if (Close == 0)
                    Close = price;
            }
            // an up-tick counts as bought, a down-tick as sold; a buy opens that many contracts, a sell closes them
            if (price >= Ltp)
                TotalBuyQty += qty;
            else
                TotalSellQty += qty;
            OpenInterest = Math.Max(0, OpenInterest + (price >= Ltp ? qty : -qty));
            High = Math.Max(High, price);
            Low = Math.Min(Low, price);
            Ltp = price;
            Ltq = qty;
            Volume += qty;
            Turnover += price * qty;
            LastTradeTime = time;
            Prices.Add(new KeyValuePair<DateTime, double>(time, price));
            Quantities.Add(qty);
        }

        /// <summary>A quote column by the name the terminal asks for (case ignored); "" for a column not kept</summary>
        public string Field(string column)
        {
            switch (column.Trim().ToUpperInvariant())
            {
                case "LTP": return Price(Ltp);
                case "CLOSE": return Price(Close);
                case "OPEN": return Price(Open);
                case "HIGH": return Price(High);
                case "LOW": return Price(Low);
                case "BIDPRICE": return Price(Ltp - Market.TickSize);
                case "OFFERPRICE": return Price(Ltp + Market.TickSize);
                case "BIDQTY":
                case "OFFERQTY":
                case "LTQ": return Ltq.ToString();
                case "TTQ": return Volume.ToString();
                case "VOLUME":
                case "TURNOVER": return Price(Turnover);
                case "TOTALBUYQTY": return TotalBuyQty.ToString();
                case "TOTALSELLQTY": return TotalSellQty.ToString();
                case "OPENINTEREST": return OpenInterest.ToString();
                case "TOKEN": return Ticker;
                case "UPPERCKTLIMIT": return Price(Market.Round(Close * 1.2));
                case "LOWERCKTLIMIT": return Price(Market.Round(Close * 0.8));
                case "52WEEKHIGH": return Price(Prices.Max(p => p.Value));
                case "52WEEKLOW": return Price(Prices.Min(p => p.Value));
                case "%CHANGE":
                case "PERCHANGE": return Change.ToString("0.00", CultureInfo.InvariantCulture);
                case "LASTTRADETIME": return LastTradeTime.ToString("dd MMM yyyy HH:mm:ss", CultureInfo.InvariantCulture);
                default: return "";
            }
        }

        /// <summary>OHLC bars of the ticks between from and to, one a bucket (a minute, or a day), the last countBack of them</summary>
        public List<Dictionary<string, string>> Bars(bool daily, DateTime from, DateTime to, int countBack)
        {
            List<Dictionary<string, string>> bars = new List<Dictionary<string, string>>();
            Dictionary<string, string> bar = null;
            for (int i = 0; i < Prices.Count; i++)
            {
                DateTime time = Prices[i].Key;
                if (time < from || time > to)
                    continue;
                double price = Prices[i].Value;
                string bucket = (daily ? time.Date : time.AddSeconds(-time.Second)).ToString("yyyyMMddHHmmss");
                if (bar == null || bar["t"] != bucket)
                {
                    bar = new Dictionary<string, string> { { "t", bucket }, { "o", Price(price) }, { "h", Price(price) }, { "l", Price(price) }, { "c", Price(price) }, { "v", "0" } };
                    bars.Add(bar);
                }
                bar["h"] = Price(Math.Max(price, double.Parse(bar["h"], CultureInfo.InvariantCulture)));
                bar["l"] = Price(Math.Min(price, double.Parse(bar["l"], CultureInfo.InvariantCulture)));
                bar["c"] = Price(price);
                bar["v"] = (long.Parse(bar["v"]) + Quantities[i]).ToString();
            }
            return bars.Skip(Math.Max(0, bars.Count - countBack)).ToList();
        }

        private static string Price(double value)
        {
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }

    public class Market
    {
        public const double TickSize = 0.05;
        /// <summary>Minutes of history a walked scrip starts with</summary>
        public const int HistoryMinutes = 375;

        private readonly Dictionary<string, Scrip> _scrips = new Dictionary<string, Scrip>(StringComparer.OrdinalIgnoreCase);
        private readonly int _seed;
        private readonly Random _random;
        private readonly Queue<string> _ticks;

        /// <summary>
        /// Prices walk from seed, for the scrips named ("EXCHANGE.TICKER") and any other scrip asked for; with tickLines
        /// ("EXCHANGE.TICKER price [quantity]") the prices are those lines instead, one line a step.
        /// </summary>
        public Market(int seed, IEnumerable<string> scrips, IEnumerable<string> tickLines)
        {
            _seed = seed;
            _random = new Random(seed);
            if (tickLines != null)
                _ticks = new Queue<string>(tickLines.Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")));
            foreach (string name in scrips)
                Get(name);
        }

        public static double Round(double price)
        {
            return Math.Max(TickSize, Math.Round(price / TickSize) * TickSize);
        }

        /// <summary>The scrip "EXCHANGE.TICKER"; null when the tick file has not named it</summary>
        public Scrip Get(string name)
        {
            lock (this)
            {
                Scrip scrip;
                if (!_scrips.TryGetValue(name, out scrip) && _ticks == null && name.IndexOf('.') > 0)
                {
                    scrip = New(name);
                    // its own walk from the seed, so a scrip starts the same whenever it is first asked for
                    Random random = new Random(_seed ^ name.ToUpperInvariant().Aggregate(17, (h, c) => h * 31 + c));
                    double price = Round(random.Next(20, 5000) + random.NextDouble());
                    scrip.Close = price;
                    DateTime now = DateTime.Now;
                    // a minute a tick, or closer when the day is younger than the history: a day's session doesn't cross midnight
                    TimeSpan step = TimeSpan.FromTicks(Math.Min(TimeSpan.TicksPerMinute, (now - now.Date).Ticks / (HistoryMinutes + 1)));
                    for (int i = HistoryMinutes; i > 0; i--)
                    {
                        price = Walk(price, random);
                        scrip.AddTick(now - TimeSpan.FromTicks(step.Ticks * i), price, random.Next(1, 500));
                    }
                }
                return scrip;
            }
        }

        public List<Scrip> All()
        {
            lock (this)
                return _scrips.Values.ToList();
        }

        /// <summary>Moves the prices one step: every scrip one walk step, or the next tick line; false when the ticks are used up</summary>
        public bool Step()
        {
            lock (this)
            {
                if (_ticks == null)
                {
                    foreach (Scrip scrip in _scrips.Values)
                        scrip.AddTick(DateTime.Now, Walk(scrip.Ltp, _random), _random.Next(1, 500));
                    return true;
                }
                if (_ticks.Count == 0)
                    return false;
                string[] words = _ticks.Dequeue().Split(new[] { ' ', '\t', ',' }, StringSplitOptions.RemoveEmptyEntries);
                Scrip ticked;
                if (!_scrips.TryGetValue(words[0], out ticked))
                    ticked = New(words[0]);
                ticked.AddTick(DateTime.Now, double.Parse(words[1], CultureInfo.InvariantCulture), words.Length > 2 ? long.Parse(words[2]) : 1);
                return true;
            }
        }

        private Scrip New(string name)
        {
            int dot = name.IndexOf('.');
            Scrip scrip = new Scrip { Exchange = name.Substring(0, dot).ToUpperInvariant(), Ticker = name.Substring(dot + 1).ToUpperInvariant() };
            _scrips[name] = scrip;
            return scrip;
        }

        private static double Walk(double price, Random random)
        {
            return Round(price * (1 + (random.NextDouble() - 0.5) * 0.004));
        }
    }
}
