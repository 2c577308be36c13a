namespace EltaDor.UI.CustomControls
{
    partial class SecurityToolBar
    {
        private void InitializeComponentPart2()
        {
            this.cboSecSymbolMCX_FUTCOM.Name = "cboSecSymbolMCX_FUTCOM";
            this.cboSecSymbolMCX_FUTCOM.Size = new System.Drawing.Size(189, 21);
            this.cboSecSymbolMCX_FUTCOM.TabIndex = 54;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolMCX_FUTCOM, "Security Symbol");
            this.cboSecSymbolMCX_FUTCOM.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolMCX_FUTCOM.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolMCX_FUTCOM.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolMCX_FUTCOM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolMCX_FUTCOM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolMCX_FUTCOM.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolMCX_FUTCOM.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboExpDateMCX
            // 
            this.cboExpDateMCX.BackColor = System.Drawing.SystemColors.Window;
            this.cboExpDateMCX.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDateMCX.FormattingEnabled = true;
            this.cboExpDateMCX.Location = new System.Drawing.Point(378, 165);
            this.cboExpDateMCX.MaxLength = 14;
            this.cboExpDateMCX.Name = "cboExpDateMCX";
            this.cboExpDateMCX.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateMCX.TabIndex = 55;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateMCX, "Expiry Date");
            this.cboExpDateMCX.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateMCX.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateMCX.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateMCX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateMCX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateMCX.Leave += new System.EventHandler(this.cboExpDateMCX_Leave);
            // 
            // cboInsNameBSE_F
            // 
            this.cboInsNameBSE_F.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameBSE_F.FormattingEnabled = true;
            this.cboInsNameBSE_F.Location = new System.Drawing.Point(116, 191);
            this.cboInsNameBSE_F.MaxLength = 6;
            this.cboInsNameBSE_F.Name = "cboInsNameBSE_F";
            this.cboInsNameBSE_F.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameBSE_F.TabIndex = 3;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameBSE_F, "Instrument Name");
            this.cboInsNameBSE_F.SelectedIndexChanged += new System.EventHandler(this.cboInsNameBSE_F_SelectedIndexChanged);
            this.cboInsNameBSE_F.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameBSE_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameBSE_F.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameBSE_F.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboExpDateBSE_F
            // 
            this.cboExpDateBSE_F.BackColor = System.Drawing.SystemColors.Window;
            this.cboExpDateBSE_F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDateBSE_F.FormatString = "dMMMyyyy";
            this.cboExpDateBSE_F.FormattingEnabled = true;
            this.cboExpDateBSE_F.Location = new System.Drawing.Point(321, 191);
            this.cboExpDateBSE_F.Name = "cboExpDateBSE_F";
            this.cboExpDateBSE_F.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateBSE_F.TabIndex = 5;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateBSE_F, "Expiry Date");
            this.cboExpDateBSE_F.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateBSE_F.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateBSE_F.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateBSE_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateBSE_F.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateBSE_F.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolBSE_F_FUTIDX
            // 
            this.cboSecSymbolBSE_F_FUTIDX.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolBSE_F_FUTIDX.FormattingEnabled = true;
            this.cboSecSymbolBSE_F_FUTIDX.Location = new System.Drawing.Point(193, 191);
            this.cboSecSymbolBSE_F_FUTIDX.MaxLength = 14;
            this.cboSecSymbolBSE_F_FUTIDX.Name = "cboSecSymbolBSE_F_FUTIDX";
            this.cboSecSymbolBSE_F_FUTIDX.Size = new System.Drawing.Size(103, 21);
            this.cboSecSymbolBSE_F_FUTIDX.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolBSE_F_FUTIDX, "Security Symbol");
            this.cboSecSymbolBSE_F_FUTIDX.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolBSE_F_FUTIDX.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolBSE_F_FUTIDX.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolBSE_F_FUTIDX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolBSE_F_FUTIDX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolBSE_F_FUTIDX.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolBSE_F_FUTIDX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolBSE_F_FUTSTK
            // 
            this.cboSecSymbolBSE_F_FUTSTK.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolBSE_F_FUTSTK.FormattingEnabled = true;
            this.cboSecSymbolBSE_F_FUTSTK.Location = new System.Drawing.Point(193, 191);
            this.cboSecSymbolBSE_F_FUTSTK.Name = "cboSecSymbolBSE_F_FUTSTK";
            this.cboSecSymbolBSE_F_FUTSTK.Size = new System.Drawing.Size(103, 21);
            this.cboSecSymbolBSE_F_FUTSTK.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolBSE_F_FUTSTK, "Security Symbol");
            this.cboSecSymbolBSE_F_FUTSTK.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolBSE_F_FUTSTK.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolBSE_F_FUTSTK.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolBSE_F_FUTSTK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolBSE_F_FUTSTK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolBSE_F_FUTSTK.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolBSE_F_FUTSTK.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolBSE_F_FUTINT
            // 
            this.cboSecSymbolBSE_F_FUTINT.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolBSE_F_FUTINT.FormattingEnabled = true;
            this.cboSecSymbolBSE_F_FUTINT.Location = new System.Drawing.Point(193, 191);
            this.cboSecSymbolBSE_F_FUTINT.Name = "cboSecSymbolBSE_F_FUTINT";
            this.cboSecSymbolBSE_F_FUTINT.Size = new System.Drawing.Size(103, 21);
            this.cboSecSymbolBSE_F_FUTINT.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolBSE_F_FUTINT, "Security Symbol");
            // 
            // cboTypBSE
            // 
            this.cboTypBSE.BackColor = System.Drawing.SystemColors.Window;
            this.cboTypBSE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTypBSE.FormattingEnabled = true;
            this.cboTypBSE.Location = new System.Drawing.Point(487, 218);
            this.cboTypBSE.Name = "cboTypBSE";
            this.cboTypBSE.Size = new System.Drawing.Size(45, 21);
            this.cboTypBSE.TabIndex = 7;
            this.ttSecurityToolbar.SetToolTip(this.cboTypBSE, "Type");
            this.cboTypBSE.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboTypBSE.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboTypBSE.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboTypBSE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboTypBSE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            // 
            // cboStrikePriceBSE
            // 
            this.cboStrikePriceBSE.BackColor = System.Drawing.SystemColors.Window;
            this.cboStrikePriceBSE.FormattingEnabled = true;
            this.cboStrikePriceBSE.Location = new System.Drawing.Point(406, 218);
            this.cboStrikePriceBSE.Name = "cboStrikePriceBSE";
            this.cboStrikePriceBSE.Size = new System.Drawing.Size(79, 21);
            this.cboStrikePriceBSE.TabIndex = 6;
            this.ttSecurityToolbar.SetToolTip(this.cboStrikePriceBSE, "Strike Price");
            this.cboStrikePriceBSE.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboStrikePriceBSE.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboStrikePriceBSE.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboStrikePriceBSE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            // 
            // cboExpDateBSE_O
            // 
            this.cboExpDateBSE_O.BackColor = System.Drawing.SystemColors.Window;
            this.cboExpDateBSE_O.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDateBSE_O.FormatString = "dMMMyyyy";
            this.cboExpDateBSE_O.FormattingEnabled = true;
            this.cboExpDateBSE_O.Location = new System.Drawing.Point(320, 218);
            this.cboExpDateBSE_O.Name = "cboExpDateBSE_O";
            this.cboExpDateBSE_O.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateBSE_O.TabIndex = 5;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateBSE_O, "Expiry Date");
            this.cboExpDateBSE_O.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateBSE_O.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateBSE_O.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateBSE_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateBSE_O.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateBSE_O.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolBSE_O_OPTSTK
            // 
            this.cboSecSymbolBSE_O_OPTSTK.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolBSE_O_OPTSTK.FormattingEnabled = true;
            this.cboSecSymbolBSE_O_OPTSTK.Location = new System.Drawing.Point(193, 218);
            this.cboSecSymbolBSE_O_OPTSTK.MaxLength = 14;
            this.cboSecSymbolBSE_O_OPTSTK.Name = "cboSecSymbolBSE_O_OPTSTK";
            this.cboSecSymbolBSE_O_OPTSTK.Size = new System.Drawing.Size(103, 21);
            this.cboSecSymbolBSE_O_OPTSTK.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolBSE_O_OPTSTK, "Security Symbol");
            this.cboSecSymbolBSE_O_OPTSTK.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolBSE_O_OPTSTK.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolBSE_O_OPTSTK.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolBSE_O_OPTSTK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolBSE_O_OPTSTK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolBSE_O_OPTSTK.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolBSE_O_OPTSTK.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboInsNameBSE_O
            // 
            this.cboInsNameBSE_O.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameBSE_O.FormattingEnabled = true;
            this.cboInsNameBSE_O.Location = new System.Drawing.Point(116, 218);
            this.cboInsNameBSE_O.MaxLength = 6;
            this.cboInsNameBSE_O.Name = "cboInsNameBSE_O";
            this.cboInsNameBSE_O.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameBSE_O.TabIndex = 3;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameBSE_O, "Instrument Name");
            this.cboInsNameBSE_O.SelectedIndexChanged += new System.EventHandler(this.cboInsNameBSE_O_SelectedIndexChanged);
            this.cboInsNameBSE_O.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameBSE_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameBSE_O.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameBSE_O.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolBSE_O_OPTIDX
            // 
            this.cboSecSymbolBSE_O_OPTIDX.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolBSE_O_OPTIDX.FormattingEnabled = true;
            this.cboSecSymbolBSE_O_OPTIDX.Location = new System.Drawing.Point(193, 218);
            this.cboSecSymbolBSE_O_OPTIDX.Name = "cboSecSymbolBSE_O_OPTIDX";
            this.cboSecSymbolBSE_O_OPTIDX.Size = new System.Drawing.Size(103, 21);
            this.cboSecSymbolBSE_O_OPTIDX.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolBSE_O_OPTIDX, "Security Symbol");
            this.cboSecSymbolBSE_O_OPTIDX.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolBSE_O_OPTIDX.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolBSE_O_OPTIDX.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolBSE_O_OPTIDX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolBSE_O_OPTIDX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolBSE_O_OPTIDX.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolBSE_O_OPTIDX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboInsNameCDNSE_F
            // 
            this.cboInsNameCDNSE_F.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameCDNSE_F.FormattingEnabled = true;
            this.cboInsNameCDNSE_F.Location = new System.Drawing.Point(115, 245);
            this.cboInsNameCDNSE_F.MaxLength = 14;
            this.cboInsNameCDNSE_F.Name = "cboInsNameCDNSE_F";
            this.cboInsNameCDNSE_F.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameCDNSE_F.TabIndex = 3;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameCDNSE_F, "Instrument Name");
            this.cboInsNameCDNSE_F.SelectedIndexChanged += new System.EventHandler(this.cboInsNameCDNSE_F_SelectedIndexChanged);
            this.cboInsNameCDNSE_F.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameCDNSE_F.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboInsNameCDNSE_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameCDNSE_F.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameCDNSE_F.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDNSE_F_FUTSTK
            // 
            this.cboSecSymbolCDNSE_F_FUTSTK.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolCDNSE_F_FUTSTK.FormattingEnabled = true;
            this.cboSecSymbolCDNSE_F_FUTSTK.Location = new System.Drawing.Point(192, 245);
            this.cboSecSymbolCDNSE_F_FUTSTK.MaxLength = 14;
            this.cboSecSymbolCDNSE_F_FUTSTK.Name = "cboSecSymbolCDNSE_F_FUTSTK";
            this.cboSecSymbolCDNSE_F_FUTSTK.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolCDNSE_F_FUTSTK.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolCDNSE_F_FUTSTK, "Security Symbol");
            this.cboSecSymbolCDNSE_F_FUTSTK.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolCDNSE_F_FUTSTK.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDNSE_F_FUTSTK.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDNSE_F_FUTSTK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDNSE_F_FUTSTK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDNSE_F_FUTSTK.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboExpDateCDNSE_F
            // 
            this.cboExpDateCDNSE_F.BackColor = System.Drawing.SystemColors.Window;
            this.cboExpDateCDNSE_F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDateCDNSE_F.FormatString = "dMMMyyyy";
            this.cboExpDateCDNSE_F.FormattingEnabled = true;
            this.cboExpDateCDNSE_F.Location = new System.Drawing.Point(369, 245);
            this.cboExpDateCDNSE_F.Name = "cboExpDateCDNSE_F";
            this.cboExpDateCDNSE_F.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateCDNSE_F.TabIndex = 5;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateCDNSE_F, "Expiry Date");
            this.cboExpDateCDNSE_F.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateCDNSE_F.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateCDNSE_F.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateCDNSE_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateCDNSE_F.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateCDNSE_F.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDNSE_S_USDCUR
            // 
            this.cboSecSymbolCDNSE_S_USDCUR.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolCDNSE_S_USDCUR.FormattingEnabled = true;
            this.cboSecSymbolCDNSE_S_USDCUR.Location = new System.Drawing.Point(192, 272);
            this.cboSecSymbolCDNSE_S_USDCUR.MaxLength = 14;
            this.cboSecSymbolCDNSE_S_USDCUR.Name = "cboSecSymbolCDNSE_S_USDCUR";
            this.cboSecSymbolCDNSE_S_USDCUR.Size = new System.Drawing.Size(151, 21);
            this.cboSecSymbolCDNSE_S_USDCUR.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolCDNSE_S_USDCUR, "Security Symbol");
            this.cboSecSymbolCDNSE_S_USDCUR.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDNSE_S_USDCUR.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDNSE_S_USDCUR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDNSE_S_USDCUR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDNSE_S_USDCUR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboInsNameCDNSE_S
            // 
            this.cboInsNameCDNSE_S.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameCDNSE_S.FormattingEnabled = true;
            this.cboInsNameCDNSE_S.Location = new System.Drawing.Point(116, 272);
            this.cboInsNameCDNSE_S.MaxLength = 14;
            this.cboInsNameCDNSE_S.Name = "cboInsNameCDNSE_S";
            this.cboInsNameCDNSE_S.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameCDNSE_S.TabIndex = 3;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameCDNSE_S, "Instrument Name");
            this.cboInsNameCDNSE_S.SelectedIndexChanged += new System.EventHandler(this.cboInsNameCDNSE_S_SelectedIndexChanged);
            this.cboInsNameCDNSE_S.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameCDNSE_S.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboInsNameCDNSE_S.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameCDNSE_S.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameCDNSE_S.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboBSECode_ANY
            // 
            this.cboBSECode_ANY.BackColor = System.Drawing.SystemColors.Window;
            this.cboBSECode_ANY.FormatString = "dMMMyyyy";
            this.cboBSECode_ANY.FormattingEnabled = true;
            this.cboBSECode_ANY.Location = new System.Drawing.Point(455, 245);
            this.cboBSECode_ANY.Name = "cboBSECode_ANY";
            this.cboBSECode_ANY.Size = new System.Drawing.Size(123, 21);
            this.cboBSECode_ANY.TabIndex = 51;
            this.ttSecurityToolbar.SetToolTip(this.cboBSECode_ANY, "BSE Code");
            this.cboBSECode_ANY.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboBSECode_ANY.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboBSECode_ANY.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboBSECode_ANY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboBSECode_ANY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboBSECode_ANY.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboBSECode_ANY.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboCommonCode_ANY
            // 
            this.cboCommonCode_ANY.BackColor = System.Drawing.SystemColors.Window;
            this.cboCommonCode_ANY.FormattingEnabled = true;
            this.cboCommonCode_ANY.Location = new System.Drawing.Point(116, 245);
            this.cboCommonCode_ANY.MaxLength = 6;
            this.cboCommonCode_ANY.Name = "cboCommonCode_ANY";
            this.cboCommonCode_ANY.Size = new System.Drawing.Size(77, 21);
            this.cboCommonCode_ANY.TabIndex = 49;
            this.ttSecurityToolbar.SetToolTip(this.cboCommonCode_ANY, "Common Code");
            this.cboCommonCode_ANY.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboCommonCode_ANY.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboCommonCode_ANY.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboCommonCode_ANY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboCommonCode_ANY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboCommonCode_ANY.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboCommonCode_ANY.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboNSECode_ANY
            // 
            this.cboNSECode_ANY.BackColor = System.Drawing.Color.White;
            this.cboNSECode_ANY.FormattingEnabled = true;
            this.cboNSECode_ANY.Location = new System.Drawing.Point(192, 245);
            this.cboNSECode_ANY.Name = "cboNSECode_ANY";
            this.cboNSECode_ANY.Size = new System.Drawing.Size(152, 21);
            this.cboNSECode_ANY.TabIndex = 50;
            this.ttSecurityToolbar.SetToolTip(this.cboNSECode_ANY, "NSE Code");
            this.cboNSECode_ANY.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboNSECode_ANY.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboNSECode_ANY.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboNSECode_ANY.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboNSECode_ANY.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboNSECode_ANY.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboNSECode_ANY.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // lblISINCode_ANY
            // 
            this.lblISINCode_ANY.AutoSize = true;
            this.lblISINCode_ANY.Location = new System.Drawing.Point(584, 248);
            this.lblISINCode_ANY.Name = "lblISINCode_ANY";
            this.lblISINCode_ANY.Size = new System.Drawing.Size(86, 13);
            this.lblISINCode_ANY.TabIndex = 52;
            this.lblISINCode_ANY.Text = "ISINCODE_ANY";
            this.ttSecurityToolbar.SetToolTip(this.lblISINCode_ANY, "ISIN Code");
            this.lblISINCode_ANY.Visible = false;
            // 
            // cboInsNameMCX
            // 
            this.cboInsNameMCX.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameMCX.FormattingEnabled = true;
            this.cboInsNameMCX.Location = new System.Drawing.Point(82, 165);
            this.cboInsNameMCX.MaxLength = 6;
            this.cboInsNameMCX.Name = "cboInsNameMCX";
            this.cboInsNameMCX.Size = new System.Drawing.Size(81, 21);
            this.cboInsNameMCX.TabIndex = 53;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameMCX, "Instrument Name");
            this.cboInsNameMCX.SelectedIndexChanged += new System.EventHandler(this.cboInsNameMCX_SelectedIndexChanged);
            this.cboInsNameMCX.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameMCX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameMCX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameMCX.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboInsNameMCX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolMCX_COM
            // 
            this.cboSecSymbolMCX_COM.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSymbolMCX_COM.FormattingEnabled = true;
            this.cboSecSymbolMCX_COM.Location = new System.Drawing.Point(163, 163);
            this.cboSecSymbolMCX_COM.MaxLength = 14;
            this.cboSecSymbolMCX_COM.Name = "cboSecSymbolMCX_COM";
            this.cboSecSymbolMCX_COM.Size = new System.Drawing.Size(189, 21);
            this.cboSecSymbolMCX_COM.TabIndex = 54;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolMCX_COM, "Security Symbol");
            this.cboSecSymbolMCX_COM.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolMCX_COM.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolMCX_COM.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolMCX_COM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolMCX_COM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolMCX_COM.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolACE_FUTCOM
            // 
            this.cboSecSymbolACE_FUTCOM.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSymbolACE_FUTCOM.FormattingEnabled = true;
            this.cboSecSymbolACE_FUTCOM.Location = new System.Drawing.Point(115, 326);
            this.cboSecSymbolACE_FUTCOM.MaxLength = 14;
            this.cboSecSymbolACE_FUTCOM.Name = "cboSecSymbolACE_FUTCOM";
            this.cboSecSymbolACE_FUTCOM.Size = new System.Drawing.Size(189, 21);
            this.cboSecSymbolACE_FUTCOM.TabIndex = 63;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolACE_FUTCOM, "Security Symbol");
            this.cboSecSymbolACE_FUTCOM.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolACE_FUTCOM.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolACE_FUTCOM.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolACE_FUTCOM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolACE_FUTCOM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolACE_FUTCOM.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolACE_FUTCOM.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolNSEBSE
            // 
            this.cboSecSymbolNSEBSE.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSymbolNSEBSE.FormattingEnabled = true;
            this.cboSecSymbolNSEBSE.Location = new System.Drawing.Point(116, 325);
            this.cboSecSymbolNSEBSE.MaxLength = 14;
            this.cboSecSymbolNSEBSE.Name = "cboSecSymbolNSEBSE";
            this.cboSecSymbolNSEBSE.Size = new System.Drawing.Size(189, 21);
            this.cboSecSymbolNSEBSE.TabIndex = 62;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNSEBSE, "Security Symbol");
            this.cboSecSymbolNSEBSE.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNSEBSE.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNSEBSE.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNSEBSE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNSEBSE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNSEBSE.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNSEBSE.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolNSE_F_SPREAD
            // 
            this.cboSecSymbolNSE_F_SPREAD.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolNSE_F_SPREAD.FormattingEnabled = true;
            this.cboSecSymbolNSE_F_SPREAD.Location = new System.Drawing.Point(199, 83);
            this.cboSecSymbolNSE_F_SPREAD.MaxLength = 14;
            this.cboSecSymbolNSE_F_SPREAD.Name = "cboSecSymbolNSE_F_SPREAD";
            this.cboSecSymbolNSE_F_SPREAD.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolNSE_F_SPREAD.TabIndex = 12;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNSE_F_SPREAD, "Security Symbol");
            this.cboSecSymbolNSE_F_SPREAD.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNSE_F_SPREAD.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNSE_F_SPREAD.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNSE_F_SPREAD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNSE_F_SPREAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNSE_F_SPREAD.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNSE_F_SPREAD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolNCDEX_SPREAD
            // 
            this.cboSecSymbolNCDEX_SPREAD.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSymbolNCDEX_SPREAD.FormattingEnabled = true;
            this.cboSecSymbolNCDEX_SPREAD.Location = new System.Drawing.Point(164, 140);
            this.cboSecSymbolNCDEX_SPREAD.MaxLength = 14;
            this.cboSecSymbolNCDEX_SPREAD.Name = "cboSecSymbolNCDEX_SPREAD";
            this.cboSecSymbolNCDEX_SPREAD.Size = new System.Drawing.Size(189, 21);
            this.cboSecSymbolNCDEX_SPREAD.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNCDEX_SPREAD, "Security Symbol");
            this.cboSecSymbolNCDEX_SPREAD.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNCDEX_SPREAD.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNCDEX_SPREAD.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNCDEX_SPREAD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNCDEX_SPREAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNCDEX_SPREAD.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNCDEX_SPREAD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolMCX_SPREAD
            // 
            this.cboSecSymbolMCX_SPREAD.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSymbolMCX_SPREAD.FormattingEnabled = true;
            this.cboSecSymbolMCX_SPREAD.Location = new System.Drawing.Point(163, 163);
            this.cboSecSymbolMCX_SPREAD.MaxLength = 14;
            this.cboSecSymbolMCX_SPREAD.Name = "cboSecSymbolMCX_SPREAD";
            this.cboSecSymbolMCX_SPREAD.Size = new System.Drawing.Size(189, 21);
            this.cboSecSymbolMCX_SPREAD.TabIndex = 54;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolMCX_SPREAD, "Security Symbol");
            this.cboSecSymbolMCX_SPREAD.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolMCX_SPREAD.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolMCX_SPREAD.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolMCX_SPREAD.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolMCX_SPREAD.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolMCX_SPREAD.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolMCX_SPREAD.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboInsNameMCXSX_F
            // 
            this.cboInsNameMCXSX_F.FormattingEnabled = true;
            this.cboInsNameMCXSX_F.Location = new System.Drawing.Point(116, 353);
            this.cboInsNameMCXSX_F.Name = "cboInsNameMCXSX_F";
            this.cboInsNameMCXSX_F.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameMCXSX_F.TabIndex = 3;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameMCXSX_F, "Instrument Name");
            this.cboInsNameMCXSX_F.SelectedIndexChanged += new System.EventHandler(this.cboInsNameMCXSX_F_SelectedIndexChanged);
            this.cboInsNameMCXSX_F.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameMCXSX_F.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboInsNameMCXSX_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameMCXSX_F.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameMCXSX_F.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolMCXSX_F_FUTCUR
            // 
            this.cboSecSymbolMCXSX_F_FUTCUR.FormattingEnabled = true;
            this.cboSecSymbolMCXSX_F_FUTCUR.Location = new System.Drawing.Point(193, 353);
            this.cboSecSymbolMCXSX_F_FUTCUR.Name = "cboSecSymbolMCXSX_F_FUTCUR";
            this.cboSecSymbolMCXSX_F_FUTCUR.Size = new System.Drawing.Size(153, 21);
            this.cboSecSymbolMCXSX_F_FUTCUR.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolMCXSX_F_FUTCUR, "Security Symbol");
            this.cboSecSymbolMCXSX_F_FUTCUR.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolMCXSX_F_FUTCUR.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolMCXSX_F_FUTCUR.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolMCXSX_F_FUTCUR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolMCXSX_F_FUTCUR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolMCXSX_F_FUTCUR.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolMCXSX_F_FUTCUR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboExpDateMCXSX_F
            // 
            this.cboExpDateMCXSX_F.FormattingEnabled = true;
            this.cboExpDateMCXSX_F.Location = new System.Drawing.Point(370, 350);
            this.cboExpDateMCXSX_F.Name = "cboExpDateMCXSX_F";
            this.cboExpDateMCXSX_F.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateMCXSX_F.TabIndex = 5;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateMCXSX_F, "Expiry Date");
            this.cboExpDateMCXSX_F.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateMCXSX_F.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateMCXSX_F.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateMCXSX_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateMCXSX_F.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateMCXSX_F.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboInsNameMCXSX_S
            // 
            this.cboInsNameMCXSX_S.FormattingEnabled = true;
            this.cboInsNameMCXSX_S.Location = new System.Drawing.Point(116, 381);
            this.cboInsNameMCXSX_S.Name = "cboInsNameMCXSX_S";
            this.cboInsNameMCXSX_S.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameMCXSX_S.TabIndex = 3;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameMCXSX_S, "Instrument Name");
            this.cboInsNameMCXSX_S.SelectedIndexChanged += new System.EventHandler(this.cboInsNameMCXSX_S_SelectedIndexChanged);
            this.cboInsNameMCXSX_S.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameMCXSX_S.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboInsNameMCXSX_S.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameMCXSX_S.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameMCXSX_S.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolMCXSX_S_CUR
            // 
            this.cboSecSymbolMCXSX_S_CUR.FormattingEnabled = true;
            this.cboSecSymbolMCXSX_S_CUR.Location = new System.Drawing.Point(192, 381);
            this.cboSecSymbolMCXSX_S_CUR.Name = "cboSecSymbolMCXSX_S_CUR";
            this.cboSecSymbolMCXSX_S_CUR.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolMCXSX_S_CUR.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolMCXSX_S_CUR, "Security Symbol");
            this.cboSecSymbolMCXSX_S_CUR.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolMCXSX_S_CUR.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolMCXSX_S_CUR.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolMCXSX_S_CUR.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolMCXSX_S_CUR.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cbomcxsxeqsymbolname
            // 
            this.cbomcxsxeqsymbolname.FormattingEnabled = true;
            this.cbomcxsxeqsymbolname.Location = new System.Drawing.Point(190, 28);
            this.cbomcxsxeqsymbolname.Name = "cbomcxsxeqsymbolname";
            this.cbomcxsxeqsymbolname.Size = new System.Drawing.Size(135, 21);
            this.cbomcxsxeqsymbolname.TabIndex = 70;
            this.ttSecurityToolbar.SetToolTip(this.cbomcxsxeqsymbolname, "Symbol name");
            this.cbomcxsxeqsymbolname.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cbomcxsxeqsymbolname.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cbomcxsxeqsymbolname.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cbomcxsxeqsymbolname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cbomcxsxeqsymbolname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cbomcxsxeqsymbolname.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cbomcxsxeqsymbolname.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cbomcxsxeqseries
            // 
            this.cbomcxsxeqseries.FormattingEnabled = true;
            this.cbomcxsxeqseries.Location = new System.Drawing.Point(351, 29);
            this.cbomcxsxeqseries.Name = "cbomcxsxeqseries";
            this.cbomcxsxeqseries.Size = new System.Drawing.Size(48, 21);
            this.cbomcxsxeqseries.TabIndex = 71;
            this.ttSecurityToolbar.SetToolTip(this.cbomcxsxeqseries, "Series");
            this.cbomcxsxeqseries.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cbomcxsxeqseries.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cbomcxsxeqseries.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cbomcxsxeqseries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cbomcxsxeqseries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cbomcxsxeqseries.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cbomcxsxeqseries.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cbomcxsxeqcompname
            // 
            this.cbomcxsxeqcompname.FormattingEnabled = true;
            this.cbomcxsxeqcompname.Location = new System.Drawing.Point(399, 29);
            this.cbomcxsxeqcompname.Name = "cbomcxsxeqcompname";
            this.cbomcxsxeqcompname.Size = new System.Drawing.Size(208, 21);
            this.cbomcxsxeqcompname.TabIndex = 72;
            this.ttSecurityToolbar.SetToolTip(this.cbomcxsxeqcompname, "Company name");
            this.cbomcxsxeqcompname.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cbomcxsxeqcompname.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cbomcxsxeqcompname.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cbomcxsxeqcompname.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cbomcxsxeqcompname.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cbomcxsxeqcompname.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cbomcxsxeqcompname.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // CboMcxsxfoOptionT
            // 
            this.CboMcxsxfoOptionT.FormattingEnabled = true;
            this.CboMcxsxfoOptionT.Location = new System.Drawing.Point(494, 191);
            this.CboMcxsxfoOptionT.Name = "CboMcxsxfoOptionT";
            this.CboMcxsxfoOptionT.Size = new System.Drawing.Size(48, 21);
            this.CboMcxsxfoOptionT.TabIndex = 79;
            this.ttSecurityToolbar.SetToolTip(this.CboMcxsxfoOptionT, "Option Type");
            this.CboMcxsxfoOptionT.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.CboMcxsxfoOptionT.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.CboMcxsxfoOptionT.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.CboMcxsxfoOptionT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.CboMcxsxfoOptionT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.CboMcxsxfoOptionT.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.CboMcxsxfoOptionT.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // CbomcsxfoStricP
            // 
            this.CbomcsxfoStricP.FormattingEnabled = true;
            this.CbomcsxfoStricP.Location = new System.Drawing.Point(407, 191);
            this.CbomcsxfoStricP.Name = "CbomcsxfoStricP";
            this.CbomcsxfoStricP.Size = new System.Drawing.Size(85, 21);
            this.CbomcsxfoStricP.TabIndex = 78;
            this.ttSecurityToolbar.SetToolTip(this.CbomcsxfoStricP, "Strick Price");
            this.CbomcsxfoStricP.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.CbomcsxfoStricP.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.CbomcsxfoStricP.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.CbomcsxfoStricP.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.CbomcsxfoStricP.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.CbomcsxfoStricP.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.CbomcsxfoStricP.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // CbomcxsxfoEDate
            // 
            this.CbomcxsxfoEDate.FormattingEnabled = true;
            this.CbomcxsxfoEDate.Location = new System.Drawing.Point(320, 191);
            this.CbomcxsxfoEDate.Name = "CbomcxsxfoEDate";
            this.CbomcxsxfoEDate.Size = new System.Drawing.Size(85, 21);
            this.CbomcxsxfoEDate.TabIndex = 77;
            this.ttSecurityToolbar.SetToolTip(this.CbomcxsxfoEDate, "Expiry Date");
            this.CbomcxsxfoEDate.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.CbomcxsxfoEDate.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.CbomcxsxfoEDate.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.CbomcxsxfoEDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.CbomcxsxfoEDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.CbomcxsxfoEDate.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.CbomcxsxfoEDate.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolNSE_F_FUTIVX
            // 
            this.cboSecSymbolNSE_F_FUTIVX.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolNSE_F_FUTIVX.FormattingEnabled = true;
            this.cboSecSymbolNSE_F_FUTIVX.Location = new System.Drawing.Point(200, 83);
            this.cboSecSymbolNSE_F_FUTIVX.MaxLength = 14;
            this.cboSecSymbolNSE_F_FUTIVX.Name = "cboSecSymbolNSE_F_FUTIVX";
            this.cboSecSymbolNSE_F_FUTIVX.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolNSE_F_FUTIVX.TabIndex = 12;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNSE_F_FUTIVX, "Security Symbol");
            this.cboSecSymbolNSE_F_FUTIVX.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNSE_F_FUTIVX.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNSE_F_FUTIVX.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNSE_F_FUTIVX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNSE_F_FUTIVX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNSE_F_FUTIVX.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNSE_F_FUTIVX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDBSE_S_USDCUR
            // 
            this.cboSecSymbolCDBSE_S_USDCUR.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolCDBSE_S_USDCUR.FormattingEnabled = true;
            this.cboSecSymbolCDBSE_S_USDCUR.Location = new System.Drawing.Point(192, 408);
            this.cboSecSymbolCDBSE_S_USDCUR.MaxLength = 14;
            this.cboSecSymbolCDBSE_S_USDCUR.Name = "cboSecSymbolCDBSE_S_USDCUR";
            this.cboSecSymbolCDBSE_S_USDCUR.Size = new System.Drawing.Size(151, 21);
            this.cboSecSymbolCDBSE_S_USDCUR.TabIndex = 67;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolCDBSE_S_USDCUR, "Security Symbol");
            // 
            // cboInsNameCDBSE_S
            // 
            this.cboInsNameCDBSE_S.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameCDBSE_S.FormattingEnabled = true;
            this.cboInsNameCDBSE_S.Location = new System.Drawing.Point(115, 435);
            this.cboInsNameCDBSE_S.MaxLength = 14;
            this.cboInsNameCDBSE_S.Name = "cboInsNameCDBSE_S";
            this.cboInsNameCDBSE_S.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameCDBSE_S.TabIndex = 82;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameCDBSE_S, "Instrument Name");
            this.cboInsNameCDBSE_S.SelectedIndexChanged += new System.EventHandler(this.cboInsNameCDBSE_S_SelectedIndexChanged);
            this.cboInsNameCDBSE_S.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameCDBSE_S.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboInsNameCDBSE_S.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameCDBSE_S.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameCDBSE_S.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboExpDateCDBSE_F
            // 
            this.cboExpDateCDBSE_F.BackColor = System.Drawing.SystemColors.Window;
            this.cboExpDateCDBSE_F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDateCDBSE_F.FormatString = "dMMMyyyy";
            this.cboExpDateCDBSE_F.FormattingEnabled = true;
            this.cboExpDateCDBSE_F.Location = new System.Drawing.Point(369, 460);
            this.cboExpDateCDBSE_F.Name = "cboExpDateCDBSE_F";
            this.cboExpDateCDBSE_F.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateCDBSE_F.TabIndex = 102;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateCDBSE_F, "Expiry Date");
            this.cboExpDateCDBSE_F.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateCDBSE_F.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateCDBSE_F.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateCDBSE_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateCDBSE_F.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateCDBSE_F.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboInsNameCDBSE_F
            // 
            this.cboInsNameCDBSE_F.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameCDBSE_F.FormattingEnabled = true;
            this.cboInsNameCDBSE_F.Location = new System.Drawing.Point(116, 459);
            this.cboInsNameCDBSE_F.MaxLength = 6;
            this.cboInsNameCDBSE_F.Name = "cboInsNameCDBSE_F";
            this.cboInsNameCDBSE_F.Size = new System.Drawing.Size(77, 21);
            this.cboInsNameCDBSE_F.TabIndex = 95;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameCDBSE_F, "Instrument Name");
            this.cboInsNameCDBSE_F.SelectedIndexChanged += new System.EventHandler(this.cboInsNameCDBSE_F_SelectedIndexChanged);
            this.cboInsNameCDBSE_F.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameCDBSE_F.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboInsNameCDBSE_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameCDBSE_F.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameCDBSE_F.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolCDBSE_F_FUTSTK
            // 
            this.cboSecSymbolCDBSE_F_FUTSTK.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolCDBSE_F_FUTSTK.FormattingEnabled = true;
            this.cboSecSymbolCDBSE_F_FUTSTK.Location = new System.Drawing.Point(193, 460);
            this.cboSecSymbolCDBSE_F_FUTSTK.MaxLength = 14;
            this.cboSecSymbolCDBSE_F_FUTSTK.Name = "cboSecSymbolCDBSE_F_FUTSTK";
            this.cboSecSymbolCDBSE_F_FUTSTK.Size = new System.Drawing.Size(151, 21);
            this.cboSecSymbolCDBSE_F_FUTSTK.TabIndex = 99;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolCDBSE_F_FUTSTK, "Security Symbol");
            this.cboSecSymbolCDBSE_F_FUTSTK.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolCDBSE_F_FUTSTK.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolCDBSE_F_FUTSTK.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolCDBSE_F_FUTSTK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolCDBSE_F_FUTSTK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolCDBSE_F_FUTSTK.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboIndexSymbol
            // 
            this.cboIndexSymbol.BackColor = System.Drawing.SystemColors.Window;
            this.cboIndexSymbol.FormattingEnabled = true;
            this.cboIndexSymbol.Location = new System.Drawing.Point(115, 483);
            this.cboIndexSymbol.MaxLength = 14;
            this.cboIndexSymbol.Name = "cboIndexSymbol";
            this.cboIndexSymbol.Size = new System.Drawing.Size(165, 21);
            this.cboIndexSymbol.TabIndex = 103;
            this.ttSecurityToolbar.SetToolTip(this.cboIndexSymbol, "Index ");
            this.cboIndexSymbol.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
        }
    }
}
