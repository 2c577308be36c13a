/*
 * Lets the user save and reopen chart layouts, export the chart as an image, and start drawing
 * tools on chart1. Opening a layout reads a '#'-delimited .scf record and pushes the combo texts
 * and colours into the controls. It then reloads the scrip through GetScripData, re-adds
 * indicators via AddIndicator, rebuilds the drawn annotations and finally calls GetDetails, with
 * blnRuntimeUpdate and blnOpenChart bracketing the whole restore. Saving asks for a file name and
 * hands the path, stripped of its extension, to SaveChart, while the image export writes chart1 as
 * a bitmap. DrawAnnotation creates a numbered annotation in a form field and, for lines,
 * rectangles and ellipses, adds it to chart1 and starts mouse placement.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using EltaDor.UI.Adapter;

using EltaDorUtil = EltaDor.UI.Utility;
using EltaDor.TradeAPI;
using EltaDorApp = EltaDor.UI.Utility.EltaDorUtility;
using EltaDor.DataFeed;

using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.UI.Utility;
using EltaDor.UI.Forms.Base;
using EltaDor.CustomControls;
using EltaDor.Framework.Interfaces;

namespace EltaDor.UI.Forms.Chart
{
    public partial class ChartControl : BaseForm,IBaseView, IWorkspace
    {
        /// <summary>
        /// Reopens a saved .scf layout. The file is one text record split on '#': 0-5 combo texts
        /// and back/fore colours, 6 indicators split on '$', 7 market code, 8 instrument, 9 chart
        /// type, 10 drawings split on '@', 11 symbol token, 12 contract expiration date. Any parse
        /// failure is reported and the flags are reset, though the chart may be partly restored.
        /// </summary>
        private void OpenChart()
        {
            // Any exception from the dialog, the file read, an array index or a number parse lands
            // in the single catch at the end, which resets both flags.
            try
            {
                // This only sets the dialog's starting folder; the user may still pick a file
                // anywhere.
                string strPath = EltaDor.Utility.ConfigurationService.GetSavedChartsFolder();


                OpenFileDialog dlg = new OpenFileDialog();
                dlg.Filter = "Save Chart|*.scf";
                dlg.InitialDirectory = strPath;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes, so browsing to another folder does not change how later relative paths
                // resolve.
                dlg.RestoreDirectory = true;
                DialogResult dr = dlg.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    // Both flags are set before any control text changes so that combo change
                    // handlers can tell a file restore from a user edit; they are reset on the
                    // success path and in the catch below.
                    blnRuntimeUpdate = false;
                    blnOpenChart = true;
                    string strDrawings = "";
                    // The whole file is read into one string; the '#' separators, not line breaks,
                    // give it structure, so any line break ends up inside a field.
                    using (StreamReader objReader = new StreamReader(dlg.FileName))
                    {
                        strDrawings = objReader.ReadToEnd();
                        objReader.Close();
                        objReader.Dispose();
                    }
                    // Empty fields stay as empty strings, so later fields keep their positions as
                    // long as every separator is present.
                    string[] strDataits = strDrawings.Split('#');
                    // Fields 0 to 5 are written to the controls only when the record has at least
                    // seven fields.
                    if (strDataits.Length > 6)
                    {
                        cboIn.Text = strDataits[0];
                        cboTimeDuration.Text = strDataits[1];
                        cboPriceStyle.Text = strDataits[2];
                        cboChartType.Text = strDataits[3];
                        clrBtnBack.SetColor(Convert.ToInt32(strDataits[4]));
                        // Replacing '\n' with a space leaves any '\r' in place, which
                        // Convert.ToInt32 also accepts as trailing white space, so "-16777216\r\n"
                        // parses to -16777216.
                        clrBtnFore.SetColor(Convert.ToInt32(strDataits[5].Replace('\n', ' ')));
                    }
                    // Indicators are '$'-separated entries, each of which is split on ',' in the
                    // loop below.
                    string[] strData = strDataits[6].Split('$');
                    string strMarketCode = strDataits[7];
                    string strInstrument = strDataits[8];
                    string strSymbolToken = strDataits[11];
                    // Field 12 is the last one in the record, so a trailing line break from the
                    // file lands in it and is removed here.
                    string strContractExpirationDate = strDataits[12].Replace("\r\n", "");

                    // The field is updated before the call, so _chartType and the argument passed
                    // to GetScripData agree. The scrip is also requested before any indicator or
                    // drawing is restored.
                    _chartType = strDataits[9];
                    GetScripData(strMarketCode, strInstrument, _chartType, 0);

                    for (int intIndex = 0; intIndex < strData.Length; intIndex++)
                    {
                        // In each entry, [0] is the name, [1] and [2] become AddIndicator's second
                        // and fourth arguments, and [3] is the colour as an ARGB integer.
                        string[] strIndexes = strData[intIndex].Split(',');
                        // Entries with fewer than two comma parts are skipped, such as the empty
                        // string that a trailing '$' produces.
                        if (strIndexes.Length > 1)
                        {
                            Color col_1 = Color.FromArgb(Convert.ToInt32(strIndexes[3]));
                            // The last character of the stored name is dropped before lookup; for
                            // example, a stored "ABCx" is passed as "ABC".
                            string strIndexName = strIndexes[0].Substring(0, strIndexes[0].Length - 1);
                            AddIndicator(strIndexName, strIndexes[1], col_1, strIndexes[2], 0);
                        }
                    }
                    // Split returns at least one element even for an empty field 10; that single
                    // empty entry matches none of the tags below and adds nothing.
                    string[] strAnnotations = strDataits[10].Split('@');
                    if (strAnnotations.Length > 0)
                    {
                        for (int intIndex = 0; intIndex < strAnnotations.Length; intIndex++)
                        {
                            // Entry layout: [0] tag, [1] name, [2] bottom, [3] height, [4] line
                            // width, [5] right, [6] width, [7] X, [8] Y, [11] line colour, [12]
                            // back colour. Fields [13] to [18] hold Visible, AllowPathEditing,
                            // AllowSelecting, AllowMoving, IsSizeAlwaysRelative and
                            // AllowTextEditing; [9] and [10] are not read.
                            string[] strData1 = strAnnotations[intIndex].Split(',');
                            // The type is chosen by a case-sensitive substring match on the tag,
                            // tested in this order. An entry whose tag contains none of these
                            // strings is ignored.
                            if (strData1[0].Contains("Horizontalline"))
                            {
                                HorizontalLineAnnotation objLine = new HorizontalLineAnnotation();
                                objLine.Tag = strData1[0];
                                objLine.Name = strData1[1];
                                // For horizontal lines only width and position are restored; the
                                // bottom, height and right fields ([2], [3], [5]) are not read for
                                // this type.
                                objLine.LineWidth = Convert.ToInt32(strData1[4]);
                                // double.Parse and Convert.ToInt32 use the current culture's
                                // number format.
                                objLine.Width = double.Parse(strData1[6]);
                                objLine.X = double.Parse(strData1[7]);
                                objLine.Y = double.Parse(strData1[8]);
                                Color col_1 = Color.FromArgb(Convert.ToInt32(strData1[11]));
                                objLine.LineColor = col_1;
                                Color col_2 = Color.FromArgb(Convert.ToInt32(strData1[12]));
                                objLine.BackColor = col_2;
                                // Convert.ToBoolean accepts "True" or "False" in any letter case
                                // and throws FormatException on other text.
                                objLine.Visible = Convert.ToBoolean(strData1[13]);
                                objLine.AllowPathEditing = Convert.ToBoolean(strData1[14]);
                                objLine.AllowSelecting = Convert.ToBoolean(strData1[15]);
                                objLine.AllowMoving = Convert.ToBoolean(strData1[16]);
                                objLine.IsSizeAlwaysRelative = Convert.ToBoolean(strData1[17]);
                                objLine.AllowTextEditing = Convert.ToBoolean(strData1[18]);
                                chart1.Annotations.Add(objLine);
                            }
                            else if (strData1[0].Contains("RectangleAnnotation"))
                            {
                                RectangleAnnotation objRectangularANN = new RectangleAnnotation();
                                objRectangularANN.Tag = strData1[0];
                                objRectangularANN.Name = strData1[1];
                                objRectangularANN.Bottom = double.Parse(strData1[2]);
                                objRectangularANN.Height = double.Parse(strData1[3]);
                                objRectangularANN.LineWidth = Convert.ToInt32(strData1[4]);
                                objRectangularANN.Right = double.Parse(strData1[5]);
                                objRectangularANN.Width = double.Parse(strData1[6]);
                                objRectangularANN.X = double.Parse(strData1[7]);
                                objRectangularANN.Y = double.Parse(strData1[8]);
                                Color col_1 = Color.FromArgb(Convert.ToInt32(strData1[11]));
                                objRectangularANN.LineColor = col_1;
                                Color col_2 = Color.FromArgb(Convert.ToInt32(strData1[12]));
                                objRectangularANN.BackColor = col_2;
                                objRectangularANN.Visible = Convert.ToBoolean(strData1[13]);
                                objRectangularANN.AllowPathEditing = Convert.ToBoolean(strData1[14]);
                                objRectangularANN.AllowSelecting = Convert.ToBoolean(strData1[15]);
                                objRectangularANN.AllowMoving = Convert.ToBoolean(strData1[16]);
                                objRectangularANN.IsSizeAlwaysRelative = Convert.ToBoolean(strData1[17]);
                                objRectangularANN.AllowTextEditing = Convert.ToBoolean(strData1[18]);
                                chart1.Annotations.Add(objRectangularANN);
                            }
                            else if (strData1[0].Contains("PolylineAnnotation"))
                            {
                                PolylineAnnotation objLine = new PolylineAnnotation();
                                objLine.Tag = strData1[0];
                                objLine.Name = strData1[1];
                                objLine.Bottom = double.Parse(strData1[2]);
                                objLine.Height = double.Parse(strData1[3]);
                                objLine.LineWidth = Convert.ToInt32(strData1[4]);
                                objLine.Right = double.Parse(strData1[5]);
                                objLine.Width = double.Parse(strData1[6]);
                                objLine.X = double.Parse(strData1[7]);
                                objLine.Y = double.Parse(strData1[8]);
                                Color col_1 = Color.FromArgb(Convert.ToInt32(strData1[11]));
                                objLine.LineColor = col_1;
                                Color col_2 = Color.FromArgb(Convert.ToInt32(strData1[12]));
                                objLine.BackColor = col_2;
                                objLine.Visible = Convert.ToBoolean(strData1[13]);
                                objLine.AllowPathEditing = Convert.ToBoolean(strData1[14]);
                                objLine.AllowSelecting = Convert.ToBoolean(strData1[15]);
                                objLine.AllowMoving = Convert.ToBoolean(strData1[16]);
                                objLine.IsSizeAlwaysRelative = Convert.ToBoolean(strData1[17]);
                                objLine.AllowTextEditing = Convert.ToBoolean(strData1[18]);
                                chart1.Annotations.Add(objLine);
                            }
                            else if (strData1[0].Contains("Ellipse"))
                            {
                                EllipseAnnotation objEllipseAnnotation = new EllipseAnnotation();
                                objEllipseAnnotation.Tag = strData1[0];
                                objEllipseAnnotation.Name = strData1[1];
                                objEllipseAnnotation.Bottom = double.Parse(strData1[2]);
                                objEllipseAnnotation.Height = double.Parse(strData1[3]);
                                objEllipseAnnotation.LineWidth = Convert.ToInt32(strData1[4]);
                                objEllipseAnnotation.Right = double.Parse(strData1[5]);
                                objEllipseAnnotation.Width = double.Parse(strData1[6]);
                                objEllipseAnnotation.X = double.Parse(strData1[7]);
                                objEllipseAnnotation.Y = double.Parse(strData1[8]);
                                Color col_1 = Color.FromArgb(Convert.ToInt32(strData1[11]));
                                objEllipseAnnotation.LineColor = col_1;
                                Color col_2 = Color.FromArgb(Convert.ToInt32(strData1[12]));
                                objEllipseAnnotation.BackColor = col_2;
                                objEllipseAnnotation.Visible = Convert.ToBoolean(strData1[13]);
                                objEllipseAnnotation.AllowPathEditing = Convert.ToBoolean(strData1[14]);
                                objEllipseAnnotation.AllowSelecting = Convert.ToBoolean(strData1[15]);
                                objEllipseAnnotation.AllowMoving = Convert.ToBoolean(strData1[16]);
                                objEllipseAnnotation.IsSizeAlwaysRelative = Convert.ToBoolean(strData1[17]);
                                objEllipseAnnotation.AllowTextEditing = Convert.ToBoolean(strData1[18]);
                                chart1.Annotations.Add(objEllipseAnnotation);
                            }
                        }
                    }
                    // GetDetails runs after all drawings are added and while blnOpenChart is still
                    // true.
                    GetDetails(strMarketCode, strSymbolToken, strInstrument, strContractExpirationDate);
                    // The flags are reset only after the whole restore has finished; the catch
                    // block resets them the same way on failure.
                    blnRuntimeUpdate = true;
                    blnOpenChart = false;
                }
            }
            catch (Exception ex)
            {
                blnRuntimeUpdate = true;
                blnOpenChart = false;
                System.Windows.Forms.MessageBox.Show("Unable to open the chart: " + ex.Message);
            }
        }

        /// <summary>
        /// Asks for an .scf name and passes it to SaveChart; the steps are the same as in
        /// saveChartMenuItem_Click.
        /// </summary>
        private void saveChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The templates folder is created when it is absent, so the dialog can open in it.
                string strURL = EltaDor.Utility.ConfigurationService.GetSavedTemplatesFolder();
                System.IO.DirectoryInfo objDir = new System.IO.DirectoryInfo(strURL);
                if (!objDir.Exists)
                    objDir.Create();
                SaveFileDialog objSaveFileDialog = new SaveFileDialog();
                objSaveFileDialog.Filter = "Save Chart|*.scf";
                objSaveFileDialog.InitialDirectory = strURL;
                objSaveFileDialog.RestoreDirectory = true;
                if (objSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Strips the extension from the chosen path; SaveChart receives the path
                    // without it. If the name has no '.', LastIndexOf returns -1 and Substring
                    // throws, which the catch reports.
                    objSaveFileDialog.FileName = objSaveFileDialog.FileName.Substring(0, objSaveFileDialog.FileName.LastIndexOf('.'));
                    SaveChart(objSaveFileDialog.FileName);
                    objSaveFileDialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Unable to save the chart: " + ex.Message);
            }
        }

        /// <summary>
        /// This menu entry and btnLoadChart both go through OpenChart.
        /// </summary>
        private void openChartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            OpenChart();
        }

        private void saveAsImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveAS();
        }

        /// <summary>
        /// Exports chart1 as rendered to a file of the user's choice. The format is fixed to Bmp
        /// whatever extension the user types.
        /// </summary>
        private void SaveAS()
        {
            try
            {
                SaveFileDialog objSaveFileDialog = new SaveFileDialog();
                objSaveFileDialog.Filter = "Bitmap (*.bmp)|*.bmp";
                objSaveFileDialog.FilterIndex = 2;
                objSaveFileDialog.RestoreDirectory = true;
                if (objSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    ChartImageFormat objFormat = ChartImageFormat.Bmp;
                    chart1.SaveImage(objSaveFileDialog.FileName, objFormat);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Unable to save the chart image: " + ex.Message);
            }
        }

        private void saveChartMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // The templates folder is created when it is absent, so the dialog can open in it.
                string strURL = EltaDor.Utility.ConfigurationService.GetSavedTemplatesFolder();
                System.IO.DirectoryInfo objDir = new System.IO.DirectoryInfo(strURL);
                if (!objDir.Exists)
                    objDir.Create();
                SaveFileDialog objSaveFileDialog = new SaveFileDialog();
                objSaveFileDialog.Filter = "Save Chart|*.scf";
                objSaveFileDialog.InitialDirectory = strURL;
                objSaveFileDialog.RestoreDirectory = true;
                if (objSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // The text after the last '.' is removed; for example, "a\\chart.scf" becomes
                    // "a\\chart" before SaveChart receives it.
                    objSaveFileDialog.FileName = objSaveFileDialog.FileName.Substring(0, objSaveFileDialog.FileName.LastIndexOf('.'));
                    SaveChart(objSaveFileDialog.FileName);
                    objSaveFileDialog.Dispose();
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show("Unable to save the chart: " + ex.Message);
            }
        }

        /// <summary>
        /// Forwards to the same bitmap export that the image menu item uses.
        /// </summary>
        private void saveChartAsMenuItem_Click(object sender, EventArgs e)
        {
            SaveAS();

        }

        private void btnLoadChart_Click(object sender, EventArgs e)
        {
            OpenChart();
        }

        /// <summary>
        /// A trend line is drawn as a polyline annotation that the user places with the mouse.
        /// </summary>
        private void btnTrendLine_Click(object sender, EventArgs e)
        {
            DrawAnnotation("polyline");
        }

        /// <summary>
        /// Takes a case-sensitive key: "polyline", "rectangle", "Ellipse", "Horline" or "Text"; any
        /// other key does nothing. The first three add the new annotation to chart1, call
        /// BeginPlacement so the mouse positions it, and set a matching draw flag. "Horline" and
        /// "Text" only build and configure the object in its field. Any exception is caught and
        /// ignored.
        /// </summary>
        private void DrawAnnotation(string Annotation)
        {
            try
            {
                switch (Annotation)
                {
                    case "polyline":
                        // The new object is stored in the polyline field, so it stays reachable
                        // after this method returns while placement continues.
                        polyline = new PolylineAnnotation();
                        {
                            // The counter starts at 1 and adds one for each existing name
                            // containing "Line"; with "Line1" and "Line2" present the new name is
                            // "Line3". "Horizontalline1" is not counted because Contains is
                            // case-sensitive.
                            int lintTrendLines = 1;
                            foreach (Annotation objAnn in chart1.Annotations)
                            {
                                if (objAnn.Name.Contains("Line"))
                                {
                                    lintTrendLines++;
                                }
                            }
                            polyline.Name = "Line" + lintTrendLines;
                        }
                        // OpenChart picks the annotation type from this tag, so it must keep
                        // containing "PolylineAnnotation" for saved trend lines to reload.
                        polyline.Tag = "PolylineAnnotation";
                        polyline.LineColor = Color.FromArgb(255, 227, 130);
                        polyline.LineWidth = 1;
                        polyline.AllowPathEditing = true;
                        polyline.LineColor = Color.White;
                        polyline.AllowSelecting = true;
                        polyline.AllowMoving = true;
                        polyline.IsSizeAlwaysRelative = false;
                        chart1.Annotations.Add(polyline);
                        // BeginPlacement hands positioning to the mouse, and blnDrawLine records
                        // that a polyline placement has started.
                        polyline.BeginPlacement();
                        blnDrawLine = true;
                        break;
                    case "rectangle":
                        rectangle = new RectangleAnnotation();
                        {
                            // Counted the same way as trend lines; annotations restored from a
                            // file are included, so "Rectangle1" loaded from disk makes the new
                            // one "Rectangle2".
                            int lintRectangle = 1;
                            foreach (Annotation objAnn in chart1.Annotations)
                            {
                                if (objAnn.Name.Contains("Rectangle"))
                                {
                                    lintRectangle++;
                                }
                            }
                            rectangle.Name = "Rectangle" + lintRectangle;
                        }
                        // OpenChart matches saved rectangles on this tag.
                        rectangle.Tag = "RectangleAnnotation";
                        rectangle.LineColor = Color.FromArgb(255, 227, 130);
                        // The rectangle is anchored to the second point of the first series. With
                        // fewer than two points the indexer throws before Add, and the empty catch
                        // leaves nothing on the chart.
                        rectangle.AnchorDataPoint = chart1.Series[0].Points[1];
                        rectangle.LineWidth = 1;
                        rectangle.AllowResizing = true;
                        rectangle.AllowAnchorMoving = true;
                        rectangle.AllowSelecting = true;
                        rectangle.AllowPathEditing = true;
                        rectangle.LineColor = Color.White;
                        rectangle.BackColor = System.Drawing.Color.Transparent;
                        rectangle.AllowMoving = true;
                        chart1.Annotations.Add(rectangle);
                        rectangle.BeginPlacement();
                        // blnDrawRectangle records that a rectangle placement has started.
                        blnDrawRectangle = true;
                        break;
                    case "Ellipse":
                        Ellipse = new EllipseAnnotation();
                        {
                            int lintEllipse = 1;
                            foreach (Annotation objAnn in chart1.Annotations)
                            {
                                if (objAnn.Name.Contains("Ellipse"))
                                {
                                    lintEllipse++;
                                }
                            }
                            Ellipse.Name = "Ellipse" + lintEllipse;
                        }
                        // OpenChart matches saved ellipses on this tag.
                        Ellipse.Tag = "Ellipse";
                        // Like the rectangle, this needs at least two points in Series[0];
                        // otherwise nothing is added.
                        Ellipse.AnchorDataPoint = chart1.Series[0].Points[1];
                        Ellipse.LineWidth = 1;
                        Ellipse.AllowMoving = true;
                        Ellipse.AllowResizing = true;
                        Ellipse.AllowSelecting = true;
                        Ellipse.BackColor = System.Drawing.Color.Transparent;
                        Ellipse.LineColor = Color.White;
                        chart1.Annotations.Add(Ellipse);
                        Ellipse.BeginPlacement();
                        blnDrawEllipse = true;
                        break;
                    case "Horline":
                        HorizontalLine = new HorizontalLineAnnotation();
                        {
                            int lintHLine = 1;
                            foreach (Annotation objAnn in chart1.Annotations)
                            {
                                if (objAnn.Name.Contains("Horizontalline"))
                                {
                                    lintHLine++;
                                }
                            }
                            HorizontalLine.Name = "Horizontalline" + lintHLine;
                        }
                        // OpenChart matches saved horizontal lines on this tag, and the branch for
                        // it is tested first there.
                        HorizontalLine.Tag = "Horizontalline";
                        // A horizontal line anchors to the first point, so it needs only one point
                        // in Series[0].
                        HorizontalLine.AnchorDataPoint = chart1.Series[0].Points[0];
                        HorizontalLine.Width = 93;
                        HorizontalLine.LineWidth = 1;
                        HorizontalLine.LineColor = Color.White;
                        HorizontalLine.AllowSelecting = true;
                        HorizontalLine.AllowMoving = true;
                        HorizontalLine.AllowResizing = true;
                        break;
                    case "Text":
                        TextAnn = new TextAnnotation();
                        // This needs at least two points in Series[0]; otherwise the exception is
                        // caught and TextAnn keeps only the new, unconfigured object.
                        TextAnn.AnchorDataPoint = chart1.Series[0].Points[1];
                        TextAnn.Tag = "TextAnnotation";
                        TextAnn.Text = "Please enter your text";
                        TextAnn.ForeColor = Color.White;
                        TextAnn.BackColor = System.Drawing.Color.Black;
                        TextAnn.AllowMoving = true;
                        TextAnn.Font = new Font("Arial", 10f);
                        TextAnn.AllowTextEditing = true;
                        TextAnn.AllowSelecting = true;
                        break;
                }
            }
            catch { }
        }

        private void dataPointsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Forwards to DataPoints.
            DataPoints();
        }

        private void addIndicatorToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // The shared index name and period are cleared before the picker opens, so a value
            // from an earlier pick cannot carry over into this one.
            EltaDorUtil.CommonUtility.IndexName = "";
            EltaDorUtil.CommonUtility.IndexPeriod = "";

            ShowOtherIndicators objShow = new ShowOtherIndicators(ChartSymbol, cboChartType.Text);
            // objShow_FormClosing is attached before ShowDialog and runs while the dialog closes,
            // which is before the Dispose call below.
            objShow.FormClosing += new FormClosingEventHandler(objShow_FormClosing);
            objShow.StartPosition = FormStartPosition.CenterScreen;
            objShow.ShowDialog();
            objShow.Dispose();
        }
        private void closeChartToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // Closing the form ends this chart view.
            this.Close();
        }
    }
}
