/*
 * Prefills the multi-leg order entry form from the screen that is active: a combined market depth
 * window, a DP holding report, or a combined any-order view. The main method reads shared state
 * and writes exchange, symbol, quantity, price, buy/sell choice, remarks and title into the two
 * leg panels. That state is the controller's selected packet, the ConfigurationService best-buy
 * and best-sell tables, the form's BestBuyTable, and fields such as rowIndex, _viewName and
 * _availableQty. It disables leg 2 when no second exchange is found. Two static helpers quote a
 * symbol name and a scripmaster table name before they are joined into SQL text for
 * SecuritiesDAL.GetIndexToken. Any exception is caught and ignored, so the form keeps whatever was
 * filled in before the failure.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;

using EltaDor.Framework;
using static EltaDor.Framework.EltaDorApplication;
using EltaDor.DAL;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;



namespace EltaDor.UI.Forms.Orders
{
    public partial class MultiLegOrderEntry : BaseForm, IWorkspace
    {
        /// <summary>
        /// Picks one of three branches, tested in this order: the upper-cased name of the active
        /// MDI child is COMBINEDMARKETDEPTH, then that name is DPHOLDINGREPORT, then _viewName is
        /// COMBINEDANYORDER. If none matches, only the leg count is set. A null ParentForm, or a
        /// null _viewName where it is tested with Equals, throws into the empty catch at the end.
        /// </summary>
        private void ShowFromCombinedMarketDepth()
        {
            try
            {
                // Set before any branch runs, so the leg count reads 2Leg even when nothing else
                // is prefilled.
                cboLeg.Text = "2Leg";
                string sSourceName;
                string sActiveWindow = "";
                string sShortName = string.Empty;
                // With no active child the name stays empty, so neither window test matches and
                // only the _viewName test can run.
                if (ParentForm.ActiveMdiChild != null)
                {
                    // The name is upper-cased so the comparisons below do not depend on the case
                    // the child form was given.
                    sActiveWindow = ParentForm.ActiveMdiChild.Name.ToUpper();
                }
                if (sActiveWindow.Equals("COMBINEDMARKETDEPTH"))
                {
                    string Sinstrumentmode = string.Empty;
                    // Without a selected packet, or for an instrument type outside the six listed,
                    // the packet-driven prefill is skipped and sShortName stays empty. The depth
                    // aggregation further down still runs.
                    if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                    {

                        Sinstrumentmode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                        // Inside this block Sinstrumentmode can only be one of these six strings,
                        // and it is joined unescaped into the LIKE patterns below, giving text
                        // such as 'O%' or 'ST%'.
                        if (Sinstrumentmode == "F" || Sinstrumentmode == "O" || Sinstrumentmode == "E" || Sinstrumentmode == "S" || Sinstrumentmode == "ST" || Sinstrumentmode == "C")
                        {

                            sSourceName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                            string sUMC = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                            string sInstrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                            sShortName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                            string sSeries = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Series);
                            string exch = string.Empty;
                            string token = string.Empty;
                            // The sell view needs a nonempty dtCMPSell, and the second-leg price
                            // below is read from the matched sell row.
                            if (_viewName.Equals("COMBINEDBESTSELL") && ConfigurationService.dtCMPSell != null && ConfigurationService.dtCMPSell.Rows.Count > 0)
                            {
                                // In the sell view, leg 1 is the packet's own exchange, and row
                                // 0's BestSellRate gives its price whatever exchange that row is
                                // on.
                                cboExchangeL1.Text = sSourceName;
                                SecurityInformationDataSingleInstance1(sSourceName, sInstrumentType, sUMC, null, null, null, null, null, null, true);
                                txtPrice1.Text = ConfigurationService.dtCMPSell.Rows[0]["BestSellRate"].ToString();
                                // For NSE or BSE sources, the sell view fills only leg 1 here; the
                                // second exchange is chosen later by the aggregation.
                                if (!sSourceName.Equals("NSE") && !sSourceName.Equals("BSE"))
                                {
                                    string exchRate = string.Empty;
                                    // Scans the first rowIndex rows for the first exchange that
                                    // differs from the source after trimming, and keeps that row's
                                    // rate as well. If rowIndex is larger than the table's row
                                    // count, the indexer throws and the empty catch ends the
                                    // prefill.
                                    for (int i = 0; i <= this.rowIndex - 1; i++)
                                    {
                                        if (!string.IsNullOrEmpty(sSourceName) && string.IsNullOrEmpty(exch) && !sSourceName.Trim().Equals(ConfigurationService.dtCMPSell.Rows[i]["SellExchange"].ToString().Trim()))
                                        {
                                            exch = ConfigurationService.dtCMPSell.Rows[i]["SellExchange"].ToString();
                                            exchRate = ConfigurationService.dtCMPSell.Rows[i]["BestSellRate"].ToString();
                                            break;
                                        }
                                    }
                                    // When every scanned row is on the source exchange, leg 2 is
                                    // left as it was.
                                    if (!string.IsNullOrEmpty(exch))
                                    {
                                        // The DAL sits in a using block, so it is disposed as soon
                                        // as the token has been read.
                                        using (SecuritiesDAL objSecurity = new SecuritiesDAL())
                                        {
                                            if (!sSourceName.Equals("NSE") && !sSourceName.Equals("BSE"))
                                            {
                                                // Builds SQL such as select Token from
                                                // [MCXScripmaster] where ShortName='...' and
                                                // InstrumentName LIKE 'F%'. The table name and
                                                // symbol go through the two helpers below.
                                                token = objSecurity.GetIndexToken("select Token from " + ScripmasterTable(exch) + " where ShortName='" + EscapeSqlLiteral(sShortName) + "' and InstrumentName LIKE '" + Sinstrumentmode + "%'");
                                            }
                                            else
                                            {
                                                token = objSecurity.GetIndexToken("select Token from " + ScripmasterTable(exch) + " where ShortName='" + EscapeSqlLiteral(sShortName) + "'");
                                            }

                                        }

                                        // Leg 2 gets the other exchange, and its scripmaster token
                                        // is passed where the packet's UMC went for leg 1. Its
                                        // price is that exchange's own sell rate from the scanned
                                        // row.
                                        cboExchangeL2.Text = exch;
                                        SecurityInformationDataSingleInstance2(exch, sInstrumentType, token, null, null, null, null, null, null, true);
                                        txtPrice2.Text = exchRate;
                                    }
                                }
                            }
                            if (_viewName.Equals("COMBINEDBESTBUY") && ConfigurationService.dtCMPBuy != null && ConfigurationService.dtCMPBuy.Rows.Count > 0)
                            {
                                // In the buy view, a source other than NSE or BSE fills leg 1 from
                                // the packet and then looks for a differing exchange. An NSE or
                                // BSE source leaves leg 1 alone here and takes leg 2 straight from
                                // row 0.
                                if (!sSourceName.Equals("NSE") && !sSourceName.Equals("BSE"))
                                {
                                    cboExchangeL1.Text = sSourceName;
                                    SecurityInformationDataSingleInstance1(sSourceName, sInstrumentType, sUMC, null, null, null, null, null, null, true);
                                    txtPrice1.Text = ConfigurationService.dtCMPBuy.Rows[0]["BestBuyRate"].ToString();
                                    // Same scan as in the sell view, but only the exchange name is
                                    // kept, not its rate.
                                    for (int i = 0; i <= this.rowIndex - 1; i++)
                                    {
                                        if (!string.IsNullOrEmpty(sSourceName) && string.IsNullOrEmpty(exch) && !sSourceName.Trim().Equals(ConfigurationService.dtCMPBuy.Rows[i]["BuyExchange"].ToString().Trim()))
                                        {
                                            exch = ConfigurationService.dtCMPBuy.Rows[i]["BuyExchange"].ToString();
                                            break;
                                        }
                                    }
                                    if (!string.IsNullOrEmpty(exch))
                                    {
                                        using (SecuritiesDAL objSecurity = new SecuritiesDAL())
                                        {
                                            if (!sSourceName.Equals("NSE") && !sSourceName.Equals("BSE"))
                                            {
                                                token = objSecurity.GetIndexToken("select Token from " + ScripmasterTable(exch) + " where ShortName='" + EscapeSqlLiteral(sShortName) + "' and InstrumentName LIKE '" + Sinstrumentmode + "%'");
                                            }
                                            else
                                            {
                                                token = objSecurity.GetIndexToken("select Token from " + ScripmasterTable(exch) + " where ShortName='" + EscapeSqlLiteral(sShortName) + "'");
                                            }


                                        }

                                        cboExchangeL2.Text = exch;
                                        SecurityInformationDataSingleInstance2(exch, sInstrumentType, token, null, null, null, null, null, null, true);
                                        // Both legs get row 0's BestBuyRate here, since no rate is
                                        // kept from the scanned row.
                                        txtPrice2.Text = ConfigurationService.dtCMPBuy.Rows[0]["BestBuyRate"].ToString();
                                    }
                                }
                                else
                                {
                                    // Row 0's exchange is used as it stands, even when it is the
                                    // same as the source.
                                    exch = ConfigurationService.dtCMPBuy.Rows[0]["BuyExchange"].ToString();

                                    using (SecuritiesDAL objSecurity = new SecuritiesDAL())
                                    {
                                        // sSourceName is NSE or BSE in this branch, so the query
                                        // is built without the InstrumentName filter.
                                        if (!sSourceName.Equals("NSE") && !sSourceName.Equals("BSE"))
                                        {
                                            token = objSecurity.GetIndexToken("select Token from " + ScripmasterTable(exch) + " where ShortName='" + EscapeSqlLiteral(sShortName) + "' and InstrumentName LIKE '" + Sinstrumentmode + "%'");
                                        }
                                        else
                                        {
                                            token = objSecurity.GetIndexToken("select Token from " + ScripmasterTable(exch) + " where ShortName='" + EscapeSqlLiteral(sShortName) + "'");
                                        }
                                    }

                                    cboExchangeL2.Text = exch;
                                    SecurityInformationDataSingleInstance2(exch, sInstrumentType, token, null, null, null, null, null, null, true);
                                    txtPrice2.Text = ConfigurationService.dtCMPBuy.Rows[0]["BestBuyRate"].ToString();
                                }
                            }
                        }
                    }

                    // Splits the first rowIndex depth rows into two groups: NSE, MCX and CDNSE go
                    // to the NSE counters, and every other exchange goes to the BSE counters. Each
                    // group sums its quantities, remembers the last exchange name it saw, and
                    // keeps one row's rate rather than an average. The string "0.0" marks a rate
                    // not yet taken.
                    Int32 NSETotalQty = 0;
                    string NSEAvrage = "0.0";
                    Int32 BSETotalQty = 0;
                    string BSEAvrage = "0.0";
                    string sNSE = string.Empty;
                    string sBSE = string.Empty;
                    // With rowIndex zero or less, none of the rest of this branch runs: no legs
                    // are assigned and the remarks and title are not set.
                    if (rowIndex > 0)
                    {
                        // Example, sell view with rows NSE 100 at 250.10, BSE 50 at 250.15 and NSE
                        // 40 at 250.20. This gives NSETotalQty 140, NSEAvrage "250.10",
                        // BSETotalQty 50, BSEAvrage "250.15", sNSE "NSE" and sBSE "BSE".
                        for (int i = 0; i <= rowIndex - 1; i++)
                        {
                            // A null _viewName, or any view other than the sell view, reads the
                            // buy table.
                            if (_viewName != null && _viewName.Equals("COMBINEDBESTSELL"))
                            {
                                // Unlike the earlier scans, rows past the table's end are skipped
                                // here instead of throwing.
                                if (ConfigurationService.dtCMPSell != null && ConfigurationService.dtCMPSell.Rows.Count > i)
                                {
                                    if (ConfigurationService.dtCMPSell.Rows[i]["SellExchange"].ToString().Equals("NSE") || ConfigurationService.dtCMPSell.Rows[i]["SellExchange"].ToString().Equals("MCX") || ConfigurationService.dtCMPSell.Rows[i]["SellExchange"].ToString().Equals("CDNSE"))
                                    {
                                        // sNSE ends up as the exchange of the last matching row,
                                        // so with both NSE and MCX rows it names whichever came
                                        // later.
                                        sNSE = ConfigurationService.dtCMPSell.Rows[i]["SellExchange"].ToString();
                                        NSETotalQty = NSETotalQty + Convert.ToInt32(ConfigurationService.dtCMPSell.Rows[i]["BestSellQty"]);
                                        // A rate whose text is exactly "0.0" leaves the marker in
                                        // place, so the next row of the group supplies the rate.
                                        if (NSEAvrage.Equals("0.0"))
                                        {
                                            NSEAvrage = ConfigurationService.dtCMPSell.Rows[i]["BestSellRate"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        // The second group takes any exchange outside the three,
                                        // including names that the accepted-list check below later
                                        // rejects.
                                        sBSE = ConfigurationService.dtCMPSell.Rows[i]["SellExchange"].ToString();
                                        BSETotalQty = BSETotalQty + Convert.ToInt32(ConfigurationService.dtCMPSell.Rows[i]["BestSellQty"]);
                                        if (BSEAvrage.Equals("0.0"))
                                        {
                                            BSEAvrage = ConfigurationService.dtCMPSell.Rows[i]["BestSellRate"].ToString();
                                        }
                                    }
                                }

                            }
                            else
                            {
                                if (ConfigurationService.dtCMPBuy != null && ConfigurationService.dtCMPBuy.Rows.Count > i)
                                {
                                    if (ConfigurationService.dtCMPBuy.Rows[i]["BuyExchange"].ToString().Equals("NSE") || ConfigurationService.dtCMPBuy.Rows[i]["BuyExchange"].ToString().Equals("MCX") || ConfigurationService.dtCMPBuy.Rows[i]["BuyExchange"].ToString().Equals("CDNSE"))
                                    {
                                        sNSE = ConfigurationService.dtCMPBuy.Rows[i]["BuyExchange"].ToString();
                                        NSETotalQty = NSETotalQty + Convert.ToInt32(ConfigurationService.dtCMPBuy.Rows[i]["BestBuyQty"]);
                                        if (NSEAvrage.Equals("0.0"))
                                        {
                                            NSEAvrage = ConfigurationService.dtCMPBuy.Rows[i]["BestBuyRate"].ToString();
                                        }
                                    }
                                    else
                                    {
                                        sBSE = ConfigurationService.dtCMPBuy.Rows[i]["BuyExchange"].ToString();
                                        BSETotalQty = BSETotalQty + Convert.ToInt32(ConfigurationService.dtCMPBuy.Rows[i]["BestBuyQty"]);
                                        if (BSEAvrage.Equals("0.0"))
                                        {
                                            BSEAvrage = ConfigurationService.dtCMPBuy.Rows[i]["BestBuyRate"].ToString();
                                        }
                                    }
                                }

                            }
                        }

                        // The sell view writes buy/sell index 0, the same index the any-order
                        // branch uses for BUY; the buy view writes index 1.
                        if (_viewName != null && _viewName.Equals("COMBINEDBESTSELL"))
                        {
                            // If sNSE is null / empty then find sBSE / second exchange and set it
                            if (string.IsNullOrEmpty(sNSE))
                            {
                                // When only the second group has rows, it moves to leg 1, but only
                                // for BSE, NCDEX, MCXSX or COMNSE.
                                if (!string.IsNullOrEmpty(sBSE))
                                {
                                    if (sBSE.Equals("BSE") || sBSE.Equals("NCDEX") || sBSE.Equals("MCXSX") || sBSE.Equals("COMNSE"))
                                    {
                                        cboExchangeL1.Text = sBSE;
                                        cboBuySell1.SelectedIndex = 0;
                                        txtSymbol1.Text = sShortName;
                                        // Runs the symbol's leave handler after the exchange is
                                        // set. Quantity and price are written after the handler,
                                        // so they are the values left in those boxes.
                                        txtSymbol1_Leave(txtSymbol1, new EventArgs());
                                        txtTotalQty1.Text = BSETotalQty.ToString();
                                        txtPrice1.Text = BSEAvrage;
                                    }
                                }
                                // Runs whether or not leg 1 was filled from the second group, so
                                // leg 2 is always cleared and greyed when the first group is
                                // empty.
                                ClearFields2(enumControlName.Exchange);
                                pnlLeg2.Enabled = false;
                                pnlLeg2.BackColor = Color.LightGray;
                            }
                            else
                            {
                                // Leg 1 gets the first group's exchange, the packet's short name,
                                // the summed quantity and the kept rate.
                                cboExchangeL1.Text = sNSE;
                                cboBuySell1.SelectedIndex = 0;
                                txtSymbol1.Text = sShortName;
                                txtSymbol1_Leave(txtSymbol1, new EventArgs());
                                txtTotalQty1.Text = NSETotalQty.ToString();
                                txtPrice1.Text = NSEAvrage;
                                // Leg 2 is filled only when the second group's exchange is on the
                                // accepted list. Any other name, or none, clears and disables leg
                                // 2.
                                if (!string.IsNullOrEmpty(sBSE))
                                {
                                    if (sBSE.Equals("BSE") || sBSE.Equals("NCDEX") || sBSE.Equals("MCXSX") || sBSE.Equals("COMNSE"))
                                    {
                                        cboExchangeL2.Text = sBSE;
                                        cboBuySell2.SelectedIndex = 0;
                                        txtSymbol2.Text = sShortName;
                                        txtSymbol2_Leave(txtSymbol2, new EventArgs());
                                        txtTotalQty2.Text = BSETotalQty.ToString();
                                        txtPrice2.Text = BSEAvrage;
                                    }
                                    else
                                    {
                                        ClearFields2(enumControlName.Exchange);
                                        pnlLeg2.Enabled = false;
                                        pnlLeg2.BackColor = Color.LightGray;
                                    }
                                }
                                else
                                {
                                    ClearFields2(enumControlName.Exchange);
                                    pnlLeg2.Enabled = false;
                                    pnlLeg2.BackColor = Color.LightGray;
                                }

                            }
                        }
                        else
                        {
                            // If sNse is null / empty then find sBSE / second exchnage and set it
                            if (string.IsNullOrEmpty(sNSE))
                            {
                                if (!string.IsNullOrEmpty(sBSE))
                                {
                                    if (sBSE.Equals("BSE") || sBSE.Equals("NCDEX") || sBSE.Equals("MCXSX") || sBSE.Equals("COMNSE"))
                                    {
                                        cboExchangeL1.Text = sBSE;
                                        // Same filling as in the sell view above, except that
                                        // buy/sell index 1 is written instead of 0.
                                        cboBuySell1.SelectedIndex = 1;
                                        txtSymbol1.Text = sShortName;
                                        txtSymbol1_Leave(txtSymbol1, new EventArgs());
                                        txtTotalQty1.Text = BSETotalQty.ToString();
                                        txtPrice1.Text = BSEAvrage;
                                    }
                                }
                                ClearFields2(enumControlName.Exchange);
                                pnlLeg2.Enabled = false;
                                pnlLeg2.BackColor = Color.LightGray;
                            }
                            else
                            {
                                cboExchangeL1.Text = sNSE;
                                cboBuySell1.SelectedIndex = 1;
                                txtSymbol1.Text = sShortName;
                                txtSymbol1_Leave(txtSymbol1, new EventArgs());
                                // Here the price is written before the quantity, the reverse of
                                // the sell view; both still come after the leave handler.
                                txtPrice1.Text = NSEAvrage;
                                txtTotalQty1.Text = NSETotalQty.ToString();
                                if (!string.IsNullOrEmpty(sBSE))
                                {
                                    if (sBSE.Equals("BSE") || sBSE.Equals("NCDEX") || sBSE.Equals("MCXSX") || sBSE.Equals("COMNSE"))
                                    {
                                        cboExchangeL2.Text = sBSE;
                                        cboBuySell2.SelectedIndex = 1;
                                        txtSymbol2.Text = sShortName;
                                        txtSymbol2_Leave(txtSymbol2, new EventArgs());
                                        txtTotalQty2.Text = BSETotalQty.ToString();
                                        txtPrice2.Text = BSEAvrage;
                                    }
                                    else
                                    {
                                        ClearFields2(enumControlName.Exchange);
                                        pnlLeg2.Enabled = false;
                                        pnlLeg2.BackColor = Color.LightGray;
                                    }
                                }
                                else
                                {
                                    ClearFields2(enumControlName.Exchange);
                                    pnlLeg2.Enabled = false;
                                    pnlLeg2.BackColor = Color.LightGray;
                                }

                            }

                        }
                        // The remarks are set for both views once the legs are assigned.
                        txtUserRemarks.Text = "COMBINED ORDER";

                        // Trading source "7" asks for a client through the client map dialog,
                        // seeded with the current client code and "CLI". An empty result leaves
                        // the title unchanged. Any other source gets a plain title from the chain
                        // below.
                        if(ConfigurationService.getTradingSource().Equals("7"))
                        {
                            string slClientCode = MainFormController.OpenClientMapForm(txtClientCode.Text, "CLI");
                            if (!string.IsNullOrEmpty(slClientCode))
                            {
                                string ClientName = string.Empty;
                                using (MapClientDAL objMapDAL = new MapClientDAL())
                                {
                                    // The client name is read inside a using block, so the DAL is
                                    // disposed before the title is built.
                                    ClientName = objMapDAL.GetClientName(slClientCode);
                                }
                                // The title follows leg 1's exchange. An exchange outside these
                                // pairs leaves the title as it was.
                                if (cboExchangeL1.Text.Equals("NSE") || cboExchangeL1.Text.Equals("BSE"))
                                {
                                    this.Text = "NSE BSE COMBINED ORDER ENTRY [ Client Name -  " + ClientName + " ]";
                                }
                                else if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("NCDEX"))
                                {
                                    this.Text = "MCX NCDEX COMBINED ORDER ENTRY [ Client Name -  " + ClientName + " ]";
                                }
                                else if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("COMNSE"))
                                {
                                    this.Text = "MCX COMNSE COMBINED ORDER ENTRY [ Client Name -  " + ClientName + " ]";
                                }
                                else if (cboExchangeL1.Text.Equals("CDNSE") || cboExchangeL1.Text.Equals("MCXSX"))
                                {
                                    this.Text = "CDNSE MCXSX COMBINED ORDER ENTRY [ Client Name -  " + ClientName + " ]";
                                }
                            }
                        }
                        else if (cboExchangeL1.Text.Equals("NSE") || cboExchangeL1.Text.Equals("BSE"))
                        {
                            // Same choice of title as in the client branch, without the client
                            // name.
                            this.Text = "NSE BSE COMBINED ORDER ENTRY";
                        }
                        else if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("NCDEX"))
                        {
                            this.Text = "MCX NCDEX COMBINED ORDER ENTRY";
                        }
                        else if (cboExchangeL1.Text.Equals("MCX") || cboExchangeL1.Text.Equals("COMNSE"))
                        {
                            // As above, MCX is caught by the earlier test, so only COMNSE reaches
                            // this title.
                            this.Text = "MCX COMNSE COMBINED ORDER ENTRY";
                        }
                        else if (cboExchangeL1.Text.Equals("CDNSE") || cboExchangeL1.Text.Equals("MCXSX"))
                        {
                            this.Text = "CDNSE MCXSX COMBINED ORDER ENTRY";
                        }
                    }
                }

                else if (sActiveWindow.Equals("DPHOLDINGREPORT"))
                {
                    DataRow[] foundRows;
                    // Takes the best-buy rows with a nonzero quantity, highest rate first. The
                    // loop reads columns by position (0 exchange, 1 rate, 2 quantity), so
                    // BestBuyTable's column order matters.
                    foundRows = BestBuyTable.Select("BestBuyQty <> 0", "BestBuyRate desc");
                    if (foundRows != null && foundRows.Length > 0)
                    {
                        int prevQty = 0;

                        // Fills _availableQty from the best rates downward across at most two
                        // exchange fields. Each row adds the lesser of its quantity and what is
                        // still unallocated. Ex1, Ex2 and their quantities and prices are fields,
                        // so this loop starts from whatever they hold, and an empty Ex1 is what
                        // lets the first row become leg 1.
                        foreach (DataRow drows in foundRows)
                        {
                            Object[] oItemArray = drows.ItemArray;
                            // Example: _availableQty 500 with rows NSE 101.5 x200, BSE 101.4 x250,
                            // NSE 101.3 x300. Pass 1 has 500 left, so NSE takes 200. Pass 2 has
                            // 300 left, so BSE takes 250. Pass 3 has 50 left, so NSE adds 50 and
                            // Ex1Price becomes 101.3. Nothing is left after that.
                            prevQty = _availableQty - (Ex1Qty + Ex2Qty);
                            if (prevQty <= 0)
                            {
                                break;
                            }
                            else
                            {
                                if (string.IsNullOrEmpty(Ex1))
                                {
                                    Ex1 = oItemArray[0].ToString();
                                    // The whole row is taken when more than its quantity is still
                                    // needed; otherwise only the remainder is taken. Equal amounts
                                    // go to the else branch, with the same result.
                                    if (prevQty > Convert.ToInt32(oItemArray[2]))
                                    {
                                        Ex1Qty = Ex1Qty + Convert.ToInt32(oItemArray[2]);
                                    }
                                    else
                                    {
                                        Ex1Qty = Ex1Qty + prevQty;
                                    }
                                    // Because rows come highest first, the price kept is the
                                    // lowest rate used on this exchange so far.
                                    Ex1Price = oItemArray[1].ToString();
                                }
                                else if (Ex1.Equals(oItemArray[0].ToString()))
                                {
                                    if (prevQty > Convert.ToInt32(oItemArray[2]))
                                    {
                                        Ex1Qty = Ex1Qty + Convert.ToInt32(oItemArray[2]);
                                    }
                                    else
                                    {
                                        Ex1Qty = Ex1Qty + prevQty;
                                    }
                                    Ex1Price = oItemArray[1].ToString();

                                }
                                else if (!Ex1.Equals(oItemArray[0].ToString()))
                                {
                                    // Any exchange other than Ex1 lands in the Ex2 fields. A third
                                    // exchange renames Ex2 but adds to the same Ex2Qty.
                                    Ex2 = oItemArray[0].ToString();
                                    if (prevQty > Convert.ToInt32(oItemArray[2]))
                                    {
                                        Ex2Qty = Ex2Qty + Convert.ToInt32(oItemArray[2]);
                                    }
                                    else
                                    {
                                        Ex2Qty = Ex2Qty + prevQty;
                                    }
                                    Ex2Price = oItemArray[1].ToString();
                                }

                            }

                        }
                        if (!string.IsNullOrEmpty(Ex1))
                        {
                            cboExchangeL1.Text = Ex1;
                            // NSE takes the _Exch1Code symbol; every other exchange takes
                            // _Exch2Code.
                            if (Ex1.Equals("NSE"))
                            {
                                txtSymbol1.Text = _Exch1Code;
                            }
                            else
                            {
                                txtSymbol1.Text = _Exch2Code;
                            }

                            // The leave handler runs before quantity and price are written, as in
                            // the depth branch.
                            txtSymbol1_Leave(txtSymbol1, new EventArgs());
                            txtTotalQty1.Text = Ex1Qty.ToString();
                            txtPrice1.Text = Ex1Price;
                        }
                        if (!string.IsNullOrEmpty(Ex2))
                        {
                            cboExchangeL2.Text = Ex2;
                            if (Ex2.Equals("NSE"))
                            {
                                txtSymbol2.Text = _Exch1Code;
                            }
                            else
                            {
                                txtSymbol2.Text = _Exch2Code;
                            }
                            txtSymbol2_Leave(txtSymbol2, new EventArgs());
                            txtTotalQty2.Text = Ex2Qty.ToString();
                            txtPrice2.Text = Ex2Price;
                        }
                        else
                        {
                            // Without a second exchange, leg 2 is disabled, but here it is not
                            // cleared or greyed.
                            pnlLeg2.Enabled = false;
                        }

                        // When the book runs out before _availableQty is covered, the whole
                        // shortfall goes to one leg. cboBuySell1's index is read before this
                        // branch writes it near the end.
                        if (_availableQty > Ex1Qty + Ex2Qty)
                        {
                            int selectedBS = cboBuySell1.SelectedIndex;
                            // With index 1, the leg with the higher price gets the shortfall.
                            // Example: _availableQty 600 with the allocation above leaves 100;
                            // 101.3 is not above 101.4, so leg 2 becomes 250 + 100 = 350.
                            if (selectedBS.Equals(1))
                            {
                                // With no second leg, Ex2Price is empty and the rest goes to
                                // leg 1. Ex1Price must parse as a double, or the shared catch
                                // ends the prefill here.
                                if (string.IsNullOrEmpty(Ex2Price) || Convert.ToDouble(Ex1Price) > Convert.ToDouble(Ex2Price))
                                {
                                    txtTotalQty1.Text = (Ex1Qty + (_availableQty - (Ex1Qty + Ex2Qty))).ToString();
                                }
                                else
                                {
                                    txtTotalQty2.Text = (Ex2Qty + (_availableQty - (Ex1Qty + Ex2Qty))).ToString();
                                }
                              
                            }
                            else
                            {
                                // With any other index, the leg with the lower price gets the
                                // shortfall, and an empty Ex2Price again sends it to leg 1.
                                if (string.IsNullOrEmpty(Ex2Price) || Convert.ToDouble(Ex1Price) < Convert.ToDouble(Ex2Price))
                                {
                                    txtTotalQty1.Text = (Ex1Qty + (_availableQty - (Ex1Qty + Ex2Qty))).ToString();
                                }
                                else
                                {
                                    txtTotalQty2.Text = (Ex2Qty + (_availableQty - (Ex1Qty + Ex2Qty))).ToString();
                                }

                            }
                        }
                    }
                    else
                    {
                        // With no nonzero best-buy rows, the codes alone decide the legs.
                        // _Exch1Code gives leg 1 on NSE, plus leg 2 on BSE when _Exch2Code is also
                        // set. Otherwise _Exch2Code alone gives leg 1 on BSE.
                        if (!string.IsNullOrEmpty(_Exch1Code))
                        {
                            cboExchangeL1.Text = "NSE";
                            txtSymbol1.Text = _Exch1Code;
                            txtSymbol1_Leave(txtSymbol1, new EventArgs());
                            if (!string.IsNullOrEmpty(_Exch2Code))
                            {
                                txtSymbol2.Text = _Exch2Code;
                                cboExchangeL2.Text = "BSE";
                            }
                            else
                            {
                                pnlLeg2.Enabled = false;
                            }
                        }
                        else if (!string.IsNullOrEmpty(_Exch2Code))
                        {
                            cboExchangeL1.Text = "BSE";
                            txtSymbol1.Text = _Exch2Code;
                            txtSymbol1_Leave(txtSymbol1, new EventArgs());
                            pnlLeg2.Enabled = false;
                        }
                    }
                    // Written on every path through this branch after the legs are filled, so
                    // buy/sell index 1 replaces whatever was there before.
                    cboLeg.Text = "2Leg";
                    this.Text = "Any Order Entry";
                    cboBuySell1.SelectedIndex = 1;
                    txtUserRemarks.Text = "Any Order";
                }

                else if (_viewName.Equals("COMBINEDANYORDER"))
                {
                    string sInstrumentmode = string.Empty;
                    if (EltaDorApplication.ApplicationController.SelectedPacket != null)
                    {
                        sInstrumentmode = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                        if (sInstrumentmode == "F" || sInstrumentmode == "O" || sInstrumentmode == "E" || sInstrumentmode == "S" || sInstrumentmode == "ST" || sInstrumentmode == "C")
                        {
                            sSourceName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.SourceName);
                            string sUMC = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.Umc);
                            string sInstrumentType = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.InstrumentType);
                            sShortName = Convert.ToString(EltaDorApplication.ApplicationController.SelectedPacket.ShortName);
                            // GetUrlDetails gets the first letter of _buyOrSell's text, plus the
                            // packet's scrip code and source. Its result is read as pipe-separated
                            // fields: 0 exchange, 1 quantity, 2 price, and 3 and 4 a second
                            // quantity and price used when field 1 is 0. Fewer fields, or a
                            // non-numeric quantity, throws into the empty catch.
                            string exch = GetUrlDetails(_buyOrSell.ToString().Substring(0, 1), EltaDorApplication.ApplicationController.SelectedPacket.ScripCode, EltaDorApplication.ApplicationController.SelectedPacket.SourceName);

                            if (!string.IsNullOrEmpty(exch))
                            {
                                int grabQty = Convert.ToInt32(exch.Split('|')[1].ToString());
                                if (grabQty.Equals(0))
                                {
                                    // A zero quantity switches BSE to NSE for leg 1 and keeps any
                                    // other exchange as given. Example: "BSE|0|0|75|1200.5" gives
                                    // leg 1 NSE, with quantity 75 and price 1200.5 from fields 3
                                    // and 4.
                                    cboExchangeL1.Text = exch.Split('|')[0].ToString().Equals("BSE") ? "NSE" : exch.Split('|')[0].ToString();
                                }
                                else
                                {
                                    cboExchangeL1.Text = exch.Split('|')[0].ToString();
                                }

                            }
                            else
                            {
                                // With an empty result, leg 1 falls back to the packet's source,
                                // and the quantity and price boxes are left alone.
                                cboExchangeL1.Text = sSourceName;
                            }
                            txtSymbol1.Text = sShortName;
                            txtSymbol1_Leave(txtSymbol1, new EventArgs());
                            if (!string.IsNullOrEmpty(exch))
                            {
                                // Field 1 is parsed again here. Both the total and grab quantity
                                // boxes get the same field.
                                if (!Convert.ToInt32(exch.Split('|')[1].ToString()).Equals(0))
                                {
                                    txtTotalQty1.Text = exch.Split('|')[1].ToString();
                                    txtGrabQty.Text = exch.Split('|')[1].ToString();
                                    txtPrice1.Text = exch.Split('|')[2].ToString();
                                }
                                else
                                {
                                    txtTotalQty1.Text = exch.Split('|')[3].ToString();
                                    txtGrabQty.Text = exch.Split('|')[3].ToString();
                                    txtPrice1.Text = exch.Split('|')[4].ToString();
                                }
                            }
                        }
                    }

                    // Any _buyOrSell text other than BUY selects index 1 on both legs, although
                    // the title below treats only SELL as a sell.
                    if (_buyOrSell.ToString().Equals("BUY"))
                    {
                        cboBuySell1.SelectedIndex = 0;
                        cboBuySell2.SelectedIndex = 0;

                    }
                    else
                    {
                        cboBuySell1.SelectedIndex = 1;
                        cboBuySell2.SelectedIndex = 1;
                    }

                    // Writes the symbol and runs the leave handler again after the buy/sell
                    // change. When the packet was missing or its type was not listed, sShortName
                    // is empty here.
                    txtSymbol1.Text = sShortName;
                    txtSymbol1_Leave(txtSymbol1, new EventArgs());

                    // Leg 2 is always cleared, disabled and greyed in this branch, even though
                    // cboLeg still reads 2Leg.
                    ClearFields2(enumControlName.Exchange);
                    pnlLeg2.Enabled = false;
                    pnlLeg2.BackColor = Color.LightGray;

                    // The title and remarks text follow _buyOrSell; any value other than BUY or
                    // SELL gets the generic wording.
                    if (_buyOrSell.ToString().Equals("BUY"))
                    {
                        this.Text = "Any Buy Order Entry";
                        txtUserRemarks.Text = "Any Buy Order";
                    }
                    else if (_buyOrSell.ToString().Equals("SELL"))
                    {
                        this.Text = "Any Sell Order Entry";
                        txtUserRemarks.Text = "Any Sell Order";
                    }
                    else
                    {
                        this.Text = "Any Order Entry";
                        txtUserRemarks.Text = "Any Order";
                    }

                }
            }
            catch
            { }
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a T-SQL string literal; for
        /// example, A'B becomes A''B. Null stays null, and string concatenation then joins it as
        /// empty text.
        /// </summary>
        private static string EscapeSqlLiteral(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Appends Scripmaster to the exchange and wraps the result in square brackets, doubling
        /// any ] so the name cannot end the bracket early. MCX gives [MCXScripmaster], a]b gives
        /// [a]]bScripmaster], and a null exchange gives [Scripmaster].
        /// </summary>
        private static string ScripmasterTable(string exchange)
        {
            return "[" + (exchange + "Scripmaster").Replace("]", "]]") + "]";
        }
    }
}
