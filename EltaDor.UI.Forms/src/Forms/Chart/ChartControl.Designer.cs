using System.Runtime.CompilerServices;
using EltaDor.CustomControls;
using EltaDor.UI.Utility;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EltaDor.UI.Forms;

namespace EltaDor.UI.Forms.Chart
{
	public partial class ChartControl : EltaDor.UI.Forms.Base.BaseForm, EltaDor.Framework.Interfaces.IBaseView, EltaDor.UI.Utility.IWorkspace
	{
		//Declaring private variables.
		private bool blnRuntimeUpdate;
		private System.Double LineWidth;

		private System.Boolean blnOpenChart;
		private HorizontalLineAnnotation HorizontalLine;
		private RectangleAnnotation rectangle;
		private EllipseAnnotation Ellipse;
		private TextAnnotation TextAnn;
		private PolylineAnnotation polyline;
		private System.Boolean blnDrawLine;
		private System.Boolean blnDrawRectangle;
		private System.Boolean blnDrawEllipse;
				
		public string ChartSymbol;
		private string _chartType = null;

		private void OpenChart()
		{
			try
			{
				string strFilePath = EltaDor.Utility.ConfigurationService.GetSavedChartsFolder();
				OpenFileDialog objOPenFileDialog = new OpenFileDialog();
				objOPenFileDialog.Filter = "Save Chart|*.scf";
				objOPenFileDialog.InitialDirectory = strFilePath;
				objOPenFileDialog.RestoreDirectory = true;
				DialogResult objDialog = objOPenFileDialog.ShowDialog();
				if (objDialog == DialogResult.OK)
				{
					blnRuntimeUpdate = false;
					blnOpenChart = true;
					string Fname = "";
					string FnameObj = objOPenFileDialog.FileName.Replace(".scf", ".obj");
					string FnameData = objOPenFileDialog.FileName.Replace(".scf", ".dat");
					using (System.IO.StreamReader objReader = new System.IO.StreamReader(objOPenFileDialog.FileName))
					{
						Fname = objReader.ReadToEnd();
						objReader.Close();
						objReader.Dispose();
					}
					string[] ArrS = Fname.Split(new char[] { '#' });

					if (ArrS.Length > 6)
					{
						cboIn.Text = ArrS[0];
						cboTimeDuration.Text = ArrS[1];
						cboPriceStyle.Text = ArrS[2];
						cboChartType.Text = ArrS[3];
						clrBtnBack.SetColor((Convert.ToInt32(ArrS[4])));
						clrBtnFore.SetColor((Convert.ToInt32(ArrS[5].Replace('\n', ' '))));
					}

					string[] objIndicators = ArrS[6].Split(new char[] { '$' });
					string strInterval = ArrS[7];
					string strTimeDuration = ArrS[8];
					string strScripNameTooltip = ArrS[11];
					string strScripNametooltip = ArrS[12].Replace("\r\n", "");

					_chartType = ArrS[9];

					GetScripData(strInterval, strTimeDuration, _chartType, 0);

					for (int K = 0; K < objIndicators.Length; K++)
					{
						string[] objvalue = objIndicators[K].Split(new char[] { ',' });
						if (objvalue.Length > 1)
						{
							Color ccolor = Color.FromArgb(Convert.ToInt32(objvalue[3]));
							string strTitle = objvalue[0].Substring(0, objvalue[0].Length - 1);
							AddIndicator(strTitle, objvalue[1], ccolor, objvalue[2], 0);
						}
					}
                    //Load Stock Annotations;
                    string[] pointvalue = ArrS[10].Split(new char[] { '@' });
					if (pointvalue.Length > 0)
					{
						for (int j = 0; j < (pointvalue.Length); j++)
						{
							string[] tvalue = pointvalue[j].Split(new char[] { ',' });
							if (tvalue[0].Contains("Horizontalline"))
							{
								HorizontalLineAnnotation objLine = new HorizontalLineAnnotation();
								objLine.Tag = tvalue[0];
								objLine.Name = tvalue[1];
								objLine.LineWidth = System.Convert.ToInt32(tvalue[4]);
								objLine.Width = double.Parse(tvalue[6]);
								objLine.X = double.Parse(tvalue[7]);
								objLine.Y = double.Parse(tvalue[8]);
								System.Drawing.Color ColorItem = System.Drawing.Color.FromArgb(Convert.ToInt32(tvalue[11]));
								objLine.LineColor = ColorItem;
								Color ColorBackItem = System.Drawing.Color.FromArgb(Convert.ToInt32(tvalue[12]));
								objLine.BackColor = ColorBackItem;
								objLine.Visible = System.Convert.ToBoolean(tvalue[13]);
								objLine.AllowPathEditing = System.Convert.ToBoolean(tvalue[14]);
								objLine.AllowSelecting = System.Convert.ToBoolean(tvalue[15]);
								objLine.AllowMoving = System.Convert.ToBoolean(tvalue[16]);
								objLine.IsSizeAlwaysRelative = System.Convert.ToBoolean(tvalue[17]);
								objLine.AllowTextEditing = System.Convert.ToBoolean(tvalue[18]);
								chart1.Annotations.Add(objLine);
							}
							else if (tvalue[0].Contains("RectangleAnnotation"))
							{
								RectangleAnnotation objLine = new RectangleAnnotation();
								objLine.Tag = tvalue[0];
								objLine.Name = tvalue[1];
								objLine.Bottom = double.Parse(tvalue[2]);
								objLine.Height = double.Parse(tvalue[3]);
								objLine.LineWidth = System.Convert.ToInt32(tvalue[4]);
								objLine.Right = double.Parse(tvalue[5]);
								objLine.Width = double.Parse(tvalue[6]);
								objLine.X = double.Parse(tvalue[7]);
								objLine.Y = double.Parse(tvalue[8]);
								System.Drawing.Color ColorItem = System.Drawing.Color.FromArgb(Convert.ToInt32(tvalue[11]));
								objLine.LineColor = ColorItem;
								Color ColorBackItem = System.Drawing.Color.FromArgb(Convert.ToInt32(tvalue[12]));
								objLine.BackColor = ColorBackItem;
								objLine.Visible = System.Convert.ToBoolean(tvalue[13]);
								objLine.AllowPathEditing = System.Convert.ToBoolean(tvalue[14]);
								objLine.AllowSelecting = System.Convert.ToBoolean(tvalue[15]);
								objLine.AllowMoving = System.Convert.ToBoolean(tvalue[16]);
								objLine.IsSizeAlwaysRelative = System.Convert.ToBoolean(tvalue[17]);
								objLine.AllowTextEditing = System.Convert.ToBoolean(tvalue[18]);
								chart1.Annotations.Add(objLine);
							}
							else if (tvalue[0].Contains("PolylineAnnotation"))
							{
								PolylineAnnotation objLine = new PolylineAnnotation();
								objLine.Tag = tvalue[0];
								objLine.Name = tvalue[1];
								objLine.Bottom = double.Parse(tvalue[2]);
								objLine.Height = double.Parse(tvalue[3]);
								objLine.LineWidth = System.Convert.ToInt32(tvalue[4]);
								objLine.Right = double.Parse(tvalue[5]);
								objLine.Width = double.Parse(tvalue[6]);
								objLine.X = double.Parse(tvalue[7]);
								objLine.Y = double.Parse(tvalue[8]);
								System.Drawing.Color ColorItem = System.Drawing.Color.FromArgb(Convert.ToInt32(tvalue[11]));
								objLine.LineColor = ColorItem;
								Color ColorBackItem = System.Drawing.Color.FromArgb(Convert.ToInt32(tvalue[12]));
								objLine.BackColor = ColorBackItem;
								objLine.Visible = System.Convert.ToBoolean(tvalue[13]);
								objLine.AllowPathEditing = System.Convert.ToBoolean(tvalue[14]);
								objLine.AllowSelecting = System.Convert.ToBoolean(tvalue[15]);
								objLine.AllowMoving = System.Convert.ToBoolean(tvalue[16]);
								objLine.IsSizeAlwaysRelative = System.Convert.ToBoolean(tvalue[17]);
								objLine.AllowTextEditing = System.Convert.ToBoolean(tvalue[18]);
								chart1.Annotations.Add(objLine);
							}
							else if (tvalue[0].Contains("Ellipse"))
							{
								EllipseAnnotation objLine = new EllipseAnnotation();
								objLine.Tag = tvalue[0];
								objLine.Name = tvalue[1];
								objLine.Bottom = double.Parse(tvalue[2]);
								objLine.Height = double.Parse(tvalue[3]);
								objLine.LineWidth = System.Convert.ToInt32(tvalue[4]);
								objLine.Right = double.Parse(tvalue[5]);
								objLine.Width = double.Parse(tvalue[6]);
								objLine.X = double.Parse(tvalue[7]);
								objLine.Y = double.Parse(tvalue[8]);
								System.Drawing.Color ColorItem = System.Drawing.Color.FromArgb(Convert.ToInt32(tvalue[11]));
								objLine.LineColor = ColorItem;
								Color ColorBackItem = System.Drawing.Color.FromArgb(Convert.ToInt32(tvalue[12]));
								objLine.BackColor = ColorBackItem;
								objLine.Visible = System.Convert.ToBoolean(tvalue[13]);
								objLine.AllowPathEditing = System.Convert.ToBoolean(tvalue[14]);
								objLine.AllowSelecting = System.Convert.ToBoolean(tvalue[15]);
								objLine.AllowMoving = System.Convert.ToBoolean(tvalue[16]);
								objLine.IsSizeAlwaysRelative = System.Convert.ToBoolean(tvalue[17]);
								objLine.AllowTextEditing = System.Convert.ToBoolean(tvalue[18]);
								chart1.Annotations.Add(objLine);
							}
						}
					}
                    GetDetails(strInterval, strScripNameTooltip, strTimeDuration, strScripNametooltip);
                    blnRuntimeUpdate = true;
					blnOpenChart = false;
				}
			}
			catch
			{
				if (blnOpenChart)
				{
					blnRuntimeUpdate = true;
					blnOpenChart = false;
				}
				MessageBox("The chart could not be opened.");
			}
		}

		private void saveChartToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strFilePath = EltaDor.Utility.ConfigurationService.GetSavedTemplatesFolder();
				System.IO.DirectoryInfo objDir = new System.IO.DirectoryInfo(strFilePath);
				if (!objDir.Exists)
				{
					objDir.Create();
				}
				SaveFileDialog objDialog = new SaveFileDialog();
				objDialog.Filter = "Save Chart|*.scf";
				objDialog.InitialDirectory = strFilePath;
				objDialog.RestoreDirectory = true;
				if (objDialog.ShowDialog() == DialogResult.OK)
				{
					objDialog.FileName = objDialog.FileName.Substring(0, objDialog.FileName.LastIndexOf('.'));
					SaveChart(objDialog.FileName);
					objDialog.Dispose();
				}
			}
			catch
			{
				MessageBox("The chart could not be saved.");
			}	
		}

		private void openChartToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			OpenChart();
		}

		private void saveAsImageToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveAS();
		}

		private void SaveAS()
		{
			try
			{
				SaveFileDialog objDialog = new SaveFileDialog();
				objDialog.Filter = "Bitmap (*.bmp)|*.bmp";
				objDialog.FilterIndex = 2;
				objDialog.RestoreDirectory = true;
				if (objDialog.ShowDialog() == DialogResult.OK)
				{
					ChartImageFormat imageFormat = ChartImageFormat.Bmp;
					chart1.SaveImage(objDialog.FileName, imageFormat);
				}
			}
			catch (Exception)
			{
				MessageBox("The chart image could not be saved.");
			}
		}

		private void saveChartMenuItem_Click(object sender, System.EventArgs e)
		{
			try
			{
				string strFilePath = EltaDor.Utility.ConfigurationService.GetSavedTemplatesFolder();
				System.IO.DirectoryInfo objDir = new System.IO.DirectoryInfo(strFilePath);
				if (!objDir.Exists)
				{
					objDir.Create();
				}
				SaveFileDialog objDialog = new SaveFileDialog();
				objDialog.Filter = "Save Chart|*.scf";
				objDialog.InitialDirectory = strFilePath;
				objDialog.RestoreDirectory = true;
				if (objDialog.ShowDialog() == DialogResult.OK)
				{
					objDialog.FileName = objDialog.FileName.Substring(0, objDialog.FileName.LastIndexOf('.'));
					SaveChart(objDialog.FileName);
					objDialog.Dispose();
				}
			}
			catch
			{
				MessageBox("The chart could not be saved.");
			}
		}

		private void saveChartAsMenuItem_Click(object sender, System.EventArgs e)
		{
			SaveAS();
		}

		private void btnLoadChart_Click(object sender, System.EventArgs e)
		{
			OpenChart();
		}
		private void btnTrendLine_Click(object sender, System.EventArgs e)
		{
			DrawAnnotation("polyline");
		}
		private void DrawAnnotation(string Annotation)
		{
			try
			{
				switch (Annotation)
				{

					case "polyline":
						polyline = new System.Windows.Forms.DataVisualization.Charting.PolylineAnnotation();
						int intcounter = 1;
						int j = 0;
						while (j < chart1.Annotations.Count)
						{
							if (chart1.Annotations[j].Name.Contains("Line"))
							{
								intcounter = intcounter + 1;
							}
							j = j + 1;
						}
						polyline.Name = "Line" + intcounter;
						polyline.Tag = "PolylineAnnotation";
						polyline.LineColor = Color.FromArgb(255, 227, 130);
						polyline.LineWidth = 1;
						polyline.AllowPathEditing = true;
						polyline.LineColor = Color.White;
						polyline.AllowSelecting = true;
						polyline.AllowMoving = true;
						polyline.IsSizeAlwaysRelative = false;
                        chart1.Annotations.Add(polyline);
						polyline.BeginPlacement();
						blnDrawLine = true;
                        break;
					case "rectangle":
						rectangle = new System.Windows.Forms.DataVisualization.Charting.RectangleAnnotation();
						int intRectangleCounter = 1;
						int k = 0;
						while (k < chart1.Annotations.Count)
						{

							if (chart1.Annotations[k].Name.Contains("Rectangle"))
							{
								intRectangleCounter = intRectangleCounter + 1;
							}

							k = k + 1;
						}

						rectangle.Name = "Rectangle" + intRectangleCounter;
						rectangle.Tag = "RectangleAnnotation";
						rectangle.LineColor = Color.FromArgb(255, 227, 130);
						rectangle.AnchorDataPoint = chart1.Series[0].Points[1];
						rectangle.LineWidth = 1;
						rectangle.AllowResizing = true;
						rectangle.AllowAnchorMoving = true;
						rectangle.AllowSelecting = true;
						rectangle.AllowPathEditing = true;
						rectangle.LineColor = Color.White;
						rectangle.BackColor = Color.Transparent;
						rectangle.AllowMoving = true;
							chart1.Annotations.Add(rectangle);
							rectangle.BeginPlacement();
						blnDrawRectangle = true;
                        break;
					case "Ellipse":
						Ellipse = new System.Windows.Forms.DataVisualization.Charting.EllipseAnnotation();
						int intEllipseCounter = 1;
						int l = 0;
						while (l < chart1.Annotations.Count)
						{

							if (chart1.Annotations[l].Name.Contains("Ellipse"))
							{
								intEllipseCounter = intEllipseCounter + 1;
							}

							l = l + 1;
						}
						Ellipse.Name = "Ellipse" + intEllipseCounter;
						Ellipse.Tag = "Ellipse";
						Ellipse.AnchorDataPoint = chart1.Series[0].Points[1];
						Ellipse.LineWidth = 1;
						Ellipse.AllowMoving = true;
						Ellipse.AllowResizing = true;
						Ellipse.AllowSelecting = true;
						Ellipse.BackColor = Color.Transparent;
						Ellipse.LineColor = Color.White;
                        chart1.Annotations.Add(Ellipse);
						Ellipse.BeginPlacement();
						blnDrawEllipse = true;
                        break;
					case "Horline":
						HorizontalLine = new System.Windows.Forms.DataVisualization.Charting.HorizontalLineAnnotation();
						int IntHorIntCounter = 1;
						int m = 0;
						while (m < chart1.Annotations.Count)
						{
							if (chart1.Annotations[m].Name.Contains("Horizontalline"))
							{
								IntHorIntCounter = IntHorIntCounter + 1;
							}
							m = m + 1;
						}
						HorizontalLine.Name = "Horizontalline" + IntHorIntCounter;
						HorizontalLine.Tag = "Horizontalline";
						HorizontalLine.AnchorDataPoint = chart1.Series[0].Points[0];
						HorizontalLine.Width = 93;
						HorizontalLine.LineWidth = 1;
						HorizontalLine.LineColor = Color.White;
						HorizontalLine.AllowSelecting = true;
						HorizontalLine.AllowMoving = true;
						HorizontalLine.AllowResizing = true;
                        break;
					case "Text":
						TextAnn = new System.Windows.Forms.DataVisualization.Charting.TextAnnotation();
						TextAnn.AnchorDataPoint = chart1.Series[0].Points[1];
						TextAnn.Tag = "TextAnnotation";
						TextAnn.Text = "Please enter your text";
						TextAnn.ForeColor = Color.White;
						TextAnn.BackColor = Color.Black;
						TextAnn.AllowMoving = true;
						TextAnn.Font = new Font("Arial", 10);
						TextAnn.AllowTextEditing = true;
						TextAnn.AllowSelecting = true;
						break;
				}
			}
			catch
			{
				//This is intentional.
			}

		}

		private void dataPointsToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			DataPoints();
		}

		private void addIndicatorToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			CommonUtility.IndexName = "";
			CommonUtility.IndexPeriod = "";

			//create an instance of ShowOtherIndicators and assign handler
			ShowOtherIndicators objShow = new ShowOtherIndicators(ChartSymbol, cboChartType.Text);
			objShow.FormClosing += new FormClosingEventHandler(objShow_FormClosing);
			objShow.StartPosition = FormStartPosition.CenterScreen;
			objShow.ShowDialog();		
			objShow.Dispose();
		}

		private void closeChartToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}




        internal ToolStripComboBox cboChartType;
        internal ToolStripComboBox cboPriceStyle;
        internal ComboBox cboIn;
        internal ComboBox cboTimeDuration;
        internal ColorButton clrBtnFore;
        internal ColorButton clrBtnBack;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
	}
}
