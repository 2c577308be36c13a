/*
 * Shows participant equity rows in a read-only virtual grid with a status bar and a context menu,
 * and lets the user filter, customize, save and restore layout, and print. The designer code
 * builds the controls. The Load handler then creates a VirtualGridDataView over the grid and menu,
 * binds it as the grid's data source and wires the menu items. Every later member works through
 * that one view field, so Load must run before any filter, customize, workspace or print call.
 * Closing the form calls CloseView on the view.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Framework.Interfaces;

namespace EltaDor.UI.Forms.View
{

    public class ParticipantsEquity : BaseForm, ICustomize, IWorkspace, IPrintable
    {
        #region Designer
        private System.ComponentModel.IContainer components;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdv statusBarParticipantEquity;
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanel;
        /// <summary>
        /// Shows the view's RowCount; it is set on load and again after each filter dialog.
        /// </summary>
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelRows;
        internal EltaDor.CustomControls.VirtualGrid grdParticipantsEquity;
        /// <summary>
        /// Created with no items of its own; the Load handler looks items up in it by name.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip ctxtMenuParticipantEquity;
        /// <summary>
        /// Starts as "All Participants" and is overwritten with the participant code after the
        /// filter dialog closes.
        /// </summary>
        internal Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel statusBarAdvPanelParticipant;

        protected override void Dispose(bool disposing)
        {
            // The context menu was created with this container, so disposing the container also
            // disposes the menu.
            if(disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle2 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle3 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle4 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle gridBaseStyle5 = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            this.statusBarParticipantEquity = new Syncfusion.Windows.Forms.Tools.StatusBarAdv();
            this.statusBarAdvPanel = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanelParticipant = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.statusBarAdvPanelRows = new Syncfusion.Windows.Forms.Tools.StatusBarAdvPanel();
            this.ctxtMenuParticipantEquity = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdParticipantsEquity = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarParticipantEquity)).BeginInit();
            this.statusBarParticipantEquity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelParticipant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParticipantsEquity)).BeginInit();
            this.SuspendLayout();
            // 
            // statusBarParticipantEquity
            // 
            this.statusBarParticipantEquity.BackColor = System.Drawing.SystemColors.Control;
            this.statusBarParticipantEquity.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarParticipantEquity.BorderColor = System.Drawing.Color.Black;
            this.statusBarParticipantEquity.Controls.Add(this.statusBarAdvPanel);
            this.statusBarParticipantEquity.Controls.Add(this.statusBarAdvPanelParticipant);
            this.statusBarParticipantEquity.Controls.Add(this.statusBarAdvPanelRows);
            this.statusBarParticipantEquity.CustomLayoutBounds = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.statusBarParticipantEquity.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusBarParticipantEquity.Location = new System.Drawing.Point(0, 322);
            this.statusBarParticipantEquity.Name = "statusBarParticipantEquity";
            this.statusBarParticipantEquity.Padding = new System.Windows.Forms.Padding(3);
            this.statusBarParticipantEquity.Size = new System.Drawing.Size(735, 26);
            this.statusBarParticipantEquity.Spacing = new System.Drawing.Size(2, 2);
            this.statusBarParticipantEquity.TabIndex = 3;
            // 
            // statusBarAdvPanel
            // 
            this.statusBarAdvPanel.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanel.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanel.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanel.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanel.Location = new System.Drawing.Point(0, 2);
            this.statusBarAdvPanel.Name = "statusBarAdvPanel";
            this.statusBarAdvPanel.Size = new System.Drawing.Size(45, 18);
            this.statusBarAdvPanel.SizeToContent = true;
            this.statusBarAdvPanel.TabIndex = 1;
            this.statusBarAdvPanel.Text = "Filters:";
            // 
            // statusBarAdvPanelParticipant
            // 
            this.statusBarAdvPanelParticipant.Alignment = System.Windows.Forms.HorizontalAlignment.Left;
            this.statusBarAdvPanelParticipant.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanelParticipant.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanelParticipant.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.FillProportional;
            this.statusBarAdvPanelParticipant.Location = new System.Drawing.Point(47, 2);
            this.statusBarAdvPanelParticipant.Name = "statusBarAdvPanelParticipant";
            this.statusBarAdvPanelParticipant.PreferredSize = new System.Drawing.Size(476, 18);
            this.statusBarAdvPanelParticipant.Size = new System.Drawing.Size(565, 18);
            this.statusBarAdvPanelParticipant.TabIndex = 1;
            this.statusBarAdvPanelParticipant.Text = "All Participants";
            // 
            // statusBarAdvPanelRows
            // 
            this.statusBarAdvPanelRows.Alignment = System.Windows.Forms.HorizontalAlignment.Right;
            this.statusBarAdvPanelRows.AllowDrop = true;
            this.statusBarAdvPanelRows.BackgroundColor = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            this.statusBarAdvPanelRows.BorderColor = System.Drawing.Color.Black;
            this.statusBarAdvPanelRows.HAlign = Syncfusion.Windows.Forms.Tools.HorzFlowAlign.Left;
            this.statusBarAdvPanelRows.Location = new System.Drawing.Point(614, 2);
            this.statusBarAdvPanelRows.Name = "statusBarAdvPanelRows";
            this.statusBarAdvPanelRows.Size = new System.Drawing.Size(100, 18);
            this.statusBarAdvPanelRows.TabIndex = 0;
            this.statusBarAdvPanelRows.Text = null;
            // 
            // ctxtMenuParticipantEquity
            // 
            this.ctxtMenuParticipantEquity.Name = "ctxtMenuParticipantEquity";
            this.ctxtMenuParticipantEquity.Size = new System.Drawing.Size(61, 4);
            // 
            // grdParticipantsEquity
            // 
            gridBaseStyle2.Name = "Row Header";
            gridBaseStyle2.StyleInfo.BaseStyle = "Header";
            gridBaseStyle2.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            gridBaseStyle2.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle3.Name = "Column Header";
            gridBaseStyle3.StyleInfo.BaseStyle = "Header";
            gridBaseStyle3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            gridBaseStyle3.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Control);
            gridBaseStyle4.Name = "Standard";
            gridBaseStyle4.StyleInfo.Font.Facename = "Tahoma";
            gridBaseStyle4.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            gridBaseStyle5.Name = "Header";
            gridBaseStyle5.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.Solid);
            gridBaseStyle5.StyleInfo.CellType = "Header";
            gridBaseStyle5.StyleInfo.Font.Bold = true;
            gridBaseStyle5.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            gridBaseStyle5.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            this.grdParticipantsEquity.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] {
            gridBaseStyle2,
            gridBaseStyle3,
            gridBaseStyle4,
            gridBaseStyle5});
            this.grdParticipantsEquity.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(0, 35)});
            this.grdParticipantsEquity.DataSource = null;
            this.grdParticipantsEquity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdParticipantsEquity.Location = new System.Drawing.Point(0, 0);
            this.grdParticipantsEquity.Name = "grdParticipantsEquity";
            this.grdParticipantsEquity.Properties.DisplayHorzLines = false;
            this.grdParticipantsEquity.Properties.DisplayVertLines = false;
            this.grdParticipantsEquity.Properties.RowHeaders = false;
            this.grdParticipantsEquity.ReadOnly = true;
            this.grdParticipantsEquity.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] {
            new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21)});
            this.grdParticipantsEquity.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.SerializeDisplayText;
            this.grdParticipantsEquity.Size = new System.Drawing.Size(735, 348);
            this.grdParticipantsEquity.SmartSizeBox = false;
            this.grdParticipantsEquity.TabIndex = 2;
            this.grdParticipantsEquity.Text = " ";
            this.grdParticipantsEquity.VirtualGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.Dotted;
            // 
            // ParticipantsEquity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(220)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(735, 348);
            this.Controls.Add(this.statusBarParticipantEquity);
            this.Controls.Add(this.grdParticipantsEquity);
            this.MaximizeBox = false;
            this.Name = "ParticipantsEquity";
            this.Text = "Participants - [All]";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ParticipantsEquity_FormClosing);
            this.Load += new System.EventHandler(this.ParticipantsEquity_Load);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarParticipantEquity)).EndInit();
            this.statusBarParticipantEquity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelParticipant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarAdvPanelRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdParticipantsEquity)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// Assigned only in the Load handler and used by every other member, so it is null until
        /// the form has loaded.
        /// </summary>
        private EltaDor.Framework.Views.VirtualGridDataView _participantsEquityView;

		public ParticipantsEquity()
		{
			InitializeComponent();
		}
        /// <summary>
        /// loads the initial values of the new window
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void ParticipantsEquity_Load(object sender, EventArgs e)
        {
            // Built here rather than in the constructor, so it exists only once the form first
            // loads; it receives both the grid and the context menu.
            _participantsEquityView = new EltaDor.Framework.Views.VirtualGridDataView(this.grdParticipantsEquity, this.ctxtMenuParticipantEquity, "RS", "EquityParticipants", "Participants", "");
            _participantsEquityView.CanMoveColumn = true;
            _participantsEquityView.ShowGrid = false;
            _participantsEquityView.CanSort = true;
            this.ContextMenuStrip = ctxtMenuParticipantEquity;
            _participantsEquityView.Name = "EquityParticipants";
            // The grid takes its rows from the view from this point on.
            this.grdParticipantsEquity.DataSource = _participantsEquityView;
            this.statusBarAdvPanelRows.Text = _participantsEquityView.RowCount.ToString();
            // The designer adds no items to the menu, so these name lookups depend on the items
            // being present once the view above has been built.
            this.ctxtMenuParticipantEquity.Items["mnuStatusBar"].Click += new EventHandler(ParticipantsStatusBar_Click);
            this.ctxtMenuParticipantEquity.Items["mnuFilter"].Click += new EventHandler(ParticipantsEquity_Click);
            this.ctxtMenuParticipantEquity.Opening += new System.ComponentModel.CancelEventHandler(ctxtMenuParticipantEquity_Opening);
            // Applies stored customization for the view's name; Customize later makes the same
            // call with false.
            formCustomize(_participantsEquityView.Name, true);
            _participantsEquityView.RefreshGrid();
            // The menu checks are set from the actual status bar visibility and border style after
            // customization, so the menu and the form start in agreement.
            if (statusBarParticipantEquity.Visible == true)
            {
                ((ToolStripMenuItem)ctxtMenuParticipantEquity.Items["mnuStatusBar"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuParticipantEquity.Items["mnuStatusBar"]).Checked = false;
            }
            // A form with no border has no title bar, so the item is unchecked only for
            // FormBorderStyle.None.
            if (this.FormBorderStyle == FormBorderStyle.None)
            {
                ((ToolStripMenuItem)ctxtMenuParticipantEquity.Items["mnuTitleBar"]).Checked = false;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuParticipantEquity.Items["mnuTitleBar"]).Checked = true;
            }
            ApplyTheam(this.Name, Application.OpenForms);
        }

        /// <summary>
        /// changes the context menu state according to the view
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void ctxtMenuParticipantEquity_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Recomputed each time the menu opens, so the check follows ShowGrid even if it
            // changed while the menu was closed.
            if (_participantsEquityView.ShowGrid)
            {
                ((ToolStripMenuItem)ctxtMenuParticipantEquity.Items["mnuGrid"]).Checked = true;
            }
            else
            {
                ((ToolStripMenuItem)ctxtMenuParticipantEquity.Items["mnuGrid"]).Checked = false;
            }
        }

        /// <summary>
        /// Shows or hides the statusbar
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void ParticipantsStatusBar_Click(object sender, EventArgs e)
        {
            // Toggles visibility and keeps the menu check equal to the new state.
            if (statusBarParticipantEquity.Visible == true)
            {
                statusBarParticipantEquity.Visible = false;
                ((ToolStripMenuItem)ctxtMenuParticipantEquity.Items["mnuStatusBar"]).Checked = false;
            }
            else
            {
                statusBarParticipantEquity.Visible = true;
                ((ToolStripMenuItem)ctxtMenuParticipantEquity.Items["mnuStatusBar"]).Checked = true;
            }
        }

        /// <summary>
        /// filters grid on the basis of data selected in filter dialog 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void ParticipantsEquity_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so its QueryString and txtCode are read only after the user
            // closes it.
            ParticipantFilter fillterDialog = new ParticipantFilter();
            fillterDialog.Text = "Participant  Filter";
            fillterDialog.ShowDialog();
            if (fillterDialog.DialogResult == DialogResult.OK)
            {
                string q = fillterDialog.QueryString;
                // A null or empty query leaves the current filter unchanged.
                if (q != null && !q.Equals(string.Empty))
                {
                    _participantsEquityView.ChangeFilter(q);
                }
                else
                {
                    fillterDialog.Close();
                }
            }
            if (fillterDialog.DialogResult == DialogResult.Cancel)
            {
                fillterDialog.Close();
            }
            // Runs whatever the dialog result was, so even after Cancel the participant panel is
            // rewritten with the code left in the dialog's text box.
            this.statusBarAdvPanelRows.Text = _participantsEquityView.RowCount.ToString();
            this.statusBarAdvPanelParticipant.Text = " All Clients of  Participant " + fillterDialog.txtCode.Text;
        }

        /// <summary>
        /// Destrotys the class objects
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param> 
        private void ParticipantsEquity_FormClosing(object sender, FormClosingEventArgs e)
        {
            //Destroy the object before exiting the form
            _participantsEquityView.CloseView();
        }

        /// <summary>
        /// Implimentation of Customize interface
        /// </summary>
        public void Customize(CustomizeDO customizeDO)
        {
            // Reapplies customization for the view, then redraws the grid with it.
            this.formCustomize(_participantsEquityView.Name, false);
            _participantsEquityView.RefreshGrid();
        }

        /// <summary>
        /// Implimentation of Theme Interface
        /// </summary>
        public void GetColors()
        {
        }

        /// <summary>
        /// Implimentation of Theme Interface
        /// </summary>
        public void GetFonts()
        {
        }

        /// <summary>
        /// Implimentation of IWorkspace interacefe. Saves the current layout setting of the form
        /// </summary>
        public Hashtable SaveWorkspaceDetails()
        {
            // These keys must match the ones LoadWorkspaceDetails reads, or saved values are
            // skipped on restore.
            Hashtable tblWindow = new Hashtable();
            tblWindow.Add("GridBackColor", _participantsEquityView.BackGroundColor);
            tblWindow.Add("GridForeColor", _participantsEquityView.ForeGroundColor);
            tblWindow.Add("SelectedColumn", _participantsEquityView.SelectedColumns);
            return tblWindow;
        }

        /// <summary>
        /// Implimentation of IWorkspace interacefe. Loads layout setting of the form
        /// </summary>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Show comes before the view is touched because the first Show raises Load, which
            // creates the view; restoring values before that would dereference a null field.
            this.MdiParent = mainFormInstance;
            this.Show();
            if (wspTable.ContainsKey("GridBackColor"))
            {
                // Each key is optional, but a stored value of the wrong type makes its cast throw
                // InvalidCastException.
                _participantsEquityView.BackGroundColor = (Color)wspTable["GridBackColor"];
            }
            if (wspTable.ContainsKey("GridForeColor"))
            {
                _participantsEquityView.ForeGroundColor = (Color)wspTable["GridForeColor"];
            }
            if (wspTable.ContainsKey("SelectedColumn"))
            {
                _participantsEquityView.SelectedColumns = (ArrayList)wspTable["SelectedColumn"];
            }
        }
        #region IPrintable

        /// <summary>
        /// Opens a Window form for taking print outputs
        /// </summary>
        public void Print()
        {
            // Sends the view's data, headings, dimensions and names to PrintReport; PrintPreview
            // passes the same arguments.
            PrintReport.Print(_participantsEquityView.GetData(false), _participantsEquityView.ColumnHeadings, _participantsEquityView.ColCount, _participantsEquityView.RowCount, _participantsEquityView.Name, _participantsEquityView.ProfileName, _participantsEquityView.PortFolioName);
        }

        /// <summary>
        /// Explicit call for print preview function
        /// </summary>
        public void PrintPreview()
        {
            PrintReport.PrintPreview(_participantsEquityView.GetData(false), _participantsEquityView.ColumnHeadings, _participantsEquityView.ColCount, _participantsEquityView.RowCount, _participantsEquityView.Name, _participantsEquityView.ProfileName, _participantsEquityView.PortFolioName);
        }
        #endregion

    }

}
