// Stands in for the feed servers' market data: the prices FeedServer sends, moved by a tick file
// or by a random walk seeded at start.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace FeedServer
{
    /// <summary>
    /// One scrip's market: last trade, the day's range, volume and open interest, and five levels of bids and offers.
    /// </summary>
    public class Scrip
    {
        public double Ltp, Open, High, Low, Close, Value;
        public long Ltq, Ttq, TotalBuyQty, TotalSellQty, OpenInterest;
        public DateTime TradeTime;
        public readonly double[] BidRate = new double[5], OfferRate = new double[5];
        public readonly long[] BidQty = new long[5], OfferQty = new long[5];
        public readonly int[] BidOrders = new int[5], OfferOrders = new int[5];

        public double Atp { get { return Ttq == 0 ? Ltp : Value / Ttq; } }
    }

    /// <summary>
    /// Scrips by key without packet qualifier ("4!INFY"). Each Tick moves a scrip to the next price
    /// the tick file gives for it (the file's prices go round), else one step of a random walk
    /// seeded from the start seed and the key. A scrip's first price is also its previous close.
    /// </summary>
    public class Market
    {
        const double TickSize = 0.05;
        readonly int _seed;
        readonly Dictionary<string, Queue<double>> _ticks = new Dictionary<string, Queue<double>>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Scrip> _scrips = new Dictionary<string, Scrip>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Random> _random = new Dictionary<string, Random>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The tick file holds lines "key,price" ("4!INFY,1520.50" or "INFY,1520.50"); '#' starts a comment.
        /// </summary>
        public Market(int seed, string tickFile)
        {
            _seed = seed;
            if (tickFile == null)
                return;
            foreach (string line in File.ReadAllLines(tickFile))
            {
                string[] fields = line.Split(',');
                if (fields.Length < 2 || line.TrimStart().StartsWith("#"))
                    continue;
                Queue<double> prices;
                if (!_ticks.TryGetValue(fields[0].Trim(), out prices))
                    _ticks[fields[0].Trim()] = prices = new Queue<double>();
                prices.Enqueue(double.Parse(fields[1], CultureInfo.InvariantCulture));
            }
        }

        public Scrip Tick(string key)
        {
            lock (_scrips)
            {
                Scrip scrip;
                Random random;
                if (!_scrips.TryGetValue(key, out scrip))
                {
                    _random[key] = random = new Random(_seed ^ Hash(key));
                    double first = NextPrice(key, random, Round(50 + random.Next(20000) * TickSize));
                    _scrips[key] = scrip = new Scrip { Ltp = first, Open = first, High = first, Low = first, Close = first };
                }
                random = _random[key];
                double previous = scrip.Ltp;
                scrip.Ltp = NextPrice(key, random, Math.Max(TickSize, Round(scrip.Ltp + random.Next(-4, 5) * TickSize)));
                scrip.Ltq = random.Next(1, 50) * 10;
                // a trade at a price not below the last opens positions, one below closes them
                scrip.OpenInterest = Math.Max(0, scrip.OpenInterest + (scrip.Ltp >= previous ? scrip.Ltq : -scrip.Ltq));
                scrip.Ttq += scrip.Ltq;
                scrip.Value += scrip.Ltq * scrip.Ltp;
                scrip.High = Math.Max(scrip.High, scrip.Ltp);
                scrip.Low = Math.Min(scrip.Low, scrip.Ltp);
                scrip.TradeTime = DateTime.Now;
                scrip.TotalBuyQty = scrip.TotalSellQty = 0;
                for (int level = 0; level < 5; level++)
                {
                    scrip.BidRate[level] = Math.Max(TickSize, Round(scrip.Ltp - (level + 1) * TickSize));
                    scrip.OfferRate[level] = Round(scrip.Ltp + (level + 1) * TickSize);
                    scrip.TotalBuyQty += scrip.BidQty[level] = random.Next(1, 100) * 10;
                    scrip.TotalSellQty += scrip.OfferQty[level] = random.Next(1, 100) * 10;
                    scrip.BidOrders[level] = random.Next(1, 20);
                    scrip.OfferOrders[level] = random.Next(1, 20);
                }
                return scrip;
            }
        }

        /// <summary>
        /// The next price of the tick file for the key or its scrip name, else the walked price.
        /// </summary>
        double NextPrice(string key, Random random, double walked)
        {
            Queue<double> prices;
            if (!_ticks.TryGetValue(key, out prices) && !_ticks.TryGetValue(key.Substring(key.IndexOf('!') + 1), out prices))
                return walked;
            double price = prices.Dequeue();
            prices.Enqueue(price);
            return price;
        }

        static double Round(double price)
        {
            return Math.Round(price / TickSize) * TickSize;
        }

        static int Hash(string key)
        {
            int hash = 17;
            foreach (char c in key.ToUpperInvariant())
                hash = hash * 31 + c;
            return hash;
        }
    }
}
