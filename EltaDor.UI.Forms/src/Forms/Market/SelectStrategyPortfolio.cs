/*
 * A small fixed-size dialog that lists strategy portfolios read through PortfolioDAL and returns
 * the chosen pair to its caller through two properties. The constructor builds the controls, then
 * wires the Apply, Cancel and Load handlers. On Load the list is filled and the theme is applied.
 * Apply stays disabled until at least one row is bound. A click on Apply copies the selected row's
 * display text into PortfolioName and its bound value into StrategyName, then closes the dialog.
 * Cancel closes without touching either property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.DAL;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    public class SelectStrategyPortfolio : BaseForm
    {
        #region Private Members
        private IContainer components;
        private ListBox lstStrategy;
        private Label lblNote;
        private Button btnApply;
        private Button btnCancel;
        /// <summary>
        /// Stays empty unless Apply copies a selection or the caller sets StrategyName before
        /// showing the dialog.
        /// </summary>
        private string _strategyName = string.Empty;
        private string _portfolioName = string.Empty;
        //// string strMessageString used to Track the code
        private readonly string strMessageString = "Forms.Market.SelectStrategyPortfolio.";
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public SelectStrategyPortfolio()
        {
            InitializeComponent();
            // The handlers are attached here, not in InitializeComponent, so this call must come
            // after the controls exist. Calling it a second time would attach every handler twice.
            this.RegisterControlEvents();
        }
        #endregion

        #region Public member

        /// <summary>
        ///to check or set strategy name of portfolio
        /// </summary>
        public string StrategyName
        {
            get
            {
                return _strategyName;
            }

            set
            {
                _strategyName = value;
            }
        }

        /// <summary>
        ///to check or set Portfolio Name
        /// </summary>
        public string PortfolioName
        {
            get
            {
                return _portfolioName;
            }

            set
            {
                _portfolioName = value;
            }
        }
        #endregion

        #region Form Events
        /// <summary>
        ///event raised on form load
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event Arguments</param>
        private void SelectStrategyPortfolio_Load(object sender, EventArgs e)
        {
            // Filling the list is the only step that enables Apply. If the query throws or returns
            // no rows, only Cancel can close the dialog.
            this.LoadStrategyList();
            ApplyTheam(this.Name, Application.OpenForms);
        }

        #region Control Events

        /// <summary>
        ///event raised on click of apply
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event Arguments</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // With no single selected item, nothing is copied and the dialog still closes. The
                // properties then keep their earlier values.
                if (this.lstStrategy.Items.Count > 0 && this.lstStrategy.SelectedItems.Count == 1 && this.lstStrategy.SelectedItem != null)
                {
                    // On a data-bound ListBox, Text is the DisplayMember column of the selected
                    // row, and SelectedValue is the ValueMember column. For a row with
                    // StrategyName "S1" and PortfolioName "P1", PortfolioName becomes "P1" and
                    // StrategyName becomes "S1".
                    this.PortfolioName = this.lstStrategy.Text;
                    this.StrategyName = this.lstStrategy.SelectedValue.ToString();
                }

                // btnApply carries DialogResult.OK, so a modal caller sees OK here whether or not
                // a value was copied.
                Close();
            }
            catch (Exception ex)
            {
                // The log tag is strMessageString plus a per-method suffix. When an exception
                // occurs, Close is skipped and the dialog stays open.
                ErrorLogger.HandleError("btnApply_Click", ex, this.strMessageString + "1");
            }
        }

        /// <summary>
        ///event raised on click of cancel
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event Arguments</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
        #endregion

        #region Private Methods
        /// <summary>
        /// To Get the Strategy List
        /// </summary>
        private void LoadStrategyList()
        {
            try
            {
                using (PortfolioDAL objPftDAL = new PortfolioDAL())
                {
                    DataTable dtPft = objPftDAL.GetStrategyPortFolio();
                    // Clearing the binding first means a reload that returns no rows leaves the
                    // list empty instead of showing stale rows.
                    lstStrategy.DataSource = null;
                    if (dtPft != null && dtPft.Rows.Count > 0)
                    {
                        // The table must contain columns with exactly these names. Setting both
                        // members before DataSource binds the list in one pass.
                        this.lstStrategy.ValueMember = "StrategyName";
                        this.lstStrategy.DisplayMember = "PortfolioName";
                        this.lstStrategy.DataSource = dtPft;
                        this.btnApply.Enabled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("LoadStrategyList", ex, this.strMessageString + "2");
            }
        }

        /// <summary>
        /// To register the event 
        /// </summary>
        private void RegisterControlEvents()
        {
            //// Raise the event on click of Apply btn
            this.btnApply.Click += new EventHandler(this.btnApply_Click);

            //// To Raise the event on click of Cancel btn
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);

            //// Raise the event on form load
            this.Load += new EventHandler(this.SelectStrategyPortfolio_Load);
        }
        #endregion

        #region Dispose
        //// Dispose all resource
        protected override void Dispose(bool disposing)
        {
            //// True for releasing managed resources
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// The list sits on the left, Apply and Cancel on the right, and the note below.
        /// AcceptButton and CancelButton map Enter and Esc to the two buttons. With no control box,
        /// those buttons are the way to close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lstStrategy = new ListBox();
            this.lblNote = new Label();
            this.btnApply = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // lstStrategy
            // 
            this.lstStrategy.FormattingEnabled = true;
            this.lstStrategy.Location = new Point(3, 7);
            this.lstStrategy.Name = "lstStrategy";
            this.lstStrategy.ScrollAlwaysVisible = true;
            this.lstStrategy.Size = new Size(103, 108);
            this.lstStrategy.TabIndex = 18;
            // 
            // lblNote
            // 
            this.lblNote.Location = new Point(14, 118);
            this.lblNote.Name = "lblNote";
            this.lblNote.Size = new Size(173, 33);
            this.lblNote.TabIndex = 17;
            this.lblNote.Text = "Select A Strategy Portfolio For Arbitrage Watch.";
            this.lblNote.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // btnApply
            // 
            this.btnApply.DialogResult = DialogResult.OK;
            this.btnApply.Enabled = false;
            this.btnApply.Location = new Point(112, 7);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new Size(75, 23);
            this.btnApply.TabIndex = 14;
            this.btnApply.Text = "Apply";
            this.btnApply.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(112, 47);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 16;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // SelectStrategyPortfolio
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.AppWorkspace;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(191, 163);
            this.ControlBox = false;
            this.Controls.Add(this.lstStrategy);
            this.Controls.Add(this.lblNote);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectStrategyPortfolio";
            this.Text = "Select Strategy Portfolio";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
