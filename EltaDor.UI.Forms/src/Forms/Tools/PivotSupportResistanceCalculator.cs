/*
 * Computes a pivot point with four resistance levels, four support levels and the eight midpoints
 * between them, and shows them in a 17-row grid. The inputs are the previous session's open, high,
 * low and close, and the level formulas follow the Classic, Woodie, Camarilla or Fibonacci choice.
 * On Load the form fills the four boxes from the selected quote, sets Classic and Default, fills
 * the formula list and calculates once. After that, the Calculate button recalculates. The radio
 * buttons refill the formula combo through FillCombo, and CalculatePP matches the combo text
 * exactly against those strings to pick the pivot formula. All intermediate values live in private
 * double fields that each calculation overwrites.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.DataFeed;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using System.Data;

namespace EltaDor.UI.Forms.Tools
{
  /// <summary>
  ///     Implementaion of PivotSupportResistanceCalculator.
  /// </summary>
  public class PivotSupportResistanceCalculator : BaseForm
  {
    #region designer membervariable
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.GroupBox grpOHLC;
    private System.Windows.Forms.GroupBox groupBox2;
    private System.Windows.Forms.GroupBox groupBox3;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TextBox txtClose;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.TextBox txtLow;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.TextBox txtHigh;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.TextBox txtOpen;
    private System.Windows.Forms.ComboBox cboPivotpoint;
    private System.Windows.Forms.RadioButton rdbCustomPP;
    private System.Windows.Forms.RadioButton rdbDefaultPP;
    private System.Windows.Forms.RadioButton rdbFibonacci;
    private System.Windows.Forms.RadioButton rdbcamarilla;
    private System.Windows.Forms.RadioButton rdbWoodie;
    private System.Windows.Forms.RadioButton rdbClassic;
    private System.Windows.Forms.Button btncalculate;
    private System.Windows.Forms.DataGridView dgvPivotPoint;
    private System.Windows.Forms.GroupBox groupBox1;
    private System.Windows.Forms.GroupBox groupBox4;
    #endregion

    #region private membervariable
    /// <summary>
    /// Pivot for the latest calculation. CalculatePP sets it to 0 before choosing a formula, and
    /// the Classic, Woodie and Fibonacci levels are all derived from it.
    /// </summary>
    private double PP;
    /// <summary>
    /// Parsed previous open, high, low and close. An empty box gives 0.
    /// </summary>
    private double O;
    private double H;
    private double L;
    private double C;
    /// <summary>
    /// High minus low. It scales every level except Classic R1 and S1 and Woodie R1, S1, R3 and S3.
    /// </summary>
    private double Range;
    /// <summary>
    /// Each style branch in CalculatePP assigns all eight levels and all eight midpoints, so a run
    /// under any checked style replaces every value from the run before.
    /// </summary>
    private double R1;
    private double R2;
    private double R3;
    private double R4;
    private double S1;
    private double S2;
    private double S3;
    private double S4;
    /// <summary>
    /// Each midpoint is the mean of two adjacent levels and fills one even-numbered grid row.
    /// </summary>
    private double MidpointR4R3;
    private double MidpointR3R2;
    private double MidpointR2R1;
    private double MidpointR1PP;
    private double MidpointPPS1;
    private double MidpointS1S2;
    private double MidpointS2S3;
    private double MidpointS3S4;
    #endregion

    #region Windows Form Designer generated code
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// The combo items added here are cleared by FillCombo, which Load calls. The strings
    /// CalculatePP compares against are therefore the ones FillCombo adds, not this list.
    /// </summary>
    private void InitializeComponent()
    {
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      this.grpOHLC = new System.Windows.Forms.GroupBox();
      this.label4 = new System.Windows.Forms.Label();
      this.txtClose = new System.Windows.Forms.TextBox();
      this.label3 = new System.Windows.Forms.Label();
      this.txtLow = new System.Windows.Forms.TextBox();
      this.label2 = new System.Windows.Forms.Label();
      this.txtHigh = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.txtOpen = new System.Windows.Forms.TextBox();
      this.groupBox2 = new System.Windows.Forms.GroupBox();
      this.cboPivotpoint = new System.Windows.Forms.ComboBox();
      this.rdbCustomPP = new System.Windows.Forms.RadioButton();
      this.rdbDefaultPP = new System.Windows.Forms.RadioButton();
      this.groupBox3 = new System.Windows.Forms.GroupBox();
      this.rdbFibonacci = new System.Windows.Forms.RadioButton();
      this.rdbcamarilla = new System.Windows.Forms.RadioButton();
      this.rdbWoodie = new System.Windows.Forms.RadioButton();
      this.rdbClassic = new System.Windows.Forms.RadioButton();
      this.btncalculate = new System.Windows.Forms.Button();
      this.dgvPivotPoint = new System.Windows.Forms.DataGridView();
      this.groupBox1 = new System.Windows.Forms.GroupBox();
      this.groupBox4 = new System.Windows.Forms.GroupBox();
      this.grpOHLC.SuspendLayout();
      this.groupBox2.SuspendLayout();
      this.groupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvPivotPoint)).BeginInit();
      this.groupBox1.SuspendLayout();
      this.groupBox4.SuspendLayout();
      this.SuspendLayout();
      // 
      // grpOHLC
      // 
      this.grpOHLC.Controls.Add(this.label4);
      this.grpOHLC.Controls.Add(this.txtClose);
      this.grpOHLC.Controls.Add(this.label3);
      this.grpOHLC.Controls.Add(this.txtLow);
      this.grpOHLC.Controls.Add(this.label2);
      this.grpOHLC.Controls.Add(this.txtHigh);
      this.grpOHLC.Controls.Add(this.label1);
      this.grpOHLC.Controls.Add(this.txtOpen);
      this.grpOHLC.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.grpOHLC.Location = new System.Drawing.Point(6, 13);
      this.grpOHLC.Name = "grpOHLC";
      this.grpOHLC.Size = new System.Drawing.Size(387, 68);
      this.grpOHLC.TabIndex = 0;
      this.grpOHLC.TabStop = false;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label4.Location = new System.Drawing.Point(295, 16);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(90, 16);
      this.label4.TabIndex = 7;
      this.label4.Text = "Prev. Close(C)";
      // 
      // txtClose
      // 
      this.txtClose.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtClose.Location = new System.Drawing.Point(291, 36);
      this.txtClose.Name = "txtClose";
      this.txtClose.Size = new System.Drawing.Size(89, 23);
      this.txtClose.TabIndex = 3;
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label3.Location = new System.Drawing.Point(202, 16);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(80, 16);
      this.label3.TabIndex = 5;
      this.label3.Text = "Prev. Low(L)";
      // 
      // txtLow
      // 
      this.txtLow.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtLow.Location = new System.Drawing.Point(196, 36);
      this.txtLow.Name = "txtLow";
      this.txtLow.Size = new System.Drawing.Size(89, 23);
      this.txtLow.TabIndex = 2;
      // 
      // label2
      // 
      this.label2.AutoSize = true;
      this.label2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label2.Location = new System.Drawing.Point(106, 16);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(84, 16);
      this.label2.TabIndex = 3;
      this.label2.Text = "Prev. High(H)";
      // 
      // txtHigh
      // 
      this.txtHigh.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtHigh.Location = new System.Drawing.Point(101, 36);
      this.txtHigh.Name = "txtHigh";
      this.txtHigh.Size = new System.Drawing.Size(89, 23);
      this.txtHigh.TabIndex = 1;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label1.Location = new System.Drawing.Point(7, 16);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(90, 16);
      this.label1.TabIndex = 1;
      this.label1.Text = "Prev. Open(O)";
      // 
      // txtOpen
      // 
      this.txtOpen.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.txtOpen.Location = new System.Drawing.Point(6, 36);
      this.txtOpen.Name = "txtOpen";
      this.txtOpen.Size = new System.Drawing.Size(89, 23);
      this.txtOpen.TabIndex = 0;
      // 
      // groupBox2
      // 
      this.groupBox2.Controls.Add(this.cboPivotpoint);
      this.groupBox2.Controls.Add(this.rdbCustomPP);
      this.groupBox2.Controls.Add(this.rdbDefaultPP);
      this.groupBox2.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBox2.Location = new System.Drawing.Point(6, 160);
      this.groupBox2.Name = "groupBox2";
      this.groupBox2.Size = new System.Drawing.Size(387, 62);
      this.groupBox2.TabIndex = 1;
      this.groupBox2.TabStop = false;
      this.groupBox2.Text = "Pivot Point Formula";
      // 
      // cboPivotpoint
      // 
      this.cboPivotpoint.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.cboPivotpoint.FormattingEnabled = true;
      this.cboPivotpoint.Items.AddRange(new object[] {
            "(H+L+C)/3",
            "(H+L+O)/3",
            "(H+L+C+O)/4",
            "(H+L+C+C)/4",
            "(H+L+O+O)/4",
            "(H+L)/2",
            "(H+C)/2",
            "(L+C)/2",
            "(H + L + 2 * O) / 4"});
      this.cboPivotpoint.Location = new System.Drawing.Point(200, 28);
      this.cboPivotpoint.Name = "cboPivotpoint";
      this.cboPivotpoint.Size = new System.Drawing.Size(180, 24);
      this.cboPivotpoint.TabIndex = 2;
      // 
      // rdbCustomPP
      // 
      this.rdbCustomPP.AutoSize = true;
      this.rdbCustomPP.Location = new System.Drawing.Point(98, 29);
      this.rdbCustomPP.Name = "rdbCustomPP";
      this.rdbCustomPP.Size = new System.Drawing.Size(94, 20);
      this.rdbCustomPP.TabIndex = 1;
      this.rdbCustomPP.TabStop = true;
      this.rdbCustomPP.Text = "Custome PP";
      this.rdbCustomPP.UseVisualStyleBackColor = true;
      // 
      // rdbDefaultPP
      // 
      this.rdbDefaultPP.AutoSize = true;
      this.rdbDefaultPP.Location = new System.Drawing.Point(9, 29);
      this.rdbDefaultPP.Name = "rdbDefaultPP";
      this.rdbDefaultPP.Size = new System.Drawing.Size(84, 20);
      this.rdbDefaultPP.TabIndex = 0;
      this.rdbDefaultPP.TabStop = true;
      this.rdbDefaultPP.Text = "Default PP";
      this.rdbDefaultPP.UseVisualStyleBackColor = true;
      this.rdbDefaultPP.CheckedChanged += new System.EventHandler(this.rdbDefaultPP_CheckedChanged);
      // 
      // groupBox3
      // 
      this.groupBox3.Controls.Add(this.rdbFibonacci);
      this.groupBox3.Controls.Add(this.rdbcamarilla);
      this.groupBox3.Controls.Add(this.rdbWoodie);
      this.groupBox3.Controls.Add(this.rdbClassic);
      this.groupBox3.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.groupBox3.Location = new System.Drawing.Point(6, 93);
      this.groupBox3.Name = "groupBox3";
      this.groupBox3.Size = new System.Drawing.Size(387, 57);
      this.groupBox3.TabIndex = 0;
      this.groupBox3.TabStop = false;
      this.groupBox3.Text = "Support/Resistance/Pivot Point Calculator";
      // 
      // rdbFibonacci
      // 
      this.rdbFibonacci.AutoSize = true;
      this.rdbFibonacci.Location = new System.Drawing.Point(289, 27);
      this.rdbFibonacci.Name = "rdbFibonacci";
      this.rdbFibonacci.Size = new System.Drawing.Size(79, 20);
      this.rdbFibonacci.TabIndex = 3;
      this.rdbFibonacci.TabStop = true;
      this.rdbFibonacci.Text = "Fibonacci";
      this.rdbFibonacci.UseVisualStyleBackColor = true;
      // 
      // rdbcamarilla
      // 
      this.rdbcamarilla.AutoSize = true;
      this.rdbcamarilla.Location = new System.Drawing.Point(190, 27);
      this.rdbcamarilla.Name = "rdbcamarilla";
      this.rdbcamarilla.Size = new System.Drawing.Size(80, 20);
      this.rdbcamarilla.TabIndex = 2;
      this.rdbcamarilla.TabStop = true;
      this.rdbcamarilla.Text = "Camarilla";
      this.rdbcamarilla.UseVisualStyleBackColor = true;
      // 
      // rdbWoodie
      // 
      this.rdbWoodie.AutoSize = true;
      this.rdbWoodie.Location = new System.Drawing.Point(102, 27);
      this.rdbWoodie.Name = "rdbWoodie";
      this.rdbWoodie.Size = new System.Drawing.Size(69, 20);
      this.rdbWoodie.TabIndex = 1;
      this.rdbWoodie.TabStop = true;
      this.rdbWoodie.Text = "Woodie";
      this.rdbWoodie.UseVisualStyleBackColor = true;
      this.rdbWoodie.CheckedChanged += new System.EventHandler(this.rdbWoodie_CheckedChanged);
      // 
      // rdbClassic
      // 
      this.rdbClassic.AutoSize = true;
      this.rdbClassic.Location = new System.Drawing.Point(18, 27);
      this.rdbClassic.Name = "rdbClassic";
      this.rdbClassic.Size = new System.Drawing.Size(65, 20);
      this.rdbClassic.TabIndex = 0;
      this.rdbClassic.TabStop = true;
      this.rdbClassic.Text = "Classic";
      this.rdbClassic.UseVisualStyleBackColor = true;
      // 
      // btncalculate
      // 
      this.btncalculate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.btncalculate.Location = new System.Drawing.Point(10, 19);
      this.btncalculate.Name = "btncalculate";
      this.btncalculate.Size = new System.Drawing.Size(75, 28);
      this.btncalculate.TabIndex = 0;
      this.btncalculate.Text = "&Calculate";
      this.btncalculate.UseVisualStyleBackColor = true;
      this.btncalculate.Click += new System.EventHandler(this.btncalculate_Click);
      // 
      // dgvPivotPoint
      // 
      this.dgvPivotPoint.AllowUserToAddRows = false;
      this.dgvPivotPoint.AllowUserToDeleteRows = false;
      this.dgvPivotPoint.AllowUserToResizeColumns = false;
      this.dgvPivotPoint.AllowUserToResizeRows = false;
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
      dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
      dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
      dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.Transparent;
      dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
      this.dgvPivotPoint.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
      this.dgvPivotPoint.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvPivotPoint.Location = new System.Drawing.Point(399, 7);
      this.dgvPivotPoint.MultiSelect = false;
      this.dgvPivotPoint.Name = "dgvPivotPoint";
      this.dgvPivotPoint.RowHeadersVisible = false;
      dataGridViewCellStyle2.Font = new System.Drawing.Font("Nina", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.dgvPivotPoint.RowsDefaultCellStyle = dataGridViewCellStyle2;
      this.dgvPivotPoint.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
      this.dgvPivotPoint.Size = new System.Drawing.Size(321, 316);
      this.dgvPivotPoint.TabIndex = 0;
      this.dgvPivotPoint.TabStop = false;
      // 
      // groupBox1
      // 
      this.groupBox1.Controls.Add(this.groupBox4);
      this.groupBox1.Controls.Add(this.dgvPivotPoint);
      this.groupBox1.Controls.Add(this.grpOHLC);
      this.groupBox1.Controls.Add(this.groupBox2);
      this.groupBox1.Controls.Add(this.groupBox3);
      this.groupBox1.Location = new System.Drawing.Point(0, -6);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(723, 324);
      this.groupBox1.TabIndex = 4;
      this.groupBox1.TabStop = false;
      // 
      // groupBox4
      // 
      this.groupBox4.Controls.Add(this.btncalculate);
      this.groupBox4.Location = new System.Drawing.Point(6, 234);
      this.groupBox4.Name = "groupBox4";
      this.groupBox4.Size = new System.Drawing.Size(387, 58);
      this.groupBox4.TabIndex = 2;
      this.groupBox4.TabStop = false;
      // 
      // PivotSupportResistanceCalculator
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(719, 317);
      this.Controls.Add(this.groupBox1);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "PivotSupportResistanceCalculator";
      this.Text = "Pivot Point/Support/Resistance Calculator";
      this.Load += new System.EventHandler(this.PivotSupportResistanceCalculator_Load);
      this.grpOHLC.ResumeLayout(false);
      this.grpOHLC.PerformLayout();
      this.groupBox2.ResumeLayout(false);
      this.groupBox2.PerformLayout();
      this.groupBox3.ResumeLayout(false);
      this.groupBox3.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dgvPivotPoint)).EndInit();
      this.groupBox1.ResumeLayout(false);
      this.groupBox4.ResumeLayout(false);
      this.ResumeLayout(false);
    }
    #endregion

    #region Constructor
    public PivotSupportResistanceCalculator()
    {
      InitializeComponent();
    }
    #endregion 

    /// <summary>
    /// Runs once when the form opens: it attaches the key filter, prefills from the selected quote,
    /// sets the default radio choices and fills the formula list, then calculates if a quote is
    /// selected.
    /// </summary>
    private void PivotSupportResistanceCalculator_Load(object sender, EventArgs e)
    {
      // Any exception here is swallowed without logging, so the form still shows, possibly with
      // empty boxes and grid.
      try
      {
        RegisteredTextBoxKeyPress();
        // The packet is cast with "as", so a packet that is not a QuotePacket arrives as null.
        // setDefaultValue then fails on its first field read and logs the error.
        IPacket packet = null;
        if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket != null)
        {
          packet = EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket;
          setDefaultValue(packet as QuotePacket);
        }

        // Setting these radio buttons fires their CheckedChanged handlers, which refill the combo.
        // FillCombo runs again after them so the list matches the final Classic plus Default
        // choice.
        rdbClassic.Checked = true;
        rdbDefaultPP.Checked = true;
        FillCombo();

        // The automatic calculation runs only when a quote is selected. Otherwise the boxes stay
        // empty until Calculate is pressed.
        if (EltaDor.Framework.EltaDorApplication.ApplicationController.SelectedPacket != null)
        {
          // CalculatePP reads the boxes, not the packet, so it uses the quote's values or the "0"
          // placeholders written by setDefaultValue.
          CalculatePP();
        }
      }
      catch
      {
      }
    }

    /// <summary>
    /// Fills the four OHLC boxes from the quote's previous-session fields. A missing or empty field
    /// shows as "0". Errors are logged and not rethrown, so the form still opens.
    /// </summary>
    private void setDefaultValue(QuotePacket qp)
    {
      try
      {
        // Each field is read once for the test and again for the assignment. Both a null and an
        // empty result fall back to "0".
        if (string.IsNullOrEmpty(qp.getFieldValue("PreviousOpen")))
        {
          this.txtOpen.Text = "0";
        }
        else
        {
          this.txtOpen.Text = qp.getFieldValue("PreviousOpen");
        }

        if (string.IsNullOrEmpty(qp.getFieldValue("PreviousHigh")))
        {
          this.txtHigh.Text = "0";
        }
        else
        {
          this.txtHigh.Text = qp.getFieldValue("PreviousHigh");
        }

        if (string.IsNullOrEmpty(qp.getFieldValue("PreviousLow")))
        {
          this.txtLow.Text = "0";
        }
        else
        {
          this.txtLow.Text = qp.getFieldValue("PreviousLow");
        }

        if (string.IsNullOrEmpty(qp.getFieldValue("PreviousClose")))
        {
          this.txtClose.Text = "0";
        }
        else
        {
          this.txtClose.Text = qp.getFieldValue("PreviousClose");
        }

        // The window title names the instrument by its TRADINGSCRIPCODE field.
        this.Text = "Support/Resistance/Pivot Point Calculator [" + qp.LookUpObject.GetFieldValue("TRADINGSCRIPCODE") + "]";
      }
      catch (Exception ex)
      {
        // The title is set last, so a failure part way leaves the designer title and only the
        // boxes filled before the failing read.
        EltaDor.Utility.Logging.ErrorLogger.Errorlog("setDefaultValue" + ex.Message);
      }
    }

    /// <summary>
    /// All four boxes share one KeyPress filter from CommonUtility. It must be attached only once
    /// per form, because Load calls this method a single time.
    /// </summary>
    private void RegisteredTextBoxKeyPress()
    {
      // Handlers are added with +=, so each extra call to this method would attach the filter
      // again to every box.
      txtOpen.KeyPress += EltaDor.UI.Utility.CommonUtility.PivotPointTextBox_KeyPress;
      txtHigh.KeyPress += EltaDor.UI.Utility.CommonUtility.PivotPointTextBox_KeyPress;
      txtLow.KeyPress += EltaDor.UI.Utility.CommonUtility.PivotPointTextBox_KeyPress;
      txtClose.KeyPress += EltaDor.UI.Utility.CommonUtility.PivotPointTextBox_KeyPress;
    }

    private void btncalculate_Click(object sender, EventArgs e)
    {
      // Recalculates from whatever is in the boxes and the radio and combo state at click time.
      CalculatePP();
    }

    /// <summary>
    /// Parses the four boxes, picks PP from the Default or Custom mode and the combo text, derives
    /// the levels for the checked style, and binds a fresh 17-row DataTable to the grid with the
    /// Pivot Point row selected.
    /// </summary>
    private void CalculatePP()
    {
      try
      {
        if (string.IsNullOrEmpty(txtOpen.Text))
        {
          O = 0;
        }
        else
        {
        O =  Convert.ToDouble(this.txtOpen.Text);
        }
        if (string.IsNullOrEmpty(txtHigh.Text))
        {
          H = 0;
        }
        else
        {
          H = Convert.ToDouble(this.txtHigh.Text);
        }
        if (string.IsNullOrEmpty(txtLow.Text))
        {
          L = 0 ;
        }
        else
        {
          L =Convert.ToDouble(this.txtLow.Text);
        }
        if (string.IsNullOrEmpty(txtClose.Text))
        {
          C = 0;
        }
        else
        {
          C = Convert.ToDouble(this.txtClose.Text);
        }

        // The grid is unbound before a new table is built, so the column setup below runs against
        // an unbound grid.
        if (this.dgvPivotPoint.Rows.Count > 0)
        {
          this.dgvPivotPoint.DataSource = null;
        }
        this.PP = 0;

        // Range is the previous session's high minus low. If L is greater than H, Range is
        // negative and the resistance and support levels swap sides.
        Range = H - L;

        // Value and MidPoint are typed double, so the cells a row leaves unset stay DBNull and
        // show blank.
        DataTable dt = new DataTable();
        dt.Columns.Add("Id", typeof(string));
        dt.Columns.Add("Value", typeof(double));
        dt.Columns.Add("MidPoint", typeof(double));

        // PP is reset to 0 first, so a combo text that matches no branch below leaves the pivot at
        // 0 and every PP-based level follows from 0.
        if (rdbDefaultPP.Checked == true)
        {
          if (rdbClassic.Checked == true)
          {
            // With H=110, L=90 and C=100 this gives PP = 300 / 3 = 100.
            PP = (H + L + C) / 3;
          }
          else if (rdbWoodie.Checked == true)
          {
            // These checks compare the combo text exactly, character for character, so the strings
            // here must stay identical to those that FillCombo adds.
            if (cboPivotpoint.Text.Equals("(H+L+C+O)/4"))
            {
              // With O=95, H=110, L=90 and C=100 this gives 395 / 4 = 98.75. The (H+L+2*O)/4
              // choice below gives 390 / 4 = 97.5.
              PP = (H + L + C + O) / 4;
            }
            else if (cboPivotpoint.Text.Equals("(H+L+2*O)/4"))
            {
              PP = (H + L + (2 * O)) / 4;
            }
            else
            {
              // Reached when the combo text matches neither Woodie string, for example when it is
              // empty.
              PP =  (H + L + C + O) / 4;
            }
          }
          else if (rdbcamarilla.Checked == true)
          {
            PP = (H + L + C) / 3;
          }
          else if (rdbFibonacci.Checked == true)
          {
            PP = (H + L + C) / 3;
          }
        }
        else //Custom PP
        {
          // In Custom mode several separate if chains test the same text. Only one string can
          // match, so at most one assignment to PP takes effect.
          if (cboPivotpoint.Text.Equals("(H+L+C)/3"))
          {
            // Custom PP feeds whichever style is checked, so the chosen formula moves every
            // PP-based level of that style.
            PP = (H + L + C) / 3;
          }
          else if (cboPivotpoint.Text.Equals("(H+L+O)/3"))
          {
            PP =(H + L + O) / 3;
          }

          if (cboPivotpoint.Text.Equals("(H+L+C+O)/4"))
          {
            PP = (H + L + C + O) / 4;
          }
          else if (cboPivotpoint.Text.Equals("(H+L+C+C)/4"))
          {
             PP =(H + L + C + C) / 4;
          }
          else if (cboPivotpoint.Text.Equals("(H+L+O+O)/4"))
          {
            PP =(H + L + O + O) / 4;
          }

          if (cboPivotpoint.Text.Equals("(H+L)/2"))
          {
            PP = (H + L) / 2;
          }
          else if (cboPivotpoint.Text.Equals("(H+C)/2"))
          {
            PP =(H + C) / 2;
          }

          if (cboPivotpoint.Text.Equals("(L+C)/2"))
          {
            PP = (L + C) / 2;
          }
          else if (cboPivotpoint.Text.Equals("(H+L+2*O)/4"))
          {
            PP = (H + L + (2 * O)) / 4;
          }
        }
        // Style selection runs after PP is fixed and is independent of Default or Custom mode.
        if (rdbClassic.Checked == true)
        {
          // In Classic, R1 and S1 mirror L and H around PP, while the other levels step by whole
          // ranges. With H=110, L=90 and C=100, PP is 100 and Range is 20. That gives R1=110,
          // R2=120, R3=140 and R4=160, and S1=90, S2=80, S3=60 and S4=40.
          R4 = PP + (Range * 3);
          R3 = PP + (Range * 2);
          MidpointR4R3 = (R4 + R3) / 2;

          R2 = PP + Range;
          MidpointR3R2 = (R3 + R2) / 2;

          R1 = (2 * PP) - L;
          MidpointR2R1 = (R2 + R1) / 2;
          MidpointR1PP = (R1 + PP) / 2;
          
          S1 = (2 * PP) - H;
          MidpointPPS1 = (PP + S1) / 2;
          
          S2 = PP - Range;
          MidpointS1S2 = (S1 + S2) / 2;

          S3 = PP - (Range * 2);
          MidpointS2S3 = (S2 + S3) / 2;
          
          S4 = PP - (Range * 3);
          MidpointS3S4 = (S3 + S4) / 2;
        }
        else if (rdbWoodie.Checked == true)
        {
          // All three Woodie branches compute the same levels, so the combo text changes only PP
          // here, not the level formulas.
          if (cboPivotpoint.Text.Equals("(H+L+C+O)/4"))
          {
            R4 = PP + (Range * 3);
            // Woodie R3 and S3 come from H and L plus or minus twice the distance to PP; the other
            // levels match Classic. With H=110, L=90 and PP=100, R3 is 130 and S3 is 70.
            R3 = (H + (2 * (PP - L)));
            MidpointR4R3 = (R4 + R3) / 2;

            R2 = PP + Range;
            MidpointR3R2 = (R3 + R2) / 2;

            R1 = (2 * PP) - L;
            MidpointR2R1 = (R2 + R1) / 2;
            MidpointR1PP = (R1 + PP) / 2;

            S1 = (2 * PP) - H;
            MidpointPPS1 = (PP + S1) / 2;

            S2 = PP - Range;
            MidpointS1S2 = (S1 + S2) / 2;

            S3 = (L - (2 * (H - PP)));
            MidpointS2S3 = (S2 + S3) / 2;

            S4 = PP - (Range * 3);
            MidpointS3S4 = (S3 + S4) / 2;
          }

          else if (cboPivotpoint.Text.Equals("(H+L+2*O)/4"))
          {
            R4 = PP + (Range * 3);
            R3 = (H + (2 * (PP - L)));
            MidpointR4R3 = (R4 + R3) / 2;

            R2 = PP + Range;
            MidpointR3R2 = (R3 + R2) / 2;

            R1 = (2 * PP) - L;
            MidpointR2R1 = (R2 + R1) / 2;
            MidpointR1PP = (R1 + PP) / 2;

            S1 = (2 * PP) - H;
            MidpointPPS1 = (PP + S1) / 2;

            S2 = PP - Range;
            MidpointS1S2 = (S1 + S2) / 2;

            S3 = (L - (2 * (H - PP)));
            MidpointS2S3 = (S2 + S3) / 2;

            S4 = PP - (Range * 3);
            MidpointS3S4 = (S3 + S4) / 2;
          }
          else
          {
            R4 = PP + (Range * 3);
            R3 = (H + (2 * (PP - L)));
            MidpointR4R3 = (R4 + R3) / 2;

            R2 = PP + Range;
            MidpointR3R2 = (R3 + R2) / 2;

            R1 = (2 * PP) - L;
            MidpointR2R1 = (R2 + R1) / 2;
            MidpointR1PP = (R1 + PP) / 2;

            S1 = (2 * PP) - H;
            MidpointPPS1 = (PP + S1) / 2;

            S2 = PP - Range;
            MidpointS1S2 = (S1 + S2) / 2;

            S3 = (L - (2 * (H - PP)));
            MidpointS2S3 = (S2 + S3) / 2;

            S4 = PP - (Range * 3);
            MidpointS3S4 = (S3 + S4) / 2;
          }
        }
        else if (rdbcamarilla.Checked == true)
        {
          // Camarilla levels are centred on the close C, not on PP, so only MidpointR1PP and
          // MidpointPPS1 use PP. With H=110, L=90 and C=100, Range is 20, R4 is 100 + 20*1.1/2 =
          // 111, R3 is 105.5, R2 is about 103.6667 and R1 is about 101.8333.
          R4 = C + Range * 1.1 / 2;
          R3 = C + Range * 1.1 / 4;
          MidpointR4R3 = (R4 + R3) / 2;
          
          R2 = C + Range * 1.1 / 6;
          MidpointR3R2 = (R3 + R2) / 2;
          
          // Continuing the example, S1 is about 98.1667, S2 about 96.3333, S3 is 94.5 and S4 is
          // 89.
          R1 = C + Range * 1.1 / 12;
          MidpointR2R1 = (R2 + R1) / 2;
          // With PP=100 and R1 about 101.8333, this midpoint is about 100.9167.
          MidpointR1PP = (R1 + PP) / 2;
          
          S1 = C - Range * 1.1 / 12;
          MidpointPPS1 = (PP + S1) / 2;
          
          S2 = C - Range * 1.1 / 6;
          MidpointS1S2 = (S1 + S2) / 2;
          
          S3 = C - Range * 1.1 / 4;
          MidpointS2S3 = (S2 + S3) / 2;
          
          S4 = C - Range * 1.1 / 2;
          MidpointS3S4 = (S3 + S4) / 2;
        }
        else if (rdbFibonacci.Checked == true)
        {
          // Fibonacci levels step off PP by fractions of the range. With PP=100 and Range=20, R1
          // is 107.64, R2 is 110, R3 is 112.36 and R4 is 120. The supports mirror these below PP.
          R4 = PP + (Range * 100.00 / 100);
          R3 = PP + (Range * 61.8 / 100);
          MidpointR4R3 = (R4 + R3) / 2;

          R2 = PP + (Range * 50.00 / 100);
          MidpointR3R2 = (R3 + R2) / 2;
         
          R1 = PP + (Range * 38.2 / 100);
          MidpointR2R1 = (R2 + R1) / 2;
          MidpointR1PP = (R1 + PP) / 2;
          
          // With PP=100 and Range=20, S1 is 92.36, S2 is 90, S3 is 87.64 and S4 is 80.
          S1 = PP - (Range * 38.2 / 100);
          MidpointPPS1 = (PP + S1) / 2;
          
          S2 = PP - (Range * 50.00 / 100);
          MidpointS1S2 = (S1 + S2) / 2;
          
          S3 = PP - (Range * 61.8 / 100);
          MidpointS2S3 = (S2 + S3) / 2;
          
          S4 = PP - (Range * 100.00 / 100);
          MidpointS3S4 = (S3 + S4) / 2;
        }

        // This builds 17 rows from R4 down to S4. Odd rows hold a named level in Id and Value.
        // Even rows hold only the midpoint between their neighbours, so their Id and Value cells
        // stay empty.
        for (int coulmn = 1; coulmn <= 17; coulmn++)
        {
          // A new row is built on every pass, and each of the 17 cases adds its row, so the table
          // always ends with exactly 17 rows in this order.
          DataRow drow = dt.NewRow();

          // The counter is turned into a string and matched against the case labels "1" through
          // "17".
          switch (coulmn.ToString())
          {
            case "1":
              drow["Id"] = "Resistance 4";
              // Rounds to four decimals, with halfway cases going away from zero. For example,
              // 101.833333… is stored as 101.8333.
              drow["Value"] = Math.Round(R4, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "2":
              drow["MidPoint"] = Math.Round(MidpointR4R3, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "3":
              drow["Id"] = "Resistance 3";
              drow["Value"] = Math.Round(R3, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "4":
              drow["MidPoint"] = Math.Round(MidpointR3R2, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "5":
              drow["Id"] = "Resistance 2";
              drow["Value"] = Math.Round(R2, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "6":
              drow["MidPoint"] = Math.Round(MidpointR2R1, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "7":
              drow["Id"] = "Resistance 1";
              drow["Value"] = Math.Round(R1, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "8":
              drow["MidPoint"] = Math.Round(MidpointR1PP, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "9":
              drow["Id"] = "Pivot Point";
              drow["Value"] = Math.Round(PP, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "10":
              drow["MidPoint"] = Math.Round(MidpointPPS1, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "11":
              drow["Id"] = "Support 1";
              drow["Value"] = Math.Round(S1, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "12":
              drow["MidPoint"] = Math.Round(MidpointS1S2, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "13":
              drow["Id"] = "Support 2";
              drow["Value"] = Math.Round(S2, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "14":
              drow["MidPoint"] = Math.Round(MidpointS2S3, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "15":
              drow["Id"] = "Support 3";
              drow["Value"] = Math.Round(S3, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "16":
              drow["MidPoint"] = Math.Round(MidpointS3S4, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
            case "17":
              drow["Id"] = "Support 4";
              drow["Value"] = Math.Round(S4, 4, MidpointRounding.AwayFromZero);
              dt.Rows.Add(drow);
              break;
          }
        }

        // AutoGenerateColumns is off and the three columns are mapped by DataPropertyName, so the
        // DataTable column names Id, Value and MidPoint must match these names.
        dgvPivotPoint.AutoGenerateColumns = false;
        // Three unbound text columns are set up here and then mapped to the table by
        // DataPropertyName once DataSource is assigned below.
        dgvPivotPoint.ColumnCount = 3;

        dgvPivotPoint.Columns[0].Name = "Id";
        dgvPivotPoint.Columns[0].HeaderText = "";
        dgvPivotPoint.Columns[0].DataPropertyName = "Id";
        dgvPivotPoint.Columns[0].Width = 100;
        dgvPivotPoint.Columns[0].ReadOnly = true;
        this.dgvPivotPoint.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;

        dgvPivotPoint.Columns[1].Name = "Value";
        dgvPivotPoint.Columns[1].HeaderText = "Value";
        dgvPivotPoint.Columns[1].DataPropertyName = "Value";
        dgvPivotPoint.Columns[1].Width = 100;
        // Values are already rounded to 4 places, away from zero, before they are stored. This
        // format then pads them to exactly four decimals for display.
        dgvPivotPoint.Columns[1].DefaultCellStyle.Format = "0.0000";
        dgvPivotPoint.Columns[1].HeaderCell.Style.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
        dgvPivotPoint.Columns[1].ReadOnly = true;
        dgvPivotPoint.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;

        dgvPivotPoint.Columns[2].Name = "MidPoint";
        dgvPivotPoint.Columns[2].HeaderText = "MidPoint";
        dgvPivotPoint.Columns[2].DataPropertyName = "MidPoint";
        dgvPivotPoint.Columns[2].Width = 100;
        dgvPivotPoint.Columns[2].DefaultCellStyle.Format = "0.0000";
        dgvPivotPoint.Columns[2].HeaderCell.Style.Font = new System.Drawing.Font("Tahoma", 10, System.Drawing.FontStyle.Bold);
        dgvPivotPoint.Columns[2].ReadOnly = true;
        dgvPivotPoint.Columns[2].DefaultCellStyle.ForeColor = System.Drawing.Color.DarkGreen;
        this.dgvPivotPoint.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;

        // Binding happens after the columns are configured, so the grid shows only these three
        // mapped columns.
        this.dgvPivotPoint.DataSource = dt;
        this.dgvPivotPoint.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
        // The header height is set to 20 and then to 24 below, and the later value is the one that
        // stays.
        this.dgvPivotPoint.ColumnHeadersHeight = 20;
        this.dgvPivotPoint.RowsDefaultCellStyle.Font = new System.Drawing.Font("MS Reference Sans Serif", 9.25F, System.Drawing.FontStyle.Regular);
        dgvPivotPoint.ColumnHeadersHeight = 24;
        this.dgvPivotPoint.RowTemplate.Height = 18;
        // Clears the default selection that binding puts on the first row, so that only the pivot
        // row is highlighted.
        this.dgvPivotPoint.ClearSelection();
        // Row 8 is the ninth row, "Pivot Point", because the table always has 17 rows alternating
        // level and midpoint. Changing the row order in the loop above means this index must
        // change too.
        this.dgvPivotPoint.Rows[8].Selected = true ;
        this.dgvPivotPoint.Rows[8].Cells[0].Selected = true;

      }
      catch (Exception ex)
      {
        // Every failure in the calculation, including a parse error, shows the same numeric-input
        // warning after logging.
        EltaDor.Utility.Logging.ErrorLogger.Errorlog("btncalculate_Click" + ex.Message);
        // Unbinding leaves an empty grid rather than levels from an earlier run beside new input.
        this.dgvPivotPoint.DataSource = null;
        MessageBox.Show(this, "Please enter valid numeric values for Open, High, Low and Close.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
      }
    }

    /// <summary>
    /// Default and Custom share one group box, so this fires whenever the user switches between
    /// them: once for the check and once for the uncheck.
    /// </summary>
    private void rdbDefaultPP_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        FillCombo();
      }
      catch
      {
      }
    }

    /// <summary>
    /// Rebuilds the formula list from the current radio buttons and always selects the first entry.
    /// In Default mode with Woodie, that first entry is "(H+L+C+O)/4". Exceptions are swallowed so
    /// that toggling radio buttons never raises an error.
    /// </summary>
    private void FillCombo()
    {
      try
      {
        // The list is cleared first, so the combo text that CalculatePP reads always comes from
        // the current mode and style.
        cboPivotpoint.Items.Clear();
        // If Default is checked but no style is, no item is added and setting index 0 throws. The
        // catch below absorbs that.
        if (rdbDefaultPP.Checked == true)
        {
          // In Default mode, Classic, Camarilla and Fibonacci all offer only (H+L+C)/3, matching
          // the PP that CalculatePP uses for them.
          if (rdbClassic.Checked == true || rdbcamarilla.Checked == true || rdbFibonacci.Checked == true)
          {
            cboPivotpoint.Items.Add("(H+L+C)/3");
          }
          else if (rdbWoodie.Checked == true)
          {
            cboPivotpoint.Items.Add("(H+L+C+O)/4");
            cboPivotpoint.Items.Add("(H+L+2*O)/4");
          }
        }
        else if (rdbWoodie.Checked == true)
        {
          // In Custom mode with Woodie, the two Woodie formulas come first, so index 0 selects
          // (H+L+C+O)/4.
          cboPivotpoint.Items.Add("(H+L+C+O)/4");
          cboPivotpoint.Items.Add("(H+L+2*O)/4");
          cboPivotpoint.Items.Add("(H+L+C)/3");
          cboPivotpoint.Items.Add("(H+L+O)/3");
          cboPivotpoint.Items.Add("(H+L+C+C)/4");
          cboPivotpoint.Items.Add("(H+L+O+O)/4");
          cboPivotpoint.Items.Add("(H+L)/2");
          cboPivotpoint.Items.Add("(H+C)/2");
          cboPivotpoint.Items.Add("(L+C)/2");
        }
        else
        {
          // This branch covers Custom mode with Classic, Camarilla or Fibonacci, where index 0
          // selects (H+L+C)/3.
          cboPivotpoint.Items.Add("(H+L+C)/3");
          cboPivotpoint.Items.Add("(H+L+O)/3");
          cboPivotpoint.Items.Add("(H+L+C+O)/4");
          cboPivotpoint.Items.Add("(H+L+C+C)/4");
          cboPivotpoint.Items.Add("(H+L+O+O)/4");
          cboPivotpoint.Items.Add("(H+L)/2");
          cboPivotpoint.Items.Add("(H+C)/2");
          cboPivotpoint.Items.Add("(L+C)/2");
          cboPivotpoint.Items.Add("(H+L+2*O)/4");
        }
        cboPivotpoint.SelectedIndex = 0;
      }
      catch
      {
      }
    }

    /// <summary>
    /// Only Woodie and Default PP refill the combo, because they are the only choices that change
    /// which formulas are listed.
    /// </summary>
    private void rdbWoodie_CheckedChanged(object sender, EventArgs e)
    {
      // Fires both when Woodie gains and when it loses its check, so moving to or from Woodie
      // refreshes the list. Moving among the other three styles keeps the same list.
      try
      {
        FillCombo();
      }
      catch
      {
      }
    }
  }
}
