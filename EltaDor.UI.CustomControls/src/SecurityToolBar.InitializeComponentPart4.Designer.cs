namespace EltaDor.UI.CustomControls
{
    partial class SecurityToolBar
    {
        private void InitializeComponentPart4()
        {
            this.cboExpDateCOMNSE.Name = "cboExpDateCOMNSE";
            this.cboExpDateCOMNSE.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateCOMNSE.TabIndex = 137;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateCOMNSE, "Expiry Date");
            this.cboExpDateCOMNSE.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateCOMNSE.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateCOMNSE.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateCOMNSE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateCOMNSE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateCOMNSE.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboCOMNSEOptionType
            // 
            this.cboCOMNSEOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCOMNSEOptionType.FormattingEnabled = true;
            this.cboCOMNSEOptionType.Location = new System.Drawing.Point(535, 163);
            this.cboCOMNSEOptionType.MaxLength = 2;
            this.cboCOMNSEOptionType.Name = "cboCOMNSEOptionType";
            this.cboCOMNSEOptionType.Size = new System.Drawing.Size(46, 21);
            this.cboCOMNSEOptionType.TabIndex = 139;
            this.ttSecurityToolbar.SetToolTip(this.cboCOMNSEOptionType, "Option Type");
            // 
            // cboCOMNSE_StrikePrice
            // 
            this.cboCOMNSE_StrikePrice.FormattingEnabled = true;
            this.cboCOMNSE_StrikePrice.Location = new System.Drawing.Point(463, 163);
            this.cboCOMNSE_StrikePrice.MaxLength = 8;
            this.cboCOMNSE_StrikePrice.Name = "cboCOMNSE_StrikePrice";
            this.cboCOMNSE_StrikePrice.Size = new System.Drawing.Size(70, 21);
            this.cboCOMNSE_StrikePrice.TabIndex = 138;
            this.ttSecurityToolbar.SetToolTip(this.cboCOMNSE_StrikePrice, "Strike Price");
            // 
            // txtCOMNSEFUTSymbol
            // 
            this.txtCOMNSEFUTSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCOMNSEFUTSymbol.Location = new System.Drawing.Point(163, 161);
            this.txtCOMNSEFUTSymbol.MaxLength = 14;
            this.txtCOMNSEFUTSymbol.Name = "txtCOMNSEFUTSymbol";
            this.txtCOMNSEFUTSymbol.Size = new System.Drawing.Size(189, 20);
            this.txtCOMNSEFUTSymbol.TabIndex = 54;
            this.ttSecurityToolbar.SetToolTip(this.txtCOMNSEFUTSymbol, "Security Symbol");
            this.txtCOMNSEFUTSymbol.Visible = false;
            this.txtCOMNSEFUTSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtCOMNSEFUTSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtCOMNSEFUTSymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtCOMNSEOptionSymbol
            // 
            this.txtCOMNSEOptionSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCOMNSEOptionSymbol.Location = new System.Drawing.Point(163, 161);
            this.txtCOMNSEOptionSymbol.MaxLength = 14;
            this.txtCOMNSEOptionSymbol.Name = "txtCOMNSEOptionSymbol";
            this.txtCOMNSEOptionSymbol.Size = new System.Drawing.Size(189, 20);
            this.txtCOMNSEOptionSymbol.TabIndex = 54;
            this.ttSecurityToolbar.SetToolTip(this.txtCOMNSEOptionSymbol, "Security Symbol");
            this.txtCOMNSEOptionSymbol.Visible = false;
            this.txtCOMNSEOptionSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtCOMNSEOptionSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtCOMNSEOptionSymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtSymbolCOMNSE_COM
            // 
            this.txtSymbolCOMNSE_COM.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbolCOMNSE_COM.Location = new System.Drawing.Point(163, 161);
            this.txtSymbolCOMNSE_COM.MaxLength = 14;
            this.txtSymbolCOMNSE_COM.Name = "txtSymbolCOMNSE_COM";
            this.txtSymbolCOMNSE_COM.Size = new System.Drawing.Size(189, 20);
            this.txtSymbolCOMNSE_COM.TabIndex = 54;
            this.ttSecurityToolbar.SetToolTip(this.txtSymbolCOMNSE_COM, "Security Symbol");
            this.txtSymbolCOMNSE_COM.Visible = false;
            this.txtSymbolCOMNSE_COM.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtSymbolCOMNSE_COM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtSymbolCOMNSE_COM.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // cboCOMNSEOptionExpiryDate
            // 
            this.cboCOMNSEOptionExpiryDate.BackColor = System.Drawing.SystemColors.Window;
            this.cboCOMNSEOptionExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCOMNSEOptionExpiryDate.FormattingEnabled = true;
            this.cboCOMNSEOptionExpiryDate.Location = new System.Drawing.Point(378, 165);
            this.cboCOMNSEOptionExpiryDate.MaxLength = 14;
            this.cboCOMNSEOptionExpiryDate.Name = "cboCOMNSEOptionExpiryDate";
            this.cboCOMNSEOptionExpiryDate.Size = new System.Drawing.Size(84, 21);
            this.cboCOMNSEOptionExpiryDate.TabIndex = 144;
            this.ttSecurityToolbar.SetToolTip(this.cboCOMNSEOptionExpiryDate, "Expiry Date");
            this.cboCOMNSEOptionExpiryDate.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboCOMNSEOptionExpiryDate.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboCOMNSEOptionExpiryDate.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboCOMNSEOptionExpiryDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboCOMNSEOptionExpiryDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboCOMNSEOptionExpiryDate.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboNCDEXFUTIDXSymbol
            // 
            this.cboNCDEXFUTIDXSymbol.BackColor = System.Drawing.SystemColors.Window;
            this.cboNCDEXFUTIDXSymbol.FormattingEnabled = true;
            this.cboNCDEXFUTIDXSymbol.Location = new System.Drawing.Point(163, 139);
            this.cboNCDEXFUTIDXSymbol.MaxLength = 14;
            this.cboNCDEXFUTIDXSymbol.Name = "cboNCDEXFUTIDXSymbol";
            this.cboNCDEXFUTIDXSymbol.Size = new System.Drawing.Size(189, 21);
            this.cboNCDEXFUTIDXSymbol.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboNCDEXFUTIDXSymbol, "Security Symbol");
            this.cboNCDEXFUTIDXSymbol.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboNCDEXFUTIDXSymbol.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboNCDEXFUTIDXSymbol.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboNCDEXFUTIDXSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboNCDEXFUTIDXSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboNCDEXFUTIDXSymbol.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboNCDEXFUTIDXSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSLBMNEQSymbol 
            // 
            this.cboSLBMNEQSymbol.BackColor = System.Drawing.SystemColors.Window;
            this.cboSLBMNEQSymbol.FormattingEnabled = true;
            this.cboSLBMNEQSymbol.Location = new System.Drawing.Point(117, 53);
            this.cboSLBMNEQSymbol.MaxLength = 14;
            this.cboSLBMNEQSymbol.Name = "cboSLBMNEQSymbol";
            this.cboSLBMNEQSymbol.Size = new System.Drawing.Size(135, 21);
            this.cboSLBMNEQSymbol.TabIndex = 146;
            this.ttSecurityToolbar.SetToolTip(this.cboSLBMNEQSymbol, "Security Symbol");
            this.cboSLBMNEQSymbol.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSLBMNEQSymbol.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSLBMNEQSymbol.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSLBMNEQSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSLBMNEQSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSLBMNEQSymbol.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSLBMNEQSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // txtSLBMNEQSymbol
            // 

            this.txtSLBMNEQSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSLBMNEQSymbol.Location = new System.Drawing.Point(116, 54);
            this.txtSLBMNEQSymbol.MaxLength = 14;

            this.txtSLBMNEQSymbol.Name = "txtSLBMNEQSymbol";
            this.txtSLBMNEQSymbol.Size = new System.Drawing.Size(135, 20);
            this.txtSLBMNEQSymbol.TabIndex = 147;
            this.ttSecurityToolbar.SetToolTip(this.txtSLBMNEQSymbol, "Security Symbol");
            this.txtSLBMNEQSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtSLBMNEQSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtSLBMNEQSymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // cboSLBMNSeries
            // 
            this.cboSLBMNSeries.BackColor = System.Drawing.SystemColors.Window;
            this.cboSLBMNSeries.FormattingEnabled = true;
            this.cboSLBMNSeries.Location = new System.Drawing.Point(276, 56);
            this.cboSLBMNSeries.MaxLength = 2;
            this.cboSLBMNSeries.Name = "cboSLBMNSeries";
            this.cboSLBMNSeries.Size = new System.Drawing.Size(48, 21);
            this.cboSLBMNSeries.TabIndex = 148;
            this.ttSecurityToolbar.SetToolTip(this.cboSLBMNSeries, "Security Series");
            this.cboSLBMNSeries.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSLBMNSeries.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSLBMNSeries.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSLBMNSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSLBMNSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSLBMNSeries.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSLBMNSeries.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSLBMNCompanyName
            // 
            this.cboSLBMNCompanyName.BackColor = System.Drawing.SystemColors.Window;
            this.cboSLBMNCompanyName.FormattingEnabled = true;
            this.cboSLBMNCompanyName.Location = new System.Drawing.Point(325, 56);
            this.cboSLBMNCompanyName.MaxLength = 29;
            this.cboSLBMNCompanyName.Name = "cboSLBMNCompanyName";
            this.cboSLBMNCompanyName.Size = new System.Drawing.Size(210, 21);
            this.cboSLBMNCompanyName.TabIndex = 149;
            this.ttSecurityToolbar.SetToolTip(this.cboSLBMNCompanyName, "Security Name");
            this.cboSLBMNCompanyName.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSLBMNCompanyName.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSLBMNCompanyName.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSLBMNCompanyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSLBMNCompanyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSLBMNCompanyName.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSLBMNCompanyName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);

            // 
            // cboInsNameCDNSE_O
            // 
            this.cboInsNameCDNSE_O.FormattingEnabled = true;
            this.cboInsNameCDNSE_O.Location = new System.Drawing.Point(116, 299);
            this.cboInsNameCDNSE_O.Name = "cboInsNameCDNSE_O";
            this.cboInsNameCDNSE_O.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameCDNSE_O.TabIndex = 3;
            this.cboInsNameCDNSE_O.SelectedIndexChanged += new System.EventHandler(this.cboInsNameCDNSE_O_SelectedIndexChanged);
            this.cboInsNameCDNSE_O.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameCDNSE_O.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboInsNameCDNSE_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameCDNSE_O.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameCDNSE_O.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboInsNameCDNSE_O.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDNSE_O_OPTCUR
            // 
            this.cboSecSymbolCDNSE_O_OPTCUR.FormattingEnabled = true;
            this.cboSecSymbolCDNSE_O_OPTCUR.Location = new System.Drawing.Point(192, 298);
            this.cboSecSymbolCDNSE_O_OPTCUR.Name = "cboSecSymbolCDNSE_O_OPTCUR";
            this.cboSecSymbolCDNSE_O_OPTCUR.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolCDNSE_O_OPTCUR.TabIndex = 4;
            this.cboSecSymbolCDNSE_O_OPTCUR.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDNSE_O_OPTCUR.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDNSE_O_OPTCUR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDNSE_O_OPTCUR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDNSE_O_OPTCUR.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDNSE_O_OPTCUR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboExpDateCDNSE_O
            // 
            this.cboExpDateCDNSE_O.FormattingEnabled = true;
            this.cboExpDateCDNSE_O.Location = new System.Drawing.Point(369, 299);
            this.cboExpDateCDNSE_O.Name = "cboExpDateCDNSE_O";
            this.cboExpDateCDNSE_O.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateCDNSE_O.TabIndex = 5;
            this.cboExpDateCDNSE_O.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateCDNSE_O.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateCDNSE_O.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateCDNSE_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateCDNSE_O.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateCDNSE_O.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboCDNSE_StrikePrice
            // 
            this.cboCDNSE_StrikePrice.FormattingEnabled = true;
            this.cboCDNSE_StrikePrice.Location = new System.Drawing.Point(455, 299);
            this.cboCDNSE_StrikePrice.Name = "cboCDNSE_StrikePrice";
            this.cboCDNSE_StrikePrice.Size = new System.Drawing.Size(79, 21);
            this.cboCDNSE_StrikePrice.TabIndex = 6;
            this.cboCDNSE_StrikePrice.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboCDNSE_StrikePrice.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboCDNSE_StrikePrice.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboCDNSE_StrikePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboCDNSE_StrikePrice.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            // 
            // cboCDNSETyp
            // 
            this.cboCDNSETyp.FormattingEnabled = true;
            this.cboCDNSETyp.Location = new System.Drawing.Point(536, 299);
            this.cboCDNSETyp.Name = "cboCDNSETyp";
            this.cboCDNSETyp.Size = new System.Drawing.Size(45, 21);
            this.cboCDNSETyp.TabIndex = 7;
            this.cboCDNSETyp.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboCDNSETyp.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboCDNSETyp.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboCDNSETyp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboCDNSETyp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            // 
            // cboSecSymbolCDNSE_F_FUTIRD
            // 
            this.cboSecSymbolCDNSE_F_FUTIRD.FormattingEnabled = true;
            this.cboSecSymbolCDNSE_F_FUTIRD.Location = new System.Drawing.Point(192, 245);
            this.cboSecSymbolCDNSE_F_FUTIRD.Name = "cboSecSymbolCDNSE_F_FUTIRD";
            this.cboSecSymbolCDNSE_F_FUTIRD.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolCDNSE_F_FUTIRD.TabIndex = 4;
            this.cboSecSymbolCDNSE_F_FUTIRD.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDNSE_F_FUTIRD.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDNSE_F_FUTIRD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDNSE_F_FUTIRD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDNSE_F_FUTIRD.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDNSE_F_FUTIRD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDNSE_F_SPREAD
            // 
            this.cboSecSymbolCDNSE_F_SPREAD.FormattingEnabled = true;
            this.cboSecSymbolCDNSE_F_SPREAD.Location = new System.Drawing.Point(192, 245);
            this.cboSecSymbolCDNSE_F_SPREAD.Name = "cboSecSymbolCDNSE_F_SPREAD";
            this.cboSecSymbolCDNSE_F_SPREAD.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolCDNSE_F_SPREAD.TabIndex = 4;
            this.cboSecSymbolCDNSE_F_SPREAD.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolCDNSE_F_SPREAD.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDNSE_F_SPREAD.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDNSE_F_SPREAD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDNSE_F_SPREAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDNSE_F_SPREAD.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDNSE_F_SPREAD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDNSE_F_FUTIRT
            // 
            this.cboSecSymbolCDNSE_F_FUTIRT.FormattingEnabled = true;
            this.cboSecSymbolCDNSE_F_FUTIRT.Location = new System.Drawing.Point(192, 245);
            this.cboSecSymbolCDNSE_F_FUTIRT.Name = "cboSecSymbolCDNSE_F_FUTIRT";
            this.cboSecSymbolCDNSE_F_FUTIRT.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolCDNSE_F_FUTIRT.TabIndex = 4;
            this.cboSecSymbolCDNSE_F_FUTIRT.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDNSE_F_FUTIRT.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDNSE_F_FUTIRT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDNSE_F_FUTIRT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDNSE_F_FUTIRT.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDNSE_F_FUTIRT.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboInsNameMCXSXEQ
            // 
            this.cboInsNameMCXSXEQ.FormattingEnabled = true;
            this.cboInsNameMCXSXEQ.Location = new System.Drawing.Point(116, 54);
            this.cboInsNameMCXSXEQ.Name = "cboInsNameMCXSXEQ";
            this.cboInsNameMCXSXEQ.Size = new System.Drawing.Size(135, 21);
            this.cboInsNameMCXSXEQ.TabIndex = 3;
            this.cboInsNameMCXSXEQ.SelectedIndexChanged += new System.EventHandler(this.cboInsNameMCXSXEQ_SelectedIndexChanged);
            this.cboInsNameMCXSXEQ.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameMCXSXEQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameMCXSXEQ.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameMCXSXEQ.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboInsNameMCXSXEQ.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboMCXSXTyp
            // 
            this.cboMCXSXTyp.FormattingEnabled = true;
            this.cboMCXSXTyp.Location = new System.Drawing.Point(533, 408);
            this.cboMCXSXTyp.Name = "cboMCXSXTyp";
            this.cboMCXSXTyp.Size = new System.Drawing.Size(45, 21);
            this.cboMCXSXTyp.TabIndex = 69;
            this.cboMCXSXTyp.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboMCXSXTyp.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMCXSXTyp.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMCXSXTyp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboMCXSXTyp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            // 
            // cboMCXSX_StrikePrice
            // 
            this.cboMCXSX_StrikePrice.FormattingEnabled = true;
            this.cboMCXSX_StrikePrice.Location = new System.Drawing.Point(454, 408);
            this.cboMCXSX_StrikePrice.Name = "cboMCXSX_StrikePrice";
            this.cboMCXSX_StrikePrice.Size = new System.Drawing.Size(79, 21);
            this.cboMCXSX_StrikePrice.TabIndex = 68;
            this.cboMCXSX_StrikePrice.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboMCXSX_StrikePrice.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMCXSX_StrikePrice.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMCXSX_StrikePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboMCXSX_StrikePrice.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            // 
            // cboExpDateMCXSX_O
            // 
            this.cboExpDateMCXSX_O.FormattingEnabled = true;
            this.cboExpDateMCXSX_O.Location = new System.Drawing.Point(368, 408);
            this.cboExpDateMCXSX_O.Name = "cboExpDateMCXSX_O";
            this.cboExpDateMCXSX_O.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateMCXSX_O.TabIndex = 67;
            this.cboExpDateMCXSX_O.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateMCXSX_O.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateMCXSX_O.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateMCXSX_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateMCXSX_O.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateMCXSX_O.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolMCXSX_O_OPTCUR
            // 
            this.cboSecSymbolMCXSX_O_OPTCUR.FormattingEnabled = true;
            this.cboSecSymbolMCXSX_O_OPTCUR.Location = new System.Drawing.Point(193, 408);
            this.cboSecSymbolMCXSX_O_OPTCUR.Name = "cboSecSymbolMCXSX_O_OPTCUR";
            this.cboSecSymbolMCXSX_O_OPTCUR.Size = new System.Drawing.Size(151, 21);
            this.cboSecSymbolMCXSX_O_OPTCUR.TabIndex = 66;
            this.cboSecSymbolMCXSX_O_OPTCUR.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolMCXSX_O_OPTCUR.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolMCXSX_O_OPTCUR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolMCXSX_O_OPTCUR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolMCXSX_O_OPTCUR.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolMCXSX_O_OPTCUR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboInsNameMCXSX_O
            // 
            this.cboInsNameMCXSX_O.FormattingEnabled = true;
            this.cboInsNameMCXSX_O.Location = new System.Drawing.Point(116, 408);
            this.cboInsNameMCXSX_O.Name = "cboInsNameMCXSX_O";
            this.cboInsNameMCXSX_O.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameMCXSX_O.TabIndex = 65;
            this.cboInsNameMCXSX_O.SelectedIndexChanged += new System.EventHandler(this.cboInsNameMCXSX_O_SelectedIndexChanged);
            this.cboInsNameMCXSX_O.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameMCXSX_O.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboInsNameMCXSX_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameMCXSX_O.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameMCXSX_O.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboInsNameMCXSX_O.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolMCXSX_F_FUTIRF
            // 
            this.cboSecSymbolMCXSX_F_FUTIRF.FormattingEnabled = true;
            this.cboSecSymbolMCXSX_F_FUTIRF.Location = new System.Drawing.Point(193, 353);
            this.cboSecSymbolMCXSX_F_FUTIRF.Name = "cboSecSymbolMCXSX_F_FUTIRF";
            this.cboSecSymbolMCXSX_F_FUTIRF.Size = new System.Drawing.Size(153, 21);
            this.cboSecSymbolMCXSX_F_FUTIRF.TabIndex = 4;
            this.cboSecSymbolMCXSX_F_FUTIRF.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolMCXSX_F_FUTIRF.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolMCXSX_F_FUTIRF.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolMCXSX_F_FUTIRF.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolMCXSX_F_FUTIRF.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolMCXSX_F_FUTIRF.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolMCXSX_F_FUTIRF.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDNSE_F_FUTIRC
            // 
            this.cboSecSymbolCDNSE_F_FUTIRC.FormattingEnabled = true;
            this.cboSecSymbolCDNSE_F_FUTIRC.Location = new System.Drawing.Point(192, 245);
            this.cboSecSymbolCDNSE_F_FUTIRC.Name = "cboSecSymbolCDNSE_F_FUTIRC";
            this.cboSecSymbolCDNSE_F_FUTIRC.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolCDNSE_F_FUTIRC.TabIndex = 4;
            this.cboSecSymbolCDNSE_F_FUTIRC.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDNSE_F_FUTIRC.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDNSE_F_FUTIRC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDNSE_F_FUTIRC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDNSE_F_FUTIRC.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDNSE_F_FUTIRC.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboCDBSETyp
            // 
            this.cboCDBSETyp.FormattingEnabled = true;
            this.cboCDBSETyp.Location = new System.Drawing.Point(533, 434);
            this.cboCDBSETyp.Name = "cboCDBSETyp";
            this.cboCDBSETyp.Size = new System.Drawing.Size(45, 21);
            this.cboCDBSETyp.TabIndex = 91;
            this.cboCDBSETyp.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboCDBSETyp.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboCDBSETyp.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboCDBSETyp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboCDBSETyp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            // 
            // cboCDBSE_StrikePrice
            // 
            this.cboCDBSE_StrikePrice.FormattingEnabled = true;
            this.cboCDBSE_StrikePrice.Location = new System.Drawing.Point(454, 434);
            this.cboCDBSE_StrikePrice.Name = "cboCDBSE_StrikePrice";
            this.cboCDBSE_StrikePrice.Size = new System.Drawing.Size(79, 21);
            this.cboCDBSE_StrikePrice.TabIndex = 90;
            this.cboCDBSE_StrikePrice.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboCDBSE_StrikePrice.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboCDBSE_StrikePrice.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboCDBSE_StrikePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboCDBSE_StrikePrice.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            // 
            // cboExpDateCDBSE_O
            // 
            this.cboExpDateCDBSE_O.FormattingEnabled = true;
            this.cboExpDateCDBSE_O.Location = new System.Drawing.Point(368, 435);
            this.cboExpDateCDBSE_O.Name = "cboExpDateCDBSE_O";
            this.cboExpDateCDBSE_O.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateCDBSE_O.TabIndex = 89;
            this.cboExpDateCDBSE_O.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateCDBSE_O.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateCDBSE_O.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateCDBSE_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateCDBSE_O.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateCDBSE_O.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDBSE_O_OPTCUR
            // 
            this.cboSecSymbolCDBSE_O_OPTCUR.FormattingEnabled = true;
            this.cboSecSymbolCDBSE_O_OPTCUR.Location = new System.Drawing.Point(192, 435);
            this.cboSecSymbolCDBSE_O_OPTCUR.Name = "cboSecSymbolCDBSE_O_OPTCUR";
            this.cboSecSymbolCDBSE_O_OPTCUR.Size = new System.Drawing.Size(151, 21);
            this.cboSecSymbolCDBSE_O_OPTCUR.TabIndex = 88;
            this.cboSecSymbolCDBSE_O_OPTCUR.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDBSE_O_OPTCUR.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDBSE_O_OPTCUR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDBSE_O_OPTCUR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDBSE_O_OPTCUR.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDBSE_O_OPTCUR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboInsNameCDBSE_O
            // 
            this.cboInsNameCDBSE_O.FormattingEnabled = true;
            this.cboInsNameCDBSE_O.Location = new System.Drawing.Point(116, 435);
            this.cboInsNameCDBSE_O.Name = "cboInsNameCDBSE_O";
            this.cboInsNameCDBSE_O.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameCDBSE_O.TabIndex = 83;
            this.cboInsNameCDBSE_O.SelectedIndexChanged += new System.EventHandler(this.cboInsNameCDBSE_O_SelectedIndexChanged);
            this.cboInsNameCDBSE_O.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameCDBSE_O.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboInsNameCDBSE_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameCDBSE_O.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameCDBSE_O.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDBSE_F_FUTIRT
            // 
            this.cboSecSymbolCDBSE_F_FUTIRT.FormattingEnabled = true;
            this.cboSecSymbolCDBSE_F_FUTIRT.Location = new System.Drawing.Point(194, 460);
            this.cboSecSymbolCDBSE_F_FUTIRT.Name = "cboSecSymbolCDBSE_F_FUTIRT";
            this.cboSecSymbolCDBSE_F_FUTIRT.Size = new System.Drawing.Size(151, 21);
            this.cboSecSymbolCDBSE_F_FUTIRT.TabIndex = 97;
            this.cboSecSymbolCDBSE_F_FUTIRT.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolCDBSE_F_FUTIRT.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDBSE_F_FUTIRT.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDBSE_F_FUTIRT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDBSE_F_FUTIRT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDBSE_F_FUTIRT.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDBSE_F_FUTIRC
            // 
            this.cboSecSymbolCDBSE_F_FUTIRC.FormattingEnabled = true;
            this.cboSecSymbolCDBSE_F_FUTIRC.Location = new System.Drawing.Point(194, 460);
            this.cboSecSymbolCDBSE_F_FUTIRC.Name = "cboSecSymbolCDBSE_F_FUTIRC";
            this.cboSecSymbolCDBSE_F_FUTIRC.Size = new System.Drawing.Size(151, 21);
            this.cboSecSymbolCDBSE_F_FUTIRC.TabIndex = 98;
            this.cboSecSymbolCDBSE_F_FUTIRC.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolCDBSE_F_FUTIRC.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDBSE_F_FUTIRC.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDBSE_F_FUTIRC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDBSE_F_FUTIRC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDBSE_F_FUTIRC.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDBSE_F_FUTIRC.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDBSE_F_FUTIRD
            // 
            this.cboSecSymbolCDBSE_F_FUTIRD.FormattingEnabled = true;
            this.cboSecSymbolCDBSE_F_FUTIRD.Location = new System.Drawing.Point(193, 460);
            this.cboSecSymbolCDBSE_F_FUTIRD.Name = "cboSecSymbolCDBSE_F_FUTIRD";
            this.cboSecSymbolCDBSE_F_FUTIRD.Size = new System.Drawing.Size(151, 21);
            this.cboSecSymbolCDBSE_F_FUTIRD.TabIndex = 100;
            this.cboSecSymbolCDBSE_F_FUTIRD.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolCDBSE_F_FUTIRD.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDBSE_F_FUTIRD.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDBSE_F_FUTIRD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDBSE_F_FUTIRD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDBSE_F_FUTIRD.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDBSE_F_FUTIRD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDBSE_F_SPREAD
            // 
            this.cboSecSymbolCDBSE_F_SPREAD.FormattingEnabled = true;
            this.cboSecSymbolCDBSE_F_SPREAD.Location = new System.Drawing.Point(193, 460);
            this.cboSecSymbolCDBSE_F_SPREAD.Name = "cboSecSymbolCDBSE_F_SPREAD";
            this.cboSecSymbolCDBSE_F_SPREAD.Size = new System.Drawing.Size(151, 21);
            this.cboSecSymbolCDBSE_F_SPREAD.TabIndex = 101;
            this.cboSecSymbolCDBSE_F_SPREAD.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolCDBSE_F_SPREAD.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDBSE_F_SPREAD.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDBSE_F_SPREAD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDBSE_F_SPREAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDBSE_F_SPREAD.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDBSE_F_SPREAD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // rchM2MBPL
            // 
            this.rchM2MBPL.BackColor = System.Drawing.Color.WhiteSmoke;
            this.rchM2MBPL.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rchM2MBPL.Cursor = System.Windows.Forms.Cursors.PanNW;
            this.rchM2MBPL.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rchM2MBPL.Location = new System.Drawing.Point(616, 4);
            this.rchM2MBPL.Margin = new System.Windows.Forms.Padding(0);
            this.rchM2MBPL.Multiline = false;
            this.rchM2MBPL.Name = "rchM2MBPL";
            this.rchM2MBPL.ReadOnly = true;
            this.rchM2MBPL.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.rchM2MBPL.Size = new System.Drawing.Size(402, 30);
            this.rchM2MBPL.TabIndex = 124;
            this.rchM2MBPL.Text = "";
            this.rchM2MBPL.Visible = false;
            this.rchM2MBPL.DoubleClick += new System.EventHandler(this.rchM2MBPL_DoubleClick);
            this.rchM2MBPL.MouseHover += new System.EventHandler(this.rchM2MBPL_MouseHover);
            // 
            // cboMCXOptionSymbol
            // 
            this.cboMCXOptionSymbol.FormattingEnabled = true;
            this.cboMCXOptionSymbol.Location = new System.Drawing.Point(163, 163);
            this.cboMCXOptionSymbol.Name = "cboMCXOptionSymbol";
            this.cboMCXOptionSymbol.Size = new System.Drawing.Size(189, 21);
            this.cboMCXOptionSymbol.TabIndex = 54;
            this.cboMCXOptionSymbol.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboMCXOptionSymbol.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMCXOptionSymbol.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMCXOptionSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboMCXOptionSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboMCXOptionSymbol.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboMCXOptionSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSymbolCOMNSE_FUTCOM
            // 
            this.cboSymbolCOMNSE_FUTCOM.FormattingEnabled = true;
            this.cboSymbolCOMNSE_FUTCOM.Location = new System.Drawing.Point(163, 161);
            this.cboSymbolCOMNSE_FUTCOM.Name = "cboSymbolCOMNSE_FUTCOM";
            this.cboSymbolCOMNSE_FUTCOM.Size = new System.Drawing.Size(189, 21);
            this.cboSymbolCOMNSE_FUTCOM.TabIndex = 54;
            this.cboSymbolCOMNSE_FUTCOM.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSymbolCOMNSE_FUTCOM.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSymbolCOMNSE_FUTCOM.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSymbolCOMNSE_FUTCOM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSymbolCOMNSE_FUTCOM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSymbolCOMNSE_FUTCOM.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSymbolCOMNSE_FUTCOM.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSymbolCOMNSE_COM
            // 
            this.cboSymbolCOMNSE_COM.FormattingEnabled = true;
            this.cboSymbolCOMNSE_COM.Location = new System.Drawing.Point(163, 161);
            this.cboSymbolCOMNSE_COM.Name = "cboSymbolCOMNSE_COM";
            this.cboSymbolCOMNSE_COM.Size = new System.Drawing.Size(189, 21);
            this.cboSymbolCOMNSE_COM.TabIndex = 54;
            this.cboSymbolCOMNSE_COM.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSymbolCOMNSE_COM.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSymbolCOMNSE_COM.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSymbolCOMNSE_COM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSymbolCOMNSE_COM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSymbolCOMNSE_COM.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSymbolCOMNSE_COM.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboCOMNSEOptionSymbol
            // 
            this.cboCOMNSEOptionSymbol.FormattingEnabled = true;
            this.cboCOMNSEOptionSymbol.Location = new System.Drawing.Point(162, 161);
            this.cboCOMNSEOptionSymbol.Name = "cboCOMNSEOptionSymbol";
            this.cboCOMNSEOptionSymbol.Size = new System.Drawing.Size(189, 21);
            this.cboCOMNSEOptionSymbol.TabIndex = 54;
            this.cboCOMNSEOptionSymbol.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboCOMNSEOptionSymbol.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboCOMNSEOptionSymbol.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboCOMNSEOptionSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboCOMNSEOptionSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboCOMNSEOptionSymbol.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboCOMNSEOptionSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDNSE_O_OPTIRC
            // 
            this.cboSecSymbolCDNSE_O_OPTIRC.FormattingEnabled = true;
            this.cboSecSymbolCDNSE_O_OPTIRC.Location = new System.Drawing.Point(193, 299);
            this.cboSecSymbolCDNSE_O_OPTIRC.Name = "cboSecSymbolCDNSE_O_OPTIRC";
            this.cboSecSymbolCDNSE_O_OPTIRC.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolCDNSE_O_OPTIRC.TabIndex = 4;
            this.cboSecSymbolCDNSE_O_OPTIRC.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDNSE_O_OPTIRC.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDNSE_O_OPTIRC.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDNSE_O_OPTIRC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDNSE_O_OPTIRC.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDNSE_O_OPTIRC.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDBSE_O_OPTIRD
            // 
            this.cboSecSymbolCDBSE_O_OPTIRD.FormattingEnabled = true;
            this.cboSecSymbolCDBSE_O_OPTIRD.Location = new System.Drawing.Point(193, 435);
            this.cboSecSymbolCDBSE_O_OPTIRD.Name = "cboSecSymbolCDBSE_O_OPTIRD";
            this.cboSecSymbolCDBSE_O_OPTIRD.Size = new System.Drawing.Size(151, 21);
            this.cboSecSymbolCDBSE_O_OPTIRD.TabIndex = 145;
            this.cboSecSymbolCDBSE_O_OPTIRD.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDBSE_O_OPTIRD.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDBSE_O_OPTIRD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDBSE_O_OPTIRD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDBSE_O_OPTIRD.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolCDBSE_O_OPTIRD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSymbolMCX_FUTIDX
            // 
            this.cboSymbolMCX_FUTIDX.FormattingEnabled = true;
            this.cboSymbolMCX_FUTIDX.Location = new System.Drawing.Point(163, 161);
            this.cboSymbolMCX_FUTIDX.Name = "cboSymbolMCX_FUTIDX";
            this.cboSymbolMCX_FUTIDX.Size = new System.Drawing.Size(189, 21);
            this.cboSymbolMCX_FUTIDX.TabIndex = 54;
            this.cboSymbolMCX_FUTIDX.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSymbolMCX_FUTIDX.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSymbolMCX_FUTIDX.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSymbolMCX_FUTIDX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSymbolMCX_FUTIDX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSymbolMCX_FUTIDX.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSymbolMCX_FUTIDX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboMCXOPTCOMSymbol
            // 
            this.cboMCXOPTCOMSymbol.FormattingEnabled = true;
            this.cboMCXOPTCOMSymbol.Location = new System.Drawing.Point(161, 161);
            this.cboMCXOPTCOMSymbol.Name = "cboMCXOPTCOMSymbol";
            this.cboMCXOPTCOMSymbol.Size = new System.Drawing.Size(189, 21);
            this.cboMCXOPTCOMSymbol.TabIndex = 54;
            this.cboMCXOPTCOMSymbol.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboMCXOPTCOMSymbol.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMCXOPTCOMSymbol.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMCXOPTCOMSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboMCXOPTCOMSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboMCXOPTCOMSymbol.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboMCXOPTCOMSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboMCXOPINDSymbol
            // 
            this.cboMCXOPINDSymbol.FormattingEnabled = true;
            this.cboMCXOPINDSymbol.Location = new System.Drawing.Point(161, 161);
            this.cboMCXOPINDSymbol.Name = "cboMCXOPINDSymbol";
            this.cboMCXOPINDSymbol.Size = new System.Drawing.Size(189, 21);
            this.cboMCXOPINDSymbol.TabIndex = 150;
            this.cboMCXOPINDSymbol.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboMCXOPINDSymbol.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMCXOPINDSymbol.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMCXOPINDSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboMCXOPINDSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboMCXOPINDSymbol.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboMCXOPINDSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);

            // 
            // SecurityToolBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cboMCXOPINDSymbol);
            this.Controls.Add(this.cboSLBMNCompanyName);
            this.Controls.Add(this.cboSLBMNSeries);
            this.Controls.Add(this.txtSLBMNEQSymbol);
            this.Controls.Add(this.cboSLBMNEQSymbol);
            this.Controls.Add(this.cboMCXOPTCOMSymbol);
            this.Controls.Add(this.txtCDBSE_O);
            this.Controls.Add(this.cboSecSymbolCDBSE_O_OPTIRD);
            this.Controls.Add(this.txtCDNSE_O);
            this.Controls.Add(this.cboSecSymbolCDNSE_O_OPTIRC);
            this.Controls.Add(this.cboCOMNSEOptionExpiryDate);
            this.Controls.Add(this.txtSymbolCOMNSE_COM);
            this.Controls.Add(this.txtCOMNSEOptionSymbol);
            this.Controls.Add(this.cboCOMNSEOptionSymbol);
            this.Controls.Add(this.cboSymbolCOMNSE_COM);
            this.Controls.Add(this.txtCOMNSEFUTSymbol);
            this.Controls.Add(this.cboCOMNSEOptionType);
            this.Controls.Add(this.cboCOMNSE_StrikePrice);
            this.Controls.Add(this.cboExpDateCOMNSE);
            this.Controls.Add(this.btnCOMNSESearchFUTCOM);
            this.Controls.Add(this.cboSymbolCOMNSE_FUTCOM);
            this.Controls.Add(this.cboInsNameCOMNSE);
            this.Controls.Add(this.txtSymbolNSEBSE);
            this.Controls.Add(this.btnSearchNSEBSE);
            this.Controls.Add(this.cboOFSNSESeries);
            this.Controls.Add(this.cboOFSNSECompanyName);
            this.Controls.Add(this.txtOFSNSESymbol);
        }
    }
}
