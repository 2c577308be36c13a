using System;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Syncfusion.Windows.Forms.Grid.Grouping;
using Syncfusion.Windows.Forms.Chart;
using Syncfusion.Windows.Forms.Tools;
using EltaDor.Utility;
using EltaDor.UI.Utility;
using EltaDor.Framework;
using EltaDor.DAL;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Partial class for <b>PTPreferences</b>
    /// </summary>
    public partial class PTPreferences
    {
        #region Private Method

        /// <summary>
        /// Method to position controls 
        /// </summary>
        private void PositionControls()
        {
            //Location of the panel is initialized to (0,0)
            Point pnlLocation = new Point(0, 0); 

            #region General Panel Position Initialization

            pnlGeneral.Location = pnlLocation;
            pnlOnDoEvent.Location = pnlLocation;
            pnlDataWindows.Location = pnlLocation;
            
            //To Initialize the size of the panel with the size of the Skin Form
            pnlGeneral.Dock = DockStyle.Fill;
            pnlWorkSpace.Dock = DockStyle.Fill;
            pnlPortfolio.Dock = DockStyle.Fill;
            pnlOrder.Dock = DockStyle.Fill;
            pnlTradingAccount.Dock = DockStyle.Fill;
            pnlPerformance.Dock = DockStyle.Fill;
            pnlFeatures.Dock = DockStyle.Fill;

            // Panel postions are set
            pnlOrder.Top = 0;
            pnlOrderConfMsg.Top = 55;
            pnlOrderAlerts.Top = 0;
            pnlOrderClientSBrk.Top = 0;
            pnlTradingAccount.Top = 0;
            #endregion

            #region para check

            pnlPortfolio.Location = pnlLocation;
            pnlMktDrvWatch.Location = pnlLocation;
            pnlTickerIndexInfo.Location = pnlLocation;
            pnlWorkSpace.Location = pnlLocation;
            pnlWorkSpaceStn.Location = pnlLocation;
            pnlWorkSpaceColProfile.Location = pnlLocation;
            pnlFeatures.Location = pnlLocation;
            pnlNewFeatures.Location = pnlLocation;
            pnlIncludeBSR.Location = pnlLocation;

            //painels set to not available
            pnlOrder.Visible = false;                       pnlPortfolio.Visible = false;
            pnlWorkSpace.Visible = false;                   pnlFeatures.Visible = false;
            pnlIncludeBSR.Visible = false;                  pnlDataWindows.Visible = false;
            pnlTradingAccount.Visible = false;
            pnlPerformance.Visible = false;
            #endregion

            pnlOnDoEvent.Visible = true;
            pnlGeneral.Visible = true;
        }

        /// <summary>
        /// Method to Validate WorkStation value
        /// </summary>
        /// <returns>Returns true if Work Station is valid</returns>
        private bool ValidateWorkStationValues()
        {
            if (chkAutoLockWorkstation.Checked)
            {
                if (txtMinutes.Text.Equals("0") || txtMinutes.Text.Equals(String.Empty) || String.IsNullOrEmpty(txtMinutes.Text) || !IsValidNumber(txtMinutes.Text))
                {
                    CommonUtility.ShowMessage("Locking Time cannot be zero.", "PowerTrade", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    return false;
                }
            }
            return true;
        }


        /// <summary>
        /// Method to fill Default Order details
        /// </summary>
        private void GetDefaultOrderDetails()
        {
            try
            {
                if (_preferencesDAL != null)
                {
                    // In PI or CI each market segment will hav preferences.
                    DataTable datatable = _preferencesDAL.GetDefaultOrderDetails(cboMarketSegment.Text.Trim());

                    if (datatable != null && datatable.Rows != null && datatable.Rows.Count > 0)
                    {
                        PopulateOrderDetails(datatable);
                    }
                }
            }
            catch (Exception exp)
            {
                CommonUtility.ShowMessage(exp.Message);
            }
        }

        /// <summary>
        /// Updates the Order table current row 1.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        private void UpdateOrderTableCurrentRow1(DataRow dataRow)
        {
            try
            {
                //If currently selected seg does exist in market dt, select that market seg id
                if (cboMarketSegment.SelectedIndex >= 0 && (int)cboMarketSegment.SelectedValue > 0)
                {
                    dataRow["MarketSegmentID"] = GetMarketSegmentID(_currentMarketSegment);
                }

                //MarkToMarket
                dataRow["IsMTMOnlineCalculation"] = chkMTMOnlineCalculation.Checked;

                //Margin or Delivery for PIS
                dataRow["MarginOrDelivery"] = cboMargin.Text;

                //Validity
                dataRow["Validity"] = cboPreValidity.Text;

                //Always the Preferences is Edit
                //Confirmation Alerts - Orders
                dataRow["IsFreshOrder"] = chkFreshOrder.Checked; //value1
                dataRow["IsOrderModification"] = chkOrderModification.Checked;//value2
                dataRow["IsMarketOrder"] = chkMarketOrder.Checked; //value3
                dataRow["IsOrderCancellation"] = chkOrderCancellation.Checked;//value5
                dataRow["IsUseMinOrderQty"] = chkMinOderQty.Checked;//value6
                dataRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] = chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked;//value7
                dataRow["IsUseDerivativeMinOrder"] = chkDerivativeMinOrder.Checked;//value8
                // order category
                dataRow["Ordercategory"] = cboOrdercategory.Text; //value9
                //Min Order Qty
                if (!String.IsNullOrEmpty(txtMinOrderQty.Text.Trim()) && IsValidNumber(txtMinOrderQty.Text))
                {
                    dataRow["MinOrderQty"] = Convert.ToInt32(txtMinOrderQty.Text.Trim());
                }
                else
                {
                    dataRow["MinOrderQty"] = 1;
                }

                //Confirmation Alerts - After Market Closed
                dataRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] = chkSetDefaultButton.Checked;
                //Order Alerts
                //Quantity Alert
                if (!String.IsNullOrEmpty(txtQtyAlert.Text.Trim()) && IsValidNumber(txtQtyAlert.Text))
                {
                    dataRow["QtyAlert"] = txtQtyAlert.Text.Trim();
                }
                else
                {
                    dataRow["QtyAlert"] = 0;
                }


                dataRow["IsMarketOrderWithProt"] = chkMarketOrderProt.Checked;

                //Market Order With Protection
                if (chkMarketOrderProt.Checked && !String.IsNullOrEmpty(txtMarketOrder.Text.Trim()))
                {
                    dataRow["MarketOrderWithProt"] = txtMarketOrder.Text.Trim();
                }
                else
                {
                    dataRow["MarketOrderWithProt"] = "0";
                }


                //Price Alert Percentage
                if (!String.IsNullOrEmpty(txtPriceAlert.Text.Trim()) && IsValidNumber(txtPriceAlert.Text))
                {
                    dataRow["PriceAlertPercentage"] = txtPriceAlert.Text.Trim();
                }
                else
                {
                    dataRow["PriceAlertPercentage"] = 0;
                }
                //Value Alert
                if (!String.IsNullOrEmpty(txtValueAlert.Text.Trim()) && IsValidNumber(txtValueAlert.Text))
                {
                    dataRow["ValueAlert"] = txtValueAlert.Text.Trim();
                }
                else
                {
                    dataRow["ValueAlert"] = 0;
                }
                //Theoretical Alert Percentage
                if (!String.IsNullOrEmpty(txtTheoroticalAlert.Text.Trim()))
                {
                    dataRow["TheoreticalAlertPercentage"] = txtTheoroticalAlert.Text.Trim();
                }
                else
                {
                    dataRow["TheoreticalAlertPercentage"] = 0;
                }

                //Pro / Cli//
                dataRow["ProOrCli"] = cboProCli.Text;

                //Retain Last Client ID
                dataRow["IsRetainLastClientID"] = chkLastClient.Checked;

                //Scrip Code Prefix
                dataRow["ScripCodePrefix"] = txtPrefixScripCode.Text.Trim();

                //Prefix Sub Broker ID
                dataRow["IsPrefixWithSubBrokerID"] = chkPrefixSubBroker.Checked;

                if (chkPrefixSubBroker.Checked)
                {
                    dataRow["PrefixSubBrokerIDWith"] = txtSubBrokerID.Text.Trim();
                }
                else
                {
                    dataRow["PrefixSubBrokerIDWith"] = String.Empty;
                }

                //Alert Message for Trigger Orders
                if (chkAlertMsgT.Checked)
                {
                    dataRow["IsAlertMsgT"] = 1;
                }
                else
                {
                    dataRow["IsAlertMsgT"] = 0;
                }
                if (chkAlertBanScrip.Checked)
                {
                    dataRow["IsAlertBanScrip"] = 1;
                }
                else
                {
                    dataRow["IsAlertBanScrip"] = 0;
                }
                // ICF2 Changes
                //Retain User Remarks
                dataRow["IsRetainUserRemarks"] = chkUserRemarks.Checked;

                //To Show or hide ControlCaption while performin any clean method to all the fields in order window for ICF 
                dataRow["IsCtrlCaptionRequired"] = chkCtrlCaptionOnSubmit.Checked;


                //Dealer Type CLI or Both or PRO.
                if (rdbCLI.Checked)
                {
                    dataRow["DealerType"] = "CLI";
                }
                else if (rdbPRO.Checked)
                {
                    dataRow["DealerType"] = "PRO";
                }
                else if (rdbBoth.Checked)
                {
                    dataRow["DealerType"] = "BOTH";
                }
                //Full Participant
                dataRow["IsFullParticipant"] = chkParticipant.Checked;
                //Disclose Qty
                if (chkLastClient.Checked)
                {
                    if (chkNoSkipClient.Checked)
                    {
                        dataRow["IsDiscloseQty"] = chkDiscQty.Checked;
                    }
                    else
                    {
                        dataRow["IsDiscloseQty"] = 0;
                    }
                    // Skip Client
                    dataRow["IsSkipClientForRetainLastClient"] = chkNoSkipClient.Checked;
                }
                else
                {
                    dataRow["IsDiscloseQty"] = 0;
                    dataRow["IsSkipClientForRetainLastClient"] = 0;
                }
                //Auto fill loginId for Prop
                dataRow["IsAutoLoginIdForPro"] = chkAutoFillLoginIdForPRO.Checked;

                //Disclosed Qty
                if (!String.IsNullOrEmpty(txtDisclosedQtyPer.Text.Trim()) && IsValidNumber(txtDisclosedQtyPer.Text))
                {
                    dataRow["DisclosedQty"] = Convert.ToInt32(txtDisclosedQtyPer.Text.Trim());
                }
                else
                {
                    dataRow["DisclosedQty"] = 0;
                }

                //Skip Tab
                dataRow["IsSkipTabRequired"] = chkSkipTabfromBox.Checked;

                if(ConfigurationService.getTradingSource().Equals("7"))
                    dataRow["FTLiteOneTouchSmartSLModify"] = chkOneTouchSmartSLModify.Checked;
                else
                    dataRow["OneTouchSmartSLModify"] = chkOneTouchSmartSLModify.Checked;

                //SingleClick MAx order
                if (ConfigurationService.getTradingSource().Equals("7"))
                    dataRow["FTLiteOrderSlicingMaxSingleOrderQty"] = chkOrderSlicingMaxOrderQty.Checked;
                else
                    dataRow["OrderSlicingMaxSingleOrderQty"] = chkOrderSlicingMaxOrderQty.Checked;
            }
            catch (Exception exp)
            {
                CommonUtility.ShowMessage(exp.Message);
            }
        }

        /// <summary>
        /// Updates the Order table current row.
        /// </summary>
        /// <param name="Ordertable">The Ordertable.</param>
        private void UpdateOrderTableCurrentRow(DataTable Ordertable)
        {
            try
            {
                if (Ordertable != null)
                {
                    //Always the Preferences is Edit
                    foreach (DataRow dataRow in Ordertable.Rows)
                    {
                        if (dataRow != null)
                        {
                            switch (dataRow["PreferenceKey"].ToString())
                            {
                                case "MarketSegmentID":
                                    dataRow["PreferenceValue"] = Convert.ToString(GetMarketSegmentID(_currentMarketSegment));
                                    break;
                                case "IsMTMOnlineCalculation":
                                    dataRow["PreferenceValue"] = chkMTMOnlineCalculation.Checked ? "1" : "0";
                                    break;
                                case "MarginOrDelivery":
                                    dataRow["PreferenceValue"] = cboMargin.Text;
                                    break;
                                case "Validity":
                                    dataRow["PreferenceValue"] = cboPreValidity.Text;
                                    break;
                                case "IsFreshOrder":
                                    //value1
                                    dataRow["PreferenceValue"] = chkFreshOrder.Checked ? "1" : "0";
                                    break;
                                case "IsOrderModification":
                                    //value2
                                    dataRow["PreferenceValue"] = chkOrderModification.Checked ? "1" : "0";
                                    break;
                                case "IsMarketOrder":
                                    //value3
                                    dataRow["PreferenceValue"] = chkMarketOrder.Checked ? "1" : "0";
                                    break;
                                case "IsOrderCancellation":
                                    //value5
                                    dataRow["PreferenceValue"] = chkOrderCancellation.Checked ? "1" : "0";
                                    break;
                                case "IsUseMinOrderQty":
                                    //value6
                                    dataRow["PreferenceValue"] = chkMinOderQty.Checked ? "1" : "0";
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                    //value7
                                    dataRow["PreferenceValue"] = chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked ? "1" : "0";
                                    break;
                                case "IsUseDerivativeMinOrder":
                                    //value8
                                    dataRow["PreferenceValue"] = chkDerivativeMinOrder.Checked ? "1" : "0";
                                    break;
                                case "Ordercategory":
                                    //value9
                                    dataRow["PreferenceValue"] = cboOrdercategory.Text;
                                    break;
                                case "MinOrderQty":
                                    if (!String.IsNullOrEmpty(txtMinOrderQty.Text.Trim()) && IsValidNumber(txtMinOrderQty.Text))
                                    {
                                        dataRow["PreferenceValue"] = Convert.ToInt32(txtMinOrderQty.Text.Trim());
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "1";
                                    }
                                    break;
                                case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                    dataRow["PreferenceValue"] = chkSetDefaultButton.Checked ? "1" : "0";
                                    break;
                                case "QtyAlert":
                                    if (!String.IsNullOrEmpty(txtQtyAlert.Text.Trim()) && IsValidNumber(txtQtyAlert.Text))
                                    {
                                        dataRow["PreferenceValue"] = txtQtyAlert.Text.Trim();
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    break;
                                case "IsMarketOrderWithProt":
                                    dataRow["PreferenceValue"] = chkMarketOrderProt.Checked ? "1" : "0";
                                    break;
                                case "MarketOrderWithProt":
                                    if (chkMarketOrderProt.Checked && !String.IsNullOrEmpty(txtMarketOrder.Text.Trim()))
                                    {
                                        dataRow["PreferenceValue"] = txtMarketOrder.Text.Trim();
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    break;
                                case "PriceAlertPercentage":
                                    if (!String.IsNullOrEmpty(txtPriceAlert.Text.Trim()) && IsValidNumber(txtPriceAlert.Text))
                                    {
                                        dataRow["PreferenceValue"] = txtPriceAlert.Text.Trim();
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    break;
                                case "ValueAlert":
                                    if (!String.IsNullOrEmpty(txtValueAlert.Text.Trim()) && IsValidNumber(txtValueAlert.Text))
                                    {
                                        dataRow["PreferenceValue"] = txtValueAlert.Text.Trim();
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    break;
                                case "TheoreticalAlertPercentage":
                                    if (!String.IsNullOrEmpty(txtTheoroticalAlert.Text.Trim()))
                                    {
                                        dataRow["PreferenceValue"] = txtTheoroticalAlert.Text.Trim();
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    break;
                                case "ProOrCli":
                                    dataRow["PreferenceValue"] = cboProCli.Text.Trim();
                                    break;
                                case "IsRetainLastClientID":
                                    dataRow["PreferenceValue"] = chkLastClient.Checked ? "1" : "0";
                                    break;
                                case "ScripCodePrefix":
                                    dataRow["PreferenceValue"] = txtPrefixScripCode.Text.Trim();
                                    break;
                                case "IsPrefixWithSubBrokerID":
                                    dataRow["PreferenceValue"] = chkPrefixSubBroker.Checked ? "1" : "0";
                                    break;
                                case "PrefixSubBrokerIDWith":
                                    if (chkPrefixSubBroker.Checked)
                                    {
                                        dataRow["PreferenceValue"] = txtSubBrokerID.Text.Trim();
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = String.Empty;
                                    }
                                    break;
                                case "IsAlertMsgT":
                                    if (chkAlertMsgT.Checked)
                                    {
                                        dataRow["PreferenceValue"] = "1";
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    break;
                                case "IsAlertBanScrip":
                                    if (chkAlertBanScrip.Checked)
                                    {
                                        dataRow["PreferenceValue"] = "1";
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    break;
                                case "IsRetainUserRemarks":
                                    dataRow["PreferenceValue"] = chkUserRemarks.Checked ? "1" : "0";
                                    break;
                                case "IsCtrlCaptionRequired":
                                    dataRow["PreferenceValue"] = chkCtrlCaptionOnSubmit.Checked ? "1" : "0";
                                    break;
                                case "DealerType":
                                    if (rdbCLI.Checked)
                                    {
                                        dataRow["PreferenceValue"] = "CLI";
                                    }
                                    else if (rdbPRO.Checked)
                                    {
                                        dataRow["PreferenceValue"] = "PRO";
                                    }
                                    else if (rdbBoth.Checked)
                                    {
                                        dataRow["PreferenceValue"] = "BOTH";
                                    }
                                    break;
                                case "IsFullParticipant":
                                    dataRow["PreferenceValue"] = chkParticipant.Checked ? "1" : "0";
                                    break;
                                case "IsDiscloseQty":
                                    if (chkLastClient.Checked)
                                    {
                                        if (chkNoSkipClient.Checked)
                                        {
                                            dataRow["PreferenceValue"] = chkDiscQty.Checked ? "1" : "0";
                                        }
                                        else
                                        {
                                            dataRow["PreferenceValue"] = "0";
                                        }
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    break;
                                case "IsSkipClientForRetainLastClient":
                                    if (chkLastClient.Checked)
                                    {
                                        dataRow["PreferenceValue"] = chkNoSkipClient.Checked ? "1" : "0";
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    break;
                                case "IsAutoLoginIdForPro":
                                    dataRow["PreferenceValue"] = chkAutoFillLoginIdForPRO.Checked ? "1" : "0";
                                    break;
                                case "DisclosedQty":
                                    if (!String.IsNullOrEmpty(txtDisclosedQtyPer.Text.Trim()) && IsValidNumber(txtDisclosedQtyPer.Text))
                                    {
                                        dataRow["PreferenceValue"] = txtDisclosedQtyPer.Text.Trim();
                                    }
                                    else
                                    {
                                        dataRow["PreferenceValue"] = "0";
                                    }
                                    break;
                                case "IsSkipTabRequired":
                                    dataRow["PreferenceValue"] = chkSkipTabfromBox.Checked ? "1" : "0";
                                    break;
                                case "FTLiteOneTouchSmartSLModify":
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                        dataRow["PreferenceValue"] = chkOneTouchSmartSLModify.Checked ? "1" : "0";
                                    break;
                                case "OneTouchSmartSLModify":
                                    if (!ConfigurationService.getTradingSource().Equals("7"))
                                        dataRow["PreferenceValue"] = chkOneTouchSmartSLModify.Checked ? "1" : "0";
                                    break;
                                case "FTLiteOrderSlicingMaxSingleOrderQty":
                                    if (ConfigurationService.getTradingSource().Equals("7"))
                                        dataRow["PreferenceValue"] = chkOrderSlicingMaxOrderQty.Checked ? "1" : "0";
                                    break;
                                case "OrderSlicingMaxSingleOrderQty":
                                    if (!ConfigurationService.getTradingSource().Equals("7"))
                                        dataRow["PreferenceValue"] = chkOrderSlicingMaxOrderQty.Checked ? "1" : "0";
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                CommonUtility.ShowMessage(exp.Message);
            }
        }

        #endregion
    }
}
