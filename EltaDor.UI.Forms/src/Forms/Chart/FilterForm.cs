/*
 * Dialog that resolves an exchange, symbol and optional series to one security through
 * LookUpService. The constructor fills the exchange list when the service answers. OK runs the
 * lookup and either shows a red message and stays open, or copies the lookup fields into
 * ScripDetails and closes with DialogResult.OK. Cancel closes through its DialogResult, leaving
 * ScripDetails null.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Services;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Picks the security of a chart: exchange, symbol and series, looked up in the scrip master.
    /// OK closes the dialog only when the security is found, with its ScripDetails.
    /// </summary>
    public class FilterForm : BaseForm
    {
        private Label lblExchange;
        private ComboBox cboExchange;
        private Label lblSymbol;
        private TextBox txtSymbol;
        private Label lblSeries;
        private TextBox txtSeries;
        private Label lblMessage;
        private Button btnOK;
        private Button btnCancel;

        public FilterForm()
        {
            InitializeComponent();
            try
            {
                // If this throws, the combo has no DataSource, but its Text stays editable, so
                // btnOK_Click still reads a typed exchange.
                cboExchange.DataSource = LookUpService.GetExchangeList();
            }
            catch (Exception)
            {
                // Without the dealer's exchanges the exchange is typed in.
            }
        }

        public ScripDetails ScripDetails { get; private set; }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Inputs arrive trimmed and, through CharacterCasing.Upper, upper-cased; a blank
            // series is sent as null, not as an empty string.
            ExternalFields lookValues = LookUpService.GetLookUpValue(cboExchange.Text.Trim(), null, txtSymbol.Text.Trim(), txtSeries.Text.Trim() == string.Empty ? null : txtSeries.Text.Trim(), true);
            if (lookValues == null)
            {
                lblMessage.Text = "Security not found";
                return;
            }
            ScripDetails scripDetails = new ScripDetails();
            scripDetails.Exchange = lookValues.GetFieldValue("Exchange").ToString();
            scripDetails.ScriptSymbol = lookValues.GetFieldValue("Symbol").ToString();
            scripDetails.Series = lookValues.GetFieldValue("Series").ToString();
            scripDetails.ShortName = lookValues.GetFieldValue("ShortName").ToString();
            scripDetails.ExpiryDate = lookValues.GetFieldValue("ExpiryDate").ToString();
            scripDetails.InstrumentType = lookValues.GetFieldValue("InstrumentGroup").ToString();
            scripDetails.LongName = lookValues.GetFieldValue("SCRIPNAME").ToString();
            scripDetails.Umc = lookValues.GetFieldValue("Token").ToString();
            scripDetails.ScripCode = lookValues.GetFieldValue("DFCSCRIPCODE").ToString();
            // Set before DialogResult and Close so the caller can read it once ShowDialog returns
            // OK.
            ScripDetails = scripDetails;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// AcceptButton makes Enter click OK, and CancelButton makes Escape close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblExchange = new System.Windows.Forms.Label();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblSymbol = new System.Windows.Forms.Label();
            this.txtSymbol = new System.Windows.Forms.TextBox();
            this.lblSeries = new System.Windows.Forms.Label();
            this.txtSeries = new System.Windows.Forms.TextBox();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblExchange
            // 
            this.lblExchange.AutoSize = true;
            this.lblExchange.Location = new System.Drawing.Point(12, 15);
            this.lblExchange.Name = "lblExchange";
            this.lblExchange.Text = "Exchange";
            // 
            // cboExchange
            // 
            this.cboExchange.Location = new System.Drawing.Point(80, 12);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(150, 21);
            this.cboExchange.TabIndex = 0;
            // 
            // lblSymbol
            // 
            this.lblSymbol.AutoSize = true;
            this.lblSymbol.Location = new System.Drawing.Point(12, 42);
            this.lblSymbol.Name = "lblSymbol";
            this.lblSymbol.Text = "Symbol";
            // 
            // txtSymbol
            // 
            this.txtSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbol.Location = new System.Drawing.Point(80, 39);
            this.txtSymbol.Name = "txtSymbol";
            this.txtSymbol.Size = new System.Drawing.Size(150, 20);
            this.txtSymbol.TabIndex = 1;
            // 
            // lblSeries
            // 
            this.lblSeries.AutoSize = true;
            this.lblSeries.Location = new System.Drawing.Point(12, 69);
            this.lblSeries.Name = "lblSeries";
            this.lblSeries.Text = "Series";
            // 
            // txtSeries
            // 
            this.txtSeries.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeries.Location = new System.Drawing.Point(80, 66);
            this.txtSeries.Name = "txtSeries";
            this.txtSeries.Size = new System.Drawing.Size(60, 20);
            this.txtSeries.TabIndex = 2;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Red;
            this.lblMessage.Location = new System.Drawing.Point(12, 93);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(218, 15);
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(74, 113);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(155, 113);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            // 
            // FilterForm
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 148);
            this.Controls.Add(this.lblExchange);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.lblSymbol);
            this.Controls.Add(this.txtSymbol);
            this.Controls.Add(this.lblSeries);
            this.Controls.Add(this.txtSeries);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "New Security";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
