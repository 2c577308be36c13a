namespace EltaDor.UI.Forms.Base
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;

    using EltaDor.DAL;
    using EltaDor.Framework;
    using EltaDor.Framework.Views;
    using EltaDor.UI.Utility;

    /// <summary>
    /// Picks the market segments whose trades the trades ticker shows. On OK the dealer's trades
    /// in the checked segments become the trade table the ticker draws (and keeps drawing from
    /// on later trades), and SelectedSecurities holds them.
    /// </summary>
    public partial class SelectSegment : BaseForm
    {
        /// <summary>
        /// Segment captions by exchange code; a derivative segment's caption starts with the
        /// exchange and " D".
        /// </summary>
        private static readonly Dictionary<string, string> SegmentNames = new Dictionary<string, string>
        {
            { "NSE", "NSE Cash" }, { "FONSE", "NSE Derivatives" }, { "CDNSE", "NSE Currency" },
            { "BSE", "BSE Cash" }, { "FOBSE", "BSE Derivatives" }, { "CDBSE", "BSE Currency" },
            { "MCX", "MCX" }, { "NCDEX", "NCDEX" }, { "MCXSX", "MCXSX" }, { "COMNSE", "NSE Commodity" }
        };

        private readonly List<string> _exchanges = new List<string>();

        /// <summary>
        /// The exchange codes of the checked segments, separated by commas.
        /// </summary>
        public string _selectedSegment = string.Empty;

        public SelectSegment()
        {
            InitializeComponent();
            if (EltaDorApplication.DealerInfo != null && EltaDorApplication.DealerInfo.ExchangeList != null)
            {
                foreach (string exchange in EltaDorApplication.DealerInfo.ExchangeList)
                {
                    string caption;
                    if (SegmentNames.TryGetValue(exchange, out caption) && !_exchanges.Contains(exchange))
                    {
                        _exchanges.Add(exchange);
                        checkedListBoxSegment.Items.Add(caption);
                    }
                }
            }
        }

        /// <summary>
        /// The dealer's trades in the checked segments.
        /// </summary>
        public DataTable SelectedSecurities { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (checkedListBoxSegment.CheckedIndices.Count == 0)
            {
                CommonUtility.ShowMessage("Select at least one segment", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            List<string> exchanges = new List<string>();
            foreach (int index in checkedListBoxSegment.CheckedIndices)
            {
                exchanges.Add(_exchanges[index]);
            }
            _selectedSegment = string.Join(",", exchanges.ToArray());
            string filter = String.Format(" OrderPlacedBy='{0}' and Exchange in ('{1}')", (EltaDorApplication.DealerInfo.ClientCode ?? string.Empty).Replace("'", "''"), string.Join("','", exchanges.ToArray()));
            using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
            {
                SelectedSecurities = ordersBookDAL.GetTradeOrdersDetails("Trade", null, filter);
            }
            TickerView._tickerTrade = SelectedSecurities;
            TickerView._tickerTradeFilter = filter;
            DialogResult = DialogResult.OK;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }
    }
}
