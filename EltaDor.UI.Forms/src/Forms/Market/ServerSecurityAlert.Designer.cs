namespace EltaDor.UI.Forms.Market
{
    partial class ServerSecurityAlert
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
            this.btnClose = new System.Windows.Forms.Button();
            this.gpAlert = new System.Windows.Forms.GroupBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chkSms = new System.Windows.Forms.CheckBox();
            this.chkEmail = new System.Windows.Forms.CheckBox();
            this.chkScreen = new System.Windows.Forms.CheckBox();
            this.chkDeactiveAlert = new System.Windows.Forms.CheckBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSaveCondition = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnCancel = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnAlertLog = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.chkboxNewAlert = new System.Windows.Forms.CheckBox();
            this.lblAlertName = new System.Windows.Forms.Label();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtClientSearch = new System.Windows.Forms.TextBox();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.lblClientSearch = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.chkSelf = new System.Windows.Forms.CheckBox();
            this.cboACName = new System.Windows.Forms.ComboBox();
            this.txtNewAlert = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtScrip = new System.Windows.Forms.TextBox();
            this.grpConditionBuilder = new System.Windows.Forms.GroupBox();
            this.btnReplace = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnAnd = new Syncfusion.Windows.Forms.ButtonAdv();
            this.lstOperator = new System.Windows.Forms.ListBox();
            this.lstRelatedValues = new System.Windows.Forms.ListBox();
            this.txtUseValue = new Syncfusion.Windows.Forms.Tools.TextBoxExt();
            this.btnEdit = new Syncfusion.Windows.Forms.ButtonAdv();
            this.btnOr = new Syncfusion.Windows.Forms.ButtonAdv();
            this.chkUse = new System.Windows.Forms.CheckBox();
            this.lstLeftPane = new System.Windows.Forms.ListBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lstCondition = new System.Windows.Forms.ListBox();
            this.btnadd = new System.Windows.Forms.Button();
            this.pnlBetweenValue = new System.Windows.Forms.Panel();
            this.lblAnd = new System.Windows.Forms.Label();
            this.txtSecondIntegerValue = new System.Windows.Forms.TextBox();
            this.txtFirstIntegerValue = new System.Windows.Forms.TextBox();
            this.gpAlert.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.grpConditionBuilder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUseValue)).BeginInit();
            this.pnlBetweenValue.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(406, 9);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(59, 23);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "&Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gpAlert
            // 
            this.gpAlert.Controls.Add(this.groupBox5);
            this.gpAlert.Controls.Add(this.groupBox3);
            this.gpAlert.Controls.Add(this.groupBox2);
            this.gpAlert.Controls.Add(this.grpConditionBuilder);
            this.gpAlert.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gpAlert.Location = new System.Drawing.Point(0, 0);
            this.gpAlert.Name = "gpAlert";
            this.gpAlert.Size = new System.Drawing.Size(486, 454);
            this.gpAlert.TabIndex = 0;
            this.gpAlert.TabStop = false;
            this.gpAlert.Text = "[ ALERT ]";
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox1);
            this.groupBox5.Controls.Add(this.chkDeactiveAlert);
            this.groupBox5.Location = new System.Drawing.Point(6, 364);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(475, 49);
            this.groupBox5.TabIndex = 2;
            this.groupBox5.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.chkSms);
            this.groupBox1.Controls.Add(this.chkEmail);
            this.groupBox1.Controls.Add(this.chkScreen);
            this.groupBox1.Location = new System.Drawing.Point(8, 8);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(258, 35);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Alert Notification By";
            // 
            // chkSms
            // 
            this.chkSms.AutoSize = true;
            this.chkSms.Location = new System.Drawing.Point(174, 13);
            this.chkSms.Name = "chkSms";
            this.chkSms.Size = new System.Drawing.Size(49, 17);
            this.chkSms.TabIndex = 2;
            this.chkSms.Text = "SMS";
            this.chkSms.UseVisualStyleBackColor = true;
            // 
            // chkEmail
            // 
            this.chkEmail.AutoSize = true;
            this.chkEmail.Location = new System.Drawing.Point(105, 13);
            this.chkEmail.Name = "chkEmail";
            this.chkEmail.Size = new System.Drawing.Size(51, 17);
            this.chkEmail.TabIndex = 1;
            this.chkEmail.Text = "Email";
            this.chkEmail.UseVisualStyleBackColor = true;
            // 
            // chkScreen
            // 
            this.chkScreen.AutoSize = true;
            this.chkScreen.Location = new System.Drawing.Point(15, 13);
            this.chkScreen.Name = "chkScreen";
            this.chkScreen.Size = new System.Drawing.Size(72, 17);
            this.chkScreen.TabIndex = 0;
            this.chkScreen.Text = "Front End";
            this.chkScreen.UseVisualStyleBackColor = true;
            // 
            // chkDeactiveAlert
            // 
            this.chkDeactiveAlert.AutoSize = true;
            this.chkDeactiveAlert.Location = new System.Drawing.Point(307, 20);
            this.chkDeactiveAlert.Name = "chkDeactiveAlert";
            this.chkDeactiveAlert.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chkDeactiveAlert.Size = new System.Drawing.Size(102, 17);
            this.chkDeactiveAlert.TabIndex = 1;
            this.chkDeactiveAlert.Text = "Deactivate Alert";
            this.chkDeactiveAlert.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnClose);
            this.groupBox3.Controls.Add(this.btnSaveCondition);
            this.groupBox3.Controls.Add(this.btnCancel);
            this.groupBox3.Controls.Add(this.btnAlertLog);
            this.groupBox3.Location = new System.Drawing.Point(6, 412);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(475, 36);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            // 
            // btnSaveCondition
            // 
            this.btnSaveCondition.BeforeTouchSize = new System.Drawing.Size(106, 23);
            this.btnSaveCondition.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnSaveCondition.IsBackStageButton = false;
            this.btnSaveCondition.Location = new System.Drawing.Point(235, 9);
            this.btnSaveCondition.Margin = new System.Windows.Forms.Padding(0);
            this.btnSaveCondition.Name = "btnSaveCondition";
            this.btnSaveCondition.Size = new System.Drawing.Size(106, 23);
            this.btnSaveCondition.TabIndex = 1;
            this.btnSaveCondition.Text = "&Save And Apply";
            this.btnSaveCondition.UseVisualStyle = false;
            this.btnSaveCondition.Click += new System.EventHandler(this.btnSaveCondition_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BeforeTouchSize = new System.Drawing.Size(59, 23);
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.IsBackStageButton = false;
            this.btnCancel.Location = new System.Drawing.Point(344, 9);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(59, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyle = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnAlertLog
            // 
            this.btnAlertLog.Location = new System.Drawing.Point(8, 9);
            this.btnAlertLog.Name = "btnAlertLog";
            this.btnAlertLog.Size = new System.Drawing.Size(90, 23);
            this.btnAlertLog.TabIndex = 0;
            this.btnAlertLog.Text = "View Alert Log";
            this.btnAlertLog.UseVisualStyleBackColor = true;
            this.btnAlertLog.Click += new System.EventHandler(this.btnAlertLog_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.chkboxNewAlert);
            this.groupBox2.Controls.Add(this.lblAlertName);
            this.groupBox2.Controls.Add(this.btnSearch);
            this.groupBox2.Controls.Add(this.txtClientSearch);
            this.groupBox2.Controls.Add(this.cboExchange);
            this.groupBox2.Controls.Add(this.lblClientSearch);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.chkSelf);
            this.groupBox2.Controls.Add(this.cboACName);
            this.groupBox2.Controls.Add(this.txtNewAlert);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtScrip);
            this.groupBox2.Location = new System.Drawing.Point(6, 11);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.groupBox2.Size = new System.Drawing.Size(475, 89);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Filter";
            // 
            // chkboxNewAlert
            // 
            this.chkboxNewAlert.AutoSize = true;
            this.chkboxNewAlert.Location = new System.Drawing.Point(12, 14);
            this.chkboxNewAlert.Name = "chkboxNewAlert";
            this.chkboxNewAlert.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.chkboxNewAlert.Size = new System.Drawing.Size(72, 17);
            this.chkboxNewAlert.TabIndex = 1;
            this.chkboxNewAlert.Text = "New &Alert";
            this.chkboxNewAlert.UseVisualStyleBackColor = true;
            this.chkboxNewAlert.CheckedChanged += new System.EventHandler(this.chkboxNewAlert_CheckedChanged);
            // 
            // lblAlertName
            // 
            this.lblAlertName.AutoSize = true;
            this.lblAlertName.Location = new System.Drawing.Point(8, 39);
            this.lblAlertName.Name = "lblAlertName";
            this.lblAlertName.Size = new System.Drawing.Size(59, 13);
            this.lblAlertName.TabIndex = 36;
            this.lblAlertName.Text = "Alert Name";
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(391, 60);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(77, 23);
            this.btnSearch.TabIndex = 8;
            this.btnSearch.Text = "Scrip Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtClientSearch
            // 
            this.txtClientSearch.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtClientSearch.Location = new System.Drawing.Point(225, 13);
            this.txtClientSearch.Name = "txtClientSearch";
            this.txtClientSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtClientSearch.Size = new System.Drawing.Size(242, 20);
            this.txtClientSearch.TabIndex = 3;
            this.txtClientSearch.Leave += new System.EventHandler(this.txtClientSearch_Leave);
            this.txtClientSearch.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.txtClientSearch_PreviewKeyDown);
            // 
            // cboExchange
            // 
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(71, 61);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboExchange.Size = new System.Drawing.Size(76, 21);
            this.cboExchange.TabIndex = 6;
            this.cboExchange.SelectedIndexChanged += new System.EventHandler(this.cboExchange_SelectedIndexChanged);
            // 
            // lblClientSearch
            // 
            this.lblClientSearch.AutoSize = true;
            this.lblClientSearch.Location = new System.Drawing.Point(148, 16);
            this.lblClientSearch.Name = "lblClientSearch";
            this.lblClientSearch.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.lblClientSearch.Size = new System.Drawing.Size(76, 13);
            this.lblClientSearch.TabIndex = 3;
            this.lblClientSearch.Text = "Client Search :";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(10, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 36;
            this.label1.Text = "Exchange";
            // 
            // chkSelf
            // 
            this.chkSelf.AutoSize = true;
            this.chkSelf.Location = new System.Drawing.Point(100, 15);
            this.chkSelf.Name = "chkSelf";
            this.chkSelf.Size = new System.Drawing.Size(44, 17);
            this.chkSelf.TabIndex = 2;
            this.chkSelf.Text = "Self";
            this.chkSelf.UseVisualStyleBackColor = true;
            this.chkSelf.CheckedChanged += new System.EventHandler(this.chkSelf_CheckedChanged);
            // 
            // cboACName
            // 
            this.cboACName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboACName.FormattingEnabled = true;
            this.cboACName.Location = new System.Drawing.Point(71, 36);
            this.cboACName.Name = "cboACName";
            this.cboACName.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.cboACName.Size = new System.Drawing.Size(395, 21);
            this.cboACName.Sorted = true;
            this.cboACName.TabIndex = 4;
            this.cboACName.SelectedIndexChanged += new System.EventHandler(this.cboACName_SelectedIndexChanged);
            // 
            // txtNewAlert
            // 
            this.txtNewAlert.Location = new System.Drawing.Point(71, 36);
            this.txtNewAlert.MaxLength = 100;
            this.txtNewAlert.Name = "txtNewAlert";
            this.txtNewAlert.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtNewAlert.Size = new System.Drawing.Size(396, 20);
            this.txtNewAlert.TabIndex = 5;
            this.txtNewAlert.Leave += new System.EventHandler(this.txtNewAlert_Leave);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(156, 64);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(31, 13);
            this.label2.TabIndex = 38;
            this.label2.Text = "Scrip";
            // 
            // txtScrip
            // 
            this.txtScrip.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtScrip.Location = new System.Drawing.Point(187, 62);
            this.txtScrip.Name = "txtScrip";
            this.txtScrip.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.txtScrip.Size = new System.Drawing.Size(203, 20);
            this.txtScrip.TabIndex = 7;
            this.txtScrip.Leave += new System.EventHandler(this.txtScrip_Leave);
            // 
            // grpConditionBuilder
            // 
            this.grpConditionBuilder.Controls.Add(this.btnReplace);
            this.grpConditionBuilder.Controls.Add(this.btnAnd);
            this.grpConditionBuilder.Controls.Add(this.lstOperator);
            this.grpConditionBuilder.Controls.Add(this.lstRelatedValues);
            this.grpConditionBuilder.Controls.Add(this.txtUseValue);
            this.grpConditionBuilder.Controls.Add(this.btnEdit);
            this.grpConditionBuilder.Controls.Add(this.btnOr);
            this.grpConditionBuilder.Controls.Add(this.chkUse);
            this.grpConditionBuilder.Controls.Add(this.lstLeftPane);
            this.grpConditionBuilder.Controls.Add(this.btnClear);
            this.grpConditionBuilder.Controls.Add(this.lstCondition);
            this.grpConditionBuilder.Controls.Add(this.btnadd);
            this.grpConditionBuilder.Controls.Add(this.pnlBetweenValue);
            this.grpConditionBuilder.Location = new System.Drawing.Point(6, 98);
            this.grpConditionBuilder.Name = "grpConditionBuilder";
            this.grpConditionBuilder.Size = new System.Drawing.Size(475, 267);
            this.grpConditionBuilder.TabIndex = 1;
            this.grpConditionBuilder.TabStop = false;
            this.grpConditionBuilder.Text = "Condition Builder";
            // 
            // btnReplace
            // 
            this.btnReplace.BeforeTouchSize = new System.Drawing.Size(68, 23);
            this.btnReplace.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnReplace.IsBackStageButton = false;
            this.btnReplace.Location = new System.Drawing.Point(203, 240);
            this.btnReplace.Name = "btnReplace";
            this.btnReplace.Size = new System.Drawing.Size(68, 23);
            this.btnReplace.TabIndex = 11;
            this.btnReplace.Text = "&Replace";
            this.btnReplace.UseVisualStyle = false;
            this.btnReplace.Visible = false;
            this.btnReplace.Click += new System.EventHandler(this.btnReplace_Click);
            // 
            // btnAnd
            // 
            this.btnAnd.BeforeTouchSize = new System.Drawing.Size(44, 20);
            this.btnAnd.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAnd.IsBackStageButton = false;
            this.btnAnd.Location = new System.Drawing.Point(217, 114);
            this.btnAnd.Name = "btnAnd";
            this.btnAnd.Size = new System.Drawing.Size(44, 20);
            this.btnAnd.TabIndex = 2;
            this.btnAnd.Text = "&And";
            this.btnAnd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnAnd.UseVisualStyle = false;
            this.btnAnd.Click += new System.EventHandler(this.btnAnd_Click);
            // 
            // lstOperator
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
            this.lstOperator.Location = new System.Drawing.Point(222, 16);
            this.lstOperator.Name = "lstOperator";
            this.lstOperator.Size = new System.Drawing.Size(34, 95);
            this.lstOperator.TabIndex = 1;
            this.lstOperator.SelectedIndexChanged += new System.EventHandler(this.lstOperator_SelectedIndexChanged);
            // 
            // lstRelatedValues
            // 
            this.lstRelatedValues.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstRelatedValues.FormattingEnabled = true;
            this.lstRelatedValues.Location = new System.Drawing.Point(291, 42);
            this.lstRelatedValues.Name = "lstRelatedValues";
            this.lstRelatedValues.Size = new System.Drawing.Size(175, 147);
            this.lstRelatedValues.TabIndex = 7;
            this.lstRelatedValues.SelectedIndexChanged += new System.EventHandler(this.lstRelatedValues_SelectedIndexChanged);
            // 
            // txtUseValue
            // 
            this.txtUseValue.BackColor = System.Drawing.Color.White;
            this.txtUseValue.BeforeTouchSize = new System.Drawing.Size(100, 20);
            this.txtUseValue.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtUseValue.Location = new System.Drawing.Point(366, 16);
            this.txtUseValue.MaxLength = 15;
            this.txtUseValue.Metrocolor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(211)))), ((int)(((byte)(212)))));
            this.txtUseValue.Name = "txtUseValue";
            this.txtUseValue.OverflowIndicatorToolTipText = null;
            this.txtUseValue.Size = new System.Drawing.Size(100, 20);
            this.txtUseValue.Style = Syncfusion.Windows.Forms.Tools.TextBoxExt.theme.Default;
            this.txtUseValue.TabIndex = 6;
            this.txtUseValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnEdit
            // 
            this.btnEdit.BeforeTouchSize = new System.Drawing.Size(59, 23);
            this.btnEdit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnEdit.IsBackStageButton = false;
            this.btnEdit.Location = new System.Drawing.Point(128, 240);
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.Size = new System.Drawing.Size(59, 23);
            this.btnEdit.TabIndex = 10;
            this.btnEdit.Text = "Edi&t";
            this.btnEdit.UseVisualStyle = false;
            this.btnEdit.Click += new System.EventHandler(this.btnEdit_Click);
            // 
            // btnOr
            // 
            this.btnOr.BeforeTouchSize = new System.Drawing.Size(44, 20);
            this.btnOr.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOr.IsBackStageButton = false;
            this.btnOr.Location = new System.Drawing.Point(217, 137);
            this.btnOr.Name = "btnOr";
            this.btnOr.Size = new System.Drawing.Size(44, 20);
            this.btnOr.TabIndex = 3;
            this.btnOr.Text = "&Or";
            this.btnOr.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnOr.UseVisualStyle = false;
            this.btnOr.Click += new System.EventHandler(this.btnOr_Click);
            // 
            // chkUse
            // 
            this.chkUse.AutoSize = true;
            this.chkUse.Location = new System.Drawing.Point(290, 16);
            this.chkUse.Name = "chkUse";
            this.chkUse.Size = new System.Drawing.Size(75, 17);
            this.chkUse.TabIndex = 5;
            this.chkUse.Text = "&Use Value";
            this.chkUse.UseVisualStyleBackColor = true;
            this.chkUse.CheckedChanged += new System.EventHandler(this.chkUse_CheckedChanged);
            // 
            // lstLeftPane
            // 
            this.lstLeftPane.FormattingEnabled = true;
            this.lstLeftPane.Location = new System.Drawing.Point(8, 16);
            this.lstLeftPane.Name = "lstLeftPane";
            this.lstLeftPane.Size = new System.Drawing.Size(175, 173);
            this.lstLeftPane.TabIndex = 0;
            this.lstLeftPane.SelectedIndexChanged += new System.EventHandler(this.lstLeftPane_SelectedIndexChanged);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(290, 240);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 12;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lstCondition
            // 
            this.lstCondition.BackColor = System.Drawing.SystemColors.ControlLight;
            this.lstCondition.FormattingEnabled = true;
            this.lstCondition.Location = new System.Drawing.Point(8, 193);
            this.lstCondition.Name = "lstCondition";
            this.lstCondition.Size = new System.Drawing.Size(459, 43);
            this.lstCondition.TabIndex = 9;
            // 
            // btnadd
            // 
            this.btnadd.Location = new System.Drawing.Point(201, 166);
            this.btnadd.Name = "btnadd";
            this.btnadd.Size = new System.Drawing.Size(75, 23);
            this.btnadd.TabIndex = 4;
            this.btnadd.Text = "Add";
            this.btnadd.UseVisualStyleBackColor = true;
            this.btnadd.Click += new System.EventHandler(this.btnadd_Click);
            // 
            // pnlBetweenValue
            // 
            this.pnlBetweenValue.Controls.Add(this.lblAnd);
            this.pnlBetweenValue.Controls.Add(this.txtSecondIntegerValue);
            this.pnlBetweenValue.Controls.Add(this.txtFirstIntegerValue);
            this.pnlBetweenValue.Location = new System.Drawing.Point(325, 53);
            this.pnlBetweenValue.Name = "pnlBetweenValue";
            this.pnlBetweenValue.Size = new System.Drawing.Size(122, 109);
            this.pnlBetweenValue.TabIndex = 8;
            this.pnlBetweenValue.Visible = false;
            // 
            // lblAnd
            // 
            this.lblAnd.AutoSize = true;
            this.lblAnd.Location = new System.Drawing.Point(38, 44);
            this.lblAnd.Name = "lblAnd";
            this.lblAnd.Size = new System.Drawing.Size(30, 13);
            this.lblAnd.TabIndex = 1;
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
            this.txtFirstIntegerValue.TabIndex = 0;
            this.txtFirstIntegerValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ServerSecurityAlert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(486, 454);
            this.Controls.Add(this.gpAlert);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ServerSecurityAlert";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Server Security Alert";
            this.Activated += new System.EventHandler(this.ServerSecurityAlert_Activated);
            this.Load += new System.EventHandler(this.ServerSecurityAlert_Load);
            this.gpAlert.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.grpConditionBuilder.ResumeLayout(false);
            this.grpConditionBuilder.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtUseValue)).EndInit();
            this.pnlBetweenValue.ResumeLayout(false);
            this.pnlBetweenValue.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Collections.ArrayList _arrCondition = new System.Collections.ArrayList();
        private System.Collections.ArrayList _arrKeyCondition = new System.Collections.ArrayList();
        private System.Collections.ArrayList _arrForEvaluate = new System.Collections.ArrayList();
        private EltaDor.Framework.Services.AlertServices ObjAlert = new EltaDor.Framework.Services.AlertServices();
        private string colDef = string.Empty;

        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.ListBox lstRelatedValues;
        private System.Windows.Forms.ListBox lstCondition;
        private Syncfusion.Windows.Forms.ButtonAdv btnSaveCondition;
        private System.Windows.Forms.GroupBox gpAlert;
        private Syncfusion.Windows.Forms.ButtonAdv btnReplace;
        private System.Windows.Forms.ComboBox cboACName;
        private System.Windows.Forms.Panel pnlBetweenValue;
        private System.Windows.Forms.Label lblAnd;
        private System.Windows.Forms.TextBox txtSecondIntegerValue;
        private System.Windows.Forms.TextBox txtFirstIntegerValue;
        private System.Windows.Forms.ListBox lstLeftPane;
        private System.Windows.Forms.CheckBox chkUse;
        private Syncfusion.Windows.Forms.ButtonAdv btnOr;
        private Syncfusion.Windows.Forms.ButtonAdv btnAnd;
        private Syncfusion.Windows.Forms.ButtonAdv btnEdit;
        private Syncfusion.Windows.Forms.Tools.TextBoxExt txtUseValue;
        private System.Windows.Forms.ListBox lstOperator;
        private Syncfusion.Windows.Forms.ButtonAdv btnCancel;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnadd;
        private System.Windows.Forms.Button btnAlertLog;
        private System.Windows.Forms.CheckBox chkboxNewAlert;
        private System.Windows.Forms.TextBox txtNewAlert;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboExchange;
        private System.Windows.Forms.TextBox txtScrip;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.GroupBox grpConditionBuilder;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkSms;
        private System.Windows.Forms.CheckBox chkEmail;
        private System.Windows.Forms.CheckBox chkScreen;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblAlertName;
        private System.Windows.Forms.TextBox txtClientSearch;
        private System.Windows.Forms.Label lblClientSearch;
        private System.Windows.Forms.CheckBox chkSelf;
        private System.Windows.Forms.CheckBox chkDeactiveAlert;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;

        private int replaceMode;
        private string MapKey = string.Empty;
        private ScripSearch objScripSearch;
        private string ColorHex = string.Empty;
        private EltaDor.DataFeed.QuotePacket qp;
    }
}
