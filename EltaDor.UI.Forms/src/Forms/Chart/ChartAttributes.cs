/*
 * Keeps chart-window preferences in the attributes file and pushes them onto a StockChartXForm and
 * its AxStockChartX control. The flags are static, so they are shared by every instance. A change
 * made through one dialog reaches every later window. Read, Write, LoadData, updateAtributeData
 * and btnOK_Click each do a full read-modify-write of the file, so each keeps the keys the others
 * stored. Apply has to run after the flags change for the window's border and panels to follow
 * them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using AxSTOCKCHARTXLib;
using EltaDor.CustomControls;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Market;
using EltaDor.Utility;

namespace EltaDor.UI.Forms.Chart
{
    /// <summary>
    /// Attributes of the advanced chart windows: title bar, toolbars, tiling on double click,
    /// the chart's colours and the last window size and position. They are kept in
    /// ChartAttributes.txt ("key=value" lines) in the saved templates folder; LoadData applies
    /// them to a chart window, the dialog edits them and updateAtributeData stores a window's
    /// size and position.
    /// </summary>
    public class ChartAttributes : BaseForm
    {
        /// <summary>
        /// Shared by all instances and kept after the dialog closes. Title bar and toolbars stay
        /// shown when the file has no entry for them.
        /// </summary>
        public static bool TitleBar = true;
        public static bool ToolBar = true;
        public static bool IsTileForms;
        public static bool IsLastSavedLytTitle;

        private readonly StockChartXForm _stockChartXForm;
        private readonly AxStockChartX _stockChartControl;

        private CheckBox chkTitleBar;
        private CheckBox chkToolBar;
        private CheckBox chkTileForms;
        private CheckBox chkLastSavedLayout;
        private Label lblBackColor;
        private Label lblForeColor;
        public ColorButton clrbuttonBackColor;
        public ColorButton clrButtonForeColor;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// The checkboxes and colour buttons start from the shared flags and the control's current
        /// colours, not from the file. LoadData reads the file separately.
        /// </summary>
        public ChartAttributes(StockChartXForm stockChartXForm, AxStockChartX stockChartControl)
        {
            _stockChartXForm = stockChartXForm;
            _stockChartControl = stockChartControl;
            InitializeComponent();
            chkTitleBar.Checked = TitleBar;
            chkToolBar.Checked = ToolBar;
            chkTileForms.Checked = IsTileForms;
            chkLastSavedLayout.Checked = IsLastSavedLytTitle;
            clrbuttonBackColor.Color = stockChartControl.ChartBackColor;
            clrButtonForeColor.Color = stockChartControl.ChartForeColor;
        }

        /// <summary>
        /// Resolved on every access, so a changed templates folder is used on the next read or
        /// write.
        /// </summary>
        private static string AttributesFile
        {
            get { return Path.Combine(ConfigurationService.GetSavedTemplatesFolder(), "ChartAttributes.txt"); }
        }

        /// <summary>
        /// Each line is split at its first '=', so a value may contain '='. A line with no '=' or
        /// one starting with '=' is skipped. A repeated key keeps its last value. A missing file
        /// gives an empty dictionary.
        /// </summary>
        private static Dictionary<string, string> Read()
        {
            Dictionary<string, string> values = new Dictionary<string, string>();
            if (System.IO.File.Exists(AttributesFile))
            {
                foreach (string line in System.IO.File.ReadAllLines(AttributesFile))
                {
                    int split = line.IndexOf('=');
                    if (split > 0)
                        values[line.Substring(0, split)] = line.Substring(split + 1);
                }
            }
            return values;
        }

        private static void Write(Dictionary<string, string> values)
        {
            // Creates the folder when it does not exist yet; otherwise WriteAllLines would throw.
            Directory.CreateDirectory(Path.GetDirectoryName(AttributesFile));
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, string> value in values)
                lines.Add(value.Key + "=" + value.Value);
            // Rewrites the whole file, writing keys in dictionary enumeration order.
            System.IO.File.WriteAllLines(AttributesFile, lines.ToArray());
        }

        /// <summary>
        /// Reads the stored attributes and applies them to the chart window.
        /// </summary>
        public void LoadData()
        {
            // Every key is optional, and a missing key leaves the current value. A malformed value
            // makes bool.Parse or int.Parse throw, and nothing here catches it, so the keys after
            // it are not applied.
            Dictionary<string, string> values = Read();
            string value;
            if (values.TryGetValue("TitleBar", out value))
                TitleBar = bool.Parse(value);
            if (values.TryGetValue("ToolBar", out value))
                ToolBar = bool.Parse(value);
            if (values.TryGetValue("TileForms", out value))
                IsTileForms = bool.Parse(value);
            if (values.TryGetValue("LastSavedLayout", out value))
                IsLastSavedLytTitle = bool.Parse(value);
            // Colours are stored as signed ARGB integers from ToArgb, so opaque colours are
            // negative; opaque white is -1.
            if (values.TryGetValue("BackColor", out value))
                _stockChartControl.ChartBackColor = Color.FromArgb(int.Parse(value, CultureInfo.InvariantCulture));
            if (values.TryGetValue("ForeColor", out value))
                _stockChartControl.ChartForeColor = Color.FromArgb(int.Parse(value, CultureInfo.InvariantCulture));
            // Size needs both Width and Height, and position needs both Top and Left. A pair with
            // only one stored half is ignored.
            if (values.TryGetValue("Width", out value) && values.ContainsKey("Height"))
                _stockChartXForm.Size = new Size(int.Parse(value, CultureInfo.InvariantCulture), int.Parse(values["Height"], CultureInfo.InvariantCulture));
            if (values.TryGetValue("Top", out value) && values.ContainsKey("Left"))
                _stockChartXForm.Location = new Point(int.Parse(values["Left"], CultureInfo.InvariantCulture), int.Parse(value, CultureInfo.InvariantCulture));
            Apply();
        }

        /// <summary>
        /// Stores the chart window's size and position for the next chart opened.
        /// </summary>
        public void updateAtributeData(Size size, int top, int left)
        {
            // Only the four geometry keys change, and every other key is written back unchanged.
            Dictionary<string, string> values = Read();
            values["Width"] = size.Width.ToString(CultureInfo.InvariantCulture);
            values["Height"] = size.Height.ToString(CultureInfo.InvariantCulture);
            values["Top"] = top.ToString(CultureInfo.InvariantCulture);
            values["Left"] = left.ToString(CultureInfo.InvariantCulture);
            Write(values);
        }

        private void Apply()
        {
            // Without a title bar the window also loses its resizable border.
            _stockChartXForm.FormBorderStyle = TitleBar ? FormBorderStyle.Sizable : FormBorderStyle.None;
            // One flag hides or shows both the toolstrip panel and the footer panel.
            _stockChartXForm.pnlToolStrip.Visible = ToolBar;
            _stockChartXForm.pnlFooter.Visible = ToolBar;
        }

        /// <summary>
        /// Cancel closes the dialog through its DialogResult without reaching this handler, so
        /// nothing is applied or saved.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            TitleBar = chkTitleBar.Checked;
            ToolBar = chkToolBar.Checked;
            IsTileForms = chkTileForms.Checked;
            IsLastSavedLytTitle = chkLastSavedLayout.Checked;
            _stockChartControl.ChartBackColor = clrbuttonBackColor.Color;
            _stockChartControl.ChartForeColor = clrButtonForeColor.Color;
            // Keeps the chart window's own colour buttons in step with the colours just chosen.
            _stockChartXForm.clrBtnBack.Color = clrbuttonBackColor.Color;
            _stockChartXForm.clrBtnFore.Color = clrButtonForeColor.Color;
            Apply();
            Dictionary<string, string> values = Read();
            // bool.ToString writes "True" or "False", which bool.Parse in LoadData reads back.
            values["TitleBar"] = TitleBar.ToString();
            values["ToolBar"] = ToolBar.ToString();
            values["TileForms"] = IsTileForms.ToString();
            values["LastSavedLayout"] = IsLastSavedLytTitle.ToString();
            values["BackColor"] = clrbuttonBackColor.Color.ToArgb().ToString(CultureInfo.InvariantCulture);
            values["ForeColor"] = clrButtonForeColor.Color.ToArgb().ToString(CultureInfo.InvariantCulture);
            Write(values);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Enter triggers OK through AcceptButton, and Escape closes with a Cancel result through
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.chkTitleBar = new System.Windows.Forms.CheckBox();
            this.chkToolBar = new System.Windows.Forms.CheckBox();
            this.chkTileForms = new System.Windows.Forms.CheckBox();
            this.chkLastSavedLayout = new System.Windows.Forms.CheckBox();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.lblForeColor = new System.Windows.Forms.Label();
            this.clrbuttonBackColor = new EltaDor.CustomControls.ColorButton();
            this.clrButtonForeColor = new EltaDor.CustomControls.ColorButton();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // chkTitleBar
            // 
            this.chkTitleBar.AutoSize = true;
            this.chkTitleBar.Location = new System.Drawing.Point(15, 12);
            this.chkTitleBar.Name = "chkTitleBar";
            this.chkTitleBar.TabIndex = 0;
            this.chkTitleBar.Text = "Title Bar";
            // 
            // chkToolBar
            // 
            this.chkToolBar.AutoSize = true;
            this.chkToolBar.Location = new System.Drawing.Point(15, 35);
            this.chkToolBar.Name = "chkToolBar";
            this.chkToolBar.TabIndex = 1;
            this.chkToolBar.Text = "ToolBars";
            // 
            // chkTileForms
            // 
            this.chkTileForms.AutoSize = true;
            this.chkTileForms.Location = new System.Drawing.Point(15, 58);
            this.chkTileForms.Name = "chkTileForms";
            this.chkTileForms.TabIndex = 2;
            this.chkTileForms.Text = "Tile windows on double click";
            // 
            // chkLastSavedLayout
            // 
            this.chkLastSavedLayout.AutoSize = true;
            this.chkLastSavedLayout.Location = new System.Drawing.Point(15, 81);
            this.chkLastSavedLayout.Name = "chkLastSavedLayout";
            this.chkLastSavedLayout.TabIndex = 3;
            this.chkLastSavedLayout.Text = "Keep the last saved layout";
            // 
            // lblBackColor
            // 
            this.lblBackColor.AutoSize = true;
            this.lblBackColor.Location = new System.Drawing.Point(12, 111);
            this.lblBackColor.Name = "lblBackColor";
            this.lblBackColor.Text = "Background";
            // 
            // clrbuttonBackColor
            // 
            this.clrbuttonBackColor.Location = new System.Drawing.Point(100, 106);
            this.clrbuttonBackColor.Name = "clrbuttonBackColor";
            this.clrbuttonBackColor.Size = new System.Drawing.Size(44, 21);
            this.clrbuttonBackColor.TabIndex = 4;
            // 
            // lblForeColor
            // 
            this.lblForeColor.AutoSize = true;
            this.lblForeColor.Location = new System.Drawing.Point(12, 138);
            this.lblForeColor.Name = "lblForeColor";
            this.lblForeColor.Text = "Foreground";
            // 
            // clrButtonForeColor
            // 
            this.clrButtonForeColor.Location = new System.Drawing.Point(100, 133);
            this.clrButtonForeColor.Name = "clrButtonForeColor";
            this.clrButtonForeColor.Size = new System.Drawing.Size(44, 21);
            this.clrButtonForeColor.TabIndex = 5;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(54, 168);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(135, 168);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "Cancel";
            // 
            // ChartAttributes
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(224, 202);
            this.Controls.Add(this.chkTitleBar);
            this.Controls.Add(this.chkToolBar);
            this.Controls.Add(this.chkTileForms);
            this.Controls.Add(this.chkLastSavedLayout);
            this.Controls.Add(this.lblBackColor);
            this.Controls.Add(this.clrbuttonBackColor);
            this.Controls.Add(this.lblForeColor);
            this.Controls.Add(this.clrButtonForeColor);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChartAttributes";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Chart Attributes";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
