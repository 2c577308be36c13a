/*
 * Keeps the latest market-status broadcast for each message and segment in a nested dictionary,
 * and exposes the status text of five exchange segments. BroadcastArrived routes packets by
 * category, and only MarketStatus packets are stored, through InterpreteMarketStatus. A view
 * registered with AddCategory is given the whole dictionary when it registers and again after
 * every stored update. Every access to the dictionary or the view reference takes
 * _marketStatusLock.
 */
using System;
using System.Collections.Generic;
using EltaDor.DataFeed;
using EltaDor.Framework.Views;
using EltaDor.Framework.Interfaces;

namespace EltaDor.Framework.Controllers
{
	public class BroadcastController
	{
		#region Private Fields
		object _marketStatusLock = new object();
		/// <summary>
		/// Outer key is the packet message, upper-cased and trimmed; inner key is the segment,
		/// normalised the same way; the array holds date-time, message number, raw message, raw
		/// segment and trimmed status, so index 4 is the status.
		/// </summary>
		Dictionary<string, Dictionary<string, string[]>> _marketStatusData = new Dictionary<string, Dictionary<string, string[]>>();
		IBaseView _marketStatusView;
		#endregion

		#region Public Properties
		/// <summary>
		/// Returns the NORMAL segment's status stored under MARKETSTATUS$NSE, or an empty string
		/// until such a packet arrives; the other four properties follow the same path with their
		/// own outer key.
		/// </summary>
		public string NseEquity
		{
			get
			{
				lock (_marketStatusLock)
				{
				if (_marketStatusData != null && _marketStatusData.ContainsKey("MARKETSTATUS$NSE"))
				{
					Dictionary<string, string[]> nseSegment = _marketStatusData["MARKETSTATUS$NSE"];
					if (nseSegment != null && nseSegment.ContainsKey("NORMAL"))
					{
						return nseSegment["NORMAL"][4].TrimEnd(new Char[] { '\x0019', '\x001A', '\0' });
					}
				}
				}
				return string.Empty;
			}
		}

		public string BseEquity
		{
			get
			{
				lock (_marketStatusLock)
				{
				if (_marketStatusData != null && _marketStatusData.ContainsKey("MARKETSTATUS$BSE"))
				{
					Dictionary<string, string[]> bseSegment = _marketStatusData["MARKETSTATUS$BSE"];
					if (bseSegment != null && bseSegment.ContainsKey("NORMAL"))
					{
						return bseSegment["NORMAL"][4].TrimEnd(new Char[] { '\x0019', '\x001A', '\0' });
					}
				}
				}
				return string.Empty;
			}
		}

		public string NCDEX
		{
			get
			{
				lock (_marketStatusLock)
				{
				if (_marketStatusData != null && _marketStatusData.ContainsKey("MARKETSTATUS$NCDEX"))
				{
					Dictionary<string, string[]> bseSegment = _marketStatusData["MARKETSTATUS$NCDEX"];
					if (bseSegment != null && bseSegment.ContainsKey("NORMAL"))
					{
						return bseSegment["NORMAL"][4].TrimEnd(new Char[] { '\x0019', '\x001A', '\0' });
					}
				}
				}
				return string.Empty;
			}
		}

		public string FONSE
		{
			get
			{
				lock (_marketStatusLock)
				{
				if (_marketStatusData != null && _marketStatusData.ContainsKey("MARKETSTATUS$FONSE"))
				{
					Dictionary<string, string[]> nseSegment = _marketStatusData["MARKETSTATUS$FONSE"];
					if (nseSegment != null && nseSegment.ContainsKey("NORMAL"))
					{
						return nseSegment["NORMAL"][4].TrimEnd(new Char[] { '\x0019', '\x001A', '\0' });
					}
				}
				}
				return string.Empty;
			}
		}

		public string MCX
		{
			get
			{
				lock (_marketStatusLock)
				{
				if (_marketStatusData != null && _marketStatusData.ContainsKey("MARKETSTATUS$MCX"))
				{
					Dictionary<string, string[]> nseSegment = _marketStatusData["MARKETSTATUS$MCX"];
					if (nseSegment != null && nseSegment.ContainsKey("NORMAL"))
					{
						return nseSegment["NORMAL"][4].TrimEnd(new Char[] { '\x0019', '\x001A', '\0' });
					}
				}
				}
				return string.Empty;
			}
		}
       

		#endregion

		#region Public Methods

		/// <summary>
		/// Only the market-status category is accepted, matched regardless of case, and other
		/// categories are ignored. The view is cast to VirtualGridDataView and handed the current
		/// dictionary at once, so it shows what has already arrived.
		/// </summary>
		public void AddCategory(IBaseView view, string category)
		{
			switch (category.ToUpper())
			{
				case "MARKETSTATUS":
					lock (_marketStatusLock)
					{
						_marketStatusView = view;
						((VirtualGridDataView)_marketStatusView).AddCompleted(_marketStatusData);
					}
					break;
				default:
					return;
			}
		}
		/// <summary>
		/// Drops whichever view is registered, not only the one passed; the category must be
		/// exactly MarketStatus because no case conversion is applied here.
		/// </summary>
		public void RemoveCategory(IBaseView view, string category)
		{
			switch (category)
			{
				case "MarketStatus":
					lock (_marketStatusLock)
					{
						_marketStatusView = null;
					}
					break;
				default:
					return;
			}
		}

		/// <summary>
		/// Only MarketStatus packets are stored; ExtendedProperties must hold the segment at index
		/// 0 and the status at index 1.
		/// </summary>
		public void BroadcastArrived(BroadcastPacket broadcastPacket)
		{
			
				switch (broadcastPacket.MessageCategory)
				{
					case "MarketStatus":
						InterpreteMarketStatus(broadcastPacket.DateTime, broadcastPacket.MessageNo, broadcastPacket.Message, broadcastPacket.ExtendedProperties[0],
						broadcastPacket.ExtendedProperties[1]);
						break;
					case "SessionChanged":
					case "IntradayCalls":
						break;

					default:
						break;
				}


		}
		#endregion

		#region Private Method
		/// <summary>
		/// Creates the inner dictionary the first time a message is seen, then overwrites that
		/// segment's entry, so only the latest packet is kept. For example, message
		/// MarketStatus$NSE, segment Normal and status Open followed by a NUL store the array
		/// ending in Open under MARKETSTATUS$NSE and NORMAL, and NseEquity then returns Open.
		/// </summary>
		private void InterpreteMarketStatus(string dateTime, string messageNo, string messageCategory, string marketSegement, string status)
		{

			lock (_marketStatusLock)
			{
				if (!_marketStatusData.ContainsKey(messageCategory.ToUpper().Trim()))
				{
					_marketStatusData[messageCategory.ToUpper().Trim()] = new Dictionary<string, string[]>();
				}
				Dictionary<string, string[]> _marketSegementData = _marketStatusData[messageCategory.ToUpper().Trim()];
				_marketSegementData[marketSegement.ToUpper().Trim()] = new string[] { dateTime, messageNo, messageCategory, marketSegement, status.TrimEnd(new Char[] { '\x0019', '\x001A', '\0' }) };
				// The view is notified while the lock is held, so RemoveCategory cannot clear it
				// mid-call.
				if (_marketStatusView != null)
				{
					((VirtualGridDataView)_marketStatusView).AddCompleted(_marketStatusData);
				}
			}
		}
		private void InterpreteSessionChanged(BroadcastPacket broadcastPacket, int messageDelimiter)
		{
		}
		private void InterpreteIntradayCalls(BroadcastPacket broadcastPacket, int messageDelimiter)
		{
		}

		private void InterpreteExchangeMessages(BroadcastPacket broadcastPacket, int messageDelimiter)
		{
			string displyaText = broadcastPacket.DateTime + " [" + broadcastPacket.MessageNo + "] " +
			 broadcastPacket.Message.Substring(messageDelimiter) + "\r\n";
		}

        #endregion
    }
	
}
