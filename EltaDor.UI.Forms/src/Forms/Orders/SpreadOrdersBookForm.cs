/*
 * Lays out a window with a Syncfusion grid on top and, beneath it, a one-row status strip holding
 * a "Filters" caption, a filter-text label and a count label. The grid has a right-click menu with
 * a Filter entry and a submenu of order states: All, Cancelled, UnConfirmed, Executed and
 * Rejected. All controls are built in InitializeComponent, which the constructor calls. At run
 * time the form only applies its theme when it loads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using EltaDor.Framework;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.CustomControls;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

using Syncfusion.Windows.Forms.Grid;
using EltaDor.Framework.Trading;
using static EltaDor.Utility.Enums;

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Spread orders book form.
    /// </summary>
    public class SpreadOrdersBookForm : BaseForm
    {
        #region - Private Variable -

        /// <summary>
        /// Owns the context menu, so disposing the form through Dispose also releases CMenuFilter.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Fills the top of the form and shows CMenuFilter on right-click.
        /// </summary>
        private GridControl grdOrderHistory;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lblFilter;
        private Label lblFilters;
        /// <summary>
        /// Sits in the third table column, the fixed 68-pixel one; the first two columns split the
        /// remaining width about 13 to 87 percent.
        /// </summary>
        private Label lblCount;
        private ContextMenuStrip CMenuFilter;
        private ToolStripMenuItem filterToolStripMenuItem;
        private ToolStripMenuItem viewToolStripMenuItem;
        private ToolStripMenuItem allToolStripMenuItem;
        private ToolStripMenuItem cancelledToolStripMenuItem;
        private ToolStripMenuItem unConfiToolStripMenuItem;
        private ToolStripMenuItem executedToolStripMenuItem;
        private ToolStripMenuItem rejectedToolStripMenuItem;

        #endregion

        #region - Constructor -
        /// <summary>
        /// Initialization of all the object instances in the Class.
        /// </summary>
        public SpreadOrdersBookForm()
        {
            // Setup is limited to the designer layout; the grid is left without columns or data at
            // this point.
            this.InitializeComponent();
        }
        #endregion

        #region - Dispose -
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region - InitializeComponent -
        /// <summary>
        /// Layout is suspended for the form, panel and menu, and the grid is wrapped in
        /// BeginInit/EndInit, so all properties are applied in one pass. The form's Name becomes
        /// "SpreadOrdersBook", and that value is later passed to ApplyTheam.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.grdOrderHistory = new Syncfusion.Windows.Forms.Grid.GridControl();
            this.CMenuFilter = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.filterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cancelledToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.unConfiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.executedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rejectedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.lblFilter = new System.Windows.Forms.Label();
            this.lblFilters = new System.Windows.Forms.Label();
            this.lblCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderHistory)).BeginInit();
            this.CMenuFilter.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdOrderHistory
            // 
            this.grdOrderHistory.ContextMenuStrip = this.CMenuFilter;
            this.grdOrderHistory.Location = new System.Drawing.Point(-1, 39);
            this.grdOrderHistory.Name = "grdOrderHistory";
            this.grdOrderHistory.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeValues;
            this.grdOrderHistory.Size = new System.Drawing.Size(495, 187);
            this.grdOrderHistory.SmartSizeBox = false;
            this.grdOrderHistory.TabIndex = 1;
            this.grdOrderHistory.Text = "grdOrderHistory";
            // 
            // CMenuFilter
            // 
            this.CMenuFilter.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterToolStripMenuItem,
            this.viewToolStripMenuItem});
            this.CMenuFilter.Name = "CMenuFilter";
            this.CMenuFilter.Size = new System.Drawing.Size(110, 48);
            // 
            // filterToolStripMenuItem
            // 
            this.filterToolStripMenuItem.Name = "filterToolStripMenuItem";
            this.filterToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.filterToolStripMenuItem.Text = "Filter";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.allToolStripMenuItem,
            this.cancelledToolStripMenuItem,
            this.unConfiToolStripMenuItem,
            this.executedToolStripMenuItem,
            this.rejectedToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(109, 22);
            this.viewToolStripMenuItem.Text = "rm";
            this.viewToolStripMenuItem.Click += new System.EventHandler(this.viewToolStripMenuItem_Click);
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            this.allToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.allToolStripMenuItem.Text = "All";
            // 
            // cancelledToolStripMenuItem
            // 
            this.cancelledToolStripMenuItem.Name = "cancelledToolStripMenuItem";
            this.cancelledToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.cancelledToolStripMenuItem.Text = "Cancelled ";
            // 
            // unConfiToolStripMenuItem
            // 
            this.unConfiToolStripMenuItem.Name = "unConfiToolStripMenuItem";
            this.unConfiToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.unConfiToolStripMenuItem.Text = "UnConfirmed";
            this.unConfiToolStripMenuItem.Click += new System.EventHandler(this.unConfiToolStripMenuItem_Click);
            // 
            // executedToolStripMenuItem
            // 
            this.executedToolStripMenuItem.Name = "executedToolStripMenuItem";
            this.executedToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.executedToolStripMenuItem.Text = "Executed";
            // 
            // rejectedToolStripMenuItem
            // 
            this.rejectedToolStripMenuItem.Name = "rejectedToolStripMenuItem";
            this.rejectedToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.rejectedToolStripMenuItem.Text = "Rejected";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = System.Drawing.SystemColors.MenuBar;
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.OutsetPartial;
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 12.9902F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 87.0098F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 68F));
            this.tableLayoutPanel1.Controls.Add(this.lblFilter, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblFilters, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblCount, 2, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(-1, 232);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(473, 21);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // lblFilter
            // 
            this.lblFilter.AutoSize = true;
            this.lblFilter.Location = new System.Drawing.Point(60, 3);
            this.lblFilter.Name = "lblFilter";
            this.lblFilter.Size = new System.Drawing.Size(0, 13);
            this.lblFilter.TabIndex = 1;
            // 
            // lblFilters
            // 
            this.lblFilters.AutoSize = true;
            this.lblFilters.Location = new System.Drawing.Point(6, 3);
            this.lblFilters.Name = "lblFilters";
            this.lblFilters.Size = new System.Drawing.Size(34, 13);
            this.lblFilters.TabIndex = 0;
            this.lblFilters.Text = "Filters";
            // 
            // lblCount
            // 
            this.lblCount.AutoSize = true;
            this.lblCount.Location = new System.Drawing.Point(404, 3);
            this.lblCount.Name = "lblCount";
            this.lblCount.Size = new System.Drawing.Size(10, 13);
            this.lblCount.TabIndex = 2;
            this.lblCount.Text = " ";
            // 
            // SpreadOrdersBookForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(493, 266);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.grdOrderHistory);
            this.Name = "SpreadOrdersBook";
            this.Text = "Spread Orders Book";
            this.Load += new System.EventHandler(this.SpreadOrdersBook_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdOrderHistory)).EndInit();
            this.CMenuFilter.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        #region - viewToolStripMenuItem_Click -

        private void viewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            
        }
        #endregion

        #region - unConfiToolStripMenuItem_Click -

        private void unConfiToolStripMenuItem_Click(object sender, EventArgs e)
        {
           
        }
        #endregion

        #region - SpreadOrdersBook_Load -
        /// <summary>
        /// Form load event.
        /// </summary>
        /// <param name="sender">Sender object.</param>
        /// <param name="e">Event object.</param>
        private void SpreadOrdersBook_Load(object sender, EventArgs e)
        {
            // Unlike the conversion dialog, a theme failure here is not caught and propagates out
            // of Load.
            this.ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
        }
        #endregion
    }
}
