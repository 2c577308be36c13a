using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace EltaDor.UI.CustomControls
{
     ///<summary>
    /// User control to diaply all the segments security toolbar 
    /// </summary>
    public partial class SecurityToolBar : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Builds every segment's fields, several stacked at the same position; setup continues in
        /// InitializeComponentPart2 through Part5.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ttSecurityToolbar = new System.Windows.Forms.ToolTip(this.components);
            this.cboSecSymbolNSE_F_FUTIDX = new System.Windows.Forms.ComboBox();
            this.cboSecSeries = new System.Windows.Forms.ComboBox();
            this.cboSecName = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNSE_E = new System.Windows.Forms.ComboBox();
            this.cboMarketTyp = new System.Windows.Forms.ComboBox();
            this.cboScripCodeBSE = new System.Windows.Forms.ComboBox();
            this.cboTmpScripCodeBSE = new System.Windows.Forms.ComboBox();
            this.cboSecDesc = new System.Windows.Forms.ComboBox();
            this.cboScripID = new System.Windows.Forms.ComboBox();
            this.cboExchange = new System.Windows.Forms.ComboBox();
            this.cboInsTyp = new System.Windows.Forms.ComboBox();
            this.cboTyp = new System.Windows.Forms.ComboBox();
            this.cboInsNameNSE_O = new System.Windows.Forms.ComboBox();
            this.cboStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboInsNameNSE_F = new System.Windows.Forms.ComboBox();
            this.cboExpDateNSE_F = new System.Windows.Forms.ComboBox();
            this.cboExpDateNSE_O = new System.Windows.Forms.ComboBox();
            this.cboTmpScripID = new System.Windows.Forms.ComboBox();
            this.cboTmpSecDesc = new System.Windows.Forms.ComboBox();
            this.cboSecGrp = new System.Windows.Forms.ComboBox();
            this.cboTmpSecGrp = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNSE_F_FUTSTK = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNSE_F_FUTINT = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNSE_O_OPTIDX = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNSE_O_OPTSTK = new System.Windows.Forms.ComboBox();
            this.txtScripCodeChild = new System.Windows.Forms.TextBox();
            this.txtInstrumentNameChild = new System.Windows.Forms.TextBox();
            this.txtSymbolChild = new System.Windows.Forms.TextBox();
            this.txtMarketTypeChild = new System.Windows.Forms.TextBox();
            this.txtSeriesChild = new System.Windows.Forms.TextBox();
            this.cboExpDateChild = new System.Windows.Forms.ComboBox();
            this.cboStrikePriceChild = new System.Windows.Forms.ComboBox();
            this.cboOptionTypeChild = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNCDEX_FUTCOM = new System.Windows.Forms.ComboBox();
            this.cboExpDateNCDEX_FUTCOM = new System.Windows.Forms.ComboBox();
            this.cboInsNameNCDEX = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNCDEX_COMDT = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolMCX_FUTCOM = new System.Windows.Forms.ComboBox();
            this.cboExpDateMCX = new System.Windows.Forms.ComboBox();
            this.cboInsNameBSE_F = new System.Windows.Forms.ComboBox();
            this.cboExpDateBSE_F = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolBSE_F_FUTIDX = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolBSE_F_FUTSTK = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolBSE_F_FUTINT = new System.Windows.Forms.ComboBox();
            this.cboTypBSE = new System.Windows.Forms.ComboBox();
            this.cboStrikePriceBSE = new System.Windows.Forms.ComboBox();
            this.cboExpDateBSE_O = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolBSE_O_OPTSTK = new System.Windows.Forms.ComboBox();
            this.cboInsNameBSE_O = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolBSE_O_OPTIDX = new System.Windows.Forms.ComboBox();
            this.cboInsNameCDNSE_F = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDNSE_F_FUTSTK = new System.Windows.Forms.ComboBox();
            this.cboExpDateCDNSE_F = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDNSE_S_USDCUR = new System.Windows.Forms.ComboBox();
            this.cboInsNameCDNSE_S = new System.Windows.Forms.ComboBox();
            this.cboBSECode_ANY = new System.Windows.Forms.ComboBox();
            this.cboCommonCode_ANY = new System.Windows.Forms.ComboBox();
            this.cboNSECode_ANY = new System.Windows.Forms.ComboBox();
            this.lblISINCode_ANY = new System.Windows.Forms.Label();
            this.cboInsNameMCX = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolMCX_COM = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolACE_FUTCOM = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNSEBSE = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNSE_F_SPREAD = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNCDEX_SPREAD = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolMCX_SPREAD = new System.Windows.Forms.ComboBox();
            this.cboInsNameMCXSX_F = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolMCXSX_F_FUTCUR = new System.Windows.Forms.ComboBox();
            this.cboExpDateMCXSX_F = new System.Windows.Forms.ComboBox();
            this.cboInsNameMCXSX_S = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolMCXSX_S_CUR = new System.Windows.Forms.ComboBox();
            this.cbomcxsxeqsymbolname = new System.Windows.Forms.ComboBox();
            this.cbomcxsxeqseries = new System.Windows.Forms.ComboBox();
            this.cbomcxsxeqcompname = new System.Windows.Forms.ComboBox();
            this.CboMcxsxfoOptionT = new System.Windows.Forms.ComboBox();
            this.CbomcsxfoStricP = new System.Windows.Forms.ComboBox();
            this.CbomcxsxfoEDate = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolNSE_F_FUTIVX = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDBSE_S_USDCUR = new System.Windows.Forms.ComboBox();
            this.cboInsNameCDBSE_S = new System.Windows.Forms.ComboBox();
            this.cboExpDateCDBSE_F = new System.Windows.Forms.ComboBox();
            this.cboInsNameCDBSE_F = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDBSE_F_FUTSTK = new System.Windows.Forms.ComboBox();
            this.cboIndexSymbol = new System.Windows.Forms.ComboBox();
            this.cboComIndex = new System.Windows.Forms.ComboBox();
            this.cboMCXSXSymbolOPTINT = new System.Windows.Forms.ComboBox();
            this.cboMCXSXSymbolOPTIRO = new System.Windows.Forms.ComboBox();
            this.btnNSEOptSearchMode = new System.Windows.Forms.Button();
            this.btnNSEFutSearch = new System.Windows.Forms.Button();
            this.btnBSEFutSearch = new System.Windows.Forms.Button();
            this.btnBSEOptSearch = new System.Windows.Forms.Button();
            this.btnCDNSEFutSearch = new System.Windows.Forms.Button();
            this.btnCDNSESpread = new System.Windows.Forms.Button();
            this.btnCDNSEOpt = new System.Windows.Forms.Button();
            this.btnMCXSXFut = new System.Windows.Forms.Button();
            this.btnMCXSXSpread = new System.Windows.Forms.Button();
            this.btnMCXSXOpt = new System.Windows.Forms.Button();
            this.btnCDBSEOpt = new System.Windows.Forms.Button();
            this.btnCDBSEFutSpread = new System.Windows.Forms.Button();
            this.btnIndex = new System.Windows.Forms.Button();
            this.btnBSEEqSearch = new System.Windows.Forms.Button();
            this.btnNSEEqSearch = new System.Windows.Forms.Button();
            this.btnNCDEXSearch = new System.Windows.Forms.Button();
            this.btnMCXSearch = new System.Windows.Forms.Button();
            this.txtNSEEQ = new System.Windows.Forms.TextBox();
            this.txtNSE_F_Symbol = new System.Windows.Forms.TextBox();
            this.txtNSE_O_Symbol = new System.Windows.Forms.TextBox();
            this.txtBSEEqSymbol = new System.Windows.Forms.TextBox();
            this.txtBSE_F_Symbol = new System.Windows.Forms.TextBox();
            this.txtBSE_O_Symbol = new System.Windows.Forms.TextBox();
            this.txtMCXFUTSymbol = new System.Windows.Forms.TextBox();
            this.txtNCDEXFUTSymbol = new System.Windows.Forms.TextBox();
            this.txtNCDEXCOMSymbol = new System.Windows.Forms.TextBox();
            this.txtMCXCOMSymbol = new System.Windows.Forms.TextBox();
            this.txtMCXIndex = new System.Windows.Forms.TextBox();
            this.txtNSEIndex = new System.Windows.Forms.TextBox();
            this.txtBSEIndex = new System.Windows.Forms.TextBox();
            this.txtNCDEXIndex = new System.Windows.Forms.TextBox();
            this.txtCDNSE_F = new System.Windows.Forms.TextBox();
            this.txtCDNSESpread = new System.Windows.Forms.TextBox();
            this.txtCDNSE_O = new System.Windows.Forms.TextBox();
            this.txtMCXSX_F = new System.Windows.Forms.TextBox();
            this.txtMCXSX_O = new System.Windows.Forms.TextBox();
            this.txtCDBSE_O = new System.Windows.Forms.TextBox();
            this.txtCDBSE_F = new System.Windows.Forms.TextBox();
            this.txtCDBSESpread = new System.Windows.Forms.TextBox();
            this.txtCDNSESpot = new System.Windows.Forms.TextBox();
            this.txtMCXSXSpot = new System.Windows.Forms.TextBox();
            this.txtNCDEXSpread = new System.Windows.Forms.TextBox();
            this.txtMCXSpread = new System.Windows.Forms.TextBox();
            this.txtNSESpread = new System.Windows.Forms.TextBox();
            this.cboMCXOptionExpiryDate = new System.Windows.Forms.ComboBox();
            this.cboMCXOptionType = new System.Windows.Forms.ComboBox();
            this.cboMCXOptionStrikePrice = new System.Windows.Forms.ComboBox();
            this.txtMCXOptionSymbol = new System.Windows.Forms.TextBox();
            this.cboNCDEXOptionSymbol = new System.Windows.Forms.ComboBox();
            this.txtNCDEXOptionSymbol = new System.Windows.Forms.TextBox();
            this.cboNCDEXOptionType = new System.Windows.Forms.ComboBox();
            this.cboNCDEXOptionStrikePrice = new System.Windows.Forms.ComboBox();
            this.cboNCDEXOptionExpDate = new System.Windows.Forms.ComboBox();
            this.cboOFSNSESymbol = new System.Windows.Forms.ComboBox();
            this.txtOFSNSESymbol = new System.Windows.Forms.TextBox();
            this.cboOFSNSECompanyName = new System.Windows.Forms.ComboBox();
            this.cboOFSNSESeries = new System.Windows.Forms.ComboBox();
            this.btnSearchNSEBSE = new System.Windows.Forms.Button();
            this.txtSymbolNSEBSE = new System.Windows.Forms.TextBox();
            this.cboInsNameCOMNSE = new System.Windows.Forms.ComboBox();
            this.btnCOMNSESearchFUTCOM = new System.Windows.Forms.Button();
            this.cboExpDateCOMNSE = new System.Windows.Forms.ComboBox();
            this.cboCOMNSEOptionType = new System.Windows.Forms.ComboBox();
            this.cboCOMNSE_StrikePrice = new System.Windows.Forms.ComboBox();
            this.txtCOMNSEFUTSymbol = new System.Windows.Forms.TextBox();
            this.txtCOMNSEOptionSymbol = new System.Windows.Forms.TextBox();
            this.txtSymbolCOMNSE_COM = new System.Windows.Forms.TextBox();
            this.cboCOMNSEOptionExpiryDate = new System.Windows.Forms.ComboBox();
            this.cboNCDEXFUTIDXSymbol = new System.Windows.Forms.ComboBox();
            this.cboSLBMNEQSymbol = new System.Windows.Forms.ComboBox();
            this.txtSLBMNEQSymbol = new System.Windows.Forms.TextBox();
            this.cboSLBMNSeries = new System.Windows.Forms.ComboBox();
            this.cboSLBMNCompanyName = new System.Windows.Forms.ComboBox();
            this.cboInsNameCDNSE_O = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDNSE_O_OPTCUR = new System.Windows.Forms.ComboBox();
            this.cboExpDateCDNSE_O = new System.Windows.Forms.ComboBox();
            this.cboCDNSE_StrikePrice = new System.Windows.Forms.ComboBox();
            this.cboCDNSETyp = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDNSE_F_FUTIRD = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDNSE_F_SPREAD = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDNSE_F_FUTIRT = new System.Windows.Forms.ComboBox();
            this.cboInsNameMCXSXEQ = new System.Windows.Forms.ComboBox();
            this.cboMCXSXTyp = new System.Windows.Forms.ComboBox();
            this.cboMCXSX_StrikePrice = new System.Windows.Forms.ComboBox();
            this.cboExpDateMCXSX_O = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolMCXSX_O_OPTCUR = new System.Windows.Forms.ComboBox();
            this.cboInsNameMCXSX_O = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolMCXSX_F_FUTIRF = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDNSE_F_FUTIRC = new System.Windows.Forms.ComboBox();
            this.cboCDBSETyp = new System.Windows.Forms.ComboBox();
            this.cboCDBSE_StrikePrice = new System.Windows.Forms.ComboBox();
            this.cboExpDateCDBSE_O = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDBSE_O_OPTCUR = new System.Windows.Forms.ComboBox();
            this.cboInsNameCDBSE_O = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDBSE_F_FUTIRT = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDBSE_F_FUTIRC = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDBSE_F_FUTIRD = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDBSE_F_SPREAD = new System.Windows.Forms.ComboBox();
            this.rchM2MBPL = new System.Windows.Forms.RichTextBox();
            this.cboMCXOptionSymbol = new System.Windows.Forms.ComboBox();
            this.cboSymbolCOMNSE_FUTCOM = new System.Windows.Forms.ComboBox();
            this.cboSymbolCOMNSE_COM = new System.Windows.Forms.ComboBox();
            this.cboCOMNSEOptionSymbol = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDNSE_O_OPTIRC = new System.Windows.Forms.ComboBox();
            this.cboSecSymbolCDBSE_O_OPTIRD = new System.Windows.Forms.ComboBox();
            this.cboSymbolMCX_FUTIDX = new System.Windows.Forms.ComboBox();
            this.cboMCXOPTCOMSymbol = new System.Windows.Forms.ComboBox();
            this.cboMCXOPINDSymbol = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cboSecSymbolNSE_F_FUTIDX
            // 
            this.cboSecSymbolNSE_F_FUTIDX.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolNSE_F_FUTIDX.FormattingEnabled = true;
            this.cboSecSymbolNSE_F_FUTIDX.Location = new System.Drawing.Point(199, 83);
            this.cboSecSymbolNSE_F_FUTIDX.MaxLength = 14;
            this.cboSecSymbolNSE_F_FUTIDX.Name = "cboSecSymbolNSE_F_FUTIDX";
            this.cboSecSymbolNSE_F_FUTIDX.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolNSE_F_FUTIDX.TabIndex = 12;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNSE_F_FUTIDX, "Security Symbol");
            this.cboSecSymbolNSE_F_FUTIDX.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNSE_F_FUTIDX.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNSE_F_FUTIDX.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNSE_F_FUTIDX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNSE_F_FUTIDX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNSE_F_FUTIDX.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNSE_F_FUTIDX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSeries
            // 
            this.cboSecSeries.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSeries.FormattingEnabled = true;
            this.cboSecSeries.Location = new System.Drawing.Point(276, 56);
            this.cboSecSeries.MaxLength = 2;
            this.cboSecSeries.Name = "cboSecSeries";
            this.cboSecSeries.Size = new System.Drawing.Size(48, 21);
            this.cboSecSeries.TabIndex = 8;
            this.cboSecSeries.Text = "EQ";
            this.ttSecurityToolbar.SetToolTip(this.cboSecSeries, "Security Series");
            this.cboSecSeries.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSeries.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSeries.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSeries.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSeries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSeries.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSeries.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecName
            // 
            this.cboSecName.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecName.FormattingEnabled = true;
            this.cboSecName.Location = new System.Drawing.Point(325, 56);
            this.cboSecName.MaxLength = 29;
            this.cboSecName.Name = "cboSecName";
            this.cboSecName.Size = new System.Drawing.Size(210, 21);
            this.cboSecName.TabIndex = 9;
            this.ttSecurityToolbar.SetToolTip(this.cboSecName, "Security Name");
            this.cboSecName.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecName.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecName.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecName.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecName.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolNSE_E
            // 
            this.cboSecSymbolNSE_E.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSymbolNSE_E.FormattingEnabled = true;
            this.cboSecSymbolNSE_E.Location = new System.Drawing.Point(116, 54);
            this.cboSecSymbolNSE_E.MaxLength = 14;
            this.cboSecSymbolNSE_E.Name = "cboSecSymbolNSE_E";
            this.cboSecSymbolNSE_E.Size = new System.Drawing.Size(135, 21);
            this.cboSecSymbolNSE_E.TabIndex = 7;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNSE_E, "Security Symbol");
            this.cboSecSymbolNSE_E.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNSE_E.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNSE_E.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNSE_E.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNSE_E.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNSE_E.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNSE_E.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboMarketTyp
            // 
            this.cboMarketTyp.BackColor = System.Drawing.SystemColors.Window;
            this.cboMarketTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMarketTyp.FormattingEnabled = true;
            this.cboMarketTyp.Location = new System.Drawing.Point(537, 56);
            this.cboMarketTyp.MaxLength = 1;
            this.cboMarketTyp.Name = "cboMarketTyp";
            this.cboMarketTyp.Size = new System.Drawing.Size(43, 21);
            this.cboMarketTyp.TabIndex = 10;
            this.ttSecurityToolbar.SetToolTip(this.cboMarketTyp, "Market Type");
            this.cboMarketTyp.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboMarketTyp.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboMarketTyp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboMarketTyp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            // 
            // cboScripCodeBSE
            // 
            this.cboScripCodeBSE.BackColor = System.Drawing.SystemColors.Window;
            this.cboScripCodeBSE.FormattingEnabled = true;
            this.cboScripCodeBSE.Location = new System.Drawing.Point(117, 29);
            this.cboScripCodeBSE.MaxLength = 8;
            this.cboScripCodeBSE.Name = "cboScripCodeBSE";
            this.cboScripCodeBSE.Size = new System.Drawing.Size(73, 21);
            this.cboScripCodeBSE.TabIndex = 3;
            this.ttSecurityToolbar.SetToolTip(this.cboScripCodeBSE, "Scrip Code");
            this.cboScripCodeBSE.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboScripCodeBSE.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboScripCodeBSE.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboScripCodeBSE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboScripCodeBSE.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScripCodeChild_KeyPress);
            this.cboScripCodeBSE.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboScripCodeBSE.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboTmpScripCodeBSE
            // 
            this.cboTmpScripCodeBSE.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboTmpScripCodeBSE.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTmpScripCodeBSE.BackColor = System.Drawing.SystemColors.Window;
            this.cboTmpScripCodeBSE.FormattingEnabled = true;
            this.cboTmpScripCodeBSE.Location = new System.Drawing.Point(117, 29);
            this.cboTmpScripCodeBSE.MaxLength = 8;
            this.cboTmpScripCodeBSE.Name = "cboTmpScripCodeBSE";
            this.cboTmpScripCodeBSE.Size = new System.Drawing.Size(73, 21);
            this.cboTmpScripCodeBSE.TabIndex = 3;
            this.ttSecurityToolbar.SetToolTip(this.cboTmpScripCodeBSE, "Scrip Code");
            this.cboTmpScripCodeBSE.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboTmpScripCodeBSE.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            // 
            // cboSecDesc
            // 
            this.cboSecDesc.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecDesc.FormattingEnabled = true;
            this.cboSecDesc.Location = new System.Drawing.Point(399, 29);
            this.cboSecDesc.MaxLength = 26;
            this.cboSecDesc.Name = "cboSecDesc";
            this.cboSecDesc.Size = new System.Drawing.Size(208, 21);
            this.cboSecDesc.TabIndex = 6;
            this.ttSecurityToolbar.SetToolTip(this.cboSecDesc, "Security Description");
            this.cboSecDesc.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecDesc.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecDesc.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecDesc.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecDesc.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecDesc.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecDesc.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboScripID
            // 
            this.cboScripID.BackColor = System.Drawing.SystemColors.Window;
            this.cboScripID.FormattingEnabled = true;
            this.cboScripID.Location = new System.Drawing.Point(191, 28);
            this.cboScripID.MaxLength = 14;
            this.cboScripID.Name = "cboScripID";
            this.cboScripID.Size = new System.Drawing.Size(135, 21);
            this.cboScripID.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboScripID, "ScripID");
            this.cboScripID.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboScripID.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboScripID.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboScripID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboScripID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboScripID.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboScripID.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboExchange
            // 
            this.cboExchange.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExchange.FormattingEnabled = true;
            this.cboExchange.Location = new System.Drawing.Point(3, 1);
            this.cboExchange.Name = "cboExchange";
            this.cboExchange.Size = new System.Drawing.Size(76, 21);
            this.cboExchange.TabIndex = 1;
            this.ttSecurityToolbar.SetToolTip(this.cboExchange, "Exchange (Ctrl + S)");
            this.cboExchange.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExchange.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboExchange_KeyDown);
            this.cboExchange.Leave += new System.EventHandler(this.cboExchange_Leave);
            this.cboExchange.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboExchange_PreviewKeyDown);
            // 
            // cboInsTyp
            // 
            this.cboInsTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboInsTyp.FormattingEnabled = true;
            this.cboInsTyp.Location = new System.Drawing.Point(81, 1);
            this.cboInsTyp.Name = "cboInsTyp";
            this.cboInsTyp.Size = new System.Drawing.Size(34, 21);
            this.cboInsTyp.TabIndex = 2;
            this.ttSecurityToolbar.SetToolTip(this.cboInsTyp, "Instrument Type");
            this.cboInsTyp.SelectedIndexChanged += new System.EventHandler(this.cboInsTyp_SelectedIndexChanged);
            this.cboInsTyp.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsTyp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboExchange_KeyDown);
            this.cboInsTyp.Leave += new System.EventHandler(this.cboInsTyp_Leave);
            this.cboInsTyp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboInsTyp_PreviewKeyDown);
            // 
            // cboTyp
            // 
            this.cboTyp.BackColor = System.Drawing.SystemColors.Window;
            this.cboTyp.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTyp.FormattingEnabled = true;
            this.cboTyp.Location = new System.Drawing.Point(537, 2);
            this.cboTyp.Name = "cboTyp";
            this.cboTyp.Size = new System.Drawing.Size(45, 21);
            this.cboTyp.TabIndex = 19;
            this.ttSecurityToolbar.SetToolTip(this.cboTyp, "Type");
            this.cboTyp.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboTyp.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboTyp.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboTyp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboTyp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            // 
            // cboInsNameNSE_O
            // 
            this.cboInsNameNSE_O.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameNSE_O.FormattingEnabled = true;
            this.cboInsNameNSE_O.Location = new System.Drawing.Point(117, 2);
            this.cboInsNameNSE_O.MaxLength = 6;
            this.cboInsNameNSE_O.Name = "cboInsNameNSE_O";
            this.cboInsNameNSE_O.Size = new System.Drawing.Size(83, 21);
            this.cboInsNameNSE_O.TabIndex = 14;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameNSE_O, "Instrument Name");
            this.cboInsNameNSE_O.SelectedIndexChanged += new System.EventHandler(this.cboInsNameNSE_O_SelectedIndexChanged);
            this.cboInsNameNSE_O.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameNSE_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameNSE_O.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameNSE_O.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboStrikePrice
            // 
            this.cboStrikePrice.BackColor = System.Drawing.SystemColors.Window;
            this.cboStrikePrice.FormattingEnabled = true;
            this.cboStrikePrice.Location = new System.Drawing.Point(456, 2);
            this.cboStrikePrice.Name = "cboStrikePrice";
            this.cboStrikePrice.Size = new System.Drawing.Size(79, 21);
            this.cboStrikePrice.TabIndex = 18;
            this.ttSecurityToolbar.SetToolTip(this.cboStrikePrice, "Strike Price");
            this.cboStrikePrice.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboStrikePrice.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboStrikePrice.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboStrikePrice.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboStrikePrice.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            // 
            // cboInsNameNSE_F
            // 
            this.cboInsNameNSE_F.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameNSE_F.FormattingEnabled = true;
            this.cboInsNameNSE_F.Location = new System.Drawing.Point(116, 82);
            this.cboInsNameNSE_F.MaxLength = 6;
            this.cboInsNameNSE_F.Name = "cboInsNameNSE_F";
            this.cboInsNameNSE_F.Size = new System.Drawing.Size(83, 21);
            this.cboInsNameNSE_F.TabIndex = 11;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameNSE_F, "Instrument Name");
            this.cboInsNameNSE_F.SelectedIndexChanged += new System.EventHandler(this.cboInsNameNSE_F_SelectedIndexChanged);
            this.cboInsNameNSE_F.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameNSE_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameNSE_F.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameNSE_F.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboExpDateNSE_F
            // 
            this.cboExpDateNSE_F.BackColor = System.Drawing.SystemColors.Window;
            this.cboExpDateNSE_F.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDateNSE_F.FormatString = "dMMMyyyy";
            this.cboExpDateNSE_F.FormattingEnabled = true;
            this.cboExpDateNSE_F.Location = new System.Drawing.Point(376, 83);
            this.cboExpDateNSE_F.Name = "cboExpDateNSE_F";
            this.cboExpDateNSE_F.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateNSE_F.TabIndex = 13;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateNSE_F, "Expiry Date");
            this.cboExpDateNSE_F.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateNSE_F.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateNSE_F.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateNSE_F.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateNSE_F.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            // 
            // cboExpDateNSE_O
            // 
            this.cboExpDateNSE_O.BackColor = System.Drawing.SystemColors.Window;
            this.cboExpDateNSE_O.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDateNSE_O.FormatString = "dMMMyyyy";
            this.cboExpDateNSE_O.FormattingEnabled = true;
            this.cboExpDateNSE_O.Location = new System.Drawing.Point(370, 2);
            this.cboExpDateNSE_O.Name = "cboExpDateNSE_O";
            this.cboExpDateNSE_O.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateNSE_O.TabIndex = 17;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateNSE_O, "Expiry Date");
            this.cboExpDateNSE_O.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateNSE_O.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboExpDateNSE_O.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateNSE_O.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateNSE_O.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateNSE_O.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboTmpScripID
            // 
            this.cboTmpScripID.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboTmpScripID.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTmpScripID.BackColor = System.Drawing.SystemColors.Window;
            this.cboTmpScripID.FormattingEnabled = true;
            this.cboTmpScripID.Location = new System.Drawing.Point(191, 28);
            this.cboTmpScripID.MaxLength = 14;
            this.cboTmpScripID.Name = "cboTmpScripID";
            this.cboTmpScripID.Size = new System.Drawing.Size(135, 21);
            this.cboTmpScripID.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboTmpScripID, "ScripID");
            this.cboTmpScripID.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboTmpScripID.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            // 
            // cboTmpSecDesc
            // 
            this.cboTmpSecDesc.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboTmpSecDesc.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTmpSecDesc.BackColor = System.Drawing.SystemColors.Window;
            this.cboTmpSecDesc.FormattingEnabled = true;
            this.cboTmpSecDesc.Location = new System.Drawing.Point(399, 29);
            this.cboTmpSecDesc.MaxLength = 26;
            this.cboTmpSecDesc.Name = "cboTmpSecDesc";
            this.cboTmpSecDesc.Size = new System.Drawing.Size(208, 21);
            this.cboTmpSecDesc.TabIndex = 6;
            this.ttSecurityToolbar.SetToolTip(this.cboTmpSecDesc, "Security Description");
            this.cboTmpSecDesc.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboTmpSecDesc.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            // 
            // cboSecGrp
            // 
            this.cboSecGrp.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecGrp.FormattingEnabled = true;
            this.cboSecGrp.Location = new System.Drawing.Point(352, 29);
            this.cboSecGrp.MaxLength = 2;
            this.cboSecGrp.Name = "cboSecGrp";
            this.cboSecGrp.Size = new System.Drawing.Size(48, 21);
            this.cboSecGrp.TabIndex = 5;
            this.ttSecurityToolbar.SetToolTip(this.cboSecGrp, "Security Group");
            this.cboSecGrp.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecGrp.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecGrp.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecGrp.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecGrp.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecGrp.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecGrp.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboTmpSecGrp
            // 
            this.cboTmpSecGrp.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cboTmpSecGrp.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboTmpSecGrp.BackColor = System.Drawing.SystemColors.Window;
            this.cboTmpSecGrp.FormattingEnabled = true;
            this.cboTmpSecGrp.Location = new System.Drawing.Point(350, 29);
            this.cboTmpSecGrp.MaxLength = 2;
            this.cboTmpSecGrp.Name = "cboTmpSecGrp";
            this.cboTmpSecGrp.Size = new System.Drawing.Size(48, 21);
            this.cboTmpSecGrp.TabIndex = 5;
            this.ttSecurityToolbar.SetToolTip(this.cboTmpSecGrp, "Security Group");
            this.cboTmpSecGrp.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboTmpSecGrp.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            // 
            // cboSecSymbolNSE_F_FUTSTK
            // 
            this.cboSecSymbolNSE_F_FUTSTK.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolNSE_F_FUTSTK.FormattingEnabled = true;
            this.cboSecSymbolNSE_F_FUTSTK.Location = new System.Drawing.Point(199, 83);
            this.cboSecSymbolNSE_F_FUTSTK.Name = "cboSecSymbolNSE_F_FUTSTK";
            this.cboSecSymbolNSE_F_FUTSTK.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolNSE_F_FUTSTK.TabIndex = 12;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNSE_F_FUTSTK, "Security Symbol");
            this.cboSecSymbolNSE_F_FUTSTK.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNSE_F_FUTSTK.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNSE_F_FUTSTK.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNSE_F_FUTSTK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNSE_F_FUTSTK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNSE_F_FUTSTK.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNSE_F_FUTSTK.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolNSE_F_FUTINT
            // 
            this.cboSecSymbolNSE_F_FUTINT.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSymbolNSE_F_FUTINT.FormattingEnabled = true;
            this.cboSecSymbolNSE_F_FUTINT.Location = new System.Drawing.Point(199, 83);
            this.cboSecSymbolNSE_F_FUTINT.Name = "cboSecSymbolNSE_F_FUTINT";
            this.cboSecSymbolNSE_F_FUTINT.Size = new System.Drawing.Size(152, 21);
            this.cboSecSymbolNSE_F_FUTINT.TabIndex = 12;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNSE_F_FUTINT, "Security Symbol");
            this.cboSecSymbolNSE_F_FUTINT.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNSE_F_FUTINT.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNSE_F_FUTINT.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNSE_F_FUTINT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNSE_F_FUTINT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNSE_F_FUTINT.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNSE_F_FUTINT.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolNSE_O_OPTIDX
            // 
            this.cboSecSymbolNSE_O_OPTIDX.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolNSE_O_OPTIDX.FormattingEnabled = true;
            this.cboSecSymbolNSE_O_OPTIDX.Location = new System.Drawing.Point(199, 3);
            this.cboSecSymbolNSE_O_OPTIDX.Name = "cboSecSymbolNSE_O_OPTIDX";
            this.cboSecSymbolNSE_O_OPTIDX.Size = new System.Drawing.Size(147, 21);
            this.cboSecSymbolNSE_O_OPTIDX.TabIndex = 16;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNSE_O_OPTIDX, "Security Symbol");
            this.cboSecSymbolNSE_O_OPTIDX.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNSE_O_OPTIDX.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNSE_O_OPTIDX.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNSE_O_OPTIDX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNSE_O_OPTIDX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNSE_O_OPTIDX.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNSE_O_OPTIDX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolNSE_O_OPTSTK
            // 
            this.cboSecSymbolNSE_O_OPTSTK.BackColor = System.Drawing.Color.White;
            this.cboSecSymbolNSE_O_OPTSTK.FormattingEnabled = true;
            this.cboSecSymbolNSE_O_OPTSTK.Location = new System.Drawing.Point(199, 2);
            this.cboSecSymbolNSE_O_OPTSTK.MaxLength = 14;
            this.cboSecSymbolNSE_O_OPTSTK.Name = "cboSecSymbolNSE_O_OPTSTK";
            this.cboSecSymbolNSE_O_OPTSTK.Size = new System.Drawing.Size(147, 21);
            this.cboSecSymbolNSE_O_OPTSTK.TabIndex = 15;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNSE_O_OPTSTK, "Security Symbol");
            this.cboSecSymbolNSE_O_OPTSTK.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNSE_O_OPTSTK.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNSE_O_OPTSTK.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNSE_O_OPTSTK.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNSE_O_OPTSTK.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNSE_O_OPTSTK.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNSE_O_OPTSTK.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // txtScripCodeChild
            // 
            this.txtScripCodeChild.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtScripCodeChild.Location = new System.Drawing.Point(116, 114);
            this.txtScripCodeChild.MaxLength = 8;
            this.txtScripCodeChild.Name = "txtScripCodeChild";
            this.txtScripCodeChild.Size = new System.Drawing.Size(70, 20);
            this.txtScripCodeChild.TabIndex = 21;
            this.ttSecurityToolbar.SetToolTip(this.txtScripCodeChild, "ScripCode");
            this.txtScripCodeChild.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.txtScripCodeChild.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.txtScripCodeChild.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.txtScripCodeChild.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtScripCodeChild_KeyPress);
            this.txtScripCodeChild.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.txtScripCodeChild.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // txtInstrumentNameChild
            // 
            this.txtInstrumentNameChild.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInstrumentNameChild.Location = new System.Drawing.Point(188, 114);
            this.txtInstrumentNameChild.MaxLength = 8;
            this.txtInstrumentNameChild.Name = "txtInstrumentNameChild";
            this.txtInstrumentNameChild.Size = new System.Drawing.Size(57, 20);
            this.txtInstrumentNameChild.TabIndex = 22;
            this.ttSecurityToolbar.SetToolTip(this.txtInstrumentNameChild, "Instrument Name");
            this.txtInstrumentNameChild.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.txtInstrumentNameChild.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.txtInstrumentNameChild.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.txtInstrumentNameChild.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // txtSymbolChild
            // 
            this.txtSymbolChild.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSymbolChild.Location = new System.Drawing.Point(247, 114);
            this.txtSymbolChild.MaxLength = 14;
            this.txtSymbolChild.Name = "txtSymbolChild";
            this.txtSymbolChild.Size = new System.Drawing.Size(176, 20);
            this.txtSymbolChild.TabIndex = 23;
            this.ttSecurityToolbar.SetToolTip(this.txtSymbolChild, "Security Symbol");
            this.txtSymbolChild.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.txtSymbolChild.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.txtSymbolChild.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.txtSymbolChild.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.txtSymbolChild.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // txtMarketTypeChild
            // 
            this.txtMarketTypeChild.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMarketTypeChild.Location = new System.Drawing.Point(655, 114);
            this.txtMarketTypeChild.MaxLength = 1;
            this.txtMarketTypeChild.Name = "txtMarketTypeChild";
            this.txtMarketTypeChild.Size = new System.Drawing.Size(21, 20);
            this.txtMarketTypeChild.TabIndex = 28;
            this.ttSecurityToolbar.SetToolTip(this.txtMarketTypeChild, "Market Type");
            // 
            // txtSeriesChild
            // 
            this.txtSeriesChild.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSeriesChild.Location = new System.Drawing.Point(425, 114);
            this.txtSeriesChild.MaxLength = 2;
            this.txtSeriesChild.Name = "txtSeriesChild";
            this.txtSeriesChild.Size = new System.Drawing.Size(23, 20);
            this.txtSeriesChild.TabIndex = 24;
            this.ttSecurityToolbar.SetToolTip(this.txtSeriesChild, "Series/Group");
            this.txtSeriesChild.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.txtSeriesChild.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.txtSeriesChild.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.txtSeriesChild.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboExpDateChild
            // 
            this.cboExpDateChild.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDateChild.FormattingEnabled = true;
            this.cboExpDateChild.Location = new System.Drawing.Point(450, 113);
            this.cboExpDateChild.Name = "cboExpDateChild";
            this.cboExpDateChild.Size = new System.Drawing.Size(83, 21);
            this.cboExpDateChild.TabIndex = 25;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateChild, "Expiry Date");
            this.cboExpDateChild.DropDown += new System.EventHandler(this.cboExpDateChild_DropDown);
            this.cboExpDateChild.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateChild.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateChild.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            // 
            // cboStrikePriceChild
            // 
            this.cboStrikePriceChild.FormattingEnabled = true;
            this.cboStrikePriceChild.Location = new System.Drawing.Point(535, 113);
            this.cboStrikePriceChild.MaxLength = 8;
            this.cboStrikePriceChild.Name = "cboStrikePriceChild";
            this.cboStrikePriceChild.Size = new System.Drawing.Size(70, 21);
            this.cboStrikePriceChild.TabIndex = 26;
            this.ttSecurityToolbar.SetToolTip(this.cboStrikePriceChild, "Strike Price");
            this.cboStrikePriceChild.DropDown += new System.EventHandler(this.cboStrikePriceChild_DropDown);
            this.cboStrikePriceChild.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboStrikePriceChild.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboStrikePriceChild.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboStrikePriceChild.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboStrikePriceChild.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboStrikePriceChild_KeyPress);
            this.cboStrikePriceChild.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            // 
            // cboOptionTypeChild
            // 
            this.cboOptionTypeChild.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboOptionTypeChild.FormattingEnabled = true;
            this.cboOptionTypeChild.Location = new System.Drawing.Point(607, 113);
            this.cboOptionTypeChild.MaxLength = 2;
            this.cboOptionTypeChild.Name = "cboOptionTypeChild";
            this.cboOptionTypeChild.Size = new System.Drawing.Size(46, 21);
            this.cboOptionTypeChild.TabIndex = 27;
            this.ttSecurityToolbar.SetToolTip(this.cboOptionTypeChild, "Option Type");
            this.cboOptionTypeChild.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboOptionTypeChild.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboOptionTypeChild.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboOptionTypeChild.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            // 
            // cboSecSymbolNCDEX_FUTCOM
            // 
            this.cboSecSymbolNCDEX_FUTCOM.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSymbolNCDEX_FUTCOM.FormattingEnabled = true;
            this.cboSecSymbolNCDEX_FUTCOM.Location = new System.Drawing.Point(163, 140);
            this.cboSecSymbolNCDEX_FUTCOM.MaxLength = 14;
            this.cboSecSymbolNCDEX_FUTCOM.Name = "cboSecSymbolNCDEX_FUTCOM";
            this.cboSecSymbolNCDEX_FUTCOM.Size = new System.Drawing.Size(189, 21);
            this.cboSecSymbolNCDEX_FUTCOM.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNCDEX_FUTCOM, "Security Symbol");
            this.cboSecSymbolNCDEX_FUTCOM.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNCDEX_FUTCOM.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNCDEX_FUTCOM.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNCDEX_FUTCOM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNCDEX_FUTCOM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNCDEX_FUTCOM.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNCDEX_FUTCOM.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboExpDateNCDEX_FUTCOM
            // 
            this.cboExpDateNCDEX_FUTCOM.BackColor = System.Drawing.SystemColors.Window;
            this.cboExpDateNCDEX_FUTCOM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboExpDateNCDEX_FUTCOM.FormattingEnabled = true;
            this.cboExpDateNCDEX_FUTCOM.Location = new System.Drawing.Point(377, 140);
            this.cboExpDateNCDEX_FUTCOM.MaxLength = 14;
            this.cboExpDateNCDEX_FUTCOM.Name = "cboExpDateNCDEX_FUTCOM";
            this.cboExpDateNCDEX_FUTCOM.Size = new System.Drawing.Size(84, 21);
            this.cboExpDateNCDEX_FUTCOM.TabIndex = 5;
            this.ttSecurityToolbar.SetToolTip(this.cboExpDateNCDEX_FUTCOM, "Expiry Date");
            this.cboExpDateNCDEX_FUTCOM.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateNCDEX_FUTCOM.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboExpDateNCDEX_FUTCOM.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboExpDateNCDEX_FUTCOM.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboExpDateNCDEX_FUTCOM.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboExpDateNCDEX_FUTCOM.Leave += new System.EventHandler(this.cboExchange_Leave);
            // 
            // cboInsNameNCDEX
            // 
            this.cboInsNameNCDEX.BackColor = System.Drawing.SystemColors.Window;
            this.cboInsNameNCDEX.FormattingEnabled = true;
            this.cboInsNameNCDEX.Location = new System.Drawing.Point(82, 140);
            this.cboInsNameNCDEX.MaxLength = 6;
            this.cboInsNameNCDEX.Name = "cboInsNameNCDEX";
            this.cboInsNameNCDEX.Size = new System.Drawing.Size(81, 21);
            this.cboInsNameNCDEX.TabIndex = 3;
            this.ttSecurityToolbar.SetToolTip(this.cboInsNameNCDEX, "Instrument Name");
            this.cboInsNameNCDEX.SelectedIndexChanged += new System.EventHandler(this.cboInsNameNCDEX_SelectedIndexChanged);
            this.cboInsNameNCDEX.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboInsNameNCDEX.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboInsNameNCDEX.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboInsNameNCDEX.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboInsNameNCDEX.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolNCDEX_COMDT
            // 
            this.cboSecSymbolNCDEX_COMDT.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSymbolNCDEX_COMDT.FormattingEnabled = true;
            this.cboSecSymbolNCDEX_COMDT.Location = new System.Drawing.Point(164, 140);
            this.cboSecSymbolNCDEX_COMDT.MaxLength = 14;
            this.cboSecSymbolNCDEX_COMDT.Name = "cboSecSymbolNCDEX_COMDT";
            this.cboSecSymbolNCDEX_COMDT.Size = new System.Drawing.Size(189, 21);
            this.cboSecSymbolNCDEX_COMDT.TabIndex = 4;
            this.ttSecurityToolbar.SetToolTip(this.cboSecSymbolNCDEX_COMDT, "Security Symbol");
            this.cboSecSymbolNCDEX_COMDT.SelectedIndexChanged += new System.EventHandler(this.cboSecSymbolNSE_E_SelectedIndexChanged);
            this.cboSecSymbolNCDEX_COMDT.TextChanged += new System.EventHandler(this.cboSecSymbolNSE_E_TextChanged);
            this.cboSecSymbolNCDEX_COMDT.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.cboSecSymbolNCDEX_COMDT.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cboClntID_KeyDown);
            this.cboSecSymbolNCDEX_COMDT.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cboSecSymbolNSE_E_KeyPress);
            this.cboSecSymbolNCDEX_COMDT.Leave += new System.EventHandler(this.cboSecSymbolNSE_E_Leave);
            this.cboSecSymbolNCDEX_COMDT.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.cboSecSymbolNSE_E_PreviewKeyDown);
            // 
            // cboSecSymbolMCX_FUTCOM
            // 
            this.cboSecSymbolMCX_FUTCOM.BackColor = System.Drawing.SystemColors.Window;
            this.cboSecSymbolMCX_FUTCOM.FormattingEnabled = true;
            this.cboSecSymbolMCX_FUTCOM.Location = new System.Drawing.Point(163, 163);
            this.cboSecSymbolMCX_FUTCOM.MaxLength = 14;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
