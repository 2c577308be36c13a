using System;
using System.Collections.Generic;
using EltaDor.Utility;
using EltaDor.DataFeed.Util;
using Tokenizer = EltaDor.DataFeed.Util.Tokenizer;
using EltaDor.Collections;

namespace EltaDor.DataFeed
{
	/// <summary>
	/// Implementation of broadcast packet.
	/// The format of broadcast packet is:
	///		2 bytes - packet lenth
	///		remainder - packet itself
	/// Packet itslef as such:
	///		Field Name		 Length	
	///		MachineID		   10
	///		Packet Type        2
	///		SequenceNo        10
	///		MessageNo         10
	///		Data Type          1
	///		Time              10
	///		Message          500
	///		Line Feed          1
	///	Total Length		  544
	/// The field corresponding to the sequence number MessageNo defines the three digit message number.
	/// Lets take for example 
	///              ||||||||||Dnnnccc
	/// fields              ^  ^   ^
	/// MessageNo     xxxxxxx2  23   4
	/// where D = I, P or O ( Index, Price, Other )
	///       nnn = Exchange
	///       ccc = Category
	/// For more information on the exchange and category detail refer to the broadcast foil.
	/// </summary>
	public class BroadcastPacket
	{
		#region Declaration For Feed Engine
		private string[] _broadCastData;	// This array contain the actual message. Each field has own purpose.
		private string _messageCategory;    // This variable contains the Category of the message
		private List<string> _extendedMessage;
		private DiagnosticInfo _diagnostic;
		#endregion

		#region Constructor
		public BroadcastPacket(DiagnosticInfo diag, int noOfFields)
		{
			this._diagnostic = diag;
			this._messageCategory = "";
			_broadCastData = new string[noOfFields];
		}
		#endregion

		#region Properties To access broadcast Data
		public string DateTime
		{
			get
			{
				return null;
			}
		}

		public string MessageNo
		{
			get
			{
				return this._broadCastData[0].Trim();
			}
		}

		public string MessageCategory
		{
			get
			{
				return this._messageCategory;
			}
		}

		public string Message
		{
			get
			{
				return this._broadCastData[3].Trim();
			}
		}

		public List<string> ExtendedProperties
		{
			get
			{
				return this._extendedMessage;
			}
		}

		#endregion

		#region Method for Optimization
		public string OptimizedString
		{
			get
			{
				string optimized = this._broadCastData[0] + " ";
				for (int i = 1; i < this._broadCastData.Length; i++)
				{
					optimized += this._broadCastData[i];
					if (i < this._broadCastData.Length - 1)
						optimized += "~";

				}

				optimized += "^";
				return optimized;
			}
		}
		#endregion

		#region Interpret Broadcast Start Here

		/// <summary>
		/// Fills this packet from the next token and returns the same instance. Field 0 is the text
		/// before the first space and the remaining fields are "~"-separated. If the packet has no
		/// space, Substring throws and the exception propagates.
		/// </summary>
		public BroadcastPacket InterpretBroadcast(Tokenizer token)
		{
			string sPacket = "";
			if (ConfigurationService.UseInvisionService)
			{
				string apiResult = token.ToString();
				string[] strarr = apiResult.Split('^');
				sPacket = strarr[2].ToString();
			}
			else
			{
				sPacket = token.NextToken().Trim();
			}
			string sMsgCategory = "";
			int index = -1;
			if (sPacket != null)
			{
				// "~F:" and "~O:" are rewritten to "-F:" and "-O:" so they stay inside one field
				// instead of splitting at "~".
				sPacket = sPacket.Replace("~F:", "-F:").Replace("~O:", "-O:");
				this._broadCastData[0] = sPacket.Substring(0, sPacket.IndexOf(" "));
				Tokenizer bToken = new Tokenizer(sPacket.Substring(sPacket.IndexOf(" ")), "~");
				try
				{
					int i = 1;
					while (bToken.HasMoreTokens())
					{
						// Field 1 keeps only its first 10 characters. If it is shorter than 10,
						// the slot stays null.
						if (i == 1)
						{

							string date = bToken.NextToken().Trim();
							if (date.Length >= 10)
								this._broadCastData[i] = date.Trim().Substring(0, 10);
						}
						else
							this._broadCastData[i] = bToken.NextToken().Trim();
						i++;
					}
				}
				catch { };

				// The category is the text of field 3 before the first "$". For example,
				// "NEWS$text" gives "NEWS". Without a "$", the category stays "".
				if (!string.IsNullOrEmpty(Convert.ToString(this._broadCastData[3])))
				{
					index = this._broadCastData[3].IndexOf("$");
				}
				if (index != -1)
				{
					sMsgCategory = this._broadCastData[3].Substring(0, index);
					this._messageCategory = sMsgCategory;

				}
				_diagnostic.BroadcastPacketRecvd();
			}

			try
			{
				// Extra lines are collected only after the packet delimiter token and stop at the
				// first entry that is not "^". The list stays null when there are no further
				// tokens.
				if (token.HasMoreTokens())
				{
					this._extendedMessage = new List<string>();

					sPacket = token.NextToken().Trim();
					int i = 0;
					if (sPacket.ToUpper().Equals(FeedReader.FeedReader.PACKETDELIMITER.ToUpper()) && token.HasMoreTokens())
					{
                        sPacket = token.NextToken().Trim();
					}
					else
						sPacket = "";
					while (sPacket != null && sPacket.Length > 0)
					{

						this._extendedMessage.Add(sPacket);
						i++;
						if (token.HasMoreTokens())
						{
							sPacket = token.NextToken().Trim();

							if (sPacket.ToUpper().Equals("^") && token.HasMoreTokens())
							{
								sPacket = token.NextToken().Trim();
								// Trailing character 26 is trimmed. Otherwise, if the
								// second-to-last character is 13, the last two characters are
								// dropped.
								if (sPacket.Length > 1 && sPacket.Substring(sPacket.Length - 1, 1).ToCharArray()[0] == (char)26)
									sPacket = sPacket.Substring(0, sPacket.Length - 1);
								else if (sPacket.Length > 2 && sPacket.Substring(sPacket.Length - 2, 1).ToCharArray()[0] == (char)13)
									sPacket = sPacket.Substring(0, sPacket.Length - 2);
							}
							else
								sPacket = "";

						}
						else
							sPacket = null;


					}

				}
			}
			catch (Exception excp)
			{
				string exception = excp.Message;
			}
			return this;
		}

		#endregion
	}
}
