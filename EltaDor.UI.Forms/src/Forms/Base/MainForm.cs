#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EltaDor.DataFeed;
using EltaDor.Framework;

using EltaDor.Framework.Interfaces;
using EltaDor.UI.CustomControls;

using EltaDor.UI.Forms.Market;
using EltaDor.UI.Utility;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Tools;
using Microsoft.Win32;


using Ticker = EltaDor.CustomControls.Ticker;
using System.Web.Security;
using System.Web;
using System.Net.NetworkInformation;

#endregion

namespace EltaDor.UI.Forms.Base
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : BaseForm, ICustomize
	{       
	    #region InitializeComponent1
	    /// <summary>
	    /// Sets up the ribbon strips and their drop-down items, loading images from MainForm's
	    /// resources by "&lt;name&gt;.Image" key.
	    /// </summary>
	    private void InitializeComponentPart2()
	    {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
		    
            // 
			// tsddBtnOpenWindow
			// 
			this.tsddBtnOpenWindow.Image = ((Image)(resources.GetObject("tsddBtnOpenWindow.Image")));
			this.tsddBtnOpenWindow.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddBtnOpenWindow.Name = "tsddBtnOpenWindow";
			this.tsddBtnOpenWindow.Size = new System.Drawing.Size(104,0);
			this.tsddBtnOpenWindow.Text = "Open Windows";
			this.tsddBtnOpenWindow.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsddBtnClose
			// 
			this.tsddBtnClose.DropDownItems.AddRange(new ToolStripItem[] {
            this.closeToolStripMenuItem,
            this.closeAllToolStripMenuItem});
			this.tsddBtnClose.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnClose.Image = ((Image)(resources.GetObject("tsddBtnClose.Image")));
			this.tsddBtnClose.ImageTransparentColor = Color.Magenta;
			this.tsddBtnClose.Name = "tsddBtnClose";
			this.tsddBtnClose.Size = new Size(48,0);
			this.tsddBtnClose.Text = "Close";
			this.tsddBtnClose.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// closeToolStripMenuItem
			// 
			this.closeToolStripMenuItem.Name = "closeToolStripMenuItem";
			this.closeToolStripMenuItem.Size = new System.Drawing.Size(118,22);
			this.closeToolStripMenuItem.Text = "Close";
			// 
			// closeAllToolStripMenuItem
			// 
			this.closeAllToolStripMenuItem.Name = "closeAllToolStripMenuItem";
			this.closeAllToolStripMenuItem.Size = new System.Drawing.Size(118,22);
			this.closeAllToolStripMenuItem.Text = "Close All";
			// 
			// tsExit
			// 
			this.tsExit.AutoSize = false;
			this.tsExit.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsExit.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsExit.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.tsExit.Dock = DockStyle.None;
			this.tsExit.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsExit.ForeColor = Color.Black;
			this.tsExit.GripMargin = new Padding(1);
			this.tsExit.GripStyle = ToolStripGripStyle.Hidden;
			this.tsExit.Image = null;
			this.tsExit.ImageScalingSize = new Size(20,20);
			this.tsExit.Items.AddRange(new ToolStripItem[] {
            this.tsddBtnTheme,
            this.tsBtnExit});
			this.tsExit.Location = new Point(606,1);
			this.tsExit.Margin = new Padding(0);
			this.tsExit.Name = "tsExit";
			this.tsExit.Padding = new Padding(0);
			this.tsExit.Size = new Size(111,0);
			this.tsExit.TabIndex = 7;
			this.tsExit.Text = "Application";
			// 
			// tsddBtnTheme
			// 
			this.tsddBtnTheme.DropDownItems.AddRange(new ToolStripItem[] {
            this.blackThemeToolStripMenuItem,
            this.silverThemeToolStripMenuItem,
            this.blueThemeToolStripMenuItem,
            this.noneToolStripMenuItem});
			this.tsddBtnTheme.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnTheme.Image = ((Image)(resources.GetObject("tsddBtnTheme.Image")));
			this.tsddBtnTheme.ImageTransparentColor = Color.Magenta;
			this.tsddBtnTheme.Name = "tsddBtnTheme";
			this.tsddBtnTheme.Size = new Size(59,0);
			this.tsddBtnTheme.Text = "Theme";
			this.tsddBtnTheme.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// blackThemeToolStripMenuItem
			// 
			this.blackThemeToolStripMenuItem.Image = ((Image)(resources.GetObject("blackThemeToolStripMenuItem.Image")));
			this.blackThemeToolStripMenuItem.Name = "blackThemeToolStripMenuItem";
			this.blackThemeToolStripMenuItem.Size = new System.Drawing.Size(133,22);
			this.blackThemeToolStripMenuItem.Text = "Dark Gray";
			this.blackThemeToolStripMenuItem.Click += new EventHandler(this.ThemeColorChange_Click);
			// 
			// silverThemeToolStripMenuItem
			// 
			this.silverThemeToolStripMenuItem.Image = ((Image)(resources.GetObject("silverThemeToolStripMenuItem.Image")));
			this.silverThemeToolStripMenuItem.Name = "silverThemeToolStripMenuItem";
			this.silverThemeToolStripMenuItem.Size = new System.Drawing.Size(133,22);
			this.silverThemeToolStripMenuItem.Text = "Misty Silver";
			this.silverThemeToolStripMenuItem.Click += new EventHandler(this.ThemeColorChange_Click);
			// 
			// blueThemeToolStripMenuItem
			// 
			this.blueThemeToolStripMenuItem.Image = ((Image)(resources.GetObject("blueThemeToolStripMenuItem.Image")));
			this.blueThemeToolStripMenuItem.Name = "blueThemeToolStripMenuItem";
			this.blueThemeToolStripMenuItem.Size = new System.Drawing.Size(133,22);
			this.blueThemeToolStripMenuItem.Text = "Blue";
			this.blueThemeToolStripMenuItem.Click += new EventHandler(this.ThemeColorChange_Click);
			// 
			// noneToolStripMenuItem
			// 
			this.noneToolStripMenuItem.Name = "noneToolStripMenuItem";
			this.noneToolStripMenuItem.Size = new System.Drawing.Size(133,22);
			this.noneToolStripMenuItem.Text = "None";
			this.noneToolStripMenuItem.Click += new EventHandler(this.ThemeColorChange_Click);
			// 
			// tsBtnExit
			// 
			this.tsBtnExit.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnExit.Image = ((Image)(resources.GetObject("tsBtnExit.Image")));
			this.tsBtnExit.ImageTransparentColor = Color.Magenta;
			this.tsBtnExit.Name = "tsBtnExit";
			this.tsBtnExit.Size = new Size(31,0);
			this.tsBtnExit.Text = "Exit";
			this.tsBtnExit.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsTradeRelated
			// 
			this.tsTradeRelated.AutoSize = false;
			this.tsTradeRelated.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsTradeRelated.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsTradeRelated.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.tsTradeRelated.Dock = DockStyle.None;
			this.tsTradeRelated.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsTradeRelated.ForeColor = Color.Black;
			this.tsTradeRelated.GripMargin = new Padding(1);
			this.tsTradeRelated.GripStyle = ToolStripGripStyle.Hidden;
			this.tsTradeRelated.Image = null;
			this.tsTradeRelated.ImageScalingSize = new Size(20,20);
			this.tsTradeRelated.Items.AddRange(new ToolStripItem[] {
            this.tsddBtnOrder,
            this.tsddBtnTrade,
            this.tsddBtnNetPosition});
			this.tsTradeRelated.Location = new Point(0,1);
			this.tsTradeRelated.Margin = new Padding(0);
			this.tsTradeRelated.Name = "tsTradeRelated";
			this.tsTradeRelated.Padding = new Padding(0);
			this.tsTradeRelated.Size = new Size(210,0);
			this.tsTradeRelated.TabIndex = 10;
			this.tsTradeRelated.Text = "Transaction";
			// 
			// tsddBtnOrder
			// 
			this.tsddBtnOrder.DropDownItems.AddRange(new ToolStripItem[] {
            this.orderBookToolStripMenuItem,
            this.orderHistoryToolStripMenuItem});
			this.tsddBtnOrder.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnOrder.Image = ((Image)(resources.GetObject("tsddBtnOrder.Image")));
			this.tsddBtnOrder.ImageTransparentColor = Color.Magenta;
			this.tsddBtnOrder.Name = "tsddBtnOrder";
			this.tsddBtnOrder.Size = new Size(51,0);
			this.tsddBtnOrder.Text = "Order";
			this.tsddBtnOrder.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// orderBookToolStripMenuItem
			// 
			this.orderBookToolStripMenuItem.Image = ((Image)(resources.GetObject("orderBookToolStripMenuItem.Image")));
			this.orderBookToolStripMenuItem.Name = "orderBookToolStripMenuItem";
			this.orderBookToolStripMenuItem.Size = new System.Drawing.Size(146,22);
			this.orderBookToolStripMenuItem.Text = "Order Book";
			// 
			// orderHistoryToolStripMenuItem
			// 
			this.orderHistoryToolStripMenuItem.Name = "orderHistoryToolStripMenuItem";
			this.orderHistoryToolStripMenuItem.Size = new System.Drawing.Size(146,22);
			this.orderHistoryToolStripMenuItem.Text = "Order History";
			// 
			// tsddBtnTrade
			// 
			this.tsddBtnTrade.DropDownItems.AddRange(new ToolStripItem[] {
            this.tradesToolStripMenuItem,
            this.previousTradesToolStripMenuItem});
			this.tsddBtnTrade.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnTrade.Image = ((Image)(resources.GetObject("tsddBtnTrade.Image")));
			this.tsddBtnTrade.ImageTransparentColor = Color.Magenta;
			this.tsddBtnTrade.Name = "tsddBtnTrade";
			this.tsddBtnTrade.Size = new Size(52,0);
			this.tsddBtnTrade.Text = "Trade";
			this.tsddBtnTrade.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tradesToolStripMenuItem
			// 
			this.tradesToolStripMenuItem.Name = "tradesToolStripMenuItem";
			this.tradesToolStripMenuItem.Size = new System.Drawing.Size(160,22);
			this.tradesToolStripMenuItem.Text = "Trades";
			// 
			// previousTradesToolStripMenuItem
			// 
			this.previousTradesToolStripMenuItem.Name = "previousTradesToolStripMenuItem";
			this.previousTradesToolStripMenuItem.Size = new System.Drawing.Size(160,22);
			this.previousTradesToolStripMenuItem.Text = "Previous Trades";
			// 
			// tsddBtnNetPosition
			// 
			this.tsddBtnNetPosition.DropDownItems.AddRange(new ToolStripItem[] {
            this.netPositionIntegratedToolStripMenuItem,
            this.myNetPositionToolStripMenuItem,
            this.combinednetPositionToolStripMenuItem});
			this.tsddBtnNetPosition.Image = ((Image)(resources.GetObject("tsddBtnNetPosition.Image")));
			this.tsddBtnNetPosition.ImageTransparentColor = Color.Magenta;
			this.tsddBtnNetPosition.Name = "tsddBtnNetPosition";
			this.tsddBtnNetPosition.Size = new Size(86,0);
			this.tsddBtnNetPosition.Text = "Net Position";
			this.tsddBtnNetPosition.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// netPositionIntegratedToolStripMenuItem
			// 
			this.netPositionIntegratedToolStripMenuItem.BackColor = SystemColors.Control;
			this.netPositionIntegratedToolStripMenuItem.Name = "netPositionIntegratedToolStripMenuItem";
			this.netPositionIntegratedToolStripMenuItem.Size = new System.Drawing.Size(213,22);
			this.netPositionIntegratedToolStripMenuItem.Text = "Net Position(Integrated) ";
			// 
			// myNetPositionToolStripMenuItem
			// 
			this.myNetPositionToolStripMenuItem.Name = "myNetPositionToolStripMenuItem";
			this.myNetPositionToolStripMenuItem.Size = new System.Drawing.Size(213,22);
			this.myNetPositionToolStripMenuItem.Text = "My Net Position";
			// 
			// combinednetPositionToolStripMenuItem
			// 
			this.combinednetPositionToolStripMenuItem.BackColor = SystemColors.Control;
			this.combinednetPositionToolStripMenuItem.Name = "combinednetPositionToolStripMenuItem";
			this.combinednetPositionToolStripMenuItem.Size = new System.Drawing.Size(213,22);
			this.combinednetPositionToolStripMenuItem.Text = "Combined NetPosition";
			// 
			// tsSquareOff
			// 
			this.tsSquareOff.AutoSize = false;
			this.tsSquareOff.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsSquareOff.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsSquareOff.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.tsSquareOff.Dock = DockStyle.None;
			this.tsSquareOff.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsSquareOff.ForeColor = Color.Black;
			this.tsSquareOff.GripMargin = new Padding(1);
			this.tsSquareOff.GripStyle = ToolStripGripStyle.Hidden;
			this.tsSquareOff.Image = null;
			this.tsSquareOff.ImageScalingSize = new Size(20,20);
			this.tsSquareOff.Items.AddRange(new ToolStripItem[] {
            this.tsGallerySquareOff});
			this.tsSquareOff.Location = new Point(212,1);
			this.tsSquareOff.Margin = new Padding(0);
			this.tsSquareOff.Name = "tsSquareOff";
			this.tsSquareOff.Padding = new Padding(0);
			this.tsSquareOff.Size = new Size(131,0);
			this.tsSquareOff.TabIndex = 9;
			this.tsSquareOff.Text = "Square Off";
			// 
			// tsGallerySquareOff
			// 
			this.tsGallerySquareOff.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsGallerySquareOff.Image = ((Image)(resources.GetObject("tsGallerySquareOff.Image")));
			this.tsGallerySquareOff.ImageTransparentColor = Color.Magenta;
			this.tsGallerySquareOff.Name = "tsGallerySquareOff";
			this.tsGallerySquareOff.Size = new Size(110,0);
			this.tsGallerySquareOff.Text = "Square Off Orders";
			this.tsGallerySquareOff.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsReports
			// 
			this.tsReports.AutoSize = false;
			this.tsReports.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsReports.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsReports.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.tsReports.Dock = DockStyle.None;
			this.tsReports.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsReports.ForeColor = Color.Black;
			this.tsReports.GripMargin = new Padding(1);
			this.tsReports.GripStyle = ToolStripGripStyle.Hidden;
			this.tsReports.Image = null;
			this.tsReports.ImageScalingSize = new Size(20,20);
			this.tsReports.Items.AddRange(new ToolStripItem[] {
            this.tsddBtnReports,
            this.tsBtnReportGallery,
            this.tsbtnClientDashboard});
			this.tsReports.Location = new Point(345,1);
			this.tsReports.Margin = new Padding(0);
			this.tsReports.Name = "tsReports";
			this.tsReports.Padding = new Padding(0);
			this.tsReports.Size = new Size(272,0);
			this.tsReports.TabIndex = 8;
			this.tsReports.Text = "Gallery";
			// 
			// tsddBtnReports
			// 
			this.tsddBtnReports.DropDownItems.AddRange(new ToolStripItem[] {
            this.dPHoldingToolStripMenuItem,
            this.obligationToolStripMenuItem,
            this.clientMarginToolStripMenuItem,
            this.readjustmentToolStripMenuItem,
            this.mapClientViewToolStripMenuItem});
			this.tsddBtnReports.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnReports.Image = ((Image)(resources.GetObject("tsddBtnReports.Image")));
			this.tsddBtnReports.ImageTransparentColor = Color.Magenta;
			this.tsddBtnReports.Name = "tsddBtnReports";
			this.tsddBtnReports.Size = new Size(62,0);
			this.tsddBtnReports.Text = "Reports";
			this.tsddBtnReports.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// dPHoldingToolStripMenuItem
			// 
			this.dPHoldingToolStripMenuItem.Image = ((Image)(resources.GetObject("dPHoldingToolStripMenuItem.Image")));
			this.dPHoldingToolStripMenuItem.Name = "dPHoldingToolStripMenuItem";
			this.dPHoldingToolStripMenuItem.Size = new System.Drawing.Size(161,22);
			this.dPHoldingToolStripMenuItem.Text = "DPHolding";
			// 
			// obligationToolStripMenuItem
			// 
			this.obligationToolStripMenuItem.Name = "obligationToolStripMenuItem";
			this.obligationToolStripMenuItem.Size = new System.Drawing.Size(161,22);
			this.obligationToolStripMenuItem.Text = "Obligation";
			// 
			// clientMarginToolStripMenuItem
			// 
			this.clientMarginToolStripMenuItem.Image = ((Image)(resources.GetObject("clientMarginToolStripMenuItem.Image")));
			this.clientMarginToolStripMenuItem.Name = "clientMarginToolStripMenuItem";
			this.clientMarginToolStripMenuItem.Size = new System.Drawing.Size(161,22);
			this.clientMarginToolStripMenuItem.Text = "Client Margin";
			// 
			// readjustmentToolStripMenuItem
			// 
			this.readjustmentToolStripMenuItem.Name = "readjustmentToolStripMenuItem";
			this.readjustmentToolStripMenuItem.Size = new System.Drawing.Size(161,22);
			this.readjustmentToolStripMenuItem.Text = "Readjustment";
			// 
			// mapClientViewToolStripMenuItem
			// 
			this.mapClientViewToolStripMenuItem.Name = "mapClientViewToolStripMenuItem";
			this.mapClientViewToolStripMenuItem.Size = new System.Drawing.Size(161,22);
			this.mapClientViewToolStripMenuItem.Text = "Map Client View";
			// 
			// tsBtnReportGallery
			// 
			this.tsBtnReportGallery.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnReportGallery.Image = ((Image)(resources.GetObject("tsBtnReportGallery.Image")));
			this.tsBtnReportGallery.ImageTransparentColor = Color.Magenta;
			this.tsBtnReportGallery.Name = "tsBtnReportGallery";
			this.tsBtnReportGallery.Size = new Size(87,0);
			this.tsBtnReportGallery.Text = "Report Gallery";
			this.tsBtnReportGallery.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsbtnClientDashboard
			// 
			this.tsbtnClientDashboard.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsbtnClientDashboard.Image = ((Image)(resources.GetObject("tsbtnClientDashboard.Image")));
			this.tsbtnClientDashboard.ImageTransparentColor = Color.Magenta;
			this.tsbtnClientDashboard.Name = "tsbtnClientDashboard";
			this.tsbtnClientDashboard.Size = new Size(102,0);
			this.tsbtnClientDashboard.Text = "Client Dashboard";
			this.tsbtnClientDashboard.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsMessageAndLog
			// 
			this.tsMessageAndLog.AutoSize = false;
			this.tsMessageAndLog.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsMessageAndLog.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsMessageAndLog.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.tsMessageAndLog.Dock = DockStyle.None;
			this.tsMessageAndLog.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsMessageAndLog.ForeColor = Color.Black;
			this.tsMessageAndLog.GripMargin = new Padding(1);
			this.tsMessageAndLog.GripStyle = ToolStripGripStyle.Hidden;
			this.tsMessageAndLog.Image = null;
			this.tsMessageAndLog.ImageScalingSize = new Size(20,20);
			this.tsMessageAndLog.Items.AddRange(new ToolStripItem[] {
            this.tsddBtnSecurity,
            this.tsddBtnContract});
			this.tsMessageAndLog.Location = new Point(619,1);
			this.tsMessageAndLog.Margin = new Padding(0);
			this.tsMessageAndLog.Name = "tsMessageAndLog";
			this.tsMessageAndLog.Padding = new Padding(0);
			this.tsMessageAndLog.Size = new Size(152,0);
			this.tsMessageAndLog.TabIndex = 2;
			this.tsMessageAndLog.Text = "Information";
			// 
			// tsddBtnSecurity
			// 
			this.tsddBtnSecurity.DropDownItems.AddRange(new ToolStripItem[] {
            this.informationToolStripMenuItem,
            this.listToolStripMenuItem});
			this.tsddBtnSecurity.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnSecurity.Image = ((Image)(resources.GetObject("tsddBtnSecurity.Image")));
			this.tsddBtnSecurity.ImageTransparentColor = Color.Magenta;
			this.tsddBtnSecurity.Name = "tsddBtnSecurity";
			this.tsddBtnSecurity.Size = new Size(64,0);
			this.tsddBtnSecurity.Text = "Security";
			this.tsddBtnSecurity.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// informationToolStripMenuItem
			// 
			this.informationToolStripMenuItem.Name = "informationToolStripMenuItem";
			this.informationToolStripMenuItem.Size = new System.Drawing.Size(137,22);
			this.informationToolStripMenuItem.Text = "Information";
			// 
			// listToolStripMenuItem
			// 
			this.listToolStripMenuItem.Name = "listToolStripMenuItem";
			this.listToolStripMenuItem.Size = new System.Drawing.Size(137,22);
			this.listToolStripMenuItem.Text = "List";
			// 
			// tsddBtnContract
			// 
			this.tsddBtnContract.DropDownItems.AddRange(new ToolStripItem[] {
            this.informationToolStripMenuItem1,
            this.listToolStripMenuItem1});
			this.tsddBtnContract.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnContract.Image = ((Image)(resources.GetObject("tsddBtnContract.Image")));
			this.tsddBtnContract.ImageTransparentColor = Color.Magenta;
			this.tsddBtnContract.Name = "tsddBtnContract";
			this.tsddBtnContract.Size = new Size(67,0);
			this.tsddBtnContract.Text = "Contract";
			this.tsddBtnContract.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// informationToolStripMenuItem1
			// 
			this.informationToolStripMenuItem1.Name = "informationToolStripMenuItem1";
			this.informationToolStripMenuItem1.Size = new System.Drawing.Size(137,22);
			this.informationToolStripMenuItem1.Text = "Information";
			// 
			// listToolStripMenuItem1
			// 
			this.listToolStripMenuItem1.Name = "listToolStripMenuItem1";
			this.listToolStripMenuItem1.Size = new System.Drawing.Size(137,22);
			this.listToolStripMenuItem1.Text = "List";
			// 
			// toolStripEx6
			// 
			this.toolStripEx6.AutoSize = false;
			this.toolStripEx6.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.toolStripEx6.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.toolStripEx6.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.toolStripEx6.Dock = DockStyle.None;
			this.toolStripEx6.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.toolStripEx6.ForeColor = Color.Black;
			this.toolStripEx6.GripMargin = new Padding(1);
			this.toolStripEx6.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripEx6.Image = null;
			this.toolStripEx6.ImageScalingSize = new Size(20,20);
			this.toolStripEx6.Items.AddRange(new ToolStripItem[] {
            this.tsddBtnTicker,
            this.tsddBtnMarketMovement});
			this.toolStripEx6.Location = new Point(453,1);
			this.toolStripEx6.Margin = new Padding(0);
			this.toolStripEx6.Name = "toolStripEx6";
			this.toolStripEx6.Padding = new Padding(0);
			this.toolStripEx6.Size = new Size(189,0);
			this.toolStripEx6.TabIndex = 21;
            this.toolStripEx6.Text = "Indicator";
			// 
			// tsddBtnTicker
			// 
			this.tsddBtnTicker.DropDownItems.AddRange(new ToolStripItem[] {
            this.tsddbEquityTicker,
            this.tsddbDerivativeTicker,
            this.tsddbIntegratedTicker,
            this.tsddbSpotTicker,
            this.tsddbTradeTicker});
			this.tsddBtnTicker.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnTicker.Image = ((Image)(resources.GetObject("tsddBtnTicker.Image")));
			this.tsddBtnTicker.ImageTransparentColor = Color.Magenta;
			this.tsddBtnTicker.Name = "tsddBtnTicker";
			this.tsddBtnTicker.Size = new Size(53,0);
			this.tsddBtnTicker.Text = "Ticker";
			this.tsddBtnTicker.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsddbEquityTicker
			// 
			this.tsddbEquityTicker.CheckOnClick = true;
			this.tsddbEquityTicker.Name = "tsddbEquityTicker";
			this.tsddbEquityTicker.Size = new System.Drawing.Size(133,22);
			this.tsddbEquityTicker.Text = "Equity";
			// 
			// tsddbDerivativeTicker
			// 
			this.tsddbDerivativeTicker.CheckOnClick = true;
			this.tsddbDerivativeTicker.Name = "tsddbDerivativeTicker";
			this.tsddbDerivativeTicker.Size = new System.Drawing.Size(133,22);
			this.tsddbDerivativeTicker.Text = "Derivative";
			// 
			// tsddbIntegratedTicker
			// 
			this.tsddbIntegratedTicker.CheckOnClick = true;
			this.tsddbIntegratedTicker.Name = "tsddbIntegratedTicker";
			this.tsddbIntegratedTicker.Size = new System.Drawing.Size(133,22);
			this.tsddbIntegratedTicker.Text = "Integrated";
			// 
			// tsddbSpotTicker
			// 
			this.tsddbSpotTicker.CheckOnClick = true;
			this.tsddbSpotTicker.Name = "tsddbSpotTicker";
			this.tsddbSpotTicker.Size = new System.Drawing.Size(133,22);
			this.tsddbSpotTicker.Text = "Spot";
			// 
			// tsddbTradeTicker
			// 
			this.tsddbTradeTicker.CheckOnClick = true;
			this.tsddbTradeTicker.Name = "tsddbTradeTicker";
			this.tsddbTradeTicker.Size = new System.Drawing.Size(133,22);
			this.tsddbTradeTicker.Text = "Trades";
			// 
			// tsddBtnMarketMovement
			// 
			this.tsddBtnMarketMovement.DropDownItems.AddRange(new ToolStripItem[] {
            this.equityToolStripMenuItem1,
            this.derivativeToolStripMenuItem1});
			this.tsddBtnMarketMovement.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnMarketMovement.Image = ((Image)(resources.GetObject("tsddBtnMarketMovement.Image")));
			this.tsddBtnMarketMovement.ImageTransparentColor = Color.Magenta;
			this.tsddBtnMarketMovement.Name = "tsddBtnMarketMovement";
			this.tsddBtnMarketMovement.Size = new Size(115,0);
			this.tsddBtnMarketMovement.Text = "MarketMovement";
			this.tsddBtnMarketMovement.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// equityToolStripMenuItem1
			// 
			this.equityToolStripMenuItem1.Name = "equityToolStripMenuItem1";
			this.equityToolStripMenuItem1.Size = new System.Drawing.Size(132,22);
			this.equityToolStripMenuItem1.Text = "Equity";
			// 
			// derivativeToolStripMenuItem1
			// 
			this.derivativeToolStripMenuItem1.Name = "derivativeToolStripMenuItem1";
			this.derivativeToolStripMenuItem1.Size = new System.Drawing.Size(132,22);
			this.derivativeToolStripMenuItem1.Text = "Derivatives";
			// 
			// tsMarketStatistics
			// 
			this.tsMarketStatistics.AutoSize = false;
			this.tsMarketStatistics.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsMarketStatistics.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsMarketStatistics.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.tsMarketStatistics.Dock = DockStyle.None;
			this.tsMarketStatistics.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsMarketStatistics.ForeColor = Color.Black;
			this.tsMarketStatistics.GripMargin = new Padding(1);
			this.tsMarketStatistics.GripStyle = ToolStripGripStyle.Hidden;
			this.tsMarketStatistics.Image = null;
			this.tsMarketStatistics.ImageScalingSize = new Size(20,20);
			this.tsMarketStatistics.Items.AddRange(new ToolStripItem[] {
            this.tsBtnMostActiveSecurities,
            this.tsBtnTopGainerLooser,
            this.tsBtnFiftyTwoWeekHighLow,
            this.tsddBtnSnapQuote});
			this.tsMarketStatistics.Location = new Point(644,1);
			this.tsMarketStatistics.Margin = new Padding(0);
			this.tsMarketStatistics.Name = "tsMarketStatistics";
			this.tsMarketStatistics.Padding = new Padding(0);
			this.tsMarketStatistics.Size = new Size(458,0);
			this.tsMarketStatistics.TabIndex = 19;
			this.tsMarketStatistics.Text = "Market Analysis";
			// 
			// tsBtnMostActiveSecurities
			// 
			this.tsBtnMostActiveSecurities.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnMostActiveSecurities.Image = ((Image)(resources.GetObject("tsBtnMostActiveSecurities.Image")));
			this.tsBtnMostActiveSecurities.ImageTransparentColor = Color.Magenta;
			this.tsBtnMostActiveSecurities.Name = "tsBtnMostActiveSecurities";
			this.tsBtnMostActiveSecurities.Size = new Size(131,0);
			this.tsBtnMostActiveSecurities.Text = "Most Active Securities";
			this.tsBtnMostActiveSecurities.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsBtnTopGainerLooser
			// 
			this.tsBtnTopGainerLooser.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnTopGainerLooser.Image = ((Image)(resources.GetObject("tsBtnTopGainerLooser.Image")));
			this.tsBtnTopGainerLooser.ImageTransparentColor = Color.Magenta;
			this.tsBtnTopGainerLooser.Name = "tsBtnTopGainerLooser";
			this.tsBtnTopGainerLooser.Size = new Size(104,0);
			this.tsBtnTopGainerLooser.Text = "Top Gainer Loser";
			this.tsBtnTopGainerLooser.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsBtnFiftyTwoWeekHighLow
			// 
			this.tsBtnFiftyTwoWeekHighLow.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnFiftyTwoWeekHighLow.Image = ((Image)(resources.GetObject("tsBtnFiftyTwoWeekHighLow.Image")));
			this.tsBtnFiftyTwoWeekHighLow.ImageTransparentColor = Color.Magenta;
			this.tsBtnFiftyTwoWeekHighLow.Name = "tsBtnFiftyTwoWeekHighLow";
			this.tsBtnFiftyTwoWeekHighLow.Size = new Size(116,0);
			this.tsBtnFiftyTwoWeekHighLow.Text = "52 Week High Low";
			this.tsBtnFiftyTwoWeekHighLow.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsddBtnSnapQuote
			// 
			this.tsddBtnSnapQuote.DropDownItems.AddRange(new ToolStripItem[] {
            this.equityToolStripMenuItem2,
            this.derivativeToolStripMenuItem2});
			this.tsddBtnSnapQuote.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnSnapQuote.Image = ((Image)(resources.GetObject("tsddBtnSnapQuote.Image")));
			this.tsddBtnSnapQuote.ImageTransparentColor = Color.Magenta;
			this.tsddBtnSnapQuote.Name = "tsddBtnSnapQuote";
			this.tsddBtnSnapQuote.Size = new Size(86,0);
			this.tsddBtnSnapQuote.Text = "Snap Quote";
			this.tsddBtnSnapQuote.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// equityToolStripMenuItem2
			// 
			this.equityToolStripMenuItem2.Name = "equityToolStripMenuItem2";
			this.equityToolStripMenuItem2.Size = new System.Drawing.Size(127,22);
			this.equityToolStripMenuItem2.Text = "Equity";
			// 
			// derivativeToolStripMenuItem2
			// 
			this.derivativeToolStripMenuItem2.Name = "derivativeToolStripMenuItem2";
			this.derivativeToolStripMenuItem2.Size = new System.Drawing.Size(127,22);
			this.derivativeToolStripMenuItem2.Text = "Derivative";
			// 
			// toolStripEx5
			// 
			this.toolStripEx5.AutoSize = false;
			this.toolStripEx5.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.toolStripEx5.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.toolStripEx5.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.toolStripEx5.Dock = DockStyle.None;
			this.toolStripEx5.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.toolStripEx5.ForeColor = Color.Black;
			this.toolStripEx5.GripMargin = new Padding(1);
			this.toolStripEx5.GripStyle = ToolStripGripStyle.Hidden;
			this.toolStripEx5.Image = null;
			this.toolStripEx5.ImageScalingSize = new Size(20,20);
			this.toolStripEx5.Items.AddRange(new ToolStripItem[] {
            this.tsBtnPutCall,
            this.tsBtnMarketStatus,
            this.tsBtnBhavCopy});
			this.toolStripEx5.Location = new Point(1104,1);
			this.toolStripEx5.Margin = new Padding(0);
			this.toolStripEx5.Name = "toolStripEx5";
			this.toolStripEx5.Padding = new Padding(0);
			this.toolStripEx5.Size = new Size(223,0);
			this.toolStripEx5.TabIndex = 17;
			// 
			// tsBtnPutCall
			// 
			this.tsBtnPutCall.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnPutCall.Image = ((Image)(resources.GetObject("tsBtnPutCall.Image")));
			this.tsBtnPutCall.ImageTransparentColor = Color.Magenta;
			this.tsBtnPutCall.Name = "tsBtnPutCall";
			this.tsBtnPutCall.Size = new Size(51,0);
			this.tsBtnPutCall.Text = "Put Call";
			this.tsBtnPutCall.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsBtnMarketStatus
			// 
			this.tsBtnMarketStatus.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnMarketStatus.Image = ((Image)(resources.GetObject("tsBtnMarketStatus.Image")));
			this.tsBtnMarketStatus.ImageTransparentColor = Color.Magenta;
			this.tsBtnMarketStatus.Name = "tsBtnMarketStatus";
			this.tsBtnMarketStatus.Size = new Size(83,0);
			this.tsBtnMarketStatus.Text = "MarketStatus";
			this.tsBtnMarketStatus.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsBtnBhavCopy
			// 
			this.tsBtnBhavCopy.Image = ((Image)(resources.GetObject("tsBtnBhavCopy.Image")));
			this.tsBtnBhavCopy.ImageTransparentColor = Color.Magenta;
			this.tsBtnBhavCopy.Name = "tsBtnBhavCopy";
			this.tsBtnBhavCopy.Size = new Size(68,0);
			this.tsBtnBhavCopy.Text = "Bhav Copy";
			this.tsBtnBhavCopy.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsBarAndTool
			// 
			this.tsBarAndTool.AutoSize = false;
			this.tsBarAndTool.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsBarAndTool.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBarAndTool.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.tsBarAndTool.Dock = DockStyle.None;
			this.tsBarAndTool.ForeColor = Color.Black;
			this.tsBarAndTool.GripMargin = new Padding(1);
			this.tsBarAndTool.GripStyle = ToolStripGripStyle.Hidden;
			this.tsBarAndTool.Image = null;
			this.tsBarAndTool.ImageScalingSize = new Size(20,20);
			this.tsBarAndTool.Items.AddRange(new ToolStripItem[] {
            this.tsddToolAndBar});
			this.tsBarAndTool.Location = new Point(0,1);
			this.tsBarAndTool.Margin = new Padding(0);
			this.tsBarAndTool.Name = "tsBarAndTool";
			this.tsBarAndTool.Padding = new Padding(0);
			this.tsBarAndTool.Size = new Size(101,0);
			this.tsBarAndTool.TabIndex = 8;
			this.tsBarAndTool.Text = "Tool Bars";
			// 
			// tsddToolAndBar
			// 
			this.tsddToolAndBar.DropDownItems.AddRange(new ToolStripItem[] {
            this.securityToolBarToolStripMenuItem,
            this.messageBarToolStripMenuItem,
            this.statusBarToolStripMenuItem,
            this.toolStripProfilePicture});
			this.tsddToolAndBar.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddToolAndBar.Image = ((Image)(resources.GetObject("tsddToolAndBar.Image")));
			this.tsddToolAndBar.ImageTransparentColor = Color.Magenta;
			this.tsddToolAndBar.Name = "tsddToolAndBar";
			this.tsddToolAndBar.Size = new Size(80,0);
			this.tsddToolAndBar.Text = "Hide/Show";
			this.tsddToolAndBar.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// securityToolBarToolStripMenuItem
			// 
			this.securityToolBarToolStripMenuItem.Checked = true;
			this.securityToolBarToolStripMenuItem.CheckOnClick = true;
			this.securityToolBarToolStripMenuItem.CheckState = CheckState.Checked;
			this.securityToolBarToolStripMenuItem.Name = "securityToolBarToolStripMenuItem";
			this.securityToolBarToolStripMenuItem.Size = new System.Drawing.Size(167,22);
			this.securityToolBarToolStripMenuItem.Text = "Security Tool Bar";
			// 
			// messageBarToolStripMenuItem
			// 
			this.messageBarToolStripMenuItem.Checked = true;
			this.messageBarToolStripMenuItem.CheckOnClick = true;
			this.messageBarToolStripMenuItem.CheckState = CheckState.Checked;
			this.messageBarToolStripMenuItem.Name = "messageBarToolStripMenuItem";
			this.messageBarToolStripMenuItem.Size = new System.Drawing.Size(167,22);
			this.messageBarToolStripMenuItem.Text = "Message Bar";
			// 
			// statusBarToolStripMenuItem
			// 
			this.statusBarToolStripMenuItem.Checked = true;
			this.statusBarToolStripMenuItem.CheckOnClick = true;
			this.statusBarToolStripMenuItem.CheckState = CheckState.Checked;
			this.statusBarToolStripMenuItem.Name = "statusBarToolStripMenuItem";
			this.statusBarToolStripMenuItem.Size = new System.Drawing.Size(167,22);
			this.statusBarToolStripMenuItem.Text = "Status Bar";
			// 
			// toolStripProfilePicture
			// 
			this.toolStripProfilePicture.Checked = true;
			this.toolStripProfilePicture.CheckOnClick = true;
			this.toolStripProfilePicture.CheckState = CheckState.Checked;
			this.toolStripProfilePicture.Name = "toolStripProfilePicture";
			this.toolStripProfilePicture.Size = new System.Drawing.Size(167,22);
			this.toolStripProfilePicture.Text = "Profile Picture";
			// 
			// tsSwaping
			// 
			this.tsSwaping.AutoSize = false;
			this.tsSwaping.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsSwaping.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsSwaping.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.tsSwaping.Dock = DockStyle.None;
			this.tsSwaping.ForeColor = Color.Black;
			this.tsSwaping.GripMargin = new Padding(1);
			this.tsSwaping.GripStyle = ToolStripGripStyle.Hidden;
			this.tsSwaping.Image = null;
			this.tsSwaping.ImageScalingSize = new Size(20,20);
			this.tsSwaping.Items.AddRange(new ToolStripItem[] {
            this.tsddSwaping});
			this.tsSwaping.Location = new Point(329,1);
			this.tsSwaping.Margin = new Padding(0);
			this.tsSwaping.Name = "tsSwaping";
			this.tsSwaping.Padding = new Padding(0);
			this.tsSwaping.Size = new Size(101,0);
			this.tsSwaping.TabIndex = 8;
			// 
			// tsddSwaping
			// 
			this.tsddSwaping.DropDownItems.AddRange(new ToolStripItem[] {
            this.SwapMarketPulse,
            this.SwapApplication});
			this.tsddSwaping.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddSwaping.Image = ((Image)(resources.GetObject("tsddSwaping.Image")));
			this.tsddSwaping.ImageTransparentColor = Color.Magenta;
			this.tsddSwaping.Name = "tsddSwaping";
			this.tsddSwaping.Size = new Size(84,0);
			this.tsddSwaping.Text = "Swap Menu";
			this.tsddSwaping.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// SwapMarketPulse
			// 
			this.SwapMarketPulse.BackColor = SystemColors.Control;
			this.SwapMarketPulse.Name = "SwapMarketPulse";
			this.SwapMarketPulse.Size = new System.Drawing.Size(177,22);
			this.SwapMarketPulse.Text = "Swap Market Pulse";
			// 
			// SwapApplication
			// 
			this.SwapApplication.BackColor = SystemColors.Control;
			this.SwapApplication.Name = "SwapApplication";
			this.SwapApplication.Size = new System.Drawing.Size(177,22);
			this.SwapApplication.Text = "Swap Application";
			// 
			// tsBasket
			// 
			this.tsBasket.AutoSize = false;
			this.tsBasket.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsBasket.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBasket.CaptionTextStyle = ((CaptionTextStyle)(CaptionTextStyle.Plain));
			this.tsBasket.Dock = DockStyle.None;
			this.tsBasket.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBasket.ForeColor = Color.Black;
			this.tsBasket.GripMargin = new Padding(1);
			this.tsBasket.GripStyle = ToolStripGripStyle.Hidden;
			this.tsBasket.Image = null;
			this.tsBasket.ImageScalingSize = new Size(20,20);
			this.tsBasket.Items.AddRange(new ToolStripItem[] {
            this.tsManagement,
            this.tsBtnTrading});
			this.tsBasket.Location = new Point(103,1);
			this.tsBasket.Margin = new Padding(0);
			this.tsBasket.Name = "tsBasket";
			this.tsBasket.Padding = new Padding(0);
			this.tsBasket.Size = new Size(155,0);
			this.tsBasket.TabIndex = 0;
			this.tsBasket.Text = "Basket";
			// 
			// tsManagement
			// 
			this.tsManagement.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsManagement.Image = ((Image)(resources.GetObject("tsManagement.Image")));
			this.tsManagement.ImageTransparentColor = Color.Magenta;
			this.tsManagement.Name = "tsManagement";
			this.tsManagement.Size = new Size(82,0);
			this.tsManagement.Text = "Management";
			this.tsManagement.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsBtnTrading
			// 
			this.tsBtnTrading.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnTrading.Image = ((Image)(resources.GetObject("tsBtnTrading.Image")));
			this.tsBtnTrading.ImageTransparentColor = Color.Magenta;
			this.tsBtnTrading.Name = "tsBtnTrading";
			this.tsBtnTrading.Size = new Size(52,0);
			this.tsBtnTrading.Text = "Trading";
			this.tsBtnTrading.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsBackup
			// 
			this.tsBackup.AutoSize = false;
			this.tsBackup.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsBackup.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBackup.Dock = DockStyle.None;
			this.tsBackup.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBackup.ForeColor = Color.Black;
			this.tsBackup.GripMargin = new Padding(1);
			this.tsBackup.GripStyle = ToolStripGripStyle.Hidden;
			this.tsBackup.Image = null;
			this.tsBackup.ImageScalingSize = new Size(20,20);
			this.tsBackup.Items.AddRange(new ToolStripItem[] {
            this.tsbtnOnlineBackupMenu,
            this.tsddBtnProfileWise});
			this.tsBackup.Location = new Point(260,1);
			this.tsBackup.Margin = new Padding(0);
			this.tsBackup.Name = "tsBackup";
			this.tsBackup.Padding = new Padding(0);
			this.tsBackup.Size = new Size(149,0);
			this.tsBackup.TabIndex = 2;
			this.tsBackup.Text = "Backup";
			// 
			// tsbtnOnlineBackupMenu
			// 
			this.tsbtnOnlineBackupMenu.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsbtnOnlineBackupMenu.Image = ((Image)(resources.GetObject("tsbtnOnlineBackupMenu.Image")));
			this.tsbtnOnlineBackupMenu.ImageTransparentColor = Color.Magenta;
			this.tsbtnOnlineBackupMenu.Name = "tsbtnOnlineBackupMenu";
			this.tsbtnOnlineBackupMenu.Size = new Size(45,0);
			this.tsbtnOnlineBackupMenu.Text = "Online";
			this.tsbtnOnlineBackupMenu.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsddBtnProfileWise
			// 
			this.tsddBtnProfileWise.DropDownItems.AddRange(new ToolStripItem[] {
            this.transactionToolStripMenuItem,
            this.profilerToolStripMenuItem});
			this.tsddBtnProfileWise.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnProfileWise.Image = ((Image)(resources.GetObject("tsddBtnProfileWise.Image")));
			this.tsddBtnProfileWise.ImageTransparentColor = Color.Magenta;
			this.tsddBtnProfileWise.Name = "tsddBtnProfileWise";
			this.tsddBtnProfileWise.Size = new Size(83,0);
			this.tsddBtnProfileWise.Text = "Profile Wise";
			this.tsddBtnProfileWise.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// transactionToolStripMenuItem
			// 
			this.transactionToolStripMenuItem.Name = "transactionToolStripMenuItem";
			this.transactionToolStripMenuItem.Size = new System.Drawing.Size(142,22);
			this.transactionToolStripMenuItem.Text = "Transactions";
			// 
			// profilerToolStripMenuItem
			// 
			this.profilerToolStripMenuItem.Name = "profilerToolStripMenuItem";
			this.profilerToolStripMenuItem.Size = new System.Drawing.Size(142,22);
			this.profilerToolStripMenuItem.Text = "Profiler";
			// 
			// TsBuilder
			// 
			this.TsBuilder.AutoSize = false;
			this.TsBuilder.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.TsBuilder.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.TsBuilder.Dock = DockStyle.None;
			this.TsBuilder.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.TsBuilder.ForeColor = Color.Black;
			this.TsBuilder.GripMargin = new Padding(1);
			this.TsBuilder.GripStyle = ToolStripGripStyle.Hidden;
			this.TsBuilder.Image = null;
			this.TsBuilder.ImageScalingSize = new Size(20,20);
			this.TsBuilder.Items.AddRange(new ToolStripItem[] {
            this.tsBtnStrategy,
            this.tsBtnExpression,
            this.tsBtnCondition});
			this.TsBuilder.Location = new Point(411,1);
			this.TsBuilder.Margin = new Padding(0);
			this.TsBuilder.Name = "TsBuilder";
			this.TsBuilder.Padding = new Padding(0);
			this.TsBuilder.Size = new Size(209,0);
			this.TsBuilder.TabIndex = 3;
			this.TsBuilder.Text = "Builder";
			// 
			// tsBtnStrategy
			// 
			this.tsBtnStrategy.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnStrategy.Image = ((Image)(resources.GetObject("tsBtnStrategy.Image")));
			this.tsBtnStrategy.ImageTransparentColor = Color.Magenta;
			this.tsBtnStrategy.Name = "tsBtnStrategy";
			this.tsBtnStrategy.Size = new Size(58,0);
			this.tsBtnStrategy.Text = "Strategy";
			this.tsBtnStrategy.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsBtnExpression
			// 
			this.tsBtnExpression.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnExpression.Image = ((Image)(resources.GetObject("tsBtnExpression.Image")));
			this.tsBtnExpression.ImageTransparentColor = Color.Magenta;
			this.tsBtnExpression.Name = "tsBtnExpression";
			this.tsBtnExpression.Size = new Size(68,0);
			this.tsBtnExpression.Text = "Expression";
			this.tsBtnExpression.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsBtnCondition
			// 
			this.tsBtnCondition.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsBtnCondition.Image = ((Image)(resources.GetObject("tsBtnCondition.Image")));
			this.tsBtnCondition.ImageTransparentColor = Color.Magenta;
			this.tsBtnCondition.Name = "tsBtnCondition";
			this.tsBtnCondition.Size = new Size(62,0);
			this.tsBtnCondition.Text = "Condition";
			this.tsBtnCondition.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// tsCalculator
			// 
			this.tsCalculator.AutoSize = false;
			this.tsCalculator.BorderStyle = ((ToolStripBorderStyle)(ToolStripBorderStyle.Etched));
			this.tsCalculator.CaptionFont = new Font("Tahoma",8.25F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsCalculator.Dock = DockStyle.None;
			this.tsCalculator.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsCalculator.ForeColor = Color.Black;
			this.tsCalculator.GripMargin = new Padding(1);
			this.tsCalculator.GripStyle = ToolStripGripStyle.Hidden;
			this.tsCalculator.Image = null;
			this.tsCalculator.ImageScalingSize = new Size(20,20);
			this.tsCalculator.Items.AddRange(new ToolStripItem[] {
            this.tsddBtnCalculator});
			this.tsCalculator.Location = new Point(622,1);
			this.tsCalculator.Margin = new Padding(0);
			this.tsCalculator.Name = "tsCalculator";
			this.tsCalculator.Padding = new Padding(0);
			this.tsCalculator.Size = new Size(93,0);
			this.tsCalculator.TabIndex = 4;
			// 
			// tsddBtnCalculator
			// 
			this.tsddBtnCalculator.DropDownItems.AddRange(new ToolStripItem[] {
            this.optionCalcToolStripMenuItem,
            this.fairValueToolStripMenuItem,
			this.pivotPointSupportResistanceToolStripMenuItem
			});
			this.tsddBtnCalculator.Font = new Font("Tahoma",9F,FontStyle.Regular,GraphicsUnit.Point,(Byte)(0));
			this.tsddBtnCalculator.Image = ((Image)(resources.GetObject("tsddBtnCalculator.Image")));
			this.tsddBtnCalculator.ImageTransparentColor = Color.Magenta;
			this.tsddBtnCalculator.Name = "tsddBtnCalculator";
			this.tsddBtnCalculator.Size = new Size(72,0);
			this.tsddBtnCalculator.Text = "Calculator";
			this.tsddBtnCalculator.TextImageRelation = TextImageRelation.ImageAboveText;
			// 
			// optionCalcToolStripMenuItem
			// 
			this.optionCalcToolStripMenuItem.Name = "optionCalcToolStripMenuItem";
			this.optionCalcToolStripMenuItem.Size = new System.Drawing.Size(244,22);
			this.optionCalcToolStripMenuItem.Text = "Option";
			// 
			// fairValueToolStripMenuItem
			// 
			this.fairValueToolStripMenuItem.Name = "fairValueToolStripMenuItem";
			
		}
		#endregion
    } // end of MainForm
} // end of namespace EltaDor.UI.Forms.Base
