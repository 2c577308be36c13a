/*
 * Keeps the order settings on the PT preferences form in step with in-memory tables as the segment
 * chosen in cboMarketSegment changes. Each update pass first writes the controls back into the
 * rows of the segment last shown (_currentMarketSegment) and copies the MTM online calculation and
 * auto-fill login id for PRO choices onto other segments' rows. It then loads the selected
 * segment's values into the controls, refreshes order and special event preferences when a
 * matching event row exists, and finally records the new segment. The "1"-suffixed pair reads wide
 * rows with one column per setting, while the other pair reads PreferenceKey/PreferenceValue rows.
 * A separate method loads default workspace details through _preferencesDAL.
 */
#region../../Assemblies/Namespace

using System;

#endregion

namespace EltaDor.UI.Forms.Tools
{
	/// <summary>
	/// PT Preferences
	/// </summary>
	public partial class PTPreferences : Base.ThemeBaseForm
	{
		#region Private Method

		/// <summary>
		/// This method is used to update and populate the order preference.
		/// </summary>
		private void UpdateAndPopulateOrderPreferences1()
		{
			// Works on a wide _orderDetailTable in which each row is one segment, identified by
			// MarketSegmentName, and each setting is a column. Any exception ends the pass and is
			// shown through CommonUtility.ShowMessage, including those rethrown by
			// PopulateOrderDetailsForSelectedMarketSegment1. When that happens the remaining steps
			// and the update of _currentMarketSegment are skipped.
			try
			{
				// With a null or empty order table nothing happens at all: there is no write-back
				// and no event refresh, and _currentMarketSegment keeps its value.
				if (_orderDetailTable != null && _orderDetailTable.Rows != null && _orderDetailTable.Rows.Count > 0)
				{
					System.Data.DataRow currentRow;
					// While the form is still initializing the write-back is skipped, so control
					// values that have not been loaded yet are not stored over the table's values.
					if (!_isUnderInitialization)
					{
						for (int i = 0; i < _orderDetailTable.Rows.Count; i++)
						{
							currentRow = _orderDetailTable.Rows[i];
							// The write-back must run before the populate loop below, because
							// populating overwrites the controls with the new segment's values and
							// the old segment's edits would be lost.
							if (currentRow != null && currentRow["MarketSegmentName"] != DBNull.Value && currentRow["MarketSegmentName"].ToString().Equals(_currentMarketSegment))
							{
								// UpdateOrderTableCurrentRow1 receives the live row, so whatever
								// it changes lands directly in _orderDetailTable.
								this.UpdateOrderTableCurrentRow1(currentRow);
							}
							else
							{
								// Booleans are stored here as "True"/"False" text, which
								// Convert.ToBoolean in
								// PopulateOrderDetailsForSelectedMarketSegment1 reads back.
								currentRow["IsMTMOnlineCalculation"] = this.chkMTMOnlineCalculation.Checked.ToString();
								currentRow["IsAutoLoginIdForPro"] = this.chkAutoFillLoginIdForPRO.Checked.ToString();
							}
						}
					}

					for (int i = 0; i < _orderDetailTable.Rows.Count; i++)
					{
						currentRow = _orderDetailTable.Rows[i];
						// Only the first row whose segment equals the combo text is loaded; the
						// break stops the scan there.
						if (currentRow != null && currentRow["MarketSegmentName"] != DBNull.Value && currentRow["MarketSegmentName"].ToString().Equals(cboMarketSegment.Text))
						{
							this.PopulateOrderDetailsForSelectedMarketSegment1(currentRow);
							break;
						}
					}

					// UpdateAndPopulateOrderEventPreferences runs at most once. It runs only when
					// _eventDetailTable has a row for the selected segment whose PTEventName
					// matches cboOrderEvent.
					for (int i = 0; i < _eventDetailTable.Rows.Count; i++)
					{
						currentRow = _eventDetailTable.Rows[i];
						if (currentRow != null && currentRow["MarketSegment"] != DBNull.Value && currentRow["MarketSegment"].ToString().Equals(cboMarketSegment.Text) && currentRow["PTEventName"].ToString().Equals(cboOrderEvent.Text))
						{
							this.UpdateAndPopulateOrderEventPreferences();
							break;
						}
					}

					for (int i = 0; i < _eventDetailTable.Rows.Count; i++)
					{
						currentRow = _eventDetailTable.Rows[i];
						// Special events are matched against rows filed under "All Exchange", not
						// under the selected segment, and the event name comes from
						// cboSpecialEvent.
						if (currentRow != null && currentRow["MarketSegment"] != DBNull.Value && currentRow["MarketSegment"].ToString().Equals("All Exchange") && currentRow["PTEventName"].ToString().Equals(cboSpecialEvent.Text))
						{
							this.UpdateAndPopulateSpecialEventPreferences();
							break;
						}
					}
					// This is recorded last so that the next pass writes the controls back into
					// the rows of the segment now on screen.
					_currentMarketSegment = cboMarketSegment.Text;
				}
			}
			catch (Exception exp)
			{
				EltaDor.UI.Utility.CommonUtility.ShowMessage(exp.Message);
			}
		}
		/// <summary>
		/// This method is used to update and populate the order preference.
		/// </summary>
		private void UpdateAndPopulateOrderPreferences()
		{
			// Works on a key/value _orderDetailTable, where each row holds one PreferenceKey and
			// its PreferenceValue for the segment in MarketSegment, so one segment spans several
			// rows. Flags are written as "1"/"0", matching the Convert.ToInt32(value) > 0 reads in
			// PopulateOrderDetailsForSelectedMarketSegment. Failures are shown as a message rather
			// than rethrown.
			try
			{
				if (_orderDetailTable != null && _orderDetailTable.Rows != null && _orderDetailTable.Rows.Count > 0)
				{
					System.Data.DataRow currentRow;
					// This is the same initialization guard as in the wide variant; without it, a
					// pass during loading would copy unset control values into the table.
					if (!_isUnderInitialization)
					{
						for (int i = 0; i < _orderDetailTable.Rows.Count; i++)
						{
							currentRow = _orderDetailTable.Rows[i];
							
							if (currentRow != null && currentRow["MarketSegment"] != DBNull.Value && currentRow["MarketSegment"].ToString().Equals(_currentMarketSegment))
							{
								// Each row holds one key of the segment; UpdateOrderTableCurrentRow
								// sets the rows of the table it is given, so a one-row copy takes the
								// screen's value and hands it back.
								System.Data.DataTable keyTable = _orderDetailTable.Clone();
								keyTable.ImportRow(currentRow);
								this.UpdateOrderTableCurrentRow(keyTable);
								// Only PreferenceValue is carried back to the original row;
								// anything else UpdateOrderTableCurrentRow changes on the one-row
								// copy is discarded with it.
								currentRow["PreferenceValue"] = keyTable.Rows[0]["PreferenceValue"];
							}
							else
							{
								// MTM online calculation and auto-fill login id for PRO are copied
								// onto every other segment's rows of those keys, so these two
								// settings behave as global rather than per segment.
								if (currentRow["PreferenceKey"].ToString().Equals("IsMTMOnlineCalculation"))
									currentRow["PreferenceValue"] = this.chkMTMOnlineCalculation.Checked ? "1" : "0";
								else if (currentRow["PreferenceKey"].ToString().Equals("IsAutoLoginIdForPro"))
									currentRow["PreferenceValue"] = this.chkAutoFillLoginIdForPRO.Checked ? "1" : "0";
							}
						}
					}

                    // The filter runs on a deep copy, and ToTable returns yet another table, so
                    // edits made while populating never reach _orderDetailTable (the
                    // IsAlertBanScrip rewrite is one such edit). Single quotes in the segment text
                    // are doubled so the RowFilter expression stays well formed; for example, O'X
                    // becomes 'O''X'.
                    System.Data.DataTable dt = new System.Data.DataView(_orderDetailTable.Copy()) { RowFilter = "MarketSegment = '" + cboMarketSegment.Text.Replace("'", "''") + "'" }.ToTable();
					// When the selected segment has no rows, the controls keep whatever they
					// showed before.
					if(dt != null && dt.Rows.Count >0)
					{
                        this.PopulateOrderDetailsForSelectedMarketSegment(dt);
					}

					// Events are matched by the EventName column here, and the break limits the
					// refresh to one call even when several rows match.
					for (int i = 0; i < _eventDetailTable.Rows.Count; i++)
					{
						currentRow = _eventDetailTable.Rows[i];
						if (currentRow != null && currentRow["MarketSegment"] != DBNull.Value && currentRow["MarketSegment"].ToString().Equals(cboMarketSegment.Text) && currentRow["EventName"].ToString().Equals(cboOrderEvent.Text))
						{
							this.UpdateAndPopulateOrderEventPreferences();
							break;
						}
					}

					for (int i = 0; i < _eventDetailTable.Rows.Count; i++)
					{
						currentRow = _eventDetailTable.Rows[i];
						// Special events are looked up under the selected segment here, not under
						// "All Exchange" as in the wide variant.
						if (currentRow != null && currentRow["MarketSegment"] != DBNull.Value && currentRow["MarketSegment"].ToString().Equals(cboMarketSegment.Text) && currentRow["EventName"].ToString().Equals(cboSpecialEvent.Text))
						{
							this.UpdateAndPopulateSpecialEventPreferences();
							break;
						}
					}
					// This must stay after the write-back loop; set before it, the old screen's
					// values would be stored under the new segment's rows.
					_currentMarketSegment = cboMarketSegment.Text;
				}
			}
			catch (Exception exp)
			{
				EltaDor.UI.Utility.CommonUtility.ShowMessage(exp.Message);
			}
		}

		/// <summary>
		/// This method is used to populate order details for the selected market segment.
		/// </summary>
		/// <param name="currentRow">current row</param>
		private void PopulateOrderDetailsForSelectedMarketSegment1(System.Data.DataRow currentRow)
		{
			// Reads one wide row and pushes each non-null column into its control, while a DBNull
			// column leaves its control unchanged. Any failure is rethrown as a new Exception
			// carrying only the message, and the caller shows it. One example is Convert.ToBoolean
			// on text other than true/false.
			try
			{
				if (currentRow != null)
				{
					if (currentRow["IsMTMOnlineCalculation"] != DBNull.Value)
					{
						chkMTMOnlineCalculation.Checked = Convert.ToBoolean(currentRow["IsMTMOnlineCalculation"]);
					}

					// The margin and validity combos are set only when the stored text is
					// non-empty and the combo already has items; otherwise their text stays as it
					// was.
					if (currentRow["MarginOrDelivery"] != DBNull.Value && !string.IsNullOrEmpty(currentRow["MarginOrDelivery"].ToString()) && cboMargin.Items.Count > 0)
					{
						cboMargin.Text = currentRow["MarginOrDelivery"].ToString();
					}

					if (currentRow["Validity"] != DBNull.Value && !string.IsNullOrEmpty(currentRow["Validity"].ToString()) && cboPreValidity.Items.Count > 0)
					{
						cboPreValidity.Text = currentRow["Validity"].ToString();
					}

					if (currentRow["IsFreshOrder"] != DBNull.Value)
					{
						chkFreshOrder.Checked = Convert.ToBoolean(currentRow["IsFreshOrder"]);
					}

					if (currentRow["IsOrderModification"] != DBNull.Value)
					{
						chkOrderModification.Checked = Convert.ToBoolean(currentRow["IsOrderModification"]);
					}
					if (currentRow["IsMarketOrder"] != DBNull.Value)
					{
						chkMarketOrder.Checked = Convert.ToBoolean(currentRow["IsMarketOrder"]);
					}
					if (currentRow["IsOrderCancellation"] != DBNull.Value)
					{
						chkOrderCancellation.Checked = Convert.ToBoolean(currentRow["IsOrderCancellation"]);
					}

					if (currentRow["IsUseMinOrderQty"] != DBNull.Value)
					{
						chkMinOderQty.Checked = Convert.ToBoolean(currentRow["IsUseMinOrderQty"]);
					}
					if (currentRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"] != DBNull.Value)
					{
						chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked = Convert.ToBoolean(currentRow["IsSetDefaultButtonAsYesForOrdersAlertMsg"]);
					}
					if (currentRow["IsUseDerivativeMinOrder"] != DBNull.Value)
					{
						chkDerivativeMinOrder.Checked = Convert.ToBoolean(currentRow["IsUseDerivativeMinOrder"]);
					}
					if (currentRow["MinOrderQty"] != DBNull.Value)
					{
						txtMinOrderQty.Text = currentRow["MinOrderQty"].ToString();
					}
					
					if (currentRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"] != DBNull.Value)
					{
						chkSetDefaultButton.Checked = Convert.ToBoolean(currentRow["IsSetDefaultButtonAsYesForOrdersAfterMarketClosed"]);
					}

					if (currentRow["QtyAlert"] != DBNull.Value)
					{
						txtQtyAlert.Text = currentRow["QtyAlert"].ToString();
					}

					if (currentRow["IsMarketOrderWithProt"] != DBNull.Value)
					{
						chkMarketOrderProt.Checked = Convert.ToBoolean(currentRow["IsMarketOrderWithProt"]);
					}
					if (currentRow["MarketOrderWithProt"] != DBNull.Value)
					{
						txtMarketOrder.Text = currentRow["MarketOrderWithProt"].ToString();
					}
					if (currentRow["PriceAlertPercentage"] != DBNull.Value)
					{
						txtPriceAlert.Text = currentRow["PriceAlertPercentage"].ToString();
					}
					if (currentRow["ValueAlert"] != DBNull.Value)
					{
						// The value passes through Convert.ToInt64 so the box shows a whole
						// number. A fractional double or decimal such as 12.5 is rounded to even,
						// giving 12.
						txtValueAlert.Text = (Convert.ToInt64(currentRow["ValueAlert"])).ToString();
					}
					if (currentRow["TheoreticalAlertPercentage"] != DBNull.Value)
					{
						txtTheoroticalAlert.Text = currentRow["TheoreticalAlertPercentage"].ToString();
					}
					
					if (currentRow["ProOrCli"] != DBNull.Value && !string.IsNullOrEmpty(currentRow["ProOrCli"].ToString()))
					{
						// Stored values other than "PRO" and "CLI" leave cboProCli as it was.
						if (currentRow["ProOrCli"].ToString() == "PRO")
						{
							cboProCli.Text = "PRO";
						}
						else if (currentRow["ProOrCli"].ToString() == "CLI")
						{
							// When getTradingSource() returns "7", a stored CLI is shown as
							// "SELF"; the row itself is not changed.
							if(EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
							{
								cboProCli.Text = "SELF";
							}
						 else
							{
								cboProCli.Text = "CLI";
							}
						}
					}

					if (currentRow["IsRetainLastClientID"] != DBNull.Value)
					{
						chkLastClient.Checked = Convert.ToBoolean(currentRow["IsRetainLastClientID"]);
					}

					if (currentRow["ScripCodePrefix"] != DBNull.Value)
					{
						txtPrefixScripCode.Text = currentRow["ScripCodePrefix"].ToString();
					}
					if (currentRow["IsPrefixWithSubBrokerID"] != DBNull.Value)
					{
						chkPrefixSubBroker.Checked = Convert.ToBoolean(currentRow["IsPrefixWithSubBrokerID"]);
					}
					if (currentRow["PrefixSubBrokerIDWith"] != DBNull.Value)
					{
						txtSubBrokerID.Text = currentRow["PrefixSubBrokerIDWith"].ToString();
					}
					
					if (currentRow["IsAlertMsgT"] != DBNull.Value)
					{
						chkAlertMsgT.Checked = Convert.ToBoolean(currentRow["IsAlertMsgT"]);
					}

					if (currentRow["IsAlertBanScrip"] != DBNull.Value)
					{
						chkAlertBanScrip.Checked = Convert.ToBoolean(currentRow["IsAlertBanScrip"]);
					}
					if (currentRow["IsRetainUserRemarks"] != DBNull.Value)
					{
						chkUserRemarks.Checked = Convert.ToBoolean(currentRow["IsRetainUserRemarks"]);
					}
					if (currentRow["IsCtrlCaptionRequired"] != DBNull.Value)
					{
						chkCtrlCaptionOnSubmit.Checked = Convert.ToBoolean(currentRow["IsCtrlCaptionRequired"]);
					}

					// Setting the Dealer Type
					if (currentRow["DealerType"] != DBNull.Value)
					{
						this.DealerType(Convert.ToString(currentRow["DealerType"]), false, true);
					}

					if (currentRow["IsFullParticipant"] != DBNull.Value)
					{
						chkParticipant.Checked = Convert.ToBoolean(currentRow["IsFullParticipant"]);
					}
					if (currentRow["OrderCategory"] != DBNull.Value)
					{
						cboOrdercategory.Text = currentRow["OrderCategory"].ToString();
					}
					if (currentRow["IsDiscloseQty"] != DBNull.Value)
					{
						chkDiscQty.Checked = Convert.ToBoolean(currentRow["IsDiscloseQty"]);
					}
					else if(currentRow["IsDiscloseQty"].ToString().Equals(string.Empty))
					{
						chkDiscQty.Checked=false;
					}
					if (currentRow["IsAutoLoginIdForPro"] != DBNull.Value)
					{
						chkAutoFillLoginIdForPRO.Checked = Convert.ToBoolean(currentRow["IsAutoLoginIdForPro"]);
					}

					if (currentRow["IsSkipClientForRetainLastClient"] != DBNull.Value)
					{
						chkNoSkipClient.Checked = Convert.ToBoolean(currentRow["IsSkipClientForRetainLastClient"]);
					}
					// A positive amount ticks the percentage box and shows the number, so 25 gives
					// a checked box with "25". A zero or null amount unticks the box but leaves
					// the old text in txtDisclosedQtyPer.
					if (currentRow["DisclosedQty"] != DBNull.Value && Convert.ToDouble(currentRow["DisclosedQty"]) > 0)
					{
						chkDisCloseQtyPer.Checked = true;
						txtDisclosedQtyPer.Text = currentRow["DisclosedQty"].ToString();
                    }
                    else
                    {
                        chkDisCloseQtyPer.Checked = false;
                    }
					// For MCX, NCDEX, COMNSE and COMBSE the stored skip-tab value is ignored and
					// chkSkipTabfromBox keeps its current state.
					if (currentRow["IsSkipTabRequired"] != DBNull.Value && !this.cboMarketSegment.Text.Equals("MCX") && !this.cboMarketSegment.Text.Equals("NCDEX") && !this.cboMarketSegment.Text.Equals("COMNSE") && !this.cboMarketSegment.Text.Equals("COMBSE"))
					{
						chkSkipTabfromBox.Checked = Convert.ToBoolean(currentRow["IsSkipTabRequired"]);
					}
                    // Trading source "7" reads the FTLite-prefixed columns for the one-touch SL
                    // modify and order slicing boxes; any other source reads the unprefixed
                    // columns.
                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                    {
                        if (currentRow["FTLiteOneTouchSmartSLModify"] != DBNull.Value)
                        {
                            chkOneTouchSmartSLModify.Checked = Convert.ToBoolean(currentRow["FTLiteOneTouchSmartSLModify"]);
                        }
                    }
                    else 
                    {
                        if (currentRow["OneTouchSmartSLModify"] != DBNull.Value)
                        {
                            chkOneTouchSmartSLModify.Checked = Convert.ToBoolean(currentRow["OneTouchSmartSLModify"]);
                        }
                    }
                    if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                    {
                        if (currentRow["FTLiteOrderSlicingMaxSingleOrderQty"] != DBNull.Value)
                        {
                            chkOrderSlicingMaxOrderQty.Checked = Convert.ToBoolean(currentRow["FTLiteOrderSlicingMaxSingleOrderQty"]);
                        }
                    }
                    else
                    {
                        if(currentRow["OrderSlicingMaxSingleOrderQty"] != DBNull.Value)
                        {
                            chkOrderSlicingMaxOrderQty.Checked = Convert.ToBoolean(currentRow["OrderSlicingMaxSingleOrderQty"]);
                        }
                    }
				}
			}
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// This method is used to populate order details for the selected market segment.
		/// </summary>
		/// <param name="orderdetail">current rows</param>
        private void PopulateOrderDetailsForSelectedMarketSegment(System.Data.DataTable orderdetail)
		{
            // Walks the rows in order and routes each PreferenceKey to its control through the
            // switch. Unknown keys fall to default and are ignored, and a key that appears twice
            // is set by the later row. Flags are read as Convert.ToInt32(value) > 0, so "1" checks
            // and "0" unchecks, while empty or non-numeric text throws and is rethrown with its
            // message only.
            try
            {
                if (orderdetail != null && orderdetail.Rows != null && orderdetail.Rows.Count > 0)
                {
                    foreach (System.Data.DataRow currentRow in orderdetail.Rows)
                    {
                        switch (currentRow["PreferenceKey"].ToString())
                        {
                            case "IsMTMOnlineCalculation":
                                this.chkMTMOnlineCalculation.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "MarginOrDelivery":
                                // As in the wide variant, the combo text is set only for non-empty
                                // values and only once the combo has items.
                                if (!string.IsNullOrEmpty(currentRow["PreferenceValue"].ToString()) && cboMargin.Items.Count > 0)
                                {
                                    cboMargin.Text = currentRow["PreferenceValue"].ToString();
                                }
                                break;

                            case "Validity":
                                if (!string.IsNullOrEmpty(currentRow["PreferenceValue"].ToString()) && cboPreValidity.Items.Count > 0)
                                {
                                    cboPreValidity.Text = currentRow["PreferenceValue"].ToString();
                                }
                                break;
                            case "IsFreshOrder":
                                this.chkFreshOrder.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "IsOrderModification":
                                this.chkOrderModification.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "IsMarketOrder":
                                this.chkMarketOrder.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "IsOrderCancellation":
                                this.chkOrderCancellation.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "IsUseMinOrderQty":
                                chkMinOderQty.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "IsSetDefaultButtonAsYesForOrdersAlertMsg":
                                chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "IsUseDerivativeMinOrder":
                                chkDerivativeMinOrder.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "MinOrderQty":
                                txtMinOrderQty.Text = currentRow["PreferenceValue"].ToString();
                                break;

                            case "IsSetDefaultButtonAsYesForOrdersAfterMarketClosed":
                                chkSetDefaultButton.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "QtyAlert":
                                txtQtyAlert.Text = currentRow["PreferenceValue"].ToString();
                                break;

                            case "IsMarketOrderWithProt":
                                chkMarketOrderProt.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "MarketOrderWithProt":
                                txtMarketOrder.Text = Convert.ToString(currentRow["PreferenceValue"]);                               
                                break;

                            case "PriceAlertPercentage":
                                txtPriceAlert.Text = currentRow["PreferenceValue"].ToString();
                                break;

                            case "ValueAlert":
                                // Unlike the wide variant, the value alert text is copied as
                                // stored, with no whole-number conversion.
                                txtValueAlert.Text = currentRow["PreferenceValue"].ToString();
                                break;

                            case "TheoreticalAlertPercentage":
                                txtTheoroticalAlert.Text = currentRow["PreferenceValue"].ToString();
                                break;

                            case "ProOrCli":
                                if (!string.IsNullOrEmpty(currentRow["PreferenceValue"].ToString()))
                                {
                                    if (currentRow["PreferenceValue"].ToString() == "PRO")
                                    {
                                        cboProCli.Text = "PRO";
                                    }
                                    else if (currentRow["PreferenceValue"].ToString() == "CLI")
                                    {
                                        // This is the same mapping as the wide variant: under
                                        // trading source "7", a stored CLI appears as "SELF".
                                        if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            cboProCli.Text = "SELF";
                                        }
                                        else
                                        {
                                            cboProCli.Text = "CLI";
                                        }
                                    }
                                }
                                break;

                            case "IsRetainLastClientID":
                                chkLastClient.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                    break;

                            case "ScripCodePrefix":
                                    txtPrefixScripCode.Text = Convert.ToString(currentRow["PreferenceValue"]);
                                break;

                            case "IsPrefixWithSubBrokerID":
                                chkPrefixSubBroker.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "PrefixSubBrokerIDWith":
                                txtSubBrokerID.Text = Convert.ToString(currentRow["PreferenceValue"]);
                                break;

                            case "IsAlertMsgT":
                                chkAlertMsgT.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "IsAlertBanScrip":
                                // The value may arrive as "true"/"false" text, which
                                // Convert.ToInt32 cannot parse, so it is first rewritten as
                                // "1"/"0"; for example, "True" becomes "1" and checks the box. The
                                // rewrite lands on the row passed in, which for the caller above
                                // is a filtered copy.
                                if (currentRow["PreferenceValue"].ToString().ToLower().Equals("true"))
                                {
                                    currentRow["PreferenceValue"] = "1";
                                }
                                else if (currentRow["PreferenceValue"].ToString().ToLower().Equals("false"))
                                {
                                    currentRow["PreferenceValue"] = "0";
                                }
                                chkAlertBanScrip.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "IsRetainUserRemarks":
                                this.chkUserRemarks.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "IsCtrlCaptionRequired":
                                chkCtrlCaptionOnSubmit.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "DealerType":
                                    this.DealerType(Convert.ToString(currentRow["PreferenceValue"]), false, true);
                                break;

                            case "IsFullParticipant":
                                this.chkParticipant.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "OrderCategory":
                                cboOrdercategory.Text = Convert.ToString(currentRow["PreferenceValue"]);
                                break;

                            case "IsDiscloseQty":
                                // An empty value unchecks the box instead of letting
                                // Convert.ToInt32 throw on "".
                                if (!currentRow["PreferenceValue"].ToString().Equals(string.Empty))
                                {
                                    chkDiscQty.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                }
                                else 
                                {
                                    chkDiscQty.Checked = false;
                                }
                                break;

                            case "IsAutoLoginIdForPro":
                                // This is the same empty-text guard, so an empty or null value
                                // unchecks the box.
                                chkAutoFillLoginIdForPRO.Checked = !string.IsNullOrEmpty(Convert.ToString(currentRow["PreferenceValue"])) ? Convert.ToInt32(currentRow["PreferenceValue"]) > 0 : false;
                                break;

                            case "IsSkipClientForRetainLastClient":
                                chkNoSkipClient.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                break;

                            case "DisclosedQty":
                                if (Convert.ToDouble(currentRow["PreferenceValue"]) > 0)
                                {
                                    this.chkDisCloseQtyPer.Checked = true;
                                    this.txtDisclosedQtyPer.Text = currentRow["PreferenceValue"].ToString();
                                }
                                else
                                {
                                    this.chkDisCloseQtyPer.Checked = false;
                                }
                                break;

                            case "IsSkipTabRequired":
                                // The empty branch leaves chkSkipTabfromBox unchanged for these
                                // four segments, as in the wide variant.
                                if (this.cboMarketSegment.Text.Equals("MCX") || this.cboMarketSegment.Text.Equals("NCDEX") || this.cboMarketSegment.Text.Equals("COMNSE") || this.cboMarketSegment.Text.Equals("COMBSE"))
                                {

                                }
                                else
                                {
                                    this.chkSkipTabfromBox.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                }
                                break;

                            // The FTLite-prefixed and plain keys each drive the same checkbox, but
                            // only the key that matches the trading source is applied. Because the
                            // other key is ignored, their order in the rows does not matter.
                            case "FTLiteOneTouchSmartSLModify":
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                {
                                    chkOneTouchSmartSLModify.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                }
                                break;

                            case "OneTouchSmartSLModify":
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                {}
                                else
                                {
                                    chkOneTouchSmartSLModify.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                }
                                break;

                            case "FTLiteOrderSlicingMaxSingleOrderQty":
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                {
                                    chkOrderSlicingMaxOrderQty.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                }
                                break;

                            case "OrderSlicingMaxSingleOrderQty":
                                if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                                { }
                                else
                                {
                                    chkOrderSlicingMaxOrderQty.Checked = Convert.ToInt32(currentRow["PreferenceValue"]) > 0;
                                }
                                break;

                            default:
                                break;
                        }
                    }
                }

            }
			catch (Exception ex)
			{
				throw new Exception(ex.Message);
			}
		}

		/// <summary>
		/// Display DealerType
		/// </summary>
		/// <param name="dealerType">dealerType</param>
		private void DisplayDealerType(string dealerType)
		{ }
			
		/// <summary>
		/// To get default work space details
		/// </summary>
		private void GetDefaultWorkSpaceDetails()
		{
			// Only the first table of the returned DataSet is used, and PopulateWorkSpaceDetails
			// is called only when that table has rows. A null DAL or an empty result does nothing,
			// and exceptions are shown as a message rather than rethrown.
			try
			{
				if (this._preferencesDAL != null)
				{
					System.Data.DataSet dataSet = this._preferencesDAL.GetDefaultWorkSpaceDetails();
					
					if (dataSet != null && dataSet.Tables != null && dataSet.Tables.Count > 0)
					{
						System.Data.DataTable resultDataTable = dataSet.Tables[0];
                        
						if (resultDataTable !=null)
						{
							if (resultDataTable.Rows != null && resultDataTable.Rows.Count > 0)
							{
								PopulateWorkSpaceDetails(resultDataTable);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				EltaDor.UI.Utility.CommonUtility.ShowMessage(ex.Message);
			}
		}
		#endregion
    }
}
