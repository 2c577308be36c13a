/*
 * Shows one exchange's bhav copy for the current day in a virtual grid, and keeps that data as a
 * CSV file in the configured bhav copy folder. Pressing Go, or Enter in the exchange list, calls
 * FillView. FillView disables the list and asks IsDownloadBhavReport whether today's file is
 * missing, stale or unreadable. If so, it requests a download through the grid view; if not,
 * processBhavCopyCVS parses the file, hands the table to the view and enables the list again. The
 * context menu exports the rows to CSV on the UI thread, or to pipe-separated text on a
 * thread-pool thread that iAsyncResult tracks. The form also saves and restores its workspace
 * settings and prints the grid data.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using static EltaDor.Framework.EltaDorApplication;
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Services;
using EltaDor.Framework.Trading;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Utility.Logging;
using Syncfusion.Windows.Forms.Grid;

namespace EltaDor.UI.Forms.View
{
    public partial class BhavCopyForm : BaseForm, ICustomize, IWorkspace, IPrintable, IRefreshForm
    {
        /// <summary>
        /// Prefix for the error codes passed to ErrorLogger.HandleError; each handler adds its own
        /// suffix ("1", "3", "5").
        /// </summary>
        string strMessageString = "Forms.View.BhavCopyForm.";
        /// <summary>
        /// One buffer reused by every text export; TextHelperMethod empties it at the start of each
        /// export.
        /// </summary>
        private StringBuilder dataText = new StringBuilder();
        /// <summary>
        /// Grid data source that owns the context menu, the column selection and the row data; most
        /// methods read rows through it rather than through the grid.
        /// </summary>
        private EltaDor.Framework.Views.VirtualGridDataView _bhavCopyView;
        /// <summary>
        /// Set only by LoadWorkspaceDetails, which runs after construction; inside the constructor
        /// it still holds its default false.
        /// </summary>
        private bool _isLoadingFromWorkspace;
        /// <summary>
        /// Holds the pending background text export started in SaveToTextFile. While it is
        /// non-null and not completed, ContextMenu_Opened disables "ConvertToTextFormat" so a second export cannot
        /// start over the shared dataText buffer.
        /// </summary>
        private IAsyncResult iAsyncResult;
        /// <summary>
        /// Path of today's CSV for the selected exchange, written by FillView and
        /// IsDownloadBhavReport and read by RefreshForm.
        /// </summary>
        private string _filePath;
        /// <summary>
        /// Reassigned to the bhav copy folder by each method that touches the file system.
        /// </summary>
        private DirectoryInfo dirInfo;

        /// <summary>
        /// Builds the grid view, wires the key, menu and context-menu events, applies display
        /// settings and then customisation and layout for the "BhavCopy" view name.
        /// </summary>
        public BhavCopyForm()
        {
            InitializeComponent();
            // The view is constructed over the designer-created grid and context menu, so
            // InitializeComponent must run first.
            _bhavCopyView = new EltaDor.Framework.Views.VirtualGridDataView(grdBhavCopy, ctxtMenuBhavCopy, "DS", "BhavCopy");

            try
            {
                if (this._bhavCopyView != null)
                {
                    // Works with KeyPreview set in the designer, so Escape reaches the form even
                    // when a child control has focus.
                    this.KeyDown += BhavCopyForm_KeyDown;
                    // Context menu items reach UserMenuClicked with their IDs;
                    // "ConvertToTextFormat" and "mnuSaveInCSV" are handled there.
                    this._bhavCopyView.OnUserMenuItemClicked += this.UserMenuClicked;
                    // Lets the text export item be disabled while a background export is still
                    // running.
                    this._bhavCopyView.ContextMenu.Opened += this.ContextMenu_Opened;
                    this._bhavCopyView.CanShowRowHeader = false;
                    this._bhavCopyView.CanShowColumnHeader = true;
                    this._bhavCopyView.BackGroundColor = Color.White;
                    this._bhavCopyView.ForeGroundColor = Color.Black;
                    this._bhavCopyView.ShowGrid = PreferencesController.ShowGrid;
                    // The grid reads its cells from the view from this point on, after the view's
                    // display settings have been set.
                    grdBhavCopy.DataSource = this._bhavCopyView;

                    if (!_isLoadingFromWorkspace)
                    {
                        // The TitleBar menu item's check is synced with the form's TitleBar value,
                        // which this customisation sets.
                        formCustomize("BhavCopy", false);
                        ((ToolStripMenuItem)ctxtMenuBhavCopy.Items["TitleBar"]).Checked = this.TitleBar;
                    }
                    this.applyLayout("BhavCopy");
                }
            }
            catch (Exception exp)
            {
                // Construction errors are only logged, so the form can still open with defaults.
                ErrorLogger.Errorlog("BhavCopyForm():: " + exp.Message);
            }
        }
        /// <summary>
        /// Method which triggers when switch to current form
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void BhavCopyForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The caption is set here; LoadWorkspaceDetails can replace it with a saved name.
                this.Text = "Bhav Copy";
                ApplyTheam(Name, Application.OpenForms);

                // The exchange list comes from a named list; its text later builds the file name
                // and the download request.
                cboExchange.DataSource = ListService.GetListValue("EXCHANGELISTPRODUCTCONVERSION");
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("BhavCopyForm_Load", ex, strMessageString + "1");
            }
        }
        /// <summary>
        /// Handles the two export items raised by the view; other item IDs fall through and do
        /// nothing.
        /// </summary>
        private void UserMenuClicked(object sender, EltaDor.Framework.Views.EltaDorMenuItemClickEventArgs e)
        {
            try
            {
                switch (e.MnuDesc.ID)
                {
                    case "ConvertToTextFormat":
                        // Runs asynchronously; this call returns once the write has been queued.
                        SaveToTextFile();
                        break;
                    case "mnuSaveInCSV":
                        StringBuilder strString = new StringBuilder();
                        string col = string.Empty;
                        // With no rows the builder stays empty and no save dialog is shown.
                        if ((_bhavCopyView != null) && (_bhavCopyView.RowCount > 0))
                        {
                            int rowcount = _bhavCopyView.RowCount;
                            // The header line uses each selected column's string form, followed by
                            // a comma.
                            for (int i = 0; i < _bhavCopyView.SelectedColumns.Count; i++)
                            {
                                strString.Append(_bhavCopyView.SelectedColumns[i] + ",");
                            }
                            strString.AppendLine();
                            // Row 0 of the returned array is skipped; rows 1 to RowCount are
                            // written, one field per selected column.
                            string[][] data = _bhavCopyView.GetFullData(false);

                            for (int i = 1; i <= rowcount; i++)
                            {
                                for (int j = 0; j < _bhavCopyView.SelectedColumns.Count; j++)
                                {
                                    col = data[i][j];
                                    if (col == null)
                                        col = "";
                                    // Commas inside a value would split the field, so they become
                                    // spaces; for example "1,250" is written as "1 250". Every
                                    // line also ends with a trailing comma.
                                    if (col.Contains(","))
                                        col = col.Replace(",", " ");
                                    strString.Append(col + ",");
                                }
                                strString.AppendLine();
                            }
                        }
                        if (strString.Length > 0)
                        {
                            // The dialog opens in the folder set for saved order files, not in the
                            // bhav copy folder.
                            string filter = ConfigurationService.getSaveOrders();
                            SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                            saveFileDialog1.Filter = "Readjustment Report(*.csv)|*.csv";
                            saveFileDialog1.InitialDirectory = filter;
                            saveFileDialog1.RestoreDirectory = true;
                            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                            {
                                string savefilename = saveFileDialog1.FileName;
                                if (savefilename != "")
                                {
                                    using (StreamWriter file = new StreamWriter(savefilename))
                                    {
                                        file.Write(strString);
                                        file.Close();
                                    }
                                }
                            }
                            // The dialog is disposed whether or not the user confirmed.
                            saveFileDialog1.Dispose();
                        }
                        break;
                }
            }
            catch (Exception exception)
            {
                // Any failure in either export path is reported here with suffix "3".
                ErrorLogger.HandleError("UserMenuClicked", exception, strMessageString + "3");
            }
        }
        ///<summary>
        /// key down event for close the form.
        /// </summary>
        private void BhavCopyForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the form; other keys are ignored.
            if (e.KeyCode.Equals(Keys.Escape))
            {
                this.Close();
            }
        }
        private void BhavCopyForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (this._bhavCopyView != null)
                {
                    // Lets the view release its resources when the form closes.
                    _bhavCopyView.CloseView();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("BhavCopyForm_FormClosed", ex, strMessageString + "5");
            }
        }
        #region ICustomize Members
        /// <summary>
        /// Method used to customize the form,and the parameter takes the values from customizeDo class.
        /// </summary>
        /// <param name="customizeDO">CustomizeDO returns CustomizeDO object.</param>
        public void Customize(CustomizeDO customizeDO)
        {
            // Reapplies the "BhavCopy" customisation and repaints the grid; the passed settings
            // object is not read.
            if (this._bhavCopyView != null)
            {
                formCustomize("BhavCopy", false);
                this.grdBhavCopy.RefreshGrid();
            }
        }
        #endregion customize
        #region GetColors
        /// <summary>
        /// Method used to GetColors.
        /// </summary>
        public void GetColors()
        {
        }
        #endregion getcolors

        #region GetFonts
        /// <summary>
        /// Method used to get Fonts to Form
        /// </summary>
        public void GetFonts()
        {
        }
        #endregion getfonts
        /// <summary>
        /// To save the details when closing a workspace.
        /// </summary>
        /// <returns>returns the saved the workspace items.</returns>
        public Hashtable SaveWorkspaceDetails()
        {
            // Keys here match those read by LoadWorkspaceDetails; "TitleBar" stores the
            // FormBorderStyle value and "ShowGrid" the Grid menu item's check state.
            return new Hashtable {   {"Name",this.Text},                 
                                                  {"GridBackColor",_bhavCopyView.BackGroundColor},
                                                  {"ShowGrid",((ToolStripMenuItem)ctxtMenuBhavCopy.Items["Grid"]).Checked},
                                                  {"Top",this.Top},
                                                  {"Left",this.Left},
                                                  {"Width",Size.Width},
                                                  {"Height",Size.Height},
                                                  {"TitleBar",FormBorderStyle}
                                              };
        }
        /// <summary>
        /// When the form is loaded from the workspace, the values were read.
        /// </summary>
        /// <param name="wspTable">Values read form the xml</param>
        /// <param name="mainFormInstance">Parent form</param>
        public void LoadWorkspaceDetails(Hashtable wspTable, Form mainFormInstance)
        {
            // Set before anything else, although the constructor has already run by now.
            _isLoadingFromWorkspace = true;
            // The form is shown as an MDI child of the given main form before its saved bounds are
            // applied.
            this.MdiParent = mainFormInstance;
            if (wspTable.ContainsKey("Name"))
                this.Text = wspTable["Name"].ToString();
            // Shown before the position is restored; StartPosition is Manual in the designer, so
            // the Top, Left and Size set below take effect.
            this.Show();

            // The cast needs a Color object in the table; the same applies to FormBorderStyle for
            // "TitleBar".
            if (wspTable.ContainsKey("GridBackColor"))
                _bhavCopyView.BackGroundColor = (Color)wspTable["GridBackColor"];

            if (wspTable.ContainsKey("ShowGrid"))
            {
                // Compared as text, case-insensitively, so both a stored bool and the string
                // "True" or "true" restore the check.
                if (wspTable["ShowGrid"].ToString().Equals("true", StringComparison.OrdinalIgnoreCase))
                {
                    ((ToolStripMenuItem)ctxtMenuBhavCopy.Items["Grid"]).Checked = true;
                }
                else
                {
                    ((ToolStripMenuItem)ctxtMenuBhavCopy.Items["Grid"]).Checked = false;
                }
            }
            if (wspTable.ContainsKey("TitleBar"))
                FormBorderStyle = (FormBorderStyle)wspTable["TitleBar"];

            if (wspTable.ContainsKey("Top"))
                this.Top = Convert.ToInt32(wspTable["Top"]);
            if (wspTable.ContainsKey("Left"))
                this.Left = Convert.ToInt32(wspTable["Left"]);
            // Size is restored only when both Width and Height are present.
            if (wspTable.ContainsKey("Width") && wspTable.ContainsKey("Height"))
                Size = new Size(Convert.ToInt32(wspTable["Width"]), Convert.ToInt32(wspTable["Height"]));
        }
        /// <summary>
        /// This method print the form windows
        /// </summary>
        public void Print()
        {
            // Sends the view's rows, headings, counts and names to PrintReport; PrintPreview
            // passes the same arguments.
            PrintReport.Print(_bhavCopyView.GetData(false), _bhavCopyView.ColumnHeadings, _bhavCopyView.ColCount, _bhavCopyView.RowCount, _bhavCopyView.Name, _bhavCopyView.ProfileName, _bhavCopyView.PortFolioName);
        }

        /// <summary>
        /// This method shows the print preview
        /// </summary>
        public void PrintPreview()
        {
            PrintReport.PrintPreview(_bhavCopyView.GetData(false), _bhavCopyView.ColumnHeadings, _bhavCopyView.ColCount, _bhavCopyView.RowCount, _bhavCopyView.Name, _bhavCopyView.ProfileName, _bhavCopyView.PortFolioName);
        }

        /// <summary>
        /// Method to fill the data to the grid
        /// </summary>
        private void FillView()
        {
            try
            {
                // Old rows are cleared before the list is locked and either path runs, so a failed
                // load leaves the grid empty.
                _bhavCopyView.ClearData();
                // The exchange list stays disabled until processBhavCopyCVS finishes, so the
                // selection cannot change mid-load. Only processBhavCopyCVS, or a failed download
                // request, turns it back on.
                cboExchange.Enabled = false;

                // IsDownloadBhavReport also sets _filePath, which RefreshForm later uses to reload
                // once the download is in place.
                if (IsDownloadBhavReport(cboExchange.Text))
                {
                    this.DownloadReport(cboExchange.Text);
                }
                else
                {
                    dirInfo = new DirectoryInfo(ConfigurationService.GetBhavCopyFolder());
                    // File names follow "<exchange>_BhavCopy_<ddMMMyy>.csv": two-digit day,
                    // abbreviated month name and two-digit year of today.
                    _filePath = dirInfo.FullName + Path.DirectorySeparatorChar + cboExchange.Text + "_BhavCopy_" + DateTime.Today.ToString("ddMMMyy") + ".csv";
                    processBhavCopyCVS(_filePath);
                }
            }
            catch (Exception exp)
            {
                // If this catch runs before processBhavCopyCVS or DownloadReport enables the
                // exchange list again, the list stays disabled.
                ErrorLogger.Errorlog("FillView():: " + exp.Message);
            }
        }
        /// <summary>
        /// Method to check the file is exits or not in bhav copy folder. if not download the file from server
        /// </summary>
        /// <param name="exchange"></param>
        private bool IsDownloadBhavReport(string exchange)
        {
            // Returns true when today's file is absent, holds another date, or cannot be read or
            // parsed. If the folder lookup itself throws, it returns false and FillView tries to
            // load the local file.
            bool IsDownload = false;
            FileInfo[] files;
            try
            {
                dirInfo = new DirectoryInfo(ConfigurationService.GetBhavCopyFolder());
                dirInfo.GetFiles("*.csv");
                // Looks for the exact file name for the exchange and today, so files from earlier
                // days never match.
                files = dirInfo.GetFiles(exchange + "_BhavCopy_" + DateTime.Today.ToString("ddMMMyy") + ".csv");
                if (files.Length == 0)
                {
                    IsDownload = true;
                }
                else
                {
                    IsDownload = false;
                    string headerAndFirstRow;
                    System.IO.StreamReader reader;
                    try
                    {
                        using (reader = new System.IO.StreamReader(files[0].FullName))
                        {
                            // Only the header and first data row are read, which is enough to find
                            // the file's date.
                            headerAndFirstRow = reader.ReadLine();
                            headerAndFirstRow = headerAndFirstRow + "\r\n" + reader.ReadLine();
                            // The two lines are parsed as CSV with a header row, so the date
                            // column can be found by name.
                            DataTable data = EltaDorApplication.ProcessCSVFile.ParseCSVFile(headerAndFirstRow, "\r\n", ",", true);
                            string Date = "";
                            // "Bhav Copy Date" takes priority over "Date". If neither column
                            // exists, Date stays empty, the conversion below throws, and the catch
                            // forces a new download.
                            if (data.Columns.IndexOf("Bhav Copy Date") != -1)
                            {
                                Date = System.Convert.ToString(data.Rows[0]["Bhav Copy Date"]);
                            }
                            else if (data.Columns.IndexOf("Date") != -1)
                            {
                                Date = System.Convert.ToString(data.Rows[0]["Date"]);
                            }
                            // The en-GB culture reads numeric dates day first, then month.
                            var dtfi = new System.Globalization.CultureInfo("en-GB");
                            DateTime dtime = Convert.ToDateTime(Date, dtfi);
                            // Any difference, including a time part on the parsed value, makes
                            // Compare non-zero and triggers a download.
                            int isCurdt = DateTime.Compare(DateTime.Today, dtime);
                            if (isCurdt != 0 || string.IsNullOrEmpty(headerAndFirstRow))
                            {
                                IsDownload = true;
                            }
                        }
                    }
                    catch
                    {
                        // A file that cannot be read or parsed is deleted so that the download
                        // replaces it.
                        DeleteExistingCSV(exchange);
                        IsDownload = true;
                    }
                }

                // Recorded whatever the outcome, so a later RefreshForm reloads today's file for
                // this exchange.
                _filePath = dirInfo.FullName + Path.DirectorySeparatorChar + exchange + "_BhavCopy_" + DateTime.Today.ToString("ddMMMyy") + ".csv";
            }
            catch (Exception exp)
            {
                ErrorLogger.Errorlog("IsDownloadBhavReport():: " + exp.Message);
            }
            return IsDownload;
        }
        /// <summary>
        /// Requests the file through the view's report refresh; on success the exchange list stays
        /// disabled until processBhavCopyCVS runs.
        /// </summary>
        private void DownloadReport(string Exchange)
        {
            try
            {
                // Sets a flag on the shared trade controller before the request.
                EltaDorApplication.TradeController._isSingleDownload = true;
                //// Declare an instance of ReportParameter
                ReportParams reportParameter = new ReportParams();
                // Initialize report parameter
                reportParameter.ReportName = "TradeLogHistory";
                // The report is requested as an end-of-day download for the given exchange.
                reportParameter.Exchange = Exchange;
                reportParameter.ReportDownloadType = ReportDownloadType.EOD;
                // Apply report downloading
                _bhavCopyView.RefreshReport("BhavCopyReport", reportParameter);
            }
            catch (Exception exp)
            {
                ErrorLogger.Errorlog("DownloadReport():: " + exp.Message);
                // A failed request enables the exchange list again here, since processBhavCopyCVS
                // will not run to do so.
                cboExchange.Enabled = true;
            }
        }
        private void ContextMenu_Opened(object sender, EventArgs e)
        {
            // A pending export keeps the item disabled. TextHelperMethod clears the handle itself
            // only after a successful write.
            if (iAsyncResult != null && !iAsyncResult.IsCompleted)
            {
                ((ToolStripMenuItem)ctxtMenuBhavCopy.Items["ConvertToTextFormat"]).Enabled = false;
                return;
            }
            // A completed handle is dropped here too, so after a failed write the item is enabled
            // again on the next open.
            iAsyncResult = null;
            ((ToolStripMenuItem)ctxtMenuBhavCopy.Items["ConvertToTextFormat"]).Enabled = true;
        }
        /// <summary>
        /// processBhavCopyCVS updates the grid and the exchange list, so a call from another thread
        /// is routed to the UI thread with a blocking Invoke.
        /// </summary>
        private void CreateBhavTable(string fileName)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    processCVS d = new processCVS(this.CreateBhavTable);
                    this.Invoke(d, new object[] { fileName });
                }
                else
                {
                    processBhavCopyCVS(fileName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("CreateBhavTable():: " + ex.Message);
            }
        }
        /// <summary>
        /// Loads today's CSV into the view and always enables the exchange list again, even after
        /// an error.
        /// </summary>
        private void processBhavCopyCVS(string FileName)
        {
            string _FileName = FileName;
            try
            {
                DataTable dataTable = new DataTable();
                dirInfo = new DirectoryInfo(ConfigurationService.GetBhavCopyFolder());
                // The file read is the one built here from the current exchange text and today's
                // date.
                string _filePath = dirInfo.FullName + Path.DirectorySeparatorChar + cboExchange.Text + "_BhavCopy_" + DateTime.Today.ToString("ddMMMyy") + ".csv";
                // Returns an empty string when the file is missing or unreadable; the view then
                // gets an empty table.
                string contents = ParseCSVFile(_filePath);
                DataTable table = new DataTable();
                if (!string.IsNullOrEmpty(contents))
                {
                    // Line endings are detected from the content: CRLF if any "\r\n" occurs,
                    // otherwise LF.
                    if (contents.Contains("\r\n"))
                    {
                        table = EltaDorApplication.ProcessCSVFile.ParseCSVFile(contents, "\r\n", ",", true);
                    }
                    else
                    {
                        table = EltaDorApplication.ProcessCSVFile.ParseCSVFile(contents, "\n", ",", true);
                    }
                    try
                    {
                        // Clone copies the columns only; Merge then adds the rows. A failure here
                        // is ignored and leaves the rows that were merged.
                        dataTable = table.Clone();
                        if (table != null)
                            dataTable.Merge(table);
                    }
                    catch
                    {
                    }
                }
                // The view takes the finished table; the font is applied after the data arrives.
                _bhavCopyView.BhavCopyAddCompleted(dataTable);
                this.fontCustomize(_bhavCopyView.Name);
                // Grid row 0 is the column header, so row 1 is the first data row.
                if (grdBhavCopy.RowCount > 0)
                    grdBhavCopy.SelectRow(1);
            }
            catch (Exception exp)
            {
                ErrorLogger.Errorlog("processBhavCopyCVS():: " + exp.Message);
            }
            // Outside the try, so the list is enabled even when loading threw.
            cboExchange.Enabled = true;
        }
        private void fontCustomize(string ViewName)
        {
            try
            {
                // Applies the font on the grid's UI thread, using a blocking Invoke when called
                // from another thread.
                if (grdBhavCopy.InvokeRequired)
                {
                    processFont d = new processFont(this.fontCustomize);
                    this.Invoke(d, new object[] { ViewName });
                }
                else
                {
                    this.applyFont(ViewName);
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("fontCustomize():: " + ex.Message);
            }
        }
        /// <summary>
        /// To parse a CSV file.
        /// </summary>
        /// <param name="fileName">file to be parsed.</param>
        /// <returns>parsed data.</returns>
        private string ParseCSVFile(string fileName)
        {
            // Reads the whole file as text without parsing it; a missing file or a read error
            // gives "".
            string text = "";
            try
            {
                FileInfo info = new FileInfo(fileName);
                if (info.Exists)
                {
                    using (StreamReader reader = new StreamReader(fileName))
                    {
                        text = reader.ReadToEnd();
                    }
                }
                return text;
            }
            catch (Exception exception)
            {
                ErrorLogger.Errorlog("ParseCSVFile():: " + exception.Message);
                return text;
            }
        }

        /// <summary>
        /// Save the bhavcopy data to a text file
        /// </summary>
        private void SaveToTextFile()
        {
            try
            {
                // The save dialog opens in the bhav copy folder.
                string filter = EltaDor.Utility.ConfigurationService.GetBhavCopyFolder();
                SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                saveFileDialog1.Filter = "Bhav Store File(*.txt)|*.txt";
                // The suggested name matches the CSV naming but ends in ".txt".
                saveFileDialog1.FileName = cboExchange.Text + "_BhavCopy_" + DateTime.Now.ToString("ddMMMyy") + ".txt";
                saveFileDialog1.InitialDirectory = filter;
                saveFileDialog1.RestoreDirectory = true;
                if (saveFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    DelSaveToTextFormat method = new DelSaveToTextFormat(TextHelperMethod);
                    // The write runs on a thread-pool thread through the delegate's BeginInvoke.
                    // No callback is passed; ContextMenu_Opened checks IsCompleted to see that the
                    // write has ended.
                    this.iAsyncResult = method.BeginInvoke(saveFileDialog1.FileName, null, null);
                }
                saveFileDialog1.Dispose();
            }
            catch (Exception exp)
            {
                // Errors from the dialog are not logged.
                exp.Message.ToString();
            }
        }
        /// <summary>
        /// Store data into the text file
        /// </summary>
        /// <param name="fileName">The path of the bhav file</param>
        private void TextHelperMethod(string fileName)
        {
            // Runs on a thread-pool thread started by SaveToTextFile.
            try
            {
                // Empties the shared buffer before each export.
                this.dataText.Length = 0;
                // The view's data is read on the UI thread through Invoke, and this thread waits
                // for the result.
                String[][] data = (String[][])this.Invoke(new Func<String[][]>(() => _bhavCopyView.GetData()));
                if ((data != null) && (data.Length > 0))
                {
                    // Row 0 of the array is skipped, so rows 1 to Length - 1 are written.
                    int rows = data.Length - 1;
                    int cols = _bhavCopyView.SelectedColumns.Count;
                    for (int k = 0; k < cols; k++)
                    {
                        // Each header is followed by '|'; the last one is removed below. For
                        // example, columns A and B give "A|B".
                        this.dataText.AppendFormat("{0}|", ((ColumnDefinition)_bhavCopyView.SelectedColumns[k]).DisplayText);
                    }
                    // Only the header line loses its final separator; data lines keep a trailing
                    // '|', such as "1|2|".
                    this.dataText.Remove(this.dataText.Length - 1, 1);
                    this.dataText.Append("\r\n");
                    for (int j = 1; j <= rows; j++)
                    {
                        for (int k = 0; k < cols; k++)
                        {
                            this.dataText.AppendFormat("{0}|", data[j][k]);
                        }
                        this.dataText.Append("\r\n");
                    }
                }
                // An empty file name skips the write but still clears the handle.
                if (fileName != "")
                {
                    using (StreamWriter file = new StreamWriter(fileName))
                    {
                        file.Write(this.dataText);
                    }
                }
                // iAsyncResult is cleared only at the end of a successful write. Until the write
                // ends the text export menu item stays disabled.
                this.iAsyncResult = null;
            }
            catch (Exception exp)
            {
                ErrorLogger.Errorlog("TextHelperMethod():: " + exp.Message);
            }
        }
        /// <summary>
        /// This method is used to Delete existing exchange CSV file.
        /// </summary>
        /// <param name="exchange"></param>
        private void DeleteExistingCSV(string exchange)
        {
            // Deletes only today's file for the exchange, so IsDownloadBhavReport can download a
            // new copy.
            FileInfo[] exchangeFileNames;
            try
            {
                dirInfo = new DirectoryInfo(ConfigurationService.GetBhavCopyFolder());
                exchangeFileNames = dirInfo.GetFiles(exchange + "_BhavCopy_" + DateTime.Today.ToString("ddMMMyy") + ".csv");
                if (exchangeFileNames.Length != 0)
                {
                    // The exact-name lookup can match at most one file.
                    exchangeFileNames[0].Delete();
                }
            }
            catch (Exception exp)
            {
                ErrorLogger.Errorlog("DeleteExistingCSV():: " + exp.Message);
            }
        }
        /// <summary>
        /// Reloads the grid from disk through CreateBhavTable, so it can be called from any thread.
        /// </summary>
        public void RefreshForm()
        {
            this.CreateBhavTable(_filePath);
        }
        /// <summary>
        /// To fill the grid when pressing a return key in the combo box
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">the event arg</param>
        private void cboExchange_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) loads the grid, just like Go.
            if (e.KeyChar == 13)
                FillView();
        }
        /// <summary>
        /// Fill the grid when clicking the Go button
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">the event arg</param>
        private void btnGo_Click(object sender, EventArgs e)
        {
            // Loads the grid for the exchange currently selected in the list.
            FillView();
        }
        /// <summary>
        /// Its BeginInvoke starts the background text export.
        /// </summary>
        private delegate void DelSaveToTextFormat(string fileName);
        /// <summary>
        /// Used by CreateBhavTable to route a call to the UI thread.
        /// </summary>
        private delegate void processCVS(string fileName);
        /// <summary>
        /// Used by fontCustomize to route a call to the UI thread.
        /// </summary>
        private delegate void processFont(string ViewName);
    }
}
