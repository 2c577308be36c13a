/*
 * Opens, refreshes and focuses the main form's child windows: put call ratio, quick market depth,
 * option chain, research basket report, margin and exposure detail, and the net position report.
 * Put call ratio, option chain and research basket windows are closed and rebuilt on each call.
 * Margin, exposure and net position windows are reused while not disposed. Quick depth and the
 * research basket report re-post themselves to the UI thread through BeginInvoke when called from
 * another thread. Quick depth uses the UMC field to skip repeats of the scrip last shown. Each
 * method catches its own exceptions; some log them and others drop them.
 */
using System;
using System.Windows.Forms;
using EltaDor.Framework.Interfaces;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Forms.View;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Market;
using EltaDor.UI.Forms.Base;
using System.Data;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.DAL;
using EltaDor.Utility;
using EltaDor.Framework.Controllers;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Controllers
{
    partial class MainFormController : IMainController
    {
        #region Put Call Ratio

        /// <summary>
        /// Opens the put call ratio.
        /// </summary>
        public void OpenPutCallRatio()
        {
            try
            {
                // The dealer's exchange list must include FONSE before any selection is checked,
                // so without it no window opens.
                if (!EltaDorApplication.DealerInfo.ExchangeList.Contains("FONSE"))
                {
                    CommonUtility.ShowMessage("'Put Call Ratio' window available only for FONSE exchange.");
                    return;
                }
                // Any existing window is closed and dropped, so every call builds a fresh window
                // for the current selection.
                if (_PutCallRatio != null)
                {
                    _PutCallRatio.Close();
                    _PutCallRatio = null;
                }
                // With a selected packet, only FONSE or NSE packets whose UMC does not start with
                // "-" open a seeded window, and other packets show the message and return before
                // any window exists; with no selection, the window opens unseeded.
                if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                {
                    IPacket quotePacket = EltaDorApplication.ApplicationController.SelectedPacket;
                    if (quotePacket != null)
                    {
                        if (quotePacket.SourceName.Equals("FONSE") || quotePacket.SourceName.Equals("NSE"))
                        {
                            // A UMC starting with "-" is turned away with the same message as a
                            // wrong exchange.
                            if (!quotePacket.Umc.StartsWith("-"))
                            {
                                // ToString on the expiry field throws if the field is null; the
                                // exception is logged by the catch and no window opens.
                                string expirydate = ((QuotePacket)quotePacket).LookUpObject.GetFieldValue("ExpiryDate").ToString();
                                if (!string.IsNullOrEmpty(expirydate))
                                {
                                    // The expiry field is read again and parsed by
                                    // Convert.ToDateTime, then formatted as dd-MMM-yyyy: a
                                    // two-digit day, an abbreviated month name from the current
                                    // culture, and a four-digit year.
                                    _PutCallRatio = new PutCallRatio(quotePacket.ShortName, Convert.ToDateTime(((QuotePacket)quotePacket).LookUpObject.GetFieldValue("ExpiryDate")).ToString("dd-MMM-yyyy"));
                                }
                                else
                                {
                                    // An empty expiry still opens the window for the short name,
                                    // with an empty expiry string.
                                    _PutCallRatio = new PutCallRatio(quotePacket.ShortName, "");
                                }
                            }
                            else
                            {
                                CommonUtility.ShowMessage("'Put Call Ratio' window available only for FONSE exchange.");
                                return;
                            }
                        }
                        else
                        {
                            CommonUtility.ShowMessage("'Put Call Ratio' window available only for FONSE exchange.");
                            return;
                        }
                    }
                }
                else
                {
                    _PutCallRatio = new PutCallRatio();
                }
                // Both the seeded and the unseeded paths reach this point, and the window is shown
                // as an MDI child of the main form.
                _PutCallRatio.MdiParent = _mainForm;
                _PutCallRatio.Show();
                _PutCallRatio.BringToFront();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("OpenPutCallRatio", ex, "");
            }
        }

        #endregion

        #region Get Active MDI Child Form
        /// <summary>
        /// Returns the name of the active MDI child form, or an empty string.
        /// </summary>
        /// <returns></returns>
        public string GetActiveMdiChildName()
        {
            try
            {
                // Any exception while reading the active child also yields an empty string, so
                // callers cannot tell "no child" from a failure.
                if (_mainForm.ActiveMdiChild != null)
                {
                    return _mainForm.ActiveMdiChild.Name;
                }
                else
                    return "";
            }
            catch
            {
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Add Scrip in quick depth when MMN alert is selected 
        /// </summary>
        public void AddScripInQuickDepth(string srcName, string scripCode, string umcCode, string shortName, string longName, string InstrumentType)
        {
            try
            {
                // Off the UI thread, the same call with all six arguments is queued on the main
                // form's thread, and this call returns without waiting for it.
                if (_mainForm.InvokeRequired)
                {
                    AddScripInQuickMDepth batchItem = new AddScripInQuickMDepth(AddScripInQuickDepth);
                    object[] objarg = { srcName, scripCode, umcCode, shortName, longName, InstrumentType };
                    _mainForm.BeginInvoke(batchItem, objarg);
                }
                else
                {
                    // A code equal to the one last given to a depth view means that scrip is
                    // already shown, so nothing is done.
                    if (!string.IsNullOrEmpty(umcCode))
                    {
                        if (UMC.Equals(umcCode))
                        {
                            return;
                        }
                    }
                    // With no UMC, the query asks the scrip master for a value shaped
                    // "Token!companyname", which is split below.
                    if (string.IsNullOrEmpty(umcCode))
                    {
                        string strQuery = string.Empty;
                        string indexResult = string.Empty;
                        // Single quotes are doubled so the name stays inside its SQL literal; a
                        // null short name stays null and concatenates as empty text.
                        string safeShortName = shortName == null ? null : shortName.Replace("'", "''");
                        if (srcName.Equals("NSE"))
                        {
                            // The NSE series is the last two characters of scripCode, so "ABCEQ"
                            // gives "EQ"; a scripCode shorter than two characters throws, and the
                            // catch logs it.
                            string strSeries = scripCode.Substring(scripCode.Length - 2, 2);
                            strQuery = "select CONCAT(cast(Token as char), '!' , companyname) as umc from NSEScripMaster where ShortName='" + safeShortName + "' and Series = '" + strSeries.Replace("'", "''") + "' ";
                        }
                        else
                        {
                            // Sources other than NSE are looked up in BSEScripMaster by short name
                            // alone, with no series filter.
                            strQuery = "select CONCAT(cast(Token as char), '!' , companyname) as umc from BSEScripMaster where shortname = '" + safeShortName + "' ";
                        }
                        using (SecuritiesDAL objSecuritiesDAL = new SecuritiesDAL())
                        {
                            indexResult = objSecuritiesDAL.GetIndexToken(strQuery);
                        }
                        // For a result "123!XYZ", umcCode becomes "123" and longName becomes
                        // "XYZ"; if a company name contains '!', only its text before that mark is
                        // kept, and without a '!' both values are left unchanged.
                        if (!string.IsNullOrEmpty(indexResult) && indexResult.Contains("!"))
                        {
                            umcCode = indexResult.Split('!')[0].ToString();
                            longName = indexResult.Split('!')[1].ToString();
                        }
                        // The resolved code is compared again, so a lookup that finds the scrip
                        // already shown stops here.
                        if (UMC.Equals(umcCode))
                        {
                            return;
                        }
                    }
                    // UMC is recorded only after a view has been given the scrip, so a repeat call
                    // with the same code returns early only once the scrip is shown.
                    // Nothing is shown when no MDI child is active.
                    if (_mainForm.ActiveMdiChild != null)
                    {
                        // A visible docked panel or label sends the scrip to the docked view, and
                        // then only when the quick view preference is on; otherwise nothing is
                        // shown and UMC is not updated.
                        if (_mainForm.pnlMdepth.Visible || _mainForm.lblMDepthName.Visible)
                        {
                            if (PreferencesController.IsQuickViewMarketDepth)
                            {
                                // Every argument is upper-cased, so a null umcCode after a failed
                                // lookup, or any other null argument, throws here and is logged by
                                // the catch.
                                _mainForm.AddScrip(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper(), shortName.ToUpper(), longName.ToUpper(), InstrumentType.ToUpper());
                                UMC = umcCode;
                                // The depth name label is hidden when the first message tab has
                                // empty text.
                                if (_mainForm.tabMessages.TabPages[0].Text.Equals(string.Empty))
                                {
                                    _mainForm.lblMDepthName.Visible = false;
                                }
                            }
                        }
                        else if (MDepth != null && !MDepth.IsDisposed)
                        {
                            // A floating depth window that is still open is reused, and its scrip
                            // is replaced rather than a second window being opened.
                            MDepth.AddScrip(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper(), shortName.ToUpper(), longName.ToUpper(), InstrumentType.ToUpper());
                            UMC = umcCode;
                        }
                        else
                        {
                            // A newly created floating depth window is owned by the main form and
                            // kept out of the taskbar. The scrip is passed to it once it is shown.
                            MDepth = new MarketDepth();
                            MDepth.ShowInTaskbar = false;
                            MDepth.Show(_mainForm);
                            MDepth.AddScrip(srcName.ToUpper(), scripCode.ToUpper(), umcCode.ToUpper(), shortName.ToUpper(), longName.ToUpper(), InstrumentType.ToUpper());
                            UMC = umcCode;
                            MDepth.BringToFront();
                            // The main form's TopMost flag is cleared after the owned depth window
                            // is brought forward.
                            _mainForm.TopMost = false;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged, and UMC keeps its previous value because it is set only
                // after AddScrip succeeds.
                ErrorLogger.HandleError("AddScripInQuickDepth", ex, "");
            }
        }

        /// <summary>
        /// Quick view off closes the floating depth window and hides the docked depth parts; quick
        /// view on docks the panel on the right and records that in configuration.
        /// </summary>
        public void DisplayHideMiniMDepth()
        {
            try
            {
                if (!PreferencesController.IsQuickViewMarketDepth)
                {
                    if (MDepth != null)
                    {
                        // The field is not cleared; AddScripInQuickDepth checks IsDisposed, so a
                        // closed window is replaced rather than reused.
                        MDepth.Close();
                    }

                    // The docked panel is hidden and closed only when the label is visible, so a
                    // shown panel with a hidden label is left as it is.
                    if (_mainForm.lblMDepthName.Visible)
                    {
                        _mainForm.lblMDepthName.Visible = false;
                        _mainForm.pnlMdepth.Visible = false;
                        _mainForm.CloseMDepth();
                    }
                }
                else
                {
                    // Only the dock setting changes here; the panel's visibility is left to other
                    // code.
                    ConfigurationService.DockMiniDepth = true;
                    _mainForm.pnlMdepth.Dock = DockStyle.Right;
                }

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("DisplayHideMiniMDepth", ex, "");
            }
        }

        /// <summary>
        /// Opens the option chain.
        /// </summary>
        public void OpenOptionChain(string _Exch, string _Symbol, string _ExpiryDate)
        {
            try
            {

                // Each call replaces the previous chain window, and any exception from closing or
                // opening it is dropped without logging.
                if (_optionchain != null)
                {
                    _optionchain.Close();
                    _optionchain = null;
                }
                _optionchain = new OptionChain(_Exch, _Symbol, _ExpiryDate);
                _optionchain.MdiParent = _mainForm;
                _optionchain.Show();
                _optionchain.BringToFront();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the research basket report.
        /// </summary>
        public void OpenResearchBasketRpt(string _basketname)
        {
            try
            {
                // ClearFormData is used as a one-string delegate to re-post this call to the UI
                // thread with the basket name.
                if (_mainForm.InvokeRequired)
                {
                    ClearFormData batchItem = new ClearFormData(OpenResearchBasketRpt);
                    _mainForm.BeginInvoke(batchItem, new object[] { _basketname });
                }
                else
                {
                    // The previous report is closed so that only one research basket window
                    // exists, always built for the latest basket.
                    if (_researchbasketrpt != null)
                    {
                        _researchbasketrpt.Close();
                        _researchbasketrpt = null;
                    }
                    _researchbasketrpt = new ResearchBasketReport(_basketname);
                    _researchbasketrpt.MdiParent = _mainForm;
                    _researchbasketrpt.Show();
                    _researchbasketrpt.BringToFront();
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the Margin detail window
        /// </summary>
        public void OpenMarginDetailForm(DataTable dtmargin, string headertext)
        {
            try
            {
                // A live window gets the new table and header through RefreshGrid; a missing or
                // disposed one is rebuilt. Either way it is brought to the front.
                if (_MarginDetail != null && !_MarginDetail.IsDisposed)
                {
                    _MarginDetail.RefreshGrid(dtmargin, headertext);
                }
                else
                {
                    _MarginDetail = new SegmentWiseMarginView(dtmargin, headertext);
                    _MarginDetail.MdiParent = _mainForm;
                    _MarginDetail.Show();
                }
                _MarginDetail.BringToFront();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Follows the margin window pattern: a live exposure window is refreshed with the new
        /// table and header, otherwise a new MDI child is created, and either way it is brought
        /// forward.
        /// </summary>
        public void OpenExposureDetailsForm(DataTable dtmargin, string headertext)
        {
            try
            {
                if (_clientexposuredetails != null && !_clientexposuredetails.IsDisposed)
                {
                    _clientexposuredetails.RefreshGrid(dtmargin, headertext);
                }
                else
                {
                    _clientexposuredetails = new ClientExposureDetails(dtmargin, headertext);
                    _clientexposuredetails.MdiParent = _mainForm;
                    _clientexposuredetails.Show();
                }
                _clientexposuredetails.BringToFront();

            }
            catch
            {

            }
        }

        /// <summary>
        /// Gives focus to the specified form.
        /// </summary>
        public void SetFocus(string formname)
        {
            try
            {
                // Only the five listed names do anything; an unknown name is ignored, and a name
                // whose form field is null throws an exception that is silently dropped.
                if (!string.IsNullOrEmpty(formname))
                {
                    if (formname.Equals("ResearchBasket"))
                    {
                        _researchbasketrpt.Activate();
                    }
                    else if (formname.Equals("MultiLeg"))
                    {
                        _multiLegOrderEntry.Activate();
                    }
                    else if (formname.Equals("Equity"))
                    {
                        _equityOrderEntry.Activate();
                    }
                    else if (formname.Equals("Derivative"))
                    {
                        _derivativeOrderEntry.Activate();
                    }
                    else if (formname.Equals("Commodity"))
                    {
                        _commodityOrder.Activate();
                    }
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the net position report.
        /// </summary>
        public void OpenNetPositionReport()
        {
            try
            {
                // A filter is built only when the combined net position form is active and a row
                // is selected; otherwise the stored NPMarketWatchFilter keeps its earlier value.
                if (_mainForm.ActiveMdiChild is CombinedNetPositionForm)
                {
                    DataRow selectedPosition = _combinednetPositionForm.grdCombinedNetPosition.DataSource.GetSelectedItem() as DataRow;
                    if (selectedPosition != null)
                    {
                        string strExchangelist = string.Empty;
                        // The market segment picks the exchanges for the IN clause: equity uses
                        // NSE and BSE, derivative uses FONSE and FOBSE, currency uses three
                        // currency exchanges, and commodity uses MCX and NCDEX.
                        if (selectedPosition["MarketSegment"].ToString().Equals("Equity"))
                        {
                            strExchangelist = "('NSE','BSE')";
                        }
                        else if (selectedPosition["MarketSegment"].ToString().Equals("Derivative"))
                        {
                            strExchangelist = "('FONSE','FOBSE')";
                        }
                        else if (selectedPosition["MarketSegment"].ToString().Equals("Currency"))
                        {
                            strExchangelist = "('CDNSE','CDBSE','MCXSX')";
                        }
                        else if (selectedPosition["MarketSegment"].ToString().Equals("Commodity"))
                        {
                            strExchangelist = "('MCX','NCDEX')";
                        }

                        // The net position type in the filter comes from the user's preferred
                        // periodicity.
                        string strPeriodicity = PreferencesController.PreferredPeriodicity;

                        if (selectedPosition["MarketSegment"].ToString().Equals("Equity"))
                        {
                            // Equity rows filter on instrument type Equities; other segments
                            // filter on futures and options, so client "C1" in the derivative
                            // segment gives "ClientCode = 'C1' and Exchange in ('FONSE','FOBSE')
                            // and InstrumentType in('Futures','Options') and NetPositionType =
                            // '…'".
                            ConfigurationService.NPMarketWatchFilter = "CLIENTCODE = '" + selectedPosition["ClientCode"].ToString() + "' and Exchange in " + strExchangelist + " and " + ("InstrumentType = 'Equities'").ToString() + " and NetPositionType = '" + strPeriodicity + "'"; 
                        }
                        else
                        {
                            ConfigurationService.NPMarketWatchFilter = "ClientCode = '" + selectedPosition["ClientCode"].ToString() + "' and Exchange in " + strExchangelist + " and InstrumentType in('Futures','Options')  and NetPositionType = '" + strPeriodicity + "'"; 
                        }
                    }
                }

                // A new window gets no filter argument here; only an existing window is told to
                // apply the stored filter.
                if (_netPositionIntegratedForm == null || _netPositionIntegratedForm.IsDisposed)
                {
                    _netPositionIntegratedForm = new NetPositionIntegratedForm();
                    // AboveAll opens the report as an owned floating window kept out of the
                    // taskbar, with focus on its control; otherwise OpenOutSide decides whether it
                    // is a top-level window or an MDI child.
                    if (_netPositionIntegratedForm.AboveAll)
                    {
                        _netPositionIntegratedForm.ShowInTaskbar = false;
                        _netPositionIntegratedForm.MdiParent = null;
                        _netPositionIntegratedForm.Show(_mainForm);
                        _netPositionIntegratedForm.BringToFront();
                        _mainForm.TopMost = false;
                        _netPositionIntegratedForm.SetFocusOnControl();
                    }
                    else
                    {
                        if (_netPositionIntegratedForm.OpenOutSide)
                            _netPositionIntegratedForm.MdiParent = null;
                        else
                            _netPositionIntegratedForm.MdiParent = _mainForm;
                        _netPositionIntegratedForm.Show();
                        _netPositionIntegratedForm.BringToFront();
                    }
                }

                else
                {
                    // The live window applies the stored filter, which may be the one just built
                    // or an earlier one.
                    _netPositionIntegratedForm.CallChangeFilter(ConfigurationService.NPMarketWatchFilter);
                    _netPositionIntegratedForm.BringToFront();
                }
            }

            catch
            {

            }
        }

    }
}
