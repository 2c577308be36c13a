#pragma warning disable 1591

namespace EltaDor.UI.CustomControls
{
    partial class SecurityToolBar
    {
        private void InitializeComponentPart3()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityToolBar));
            this.cboIndexSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            // 
            // cboComIndex
            // 
            this.cboComIndex.BackColor = System.Drawing.SystemColors.Window;
            this.cboComIndex.FormattingEnabled = true;
            this.cboComIndex.Location = new System.Drawing.Point(163, 140);
            this.cboComIndex.MaxLength = 14;
            this.cboComIndex.Name = "cboComIndex";
            this.cboComIndex.Size = new System.Drawing.Size(189, 21);
            this.cboComIndex.TabIndex = 104;
            this.ttSecurityToolbar.SetToolTip(this.cboComIndex, "Commodity Index");
            this.cboComIndex.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboComIndex.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboComIndex.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboComIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboComIndex.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboComIndex.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboComIndex.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboMCXSXSymbolOPTINT
            // 
            this.cboMCXSXSymbolOPTINT.BackColor = System.Drawing.Color.White;
            this.cboMCXSXSymbolOPTINT.FormattingEnabled = true;
            this.cboMCXSXSymbolOPTINT.Location = new System.Drawing.Point(192, 408);
            this.cboMCXSXSymbolOPTINT.MaxLength = 14;
            this.cboMCXSXSymbolOPTINT.Name = "cboMCXSXSymbolOPTINT";
            this.cboMCXSXSymbolOPTINT.Size = new System.Drawing.Size(151, 21);
            this.cboMCXSXSymbolOPTINT.TabIndex = 66;
            this.ttSecurityToolbar.SetToolTip(this.cboMCXSXSymbolOPTINT, "Security Symbol");
            this.cboMCXSXSymbolOPTINT.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMCXSXSymbolOPTINT.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMCXSXSymbolOPTINT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboMCXSXSymbolOPTINT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboMCXSXSymbolOPTINT.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboMCXSXSymbolOPTINT.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboMCXSXSymbolOPTIRO
            // 
            this.cboMCXSXSymbolOPTIRO.BackColor = System.Drawing.Color.White;
            this.cboMCXSXSymbolOPTIRO.FormattingEnabled = true;
            this.cboMCXSXSymbolOPTIRO.Location = new System.Drawing.Point(192, 408);
            this.cboMCXSXSymbolOPTIRO.MaxLength = 14;
            this.cboMCXSXSymbolOPTIRO.Name = "cboMCXSXSymbolOPTIRO";
            this.cboMCXSXSymbolOPTIRO.Size = new System.Drawing.Size(151, 21);
            this.cboMCXSXSymbolOPTIRO.TabIndex = 66;
            this.ttSecurityToolbar.SetToolTip(this.cboMCXSXSymbolOPTIRO, "Security Symbol");
            this.cboMCXSXSymbolOPTIRO.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMCXSXSymbolOPTIRO.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMCXSXSymbolOPTIRO.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboMCXSXSymbolOPTIRO.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboMCXSXSymbolOPTIRO.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboMCXSXSymbolOPTIRO.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // btnNSEOptSearchMode
            // 
            this.btnNSEOptSearchMode.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNSEOptSearchMode.Image = ((System.Drawing.Image)(resources.GetObject("btnNSEOptSearchMode.Image")));
            this.btnNSEOptSearchMode.Location = new System.Drawing.Point(347, 2);
            this.btnNSEOptSearchMode.Margin = new System.Windows.Forms.Padding(0);
            this.btnNSEOptSearchMode.Name = "btnNSEOptSearchMode";
            this.btnNSEOptSearchMode.Size = new System.Drawing.Size(22, 20);
            this.btnNSEOptSearchMode.TabIndex = 107;
            this.btnNSEOptSearchMode.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnNSEOptSearchMode, "Change Symbol Search Mode");
            this.btnNSEOptSearchMode.UseVisualStyleBackColor = true;
            this.btnNSEOptSearchMode.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnNSEFutSearch
            // 
            this.btnNSEFutSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNSEFutSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnNSEFutSearch.Image")));
            this.btnNSEFutSearch.Location = new System.Drawing.Point(353, 84);
            this.btnNSEFutSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnNSEFutSearch.Name = "btnNSEFutSearch";
            this.btnNSEFutSearch.Size = new System.Drawing.Size(22, 20);
            this.btnNSEFutSearch.TabIndex = 108;
            this.btnNSEFutSearch.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnNSEFutSearch, "Change Symbol Search Mode");
            this.btnNSEFutSearch.UseVisualStyleBackColor = true;
            this.btnNSEFutSearch.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnBSEFutSearch
            // 
            this.btnBSEFutSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBSEFutSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnBSEFutSearch.Image")));
            this.btnBSEFutSearch.Location = new System.Drawing.Point(297, 192);
            this.btnBSEFutSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnBSEFutSearch.Name = "btnBSEFutSearch";
            this.btnBSEFutSearch.Size = new System.Drawing.Size(22, 20);
            this.btnBSEFutSearch.TabIndex = 109;
            this.btnBSEFutSearch.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnBSEFutSearch, "Change Symbol Search Mode");
            this.btnBSEFutSearch.UseVisualStyleBackColor = true;
            this.btnBSEFutSearch.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnBSEOptSearch
            // 
            this.btnBSEOptSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBSEOptSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnBSEOptSearch.Image")));
            this.btnBSEOptSearch.Location = new System.Drawing.Point(297, 219);
            this.btnBSEOptSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnBSEOptSearch.Name = "btnBSEOptSearch";
            this.btnBSEOptSearch.Size = new System.Drawing.Size(22, 20);
            this.btnBSEOptSearch.TabIndex = 110;
            this.btnBSEOptSearch.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnBSEOptSearch, "Change Symbol Search Mode");
            this.btnBSEOptSearch.UseVisualStyleBackColor = true;
            this.btnBSEOptSearch.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnCDNSEFutSearch
            // 
            this.btnCDNSEFutSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCDNSEFutSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnCDNSEFutSearch.Image")));
            this.btnCDNSEFutSearch.Location = new System.Drawing.Point(346, 246);
            this.btnCDNSEFutSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnCDNSEFutSearch.Name = "btnCDNSEFutSearch";
            this.btnCDNSEFutSearch.Size = new System.Drawing.Size(22, 20);
            this.btnCDNSEFutSearch.TabIndex = 111;
            this.btnCDNSEFutSearch.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnCDNSEFutSearch, "Change Symbol Search Mode");
            this.btnCDNSEFutSearch.UseVisualStyleBackColor = true;
            this.btnCDNSEFutSearch.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnCDNSESpread
            // 
            this.btnCDNSESpread.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCDNSESpread.Image = ((System.Drawing.Image)(resources.GetObject("btnCDNSESpread.Image")));
            this.btnCDNSESpread.Location = new System.Drawing.Point(346, 273);
            this.btnCDNSESpread.Margin = new System.Windows.Forms.Padding(0);
            this.btnCDNSESpread.Name = "btnCDNSESpread";
            this.btnCDNSESpread.Size = new System.Drawing.Size(22, 20);
            this.btnCDNSESpread.TabIndex = 112;
            this.btnCDNSESpread.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnCDNSESpread, "Change Symbol Search Mode");
            this.btnCDNSESpread.UseVisualStyleBackColor = true;
            this.btnCDNSESpread.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnCDNSEOpt
            // 
            this.btnCDNSEOpt.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCDNSEOpt.Image = ((System.Drawing.Image)(resources.GetObject("btnCDNSEOpt.Image")));
            this.btnCDNSEOpt.Location = new System.Drawing.Point(346, 299);
            this.btnCDNSEOpt.Margin = new System.Windows.Forms.Padding(0);
            this.btnCDNSEOpt.Name = "btnCDNSEOpt";
            this.btnCDNSEOpt.Size = new System.Drawing.Size(22, 20);
            this.btnCDNSEOpt.TabIndex = 113;
            this.btnCDNSEOpt.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnCDNSEOpt, "Change Symbol Search Mode");
            this.btnCDNSEOpt.UseVisualStyleBackColor = true;
            this.btnCDNSEOpt.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnMCXSXFut
            // 
            this.btnMCXSXFut.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMCXSXFut.Image = ((System.Drawing.Image)(resources.GetObject("btnMCXSXFut.Image")));
            this.btnMCXSXFut.Location = new System.Drawing.Point(347, 354);
            this.btnMCXSXFut.Margin = new System.Windows.Forms.Padding(0);
            this.btnMCXSXFut.Name = "btnMCXSXFut";
            this.btnMCXSXFut.Size = new System.Drawing.Size(22, 20);
            this.btnMCXSXFut.TabIndex = 114;
            this.btnMCXSXFut.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnMCXSXFut, "Change Symbol Search Mode");
            this.btnMCXSXFut.UseVisualStyleBackColor = true;
            this.btnMCXSXFut.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnMCXSXSpread
            // 
            this.btnMCXSXSpread.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMCXSXSpread.Image = ((System.Drawing.Image)(resources.GetObject("btnMCXSXSpread.Image")));
            this.btnMCXSXSpread.Location = new System.Drawing.Point(346, 382);
            this.btnMCXSXSpread.Margin = new System.Windows.Forms.Padding(0);
            this.btnMCXSXSpread.Name = "btnMCXSXSpread";
            this.btnMCXSXSpread.Size = new System.Drawing.Size(22, 20);
            this.btnMCXSXSpread.TabIndex = 115;
            this.btnMCXSXSpread.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnMCXSXSpread, "Change Symbol Search Mode");
            this.btnMCXSXSpread.UseVisualStyleBackColor = true;
            this.btnMCXSXSpread.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnMCXSXOpt
            // 
            this.btnMCXSXOpt.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMCXSXOpt.Image = ((System.Drawing.Image)(resources.GetObject("btnMCXSXOpt.Image")));
            this.btnMCXSXOpt.Location = new System.Drawing.Point(345, 409);
            this.btnMCXSXOpt.Margin = new System.Windows.Forms.Padding(0);
            this.btnMCXSXOpt.Name = "btnMCXSXOpt";
            this.btnMCXSXOpt.Size = new System.Drawing.Size(22, 20);
            this.btnMCXSXOpt.TabIndex = 116;
            this.btnMCXSXOpt.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnMCXSXOpt, "Change Symbol Search Mode");
            this.btnMCXSXOpt.UseVisualStyleBackColor = true;
            this.btnMCXSXOpt.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnCDBSEOpt
            // 
            this.btnCDBSEOpt.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCDBSEOpt.Image = ((System.Drawing.Image)(resources.GetObject("btnCDBSEOpt.Image")));
            this.btnCDBSEOpt.Location = new System.Drawing.Point(345, 435);
            this.btnCDBSEOpt.Margin = new System.Windows.Forms.Padding(0);
            this.btnCDBSEOpt.Name = "btnCDBSEOpt";
            this.btnCDBSEOpt.Size = new System.Drawing.Size(22, 20);
            this.btnCDBSEOpt.TabIndex = 117;
            this.btnCDBSEOpt.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnCDBSEOpt, "Change Symbol Search Mode");
            this.btnCDBSEOpt.UseVisualStyleBackColor = true;
            this.btnCDBSEOpt.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnCDBSEFutSpread
            // 
            this.btnCDBSEFutSpread.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCDBSEFutSpread.Image = ((System.Drawing.Image)(resources.GetObject("btnCDBSEFutSpread.Image")));
            this.btnCDBSEFutSpread.Location = new System.Drawing.Point(346, 460);
            this.btnCDBSEFutSpread.Margin = new System.Windows.Forms.Padding(0);
            this.btnCDBSEFutSpread.Name = "btnCDBSEFutSpread";
            this.btnCDBSEFutSpread.Size = new System.Drawing.Size(22, 20);
            this.btnCDBSEFutSpread.TabIndex = 118;
            this.btnCDBSEFutSpread.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnCDBSEFutSpread, "Change Symbol Search Mode");
            this.btnCDBSEFutSpread.UseVisualStyleBackColor = true;
            this.btnCDBSEFutSpread.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnIndex
            // 
            this.btnIndex.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnIndex.Image = ((System.Drawing.Image)(resources.GetObject("btnIndex.Image")));
            this.btnIndex.Location = new System.Drawing.Point(281, 484);
            this.btnIndex.Margin = new System.Windows.Forms.Padding(0);
            this.btnIndex.Name = "btnIndex";
            this.btnIndex.Size = new System.Drawing.Size(22, 20);
            this.btnIndex.TabIndex = 119;
            this.btnIndex.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnIndex, "Change Symbol Search Mode");
            this.btnIndex.UseVisualStyleBackColor = true;
            this.btnIndex.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnBSEEqSearch
            // 
            this.btnBSEEqSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnBSEEqSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnBSEEqSearch.Image")));
            this.btnBSEEqSearch.Location = new System.Drawing.Point(328, 29);
            this.btnBSEEqSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnBSEEqSearch.Name = "btnBSEEqSearch";
            this.btnBSEEqSearch.Size = new System.Drawing.Size(22, 20);
            this.btnBSEEqSearch.TabIndex = 120;
            this.btnBSEEqSearch.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnBSEEqSearch, "Change Symbol Search Mode");
            this.btnBSEEqSearch.UseVisualStyleBackColor = true;
            this.btnBSEEqSearch.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnNSEEqSearch
            // 
            this.btnNSEEqSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNSEEqSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnNSEEqSearch.Image")));
            this.btnNSEEqSearch.Location = new System.Drawing.Point(253, 55);
            this.btnNSEEqSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnNSEEqSearch.Name = "btnNSEEqSearch";
            this.btnNSEEqSearch.Size = new System.Drawing.Size(22, 20);
            this.btnNSEEqSearch.TabIndex = 121;
            this.btnNSEEqSearch.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnNSEEqSearch, "Change Symbol Search Mode");
            this.btnNSEEqSearch.UseVisualStyleBackColor = true;
            this.btnNSEEqSearch.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnNCDEXSearch
            // 
            this.btnNCDEXSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnNCDEXSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnNCDEXSearch.Image")));
            this.btnNCDEXSearch.Location = new System.Drawing.Point(354, 140);
            this.btnNCDEXSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnNCDEXSearch.Name = "btnNCDEXSearch";
            this.btnNCDEXSearch.Size = new System.Drawing.Size(22, 20);
            this.btnNCDEXSearch.TabIndex = 122;
            this.btnNCDEXSearch.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnNCDEXSearch, "Change Symbol Search Mode");
            this.btnNCDEXSearch.UseVisualStyleBackColor = true;
            this.btnNCDEXSearch.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // btnMCXSearch
            // 
            this.btnMCXSearch.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnMCXSearch.Image = ((System.Drawing.Image)(resources.GetObject("btnMCXSearch.Image")));
            this.btnMCXSearch.Location = new System.Drawing.Point(354, 164);
            this.btnMCXSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnMCXSearch.Name = "btnMCXSearch";
            this.btnMCXSearch.Size = new System.Drawing.Size(22, 20);
            this.btnMCXSearch.TabIndex = 123;
            this.btnMCXSearch.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnMCXSearch, "Change Symbol Search Mode");
            this.btnMCXSearch.UseVisualStyleBackColor = true;
            this.btnMCXSearch.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // txtNSEEQ
            // 
            this.txtNSEEQ.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNSEEQ.Location = new System.Drawing.Point(117, 54);
            this.txtNSEEQ.MaxLength = 50;
            this.txtNSEEQ.Name = "txtNSEEQ";
            this.txtNSEEQ.Size = new System.Drawing.Size(135, 20);
            this.txtNSEEQ.TabIndex = 7;
            this.ttSecurityToolbar.SetToolTip(this.txtNSEEQ, "Security Symbol and Name");
            this.txtNSEEQ.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtNSEEQ.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtNSEEQ.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtNSE_F_Symbol
            // 
            this.txtNSE_F_Symbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNSE_F_Symbol.Location = new System.Drawing.Point(200, 83);
            this.txtNSE_F_Symbol.MaxLength = 14;
            this.txtNSE_F_Symbol.Name = "txtNSE_F_Symbol";
            this.txtNSE_F_Symbol.Size = new System.Drawing.Size(152, 20);
            this.txtNSE_F_Symbol.TabIndex = 12;
            this.ttSecurityToolbar.SetToolTip(this.txtNSE_F_Symbol, "Security Symbol");
            this.txtNSE_F_Symbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtNSE_F_Symbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtNSE_F_Symbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtNSE_O_Symbol
            // 
            this.txtNSE_O_Symbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNSE_O_Symbol.Location = new System.Drawing.Point(200, 2);
            this.txtNSE_O_Symbol.MaxLength = 14;
            this.txtNSE_O_Symbol.Name = "txtNSE_O_Symbol";
            this.txtNSE_O_Symbol.Size = new System.Drawing.Size(146, 20);
            this.txtNSE_O_Symbol.TabIndex = 15;
            this.ttSecurityToolbar.SetToolTip(this.txtNSE_O_Symbol, "Security Symbol");
            this.txtNSE_O_Symbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtNSE_O_Symbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtNSE_O_Symbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtBSEEqSymbol
            // 
            this.txtBSEEqSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBSEEqSymbol.Location = new System.Drawing.Point(191, 29);
            this.txtBSEEqSymbol.MaxLength = 500;
            this.txtBSEEqSymbol.Name = "txtBSEEqSymbol";
            this.txtBSEEqSymbol.Size = new System.Drawing.Size(135, 20);
            this.txtBSEEqSymbol.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtBSEEqSymbol, "Security Symbol");
            this.txtBSEEqSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtBSEEqSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtBSEEqSymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtBSE_F_Symbol
            // 
            this.txtBSE_F_Symbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBSE_F_Symbol.Location = new System.Drawing.Point(193, 191);
            this.txtBSE_F_Symbol.MaxLength = 14;
            this.txtBSE_F_Symbol.Name = "txtBSE_F_Symbol";
            this.txtBSE_F_Symbol.Size = new System.Drawing.Size(103, 20);
            this.txtBSE_F_Symbol.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtBSE_F_Symbol, "Security Symbol");
            this.txtBSE_F_Symbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtBSE_F_Symbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtBSE_F_Symbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtBSE_O_Symbol
            // 
            this.txtBSE_O_Symbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBSE_O_Symbol.Location = new System.Drawing.Point(193, 218);
            this.txtBSE_O_Symbol.MaxLength = 14;
            this.txtBSE_O_Symbol.Name = "txtBSE_O_Symbol";
            this.txtBSE_O_Symbol.Size = new System.Drawing.Size(103, 20);
            this.txtBSE_O_Symbol.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtBSE_O_Symbol, "Security Symbol");
            this.txtBSE_O_Symbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtBSE_O_Symbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtBSE_O_Symbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtMCXFUTSymbol
            // 
            this.txtMCXFUTSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMCXFUTSymbol.Location = new System.Drawing.Point(163, 163);
            this.txtMCXFUTSymbol.MaxLength = 14;
            this.txtMCXFUTSymbol.Name = "txtMCXFUTSymbol";
            this.txtMCXFUTSymbol.Size = new System.Drawing.Size(189, 20);
            this.txtMCXFUTSymbol.TabIndex = 54;
            this.ttSecurityToolbar.SetToolTip(this.txtMCXFUTSymbol, "Security Symbol");
            this.txtMCXFUTSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtMCXFUTSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtMCXFUTSymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtNCDEXFUTSymbol
            // 
            this.txtNCDEXFUTSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNCDEXFUTSymbol.Location = new System.Drawing.Point(164, 140);
            this.txtNCDEXFUTSymbol.MaxLength = 14;
            this.txtNCDEXFUTSymbol.Name = "txtNCDEXFUTSymbol";
            this.txtNCDEXFUTSymbol.Size = new System.Drawing.Size(189, 20);
            this.txtNCDEXFUTSymbol.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtNCDEXFUTSymbol, "Security Symbol");
            this.txtNCDEXFUTSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtNCDEXFUTSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtNCDEXFUTSymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtNCDEXCOMSymbol
            // 
            this.txtNCDEXCOMSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNCDEXCOMSymbol.Location = new System.Drawing.Point(163, 140);
            this.txtNCDEXCOMSymbol.MaxLength = 14;
            this.txtNCDEXCOMSymbol.Name = "txtNCDEXCOMSymbol";
            this.txtNCDEXCOMSymbol.Size = new System.Drawing.Size(189, 20);
            this.txtNCDEXCOMSymbol.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtNCDEXCOMSymbol, "Security Symbol");
            this.txtNCDEXCOMSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtNCDEXCOMSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtNCDEXCOMSymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtMCXCOMSymbol
            // 
            this.txtMCXCOMSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMCXCOMSymbol.Location = new System.Drawing.Point(163, 163);
            this.txtMCXCOMSymbol.MaxLength = 14;
            this.txtMCXCOMSymbol.Name = "txtMCXCOMSymbol";
            this.txtMCXCOMSymbol.Size = new System.Drawing.Size(189, 20);
            this.txtMCXCOMSymbol.TabIndex = 54;
            this.ttSecurityToolbar.SetToolTip(this.txtMCXCOMSymbol, "Security Symbol");
            this.txtMCXCOMSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtMCXCOMSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtMCXCOMSymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtMCXIndex
            // 
            this.txtMCXIndex.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMCXIndex.Location = new System.Drawing.Point(164, 140);
            this.txtMCXIndex.MaxLength = 14;
            this.txtMCXIndex.Name = "txtMCXIndex";
            this.txtMCXIndex.Size = new System.Drawing.Size(189, 20);
            this.txtMCXIndex.TabIndex = 104;
            this.ttSecurityToolbar.SetToolTip(this.txtMCXIndex, "Security Symbol");
            this.txtMCXIndex.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtMCXIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtMCXIndex.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtNSEIndex
            // 
            this.txtNSEIndex.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNSEIndex.Location = new System.Drawing.Point(115, 483);
            this.txtNSEIndex.MaxLength = 14;
            this.txtNSEIndex.Name = "txtNSEIndex";
            this.txtNSEIndex.Size = new System.Drawing.Size(165, 20);
            this.txtNSEIndex.TabIndex = 103;
            this.ttSecurityToolbar.SetToolTip(this.txtNSEIndex, "Security Symbol");
            this.txtNSEIndex.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtNSEIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtNSEIndex.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtBSEIndex
            // 
            this.txtBSEIndex.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtBSEIndex.Location = new System.Drawing.Point(115, 483);
            this.txtBSEIndex.MaxLength = 14;
            this.txtBSEIndex.Name = "txtBSEIndex";
            this.txtBSEIndex.Size = new System.Drawing.Size(165, 20);
            this.txtBSEIndex.TabIndex = 103;
            this.ttSecurityToolbar.SetToolTip(this.txtBSEIndex, "Security Symbol");
            this.txtBSEIndex.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtBSEIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtBSEIndex.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtNCDEXIndex
            // 
            this.txtNCDEXIndex.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNCDEXIndex.Location = new System.Drawing.Point(164, 140);
            this.txtNCDEXIndex.MaxLength = 14;
            this.txtNCDEXIndex.Name = "txtNCDEXIndex";
            this.txtNCDEXIndex.Size = new System.Drawing.Size(189, 20);
            this.txtNCDEXIndex.TabIndex = 104;
            this.ttSecurityToolbar.SetToolTip(this.txtNCDEXIndex, "Security Symbol");
            this.txtNCDEXIndex.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtNCDEXIndex.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtNCDEXIndex.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtCDNSE_F
            // 
            this.txtCDNSE_F.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCDNSE_F.Location = new System.Drawing.Point(193, 245);
            this.txtCDNSE_F.MaxLength = 14;
            this.txtCDNSE_F.Name = "txtCDNSE_F";
            this.txtCDNSE_F.Size = new System.Drawing.Size(152, 20);
            this.txtCDNSE_F.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtCDNSE_F, "Security Symbol");
            this.txtCDNSE_F.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtCDNSE_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtCDNSE_F.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtCDNSESpread
            // 
            this.txtCDNSESpread.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCDNSESpread.Location = new System.Drawing.Point(192, 272);
            this.txtCDNSESpread.MaxLength = 14;
            this.txtCDNSESpread.Name = "txtCDNSESpread";
            this.txtCDNSESpread.Size = new System.Drawing.Size(151, 20);
            this.txtCDNSESpread.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtCDNSESpread, "Security Symbol");
            this.txtCDNSESpread.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtCDNSESpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtCDNSESpread.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtCDNSE_O
            // 
            this.txtCDNSE_O.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCDNSE_O.Location = new System.Drawing.Point(194, 298);
            this.txtCDNSE_O.MaxLength = 14;
            this.txtCDNSE_O.Name = "txtCDNSE_O";
            this.txtCDNSE_O.Size = new System.Drawing.Size(152, 20);
            this.txtCDNSE_O.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtCDNSE_O, "Security Symbol");
            this.txtCDNSE_O.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtCDNSE_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtCDNSE_O.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtMCXSX_F
            // 
            this.txtMCXSX_F.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMCXSX_F.Location = new System.Drawing.Point(193, 353);
            this.txtMCXSX_F.MaxLength = 14;
            this.txtMCXSX_F.Name = "txtMCXSX_F";
            this.txtMCXSX_F.Size = new System.Drawing.Size(153, 20);
            this.txtMCXSX_F.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtMCXSX_F, "Security Symbol");
            this.txtMCXSX_F.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtMCXSX_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtMCXSX_F.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtMCXSX_O
            // 
            this.txtMCXSX_O.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMCXSX_O.Location = new System.Drawing.Point(192, 408);
            this.txtMCXSX_O.MaxLength = 14;
            this.txtMCXSX_O.Name = "txtMCXSX_O";
            this.txtMCXSX_O.Size = new System.Drawing.Size(151, 20);
            this.txtMCXSX_O.TabIndex = 66;
            this.ttSecurityToolbar.SetToolTip(this.txtMCXSX_O, "Security Symbol");
            this.txtMCXSX_O.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtMCXSX_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtMCXSX_O.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtCDBSE_O
            // 
            this.txtCDBSE_O.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCDBSE_O.Location = new System.Drawing.Point(194, 435);
            this.txtCDBSE_O.MaxLength = 14;
            this.txtCDBSE_O.Name = "txtCDBSE_O";
            this.txtCDBSE_O.Size = new System.Drawing.Size(151, 20);
            this.txtCDBSE_O.TabIndex = 88;
            this.ttSecurityToolbar.SetToolTip(this.txtCDBSE_O, "Security Symbol");
            this.txtCDBSE_O.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtCDBSE_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtCDBSE_O.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtCDBSE_F
            // 
            this.txtCDBSE_F.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCDBSE_F.Location = new System.Drawing.Point(193, 460);
            this.txtCDBSE_F.MaxLength = 14;
            this.txtCDBSE_F.Name = "txtCDBSE_F";
            this.txtCDBSE_F.Size = new System.Drawing.Size(151, 20);
            this.txtCDBSE_F.TabIndex = 101;
            this.ttSecurityToolbar.SetToolTip(this.txtCDBSE_F, "Security Symbol");
            this.txtCDBSE_F.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtCDBSE_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtCDBSE_F.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtCDBSESpread
            // 
            this.txtCDBSESpread.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCDBSESpread.Location = new System.Drawing.Point(192, 459);
            this.txtCDBSESpread.MaxLength = 14;
            this.txtCDBSESpread.Name = "txtCDBSESpread";
            this.txtCDBSESpread.Size = new System.Drawing.Size(151, 20);
            this.txtCDBSESpread.TabIndex = 101;
            this.ttSecurityToolbar.SetToolTip(this.txtCDBSESpread, "Security Symbol");
            this.txtCDBSESpread.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtCDBSESpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtCDBSESpread.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtCDNSESpot
            // 
            this.txtCDNSESpot.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtCDNSESpot.Location = new System.Drawing.Point(193, 272);
            this.txtCDNSESpot.MaxLength = 14;
            this.txtCDNSESpot.Name = "txtCDNSESpot";
            this.txtCDNSESpot.Size = new System.Drawing.Size(152, 20);
            this.txtCDNSESpot.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtCDNSESpot, "Security Symbol");
            this.txtCDNSESpot.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtCDNSESpot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtCDNSESpot.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtMCXSXSpot
            // 
            this.txtMCXSXSpot.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMCXSXSpot.Location = new System.Drawing.Point(193, 381);
            this.txtMCXSXSpot.MaxLength = 14;
            this.txtMCXSXSpot.Name = "txtMCXSXSpot";
            this.txtMCXSXSpot.Size = new System.Drawing.Size(152, 20);
            this.txtMCXSXSpot.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtMCXSXSpot, "Security Symbol");
            this.txtMCXSXSpot.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtMCXSXSpot.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtMCXSXSpot.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtNCDEXSpread
            // 
            this.txtNCDEXSpread.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNCDEXSpread.Location = new System.Drawing.Point(163, 140);
            this.txtNCDEXSpread.MaxLength = 14;
            this.txtNCDEXSpread.Name = "txtNCDEXSpread";
            this.txtNCDEXSpread.Size = new System.Drawing.Size(189, 20);
            this.txtNCDEXSpread.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtNCDEXSpread, "Security Symbol");
            this.txtNCDEXSpread.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtNCDEXSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtNCDEXSpread.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtMCXSpread
            // 
            this.txtMCXSpread.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMCXSpread.Location = new System.Drawing.Point(163, 163);
            this.txtMCXSpread.MaxLength = 14;
            this.txtMCXSpread.Name = "txtMCXSpread";
            this.txtMCXSpread.Size = new System.Drawing.Size(189, 20);
            this.txtMCXSpread.TabIndex = 54;
            this.ttSecurityToolbar.SetToolTip(this.txtMCXSpread, "Security Symbol");
            this.txtMCXSpread.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtMCXSpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtMCXSpread.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // txtNSESpread
            // 
            this.txtNSESpread.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNSESpread.Location = new System.Drawing.Point(199, 83);
            this.txtNSESpread.MaxLength = 14;
            this.txtNSESpread.Name = "txtNSESpread";
            this.txtNSESpread.Size = new System.Drawing.Size(152, 20);
            this.txtNSESpread.TabIndex = 12;
            this.ttSecurityToolbar.SetToolTip(this.txtNSESpread, "Security Symbol");
            this.txtNSESpread.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtNSESpread.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtNSESpread.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // cboMCXOptionExpiryDate
            // 
            this.cboMCXOptionExpiryDate.BackColor = System.Drawing.SystemColors.Window;
            this.cboMCXOptionExpiryDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMCXOptionExpiryDate.FormattingEnabled = true;
            this.cboMCXOptionExpiryDate.Location = new System.Drawing.Point(378, 165);
            this.cboMCXOptionExpiryDate.MaxLength = 14;
            this.cboMCXOptionExpiryDate.Name = "cboMCXOptionExpiryDate";
            this.cboMCXOptionExpiryDate.Size = new System.Drawing.Size(84, 21);
            this.cboMCXOptionExpiryDate.TabIndex = 126;
            this.ttSecurityToolbar.SetToolTip(this.cboMCXOptionExpiryDate, "Expiry Date");
            this.cboMCXOptionExpiryDate.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboMCXOptionExpiryDate.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMCXOptionExpiryDate.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMCXOptionExpiryDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboMCXOptionExpiryDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboMCXOptionExpiryDate.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboMCXOptionType
            // 
            this.cboMCXOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMCXOptionType.FormattingEnabled = true;
            this.cboMCXOptionType.Location = new System.Drawing.Point(535, 163);
            this.cboMCXOptionType.MaxLength = 2;
            this.cboMCXOptionType.Name = "cboMCXOptionType";
            this.cboMCXOptionType.Size = new System.Drawing.Size(46, 21);
            this.cboMCXOptionType.TabIndex = 128;
            this.ttSecurityToolbar.SetToolTip(this.cboMCXOptionType, "Option Type");
            this.cboMCXOptionType.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboMCXOptionType.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMCXOptionType.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMCXOptionType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboMCXOptionType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            // 
            // cboMCXOptionStrikePrice
            // 
            this.cboMCXOptionStrikePrice.FormattingEnabled = true;
            this.cboMCXOptionStrikePrice.Location = new System.Drawing.Point(463, 163);
            this.cboMCXOptionStrikePrice.MaxLength = 8;
            this.cboMCXOptionStrikePrice.Name = "cboMCXOptionStrikePrice";
            this.cboMCXOptionStrikePrice.Size = new System.Drawing.Size(70, 21);
            this.cboMCXOptionStrikePrice.TabIndex = 127;
            this.ttSecurityToolbar.SetToolTip(this.cboMCXOptionStrikePrice, "Strike Price");
            this.cboMCXOptionStrikePrice.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboMCXOptionStrikePrice.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMCXOptionStrikePrice.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMCXOptionStrikePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            // 
            // txtMCXOptionSymbol
            // 
            this.txtMCXOptionSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMCXOptionSymbol.Location = new System.Drawing.Point(163, 163);
            this.txtMCXOptionSymbol.MaxLength = 14;
            this.txtMCXOptionSymbol.Name = "txtMCXOptionSymbol";
            this.txtMCXOptionSymbol.Size = new System.Drawing.Size(189, 20);
            this.txtMCXOptionSymbol.TabIndex = 54;
            this.ttSecurityToolbar.SetToolTip(this.txtMCXOptionSymbol, "Security Symbol");
            this.txtMCXOptionSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtMCXOptionSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtMCXOptionSymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // cboNCDEXOptionSymbol
            // 
            this.cboNCDEXOptionSymbol.BackColor = System.Drawing.SystemColors.Window;
            this.cboNCDEXOptionSymbol.FormattingEnabled = true;
            this.cboNCDEXOptionSymbol.Location = new System.Drawing.Point(163, 139);
            this.cboNCDEXOptionSymbol.MaxLength = 14;
            this.cboNCDEXOptionSymbol.Name = "cboNCDEXOptionSymbol";
            this.cboNCDEXOptionSymbol.Size = new System.Drawing.Size(189, 21);
            this.cboNCDEXOptionSymbol.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboNCDEXOptionSymbol, "Security Symbol");
            this.cboNCDEXOptionSymbol.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboNCDEXOptionSymbol.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboNCDEXOptionSymbol.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboNCDEXOptionSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboNCDEXOptionSymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboNCDEXOptionSymbol.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboNCDEXOptionSymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // txtNCDEXOptionSymbol
            // 
            this.txtNCDEXOptionSymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtNCDEXOptionSymbol.Location = new System.Drawing.Point(163, 139);
            this.txtNCDEXOptionSymbol.MaxLength = 14;
            this.txtNCDEXOptionSymbol.Name = "txtNCDEXOptionSymbol";
            this.txtNCDEXOptionSymbol.Size = new System.Drawing.Size(189, 20);
            this.txtNCDEXOptionSymbol.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.txtNCDEXOptionSymbol, "Security Symbol");
            this.txtNCDEXOptionSymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtNCDEXOptionSymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtNCDEXOptionSymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // cboNCDEXOptionType
            // 
            this.cboNCDEXOptionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNCDEXOptionType.FormattingEnabled = true;
            this.cboNCDEXOptionType.Location = new System.Drawing.Point(535, 140);
            this.cboNCDEXOptionType.MaxLength = 2;
            this.cboNCDEXOptionType.Name = "cboNCDEXOptionType";
            this.cboNCDEXOptionType.Size = new System.Drawing.Size(46, 21);
            this.cboNCDEXOptionType.TabIndex = 131;
            this.ttSecurityToolbar.SetToolTip(this.cboNCDEXOptionType, "Option Type");
            this.cboNCDEXOptionType.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboNCDEXOptionType.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboNCDEXOptionType.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboNCDEXOptionType.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboNCDEXOptionType.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            // 
            // cboNCDEXOptionStrikePrice
            // 
            this.cboNCDEXOptionStrikePrice.FormattingEnabled = true;
            this.cboNCDEXOptionStrikePrice.Location = new System.Drawing.Point(463, 140);
            this.cboNCDEXOptionStrikePrice.MaxLength = 8;
            this.cboNCDEXOptionStrikePrice.Name = "cboNCDEXOptionStrikePrice";
            this.cboNCDEXOptionStrikePrice.Size = new System.Drawing.Size(70, 21);
            this.cboNCDEXOptionStrikePrice.TabIndex = 130;
            this.ttSecurityToolbar.SetToolTip(this.cboNCDEXOptionStrikePrice, "Strike Price");
            this.cboNCDEXOptionStrikePrice.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboNCDEXOptionStrikePrice.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboNCDEXOptionStrikePrice.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboNCDEXOptionStrikePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            // 
            // cboNCDEXOptionExpDate
            // 
            this.cboNCDEXOptionExpDate.BackColor = System.Drawing.SystemColors.Window;
            this.cboNCDEXOptionExpDate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboNCDEXOptionExpDate.FormattingEnabled = true;
            this.cboNCDEXOptionExpDate.Location = new System.Drawing.Point(377, 140);
            this.cboNCDEXOptionExpDate.MaxLength = 14;
            this.cboNCDEXOptionExpDate.Name = "cboNCDEXOptionExpDate";
            this.cboNCDEXOptionExpDate.Size = new System.Drawing.Size(84, 21);
            this.cboNCDEXOptionExpDate.TabIndex = 5;
            this.ttSecurityToolbar.SetToolTip(this.cboNCDEXOptionExpDate, "Expiry Date");
            this.cboNCDEXOptionExpDate.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboNCDEXOptionExpDate.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboNCDEXOptionExpDate.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboNCDEXOptionExpDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboNCDEXOptionExpDate.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboNCDEXOptionExpDate.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboOFSNSESymbol
            // 
            this.cboOFSNSESymbol.BackColor = System.Drawing.SystemColors.Window;
            this.cboOFSNSESymbol.FormattingEnabled = true;
            this.cboOFSNSESymbol.Location = new System.Drawing.Point(117, 53);
            this.cboOFSNSESymbol.MaxLength = 14;
            this.cboOFSNSESymbol.Name = "cboOFSNSESymbol";
            this.cboOFSNSESymbol.Size = new System.Drawing.Size(135, 21);
            this.cboOFSNSESymbol.TabIndex = 7;
            this.ttSecurityToolbar.SetToolTip(this.cboOFSNSESymbol, "Security Symbol");
            this.cboOFSNSESymbol.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboOFSNSESymbol.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboOFSNSESymbol.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboOFSNSESymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboOFSNSESymbol.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboOFSNSESymbol.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboOFSNSESymbol.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // txtOFSNSESymbol
            // 
            this.txtOFSNSESymbol.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtOFSNSESymbol.Location = new System.Drawing.Point(116, 54);
            this.txtOFSNSESymbol.MaxLength = 14;
            this.txtOFSNSESymbol.Name = "txtOFSNSESymbol";
            this.txtOFSNSESymbol.Size = new System.Drawing.Size(135, 20);
            this.txtOFSNSESymbol.TabIndex = 7;
            this.ttSecurityToolbar.SetToolTip(this.txtOFSNSESymbol, "Security Symbol");
            this.txtOFSNSESymbol.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtOFSNSESymbol.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtOFSNSESymbol.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // cboOFSNSECompanyName
            // 
            this.cboOFSNSECompanyName.BackColor = System.Drawing.SystemColors.Window;
            this.cboOFSNSECompanyName.FormattingEnabled = true;
            this.cboOFSNSECompanyName.Location = new System.Drawing.Point(325, 56);
            this.cboOFSNSECompanyName.MaxLength = 29;
            this.cboOFSNSECompanyName.Name = "cboOFSNSECompanyName";
            this.cboOFSNSECompanyName.Size = new System.Drawing.Size(210, 21);
            this.cboOFSNSECompanyName.TabIndex = 9;
            this.ttSecurityToolbar.SetToolTip(this.cboOFSNSECompanyName, "Security Name");
            this.cboOFSNSECompanyName.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboOFSNSECompanyName.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboOFSNSECompanyName.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboOFSNSECompanyName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboOFSNSECompanyName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboOFSNSECompanyName.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboOFSNSECompanyName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboOFSNSESeries
            // 
            this.cboOFSNSESeries.BackColor = System.Drawing.SystemColors.Window;
            this.cboOFSNSESeries.FormattingEnabled = true;
            this.cboOFSNSESeries.Location = new System.Drawing.Point(276, 56);
            this.cboOFSNSESeries.MaxLength = 2;
            this.cboOFSNSESeries.Name = "cboOFSNSESeries";
            this.cboOFSNSESeries.Size = new System.Drawing.Size(48, 21);
            this.cboOFSNSESeries.TabIndex = 8;
            this.ttSecurityToolbar.SetToolTip(this.cboOFSNSESeries, "Security Series");
            this.cboOFSNSESeries.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboOFSNSESeries.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboOFSNSESeries.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboOFSNSESeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboOFSNSESeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboOFSNSESeries.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboOFSNSESeries.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // btnSearchNSEBSE
            // 
            this.btnSearchNSEBSE.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSearchNSEBSE.Image = ((System.Drawing.Image)(resources.GetObject("btnSearchNSEBSE.Image")));
            this.btnSearchNSEBSE.Location = new System.Drawing.Point(306, 327);
            this.btnSearchNSEBSE.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearchNSEBSE.Name = "btnSearchNSEBSE";
            this.btnSearchNSEBSE.Size = new System.Drawing.Size(22, 20);
            this.btnSearchNSEBSE.TabIndex = 132;
            this.btnSearchNSEBSE.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnSearchNSEBSE, "Change Symbol Search Mode");
            this.btnSearchNSEBSE.UseVisualStyleBackColor = false;
            this.btnSearchNSEBSE.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // txtSymbolNSEBSE
            // 
            this.txtSymbolNSEBSE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbolNSEBSE.Location = new System.Drawing.Point(116, 326);
            this.txtSymbolNSEBSE.MaxLength = 14;
            this.txtSymbolNSEBSE.Name = "txtSymbolNSEBSE";
            this.txtSymbolNSEBSE.Size = new System.Drawing.Size(189, 20);
            this.txtSymbolNSEBSE.TabIndex = 133;
            this.ttSecurityToolbar.SetToolTip(this.txtSymbolNSEBSE, "Security Symbol");
            this.txtSymbolNSEBSE.Enter += new System.EventHandler(this.txtSymbol_Enter);
            this.txtSymbolNSEBSE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ScripTextBoxKeyDown);
            this.txtSymbolNSEBSE.Leave += new System.EventHandler(this.ScripTextBoxLeave);
            // 
            // cboInsNameCOMNSE
            // 
            this.cboInsNameCOMNSE.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameCOMNSE.FormattingEnabled = true;
            this.cboInsNameCOMNSE.Location = new System.Drawing.Point(82, 164);
            this.cboInsNameCOMNSE.MaxLength = 6;
            this.cboInsNameCOMNSE.Name = "cboInsNameCOMNSE";
            this.cboInsNameCOMNSE.Size = new System.Drawing.Size(81, 21);
            this.cboInsNameCOMNSE.TabIndex = 53;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameCOMNSE, "Instrument Name");
            this.cboInsNameCOMNSE.SelectedIndexChanged += new System.EventHandler(this.cboInsNameCOMNSE_SelectedIndexChanged);
            this.cboInsNameCOMNSE.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameCOMNSE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameCOMNSE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameCOMNSE.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboInsNameCOMNSE.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // btnCOMNSESearchFUTCOM
            // 
            this.btnCOMNSESearchFUTCOM.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnCOMNSESearchFUTCOM.Image = ((System.Drawing.Image)(resources.GetObject("btnCOMNSESearchFUTCOM.Image")));
            this.btnCOMNSESearchFUTCOM.Location = new System.Drawing.Point(353, 164);
            this.btnCOMNSESearchFUTCOM.Margin = new System.Windows.Forms.Padding(0);
            this.btnCOMNSESearchFUTCOM.Name = "btnCOMNSESearchFUTCOM";
            this.btnCOMNSESearchFUTCOM.Size = new System.Drawing.Size(22, 20);
            this.btnCOMNSESearchFUTCOM.TabIndex = 136;
            this.btnCOMNSESearchFUTCOM.TabStop = false;
            this.ttSecurityToolbar.SetToolTip(this.btnCOMNSESearchFUTCOM, "Change Symbol Search Mode");
            this.btnCOMNSESearchFUTCOM.UseVisualStyleBackColor = true;
            this.btnCOMNSESearchFUTCOM.Click += new System.EventHandler(this.btnNSEEqSearch_Click);
            // 
            // cboExpDateCOMNSE
            // 
            this.cboExpDateCOMNSE.BackColor = System.Drawing.SystemColors.Window;
            this.cboExpDateCOMNSE.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDateCOMNSE.FormattingEnabled = true;
            this.cboExpDateCOMNSE.Location = new System.Drawing.Point(377, 165);
            this.cboExpDateCOMNSE.MaxLength = 14;
        }
    }
}

#pragma warning restore 1591
