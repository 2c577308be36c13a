/*
 * Routes grid selections and scrip additions and removals between this partial
 * VirtualGridDataView, its list data (_listData), its grid (_grid) and application-wide
 * controllers and selection slots on EltaDorApplication. Selection handling reads the selected
 * DataRow. It publishes that row into one of four static selected-row slots, or a quote packet
 * into the selected-packet properties, and can push the scrip to the quick market-depth view.
 * Adding scrips validates input, enforces the per Market Watch scrip limit and hands off to
 * WatchController, MarketDepthController or the list data itself. AddCompleted takes a finished
 * packet or DataTable, fills the list data, builds column profiles for news and dynamic tables,
 * refreshes the grid and raises onLastUpDatedTime. The _fromSecurity flag links adding and
 * completing: AddScrip sets it and AddCompleted consumes it to select the new row.
 */
#region Using

using System;
using System.Collections;
using System.Windows.Forms;
using System.Data;

using DataFeed = EltaDor.DataFeed;
using Collection = EltaDor.Collections;

using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Controllers;

using EltaDor.Utility;
using EltaDor.Framework.Trading;


using System.Threading;
#endregion


namespace EltaDor.Framework.Views
{
	public partial class VirtualGridDataView : IView
	{
        
		#region Property

		/// <summary>
		/// Publishes the current grid selection for the view named by Name into EltaDorApplication.
		/// A null or empty Name, or a listed name with zero rows, clears all four selected-row
		/// slots; a name not in the list below changes nothing. Each branch that stores a row sets
		/// its own slot and nulls the other three. The two net position branches set the selected
		/// quote packet instead and leave the slots as they are.
		/// </summary>
		public void SetSelectedArrayList(string Name)
		{
			if (!string.IsNullOrEmpty(Name))
			{
				// Order History and PutCallRatio have no branch of their own and reach the final
				// else, which stores the selection in SelectedRow.
				if ((Name.Equals("Int Net Position") ||
                    Name.Equals("My Net Position") ||
					Name.Equals("Orders Book") ||
					Name.Equals("Trades") ||
					Name.Equals("Order History")||
                    Name.Equals("DP Holding Report") ||
                    Name.Equals("Asset Report") ||
                    Name.Equals("Obligation")||
                    Name.Equals("PutCallRatio")||
                    Name.Equals("Combined Net Position")
                    || Name.Equals("AlertLog"))
					)
					if (_listData.RowCount > 0)
					{
						if (Name.Equals("Orders Book"))
						{
							// For this view GetSelectedItems is read as an ArrayList and only its
							// first element is used, so with several rows selected the first one
							// wins.
							ArrayList al = _listData.GetSelectedItems() as ArrayList;
							if (al.Count > 0)
							{
								DataRow dr = (DataRow)al[0];
								
								// The order row goes into SelectedRow and the other three slots
								// are cleared before DealerInfo is updated from the same row.
								EltaDorApplication.SelectedRow = dr;
								EltaDorApplication.DPHSelectedRow = null;
								EltaDorApplication.OBLSelectedRow = null;
								EltaDorApplication.AlertLogSelectedRow = null;
                                // An empty OrderId cell gives 0; otherwise the cell goes through
                                // Convert.ToInt32, which throws for text that is not a whole
                                // number.
                                EltaDorApplication.DealerInfo.OrderId = string.IsNullOrEmpty(dr["OrderId"].ToString()) ? 0 : Convert.ToInt32(dr["OrderId"]);

                                // Quick depth is fed straight from the row's own columns here,
                                // with no quote packet lookup.
                                if (PreferencesController.IsQuickViewMarketDepth)
                                {
                                    string exchange = dr["Exchange"].ToString();
                                    string scripcode = dr["Scrip"].ToString();
                                    string symbol = dr["Symbol"].ToString();
                                    string code = dr["Code"].ToString();
                                    string scripName = dr["ScripName"].ToString();
                                    string inst = string.Empty;
                                    // The instrument type comes from markers in the scrip value:
                                    // one containing ~F: gives F, ~O: gives O, anything else E;
                                    // ~F: is tested first, so a value holding both gives F.
                                    if (scripcode.Contains("~F:"))
                                        inst = "F";
                                    else if (scripcode.Contains("~O:"))
                                        inst = "O";
                                    else
                                        inst = "E";
                                    EltaDorApplication.MainFormController.AddScripInQuickDepth(exchange, scripcode, code, symbol, scripName, inst);
                                }
							}
						}
						else if (Name.Equals("Int Net Position"))
						{
                            // Any exception from the lookup or the quick-depth update is caught
                            // and ignored, leaving whatever was already assigned in place.
                            try
                            {
                                // The packet is published only when the active MDI child is the
                                // integrated net position form or the client dashboard, so
                                // selection changes in other windows hosting this grid do nothing
                                // here.
                                string MdiChild = EltaDorApplication.MainFormController.GetActiveMdiChildName();
                                if (MdiChild.Equals("NetPositionIntegratedForm") || MdiChild.Equals("ClientDashboard"))
                                {
                                    ArrayList al = _listData.GetSelectedItems() as ArrayList;

                                    if (al.Count > 0)
                                    {
                                        DataRow dr = (DataRow)al[0];
                                        string exchange = string.Empty;
                                        // Exchange names are compared upper-cased: FONSE or fonse
                                        // maps to NSE, FOBSE to BSE, and any other value is passed
                                        // on unchanged to the quote lookup.
                                        if (dr["Exchange"].ToString().ToUpper().Equals("FONSE"))
                                            exchange = "NSE";
                                        else if (dr["Exchange"].ToString().ToUpper().Equals("FOBSE"))
                                            exchange = "BSE";
                                        else
                                            exchange = dr["Exchange"].ToString();
                                        // The quote packet is looked up by exchange, DFC scrip
                                        // code, UMC and scrip from the row; when found it is
                                        // stamped with the row's client code and trading account.
                                        EltaDor.DataFeed.QuotePacket qP =    EltaDorApplication.WatchController.GetQuotePacket(exchange, dr["DFCScripCode"].ToString(), dr["UMC"].ToString(), dr["Scrip"].ToString());
                                        if (qP != null)
                                        {
                                            qP.Clientcode = dr["ClientCode"].ToString();
                                            qP.TradingAccount = dr["TradingAccount"].ToString();
                                        }
                                        // Both the general and the quick-depth selected packet are
                                        // assigned even when the lookup returned null, which
                                        // replaces any previous selection with null.
                                        EltaDorApplication.ApplicationController.SelectedPacket = qP;
                                        EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = qP;
                                        // Quick depth needs both the preference and a found
                                        // packet.
                                        if (PreferencesController.IsQuickViewMarketDepth && EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth != null)
                                        {
                                            string Exchange = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.SourceName;
                                            // The scrip code for quick depth is the second
                                            // '!'-separated part of the packet's MapKey; a key
                                            // without '!' makes the index throw, and the
                                            // surrounding catch leaves the packet assignments
                                            // above in place.
                                            string ScripCode = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.MapKey.Split('!')[1].ToString();
                                            string Code = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.Umc;
                                            string Symbol = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.ShortName;
                                            string ScripName = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.LongName;
                                            string instrumentType = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.InstrumentType;
                                            if (!string.IsNullOrEmpty(ScripCode))
                                            {
                                                EltaDorApplication.MainFormController.AddScripInQuickDepth(Exchange, ScripCode, Code, Symbol, ScripName, instrumentType);
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
						}
                        else if (Name.Equals("My Net Position"))
                        {
                            try
                            {
                                // Same flow as the integrated net position branch, but active only
                                // for the MyNetPositionReport child or the client dashboard.
                                string MdiChild = EltaDorApplication.MainFormController.GetActiveMdiChildName();
                                if (MdiChild.Equals("MyNetPositionReport") || MdiChild.Equals("ClientDashboard"))
                                {
                                    ArrayList al = _listData.GetSelectedItems() as ArrayList;

                                    if (al.Count > 0)
                                    {
                                        DataRow dr = (DataRow)al[0];
                                        string exchange = string.Empty;
                                        if (dr["Exchange"].ToString().ToUpper().Equals("FONSE"))
                                            exchange = "NSE";
                                        else if (dr["Exchange"].ToString().ToUpper().Equals("FOBSE"))
                                            exchange = "BSE";
                                        else
                                            exchange = dr["Exchange"].ToString();
                                        EltaDor.DataFeed.QuotePacket qP = EltaDorApplication.WatchController.GetQuotePacket(exchange, dr["DFCScripCode"].ToString(), dr["UMC"].ToString(), dr["Scrip"].ToString());
                                        if (qP != null)
                                        {
                                            qP.Clientcode = dr["ClientCode"].ToString();
                                            qP.TradingAccount = dr["TradingAccount"].ToString();
                                        }
                                        EltaDorApplication.ApplicationController.SelectedPacket = qP;
                                        EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth = qP;
                                        if (PreferencesController.IsQuickViewMarketDepth && EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth != null)
                                        {
                                            string Exchange = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.SourceName;
                                            string ScripCode = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.MapKey.Split('!')[1].ToString();
                                            string Code = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.Umc;
                                            string Symbol = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.ShortName;
                                            string ScripName = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.LongName;
                                            string instrumentType = EltaDorApplication.ApplicationController.SelectedPacketQuickMdepth.InstrumentType;
                                            if (!string.IsNullOrEmpty(ScripCode))
                                            {
                                                EltaDorApplication.MainFormController.AddScripInQuickDepth(Exchange, ScripCode, Code, Symbol, ScripName, instrumentType);
                                            }
                                        }
                                    }
                                }
                            }
                            catch
                            {
                            }
                        }
                        else if (Name.Equals("DP Holding Report") || Name.Equals("Asset Report"))
                        {
                            // These report views read the selected item as a DataRow directly; it
                            // goes into DPHSelectedRow and the other three slots are cleared.
                            DataRow dr = (DataRow)_listData.GetSelectedItems();
                            EltaDorApplication.DPHSelectedRow = dr;
                            EltaDorApplication.OBLSelectedRow = null;
                            EltaDorApplication.SelectedRow = null;
                            EltaDorApplication.AlertLogSelectedRow = null;
                            //  set scrip for marketdepth start here
                           
                            try
                            {
                                // Quick depth is updated only when it is enabled, a row is
                                // selected, and the row's third column is neither empty nor the
                                // literal 999999999998.
                                if (PreferencesController.IsQuickViewMarketDepth && dr != null && (!dr.ItemArray[2].Equals("999999999998")) && (!string.IsNullOrEmpty(dr.ItemArray[2].ToString())))
                                {
                                    string Exchange = "";
                                    string ScripCode = "";
                                    string Symbol = "";
                                    string ScripName = "";
                                    string Code = "";
                                    string InstrumentType = "E";
                                    // NSECode is preferred over BSECode; when both are empty,
                                    // exchange and scrip code stay empty strings for the call
                                    // below.
                                    if (!string.IsNullOrEmpty(dr["NSECode"].ToString()))
                                    {
                                        Exchange = "NSE";
                                        ScripCode = dr["NSECode"].ToString();
                                        // The symbol is the NSE code minus its last two
                                        // characters, e.g. a 10-character code gives its first 8;
                                        // a code shorter than two characters throws, and the catch
                                        // below skips the quick-depth call.
                                        Symbol = dr["NSECode"].ToString().Substring(0, dr["NSECode"].ToString().Length - 2);
                                    }
                                    else if (!string.IsNullOrEmpty(dr["BSECode"].ToString()))
                                    {
                                        Exchange = "BSE";
                                        ScripCode = dr["BSECode"].ToString();
                                        // For BSE the code serves as both scrip code and symbol;
                                        // Code and ScripName go out empty, with instrument type E.
                                        Symbol = dr["BSECode"].ToString();
                                    }
                                       
                                    EltaDorApplication.MainFormController.AddScripInQuickDepth(Exchange, ScripCode, Code, Symbol, ScripName, InstrumentType);
                                }
                            }
                            catch
                            {
                            }

                            //  set scrip for marketdepth end here
                        }
                        else if (Name.Equals("Obligation"))
                        {
                            // Obligation rows go into OBLSelectedRow; the other three slots are
                            // cleared.
                            DataRow dr = (DataRow)_listData.GetSelectedItems();
                            EltaDorApplication.OBLSelectedRow = dr;
                            EltaDorApplication.DPHSelectedRow = null;
                            EltaDorApplication.SelectedRow = null;
                            EltaDorApplication.AlertLogSelectedRow = null;
                        }
                        else if (Name.Equals("AlertLog"))
                        {
                            // AlertLog rows go into AlertLogSelectedRow; the other three slots are
                            // cleared.
                            DataRow dr = (DataRow)_listData.GetSelectedItems();
                            EltaDorApplication.OBLSelectedRow = null;
                            EltaDorApplication.DPHSelectedRow = null;
                            EltaDorApplication.SelectedRow = null;
                            EltaDorApplication.AlertLogSelectedRow = dr;
                        }
						else if (Name.Equals("Trades"))
						{
							// Trades and Combined Net Position take the first selected row like
							// Orders Book but only set SelectedRow, with no OrderId or quick-depth
							// update.
							ArrayList al = _listData.GetSelectedItems() as ArrayList;
							if (al.Count > 0)
							{
								DataRow dr = (DataRow)al[0];
								EltaDorApplication.SelectedRow = dr;
								EltaDorApplication.DPHSelectedRow = null;
								EltaDorApplication.OBLSelectedRow = null;
								EltaDorApplication.AlertLogSelectedRow = null;
							}
						}
                        else if (Name.Equals("Combined Net Position"))
                        {
                            ArrayList al = _listData.GetSelectedItems() as ArrayList;
                            if (al.Count > 0)
                            {
                                DataRow dr = (DataRow)al[0];
                                EltaDorApplication.SelectedRow = dr;
                                EltaDorApplication.DPHSelectedRow = null;
                                EltaDorApplication.OBLSelectedRow = null;
                                EltaDorApplication.AlertLogSelectedRow = null;
                            }
                        }
						else
						{
							DataRow dr = (DataRow)_listData.GetSelectedItems();
							EltaDorApplication.SelectedRow = dr;
							EltaDorApplication.DPHSelectedRow = null;
							EltaDorApplication.OBLSelectedRow = null;
							EltaDorApplication.AlertLogSelectedRow = null;
						}
					}
					else
					{
						// A listed view with no rows has nothing to select, so all four slots are
						// cleared.
						EltaDorApplication.SelectedRow = null;
						EltaDorApplication.DPHSelectedRow = null;
						EltaDorApplication.OBLSelectedRow = null;
						EltaDorApplication.AlertLogSelectedRow = null;
					}
			}
			else
			{
				EltaDorApplication.SelectedRow = null;
				EltaDorApplication.DPHSelectedRow = null;
				EltaDorApplication.OBLSelectedRow = null;
				EltaDorApplication.AlertLogSelectedRow = null;
			}
		}
	    
        public void AddScrip(DataFeed.IPacket iPacket)
        {

        }
		/// <summary>
		/// Adds one scrip to this view. Source name, UMC and short name must be non-blank or the
		/// call returns with no effect; the scrip code is not checked. Only data source types TW,
		/// SA, MF, AU and QP accept scrips; any other type just updates the scroll bar.
		/// </summary>
		public void AddScrip(string sourceName, string scripCode, string Umc, string shortName, string longName)
		{
			if (sourceName == null || sourceName.Trim().Length == 0)
				return;
			if (Umc == null || Umc.Trim().Length == 0)
				return;
			if (shortName == null || shortName.Trim().Length == 0)
				return;
            int index;
            // Every path that leaves this switch without returning has assigned index, which the
            // limit check below reads.
            switch (_dataSourceType)
            {
                case "TW":
                case "SA":
                case "MF":
                case "AU":
                case "QP":
                    {
                        if (_dataSourceType.Equals("SA"))
                        {
                            // Spread arbitrage views add straight to their own list data and skip
                            // WatchController. A short name already present is not added again,
                            // and the method returns either way.
                            bool duplicate = ((SpreadArbitrageData)_listData).GetDuplicatedata(shortName);
                            if (!duplicate)
                            {
                                ((SpreadArbitrageData)_listData).AddScrip(this, sourceName, scripCode, Umc, shortName, longName);
                                _grid.RefreshGrid();
                            }
                            _grid.UpdateScrollBar();
                            return;
                        }
                        else
                        {
                            // _listData.AddScrip yields a non-negative index when it places the
                            // scrip itself, and -1 otherwise.
                            index = _listData.AddScrip(sourceName, scripCode);
                            if (index >= 0)
                            {
                                // The placed row is selected by passing index + 1, the same offset
                                // AddCompleted uses, and _fromSecurity is cleared so AddCompleted
                                // does not select again.
                                _listData.SetSelectedItems(index + 1, null);
                                _fromSecurity = false;
                                _grid.RefreshGrid(index, false, true);

                                break;
                            }
                        }
                    }
                    break;
                default:
                    _grid.UpdateScrollBar();
                    return;

            }
            // On -1, _fromSecurity is set so the next QP, MF or AU AddCompleted selects the row it
            // adds. Scrips _listData already placed skip the limit check.
            if (index == -1)
            {
                _fromSecurity = true;
                if (!EltaDorApplication.DataFeed.PlainUDPOn)
                {
                    // The limit applies only without plain UDP, only to a view named Market Watch,
                    // and only when ScripLimit is not -1; e.g. with a limit of 50 and 50 scrips
                    // already added, the add is refused with a message.
                    if (Name == "Market Watch" && ConfigurationService.ScripLimit != -1)
                    {
                        if (NoOfScripAdded() >= ConfigurationService.ScripLimit)
                        {
                            System.Windows.Forms.MessageBox.Show("Specified limit of number of scrips per Market Watch(" + Convert.ToString(ConfigurationService.ScripLimit) + ") is already over for this Market Watch.", "EltaDor");
                            return;
                        }
                    }
                }
            }

            // Reached both for scrips _listData placed itself and for scrips that passed the limit
            // check.
            EltaDorApplication.WatchController.AddScrip(this, sourceName, scripCode, Umc, shortName, longName);
			
            _grid.UpdateScrollBar();
		}

		private void GetChartData(string Exchange,string ScripCode)
		{
		}

		/// <summary>
		/// Validates the same three fields as AddScrip, then delegates to MarketDepthController
		/// with this view's Name and the KeyReg flag, without any data source type check.
		/// </summary>
		public void AddScripMarketDepth(string sourceName, string scripCode, string Umc, string shortName, string longName, bool KeyReg)
		{
			if (sourceName == null || sourceName.Trim().Length == 0)
				return;
			if (Umc == null || Umc.Trim().Length == 0)
				return;
			if (shortName == null || shortName.Trim().Length == 0)
				return;
			EltaDorApplication.MarketDepthController.AddScripMarketDepth(this, sourceName, scripCode, Umc, shortName, longName, this.Name,KeyReg);
			_grid.UpdateScrollBar();
		}

		/// <summary>
		/// Loads a whole set of scrips. Each entry holds source, scrip code, UMC, short name and
		/// long name in that order, as the SA branch reads them, or BlankRow in its first slot. TW,
		/// AU and MF views first detach from WatchController and clear their data, so the new set
		/// replaces the old; other types keep their rows.
		/// </summary>
		public void AddScrips(string[][] mapkeys)
		{
			if(_dataSourceType.Equals("TW") || _dataSourceType.Equals("AU"))
			{
				EltaDorApplication.WatchController.RemoveView(this);
				_listData.ClearData();
			}
			else if (_dataSourceType.Equals("SA"))
			{
				// Spread arbitrage adds each entry directly, with no limit, blank-row or duplicate
				// handling, and returns after a single refresh.
				foreach (string[] mapkey in mapkeys)
				{
					((SpreadArbitrageData)_listData).AddScrip(this, mapkey[0], mapkey[1], mapkey[2], mapkey[3], mapkey[4]);
				}
				_grid.RefreshGrid();
				return;
			}
			else if (_dataSourceType.Equals("MF"))
			{
				EltaDorApplication.WatchController.RemoveView(this);
				_listData.ClearData();
			}

			// For TW, AU and MF a null or empty array leaves the view cleared and detached.
			if (mapkeys != null && mapkeys.Length > 0)
			{
				bool enterScrip = false;
				ArrayList alMapKeys = new ArrayList();
				ArrayList alblankRow = new ArrayList();
                int ScripCount = 0;
				int  index = 0;
				
				// Entries are split into real keys and blank-row positions. index counts non-null
				// entries, blank ones included, so each blank row keeps its place: [A, BlankRow,
				// B] gives keys [A, B] and a blank row at position 2. Null entries are dropped and
				// take no position.
				for (int i = 0; i < mapkeys.Length; i++)
				{
					if (!EltaDorApplication.DataFeed.PlainUDPOn)
					{
						// The limit counts only real keys and is tested before each entry is read.
						// Once ScripCount reaches it, the remaining entries, blank rows included,
						// are dropped: with a limit of 2 and [A, B, C], A and B are added and the
						// message follows.
						if (Name == "Market Watch" && ConfigurationService.ScripLimit != -1 )
						{
							if (ScripCount >= ConfigurationService.ScripLimit)
							{
								enterScrip = true;
								break;
							}
						}
					}
					
					if (mapkeys[i] != null)
					{
						if (mapkeys[i][0].Equals("BlankRow"))
						{
							alblankRow.Add(index + 1);
						}
						else
						{
							alMapKeys.Add(mapkeys[i]);
							ScripCount++;
						}
						index++;
					}
				}
				// The kept keys are copied into a jagged array and handed to
				// WatchController.AddScrips in one call.
				string[][] keys = new string[alMapKeys.Count][];
				for (int i=0; i<alMapKeys.Count;i++)
					keys[i] = alMapKeys[i] as string[];
				
				EltaDorApplication.WatchController.AddScrips(this, keys);

				// Blank rows are inserted only after the scrips are handed over, in ascending
				// position order, each at its recorded position.
				foreach (int idx in alblankRow)
				{
					_listData.InsertBlankRow(idx);
				}

                if (enterScrip)
                {
                    System.Windows.Forms.MessageBox.Show("Specified limit of number of scrips per Market Watch(" + Convert.ToString(ConfigurationService.ScripLimit) + ") is already over for this Market Watch.", "EltaDor");
                }
                _grid.UpdateScrollBar();
			}
		}

		/// <summary>
		/// Removes a scrip by source and scrip code, routed on DataSourceType; an empty source name
		/// does nothing.
		/// </summary>
		public void RemoveScrip(string sourceName,string scripCode)
		{ 
			if(sourceName.Length >0 )
			{
                switch (DataSourceType)
                {
                    case "QP":
                    case "TW":
                    case "MF": 
                        {
                            // The application-wide selected packet is cleared only when both its
                            // scrip code and its source name match the removed scrip.
                            if (EltaDorApplication.ApplicationController.SelectedPacket != null && EltaDorApplication.ApplicationController.SelectedPacket.ScripCode!=null && EltaDorApplication.ApplicationController.SelectedPacket.ScripCode.Equals(scripCode) && EltaDorApplication.ApplicationController.SelectedPacket.SourceName != null && EltaDorApplication.ApplicationController.SelectedPacket.SourceName.Equals(sourceName))
                                EltaDorApplication.ApplicationController.SelectedPacket = null;
                            EltaDorApplication.WatchController.RemoveScrip(this, sourceName, scripCode);
                            // For a view named Option Chain in any letter case, the selected put
                            // packet is also cleared, whichever scrip was removed.
                            if (Name != null && Name.ToUpper().Equals("OPTION CHAIN"))
                            {
                                EltaDorApplication.ApplicationController.SelectedPutPacketOptionChain = null;
                            }
                        }
                        break;

                    case "MP":
                        {
                            // MP and CMP views both remove through MarketDepthController.
                            EltaDorApplication.MarketDepthController.RemoveScrip(this, sourceName, scripCode);
                        }
                        break;
                    case "NP":
                        {
                            // A news view detaches from NewsController as a whole; source and
                            // scrip code are not used.
                            EltaDorApplication.NewsController.RemoveView(this);
                        }
                        break;
                    case "CMP":
                    {
                        EltaDorApplication.MarketDepthController.RemoveScrip(this, sourceName, scripCode);
                        }
                        break;
                    // Other data source types remove nothing but still update the scroll bar
                    // below.
                    default:
                        break;
                }
                _grid.UpdateScrollBar();

			}
		}
		#endregion


		#region Methods --- Public

        /// <summary>
        /// Receives a completed packet and applies it according to DataSourceType. The whole body
        /// runs under _lock, so concurrent calls are applied one at a time. Each known type hands
        /// the packet to _listData.AddComplete and refreshes the grid; an unknown type does
        /// nothing.
        /// </summary>
        public void AddCompleted(EltaDor.DataFeed.IPacket qP)
        {
            lock (_lock)
            {
                if (DataSourceType.Equals("NP"))
                {
                    // A category change discards the news columns so they are rebuilt from this
                    // packet's column list.
                    if (_categoryChanged)
                    {
                        _viewColumnProfile.AvailableColumnList.Clear();
                        _categoryChanged = false;
                    }
                    // News columns are built only when none exist, so later packets reuse the
                    // first layout; only the SCRIPCODE column starts visible.
                    if (_viewColumnProfile.AvailableColumnList.Count == 0)
                    {
                        EltaDor.DataFeed.NewsPacket newsPacket = (EltaDor.DataFeed.NewsPacket)qP;
                        int idx = 0;
                        foreach (string s in newsPacket.AvailableColumns)
                        {
                            ColumnDefinition definition = new ColumnDefinition();
                            // idx advances only for non-empty names and also indexes ColumnType;
                            // an empty name still adds a default ColumnDefinition.
                            if (!string.IsNullOrEmpty(s))
                            {
                                bool visible = false;
                                if (s.ToUpper().Equals("SCRIPCODE"))
                                    visible = true;
                                definition = ColumnProfile.GetColumnDefinition(s, newsPacket.ColumnType[idx], idx++, visible);
                            }
                            _viewColumnProfile.AvailableColumnList.Add(definition);

                        }
                        // The news time comes from the packet itself and is raised only when the
                        // columns are rebuilt.
                        if (onLastUpDatedTime != null)
                        {
                            onLastUpDatedTime(this, new LastUpdatedTimeEventArgs(newsPacket.SourceName, newsPacket.DateTime, "NP"));
                        }
                    }

                    // Selected columns come from the form's saved profile; if it supplies none,
                    // every available column is shown in available order.
                    if (_viewColumnProfile.SelectedColumnList.Count == 0)
                    {
                        ColumnProfile.PopulateViewColumnProfile(_form, this);
                        if (_viewColumnProfile.SelectedColumnList.Count == 0)
                            _viewColumnProfile.SelectedColumnList = new ArrayList(_viewColumnProfile.AvailableColumnList);
                    }
                    _listData.AddComplete(qP);
                    _grid.RefreshGrid();
                }
                else if (DataSourceType.Equals("MP"))
                {
                    _listData.AddComplete(qP);
                    _grid.RefreshGrid();
                    if (onLastUpDatedTime != null)
                    {
                        // Market depth reports the local clock time rather than a time from the
                        // packet.
                        onLastUpDatedTime(this, new LastUpdatedTimeEventArgs(qP.SourceName, DateTime.Now.ToString(), "MP"));
                    }

                }
                else if (DataSourceType.Equals("QP")  || DataSourceType.Equals("MF") || DataSourceType.Equals("AU"))
                {
                    ((DataFeed.QuotePacket)qP).PacketType = _dataSourceType;
                    // The packet is stamped with this view's data source type before adding;
                    // AddComplete returns the row index used for selection.
                    int updatedIndex = _listData.AddComplete(qP);

                    // Set by AddScrip when _listData did not place the scrip itself; the row just
                    // added is selected at index + 1, once, and the flag is reset.
                    if (_fromSecurity)
                    {
                        _listData.SetSelectedItems(updatedIndex + 1, null);
                        _fromSecurity = false;
                    }

                    _grid.RefreshGrid();

                    if (onLastUpDatedTime != null)
                    {
                        onLastUpDatedTime(this, new LastUpdatedTimeEventArgs(qP.SourceName, DateTime.Now.ToString(), _dataSourceType));
                    }

                    if (_form.Name.Equals("DerivativeWatchForm"))
                    {
                        if (_viewColumnProfile.SortOn != null && _viewColumnProfile.SortOn.Key != null && _viewColumnProfile.SortOn.Key.Length > 0)
                        {
                            _sortColumnIndex = _viewColumnProfile.SelectedColumnList.IndexOf(_viewColumnProfile.SortOn.Key);
                            // IndexOf yields -1 when SEREXP is not among the selected columns
                            // either.
                            if (_sortColumnIndex < 0)
                                _sortColumnIndex = _viewColumnProfile.SelectedColumnList.IndexOf("SEREXP");
                        }
                        // When no sort key is saved and the sort column index is 0, or the saved
                        // key is not among the selected columns, the derivative watch falls back
                        // to sorting on SEREXP.
                        else if (_sortColumnIndex == 0)
                        {
                            _sortColumnIndex = _viewColumnProfile.SelectedColumnList.IndexOf("SEREXP");
                        }
                    }

                }
                else if (DataSourceType.Equals("TW"))
                {
						DataFeed.QuotePacket quotePacket = qP as DataFeed.QuotePacket;		
                        ((DataFeed.QuotePacket)qP).PacketType = "TW";
                        // A trade-watch row is selected and scrolled to only when AddComplete gave
                        // a non-negative index and the view is set to select the last row;
                        // otherwise the grid is just refreshed.
                        int index = _listData.AddComplete(quotePacket); 

                    
                        if (index >= 0 && _isSelectLastRow)
                        {
                            _grid.RefreshGrid(index, true, true);
                        }
                        else
                        {
                            _grid.RefreshGrid();
                        }
                }
                else if (DataSourceType.Equals("CMP"))
                {
                    _listData.AddComplete(qP);
                    _grid.RefreshGrid();
                    if (onLastUpDatedTime != null)
                    {
                        onLastUpDatedTime(this, new LastUpdatedTimeEventArgs(qP.SourceName, DateTime.Now.ToString(), "CMP"));
                    }
                }
            }

        }

        /// <summary>
        /// Receives a completed DataTable; null does nothing. For dynamic profiles the available
        /// columns are built from the table's columns, with the branch chosen by the table's
        /// ToString text. The data is then added and the grid refreshed.
        /// </summary>
        public void AddCompleted(object dataSource)
        {
            if (dataSource == null)
                return;
            if (ViewColumnProfile.IsDynamic)
            {
                int idx = 0;
                if (dataSource.ToString().Equals("PutCallRatio"))
                {
                    // Column names other than LTP go through CamelCaps, while LTP keeps its exact
                    // text; Column1 in any letter case and empty names are skipped.
                    foreach (DataColumn column in ((DataTable)dataSource).Columns)
                    {
                        string columnName;
                        if (!column.ToString().ToUpper().Equals("LTP"))
                            columnName = CamelCaps(column.ToString());
                        else
                            columnName = column.ToString();

                        if (!columnName.ToUpper().Equals("COLUMN1") && (!string.IsNullOrEmpty(column.ToString())))
                        {
                            bool visible = false;
                            // Symbol, Series and ClientCode start visible; all other columns start
                            // hidden.
                            if (columnName.ToUpper().Equals("SYMBOL") ||
                                columnName.ToUpper().Equals("SERIES") ||
                                columnName.ToUpper().Equals("CLIENTCODE"))
                                visible = true;
                            ColumnDefinition definition = ColumnProfile.GetColumnDefinition(columnName, column.DataType.ToString(), idx++, visible);
                            // Display texts are matched upper-cased and replaced by spaced labels,
                            // e.g. VOLPUT becomes Vol. Put and OIRATIO becomes OI Ratio.
                            if (definition.DisplayText.ToUpper().Equals("EXPIRYDATE"))
                            {
                                definition.DisplayText = "Expiry Date";
                            }
                            else if (definition.DisplayText.ToUpper().Equals("VOLPUT"))
                            {
                                definition.DisplayText = "Vol. Put";
                            }
                            else if (definition.DisplayText.ToUpper().Equals("VOLCALL"))
                            {
                                definition.DisplayText = "Vol. Call";
                            }
                            else if (definition.DisplayText.ToUpper().Equals("VOLTOTAL"))
                            {
                                definition.DisplayText = "Vol. Total";
                            }
                            else if (definition.DisplayText.ToUpper().Equals("VOLRATIO"))
                            {
                                definition.DisplayText = "Vol. Ratio";
                            }
                            else if (definition.DisplayText.ToUpper().Equals("OIPUT"))
                            {
                                definition.DisplayText = "OI Put";
                            }
                            else if (definition.DisplayText.ToUpper().Equals("OICALL"))
                            {
                                definition.DisplayText = "OI Call";
                            }
                            else if (definition.DisplayText.ToUpper().Equals("OITOTAL"))
                            {
                                definition.DisplayText = "OI Total";
                            }
                            else if (definition.DisplayText.ToUpper().Equals("OIRATIO"))
                            {
                                definition.DisplayText = "OI Ratio";
                            }
                            // A definition the available list already contains is not added again.
                            if (!_viewColumnProfile.AvailableColumnList.Contains(definition))
                            {
                                _viewColumnProfile.AvailableColumnList.Add(definition);
                            }
                        }
                        // Pauses at least 1 ms per column, so a 20-column table adds at least 20
                        // ms to this call.
                        Thread.Sleep(1);
                    }
                }
                else if (dataSource.ToString().Equals("MarketDataDay52") || dataSource.ToString().Equals("MarketDataGain") || dataSource.ToString().Equals("MarketDataMostActive"))
                {
                    // Market data tables start with every column hidden. They get fixed widths: 40
                    // for Scrip, 30 for Gain%, Loss%, Price and Volume. Price is also left-aligned
                    // in both cell and header.
                    foreach (DataColumn column in ((DataTable)dataSource).Columns)
                    {
                        string columnName;
                        if (!column.ToString().ToUpper().Equals("LTP"))
                            columnName = CamelCaps(column.ToString());
                        else
                            columnName = column.ToString();

                        if (!columnName.ToUpper().Equals("COLUMN1") && (!string.IsNullOrEmpty(column.ToString())))
                        {
                            bool visible = false;
                            ColumnDefinition definition = ColumnProfile.GetColumnDefinition(columnName, column.DataType.ToString(), idx++, visible);
                            if (columnName.Equals("Scrip"))
                            {
                                definition.Width = 40;
                            }
                            else if (columnName.Equals("Gain%") || columnName.Equals("Loss%") || columnName.Equals("Price") || columnName.Equals("Volume"))
                            {
                                definition.Width = 30;
                            }
                            if (columnName.Equals("Price"))
                            {
                                definition.Alignment = "LEFT";
                                definition.Header_Alignment = "LEFT";
                            }
                            if (!_viewColumnProfile.AvailableColumnList.Contains(definition))
                            {
                                _viewColumnProfile.AvailableColumnList.Add(definition);
                            }
                        }
                        Thread.Sleep(1);
                    }
                }
                else
                {
                    // Any other table follows the PutCallRatio visibility rules without the label
                    // renames.
                    foreach (DataColumn column in ((DataTable)dataSource).Columns)
                    {
                        string columnName;
                        if (!column.ToString().ToUpper().Equals("LTP"))
                            columnName = CamelCaps(column.ToString());
                        else
                            columnName = column.ToString();

                        if (!columnName.ToUpper().Equals("COLUMN1") && (!string.IsNullOrEmpty(column.ToString())))
                        {
                            bool visible = false;
                            if (columnName.ToUpper().Equals("SYMBOL") ||
                                columnName.ToUpper().Equals("SERIES") ||
                                columnName.ToUpper().Equals("CLIENTCODE"))
                                visible = true;

                            ColumnDefinition definition = ColumnProfile.GetColumnDefinition(columnName, column.DataType.ToString(), idx++, visible);

                            if (!_viewColumnProfile.AvailableColumnList.Contains(definition))
                            {
                                _viewColumnProfile.AvailableColumnList.Add(definition);
                            }
                        }
                        Thread.Sleep(1);
                    }
                }
                // After the columns are known, the saved profile is applied; with no saved
                // selection, every available column is shown.
                ColumnProfile.PopulateViewColumnProfile(_form, this);
                if (_viewColumnProfile.SelectedColumnList.Count == 0)
                    _viewColumnProfile.SelectedColumnList = new ArrayList(_viewColumnProfile.AvailableColumnList);
            }
            // Runs for dynamic and fixed profiles alike.
            _listData.AddComplete(dataSource);
            _grid.RefreshGrid();
        }
        #endregion

    }
}
