/*
 * Gives the commodity order workspace its own names for TradingObject column IDs, so it can read
 * and write order fields through these constants instead of the COLUMNDEFID names. Each member is
 * a compile-time alias for one existing column and adds no column of its own, so two names that
 * share an ID also share one value.
 */
namespace EltaDor.Framework.Trading
{
    public partial class TradingObject
    {
        /// <summary>
        /// Order form fields by column definition ID, under the names the commodity order
        /// workspace uses.
        /// </summary>
        public static class FieldsConstants
        {
            public const int Exchange = COLUMNDEFID_TRADE_EXCHANGE;
            public const int MarketSegment = COLUMNDEFID_TRADE_MARKETSEGMENT;
            public const int ContractType = COLUMNDEFID_INSTRUMENTNAME;
            public const int ScripCode = COLUMNDEFID_CODE;
            public const int Dfc = COLUMNDEFID_TRADE_SCRIP;
            public const int Symbol = COLUMNDEFID_SYMBOL;
            public const int ExpiryDate = COLUMNDEFID_EXPIRYDATE;
            public const int StrikePrice = COLUMNDEFID_STRIKEPRICE;
            public const int OptionType = COLUMNDEFID_OPTIONTYPE;
            public const int BuyOrSell = COLUMNDEFID_TRADE_BUYORSELL;
            public const int BS_Indicator = COLUMNDEFID_TRADE_BUYSELLINDICATOR;
            /// <summary>
            /// TotalLot is the total quantity column and TotalWt below is the lot column, so a
            /// value written under TotalLot lands where the other order forms keep the quantity.
            /// </summary>
            public const int TotalLot = COLUMNDEFID_TRADE_TOTALQTY;
            public const int DisLot = COLUMNDEFID_TRADE_DISCLOSEQTY;
            public const int TotalWt = COLUMNDEFID_TOTALLOT;
            /// <summary>
            /// CommodityUnit and DisWt both name QTYPERUNIT, so writing either one replaces what
            /// the other holds.
            /// </summary>
            public const int CommodityUnit = COLUMNDEFID_QTYPERUNIT;
            public const int DisWt = COLUMNDEFID_QTYPERUNIT;
            public const int CommodityContractLotSize = COLUMNDEFID_LOTSIZE;
            public const int OrderPrice = COLUMNDEFID_TRADE_PRICE;
            public const int TriggerPrice = COLUMNDEFID_TRADE_TRIGPRICE;
            public const int MarketProtectionPrice = COLUMNDEFID_TRADE_PRICE_MPLO;
            public const int ProCli = COLUMNDEFID_PROCLI;
            public const int ClientCode = COLUMNDEFID_TRADE_CLIENTCODE;
            public const int Tradingaccounts = COLUMNDEFID_TRADE_TRADINGACCOUNT;
            public const int Participant = COLUMNDEFID_TRADE_CPBROKER;
            public const int OrderValidity = COLUMNDEFID_TRADE_ORDERTERMS;
            public const int OrderExp_Time = COLUMNDEFID_TRADE_TERMVALIDITY;
            public const int OtherRemarks = COLUMNDEFID_TRADE_USERREMARK;
            public const int OrderCategory = COLUMNDEFID_ORDERCATEGORY;
            /// <summary>
            /// OrderType here is COLUMNDEFID_TYPE, the column IntializeValues fills with AMO, VTD
            /// or AU(Auction). DataFieldConstants.OrderType names COLUMNDEFID_ORDERTYPE, which is a
            /// different column.
            /// </summary>
            public const int OrderType = COLUMNDEFID_TYPE;
            public const int OrderVariety = COLUMNDEFID_TRADE_DELIVERYFLAG;
            public const int OrderStatus = COLUMNDEFID_ORDERSTATUS;
            /// <summary>
            /// StatusBar is the TRADE_ACTION column, which IntializeValues fills with the action's
            /// name, so the status bar text and the action share one value.
            /// </summary>
            public const int StatusBar = COLUMNDEFID_TRADE_ACTION;
            public const int OrderScreen = COLUMNDEFID_TRADINGOBJECTOWNER;
            public const int OrderId = COLUMNDEFID_TRADE_OREORDERID;
            public const int TailEnable = COLUMNDEFID_isTrailingStopLoss;
            public const int TailRecPoints = COLUMNDEFID_OnLTPChange;
            public const int TriggerNewOrderPrice = COLUMNDEFID_FirstOrderPrice;
            public const int TriggerUpdatedOrderPrice = COLUMNDEFID_TriggerModify;
        }
    }
}
