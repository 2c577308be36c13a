/*
 * Builds a tabbed report gallery form. The constructor picks one table of report definitions from
 * the dealer's client type, trading source, ACE setting and dealer-wise RMS flag, and each row of
 * that table becomes one left-aligned, owner-drawn tab. Grids are created lazily: the first time a
 * tab is selected, a SearchableVirtualGrid is built from that row's flag, names, caption, query
 * and total columns, and later visits only refresh it. The Checked flag of a hidden context-menu
 * item holds the maximized state shared by Load, MaximizeForm and AttachDetach, and LocationXY
 * keeps the position to restore. The "[OutSide]" caption prefix marks a detached window and
 * decides whether sizes come from the screen settings or the MDI settings, while RefreshForm lets
 * report-download notifications, possibly from another thread, refresh the visible tab when its
 * query name matches.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using EltaDor.UI.Forms.Base;
using EltaDor.UI.Controllers;
using EltaDor.UI.CustomControls;
using EltaDor.Utility;
using EltaDor.UI.Utility;

using System.Text.RegularExpressions;
using System.Drawing;
using EltaDor.Framework;
using EltaDor.Utility.Logging;

#endregion

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// This is Report Gallery. 
    /// </summary>
    public class ReportGallery : BaseForm
    {
        #region Member Valriables

        /// <summary>
        /// One row per tab, in tab order: [,0] "true"/"false" passed to the grid as its
        /// refresh-button flag, [,1] query name matched by RefreshForm, [,2] report name used for
        /// download and as the tab's Name, [,3] tab caption, [,4] SQL or stored-procedure call,
        /// [,5] caret-separated column names to total. The row index must equal the tab index,
        /// because the selected tab index is used directly as the row index.
        /// </summary>
        string[,] arReportTab;

        /// <summary>
        /// Docked to fill the form, with tabs on the left in fixed-size owner-drawn mode (set in
        /// InitializeComponent). Its pages are created from arReportTab in AddTabPages, and once a
        /// page has been visited, its first control is that page's grid.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        /// <summary>
        /// Invisible label created in InitializeComponent. Its Text is kept as "true" or "false" in
        /// step with the maximize menu item's Checked flag: the constructor and the restore branch
        /// write "false", and the maximize branch writes "true".
        /// </summary>
        private Label lblMaximize;
        /// <summary>
        /// Created with the form, but empty until AddContextMenu adds the hidden "mnuMaximize"
        /// item. MaximizeForm and AttachDetach look that item up by name and cast it directly, so
        /// they depend on AddContextMenu having run first; Load orders its calls to meet that.
        /// </summary>
        private ContextMenuStrip mnu = new ContextMenuStrip();
        /// <summary>
        /// Saved window position used when un-maximizing: index 0 holds X and index 1 holds Y.
        /// MaximizeForm writes both just before moving the form to (0, 0) and reads them back in
        /// its restore branch. Until the first maximize, both are 0.
        /// </summary>
        private int[] LocationXY = new int[2];

        /// <summary>
        /// Matches RefreshForm's signature, so RefreshForm can pass itself to Control.Invoke and be
        /// re-entered on the UI thread with the same report name.
        /// </summary>
        private delegate void RefreshFormCallBack(string reportName);

        #endregion

        #region ReportGallery
        /// <summary>
        /// Chooses one report table before any control exists, then builds the controls. The branch
        /// order is: client type "G" or "A" first (ACE and dealer-wise RMS then pick 15, 14, 14 or
        /// 13 rows), then trading source "7" (10 rows), then ACE (15 or 14), then dealer-wise RMS
        /// alone (14), and finally the 13-row default. Exactly one branch assigns arReportTab, and
        /// AddTabPages reads it during Load.
        /// </summary>
        public ReportGallery()
        {
            // Everything from the client-type checks to the DrawItem hookup shares this try. An
            // exception from any configuration lookup skips the rest of the block, is logged, and
            // the constructor still returns normally.
            try
            {
                // The first four reports pass this as their refresh-button flag. It becomes "true"
                // only for client type "A" when DynamicDealerAllClientsData is off. Every other
                // combination gets "false".
                string queryAvailable = "false";
                // Client type "A" is tested with Equals on a string, so the match is
                // case-sensitive.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && !ConfigurationService.DynamicDealerAllClientsData)
                {
                    // This enables the refresh-button flag only for the first four rows of every
                    // list (Order Book, Order History, Trade Details, Net Position). Rows from
                    // Client Margin onward carry their own literal "true" or "false" and ignore
                    // queryAvailable.
                    queryAvailable = "true";
                }
                // Client types "G" and "A" are checked before the trading source. A "G" or "A"
                // dealer therefore never reaches the trading-source "7" list, even when that
                // source is configured.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("G") || EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    // With ACE present, dealer-wise RMS adds the Client wise Net Position row,
                    // giving 15 rows instead of 14. The declared row count in each initializer
                    // must match its number of braces, or the code will not compile.
                    if (Convert.ToBoolean(ConfigurationService.HasACE()))
                    {
                        // Only when _dealerWiseRMS.Equals(1) is true does this take the 15-row
                        // list with Client wise Net Position at row 12. Every other value,
                        // including 0, takes the 14-row branch, where Remarks wise NetPosition
                        // moves up to row 12.
                        if (EltaDorApplication.DealerInfo._dealerWiseRMS.Equals(1))
                        {
                            // Each query replaces a null or empty text column with a single
                            // backtick. The grid therefore always receives a non-empty value for
                            // those columns. Keep the alias in backticks when adding a column so
                            // names containing spaces or % still resolve.
                            arReportTab =
                                new string[15, 6] {
                    {queryAvailable,"ORDERSBOOKQUERY","ORDERSBOOKQUERY","Order Book","Select ClientCode,ClientName,OrderID,Exchange,Scrip,BS,PendingQuantity,Price,upper(Status) as Status,upper(OrderTerms) as OrderTerms,(Case ifnull(ExchangeOrderNumber,'') When '' Then '`' Else ExchangeOrderNumber End )As `ExchangeOrderNumber`,Upper(ProductType) as TradingAccount, OrderInitiator ,TotalQuantity,DisclosedQuantity,ProOrCli,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End )As `GoodTillDaysOrDates`,TriggerPrice,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,(Case ifnull(AuctionNo,'') When '' Then '`' Else AuctionNo End )As `AuctionNo`,(Case ifnull(UserRemarks,'') When '' Then '`' Else UserRemarks End )As `UserRemarks`,OrderCategory,TotalExecutedQuantity,AvgPrice,Message,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,ifnull( date_format(LastModifiedTime,'%d-%m-%Y %T'),'`') AS `LastModifiedTime`,OrderPlacedBy,MarketOrders From ORDERSBOOKQUERY order by ClientCode,OrderID","" },
                    {queryAvailable,"ORDERHISTORY","ORDERHISTORY","Order History","Select ClientCode,OrderId,Exchange,Scrip,Upper(OrderType) as OrderType,upper(Status) as Status,BS,Quantity,Price,BrokerTranId as TranId,Upper(OrderTerms) as OrderTerms,Upper(ProductType) as TradingAccount,OrderInitiator,PendingQuantity,Message,DisclosedQuantity,TriggerPrice,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End) As `GoodTillDaysOrDates`,OrderPlacedBy,MarketOrders,TotalExecutedQuantity,Code,Series,InstrumentType,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Symbol,ProOrCli,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ClientName,(ifnull(date_format(LastModifiedTime,'%d-%m-%Y %T'),'`')) As `LastModifiedTime` From OrderDetailsQuery  order by ClientCode,OrderID, BrokerTranId","" },
                            {queryAvailable,"TRADE","Trade","Trade Details","Select ClientCode,Exchange,Scrip,ProductType as TradingAccount,BS,Quantity,Price,OrderNo,ExchangeOrderNumber, TradeId as TradeNumber,ProOrCli,OrderPlacedBy,Etime as TradeTime,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,ClientName,OrderType,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,PQFactor From TradeDetails Order By ClientCode, OrderNo, TradeId","" },
                            {queryAvailable,"NETPOSITIONQUERY","NETPOSITIONQUERY","Net Position","Select ClientCode,Exchange,TradingAccount,Scrip,NetPositionType,`Buy Qty`,BuyLot,`Sell Qty`,SellLot,`Net Qty`,NetLot,`Buy Avg`,`Sell Avg`,`Net Price`,BPL,M2M,MarketPrice,`Buy Val`,`Sell Val`,`Net Val`,MTMVPos,`MTMG/L`,`Break Even Price`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,UMC as ScripCode,Name,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(BuyWeight,'') When '' Then '`' Else BuyWeight End )As `BuyWeight`,(Case ifnull(SellWeight,'') When '' Then '`' Else SellWeight End )As `SellWeight`,(Case ifnull(NetWeight,'') When '' Then '`' Else NetWeight End )As `NetWeight`,`Group` From NetPositionQuery order by ClientCode,Exchange,TradingAccount,Scrip,NetPositionType","" },
                            {"true","","CLIENTMARGIN","Client with Margin","Select ClientCode,SegmentAccount,CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,LedgerBalance,Collateral,CreditForSale,IntradayFundTransfers,IPOCASH,AdhocCash,BPL,EFFECTIVELEDGERBALANCE From ClientMargin Where ifnull(CashDeposited,0) != 0 and ifnull(GrossUsedExposure,0) != 0 Order By ClientCode,SegmentAccount","" },
                        {"true","","DPHOLDINGREPORT","DP Holding","Select ClientCode,NSECode,BSECode,TotalAssetQty,AvailableQty,HoldAvgPrice,CalcM2M,DailyGainloss,`DayChange%`,`NetChange%`,LastTradedPrice,InvestedAmount,ClosePrice,CalcMarketValue,CollateralValue,SellTrade,CollateralQty,CFSQty,SellPendingOrder,ISINCode,SegmentAccount,DPF,DPH,BEN,OBL,BlockedQty,ClientName,SourceSequence,TradingAccount,SettlementType From assetreportview Order By ClientCode","" },
                            {"true","","MESSAGELOG","Message Log","Select  MessageType, `Message`,SrNo, (Case ifnull(Client,'') When '' Then '`' Else Client End )As `Client`,(Case ifnull(Exchange,'') When '' Then '`' Else Exchange End )As `Exchange`, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End )As `Scrip`, (Case ifnull(BS,'') When '' Then '`' Else BS End )As `BuySellInd`, ETime as MessageTime From MessageLog Order By MessageType, SrNo","" },
                            {"false","ProductConversionLog","ProductConversionLog","Product Conversion Log","Select ClientCode,FromTradingAccount,ToTradingAccount,Exchange,Scrip,`Group`,BuySellInd,ConvertedQuantity,Status, Case When ifnull(Reason,'') = '' then '`' else Reason End as Reason,ConvertedTime from ProductConversionLog order by ConvertedTime desc ","" },
                            {"false","ParticipantMaster","ParticipantMaster","Participant Master","Select Exchange,ParticipantId,ParticipantName  From ParticipantMaster Order By Exchange,ParticipantId","" },
                            {"true","","ClientCumulativeNetPosition","Client's Scrip Cumulative NetPosition","Call Usp_ClientCumulativeNetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"true","","ScripCumulativeNetposition","Scrip Cumulative Netposition","Call Usp_scripcumulativenetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"false","ScripWiseMinimumStopDistance","ScripWiseMinimumStopDistance","Scrip Wise Minimum Stop Distance","Select Exchange, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End ) As `Scrip`,MSDTick, `MSD%`, `limitBlocking%`, ModifiedBy,ModifiedDate From ScripWiseMinimumStopDistance Order By Exchange, Scrip","" },
                            {"false","ClientwiseNetPosition","ClientwiseNetPosition","Client wise Net Position","Select ClientCode,TradingAccount,Exchange,`Group`,Scrip,SellQuantity,SellPrice,SellAmount,BuyQuantity,BuyPrice,BuyAmount,OpenPosition,OpenQuantity,OpenPrice,LastTradedPrice,M2M,BPL,ContractSize,ProductType,TradeType,BEPrice from ClientwiseNetPosition","SellQuantity^SellAmount^BuyQuantity^BuyAmount^OpenQuantity^M2M^BPL"},
                            {"false","RemarksWiseNetPosition","RemarksWiseNetPosition","Remarks wise NetPosition","Select ClientCode,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,Exchange,Scrip,NetPositionType,BuyQuantity,BuyPrice As`BuyRate`,BuyAmount As `BuyValue`, SellQuantity As `SellQuantity`, SellPrice As `SellRate`,  SellAmount As `SellValue`,  OpenQuantity As `NetQuantity`, OpenPrice As `NetPrice`, OpenAmount As `NetAmount`,M2M,LastTradePrice, (Case ifnull(OpenPosition,'') When '' Then '' Else OpenPosition End ) As `OpenPosition`,BPL,TradingAccount, `Group` ,`Type` From RemarksWiseNetPosition Order By ClientCode,Remarks,Exchange,Scrip,TradingAccount","BuyQuantity^BuyValue^SellQuantity^SellValue^NetQuantity^NetAmount^M2M^BPL" },
                            {"true","","ExternalOrderRequestLog","External Order Request Log","select * from ExternalOrderRequestLog Order By LogTime","" }
                                };
                        }
                        else
                        {
                            // This is the same list as the 15-row one, but without the Client wise
                            // Net Position row.
                            arReportTab =
                                new string[14, 6] {
                    {queryAvailable,"ORDERSBOOKQUERY","ORDERSBOOKQUERY","Order Book","Select ClientCode,ClientName,OrderID,Exchange,Scrip,BS,PendingQuantity,Price,upper(Status) as Status,upper(OrderTerms) as OrderTerms,(Case ifnull(ExchangeOrderNumber,'') When '' Then '`' Else ExchangeOrderNumber End )As `ExchangeOrderNumber`,Upper(ProductType) as TradingAccount, OrderInitiator ,TotalQuantity,DisclosedQuantity,ProOrCli,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End )As `GoodTillDaysOrDates`,TriggerPrice,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,(Case ifnull(AuctionNo,'') When '' Then '`' Else AuctionNo End )As `AuctionNo`,(Case ifnull(UserRemarks,'') When '' Then '`' Else UserRemarks End )As `UserRemarks`,OrderCategory,TotalExecutedQuantity,AvgPrice,Message,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,ifnull( date_format(LastModifiedTime,'%d-%m-%Y %T'),'`') AS `LastModifiedTime`,OrderPlacedBy,MarketOrders From ORDERSBOOKQUERY order by ClientCode,OrderID","" },
                    {queryAvailable,"ORDERHISTORY","ORDERHISTORY","Order History","Select ClientCode,OrderId,Exchange,Scrip,Upper(OrderType) as OrderType,upper(Status) as Status,BS,Quantity,Price,BrokerTranId as TranId,Upper(OrderTerms) as OrderTerms,Upper(ProductType) as TradingAccount,OrderInitiator,PendingQuantity,Message,DisclosedQuantity,TriggerPrice,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End) As `GoodTillDaysOrDates`,OrderPlacedBy,MarketOrders,TotalExecutedQuantity,Code,Series,InstrumentType,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Symbol,ProOrCli,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ClientName,(ifnull(date_format(LastModifiedTime,'%d-%m-%Y %T'),'`')) As `LastModifiedTime` From OrderDetailsQuery  order by ClientCode,OrderID, BrokerTranId","" },
                            {queryAvailable,"TRADE","Trade","Trade Details","Select ClientCode,Exchange,Scrip,ProductType as TradingAccount,BS,Quantity,Price,OrderNo,ExchangeOrderNumber, TradeId as TradeNumber,ProOrCli,OrderPlacedBy,Etime as TradeTime,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,ClientName,OrderType,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,PQFactor From TradeDetails Order By ClientCode, OrderNo, TradeId","" },
                            {queryAvailable,"NETPOSITIONQUERY","NETPOSITIONQUERY","Net Position","Select ClientCode,Exchange,TradingAccount,Scrip,NetPositionType,`Buy Qty`,BuyLot,`Sell Qty`,SellLot,`Net Qty`,NetLot,`Buy Avg`,`Sell Avg`,`Net Price`,BPL,M2M,MarketPrice,`Buy Val`,`Sell Val`,`Net Val`,MTMVPos,`MTMG/L`,`Break Even Price`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,UMC as ScripCode,Name,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(BuyWeight,'') When '' Then '`' Else BuyWeight End )As `BuyWeight`,(Case ifnull(SellWeight,'') When '' Then '`' Else SellWeight End )As `SellWeight`,(Case ifnull(NetWeight,'') When '' Then '`' Else NetWeight End )As `NetWeight`,`Group` From NetPositionQuery order by ClientCode,Exchange,TradingAccount,Scrip,NetPositionType","" },
                            {"true","","CLIENTMARGIN","Client with Margin","Select ClientCode,SegmentAccount,CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,LedgerBalance,Collateral,CreditForSale,IntradayFundTransfers,IPOCASH,AdhocCash,BPL,EFFECTIVELEDGERBALANCE From ClientMargin Where ifnull(CashDeposited,0) != 0 and ifnull(GrossUsedExposure,0) != 0 Order By ClientCode,SegmentAccount","" },
                        {"true","","DPHOLDINGREPORT","DP Holding","Select ClientCode,NSECode,BSECode,TotalAssetQty,AvailableQty,HoldAvgPrice,CalcM2M,DailyGainloss,`DayChange%`,`NetChange%`,LastTradedPrice,InvestedAmount,ClosePrice,CalcMarketValue,CollateralValue,SellTrade,CollateralQty,CFSQty,SellPendingOrder,ISINCode,SegmentAccount,DPF,DPH,BEN,OBL,BlockedQty,ClientName,SourceSequence,TradingAccount,SettlementType From assetreportview Order By ClientCode","" },
                            {"true","","MESSAGELOG","Message Log","Select  MessageType, `Message`,SrNo, (Case ifnull(Client,'') When '' Then '`' Else Client End )As `Client`,(Case ifnull(Exchange,'') When '' Then '`' Else Exchange End )As `Exchange`, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End )As `Scrip`, (Case ifnull(BS,'') When '' Then '`' Else BS End )As `BuySellInd`, ETime as MessageTime From MessageLog Order By MessageType, SrNo","" },
                            {"false","ProductConversionLog","ProductConversionLog","Product Conversion Log","Select ClientCode,FromTradingAccount,ToTradingAccount,Exchange,Scrip,`Group`,BuySellInd,ConvertedQuantity,Status, Case When ifnull(Reason,'') = '' then '`' else Reason End as Reason,ConvertedTime from ProductConversionLog order by ConvertedTime desc ","" },
                            {"false","ParticipantMaster","ParticipantMaster","Participant Master","Select Exchange,ParticipantId,ParticipantName  From ParticipantMaster Order By Exchange,ParticipantId","" },
                            {"true","","ClientCumulativeNetPosition","Client's Scrip Cumulative NetPosition","Call Usp_ClientCumulativeNetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"true","","ScripCumulativeNetposition","Scrip Cumulative Netposition","Call Usp_scripcumulativenetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"false","ScripWiseMinimumStopDistance","ScripWiseMinimumStopDistance","Scrip Wise Minimum Stop Distance","Select Exchange, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End ) As `Scrip`,MSDTick, `MSD%`, `limitBlocking%`, ModifiedBy,ModifiedDate From ScripWiseMinimumStopDistance Order By Exchange, Scrip","" },
                            {"false","RemarksWiseNetPosition","RemarksWiseNetPosition","Remarks wise NetPosition","Select ClientCode,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,Exchange,Scrip,NetPositionType,BuyQuantity,BuyPrice As`BuyRate`,BuyAmount As `BuyValue`, SellQuantity As `SellQuantity`, SellPrice As `SellRate`,  SellAmount As `SellValue`,  OpenQuantity As `NetQuantity`, OpenPrice As `NetPrice`, OpenAmount As `NetAmount`,M2M,LastTradePrice, (Case ifnull(OpenPosition,'') When '' Then '' Else OpenPosition End ) As `OpenPosition`,BPL,TradingAccount, `Group` ,`Type` From RemarksWiseNetPosition Order By ClientCode,Remarks,Exchange,Scrip,TradingAccount","BuyQuantity^BuyValue^SellQuantity^SellValue^NetQuantity^NetAmount^M2M^BPL" },
                            {"true","","ExternalOrderRequestLog","External Order Request Log","select * from ExternalOrderRequestLog Order By LogTime","" }
                                };
                        }
                    }
                    else if (EltaDorApplication.DealerInfo._dealerWiseRMS.Equals(1))
                    {
                        // Without ACE, dealer-wise RMS keeps Client wise Net Position and drops
                        // Remarks wise NetPosition.
                        arReportTab =
                            new string[14, 6] {
                    {queryAvailable,"ORDERSBOOKQUERY","ORDERSBOOKQUERY","Order Book","Select ClientCode,ClientName,OrderID,Exchange,Scrip,BS,PendingQuantity,Price,upper(Status) as Status,upper(OrderTerms) as OrderTerms,(Case ifnull(ExchangeOrderNumber,'') When '' Then '`' Else ExchangeOrderNumber End )As `ExchangeOrderNumber`,Upper(ProductType) as TradingAccount, OrderInitiator ,TotalQuantity,DisclosedQuantity,ProOrCli,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End )As `GoodTillDaysOrDates`,TriggerPrice,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,(Case ifnull(AuctionNo,'') When '' Then '`' Else AuctionNo End )As `AuctionNo`,(Case ifnull(UserRemarks,'') When '' Then '`' Else UserRemarks End )As `UserRemarks`,OrderCategory,TotalExecutedQuantity,AvgPrice,Message,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,ifnull( date_format(LastModifiedTime,'%d-%m-%Y %T'),'`') AS `LastModifiedTime`,OrderPlacedBy,MarketOrders From ORDERSBOOKQUERY order by ClientCode,OrderID","" },
                    {queryAvailable,"ORDERHISTORY","ORDERHISTORY","Order History","Select ClientCode,OrderId,Exchange,Scrip,Upper(OrderType) as OrderType,upper(Status) as Status,BS,Quantity,Price,BrokerTranId as TranId,Upper(OrderTerms) as OrderTerms,Upper(ProductType) as TradingAccount,OrderInitiator,PendingQuantity,Message,DisclosedQuantity,TriggerPrice,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End) As `GoodTillDaysOrDates`,OrderPlacedBy,MarketOrders,TotalExecutedQuantity,Code,Series,InstrumentType,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Symbol,ProOrCli,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ClientName,(ifnull(date_format(LastModifiedTime,'%d-%m-%Y %T'),'`')) As `LastModifiedTime` From OrderDetailsQuery  order by ClientCode,OrderID, BrokerTranId","" },
                            {queryAvailable,"TRADE","Trade","Trade Details","Select ClientCode,Exchange,Scrip,ProductType as TradingAccount,BS,Quantity,Price,OrderNo,ExchangeOrderNumber, TradeId as TradeNumber,ProOrCli,OrderPlacedBy,Etime as TradeTime,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,ClientName,OrderType,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,PQFactor From TradeDetails Order By ClientCode, OrderNo, TradeId","" },
                            {queryAvailable,"NETPOSITIONQUERY","NETPOSITIONQUERY","Net Position","Select ClientCode,Exchange,TradingAccount,Scrip,NetPositionType,`Buy Qty`,BuyLot,`Sell Qty`,SellLot,`Net Qty`,NetLot,`Buy Avg`,`Sell Avg`,`Net Price`,BPL,M2M,MarketPrice,`Buy Val`,`Sell Val`,`Net Val`,MTMVPos,`MTMG/L`,`Break Even Price`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,UMC as ScripCode,Name,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(BuyWeight,'') When '' Then '`' Else BuyWeight End )As `BuyWeight`,(Case ifnull(SellWeight,'') When '' Then '`' Else SellWeight End )As `SellWeight`,(Case ifnull(NetWeight,'') When '' Then '`' Else NetWeight End )As `NetWeight`,`Group` From NetPositionQuery order by ClientCode,Exchange,TradingAccount,Scrip,NetPositionType","" },
                            {"true","","CLIENTMARGIN","Client with Margin","Select ClientCode,SegmentAccount,CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,LedgerBalance,Collateral,CreditForSale,IntradayFundTransfers,IPOCASH,AdhocCash,BPL,EFFECTIVELEDGERBALANCE From ClientMargin Where ifnull(CashDeposited,0) != 0 and ifnull(GrossUsedExposure,0) != 0 Order By ClientCode,SegmentAccount","" },
                        {"true","","DPHOLDINGREPORT","DP Holding","Select ClientCode,NSECode,BSECode,TotalAssetQty,AvailableQty,HoldAvgPrice,CalcM2M,DailyGainloss,`DayChange%`,`NetChange%`,LastTradedPrice,InvestedAmount,ClosePrice,CalcMarketValue,CollateralValue,SellTrade,CollateralQty,CFSQty,SellPendingOrder,ISINCode,SegmentAccount,DPF,DPH,BEN,OBL,BlockedQty,ClientName,SourceSequence,TradingAccount,SettlementType From assetreportview Order By ClientCode","" },
                            {"true","","MESSAGELOG","Message Log","Select  MessageType, `Message`,SrNo, (Case ifnull(Client,'') When '' Then '`' Else Client End )As `Client`,(Case ifnull(Exchange,'') When '' Then '`' Else Exchange End )As `Exchange`, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End )As `Scrip`, (Case ifnull(BS,'') When '' Then '`' Else BS End )As `BuySellInd`, ETime as MessageTime From MessageLog Order By MessageType, SrNo","" },
                            {"false","ProductConversionLog","ProductConversionLog","Product Conversion Log","Select ClientCode,FromTradingAccount,ToTradingAccount,Exchange,Scrip,`Group`,BuySellInd,ConvertedQuantity,Status, Case When ifnull(Reason,'') = '' then '`' else Reason End as Reason,ConvertedTime from ProductConversionLog order by ConvertedTime desc ","" },
                            {"false","ParticipantMaster","ParticipantMaster","Participant Master","Select Exchange,ParticipantId,ParticipantName  From ParticipantMaster Order By Exchange,ParticipantId","" },
                            {"true","","ClientCumulativeNetPosition","Client's Scrip Cumulative NetPosition","Call Usp_ClientCumulativeNetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"true","","ScripCumulativeNetposition","Scrip Cumulative Netposition","Call Usp_scripcumulativenetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"false","ScripWiseMinimumStopDistance","ScripWiseMinimumStopDistance","Scrip Wise Minimum Stop Distance","Select Exchange, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End ) As `Scrip`,MSDTick, `MSD%`, `limitBlocking%`, ModifiedBy,ModifiedDate From ScripWiseMinimumStopDistance Order By Exchange, Scrip","" },
                            {"false","ClientwiseNetPosition","ClientwiseNetPosition","Client wise Net Position","Select ClientCode,TradingAccount,Exchange,`Group`,Scrip,SellQuantity,SellPrice,SellAmount,BuyQuantity,BuyPrice,BuyAmount,OpenPosition,OpenQuantity,OpenPrice,LastTradedPrice,M2M,BPL,ContractSize,ProductType,TradeType,BEPrice from ClientwiseNetPosition","SellQuantity^SellAmount^BuyQuantity^BuyAmount^OpenQuantity^M2M^BPL"},
                            {"true","","ExternalOrderRequestLog","External Order Request Log","select * from ExternalOrderRequestLog Order By LogTime","" }
                                };
                    }
                    else
                    {
                        // This is the smallest list for "G"/"A" dealers, with neither Client wise
                        // nor Remarks wise net position. This branch spells the trade query name
                        // as "Trade". RefreshForm upper-cases both sides, so it still matches a
                        // "TRADE" notification.
                        arReportTab =
                            new string[13, 6] {
                    {queryAvailable,"ORDERSBOOKQUERY","ORDERSBOOKQUERY","Order Book","Select ClientCode,ClientName,OrderID,Exchange,Scrip,BS,PendingQuantity,Price,upper(Status) as Status,upper(OrderTerms) as OrderTerms,(Case ifnull(ExchangeOrderNumber,'') When '' Then '`' Else ExchangeOrderNumber End )As `ExchangeOrderNumber`,Upper(ProductType) as TradingAccount, OrderInitiator ,TotalQuantity,DisclosedQuantity,ProOrCli,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End )As `GoodTillDaysOrDates`,TriggerPrice,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,(Case ifnull(AuctionNo,'') When '' Then '`' Else AuctionNo End )As `AuctionNo`,(Case ifnull(UserRemarks,'') When '' Then '`' Else UserRemarks End )As `UserRemarks`,OrderCategory,TotalExecutedQuantity,AvgPrice,Message,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,ifnull( date_format(LastModifiedTime,'%d-%m-%Y %T'),'`') AS `LastModifiedTime`,OrderPlacedBy,MarketOrders From ORDERSBOOKQUERY order by ClientCode,OrderID","" },
                    {queryAvailable,"ORDERHISTORY","ORDERHISTORY","Order History","Select ClientCode,OrderId,Exchange,Scrip,Upper(OrderType) as OrderType,upper(Status) as Status,BS,Quantity,Price,BrokerTranId as TranId,Upper(OrderTerms) as OrderTerms,Upper(ProductType) as TradingAccount,OrderInitiator,PendingQuantity,Message,DisclosedQuantity,TriggerPrice,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End) As `GoodTillDaysOrDates`,OrderPlacedBy,MarketOrders,TotalExecutedQuantity,Code,Series,InstrumentType,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Symbol,ProOrCli,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ClientName,(ifnull(date_format(LastModifiedTime,'%d-%m-%Y %T'),'`')) As `LastModifiedTime` From OrderDetailsQuery  order by ClientCode,OrderID, BrokerTranId","" },
                            {queryAvailable,"Trade","Trade","Trade Details","Select ClientCode,Exchange,Scrip,ProductType as TradingAccount,BS,Quantity,Price,OrderNo,ExchangeOrderNumber, TradeId as TradeNumber,ProOrCli,OrderPlacedBy,Etime as TradeTime,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,ClientName,OrderType,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,PQFactor From TradeDetails Order By ClientCode, OrderNo, TradeId","" },
                            {queryAvailable,"NETPOSITIONQUERY","NETPOSITIONQUERY","Net Position","Select ClientCode,Exchange,TradingAccount,Scrip,NetPositionType,`Buy Qty`,BuyLot,`Sell Qty`,SellLot,`Net Qty`,NetLot,`Buy Avg`,`Sell Avg`,`Net Price`,BPL,M2M,MarketPrice,`Buy Val`,`Sell Val`,`Net Val`,MTMVPos,`MTMG/L`,`Break Even Price`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,UMC as ScripCode,Name,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(BuyWeight,'') When '' Then '`' Else BuyWeight End )As `BuyWeight`,(Case ifnull(SellWeight,'') When '' Then '`' Else SellWeight End )As `SellWeight`,(Case ifnull(NetWeight,'') When '' Then '`' Else NetWeight End )As `NetWeight`,`Group` From NetPositionQuery order by ClientCode,Exchange,TradingAccount,Scrip,NetPositionType","" },
                            {"true","","CLIENTMARGIN","Client with Margin","Select ClientCode,SegmentAccount,CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,LedgerBalance,Collateral,CreditForSale,IntradayFundTransfers,IPOCASH,AdhocCash,BPL,EFFECTIVELEDGERBALANCE From ClientMargin Where ifnull(CashDeposited,0) != 0 and ifnull(GrossUsedExposure,0) != 0 Order By ClientCode,SegmentAccount","" },
                        {"true","","DPHOLDINGREPORT","DP Holding","Select ClientCode,NSECode,BSECode,TotalAssetQty,AvailableQty,HoldAvgPrice,CalcM2M,DailyGainloss,`DayChange%`,`NetChange%`,LastTradedPrice,InvestedAmount,ClosePrice,CalcMarketValue,CollateralValue,SellTrade,CollateralQty,CFSQty,SellPendingOrder,ISINCode,SegmentAccount,DPF,DPH,BEN,OBL,BlockedQty,ClientName,SourceSequence,TradingAccount,SettlementType From assetreportview Order By ClientCode","" },
                            {"true","","MESSAGELOG","Message Log","Select  MessageType, `Message`,SrNo, (Case ifnull(Client,'') When '' Then '`' Else Client End )As `Client`,(Case ifnull(Exchange,'') When '' Then '`' Else Exchange End )As `Exchange`, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End )As `Scrip`, (Case ifnull(BS,'') When '' Then '`' Else BS End )As `BuySellInd`, ETime as MessageTime From MessageLog Order By MessageType, SrNo","" },
                            {"false","ProductConversionLog","ProductConversionLog","Product Conversion Log","Select ClientCode,FromTradingAccount,ToTradingAccount,Exchange,Scrip,`Group`,BuySellInd,ConvertedQuantity,Status, Case When ifnull(Reason,'') = '' then '`' else Reason End as Reason,ConvertedTime from ProductConversionLog order by ConvertedTime desc ","" },
                            {"false","ParticipantMaster","ParticipantMaster","Participant Master","Select Exchange,ParticipantId,ParticipantName  From ParticipantMaster Order By Exchange,ParticipantId","" },
                            {"true","","ClientCumulativeNetPosition","Client's Scrip Cumulative NetPosition","Call Usp_ClientCumulativeNetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"true","","ScripCumulativeNetposition","Scrip Cumulative Netposition","Call Usp_scripcumulativenetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"false","ScripWiseMinimumStopDistance","ScripWiseMinimumStopDistance","Scrip Wise Minimum Stop Distance","Select Exchange, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End ) As `Scrip`,MSDTick, `MSD%`, `limitBlocking%`, ModifiedBy,ModifiedDate From ScripWiseMinimumStopDistance Order By Exchange, Scrip","" },
                            {"true","","ExternalOrderRequestLog","External Order Request Log","select * from ExternalOrderRequestLog Order By LogTime","" }
                                };
                    }
                }
                else if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    // Trading source "7" gets 10 tabs. There are no Participant Master, cumulative
                    // net position, client-wise or remarks-wise reports. Client Margin here has no
                    // zero filter, unlike the "G"/"A" lists.
                    arReportTab =
                        new string[10, 6] {
                    {queryAvailable,"ORDERSBOOKQUERY","ORDERSBOOKQUERY","Order Book","Select ClientCode,ClientName,OrderID,Exchange,Scrip,BS,PendingQuantity,Price,upper(Status) as Status,upper(OrderTerms) as OrderTerms,(Case ifnull(ExchangeOrderNumber,'') When '' Then '`' Else ExchangeOrderNumber End )As `ExchangeOrderNumber`,Upper(ProductType) as TradingAccount, OrderInitiator ,TotalQuantity,DisclosedQuantity,ProOrCli,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End )As `GoodTillDaysOrDates`,TriggerPrice,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,(Case ifnull(AuctionNo,'') When '' Then '`' Else AuctionNo End )As `AuctionNo`,(Case ifnull(UserRemarks,'') When '' Then '`' Else UserRemarks End )As `UserRemarks`,OrderCategory,TotalExecutedQuantity,AvgPrice,Message,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,ifnull( date_format(LastModifiedTime,'%d-%m-%Y %T'),'`') AS `LastModifiedTime`,OrderPlacedBy,MarketOrders From ORDERSBOOKQUERY order by ClientCode,OrderID","" },
                    {queryAvailable,"ORDERHISTORY","ORDERHISTORY","Order History","Select ClientCode,OrderId,Exchange,Scrip,Upper(OrderType) as OrderType,upper(Status) as Status,BS,Quantity,Price,BrokerTranId as TranId,Upper(OrderTerms) as OrderTerms,Upper(ProductType) as TradingAccount,OrderInitiator,PendingQuantity,Message,DisclosedQuantity,TriggerPrice,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End) As `GoodTillDaysOrDates`,OrderPlacedBy,MarketOrders,TotalExecutedQuantity,Code,Series,InstrumentType,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Symbol,ProOrCli,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ClientName,(ifnull(date_format(LastModifiedTime,'%d-%m-%Y %T'),'`')) As `LastModifiedTime` From OrderDetailsQuery  order by ClientCode,OrderID, BrokerTranId","" },
                            {queryAvailable,"TRADE","Trade","Trade Details","Select ClientCode,Exchange,Scrip,ProductType as TradingAccount,BS,Quantity,Price,OrderNo,ExchangeOrderNumber, TradeId as TradeNumber,ProOrCli,OrderPlacedBy,Etime as TradeTime,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,ClientName,OrderType,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,PQFactor From TradeDetails Order By ClientCode, OrderNo, TradeId","" },
                            {queryAvailable,"NETPOSITIONQUERY","NETPOSITIONQUERY","Net Position","Select ClientCode,Exchange,TradingAccount,Scrip,NetPositionType,`Buy Qty`,BuyLot,`Sell Qty`,SellLot,`Net Qty`,NetLot,`Buy Avg`,`Sell Avg`,`Net Price`,BPL,M2M,MarketPrice,`Buy Val`,`Sell Val`,`Net Val`,MTMVPos,`MTMG/L`,`Break Even Price`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,UMC as ScripCode,Name,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(BuyWeight,'') When '' Then '`' Else BuyWeight End )As `BuyWeight`,(Case ifnull(SellWeight,'') When '' Then '`' Else SellWeight End )As `SellWeight`,(Case ifnull(NetWeight,'') When '' Then '`' Else NetWeight End )As `NetWeight`,`Group` From NetPositionQuery order by ClientCode,Exchange,TradingAccount,Scrip,NetPositionType","" },
                            {"true","","CLIENTMARGIN","Client Margin","Select ClientCode,SegmentAccount,CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,LedgerBalance,Collateral,CreditForSale,IntradayFundTransfers,IPOCASH,AdhocCash,BPL,EFFECTIVELEDGERBALANCE From ClientMargin Order By ClientCode,SegmentAccount","" },
                        {"true","","DPHOLDINGREPORT","DP Holding","Select ClientCode,NSECode,BSECode,TotalAssetQty,AvailableQty,HoldAvgPrice,CalcM2M,DailyGainloss,`DayChange%`,`NetChange%`,LastTradedPrice,InvestedAmount,ClosePrice,CalcMarketValue,CollateralValue,SellTrade,CollateralQty,CFSQty,SellPendingOrder,ISINCode,SegmentAccount,DPF,DPH,BEN,OBL,BlockedQty,ClientName,SourceSequence,TradingAccount,SettlementType From assetreportview Order By ClientCode","" },
                            {"true","","MESSAGELOG","Message Log","Select  MessageType, `Message`,SrNo, (Case ifnull(Client,'') When '' Then '`' Else Client End )As `Client`,(Case ifnull(Exchange,'') When '' Then '`' Else Exchange End )As `Exchange`, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End )As `Scrip`, (Case ifnull(BS,'') When '' Then '`' Else BS End )As `BuySellInd`, ETime as MessageTime From MessageLog Order By MessageType, SrNo","" },
                            {"false","ProductConversionLog","ProductConversionLog","Product Conversion Log"," Select ClientCode,FromTradingAccount,ToTradingAccount,Exchange,Scrip,`Group`,BuySellInd,ConvertedQuantity,Status, Case When ifnull(Reason,'') = '' then '`' else Reason End as Reason,ConvertedTime from ProductConversionLog order by ConvertedTime desc","" },
                            {"false","ScripWiseMinimumStopDistance","ScripWiseMinimumStopDistance","Scrip Wise Minimum Stop Distance","Select Exchange, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End ) As `Scrip`,MSDTick, `MSD%`, `limitBlocking%`, ModifiedBy,ModifiedDate From ScripWiseMinimumStopDistance Order By Exchange, Scrip","" },
                            {"true","","ExternalOrderRequestLog","External Order Request Log","select * from ExternalOrderRequestLog Order By LogTime","" }
                                };
                }
                else if (Convert.ToBoolean(ConfigurationService.HasACE()))
                {
                    // Outside the "G"/"A" branch, Client Margin is captioned "Client Margin" and
                    // lists every row, with no filter on CashDeposited or GrossUsedExposure.
                    if (EltaDorApplication.DealerInfo._dealerWiseRMS.Equals(1))
                    {
                        // Row order here is: 0 Order Book, 1 Order History, 2 Trade Details, 3 Net
                        // Position, 4 Client Margin, 5 DP Holding, 6 Message Log, 7 Product
                        // Conversion Log, 8 Participant Master, 9 and 10 the two cumulative
                        // reports, 11 Scrip Wise Minimum Stop Distance, 12 Client wise Net
                        // Position, 13 Remarks wise NetPosition, 14 External Order Request Log.
                        // Tab indices follow this order directly.
                        arReportTab =
                            new string[15, 6] {
                    {queryAvailable,"ORDERSBOOKQUERY","ORDERSBOOKQUERY","Order Book","Select ClientCode,ClientName,OrderID,Exchange,Scrip,BS,PendingQuantity,Price,upper(Status) as Status,upper(OrderTerms) as OrderTerms,(Case ifnull(ExchangeOrderNumber,'') When '' Then '`' Else ExchangeOrderNumber End )As `ExchangeOrderNumber`,Upper(ProductType) as TradingAccount, OrderInitiator ,TotalQuantity,DisclosedQuantity,ProOrCli,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End )As `GoodTillDaysOrDates`,TriggerPrice,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,(Case ifnull(AuctionNo,'') When '' Then '`' Else AuctionNo End )As `AuctionNo`,(Case ifnull(UserRemarks,'') When '' Then '`' Else UserRemarks End )As `UserRemarks`,OrderCategory,TotalExecutedQuantity,AvgPrice,Message,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,ifnull( date_format(LastModifiedTime,'%d-%m-%Y %T'),'`') AS `LastModifiedTime`,OrderPlacedBy,MarketOrders From ORDERSBOOKQUERY order by ClientCode,OrderID","" },
                    {queryAvailable,"ORDERHISTORY","ORDERHISTORY","Order History","Select ClientCode,OrderId,Exchange,Scrip,Upper(OrderType) as OrderType,upper(Status) as Status,BS,Quantity,Price,BrokerTranId as TranId,Upper(OrderTerms) as OrderTerms,Upper(ProductType) as TradingAccount,OrderInitiator,PendingQuantity,Message,DisclosedQuantity,TriggerPrice,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End) As `GoodTillDaysOrDates`,OrderPlacedBy,MarketOrders,TotalExecutedQuantity,Code,Series,InstrumentType,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Symbol,ProOrCli,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ClientName,(ifnull(date_format(LastModifiedTime,'%d-%m-%Y %T'),'`')) As `LastModifiedTime` From OrderDetailsQuery  order by ClientCode,OrderID, BrokerTranId","" },
                            {queryAvailable,"TRADE","Trade","Trade Details","Select ClientCode,Exchange,Scrip,ProductType as TradingAccount,BS,Quantity,Price,OrderNo,ExchangeOrderNumber, TradeId as TradeNumber,ProOrCli,OrderPlacedBy,Etime as TradeTime,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,ClientName,OrderType,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,PQFactor From TradeDetails Order By ClientCode, OrderNo, TradeId","" },
                            {queryAvailable,"NETPOSITIONQUERY","NETPOSITIONQUERY","Net Position","Select ClientCode,Exchange,TradingAccount,Scrip,NetPositionType,`Buy Qty`,BuyLot,`Sell Qty`,SellLot,`Net Qty`,NetLot,`Buy Avg`,`Sell Avg`,`Net Price`,BPL,M2M,MarketPrice,`Buy Val`,`Sell Val`,`Net Val`,MTMVPos,`MTMG/L`,`Break Even Price`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,UMC as ScripCode,Name,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(BuyWeight,'') When '' Then '`' Else BuyWeight End )As `BuyWeight`,(Case ifnull(SellWeight,'') When '' Then '`' Else SellWeight End )As `SellWeight`,(Case ifnull(NetWeight,'') When '' Then '`' Else NetWeight End )As `NetWeight`,`Group` From NetPositionQuery order by ClientCode,Exchange,TradingAccount,Scrip,NetPositionType","" },
                            {"true","","CLIENTMARGIN","Client Margin","Select ClientCode,SegmentAccount,CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,LedgerBalance,Collateral,CreditForSale,IntradayFundTransfers,IPOCASH,AdhocCash,BPL,EFFECTIVELEDGERBALANCE From ClientMargin Order By ClientCode,SegmentAccount","" },
                        {"true","","DPHOLDINGREPORT","DP Holding","Select ClientCode,NSECode,BSECode,TotalAssetQty,AvailableQty,HoldAvgPrice,CalcM2M,DailyGainloss,`DayChange%`,`NetChange%`,LastTradedPrice,InvestedAmount,ClosePrice,CalcMarketValue,CollateralValue,SellTrade,CollateralQty,CFSQty,SellPendingOrder,ISINCode,SegmentAccount,DPF,DPH,BEN,OBL,BlockedQty,ClientName,SourceSequence,TradingAccount,SettlementType From assetreportview Order By ClientCode","" },
                            {"true","","MESSAGELOG","Message Log","Select  MessageType, `Message`,SrNo, (Case ifnull(Client,'') When '' Then '`' Else Client End )As `Client`,(Case ifnull(Exchange,'') When '' Then '`' Else Exchange End )As `Exchange`, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End )As `Scrip`, (Case ifnull(BS,'') When '' Then '`' Else BS End )As `BuySellInd`, ETime as MessageTime From MessageLog Order By MessageType, SrNo","" },
                            {"false","ProductConversionLog","ProductConversionLog","Product Conversion Log"," Select ClientCode,FromTradingAccount,ToTradingAccount,Exchange,Scrip,`Group`,BuySellInd,ConvertedQuantity,Status, Case When ifnull(Reason,'') = '' then '`' else Reason End as Reason,ConvertedTime from ProductConversionLog order by ConvertedTime desc","" },
                            {"false","ParticipantMaster","ParticipantMaster","Participant Master","Select Exchange,ParticipantId,ParticipantName  From ParticipantMaster Order By Exchange,ParticipantId","" },
                            {"true","","ClientCumulativeNetPosition","Client's Scrip Cumulative NetPosition","Call Usp_ClientCumulativeNetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"true","","ScripCumulativeNetposition","Scrip Cumulative Netposition","Call Usp_scripcumulativenetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"false","ScripWiseMinimumStopDistance","ScripWiseMinimumStopDistance","Scrip Wise Minimum Stop Distance","Select Exchange, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End ) As `Scrip`,MSDTick, `MSD%`, `limitBlocking%`, ModifiedBy,ModifiedDate From ScripWiseMinimumStopDistance Order By Exchange, Scrip","" },
                            {"false","ClientwiseNetPosition","ClientwiseNetPosition","Client wise Net Position","Select ClientCode,TradingAccount,Exchange,`Group`,Scrip,SellQuantity,SellPrice,SellAmount,BuyQuantity,BuyPrice,BuyAmount,OpenPosition,OpenQuantity,OpenPrice,LastTradedPrice,M2M,BPL,ContractSize,ProductType,TradeType,BEPrice from ClientwiseNetPosition","SellQuantity^SellAmount^BuyQuantity^BuyAmount^OpenQuantity^M2M^BPL"},
                            {"false","RemarksWiseNetPosition","RemarksWiseNetPosition","Remarks wise NetPosition","Select ClientCode,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,Exchange,Scrip,NetPositionType,BuyQuantity,BuyPrice As`BuyRate`,BuyAmount As `BuyValue`, SellQuantity As `SellQuantity`, SellPrice As `SellRate`,  SellAmount As `SellValue`,  OpenQuantity As `NetQuantity`, OpenPrice As `NetPrice`, OpenAmount As `NetAmount`,M2M,LastTradePrice, (Case ifnull(OpenPosition,'') When '' Then '' Else OpenPosition End ) As `OpenPosition`,BPL,TradingAccount, `Group` ,`Type` From RemarksWiseNetPosition Order By ClientCode,Remarks,Exchange,Scrip,TradingAccount","BuyQuantity^BuyValue^SellQuantity^SellValue^NetQuantity^NetAmount^M2M^BPL" },
                            {"true","","ExternalOrderRequestLog","External Order Request Log","select * from ExternalOrderRequestLog Order By LogTime","" }
                        };
                    }
                    else
                    {
                        // Without Client wise Net Position, Remarks wise NetPosition sits at row
                        // 12 and External Order Request Log at row 13. The same report can
                        // therefore have a different tab index under different settings, so code
                        // should read rows through the selected index and never hard-code an index
                        // for a report.
                        arReportTab =
                            new string[14, 6] {
                    {queryAvailable,"ORDERSBOOKQUERY","ORDERSBOOKQUERY","Order Book","Select ClientCode,ClientName,OrderID,Exchange,Scrip,BS,PendingQuantity,Price,upper(Status) as Status,upper(OrderTerms) as OrderTerms,(Case ifnull(ExchangeOrderNumber,'') When '' Then '`' Else ExchangeOrderNumber End )As `ExchangeOrderNumber`,Upper(ProductType) as TradingAccount, OrderInitiator ,TotalQuantity,DisclosedQuantity,ProOrCli,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End )As `GoodTillDaysOrDates`,TriggerPrice,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,(Case ifnull(AuctionNo,'') When '' Then '`' Else AuctionNo End )As `AuctionNo`,(Case ifnull(UserRemarks,'') When '' Then '`' Else UserRemarks End )As `UserRemarks`,OrderCategory,TotalExecutedQuantity,AvgPrice,Message,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,ifnull( date_format(LastModifiedTime,'%d-%m-%Y %T'),'`') AS `LastModifiedTime`,OrderPlacedBy,MarketOrders From ORDERSBOOKQUERY order by ClientCode,OrderID","" },
                    {queryAvailable,"ORDERHISTORY","ORDERHISTORY","Order History","Select ClientCode,OrderId,Exchange,Scrip,Upper(OrderType) as OrderType,upper(Status) as Status,BS,Quantity,Price,BrokerTranId as TranId,Upper(OrderTerms) as OrderTerms,Upper(ProductType) as TradingAccount,OrderInitiator,PendingQuantity,Message,DisclosedQuantity,TriggerPrice,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End) As `GoodTillDaysOrDates`,OrderPlacedBy,MarketOrders,TotalExecutedQuantity,Code,Series,InstrumentType,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Symbol,ProOrCli,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ClientName,(ifnull(date_format(LastModifiedTime,'%d-%m-%Y %T'),'`')) As `LastModifiedTime` From OrderDetailsQuery  order by ClientCode,OrderID, BrokerTranId","" },
                            {queryAvailable,"TRADE","Trade","Trade Details","Select ClientCode,Exchange,Scrip,ProductType as TradingAccount,BS,Quantity,Price,OrderNo,ExchangeOrderNumber, TradeId as TradeNumber,ProOrCli,OrderPlacedBy,Etime as TradeTime,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,ClientName,OrderType,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,PQFactor From TradeDetails Order By ClientCode, OrderNo, TradeId","" },
                            {queryAvailable,"NETPOSITIONQUERY","NETPOSITIONQUERY","Net Position","Select ClientCode,Exchange,TradingAccount,Scrip,NetPositionType,`Buy Qty`,BuyLot,`Sell Qty`,SellLot,`Net Qty`,NetLot,`Buy Avg`,`Sell Avg`,`Net Price`,BPL,M2M,MarketPrice,`Buy Val`,`Sell Val`,`Net Val`,MTMVPos,`MTMG/L`,`Break Even Price`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,UMC as ScripCode,Name,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(BuyWeight,'') When '' Then '`' Else BuyWeight End )As `BuyWeight`,(Case ifnull(SellWeight,'') When '' Then '`' Else SellWeight End )As `SellWeight`,(Case ifnull(NetWeight,'') When '' Then '`' Else NetWeight End )As `NetWeight`,`Group` From NetPositionQuery order by ClientCode,Exchange,TradingAccount,Scrip,NetPositionType","" },
                            {"true","","CLIENTMARGIN","Client Margin","Select ClientCode,SegmentAccount,CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,LedgerBalance,Collateral,CreditForSale,IntradayFundTransfers,IPOCASH,AdhocCash,BPL,EFFECTIVELEDGERBALANCE From ClientMargin Order By ClientCode,SegmentAccount","" },
                        {"true","","DPHOLDINGREPORT","DP Holding","Select ClientCode,NSECode,BSECode,TotalAssetQty,AvailableQty,HoldAvgPrice,CalcM2M,DailyGainloss,`DayChange%`,`NetChange%`,LastTradedPrice,InvestedAmount,ClosePrice,CalcMarketValue,CollateralValue,SellTrade,CollateralQty,CFSQty,SellPendingOrder,ISINCode,SegmentAccount,DPF,DPH,BEN,OBL,BlockedQty,ClientName,SourceSequence,TradingAccount,SettlementType From assetreportview Order By ClientCode","" },
                            {"true","","MESSAGELOG","Message Log","Select  MessageType, `Message`,SrNo, (Case ifnull(Client,'') When '' Then '`' Else Client End )As `Client`,(Case ifnull(Exchange,'') When '' Then '`' Else Exchange End )As `Exchange`, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End )As `Scrip`, (Case ifnull(BS,'') When '' Then '`' Else BS End )As `BuySellInd`, ETime as MessageTime From MessageLog Order By MessageType, SrNo","" },
                            {"false","ProductConversionLog","ProductConversionLog","Product Conversion Log"," Select ClientCode,FromTradingAccount,ToTradingAccount,Exchange,Scrip,`Group`,BuySellInd,ConvertedQuantity,Status, Case When ifnull(Reason,'') = '' then '`' else Reason End as Reason,ConvertedTime from ProductConversionLog order by ConvertedTime desc","" },
                            {"false","ParticipantMaster","ParticipantMaster","Participant Master","Select Exchange,ParticipantId,ParticipantName  From ParticipantMaster Order By Exchange,ParticipantId","" },
                            {"true","","ClientCumulativeNetPosition","Client's Scrip Cumulative NetPosition","Call Usp_ClientCumulativeNetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"true","","ScripCumulativeNetposition","Scrip Cumulative Netposition","Call Usp_scripcumulativenetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"false","ScripWiseMinimumStopDistance","ScripWiseMinimumStopDistance","Scrip Wise Minimum Stop Distance","Select Exchange, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End ) As `Scrip`,MSDTick, `MSD%`, `limitBlocking%`, ModifiedBy,ModifiedDate From ScripWiseMinimumStopDistance Order By Exchange, Scrip","" },
                            {"false","RemarksWiseNetPosition","RemarksWiseNetPosition","Remarks wise NetPosition","Select ClientCode,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,Exchange,Scrip,NetPositionType,BuyQuantity,BuyPrice As`BuyRate`,BuyAmount As `BuyValue`, SellQuantity As `SellQuantity`, SellPrice As `SellRate`,  SellAmount As `SellValue`,  OpenQuantity As `NetQuantity`, OpenPrice As `NetPrice`, OpenAmount As `NetAmount`,M2M,LastTradePrice, (Case ifnull(OpenPosition,'') When '' Then '' Else OpenPosition End ) As `OpenPosition`,BPL,TradingAccount, `Group` ,`Type` From RemarksWiseNetPosition Order By ClientCode,Remarks,Exchange,Scrip,TradingAccount","BuyQuantity^BuyValue^SellQuantity^SellValue^NetQuantity^NetAmount^M2M^BPL" },
                            {"true","","ExternalOrderRequestLog","External Order Request Log","select * from ExternalOrderRequestLog Order By LogTime","" }
                                };
                    }
                }
                else if (EltaDorApplication.DealerInfo._dealerWiseRMS.Equals(1))
                {
                    // This is the no-ACE, dealer-wise RMS list: 14 rows, with Client wise Net
                    // Position but no Remarks wise NetPosition.
                    arReportTab =
                        new string[14, 6] {
                    {queryAvailable,"ORDERSBOOKQUERY","ORDERSBOOKQUERY","Order Book","Select ClientCode,ClientName,OrderID,Exchange,Scrip,BS,PendingQuantity,Price,upper(Status) as Status,upper(OrderTerms) as OrderTerms,(Case ifnull(ExchangeOrderNumber,'') When '' Then '`' Else ExchangeOrderNumber End )As `ExchangeOrderNumber`,Upper(ProductType) as TradingAccount, OrderInitiator ,TotalQuantity,DisclosedQuantity,ProOrCli,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End )As `GoodTillDaysOrDates`,TriggerPrice,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,(Case ifnull(AuctionNo,'') When '' Then '`' Else AuctionNo End )As `AuctionNo`,(Case ifnull(UserRemarks,'') When '' Then '`' Else UserRemarks End )As `UserRemarks`,OrderCategory,TotalExecutedQuantity,AvgPrice,Message,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,ifnull( date_format(LastModifiedTime,'%d-%m-%Y %T'),'`') AS `LastModifiedTime`,OrderPlacedBy,MarketOrders From ORDERSBOOKQUERY order by ClientCode,OrderID","" },
                    {queryAvailable,"ORDERHISTORY","ORDERHISTORY","Order History","Select ClientCode,OrderId,Exchange,Scrip,Upper(OrderType) as OrderType,upper(Status) as Status,BS,Quantity,Price,BrokerTranId as TranId,Upper(OrderTerms) as OrderTerms,Upper(ProductType) as TradingAccount,OrderInitiator,PendingQuantity,Message,DisclosedQuantity,TriggerPrice,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End) As `GoodTillDaysOrDates`,OrderPlacedBy,MarketOrders,TotalExecutedQuantity,Code,Series,InstrumentType,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Symbol,ProOrCli,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ClientName,(ifnull(date_format(LastModifiedTime,'%d-%m-%Y %T'),'`')) As `LastModifiedTime` From OrderDetailsQuery  order by ClientCode,OrderID, BrokerTranId","" },
                            {queryAvailable,"TRADE","Trade","Trade Details","Select ClientCode,Exchange,Scrip,ProductType as TradingAccount,BS,Quantity,Price,OrderNo,ExchangeOrderNumber, TradeId as TradeNumber,ProOrCli,OrderPlacedBy,Etime as TradeTime,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,ClientName,OrderType,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,PQFactor From TradeDetails Order By ClientCode, OrderNo, TradeId","" },
                            {queryAvailable,"NETPOSITIONQUERY","NETPOSITIONQUERY","Net Position","Select ClientCode,Exchange,TradingAccount,Scrip,NetPositionType,`Buy Qty`,BuyLot,`Sell Qty`,SellLot,`Net Qty`,NetLot,`Buy Avg`,`Sell Avg`,`Net Price`,BPL,M2M,MarketPrice,`Buy Val`,`Sell Val`,`Net Val`,MTMVPos,`MTMG/L`,`Break Even Price`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,UMC as ScripCode,Name,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(BuyWeight,'') When '' Then '`' Else BuyWeight End )As `BuyWeight`,(Case ifnull(SellWeight,'') When '' Then '`' Else SellWeight End )As `SellWeight`,(Case ifnull(NetWeight,'') When '' Then '`' Else NetWeight End )As `NetWeight`,`Group` From NetPositionQuery order by ClientCode,Exchange,TradingAccount,Scrip,NetPositionType","" },
                            {"true","","CLIENTMARGIN","Client Margin","Select ClientCode,SegmentAccount,CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,LedgerBalance,Collateral,CreditForSale,IntradayFundTransfers,IPOCASH,AdhocCash,BPL,EFFECTIVELEDGERBALANCE From ClientMargin Order By ClientCode,SegmentAccount","" },
                        {"true","","DPHOLDINGREPORT","DP Holding","Select ClientCode,NSECode,BSECode,TotalAssetQty,AvailableQty,HoldAvgPrice,CalcM2M,DailyGainloss,`DayChange%`,`NetChange%`,LastTradedPrice,InvestedAmount,ClosePrice,CalcMarketValue,CollateralValue,SellTrade,CollateralQty,CFSQty,SellPendingOrder,ISINCode,SegmentAccount,DPF,DPH,BEN,OBL,BlockedQty,ClientName,SourceSequence,TradingAccount,SettlementType From assetreportview Order By ClientCode","" },
                            {"true","","MESSAGELOG","Message Log","Select  MessageType, `Message`,SrNo, (Case ifnull(Client,'') When '' Then '`' Else Client End )As `Client`,(Case ifnull(Exchange,'') When '' Then '`' Else Exchange End )As `Exchange`, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End )As `Scrip`, (Case ifnull(BS,'') When '' Then '`' Else BS End )As `BuySellInd`, ETime as MessageTime From MessageLog Order By MessageType, SrNo","" },
                            {"false","ProductConversionLog","ProductConversionLog","Product Conversion Log"," Select ClientCode,FromTradingAccount,ToTradingAccount,Exchange,Scrip,`Group`,BuySellInd,ConvertedQuantity,Status, Case When ifnull(Reason,'') = '' then '`' else Reason End as Reason,ConvertedTime from ProductConversionLog order by ConvertedTime desc","" },
                            {"false","ParticipantMaster","ParticipantMaster","Participant Master","Select Exchange,ParticipantId,ParticipantName  From ParticipantMaster Order By Exchange,ParticipantId","" },
                            {"true","","ClientCumulativeNetPosition","Client's Scrip Cumulative NetPosition","Call Usp_ClientCumulativeNetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"true","","ScripCumulativeNetposition","Scrip Cumulative Netposition","Call Usp_scripcumulativenetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"false","ScripWiseMinimumStopDistance","ScripWiseMinimumStopDistance","Scrip Wise Minimum Stop Distance","Select Exchange, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End ) As `Scrip`,MSDTick, `MSD%`, `limitBlocking%`, ModifiedBy,ModifiedDate From ScripWiseMinimumStopDistance Order By Exchange, Scrip","" },
                            {"false","ClientwiseNetPosition","ClientwiseNetPosition","Client wise Net Position","Select ClientCode,TradingAccount,Exchange,`Group`,Scrip,SellQuantity,SellPrice,SellAmount,BuyQuantity,BuyPrice,BuyAmount,OpenPosition,OpenQuantity,OpenPrice,LastTradedPrice,M2M,BPL,ContractSize,ProductType,TradeType,BEPrice from ClientwiseNetPosition","SellQuantity^SellAmount^BuyQuantity^BuyAmount^OpenQuantity^M2M^BPL"},
                            {"true","","ExternalOrderRequestLog","External Order Request Log","select * from ExternalOrderRequestLog Order By LogTime","" }
                                };
                }
                else
                {
                    // This is the default list of 13 rows, used when no earlier condition matched.
                    arReportTab =
                        new string[13, 6] {
                    {queryAvailable,"ORDERSBOOKQUERY","ORDERSBOOKQUERY","Order Book","Select ClientCode,ClientName,OrderID,Exchange,Scrip,BS,PendingQuantity,Price,upper(Status) as Status,upper(OrderTerms) as OrderTerms,(Case ifnull(ExchangeOrderNumber,'') When '' Then '`' Else ExchangeOrderNumber End )As `ExchangeOrderNumber`,Upper(ProductType) as TradingAccount, OrderInitiator ,TotalQuantity,DisclosedQuantity,ProOrCli,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End )As `GoodTillDaysOrDates`,TriggerPrice,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,(Case ifnull(AuctionNo,'') When '' Then '`' Else AuctionNo End )As `AuctionNo`,(Case ifnull(UserRemarks,'') When '' Then '`' Else UserRemarks End )As `UserRemarks`,OrderCategory,TotalExecutedQuantity,AvgPrice,Message,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,ifnull( date_format(LastModifiedTime,'%d-%m-%Y %T'),'`') AS `LastModifiedTime`,OrderPlacedBy,MarketOrders From ORDERSBOOKQUERY order by ClientCode,OrderID","" },
                    {queryAvailable,"ORDERHISTORY","ORDERHISTORY","Order History","Select ClientCode,OrderId,Exchange,Scrip,Upper(OrderType) as OrderType,upper(Status) as Status,BS,Quantity,Price,BrokerTranId as TranId,Upper(OrderTerms) as OrderTerms,Upper(ProductType) as TradingAccount,OrderInitiator,PendingQuantity,Message,DisclosedQuantity,TriggerPrice,(Case ifnull(GoodTillDaysOrDates,'') When '' Then '`' Else GoodTillDaysOrDates End) As `GoodTillDaysOrDates`,OrderPlacedBy,MarketOrders,TotalExecutedQuantity,Code,Series,InstrumentType,(ifnull(date_format(OrderDateTime,'%d-%m-%Y %T'),'`')) As `OrderDateTime`,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Symbol,ProOrCli,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ClientName,(ifnull(date_format(LastModifiedTime,'%d-%m-%Y %T'),'`')) As `LastModifiedTime` From OrderDetailsQuery  order by ClientCode,OrderID, BrokerTranId","" },
                            {queryAvailable,"TRADE","Trade","Trade Details","Select ClientCode,Exchange,Scrip,ProductType as TradingAccount,BS,Quantity,Price,OrderNo,ExchangeOrderNumber, TradeId as TradeNumber,ProOrCli,OrderPlacedBy,Etime as TradeTime,(Case ifnull(Remarks,'') When '' Then '`' Else Remarks End )As `Remarks`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,Code,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,ClientName,OrderType,(Case ifnull(CPBrokerId,'') When '' Then '`' Else CPBrokerId End )As `CPBrokerId`,PQFactor From TradeDetails Order By ClientCode, OrderNo, TradeId","" },
                            {queryAvailable,"NETPOSITIONQUERY","NETPOSITIONQUERY","Net Position","Select ClientCode,Exchange,TradingAccount,Scrip,NetPositionType,`Buy Qty`,BuyLot,`Sell Qty`,SellLot,`Net Qty`,NetLot,`Buy Avg`,`Sell Avg`,`Net Price`,BPL,M2M,MarketPrice,`Buy Val`,`Sell Val`,`Net Val`,MTMVPos,`MTMG/L`,`Break Even Price`,InstrumentType,(Case ifnull(InstrumentName,'') When '' Then '`' Else InstrumentName End )As `InstrumentName`,UMC as ScripCode,Name,Symbol,Series,StrikePrice,(Case ifnull(OptionType,'') When '' Then '`' Else OptionType End )As `OptionType`,ScripName,(Case ifnull(BuyWeight,'') When '' Then '`' Else BuyWeight End )As `BuyWeight`,(Case ifnull(SellWeight,'') When '' Then '`' Else SellWeight End )As `SellWeight`,(Case ifnull(NetWeight,'') When '' Then '`' Else NetWeight End )As `NetWeight`,`Group` From NetPositionQuery order by ClientCode,Exchange,TradingAccount,Scrip,NetPositionType","" },
                            {"true","","CLIENTMARGIN","Client Margin","Select ClientCode,SegmentAccount,CashDeposited,CashUsed,GrossAllocatedExposure,GrossUsedExposure,LedgerBalance,Collateral,CreditForSale,IntradayFundTransfers,IPOCASH,AdhocCash,BPL,EFFECTIVELEDGERBALANCE From ClientMargin Order By ClientCode,SegmentAccount","" },
                        {"true","","DPHOLDINGREPORT","DP Holding","Select ClientCode,NSECode,BSECode,TotalAssetQty,AvailableQty,HoldAvgPrice,CalcM2M,DailyGainloss,`DayChange%`,`NetChange%`,LastTradedPrice,InvestedAmount,ClosePrice,CalcMarketValue,CollateralValue,SellTrade,CollateralQty,CFSQty,SellPendingOrder,ISINCode,SegmentAccount,DPF,DPH,BEN,OBL,BlockedQty,ClientName,SourceSequence,TradingAccount,SettlementType From assetreportview Order By ClientCode","" },
                            {"true","","MESSAGELOG","Message Log","Select  MessageType, `Message`,SrNo, (Case ifnull(Client,'') When '' Then '`' Else Client End )As `Client`,(Case ifnull(Exchange,'') When '' Then '`' Else Exchange End )As `Exchange`, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End )As `Scrip`, (Case ifnull(BS,'') When '' Then '`' Else BS End )As `BuySellInd`, ETime as MessageTime From MessageLog Order By MessageType, SrNo","" },
                            {"false","ProductConversionLog","ProductConversionLog","Product Conversion Log"," Select ClientCode,FromTradingAccount,ToTradingAccount,Exchange,Scrip,`Group`,BuySellInd,ConvertedQuantity,Status, Case When ifnull(Reason,'') = '' then '`' else Reason End as Reason,ConvertedTime from ProductConversionLog order by ConvertedTime desc","" },
                            {"false","ParticipantMaster","ParticipantMaster","Participant Master","Select Exchange,ParticipantId,ParticipantName  From ParticipantMaster Order By Exchange,ParticipantId","" },
                            {"true","","ClientCumulativeNetPosition","Client's Scrip Cumulative NetPosition","Call Usp_ClientCumulativeNetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"true","","ScripCumulativeNetposition","Scrip Cumulative Netposition","Call Usp_scripcumulativenetposition","Buy Qty^Buy Val^Sell Qty^Sell Val^Net Qty^Net Val^M2M^BPL"},
                            {"false","ScripWiseMinimumStopDistance","ScripWiseMinimumStopDistance","Scrip Wise Minimum Stop Distance","Select Exchange, (Case ifnull(Scrip,'') When '' Then '`' Else Scrip End ) As `Scrip`,MSDTick, `MSD%`, `limitBlocking%`, ModifiedBy,ModifiedDate From ScripWiseMinimumStopDistance Order By Exchange, Scrip","" },
                            {"true","","ExternalOrderRequestLog","External Order Request Log","select * from ExternalOrderRequestLog Order By LogTime","" }
                                };
                }

                // This call is required by the Windows Form Designer.
                InitializeComponent();

                // The tabs are OwnerDrawFixed, so without this handler the captions would not be
                // painted.
                this.tabControl1.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tabControl1_DrawItem);
                //Label for maximize to restore form location and size
                lblMaximize.Text = "false";
            }
            catch (Exception ex)
            {
                // Only the message text is logged, with a "ReportGallery : " prefix. The stack
                // trace is dropped and the exception is not rethrown, so the caller receives the
                // form object either way.
                ErrorLogger.Errorlog("ReportGallery : " + ex.Message);
            }
        }

        #endregion

        #region TabControl draw event

        /// <summary>
        /// Selected tabs are drawn white on blue, and others black on light grey. The text is
        /// left-aligned and vertically centred within the tab rectangle.
        /// </summary>
        private void tabControl1_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            // The Graphics object belongs to the event and is not disposed here. Only the brush,
            // font and StringFormat created below are this method's to release.
            Graphics g = e.Graphics;
            // Declared without a value because each branch creates its own colour. The single
            // Dispose at the end covers whichever branch ran.
            Brush textBrush;

            // The caption drawn is this page's Text, which AddTabPages copied from column 3 of
            // arReportTab. e.Index is the zero-based position of the tab being painted.
            TabPage tabPage = this.tabControl1.TabPages[e.Index];

            // This rectangle serves only as the text layout box and is cast to RectangleF for
            // DrawString. The background fill below uses e.Bounds instead.
            Rectangle tabBounds = this.tabControl1.GetTabRect(e.Index);

            // Both branches assign the same Verdana 8-point regular font, so selection changes
            // only the colours. Giving the branches different fonts would make the caption change
            // size when a tab is selected.
            Font tabFont;

            // State is compared for equality with Selected, so a state carrying extra flags falls
            // through to the unselected colours.
            if ((e.State == DrawItemState.Selected))
            {
                // White text is paired with the blue fill below so the selected caption stays
                // readable. This brush lives until after DrawString and is disposed at the end of
                // the method.
                textBrush = new SolidBrush(Color.White);
                // The using block releases the fill brush as soon as the background is painted,
                // because the text does not need it.
                using (Brush fillBrush = new SolidBrush(Color.FromArgb(35, 130, 196)))
                {
                    // The background is filled before the text so the caption lands on top.
                    // Reversing the order would paint over the text.
                    g.FillRectangle(fillBrush, e.Bounds);
                }
                // A new Font is created on every paint and disposed at the end of the method, so
                // no font object outlives the event.
                tabFont = new Font("Verdana", 8, FontStyle.Regular, GraphicsUnit.Point);
            }
            else
            {
                // Black text on light grey marks every tab whose state is not exactly Selected.
                textBrush = new SolidBrush(Color.Black);
                // Light grey for unselected tabs, released by the using block right after the
                // fill, just like the blue brush.
                using (Brush fillBrush = new SolidBrush(Color.FromArgb(224, 224, 224)))
                {
                    // The fill covers e.Bounds, the same area the selected branch paints, so a
                    // tab's whole background is replaced whenever its state changes.
                    g.FillRectangle(fillBrush, e.Bounds);
                }
                // This is the same font as in the selected branch. If one of them is changed, the
                // other must be changed too to keep captions the same size.
                tabFont = new Font("Verdana", 8, FontStyle.Regular, GraphicsUnit.Point);
            }

            // Created for each paint and disposed at the end. Without NoWrap set, a caption too
            // long for the fixed tab width wraps inside the layout rectangle.
            StringFormat sf = new StringFormat();
            // Near places the text at the left edge of the tab for left-to-right text.
            sf.Alignment = StringAlignment.Near;
            // Center positions the text vertically within the tab's height.
            sf.LineAlignment = StringAlignment.Center;
            // GetTabRect gives the full tab area, so text is laid out over the whole tab rather
            // than over the possibly inset e.Bounds.
            g.DrawString(tabPage.Text, tabFont, textBrush, (RectangleF)tabBounds, sf);
            // DrawItem runs for every tab on every repaint, so the per-paint brush, font and
            // StringFormat are released here rather than left for the finalizer.
            textBrush.Dispose();
            // The font is released here, whichever branch created it.
            tabFont.Dispose();
            // The StringFormat is disposed last, after DrawString has finished using it.
            sf.Dispose();
        }

        #endregion

        #region ReportGallery_Load Event

        /// <summary>
        /// Runs once, when the form is first shown. The order matters: position first, then the
        /// caption that selects screen or MDI sizing, then the tabs and first grid, then the hidden
        /// maximize item, and only then MaximizeForm, which needs both the item and the caption in
        /// place.
        /// </summary>
        private void ReportGallery_Load(object sender, EventArgs e)
        {
            // The form is pinned to the top-left before MaximizeForm saves its location. The
            // position restored by a later un-maximize is therefore (0, 0).
            this.Left = 0;
            // MaximizeForm copies Location into LocationXY right after this. Without these two
            // assignments, the first un-maximize would return to whatever position the form had
            // when it was opened.
            this.Top = 0;

            // The "[OutSide]" prefix is later tested by MaximizeForm and AttachDetach to choose
            // between screen size and MDI size. Changing this caption changes their sizing.
            if (EltaDor.Framework.Controllers.PreferencesController.IsReportGalleryInsideOutside)
            {
                // With the preference true, the caption has no marker, so MaximizeForm treats the
                // form as inside and sizes it to MDI_X by MDI_Y. Only the caption changes here;
                // this method neither sets nor clears MdiParent.
                this.Text = "Report Gallery";
            }
            else
            {
                // This marker has no space after it, while detaching in AttachDetach adds
                // "[OutSide] " with one. MaximizeForm's Contains, AttachDetach's StartsWith and
                // the trimming on attach all accept both forms.
                this.Text = "[OutSide]Report Gallery";
            }

            //Add Tab pages
            AddTabPages();

            //Maximize on Load
            AddContextMenu();
            // Checked is forced to false so that the MaximizeForm call below always takes the
            // maximize branch. The gallery therefore opens maximized.
            ToolStripMenuItem maximizeMenuItem = (ToolStripMenuItem)mnu.Items["mnuMaximize"];
            // The item is found by the Name "mnuMaximize" that AddContextMenu gave it. The cast
            // assumes that name belongs to a ToolStripMenuItem and not to a separator.
            maximizeMenuItem.Checked = false;
            // Trace: Checked is false, so MaximizeForm stores (0, 0) in LocationXY, keeps the form
            // at the origin, and sets ClientSize from the screen or MDI settings according to the
            // caption. It then sets Checked to true and lblMaximize to "true".
            MaximizeForm();

        }

        #endregion

        #region AddContextMenu

        /// <summary>
        /// Builds the hidden context menu from a table of name/caption pairs and attaches it to
        /// tabControl1. Load calls it once, after AddTabPages. A second call would add another item
        /// with the same name.
        /// </summary>
        private void AddContextMenu()
        {
            // Each row is {Name, caption}. Load, MaximizeForm and AttachDetach pass this Name to
            // mnu.Items[...], and contextMenu_Click switches on it, so renaming it here means
            // renaming it in all of them.
            string[,] arrMenu ={{"mnuMaximize","Maximize"}};

            // Length counts every cell of the two-column array, so halving it gives the row count.
            // With one row, Length is 2 and the loop runs once.
            for (int iCounter = 0; iCounter < arrMenu.Length / 2; iCounter++)
            {
                // Rows named "SEPERATOR" (spelled this way) become separators. Any new separator
                // row must use the same spelling.
                if (arrMenu[iCounter, 0].Equals("SEPERATOR"))
                {
                    // A separator gets no Name, caption or Click handler, so contextMenu_Click
                    // never receives one.
                    mnu.Items.Add(new ToolStripSeparator());
                }
                else
                {
                    // Column 1 supplies the item's Text. The item is hidden, so the caption is not
                    // shown, but it remains the item's text.
                    ToolStripMenuItem tsMnu = new ToolStripMenuItem(arrMenu[iCounter, 1]);
                    // Column 0 becomes the Name, which serves both as the key for mnu.Items
                    // lookups and as the value contextMenu_Click switches on.
                    tsMnu.Name = arrMenu[iCounter, 0];
                    // Every non-separator item shares one handler that dispatches on the sender's
                    // Name. An item whose Name has no case in that switch does nothing when
                    // clicked.
                    tsMnu.Click += new EventHandler(contextMenu_Click);
                    // These flags are combined into a ShortcutKeys value. An invalid combination
                    // would make the setter throw.
                    tsMnu.ShortcutKeys = Keys.LButton
                                              | Keys.ShiftKey
                                              | Keys.Space
                                              | Keys.Control;
                    // The item is hidden. Its Checked flag still records the maximized state that
                    // MaximizeForm and AttachDetach read, and the grid's maximize event reaches
                    // MaximizeForm directly.
                    tsMnu.Visible = false;
                    // Items are added in table order, so the maximize item is the first entry of
                    // mnu. Lookups use its Name, not its position.
                    mnu.Items.Add(tsMnu);
                }

            }

            // Add Popup to tabControl1 
            tabControl1.ContextMenuStrip = mnu;
        }
        #endregion

        #region contextMenu_Click
        /// <summary>
        /// contextMenu_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void contextMenu_Click(System.Object sender, System.EventArgs e)
        {
            // The catch is empty, so any exception, including one thrown inside MaximizeForm, is
            // discarded without logging, and the click simply has no effect.
            try
            {
                // The sender is cast without a type check, so this handler must only be attached
                // to ToolStripMenuItem instances. A wrong sender throws and is swallowed by the
                // empty catch.
                if (((ToolStripMenuItem)(sender)).Name != null)
                {
                    // The switch compares Name with exact, case-sensitive string matching, so it
                    // must equal the table entry character for character, for example
                    // "mnuMaximize".
                    switch (((ToolStripMenuItem)(sender)).Name)
                    {
                        // Only the maximize item is handled. Any other Name falls out of the
                        // switch without action.
                        case "mnuMaximize":
                            // Each click toggles the state: a maximized form is restored and a
                            // restored one is maximized, according to the item's Checked flag.
                            MaximizeForm();
                            break;
                    }
                }
            }
            catch
            {
            }
        }
        #endregion

        #region MaximizeForm

        /// <summary>
        /// Toggles between maximized and restored using the hidden menu item's Checked flag. It
        /// runs from Load, contextMenu_Click and a grid's MaximizeClick event, and it has no catch,
        /// so exceptions reach the caller. Example: a detached form at (120, 40) with Checked false
        /// saves 120 and 40, moves to (0, 0) and takes the screen size. The next call moves it back
        /// to (120, 40) with the configured minimum MDI size.
        /// </summary>
        private void MaximizeForm()
        {
            // The menu item's Checked flag is the single record of the maximized state.
            // lblMaximize.Text mirrors it as "true"/"false".
            ToolStripMenuItem maximizeMenuItem = (ToolStripMenuItem)mnu.Items["mnuMaximize"];

            // When already maximized, this branch restores the saved location and the configured
            // minimum MDI size, then clears the state.
            if (maximizeMenuItem.Checked == true)
            {
                // LocationXY holds the position captured by the previous maximize. After Load,
                // that is (0, 0), so the first restore after opening leaves the form at the
                // top-left.
                this.Location = new Point(LocationXY[0], LocationXY[1]);
                // Checked is cleared here, so after this call a resize in AttachDetach is skipped,
                // because AttachDetach resizes only when Checked is true.
                maximizeMenuItem.Checked = false;
                // The restore size is MDI_Min_Wdith by MDI_Min_Height whether or not the caption
                // carries "[OutSide]", so a detached window is restored to the same size as an
                // attached one.
                this.ClientSize = new Size(ConfigurationService.MDI_Min_Wdith, ConfigurationService.MDI_Min_Height);
                // Keeps the hidden label's text in step with Checked; the two must change
                // together.
                lblMaximize.Text = "false";
            }
            else
            {
                // The current location is saved before moving to (0, 0), so the next toggle can
                // put the form back.
                LocationXY[0] = this.Location.X;
                // Both coordinates are captured before Location changes on the next line. Saving
                // after the move would record (0, 0), and the restore would not move the form.
                LocationXY[1] = this.Location.Y;
                // For an MDI child, the origin is the top-left of the parent's client area; for a
                // top-level window, it is the top-left of the screen.
                this.Location = new Point(0, 0);
                // Contains is used rather than StartsWith, so both "[OutSide]Report" and
                // "[OutSide] Report" count as detached.
                if (this.Text.Contains("[OutSide]"))
                {
                    // A detached window is sized to ScreenWidth by ScreenHeight from
                    // ConfigurationService. ClientSize excludes the border and caption bar, so the
                    // outer window is larger than these values.
                    this.ClientSize = new Size(ConfigurationService.ScreenWidth, ConfigurationService.ScreenHeight);
                }
                else
                {
                    // Inside the main window, the size is MDI_X by MDI_Y from
                    // ConfigurationService, the same size AttachDetach uses when it re-attaches a
                    // maximized form.
                    this.ClientSize = new Size(ConfigurationService.MDI_X,ConfigurationService.MDI_Y);
                }
                // Checked is set only after the move and resize, so when it is true the form
                // already has the maximized position and size.
                maximizeMenuItem.Checked = true;
                // The label mirrors Checked. It is written here and in the restore branch, and the
                // constructor starts it at "false".
                lblMaximize.Text = "true";
            }

        }
        #endregion

        #region AttachDetach
        /// <summary>
        /// Moves the form into or out of the main MDI window. It is called through the grid's
        /// AttachDetachClick event with true to attach and false to detach. It updates the caption
        /// marker, resizes only when the form is maximized, and then moves the form to the
        /// top-left. The whole body is inside an empty catch, so any failure is discarded without
        /// logging.
        /// </summary>
        private void AttachDetach(bool Attach)
        {
            // Setting MdiParent throws if the target form is not an MDI container, and such an
            // exception ends the method silently at that point.
            try
            {
                
                // The caption, not MdiParent, is what MaximizeForm later reads to choose screen or
                // MDI sizing, so each branch updates both.
                if (Attach == true)
                {
                    // Attaching sets MdiParent to the main form and maximizes that main window.
                    // Sizes below then use the MDI area.
                    this.MdiParent = MainFormController._mainForm;
                    // The main window is maximized on every attach, even if the user had restored
                    // it, so the child is placed inside a maximized parent.
                    MainFormController._mainForm.WindowState = FormWindowState.Maximized;
                    // Text is already a string, so ToString returns the same value. The test is
                    // case-sensitive and looks only at the very start of the caption.
                    if (this.Text.ToString().StartsWith("[OutSide]"))
                    {
                        // Only the first "[OutSide]" is removed. The result is trimmed so that the
                        // space added on detach does not remain.
                        Regex replace = new Regex(@"\[OutSide\]");
                        // Example: "[OutSide] Report Gallery" becomes " Report Gallery" after the
                        // single replacement and "Report Gallery" after Trim. "[OutSide]Report
                        // Gallery", the caption set in Load, gives the same result.
                        this.Text = replace.Replace(this.Text, "", 1).Trim();
                    }

                }
                else
                {
                    // Clearing MdiParent makes this a top-level window. The caption gets the
                    // "[OutSide]" marker so that sizing logic treats it as detached.
                    this.MdiParent = null;
                    // Focus is requested as soon as the form becomes top-level, so keyboard input,
                    // including the Escape key handled through KeyPreview, reaches this window.
                    this.Focus();
                    // Example: "Report Gallery" becomes "[OutSide] Report Gallery". A caption that
                    // already starts with the marker, such as the one Load sets, is left
                    // unchanged.
                    if (!(this.Text.ToString().StartsWith("[OutSide]")))
                    {
                        // The prefix is added only when missing, so detaching twice does not stack
                        // markers.
                        this.Text = "[OutSide] " + this.Text.Trim();
                    }
                }
                //Maximize on Attach - Detach Click
                ToolStripMenuItem maximizeMenuItem = (ToolStripMenuItem)mnu.Items["mnuMaximize"];
                // A non-maximized form keeps its size on attach or detach. Only a maximized one is
                // resized to fit its new container.
                if (maximizeMenuItem.Checked == true)
                {
                    // Attach is tested again here because the caption branch above has already
                    // run. The size depends on the new container, not the old one.
                    if (Attach == true)
                    {
                        // This is the same MDI_X by MDI_Y size that MaximizeForm gives an attached
                        // form, so an attached, maximized form has the same size whichever path
                        // produced it.
                        this.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y);
                    }
                    else
                    {
                        // This is the same ScreenWidth by ScreenHeight size that MaximizeForm
                        // gives a detached form. Checked stays true, so the next toggle restores
                        // rather than maximizes.
                        this.ClientSize = new Size(ConfigurationService.ScreenWidth, ConfigurationService.ScreenHeight);
                    }
                }
                // After attaching or detaching, the form is always moved to the top-left of its
                // new container or of the screen.
                this.Left = 0;
                // Setting Left and Top does not touch LocationXY, so a later restore still returns
                // to the position saved by the last maximize.
                this.Top = 0;
            }
            catch
            {
            }
        }

        
        #endregion

        #region AddTabPages
        /// <summary>
        /// This methods adds tab pages dynamically with grid populated on selected tab. arReportTab is a 2D array with one row per tab - refresh button flag in [,0], download report name in [,1], ReportName in [,2], description in [,3], query in [,4], summed columns in [,5]. 
        /// </summary>
        private void AddTabPages()
        {
            //Tab Control Size.
            tabControl1.ItemSize = new System.Drawing.Size(34, 150);

            // Tabs are created empty. Grids are added lazily on first selection.
            TabPage thisTabPage;
            // Reused for each row and overwritten at the top of every pass, so the initial empty
            // values never reach a tab.
            string sReportNameForReportDownload = "";
            // ItemSize was just set to 34 by 150, overriding the 25 by 150 from
            // InitializeComponent. With SizeMode Fixed, every caption from column 3 has to fit
            // that tab, since DrawString wraps or clips within it.
            string sReportDesc = "";

            //Add Tab Pages
            int totReport = arReportTab.Length / 6;
            // Length / 6 gives the row count. For example, a 15×6 array has Length 90, which makes
            // 15 tabs.
            for (int iCntReport = 0; iCntReport < totReport; iCntReport++)
            {
                // Column 2 becomes the TabPage Name. This file locates pages by index, not by this
                // Name, so two rows sharing a name would not collide here.
                sReportNameForReportDownload = arReportTab[iCntReport, 2];
                // Column 3 is the visible caption. Client Margin appears as "Client with Margin"
                // in the "G"/"A" lists and as "Client Margin" in the others.
                sReportDesc = arReportTab[iCntReport, 3];
                //Add Tab pages
                thisTabPage = new TabPage();
                //Name of tab will be same as that of the Report Name..
                thisTabPage.Name = sReportNameForReportDownload;
                //Text of Tab or Tab caption will be same as that of Report Description..
                thisTabPage.Text = sReportDesc;
                //Add tabs to tabControl..
                tabControl1.TabPages.Add(thisTabPage);
            }

            //Selected Index Change Event
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);

            //Call Selected Index Change Event for the first tab page since it is not kept in the Control's Controls collection..
            this.tabControl1_SelectedIndexChanged(this.tabControl1.TabPages[0], System.EventArgs.Empty);

        }

        #endregion

        #region tabControl1_SelectedIndexChanged
        /// <summary>
        /// tabControl1_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // The try covers reading the table and building or refreshing the grid. AddGrid
            // catches its own exceptions, so this catch mainly sees index errors, cast errors and
            // failures from RefreshGrid.
            try
            {
                /*Buisiness Rule
                 * Create Grid and populate agaist theclick of Tab it is being created the first time. onwards for that tab
                 * For the other tab whenever clicked it should refrsh the grid in that tab
                 * don't call the create grid function.*/
                string sqryname = string.Empty;
                // The selected index is used unchecked as a row of arReportTab. Tabs and rows must
                // stay one-to-one and in the same order.
                int selIndex = tabControl1.SelectedIndex;
                // AddTabPages also calls this handler directly with the first page as sender. The
                // sender is ignored, and SelectedIndex, which is 0 right after the tabs are added,
                // decides the page.
                TabPage thisTabPage = tabControl1.TabPages[selIndex];
                // Column 0 is a string ("true"/"false"), not a bool. It is handed to the grid
                // unchanged.
                string strqyAvailable = arReportTab[selIndex, 0];
                // Column 1 is passed as AddGrid's second argument, whose parameter is named
                // ReportNameForReportDownload, and column 2 goes third. Keep these positions when
                // editing, because the local names and parameter names do not line up.
                sqryname = arReportTab[selIndex, 1];
                // Inside AddGrid, column 2 also names the grid control as ReportName + "Grid".
                string sReportNameForReportDownload = arReportTab[selIndex, 2];
                // The caption is passed to the grid as its description, in addition to being shown
                // on the tab.
                string sReportDesc = arReportTab[selIndex, 3];
                // Passed to the grid as it stands. It can be a SELECT statement or a "Call ..." of
                // a stored procedure, as in the cumulative net position rows, and nothing here
                // checks or alters it.
                string sqry = arReportTab[selIndex, 4];
                // This holds caret-separated names such as "Buy Qty^Buy Val^…". They must match
                // the column aliases produced by the query in column 4, including spaces.
                string spreSelectColumn = arReportTab[selIndex, 5];

                //Create Grid only if it is the first time (or create only once)..
                if (thisTabPage.Controls.Count.Equals(0))
                {
                    // A tab with no controls has never been shown. The grid is built once here,
                    // and later visits only refresh it.
                    AddGrid(strqyAvailable, sqryname, sReportNameForReportDownload, sReportDesc, sqry, spreSelectColumn, thisTabPage);
                }
                else
                {
                    ((SearchableVirtualGrid)thisTabPage.Controls[0]).RefreshGrid();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so a tab whose grid could not be built stays empty.
                // The next visit tries to build it again.
                ErrorLogger.Errorlog("tabControl1_SelectedIndexChanged : " + ex.Message);
            }

        }
        #endregion

        #region AddGrid
        /// <summary>
        /// This methods creates the Grid
        /// </summary>
        /// <param name="ReportName"></param>
        /// <param name="ReportQry"></param>
        /// <param name="ReportDesc"></param>
        /// <param name="tbp"></param>
        private void AddGrid(string ShowRefreshButton, string ReportNameForReportDownload, string ReportName, string ReportDesc, string ReportQry, string sumColsName, TabPage tbp)
        {
            // Any construction failure is logged and the tab is left without a grid. The next
            // selection will try to build it again.
            try
            {
                //passes query..			
                SearchableVirtualGrid searchVirtualGrid = new SearchableVirtualGrid(ShowRefreshButton, ReportNameForReportDownload, ReportName, ReportDesc, ReportQry, sumColsName);
                //Maximize Form from Grid's control
                searchVirtualGrid.SearchableVirtualGrid_MaximizeClick += new MaximizeClick(MaximizeForm);
                //Attach Detach GRID filter
                searchVirtualGrid.SearchableVirtualGrid_AttachDetachClick += new AttachDetachClick(AttachDetach);

                // White sits behind the grid, in contrast to the light grey and blue tab strip and
                // the AppWorkspace colour of the form.
                searchVirtualGrid.BackColor = Color.White;
                // Fill docking makes the grid follow the tab page's size, so the Location and Size
                // set below apply only until the first layout.
                searchVirtualGrid.Dock = DockStyle.Fill;
                // With Fill docking, the layout engine overrides this position; it is only the
                // starting value.
                searchVirtualGrid.Location = new Point(0, 0);
                // The grid fills the tab, but it will not shrink below 750×300. Smaller windows
                // clip it.
                searchVirtualGrid.MinimumSize = new Size(750, 300);
                // The control name is derived from column 2, for example "TradeGrid".
                searchVirtualGrid.Name = ReportName + "Grid";
                // 826 by 492 matches the design size of the form and the tab control in
                // InitializeComponent. With Fill docking, it is only a starting value.
                searchVirtualGrid.Size = new System.Drawing.Size(826, 492);
                // TabIndex 0 makes the grid the first keyboard tab stop inside the page.
                searchVirtualGrid.TabIndex = 0;

                // The grid must be the first control on the page. Refresh code reads Controls[0]
                // and casts it to SearchableVirtualGrid.
                tbp.Controls.Add(searchVirtualGrid);
            }
            catch (Exception ex)
            {
                // Only the message is kept, with an "AddGrid : " prefix. Because the exception
                // stops here, the catch in tabControl1_SelectedIndexChanged is not reached for
                // these failures.
                ErrorLogger.Errorlog("AddGrid : " + ex.Message);
            }


        }
        #endregion

        #region InitializeComponent
        /// <summary>
        /// Creates and lays out the form's controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblMaximize = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();

            this.SuspendLayout();
            // 
            // lblMaximize
            // 
            this.lblMaximize.AutoSize = true;
            this.lblMaximize.Location = new System.Drawing.Point(0, 0);
            this.lblMaximize.Name = "lblMaximize";
            this.lblMaximize.Size = new System.Drawing.Size(0, 13);
            this.lblMaximize.TabIndex = 2;
            this.lblMaximize.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Alignment = System.Windows.Forms.TabAlignment.Left;
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tabControl1.ItemSize = new System.Drawing.Size(25, 150);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Multiline = true;
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(826, 492);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;

            // 
            // ReportGallery
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(826, 492);
            this.Controls.Add(this.lblMaximize);
            this.Controls.Add(this.tabControl1);
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = @"ReportGallery";
            this.Load += new System.EventHandler(this.ReportGallery_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ReportGallery_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }


        #endregion

        #region RefreshForm
        /// <summary>
        /// Refreshes the visible tab's grid after a report download, when reportName matches that
        /// row's column 1 with case ignored. Example: "trade" with Trade Details selected compares
        /// "TRADE" with "TRADE" in every list, whether column 1 is "TRADE" or "Trade". A null
        /// reportName throws at ToUpper, and this method has no catch.
        /// </summary>
        public void RefreshForm(string reportName)
        {
            // InvokeRequired is true when the calling thread is not the one that created the
            // form's handle. Every control access below must happen on that thread.
            if (this.InvokeRequired)
            {
                // Report-download notifications can arrive off the UI thread. Invoke runs this
                // method again on the form's thread and blocks the caller until it finishes.
                this.Invoke(new RefreshFormCallBack(RefreshForm), new object[] { reportName });
                // Returning after the marshalled call keeps the rest of the method from also
                // running on the calling thread.
                return;
            }
            // Only the tab currently on screen is refreshed. A notification for a report on
            // another tab is ignored, and that tab refreshes when it is next selected.
            int selIndex = tabControl1.SelectedIndex;
            // SelectedIndex is read on the UI thread after the marshalling above, so it reflects
            // the tab on screen when the refresh runs.
            TabPage thisTabPage = tabControl1.TabPages[selIndex];
            // The comparison is on column 1 (the query name), not the tab Name. Rows whose column
            // 1 is blank are never matched by a named notification.
            string sqryname = arReportTab[selIndex, 1].ToUpper();
            // Both sides are upper-cased, so "ParticipantMaster" and "PARTICIPANTMASTER" match.
            // Apart from case, the comparison is exact, with no trimming of spaces.
            if (reportName.ToUpper().Equals(sqryname.ToUpper()))
            {
                // The grid exists only once the tab has been visited. Before that there is nothing
                // to refresh.
                if (!thisTabPage.Controls.Count.Equals(0))
                {
                    ((SearchableVirtualGrid)thisTabPage.Controls[0]).RefreshGridAfterReportDownload();
                }
            }
        }
        #endregion

        #region ReportGallery_KeyDown
        /// <summary>
        /// ReportGallery_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReportGallery_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape is handled. Every other key passes through, and e.Handled is not set, so
            // the focused control still receives the key.
            switch (e.KeyCode)
            {
                // KeyPreview is on, so Escape closes the gallery even while a grid has focus.
                case Keys.Escape:
                    // Closes the whole gallery, whichever tab or grid is active, and the form's
                    // normal closing events still run.
                    this.Close();
                    break;
            }
        }
        #endregion
    }
}
