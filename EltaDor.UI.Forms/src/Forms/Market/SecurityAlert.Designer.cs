namespace  EltaDor.UI.Forms.Market
{
    partial class SecurityAlert
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnClose = new System.Windows.Forms.Button();                        
            this.gpAlert = new System.Windows.Forms.GroupBox();            
            this.dtpValidity = new System.Windows.Forms.DateTimePicker();
            this.lblValidity = new System.Windows.Forms.Label();
            this.rdbAllScripAlert = new System.Windows.Forms.RadioButton();
            this.rdbSelectedScripAlert = new System.Windows.Forms.RadioButton();
            this.lstRelatedValues = new System.Windows.Forms.ListBox();
            this.txtNewAlert = new System.Windows.Forms.TextBox();
            this.chkboxNewAlert = new System.Windows.Forms.CheckBox();
            this.btnAlertLog = new System.Windows.Forms.Button();
            this.chkboxmsg = new System.Windows.Forms.CheckBox();
            this.TxtShowColor = new System.Windows.Forms.TextBox();
            this.BtnPicjkColor = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnadd = new System.Windows.Forms.Button();
            this.TxtSecurityAlertMessage = new System.Windows.Forms.TextBox();
            this.cboAudiofile = new System.Windows.Forms.ComboBox();
            this.lblAudiofile = new System.Windows.Forms.Label();
            this.btnDelalert = new System.Windows.Forms.Button();
            this.btnReplace = new Syncfusion.Windows.Forms.ButtonAdv();
            this.cboACName = new System.Windows.Forms.ComboBox();
            this.pnlBetweenValue = new System.Windows.Forms.Panel();
            this.lblAnd = new System.Windows.Forms.Label();
            this.txtSecondIntegerValue = new System.Windows.Forms.TextBox();
            this.txtFirstIntegerValue = new System.Windows.Forms.TextBox();
            this.lstCondition = new System.Windows.Forms.ListBox();
            this.btnSaveCondition = new Syncfusion.Windows.Forms.ButtonAdv();                        
            this.lstLeftPane = new System.Windows.Forms.ListBox();            
            this.chkUse = new System.Windows.Forms.CheckBox();
            this.btnOr = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnAnd = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnEdit = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnDelete = new Syncfusion.Windows.Forms.ButtonAdv();
            this.txtUseValue = new Syncfusion.Windows.Forms.Tools.TextBoxExt();            
            this.lstOperator = new System.Windows.Forms.ListBox();
            this.btnCancel = new Syncfusion.Windows.Forms.ButtonAdv();
            this.gpAlert.SuspendLayout();
            this.pnlBetweenValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUseValue)).BeginInit();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(416, 388);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(59, 23);            
            this.btnClose.TabIndex = 18;            
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gpAlert
            // 
            this.gpAlert.Controls.Add(this.dtpValidity);
            this.gpAlert.Controls.Add(this.lblValidity);
            this.gpAlert.Controls.Add(this.rdbAllScripAlert);
            this.gpAlert.Controls.Add(this.rdbSelectedScripAlert);
            this.gpAlert.Controls.Add(this.lstRelatedValues);
            this.gpAlert.Controls.Add(this.txtNewAlert);
            this.gpAlert.Controls.Add(this.chkboxNewAlert);
            this.gpAlert.Controls.Add(this.btnAlertLog);
            this.gpAlert.Controls.Add(this.chkboxmsg);
            this.gpAlert.Controls.Add(this.TxtShowColor);
            this.gpAlert.Controls.Add(this.BtnPicjkColor);
            this.gpAlert.Controls.Add(this.btnClear);
            this.gpAlert.Controls.Add(this.btnadd);
            this.gpAlert.Controls.Add(this.TxtSecurityAlertMessage);
            this.gpAlert.Controls.Add(this.cboAudiofile);
            this.gpAlert.Controls.Add(this.lblAudiofile);
            this.gpAlert.Controls.Add(this.btnDelalert);
            this.gpAlert.Controls.Add(this.btnClose);
            this.gpAlert.Controls.Add(this.btnReplace);
            this.gpAlert.Controls.Add(this.cboACName);
            this.gpAlert.Controls.Add(this.pnlBetweenValue);
            this.gpAlert.Controls.Add(this.lstCondition);
            this.gpAlert.Controls.Add(this.btnSaveCondition);
            this.gpAlert.Controls.Add(this.lstLeftPane);
            this.gpAlert.Controls.Add(this.chkUse);
            this.gpAlert.Controls.Add(this.btnOr);
            this.gpAlert.Controls.Add(this.btnAnd);
            this.gpAlert.Controls.Add(this.btnEdit);
            this.gpAlert.Controls.Add(this.btnDelete);
            this.gpAlert.Controls.Add(this.txtUseValue);
            this.gpAlert.Controls.Add(this.lstOperator);
            this.gpAlert.Controls.Add(this.btnCancel);            
            this.gpAlert.Location = new System.Drawing.Point(8, 2);
            this.gpAlert.Name = "gpAlert";
            this.gpAlert.Size = new System.Drawing.Size(483, 417);
            this.gpAlert.TabIndex = 17;
            this.gpAlert.TabStop = false;
            this.gpAlert.Text = "[ ALERT ]";            
            // 
            // dtpValidity
            // 
            this.dtpValidity.CustomFormat = "dd/MM/yyyy";
            this.dtpValidity.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpValidity.Location = new System.Drawing.Point(369, 46);
            this.dtpValidity.MinDate = new System.DateTime(2001, 1, 1, 0, 0, 0, 0);            
            this.dtpValidity.Name = "dtpValidity";
            this.dtpValidity.Size = new System.Drawing.Size(100, 20);
            this.dtpValidity.TabIndex = 39;
            // 
            // lblValidity
            // 
            this.lblValidity.AutoSize = true;
            this.lblValidity.Location = new System.Drawing.Point(294, 50);
            this.lblValidity.Name = "lblValidity";
            this.lblValidity.Size = new System.Drawing.Size(64, 13);
            this.lblValidity.TabIndex = 38;
            this.lblValidity.Text = "Alert Validity";
            // 
            // rdbAllScripAlert
            // 
            this.rdbAllScripAlert.AutoSize = true;
            this.rdbAllScripAlert.Location = new System.Drawing.Point(270, 7);
            this.rdbAllScripAlert.Name = "rdbAllScripAlert";
            this.rdbAllScripAlert.Size = new System.Drawing.Size(87, 17);
            this.rdbAllScripAlert.TabIndex = 37;
            this.rdbAllScripAlert.TabStop = true;
            this.rdbAllScripAlert.Text = "All Scrip Alert";
            this.rdbAllScripAlert.UseVisualStyleBackColor = true;
            this.rdbAllScripAlert.Visible = false;
            this.rdbAllScripAlert.CheckedChanged += new System.EventHandler(this.rdbAllScripAlert_CheckedChanged);
            // 
            // rdbSelectedScripAlert
            // 
            this.rdbSelectedScripAlert.AutoSize = true;
            this.rdbSelectedScripAlert.Checked = true;
            this.rdbSelectedScripAlert.Location = new System.Drawing.Point(144, 7);
            this.rdbSelectedScripAlert.Name = "rdbSelectedScripAlert";
            this.rdbSelectedScripAlert.Size = new System.Drawing.Size(118, 17);
            this.rdbSelectedScripAlert.TabIndex = 36;
            this.rdbSelectedScripAlert.TabStop = true;
            this.rdbSelectedScripAlert.Text = "Selected Scrip Alert";
            this.rdbSelectedScripAlert.UseVisualStyleBackColor = true;
            this.rdbSelectedScripAlert.Visible = false;
            // 
            // lstRelatedValues
            // 
            this.lstRelatedValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstRelatedValues.FormattingEnabled = true;
            this.lstRelatedValues.Location = new System.Drawing.Point(294, 95);
            this.lstRelatedValues.Name = "lstRelatedValues";
            this.lstRelatedValues.Size = new System.Drawing.Size(175, 147);
            this.lstRelatedValues.TabIndex = 4;
            this.lstRelatedValues.SelectedIndexChanged += new System.EventHandler(this.lstRelatedValues_SelectedIndexChanged);
            // 
            // txtNewAlert
            // 
            this.txtNewAlert.Location = new System.Drawing.Point(14, 41);
            this.txtNewAlert.MaxLength = 100;
            this.txtNewAlert.Name = "txtNewAlert";
            this.txtNewAlert.Size = new System.Drawing.Size(175, 20);
            this.txtNewAlert.TabIndex = 34;
            this.txtNewAlert.Leave += new System.EventHandler(this.txtNewAlert_Leave);
            // 
            // chkboxNewAlert
            // 
            this.chkboxNewAlert.AutoSize = true;
            this.chkboxNewAlert.Location = new System.Drawing.Point(14, 24);
            this.chkboxNewAlert.Name = "chkboxNewAlert";
            this.chkboxNewAlert.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkboxNewAlert.Size = new System.Drawing.Size(72, 17);
            this.chkboxNewAlert.TabIndex = 33;
            this.chkboxNewAlert.Text = "New &Alert";
            this.chkboxNewAlert.UseVisualStyleBackColor = true;
            this.chkboxNewAlert.CheckedChanged += new System.EventHandler(this.chkboxNewAlert_CheckedChanged);
            // 
            // btnAlertLog
            // 
            this.btnAlertLog.Location = new System.Drawing.Point(379, 13);
            this.btnAlertLog.Name = "btnAlertLog";
            this.btnAlertLog.Size = new System.Drawing.Size(90,23);
            this.btnAlertLog.TabIndex = 32;
            this.btnAlertLog.Text = "View Alert Log";
            this.btnAlertLog.UseVisualStyleBackColor = true;
            this.btnAlertLog.Click += new System.EventHandler(this.btnAlertLog_Click);
            // 
            // chkboxmsg
            // 
            this.chkboxmsg.AutoSize = true;
            this.chkboxmsg.Location = new System.Drawing.Point(14, 351);
            this.chkboxmsg.Name = "chkboxmsg";
            this.chkboxmsg.Size = new System.Drawing.Size(96, 17);
            this.chkboxmsg.TabIndex = 31;
            this.chkboxmsg.Text = "Message &Box :";
            this.chkboxmsg.UseVisualStyleBackColor = true;
            this.chkboxmsg.CheckedChanged += new System.EventHandler(this.chkboxmsg_CheckedChanged);
            // 
            // TxtShowColor
            // 
            this.TxtShowColor.Location = new System.Drawing.Point(91, 313);
            this.TxtShowColor.Name = "TxtShowColor";
            this.TxtShowColor.Size = new System.Drawing.Size(190, 20);
            this.TxtShowColor.TabIndex = 30;
            // 
            // BtnPicjkColor
            // 
            this.BtnPicjkColor.Location = new System.Drawing.Point(14, 311);
            this.BtnPicjkColor.Name = "BtnPicjkColor";
            this.BtnPicjkColor.Size = new System.Drawing.Size(75, 23);
            this.BtnPicjkColor.TabIndex = 29;
            this.BtnPicjkColor.Text = "Pick Color";
            this.BtnPicjkColor.UseVisualStyleBackColor = true;
            this.BtnPicjkColor.Click += new System.EventHandler(this.BtnPicjkColor_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(206, 216);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 28;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnadd
            // 
            this.btnadd.Location = new System.Drawing.Point(206, 192);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(75, 23);
            this.btnadd.TabIndex = 27;
            this.btnadd.Text = "Add";
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // TxtSecurityAlertMessage
            // 
            this.TxtSecurityAlertMessage.Location = new System.Drawing.Point(111, 340);
            this.TxtSecurityAlertMessage.MaxLength = 250;
            this.TxtSecurityAlertMessage.Multiline = true;
            this.TxtSecurityAlertMessage.Name = "TxtSecurityAlertMessage";
            this.TxtSecurityAlertMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.TxtSecurityAlertMessage.Size = new System.Drawing.Size(359, 41);
            this.TxtSecurityAlertMessage.TabIndex = 26;
            this.TxtSecurityAlertMessage.Text = " ";
            // 
            // cboAudiofile
            // 
            this.cboAudiofile.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboAudiofile.FormattingEnabled = true;
            this.cboAudiofile.Location = new System.Drawing.Point(346, 313);
            this.cboAudiofile.Name = "cboAudiofile";
            this.cboAudiofile.Size = new System.Drawing.Size(125, 21);
            this.cboAudiofile.TabIndex = 23;
            // 
            // lblAudiofile
            // 
            this.lblAudiofile.AutoSize = true;
            this.lblAudiofile.Location = new System.Drawing.Point(286, 317);
            this.lblAudiofile.Name = "lblAudiofile";
            this.lblAudiofile.Size = new System.Drawing.Size(59, 13);
            this.lblAudiofile.TabIndex = 22;
            this.lblAudiofile.Text = "Audio File :";
            // 
            // btnDelalert
            // 
            this.btnDelalert.Location = new System.Drawing.Point(206, 27);
            this.btnDelalert.Name = "btnDelalert";
            this.btnDelalert.Size = new System.Drawing.Size(75, 23);
            this.btnDelalert.TabIndex = 20;
            this.btnDelalert.Text = "Delete";
            this.btnDelalert.UseVisualStyleBackColor = true;
            this.btnDelalert.Click += new System.EventHandler(this.btnDelalert_Click);
            // 
            // btnReplace
            // 
            this.btnReplace.BeforeTouchSize = new System.Drawing.Size(59, 23);
            this.btnReplace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReplace.IsBackStageButton = false;
            this.btnReplace.Location = new System.Drawing.Point(286, 388);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(59, 23);            
            this.btnReplace.TabIndex = 12;            
            this.btnReplace.Text = "&Replace";
            this.btnReplace.UseVisualStyle = false;
            this.btnReplace.Visible = false;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // cboACName
            // 
            this.cboACName.FormattingEnabled = true;
            this.cboACName.Location = new System.Drawing.Point(14, 41);
            this.cboACName.Name = "cboACName";
            this.cboACName.Size = new System.Drawing.Size(168, 21);
            this.cboACName.Sorted = true;
            this.cboACName.TabIndex = 1;
            this.cboACName.SelectedIndexChanged += new System.EventHandler(this.cboACName_SelectedIndexChanged);
            // 
            // pnlBetweenValue
            // 
            this.pnlBetweenValue.Controls.Add(this.lblAnd);
            this.pnlBetweenValue.Controls.Add(this.txtSecondIntegerValue);
            this.pnlBetweenValue.Controls.Add(this.txtFirstIntegerValue);
            this.pnlBetweenValue.Location = new System.Drawing.Point(328, 95);
            this.pnlBetweenValue.Name = "pnlBetweenValue";
            this.pnlBetweenValue.Size = new System.Drawing.Size(122, 109);
            this.pnlBetweenValue.TabIndex = 4;
            this.pnlBetweenValue.Visible = false;
            // 
            // lblAnd
            // 
            this.lblAnd.AutoSize = true;
            this.lblAnd.Location = new System.Drawing.Point(38, 44);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(30, 13);
            this.lblAnd.TabIndex = 2;
            this.lblAnd.Text = "AND";
            // 
            // txtSecondIntegerValue
            // 
            this.txtSecondIntegerValue.Location = new System.Drawing.Point(11, 68);
            this.txtSecondIntegerValue.MaxLength = 15;
            this.txtSecondIntegerValue.Name = "txtSecondIntegerValue";
            this.txtSecondIntegerValue.Size = new System.Drawing.Size(100, 20);
            this.txtSecondIntegerValue.TabIndex = 2;
            this.txtSecondIntegerValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtFirstIntegerValue
            // 
            this.txtFirstIntegerValue.Location = new System.Drawing.Point(11, 21);
            this.txtFirstIntegerValue.MaxLength = 15;
            this.txtFirstIntegerValue.Name = "txtFirstIntegerValue";
            this.txtFirstIntegerValue.Size = new System.Drawing.Size(100, 20);
            this.txtFirstIntegerValue.TabIndex = 1;
            this.txtFirstIntegerValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lstCondition
            // 
            this.lstCondition.FormattingEnabled = true;
            this.lstCondition.Location = new System.Drawing.Point(12, 263);
            this.lstCondition.Name = "lstCondition";
            this.lstCondition.Size = new System.Drawing.Size(459, 43);
            this.lstCondition.TabIndex = 13;
            // 
            // btnSaveCondition
            // 
            this.btnSaveCondition.BeforeTouchSize = new System.Drawing.Size(106, 23);
            this.btnSaveCondition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveCondition.IsBackStageButton = false;
            this.btnSaveCondition.Location = new System.Drawing.Point(177,388);
            this.btnSaveCondition.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveCondition.Name = "btnSaveCondition";
            this.btnSaveCondition.Size = new System.Drawing.Size(106, 23);            
            this.btnSaveCondition.TabIndex = 14;            
            this.btnSaveCondition.Text = "&Save And Apply";
            this.btnSaveCondition.UseVisualStyle = false;
            this.btnSaveCondition.Click += new System.EventHandler(this.btnSaveCondition_Click);
            // 
            // lstLeftPane
            // 
            this.lstLeftPane.FormattingEnabled = true;
            this.lstLeftPane.Location = new System.Drawing.Point(14, 70);
            this.lstLeftPane.Name = "lstLeftPane";
            this.lstLeftPane.Size = new System.Drawing.Size(175, 173);
            this.lstLeftPane.TabIndex = 2;
            this.lstLeftPane.SelectedIndexChanged += new System.EventHandler(this.lstLeftPane_SelectedIndexChanged);            
            // 
            // chkUse
            // 
            this.chkUse.AutoSize = true;
            this.chkUse.Location = new System.Drawing.Point(294,71);
            this.chkUse.Name = "chkUse";
            this.chkUse.Size = new System.Drawing.Size(75, 17);
            this.chkUse.TabIndex = 5;
            this.chkUse.Text = "&Use Value";
            this.chkUse.UseVisualStyleBackColor = true;
            this.chkUse.CheckedChanged += new System.EventHandler(this.chkUse_CheckedChanged);
            // 
            // btnOr
            // 
            this.btnOr.BeforeTouchSize = new System.Drawing.Size(44, 20);
            this.btnOr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOr.IsBackStageButton = false;
            this.btnOr.Location = new System.Drawing.Point(220, 170);
            this.btnOr.Name = "btnOr";
            this.btnOr.Size = new System.Drawing.Size(44, 20);
            this.btnOr.TabIndex = 8;            
            this.btnOr.Text = "&Or";
            this.btnOr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOr.UseVisualStyle = false;
            this.btnOr.Click += new System.EventHandler(this.btnOr_Click);
            // 
            // btnAnd
            // 
            this.btnAnd.BeforeTouchSize = new System.Drawing.Size(44, 20);
            this.btnAnd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnd.IsBackStageButton = false;
            this.btnAnd.Location = new System.Drawing.Point(219, 149);
            this.btnAnd.Name = "btnAnd";
            this.btnAnd.Size = new System.Drawing.Size(44, 20);
            this.btnAnd.TabIndex = 7;
            this.btnAnd.Text = "&And";
            this.btnAnd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAnd.UseVisualStyle = false;
            this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
            // 
            // btnEdit
            // 
            this.btnEdit.BeforeTouchSize = new System.Drawing.Size(59, 23);
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.IsBackStageButton = false;
            this.btnEdit.Location = new System.Drawing.Point(214, 240);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(59, 23);
            this.btnEdit.TabIndex = 12;            
            this.btnEdit.Text = "Edi&t";
            this.btnEdit.UseVisualStyle = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BeforeTouchSize = new System.Drawing.Size(59, 23);
            this.btnDelete.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDelete.IsBackStageButton = false;
            this.btnDelete.Location = new System.Drawing.Point(285, 388);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(59, 23);
            this.btnDelete.TabIndex = 11;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyle = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // txtUseValue
            // 
            this.txtUseValue.BackColor = System.Drawing.Color.White;
            this.txtUseValue.BeforeTouchSize = new System.Drawing.Size(100, 20);
            this.txtUseValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUseValue.Location = new System.Drawing.Point(369, 70);
            this.txtUseValue.MaxLength = 15;
            this.txtUseValue.Metrocolor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(211)))), ((int)(((byte)(212)))));
            this.txtUseValue.Name = "txtUseValue";
            this.txtUseValue.OverflowIndicatorToolTipText = null;
            this.txtUseValue.Size = new System.Drawing.Size(100, 20);
            this.txtUseValue.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.txtUseValue.TabIndex = 6;
            this.txtUseValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            //  lstOperator
            // 
            this.lstOperator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstOperator.FormattingEnabled = true;
            this.lstOperator.Items.AddRange(new object[] {
            "  >=",
            "  <=",
            "  >",
            "  <",
            "  =",
            "  <>",
            " BET"});
            this.lstOperator.Location = new System.Drawing.Point(224, 52);
            this.lstOperator.Name = "lstOperator";
            this.lstOperator.Size = new System.Drawing.Size(34, 95);
            this.lstOperator.TabIndex = 3;
            this.lstOperator.SelectedIndexChanged += new System.EventHandler(this.lstOperator_SelectedIndexChanged);
            // 
            // btnCancel
            // 
            this.btnCancel.BeforeTouchSize = new System.Drawing.Size(59, 23);
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.IsBackStageButton = false;
            this.btnCancel.Location = new System.Drawing.Point(350, 388);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 23);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyle = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // SecurityAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(499, 421);
            this.Controls.Add(this.gpAlert);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SecurityAlert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SecurityAlert";
            this.gpAlert.ResumeLayout(false);
            this.gpAlert.PerformLayout();
            this.pnlBetweenValue.ResumeLayout(false);
            this.pnlBetweenValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUseValue)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListBox lstRelatedValues;
        private System.Windows.Forms.Panel pnlBetweenValue;
        private System.Windows.Forms.TextBox txtSecondIntegerValue;
        private System.Windows.Forms.TextBox txtFirstIntegerValue;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtUseValue;
        private System.Windows.Forms.ListBox lstOperator;
        private System.Windows.Forms.Label lblAnd;
        private System.Windows.Forms.ListBox lstLeftPane;
        private Syncfusion.Windows.Forms.ButtonAdv btnAnd;
        private Syncfusion.Windows.Forms.ButtonAdv btnOr;
        private System.Windows.Forms.CheckBox chkUse;
        private System.Windows.Forms.GroupBox gpAlert;
        private Syncfusion.Windows.Forms.ButtonAdv btnEdit;
        private System.Windows.Forms.ListBox lstCondition;        
        private Syncfusion.Windows.Forms.ButtonAdv btnSaveCondition;
        private Syncfusion.Windows.Forms.ButtonAdv btnReplace;
        private Syncfusion.Windows.Forms.ButtonAdv btnDelete;
        private System.Windows.Forms.ComboBox cboACName;        
        private Syncfusion.Windows.Forms.ButtonAdv btnCancel;
        private System.Windows.Forms.Button btnDelalert;
        public System.Windows.Forms.ComboBox cboAudiofile;
        private System.Windows.Forms.Label lblAudiofile;
        private System.Windows.Forms.TextBox TxtSecurityAlertMessage;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnadd;        
        private System.Windows.Forms.Button BtnPicjkColor;
        private System.Windows.Forms.TextBox TxtShowColor;
        private System.Windows.Forms.CheckBox chkboxmsg;
        private System.Windows.Forms.Button btnAlertLog;
        private System.Windows.Forms.CheckBox chkboxNewAlert;
        private System.Windows.Forms.TextBox txtNewAlert;        
        private System.Windows.Forms.RadioButton rdbAllScripAlert;
        private System.Windows.Forms.RadioButton rdbSelectedScripAlert;
        private System.Windows.Forms.Label lblValidity;
        private System.Windows.Forms.DateTimePicker dtpValidity;
    }
}
