using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
namespace EltaDor.UI.Utility
{
    /// <summary>
    /// Static entry points that build a hidden virtual grid from string rows and either preview it
    /// or send it to a printer.
    /// </summary>
    public sealed class PrintReport
    {
        #region Private members

        /// <summary>
        /// Shared dialog used by PrinterSetting. Print and PrintPreview apply the printer settings
        /// chosen in it.
        /// </summary>
        static PrintDialog _printDialog = new PrintDialog();

        /// <summary>
        /// UI Helper class for setting up the grid for printing and other tasks.
        /// </summary>
        private class GridHelper
        {
            #region Private members
            private GridControl _grid;
            private bool _preview;
            private string[][] _data;
            private string _columnHeading;
            private int _rowCount;
            private int _colCount;
            #endregion

            #region C'tor
            public GridHelper(GridControl grid, bool preview, string[][] data, string colHeading, int rowCount, int colCount)
            {
                _grid = grid;
                _preview = preview;
                _data = data;
                _columnHeading = colHeading;
                _rowCount = rowCount;
                _colCount = colCount;
            }
            #endregion

            /// <summary>
            /// Create the grid.
            /// </summary>
            public void CreateGrid()
            {
                // Set up grid with default data.
                _grid.ResetVolatileData();
                // Attach all the events.
                _grid.QueryRowCount += grid_QueryRowCount;
                _grid.QueryColCount += grid_QueryColCount;
                _grid.QueryCellInfo += grid_QueryCellInfo;
            }

            /// <summary>
            /// Detach the grid events.
            /// </summary>
            public void UnwireGrid()
            {
                // Detach all the events.
                _grid.QueryRowCount -= grid_QueryRowCount;
                _grid.QueryColCount -= grid_QueryColCount;
                _grid.QueryCellInfo -= grid_QueryCellInfo;
            }

            #region Handler methods.
            /// <summary>
            /// The grid is virtual: it asks these handlers for its size and cell contents and
            /// stores no values of its own.
            /// </summary>
            private void grid_QueryRowCount(object sender, GridRowColCountEventArgs e)
            {
                e.Count = _rowCount;
                e.Handled = true;
            }

            private void grid_QueryColCount(object sender, GridRowColCountEventArgs e)
            {
                e.Count = _colCount;
                e.Handled = true;
            }

            private void grid_QueryCellInfo(object sender, GridQueryCellInfoEventArgs e)
            {
                // The heading string is split again on every cell query, so a null heading throws
                // here on the first query.
                string _colHeading = _columnHeading;
                // Spilt the column headings by comma seperator and store it in a string.
                string[] _colHeadings = _colHeading.Split(',');
                if (e.RowIndex == 0 && e.ColIndex > 0)
                {
                    e.Style.WrapText = false;
                    e.Style.Trimming = StringTrimming.EllipsisCharacter;
                    // Row 0 is the column header row, so data column N takes the Nth
                    // comma-separated heading. Fewer headings than colCount throws
                    // IndexOutOfRangeException while the grid queries that cell; extra headings
                    // are ignored.
                    e.Style.CellValue = _colHeadings[e.ColIndex - 1];
                }
                else if (e.ColIndex > 0 && e.RowIndex > 0)
                {
                    // get the cell value.
                    string _str = _data[e.RowIndex - 1][e.ColIndex - 1];
                    // Only cells whose text parses as a number are right-aligned; all other text
                    // keeps the default alignment.
                    if (IsNumeric(_str))
                    {
                        e.Style.HorizontalAlignment = GridHorizontalAlignment.Right;
                    }
                    e.Style.CellValue = _data[e.RowIndex - 1][e.ColIndex - 1];
                }
                e.Handled = true;
            }
            #endregion
            /// <summary>
            /// Determines whether a value is Numeric
            /// </summary>
            /// <param name="Expression">Value that needs to be checked</param>
            /// <returns>True if the value is Numeric otherwise False</returns>
            private bool IsNumeric(object Expression)
            {
                bool isNum;
                double retNum;
                // NumberStyles.Any with the invariant culture accepts thousands separators,
                // currency symbols, parentheses and exponents, so "(1,234.50)" counts as numeric.
                // A comma decimal separator such as "1,5" parses as 15 rather than failing.
                isNum = Double.TryParse(Convert.ToString(Expression), System.Globalization.NumberStyles.Any, System.Globalization.NumberFormatInfo.InvariantInfo, out retNum);
                return isNum;
            }
        }
        #endregion

        #region GridPrintAtLocDocument Class
        /// <summary>
        /// UI class to print the grid.
        /// </summary>
        public class GridPrintAtLocDocument : GridPrintDocument
        {
            #region FormName

            private string _formName;

            /// <summary>
            /// Title printed in the page header.
            /// </summary>

            public string FormName
            {
                get { return _formName; }
                set { _formName = value; }
            }


            #endregion

            #region ProfileName

            private string _profileName;

            /// <summary>
            /// Profile name printed in the page header.
            /// </summary>

            public string ProfileName
            {
                get { return _profileName; }
                set { _profileName = value; }
            }


            #endregion
            #region PortFolioName

            private string _portFolioName;

            /// <summary>
            /// Portfolio name printed in the page header.
            /// </summary>

            public string PortFolioName
            {
                get { return _portFolioName; }
                set { _portFolioName = value; }
            }


            #endregion

            #region Private members
            private GridControlBase _grid;
            private int _headerHeight;
            private int _footerHeight;
            private int _pageNo;
            private int _pageCount;
            #endregion

            public GridPrintAtLocDocument(GridControlBase grid, bool printPreview)
                : base(grid, printPreview)
            {
                _grid = grid;
                _headerHeight = 50;
                _footerHeight = 30;
                _grid.BackColor = Color.LightGray;
                _grid.Model.Options.DefaultGridBorderStyle = GridBorderStyle.Custom;
                _grid.Model.Options.ExcelLikeCurrentCell = true;
                _grid.Model.Options.ExcelLikeSelectionFrame = true;
                _grid.AllowTextBoxAutoSize = true;
                _grid.Model.Properties.PrintHorzLines = false;
                _grid.Model.Properties.PrintVertLines = false;
                _grid.Model.Properties.PrintFrame = false;
                _grid.Model.Properties.PrintColHeader = true;
                _grid.Model.Properties.PrintRowHeader = false;
                _grid.DefaultColWidth = 70;
                // Adjust Margins to make some space for Header and Footer
                int _left = DefaultPageSettings.Margins.Left;
                // The top margin is widened by the header height so the grid body starts below the
                // header text. For example, a default top margin of 100 becomes 150.
                int _top = DefaultPageSettings.Margins.Top + _headerHeight;
                int _right = DefaultPageSettings.Margins.Right;
                int _bottom = DefaultPageSettings.Margins.Bottom;
                DefaultPageSettings.Margins = new Margins(_left, _right, _top, _bottom);
            }


            protected override void OnPrintPage(PrintPageEventArgs ev)
            {
                base.OnPrintPage(ev);
                // The base class draws the grid page first, so the header and footer are painted
                // on top. _pageNo counts the pages drawn since OnBeginPrint reset it.
                _pageNo++;


                // Draw Header
                float _left = DefaultPageSettings.Bounds.X;
                // The header box starts 80 units above the widened top margin: the 50-unit header
                // height plus 30 more. With a 150 top margin, the box runs from 70 to 150.
                float _top = (float)DefaultPageSettings.Margins.Top - (float)_headerHeight - (float)30;
                float _width = DefaultPageSettings.Bounds.Width;
                float _height = (float)this._headerHeight + (float)30;
                // Write the header
                StringFormat _format = new StringFormat();
                _format.LineAlignment = StringAlignment.Center;
                _format.Alignment = StringAlignment.Center;
                // Write the text
                string _textBold = string.Format("{0}", _formName);
                // The "of" total is the count of pages OnBeginPrint laid out.
                string _textNormal = string.Format("Page No : {0}/{1}", _pageNo, _pageCount);
                string _profile = string.Format("Profile : {0}", _profileName);
                // The timestamp uses a 12-hour clock with an AM/PM marker.
                string _date = string.Format("As On {0}", DateTime.Now.ToString("MM/dd/yyyy hh:mm:ss tt"));
                string _portfolio = string.Format("PortFolio : {0}", _portFolioName);

                Font _fontNormal = new System.Drawing.Font(_grid.Font.Name, 10);
                Font _fontUnderline = new System.Drawing.Font(_grid.Font.Name, 10, FontStyle.Underline);
                // Page number
                ev.Graphics.DrawString(_textNormal, _fontNormal, Brushes.Black, new RectangleF(_left + 300, _top - 20, _width, _height), _format);
                // Title
                ev.Graphics.DrawString(_textBold, _fontUnderline, Brushes.Black, new RectangleF(_left, _top, _width, _height), _format);
                // Profile, portfolio and date
                {

                    // A null name skips its header line, but an empty string still prints the
                    // label with no value after it.
                    if (_profileName != null)
                    {
                        ev.Graphics.DrawString(_profile, _fontNormal, Brushes.Black, new RectangleF(_left - 300, _top + 20, _width, _height), _format);
                    }
                    if (_portFolioName != null)
                    {
                        ev.Graphics.DrawString(_portfolio, _fontNormal, Brushes.Black, new RectangleF(_left - 300, _top + 5, _width, _height), _format);
                    }
                    // The date always prints, regardless of whether profile or portfolio names are
                    // set.
                    ev.Graphics.DrawString(_date, _fontNormal, Brushes.Black, new RectangleF((_left + 258), (_top + 20), _width, _height), _format);

                }



                // Draw footer
                _top = DefaultPageSettings.Bounds.Top + DefaultPageSettings.Bounds.Height - _footerHeight;
                _height = _footerHeight;
                _format.Alignment = StringAlignment.Center;

                // Write the text
                _textNormal = String.Format("Page {0} of {1}", _pageNo, _pageCount);
                ev.Graphics.DrawString(_textNormal, _fontNormal, Brushes.Black, new RectangleF(_left, _top - 40, _width, _height), _format);
                _fontNormal.Dispose();
                _fontUnderline.Dispose();
                _format.Dispose();
            }

            protected override void OnBeginPrint(PrintEventArgs ev)
            {
                base.OnBeginPrint(ev);
                // Reset so that a second print or preview of the same document numbers its pages
                // from 1 again.
                _pageNo = 0;
                // The pages are laid out once without being printed to count them, then the base
                // class is reset to print them from the first row.
                _pageCount = 0;
                Rectangle _bounds = DefaultPageSettings.Bounds;
                Margins _margins = DefaultPageSettings.Margins;
                Rectangle _marginBounds = new Rectangle(_margins.Left, _margins.Top, _bounds.Width - _margins.Left - _margins.Right, _bounds.Height - _margins.Top - _margins.Bottom);
                using (Bitmap _bitmap = new Bitmap(1, 1))
                using (Graphics _graphics = Graphics.FromImage(_bitmap))
                {
                    PrintPageEventArgs _page;
                    do
                    {
                        _page = new PrintPageEventArgs(_graphics, _marginBounds, _bounds, DefaultPageSettings);
                        base.OnPrintPage(_page);
                        _pageCount++;
                    } while (_page.HasMorePages);
                }
                base.OnBeginPrint(ev);
            }
        }
        #endregion
        /// <summary>
        /// Show dialog to allow user to select printer & settings.
        /// </summary>
        public static void PrinterSetting()
        {
            _printDialog.ShowDialog();
        }

        /// <summary>
        /// Apply the printer and settings chosen through PrinterSetting, keeping the document margins.
        /// </summary>
        private static void ApplyPrinterSetting(PrintDocument document)
        {
            Margins _margins = document.DefaultPageSettings.Margins;
            document.PrinterSettings = (PrinterSettings)_printDialog.PrinterSettings.Clone();
            document.DefaultPageSettings.Margins = _margins;
        }

        /// <summary>
        /// This method is used to preview the print,
        /// </summary>
        /// <param name="data"></param>
        /// <param name="colHeading"></param>
        /// <param name="colCount"></param>
        /// <param name="rowCount"></param>
        /// <param name="formName"></param>
        /// <param name="profileName"></param>
        /// <param name="portFolioName"></param>
        public static void PrintPreview(string[][] data, string colHeading, int colCount, int rowCount, string formName, string profileName, string portFolioName)
        {
            try
            {
                // Only the text before the first '^' in the form name becomes the title.
                char[] _seperator = { '^' };
                string[] _openWindowName = formName.Split(_seperator);
                if (_openWindowName.Length > 1)
                {
                    formName = _openWindowName[0];
                }
                // Set up the grid.
                GridControl _grid = new GridControl();
                Form _hostForm = new Form();
                // Force the handle of the grid to be created.  For some
                // reason if this step is skipped the printing would not work.
                _grid.Location = new System.Drawing.Point(-1000, -1000);
                _hostForm.Controls.Add(_grid);
                _grid.Refresh();
                // Setup the events of the grid for data display.
                GridHelper _gridHelper = new GridHelper(_grid, true, data, colHeading, rowCount, colCount);
                _gridHelper.CreateGrid();
                GridPrintAtLocDocument _gridPrintDocument = null;
                PrintPreviewDialog _printPreviewDialog = null;
                try
                {
                    // Ensure that the grid is updated with the data.
                    _grid.Refresh();
                    _gridPrintDocument = new GridPrintAtLocDocument(_grid, true);
                    ApplyPrinterSetting(_gridPrintDocument);
                    _printPreviewDialog = new PrintPreviewDialog();
                    _gridPrintDocument.FormName = formName;
                    _gridPrintDocument.ProfileName = profileName;
                    _gridPrintDocument.PortFolioName = portFolioName;
                    _printPreviewDialog.Document = _gridPrintDocument;
                    _printPreviewDialog.ShowInTaskbar = false;
                    _printPreviewDialog.ShowDialog();
                }
                finally
                {
                    // Teardown runs whether ShowDialog returns normally or throws; the outer
                    // handler then shows any message.
                    if (_printPreviewDialog != null)
                    {
                        _printPreviewDialog.Dispose();
                    }
                    if (_gridPrintDocument != null)
                    {
                        _gridPrintDocument.Dispose();
                    }
                    _hostForm.Controls.Remove(_grid);
                    _gridHelper.UnwireGrid();
                    _grid.Dispose();
                    _hostForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred attempting to preview - " + ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// Force the width of the first column to resize to the width of its contents.
        /// </summary>
        /// <param name="grid">Grid in which the resize operation occurs.</param>
        private static void SizeToFit(GridControl grid, int colIndex)
        {
            // Every pass resizes the same column colIndex, so repeating the loop does not change
            // any other column.
            for (int _j = 0; _j < colIndex; _j++)
            {
                //Resize the column using the ResizeToFit(..) in the ColumnSizer of GridModel.ColWidths 
                grid.Model.ColWidths.ResizeToFit(GridRangeInfo.Cells(1, colIndex, grid.RowCount, colIndex), GridResizeToFitOptions.IncludeCellsWithLongText);
            }

        }

        /// <summary>
        /// This method is used to Print the Prints
        /// </summary>
        /// <param name="data"></param>
        /// <param name="colHeading"></param>
        /// <param name="colCount"></param>
        /// <param name="rowCount"></param>
        /// <param name="formName"></param>
        /// <param name="profileName"></param>
        /// <param name="portFolioName"></param>
        public static void Print(string[][] data, string colHeading, int colCount, int rowCount, string formName, string profileName, string portFolioName)
        {
            try
            {
                // Set up the grid.
                GridControl _grid = new GridControl();
                Form _hostForm = new Form();
                // Force the handle of the grid to be created.  For some
                // reason if this step is skipped the printing would not work.
                _grid.Location = new System.Drawing.Point(-1000, -1000);
                _hostForm.Controls.Add(_grid);
                _grid.Refresh();

                // Setup the events of the grid for data display.
                GridHelper _gridHelper = new GridHelper(_grid, true, data, colHeading, rowCount, colCount);
                _gridHelper.CreateGrid();
                // Ensure that the grid is updated with the data.
                _grid.Refresh();

                GridPrintAtLocDocument _gridPrintDocument = new GridPrintAtLocDocument(_grid, false);
                try
                {
                    _gridPrintDocument.FormName = formName;
                    _gridPrintDocument.ProfileName = profileName;
                    _gridPrintDocument.PortFolioName = portFolioName;
                    PrintDialog _printDialog = new PrintDialog();

                    ApplyPrinterSetting(_gridPrintDocument);
                    _printDialog.Document = _gridPrintDocument;
                    _printDialog.AllowSelection = true;
                    _printDialog.AllowSomePages = true;
                    _printDialog.AllowPrintToFile = true;
                    _printDialog.ShowNetwork = true;
                    DialogResult _result = _printDialog.ShowDialog();
                    if (_result == DialogResult.OK)
                    {
                        // The working directory is saved and restored around Print, since
                        // printing, for example to a file, may change it.
                        string _dirInfo = Environment.CurrentDirectory;
                        _gridPrintDocument.Print();
                        Environment.CurrentDirectory = _dirInfo;

                    }

                }
                finally
                {
                    _gridPrintDocument.Dispose();
                    _hostForm.Controls.Remove(_grid);
                    _gridHelper.UnwireGrid();
                    _grid.Dispose();
                    _hostForm.Dispose();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("An error occurred - " + ex.Message, "EltaDor");
            }
        }
    }
}
