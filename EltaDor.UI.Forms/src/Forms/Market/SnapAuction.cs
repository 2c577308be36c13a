/*
 * A single-row window shows read-only auction fields for one security, chosen by symbol and
 * series, with a context menu for help, title-bar toggle, close and customize. Symbol and series
 * come from three paths: the application's selected packet at construction, AddScrip from a
 * security search, and user edits (Tab in the symbol box, or leaving the series box). Each path
 * resolves the security through LookUpService against the "NSE" source and writes back SERIES, and
 * sometimes SHORTNAME. SaveWorkspaceDetails stores symbol, series, size, position and border style
 * in a Hashtable. LoadWorkspaceDetails restores size, position and border style. The TitleBar menu
 * check is kept in step with the border style.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.UI.Controllers;
using EltaDor.DAL;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Utility.Logging;
using static EltaDor.Framework.EltaDorApplication;
using System.Xml.XPath;

namespace EltaDor.UI.Forms.Market
{
    public class SnapAuction : BaseForm, ICustomize, IWorkspace, ISecurityToolbar
    {
        #region Windows_member_declare

        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.TextBox txtSeries;
        private System.Windows.Forms.TextBox txtAuctionNo;
        private System.Windows.Forms.TextBox txtBuyPrice;
        private System.Windows.Forms.TextBox txtSellQuantity;
        private System.Windows.Forms.TextBox txtSellPrice;
        private System.Windows.Forms.TextBox txtAuctionQuantity;
        private System.Windows.Forms.TextBox txtAuctionPrice;
        private System.Windows.Forms.TextBox txtAuctionStatus;
        internal System.Windows.Forms.TextBox txtBuyQuantity;
        private System.Windows.Forms.ContextMenuStrip cxtMenuSnapAuction;
        private System.Windows.Forms.ToolStripMenuItem whatIsThisToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem titleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem customizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolTip whatIsThisToolTip;
        private IContainer components;

        #endregion

        /// <summary>
        /// Holds the result of the most recent lookup from the Tab, series-leave or AddScrip path.
        /// Each of these paths overwrites it, and null means the last lookup found nothing.
        /// </summary>
        private EltaDor.Framework.Trading.ExternalFields ext = null;
        /// <summary>
        /// Prefix for error-log tags; each handler appends its own digit.
        /// </summary>
        private string strMessageString = "Forms.Market.SnapAuction";

        #region Constructor

        public SnapAuction()
        {
            InitializeComponent();
            // Prefilling from the selected packet happens inside the constructor, so symbol and
            // series are already set before Load runs formCustomize and the theme.
            applyLayout(this.Name);
            GetSelectedPacketData();
        }

        #endregion

        /// <summary>
        ///Dispose all resource
        /// </summary>
        /// <param name="disposing">True for releasing managed resources</param> 
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows_Control_Event_handle

        /// <summary>
        /// Call on load-time
        /// </summary>
        /// <param name="sender">The Event Sender</param>
        /// <param name="e">Event Arguments</param>
        private void SnapAuction_Load(object sender, System.EventArgs e)
        {
            formCustomize(this.Name, false);
            this.Tag = this.Name;
            // For set border style
            if (FormBorderStyle.None == this.FormBorderStyle)
            {
                // The menu check mirrors the border: no border means no title bar, so the item is
                // shown unchecked.
                titleToolStripMenuItem.Checked = false;
            }
            else
            {
                titleToolStripMenuItem.Checked = true;
            }
            ApplyTheam(Name, Application.OpenForms);
        }

        /// <summary>
        ///  Used to set style of the Border on Singal click
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void titleToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // With CheckOnClick, Checked is flipped before Click fires, so this reads the new
                // state. Checked restores a sizable title bar; unchecked removes the border
                // entirely.
                if (titleToolStripMenuItem.Checked)
                {
                    this.FormBorderStyle = FormBorderStyle.Sizable;
                }
                else
                {
                    this.FormBorderStyle = FormBorderStyle.None;
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("titleToolStripMenuItem_Click", ex, this.strMessageString + "0");
            }
        }
        private void toolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Used to Open CustomizeDialog
        /// </summary>
        /// <param name="sender">The Event sender</param>
        /// <param name="e">Event arguments</param>
        private void customizeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                CommonServiceUtility.OpenCustomizeDialog(this.Name, this);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OpenCustomizeDialog", ex, this.strMessageString + "1");
            }
        }

        /// <summary>
        /// Used to Hide Tool Tip
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void SnapAuction_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (whatIsThisToolTip != null)
            {
                // Any mouse-up on the form dismisses the help tip shown by What Is This.
                whatIsThisToolTip.Hide(this);
            }
        }

        /// <summary>
        /// Show Tool Tip According to selected Menu-Item
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event arguments</param>
        private void whatIsThisToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            whatIsThisToolTip.Show("This is Auction Data for a Security", this);
        }
 
        private void txtSymbol_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // PreviewKeyDown sees Tab before focus moves on. An empty symbol skips the lookup. A
            // hit replaces the typed text with SHORTNAME and fills the series. A miss leaves the
            // text as typed and sets ext to null.
            if (e.KeyCode == Keys.Tab && !txtSymbol.Text.Equals(string.Empty))
            {
                ext = LookUpService.GetLookUpValue("NSE", null, txtSymbol.Text, null, false);
                if (ext != null)
                {
                    txtSymbol.Text = ext.GetFieldValue("SHORTNAME").ToString();
                    txtSeries.Text = ext.GetFieldValue("SERIES").ToString();
                }
            }
        }


        #endregion

        #region Interface_ICustomize_Members

        /// <summary>
        /// Used to customize UI
        /// Right now not to be use
        /// </summary>
        /// <param name="customizeDO">customizeDO object contain all customize properties</param>
        public void Customize(CustomizeDO customizeDO)
        {
        }

        #endregion

        #region Interface_IWorkspace_Members

        ///<summary>
        ///Interface Member IWorkSpace
        ///To Get Workspace tags with its Values
        ///</summary>
        ///<returns>Hastable with all workspace tags and value</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // The keys must match those LoadWorkspaceDetails reads. TitleBar is stored as the
            // boxed FormBorderStyle value, which the loader casts straight back.
            Hashtable htbl = new Hashtable();
            htbl.Add("Symbol", this.txtSymbol.Text);
            htbl.Add("Series", this.txtSeries.Text);  
            htbl.Add("SizeWidth", this.Size.Width);
            htbl.Add("SizeHeight", this.Size.Height);
            htbl.Add("TitleBar", this.FormBorderStyle);
            htbl.Add("Top", this.Top);
            htbl.Add("Left", this.Left);
            
            return htbl;
        }

        /// <summary>
        /// Interface Member IWorkSpace
        /// to load workspace
        /// </summary> 
        /// <param name="wspTable">hashtable contains all workspce tags values </param> 
        /// <param name="mainFormInstance">MDi Parent form </param> 
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // The form is attached to the MDI parent and shown before any value is applied, so
            // restored values override the initial layout. Each key is optional and a missing key
            // keeps the current value. Width and height are applied only when both are present.
            this.MdiParent = mainFormInstance;
            this.Show();
            if (wspTable.ContainsKey("SizeWidth")
                && wspTable.ContainsKey("SizeHeight"))
            {
                this.Size = new Size(Convert.ToInt32(wspTable["SizeWidth"]),
                    Convert.ToInt32(wspTable["SizeHeight"]));
            }
            if (wspTable.ContainsKey("Top"))
            {
                this.Top = Convert.ToInt32(wspTable["Top"]);
            }
            if (wspTable.ContainsKey("Left"))
            {
                this.Left = Convert.ToInt32(wspTable["Left"]);
            }// For set border style     
            if (wspTable.ContainsKey("TitleBar"))
            {
                // The direct cast works for the boxed enum that SaveWorkspaceDetails writes. A
                // value of another type, such as a string, throws InvalidCastException.
                this.FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];
            }    
            // Resyncs the menu check with whichever border style is now in effect, restored or
            // not.
            if (FormBorderStyle.None == this.FormBorderStyle)
            {
                titleToolStripMenuItem.Checked = false;
            }
            else
            {
                titleToolStripMenuItem.Checked = true;
            }       
        }
        
        #endregion

        #region Events

        /// <summary>
        /// Event raised on Scrip Selected from Secuiry Search
        /// </summary>
        /// <param name="sourceName">Key for Source</param>
        /// <param name="scripCode">Symbol Code</param>
        /// <param name="Umc">Market Segment</param>
        /// <param name="shortName">Security Short Name</param>
        /// <param name="longName">Security Long Name</param>
        public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
        {
            // Only the "NSE" source is handled; any other source leaves the form unchanged. Within
            // it, only instrument type "E" fills the fields.
            if (sourceName.Equals("NSE"))
            {
                string market = LookUpService.GetInstrumentType("NSE", Umc);
                if (market.Equals("E"))
                {
                    //// Non F&O Security
                    txtSymbol.Text = shortName;
                    // The symbol text is already replaced before this lookup. If the lookup
                    // returns null, the series keeps its old value next to the new symbol.
                    ext = LookUpService.GetLookUpValue("NSE", Umc, shortName, null, false);
                    // ext is checked for null here, like the other lookups in this class.
                    if (ext != null)
                    {
                        txtSeries.Text = ext.GetFieldValue("SERIES").ToString();
                    }
                }
            }
        }
        
        #endregion        
        
        #region Private Methods
        /// <summary>
        /// Update FormData with selected packet from security search or watch
        /// </summary>
        private void GetSelectedPacketData()
        {
            // SelectedPacket is application-wide state. When it is null, the form opens with empty
            // symbol and series.
            if (ApplicationController.SelectedPacket != null)
            {
                string symbol = ApplicationController.SelectedPacket.ShortName;
                string Umc = ApplicationController.SelectedPacket.Umc;

                txtSymbol.Text = symbol;
                
                //get series of security
                ExternalFields fieldsValues = LookUpService.GetLookUpValue("NSE", Umc, null, null, false);
                if (fieldsValues != null)
                {
                    txtSeries.Text = fieldsValues.GetFieldValue("SERIES").ToString();
                }
                
                //bring to front
                this.BringToFront();
           }
        }

        /// <summary>
        /// Event Raised on Leave of Series Text Field
        /// </summary>
        /// <param name="sender">Event Sender</param>
        /// <param name="e">Event arguments</param>
        private void txtSeries_Leave(object sender, System.EventArgs e)
        {
            // Two-step resolution: first symbol plus typed series. If that misses, retry by symbol
            // alone and take its series, or clear the series if that also misses. Example: symbol
            // "ABC" with a series that has no match goes to the second lookup, and the box then
            // shows the series returned for "ABC".
            ext = LookUpService.GetLookUpValue("NSE", null, this.txtSymbol.Text, this.txtSeries.Text, false);
            if (ext != null)
            {
                // On a first-step hit with an empty symbol, the typed series is left untouched.
                if (!this.txtSymbol.Text.Equals(string.Empty))
                {
                    this.txtSeries.Text = ext.GetFieldValue("SERIES").ToString();
                }
            }
            else
            {
                ext = LookUpService.GetLookUpValue("NSE", null, this.txtSymbol.Text, null, false);
                if (ext != null)
                {
                    this.txtSeries.Text = ext.GetFieldValue("SERIES").ToString();
                }
                else
                {
                    this.txtSeries.Text = string.Empty;
                }
            }
        }

        #endregion

        #region Windows_Component_Declare

        /// <summary>
        /// Symbol, series and auction number are the only editable boxes, capped at 11, 2 and 3
        /// characters and forced to upper case. The rest are read-only. toolStripMenuItem1 is the
        /// Close item. Manual StartPosition lets the workspace Top and Left values take effect.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.txtAuctionNo = new System.Windows.Forms.TextBox();
            this.txtBuyQuantity = new System.Windows.Forms.TextBox();
            this.txtBuyPrice = new System.Windows.Forms.TextBox();
            this.txtSellQuantity = new System.Windows.Forms.TextBox();
            this.txtSellPrice = new System.Windows.Forms.TextBox();
            this.txtAuctionQuantity = new System.Windows.Forms.TextBox();
            this.txtAuctionPrice = new System.Windows.Forms.TextBox();
            this.txtAuctionStatus = new System.Windows.Forms.TextBox();
            this.cxtMenuSnapAuction = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.whatIsThisToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.titleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.customizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.whatIsThisToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.cxtMenuSnapAuction.SuspendLayout();
            this.SuspendLayout();
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(2, 12);
            this.txtSymbol.MaxLength = 11;
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(88, 20);
            this.txtSymbol.TabIndex = 0;
            this.whatIsThisToolTip.SetToolTip(this.txtSymbol, "Enter Security Symbol");
            this.txtSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtSymbol_PreviewKeyDown);
            // 
            // txtSeries
            // 
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Location = new System.Drawing.Point(96, 12);
            this.txtSeries.MaxLength = 2;
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(27, 20);
            this.txtSeries.TabIndex = 1;
            this.whatIsThisToolTip.SetToolTip(this.txtSeries, "Enter Security Series");
            this.txtSeries.Leave += new System.EventHandler(this.txtSeries_Leave);
            // 
            // txtAuctionNo
            // 
            this.txtAuctionNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAuctionNo.Location = new System.Drawing.Point(129, 12);
            this.txtAuctionNo.MaxLength = 3;
            this.txtAuctionNo.Name = "txtAuctionNo";
            this.txtAuctionNo.Size = new System.Drawing.Size(31, 20);
            this.txtAuctionNo.TabIndex = 2;
            this.whatIsThisToolTip.SetToolTip(this.txtAuctionNo, "Auction Number");
            // 
            // txtBuyQuantity
            // 
            this.txtBuyQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.txtBuyQuantity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBuyQuantity.ForeColor = System.Drawing.SystemColors.WindowText;
            this.txtBuyQuantity.Location = new System.Drawing.Point(166, 12);
            this.txtBuyQuantity.Name = "txtBuyQuantity";
            this.txtBuyQuantity.ReadOnly = true;
            this.txtBuyQuantity.Size = new System.Drawing.Size(60, 20);
            this.txtBuyQuantity.TabIndex = 3;
            this.whatIsThisToolTip.SetToolTip(this.txtBuyQuantity, "Buy Quantity");
            // 
            // txtBuyPrice
            // 
            this.txtBuyPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtBuyPrice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBuyPrice.Location = new System.Drawing.Point(232, 12);
            this.txtBuyPrice.Name = "txtBuyPrice";
            this.txtBuyPrice.ReadOnly = true;
            this.txtBuyPrice.Size = new System.Drawing.Size(60, 20);
            this.txtBuyPrice.TabIndex = 4;
            this.whatIsThisToolTip.SetToolTip(this.txtBuyPrice, "Buy Price");
            // 
            // txtSellQuantity
            // 
            this.txtSellQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.txtSellQuantity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSellQuantity.Location = new System.Drawing.Point(298, 12);
            this.txtSellQuantity.Name = "txtSellQuantity";
            this.txtSellQuantity.ReadOnly = true;
            this.txtSellQuantity.Size = new System.Drawing.Size(60, 20);
            this.txtSellQuantity.TabIndex = 5;
            this.whatIsThisToolTip.SetToolTip(this.txtSellQuantity, "Sell Quantity");
            // 
            // txtSellPrice
            // 
            this.txtSellPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtSellPrice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSellPrice.Location = new System.Drawing.Point(364, 12);
            this.txtSellPrice.Name = "txtSellPrice";
            this.txtSellPrice.ReadOnly = true;
            this.txtSellPrice.Size = new System.Drawing.Size(60, 20);
            this.txtSellPrice.TabIndex = 6;
            this.whatIsThisToolTip.SetToolTip(this.txtSellPrice, "Sell Price");
            // 
            // txtAuctionQuantity
            // 
            this.txtAuctionQuantity.BackColor = System.Drawing.SystemColors.Control;
            this.txtAuctionQuantity.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAuctionQuantity.Location = new System.Drawing.Point(430, 12);
            this.txtAuctionQuantity.Name = "txtAuctionQuantity";
            this.txtAuctionQuantity.ReadOnly = true;
            this.txtAuctionQuantity.Size = new System.Drawing.Size(60, 20);
            this.txtAuctionQuantity.TabIndex = 7;
            this.whatIsThisToolTip.SetToolTip(this.txtAuctionQuantity, "Auction Quantity");
            // 
            // txtAuctionPrice
            // 
            this.txtAuctionPrice.BackColor = System.Drawing.SystemColors.Control;
            this.txtAuctionPrice.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAuctionPrice.Location = new System.Drawing.Point(496, 12);
            this.txtAuctionPrice.Name = "txtAuctionPrice";
            this.txtAuctionPrice.ReadOnly = true;
            this.txtAuctionPrice.Size = new System.Drawing.Size(60, 20);
            this.txtAuctionPrice.TabIndex = 8;
            this.whatIsThisToolTip.SetToolTip(this.txtAuctionPrice, "Auction Price");
            // 
            // txtAuctionStatus
            // 
            this.txtAuctionStatus.BackColor = System.Drawing.SystemColors.Control;
            this.txtAuctionStatus.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAuctionStatus.Location = new System.Drawing.Point(562, 12);
            this.txtAuctionStatus.Name = "txtAuctionStatus";
            this.txtAuctionStatus.ReadOnly = true;
            this.txtAuctionStatus.Size = new System.Drawing.Size(60, 20);
            this.txtAuctionStatus.TabIndex = 9;
            this.whatIsThisToolTip.SetToolTip(this.txtAuctionStatus, "Auction Status");
            // 
            // cxtMenuSnapAuction
            // 
            this.cxtMenuSnapAuction.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.whatIsThisToolStripMenuItem,
            this.titleToolStripMenuItem,
            this.toolStripMenuItem1,
            this.customizeToolStripMenuItem});
            this.cxtMenuSnapAuction.Name = "cxtMenuSnapAuction";
            this.cxtMenuSnapAuction.Size = new System.Drawing.Size(143, 92);
            // 
            // whatIsThisToolStripMenuItem
            // 
            this.whatIsThisToolStripMenuItem.Name = "whatIsThisToolStripMenuItem";
            this.whatIsThisToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.whatIsThisToolStripMenuItem.Text = "What Is This?";
            this.whatIsThisToolStripMenuItem.Click += new System.EventHandler(this.whatIsThisToolStripMenuItem_Click);
            // 
            // titleToolStripMenuItem
            // 
            this.titleToolStripMenuItem.Checked = true;
            this.titleToolStripMenuItem.CheckOnClick = true;
            this.titleToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.titleToolStripMenuItem.Name = "titleToolStripMenuItem";
            this.titleToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.titleToolStripMenuItem.Text = "TitleBar";
            this.titleToolStripMenuItem.Click += new System.EventHandler(this.titleToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(142, 22);
            this.toolStripMenuItem1.Text = "Close";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // customizeToolStripMenuItem
            // 
            this.customizeToolStripMenuItem.Name = "customizeToolStripMenuItem";
            this.customizeToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.customizeToolStripMenuItem.Text = "Customize";
            this.customizeToolStripMenuItem.Click += new System.EventHandler(this.customizeToolStripMenuItem_Click);
            // 
            // SnapAuction
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(628, 40);
            this.ContextMenuStrip = this.cxtMenuSnapAuction;
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.txtAuctionStatus);
            this.Controls.Add(this.txtAuctionPrice);
            this.Controls.Add(this.txtAuctionQuantity);
            this.Controls.Add(this.txtSellPrice);
            this.Controls.Add(this.txtSellQuantity);
            this.Controls.Add(this.txtBuyPrice);
            this.Controls.Add(this.txtBuyQuantity);
            this.Controls.Add(this.txtAuctionNo);
            this.Controls.Add(this.txtSeries);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SnapAuction";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Snap Auction";
            this.Load += new System.EventHandler(this.SnapAuction_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SnapAuction_MouseUp);
            this.cxtMenuSnapAuction.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
