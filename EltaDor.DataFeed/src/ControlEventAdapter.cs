/*
 * Implements IControlEventInterface with every handler as an empty method, UsedKeys returning null
 * and GetProxyData returning false, so each quote, depth, broadcast, news, status and error
 * notification given to it is simply discarded.
 */
namespace EltaDor.DataFeed
{
	public class ControlEventAdapter : IControlEventInterface
	{
		public string UsedKeys
		{
			// Callers get null rather than an empty string, so any use of this value needs a null
			// check.
			get { return null; }
		}

		#region IControlEventInterface Members

		public void OnError(string err)
		{
			
		}

		public void OnConnect(string reponse)
		{
			
		}

		public void OnHttpDataRequest(string url)
		{
			
		}

		public void OnHttpDataRequestComplete(string url)
		{
			
		}

		public void OnHttpDataRequestFailed(string url)
		{
			
		}

		public void OnSync(bool onOff)
		{
			
		}
		public bool GetProxyData()
		{
			// Answers false whatever state exists.
			return false;
		}

		public void StatusMessage(string message)
		{
			
		}

		public void ErrorMessage(string message)
		{
			
		}

		public void SetFSRunningStatus(bool status)
		{
			
		}

		public void OnQuoteArrived(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool futures, string sID, QuotePacket quotePacket)
		{
			
		}

		public void OnMdepthArrived(int sourceNumber, string exchange, string umc, string scripCode, string shortName, string longName, bool futures, string sID, int numberOfRecords, EltaDor.DataFeed.MDepthPacket marketDepthPacket)
		{
			
		}

		public void OnBroadcastArrived(BroadcastPacket b)
		{
			
		}

		public void OnNewsArrived(NewsPacket n)
		{
			
		}

		/// <summary>
		/// Orders, trade confirmations and update info arrive as BroadcastPacket, the same type
		/// OnBroadcastArrived takes, and are dropped here too.
		/// </summary>
		public void OnOrderArrived(BroadcastPacket oP)
		{
			
		}
		public void OnTradeConfirmArrived(BroadcastPacket tConfirm)
		{
			
		}
		public void OnUpdationInfoArrived(BroadcastPacket uInfo)
		{
			
		}
		public void OnBadPacketArrived()
		{
			
		}
		#endregion
	}

}
