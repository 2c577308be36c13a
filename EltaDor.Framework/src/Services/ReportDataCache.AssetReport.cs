/*
 * Keeps the market prices in the cached asset or DP holding report current, and recomputes the
 * holdings' mark-to-market total that is shown in the toolbar. UpdateAssetReport is a long-running
 * worker loop. On each pass it reads the distinct NSE codes, and then the BSE-only codes, from the
 * database. It fetches their last traded prices in batches of 25 from the feed API and stages them
 * in a local table keyed by scrip. It then joins that table onto the cached report rows, and after
 * that triggers the M2M recalculation and GetTotalAssetM2M. SetSecurityDataCache separately fills
 * the per-exchange token lists from the security master.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Threading;
using System.Web.Script.Serialization;
using System.Linq;
using EltaDor.DAL;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Services
{
	public partial class ReportDataCache : IReportDataCache
	{
		#region "M2M Cal OnReport Row"
		
		/// <summary>
		/// Runs until IsM2MCalRunningOnAsset turns false, so it is meant to own a background
		/// thread. Every branch of a pass ends in a sleep, followed by a continue or the
		/// fall-through to the recalculation label, which stops the loop from spinning.
		/// </summary>
		public void UpdateAssetReport()
		{
			Thread.Sleep(100);
			
			// The report name is fixed once, before the loop starts. A later change to
			// ConfigurationService.AutoAsset still switches the SQL source table and the columns
			// that get written, but not the cached table that is read.
			string strReportName = string.Empty;
			
			if (ConfigurationService.AutoAsset==true)
			{
				strReportName = "AssetReportView";
			}
			else
			{
				strReportName = "DPHoldingReportView";
			}
			
			while (IsM2MCalRunningOnAsset)
			{
				try
				{
					// While the report window is closed, the loop only polls every 10 seconds and
					// does no database or network work.
					if(ConfigurationService.OpenedAssetReport == false)
					{
						Thread.Sleep(10000);
						continue;
					}
					else
					{
						LTPCache.GetUpdatedLTPCache();
						
						// A missing cached table waits 1 second, but an empty one waits 10
						// seconds. Neither case reaches the recalculation label.
						if (DataCache.Tables.Contains(strReportName))
						{
							if (DataCache.Tables[strReportName].Rows.Count == 0)
							{
								Thread.Sleep(10000);
								continue;
							}
							else
							{
								try
								{
									// With no session number, the whole price fetch is skipped.
									// Control falls through to the Sleep(1) after this block and
									// still runs the M2M recalculation.
									if (!(string.IsNullOrEmpty(EltaDorApplication.DealerInfo.SessionNo)))
									{
										string securityList = "";
										
										// Staging table for fetched prices. Making Scrip the
										// primary key lets Rows.Find locate an existing entry, and
										// it also makes a second Add with the same scrip throw.
										// For that reason the update paths below delete the old
										// row before adding the new one.
										DataTable LTPCacheTable = new DataTable("LTPCache");
										LTPCacheTable.Columns.Add("Exchange", typeof(string));
										LTPCacheTable.Columns.Add("Scrip", typeof(string));
										LTPCacheTable.Columns.Add("LastTradePrice", typeof(double));
										LTPCacheTable.PrimaryKey = new DataColumn[] { LTPCacheTable.Columns["Scrip"] };
										
										DataTable dtAssetReport = null;
										
										// Live prices are fetched only when the dynamic MTM
										// preference is on, or when the trading source is "7" and
										// its own preference is on. Otherwise the staging table
										// stays empty and the idle branch further down runs.
										if (PreferencesController.IsDynamicUpdateMTMInDPHolding || (ConfigurationService.getTradingSource().Equals("7") && PreferencesController.FTLiteDynamicUpdateMTMInDPHolding))
										{
											// A "G" client, or an "A" client with
											// DynamicDealerAllClientsData, whose filter is the
											// unrestricted "1=1" skips the fetch. The staging
											// table then stays empty.
											if (!(EltaDorApplication.DealerInfo.ClientType.Equals("G") &&
											      DPHolding_Filter.Equals("1=1")))
											{
												if (!(EltaDorApplication.DealerInfo.ClientType.Equals("A") &&
												      ConfigurationService.DynamicDealerAllClientsData && DPHolding_Filter.Equals("1=1")))
												{
													int i = 0;
													int count = 25;
													
													string Responses = string.Empty;
													string strSLTPVariable = string.Empty;
													
													string[] strSLTPResult = null;
													
													
													// Assigns the logged-on user's credentials to the
													// process-wide default proxy, so the change affects
													// every request that uses that proxy.
													System.Net.IWebProxy proxy = System.Net.WebRequest.DefaultWebProxy;
													proxy.Credentials = System.Net.CredentialCache.DefaultCredentials;
													
													System.Net.WebClient client = new System.Net.WebClient();
													client.Proxy = proxy;
													
													using (TradeReportsDAL itradeReportsDAL = new TradeReportsDAL())
													{
														if (ConfigurationService.AutoAsset)
														{
															// DPHolding_Filter is appended to the SQL as raw
															// text after "and". GetTotalAssetM2M also uses the
															// same string as a DataTable filter expression, so
															// it has to be valid in both syntaxes; "1=1" is.
															dtAssetReport = itradeReportsDAL.GetDataTable(" select distinct NSECode as Security, ISINCode from Assetreport Where NSECode <> '' and NSECode not like '% %' and " + this.DPHolding_Filter);
														}
														else
															dtAssetReport = itradeReportsDAL.GetDataTable(" select distinct NSECode as Security, ISINCode from dpholdingreport Where NSECode <> '' and NSECode not like '% %' and " + this.DPHolding_Filter);
													}
													
													if (dtAssetReport != null)
													{
														// count is the batch size: 25, or the row count when
														// fewer rows exist.
														if (dtAssetReport.Rows.Count < 25)
														{
															count = dtAssetReport.Rows.Count;
														}
														else
															count = 25;
														
														foreach (DataRow row in dtAssetReport.Rows)
														{
															securityList = securityList + "NSE." + row["Security"].ToString().ToUpper() + ",";
															i++;
															// On the last row, count is lowered to the number of
															// codes collected so far, so that a final partial
															// batch is still sent. With 60 codes, requests go
															// out at codes 25, 50 and 60, the last one carrying
															// 10 tickers.
															if (row == dtAssetReport.Rows[dtAssetReport.Rows.Count - 1])
																count = i;
															
															if (i >= count)
															{
																Responses = string.Empty;
																
																// The ticker list keeps its trailing comma, for
																// example "Tickers=NSE.ABC,NSE.XYZ,&Columns=LTP".
																Responses = "Tickers=" + securityList + "&Columns=LTP";
																JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
																string webAddress = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + Responses;
																WebRequestProcessor webRequestProcessor = new WebRequestProcessor(webAddress);
																string response = webRequestProcessor.GetResponse();
																// The response is deserialized twice. Its "data"
																// entry is itself JSON text that holds a list of
																// objects, each read for its "ticker" and "LTP"
																// keys. A missing "data" or "LTP" key throws, and
																// the outer catch logs the error and retries after 1
																// second.
																Dictionary<string, string> jsonResponse = javaScriptSerializer.Deserialize<Dictionary<string, string>>(response);
																
																
																if (jsonResponse != null)
																{
																	List<Dictionary<string,string>> resultsSet =  javaScriptSerializer.Deserialize<List<Dictionary<string,string>>>(jsonResponse["data"].ToString());
																	
																	if (resultsSet != null && resultsSet.Count>0)
																	{
																		int j = 0;
																		
																		foreach (Dictionary<string,string> result in resultsSet)
																		{
																			// Results from every batch are gathered into one
																			// newline-separated string. Each line has the form
																			// "4.1!ticker|price", where the prefix marks NSE in
																			// the parse below.
																			if (string.IsNullOrEmpty(strSLTPVariable))
																			{
																				strSLTPVariable = "4.1!" + result["ticker"].ToString() + "|" + result["LTP"].ToString();
																			}
																			else
																			{
																				strSLTPVariable = strSLTPVariable + "\n" + "4.1!" + result["ticker"].ToString() + "|" + result["LTP"].ToString();
																			}
																			
																			j++;
																		}
																	}
																}
																
																// Resets the batch counter and list. The 100 ms
																// pause spaces out consecutive feed requests.
																i = 0;
																securityList = "";
																Thread.Sleep(100);
															}
														}
														
														// i is reused here as a counter for the throttling
														// in the parse loop.
														i = 0;
														
														if (!string.IsNullOrEmpty(strSLTPVariable))
														{
															strSLTPResult = strSLTPVariable.Split('\n');
														
															if (strSLTPResult != null)
															{
																foreach (string strSLTPResultvalue in strSLTPResult)
																{
																	if (!string.IsNullOrEmpty(strSLTPResultvalue) && strSLTPResultvalue.StartsWith("4.1!"))
																	{
																		string[] scripAndLtp = strSLTPResultvalue.Replace("4.1!", "").Split('|');
																		
																		// Prices that are empty or not above zero are
																		// dropped, so a zero quote never overwrites a cached
																		// price. A non-numeric price throws FormatException
																		// and ends this pass through the outer catch.
																		if (!string.IsNullOrEmpty(scripAndLtp[1]) && Convert.ToDecimal(scripAndLtp[1]) > 0)
																		{
																			// Scrip is the ticker exactly as the feed returned
																			// it. The join later matches it against NSECode or
																			// BSECode by plain equality.
																			DataRow mnrow = LTPCacheTable.Rows.Find(scripAndLtp[0]);
																			
																			if (mnrow == null)
																			{
																				DataRow newrow = LTPCacheTable.NewRow();
																				newrow["Exchange"] = "NSE";
																				newrow["Scrip"] = scripAndLtp[0];
																				// The string price is converted to the column's
																				// double type by the DataTable when it is assigned.
																				newrow["LastTradePrice"] = scripAndLtp[1];
																				LTPCacheTable.Rows.Add(newrow);
																			}
																			else
																			{
																				// Deleting a row that was added and never accepted
																				// detaches it from the table. This frees the primary
																				// key, so the replacement row can be added without a
																				// constraint violation.
																				mnrow.Delete();
																				
																				DataRow newrow1 = LTPCacheTable.NewRow();
																				newrow1["Exchange"] = "NSE";
																				newrow1["Scrip"] = scripAndLtp[0];
																				newrow1["LastTradePrice"] = scripAndLtp[1];
																				LTPCacheTable.Rows.Add(newrow1);
																			}
																			
																			i++;
																			
																			// Yields briefly on every row, and for longer every
																			// 100 rows, so that parsing a large holding list
																			// does not monopolize the CPU.
																			if (i >= 100)
																			{
																				i = 0;
																				Thread.Sleep(10);
																			}
																			else
																				Thread.Sleep(1);
																		}
																	}
																}
															}
														}
													}
													
													// Clears the accumulated NSE results so that only
													// BSE lines are parsed in the second pass. The
													// counter and the securityList string are reused.
													strSLTPVariable = "";
													i = 0;
													
													dtAssetReport = null;
													
													using (TradeReportsDAL itradeReportsDAL = new TradeReportsDAL())
													{
														if (ConfigurationService.AutoAsset)
														{
															// Only securities with no NSE code are priced
															// through BSE, so any holding is quoted from one
															// exchange at most. The SQL query is the same as for
															// NSE except for this filter and the "BSE." prefix.
															dtAssetReport = itradeReportsDAL.GetDataTable(" select distinct BSECode as Security, ISINCode from Assetreport Where BSECode <> '' and NSECode = '' and BSECode not like '% %'  and " + this.DPHolding_Filter);
														}
														else
															dtAssetReport = itradeReportsDAL.GetDataTable(" select distinct BSECode as Security, ISINCode from dpholdingreport Where BSECode <> '' and NSECode = '' and BSECode not like '% %'  and " + this.DPHolding_Filter);
													}
													
													if (dtAssetReport != null)
													{
														if (dtAssetReport.Rows.Count < 25)
														{
															count = dtAssetReport.Rows.Count;
														}
														else
															count = 25;
														
														foreach (DataRow row in dtAssetReport.Rows)
														{
															securityList = securityList + "BSE." + row["Security"].ToString().ToUpper() + ",";
															i++;
															if (row == dtAssetReport.Rows[dtAssetReport.Rows.Count - 1])
																count = i;
															
															if (i >= count)
															{
																Responses = string.Empty;
																
																Responses = "Tickers=" + securityList + "&Columns=LTP";
																JavaScriptSerializer javaScriptSerializer = new JavaScriptSerializer();
																string webAddress = ConfigurationService.GetAPIServerDetail() + "/FeedAPI/Services.GetSpecifiedQuote?" + Responses;
																WebRequestProcessor webRequestProcessor = new WebRequestProcessor(webAddress);
																string response = webRequestProcessor.GetResponse();
																Dictionary<string, string> jsonResponse = javaScriptSerializer.Deserialize<Dictionary<string, string>>(response);
																
																if (jsonResponse != null)
																{
																	List<Dictionary<string,string>> resultsSet =  javaScriptSerializer.Deserialize<List<Dictionary<string,string>>>(jsonResponse["data"].ToString());
																	
																	if (resultsSet != null && resultsSet.Count>0)
																	{
																		int j = 0;
																		
																		foreach (Dictionary<string,string> result in resultsSet)
																		{
																			if (string.IsNullOrEmpty(strSLTPVariable))
																			{
																				// BSE lines use the "1.1!" prefix, and the parse
																				// below accepts only that prefix.
																				strSLTPVariable = "1.1!" + result["ticker"].ToString() + "|" + result["LTP"].ToString();
																			}
																			else
																			{
																				strSLTPVariable = strSLTPVariable + "\n" + "1.1!" + result["ticker"].ToString() + "|" + result["LTP"].ToString();
																			}
																			
																			j++;
																		}
																	}
																}
																
																i = 0;
																securityList = "";
																Thread.Sleep(100);
															}
														}
														
														i = 0;
														// Cleared so that the NSE split results are not
														// reused if no BSE line is collected.
														strSLTPResult = null;
														
														if (!string.IsNullOrEmpty(strSLTPVariable))
														{
															strSLTPResult = strSLTPVariable.Split('\n');
														
															if (strSLTPResult != null)
															{
																foreach (string strSLTPResultvalue in strSLTPResult)
																{
																	if (!string.IsNullOrEmpty(strSLTPResultvalue) && strSLTPResultvalue.StartsWith("1.1!"))
																	{
																		string[] scripAndLtp = strSLTPResultvalue.Replace("1.1!", "").Split('|');
																		
																		if (!string.IsNullOrEmpty(scripAndLtp[1]) && Convert.ToDecimal(scripAndLtp[1]) > 0)
																		{
																			DataRow mnrow = LTPCacheTable.Rows.Find(scripAndLtp[0]);
																			
																			if (mnrow == null)
																			{
																				DataRow newrow = LTPCacheTable.NewRow();
																				newrow["Exchange"] = "BSE";
																				newrow["Scrip"] = scripAndLtp[0];
																				newrow["LastTradePrice"] = scripAndLtp[1];
																				LTPCacheTable.Rows.Add(newrow);
																			}
																			else
																			{	
																				mnrow.Delete();
																				
																				DataRow newrow = LTPCacheTable.NewRow();
																				newrow["Exchange"] = "BSE";
																				newrow["Scrip"] = scripAndLtp[0];
																				newrow["LastTradePrice"] = scripAndLtp[1];
																				LTPCacheTable.Rows.Add(newrow);
																			}
																			
																			i++;
																			
																			if (i >= 100)
																			{
																				i = 0;
																				Thread.Sleep(1);
																			}
																			else
																				Thread.Sleep(1);
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
										
										
										// Prices were fetched, so they are applied to the cached
										// report rows. An empty staging table goes to the idle
										// branch instead.
										if (LTPCacheTable != null && LTPCacheTable.Rows.Count>0)
										{
											try
											{
												if (ConfigurationService.AutoAsset)
												{
													// Join keys are anonymous objects, so a match needs
													// NSECode and Scrip to be equal by value and type.
													// Rows with no matching scrip keep their old price,
													// and the Where step keeps only the NSE entries.
													var drNSEList = DataCache.Tables[strReportName].Rows.Cast<DataRow>()
														.Join(LTPCacheTable.Rows.Cast<DataRow>(), r1 => new { strCMP = r1["NSECode"] }, r2 => new { strCMP = r2["Scrip"] }, (r1, r2) => new { r1, r2 })
														.Where(r => r.r2.Field<string>("Exchange") == "NSE")
														.ToList();

													// The update writes into the shared cached report
													// table, which other code reads.
													drNSEList.ForEach(o => o.r1.SetField("LastTradedPrice", o.r2["LastTradePrice"]));
													
													Thread.Sleep(1);
													
													// The NSE entries are removed before the BSE join,
													// so a BSE code that happens to equal an NSE ticker
													// cannot pick up an NSE price.
													LTPCacheTable.AsEnumerable().Where(r => r.Field<String>("Exchange") == "NSE").ToList<DataRow>().ForEach(row => row.Delete());
													
													Thread.Sleep(1);
													
													var drBSEList = DataCache.Tables[strReportName].Rows.Cast<DataRow>()
														.Join(LTPCacheTable.Rows.Cast<DataRow>(), r1 => new { strCMP = r1["BSECode"] }, r2 => new { strCMP = r2["Scrip"] }, (r1, r2) => new { r1, r2 })
														.Where(r => r.r2.Field<string>("Exchange") == "BSE")
														.ToList();
													
													drBSEList.ForEach(o => o.r1.SetField("LastTradedPrice", o.r2["LastTradePrice"]));
												}
												else
												{
													var drNSEList = DataCache.Tables[strReportName].Rows.Cast<DataRow>()
														.Join(LTPCacheTable.Rows.Cast<DataRow>(), r1 => new { strCMP = r1["NSECode"] }, r2 => new { strCMP = r2["Scrip"] }, (r1, r2) => new { r1, r2 })
														.Where(r => r.r2.Field<string>("Exchange") == "NSE")
														.ToList();

													// The DP holding view has an extra CMP column, which
													// gets the same price as LastTradedPrice.
													drNSEList.ForEach(o => { o.r1.SetField("LastTradedPrice", o.r2["LastTradePrice"]); o.r1.SetField("CMP", o.r2["LastTradePrice"]); });
													
													Thread.Sleep(1);
													
													LTPCacheTable.AsEnumerable().Where(r => r.Field<String>("Exchange") == "NSE").ToList<DataRow>().ForEach(row => row.Delete());
													
													Thread.Sleep(1);
													
													var drBSEList = DataCache.Tables[strReportName].Rows.Cast<DataRow>()
														.Join(LTPCacheTable.Rows.Cast<DataRow>(), r1 => new { strCMP = r1["BSECode"] }, r2 => new { strCMP = r2["Scrip"] }, (r1, r2) => new { r1, r2 })
														.Where(r => r.r2.Field<string>("Exchange") == "BSE")
														.ToList();

													drBSEList.ForEach(o => { o.r1.SetField("LastTradedPrice", o.r2["LastTradePrice"]); o.r1.SetField("CMP", o.r2["LastTradePrice"]); });
												}
											}
											catch
											{
												// If applying prices fails, a pending holding
												// refresh still jumps to the recalculation.
												// Otherwise the loop backs off for 60 seconds.
												if (ConfigurationService.shouldDPHoldingRefresh)
													goto AssetM2MOnReportRow;
												
												Thread.Sleep(60000);
												continue;
											}
											
											LTPCacheTable = null;
										}
										else
										{
											// With no prices to apply and no refresh requested,
											// the pass only makes sure the asset M2M text exists
											// and then sleeps, skipping the recalculation. Client
											// type and filter choose the delay.
											if (ConfigurationService.shouldDPHoldingRefresh== false)
											{
												
												// An empty AssetM2M causes GetTotalAssetM2M to be
												// called again on every idle pass. In the
												// non-average-price mode this includes a total that
												// was zero and left the text empty.
												if (ConfigurationService.AutoAsset && (string.IsNullOrEmpty(ConfigurationService.AssetM2M)))
												{
													GetTotalAssetM2M();
												}
												
												// Intervals: 1 second for trading source "7" or an
												// "A" client with an active client and no
												// all-clients mode, 7.5 seconds for the unfiltered
												// all-clients dealer, 10 seconds for an unfiltered
												// "G" client, and 5 seconds otherwise.
												if (ConfigurationService.getTradingSource().Equals("7") || 
													(EltaDorApplication.DealerInfo.ClientType.Equals("A") 
												 && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)
												 && !ConfigurationService.DynamicDealerAllClientsData))
												{
													Thread.Sleep(1000);
												}
												else if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && ConfigurationService.DynamicDealerAllClientsData && DPHolding_Filter.Equals("1=1"))
												{
													Thread.Sleep(7500);
												}
												else
												{
													if (EltaDorApplication.DealerInfo.ClientType.Equals("G") &&
													    DPHolding_Filter.Equals("1=1"))
														Thread.Sleep(10000);
													else
														Thread.Sleep(5000);
												}
												
												continue;
											}
											
											// A pending holding refresh forces a recalculation
											// even when no prices were fetched.
											goto AssetM2MOnReportRow;
										}
									}
								}
								catch (Exception ex)
								{
									// Errors inside a pass are logged with the report name, and
									// the loop retries after 1 second without recalculating.
									ErrorLogger.Errorlog("UpdateAssetReport (" + strReportName + ") :::" + ex.Message);
									Thread.Sleep(1000);
									continue;
									
								}
							}
						}
						else
						{
							Thread.Sleep(1000);
							continue;
						}
					}
					
					// Reached after prices were applied, or when the session number was empty.
					// Both paths continue into the recalculation.
					Thread.Sleep(1);
					
					AssetM2MOnReportRow:
					
					if (IsM2MCalRunningOnAsset == true)
					{
						// The refresh flag is cleared before recalculating. A refresh requested
						// while the recalculation runs stays set for the next pass.
						ConfigurationService.shouldDPHoldingRefresh = false;
						
						// The recalculation runs on the prices just written into the cached
						// report. This order is why the price update comes first.
						EltaDorApplication.WatchController.RecalculateAssetM2M();
						
						if (ConfigurationService.AutoAsset == true)
						{
							GetTotalAssetM2M();
						}
					}
					
					// Uses the same pacing rules as the idle branch, so the polling interval after
					// a recalculation matches the interval when nothing changed.
					if (ConfigurationService.getTradingSource().Equals("7") || 
						(EltaDorApplication.DealerInfo.ClientType.Equals("A") 
					 && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)
					 && !ConfigurationService.DynamicDealerAllClientsData))
					{
						Thread.Sleep(1000);
					}
					else if (EltaDorApplication.DealerInfo.ClientType.Equals("A") && ConfigurationService.DynamicDealerAllClientsData && DPHolding_Filter.Equals("1=1"))
					{
						Thread.Sleep(7500);
					}
					else
					{
						if (EltaDorApplication.DealerInfo.ClientType.Equals("G") &&
						    DPHolding_Filter.Equals("1=1"))
							Thread.Sleep(10000);
						else
							Thread.Sleep(5000);
					}
				}
				catch (ThreadAbortException)
				{
					
				}
				catch (Exception ex)
				{
					// Catches exceptions thrown outside the inner handler, such as in the
					// recalculation. The loop then retries after 1 second. A ThreadAbortException
					// is swallowed above, but the runtime rethrows it at the end of that catch
					// block, so an aborted thread still ends.
					ErrorLogger.Errorlog("UpdateAssetReport (" + strReportName + ") :::" + ex.Message);
					Thread.Sleep(1000);
				}
			}
		}
		
		/// <summary>
		/// Builds the toolbar text from the cached asset view filtered by DPHolding_Filter, and
		/// leaves it unchanged if the view is empty. Every exception is swallowed, so a failure
		/// leaves the previous text in place.
		/// </summary>
		private void GetTotalAssetM2M()
		{
			try
			{
				string strM2M = string.Empty;
				DataTable Asset = GetFilteredDataTable("ASSETREPORTVIEW", EltaDorApplication.ReportDataCache.DPHolding_Filter);
				
				if (Asset != null && (Asset.Rows.Count > 0))
				{
					if (ConfigurationService.AssetAvgPrice)
					{
						// Sum over no matching rows gives DBNull, which converts to an empty
						// string and so falls back to "0.00". In this mode the text is therefore
						// always set, even for a zero total.
						strM2M = !string.IsNullOrEmpty(Convert.ToString(Asset.Compute("Sum(CalcM2M)", EltaDorApplication.ReportDataCache.DPHolding_Filter))) ? Convert.ToString(Asset.Compute("Sum(CalcM2M)", EltaDorApplication.ReportDataCache.DPHolding_Filter)) : "0.00";
						
						if (!string.IsNullOrEmpty(strM2M))
						{
							ConfigurationService.AssetM2M = " [ Asset M2M: " + strM2M + " ]";
						}
					}
					else
					{
						// In the daily gain/loss mode the text is cleared first and set again only
						// for a non-zero sum. For example, -120.5 and 200 sum to 79.5 and give " [
						// Asset M2M: 79.5 ]", while a zero or empty sum leaves the text empty.
						ConfigurationService.AssetM2M = "";
						
						strM2M = !string.IsNullOrEmpty(Convert.ToString(Asset.Compute("Sum(DailyGainloss)", EltaDorApplication.ReportDataCache.DPHolding_Filter))) ? Convert.ToString(Asset.Compute("Sum(DailyGainloss)", EltaDorApplication.ReportDataCache.DPHolding_Filter)) : "0.00";
						if (!string.IsNullOrEmpty(strM2M))
						{
							if (!Convert.ToDouble(strM2M).Equals(0d))
							{
								ConfigurationService.AssetM2M = " [ Asset M2M: " + strM2M + " ]";
							}
						}
					}
					
					// The toolbar is refreshed only when its preference is on and the session has
					// trading source "7" or is an "A" client with an active client.
					if (PreferencesController.IsDisplayM2MBPLInSecurityToolbar)
					{
						if (ConfigurationService.getTradingSource().Trim().Equals("7") || 
    					    (EltaDorApplication.DealerInfo.ClientType.Equals("A") 
    				      && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient)))
						{
							EltaDorApplication.MainFormController.DisplayM2MBPLInSecuritytoolBar();
						}
					}
				}
			}
			catch
			{
				
			}
		}
		
		
		#endregion
		
		/// <summary>
		/// Loads the security master for the dealer's exchanges and rebuilds the per-exchange token
		/// lists. Failures are logged and not thrown to the caller.
		/// </summary>
		public void SetSecurityDataCache()
		{
			try
			{
				// The loaded flag is set before the load is attempted, so it stays true even if
				// the load below fails.
				ConfigurationService.isSmartSecurityLoaded = true;
				
				if (PreferencesController.IsSmartSearchOn)
				{
					PreloadScripMaster();
				}
				
				DataSet ds = null;
				
				using (SecurityMasterDAL itradeSecurity = new SecurityMasterDAL())
				{
					ds = itradeSecurity.GetSecurityMaster(EltaDorApplication.DealerInfo.ExchangeList);
				}
				
				// If the query returns no DataSet, the dictionary is not cleared, and the previous
				// token lists stay in effect.
				if (ds != null)
				{
					ConfigurationService._banflagdict.Clear();
					
					foreach(DataTable dt in ds.Tables)
					{
						if (dt != null && dt.Rows.Count > 0)
						{
							ArrayList Tokenlist = new ArrayList();
							
							foreach(DataRow row in dt.Rows)
							{
								Tokenlist.Add(row["Token"]);
							}
							
							// The key is the upper-cased table name with "SCRIPMASTER" removed, so
							// a table named "NseScripMaster" is stored under "NSE". Empty tables
							// add no key at all.
							ConfigurationService._banflagdict.Add(dt.TableName.ToUpper().Replace("SCRIPMASTER",""), Tokenlist);
						}
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogger.HandleError("EltaDor.Framework.Services.SetSecurityDataCache() :::", ex, "");
			}
		}
	}
}
