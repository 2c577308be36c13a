// Stands in for the trading server's order book: the orders, trades and net positions behind its
// order confirmations, trade messages and OrderHistory / Trade / NetPosition / TradeModifyLog and online backup reports, the order instructions of its OI book reports,
// the DealerClientMap / ActiveClient reports of a dealer's clients, and the systematic investment plans of its SIPMASTER report with
// their scrips (SIPTransaction), their Start/Stop/Cancel, their instalment orders (SIPDetails) and the refused ones (SIPRejectedReport).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace EltaDor.Stubs.TradingServer
{
    /// <summary>
    /// Orders are numbered and kept. A limit order trades against the best-priced, oldest order of the
    /// other side of the same exchange and scrip that it meets, at that order's price; a market order
    /// trades against whatever the other side holds and the rest of it is cancelled. An order with a
    /// trigger price waits until a trade of its scrip reaches the trigger (at or above it for a buy, at or below for a sell).
    /// </summary>
    public class Exchange
    {
        public class Order
        {
            public long Id;
            public string User, Side, Status = "ACCEPTED";
            public int Quantity, Executed;
            public double Price, TriggerPrice, Value;
            public bool Market, Triggered;
            public DateTime Time = DateTime.Now, Modified = DateTime.Now;
            public Dictionary<string, string> Fields;

            public int Pending
            {
                get { return Status == "ACCEPTED" || Status == "TRIGGERED" || Status == "PARTIALTRADED" ? Quantity - Executed : 0; }
            }

            public bool Live
            {
                get { return Pending > 0 && !Kept(Fields) && (TriggerPrice <= 0 || Triggered); }
            }

            public string this[string key]
            {
                get { return Server.Get(Fields, key); }
            }
        }

        public class Trade
        {
            public long Id;
            public Order Order;
            public int Quantity;
            public double Price;
            public DateTime Time = DateTime.Now;
        }

        /// <summary>An order confirmation (21), trade (26) or order instruction, new (51) or picked (53), for the user who placed it</summary>
        public class Message
        {
            public string User, Type;
            public Dictionary<string, string> Fields;
        }

        /// <summary>An exercise or a delivery intention (OrderType EXERCISE, DELIVERY): kept ACCEPTED, priced or not, and never traded</summary>
        private static bool Kept(Dictionary<string, string> fields)
        {
            return new[] { "EXERCISE", "DELIVERY" }.Contains(Server.Get(fields, "OrderType").ToUpper());
        }

        private static readonly string[] _fixedOnModify = { "Exchange", "Scrip", "BuySellIndicator", "ClientCode", "TradingAccount" };
        private readonly List<Order> _orders = new List<Order>();
        private readonly List<Trade> _trades = new List<Trade>();
        private readonly List<Order> _instructions = new List<Order>();
        private readonly List<Tuple<Order, object[]>> _instructionStates = new List<Tuple<Order, object[]>>();
        private readonly List<Order> _sips = new List<Order>();
        private readonly List<Tuple<Order, object[]>> _states = new List<Tuple<Order, object[]>>();
        private readonly List<Tuple<Order, object[]>> _tradeModifications = new List<Tuple<Order, object[]>>();
        private readonly Dictionary<string, DataTable> _held = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);
        private long _orderNo = 100000, _tradeNo = 500000, _instructionNo = 700000, _sipNo = 800000;
        private readonly DateTime _started = DateTime.Now;

        /// <summary>
        /// Action ADDORDER (ADD from a cleared or derivative order window) places an order, CONFIRM modifies and DELETE cancels the order named by OREOrderID / BrokerTranID;
        /// NEW (the order instruction window) keeps an order instruction and PICK picks the one named by FAOrderID. An exercise (OrderType EXERCISE) is kept ACCEPTED and never trades.
        /// A delivery intention (OrderType DELIVERY) is modified by MODIFY and cancelled by CANCEL, as the Delivery Report's window sends them.
        /// A DP pledge or release of a holding (OrderType DPPLEDGE, whatever the action) is numbered and acknowledged.
        /// Refusals throw ArgumentException with the text for the client.
        /// </summary>
        public Order Execute(string user, Dictionary<string, string> fields, List<Message> messages)
        {
            string action = Server.Get(fields, "Action").ToUpper();
            Order order;
            if (Server.Get(fields, "OrderType").ToUpper() == "DPPLEDGE")
                return Pledge(user, fields);
            if (action == "PICK")
                return Pick(Server.Get(fields, "FAOrderID"), messages);
            if (action == "ADDORDER" || action == "ADD" || action == "NEW")
            {
                order = new Order { User = user, Fields = fields, Side = Server.Get(fields, "BuySellIndicator").ToUpper() };
                if ((order.Side != "B" && order.Side != "S") || order["Exchange"] == "" || order["Scrip"] == "")
                    throw new ArgumentException("An order needs Exchange, Scrip and BuySellIndicator B or S");
                Set(order, fields);
                if (action == "NEW")
                    return Instruct(order, messages);
                order.Id = ++_orderNo;
                _orders.Add(order);
            }
            else
            {
                string id = Server.Get(fields, "OREOrderID", "BrokerTranID", "OrderID");
                order = _orders.FirstOrDefault(o => o.Id.ToString() == id);
                if (order == null)
                    throw new ArgumentException("Order " + id + " not found");
                if (order.Pending == 0)
                    throw new ArgumentException("Order " + id + " is " + order.Status);
                bool intention = order["OrderType"].ToUpper() == "DELIVERY";
                if (action == "DELETE" || (intention && action == "CANCEL"))
                    order.Status = "CANCELLED";
                else if (action == "CONFIRM" || (intention && action == "MODIFY"))
                {
                    Dictionary<string, string> changed = new Dictionary<string, string>(order.Fields, StringComparer.OrdinalIgnoreCase);
                    foreach (KeyValuePair<string, string> field in fields.Where(f => !_fixedOnModify.Contains(f.Key, StringComparer.OrdinalIgnoreCase)))
                        changed[field.Key] = field.Value;
                    Set(order, changed);
                    order.Fields = changed;
                }
                else
                    throw new ArgumentException("Action " + action + " is not served");
                order.Modified = DateTime.Now;
            }
            messages.Add(Confirmation(order));
            Match(order, messages);
            return order;
        }

        /// <summary>
        /// A product conversion of a position (MODIFYTRADE with TradeModifyType 2, from the net position): the user's traded orders
        /// of the client's scrip on the position's side under the old product (OldModifiedProduct) move to the new one (TradingAccount),
        /// as many as make up the quantity converted; each of their trades is sent again (26) under the old product and the new,
        /// with the positions they leave. Returns the text of the reply.
        /// </summary>
        public string ConvertProduct(string user, Dictionary<string, string> fields, List<Message> messages)
        {
            if (Server.Get(fields, "TradeModifyType") != "2")
                throw new ArgumentException("Trade modification " + Server.Get(fields, "TradeModifyType") + " is not served");
            string old = Server.Get(fields, "OldModifiedProduct"), product = Server.Get(fields, "TradingAccount");
            int quantity;
            int.TryParse(Server.Get(fields, "TotalQty", "Quantity"), out quantity);
            List<Order> moved = new List<Order>();
            foreach (Order o in _orders.Where(o => o.User.Equals(user, StringComparison.OrdinalIgnoreCase) && o.Executed > 0 && o.Side == Server.Get(fields, "BuySellIndicator").ToUpper()
                && Client(o).Equals(Server.Get(fields, "ClientCode"), StringComparison.OrdinalIgnoreCase) && o["TradingAccount"].Equals(old, StringComparison.OrdinalIgnoreCase)
                && Same(o, new Order { Fields = fields })))
                if (moved.Sum(m => m.Executed) + o.Executed <= quantity)
                    moved.Add(o);
            if (quantity <= 0 || product == "" || moved.Sum(m => m.Executed) != quantity)
                throw new ArgumentException("No traded quantity of " + quantity + " to convert from " + old);
            foreach (Order o in moved)
                o.Fields["TradingAccount"] = product;
            foreach (Trade trade in _trades.Where(t => moved.Contains(t.Order)).ToList())
            {
                messages.Add(TradeMessage(trade, old));
                messages.Add(TradeMessage(trade));
            }
            return quantity + " " + Server.Get(fields, "Scrip") + " converted from " + old + " to " + product;
        }

        /// <summary>
        /// A trade modification from the trade book (MODIFYTRADE with TradeModifyType 1): the user's trade named by ExchangeTradeID, of the order
        /// named by TranID, goes to the client (ClientCode) and product (TradingAccount) sent. A trade's client and product are its order's,
        /// so the order moves with each of its trades: each is kept for the TradeModifyLog report with the client it had, told in a trade modify
        /// message (38) with the fields of that log row, and sent again (26) under the old client and product and the new, with the positions
        /// they leave. Returns the text of the reply.
        /// </summary>
        public string ModifyTrade(string user, Dictionary<string, string> fields, List<Message> messages)
        {
            string id = Server.Get(fields, "ExchangeTradeID");
            Trade trade = _trades.FirstOrDefault(t => t.Id.ToString() == id && t.Order.Id.ToString() == Server.Get(fields, "TranID")
                && t.Order.User.Equals(user, StringComparison.OrdinalIgnoreCase));
            if (trade == null)
                throw new ArgumentException("Trade " + id + " not found");
            Order order = trade.Order;
            string client = Client(order), product = order["TradingAccount"];
            string original = _tradeModifications.Where(m => m.Item1 == order).Select(m => (string)m.Item2[12]).FirstOrDefault() ?? client;
            order.Fields["ClientCode"] = Server.Get(fields, "ClientCode");
            order.Fields["TradingAccount"] = Server.Get(fields, "TradingAccount");
            foreach (Trade t in _trades.Where(t => t.Order == order).ToList())
            {
                _tradeModifications.Add(Tuple.Create(order, new object[] { t.Id.ToString(), ExchangeOrderNo(order), order.Id, order["Exchange"], order["Group"], order["Scrip"],
                    order.Side, t.Quantity, F(t.Price), t.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), t.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                    Client(order), client, original, order["TradingAccount"], "", user, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) }));
                // the log row under the names the terminal reads it by (its old client as ClientName, the placer as OrderPlacedBy)
                messages.Add(new Message { User = user, Type = "38", Fields = ("ExchangeTradeID ExchangeOrderId BrokerTranID Exchange Group Scrip BuySellIndicator Quantity Price "
                    + "ExchangeTradeDate ExchangeTradeTime ClientCode ClientName OriginalClientCode TradingAccount TradeType OrderPlacedBy TradeModifyTime").Split(' ')
                    .Zip(_tradeModifications.Last().Item2, (key, value) => new { key, value }).ToDictionary(f => f.key, f => Convert.ToString(f.value, CultureInfo.InvariantCulture)) });
                messages.Add(TradeMessage(t, product, client));
                messages.Add(TradeMessage(t));
            }
            return "Trade " + id + " modified from " + client + " " + product + " to " + Client(order) + " " + order["TradingAccount"];
        }

        /// <summary>
        /// New user remarks of one of the user's orders (the RMS remarks request) go to no exchange: the order keeps its terms
        /// and its user is sent an UpdateRemarks message (45)
        /// </summary>
        public void UpdateRemarks(string user, string id, string remarks, List<Message> messages)
        {
            Order order = _orders.FirstOrDefault(o => o.Id.ToString() == id && o.User.Equals(user, StringComparison.OrdinalIgnoreCase));
            if (order == null)
                throw new ArgumentException("Order " + id + " not found");
            order.Fields["UserRemark"] = remarks;
            messages.Add(new Message { User = order.User, Type = "45", Fields = new Dictionary<string, string>
                { { "OREOrderID", order.Id.ToString() }, { "Remarks", order["UserRemark"] } } });
        }

        /// <summary>
        /// An order instruction goes to no exchange: it is numbered and kept Unpicked, waiting for a dealer, and its user
        /// is sent an OrderInstructionFA message (51)
        /// </summary>
        private Order Instruct(Order instruction, List<Message> messages)
        {
            instruction.Status = "Unpicked";
            instruction.Id = ++_instructionNo;
            _instructions.Add(instruction);
            messages.Add(InstructionMessage(instruction, "51"));
            return instruction;
        }

        /// <summary>An Unpicked order instruction picked by a dealer is kept Picked, and its user is sent an OrderInstructionPickFA message (53)</summary>
        private Order Pick(string id, List<Message> messages)
        {
            Order instruction = _instructions.FirstOrDefault(o => o.Id.ToString() == id);
            if (instruction == null || instruction.Status != "Unpicked")
                throw new ArgumentException("FAOrder id " + id + (instruction == null ? " not found" : " is " + instruction.Status));
            instruction.Status = "Picked";
            messages.Add(InstructionMessage(instruction, "53"));
            return instruction;
        }

        /// <summary>The instruction as it stands now, one state of its OIHistory report, in its message of the type given</summary>
        private Message InstructionMessage(Order instruction, string type)
        {
            _instructionStates.Add(Tuple.Create(instruction, new object[] { instruction.Id, Client(instruction), instruction["TradingAccount"], instruction["Exchange"],
                instruction["Scrip"], instruction.Side, instruction.Quantity, F(instruction.Price), instruction.Status, DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture) }));
            Dictionary<string, string> fields = OrderFields(instruction);
            Put(fields, "FAOrderID", instruction.Id.ToString());
            Put(fields, "Quantity", instruction.Quantity.ToString());
            Put(fields, "OIStatus", instruction.Status);
            return new Message { User = instruction.User, Type = type, Fields = fields };
        }

        /// <summary>
        /// A systematic investment plan as the SIP window sends it (Action CREATESIP, its terms under order keys: the name as AuctionNo,
        /// the frequency as DisclosedQuantity, the start and end dates as CounterPartyBrokerId and BuySellIndicator, the amount as Price,
        /// the plan's code as OriginalRemainingQty): a new plan (code 0) is numbered and kept, a modify replaces the terms of the user's
        /// plan of that code, keeping those it leaves blank (the scrips, DeliveryTerms, which no modify sends); a new plan due (its next trigger
        /// date, Warehouse, today or before) places its first instalment. Returns the plan's code; refusals throw ArgumentException with the
        /// text for the client. An update (Action updateSIP, from the SIP report's Start, Stop and Cancel) sets the status (isSquareOff: 1 started, 0 not started, 2 cancelled) of the user's plan of the code (MatchInd).
        /// </summary>
        public long Sip(string user, Dictionary<string, string> fields, List<Message> messages)
        {
            if (Server.Get(fields, "Action").Equals("updateSIP", StringComparison.OrdinalIgnoreCase))
            {
                Order plan = _sips.FirstOrDefault(s => s.User.Equals(user, StringComparison.OrdinalIgnoreCase) && s.Id.ToString() == Server.Get(fields, "MatchInd"));
                if (plan == null)
                    throw new ArgumentException("SIP " + Server.Get(fields, "MatchInd") + " not found");
                plan.Status = Server.Get(fields, "isSquareOff") == "1" ? "STARTED" : Server.Get(fields, "isSquareOff") == "2" ? "CANCELLED" : "ACCEPTED";
                plan.Modified = DateTime.Now;
                return plan.Id;
            }
            if (!Server.Get(fields, "Action").Equals("CREATESIP", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Action " + Server.Get(fields, "Action") + " is not served");
            if (Server.Get(fields, "AuctionNo") == "" || Server.Get(fields, "ClientCode") == "")
                throw new ArgumentException("A SIP needs a name and a client");
            string code = Server.Get(fields, "OriginalRemainingQty");
            Order sip = _sips.FirstOrDefault(s => s.User.Equals(user, StringComparison.OrdinalIgnoreCase) && s.Id.ToString() == code);
            if (sip == null && code != "" && code != "0")
                throw new ArgumentException("SIP " + code + " not found");
            bool added = sip == null;
            if (added)
                _sips.Add(sip = new Order { User = user, Id = ++_sipNo });
            if (!added)
                foreach (KeyValuePair<string, string> kept in sip.Fields.Where(f => Server.Get(fields, f.Key) == ""))
                    fields[kept.Key] = kept.Value;
            sip.Fields = fields;
            sip.Modified = DateTime.Now;
            DateTime due;
            if (added && DateTime.TryParseExact(sip["Warehouse"], "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out due) && due <= DateTime.Today)
                Instalment(sip, messages);
            return sip.Id;
        }

        private readonly List<Tuple<Order, object[]>> _sipRejected = new List<Tuple<Order, object[]>>();
        private readonly List<Tuple<Order, Order>> _sipPlaced = new List<Tuple<Order, Order>>();

        /// <summary>
        /// A plan's instalment: an order of each of its scrips (DeliveryTerms: exchange, scrip, B/S, weight and quantity, entries separated by ';')
        /// for delivery at the scrip's last traded price, for the scrip's quantity, else the plan's, else as many shares as the scrip's weight of the amount buys.
        /// A buy beyond the client's cash (CashDeposited of its ClientMargin less what its orders use) or an order refused as any order is
        /// kept with the reason, a row of the SIPRejectedReport report.
        /// </summary>
        private void Instalment(Order sip, List<Message> messages)
        {
            foreach (string[] scrip in sip["DeliveryTerms"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Split(',')))
            {
                Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "Action", "ADDORDER" },
                    { "Exchange", scrip[0] }, { "Scrip", scrip[1] }, { "BuySellIndicator", scrip[2].ToUpper() }, { "ClientCode", Client(sip) }, { "TradingAccount", "DELIVERY" }, { "OrderPlacedBy", sip.User } };
                Trade last = _trades.LastOrDefault(t => Same(t.Order, new Order { Fields = fields }));
                double price = last == null ? 0 : last.Price, amount, weight;
                double.TryParse(sip["Price"], NumberStyles.Float, CultureInfo.InvariantCulture, out amount);
                double.TryParse(scrip[3], NumberStyles.Float, CultureInfo.InvariantCulture, out weight);
                int quantity;
                if (!int.TryParse(scrip[4], out quantity) || quantity <= 0)
                    quantity = int.TryParse(sip["Quantity"], out quantity) && quantity > 0 ? quantity : price > 0 ? (int)(amount * weight / 100 / price) : 0;
                fields["Quantity"] = quantity.ToString();
                fields["Price"] = F(price);
                try
                {
                    Func<Order, bool> client = o => Client(o).Equals(Client(sip), StringComparison.OrdinalIgnoreCase);
                    double cash = -_orders.Where(client).Sum(MarginUsed), deposited;
                    foreach (DataRow m in Held("ClientMargin", c => c.Equals(Client(sip), StringComparison.OrdinalIgnoreCase)).Rows)
                        cash += double.TryParse(Value(m, "CashDeposited"), NumberStyles.Float, CultureInfo.InvariantCulture, out deposited) ? deposited : 0;
                    if (fields["BuySellIndicator"] == "B" && quantity * price > cash)
                        throw new ArgumentException("Insufficient funds: " + F(cash) + " for " + F(quantity * price));
                    _sipPlaced.Add(Tuple.Create(sip, Execute(sip.User, fields, messages)));
                }
                catch (ArgumentException e)
                {
                    _sipRejected.Add(Tuple.Create(sip, new object[] { 900000 + _sipRejected.Count + 1, sip.Id, Client(sip), fields["TradingAccount"], scrip[0], scrip[1], fields["BuySellIndicator"],
                        quantity, F(price), sip["Warehouse"], e.Message }));
                }
            }
        }

        private long _pledgeNo = 800000;

        /// <summary>A pledge (PledgeReleaseType H) or release (R) of a holding's ISIN: goes to no exchange, only numbered and acknowledged</summary>
        private Order Pledge(string user, Dictionary<string, string> fields)
        {
            int quantity;
            if (Server.Get(fields, "ISINNo") == "" || !int.TryParse(Server.Get(fields, "TotalQty", "Quantity"), out quantity) || quantity <= 0)
                throw new ArgumentException("A pledge or release needs an ISIN and a quantity above 0");
            return new Order { User = user, Fields = fields, Quantity = quantity, Id = ++_pledgeNo };
        }

        /// <summary>Quantity, price, trigger price and market flag from the fields; a modify may not go down to the traded quantity</summary>
        private static void Set(Order order, Dictionary<string, string> fields)
        {
            int quantity;
            double price = 0, trigger;
            bool market = new[] { "1", "TRUE", "Y" }.Contains(Server.Get(fields, "Market", "MarketOrder").ToUpper()) || Server.Get(fields, "Price").ToUpper() == "MARKET";
            if (!int.TryParse(Server.Get(fields, "Quantity", "TotalQuantity", "TotalQty"), out quantity) || quantity <= order.Executed)
                throw new ArgumentException("Quantity must be a whole number above " + order.Executed);
            if (!market && !Kept(fields) && (!double.TryParse(Server.Get(fields, "Price"), NumberStyles.Float, CultureInfo.InvariantCulture, out price) || price <= 0))
                throw new ArgumentException("A limit order needs a Price above 0");
            double.TryParse(Server.Get(fields, "TriggerPrice", "TrigPrice"), NumberStyles.Float, CultureInfo.InvariantCulture, out trigger);
            order.Quantity = quantity;
            order.Price = market ? 0 : price;
            order.TriggerPrice = trigger;
            order.Market = market;
        }

        private void Match(Order order, List<Message> messages)
        {
            while (order.Live)
            {
                Order other = _orders.Where(o => o.Live && o.Side != order.Side && Same(o, order)
                        && (order.Market || (order.Side == "B" ? o.Price <= order.Price : o.Price >= order.Price)))
                    .OrderBy(o => order.Side == "B" ? o.Price : -o.Price).ThenBy(o => o.Id).FirstOrDefault();
                if (other == null)
                    break;
                int quantity = Math.Min(order.Pending, other.Pending);
                long tradeId = ++_tradeNo;
                foreach (Order side in new[] { order, other })
                {
                    side.Executed += quantity;
                    side.Value += quantity * other.Price;
                    side.Status = side.Executed == side.Quantity ? "TRADED" : "PARTIALTRADED";
                    Trade trade = new Trade { Id = tradeId, Order = side, Quantity = quantity, Price = other.Price };
                    _trades.Add(trade);
                    messages.Add(TradeMessage(trade));
                }
            }
            if (order.Market && order.Live)
            {
                order.Status = "CANCELLED";
                messages.Add(Confirmation(order));
            }
            Order stop;
            while ((stop = _orders.FirstOrDefault(o => o.Pending > 0 && o.TriggerPrice > 0 && !o.Live && Same(o, order) && Reached(o))) != null)
            {
                stop.Triggered = true;
                stop.Status = "TRIGGERED";
                messages.Add(Confirmation(stop));
                Match(stop, messages);
            }
        }

        /// <summary>Whether the last trade of the order's scrip has reached its trigger price</summary>
        private bool Reached(Order order)
        {
            Trade last = _trades.LastOrDefault(t => Same(t.Order, order));
            return last != null && (order.Side == "B" ? last.Price >= order.TriggerPrice : last.Price <= order.TriggerPrice);
        }

        private static bool Same(Order a, Order b)
        {
            return a["Exchange"].Equals(b["Exchange"], StringComparison.OrdinalIgnoreCase) && a["Scrip"].Equals(b["Scrip"], StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The fields the client sent with the order, with what the server gave it (a contract's ContractSize, its PQFactor)</summary>
        private Dictionary<string, string> OrderFields(Order order)
        {
            Dictionary<string, string> fields = order.Fields.Where(f => !f.Key.Equals("Action", StringComparison.OrdinalIgnoreCase)
                && !f.Key.Equals("OREORDERSEQUENCE", StringComparison.OrdinalIgnoreCase)).ToDictionary(f => f.Key, f => f.Value, StringComparer.OrdinalIgnoreCase);
            Put(fields, "OREOrderID", order.Id.ToString());
            Put(fields, "BrokerTranID", order.Id.ToString());
            Put(fields, "ExchangeOrderId", ExchangeOrderNo(order));
            Put(fields, "ClientCode", Client(order));
            Put(fields, "OrderPlacedBy", order["OrderPlacedBy"] == "" ? order.User : order["OrderPlacedBy"]);
            Put(fields, "BuySellIndicator", order.Side);
            Put(fields, "TotalQuantity", order.Quantity.ToString());
            Put(fields, "TradedQuantity", order.Executed.ToString());
            Put(fields, "OriginalRemainingQty", order.Pending.ToString());
            Put(fields, "PendingQty", order.Pending.ToString());
            Put(fields, "TriggerPrice", F(order.TriggerPrice));
            Put(fields, "MarketOrder", order.Market ? "1" : "0");
            Put(fields, "OrderStatus", order.Status);
            Put(fields, "Remarks", order["UserRemark"]);
            Put(fields, "OrderDate", order.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            Put(fields, "OrderTime", order.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
            Put(fields, "LastModifiedDate", order.Modified.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
            string factor = Master(order, "PQFactor");
            if (factor != "")
                Put(fields, "ContractSize", factor);
            return fields;
        }

        /// <summary>
        /// A column of the order's contract, named by its token or Scrip, in the exchange's scrip master held (a derivative's or
        /// commodity's PQFactor, the contract size its trades and positions are valued by, or ContractName; an equity master has neither)
        /// </summary>
        private string Master(Order order, string column)
        {
            DataRow contract = Contract(order);
            return contract == null ? "" : Value(contract, column);
        }

        /// <summary>The order's contract in the exchange's scrip master held, named by its token or Scrip; null when none is held</summary>
        private DataRow Contract(Order order)
        {
            DataTable master;
            if (!_held.TryGetValue(order["Exchange"] + "ScripMaster", out master))
                return null;
            return master.Rows.Cast<DataRow>().FirstOrDefault(r => order["Scrip"].Equals(Value(r, "Token"), StringComparison.OrdinalIgnoreCase)
                || order["Scrip"].Equals(Value(r, "Scrip"), StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>Sets a field under the server's spelling of its key</summary>
        private static void Put(Dictionary<string, string> fields, string key, string value)
        {
            fields.Remove(key);
            fields.Add(key, value);
        }

        private Message Confirmation(Order order)
        {
            Dictionary<string, string> fields = OrderFields(order);
            Put(fields, "Quantity", order.Quantity.ToString());
            Put(fields, "Price", F(order.Price));
            Record(order);
            return new Message { User = order.User, Type = "21", Fields = fields };
        }

        /// <summary>The order as it stands now, one state of its ClientActivity (OrderHistory) report</summary>
        private void Record(Order o)
        {
            string now = DateTime.Now.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture);
            _states.Add(Tuple.Create(o, new object[] { o.Id, o.Id, ExchangeOrderNo(o), "", Client(o), "", o["TradingAccount"], o["Exchange"], o["Group"], o["Scrip"],
                "", "", "", "", "", "", "", "", 0, "", o.Side, o.Quantity, o.Quantity, o["DiscloseQty"], o.Pending, o.Executed, F(o.Price), F(o.TriggerPrice),
                F(o.Executed > 0 ? o.Value / o.Executed : 0), o.Market ? 1 : 0, o["OrderTerms"], o["TermValidity"], o["OrderType"], "", o["TradingAccount"], "",
                o.Status, "", "Order " + o.Id + " " + o.Status, 0, o["AccRefCode"], o["AccRefCode"], o["OrderPlacedBy"] == "" ? o.User : o["OrderPlacedBy"], o.User,
                o["UserRemark"], o["CPBroker"], o["AuctionNo"], o["ProtPer"], 0, "", o["MarketSegment"], o["DeliveryFlag"], "", o["Currency"],
                o.Time.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture), now, 0, 0, 0 }));
        }

        /// <summary>A trade with the order it filled and the net position it leaves (M2M fields of TradesEntity) and the day's (Daily fields), under its order's product and client or those given</summary>
        private Message TradeMessage(Trade trade, string product = null, string client = null)
        {
            Order order = trade.Order;
            Dictionary<string, string> fields = OrderFields(order);
            if (product != null)
                Put(fields, "TradingAccount", product);
            if (client != null)
                Put(fields, "ClientCode", client);
            string key = PositionKey(trade, product ?? order["TradingAccount"], client ?? Client(order));
            Put(fields, "ExchangeTradeID", trade.Id.ToString());
            Put(fields, "ProductType", product ?? order["TradingAccount"]);
            Put(fields, "Quantity", trade.Quantity.ToString());
            Put(fields, "Price", F(trade.Price));
            Put(fields, "Amount", F(trade.Quantity * trade.Price));
            Put(fields, "TradePrice", F(order.Value / order.Executed));
            Put(fields, "RemainingQty", order.Pending.ToString());
            Put(fields, "ExchangeTradeDate", trade.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
            Put(fields, "ExchangeTradeTime", trade.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture));
            double[] p = Position(_trades.Where(t => PositionKey(t) == key));
            Put(fields, "M2MBuyQty", p[0].ToString(CultureInfo.InvariantCulture));
            Put(fields, "M2MBuyPrice", F(p[2]));
            Put(fields, "M2MSellQty", p[3].ToString(CultureInfo.InvariantCulture));
            Put(fields, "M2MSellPrice", F(p[5]));
            Put(fields, "M2MBuySellInd", p[6] > 0 ? "B" : p[6] < 0 ? "S" : "");
            Put(fields, "M2MOpenQty", Math.Abs(p[6]).ToString(CultureInfo.InvariantCulture));
            Put(fields, "M2MOpenPrice", F(p[6] > 0 ? p[2] : p[6] < 0 ? p[5] : 0));
            Put(fields, "BPL", F(p[7]));
            // the day's position of the same, from today's trades
            double[] d = Position(_trades.Where(t => PositionKey(t) == key && t.Time.Date == DateTime.Today));
            Put(fields, "DailyBuyQty", d[0].ToString(CultureInfo.InvariantCulture));
            Put(fields, "DailyBuyPrice", F(d[2]));
            Put(fields, "DailySellQty", d[3].ToString(CultureInfo.InvariantCulture));
            Put(fields, "DailySellPrice", F(d[5]));
            Put(fields, "DailyBuySellind", d[6] > 0 ? "B" : d[6] < 0 ? "S" : "");
            Put(fields, "DailyOpenQty", Math.Abs(d[6]).ToString(CultureInfo.InvariantCulture));
            Put(fields, "DailyOpenPrice", F(d[6] > 0 ? d[2] : d[6] < 0 ? d[5] : 0));
            Put(fields, "DailyBPL", F(d[7]));
            Record(order);
            return new Message { User = order.User, Type = "26", Fields = fields };
        }

        /// <summary>Buy quantity, value, average, sell quantity, value, average, net quantity, booked profit/loss</summary>
        private static double[] Position(IEnumerable<Trade> trades)
        {
            double bq = 0, bv = 0, sq = 0, sv = 0;
            foreach (Trade t in trades)
                if (t.Order.Side == "B") { bq += t.Quantity; bv += t.Quantity * t.Price; }
                else { sq += t.Quantity; sv += t.Quantity * t.Price; }
            double ba = bq > 0 ? bv / bq : 0, sa = sq > 0 ? sv / sq : 0;
            return new[] { bq, bv, ba, sq, sv, sa, bq - sq, Math.Min(bq, sq) * (sa - ba) };
        }

        /// <summary>What an order uses of its client's margin: its pending quantity at its price, and what it has bought</summary>
        private static double MarginUsed(Order o)
        {
            return o.Pending * o.Price + (o.Side == "B" ? o.Value : 0);
        }

        private static string PositionKey(Trade trade)
        {
            return PositionKey(trade, trade.Order["TradingAccount"], Client(trade.Order));
        }

        /// <summary>The position a trade makes under the product and client given</summary>
        private static string PositionKey(Trade trade, string product, string client)
        {
            return string.Join("|", client, product, trade.Order["Exchange"], trade.Order["Scrip"]).ToUpper();
        }

        /// <summary>A table the server holds, answered for the reports of its name</summary>
        public void Hold(DataTable table)
        {
            _held[table.TableName] = table;
        }

        /// <summary>
        /// A report of the user's own orders: every state of each (ClientActivity or OrderHistory), trades (TradeLog or Trade), positions
        /// (NetPosition, NetPositionToday), delivery obligations of the traded scrips (Obligation), VTD orders (VTDMIS), trades as delimited text
        /// (TradeLogHistory, between FromDate and ToDate), order instructions (FADealerOIBook, FATerminalOIBook), each state of one (OIHistory) or SIPs (SIPMASTER),
        /// trades modified from the trade book (TradeModifyLog, after the rows of a held table of that name), delivery intentions (DeliveryReport); holdings (Assets or DPHoldingReport)
        /// and margins (ClientMargin, ClientMarginAll) from the tables the server holds with what the user's trading has used of them; the dealer's
        /// clients (code, name and products): all of them (DealerClientMap) or those the client code asked for matches, % standing for any text (ActiveClient,
        /// none when the dealer has no such client); an exchange
        /// name asks for the held scrip master of that exchange; any other name for the held table of that name. Each is narrowed to the client
        /// asked for unless that is blank or ALL; the online backup of the orders (OnlineBackupOrder) or trades (OnlineBackupTrade)
        /// is the same, narrowed to the exchange asked for; the bhav copy (BhavCopyReport) of the exchange asked for; a name the server holds nothing for gets an empty table.
        /// The table carries the chunk and error properties the terminal reads.
        /// </summary>
        public object Report(Dictionary<string, string> request, string user, IEnumerable<string[]> clients)
        {
            string name = Server.Get(request, "ReportName"), clientCode = Server.Get(request, "ClientCode"), exchange = Server.Get(request, "Exchange");
            Func<string, bool> client = c => clientCode == "" || clientCode.ToUpper() == "ALL" || c.Equals(clientCode, StringComparison.OrdinalIgnoreCase);
            Func<Order, bool> wanted = o => o.User.Equals(user, StringComparison.OrdinalIgnoreCase) && client(Client(o))
                && (!name.ToUpper().StartsWith("ONLINEBACKUP") || o["Exchange"].Equals(exchange, StringComparison.OrdinalIgnoreCase));
            DataTable table = new DataTable(name);
            switch (name.ToUpper())
            {
                case "CLIENTACTIVITY":
                case "ORDERHISTORY":
                    table.TableName = "OrderHistory";
                    Columns(table, "OrderID BrokerTranID ExchangeOrderNumber FAOrderID ClientCode ClientName TradingAccount Exchange Group Scrip ScripCode ScripName Symbol "
                        + "SymbolScripID Series InstrumentName InstrumentType ExpiryDate StrikePrice OptionType BuySellIndicator Quantity TotalQuantity DisclosedQuantity "
                        + "PendingQuantity TotalExecutedQuantity Price TriggerPrice AvgPrice MarketOrder OrderTerms GoodTillDaysOrDates OrderType OrderCategory ProductType "
                        + "TradeType Status OrderStage Message ErrorCode AccRefCode ProClientId OrderPlacedBy OrderInitiator UserRemarks CPBrokerId AuctionNo ProtectionPer "
                        + "ContractSize SegmentAccount MarketSegment DeliveryFlag SPREADDesc Currency OrderDateTime LastModifiedTime ModifyUnderProcess CancelUnderProcess LotSize");
                    foreach (Tuple<Order, object[]> state in _states.Where(t => wanted(t.Item1)))
                        Row(table, state.Item2);
                    break;
                case "ONLINEBACKUPORDER":
                    Columns(table, "OrderID BrokerTranID ExchangeOrderNumber ClientCode TradingAccount Exchange Scrip BuySellIndicator Quantity TotalQuantity "
                        + "PendingQuantity TotalExecutedQuantity Price TriggerPrice AvgPrice MarketOrder Status OrderPlacedBy OrderDateTime LastModifiedTime");
                    foreach (Order o in _orders.Where(wanted))
                        Row(table, o.Id, o.Id, ExchangeOrderNo(o), Client(o), o["TradingAccount"], o["Exchange"], o["Scrip"], o.Side, o.Quantity, o.Quantity,
                            o.Pending, o.Executed, F(o.Price), F(o.TriggerPrice), F(o.Executed > 0 ? o.Value / o.Executed : 0), o.Market ? 1 : 0, o.Status, o.User,
                            o.Time.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture), o.Modified.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
                    break;
                case "TRADELOG":
                case "TRADE":
                case "ONLINEBACKUPTRADE":
                    if (!name.ToUpper().StartsWith("ONLINEBACKUP"))
                        table.TableName = "Trade";
                    Columns(table, "TradeLogId ExchangeTradeID ExchangeOrderNumber OrderID BrokerTranID Exchange Group BuySellIndicator Scrip ScripCode ScripName Symbol "
                        + "SymbolScripID Series InstrumentType InstrumentName ExpiryDate StrikePrice OptionType DFCScripCode Quantity Price Amount PQFactor ExchangeTradeDate "
                        + "ExchangeTradeTime ClientCode ClientName TradingAccount OrderPlacedBy Currency OrderType ProductType TradeType AccRefCode Remarks CPBrokerId OrderEntryTime");
                    foreach (Trade t in _trades.Where(t => wanted(t.Order)))
                        Row(table, "", t.Id, ExchangeOrderNo(t.Order), t.Order.Id, t.Order.Id, t.Order["Exchange"], t.Order["Group"], t.Order.Side, t.Order["Scrip"], "", "", "",
                            "", "", "", "", "", 0, "", "", t.Quantity, F(t.Price), F(t.Quantity * t.Price), 1, t.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture),
                            t.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture), Client(t.Order), "", t.Order["TradingAccount"], t.Order.User, t.Order["Currency"],
                            t.Order["OrderType"], t.Order["TradingAccount"], "", t.Order["AccRefCode"], t.Order["UserRemark"], "", t.Order.Time.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
                    break;
                case "BHAVCOPYREPORT":
                    // the exchange's day of each scrip it traded, from every user's trades (each once, by its buy side): first, highest, lowest and
                    // last price, quantity, value and trades
                    Columns(table, "Exchange Scrip Open High Low Close TotalTradedQuantity TotalTradedValue NumberOfTrades Date");
                    foreach (IGrouping<string, Trade> day in _trades.Where(t => t.Order.Side == "B" && t.Order["Exchange"].Equals(exchange, StringComparison.OrdinalIgnoreCase))
                        .GroupBy(t => t.Order["Scrip"].ToUpper()))
                        Row(table, exchange.ToUpper(), day.Key, F(day.First().Price), F(day.Max(t => t.Price)), F(day.Min(t => t.Price)), F(day.Last().Price),
                            day.Sum(t => t.Quantity), F(day.Sum(t => t.Quantity * t.Price)), day.Count(), DateTime.Today.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture));
                    break;
                case "NETPOSITION":
                case "NETPOSITIONTODAY":
                    // the position table's other columns go as the server sends what it does not hold: blank; the contract's token (UMC)
                    // and feed code (DFCScripCode: NSE's symbol and series, BSE's symbol, a contract's name) from its held scrip master
                    Columns(table, "ClientCode TradingAccount Exchange Scrip BuyQty BuyVal BuyAvg SellQty SellVal SellAvg NetQty OpenPosition OpenQuantity OpenPrice BPL LastTradedPrice "
                        + "NetPositionType ClientType Group ScripCode ScripName Symbol SymbolScripID Series UMC DFCScripCode ISINCode InstrumentName InstrumentType StrikePrice "
                        + "OptionType ContractSize ProductType TradeType MarketPrice M2M BEPrice BuyLot SellLot LastUpdatedDate LastUpdatedTime");
                    foreach (IGrouping<string, Trade> g in _trades.Where(t => wanted(t.Order)).GroupBy(PositionKey))
                    {
                        Order o = g.First().Order;
                        double[] p = Position(g);
                        Row(table, Client(o), o["TradingAccount"], o["Exchange"], o["Scrip"], p[0], F(p[1]), F(p[2]), p[3], F(p[4]), F(p[5]), p[6],
                            p[6] > 0 ? "B" : p[6] < 0 ? "S" : "", Math.Abs(p[6]), F(p[6] > 0 ? p[2] : p[6] < 0 ? p[5] : 0), F(p[7]), F(g.Last().Price),
                            name.ToUpper() == "NETPOSITION" ? "Settlement" : "Daily");
                        DataRow contract = Contract(o);
                        if (contract != null)
                        {
                            table.Rows[table.Rows.Count - 1]["UMC"] = Value(contract, "Token");
                            table.Rows[table.Rows.Count - 1]["DFCScripCode"] = o["Exchange"] == "NSE" ? Value(contract, "Symbol") + Value(contract, "Series")
                                : o["Exchange"] == "BSE" ? Value(contract, "Symbol") : Value(contract, "ContractName");
                        }
                    }
                    break;
                case "OBLIGATION":
                    // what each client is to deliver or receive of a scrip: the net of its trades, the pending orders that would add to it
                    Columns(table, "obligationId ClientCode ClientName Exchange Scrip ISINNo OpenQuantity PendingQuantity TradedQuantity AvailableQuantity MarketValue TradingAccount");
                    foreach (IGrouping<string, Order> g in _orders.Where(o => wanted(o) && (o.Executed > 0 || o.Pending > 0)).GroupBy(o => string.Join("|", Client(o), o["TradingAccount"], o["Exchange"], o["Scrip"]).ToUpper()))
                    {
                        Order o = g.First();
                        int traded = g.Sum(x => x.Side == "B" ? x.Executed : -x.Executed), pending = g.Sum(x => x.Side == "B" ? x.Pending : -x.Pending);
                        Trade last = _trades.LastOrDefault(t => Same(t.Order, o));
                        Row(table, "", Client(o), "", o["Exchange"], o["Scrip"], "", 0, pending, traded, traded, F(traded * (last == null ? 0 : last.Price)), o["TradingAccount"]);
                    }
                    break;
                case "VTDMIS":
                    Columns(table, "OrderId ClientCode TradingAccount Exchange Scrip BuySellIndicator Quantity Price TriggerPrice OrderStatus OrderTerms Validity OrderDateTime "
                        + "LastModifiedDateTime MarketOrder OrderPlacedBy");
                    foreach (Order o in _orders.Where(o => wanted(o) && o["OrderTerms"].ToUpper() == "VTD"))
                        Row(table, o.Id, Client(o), o["TradingAccount"], o["Exchange"], o["Scrip"], o.Side, o.Quantity, F(o.Price), F(o.TriggerPrice), o.Status, o["OrderTerms"],
                            o["TermValidity"], o.Time.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture), o.Modified.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture),
                            o.Market ? 1 : 0, o["OrderPlacedBy"] == "" ? o.User : o["OrderPlacedBy"]);
                    break;
                case "TRADELOGHISTORY":
                    // sent as delimited text (the request's DataFormat 1): the report name and its columns, then a row a trade
                    DateTime from, to;
                    bool dated = DateTime.TryParseExact(Server.Get(request, "FromDate"), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out from)
                        & DateTime.TryParseExact(Server.Get(request, "ToDate"), "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out to);
                    string scrip = Server.Get(request, "Scrip");
                    List<string> rows = new List<string> { "TradeLogHistory^Exchange^ExchangeTradeID^ExchangeOrderNumber^ClientCode^TradingAccount^Scrip^B/S^Quantity^Price^Amount^ExchangeTradeDate^ExchangeTradeTime^OrderPlacedBy" };
                    foreach (Trade t in _trades.Where(t => wanted(t.Order) && (!dated || (t.Time.Date >= from && t.Time.Date <= to))
                        && (exchange == "" || exchange.ToUpper() == "ALL" || exchange.Split(',').Contains(t.Order["Exchange"], StringComparer.OrdinalIgnoreCase)) && (scrip == "" || scrip.Equals(t.Order["Scrip"], StringComparison.OrdinalIgnoreCase))))
                        rows.Add(string.Join("^", t.Order["Exchange"], t.Id, ExchangeOrderNo(t.Order), Client(t.Order), t.Order["TradingAccount"], t.Order["Scrip"], t.Order.Side, t.Quantity,
                            F(t.Price), F(t.Quantity * t.Price), t.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), t.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture), t.Order.User));
                    return string.Join("#", rows);
                case "ASSETS":
                case "DPHOLDINGREPORT":
                    // the client's holdings, less what it has sold today or has on sale
                    table = Held("DPHoldingReport", client);
                    foreach (DataRow h in table.Rows)
                    {
                        Func<Order, bool> same = o => wanted(o) && Client(o).Equals(Convert.ToString(h["ClientCode"]), StringComparison.OrdinalIgnoreCase)
                            && new[] { Value(h, "NSECode"), Value(h, "BSECode") }.Contains(o["Scrip"], StringComparer.OrdinalIgnoreCase);
                        int sold = _orders.Where(o => same(o) && o.Side == "S").Sum(o => o.Executed), onSale = _orders.Where(o => same(o) && o.Side == "S").Sum(o => o.Pending);
                        int bought = _orders.Where(o => same(o) && o.Side == "B").Sum(o => o.Executed), total;
                        int.TryParse(Value(h, "TotalAssetQty"), out total);
                        Set(h, "SellTrade", sold);
                        Set(h, "SellPendingOrder", onSale);
                        Set(h, "TradedQty", bought - sold);
                        Set(h, "AvailableQty", total - sold - onSale);
                        Trade last = _trades.LastOrDefault(t => same(t.Order));
                        if (last != null)
                            Set(h, "LastTradedPrice", F(last.Price));
                    }
                    break;
                case "CLIENTMARGIN":
                case "CLIENTMARGINALL":
                    // the client's margin of each segment with what its open orders and today's buying use of it (ClientMarginAll: the user's own)
                    table = Held("ClientMargin", name.ToUpper() == "CLIENTMARGIN" ? client : c => c.Equals(user, StringComparison.OrdinalIgnoreCase));
                    table.TableName = name;
                    foreach (DataRow m in table.Rows)
                    {
                        Func<Order, bool> segment = o => wanted(o) && Client(o).Equals(Convert.ToString(m["ClientCode"]), StringComparison.OrdinalIgnoreCase)
                            && (Value(m, "SegmentAccount") == "" || Value(m, "SegmentAccount").Equals(o["TradingAccount"], StringComparison.OrdinalIgnoreCase));
                        double used = _orders.Where(segment).Sum(MarginUsed);
                        double bpl = _trades.Where(t => segment(t.Order)).GroupBy(PositionKey).Sum(g => Position(g)[7]);
                        Set(m, "CashUsed", F(used));
                        Set(m, "GrossUsedExposure", F(used));
                        Set(m, "NetUsedExposure", F(used));
                        Set(m, "BPL", F(bpl));
                    }
                    break;
                case "EXERCISEREPORT":
                    // the user's exercises (ExerciseReport), kept as they were accepted
                    Columns(table, "BrokerTranID LatestOrderID ExchangeOrderNo BrokerOrderDate BrokerOrderTime ClientCode TradingAccount OrderPlacedBy Exchange Scrip "
                        + "BuySellIndicator Quantity RemainingQty ExerciseType OrderType OrderStatus");
                    foreach (Order o in _orders.Where(o => wanted(o) && o["OrderType"].ToUpper() == "EXERCISE"))
                        Row(table, o.Id, o.Id, ExchangeOrderNo(o), o.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), o.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                            Client(o), o["TradingAccount"], o.User, o["Exchange"], o["Scrip"], o.Side, o.Quantity, o.Pending, o["ExerciseType"], o["OrderType"], o.Status);
                    break;
                case "DELIVERYREPORT":
                    // the user's delivery intentions, kept as they were accepted: one standing (ACCEPTED) is DELIVERED, as the terminal
                    // offers only such an intention for modification or cancellation
                    Columns(table, "BrokerTranID LatestOrderID ExchangeOrderNo BrokerOrderDate BrokerOrderTime ClientCode TradingAccount OrderPlacedBy Exchange Scrip Contract Quantity ExerciseType OrderStatus");
                    foreach (Order o in _orders.Where(o => wanted(o) && o["OrderType"].ToUpper() == "DELIVERY"))
                        Row(table, o.Id, o.Id, ExchangeOrderNo(o), o.Time.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture), o.Time.ToString("HH:mm:ss", CultureInfo.InvariantCulture),
                            Client(o), o["TradingAccount"], o.User, o["Exchange"], o["Scrip"], Master(o, "ContractName"), o.Quantity, "Delivery Intention", o.Status == "ACCEPTED" ? "DELIVERED" : o.Status);
                    break;
                case "FADEALEROIBOOK":
                case "FATERMINALOIBOOK":
                case "FADEALERPOOLAREA":
                    // the user's order instructions, in the dealer's OI book and pool (FADealerPoolArea) as in the terminal's; none is placed on the exchange yet (OrderID)
                    Columns(table, "FAOrderID OrderID ClientCode TradingAccount Exchange Scrip BuySellIndicator Quantity Price Status OIStatus");
                    foreach (Order o in _instructions.Where(wanted))
                        Row(table, o.Id, "", Client(o), o["TradingAccount"], o["Exchange"], o["Scrip"], o.Side, o.Quantity, F(o.Price), o.Status, o.Status);
                    break;
                case "OIHISTORY":
                    // every state of the user's order instruction whose FAOrderID is asked for (as the client code)
                    Columns(table, "FAOrderID ClientCode TradingAccount Exchange Scrip BuySellIndicator Quantity Price OIStatus DateTime");
                    foreach (Tuple<Order, object[]> state in _instructionStates.Where(t => t.Item1.User.Equals(user, StringComparison.OrdinalIgnoreCase) && t.Item1.Id.ToString() == clientCode))
                        Row(table, state.Item2);
                    break;
                case "SIPMASTER":
                    // the user's plans: the one whose code is asked for (ReportType, 0 for all) of the frequency asked for (FrequencyID, -1 for all)
                    Columns(table, "SIPCode SIPName SIPType ClientCode TradingAccount Amount Quantity WeightedPercent Frequency StartDate EndDate NextTriggerDate "
                        + "PrvTriggerDate IsActive Source CreatedBy CreatedOn ModifiedBy ModifiedOn");
                    string sipCode = Server.Get(request, "ReportType"), frequency = Server.Get(request, "FrequencyID");
                    foreach (Order s in _sips.Where(s => wanted(s) && (sipCode == "" || sipCode == "0" || sipCode == s.Id.ToString())
                        && (frequency == "" || frequency == "-1" || frequency == s["DisclosedQuantity"])))
                        Row(table, s.Id, s["AuctionNo"], s["OrderType"], Client(s), "", s["Price"], s["Quantity"], s["TriggerPrice"], s["DisclosedQuantity"],
                            s["CounterPartyBrokerId"], s["BuySellIndicator"], s["Warehouse"], s.Status == "STARTED" ? s.Modified.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) : "",
                            s.Status == "CANCELLED" ? 0 : 1, s["Source"], s.User,
                            s.Time.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture), s.User, s.Modified.ToString("dd/MM/yyyy HH:mm:ss", CultureInfo.InvariantCulture));
                    break;
                case "SIPTRANSACTION":
                    // the scrips of the user's plan whose code is asked for (ReportType), at their last traded prices
                    Columns(table, "SIPCode Exchange Scrip BuySellIndicator WeightedPercent LTP Quantity Value Priority");
                    foreach (Order s in _sips.Where(s => s.User.Equals(user, StringComparison.OrdinalIgnoreCase) && s.Id.ToString() == Server.Get(request, "ReportType")))
                    {
                        int priority = 0;
                        foreach (string[] planned in s["DeliveryTerms"].Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(e => e.Split(',')))
                        {
                            Trade last = _trades.LastOrDefault(t => Same(t.Order, new Order { Fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase) { { "Exchange", planned[0] }, { "Scrip", planned[1] } } }));
                            int quantity;
                            int.TryParse(planned[4], out quantity);
                            Row(table, s.Id, planned[0], planned[1], planned[2], planned[3], F(last == null ? 0 : last.Price), quantity, F(quantity * (last == null ? 0 : last.Price)), ++priority);
                        }
                    }
                    break;
                case "SIPDETAILS":
                    // the instalment orders of the user's plan whose code is asked for (ReportType, 0 for all): those placed in their order's state, those
                    // refused as REJECTED; the terminal stores only a reply named SIPDetails2 (as SIPDetailTable)
                    table.TableName = "SIPDetails2";
                    Columns(table, "SIPCode TranID ClientCode TradingAccount Exchange Scrip BuySellIndicator Quantity Price TriggerDate Status");
                    Func<Order, bool> plan = s => s.User.Equals(user, StringComparison.OrdinalIgnoreCase) && (Server.Get(request, "ReportType") == "0" || Server.Get(request, "ReportType") == s.Id.ToString());
                    foreach (Tuple<Order, Order> placed in _sipPlaced.Where(p => plan(p.Item1)))
                        Row(table, placed.Item1.Id, placed.Item2.Id, Client(placed.Item2), placed.Item2["TradingAccount"], placed.Item2["Exchange"], placed.Item2["Scrip"], placed.Item2.Side,
                            placed.Item2.Quantity, F(placed.Item2.Price), placed.Item2.Time.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture), placed.Item2.Status);
                    foreach (object[] refused in _sipRejected.Where(r => plan(r.Item1)).Select(r => r.Item2))
                        Row(table, new[] { refused[1], refused[0] }.Concat(refused.Skip(2).Take(8)).Concat(new object[] { "REJECTED" }).ToArray());
                    break;
                case "SIPREJECTEDREPORT":
                    // the instalment orders of the user's plans that were refused, with the reason
                    Columns(table, "TranID SIPCode ClientCode TradingAccount Exchange Scrip BuySellIndicator Quantity Price TriggerDate Reason");
                    foreach (Tuple<Order, object[]> rejected in _sipRejected.Where(r => wanted(r.Item1)))
                        Row(table, rejected.Item2);
                    break;
                case "TRADEMODIFYLOG":
                    // the rows of a held table of the name, then the trades modified from the trade book
                    table = Held(name, client);
                    if (table.Columns.Count == 0)
                        Columns(table, "ExchangeTradeID ExchangeOrderNo BrokerTranId Exchange Group Scrip BuySellIndicator Quantity Price ExchangeTradeDate ExchangeTradeTime "
                            + "ClientCode OldClientCode OriginalClientCode TradingAccount TradeType TradeModifyPlacedBy TradeModifyTime");
                    foreach (Tuple<Order, object[]> modified in _tradeModifications.Where(t => wanted(t.Item1)))
                        Row(table, modified.Item2);
                    break;
                case "DEALERCLIENTMAP":
                case "ACTIVECLIENT":
                    // the client's products (TAList) are the dealer's; its other columns are blank, the stand-in does not hold them; the terminal stamps an active client itself
                    Columns(table, "ClientID ClientName ClientCategory TAList DPIDList Custodianname ClientType" + (name.ToUpper() == "ACTIVECLIENT" ? "" : " TimeStamp"));
                    Regex asked = new Regex("^" + Regex.Escape(clientCode).Replace("%", ".*") + "$", RegexOptions.IgnoreCase);
                    foreach (string[] mapped in clients.Where(c => name.ToUpper() == "DEALERCLIENTMAP" || asked.IsMatch(c[0])))
                        Row(table, new object[] { mapped[0], mapped[1], "", mapped[2], "", "", "CLI", _started.ToString("dd-MM-yyyy HH:mm:ss", CultureInfo.InvariantCulture) }
                            .Take(table.Columns.Count).ToArray());
                    break;
                default:
                    // an exchange's scrip master (asked for by the exchange's name) or another held table
                    if (_held.ContainsKey(name + "ScripMaster"))
                        table = Held(name + "ScripMaster", c => true);
                    else if (_held.ContainsKey(name))
                        table = Held(name, client);
                    break;
            }
            // the whole report goes in one chunk, which is both the first and the last, without an error
            table.ExtendedProperties["ISFirstChunkData"] = true;
            table.ExtendedProperties["ISDownloadComplete"] = true;
            table.ExtendedProperties["ErrorCode"] = 0;
            table.ExtendedProperties["ErrorMessage"] = "";
            return table;
        }

        /// <summary>A copy of the held table's rows of the clients wanted (all rows of a table without a client column); its columns alone when none is held</summary>
        private DataTable Held(string name, Func<string, bool> client)
        {
            DataTable held;
            if (!_held.TryGetValue(name, out held))
                return new DataTable(name);
            string column = held.Columns.Contains("ClientCode") ? "ClientCode" : held.Columns.Contains("ClientID") ? "ClientID" : null;
            DataTable copy = held.Clone();
            foreach (DataRow row in held.Rows)
                if (column == null || client(Convert.ToString(row[column])))
                    copy.ImportRow(row);
            return copy;
        }

        private static string Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? Convert.ToString(row[column]).Trim() : "";
        }

        /// <summary>Sets a column of a held row, adding the column when the held table has none of that name</summary>
        private static void Set(DataRow row, string column, object value)
        {
            if (!row.Table.Columns.Contains(column))
                row.Table.Columns.Add(column);
            row[column] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        private static void Columns(DataTable table, string names)
        {
            foreach (string name in names.Split(' '))
                table.Columns.Add(name);
        }

        private static void Row(DataTable table, params object[] values)
        {
            table.Rows.Add(values.Select(v => (object)Convert.ToString(v, CultureInfo.InvariantCulture)).ToArray());
        }

        private static string Client(Order order)
        {
            return order["ClientCode"] == "" ? order.User : order["ClientCode"];
        }

        private static string ExchangeOrderNo(Order order)
        {
            return (1000000000000 + order.Id).ToString();
        }

        private static string F(double value)
        {
            return value.ToString("0.00", CultureInfo.InvariantCulture);
        }
    }
}
