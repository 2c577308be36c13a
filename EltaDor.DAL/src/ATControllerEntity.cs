/*
 * Holds the details of one auto-trigger order as ten string properties. Each property reads and
 * writes its own backing field directly, with no checks or conversion, so the object only carries
 * values between other code.
 */
namespace EltaDor.DAL
{
    /// <summary>
    /// Entity for AutoTrigger Controller
    /// </summary>
	public class ATControllerEntity
	{
        /// <summary>
        /// Every backing field starts as an empty string rather than null. A new instance therefore
        /// returns "" from each getter until that property is set, and callers can concatenate or
        /// compare without a null check.
        /// </summary>
        private string _exchange = "";
        private string _clientCode = "";
        private string _tradingAccount = "";
        private string _buySellIndicator = "";
        private string _orderType = "";
        private string _validity = "";
        /// <summary>
        /// Price and quantity are kept as text, like every other field. Nothing in this class
        /// parses, trims or range-checks them, so any numeric conversion and its failure handling
        /// is up to the code that reads them.
        /// </summary>
        private string _price = "";
        private string _quantity = "";
        private string _autoTrigger = "";
        private string _transactionType = "";

        /// <summary>
        /// Exchange
        /// </summary>
		public string Exchange
		{
			get { return _exchange; }
			set { _exchange = value; }
		}

        /// <summary>
        /// ClientCode
        /// </summary>
        public string ClientCode
		{
			get { return _clientCode; }
			set { _clientCode = value; }
		}

        /// <summary>
        /// TradingAccount
        /// </summary>
		public string TradingAccount
		{
			get { return _tradingAccount; }
			set { _tradingAccount = value; }
		}

        /// <summary>
        /// BuySellIndicator
        /// </summary>
		public string BuySellIndicator
		{
			get { return _buySellIndicator; }
			set { _buySellIndicator = value; }
		}

        /// <summary>
        /// OrderType
        /// </summary>
		public string OrderType
		{
			get { return _orderType; }
			set { _orderType = value; }
		}

        /// <summary>
        /// Validity
        /// </summary>
		public string Validity
		{
			get { return _validity; }
			set { _validity = value; }
		}

        /// <summary>
        /// Price
        /// </summary>
		public string Price
		{
			get { return _price; }
			set { _price = value; }
		}

        /// <summary>
        /// Quantity
        /// </summary>
		public string Quantity
		{
			get { return _quantity; }
			set { _quantity = value; }
		}

        /// <summary>
        /// AutoTrigger
        /// </summary>
		public string AutoTrigger
		{
			get { return _autoTrigger; }
			set { _autoTrigger = value; }
		}

        /// <summary>
        /// TransactionType
        /// </summary>
        public string TransactionType
		{
			get { return _transactionType; }
			set { _transactionType = value; }
		}
	}
}
