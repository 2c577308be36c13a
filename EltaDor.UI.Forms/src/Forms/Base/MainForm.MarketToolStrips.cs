using EltaDor.Framework.Interfaces;

namespace EltaDor.UI.Forms.Base
{
    public partial class MainForm : BaseForm, ICustomize
    {
        /// <summary>
        /// The market statistics drop-downs, the Watch, Chart and Scrip strips of the Market tab, the
        /// ribbon tabs with the strips each one shows, and the message bar with its tabs.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.tsddbEquity.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuMarketOverview,
            this.mnuMarketNews,
            this.mnuMarketSummary,
            this.mnuTopGainers,
            this.mnuTopLosers,
            this.mnuTopVolume,
            this.mnuMarketScreener});
            this.tsddbEquity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsddbEquity.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbEquity.Name = "tsddbEquity";
            this.tsddbEquity.Size = new System.Drawing.Size(70, 52);
            this.tsddbEquity.Text = "Equity";
            this.tsddbEquity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // mnuMarketOverview
            // 
            this.mnuMarketOverview.Name = "mnuMarketOverview";
            this.mnuMarketOverview.Size = new System.Drawing.Size(180, 22);
            this.mnuMarketOverview.Text = "Market Overview";
            // 
            // mnuMarketNews
            // 
            this.mnuMarketNews.Name = "mnuMarketNews";
            this.mnuMarketNews.Size = new System.Drawing.Size(180, 22);
            this.mnuMarketNews.Text = "Market News";
            // 
            // mnuMarketSummary
            // 
            this.mnuMarketSummary.Name = "mnuMarketSummary";
            this.mnuMarketSummary.Size = new System.Drawing.Size(180, 22);
            this.mnuMarketSummary.Text = "Market Summary";
            // 
            // mnuTopGainers
            // 
            this.mnuTopGainers.Name = "mnuTopGainers";
            this.mnuTopGainers.Size = new System.Drawing.Size(180, 22);
            this.mnuTopGainers.Text = "Top Gainers";
            // 
            // mnuTopLosers
            // 
            this.mnuTopLosers.Name = "mnuTopLosers";
            this.mnuTopLosers.Size = new System.Drawing.Size(180, 22);
            this.mnuTopLosers.Text = "Top Losers";
            // 
            // mnuTopVolume
            // 
            this.mnuTopVolume.Name = "mnuTopVolume";
            this.mnuTopVolume.Size = new System.Drawing.Size(180, 22);
            this.mnuTopVolume.Text = "Top Volume";
            // 
            // mnuMarketScreener
            // 
            this.mnuMarketScreener.Name = "mnuMarketScreener";
            this.mnuMarketScreener.Size = new System.Drawing.Size(180, 22);
            this.mnuMarketScreener.Text = "Market Screener";
            // 
            // tsddbCurrency
            // 
            this.tsddbCurrency.AutoSize = false;
            this.tsddbCurrency.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDailyTurnover,
            this.mnuContractDetails,
            this.mnuHistoricalPrices,
            this.mnuPriceWatch});
            this.tsddbCurrency.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsddbCurrency.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddbCurrency.Name = "tsddbCurrency";
            this.tsddbCurrency.Size = new System.Drawing.Size(70, 52);
            this.tsddbCurrency.Text = "Currency";
            this.tsddbCurrency.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // mnuDailyTurnover
            // 
            this.mnuDailyTurnover.Name = "mnuDailyTurnover";
            this.mnuDailyTurnover.Size = new System.Drawing.Size(180, 22);
            this.mnuDailyTurnover.Text = "Daily Turnover";
            // 
            // mnuContractDetails
            // 
            this.mnuContractDetails.Name = "mnuContractDetails";
            this.mnuContractDetails.Size = new System.Drawing.Size(180, 22);
            this.mnuContractDetails.Text = "Contract Details";
            // 
            // mnuHistoricalPrices
            // 
            this.mnuHistoricalPrices.Name = "mnuHistoricalPrices";
            this.mnuHistoricalPrices.Size = new System.Drawing.Size(180, 22);
            this.mnuHistoricalPrices.Text = "Historical Prices";
            // 
            // mnuPriceWatch
            // 
            this.mnuPriceWatch.Name = "mnuPriceWatch";
            this.mnuPriceWatch.Size = new System.Drawing.Size(180, 22);
            this.mnuPriceWatch.Text = "Price Watch";
            // 
            // toolStripDropDownButton5
            // 
            this.toolStripDropDownButton5.AutoSize = false;
            this.toolStripDropDownButton5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuComTopGainers,
            this.mnuComTopLosers,
            this.mnuComTopVolume,
            this.mnuComHighLowOI,
            this.mnuComDecreaseInOI,
            this.mnuComIncreaseInOI,
            this.mnuComSpotGainersLosers,
            this.mnuComAdvanceDeclines,
            this.mnuComMarketBreadth,
            this.mnuComNews,
            this.mnuComClosingPrice,
            this.mnuComCommoditySearch,
            this.mnuComIndices});
            this.toolStripDropDownButton5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.toolStripDropDownButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton5.Name = "toolStripDropDownButton5";
            this.toolStripDropDownButton5.Size = new System.Drawing.Size(80, 52);
            this.toolStripDropDownButton5.Text = "Commodity";
            this.toolStripDropDownButton5.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // mnuComTopGainers
            // 
            this.mnuComTopGainers.Name = "mnuComTopGainers";
            this.mnuComTopGainers.Size = new System.Drawing.Size(180, 22);
            this.mnuComTopGainers.Text = "Top Gainers";
            // 
            // mnuComTopLosers
            // 
            this.mnuComTopLosers.Name = "mnuComTopLosers";
            this.mnuComTopLosers.Size = new System.Drawing.Size(180, 22);
            this.mnuComTopLosers.Text = "Top Losers";
            // 
            // mnuComTopVolume
            // 
            this.mnuComTopVolume.Name = "mnuComTopVolume";
            this.mnuComTopVolume.Size = new System.Drawing.Size(180, 22);
            this.mnuComTopVolume.Text = "Top Volume";
            // 
            // mnuComHighLowOI
            // 
            this.mnuComHighLowOI.Name = "mnuComHighLowOI";
            this.mnuComHighLowOI.Size = new System.Drawing.Size(180, 22);
            this.mnuComHighLowOI.Text = "High/Low OI";
            // 
            // mnuComDecreaseInOI
            // 
            this.mnuComDecreaseInOI.Name = "mnuComDecreaseInOI";
            this.mnuComDecreaseInOI.Size = new System.Drawing.Size(180, 22);
            this.mnuComDecreaseInOI.Text = "Decrease in OI";
            // 
            // mnuComIncreaseInOI
            // 
            this.mnuComIncreaseInOI.Name = "mnuComIncreaseInOI";
            this.mnuComIncreaseInOI.Size = new System.Drawing.Size(180, 22);
            this.mnuComIncreaseInOI.Text = "Increase in OI";
            // 
            // mnuComSpotGainersLosers
            // 
            this.mnuComSpotGainersLosers.Name = "mnuComSpotGainersLosers";
            this.mnuComSpotGainersLosers.Size = new System.Drawing.Size(180, 22);
            this.mnuComSpotGainersLosers.Text = "Spot Gainers/Losers";
            // 
            // mnuComAdvanceDeclines
            // 
            this.mnuComAdvanceDeclines.Name = "mnuComAdvanceDeclines";
            this.mnuComAdvanceDeclines.Size = new System.Drawing.Size(180, 22);
            this.mnuComAdvanceDeclines.Text = "Advances/Declines";
            // 
            // mnuComMarketBreadth
            // 
            this.mnuComMarketBreadth.Name = "mnuComMarketBreadth";
            this.mnuComMarketBreadth.Size = new System.Drawing.Size(180, 22);
            this.mnuComMarketBreadth.Text = "Market Breadth";
            // 
            // mnuComNews
            // 
            this.mnuComNews.Name = "mnuComNews";
            this.mnuComNews.Size = new System.Drawing.Size(180, 22);
            this.mnuComNews.Text = "News";
            // 
            // mnuComClosingPrice
            // 
            this.mnuComClosingPrice.Name = "mnuComClosingPrice";
            this.mnuComClosingPrice.Size = new System.Drawing.Size(180, 22);
            this.mnuComClosingPrice.Text = "Closing Price";
            // 
            // mnuComCommoditySearch
            // 
            this.mnuComCommoditySearch.Name = "mnuComCommoditySearch";
            this.mnuComCommoditySearch.Size = new System.Drawing.Size(180, 22);
            this.mnuComCommoditySearch.Text = "Commodity Search";
            // 
            // mnuComIndices
            // 
            this.mnuComIndices.Name = "mnuComIndices";
            this.mnuComIndices.Size = new System.Drawing.Size(180, 22);
            this.mnuComIndices.Text = "Indices";
            // 
            // tsMarketTrend
            // 
            this.tsMarketTrend.AutoSize = false;
            this.tsMarketTrend.BorderStyle = Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken;
            this.tsMarketTrend.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsMarketTrend.Dock = System.Windows.Forms.DockStyle.None;
            this.tsMarketTrend.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsMarketTrend.ForeColor = System.Drawing.Color.Black;
            this.tsMarketTrend.GripMargin = new System.Windows.Forms.Padding(1);
            this.tsMarketTrend.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tsMarketTrend.Image = null;
            this.tsMarketTrend.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tsMarketTrend.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddBtnWatch,
            this.tsddBtnDepth,
            this.tsddBtnIndices});
            this.tsMarketTrend.Location = new System.Drawing.Point(0, 1);
            this.tsMarketTrend.Margin = new System.Windows.Forms.Padding(0);
            this.tsMarketTrend.Name = "tsMarketTrend";
            this.tsMarketTrend.Padding = new System.Windows.Forms.Padding(0);
            this.tsMarketTrend.Size = new System.Drawing.Size(200, 0);
            this.tsMarketTrend.TabIndex = 18;
            this.tsMarketTrend.Text = "Watch";
            // 
            // tsddBtnWatch
            // 
            this.tsddBtnWatch.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.marketToolStripMenuItem,
            this.derToolStripMenuItem,
            this.filteredProfileToolStripMenuItem,
            this.tickToolStripMenuItem,
            this.spreadArbitrageToolStripMenuItem,
            this.optionToolStripMenuItem,
            this.optionchainToolStripMenuItem,
            this.heatMapToolStripMenuItem,
            this.indexToolStripMenuItem,
            this.NSEAuctionToolStripMenuItem,
            this.BSEAuctionToolStripMenuItem1});
            this.tsddBtnWatch.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsddBtnWatch.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddBtnWatch.Name = "tsddBtnWatch";
            this.tsddBtnWatch.Size = new System.Drawing.Size(60, 0);
            this.tsddBtnWatch.Text = "Watch";
            this.tsddBtnWatch.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // marketToolStripMenuItem
            // 
            this.marketToolStripMenuItem.Name = "marketToolStripMenuItem";
            this.marketToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.marketToolStripMenuItem.Text = "Market Watch";
            // 
            // derToolStripMenuItem
            // 
            this.derToolStripMenuItem.Name = "derToolStripMenuItem";
            this.derToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.derToolStripMenuItem.Text = "Derivative Chain";
            // 
            // filteredProfileToolStripMenuItem
            // 
            this.filteredProfileToolStripMenuItem.Name = "filteredProfileToolStripMenuItem";
            this.filteredProfileToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.filteredProfileToolStripMenuItem.Text = "Filtered Profile Watch";
            // 
            // tickToolStripMenuItem
            // 
            this.tickToolStripMenuItem.Name = "tickToolStripMenuItem";
            this.tickToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.tickToolStripMenuItem.Text = "Tick Watch";
            // 
            // spreadArbitrageToolStripMenuItem
            // 
            this.spreadArbitrageToolStripMenuItem.Name = "spreadArbitrageToolStripMenuItem";
            this.spreadArbitrageToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.spreadArbitrageToolStripMenuItem.Text = "Spread Arbitrage Watch";
            // 
            // optionToolStripMenuItem
            // 
            this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
            this.optionToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.optionToolStripMenuItem.Text = "Options Watch";
            // 
            // optionchainToolStripMenuItem
            // 
            this.optionchainToolStripMenuItem.Name = "optionchainToolStripMenuItem";
            this.optionchainToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.optionchainToolStripMenuItem.Text = "Option Chain";
            // 
            // heatMapToolStripMenuItem
            // 
            this.heatMapToolStripMenuItem.Name = "heatMapToolStripMenuItem";
            this.heatMapToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.heatMapToolStripMenuItem.Text = "Heat Map";
            // 
            // indexToolStripMenuItem
            // 
            this.indexToolStripMenuItem.Name = "indexToolStripMenuItem";
            this.indexToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.indexToolStripMenuItem.Text = "Index Information";
            // 
            // NSEAuctionToolStripMenuItem
            // 
            this.NSEAuctionToolStripMenuItem.Name = "NSEAuctionToolStripMenuItem";
            this.NSEAuctionToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.NSEAuctionToolStripMenuItem.Text = "NSE Auction Inquiry";
            // 
            // BSEAuctionToolStripMenuItem1
            // 
            this.BSEAuctionToolStripMenuItem1.Name = "BSEAuctionToolStripMenuItem1";
            this.BSEAuctionToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.BSEAuctionToolStripMenuItem1.Text = "BSE Auction Inquiry";
            // 
            // tsddBtnDepth
            // 
            this.tsddBtnDepth.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.marketPictureToolStripMenuItem,
            this.DepthWatchToolStripMenuItem,
            this.combinedDepthToolStripMenuItem,
            this.snapshotToolStripMenuItem});
            this.tsddBtnDepth.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsddBtnDepth.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddBtnDepth.Name = "tsddBtnDepth";
            this.tsddBtnDepth.Size = new System.Drawing.Size(60, 0);
            this.tsddBtnDepth.Text = "Depth";
            this.tsddBtnDepth.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // marketPictureToolStripMenuItem
            // 
            this.marketPictureToolStripMenuItem.Name = "marketPictureToolStripMenuItem";
            this.marketPictureToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.marketPictureToolStripMenuItem.Text = "Best Five";
            // 
            // DepthWatchToolStripMenuItem
            // 
            this.DepthWatchToolStripMenuItem.Name = "DepthWatchToolStripMenuItem";
            this.DepthWatchToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.DepthWatchToolStripMenuItem.Text = "Market Picture";
            // 
            // combinedDepthToolStripMenuItem
            // 
            this.combinedDepthToolStripMenuItem.Name = "combinedDepthToolStripMenuItem";
            this.combinedDepthToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.combinedDepthToolStripMenuItem.Text = "Combined Market Depth";
            // 
            // snapshotToolStripMenuItem
            // 
            this.snapshotToolStripMenuItem.Name = "snapshotToolStripMenuItem";
            this.snapshotToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.snapshotToolStripMenuItem.Text = "Market Snapshot";
            // 
            // tsddBtnIndices
            // 
            this.tsddBtnIndices.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.indicesToolStripMenuItem,
            this.dataWindowToolStripMenuItem,
            this.niftyToolStripMenuItem1,
            this.sensexToolStripMenuItem1,
            this.dhaanyaToolStripMenuItem,
            this.mCXComdexToolStripMenuItem,
            this.mCXMetalToolStripMenuItem1});
            this.tsddBtnIndices.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsddBtnIndices.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddBtnIndices.Name = "tsddBtnIndices";
            this.tsddBtnIndices.Size = new System.Drawing.Size(60, 0);
            this.tsddBtnIndices.Text = "Indices";
            this.tsddBtnIndices.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // indicesToolStripMenuItem
            // 
            this.indicesToolStripMenuItem.Name = "indicesToolStripMenuItem";
            this.indicesToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.indicesToolStripMenuItem.Text = "Indices View";
            // 
            // dataWindowToolStripMenuItem
            // 
            this.dataWindowToolStripMenuItem.Name = "dataWindowToolStripMenuItem";
            this.dataWindowToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.dataWindowToolStripMenuItem.Text = "Data Window";
            // 
            // niftyToolStripMenuItem1
            // 
            this.niftyToolStripMenuItem1.Name = "niftyToolStripMenuItem1";
            this.niftyToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.niftyToolStripMenuItem1.Text = "NIFTY";
            // 
            // sensexToolStripMenuItem1
            // 
            this.sensexToolStripMenuItem1.Name = "sensexToolStripMenuItem1";
            this.sensexToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.sensexToolStripMenuItem1.Text = "SENSEX";
            // 
            // dhaanyaToolStripMenuItem
            // 
            this.dhaanyaToolStripMenuItem.Name = "dhaanyaToolStripMenuItem";
            this.dhaanyaToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.dhaanyaToolStripMenuItem.Text = "NCDEX Dhaanya";
            // 
            // mCXComdexToolStripMenuItem
            // 
            this.mCXComdexToolStripMenuItem.Name = "mCXComdexToolStripMenuItem";
            this.mCXComdexToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.mCXComdexToolStripMenuItem.Text = "MCX Comdex";
            // 
            // mCXMetalToolStripMenuItem1
            // 
            this.mCXMetalToolStripMenuItem1.Name = "mCXMetalToolStripMenuItem1";
            this.mCXMetalToolStripMenuItem1.Size = new System.Drawing.Size(200, 22);
            this.mCXMetalToolStripMenuItem1.Text = "MCX Metal";
            // 
            // tspChart
            // 
            this.tspChart.AutoSize = false;
            this.tspChart.BorderStyle = Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken;
            this.tspChart.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspChart.Dock = System.Windows.Forms.DockStyle.None;
            this.tspChart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspChart.ForeColor = System.Drawing.Color.Black;
            this.tspChart.GripMargin = new System.Windows.Forms.Padding(1);
            this.tspChart.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tspChart.Image = null;
            this.tspChart.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tspChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddBtnNewChart,
            this.tspLoadChartImage});
            this.tspChart.Location = new System.Drawing.Point(202, 1);
            this.tspChart.Margin = new System.Windows.Forms.Padding(0);
            this.tspChart.Name = "tspChart";
            this.tspChart.Padding = new System.Windows.Forms.Padding(0);
            this.tspChart.Size = new System.Drawing.Size(130, 0);
            this.tspChart.TabIndex = 19;
            this.tspChart.Text = "Chart";
            // 
            // tsddBtnNewChart
            // 
            this.tsddBtnNewChart.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.intradayToolStripMenuItem,
            this.EODToolStripMenuItem});
            this.tsddBtnNewChart.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsddBtnNewChart.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddBtnNewChart.Name = "tsddBtnNewChart";
            this.tsddBtnNewChart.Size = new System.Drawing.Size(70, 0);
            this.tsddBtnNewChart.Text = "New Chart";
            this.tsddBtnNewChart.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // intradayToolStripMenuItem
            // 
            this.intradayToolStripMenuItem.Name = "intradayToolStripMenuItem";
            this.intradayToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.intradayToolStripMenuItem.Text = "Intraday Chart";
            // 
            // EODToolStripMenuItem
            // 
            this.EODToolStripMenuItem.Name = "EODToolStripMenuItem";
            this.EODToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.EODToolStripMenuItem.Text = "EOD Chart";
            // 
            // tspLoadChartImage
            // 
            this.tspLoadChartImage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tspLoadChartImage.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tspLoadChartImage.Name = "tspLoadChartImage";
            this.tspLoadChartImage.Size = new System.Drawing.Size(56, 0);
            this.tspLoadChartImage.Text = "Load Image";
            this.tspLoadChartImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tseScrip
            // 
            this.tseScrip.AutoSize = false;
            this.tseScrip.BorderStyle = Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken;
            this.tseScrip.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tseScrip.Dock = System.Windows.Forms.DockStyle.None;
            this.tseScrip.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tseScrip.ForeColor = System.Drawing.Color.Black;
            this.tseScrip.GripMargin = new System.Windows.Forms.Padding(1);
            this.tseScrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.tseScrip.Image = null;
            this.tseScrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.tseScrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddBtnPortfolio});
            this.tseScrip.Location = new System.Drawing.Point(334, 1);
            this.tseScrip.Margin = new System.Windows.Forms.Padding(0);
            this.tseScrip.Name = "tseScrip";
            this.tseScrip.Padding = new System.Windows.Forms.Padding(0);
            this.tseScrip.Size = new System.Drawing.Size(117, 0);
            this.tseScrip.TabIndex = 20;
            this.tseScrip.Text = "Scrip";
            // 
            // tsddBtnPortfolio
            // 
            this.tsddBtnPortfolio.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createPortfolioToolStripMenuItem,
            this.importExportToolStripMenuItem,
            this.scripMappingViewToolStripMenuItem,
            this.portfolioScannerToolStripMenuItem});
            this.tsddBtnPortfolio.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tsddBtnPortfolio.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddBtnPortfolio.Name = "tsddBtnPortfolio";
            this.tsddBtnPortfolio.Size = new System.Drawing.Size(70, 0);
            this.tsddBtnPortfolio.Text = "Portfolio";
            this.tsddBtnPortfolio.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // createPortfolioToolStripMenuItem
            // 
            this.createPortfolioToolStripMenuItem.Name = "createPortfolioToolStripMenuItem";
            this.createPortfolioToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.createPortfolioToolStripMenuItem.Text = "Portfolio";
            // 
            // importExportToolStripMenuItem
            // 
            this.importExportToolStripMenuItem.Name = "importExportToolStripMenuItem";
            this.importExportToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.importExportToolStripMenuItem.Text = "Import/Export";
            // 
            // scripMappingViewToolStripMenuItem
            // 
            this.scripMappingViewToolStripMenuItem.Name = "scripMappingViewToolStripMenuItem";
            this.scripMappingViewToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.scripMappingViewToolStripMenuItem.Text = "Scrip Mapping View";
            // 
            // portfolioScannerToolStripMenuItem
            // 
            this.portfolioScannerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startScanningToolStripMenuItem,
            this.makeEditScannerToolStripMenuItem});
            this.portfolioScannerToolStripMenuItem.Name = "portfolioScannerToolStripMenuItem";
            this.portfolioScannerToolStripMenuItem.Size = new System.Drawing.Size(200, 22);
            this.portfolioScannerToolStripMenuItem.Text = "Portfolio Scanner";
            // 
            // startScanningToolStripMenuItem
            // 
            this.startScanningToolStripMenuItem.Name = "startScanningToolStripMenuItem";
            this.startScanningToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.startScanningToolStripMenuItem.Text = "Start Scanning";
            // 
            // makeEditScannerToolStripMenuItem
            // 
            this.makeEditScannerToolStripMenuItem.Name = "makeEditScannerToolStripMenuItem";
            this.makeEditScannerToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.makeEditScannerToolStripMenuItem.Text = "Make/Edit Scanner";
            // 
            // lblDateTime
            // 
            this.lblDateTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateTime.Location = new System.Drawing.Point(1040, 3);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new System.Drawing.Size(0, 14);
            this.lblDateTime.TabIndex = 30;
            this.lblDateTime.Visible = false;
            // 
            // lblLiveChat
            // 
            this.lblLiveChat.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLiveChat.AutoSize = true;
            this.lblLiveChat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblLiveChat.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLiveChat.ForeColor = System.Drawing.Color.Blue;
            this.lblLiveChat.Location = new System.Drawing.Point(960, 3);
            this.lblLiveChat.Name = "lblLiveChat";
            this.lblLiveChat.Size = new System.Drawing.Size(56, 14);
            this.lblLiveChat.TabIndex = 31;
            this.lblLiveChat.Text = "Live Chat";
            this.lblLiveChat.Visible = false;
            // 
            // btnShow
            // 
            this.btnShow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnShow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShow.Location = new System.Drawing.Point(1165, 1);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(20, 20);
            this.btnShow.TabIndex = 32;
            this.btnShow.Text = "+";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Visible = false;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnHide
            // 
            this.btnHide.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHide.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHide.Location = new System.Drawing.Point(1165, 1);
            this.btnHide.Name = "btnHide";
            this.btnHide.Size = new System.Drawing.Size(20, 20);
            this.btnHide.TabIndex = 33;
            this.btnHide.Text = "-";
            this.btnHide.UseVisualStyleBackColor = true;
            this.btnHide.Visible = false;
            this.btnHide.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // ribbonControlAdv1
            // 
            this.ribbonControlAdv1.Header.AddMainItem(tspHome);
            this.ribbonControlAdv1.Header.AddMainItem(tstiView);
            this.ribbonControlAdv1.Header.AddMainItem(tstiMarket);
            this.ribbonControlAdv1.Header.AddMainItem(tstiOrders);
            this.ribbonControlAdv1.Header.AddMainItem(tstiMarketStatistics);
            this.ribbonControlAdv1.Header.AddMainItem(tstiTools);
            this.ribbonControlAdv1.Header.AddMainItem(tstiWeblink);
            this.ribbonControlAdv1.Header.AddMainItem(tstiHelp);
            this.ribbonControlAdv1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControlAdv1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControlAdv1.Name = "ribbonControlAdv1";
            this.ribbonControlAdv1.Size = new System.Drawing.Size(1187, 120);
            this.ribbonControlAdv1.TabIndex = 2;
            this.ribbonControlAdv1.Text = "ribbonControlAdv1";
            // 
            // tspHome
            // 
            this.tspHome.Name = "tspHome";
            this.tspHome.Panel.Controls.Add(this.tspLoginLogoff);
            this.tspHome.Panel.Controls.Add(this.tsChangePassword);
            this.tspHome.Panel.Controls.Add(this.tspWorkspace);
            this.tspHome.Panel.Controls.Add(this.tseEvent);
            this.tspHome.Panel.Controls.Add(this.tsWindows);
            this.tspHome.Panel.Controls.Add(this.tsExit);
            this.tspHome.Panel.Name = "tspHomePanel";
            this.tspHome.Position = 0;
            this.tspHome.Size = new System.Drawing.Size(42, 19);
            this.tspHome.Text = "Home";
            // 
            // tstiView
            // 
            this.tstiView.Name = "tstiView";
            this.tstiView.Panel.Controls.Add(this.tsTradeRelated);
            this.tstiView.Panel.Controls.Add(this.tsSquareOff);
            this.tstiView.Panel.Controls.Add(this.tsReports);
            this.tstiView.Panel.Controls.Add(this.tsMessageAndLog);
            this.tstiView.Panel.Name = "tstiViewPanel";
            this.tstiView.Position = 1;
            this.tstiView.Size = new System.Drawing.Size(42, 19);
            this.tstiView.Text = "View";
            // 
            // tstiMarket
            // 
            this.tstiMarket.Name = "tstiMarket";
            this.tstiMarket.Panel.Controls.Add(this.tsMarketTrend);
            this.tstiMarket.Panel.Controls.Add(this.tspChart);
            this.tstiMarket.Panel.Controls.Add(this.tseScrip);
            this.tstiMarket.Panel.Controls.Add(this.toolStripEx6);
            this.tstiMarket.Panel.Controls.Add(this.tsMarketStatistics);
            this.tstiMarket.Panel.Controls.Add(this.toolStripEx5);
            this.tstiMarket.Panel.Name = "tstiMarketPanel";
            this.tstiMarket.Position = 2;
            this.tstiMarket.Size = new System.Drawing.Size(56, 19);
            this.tstiMarket.Text = "Market";
            // 
            // tstiOrders
            // 
            this.tstiOrders.Name = "tstiOrders";
            this.tstiOrders.Panel.Controls.Add(this.tsEquity);
            this.tstiOrders.Panel.Controls.Add(this.tsDerivative);
            this.tstiOrders.Panel.Controls.Add(this.tsComodity);
            this.tstiOrders.Panel.Controls.Add(this.tsFastOrder);
            this.tstiOrders.Panel.Controls.Add(this.tsOrdersBook);
            this.tstiOrders.Panel.Controls.Add(this.tsOrdersUtility);
            this.tstiOrders.Panel.Controls.Add(this.tsBulkOrder);
            this.tstiOrders.Panel.Controls.Add(this.tsSIP);
            this.tstiOrders.Panel.Name = "tstiOrdersPanel";
            this.tstiOrders.Position = 3;
            this.tstiOrders.Size = new System.Drawing.Size(56, 19);
            this.tstiOrders.Text = "Orders";
            // 
            // tstiMarketStatistics
            // 
            this.tstiMarketStatistics.Name = "tstiMarketStatistics";
            this.tstiMarketStatistics.Panel.Controls.Add(this.tseMarketStatus);
            this.tstiMarketStatistics.Panel.Name = "tstiMarketStatisticsPanel";
            this.tstiMarketStatistics.Position = 4;
            this.tstiMarketStatistics.Size = new System.Drawing.Size(133, 19);
            this.tstiMarketStatistics.Text = "Market Statistics";
            // 
            // tstiTools
            // 
            this.tstiTools.Name = "tstiTools";
            this.tstiTools.Panel.Controls.Add(this.tsBarAndTool);
            this.tstiTools.Panel.Controls.Add(this.tsBasket);
            this.tstiTools.Panel.Controls.Add(this.tsBackup);
            this.tstiTools.Panel.Controls.Add(this.TsBuilder);
            this.tstiTools.Panel.Controls.Add(this.tsCalculator);
            this.tstiTools.Panel.Controls.Add(this.tsSetting);
            this.tstiTools.Panel.Controls.Add(this.tsDownloads);
            this.tstiTools.Panel.Controls.Add(this.toolStripEx7);
            this.tstiTools.Panel.Name = "tstiToolsPanel";
            this.tstiTools.Position = 5;
            this.tstiTools.Size = new System.Drawing.Size(49, 19);
            this.tstiTools.Text = "Tools";
            // 
            // tstiWeblink
            // 
            this.tstiWeblink.Name = "tstiWeblink";
            this.tstiWeblink.Panel.Controls.Add(this.tsWeblink);
            this.tstiWeblink.Panel.Name = "tstiWeblinkPanel";
            this.tstiWeblink.Position = 6;
            this.tstiWeblink.Size = new System.Drawing.Size(63, 19);
            this.tstiWeblink.Text = "Weblink";
            // 
            // tstiHelp
            // 
            this.tstiHelp.Name = "tstiHelp";
            this.tstiHelp.Panel.Controls.Add(this.tsConfiguration);
            this.tstiHelp.Panel.Controls.Add(this.tsShortcutKeys);
            this.tstiHelp.Panel.Controls.Add(this.tsAboutMarketPulse);
            this.tstiHelp.Panel.Controls.Add(this.tsSwaping);
            this.tstiHelp.Panel.Name = "tstiHelpPanel";
            this.tstiHelp.Position = 7;
            this.tstiHelp.Size = new System.Drawing.Size(42, 19);
            this.tstiHelp.Text = "Help";
            // 
            // SplitterBar
            // 
            this.SplitterBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SplitterBar.Location = new System.Drawing.Point(0, 500);
            this.SplitterBar.Name = "SplitterBar";
            this.SplitterBar.Size = new System.Drawing.Size(1187, 3);
            this.SplitterBar.TabIndex = 34;
            this.SplitterBar.TabStop = false;
            this.SplitterBar.Move += new System.EventHandler(this.SplitterBar_Move);
            // 
            // pnlMessageBar
            // 
            this.pnlMessageBar.Controls.Add(this.pnlTabMessage);
            this.pnlMessageBar.Controls.Add(this.pnlMdepth);
            this.pnlMessageBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlMessageBar.Location = new System.Drawing.Point(0, 503);
            this.pnlMessageBar.Name = "pnlMessageBar";
            this.pnlMessageBar.Size = new System.Drawing.Size(1187, 110);
            this.pnlMessageBar.TabIndex = 35;
            // 
            // pnlTabMessage
            // 
            this.pnlTabMessage.Controls.Add(this.lblMDepthName);
            this.pnlTabMessage.Controls.Add(this.txtMenu);
            this.pnlTabMessage.Controls.Add(this.tabMessages);
            this.pnlTabMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTabMessage.Location = new System.Drawing.Point(0, 0);
            this.pnlTabMessage.Name = "pnlTabMessage";
            this.pnlTabMessage.Size = new System.Drawing.Size(929, 110);
            this.pnlTabMessage.TabIndex = 0;
            // 
            // lblMDepthName
            // 
            this.lblMDepthName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMDepthName.AutoSize = true;
            this.lblMDepthName.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblMDepthName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMDepthName.ForeColor = System.Drawing.Color.Blue;
            this.lblMDepthName.Location = new System.Drawing.Point(700, 3);
            this.lblMDepthName.Name = "lblMDepthName";
            this.lblMDepthName.Size = new System.Drawing.Size(77, 13);
            this.lblMDepthName.TabIndex = 2;
            this.lblMDepthName.Text = "<< Mini Depth";
            this.lblMDepthName.Click += new System.EventHandler(this.lblMDepthName_Click);
            this.lblMDepthName.MouseHover += new System.EventHandler(this.lblMDepthName_MouseHover);
            // 
            // txtMenu
            // 
            this.txtMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMenu.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMenu.FormattingEnabled = true;
            this.txtMenu.Location = new System.Drawing.Point(790, 0);
            this.txtMenu.Name = "txtMenu";
            this.txtMenu.Size = new System.Drawing.Size(135, 21);
            this.txtMenu.TabIndex = 1;
            // 
            // tabMessages
            // 
            this.tabMessages.Appearance = System.Windows.Forms.TabAppearance.Buttons;
            this.tabMessages.Controls.Add(this.tabPageAll);
            this.tabMessages.Controls.Add(this.tabPageOrderTrade);
            this.tabMessages.Controls.Add(this.tbExchangeMessage);
            this.tabMessages.Controls.Add(this.tbAdminMessage);
            this.tabMessages.Controls.Add(this.tbAlertMessage);
            this.tabMessages.Controls.Add(this.tabPageSystem);
            this.tabMessages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMessages.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabMessages.ItemSize = new System.Drawing.Size(76, 19);
            this.tabMessages.Location = new System.Drawing.Point(0, 0);
            this.tabMessages.Name = "tabMessages";
            this.tabMessages.SelectedIndex = 0;
            this.tabMessages.Size = new System.Drawing.Size(929, 110);
            this.tabMessages.TabIndex = 0;
            this.tabMessages.Resize += new System.EventHandler(this.tabMessages_Resize);
            // 
            // tabPageAll
            // 
            this.tabPageAll.Location = new System.Drawing.Point(4, 23);
            this.tabPageAll.Name = "tabPageAll";
            this.tabPageAll.Size = new System.Drawing.Size(921, 83);
            this.tabPageAll.Text = "All Messages";
            this.tabPageAll.UseVisualStyleBackColor = true;
            // 
            // lstBroadcastMessage
            // 
            this.lstBroadcastMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstBroadcastMessage.Location = new System.Drawing.Point(0, 0);
            this.lstBroadcastMessage.Name = "lstBroadcastMessage";
            this.lstBroadcastMessage.Size = new System.Drawing.Size(921, 83);
            this.lstBroadcastMessage.Text = "elementHost1";
            this.lstBroadcastMessage.Child = null;
            // 
            // tabPageOrderTrade
            // 
            this.tabPageOrderTrade.Location = new System.Drawing.Point(4, 23);
            this.tabPageOrderTrade.Name = "tabPageOrderTrade";
            this.tabPageOrderTrade.Size = new System.Drawing.Size(921, 83);
            this.tabPageOrderTrade.Text = "Order & Trade Msg";
            this.tabPageOrderTrade.UseVisualStyleBackColor = true;
            // 
            // lstOrderTradeMessage
            // 
            this.lstOrderTradeMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstOrderTradeMessage.Location = new System.Drawing.Point(0, 0);
            this.lstOrderTradeMessage.Name = "lstOrderTradeMessage";
            this.lstOrderTradeMessage.Size = new System.Drawing.Size(921, 83);
            this.lstOrderTradeMessage.Text = "elementHost1";
            this.lstOrderTradeMessage.Child = null;
            // 
            // tbExchangeMessage
            // 
            this.tbExchangeMessage.Location = new System.Drawing.Point(4, 23);
            this.tbExchangeMessage.Name = "tbExchangeMessage";
            this.tbExchangeMessage.Size = new System.Drawing.Size(921, 83);
            this.tbExchangeMessage.Text = "Exchange Msg";
            this.tbExchangeMessage.UseVisualStyleBackColor = true;
            // 
            // lstExchangeMessage
            // 
            this.lstExchangeMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstExchangeMessage.Location = new System.Drawing.Point(0, 0);
            this.lstExchangeMessage.Name = "lstExchangeMessage";
            this.lstExchangeMessage.Size = new System.Drawing.Size(921, 83);
            this.lstExchangeMessage.Text = "elementHost1";
            this.lstExchangeMessage.Child = null;
            // 
            // tbAdminMessage
            // 
            this.tbAdminMessage.Location = new System.Drawing.Point(4, 23);
            this.tbAdminMessage.Name = "tbAdminMessage";
            this.tbAdminMessage.Size = new System.Drawing.Size(921, 83);
            this.tbAdminMessage.Text = "Admin Msg";
            this.tbAdminMessage.UseVisualStyleBackColor = true;
            // 
            // lstAdminMessage
            // 
            this.lstAdminMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAdminMessage.Location = new System.Drawing.Point(0, 0);
            this.lstAdminMessage.Name = "lstAdminMessage";
            this.lstAdminMessage.Size = new System.Drawing.Size(921, 83);
            this.lstAdminMessage.Text = "elementHost1";
            this.lstAdminMessage.Child = null;
            // 
            // tbAlertMessage
            // 
            this.tbAlertMessage.Location = new System.Drawing.Point(4, 23);
            this.tbAlertMessage.Name = "tbAlertMessage";
            this.tbAlertMessage.Size = new System.Drawing.Size(921, 83);
            this.tbAlertMessage.Text = "Alert Msg";
            this.tbAlertMessage.UseVisualStyleBackColor = true;
            // 
            // lstAlertMessage
            // 
            this.lstAlertMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstAlertMessage.Location = new System.Drawing.Point(0, 0);
            this.lstAlertMessage.Name = "lstAlertMessage";
            this.lstAlertMessage.Size = new System.Drawing.Size(921, 83);
            this.lstAlertMessage.Text = "elementHost1";
            this.lstAlertMessage.Child = null;
        }
    }
}
