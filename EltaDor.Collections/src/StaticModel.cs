/*
 * Assigns an integer array slot to each named field of several record layouts, grouped by a prefix
 * per layout and, in the FP_ groups, by packet kind and a per-exchange tag. The class has no
 * methods or other state. Callers read a field and use it as an index, so the writer and the
 * reader of an array must use the same group, or values land in the wrong slot. The same number
 * means different things in different groups: 4 is LTP in a bse quote but LTQ in a bse trade
 * packet. All fields are plain static ints rather than constants, so they are read at run time and
 * cannot be used as switch case labels.
 */
using System;

namespace EltaDor.Collections
{
	/// <summary>
	/// Holds numbers as fields - corresponding to the Array indexes in the FastPacket class
	/// </summary>
	public static class StaticModel
	{
		//Common Static Numbers
		public static int HP_LogTime = 1;
		/// <summary>
		/// Historical slots begin at 1, and no field in this group uses slot 0. From BidQty through
		/// PreviousClose each slot is exactly two above its QP_ counterpart, e.g. HP_LTP 8 versus
		/// QP_LTP 6. An array sized for this group needs at least 34 entries to cover slots 0 to
		/// 33.
		/// </summary>
		public static int HP_BidQty = 2;
		public static int HP_BidPrice = 3;
		public static int HP_OfferQty = 4;
		public static int HP_OfferPrice = 5;
		public static int HP_TotalBuyQty = 6;
		public static int HP_TotalSellQty = 7;
		public static int HP_LTP = 8;
		public static int HP_LTQ = 9;
		public static int HP_TTQ = 10;
		public static int HP_TTV = 11;
		public static int HP_LastTradeTime = 12;
		public static int HP_PercentChange = 13;
		public static int HP_WeightedAverage = 14;
		public static int HP_OpenInterest = 15;
		public static int HP_ChangeInOI = 16;
		public static int HP_DayHighOI = 17;
		public static int HP_DayLowOI = 18;
		public static int HP_Open = 19;
		public static int HP_High = 20;
		public static int HP_Low = 21;
		public static int HP_Close = 22;
		public static int HP_UpperCKTLimit = 23;
		public static int HP_LowerCKTLimit = 24;
		public static int HP_52WeeksHigh = 25;
		public static int HP_52WeeksLow = 26;
		public static int HP_RefPrice = 27;
		public static int HP_MarketCapitalization = 28;
		public static int HP_PreviousOpen = 29;
		public static int HP_PreviousHigh = 30;
		public static int HP_PreviousLow = 31;
		public static int HP_PreviousClose = 32;
		public static int HP_TodayClose = 33;

       
		/// <summary>
		/// Quote slots start at 0 and run without gaps to 35, so a backing array needs 36 entries.
		/// UnderlyingPrice, TentativePrice, NetChange and Trend (31 to 34) have no HP_ counterpart.
		/// That is why QP_TodayClose is 35 while HP_TodayClose is 33, and why the two-slot offset
		/// stops after PreviousClose.
		/// </summary>
		public static int QP_BidQty = 0;
		public static int QP_BidPrice = 1;
		public static int QP_OfferQty = 2;
		public static int QP_OfferPrice = 3;
		public static int QP_TotalBuyQty = 4;
		public static int QP_TotalSellQty = 5;
		public static int QP_LTP = 6;
		public static int QP_LTQ = 7;
		public static int QP_TTQ = 8;
		public static int QP_TTV = 9;
		public static int QP_LastTradeTime = 10;
		public static int QP_PercentChange = 11;
		public static int QP_WeightedAverage = 12;
		public static int QP_OpenInterest = 13;
		public static int QP_ChangeInOI = 14;
		public static int QP_DayHighOI = 15;
		public static int QP_DayLowOI = 16;
		public static int QP_Open = 17;
		public static int QP_High = 18;
		public static int QP_Low = 19;
		public static int QP_Close = 20;
		public static int QP_UpperCKTLimit = 21;
		public static int QP_LowerCKTLimit = 22;
		public static int QP_52WeeksHigh = 23;
		public static int QP_52WeeksLow = 24;
		public static int QP_RefPrice = 25;
		public static int QP_MarketCapitalization = 26;
		public static int QP_PreviousOpen = 27;
		public static int QP_PreviousHigh = 28;
		public static int QP_PreviousLow = 29;
		public static int QP_PreviousClose = 30;
		public static int QP_UnderlyingPrice = 31;
		public static int QP_TentativePrice = 32;
		public static int QP_NetChange = 33;
		public static int QP_Trend = 34;
		public static int QP_TodayClose = 35;

        /// <summary>
        /// Market depth static numbers
        /// </summary>
		public static int MD_BuyNoOfOrders = 0;
		/// <summary>
		/// Six slots, 0 to 5. The sell side repeats the buy side in reverse order, so BestBuyRate
		/// (2) and BestSellRate (3) sit side by side in the middle, with the order counts at the
		/// two ends.
		/// </summary>
		public static int MD_BestBuyQty = 1;
		public static int MD_BestBuyRate = 2;
		public static int MD_BestSellRate = 3;
		public static int MD_BestSellQty = 4;
		public static int MD_SellNoOfOrders = 5;

		// Header Static Numbers
		public static int FP_Hd_PacketType = 0;
		/// <summary>
		/// Header slots occupy 0 to 3. Each FP_ packet group further down starts at 4, the first
		/// slot after these, so a header and a packet body can share one array without overlapping.
		/// </summary>
		public static int FP_Hd_TemplateId = 1;
		public static int FP_Hd_Ticker = 2;
		public static int FP_Hd_LogTime = 3;
		
		//Auction Static Numbers
		public static int AU_AuctionNumber = 0;
		/// <summary>
		/// Auction slots run 0 to 23, which is 24 entries. Their order differs from both the HP_AU_
		/// and FP_AU_NSE_ layouts: InitiatorType is 8 here, 4 in HP_AU_ and 6 in FP_AU_NSE_.
		/// Converting between these arrays therefore needs a field-by-field mapping, not a fixed
		/// offset.
		/// </summary>
		public static int AU_AuctionStatus = 1;
		public static int AU_TotalBuyQty = 2;
		public static int AU_BestBuyPrice = 3;
		public static int AU_TotalSellQty = 4;
		public static int AU_BestSellPrice = 5;
		public static int AU_AuctionPrice = 6;
		public static int AU_AuctionQty = 7;
		public static int AU_InitiatorType = 8;
		public static int AU_SettlementPeriod = 9;
		public static int AU_CutOffRate = 10;
		public static int AU_NoticeNumber = 11;
		public static int AU_FloorPrice = 12;
		public static int AU_LTP = 13;
		public static int AU_LTQ = 14;
		public static int AU_LastTradeTime = 15;
		public static int AU_TTQ = 16;
		public static int AU_WeightedAverage = 17;
		public static int AU_BidQty = 18;
		public static int AU_OfferQty = 19;
		public static int AU_HIGH = 20;
		public static int AU_LOW = 21;
		public static int AU_OPEN = 22;
		public static int AU_CLOSE = 23;

		//Auction Historical Static Numbers
		public static int HP_AU_LogTime = 1;
		/// <summary>
		/// Like the other historical groups, this one starts at 1 with LogTime and tops out at 25.
		/// Compared with AU_, AuctionNumber and AuctionStatus sit 2 higher. TotalBuyQty through
		/// AuctionQty sit 3 higher, because InitiatorType comes ahead of them at 4.
		/// SettlementPeriod through CLOSE are back to 2 higher, e.g. CLOSE 25 versus 23.
		/// </summary>
		public static int HP_AU_AuctionNumber = 2;
		public static int HP_AU_AuctionStatus = 3;
		public static int HP_AU_InitiatorType = 4;
		public static int HP_AU_TotalBuyQty = 5;
		public static int HP_AU_BestBuyPrice = 6;
		public static int HP_AU_TotalSellQty = 7;
		public static int HP_AU_BestSellPrice = 8;
		public static int HP_AU_AuctionPrice = 9;
		public static int HP_AU_AuctionQty = 10;
		public static int HP_AU_SettlementPeriod = 11;
		public static int HP_AU_CutOffRate = 12;
		public static int HP_AU_NoticeNumber = 13;
		public static int HP_AU_FloorPrice = 14;
		public static int HP_AU_LTP = 15;
		public static int HP_AU_LTQ = 16;
		public static int HP_AU_LastTradeTime = 17;
		public static int HP_AU_TTQ = 18;
		public static int HP_AU_WeightedAverage = 19;
		public static int HP_AU_BidQty = 20;
		public static int HP_AU_OfferQty = 21;
		public static int HP_AU_HIGH = 22;
		public static int HP_AU_LOW = 23;
		public static int HP_AU_OPEN = 24;
		public static int HP_AU_CLOSE = 25;

		//Offer For Sale Static Numbers
		public static int OFS_TotalBuyQty = 0;
		/// <summary>
		/// Offer-for-sale slots run 0 to 16, which is 17 entries. The group uses a subset of the
		/// auction field names but has no AuctionNumber, AuctionStatus, TotalSellQty,
		/// BestSellPrice, AuctionPrice, AuctionQty or BidQty. Its numbering matches no AU_ slot,
		/// e.g. LTP is 7 here and 13 in AU_.
		/// </summary>
		public static int OFS_BestBuyPrice = 1;
		public static int OFS_InitiatorType = 2;
		public static int OFS_SettlementPeriod = 3;
		public static int OFS_CutOffRate = 4;
		public static int OFS_NoticeNumber = 5;
		public static int OFS_FloorPrice = 6;
		public static int OFS_LTP = 7;
		public static int OFS_LTQ = 8;
		public static int OFS_LastTradeTime = 9;
		public static int OFS_TTQ = 10;
		public static int OFS_WeightedAverage = 11;
		public static int OFS_OfferQty = 12;
		public static int OFS_HIGH = 13;
		public static int OFS_LOW = 14;
		public static int OFS_OPEN = 15;
		public static int OFS_CLOSE = 16;

		//Offer For Sale Historical Static Numbers
		public static int HP_OFS_LogTime = 1;
		/// <summary>
		/// Historical offer-for-sale slots run 1 to 18. InitiatorType comes before TotalBuyQty here
		/// (2 then 3) but after it in OFS_ (2 versus 0). From SettlementPeriod to CLOSE each slot
		/// is exactly 2 above its OFS_ counterpart, e.g. LTP 9 versus 7.
		/// </summary>
		public static int HP_OFS_InitiatorType = 2;
		public static int HP_OFS_TotalBuyQty = 3;
		public static int HP_OFS_BestBuyPrice = 4;
		public static int HP_OFS_SettlementPeriod = 5;
		public static int HP_OFS_CutOffRate = 6;
		public static int HP_OFS_NoticeNumber = 7;
		public static int HP_OFS_FloorPrice = 8;
		public static int HP_OFS_LTP = 9;
		public static int HP_OFS_LTQ = 10;
		public static int HP_OFS_LastTradeTime = 11;
		public static int HP_OFS_TTQ = 12;
		public static int HP_OFS_WeightedAverage = 13;
		public static int HP_OFS_OfferQty = 14;
		public static int HP_OFS_HIGH = 15;
		public static int HP_OFS_LOW = 16;
		public static int HP_OFS_OPEN = 17;
		public static int HP_OFS_CLOSE = 18;

		
		
		// Start i.e. new Index Numbers with FP_ for fast packet
		
		//--Begin Quote Packet Indexes
		public static int FP_QP_bse_LTP = 4;
		/// <summary>
		/// The bse quote body runs without gaps from LTP at 4 to Close at 18, so an array holding
		/// header and body needs 19 entries. Slots 4 to 18 hold the same field in every FP_QP_
		/// group below except ofsnse. The groups differ only in what follows slot 18.
		/// </summary>
		public static int FP_QP_bse_LTQ = 5;
		public static int FP_QP_bse_LastTradeTime = 6;
		public static int FP_QP_bse_TTQ = 7;
		public static int FP_QP_bse_WeightedAverage = 8;
		public static int FP_QP_bse_BidPrice = 9;
		public static int FP_QP_bse_OfferPrice = 10;
		public static int FP_QP_bse_BidQty = 11;
		public static int FP_QP_bse_OfferQty = 12;
		public static int FP_QP_bse_TotalBuyQty = 13;
		public static int FP_QP_bse_TotalSellQty = 14;
		public static int FP_QP_bse_High = 15;
		public static int FP_QP_bse_Low = 16;
		public static int FP_QP_bse_Open = 17;
		public static int FP_QP_bse_Close = 18;

		/// <summary>
		/// fobse extends the common quote layout with OpenInterest at 19 and ChangeInOI at 20, so
		/// its array needs 21 entries.
		/// </summary>
		public static int FP_QP_fobse_LTP = 4;
		public static int FP_QP_fobse_LTQ = 5;
		public static int FP_QP_fobse_LastTradeTime = 6;
		public static int FP_QP_fobse_TTQ = 7;
		public static int FP_QP_fobse_WeightedAverage = 8;
		public static int FP_QP_fobse_BidPrice = 9;
		public static int FP_QP_fobse_OfferPrice = 10;
		public static int FP_QP_fobse_BidQty = 11;
		public static int FP_QP_fobse_OfferQty = 12;
		public static int FP_QP_fobse_TotalBuyQty = 13;
		public static int FP_QP_fobse_TotalSellQty = 14;
		public static int FP_QP_fobse_High = 15;
		public static int FP_QP_fobse_Low = 16;
		public static int FP_QP_fobse_Open = 17;
		public static int FP_QP_fobse_Close = 18;
		public static int FP_QP_fobse_OpenInterest = 19;
		public static int FP_QP_fobse_ChangeInOI = 20;
		
		/// <summary>
		/// nse uses exactly the bse quote layout, slots 4 to 18, with nothing after Close.
		/// </summary>
		public static int FP_QP_nse_LTP = 4;
		public static int FP_QP_nse_LTQ = 5;
		public static int FP_QP_nse_LastTradeTime = 6;
		public static int FP_QP_nse_TTQ = 7;
		public static int FP_QP_nse_WeightedAverage = 8;
		public static int FP_QP_nse_BidPrice = 9;
		public static int FP_QP_nse_OfferPrice = 10;
		public static int FP_QP_nse_BidQty = 11;
		public static int FP_QP_nse_OfferQty = 12;
		public static int FP_QP_nse_TotalBuyQty = 13;
		public static int FP_QP_nse_TotalSellQty = 14;
		public static int FP_QP_nse_High = 15;
		public static int FP_QP_nse_Low = 16;
		public static int FP_QP_nse_Open = 17;
		public static int FP_QP_nse_Close = 18;
		
		/// <summary>
		/// fonse adds four fields after Close: OpenInterest 19, ChangeInOI 20, DayHighOI 21 and
		/// DayLowOI 22. That makes it the longest FP_QP_ layout, at 23 entries including the
		/// header.
		/// </summary>
		public static int FP_QP_fonse_LTP = 4;
		public static int FP_QP_fonse_LTQ = 5;
		public static int FP_QP_fonse_LastTradeTime = 6;
		public static int FP_QP_fonse_TTQ = 7;
		public static int FP_QP_fonse_WeightedAverage = 8;
        public static int FP_QP_fonse_BidPrice = 9;
        public static int FP_QP_fonse_OfferPrice = 10;
        public static int FP_QP_fonse_BidQty = 11;
        public static int FP_QP_fonse_OfferQty = 12;
        public static int FP_QP_fonse_TotalBuyQty = 13;
        public static int FP_QP_fonse_TotalSellQty = 14;
        public static int FP_QP_fonse_High = 15;
        public static int FP_QP_fonse_Low = 16;
        public static int FP_QP_fonse_Open = 17;
        public static int FP_QP_fonse_Close = 18;
        public static int FP_QP_fonse_OpenInterest = 19;
        public static int FP_QP_fonse_ChangeInOI = 20;
		public static int FP_QP_fonse_DayHighOI = 21;
		public static int FP_QP_fonse_DayLowOI = 22;

        /// <summary>
        /// cdnse has OpenInterest at 19 but no ChangeInOI, so DayHighOI is 20 and DayLowOI is 21,
        /// one slot lower than in fonse. Reading a cdnse array with FP_QP_fonse_DayHighOI (21)
        /// returns the day low instead.
        /// </summary>
        public static int FP_QP_cdnse_LTP = 4;
        public static int FP_QP_cdnse_LTQ = 5;
        public static int FP_QP_cdnse_LastTradeTime = 6;
        public static int FP_QP_cdnse_TTQ = 7;
        public static int FP_QP_cdnse_WeightedAverage = 8;
        public static int FP_QP_cdnse_BidPrice = 9;
        public static int FP_QP_cdnse_OfferPrice = 10;
        public static int FP_QP_cdnse_BidQty = 11;
        public static int FP_QP_cdnse_OfferQty = 12;
        public static int FP_QP_cdnse_TotalBuyQty = 13;
        public static int FP_QP_cdnse_TotalSellQty = 14;
        public static int FP_QP_cdnse_High = 15;
        public static int FP_QP_cdnse_Low = 16;
        public static int FP_QP_cdnse_Open = 17;
        public static int FP_QP_cdnse_Close = 18;
        public static int FP_QP_cdnse_OpenInterest = 19;
		public static int FP_QP_cdnse_DayHighOI = 20;
		public static int FP_QP_cdnse_DayLowOI = 21;
		
		/// <summary>
		/// mcx, comnse, combse, ncdex and mcxsx all share one shape. Each has the common slots 4 to
		/// 18 plus OpenInterest at 19, with no ChangeInOI or day open-interest range.
		/// </summary>
		public static int FP_QP_mcx_LTP = 4;
		public static int FP_QP_mcx_LTQ = 5;
		public static int FP_QP_mcx_LastTradeTime = 6;
		public static int FP_QP_mcx_TTQ = 7;
		public static int FP_QP_mcx_WeightedAverage = 8;
		public static int FP_QP_mcx_BidPrice = 9;
		public static int FP_QP_mcx_OfferPrice = 10;
		public static int FP_QP_mcx_BidQty = 11;
		public static int FP_QP_mcx_OfferQty = 12;
		public static int FP_QP_mcx_TotalBuyQty = 13;
		public static int FP_QP_mcx_TotalSellQty = 14;
		public static int FP_QP_mcx_High = 15;
		public static int FP_QP_mcx_Low = 16;
		public static int FP_QP_mcx_Open = 17;
		public static int FP_QP_mcx_Close = 18;
		public static int FP_QP_mcx_OpenInterest = 19;
		
		
		public static int FP_QP_comnse_LTP = 4;
		public static int FP_QP_comnse_LTQ = 5;
		public static int FP_QP_comnse_LastTradeTime = 6;
		public static int FP_QP_comnse_TTQ = 7;
		public static int FP_QP_comnse_WeightedAverage = 8;
        public static int FP_QP_comnse_BidPrice = 9;
        public static int FP_QP_comnse_OfferPrice = 10;
        public static int FP_QP_comnse_BidQty = 11;
        public static int FP_QP_comnse_OfferQty = 12;
        public static int FP_QP_comnse_TotalBuyQty = 13;
        public static int FP_QP_comnse_TotalSellQty = 14;
        public static int FP_QP_comnse_High = 15;
        public static int FP_QP_comnse_Low = 16;
        public static int FP_QP_comnse_Open = 17;
        public static int FP_QP_comnse_Close = 18;
        public static int FP_QP_comnse_OpenInterest = 19;
		
		public static int FP_QP_combse_LTP = 4;
		public static int FP_QP_combse_LTQ = 5;
		public static int FP_QP_combse_LastTradeTime = 6;
		public static int FP_QP_combse_TTQ = 7;
		public static int FP_QP_combse_WeightedAverage = 8;
		public static int FP_QP_combse_BidPrice = 9;
		public static int FP_QP_combse_OfferPrice = 10;
		public static int FP_QP_combse_BidQty = 11;
		public static int FP_QP_combse_OfferQty = 12;
		public static int FP_QP_combse_TotalBuyQty = 13;
		public static int FP_QP_combse_TotalSellQty = 14;
		public static int FP_QP_combse_High = 15;
		public static int FP_QP_combse_Low = 16;
		public static int FP_QP_combse_Open = 17;
		public static int FP_QP_combse_Close = 18;
		public static int FP_QP_combse_OpenInterest = 19;
		
		public static int FP_QP_ncdex_LTP = 4;
		public static int FP_QP_ncdex_LTQ = 5;
		public static int FP_QP_ncdex_LastTradeTime = 6;
		public static int FP_QP_ncdex_TTQ = 7;
		public static int FP_QP_ncdex_WeightedAverage = 8;
		public static int FP_QP_ncdex_BidPrice = 9;
		public static int FP_QP_ncdex_OfferPrice = 10;
		public static int FP_QP_ncdex_BidQty = 11;
        public static int FP_QP_ncdex_OfferQty = 12;
        public static int FP_QP_ncdex_TotalBuyQty = 13;
        public static int FP_QP_ncdex_TotalSellQty = 14;
        public static int FP_QP_ncdex_High = 15;
        public static int FP_QP_ncdex_Low = 16;
        public static int FP_QP_ncdex_Open = 17;
        public static int FP_QP_ncdex_Close = 18;
        public static int FP_QP_ncdex_OpenInterest = 19;
		
		public static int FP_QP_mcxsx_LTP = 4;
		public static int FP_QP_mcxsx_LTQ = 5;
		public static int FP_QP_mcxsx_LastTradeTime = 6;
		public static int FP_QP_mcxsx_TTQ = 7;
		public static int FP_QP_mcxsx_WeightedAverage = 8;
		public static int FP_QP_mcxsx_BidPrice = 9;
		public static int FP_QP_mcxsx_OfferPrice = 10;
		public static int FP_QP_mcxsx_BidQty = 11;
		public static int FP_QP_mcxsx_OfferQty = 12;
		public static int FP_QP_mcxsx_TotalBuyQty = 13;
		public static int FP_QP_mcxsx_TotalSellQty = 14;
		public static int FP_QP_mcxsx_High = 15;
		public static int FP_QP_mcxsx_Low = 16;
		public static int FP_QP_mcxsx_Open = 17;
		public static int FP_QP_mcxsx_Close = 18;
		public static int FP_QP_mcxsx_OpenInterest = 19;

        /// <summary>
        /// cdbse quotes match fobse exactly, ending with OpenInterest 19 and ChangeInOI 20.
        /// </summary>
        public static int FP_QP_cdbse_LTP = 4;
        public static int FP_QP_cdbse_LTQ = 5;
        public static int FP_QP_cdbse_LastTradeTime = 6;
        public static int FP_QP_cdbse_TTQ = 7;
        public static int FP_QP_cdbse_WeightedAverage = 8;
        public static int FP_QP_cdbse_BidPrice = 9;
        public static int FP_QP_cdbse_OfferPrice = 10;
        public static int FP_QP_cdbse_BidQty = 11;
        public static int FP_QP_cdbse_OfferQty = 12;
        public static int FP_QP_cdbse_TotalBuyQty = 13;
        public static int FP_QP_cdbse_TotalSellQty = 14;
        public static int FP_QP_cdbse_High = 15;
        public static int FP_QP_cdbse_Low = 16;
        public static int FP_QP_cdbse_Open = 17;
        public static int FP_QP_cdbse_Close = 18;
        public static int FP_QP_cdbse_OpenInterest = 19;
        public static int FP_QP_cdbse_ChangeInOI = 20;
	
		// --End Quote Packet Indexes

		// --Start Trade Packet Indexes
		public static int FP_TL_bse_LTQ = 4;
		/// <summary>
		/// Trade packets swap the first two fields compared with quotes: LTQ is 4 and LTP is 5,
		/// while every FP_QP_ group that has LTP puts it at 4. A quote constant used on a trade
		/// array therefore reads quantity as price. The bse layout then pairs each price with its
		/// quantity (BidPrice 6, BidQty 7, OfferPrice 8, OfferQty 9), whereas quotes list both
		/// prices first.
		/// </summary>
		public static int FP_TL_bse_LTP = 5;
		public static int FP_TL_bse_BidPrice = 6;
		public static int FP_TL_bse_BidQty = 7;
		public static int FP_TL_bse_OfferPrice = 8;
		public static int FP_TL_bse_OfferQty = 9;
		
		/// <summary>
		/// The fobse and cdbse TL groups below are identical to bse, slots 4 to 9.
		/// </summary>
		public static int FP_TL_fobse_LTQ = 4;
		public static int FP_TL_fobse_LTP = 5;
		public static int FP_TL_fobse_BidPrice = 6;
		public static int FP_TL_fobse_BidQty = 7;
		public static int FP_TL_fobse_OfferPrice = 8;
		public static int FP_TL_fobse_OfferQty = 9;

        public static int FP_TL_cdbse_LTQ = 4;
        public static int FP_TL_cdbse_LTP = 5;
        public static int FP_TL_cdbse_BidPrice = 6;
        public static int FP_TL_cdbse_BidQty = 7;
        public static int FP_TL_cdbse_OfferPrice = 8;
        public static int FP_TL_cdbse_OfferQty = 9;

		/// <summary>
		/// TT groups share the LTQ 4, LTP 5 start of the TL groups but follow it with open-interest
		/// fields instead of bid and offer: OpenInterest 6, ChangeInOI 7, DayHighOI 8, DayLowOI 9.
		/// fobse, fonse, mcx, comnse, combse, ncdex and cdbse all use this shape.
		/// </summary>
		public static int FP_TT_fobse_LTQ = 4;
		public static int FP_TT_fobse_LTP = 5;
		public static int FP_TT_fobse_OpenInterest = 6;
		public static int FP_TT_fobse_ChangeInOI = 7;
		public static int FP_TT_fobse_DayHighOI = 8;
		public static int FP_TT_fobse_DayLowOI = 9;
		
		/// <summary>
		/// The nse TT layout holds only LTQ and LTP, so its body ends at slot 5.
		/// </summary>
		public static int FP_TT_nse_LTQ = 4;
		public static int FP_TT_nse_LTP = 5;
		
		public static int FP_TT_fonse_LTQ = 4;
		public static int FP_TT_fonse_LTP = 5;
		public static int FP_TT_fonse_OpenInterest = 6;
		public static int FP_TT_fonse_ChangeInOI = 7;
		public static int FP_TT_fonse_DayHighOI = 8;
		public static int FP_TT_fonse_DayLowOI = 9;

		/// <summary>
		/// cdnse again has no ChangeInOI, as in its quote layout, so DayHighOI is 7 and DayLowOI is
		/// 8. Both are one below the other TT groups.
		/// </summary>
		public static int FP_TT_cdnse_LTQ = 4;
		public static int FP_TT_cdnse_LTP = 5;
		public static int FP_TT_cdnse_OpenInterest = 6;
		public static int FP_TT_cdnse_DayHighOI = 7;
		public static int FP_TT_cdnse_DayLowOI = 8;
		
		public static int FP_TT_mcx_LTQ = 4;
		public static int FP_TT_mcx_LTP = 5;
		public static int FP_TT_mcx_OpenInterest = 6;
		public static int FP_TT_mcx_ChangeInOI = 7;
		public static int FP_TT_mcx_DayHighOI = 8;
		public static int FP_TT_mcx_DayLowOI = 9;

		public static int FP_TT_comnse_LTQ = 4;
		public static int FP_TT_comnse_LTP = 5;
		public static int FP_TT_comnse_OpenInterest = 6;
		public static int FP_TT_comnse_ChangeInOI = 7;
		public static int FP_TT_comnse_DayHighOI = 8;
		public static int FP_TT_comnse_DayLowOI = 9;
		
		public static int FP_TT_combse_LTQ = 4;
		public static int FP_TT_combse_LTP = 5;
		public static int FP_TT_combse_OpenInterest = 6;
		public static int FP_TT_combse_ChangeInOI = 7;
		public static int FP_TT_combse_DayHighOI = 8;
		public static int FP_TT_combse_DayLowOI = 9;
		
		public static int FP_TT_ncdex_LTQ = 4;
		public static int FP_TT_ncdex_LTP = 5;
		public static int FP_TT_ncdex_OpenInterest = 6;
		public static int FP_TT_ncdex_ChangeInOI = 7;
		public static int FP_TT_ncdex_DayHighOI = 8;
		public static int FP_TT_ncdex_DayLowOI = 9;

		public static int FP_TT_cdbse_LTQ = 4;
		public static int FP_TT_cdbse_LTP = 5;
		public static int FP_TT_cdbse_OpenInterest = 6;
		public static int FP_TT_cdbse_ChangeInOI = 7;
		public static int FP_TT_cdbse_DayHighOI = 8;
		public static int FP_TT_cdbse_DayLowOI = 9;

		// --End Trade Packet Indexes

		// --Start Spread Packet Indexes
		public static int FP_SP_fonse_LTP = 4;
		/// <summary>
		/// The fonse spread layout has no LTQ and no WeightedAverage. LastTradeTime and TTQ
		/// therefore sit one below their quote slots, and BidPrice through Open sit two below, e.g.
		/// BidPrice 7 versus 9. ReferencePrice takes slot 16 after Open, and there is no Close.
		/// </summary>
		public static int FP_SP_fonse_LastTradeTime = 5;
		public static int FP_SP_fonse_TTQ = 6;
		public static int FP_SP_fonse_BidPrice = 7;
		public static int FP_SP_fonse_OfferPrice = 8;
		public static int FP_SP_fonse_BidQty = 9;
		public static int FP_SP_fonse_OfferQty = 10;
		public static int FP_SP_fonse_TotalBuyQty = 11;
		public static int FP_SP_fonse_TotalSellQty = 12;
		public static int FP_SP_fonse_High = 13;
		public static int FP_SP_fonse_Low = 14;
		public static int FP_SP_fonse_Open = 15;
		public static int FP_SP_fonse_ReferencePrice = 16;
		// --End Spread Packet Indexes

		// -- Start Index Packet Indexes
		public static int FP_IP_bse_LTP = 4;
		/// <summary>
		/// Every index-packet group below uses LTP 4, High 5, Low 6, Open 7 and Close 8; only nse
		/// continues past Close.
		/// </summary>
		public static int FP_IP_bse_High = 5;
		public static int FP_IP_bse_Low = 6;
		public static int FP_IP_bse_Open = 7;
		public static int FP_IP_bse_Close = 8;
		
		/// <summary>
		/// nse adds 52WeekHigh 9, 52WeekLow 10 and MarketCapitalization 11, so its array needs 12
		/// entries including the header.
		/// </summary>
		public static int FP_IP_nse_LTP = 4;
		public static int FP_IP_nse_High = 5;
		public static int FP_IP_nse_Low = 6;
		public static int FP_IP_nse_Open = 7;
		public static int FP_IP_nse_Close = 8;
		public static int FP_IP_nse_52WeekHigh = 9;
		public static int FP_IP_nse_52WeekLow = 10;
		public static int FP_IP_nse_MarketCapitalization = 11;
		
		public static int FP_IP_mcx_LTP = 4;
		public static int FP_IP_mcx_High = 5;
		public static int FP_IP_mcx_Low = 6;
		public static int FP_IP_mcx_Open = 7;
		public static int FP_IP_mcx_Close = 8;
		
		public static int FP_IP_comnse_LTP = 4;
		public static int FP_IP_comnse_High = 5;
		public static int FP_IP_comnse_Low = 6;
		public static int FP_IP_comnse_Open = 7;
		public static int FP_IP_comnse_Close = 8;
		
		public static int FP_IP_combse_LTP = 4;
		public static int FP_IP_combse_High = 5;
		public static int FP_IP_combse_Low = 6;
		public static int FP_IP_combse_Open = 7;
		public static int FP_IP_combse_Close = 8;
		
		public static int FP_IP_ncdex_LTP = 4;
		public static int FP_IP_ncdex_High = 5;
		public static int FP_IP_ncdex_Low = 6;
		public static int FP_IP_ncdex_Open = 7;
		public static int FP_IP_ncdex_Close = 8;
		// -- End Index Packet Indexes

		// -- Start StaticTemplate Packet Indexes
		public static int FP_ST_bse_LowerCKTLimit = 4;
		/// <summary>
		/// Every static-template group puts LowerCKTLimit at 4, before UpperCKTLimit at 5. The bse
		/// and cdbse groups stop there.
		/// </summary>
		public static int FP_ST_bse_UpperCKTLimit = 5;

		/// <summary>
		/// fobse, mcx, comnse, combse, ncdex and mcxsx add 52WeekHigh at 6 and 52WeekLow at 7,
		/// ending at slot 7.
		/// </summary>
		public static int FP_ST_fobse_LowerCKTLimit = 4;
		public static int FP_ST_fobse_UpperCKTLimit = 5;
		public static int FP_ST_fobse_52WeekHigh = 6;
		public static int FP_ST_fobse_52WeekLow = 7;
		
		/// <summary>
		/// nse, fonse, cdnse and slbmn go two slots further, with HighTradeExecRange 8 before
		/// LowTradeExecRange 9. Here the high value comes before the low one, while the circuit
		/// limits put the lower one first.
		/// </summary>
		public static int FP_ST_nse_LowerCKTLimit = 4;
		public static int FP_ST_nse_UpperCKTLimit = 5;
		public static int FP_ST_nse_52WeekHigh = 6;
		public static int FP_ST_nse_52WeekLow = 7;
		public static int FP_ST_nse_HighTradeExecRange = 8;
		public static int FP_ST_nse_LowTradeExecRange = 9;
		
		public static int FP_ST_fonse_LowerCKTLimit = 4;
		public static int FP_ST_fonse_UpperCKTLimit = 5;
		public static int FP_ST_fonse_52WeekHigh = 6;
		public static int FP_ST_fonse_52WeekLow = 7;
		public static int FP_ST_fonse_HighTradeExecRange = 8;
		public static int FP_ST_fonse_LowTradeExecRange = 9;

		public static int FP_ST_cdnse_LowerCKTLimit = 4;
		public static int FP_ST_cdnse_UpperCKTLimit = 5;
		public static int FP_ST_cdnse_52WeekHigh = 6;
		public static int FP_ST_cdnse_52WeekLow = 7;
		public static int FP_ST_cdnse_HighTradeExecRange = 8;
		public static int FP_ST_cdnse_LowTradeExecRange = 9;
		
		public static int FP_ST_mcx_LowerCKTLimit = 4;
		public static int FP_ST_mcx_UpperCKTLimit = 5;
		public static int FP_ST_mcx_52WeekHigh = 6;
		public static int FP_ST_mcx_52WeekLow = 7;
		
		public static int FP_ST_comnse_LowerCKTLimit = 4;
		public static int FP_ST_comnse_UpperCKTLimit = 5;
		public static int FP_ST_comnse_52WeekHigh = 6;
		public static int FP_ST_comnse_52WeekLow = 7;
		
		public static int FP_ST_combse_LowerCKTLimit = 4;
		public static int FP_ST_combse_UpperCKTLimit = 5;
		public static int FP_ST_combse_52WeekHigh = 6;
		public static int FP_ST_combse_52WeekLow = 7;
		
		public static int FP_ST_ncdex_LowerCKTLimit = 4;
		public static int FP_ST_ncdex_UpperCKTLimit = 5;
		public static int FP_ST_ncdex_52WeekHigh = 6;
		public static int FP_ST_ncdex_52WeekLow = 7;

		public static int FP_ST_mcxsx_LowerCKTLimit = 4;
		public static int FP_ST_mcxsx_UpperCKTLimit = 5;
		public static int FP_ST_mcxsx_52WeekHigh = 6;
		public static int FP_ST_mcxsx_52WeekLow = 7;

		public static int FP_ST_cdbse_LowerCKTLimit = 4;
		public static int FP_ST_cdbse_UpperCKTLimit = 5;


		// -- END StaticTemplate Packet Indexes

		// -- Start SpotPrice Packet Indexes
		public static int FP_SPT_cdnse_LTP = 4;
		/// <summary>
		/// Spot-price layouts hold only LTP 4 and Close 5, the same for cdnse and mcxsx.
		/// </summary>
		public static int FP_SPT_cdnse_Close = 5;

		public static int FP_SPT_mcxsx_LTP = 4;
		public static int FP_SPT_mcxsx_Close = 5;
		// -- END SpotPrice Packet Indexes

		// -- START AuctionPacket Indexes
		public static int FP_AU_NSE_AuctionNumber = 4;
		/// <summary>
		/// Up to SettlementPeriod, the NSE auction layout keeps HP_AU_ order two slots higher, e.g.
		/// InitiatorType 6 versus 4 and SettlementPeriod 13 versus 11. It has no CutOffRate,
		/// NoticeNumber or FloorPrice, so LTP through CLOSE sit one below their HP_AU_ slots (LTP
		/// 14 versus 15). The body ends at 24.
		/// </summary>
		public static int FP_AU_NSE_AuctionStatus = 5;
		public static int FP_AU_NSE_InitiatorType = 6;
		public static int FP_AU_NSE_TotalBuyQty = 7;
		public static int FP_AU_NSE_BestBuyPrice = 8;
		public static int FP_AU_NSE_TotalSellQty = 9;
		public static int FP_AU_NSE_BestSellPrice = 10;
		public static int FP_AU_NSE_AuctionPrice = 11;
		public static int FP_AU_NSE_AuctionQty = 12;
		public static int FP_AU_NSE_SettlementPeriod = 13;
		public static int FP_AU_NSE_LTP = 14;
		public static int FP_AU_NSE_LTQ = 15;
		public static int FP_AU_NSE_LastTradeTime = 16;
		public static int FP_AU_NSE_TTQ = 17;
		public static int FP_AU_NSE_WeightedAverage = 18;
		public static int FP_AU_NSE_BidQty = 19;
		public static int FP_AU_NSE_OfferQty = 20;
		public static int FP_AU_NSE_HIGH = 21;
		public static int FP_AU_NSE_LOW = 22;
		public static int FP_AU_NSE_OPEN = 23;
		public static int FP_AU_NSE_CLOSE = 24;

		/// <summary>
		/// The BSE auction layout is short and ordered differently from the NSE one: NoticeNumber
		/// 5, AuctionQty 6, CutOffRate 7, FloorPrice 8, BestSellPrice 9, BestSellQty 10. Only
		/// AuctionNumber shares its slot (4) with the NSE group, so neither group can be read with
		/// the other's constants.
		/// </summary>
		public static int FP_AU_BSE_AuctionNumber = 4;
		public static int FP_AU_BSE_NoticeNumber = 5;
		public static int FP_AU_BSE_AuctionQty = 6;
		public static int FP_AU_BSE_CutOffRate = 7;
		public static int FP_AU_BSE_FloorPrice = 8;
		public static int FP_AU_BSE_BestSellPrice = 9;
		public static int FP_AU_BSE_BestSellQty = 10;

		/// <summary>
		/// ofsnse is the only FP_QP_ group that does not start with LTP: BidPrice takes slot 4.
		/// Common quote constants such as FP_QP_nse_BidPrice (9) would therefore land on
		/// TotalSellQty here, which is its last field.
		/// </summary>
		public static int FP_QP_ofsnse_BidPrice = 4;
		public static int FP_QP_ofsnse_OfferPrice = 5;
		public static int FP_QP_ofsnse_BidQty = 6;
		public static int FP_QP_ofsnse_OfferQty = 7;
		public static int FP_QP_ofsnse_TotalBuyQty = 8;
		public static int FP_QP_ofsnse_TotalSellQty = 9;
	

		/// <summary>
		/// FP_TodayClose carries no packet or exchange tag. Its slot 5 is also LTQ in quote
		/// packets, LTP in trade packets and Close in spot-price packets, so the array it applies
		/// to must be known from context.
		/// </summary>
		public static int FP_TodayClose = 5;

		//-- END AuctionPacket Indexes

        /// <summary>
        /// Quote Packet static numbers for Slbm
        /// </summary>
        public static int FP_QP_slbmn_LTP = 4;
        /// <summary>
        /// slbmn quotes reuse the common quote numbering exactly, LTP 4 through Close 18, with no
        /// open-interest slots.
        /// </summary>
        public static int FP_QP_slbmn_LTQ = 5;
        public static int FP_QP_slbmn_LastTradeTime = 6;
        public static int FP_QP_slbmn_TTQ = 7;
        public static int FP_QP_slbmn_WeightedAverage = 8;
        public static int FP_QP_slbmn_BidPrice = 9;
        public static int FP_QP_slbmn_OfferPrice = 10;
        public static int FP_QP_slbmn_BidQty = 11;
        public static int FP_QP_slbmn_OfferQty = 12;
        public static int FP_QP_slbmn_TotalBuyQty = 13;
        public static int FP_QP_slbmn_TotalSellQty = 14;
        public static int FP_QP_slbmn_High = 15;
        public static int FP_QP_slbmn_Low = 16;
        public static int FP_QP_slbmn_Open = 17;
        public static int FP_QP_slbmn_Close = 18;

        //Static Template static numbers for Slbm
        public static int FP_ST_slbmn_LowerCKTLimit = 4;
        /// <summary>
        /// The slbmn static template matches nse: circuit limits at 4 and 5, 52-week values at 6
        /// and 7, then HighTradeExecRange 8 and LowTradeExecRange 9.
        /// </summary>
        public static int FP_ST_slbmn_UpperCKTLimit = 5;
        public static int FP_ST_slbmn_52WeekHigh = 6;
        public static int FP_ST_slbmn_52WeekLow = 7;
        public static int FP_ST_slbmn_HighTradeExecRange = 8;
        public static int FP_ST_slbmn_LowTradeExecRange = 9;

	}
}
