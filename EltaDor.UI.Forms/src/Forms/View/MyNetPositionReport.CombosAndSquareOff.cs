/*
 * Fills the client and scrip auto-complete lists, reapplies the net position grid filter when a
 * filter combo is committed, and drives the grid's context menu and the server-side square-off.
 * Throughout, the IsMyNetPositionOpen preference picks the self or general variant of each DAL
 * query, feed name and filter title. Combo_ChangeCommitted compares each combo with the Prev*
 * values recorded when the last filter was applied, rebuilds the query with QueryGenerator and
 * passes it to _myNetPositionIntegratedView. The context menu's Opening handler enables trade
 * items from the shape and values of the selected rows. The square-off path sends the trade
 * manager one cancel request per row, then one square-off request per row with a non-zero
 * quantity.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.CustomControls;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
using EltaDor.Framework.Views;
using EltaDor.Utility.Logging;
using EltaDor.Utility;
using Syncfusion.Windows.Forms.Grid;
using System.Collections;
using Syncfusion.Windows.Forms.Grid.Grouping;
using EltaDor.Framework;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;
using System.Collections.Generic;


namespace EltaDor.UI.Forms.View
{
		public partial class MyNetPositionReport : BaseForm, ICustomize, IPrintable, IWorkspace

	{
	/// <summary>
	/// Loads the client codes returned for the no-argument QueryGenerator() query into cboClient's
	/// suggestions. Codes are appended to clientautoclst, which is not cleared here, so entries
	/// from earlier calls remain. Any exception is swallowed without logging.
	/// </summary>
	private void LoadAutoCompleteForClient()
	{

		try
		{
			string _selfquery = QueryGenerator();

			DataSet dsCLientwithTradingInfo = null;
			using (NetPositionDAL objData = new NetPositionDAL())
			{
				// The preference chooses between the self client list and the general one; both
				// receive the same query text.
				if (PreferencesController.IsMyNetPositionOpen)
				{
					dsCLientwithTradingInfo = objData.GetClientsListSelf(_selfquery);
				}
				else
				{
					dsCLientwithTradingInfo = objData.GetClientsList(_selfquery);
				}
				// Tables[0] is read only after the DataSet null check. An empty result adds
				// nothing, but the combo is still given the collection below.
				if (dsCLientwithTradingInfo != null && dsCLientwithTradingInfo.Tables[0].Rows.Count > 0)
				{
					string[] clientlist = dsCLientwithTradingInfo.Tables[0].AsEnumerable().Select(x => x.Field<string>("ClientCode")).ToArray();
					clientautoclst.AddRange(clientlist);
				}
				cboClient.AutoCompleteCustomSource = null;
				if (clientautoclst != null)
				{
					cboClient.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
					cboClient.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
					cboClient.AutoCompleteCustomSource = clientautoclst;
				}
			}
		}
		catch(Exception )
		{ 
		}
	}

	private void LoadAutoCompleteForScrip()
	{
		try
		{
			// The scrip list is narrowed by exchange, segment, client and client type only.
			// Security, trading account and expiry are passed empty, so the current scrip choice
			// does not restrict its own suggestions.
			string query = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(),cboClientType.Text.ToString(), "", "", "");
			DataSet dsScripInfo = new DataSet();

			using (NetPositionDAL objDal = new NetPositionDAL())
			{
				if (PreferencesController.IsMyNetPositionOpen)
				{
					dsScripInfo = objDal.GetSecuritiesListSelf(query);
				}
				else
				{
					dsScripInfo = objDal.GetSecuritiesList(query);
				}
				
				if (dsScripInfo != null && dsScripInfo.Tables[0].Rows.Count > 0)
				{
					string[] secList = dsScripInfo.Tables[0].AsEnumerable().Select(x => x.Field<string>("Scrip")).ToArray();
					// As with clients, codes are appended to the existing collection without
					// clearing it.
					Scripautoclst.AddRange(secList);
				}
			}
			cboSecurity.AutoCompleteCustomSource = null;
			if (Scripautoclst != null)
			{
				cboSecurity.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
				cboSecurity.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
				cboSecurity.AutoCompleteCustomSource = Scripautoclst;
			}
		}
		catch (Exception e)
		{
			// Unlike the client loader, failures here are reported through ErrorLogger with code
			// "1".
			ErrorLogger.HandleError(strMessageString + ".LoadAutoCompleteForScrip() ", e, "1");
		}
	}

		/// <summary>
		/// Reapplies the grid filter after a combo commit. For periodicity, segment, exchange and
		/// client type, an unchanged value returns at once, and a changed one sets TvRefresh and
		/// carries on. The Prev* values and TvRefresh are reset only after the filter is applied,
		/// so if the client check below fails they keep their old values and the next commit runs
		/// again. Any exception is swallowed.
		/// </summary>
		private void Combo_ChangeCommitted(object sender, EventArgs e)
		{
			try
			{
				if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboPeriodicity"))
				{
					if (!PrevPeriodicity.Equals(cboPeriodicity.Text))
					{
						TvRefresh = true;
					}
					else
					{
						return;
					}
				}
				else if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboMktSegment"))
				{
					if (!PrevSegment.Equals(cboMktSegment.Text))
					{
						TvRefresh = true;
					}
					else
					{
						return;
					}
				}
				else if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboExchange"))
				{
					// Shift+Tab out of the exchange box, flagged in cboExchange_PreviewKeyDown,
					// sends focus to the grid when the tree is collapsed (splitter distance 0) and
					// to the tree otherwise. This runs before the unchanged check, so it happens
					// even when the value did not change.
					if (isShiftTabExchange)
					{
						if (splitContainer1.SplitterDistance.Equals(0))
							grdNetPositionIntegrated.Select();
						else
							tvNetPosition.Focus();
					}
					isShiftTabExchange = false;

					if (!PrevExchange.Equals(cboExchange.Text))
					{
						TvRefresh = true;
					}
					else
					{
						return;
					}
				}
				else if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboClientType"))
				{
					if (!PrevClientType.Equals(cboClientType.Text))
					{
						TvRefresh = true;
					}
					else
					{
						return;
					}
				}
				else if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboTradingAccount") && isTabPressfromTradingAccount)
				{
					if (grdNetPositionIntegrated.RowCount > 0)
					{
						grdNetPositionIntegrated.Select();
						grdNetPositionIntegrated.CurrentCell.MoveTo(1, 1, GridSetCurrentCellOptions.SetFocus);
					}
					isTabPressfromTradingAccount = false;
				}

				if (((System.Windows.Forms.ComboBox)sender).Name.Equals("cboPeriodicity") || ((System.Windows.Forms.ComboBox)sender).Name.Equals("cboMktSegment") || ((System.Windows.Forms.ComboBox)sender).Name.Equals("cboExchange") || ((System.Windows.Forms.ComboBox)sender).Name.Equals("cboClientType"))
				{
					// The client list depends on these four filters, so it is refilled before the
					// client value is checked against it below.
					FillClientCodeCombo();
				}

				// An empty client, or "ALL" in any letter case, is turned into the "(ALL)" item so
				// that the Items.Contains check can match it. For example, "all" becomes "(ALL)".
				if (string.IsNullOrEmpty(cboClient.Text) || cboClient.Text.ToUpper().Equals("ALL"))
					cboClient.Text = "(ALL)";
				if (cboTradingAccount.Text.ToUpper().Equals("ALL"))
					cboTradingAccount.Text = "(ALL)";
				if (cboSecurity.Text.ToUpper().Equals("ALL"))
					cboSecurity.Text = "(ALL)";

				// A client that is not in the refilled list does not filter the grid. Instead the
				// client text is reset to the active client, or to the dealer's own code for
				// trading source "7", or else left empty, and _query is cleared while the current
				// grid filter stays as it was.
				if (cboClient.Items.Contains(cboClient.Text.ToString()))
				{
					FillTradingAndSecurity();
				}
				else
				{
					if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)) { cboClient.Text = EltaDorApplication.DealerInfo.ActiveClient; }
					else if (ConfigurationService.getTradingSource().Trim().Equals("7")) { cboClient.Text = EltaDorApplication.DealerInfo.ClientCode; }
					else { cboClient.Text = ""; }
					_query = "";
					return;
				}

				// The query is built from all seven combo texts, so every filter value takes part
				// in the new grid filter.
				_query = QueryGenerator(cboExchange.Text.ToString(), cboMktSegment.Text.ToString(), cboClient.Text.ToString(), cboClientType.Text.ToString(), cboSecurity.Text.ToString(), cboTradingAccount.Text.ToString(), cboExpiryDate.Text.ToString());
				string Title = string.Empty;
				// The title is "SELFNETPOSITIONQUERY^" or "DAILYINTEGRATED^" depending on the
				// preference, and it is prefixed to the query passed to ChangeFilter.
				if (PreferencesController.IsMyNetPositionOpen)
				{
					Title = "SELFNETPOSITIONQUERY^";
				}
				else 
				{
					Title = "DAILYINTEGRATED^";
				}
				_myNetPositionIntegratedView.ChangeFilter(Title + _query);

				PrevExchange = cboExchange.Text;
				PrevSegment = cboMktSegment.Text;
				PrevPeriodicity = cboPeriodicity.Text;
				PrevClientType = cboClientType.Text;
				TvRefresh = false;

				// The tree rejoins the tab order only while it is visible, that is, when the
				// splitter distance is not 0.
				if (this.splitContainer1.SplitterDistance != 0)
				{
					tvNetPosition.TabStop = true;
				}
			}
			catch
			{ }
		}

		private void cboexchange_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The segment list follows the exchange, so it is reloaded whenever the exchange
			// selection changes.
			FillCombos();
		}
		public void AddF6ScripInNetPostion(string Mapkey)
		{
			if(PreferencesController.IsMyNetPositionOpen)
				_myNetPositionIntegratedView.AddF6ScripInNetPostion(Mapkey);
			else
				_myNetPositionIntegratedView.AddF6ScripInNetPostion(Mapkey);
		}

		/// <summary>
		/// Subscribes the grid to feeds limited to Settlement rows. With _npCount exactly 1 the
		/// feeds are added to the view, with more than 1 AddNPView is used, and with 0 or less
		/// nothing is registered. The feed name depends on the preference.
		/// </summary>
		private void RegisterFeed()
		{ 
			string condition="";
			condition=" NetPositionType = 'Settlement' ";
			if (_npCount == 1)
			{
				if (PreferencesController.IsMyNetPositionOpen)
					_myNetPositionIntegratedView.AddFeeds("SELFNETPOSITIONQUERY", condition, null);
				else
					_myNetPositionIntegratedView.AddFeeds("NETPOSITIONQUERY", condition, null);
			}
			else if (_npCount > 1)
			{
				if (PreferencesController.IsMyNetPositionOpen)
					_myNetPositionIntegratedView.AddNPView("SELFNETPOSITIONQUERY", condition);
				else
					_myNetPositionIntegratedView.AddNPView("NETPOSITIONQUERY", condition);
			}
		}
		private void FillCombos()
		{
			// "(ALL)" gets the NetPositionNSEMarketSegment list, NSE, BSE and NSE+BSE get the BSE
			// list, MCX, NCDEX and MCX+NCDEX get the Future list, and CDNSE, MCXSX and CDBSE get
			// the FOBSE list. Any other exchange text leaves the segment DataSource as it was.
			if (cboExchange.Text.ToString() == "(ALL)")
				cboMktSegment.DataSource = ListService.GetListValue("NetPositionNSEMarketSegment");
			else if (cboExchange.Text.Equals("BSE") || cboExchange.Text.Equals("NSE") || cboExchange.Text.Equals("NSE+BSE"))
				cboMktSegment.DataSource = ListService.GetListValue("NetPositionBSEMarketSegment");
			else if (cboExchange.Text.Equals("MCX") || cboExchange.Text.Equals("NCDEX") || cboExchange.Text.Equals("MCX+NCDEX"))
				cboMktSegment.DataSource = ListService.GetListValue("NetPositionFutureMarketSegment");
			else if (cboExchange.Text.Equals("CDNSE") || cboExchange.Text.Equals("MCXSX") || cboExchange.Text.Equals("CDBSE"))
				cboMktSegment.DataSource = ListService.GetListValue("NetPositionFOBSEMarketSegment");
		}

		private void NetPositionIntegratedTitleBar_Click(object sender, EventArgs e)
		{
			// A checked TitleBar item means the title bar is shown. Unchecking it removes the
			// whole border, and checking it restores a sizable border.
			if (((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["TitleBar"])).Checked)
			{
				FormBorderStyle = FormBorderStyle.None;
				((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["TitleBar"])).Checked = false;
			}
			else
			{
				FormBorderStyle = FormBorderStyle.Sizable;
				((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["TitleBar"])).Checked = true;
			}
		}
		private void SquareOffPositionWithOutBulkOrder_Click(object sender, EventArgs e)
		{
			try
			{
				string _message = "";
				// The menu check and the preference are flipped together before anything is
				// persisted, and the broadcast text reports the new mode.
				if (((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Checked)
				{
					((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Checked = false;
					PreferencesController.IsSqrOffPositionwithoutBulkOrder = false;
					_message="Configuration changed to SquareOff Position activity using BulkOrder window.";
				}
				else
				{
					((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Checked = true;
					PreferencesController.IsSqrOffPositionwithoutBulkOrder = true; 
					_message="Configuration changed to SquareOff Position activity without BulkOrder window.";
				}

				using (PreferencesDAL objDAL = new PreferencesDAL())
				{
					// The bool is concatenated directly, so the SQL receives True or False as
					// text. The preference and the menu check have already changed, so if this
					// update throws, the catch swallows it, the broadcast is skipped and the
					// in-memory value stays changed.
					objDAL.UpdateMktOpenWithTab("update otherpreferences set ServersideSqrOffPositionwithBulkOrder = " + PreferencesController.IsSqrOffPositionwithoutBulkOrder + ";");
				}

				EltaDorApplication.MainFormController.SetBroadcastMessage(_message);
			}
			catch
			{ }
		}
		private void contextMenuStripIntegratedNetPosition_Opening(object sender, CancelEventArgs e)
		{
			try
			{
				this.Focus();
				// This flag is reset each time the menu opens.
				_enableSquareOff = false;
				// A window inside the main window, or with any parent, offers "open outside", and
				// a top-level window offers "open inside".
				if (MdiParent != null || this.Parent != null)
				{
					contextMenuStripIntegratedNetPosition.Items["mnuOpenOutSide"].Visible = true;
					contextMenuStripIntegratedNetPosition.Items["mnuOpenInSide"].Visible = false;
				}
				else
				{
					contextMenuStripIntegratedNetPosition.Items["mnuOpenOutSide"].Visible = false;
					contextMenuStripIntegratedNetPosition.Items["mnuOpenInSide"].Visible = true;
				}

				// Windows opened from the dashboard hide the layout and window items, so the
				// dashboard keeps a fixed layout.
				if (_IsThisOpenFromDashBoard)
				{
					contextMenuStripIntegratedNetPosition.Items["mnuHidetreeview"].Visible = false;
					contextMenuStripIntegratedNetPosition.Items["mnudisplaytreeview"].Visible = false;
					contextMenuStripIntegratedNetPosition.Items["titlebar"].Visible = false;
					contextMenuStripIntegratedNetPosition.Items["mnuOpenOutSide"].Visible = false;
					contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Visible = false;
					contextMenuStripIntegratedNetPosition.Items["mnuFilterBar"].Visible = false;
					contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"].Visible = false;
				}
				// Every trade action starts disabled and is enabled again only by the selection
				// checks below, so a menu opened with no selection offers none of them.
				contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = false;
				contextMenuStripIntegratedNetPosition.Items["mnuPartialSquareOff"].Enabled = false;
				contextMenuStripIntegratedNetPosition.Items["mnuPrintAllNCR"].Enabled = false;
				contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = false;
				contextMenuStripIntegratedNetPosition.Items["SizeToFitColumn"].Enabled = true;
				contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Enabled = false;
				contextMenuStripIntegratedNetPosition.Items["mnuBuyOrder"].Enabled = false;
				contextMenuStripIntegratedNetPosition.Items["mnuSellOrder"].Enabled = false;
				contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = false;

				if (AboveAll == true)
				{
					((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"])).Checked = true;
				}
				else
				{
					((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuAboveAll"])).Checked = false;
				}

				// The tree hide and show items mirror the splitter distance, where 0 means the
				// tree is collapsed.
				if (this.splitContainer1.SplitterDistance != 0)
				{
					((ContextMenuStrip)sender).Items["mnuHidetreeview"].Enabled = true;
					((ContextMenuStrip)sender).Items["mnudisplaytreeview"].Enabled = false;
				}
				else
				{
					((ContextMenuStrip)sender).Items["mnudisplaytreeview"].Enabled = true;
					((ContextMenuStrip)sender).Items["mnuHidetreeview"].Enabled = false;
				}

				// With an empty grid, profile creation, size-to-fit and conversion stay disabled,
				// along with every trade action.
				if (_myNetPositionIntegratedView.RowCount > 0)
				{
					contextMenuStripIntegratedNetPosition.Items["mnuCreateProfile"].Enabled = true;
					contextMenuStripIntegratedNetPosition.Items["mnuSizeToFit"].Enabled = true;
					contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = false;
					contextMenuStripIntegratedNetPosition.Items["mnuPartialSquareOff"].Enabled = false;
					contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = false;
					contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = false;

					if (_myNetPositionIntegratedView.GetSelectedItem() != null)
					{
						ArrayList SelectRow = _myNetPositionIntegratedView.GetSelectedItem() as ArrayList;
						if (SelectRow.Count > 0)
						{
							DataRow drSelected;
							drSelected = (DataRow)SelectRow[0];

							// Square Off Position follows the row count. One row enables it unless
							// its NetPositionId is 999999999 or 999999998. Two rows disable it,
							// and Partial too, only when the first row is 999999998 and the second
							// is 999999999. More than two rows enable it.
							if (SelectRow.Count.Equals(1))
							{
								if (drSelected["NetPositionId"].Equals(999999999) || drSelected["NetPositionId"].Equals(999999998))
								{
									contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = false;
								}
								else
								{
									contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = true;
								}
							}
							else if (SelectRow.Count.Equals(2))
							{
								if (((System.Data.DataRow)SelectRow[0])["NetPositionId"].Equals(999999998) && ((System.Data.DataRow)SelectRow[1])["NetPositionId"].Equals(999999999))
								{
									contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = false;
									contextMenuStripIntegratedNetPosition.Items["mnuPartialSquareOff"].Enabled = false;
								}
								else
								{
									contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = true;
									contextMenuStripIntegratedNetPosition.Items["mnuPartialSquareOff"].Enabled = true;
								}
							}
							else if (SelectRow.Count > 2)
							{
								contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = true;
							}
							// From here on only the first selected row is checked. Buy and Sell
							// need its NetPositionId to be neither of the two marker values.
							if (Convert.ToInt64(drSelected["NetPositionId"]) != 999999999)
							{
								if (Convert.ToInt64(drSelected["NetPositionId"]) != 999999998)
								{
									contextMenuStripIntegratedNetPosition.Items["mnuBuyOrder"].Enabled = true;
									contextMenuStripIntegratedNetPosition.Items["mnuSellOrder"].Enabled = true;
								}
								// Conversion and Square Off need a non-null, non-zero Net Qty, a
								// NetPositionId of 0 or more and an exchange in the dealer's
								// ExchangeList. Group "AU" keeps both disabled.
								if (drSelected["Net Qty"] != DBNull.Value && Convert.ToDouble(drSelected["NetPositionId"]) >= 0 && (Convert.ToDouble(drSelected["Net Qty"])) != 0 && (EltaDorApplication.DealerInfo.ExchangeList.Contains(drSelected["Exchange"].ToString())))
								{
									if (drSelected["Group"].ToString().Equals("AU"))
									{
										contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = false;
										contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = false;
									}
									else
									{
										// These are the same selection shapes that
										// lblConversion_Click accepts: a single row, or two rows
										// whose second row holds the string "999999998" in column
										// 1 or "999999999" in column 2. Three rows need "(All)" in
										// column 1 or "999999999" in column 2 of the third row.
										// These compare against strings, so they match only when
										// those columns hold strings.
										if (SelectRow.Count.Equals(1) || ((SelectRow.Count.Equals(2) && (SelectRow.Count.Equals(1) || ((System.Data.DataRow)SelectRow[1]).ItemArray[1].Equals("999999998") || ((System.Data.DataRow)SelectRow[1]).ItemArray[2].Equals("999999999")))))
										{
											contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = true;
										}
										else if (SelectRow.Count.Equals(3))
										{
											if (((System.Data.DataRow)SelectRow[2]).ItemArray[1].Equals("(All)") || ((System.Data.DataRow)SelectRow[2]).ItemArray[2].Equals("999999999"))
											{
												contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = true;
											}
										}
										// TradeType "MFS" keeps Square Off disabled, and Square
										// Off Position and Partial stay as the row-count rules
										// above left them. Any other trade type enables those two
										// regardless of row count.
										if (drSelected["TradeType"].ToString().Equals("MFS"))
										{
											contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = false;
										}
										else
										{
											if (SelectRow.Count.Equals(1) || ((SelectRow.Count.Equals(2) && (SelectRow.Count.Equals(1) || ((System.Data.DataRow)SelectRow[1]).ItemArray[1].Equals("999999998") || ((System.Data.DataRow)SelectRow[1]).ItemArray[2].Equals("999999999")))))
											{
												contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = true;
											}
											else if (SelectRow.Count.Equals(3))
											{
												if (((System.Data.DataRow)SelectRow[2]).ItemArray[1].Equals("(All)") || ((System.Data.DataRow)SelectRow[2]).ItemArray[2].Equals("999999999"))
												{
													contextMenuStripIntegratedNetPosition.Items["mnuSquareOff"].Enabled = true;
												}
											}
											contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPosition"].Enabled = true;
											contextMenuStripIntegratedNetPosition.Items["mnuPartialSquareOff"].Enabled = true;
										}
									}
								}
								// Rollover is offered only for a single selected row whose
								// instrument starts with FUT and whose Net Qty is non-zero.
								if (SelectRow.Count.Equals(1))
								{
									if (drSelected["InstrumentName"].ToString().StartsWith("FUT"))
									{
										if (Convert.ToInt32(drSelected["Net Qty"]) != 0)
										{
											try
											{
												// The item is enabled before Series is parsed, so if
												// parsing throws it stays enabled and keeps the text
												// from the previous opening.
												contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Enabled = true;
												DateTime expiry = Convert.ToDateTime(drSelected["Series"].ToString()).Date;
												// The week of the month is 1 + Day / 7 with integer
												// division. For example, an expiry on the 28th gives
												// 5 and today the 22nd gives 4, so the text is
												// "Expiry MoveOver". Only when the weeks and the
												// months both match is it "RollOver".
												int _expWeek = 1 + expiry.Day / 7;
												int _todayWeek = 1 + DateTime.Now.Date.Day / 7;
												if (_expWeek.Equals(_todayWeek))
												{
													if (expiry.Month.Equals(System.DateTime.Now.Date.Month))
													{
														contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Text = "RollOver";
													}
													else
														contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Text = "Expiry MoveOver";
												}
												else
													contextMenuStripIntegratedNetPosition.Items["mnuRollOver"].Text = "Expiry MoveOver";
											}
											catch
											{ }
										}
									}
								}
							}
							drSelected = null;
						}
					}
				}
				else
				{
					contextMenuStripIntegratedNetPosition.Items["mnuCreateProfile"].Enabled = false;
					contextMenuStripIntegratedNetPosition.Items["mnuSizeToFit"].Enabled = false;
					contextMenuStripIntegratedNetPosition.Items["NetPositionConversion"].Enabled = false;
				}

				// The Grid check mirrors the view's ShowGrid flag, and the FilterBar check below
				// mirrors the form's FilterBar flag.
				bool gridstate = _myNetPositionIntegratedView.ShowGrid;
				if (gridstate)
					((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["Grid"])).Checked = true;
				else
					((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["Grid"])).Checked = false;

				if (FilterBar == true)
				{
					((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuFilterBar"])).Checked = true;
				}
				else
				{
					((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuFilterBar"])).Checked = false;
				}

				((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Checked = PreferencesController.IsSqrOffPositionwithoutBulkOrder;
				// The check and the text follow the current preference. The words are joined with
				// char 160, a non-breaking space.
				if (PreferencesController.IsSqrOffPositionwithoutBulkOrder)
					((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Text = "Preferences" + ((char)160) + "> SquareOffPosition without BulkOrder window";
				else
					((System.Windows.Forms.ToolStripMenuItem)(contextMenuStripIntegratedNetPosition.Items["mnuSquareOffPositionWithOutBulkOrder"])).Text = "Preferences" + ((char)160) + "> SquareOffPosition using BulkOrder window";

			}
			catch (Exception ex)
			{
				// Any failure while the menu is being prepared is logged with the code
				// strMessageString + "6", and the menu still opens.
				ErrorLogger.HandleError("contextMenuStripIntegratedNetPosition_Opening", ex, strMessageString + "6");
			}
		}

		/// <summary>
		/// Sends the trade manager square-off requests for the given rows in two passes. Every
		/// allowed row first gets a cancel request, then rows with a non-zero Net Qty get a
		/// square-off request, so all cancels go out before any square-off. lblSquareOff_Click runs
		/// this through BeginInvoke on a thread-pool thread. An exception is logged and ends the
		/// remaining rows.
		/// </summary>
		private void SquareOffPositionFromServer(ArrayList SelectRow,string NetpositionType)
		{
			try
			{
				if (SelectRow.Count > 0)
				{
					DataRow drNp;
					string Scrip = string.Empty;
					StringBuilder SqrBuilder = new StringBuilder();
					for (int i = 0; i < SelectRow.Count; i++)
					{
						drNp = (DataRow)SelectRow[i];
						SqrBuilder.Clear();
						// The allowed product list for the row's exchange is looked up under the
						// key "<EXCHANGE>#EQUITY", for example "NSE#EQUITY", and cloned before
						// use.
						string[] stMarginPlusAllowed = (string[])EltaDorApplication.DealerInfo.TradingAccountExchangeList[(drNp["Exchange"].ToString().Trim().ToUpper() + "#" + "EQUITY")].Clone();

						// Index instruments, whose InstrumentName ends in "IDX", take their scrip
						// from the exchange's scrip master by contract name. For example, Exchange
						// "NSE" reads table NSEScripmaster. Other rows use the Scrip column as it
						// stands.
						if (!string.IsNullOrEmpty(drNp["InstrumentName"].ToString()) && drNp["InstrumentName"].ToString().ToUpper().EndsWith("IDX"))
						{
							using (SecuritiesDAL objDal = new SecuritiesDAL())
							{
								Scrip = objDal.GetIndexToken("Select Scrip from " + drNp["Exchange"].ToString() + "Scripmaster where ContractName = '" + drNp["DFCScripCode"].ToString().Replace("'", "''") + "'");
							}
						}
						else
							Scrip = drNp["Scrip"].ToString();

						// An entry "<TRADINGACCOUNT>,MPT" ((char)44 is a comma) marks a
						// margin-plus product. Such rows are skipped with a broadcast in this pass
						// and skipped without a message in the second pass.
						if (stMarginPlusAllowed.Contains(drNp["TradingAccount"].ToString().Trim().ToUpper() + ((char)44) + "MPT"))
						{
							EltaDorApplication.MainFormController.SetBroadcastMessage("MarginPlus SquareOffPosition Not Allowed for Exchange: " + drNp["Exchange"] + ", Scrip: " + drNp["Scrip"] + ", Clientcode: " + drNp["ClientCode"] + " and ProductType:" + drNp["TradingAccount"] + ".");
							continue;
						}
						else
						{
							EltaDorApplication.MainFormController.SetBroadcastMessage("SquareOffPosition request generated for Exchange: " + drNp["Exchange"] + ", Scrip: " + Scrip + ", Clientcode: " + drNp["ClientCode"] + " and ProductType:" + drNp["TradingAccount"] + ".");
							// Fields are joined as KEY=value separated by "$", with ACTION=Cancel.
							// NetPositionType is whatever the caller passed, "Daily" or
							// "Integrated" from lblSquareOff_Click.
							SqrBuilder.Append("ORDERTYPE=SquareOffPosition" +
												"$SESSIONNO=" + EltaDorApplication.DealerInfo.SessionNo +
												"$SOURCE=" + EltaDorApplication.DealerInfo.Source +
												"$ORDERPLACEDBY=" + EltaDorApplication.DealerInfo.ClientCode +
												"$CLIENTCODE=" + drNp["ClientCode"].ToString().Trim() +
												"$TRADINGACCOUNT=" + drNp["TradingAccount"].ToString().Trim() +
												"$EXCHANGE=" + drNp["Exchange"].ToString().Trim() +
												"$SCRIP=" + Scrip.Trim() +
												"$ACTION=Cancel" +
												"$NetPositionType=" + NetpositionType);
							EltaDorApplication.TradeManager.SquareOffPositionFromServer(SqrBuilder.ToString());
						}
					}
					for (int i = 0; i < SelectRow.Count; i++)
					{
						// The second pass skips rows with an empty or zero Net Qty, so flat
						// positions get only the cancel request.
						if (!string.IsNullOrEmpty(((System.Data.DataRow)SelectRow[i])["Net Qty"].ToString()) && Convert.ToDouble(((System.Data.DataRow)SelectRow[i])["Net Qty"]) != 0)
						{
							drNp = (DataRow)SelectRow[i];
							SqrBuilder.Clear();
							Scrip = string.Empty;
							string[] stMarginPlusAllowed = (string[])EltaDorApplication.DealerInfo.TradingAccountExchangeList[(drNp["Exchange"].ToString().Trim().ToUpper() + "#" + "EQUITY")].Clone();

							if (!string.IsNullOrEmpty(drNp["InstrumentName"].ToString()) && drNp["InstrumentName"].ToString().ToUpper().EndsWith("IDX"))
							{
								// The try/finally disposes the DAL even if the lookup throws, as
								// the using block in the first pass does.
								SecuritiesDAL objDAL = new SecuritiesDAL();
								try
								{
									Scrip = objDAL.GetIndexToken("Select Scrip from " + drNp["Exchange"].ToString() + "Scripmaster where ContractName = '" + drNp["DFCScripCode"].ToString().Replace("'", "''") + "'");
								}
								finally
								{
									if (objDAL != null)
										objDAL.Dispose();
								}
							}
							else
								Scrip = drNp["Scrip"].ToString();

							if (!(stMarginPlusAllowed.Contains(drNp["TradingAccount"].ToString().Trim().ToUpper() + ((char)44) + "MPT")))
							{
								// This pass writes to the file log rather than broadcasting.
								EltaDor.Utility.Logging.FileLogger.logMessage("SquareOffPosition request generated for Exchange: " + drNp["Exchange"] + ", Scrip: " + Scrip + ", Clientcode: " + drNp["ClientCode"] + " and ProductType:" + drNp["TradingAccount"] + ".");
								// The request has the same format as the cancel but carries
								// ACTION=SquareOff.
								SqrBuilder.Append("ORDERTYPE=SquareOffPosition" +
													"$SESSIONNO=" + EltaDorApplication.DealerInfo.SessionNo +
													"$SOURCE=" + EltaDorApplication.DealerInfo.Source +
													"$ORDERPLACEDBY=" + EltaDorApplication.DealerInfo.ClientCode +
													"$CLIENTCODE=" + drNp["ClientCode"].ToString().Trim() +
													"$TRADINGACCOUNT=" + drNp["TradingAccount"].ToString().Trim() +
													"$EXCHANGE=" + drNp["Exchange"].ToString().Trim() +
													"$SCRIP=" + Scrip.Trim() +
													"$ACTION=SquareOff" +
													"$NetPositionType=" + NetpositionType);
								EltaDorApplication.TradeManager.SquareOffPositionFromServer(SqrBuilder.ToString());
							}

						}
					}
				}
			}
			catch (Exception ex)
			{
				EltaDor.Utility.Logging.ErrorLogger.HandleError("SquareOffPositionFromServer : ", ex, "");
			}
		}
	}
}
