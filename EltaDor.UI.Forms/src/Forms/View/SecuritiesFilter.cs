/*
 * Collects filter criteria (exchange, scrip code, symbol, series and a GSM flag) for a
 * SecurityListForm and fetches the matching securities into it. Each check box enables its text
 * box, and unchecking clears that text, because Apply and the fetch read the text boxes rather
 * than the check boxes. Apply validates the fields, writes a summary into the owning form's status
 * bar and calls SecurityInformationData, which runs invokeLookupService on another thread. Results
 * come back through invokeReturnCall, which moves to the UI thread and hands them to the owning
 * form's ShowScript. While the owning form is loading from a workspace, Apply and Cancel only call
 * its LoadWork.
 */
using System;
using System.ServiceModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Tools;

using EltaDor.UI.Forms.Base;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.Forms.View;
namespace EltaDor.UI.Forms.View
{
    public partial class SecuritiesFilter : BaseForm
    {
        /// <summary>
        /// Prefix of the key passed to ErrorLogger.HandleError; both error paths append "1" to it.
        /// </summary>
        private string strMessageString = "Forms.Forms.FView.SecuritiesFilter.";
        /// <summary>
        /// Keeps the owning list form, which receives the status text, the menu state and the
        /// fetched records. Every handler reads it, so the argument is expected to be a live form.
        /// </summary>
        public SecuritiesFilter(SecurityListForm securityListForm)
        {
            this.InitializeComponent();

            this._securityForm = securityListForm;
            // Index 2 is "(ALL)", the third item in the designer's list, so the dialog opens
            // unfiltered by exchange and SelectedItem is set before Apply reads it.
            this.cboExchange.SelectedIndex = 2;
        }

        #region Private Member Variables

        SecurityListForm _securityForm;

        #endregion Private Member Variables

        #region Control Events

        #region chkBoxScrip_CheckedChanged

        /// <summary>
        /// Form UI Code
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkBoxScrip_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking disables the box and also empties it. A value left in the box would still
            // be sent to the lookup and shown in the status bar, because those read the text
            // directly.
            if (this.chkScrip.Checked)
            {
                this.txtScripCode.Enabled = true;
                this.txtScripCode.BackColor = Color.White;
            }
            else
            {
                this.txtScripCode.Enabled = false;
                this.txtScripCode.Text = string.Empty;
                this.txtScripCode.BackColor = SystemColors.Control;
            }

        }

        #endregion chkBoxScrip_CheckedChanged

        #region chkBoxSymbol_checkedChanged

        /// <summary>
        /// Same enable/clear pattern as the scrip code box. The designer turns this input to upper
        /// case and limits it to 12 characters.
        /// </summary>
        private void chkBoxSymbol_checkedChanged(object sender, EventArgs e)
        {
            if (this.chkSymbol.Checked)
            {
                this.txtSymbol.Enabled = true;
                this.txtSymbol.BackColor = Color.White;
            }
            else
            {
                this.txtSymbol.Enabled = false;
                this.txtSymbol.Text = string.Empty;
                this.txtSymbol.BackColor = SystemColors.Control;
            }
        }

        #endregion chkBoxSymbol_checkedChanged

        #region chkBoxSeries_checkedChanged

        /// <summary>
        /// Same pattern for series, which the designer limits to 2 upper-case characters.
        /// </summary>
        private void chkBoxSeries_checkedChanged(object sender, EventArgs e)
        {
            if (this.chkSeries.Checked)
            {
                this.txtSeries.Enabled = true;
                this.txtSeries.BackColor = Color.White;
            }
            else
            {
                this.txtSeries.Enabled = false;
                this.txtSeries.Text = string.Empty;
                this.txtSeries.BackColor = SystemColors.Control;
            }
        }
        #endregion chkBoxSeries_checkedChanged

        #region txtScripCode_KeyPress
        private void txtScripCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace get through; setting Handled drops any other key. For
            // example, 'A' is above '9' and is rejected, while '\b' passes. The non-short-circuit
            // | and & still give the plain boolean result here.
            if (((e.KeyChar < '0' | e.KeyChar > '9') & e.KeyChar != System.Convert.ToChar(System.Windows.Forms.Keys.Back)))
            {
                e.Handled = true;
            }
        }
        #endregion txtScripCode_KeyPress

        #region btnApply_Click
        private void btnApply_Click(object sender, EventArgs e)
        {
            // In workspace mode Apply skips validation and fetching entirely, hands control to
            // LoadWork and closes.
            if (_securityForm._isLoadingFromWorkspace)
            {
                _securityForm.LoadWork();
                this.Close();
                return;
            }
            string strMessage = "";
            string strExchanges = "";
            try
            {
                // The checks run in order and only the first failure is reported. The field is
                // focused and the dialog stays open. Text that is only whitespace counts as empty
                // because of Trim.
                if (this.chkScrip.Checked && this.txtScripCode.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("ScripCode required", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtScripCode.Focus();
                }
                else if (this.chkSymbol.Checked && this.txtSymbol.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Symbol Required.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtSymbol.Focus();
                }
                else if (this.chkSeries.Checked && this.txtSeries.Text.Trim().Equals(string.Empty))
                {
                    CommonUtility.ShowMessage("Series Required", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    this.txtSeries.Focus();
                }
                else
                {
                    // Builds the status-bar prefix in four variants, chosen by whether any text
                    // filter is filled and whether GSM is checked. For example, BSE with GSM and
                    // symbol "ABC" yields "All BSE GSM Securities for" + " " + "Symbol :ABC ".
                    if (this.cboExchange.SelectedItem.ToString() == "(ALL)")
                    {
                        if (this.txtScripCode.Text.Trim().Equals(string.Empty) && this.txtSymbol.Text.Trim().Equals(string.Empty)
                            && this.txtSeries.Text.Trim().Equals(string.Empty))
                        {
                            if (this.chkGSM.Checked)
                            {
                                strExchanges = "All GSM  Securities ";
                            }
                            else
                            {
                                strExchanges = "All  Securities ";
                            }
                        }
                        else
                        {
                            if (this.chkGSM.Checked)
                            {
                                strExchanges = "All GSM Securities for";
                            }
                            else
                            {
                                strExchanges = "All Securities for";
                            }
                        }
                    }
                    else if (this.cboExchange.SelectedItem.ToString() != "(ALL)")
                    {
                        if (this.txtScripCode.Text.Trim().Equals(string.Empty) && this.txtSymbol.Text.Trim().Equals(string.Empty)
                            && this.txtSeries.Text.Trim().Equals(string.Empty))
                        {
                            if (this.chkGSM.Checked)
                            {
                                strExchanges = "All " + this.cboExchange.SelectedItem.ToString() + " GSM Securities ";
                            }
                            else
                            {
                                strExchanges = "All " + this.cboExchange.SelectedItem.ToString() + " Securities ";
                            }
                        }
                        else
                        {
                            if (this.chkGSM.Checked)
                            {
                                strExchanges = "All " + this.cboExchange.SelectedItem.ToString() + " GSM Securities for";
                            }
                            else
                            {
                                strExchanges = "All " + this.cboExchange.SelectedItem.ToString() + " Securities for";
                            }
                        }
                    }
                    // Each filled field is appended as "Label :value ". The emptiness test uses
                    // trimmed text, but the untrimmed text is what gets appended.
                    if (!this.txtScripCode.Text.Trim().Equals(string.Empty))
                    {
                        strMessage = strMessage + "Scrip Code :" + this.txtScripCode.Text + " ";
                    }
                    if (!this.txtSymbol.Text.Trim().Equals(string.Empty))
                    {
                        strMessage = strMessage + "Symbol :" + this.txtSymbol.Text + " ";
                    }
                    if (!this.txtSeries.Text.Trim().Equals(string.Empty))
                    {
                        strMessage = strMessage + "Series :" + this.txtSeries.Text + " ";
                    }
                    this._securityForm.statusBarAdvPanelSecurity.Text = strExchanges + " " + strMessage;
                    // "(ALL)" becomes a null exchange for the lookup; any other choice passes its
                    // text. With DropDownList, Text matches SelectedItem.
                    if (this.cboExchange.Text == "(ALL)")
                    {
                        SecurityInformationData(null);
                    }
                    else
                    {

                        SecurityInformationData(this.cboExchange.Text);
                    }
                    // The owning form's "mnu12" menu item is enabled only when at least one of the
                    // three text filters is checked.
                    if (this.chkScrip.Checked || this.chkSymbol.Checked || this.chkSeries.Checked)
                    {
                        (_securityForm.ctxtMenuSecurityList.Items["mnu12"] as ToolStripMenuItem).Enabled = true;
                    }
                    else
                    {

                        (_securityForm.ctxtMenuSecurityList.Items["mnu12"] as ToolStripMenuItem).Enabled = false;
                    }

                  
                }


            }
            catch (Exception ex)
            {
                // Catches failures from validation and from building the status text. Failures in
                // the background fetch are handled in invokeLookupService, because they occur on
                // another thread.
                ErrorLogger.HandleError("btnApply_Click", ex, this.strMessageString + @"" + "1");
            }

        }

        #endregion btnApply_Click

        #region btnCancel_Click

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // In workspace mode Cancel hides the dialog rather than closing it, unlike Apply.
            if (_securityForm._isLoadingFromWorkspace)
            {
                _securityForm.LoadWork();
                this.Hide();
                return;
            }
            // Calls restoreInitialValues, the counterpart of the backup taken in
            // SecuritiesFilter_Load, before closing.
            this.restoreInitialValues();
            Close();
        }
        #endregion btnCancel_Click
        #region SecuritiesFilter_KeyDown

        private void SecuritiesFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // This handler sees Escape even while a child control has focus because the designer
            // sets KeyPreview.
            if (e.KeyCode == Keys.Escape)
            {
                this.restoreInitialValues();
                Close();
            }
        }
        #endregion

        #endregion Control Events

        #region Form Events

        #region SecurityInformationData

        /// <summary>
        /// Retrieves the Security Information
        /// </summary>
        private void SecurityInformationData(string exchange)
        {
            // exchangecode is always null here and is passed as the indexParticipant argument. The
            // six empty strings fill the other lookup fields, and isFull is true.
            string exchangecode = null;
            // The wait cursor is cleared either in invokeReturnCall or in the error path of
            // invokeLookupService.
            this.UseWaitCursor = true;
            //Invoke on another thread to display Wait on the form;
            dinvokeFetch invokeFetch = new dinvokeFetch(this.invokeLookupService);
            // A delegate BeginInvoke runs invokeLookupService on a thread-pool thread, so the form
            // stays responsive. The text box values are read here on the UI thread. No callback or
            // EndInvoke is used, so results and errors are reported from inside
            // invokeLookupService.
            invokeFetch.BeginInvoke(exchange, this.txtScripCode.Text, this.txtSymbol.Text, this.txtSeries.Text, "", "", "", "", "", "", exchangecode, true, null, null);
        }
        /// <summary>
        /// Parameter list matches invokeLookupService exactly, as the delegate requires.
        /// </summary>
        delegate void dinvokeFetch(string exchange, string scripCode, string symbol, string series, string marketLot, string issuedCapital, string securityListInstrumentType, string listingDate, string bookClosureStartDate, string bookClosureEndDate, string indexParticipant, bool isFull);



        /// <summary>
        /// Method to fetch lookup values for scrip code and symbol
        /// </summary>
        /// <param name="exchange">Exchange Code</param>
        /// <param name="scripCode">Scrip Code</param>
        /// <param name="symbol">Symbol</param>
        /// <param name="series">Series</param>
        private void invokeLookupService(string exchange, string scripCode, string symbol, string series, string marketLot, string issuedCapital, string securityListInstrumentType, string listingDate, string bookClosureStartDate, string bookClosureEndDate, string indexParticipant, bool isFull)
        {
        
            // Runs on the worker thread. The GSM flag is read here rather than passed in, and is
            // forwarded as the last lookup argument.
            try
            {
                ExternalFields[] exfields = LookUpService.GetLookUpValues(exchange, scripCode, symbol, series, marketLot, issuedCapital, securityListInstrumentType, listingDate, bookClosureStartDate, bookClosureEndDate, indexParticipant, isFull, this.chkGSM.Checked);
                invokeReturnCall(exfields);
            }
            catch (Exception ex)
            {
                // Errors are marshalled back with Control.BeginInvoke, so the cursor reset and the
                // logging run on the UI thread without blocking the worker.
                this.BeginInvoke((MethodInvoker)delegate
                {
                    this.UseWaitCursor = false;
                    ErrorLogger.HandleError("invokeLookupService", ex, this.strMessageString + @"" + "1");
                });
            }
        }
        #endregion SecurityInformationData

        /// <summary>
        /// Lets invokeReturnCall re-invoke itself on the UI thread.
        /// </summary>
        delegate void dinvokeReturnCall(ExternalFields[] ReturnedElementObjects);

        /// <summary>
        /// Recieves security records sent by the Security Management class.
        /// </summary>
        /// <param name="ReturnedElementObjects">Security records</param>
        private void invokeReturnCall(ExternalFields[] ReturnedElementObjects)
        {
            // Called from the worker thread, so InvokeRequired is true and the method calls itself
            // synchronously on the UI thread. There the else branch passes the records to
            // ShowScript and sets DialogResult to OK, which closes the dialog if it was shown
            // modally.
            if (this.InvokeRequired)
            {
                dinvokeReturnCall returnCall = new dinvokeReturnCall(invokeReturnCall);
                object[] objectsInvoke = new object[] { ReturnedElementObjects };
                this.Invoke(returnCall, objectsInvoke);
            }
            else
            {
                this._securityForm.ShowScript(ReturnedElementObjects);
                this.DialogResult = DialogResult.OK;
            }
            // Runs in both branches: once on the UI thread inside the re-invoked call, and again
            // on the calling thread after Invoke returns.
            this.UseWaitCursor = false;
        }
        /// <summary>
        /// Calls backupDefaultValuesoftheForm, taking the values that restoreInitialValues later
        /// uses, then applies the theme by form name across the open forms.
        /// </summary>
        private void SecuritiesFilter_Load(object sender, EventArgs e)
        {
            this.backupDefaultValuesoftheForm();
           ApplyTheam(this.Name, Application.OpenForms);
        }
        #endregion Form Events

    }
}
