/*
 * Handles the grid view's context-menu commands and the helpers they call. EltaDorMenuItems_Click
 * routes each click. Built-in items are matched by their text and run copy, cut and paste, column
 * sizing, title bar and maximize toggles, grid lines, pause, column-profile saving and CSV export.
 * Common-service user items first raise OnCommonMenuItemClicked and then reapply sort, freeze or
 * sizing by descriptor ID, while other user items are only forwarded as events. Copy and export
 * read each cell through GetCellValue, and Dispose closes the view once and drops its references.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Imaging;

using EltaDor.Utility;
using EltaDor.DAL;
using EltaDor.DataFeed;
using EltaDor.Framework;
using EltaDor.Utility.Logging;
using EltaDor.Framework.Services;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Trading;
using EltaDor.Collections;

namespace EltaDor.Framework.Views 
{
	public partial class VirtualGridDataView:IView, IBaseView, ITradeMessageView, IDisposable
	{	


		#region Private Variables
		private static ArrayList lstColors = new ArrayList();
		private static ArrayList lstColors1 = new ArrayList();
		private static ArrayList lstColorsOC = new ArrayList();
		private static ArrayList lstColorsOC1 = new ArrayList();
		public static int _CombineDepthRowIndex=0;
		#endregion Private Variables

		#region Public Methods
		/// <summary>
		/// Copies the contents of the selected row/s in grid to clipboard.
		/// </summary>
		/// <param name="Text">Text of the menuitem which has been clicked. (values can be either 'Copy Selected Row', 'Copy All Records')</param>
		/// 
		private void CopyRow(string Text)
		{
			// Rows are built as tab-separated text, with a tab after every cell including the
			// last, and each row ends with a line break.
			StringBuilder copyRow = new StringBuilder();

			try
			{
				if ((this._listData != null) && (this._listData.RowCount > 0))
				{
					int rowCount = this._listData.RowCount - 1;

					// Only these three views honour "Copy Selected Row". Any other view, or any
					// other menu text such as "Copy" or "Copy All Records", takes the else branch
					// and copies every row.
					if ((Name.Equals("Trades") || Name.Equals("Int Net Position") || Name.Equals("My Net Position")) && Text.Equals("Copy Selected Row"))
					{
						for (int i = 0; i < this._viewColumnProfile.SelectedColumnList.Count; i++)
						{
							copyRow.Append(((ColumnDefinition)(this._viewColumnProfile.SelectedColumnList[i])).DisplayText + "\t");
						}

						copyRow.AppendLine();

						// The selected indexes are grid row numbers one greater than the data row
						// index, so 1 is subtracted before reading cells. For example, grid row 3
						// reads data row 2.
						ArrayList indexes = this.GetSelectedItemIndexes();
						for (int index = 0; index < indexes.Count; index++)
						{
							// For "QP" sources, blank separator rows are skipped so they do not
							// appear as empty lines. Other sources copy every selected row.
							if (!_dataSourceType.Equals("QP") || !((QuotePacketData)_listData).IsBlankRow(Convert.ToInt32(indexes[index]) - 1))
							{
								for (int k = 0; k < this._viewColumnProfile.SelectedColumnList.Count; k++)
								{
									ColumnDefinition _columnDef = (ColumnDefinition)(this._viewColumnProfile.SelectedColumnList[k]);
									// GetCellValue takes the column's position in
									// AvailableColumnList, not its position in the selected list,
									// so the two indexes differ once columns are hidden or
									// reordered.
									copyRow.Append(this.GetCellValue(_columnDef, Convert.ToInt32(indexes[index]) - 1, this._viewColumnProfile.AvailableColumnList.IndexOf(_columnDef)) + "\t");
								}
								copyRow.AppendLine();
							}
						}
					}
					else
					{
						for (int j = 0; j < this._viewColumnProfile.SelectedColumnList.Count; j++)
						{
							copyRow.Append(((ColumnDefinition)(this._viewColumnProfile.SelectedColumnList[j])).DisplayText + "\t");
						}

						copyRow.AppendLine();

						// rowCount is the last row index, so the loop runs inclusively over every
						// data row.
						for (int jj = 0; jj <= rowCount; jj++)
						{
							if (!_dataSourceType.Equals("QP") || !((QuotePacketData)_listData).IsBlankRow(jj))
							{
								for (int jjj = 0; jjj < this._viewColumnProfile.SelectedColumnList.Count; jjj++)
								{
									ColumnDefinition _columnDef = (ColumnDefinition)(this._viewColumnProfile.SelectedColumnList[jjj]);
									copyRow.Append(this.GetCellValue(_columnDef, jj, this._viewColumnProfile.AvailableColumnList.IndexOf(_columnDef)) + "\t");
								}
								copyRow.AppendLine();
							}
						}
					}
				}

				// The clipboard is set even when there are no rows, so an empty view replaces the
				// clipboard with empty text. Passing true keeps the data on the clipboard after
				// the application exits.
				IDataObject DataObject = new DataObject();
				DataObject.SetData(DataFormats.Text, copyRow);
				Clipboard.SetDataObject(DataObject, true);
			}
			catch (Exception Ex)
			{
				// Any failure while building or setting the clipboard is logged and the clipboard
				// is left unchanged.
				ErrorLogger.HandleError("CopyRow() :", Ex, "");
			}
		}

		/// <summary>
		/// Pastes the cut scrip row.
		/// </summary>
		///
		public void PasteRow()
		{
			// A ScripLimit of -1 means there is no limit; otherwise the paste is refused once the
			// count from NoOfScripAdded reaches the limit.
			if ((ConfigurationService.ScripLimit == -1) || (NoOfScripAdded() < ConfigurationService.ScripLimit))
			{
				IPacket packet = null;

				// The cut packet is read before PasteCutItem runs. "TW" views hold
				// TickWatchFormData, "SA" views get no packet, and every other source is cast to
				// QuotePacketData.
				if (this.DataSourceType == "TW")
				{
					packet = ((TickWatchFormData)this._listData).getCutPacket();
				}
				else if (this.DataSourceType != "SA")
				{
					packet = ((QuotePacketData)this._listData).getCutPacket();
				}

				// PasteCutItem runs for every source, including "SA". Its result decides whether
				// the grid is refreshed and OnViewDataChanged is raised at the end.
				bool pasteFlag = this._listData.PasteCutItem();

				try
				{
					if (packet != null)
					{
						// The pasted scrip is registered with the watch controller under this
						// view, using the identifiers carried by the cut packet.
						EltaDorApplication.WatchController.AddScrip(this, packet.SourceName, packet.ScripCode, packet.Umc, packet.ShortName, packet.LongName);
						try
						{
							QuotePacket EventPacket = packet as QuotePacket;
							if (EventPacket != null)
							{
								// GetDataItemIndex returns a zero-based data index, or -1 when the
								// packet is not found. The selection call adds 1 to convert it to
								// the one-based grid row.
								int index = ((QuotePacketData)this._listData).GetDataItemIndex(EventPacket);
								if (index > -1)
								{
									this.SetSelectedItemMWatch(index + 1, null);

								}
							}
						}
						catch (Exception Ex)
						{
							// A selection failure is logged here on its own, so the scrip stays
							// added and the refresh below still runs.
							ErrorLogger.HandleError("PasteRow() :", Ex, "");
						}
					}
				}
				catch (Exception Ex)
				{
					ErrorLogger.HandleError("PasteRow() :", Ex, "");
				}
				finally
				{
					packet = null;
				}
				if (pasteFlag)
				{
					this._grid.RefreshGrid();
					if (this.OnViewDataChanged != null)
					{
						this.OnViewDataChanged(this, new VirtualGridDataChangedEventArgs(UpdateType.RowUpdate));
					}
				}
			}
			else
				MessageBox.Show("Specified limit of number of scrips per Market Watch(" + Convert.ToString(ConfigurationService.ScripLimit) + ") is already over for this Market Watch.", "EltaDor");
		}

		/// <summary>
		/// Event handler for the menuItem click on the ContextMenu.
		/// </summary>
		/// <param name="sender">Menu item object from the view's context menu</param>
		/// <param name="e"><see cref="EventArgs"/></param>

		private void EltaDorMenuItems_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				// Senders that do not implement IEltaDorMenuItem are ignored.
				IEltaDorMenuItem eltaDorToolStripMenuItem = sender as IEltaDorMenuItem;
				if (eltaDorToolStripMenuItem != null)
				{
					if (!eltaDorToolStripMenuItem.MenuItemDescriptor.IsUserMenu)
					{
						int columnProfileId;
						// Built-in items are dispatched by their visible text, so renaming a menu
						// caption stops its case from matching.
						switch (((ToolStripMenuItem)(eltaDorToolStripMenuItem)).Text)
						{
							case "Cut":
								this.CutRow();
								// On the market watch form, Paste sits inside the mnuEdit submenu
								// and is found by text. Other forms have Paste as a top-level item
								// keyed "Paste". Cut enables it and a later Paste disables it
								// again.
								if (this._form.Name.Equals("MarketWatchForm"))
								{
									foreach (ToolStripMenuItem subMenu in (_contextMenu.Items["mnuEdit"] as ToolStripMenuItem).DropDownItems)
									{
										if (subMenu.Text.Equals("Paste"))
										{
											subMenu.Enabled = true;
											break;
										}
									}
								}
								else
								{
									this._contextMenu.Items["Paste"].Enabled = true;
								}
								break;
							case "Copy":
							case "Copy Selected Row":
							case "Copy All Records":
								// All three copy captions go through CopyRow, which decides
								// between selected and all rows from the caption it receives.
								this.CopyRow(((ToolStripMenuItem)(eltaDorToolStripMenuItem)).Text);
								break;
							case "Paste":
								this.PasteRow();
								if (this._form.Name.Equals("MarketWatchForm"))
								{
									foreach (ToolStripMenuItem subMenu in (_contextMenu.Items["mnuEdit"] as ToolStripMenuItem).DropDownItems)
									{
										if (subMenu.Text.Equals("Paste"))
										{
											subMenu.Enabled = false;
											break;
										}
									}
								}
								else
								{
									this._contextMenu.Items["Paste"].Enabled = false;
								}

								break;
							case "Save Column Profile":
								columnProfileId = 0;
								using (ProfileDAL profiledal = new ProfileDAL())
								{
									// GetProfileName returns the applied profile's id for this
									// view name, and 0 means no profile is applied.
									columnProfileId = profiledal.GetProfileName(this.Name);
								}
								if (columnProfileId.Equals(0))
								{
									MessageBox.Show("Currently no column profile is applied to " + this.Name + " report, apply column profile first!", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
								}
								else
								{
									if ((MessageBox.Show("Save " + this.Name + " column sequance to " + this._viewColumnProfile.ColumnProfileName + " column profile ?", "EltaDor", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes) && (this._viewColumnProfile.SelectedColumnList.Count >= 0))
									{
										// These two views use dynamic column profiles, so their
										// column order is never written back.
										if (this.Name.Equals("Most Active Securities By Value") || this.Name.Equals("Most Active Securities By Volume"))
										{
											MessageBox.Show("This column profile cannot be saved since it is a dynamic column profile", "EltaDor", MessageBoxButtons.OK);
										}
										else
											ColumnProfile.SaveViewColumnProfile(this.Name, this._viewColumnProfile);
									}
								}
								break;
							case "Unfreeze":
								SetUnFreeze();
								break;
							case "Size To Fit (By Data Size)":
								// With no rows there is no data to measure, so each selected
								// column is set to a width of 7 instead. Grid column numbers are
								// the list index plus 1.
								int rowCount = this._listData.RowCount;
								if (rowCount == 0)
								{
									foreach (object column in this.SelectedColumns)
									{
										this._grid.SetColumnWidth(this.SelectedColumns.IndexOf(column) + 1, 7);
									}
								}
								else
								{
									if (ColCount > 0)
										SizeToFit(this.SelectedColumns.IndexOf(2));
								}
								this._grid.RefreshGrid();
								break;
							case "Size To Fit (By Header Size)":
								SizeToFit(this.SelectedColumns.IndexOf(2), true);
								this._grid.RefreshGrid();
								break;
							case "Size To Fit (System Default)":
								SizeTiFitDefault();
								break;
							case "TitleBar":
								int nWidth = 0, nHeight = 0;
								nWidth = this._form.Width;
								nHeight = this._form.Height;
								// A checked item means the title bar is shown. Unchecking removes
								// the border but sets the client size to the old outer size, so
								// the window keeps its footprint.
								if ((eltaDorToolStripMenuItem as ToolStripMenuItem).Checked)
								{
									(eltaDorToolStripMenuItem as ToolStripMenuItem).Checked = false;
									this._form.FormBorderStyle = FormBorderStyle.None;
									this._form.ClientSize = new Size(nWidth, nHeight);
									if (this._form.Name.Equals("MarketPicture"))
									{
										// ConfigurationService._formTitleBar lists the forms shown
										// without a title bar. Only MarketPicture is added here
										// and removed when the title bar is restored.
										ConfigurationService._formTitleBar.Add(this._form.Name);
									}
									if (this._form.Name.Equals("MarketWatchForm") && (!PreferencesController.IsMarketWatchTabWise))
									{
										_form.Location = new Point(0, 0);
										if (_form.Text.Contains("[OutSide]"))
										{
											_form.ClientSize = new Size(ConfigurationService.ScreenWidth, ConfigurationService.ScreenHeight);
										}
										else
										{
											_form.ClientSize = new Size(ConfigurationService.MDI_X + 10, ConfigurationService.MDI_Y + 26);
										}
									}
									// The title bar state is persisted per view name, so it can be
									// restored later.
									CustomizeUserInterface.UpdateTitleBarInXML(this.Name, false);
								}
								else
								{
									(eltaDorToolStripMenuItem as ToolStripMenuItem).Checked = true;
									if (this._form.Name.Equals("MarketPicture"))
									{
										ConfigurationService._formTitleBar.Remove(this._form.Name);
										this._form.FormBorderStyle = FormBorderStyle.Sizable;
									}
									else
									{
										this._form.FormBorderStyle = FormBorderStyle.Sizable;
									}
									// Restoring the border shrinks the client area by 8 by 27 so
									// the outer size stays close to before. For example, a 800x600
									// form gets a 792x573 client area.
									this._form.ClientSize = new Size(nWidth - 8, nHeight - 27);
									if (this._form.Name.Equals("MarketWatchForm") && (!PreferencesController.IsMarketWatchTabWise))
									{

										this._form.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y);// Make it full screen
									}
									CustomizeUserInterface.UpdateTitleBarInXML(this.Name, true);
								}


								break;
							case "Save in csv format":
								StringBuilder Report = new StringBuilder();
								string Values = string.Empty;
								if (this.RowCount > 0)
								{
									int recordCount = this.RowCount;
									for (int j = 0; j < SelectedColumns.Count; j++)
									{
										// Header cells come from each SelectedColumns item's
										// string form. Every cell, including the last, is followed
										// by a comma.
										Report.Append(SelectedColumns[j] + ",");
									}
									Report.AppendLine();
									// GetFullData always puts the header row at index 0, so data
									// rows are read from index 1 through recordCount.
									string[][] fulldata = GetFullData(false);
									for (int i = 1; i <= recordCount; i++)
									{
										for (int j = 0; j < SelectedColumns.Count; j++)
										{
											Values = fulldata[i][j] ?? string.Empty;
											if (Values.Contains(","))
											{
												// Commas are replaced with spaces rather than
												// quoted, so "1,234.50" is written as "1 234.50" and
												// the column count of each line stays fixed.
												Values = Values.Replace(",", " ");
											}
											Report.Append(Values + ",");
										}
										Report.AppendLine();
									}
								}
								// An empty report, when there are no rows, skips the save dialog
								// entirely.
								if (Report.Length > 0)
								{
									string initialdir = ConfigurationService.getSaveOrders();
									SaveFileDialog sFileDialog = new SaveFileDialog();
									sFileDialog.Filter = "Report(*.csv)|*.csv";
									sFileDialog.InitialDirectory = initialdir;
									sFileDialog.RestoreDirectory = true;
									if (sFileDialog.ShowDialog() == DialogResult.OK)
									{
										String FileName = sFileDialog.FileName;
										if (FileName != "")
										{
											using (StreamWriter SaveSb = new StreamWriter(FileName))
											{
												SaveSb.Write(Report);
												SaveSb.Close();
											}
										}
									}
									sFileDialog.Dispose();
								}
								break;
							case "Change Portfolio Background":
								ColorDialog dlgPortFolioBackColor = new ColorDialog();
								DialogResult result;
								result = dlgPortFolioBackColor.ShowDialog();
								if (result == DialogResult.OK)
								{
									BackGroundColor = dlgPortFolioBackColor.Color;

								}
								// The portfolio background flag is set even when the colour dialog
								// is cancelled.
								_bPortFolioBackColor = true;

								break;
							case "Grid":
								if (this.ShowGrid)
									this.ShowGrid = false;
								else
								{
									this.ShowGrid = true;

								}
								try
								{
									// Integrated net position forms store the grid setting in
									// ConfigurationService. Any error while doing so is ignored,
									// so the toggle still takes effect.
									if (this._form.Name.ToUpper().Contains("NETPOSITIONINTEGRATEDFORM"))
										ConfigurationService.IsShowGridNetPosition = this.ShowGrid;

								}
								catch
								{ }
								RefreshGrid();
								break;
							case "Pause":
								// _isPaused is the pause state. Pause and Continue each disable
								// themselves and enable the other, so only one is clickable at a
								// time.
								_isPaused = true;
								_contextMenu.Items["mnuPause"].Enabled = false;
								_contextMenu.Items["mnuContinue"].Enabled = true;
								break;


							case "Continue":
								_isPaused = false;
								_contextMenu.Items["mnuPause"].Enabled = true;
								_contextMenu.Items["mnuContinue"].Enabled = false;
								break;
							case "Apply Condition":
								this.OpenConditionDialog();
								break;

							case "Maximize":
								// A checked item means the form is maximized. Unchecking shrinks
								// it and any MarketWatchContainer parent to the configured minimum
								// size and clears TabMarketWatchMaximize.
								if ((eltaDorToolStripMenuItem as ToolStripMenuItem).Checked)
								{
									(eltaDorToolStripMenuItem as ToolStripMenuItem).Checked = false;
									_form.ClientSize = new Size(ConfigurationService.MDI_Min_Wdith, ConfigurationService.MDI_Min_Height);
									if (_form.ParentForm != null)
									{
										if (_form.ParentForm.Name.Equals("MarketWatchContainer"))
										{
											_form.ParentForm.ClientSize = new Size(ConfigurationService.MDI_Min_Wdith, ConfigurationService.MDI_Min_Height);
										}
									}
									if (_form.ParentForm != null)
									{
										if (_form.ParentForm.Name.Equals("MarketWatchContainer"))
										{
											ConfigurationService.TabMarketWatchMaximize = false;
										}
									}

								}
								else
								{
									// Maximizing moves the form to the origin. Forms whose text
									// contains "[OutSide]" take the full screen size, and all
									// others take the MDI area less 10 by 25.
									_form.Location = new Point(0, 0);
									if (_form.Text.Contains("[OutSide]"))
									{
										_form.ClientSize = new Size(ConfigurationService.ScreenWidth, ConfigurationService.ScreenHeight);
									}
									else
									{
										_form.ClientSize = new Size(ConfigurationService.MDI_X - 10, ConfigurationService.MDI_Y - 25);
									}
									((ToolStripMenuItem)_toolStripMenus["Maximize"]).Checked = true;

									if (_form.ParentForm != null)
									{
										if (_form.ParentForm.Name.Equals("MarketWatchContainer"))
										{
											_form.ParentForm.Location = new Point(0, 0);
											// The parent container's height is reduced by 21 only
											// on this Windows version branch, and only when the
											// market watch form or its container is listed as
											// having no title bar.
											if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor != 0) // Window 7 is >> than 6.0
											{
												if (this._form.Name.Equals("MarketWatchForm"))
												{
													if (ConfigurationService._formTitleBar.Contains("MarketWatchForm")
														|| ConfigurationService._formTitleBar.Contains("MarketWatchContainer"))
													{
														_form.ParentForm.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y - 21);
													}
													else
													{
														_form.ParentForm.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y);
													}
												}
												else
												{
													_form.ParentForm.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y);
												}
											}
											else
												_form.ParentForm.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y);
											ConfigurationService.TabMarketWatchMaximize = true;
										}
									}
								}
								break;
						}


					}
					else if (eltaDorToolStripMenuItem.MenuItemDescriptor.IsUserMenu && eltaDorToolStripMenuItem.MenuItemDescriptor.IsCommonService)
					{
						bool MaximizeFlag;
						if (OnCommonMenuItemClicked != null)
						{
							// After the event, "Portfolio" forms raise OnPortfolioSaved, and the
							// data-size menu is re-enabled when a watch grid has focus and rows
							// exist.
							OnCommonMenuItemClicked(sender, new EltaDorMenuItemClickEventArgs(this, eltaDorToolStripMenuItem.MenuItemDescriptor, _form));//always raise basket column change event first so that portfolio column list can be changed before any other user menu event try to access column list
							if (_form.Text.EndsWith(" Portfolio"))//update portfolio column
							{
								if (OnPortfolioSaved != null)
								{
									this.OnPortfolioSaved(this, new VirtualGridDataChangedEventArgs(Services.UpdateType.None));
								}
							}
							if (_form.ActiveControl != null)
							{
								if ((_form.ActiveControl.Name.Equals("grdMarketWatch")) || (_form.ActiveControl.Name.Equals("grdOptionsWatch")))
								{
									if (_listData.RowCount > 0)
									{
										(_toolStripMenus["Size To Fit (By Data Size)"] as ToolStripMenuItem).Enabled = true;
									}
								}
							}

							// The modified flag is cleared first, so the profile's sort, freeze
							// and widths are reapplied only once per change.
							if (eltaDorToolStripMenuItem.MenuItemDescriptor.ID.Equals("mnuColumnProfile") && this.ViewColumnProfile.IsColumnProfileModified)
							{
								this.ViewColumnProfile.IsColumnProfileModified = false;
								// need to sort
								if (this.ViewColumnProfile.SortOn != null)
								{
									// The sort direction is set to the opposite of the profile's,
									// except when no column is sorted yet, where it matches the
									// profile. SortColumn is then given the one-based grid column
									// of SortOn.
									if (this.ViewColumnProfile.IsAscending)
										this.sortDirection = System.ComponentModel.ListSortDirection.Descending;
									else
										this.sortDirection = System.ComponentModel.ListSortDirection.Ascending;
									// Temporary check put as profile is not setting as descending properly while applying profile
									if (this.sortColumnDef == null)
									{
										if (!this.ViewColumnProfile.IsAscending)
											this.sortDirection = System.ComponentModel.ListSortDirection.Descending;
										else
											this.sortDirection = System.ComponentModel.ListSortDirection.Ascending;
									}

									this.SortColumn(this._viewColumnProfile.SelectedColumnList.IndexOf(this._viewColumnProfile.SortOn) + 1);
								}

								// need to freeze
								if (this.ViewColumnProfile.FreezeTill != null)
								{
									// A profile with FreezeTill locks column moving and freezes up
									// to that column. Without it, columns are unfrozen, and
									// _canMoveColumn is turned back on only if it had been locked.
									_canMoveColumn = false;
									FreezeColumnsTill(this._viewColumnProfile.SelectedColumnList.IndexOf(this._viewColumnProfile.FreezeTill));

								}
								else if ((!_canMoveColumn) && (this._viewColumnProfile.FreezeTill == null))
								{
									_canMoveColumn = true;
									UnFreezeAllColumns();
								}
								else
								{
									UnFreezeAllColumns();
								}
								RefreshGrid();

								// After the grid is refreshed with the new layout,
								// ReSetColumnWidths is called.
								_grid.ReSetColumnWidths();
							}
							if (eltaDorToolStripMenuItem.MenuItemDescriptor.ID.Equals("Maximize"))
							{
								// This ID-based Maximize toggles between the full MDI size and a
								// fixed 383 by 1006 client size.
								MaximizeFlag = (eltaDorToolStripMenuItem as ToolStripMenuItem).Checked;
								if (MaximizeFlag == true)
								{
									(eltaDorToolStripMenuItem as ToolStripMenuItem).Checked = false;
									_form.ClientSize = new Size(ConfigurationService.MDI_X, ConfigurationService.MDI_Y);
								}
								else
								{
									(eltaDorToolStripMenuItem as ToolStripMenuItem).Checked = true;
									_form.ClientSize = new Size(383, 1006);

								}
							}

							if (eltaDorToolStripMenuItem.MenuItemDescriptor.ID.Equals("mnuFreezeColumnTill"))
							{
								// GetSelectedcolumnIndexOnClick returns -1 when no header has been
								// clicked, and the user is told to click one first.
								if (_grid.GetSelectedcolumnIndexOnClick().Equals(-1))
								{
									MessageBox.Show("Please click on grid header to Freeze the columns", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information,
																											  MessageBoxDefaultButton.Button1);
									return;
								}
								// The clicked grid column is one-based, so 1 is subtracted to get
								// the freeze index.
								this.FreezeColumnsTill(this._grid.GetSelectedcolumnIndexOnClick() - 1);
							}
							if (eltaDorToolStripMenuItem.MenuItemDescriptor.ID.Equals("mnuUnfreezeAllColumns"))
							{
								this.UnFreezeAllColumns();
							}
						}
					}
					else
					{
						// The click arguments are cast to ToolStripItemClickedEventArgs. When e is
						// a plain EventArgs, UserMenuClicked receives null.
						if (UserMenuClicked != null)
							UserMenuClicked(sender, e as ToolStripItemClickedEventArgs);
						if (OnUserMenuItemClicked != null)
						{
							OnUserMenuItemClicked(sender, new EltaDorMenuItemClickEventArgs(this, eltaDorToolStripMenuItem.MenuItemDescriptor, this._form));
						}
					}
				}
			}
			catch (Exception Ex)
			{
				ErrorLogger.HandleError("EltaDorMenuItems_Click() :", Ex, "");
			}
		}

		/// <summary>
		/// Size the columns to the best fit view.
		/// </summary>
		/// <param name="grid">Grid instance of the view.</param>
		///
		public void SizeToFitBestView(IVirtualGrid grid)
		{
			// Every selected column ID must be present in ColumnIdAndWidthDictionary, or the
			// indexer throws.
			_grid.SetColumnWidth(this.SelectedColumns.IndexOf(2));
			foreach (ColumnDefinition newColumnDef in SelectedColumns)
			{

				// Each column takes the larger of its saved profile width and its definition's
				// default width. For example, saved 60 with default 80 gives 80, and saved 120
				// with default 80 gives 120.
				if (this._viewColumnProfile.ColumnIdAndWidthDictionary[newColumnDef.ID] < newColumnDef.Width)
					_grid.SetColumnWidth(SelectedColumns.IndexOf(newColumnDef) + 1, newColumnDef.Width);
				else
					_grid.SetColumnWidth(SelectedColumns.IndexOf(newColumnDef) + 1, this._viewColumnProfile.ColumnIdAndWidthDictionary[newColumnDef.ID]);
			}
			_grid.RefreshGrid();
		}

		/// <summary>
		/// Size the columns to fit the data.
		/// </summary>
		public void DataSizetoFit()
		{
			if (ColCount > 0)
				SizeToFit(this.SelectedColumns.IndexOf(2));

			_grid.RefreshGrid();
		}

		/// <summary>
		/// Sends the view columns to the default widths.
		/// </summary>
		public void SizeTiFitDefault()
		{
			try
			{
				foreach (ColumnDefinition newColumnDef in SelectedColumns)
				{
					// Widths are reset to each ColumnDefinition.Width at grid column list index
					// plus 1. Any failure is swallowed, which leaves the widths set so far.
					_grid.SetColumnWidth(SelectedColumns.IndexOf(newColumnDef) + 1, newColumnDef.Width);
				}

				_grid.RefreshGrid();
			}
			catch
			{ }
		}

		/// <summary>
		/// Invokes the form for setting conditions.
		/// </summary>
		public void OpenConditionDialog()
		{
			// intentionally left blank
		}

		/// <summary>
		/// Returns the whole data of grid
		/// </summary>
		/// <param name="isHeader"></param>
		/// <returns></returns>
		private string[][] GetViewData(bool isHeader, ArrayList columnList)
		{
			// Returns null when there is no data source or no rows.
			string[][] recordValues = null;
			int j = 0;
			if ((this._listData != null) && (this._listData.RowCount > 0))
			{
				int rowCount = this._listData.RowCount - 1;

				// to check for the isHeader
				if (isHeader)
				{
					// With a header, the array has one extra row at index 0, and j shifts data
					// rows down by one. For example, 3 data rows give 4 arrays, with data row 0
					// stored at index 1.
					recordValues = new string[this._listData.RowCount + 1][];//+1 for headers
					recordValues[0] = new string[columnList.Count];
					for (int i = 0; i < columnList.Count; i++)
					{
						recordValues[0][i] = ((ColumnDefinition)(columnList[i])).DisplayText;
					}
					j = 1;
				}
				else
				{
					recordValues = new string[this._listData.RowCount][];
				}

				for (int counter = 0; counter <= rowCount; counter++)
				{
					recordValues[counter + j] = new string[columnList.Count];

					int k = 0;
					for (int innerCounter = 0; innerCounter < (columnList.Count); innerCounter++)
					{
						ColumnDefinition _columnDef;
						// Equals on ArrayList compares references. Any list other than
						// AvailableColumnList is read from SelectedColumnList, so callers must
						// pass one of these two lists.
						if (_viewColumnProfile.AvailableColumnList.Equals(columnList))
						{
							_columnDef = (ColumnDefinition)(this._viewColumnProfile.AvailableColumnList[innerCounter]);

							k = innerCounter;
						}
						else
						{
							_columnDef = (ColumnDefinition)(this._viewColumnProfile.SelectedColumnList[innerCounter]);
							// GetCellValue needs the column's position in AvailableColumnList, so
							// each selected column is looked up there.
							k = _viewColumnProfile.AvailableColumnList.IndexOf(_viewColumnProfile.SelectedColumnList[innerCounter]);
						}
						recordValues[counter + j][innerCounter] = this.GetCellValue(_columnDef, counter, k);
					}
				}
			}
			return recordValues;

		}

		/// <summary>
		/// Returns the selected columns and the first row contains the headers.
		/// </summary>

		/// <returns></returns>
		public string[][] GetFullData(bool showAllColumnsData)
		{
			// The result always starts with a header row. Only the set of columns changes.
			if (showAllColumnsData)
				return GetViewData(true, this._viewColumnProfile.AvailableColumnList);
			else
				return GetViewData(true, this._viewColumnProfile.SelectedColumnList);
		}

		/// <summary>
		/// To check the date is valid as the some scrips contain GMT date format so we need to exclude those.
		/// </summary>
		/// <param name="date"></param>
		/// <returns></returns>
		private bool IsValidDate(string date)
		{
			// date must not be null, because this check runs outside the try and would throw.
			if (date.Equals(string.Empty))
				return false;

			try
			{
				try
				{
					// If the value contains space then that value contains date with time(Ex:11:58:35 AM 03/Feb/10) need to handle this seperately as 11:58 AM goes as culture value
	
					if (date.Contains(" "))
					{
					   
						// Each format is chosen from the shape of the string. A value with a space
						// is a time plus short date, a slash at index 2 means day first, and
						// anything else is tried as year first, for example "2010/02/03".
						System.DateTime.ParseExact(date, "h:mm:ss tt dd/MMM/yy", System.Globalization.CultureInfo.InvariantCulture);
					}
					else if (date.IndexOf("/") == 2)
					{										
						System.DateTime.ParseExact(date, "dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);
											 
					}
					else
					{
						System.DateTime.ParseExact(date, "yyyy/MM/dd", System.Globalization.CultureInfo.InvariantCulture);
					}

				}
				catch
				{
					// Since Culture is set as en-US It will cause error if we parse the date by local format(indian), so parse the date by French format(fr-FR)
					IFormatProvider culture = new System.Globalization.CultureInfo("fr-FR", true);
					// If the chosen exact format fails, a general French-culture parse is tried.
					// The value is valid only if one of the two succeeds.
					System.DateTime.Parse(date, culture, System.Globalization.DateTimeStyles.NoCurrentDateDefault);
				}
               
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Changes the best fit column size to the header size.
		/// </summary>
		private void SizeToFit(int colIndex)
		{
			// After asking the grid to size the column, focus returns to the form.
			_grid.SetColumnWidth(colIndex);
			this._form.Focus();
		}

		/// <summary>
		/// Sizes the column to fit its data or its header.
		/// </summary>
		/// <param name="colIndex"></param>
		/// <param name="isHeaderSize"></param>
		private void SizeToFit(int colIndex, bool isHeaderSize)
		{
			// isHeaderSize is passed straight to the grid, which sizes the column by its header
			// when true.
			_grid.SetColumnWidth(colIndex, isHeaderSize);
			this._form.Focus();
		}

		/// <summary>
		/// Sizes the column and refreshes the grid.
		/// </summary>
		/// <param name="colIndex"></param>
		/// <param name="isHeaderSize"></param>
		public void DefaultHeaderSize(int colIndex, bool isHeaderSize)
		{
			SizeToFit(colIndex, isHeaderSize);
			_grid.RefreshGrid();
		}

		/// <summary>
		/// Sets the up\down images
		/// </summary>
		private void SetImages()
		{
			// The image list is created once and reused. AddImages clears and refills it on each
			// call.
			if (_trendImageList == null)
			{
				_trendImageList = new ImageList();
			}
			
			// Missing entries in the application image list leave these fields null, and AddImages
			// then skips them.
			_trendUpImage = EltaDorApplication.ImageList.Images["TREND_up.gif"];
			_trendDownImage = EltaDorApplication.ImageList.Images["TREND_down.gif"];
			_trendEqualImage = EltaDorApplication.ImageList.Images["Trend_Equall.gif"];

			AddImages();
		}

		/// <summary>
		/// Adds images to the Image List.
		/// </summary>
		private void AddImages()
		{

			// Images are stored under the keys "+", "-" and "=" for up, down and equal trends.
			// Clearing first prevents duplicate keys when SetImages runs again.
			if (_trendImageList.Images.Count > 0)
			{
				_trendImageList.Images.Clear();
			}

			if (_trendUpImage != null)
			{
				_trendImageList.Images.Add("+", _trendUpImage);
			}

			if (_trendDownImage != null)
			{
				_trendImageList.Images.Add("-", _trendDownImage);
			}

			if (_trendEqualImage != null)
			{
				_trendImageList.Images.Add("=", _trendEqualImage);
			}
		}

		/// <summary>
		/// Changes the color of an image
		/// </summary>
		/// <param name="oldColor">Color in which the image is</param>
		/// <param name="newColor">New necessary color</param>
		/// <returns></returns>
		private ImageAttributes GetTranslationColorMatrix(Color oldColor, Color newColor)
		{
			ColorMatrix colorMatrix = new ColorMatrix();
			ImageAttributes image = new ImageAttributes();

			// The matrix makes every output channel the new channel's share times the sum of R, G
			// and B, so a pixel of exactly oldColor becomes newColor. For example, old (255,0,0)
			// and new (0,128,255) give factors 0, about 0.502 and 1. Alpha keeps the identity
			// entry.
			float scale = oldColor.R + oldColor.G + oldColor.B;

			if (scale != 0)
			{
				float r = newColor.R / scale;
				float g = newColor.G / scale;
				float b = newColor.B / scale;

				colorMatrix.Matrix00 = r;
				colorMatrix.Matrix10 = r;
				colorMatrix.Matrix20 = r;
				colorMatrix.Matrix01 = g;
				colorMatrix.Matrix11 = g;
				colorMatrix.Matrix21 = g;
				colorMatrix.Matrix02 = b;
				colorMatrix.Matrix12 = b;
				colorMatrix.Matrix22 = b;

				image.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

				return image;
			}

			// With a black oldColor the scale would be zero, so raw byte values are used as
			// factors. Black pixels stay black, and any other pixel saturates in every channel
			// where newColor is nonzero.
			colorMatrix.Matrix00 = newColor.R;
			colorMatrix.Matrix10 = newColor.R;
			colorMatrix.Matrix20 = newColor.R;
			colorMatrix.Matrix01 = newColor.G;
			colorMatrix.Matrix11 = newColor.G;
			colorMatrix.Matrix21 = newColor.G;
			colorMatrix.Matrix02 = newColor.B;
			colorMatrix.Matrix12 = newColor.B;
			colorMatrix.Matrix22 = newColor.B;

			image.SetColorMatrix(colorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);

			return image;
		}

		/// <summary>
		/// Returns transparent image specific to trendImage consisting of newColor and iaTrend passed.
		/// </summary>
		private Image GetImage(Image trendImage, ImageAttributes iaTrend)
		{
			// Drawing at the source size through iaTrend recolours the image, and MakeTransparent
			// then clears the bottom-left pixel colour. An image not loaded stays null, which
			// AddImages skips.
			if (trendImage == null)
				return null;
			// A 1x1 bitmap is scaled up to the source size by constructing a new Bitmap from it.
			// The first Graphics and the small bitmap are disposed before drawing on the new one.
			Bitmap bmp = new Bitmap(1, 1);

			Graphics g = Graphics.FromImage(bmp); //new bitmaped graphics (g) when it is declared

			try
			{
				int width = trendImage.Width;
				int height = trendImage.Height;

				Rectangle rc = new Rectangle(0, 0, width, height);

				Bitmap smallBmp = bmp;
				bmp = new Bitmap(smallBmp, new System.Drawing.Size(width, height));
				g.Dispose();
				smallBmp.Dispose();
				g = Graphics.FromImage(bmp); // static declration attach to graphic method to draw a rectangle on picture box

				g.DrawImage(trendImage, rc, 0, 0, trendImage.Width, trendImage.Height, GraphicsUnit.Pixel, iaTrend);

				bmp.MakeTransparent();

				// The caller owns the returned bitmap. The finally block disposes only the
				// Graphics in use at that point.
				return bmp;
			}
			finally
			{
				g.Dispose();
			}
		}
		#endregion Public Methods

		#region IDisposable Members

		public void Dispose()
		{
			// GC.SuppressFinalize is called because all cleanup has already run here.
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void Dispose(bool disposing)
		{
			// The _disposed flag makes repeat calls do nothing, so CloseView runs at most once.
			if (!this._disposed)
			{
				// The view is closed before its form, grid, menu and profile references are
				// cleared.
				this.CloseView();

				if (_form != null)
				{
					_form = null;
				}

				if (_grid != null)
				{
					_grid = null;
				}

				if (_contextMenu != null)
				{
					_contextMenu = null;
				}

				if (_viewColumnProfile != null)
				{
					_viewColumnProfile = null;
				}

				if (this.sortColumnDef != null)
				{
					this.sortColumnDef = null;
				}

				this._disposed = true;
			}
		}

		#endregion
		#region NoOfScripAdded

		public int NoOfScripAdded()
		{
			int count = 0;
			// A row counts as an added scrip only when it exists and its first cell is not empty.
			// Null rows and blank rows are left out of the count.
			string[][] data = this.GetData(false);
			if (data != null)
			{
				// iterate through the data elements.
				for (int i = 0; i < data.Length; i++)
				{
					if (data[i] != null && String.IsNullOrEmpty(data[i][0].ToString()) == false)
						count = count + 1;
				}
			}
			return count;
		}
		#endregion
	}
}
