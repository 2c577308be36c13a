/*
 * Sets fonts, sizes, positions, captions and resource images for the main form's tool strips,
 * buttons and drop-down items.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using Syncfusion.Windows.Forms.Tools;

namespace EltaDor.UI.Forms.Base
{
    public partial class MainForm : BaseForm, ICustomize
    {
        /// <summary>
        /// Images come from MainForm's resources; the three gallery items exist only here, each
        /// added to one gallery.
        /// </summary>
        private void InitializeComponentPart3()
        {
           System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof (MainForm));
           Syncfusion.Windows.Forms.Tools.ToolStripGalleryItem item93 = new Syncfusion.Windows.Forms.Tools.ToolStripGalleryItem();
           Syncfusion.Windows.Forms.Tools.ToolStripGalleryItem item94 = new Syncfusion.Windows.Forms.Tools.ToolStripGalleryItem();
           Syncfusion.Windows.Forms.Tools.ToolStripGalleryItem item95 = new Syncfusion.Windows.Forms.Tools.ToolStripGalleryItem();

			fairValueToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
			this.fairValueToolStripMenuItem.Text = "Fair Value";
			// 
			// pivotPointSupportResistanceToolStripMenuItem
			// 
			pivotPointSupportResistanceToolStripMenuItem.Name = "pivotPointSupportResistanceToolStripMenuItem";
			pivotPointSupportResistanceToolStripMenuItem.Size = new System.Drawing.Size(244, 22);
			pivotPointSupportResistanceToolStripMenuItem.Text = "Pivot Point/Support/Resistance";
			// 
			// tsSetting
			// 
			this.tsSetting.AutoSize = false;
			this.tsSetting.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsSetting.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsSetting.Dock = System.Windows.Forms.DockStyle.None;
			this.tsSetting.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsSetting.ForeColor = System.Drawing.Color.Black;
			this.tsSetting.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsSetting.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsSetting.Image = null;
			this.tsSetting.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsSetting.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddBtnSetting});
			this.tsSetting.Location = new System.Drawing.Point(717, 1);
			this.tsSetting.Margin = new System.Windows.Forms.Padding(0);
			this.tsSetting.Name = "tsSetting";
			this.tsSetting.Padding = new System.Windows.Forms.Padding(0);
			this.tsSetting.Size = new System.Drawing.Size(86, 0);
			this.tsSetting.TabIndex = 5;
			// 
			// tsddBtnSetting
			// 
			this.tsddBtnSetting.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.preferencesToolStripMenuItem,
            this.customizeToolStripMenuItem,
            this.columnProfileToolStripMenuItem,
            this.reverseMessageFieldSelectionToolStripMenuItem});
			this.tsddBtnSetting.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsddBtnSetting.Image = ((System.Drawing.Image)(resources.GetObject("tsddBtnSetting.Image")));
			this.tsddBtnSetting.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddBtnSetting.Name = "tsddBtnSetting";
			this.tsddBtnSetting.Size = new System.Drawing.Size(65, 0);
			this.tsddBtnSetting.Text = "Settings";
			this.tsddBtnSetting.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// preferencesToolStripMenuItem
			// 
			this.preferencesToolStripMenuItem.Name = "preferencesToolStripMenuItem";
			this.preferencesToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
			this.preferencesToolStripMenuItem.Text = "Preferences";
			// 
			// customizeToolStripMenuItem
			// 
			this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
			this.customizeToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
			this.customizeToolStripMenuItem.Text = "Customize";
			// 
			// columnProfileToolStripMenuItem
			// 
			this.columnProfileToolStripMenuItem.Name = "columnProfileToolStripMenuItem";
			this.columnProfileToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
			this.columnProfileToolStripMenuItem.Text = "Column Profile";
			// 
			// reverseMessageFieldSelectionToolStripMenuItem
			// 
			this.reverseMessageFieldSelectionToolStripMenuItem.Name = "reverseMessageFieldSelectionToolStripMenuItem";
			this.reverseMessageFieldSelectionToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
			this.reverseMessageFieldSelectionToolStripMenuItem.Text = "Reverse Message Field Selection";
			// 
			// tsDownloads
			// 
			this.tsDownloads.AutoSize = false;
			this.tsDownloads.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsDownloads.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsDownloads.Dock = System.Windows.Forms.DockStyle.None;
			this.tsDownloads.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsDownloads.ForeColor = System.Drawing.Color.Black;
			this.tsDownloads.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsDownloads.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsDownloads.Image = null;
			this.tsDownloads.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsDownloads.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddBtnDownloads});
			this.tsDownloads.Location = new System.Drawing.Point(805, 1);
			this.tsDownloads.Margin = new System.Windows.Forms.Padding(0);
			this.tsDownloads.Name = "tsDownloads";
			this.tsDownloads.Padding = new System.Windows.Forms.Padding(0);
			this.tsDownloads.Size = new System.Drawing.Size(100, 0);
			this.tsDownloads.TabIndex = 6;
			// 
			// tsddBtnDownloads
			// 
			this.tsddBtnDownloads.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.securityToolStripMenuItem,
            this.reportsToolStripMenuItem});
			this.tsddBtnDownloads.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsddBtnDownloads.Image = ((System.Drawing.Image)(resources.GetObject("tsddBtnDownloads.Image")));
			this.tsddBtnDownloads.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsddBtnDownloads.Name = "tsddBtnDownloads";
			this.tsddBtnDownloads.Size = new System.Drawing.Size(79, 0);
			this.tsddBtnDownloads.Text = "Downloads";
			this.tsddBtnDownloads.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// securityToolStripMenuItem
			// 
			this.securityToolStripMenuItem.Name = "securityToolStripMenuItem";
			this.securityToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			this.securityToolStripMenuItem.Text = "Security Masters";
			// 
			// reportsToolStripMenuItem
			// 
			this.reportsToolStripMenuItem.Name = "reportsToolStripMenuItem";
			this.reportsToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
			this.reportsToolStripMenuItem.Text = "Reports";
			// 
			// toolStripEx7
			// 
			this.toolStripEx7.AutoSize = false;
			this.toolStripEx7.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.toolStripEx7.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripEx7.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripEx7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toolStripEx7.ForeColor = System.Drawing.Color.Black;
			this.toolStripEx7.GripMargin = new System.Windows.Forms.Padding(1);
			this.toolStripEx7.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripEx7.Image = null;
			this.toolStripEx7.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.toolStripEx7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnLockWorksStation,
            this.tsBtnLiveChatMenu,
            this.tsBtnBroadcastReconnect,
            this.tsBtnDiagnostic});
			this.toolStripEx7.Location = new System.Drawing.Point(907, 1);
			this.toolStripEx7.Margin = new System.Windows.Forms.Padding(0);
			this.toolStripEx7.Name = "toolStripEx7";
			this.toolStripEx7.Padding = new System.Windows.Forms.Padding(0);
			this.toolStripEx7.Size = new System.Drawing.Size(388, 0);
			this.toolStripEx7.TabIndex = 7;
			// 
			// tsBtnLockWorksStation
			// 
			this.tsBtnLockWorksStation.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsBtnLockWorksStation.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnLockWorksStation.Image")));
			this.tsBtnLockWorksStation.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnLockWorksStation.Name = "tsBtnLockWorksStation";
			this.tsBtnLockWorksStation.Size = new System.Drawing.Size(113, 0);
			this.tsBtnLockWorksStation.Text = "Lock WorksStation";
			this.tsBtnLockWorksStation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsBtnLiveChatMenu
			// 
			this.tsBtnLiveChatMenu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsBtnLiveChatMenu.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnLiveChatMenu.Image")));
			this.tsBtnLiveChatMenu.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnLiveChatMenu.Name = "tsBtnLiveChatMenu";
			this.tsBtnLiveChatMenu.Size = new System.Drawing.Size(61, 0);
			this.tsBtnLiveChatMenu.Text = "Live Chat";
			this.tsBtnLiveChatMenu.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsBtnBroadcastReconnect
			// 
			this.tsBtnBroadcastReconnect.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsBtnBroadcastReconnect.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnBroadcastReconnect.Image")));
			this.tsBtnBroadcastReconnect.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnBroadcastReconnect.Name = "tsBtnBroadcastReconnect";
			this.tsBtnBroadcastReconnect.Size = new System.Drawing.Size(127, 0);
			this.tsBtnBroadcastReconnect.Text = "Broadcast Reconnect";
			this.tsBtnBroadcastReconnect.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsBtnDiagnostic
			// 
			this.tsBtnDiagnostic.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsBtnDiagnostic.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDiagnostic.Image")));
			this.tsBtnDiagnostic.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnDiagnostic.Name = "tsBtnDiagnostic";
			this.tsBtnDiagnostic.Size = new System.Drawing.Size(66, 0);
			this.tsBtnDiagnostic.Text = "Diagnostic";
			this.tsBtnDiagnostic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsWeblink
			// 
			this.tsWeblink.AutoSize = false;
			this.tsWeblink.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsWeblink.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsWeblink.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsWeblink.Dock = System.Windows.Forms.DockStyle.None;
			this.tsWeblink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsWeblink.ForeColor = System.Drawing.Color.Black;
			this.tsWeblink.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsWeblink.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsWeblink.Image = null;
			this.tsWeblink.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsWeblink.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tscboWeblink});
			this.tsWeblink.Location = new System.Drawing.Point(0, 1);
			this.tsWeblink.Margin = new System.Windows.Forms.Padding(0);
			this.tsWeblink.Name = "tsWeblink";
			this.tsWeblink.Padding = new System.Windows.Forms.Padding(0);
			this.tsWeblink.Size = new System.Drawing.Size(161, 0);
			this.tsWeblink.TabIndex = 0;
			this.tsWeblink.Text = "Weblink List";
			// 
			// tscboWeblink
			// 
			this.tscboWeblink.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tscboWeblink.Image = ((System.Drawing.Image)(resources.GetObject("tscboWeblink.Image")));
			this.tscboWeblink.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tscboWeblink.Name = "tscboWeblink";
			this.tscboWeblink.Size = new System.Drawing.Size(140, 0);
			this.tscboWeblink.Text = "Click to Open Weblink";
			this.tscboWeblink.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsConfiguration
			// 
			this.tsConfiguration.AutoSize = false;
			this.tsConfiguration.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsConfiguration.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsConfiguration.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsConfiguration.Dock = System.Windows.Forms.DockStyle.None;
			this.tsConfiguration.ForeColor = System.Drawing.Color.Black;
			this.tsConfiguration.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsConfiguration.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("tsConfiguration.Image")));
			this.tsConfiguration.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsConfiguration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsGalleryConfiguration});
			this.tsConfiguration.Location = new System.Drawing.Point(0, 1);
			this.tsConfiguration.Margin = new System.Windows.Forms.Padding(0);
			this.tsConfiguration.Name = "tsConfiguration";
			this.tsConfiguration.Padding = new System.Windows.Forms.Padding(0);
			this.tsConfiguration.Size = new System.Drawing.Size(111, 0);
			this.tsConfiguration.TabIndex = 2;
			this.tsConfiguration.Text = "Configuration";
			// 
			// tsGalleryConfiguration
			// 
			this.tsGalleryConfiguration.AutoSize = false;
			this.tsGalleryConfiguration.CaptionText = "";
			this.tsGalleryConfiguration.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsGalleryConfiguration.ItemBackColor = System.Drawing.Color.Empty;
			this.tsGalleryConfiguration.ItemImageSize = new System.Drawing.Size(50, 30);
			this.tsGalleryConfiguration.ItemMargin = new System.Windows.Forms.Padding(3, 1, 3, 3);
			this.tsGalleryConfiguration.ItemPadding = new System.Windows.Forms.Padding(5, 1, 5, 5);
			item93.Image = ((System.Drawing.Image)(resources.GetObject("toolStripGalleryItem4.Image")));
			item93.Text = "mnuConfiguration";
			item93.ToolTipText = "";
			this.tsGalleryConfiguration.Items.Add(item93);
			this.tsGalleryConfiguration.ItemSize = new System.Drawing.Size(70, 30);
			this.tsGalleryConfiguration.Name = "tsGalleryConfiguration";
			this.tsGalleryConfiguration.ShowToolTip = true;
			this.tsGalleryConfiguration.Size = new System.Drawing.Size(90, 40);
			this.tsGalleryConfiguration.Text = "toolStripGallery3";
			// 
			// tsShortcutKeys
			// 
			this.tsShortcutKeys.AutoSize = false;
			this.tsShortcutKeys.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsShortcutKeys.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsShortcutKeys.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsShortcutKeys.Dock = System.Windows.Forms.DockStyle.None;
			this.tsShortcutKeys.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsShortcutKeys.ForeColor = System.Drawing.Color.Black;
			this.tsShortcutKeys.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsShortcutKeys.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsShortcutKeys.Image = null;
			this.tsShortcutKeys.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsShortcutKeys.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsGalleryShortcutKey});
			this.tsShortcutKeys.Location = new System.Drawing.Point(113, 1);
			this.tsShortcutKeys.Margin = new System.Windows.Forms.Padding(0);
			this.tsShortcutKeys.Name = "tsShortcutKeys";
			this.tsShortcutKeys.Padding = new System.Windows.Forms.Padding(0);
			this.tsShortcutKeys.Size = new System.Drawing.Size(111, 0);
			this.tsShortcutKeys.TabIndex = 1;
			this.tsShortcutKeys.Text = "Shortcut Keys";
			// 
			// tsGalleryShortcutKey
			// 
			this.tsGalleryShortcutKey.AutoSize = false;
			this.tsGalleryShortcutKey.CaptionText = "";
			this.tsGalleryShortcutKey.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsGalleryShortcutKey.ItemBackColor = System.Drawing.Color.Empty;
			this.tsGalleryShortcutKey.ItemImageSize = new System.Drawing.Size(50, 25);
			this.tsGalleryShortcutKey.ItemMargin = new System.Windows.Forms.Padding(5, 3, 5, 5);
			this.tsGalleryShortcutKey.ItemPadding = new System.Windows.Forms.Padding(5, 3, 5, 5);
			item94.Image = ((System.Drawing.Image)(resources.GetObject("toolStripGalleryItem5.Image")));
			item94.Text = "mnuShortcut";
			item94.ToolTipText = "";
			this.tsGalleryShortcutKey.Items.Add(item94);
			this.tsGalleryShortcutKey.ItemSize = new System.Drawing.Size(50, 30);
			this.tsGalleryShortcutKey.Margin = new System.Windows.Forms.Padding(0);
			this.tsGalleryShortcutKey.Name = "tsGalleryShortcutKey";
			this.tsGalleryShortcutKey.ShowToolTip = true;
			this.tsGalleryShortcutKey.Size = new System.Drawing.Size(90, 40);
			this.tsGalleryShortcutKey.Text = "toolStripGallery3";
			// 
			// tsAboutMarketPulse
			// 
			this.tsAboutMarketPulse.AutoSize = false;
			this.tsAboutMarketPulse.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsAboutMarketPulse.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsAboutMarketPulse.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsAboutMarketPulse.Dock = System.Windows.Forms.DockStyle.None;
			this.tsAboutMarketPulse.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsAboutMarketPulse.ForeColor = System.Drawing.Color.Black;
			this.tsAboutMarketPulse.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsAboutMarketPulse.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsAboutMarketPulse.Image = null;
			this.tsAboutMarketPulse.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsAboutMarketPulse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsGalleryAboutMP});
			this.tsAboutMarketPulse.Location = new System.Drawing.Point(226, 1);
			this.tsAboutMarketPulse.Margin = new System.Windows.Forms.Padding(0);
			this.tsAboutMarketPulse.Name = "tsAboutMarketPulse";
			this.tsAboutMarketPulse.Padding = new System.Windows.Forms.Padding(0);
			this.tsAboutMarketPulse.Size = new System.Drawing.Size(101, 0);
			this.tsAboutMarketPulse.TabIndex = 0;
			this.tsAboutMarketPulse.Text = "Market Pulse";
			// 
			// tsGalleryAboutMP
			// 
			this.tsGalleryAboutMP.AutoSize = false;
			this.tsGalleryAboutMP.CaptionText = "";
			this.tsGalleryAboutMP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsGalleryAboutMP.ItemBackColor = System.Drawing.Color.Empty;
			this.tsGalleryAboutMP.ItemImageSize = new System.Drawing.Size(50, 30);
			this.tsGalleryAboutMP.ItemMargin = new System.Windows.Forms.Padding(5, 1, 5, 5);
			this.tsGalleryAboutMP.ItemPadding = new System.Windows.Forms.Padding(5, 1, 5, 5);
			item95.Image = ((System.Drawing.Image)(resources.GetObject("toolStripGalleryItem6.Image")));
			item95.Text = "mnuAboutEltaDor";
			item95.ToolTipText = "";
			this.tsGalleryAboutMP.Items.Add(item95);
			this.tsGalleryAboutMP.ItemSize = new System.Drawing.Size(50, 30);
			this.tsGalleryAboutMP.Margin = new System.Windows.Forms.Padding(0);
			this.tsGalleryAboutMP.Name = "tsGalleryAboutMP";
			this.tsGalleryAboutMP.ShowToolTip = true;
			this.tsGalleryAboutMP.Size = new System.Drawing.Size(80, 37);
			this.tsGalleryAboutMP.Text = "toolStripGallery3";
			// 
			// toolStripEx3
			// 
			this.toolStripEx3.AutoSize = false;
			this.toolStripEx3.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripEx3.ForeColor = System.Drawing.Color.MidnightBlue;
			this.toolStripEx3.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripEx3.Image = null;
			this.toolStripEx3.Location = new System.Drawing.Point(0, 1);
			this.toolStripEx3.Name = "toolStripEx3";
			this.toolStripEx3.Size = new System.Drawing.Size(100, 60);
			this.toolStripEx3.TabIndex = 0;
			// 
			// tsIndicator
			// 
			this.tsIndicator.AutoSize = false;
			this.tsIndicator.Dock = System.Windows.Forms.DockStyle.None;
			this.tsIndicator.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
			this.tsIndicator.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsIndicator.Image = null;
			this.tsIndicator.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton1});
			this.tsIndicator.Location = new System.Drawing.Point(0, 1);
			this.tsIndicator.Name = "tsIndicator";
			this.tsIndicator.Size = new System.Drawing.Size(73, 53);
			this.tsIndicator.TabIndex = 3;
			this.tsIndicator.Text = "Indicator";
			// 
			// toolStripDropDownButton1
			// 
			this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.equityToolStripMenuItem,
            this.derivativeToolStripMenuItem,
            this.integratedToolStripMenuItem,
            this.spotToolStripMenuItem,
            this.tradeToolStripMenuItem});
			this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
			this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
			this.toolStripDropDownButton1.Size = new System.Drawing.Size(51, 35);
			this.toolStripDropDownButton1.Text = "Ticker";
			this.toolStripDropDownButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// equityToolStripMenuItem
			// 
			this.equityToolStripMenuItem.CheckOnClick = true;
			this.equityToolStripMenuItem.Name = "equityToolStripMenuItem";
			this.equityToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			this.equityToolStripMenuItem.Text = "Equity";
			// 
			// derivativeToolStripMenuItem
			// 
			this.derivativeToolStripMenuItem.CheckOnClick = true;
			this.derivativeToolStripMenuItem.Name = "derivativeToolStripMenuItem";
			this.derivativeToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			this.derivativeToolStripMenuItem.Text = "Derivative";
			// 
			// integratedToolStripMenuItem
			// 
			this.integratedToolStripMenuItem.CheckOnClick = true;
			this.integratedToolStripMenuItem.Name = "integratedToolStripMenuItem";
			this.integratedToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			this.integratedToolStripMenuItem.Text = "Integrated";
			// 
			// spotToolStripMenuItem
			// 
			this.spotToolStripMenuItem.CheckOnClick = true;
			this.spotToolStripMenuItem.Name = "spotToolStripMenuItem";
			this.spotToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			this.spotToolStripMenuItem.Text = "Spot";
			// 
			// tradeToolStripMenuItem
			// 
			this.tradeToolStripMenuItem.CheckOnClick = true;
			this.tradeToolStripMenuItem.Name = "tradeToolStripMenuItem";
			this.tradeToolStripMenuItem.Size = new System.Drawing.Size(128, 22);
			this.tradeToolStripMenuItem.Text = "Trades";
			// 
			// toolStripEx4
			// 
			this.toolStripEx4.AutoSize = false;
			this.toolStripEx4.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripEx4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
			this.toolStripEx4.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripEx4.Image = null;
			this.toolStripEx4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripDropDownButton2});
			this.toolStripEx4.Location = new System.Drawing.Point(0, 1);
			this.toolStripEx4.Name = "toolStripEx4";
			this.toolStripEx4.Size = new System.Drawing.Size(133, 53);
			this.toolStripEx4.TabIndex = 4;
			// 
			// toolStripDropDownButton2
			// 
			this.toolStripDropDownButton2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5});
			this.toolStripDropDownButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton2.Image")));
			this.toolStripDropDownButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.toolStripDropDownButton2.Name = "toolStripDropDownButton2";
			this.toolStripDropDownButton2.Size = new System.Drawing.Size(51, 35);
			this.toolStripDropDownButton2.Text = "Ticker";
			this.toolStripDropDownButton2.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.CheckOnClick = true;
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(128, 22);
			this.toolStripMenuItem1.Text = "Equity";
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.CheckOnClick = true;
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(128, 22);
			this.toolStripMenuItem2.Text = "Derivative";
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.CheckOnClick = true;
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(128, 22);
			this.toolStripMenuItem3.Text = "Integrated";
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.CheckOnClick = true;
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(128, 22);
			this.toolStripMenuItem4.Text = "Spot";
			// 
			// toolStripMenuItem5
			// 
			this.toolStripMenuItem5.CheckOnClick = true;
			this.toolStripMenuItem5.Name = "toolStripMenuItem5";
			this.toolStripMenuItem5.Size = new System.Drawing.Size(128, 22);
			this.toolStripMenuItem5.Text = "Trades";
			// 
			// ctxtMenuMarketPicture
			// 
			this.ctxtMenuMarketPicture.Name = "ctxtMenuMarketPicture";
			this.ctxtMenuMarketPicture.Size = new System.Drawing.Size(61, 4);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Name = "ctxtMenuMarketPicture";
			this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
			// 
			// tsEquity
			// 
			this.tsEquity.AutoSize = false;
			this.tsEquity.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsEquity.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsEquity.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsEquity.Dock = System.Windows.Forms.DockStyle.None;
			this.tsEquity.ForeColor = System.Drawing.Color.Black;
			this.tsEquity.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsEquity.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsEquity.Image = null;
			this.tsEquity.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsEquity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBuyEquityOrders,
            this.tsBtnSellEquityOrders});
			this.tsEquity.Location = new System.Drawing.Point(0, 1);
			this.tsEquity.Margin = new System.Windows.Forms.Padding(0);
			this.tsEquity.Name = "tsEquity";
			this.tsEquity.Padding = new System.Windows.Forms.Padding(0);
			this.tsEquity.Size = new System.Drawing.Size(81, 0);
			this.tsEquity.TabIndex = 9;
			this.tsEquity.Text = "Equity";
			// 
			// tsBuyEquityOrders
			// 
			this.tsBuyEquityOrders.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsBuyEquityOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsBuyEquityOrders.Image")));
			this.tsBuyEquityOrders.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBuyEquityOrders.Name = "tsBuyEquityOrders";
			this.tsBuyEquityOrders.Size = new System.Drawing.Size(31, 0);
			this.tsBuyEquityOrders.Text = "Buy";
			this.tsBuyEquityOrders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsBtnSellEquityOrders
			// 
			this.tsBtnSellEquityOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSellEquityOrders.Image")));
			this.tsBtnSellEquityOrders.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnSellEquityOrders.Name = "tsBtnSellEquityOrders";
			this.tsBtnSellEquityOrders.Size = new System.Drawing.Size(29, 0);
			this.tsBtnSellEquityOrders.Text = "Sell";
			this.tsBtnSellEquityOrders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsDerivative
			// 
			this.tsDerivative.AutoSize = false;
			this.tsDerivative.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsDerivative.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsDerivative.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsDerivative.Dock = System.Windows.Forms.DockStyle.None;
			this.tsDerivative.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsDerivative.ForeColor = System.Drawing.Color.Black;
			this.tsDerivative.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsDerivative.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsDerivative.Image = null;
			this.tsDerivative.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsDerivative.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnDerivativeBuy,
            this.tsBtnDerivativeSell});
			this.tsDerivative.Location = new System.Drawing.Point(83, 1);
			this.tsDerivative.Margin = new System.Windows.Forms.Padding(0);
			this.tsDerivative.Name = "tsDerivative";
			this.tsDerivative.Padding = new System.Windows.Forms.Padding(0);
			this.tsDerivative.Size = new System.Drawing.Size(81, 0);
			this.tsDerivative.TabIndex = 10;
			this.tsDerivative.Text = "Derivative";
			// 
			// tsBtnDerivativeBuy
			// 
			this.tsBtnDerivativeBuy.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDerivativeBuy.Image")));
			this.tsBtnDerivativeBuy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnDerivativeBuy.Name = "tsBtnDerivativeBuy";
			this.tsBtnDerivativeBuy.Size = new System.Drawing.Size(31, 0);
			this.tsBtnDerivativeBuy.Text = "Buy";
			this.tsBtnDerivativeBuy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsBtnDerivativeSell
			// 
			this.tsBtnDerivativeSell.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDerivativeSell.Image")));
			this.tsBtnDerivativeSell.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnDerivativeSell.Name = "tsBtnDerivativeSell";
			this.tsBtnDerivativeSell.Size = new System.Drawing.Size(29, 0);
			this.tsBtnDerivativeSell.Text = "Sell";
			this.tsBtnDerivativeSell.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsComodity
			// 
			this.tsComodity.AutoSize = false;
			this.tsComodity.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsComodity.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsComodity.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsComodity.Dock = System.Windows.Forms.DockStyle.None;
			this.tsComodity.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsComodity.ForeColor = System.Drawing.Color.Black;
			this.tsComodity.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsComodity.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsComodity.Image = null;
			this.tsComodity.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsComodity.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnComBuy,
            this.tsBtnComSell});
			this.tsComodity.Location = new System.Drawing.Point(166, 1);
			this.tsComodity.Margin = new System.Windows.Forms.Padding(0);
			this.tsComodity.Name = "tsComodity";
			this.tsComodity.Padding = new System.Windows.Forms.Padding(0);
			this.tsComodity.Size = new System.Drawing.Size(81, 0);
			this.tsComodity.TabIndex = 11;
			this.tsComodity.Text = "Comodity";
			// 
			// tsBtnComBuy
			// 
			this.tsBtnComBuy.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnComBuy.Image")));
			this.tsBtnComBuy.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnComBuy.Name = "tsBtnComBuy";
			this.tsBtnComBuy.Size = new System.Drawing.Size(31, 0);
			this.tsBtnComBuy.Text = "Buy";
			this.tsBtnComBuy.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsBtnComSell
			// 
			this.tsBtnComSell.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnComSell.Image")));
			this.tsBtnComSell.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnComSell.Name = "tsBtnComSell";
			this.tsBtnComSell.Size = new System.Drawing.Size(29, 0);
			this.tsBtnComSell.Text = "Sell";
			this.tsBtnComSell.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsFastOrder
			// 
			this.tsFastOrder.AutoSize = false;
			this.tsFastOrder.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsFastOrder.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsFastOrder.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsFastOrder.Dock = System.Windows.Forms.DockStyle.None;
			this.tsFastOrder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsFastOrder.ForeColor = System.Drawing.Color.Black;
			this.tsFastOrder.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsFastOrder.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsFastOrder.Image = null;
			this.tsFastOrder.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsFastOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbtnFastOrderEquity,
            this.tsbtnDerivativeFastOrder});
			this.tsFastOrder.Location = new System.Drawing.Point(249, 1);
			this.tsFastOrder.Margin = new System.Windows.Forms.Padding(0);
			this.tsFastOrder.Name = "tsFastOrder";
			this.tsFastOrder.Padding = new System.Windows.Forms.Padding(0);
			this.tsFastOrder.Size = new System.Drawing.Size(130, 0);
			this.tsFastOrder.TabIndex = 12;
			this.tsFastOrder.Text = "Fast Orders Entry";
			// 
			// tsbtnFastOrderEquity
			// 
			this.tsbtnFastOrderEquity.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnFastOrderEquity.Image")));
			this.tsbtnFastOrderEquity.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnFastOrderEquity.Name = "tsbtnFastOrderEquity";
			this.tsbtnFastOrderEquity.Size = new System.Drawing.Size(45, 0);
			this.tsbtnFastOrderEquity.Text = "Equity";
			this.tsbtnFastOrderEquity.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsbtnDerivativeFastOrder
			// 
			this.tsbtnDerivativeFastOrder.Image = ((System.Drawing.Image)(resources.GetObject("tsbtnDerivativeFastOrder.Image")));
			this.tsbtnDerivativeFastOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbtnDerivativeFastOrder.Name = "tsbtnDerivativeFastOrder";
			this.tsbtnDerivativeFastOrder.Size = new System.Drawing.Size(64, 0);
			this.tsbtnDerivativeFastOrder.Text = "Derivative";
			this.tsbtnDerivativeFastOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsOrdersBook
			// 
			this.tsOrdersBook.AutoSize = false;
			this.tsOrdersBook.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsOrdersBook.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsOrdersBook.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsOrdersBook.Dock = System.Windows.Forms.DockStyle.None;
			this.tsOrdersBook.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsOrdersBook.ForeColor = System.Drawing.Color.Black;
			this.tsOrdersBook.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsOrdersBook.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsOrdersBook.Image = null;
			this.tsOrdersBook.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsOrdersBook.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsgOrdersBook,
            this.tsbOrderHistory});
			this.tsOrdersBook.Location = new System.Drawing.Point(381, 1);
			this.tsOrdersBook.Margin = new System.Windows.Forms.Padding(0);
			this.tsOrdersBook.Name = "tsOrdersBook";
			this.tsOrdersBook.Padding = new System.Windows.Forms.Padding(0);
			this.tsOrdersBook.Size = new System.Drawing.Size(107, 0);
			this.tsOrdersBook.TabIndex = 13;
			this.tsOrdersBook.Text = "Orders Report";
			// 
			// tsgOrdersBook
			// 
			this.tsgOrdersBook.Image = ((System.Drawing.Image)(resources.GetObject("tsgOrdersBook.Image")));
			this.tsgOrdersBook.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsgOrdersBook.Name = "tsgOrdersBook";
			this.tsgOrdersBook.Size = new System.Drawing.Size(38, 0);
			this.tsgOrdersBook.Text = "Book";
			this.tsgOrdersBook.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsbOrderHistory
			// 
			this.tsbOrderHistory.Image = ((System.Drawing.Image)(resources.GetObject("tsbOrderHistory.Image")));
			this.tsbOrderHistory.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbOrderHistory.Name = "tsbOrderHistory";
			this.tsbOrderHistory.Size = new System.Drawing.Size(48, 0);
			this.tsbOrderHistory.Text = "History";
			this.tsbOrderHistory.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsOrdersUtility
			// 
			this.tsOrdersUtility.AutoSize = false;
			this.tsOrdersUtility.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsOrdersUtility.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsOrdersUtility.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsOrdersUtility.Dock = System.Windows.Forms.DockStyle.None;
			this.tsOrdersUtility.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsOrdersUtility.ForeColor = System.Drawing.Color.Black;
			this.tsOrdersUtility.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsOrdersUtility.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsOrdersUtility.Image = null;
			this.tsOrdersUtility.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsOrdersUtility.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnModify,
            this.tsBtnCancel,
            this.tsBtnCancelAll});
			this.tsOrdersUtility.Location = new System.Drawing.Point(490, 1);
			this.tsOrdersUtility.Margin = new System.Windows.Forms.Padding(0);
			this.tsOrdersUtility.Name = "tsOrdersUtility";
			this.tsOrdersUtility.Padding = new System.Windows.Forms.Padding(0);
			this.tsOrdersUtility.Size = new System.Drawing.Size(175, 0);
			this.tsOrdersUtility.TabIndex = 14;
			this.tsOrdersUtility.Text = "Orders Book Utility";
			// 
			// tsBtnModify
			// 
			this.tsBtnModify.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnModify.Image")));
			this.tsBtnModify.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnModify.Name = "tsBtnModify";
			this.tsBtnModify.Size = new System.Drawing.Size(46, 0);
			this.tsBtnModify.Text = "Modify";
			this.tsBtnModify.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsBtnCancel
			// 
			this.tsBtnCancel.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCancel.Image")));
			this.tsBtnCancel.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnCancel.Name = "tsBtnCancel";
			this.tsBtnCancel.Size = new System.Drawing.Size(46, 0);
			this.tsBtnCancel.Text = "Cancel";
			this.tsBtnCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsBtnCancelAll
			// 
			this.tsBtnCancelAll.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCancelAll.Image")));
			this.tsBtnCancelAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnCancelAll.Name = "tsBtnCancelAll";
			this.tsBtnCancelAll.Size = new System.Drawing.Size(62, 0);
			this.tsBtnCancelAll.Text = "Cancel All";
			this.tsBtnCancelAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsBulkOrder
			// 
			this.tsBulkOrder.AutoSize = false;
			this.tsBulkOrder.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsBulkOrder.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsBulkOrder.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsBulkOrder.Dock = System.Windows.Forms.DockStyle.None;
			this.tsBulkOrder.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsBulkOrder.ForeColor = System.Drawing.Color.Black;
			this.tsBulkOrder.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsBulkOrder.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsBulkOrder.Image = null;
			this.tsBulkOrder.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsBulkOrder.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsGalleryBulkOrder,
            this.tsbMultiLegOrders,
            this.tsbResearchBasket});
			this.tsBulkOrder.Location = new System.Drawing.Point(667, 1);
			this.tsBulkOrder.Margin = new System.Windows.Forms.Padding(0);
			this.tsBulkOrder.Name = "tsBulkOrder";
			this.tsBulkOrder.Padding = new System.Windows.Forms.Padding(0);
			this.tsBulkOrder.Size = new System.Drawing.Size(254, 0);
			this.tsBulkOrder.TabIndex = 6;
			this.tsBulkOrder.Text = "Bulk Orders Routing";
			// 
			// tsGalleryBulkOrder
			// 
			this.tsGalleryBulkOrder.Image = ((System.Drawing.Image)(resources.GetObject("tsGalleryBulkOrder.Image")));
			this.tsGalleryBulkOrder.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsGalleryBulkOrder.Name = "tsGalleryBulkOrder";
			this.tsGalleryBulkOrder.Size = new System.Drawing.Size(73, 0);
			this.tsGalleryBulkOrder.Text = "Bulk Orders";
			this.tsGalleryBulkOrder.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsbMultiLegOrders
			// 
			this.tsbMultiLegOrders.Image = ((System.Drawing.Image)(resources.GetObject("tsbMultiLegOrders.Image")));
			this.tsbMultiLegOrders.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbMultiLegOrders.Name = "tsbMultiLegOrders";
			this.tsbMultiLegOrders.Size = new System.Drawing.Size(60, 0);
			this.tsbMultiLegOrders.Text = "Multi Leg";
			this.tsbMultiLegOrders.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsbResearchBasket
			// 
			this.tsbResearchBasket.Image = ((System.Drawing.Image)(resources.GetObject("tsbResearchBasket.Image")));
			this.tsbResearchBasket.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsbResearchBasket.Name = "tsbResearchBasket";
			this.tsbResearchBasket.Size = new System.Drawing.Size(100, 0);
			this.tsbResearchBasket.Text = "Research Basket";
			this.tsbResearchBasket.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsSIP
			// 
			this.tsSIP.AutoSize = false;
			this.tsSIP.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tsSIP.CaptionFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsSIP.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tsSIP.Dock = System.Windows.Forms.DockStyle.None;
			this.tsSIP.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tsSIP.ForeColor = System.Drawing.Color.Black;
			this.tsSIP.GripMargin = new System.Windows.Forms.Padding(1);
			this.tsSIP.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsSIP.Image = null;
			this.tsSIP.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.tsSIP.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnFrequencyMaster,
            this.tsBtnSIPOrderForm,
            this.tsdropdownsipreport});
			this.tsSIP.Location = new System.Drawing.Point(923, 1);
			this.tsSIP.Margin = new System.Windows.Forms.Padding(0);
			this.tsSIP.Name = "tsSIP";
			this.tsSIP.Padding = new System.Windows.Forms.Padding(0);
			this.tsSIP.Size = new System.Drawing.Size(303, 0);
			this.tsSIP.TabIndex = 8;
			this.tsSIP.Text = "Systematic Investment Plan(Equity)";
			// 
			// tsBtnFrequencyMaster
			// 
			this.tsBtnFrequencyMaster.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnFrequencyMaster.Image")));
			this.tsBtnFrequencyMaster.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnFrequencyMaster.Name = "tsBtnFrequencyMaster";
			this.tsBtnFrequencyMaster.Size = new System.Drawing.Size(108, 0);
			this.tsBtnFrequencyMaster.Text = "Frequency Master";
			this.tsBtnFrequencyMaster.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			// 
			// tsBtnSIPOrderForm
			// 
			this.tsBtnSIPOrderForm.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSIPOrderForm.Image")));
			this.tsBtnSIPOrderForm.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnSIPOrderForm.Margin = new System.Windows.Forms.Padding(0);
			this.tsBtnSIPOrderForm.Name = "tsBtnSIPOrderForm";
			this.tsBtnSIPOrderForm.Size = new System.Drawing.Size(95, 0);
			this.tsBtnSIPOrderForm.Text = "SIP Order Form";
			this.tsBtnSIPOrderForm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsdropdownsipreport
            // 
            this.tsdropdownsipreport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsSIPReport,
            this.tsBtnSIPRejecectedReport});
            this.tsdropdownsipreport.Image = ((System.Drawing.Image)(resources.GetObject("tsdropdownsipreport.Image")));
            this.tsdropdownsipreport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsdropdownsipreport.Name = "tsdropdownsipreport";
            this.tsdropdownsipreport.Size = new System.Drawing.Size(79, 0);
            this.tsdropdownsipreport.Text = "SIP Report";
            this.tsdropdownsipreport.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // tsSIPReport
            // 
            this.tsSIPReport.Name = "tsSIPReport";
            this.tsSIPReport.Size = new System.Drawing.Size(166, 22);
            this.tsSIPReport.Text = "Order Report";
            // 
            // tsBtnSIPRejecectedReport
            // 
            this.tsBtnSIPRejecectedReport.Name = "tsBtnSIPRejecectedReport";
            this.tsBtnSIPRejecectedReport.Size = new System.Drawing.Size(166, 22);
            this.tsBtnSIPRejecectedReport.Text = "Rejection Report";
            // 
			// tseMarketStatus
			// 
			this.tseMarketStatus.AutoSize = false;
			this.tseMarketStatus.BorderStyle = ((Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle)(Syncfusion.Windows.Forms.Tools.ToolStripBorderStyle.Sunken));
			this.tseMarketStatus.CaptionFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tseMarketStatus.CaptionTextStyle = ((Syncfusion.Windows.Forms.Tools.CaptionTextStyle)(Syncfusion.Windows.Forms.Tools.CaptionTextStyle.ExpandedCaption));
			this.tseMarketStatus.Dock = System.Windows.Forms.DockStyle.None;
			this.tseMarketStatus.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tseMarketStatus.ForeColor = System.Drawing.Color.Black;
			this.tseMarketStatus.GripMargin = new System.Windows.Forms.Padding(1);
			this.tseMarketStatus.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tseMarketStatus.Image = null;
			this.tseMarketStatus.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsddbEquity,
            this.tsddbCurrency,
            this.toolStripDropDownButton5});
			this.tseMarketStatus.Location = new System.Drawing.Point(0, 1);
			this.tseMarketStatus.Margin = new System.Windows.Forms.Padding(0);
			this.tseMarketStatus.Name = "tseMarketStatus";
			this.tseMarketStatus.Padding = new System.Windows.Forms.Padding(0);
			this.tseMarketStatus.Size = new System.Drawing.Size(321, 54);
			this.tseMarketStatus.TabIndex = 1;
			this.tseMarketStatus.Text = "Market Statistics";
			// 
			// tsddbEquity
			// 
			this.tsddbEquity.AutoSize = false;
		}
    }
    
}
