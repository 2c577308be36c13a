/*
 * Declares types nested in the order-entry form: a record for one price bar, delegate signatures
 * whose parameters are mostly strings, and an enum naming instrument-selection fields.
 */
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Utility;
using EltaDor.UI.Utility.Constants;
using EltaDor.Utility;
using STOCKCHARTXLib;
using System;
using System.Windows.Forms;
using System.Data.SqlTypes;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Orders
{
	public partial class NEPSEOrderEntry : BaseForm, ISecurityToolbar, ICustomize, ITradeForm, IWorkspace
	{
		/// <summary>
		/// Holds one bar's date, its open, high, low and close as doubles, and its volume as an
		/// int.
		/// </summary>
		public struct BarData
		{
			public DateTime Date;

			public double OpenPrice;

			public double HighPrice;

			public double LowPrice;

			public double ClosePrice;

			public int Volume;
		}

		public delegate void delGetScripData(string exchange, string scrip);

		private delegate void delFillRunTimeData(string data, string duration, string scrip);

		private delegate void delSetChartLabelMsg(string msg, bool isVisible);

		private delegate void delMarginAnalysisDisplay(string sMessage);

		/// <summary>
		/// Quantity, price and trigger price arrive as strings, with a trailing flag named
		/// frmButtonClick.
		/// </summary>
		private delegate void delMarginAnalysis(string symbol, string ClientCode, string TradingAccount, string Exchange, string Qty, string price, string trigprice, bool frmButtonClick);

		/// <summary>
		/// Members take implicit values from zero in declaration order, so Exchange is 0 and
		/// OptionType is 9.
		/// </summary>
		private enum enumControlName
		{
			Exchange,
			InstrumentType,
			Code,
			InstrumentName,
			ISINNo,
			Symbol,
			Series,
			ExpiryDate,
			StrikePrice,
			OptionType
		}
	}
}
