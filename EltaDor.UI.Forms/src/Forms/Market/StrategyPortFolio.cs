/*
 * Lets the user save a list of quote packets under a portfolio name linked to a strategy. The
 * constructor fills the combo box with the names of strategy portfolios saved before, so one can
 * be picked and replaced. OK (or Enter, through AcceptButton) checks the name and deletes any
 * portfolio already saved under it. It then saves a new master record, one detail row per quote
 * packet, and finally the link to the strategy. The dialog returns OK only after every save call
 * returns; Cancel closes it with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Views;
using EltaDor.Utility;
using Syncfusion.Windows.Forms.Grid;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using System.Collections.Concurrent;
using System.Linq.Expressions;
using Syncfusion.Windows.Forms;
using EltaDor.Framework;
using static EltaDor.Framework.EltaDorApplication;
using System.Collections;
using System.Data;
using EltaDor.DAL;
using EltaDor.DataFeed;

namespace EltaDor.UI.Forms.Market
{
    public class StrategyPortFolio : BaseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.ComboBox cboPortfolioName;
        private System.Windows.Forms.Label lblPortfolioName;

        public StrategyPortFolio()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Scrips of the spread arbitrage watch the portfolio is saved from.
        /// </summary>
        private readonly ArrayList _scrips;
        /// <summary>
        /// Strategy that btnOK_Click links the saved portfolio to.
        /// </summary>
        private readonly string _strategyName;

        /// <summary>
        /// Saves the scrips of a spread arbitrage watch as a strategy portfolio of the strategy;
        /// the names of the strategy portfolios saved before are offered for replacing.
        /// </summary>
        public StrategyPortFolio(ArrayList scrips, string strategyName) : this()
        {
            _scrips = scrips;
            _strategyName = strategyName;
            using (PortfolioDAL portfolioDAL = new PortfolioDAL())
            {
                // Each row's portfolioname value is trimmed, so it matches the trimmed text that
                // btnOK_Click checks.
                foreach (DataRow row in portfolioDAL.GetStrategyPortFolio().Rows)
                    cboPortfolioName.Items.Add(row["portfolioname"].ToString().Trim());
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            string portfolioName = cboPortfolioName.Text.Trim();
            // A blank or whitespace-only name keeps the dialog open after the message.
            if (portfolioName == string.Empty)
            {
                CommonUtility.ShowMessage("Enter the portfolio name.");
                return;
            }
            using (PortfolioDAL portfolioDAL = new PortfolioDAL())
            {
                bool exists = portfolioDAL.GetStrategyPortfolioName(portfolioName);
                // Replacing works by deleting the old portfolio by its ID and saving a fresh one,
                // so old detail rows are not merged with the new list.
                if (exists)
                    portfolioDAL.RemovePortFolio(portfolioDAL.GetPortFoiloID(portfolioName));
                // The returned ID keys every detail row saved below.
                int portfolioId = portfolioDAL.SavePortFolioMaster(portfolioName, "2", null);
                if (_scrips != null)
                {
                    foreach (object scrip in _scrips)
                    {
                        // Entries that are not a QuotePacket are skipped without notice; a null
                        // list saves a portfolio with no detail rows.
                        QuotePacket packet = scrip as QuotePacket;
                        if (packet != null)
                            portfolioDAL.SavePortFolioDetails(Convert.ToInt32(packet.Umc), portfolioId, packet.SourceName, packet.InstrumentType, packet.ShortName, packet.ShortName, "Added", string.Empty, "FALSE", "FALSE");
                    }
                }
                // The exists flag tells the strategy link whether this name was already saved.
                portfolioDAL.SaveStrategyPortfolio(portfolioName, _strategyName, exists);
            }
            // Reached only after every save call returns; an exception leaves the dialog open.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void StrategyPortFolio_Load(object sender, EventArgs e)
        {
            this.ApplyTheam(this.Name, Application.OpenForms);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.cboPortfolioName = new System.Windows.Forms.ComboBox();
            this.lblPortfolioName = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(116, 47);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(95, 21);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(15, 47);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(95, 21);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            this.btnOK.UseVisualStyleBackColor = true;
            // 
            // cboPortfolioName
            // 
            this.cboPortfolioName.FormattingEnabled = true;
            this.cboPortfolioName.Location = new System.Drawing.Point(100, 5);
            this.cboPortfolioName.MaxLength = 8;
            this.cboPortfolioName.Name = "cboPortfolioName";
            this.cboPortfolioName.Size = new System.Drawing.Size(141, 21);
            this.cboPortfolioName.TabIndex = 5;
            // 
            // lblPortfolioName
            // 
            this.lblPortfolioName.AutoSize = true;
            this.lblPortfolioName.Location = new System.Drawing.Point(12, 9);
            this.lblPortfolioName.Name = "lblPortfolioName";
            this.lblPortfolioName.Size = new System.Drawing.Size(82, 13);
            this.lblPortfolioName.TabIndex = 4;
            this.lblPortfolioName.Text = "Portfolio &Name :";
            // 
            // StrategyPortFolio
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(252, 76);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboPortfolioName);
            this.Controls.Add(this.lblPortfolioName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "StrategyPortFolio";
            this.Text = "StrategyPortFolio";
            this.Load += new System.EventHandler(this.StrategyPortFolio_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
