/*
 * Shows one index's figures in a small window placed beside a parent window. The constructor only
 * stores the quote packet and placement numbers, and all work happens in Load. Load places the
 * form, applies the theme and binds six labels to feed field ids through a MarketPictureView. It
 * then fills the 52-week and capitalisation labels once from the packet and registers the packet's
 * exchange and scrip with the view. Closing clears the view's data, and every handler logs its
 * errors with the shared prefix plus its own suffix.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Views;
using EltaDor.DataFeed;
using EltaDor.Framework.Services;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Borderless pop-up for one index's figures, placed beside its parent; any mouse click on it
    /// or Escape closes it.
    /// </summary>
    public class IndexDetailsForm : EltaDor.UI.Forms.Base.BaseForm
    {
        private System.ComponentModel.IContainer components = null;
        private Label lblIndexName;
        private Panel panel1;
        private Label lblCapitalisationVal;
        private Label lblCapitalization;
        private Label lblLowVal;
        private Label lblLow;
        private Label lbl52WkLowVal;
        private Label lbl52WkLow;
        private Label lblHighVal;
        private Label lblHigh;
        private Label lbl52WkHighVal;
        private Label lbl52WkHigh;
        private Label lblOpenVal;
        private Label lblOpen;
        private Label lblPrevCloseVAl;
        private Label lblPrevClose;
        private Label lblPercentageChangeValue;
        private Label lblPercentageChange;

        /// <summary>
        /// Stays null until AddControlsToView runs in Load; FormClosing reads it.
        /// </summary>
        EltaDor.Framework.Views.MarketPictureView _indexDetailsView;
        private QuotePacket _quotePacket;
        /// <summary>
        /// These three placement values are captured at construction and read only by SetPosition
        /// during Load.
        /// </summary>
        private int _parentWidth;
        private int _parentLeft;
        private int _top;

        /// <summary>
        /// Prefix for error codes; each handler appends its own suffix.
        /// </summary>
        string strMessageString = "Forms.View.IndexDetailsForm.";

        //Clean up any resources being used.

        protected override void Dispose(bool disposing)
        {
            // The designer container is released only on an explicit dispose, not from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Value labels start empty with zero width, and AutoSize grows them once the view or
        /// GetLookUpValues sets their text; caption labels carry fixed text.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblIndexName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblCapitalisationVal = new System.Windows.Forms.Label();
            this.lblCapitalization = new System.Windows.Forms.Label();
            this.lblLowVal = new System.Windows.Forms.Label();
            this.lblLow = new System.Windows.Forms.Label();
            this.lbl52WkLowVal = new System.Windows.Forms.Label();
            this.lbl52WkLow = new System.Windows.Forms.Label();
            this.lblHighVal = new System.Windows.Forms.Label();
            this.lblHigh = new System.Windows.Forms.Label();
            this.lbl52WkHighVal = new System.Windows.Forms.Label();
            this.lbl52WkHigh = new System.Windows.Forms.Label();
            this.lblOpenVal = new System.Windows.Forms.Label();
            this.lblOpen = new System.Windows.Forms.Label();
            this.lblPrevCloseVAl = new System.Windows.Forms.Label();
            this.lblPrevClose = new System.Windows.Forms.Label();
            this.lblPercentageChangeValue = new System.Windows.Forms.Label();
            this.lblPercentageChange = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();

            // lblIndexName
            this.lblIndexName.AutoSize = true;
            this.lblIndexName.Location = new System.Drawing.Point(5, 5);
            this.lblIndexName.Name = "lblIndexName";
            this.lblIndexName.Size = new System.Drawing.Size(0, 13);
            this.lblIndexName.TabIndex = 1;
            this.lblIndexName.MouseClick += CloseForm;

            // panel1
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblCapitalisationVal);
            this.panel1.Controls.Add(this.lblCapitalization);
            this.panel1.Controls.Add(this.lblLowVal);
            this.panel1.Controls.Add(this.lblLow);
            this.panel1.Controls.Add(this.lbl52WkLowVal);
            this.panel1.Controls.Add(this.lbl52WkLow);
            this.panel1.Controls.Add(this.lblHighVal);
            this.panel1.Controls.Add(this.lblHigh);
            this.panel1.Controls.Add(this.lbl52WkHighVal);
            this.panel1.Controls.Add(this.lbl52WkHigh);
            this.panel1.Controls.Add(this.lblOpenVal);
            this.panel1.Controls.Add(this.lblOpen);
            this.panel1.Controls.Add(this.lblPrevCloseVAl);
            this.panel1.Controls.Add(this.lblPrevClose);
            this.panel1.Controls.Add(this.lblPercentageChangeValue);
            this.panel1.Controls.Add(this.lblPercentageChange);
            this.panel1.Location = new System.Drawing.Point(-9, 21);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(480, 116);
            this.panel1.TabIndex = 18;
            this.panel1.MouseClick += CloseForm;

            // lblCapitalisationVal
            this.lblCapitalisationVal.AutoSize = true;
            this.lblCapitalisationVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblCapitalisationVal.Location = new System.Drawing.Point(301, 71);
            this.lblCapitalisationVal.Name = "lblCapitalisationVal";
            this.lblCapitalisationVal.Size = new System.Drawing.Size(0, 17);
            this.lblCapitalisationVal.TabIndex = 33;
            this.lblCapitalisationVal.MouseClick += CloseForm;

            // lblCapitalization
            this.lblCapitalization.AutoSize = true;
            this.lblCapitalization.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblCapitalization.Location = new System.Drawing.Point(148, 71);
            this.lblCapitalization.Name = "lblCapitalization";
            this.lblCapitalization.Size = new System.Drawing.Size(155, 17);
            this.lblCapitalization.TabIndex = 32;
            this.lblCapitalization.Text = "Capitalization(in Lacs) :";
            this.lblCapitalization.MouseClick += CloseForm;

            // lblLowVal
            this.lblLowVal.AutoSize = true;
            this.lblLowVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblLowVal.Location = new System.Drawing.Point(84, 72);
            this.lblLowVal.Name = "lblLowVal";
            this.lblLowVal.Size = new System.Drawing.Size(0, 17);
            this.lblLowVal.TabIndex = 31;
            this.lblLowVal.MouseClick += CloseForm;

            // lblLow
            this.lblLow.AutoSize = true;
            this.lblLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblLow.Location = new System.Drawing.Point(7, 70);
            this.lblLow.Name = "lblLow";
            this.lblLow.Size = new System.Drawing.Size(77, 17);
            this.lblLow.TabIndex = 30;
            this.lblLow.Text = "Low          :";
            this.lblLow.MouseClick += CloseForm;

            // lbl52WkLowVal
            this.lbl52WkLowVal.AutoSize = true;
            this.lbl52WkLowVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lbl52WkLowVal.Location = new System.Drawing.Point(307, 55);
            this.lbl52WkLowVal.Name = "lbl52WkLowVal";
            this.lbl52WkLowVal.Size = new System.Drawing.Size(0, 17);
            this.lbl52WkLowVal.TabIndex = 29;
            this.lbl52WkLowVal.MouseClick += CloseForm;

            // lbl52WkLow
            this.lbl52WkLow.AutoSize = true;
            this.lbl52WkLow.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lbl52WkLow.Location = new System.Drawing.Point(148, 53);
            this.lbl52WkLow.Name = "lbl52WkLow";
            this.lbl52WkLow.Size = new System.Drawing.Size(157, 17);
            this.lbl52WkLow.TabIndex = 28;
            this.lbl52WkLow.Text = "52 Wk. Low                  :";
            this.lbl52WkLow.MouseClick += CloseForm;

            // lblHighVal
            this.lblHighVal.AutoSize = true;
            this.lblHighVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblHighVal.Location = new System.Drawing.Point(85, 57);
            this.lblHighVal.Name = "lblHighVal";
            this.lblHighVal.Size = new System.Drawing.Size(0, 17);
            this.lblHighVal.TabIndex = 27;
            this.lblHighVal.MouseClick += CloseForm;

            // lblHigh
            this.lblHigh.AutoSize = true;
            this.lblHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblHigh.Location = new System.Drawing.Point(7, 53);
            this.lblHigh.Name = "lblHigh";
            this.lblHigh.Size = new System.Drawing.Size(77, 17);
            this.lblHigh.TabIndex = 26;
            this.lblHigh.Text = "High         :";
            this.lblHigh.MouseClick += CloseForm;

            // lbl52WkHighVal
            this.lbl52WkHighVal.AutoSize = true;
            this.lbl52WkHighVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lbl52WkHighVal.Location = new System.Drawing.Point(307, 39);
            this.lbl52WkHighVal.Name = "lbl52WkHighVal";
            this.lbl52WkHighVal.Size = new System.Drawing.Size(0, 17);
            this.lbl52WkHighVal.TabIndex = 25;
            this.lbl52WkHighVal.MouseClick += CloseForm;

            // lbl52WkHigh
            this.lbl52WkHigh.AutoSize = true;
            this.lbl52WkHigh.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lbl52WkHigh.Location = new System.Drawing.Point(148, 36);
            this.lbl52WkHigh.Name = "lbl52WkHigh";
            this.lbl52WkHigh.Size = new System.Drawing.Size(157, 17);
            this.lbl52WkHigh.TabIndex = 24;
            this.lbl52WkHigh.Text = "52 Wk. High                 :";
            this.lbl52WkHigh.MouseClick += CloseForm;

            // lblOpenVal
            this.lblOpenVal.AutoSize = true;
            this.lblOpenVal.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblOpenVal.Location = new System.Drawing.Point(86, 39);
            this.lblOpenVal.Name = "lblOpenVal";
            this.lblOpenVal.Size = new System.Drawing.Size(0, 17);
            this.lblOpenVal.TabIndex = 23;
            this.lblOpenVal.MouseClick += CloseForm;

            // lblOpen
            this.lblOpen.AutoSize = true;
            this.lblOpen.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblOpen.Location = new System.Drawing.Point(7, 36);
            this.lblOpen.Name = "lblOpen";
            this.lblOpen.Size = new System.Drawing.Size(79, 17);
            this.lblOpen.TabIndex = 22;
            this.lblOpen.Text = "Open        :";
            this.lblOpen.MouseClick += CloseForm;

            // lblPrevCloseVAl
            this.lblPrevCloseVAl.AutoSize = true;
            this.lblPrevCloseVAl.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPrevCloseVAl.Location = new System.Drawing.Point(307, 19);
            this.lblPrevCloseVAl.Name = "lblPrevCloseVAl";
            this.lblPrevCloseVAl.Size = new System.Drawing.Size(0, 17);
            this.lblPrevCloseVAl.TabIndex = 21;
            this.lblPrevCloseVAl.MouseClick += CloseForm;

            // lblPrevClose
            this.lblPrevClose.AutoSize = true;
            this.lblPrevClose.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPrevClose.Location = new System.Drawing.Point(150, 19);
            this.lblPrevClose.Name = "lblPrevClose";
            this.lblPrevClose.Size = new System.Drawing.Size(123, 17);
            this.lblPrevClose.TabIndex = 20;
            this.lblPrevClose.Text = "Close                   :";
            this.lblPrevClose.MouseClick += CloseForm;

            // lblPercentageChangeValue
            this.lblPercentageChangeValue.AutoSize = true;
            this.lblPercentageChangeValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPercentageChangeValue.Location = new System.Drawing.Point(88, 19);
            this.lblPercentageChangeValue.Name = "lblPercentageChangeValue";
            this.lblPercentageChangeValue.Size = new System.Drawing.Size(0, 17);
            this.lblPercentageChangeValue.TabIndex = 19;
            this.lblPercentageChangeValue.MouseClick += CloseForm;

            // lblPercentageChange
            this.lblPercentageChange.AutoSize = true;
            this.lblPercentageChange.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F);
            this.lblPercentageChange.Location = new System.Drawing.Point(7, 19);
            this.lblPercentageChange.Name = "lblPercentageChange";
            this.lblPercentageChange.Size = new System.Drawing.Size(81, 17);
            this.lblPercentageChange.TabIndex = 18;
            this.lblPercentageChange.Text = "% Change :";
            this.lblPercentageChange.MouseClick += CloseForm;

            // IndexDetailsForm
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.ClientSize = new System.Drawing.Size(463, 128);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblIndexName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "IndexDetailsForm";
            this.Text = "Index Details Form";
            this.FormClosing += IndexDetailsForm_FormClosing;
            this.Load += IndexDetailsForm_Load;
            this.KeyDown += IndexDetailsForm_KeyDown;
            this.MouseClick += CloseForm;
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public IndexDetailsForm(QuotePacket packet, int parentWidth, int parentLeft, int top)
        {
            // Controls are built first so the form's Width from InitializeComponent is known when
            // SetPosition reads it during Load.
            InitializeComponent();
            this._parentWidth = parentWidth;
            this._parentLeft = parentLeft;
            this._top = top;
            // A null packet leaves _quotePacket unset, and AddScrip will then throw inside Load,
            // which is caught and logged.
            if (packet != null)
            {
                this._quotePacket = packet;
            }
        }

        private void IndexDetailsForm_Load(object sender, EventArgs e)
        {
            // Any failure in these steps is logged and the form still shows, with whatever labels
            // were filled before the failure.
            try
            {
                SetPosition();
                ApplyTheam(this.Name, System.Windows.Forms.Application.OpenForms);
                // A failure in SetPosition or ApplyTheam skips binding and scrip registration,
                // leaving every value label blank.
                AddControlsToView();
                AddScrip();
            }
            catch (Exception ex)
            {
                // Suffix 1 marks Load in the logged code; FormClosing uses 2 and KeyDown uses 4.
                ErrorLogger.HandleError("IndexDetailsForm_Load", ex, strMessageString + "1");
            }
        }

        private void IndexDetailsForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // The view is only created in Load, so if Load failed before AddControlsToView
                // this throws here and the exception is only logged.
                _indexDetailsView.ClearData();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("IndexDetailsForm_FormClosing", ex, strMessageString + "2");
            }
        }
        private void IndexDetailsForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Other keys are ignored; Close raises FormClosing, so the view is cleared just as
                // on a mouse click.
                if (e.KeyCode == Keys.Escape)
                    this.Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("IndexDetailsForm_KeyDown", ex, strMessageString + "4");
            }

        }
        /// <summary>
        /// Shared MouseClick handler for the form, the panel and every label, so a click anywhere
        /// ends in FormClosing.
        /// </summary>
        private void CloseForm(Object sender, MouseEventArgs e)
        {
            this.Close();
        }
        private void SetPosition()
        {
            // Top is used exactly as passed, with no check against the screen bounds.
            this.Top = _top;
            // Opens on the left of the parent when there is more room than the form's width,
            // otherwise just past its right edge. With parent left 500, width 300 and this form
            // 463 wide, Left becomes 37.
            if (_parentLeft > this.Width)
                this.Left = _parentLeft - this.Width;
            else
                this.Left = _parentLeft + _parentWidth;
        }
        private void AddControlsToView()
        {
            // The form itself is passed to the view along with the view name.
            _indexDetailsView = new MarketPictureView("Index details", this);
            if (_indexDetailsView != null)
            {

                // The numbers are the feed field ids the view writes into each label; only these
                // labels change live.
                _indexDetailsView.AddControl(65, this.lblPrevCloseVAl);
                _indexDetailsView.AddControl(67, this.lblIndexName);
                _indexDetailsView.AddControl(29, this.lblOpenVal);
                _indexDetailsView.AddControl(27, this.lblHighVal);
                _indexDetailsView.AddControl(28, this.lblLowVal);
                _indexDetailsView.AddControl(64, this.lblPercentageChangeValue);

            }
        }

        /// <summary>
        /// To get capitalization value
        /// </summary>
        private void GetLookUpValues()
        {
            // Exchange and ScripCode are read here and again in AddScrip, each straight from the
            // packet.
            string strExchange = _quotePacket.getFieldValue("Exchange");
            string strScrip = _quotePacket.getFieldValue("ScripCode");
            EltaDor.Framework.Trading.ExternalFields strLookupValues = LookUpService.GetLookUpValue(strExchange, _quotePacket.Umc, strScrip, null, true);

            // Packet strings are shown as they are; a null field leaves the label with empty text.
            lbl52WkHighVal.Text = _quotePacket.getFieldValue("52WeeksHigh");
            lbl52WkLowVal.Text = _quotePacket.getFieldValue("52WeeksLow");
            if (_quotePacket.getFieldValue("MarketCapitalization") != null)
            {
                // A blank or whitespace-only capitalisation shows as "0.00" rather than an empty
                // label, and a present value is shown trimmed.
                lblCapitalisationVal.Text = _quotePacket.getFieldValue("MarketCapitalization").Trim().Equals(String.Empty) ? "0.00" : _quotePacket.getFieldValue("MarketCapitalization").Trim();
            }
            else
            {
                // A missing capitalisation field also shows "0.00", so this label is never left
                // blank.
                lblCapitalisationVal.Text = "0.00";
            }
        }

        private void AddScrip()
        {
            // Must follow AddControlsToView, since the view has to exist before the scrip is added
            // to it; the 52-week and capitalisation labels are filled once here and are not bound
            // to live updates.
            GetLookUpValues();
            string strExchange = _quotePacket.getFieldValue("Exchange");
            string strScripcode = _quotePacket.getFieldValue("ScripCode");
            // The three trailing arguments are passed as empty strings; only exchange and scrip
            // code identify the instrument.
            _indexDetailsView.AddScrip(strExchange, strScripcode, "", "", "");
        }
    }
}
