/*
 * Builds the fields, constructor and load logic of a WinForms user control that lets the user pick
 * a security by exchange and instrument type, with one combo box or text box per exchange-specific
 * search. The constructor creates the designer controls and a set of per-exchange ToolBarData
 * holders. On Load, the control reads the smart-search preference from the database, turns the
 * per-textbox search flags off when smart search is off, and then shows the controls for the
 * preferred exchange. When the user changes the exchange combo, the handler resets the instrument
 * selections, preserves the entered data and picks the instrument type to display for that
 * exchange. For parents other than the main form, it then fires a refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;

using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.DAL;
using EltaDor.Framework.Trading;
using EltaDor.Utility;
using EltaDor.UI;
using EltaDor.UI.CustomControls;
using EltaDor.UI.Utility;

namespace EltaDor.UI.CustomControls
{
    /// <summary>
    /// Defnes the base behaviour of the derived classes
    /// There is shared place for the member variables
    /// </summary>
    public partial class SecurityToolBar : UserControl
    {
        #region "Events / Delegates / Interfaces"

        #region "Interfaces"

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        #endregion

        private SecurityToolBarDelegate fetchValuesDelegate;

        private SecurityToolBarRefresh refreshHandler;

        private OpenNetPositionReport openNetPositionDelegate;

        private OpenNetPositionReport openAssetsReportDelegate;
        #endregion

        #region "Member Variables"
        /// <summary>
        /// Holds the name of the control that last drove a change; the exchange handler sets it to
        /// "cboExchange" and passes it to SetStructureData as the key for the new value.
        /// </summary>
        private string _controlName = string.Empty;
        
        /// <summary>
        /// Filled from ParentForm.Name in Load. Until then it is an empty string, so the Equals
        /// calls in the exchange handler do not throw.
        /// </summary>
        private string _parentName = string.Empty;
        
        /// <summary>
        /// Compared with _parentName in the exchange handler. Only a parent form with a different
        /// name gets the refresh call and the NCDEX instrument-name fallback.
        /// </summary>
        private string _mainFormName = "MainForm";
        
        private string _marketPicture = "MarketPicture";
        
        private string _bestFiveForm = "BestFiveForm";
        
        private string exchangeNSEBSE = string.Empty;

        #region "Object"

        /// <summary>
        /// Current toolbar data. The exchange handler compares its exchange with the combo text
        /// before storing a new one, and clears isValidData after every exchange change.
        /// </summary>
        private ToolBarData _data;
        
        private ToolBarData _dataBSE;
        
        private ToolBarData _dataNSEBSE;
        
        private ToolBarData _dataNSEE;
        
        private ToolBarData _dataNSEF;
        
        private ToolBarData _dataNSEO;
        
        private ToolBarData _dataNSEI;
        
        private ToolBarData _dataNCDEXE;
        
        private ToolBarData _dataNCDEXF;
        
        private ToolBarData _dataMCX;
        
        private ToolBarData _dataACE;
        
        private ToolBarData _dataBSEF;
        
        private ToolBarData _dataBSEO;
        
        private ToolBarData _dataBSEI;
        
        private ToolBarData _dataMCXSX;
        
        private ToolBarData _dataCDNSE;
        
        private ToolBarData _dataCDNSES;
        
        private ToolBarData _dataCDNSEO;
        
        private ToolBarData _dataAny;
        
        private ToolBarData _dataNSEL;
        
        private ToolBarData _dataMCXSXEQ;
        
        private ToolBarData _dataCDBSE;
        
        private ToolBarData _dataCDBSES;
        
        private ToolBarData _dataCDBSEO;
        
        private ToolBarData _dataOFSNSE;
        
        private ToolBarData _dataCOMNSE;
        
        private ToolBarData _dataCOMBSE;

        private EltaDor.Framework.Trading.ExternalFields _lookupObject;
        #endregion

        /// <summary>
        /// Created empty in the constructor.
        /// </summary>
        private Hashtable _dateCollection;
        
        /// <summary>
        /// Exchange that Load shows first. It is taken from PreferencesController, or from the
        /// first entry of exchangeList when the preference is blank.
        /// </summary>
        private string _preferredExchange;

        /// <summary>
        /// Must refer to a list, even an empty one, before Load runs. Load reads its Count and
        /// first item, and the exchange handler calls Contains on it to choose between equity and
        /// derivative layouts for NSE and BSE.
        /// </summary>
        private List<string> exchangeList;

        private bool _isRefreshed;
        
        /// <summary>
        /// Set to true while the exchange handler rebuilds the visible controls, and set back to
        /// false once DisplayControls has run.
        /// </summary>
        private bool _isClearing;
        
        private bool _isError;
        
        private bool _isFetching;
        
        private bool _isKeyPressed;
        
        private bool _isShiftTab;
        
        private bool _isShiftTabcboInsTyp;
        
        private bool _isTabcboInsTyp;
        
        private bool _isTabKeyPressed;
        
        private bool _showDialog;
        
        private bool _isBindingData;
        
        /// <summary>
        /// While this is true, the exchange handler returns at once and makes no changes.
        /// </summary>
        private bool _isToolBarCleared;
        
        private bool _isLoadedFromMarketWatch;

        private bool _isStrikePricesFilled;
        
        private bool _isExpiryDatesFilled;
        
        private bool _isLookUpObjectChanged;
        
        private bool _suppressValidation;

        private string _dealerType;

        /// <summary>
        /// Cleared by the exchange handler whenever the combined NSE+BSE exchange is selected.
        /// </summary>
        private EltaDor.Framework.Trading.ExternalFields oldLookUpObject;

        /// <summary>
        /// Mirrors PreferencesController.IsSmartSearchOn as read during Load.
        /// </summary>
        private bool ResizeSymbolSmartTextBox;

        private bool LeavefromMCXInstrument;

        private bool isInsName;

        private bool isRefreshing = true;

        private bool _isToolBarDataChanged = true;

        private bool _isFirstTimeCalled = true;

        private bool _requiredSeries = true;

        private string _CallFromFrom = "";

        /// <summary>
        /// The IsTextBoxSearch flags below all start as true. Load sets the listed ones to false
        /// when smart search is off.
        /// </summary>
        private bool IsTextBoxSearchBSEEq = true;
        private bool IsTextBoxSearchBSE_F_Symbol = true;
        private bool IsTextBoxSearchBSE_O_Symbol = true;
        private bool IsTextBoxSearchBSEIndex = true;
        private bool IsTextBoxSearchNSEEQ = true;
        private bool IsTextBoxSearchSLBMNEQ = true;
        private bool IsTextBoxSearchNSE_F_Symbol = true;
        private bool IsTextBoxSearchNSE_O_Symbol = true;
        private bool IsTextBoxSearchNSEIndex = true;
        private bool IsTextBoxSearchNSESpread = true;
        private bool IsTextBoxSearchNCDEXFUTSymbol = true;
        private bool IsTextBoxSearchNCDEXIndex = true;
        private bool IsTextBoxSearchNCDEXCOMSymbol = true;
        private bool IsTextBoxSearchNCDEXOPTSymbol = true;
        private bool IsTextBoxSearchNCDEXSpread = true;
        private bool IsTextBoxSearchMCXFUTSymbol = true;
        private bool IsTextBoxSearchMCXOPTSymbol = true;
        private bool IsTextBoxSearchMCXCOMSymbol = true;
        private bool IsTextBoxSearchMCXIndex = true;
        private bool IsTextBoxSearchMCXSpread = true;
        private bool IsTextBoxSearchCOMNSEFUTSymbol = true;
        private bool IsTextBoxSearchCOMNSEOPTIONSymbol = true;
        private bool IsTextBoxSearchCOMNSECOMSymbol = true;
        private bool IsTextBoxSearchCDNSE_F = true;
        private bool IsTextBoxSearchCDNSE_O = true;
        private bool IsTextBoxSearchCDNSESpread = true;
        private bool IsTextBoxSearchCDBSE_F = true;
        private bool IsTextBoxSearchCDBSE_O = true;
        private bool IsTextBoxSearchCDBSESpread = true;
        private bool IsTextBoxSearchMCXSX_F = true;
        private bool IsTextBoxSearchMCXSX_O = true;
        private bool IsTextBoxSearchMCXSXSpot = true;
        private bool IsTextBoxSearchCDNSESpot = true;
        private bool IsTextBoxSearchOFSNSEEQ = true;
        private bool IsTextBoxSearchNSEBSE = true;

        private string M2MBPLDetails = string.Empty;

        private System.Windows.Forms.ToolTip ToolTipM2MBPLdetails = new System.Windows.Forms.ToolTip();

        private StringBuilder M2MBPL = new StringBuilder();
        #endregion
        
        #region "Controls"
        
        /// <summary>
        ///  tool tip for the SecurityToolBar
        /// </summary>
        private System.Windows.Forms.ToolTip ttSecurityToolbar;
    
        #region comboBox
        
        private System.Windows.Forms.ComboBox cboSecSymbolNSE_F_FUTIDX;
        
        public System.Windows.Forms.ComboBox cboSecSeries;
        
        private System.Windows.Forms.ComboBox cboSecName;
        
        private System.Windows.Forms.ComboBox cboSecSymbolNSE_E;
        
        private System.Windows.Forms.ComboBox cboMarketTyp;
        
        private System.Windows.Forms.ComboBox cboTmpScripCodeBSE;
        
        private System.Windows.Forms.ComboBox cboSecDesc;
        
        private System.Windows.Forms.ComboBox cboScripID;
        
        /// <summary>
        /// Exchange selector. Its Text, such as "NSE", "MCX" or "NSE+BSE", chooses the branch taken
        /// in cboExchange_SelectedIndexChanged.
        /// </summary>
        private System.Windows.Forms.ComboBox cboExchange;
        
        /// <summary>
        /// Instrument-type selector. The exchange handler resets it to its first entry. For
        /// exchanges without a fixed type, its Text is passed to DisplayControls as the type.
        /// </summary>
        private System.Windows.Forms.ComboBox cboInsTyp;
        
        private System.Windows.Forms.ComboBox cboTyp;
        
        private System.Windows.Forms.ComboBox cboInsNameNSE_O;
        
        private System.Windows.Forms.ComboBox cboStrikePrice;
        
        private System.Windows.Forms.ComboBox cboInsNameNSE_F;
        
        private System.Windows.Forms.ComboBox cboExpDateNSE_F;
        
        private System.Windows.Forms.ComboBox cboExpDateNSE_O;
        
        private System.Windows.Forms.ComboBox cboTmpScripID;
        
        private System.Windows.Forms.ComboBox cboTmpSecDesc;
        
        private System.Windows.Forms.ComboBox cboTmpSecGrp;
        
        private System.Windows.Forms.ComboBox cboSecSymbolNSE_F_FUTSTK;
        
        private System.Windows.Forms.ComboBox cboSecSymbolNSE_F_FUTINT;
        
        private System.Windows.Forms.ComboBox cboSecSymbolNSE_O_OPTIDX;
        
        private System.Windows.Forms.ComboBox cboSecSymbolNSE_O_OPTSTK;
        
        private System.Windows.Forms.TextBox txtScripCodeChild;
        
        private System.Windows.Forms.TextBox txtInstrumentNameChild;
        
        private System.Windows.Forms.TextBox txtSymbolChild;
        
        private System.Windows.Forms.TextBox txtMarketTypeChild;
        
        private System.Windows.Forms.TextBox txtSeriesChild;
        
        private System.Windows.Forms.ComboBox cboExpDateChild;
        
        private System.Windows.Forms.ComboBox cboStrikePriceChild;
        
        private System.Windows.Forms.ComboBox cboOptionTypeChild;
        
        private System.Windows.Forms.ComboBox cboSecSymbolNCDEX_FUTCOM;
        
        private System.Windows.Forms.ComboBox cboExpDateNCDEX_FUTCOM;
        
        private System.Windows.Forms.ComboBox cboInsNameNCDEX;
        
        private System.Windows.Forms.ComboBox cboSecSymbolNCDEX_COMDT;
        
        private System.Windows.Forms.ComboBox cboSecSymbolMCX_FUTCOM;
        
        private System.Windows.Forms.ComboBox cboExpDateMCX;
        
        private System.Windows.Forms.ComboBox cboInsNameBSE_F;
        
        private System.Windows.Forms.ComboBox cboExpDateBSE_F;
        
        private System.Windows.Forms.ComboBox cboSecSymbolBSE_F_FUTIDX;
        
        private System.Windows.Forms.ComboBox cboSecSymbolBSE_F_FUTSTK;
        
        private System.Windows.Forms.ComboBox cboSecSymbolBSE_F_FUTINT;
        
        private System.Windows.Forms.ComboBox cboTypBSE;
        
        private System.Windows.Forms.ComboBox cboStrikePriceBSE;
        
        private System.Windows.Forms.ComboBox cboExpDateBSE_O;
        
        private System.Windows.Forms.ComboBox cboSecSymbolBSE_O_OPTSTK;
        
        private System.Windows.Forms.ComboBox cboInsNameBSE_O;
        
        private System.Windows.Forms.ComboBox cboSecSymbolBSE_O_OPTIDX;
        
        private System.Windows.Forms.ComboBox cboInsNameCDNSE_F;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDNSE_F_FUTSTK;
        
        private System.Windows.Forms.ComboBox cboExpDateCDNSE_F;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDNSE_S_USDCUR;
        
        private System.Windows.Forms.ComboBox cboInsNameCDNSE_S;
        
        private System.Windows.Forms.ComboBox cboBSECode_ANY;
        
        private System.Windows.Forms.ComboBox cboCommonCode_ANY;
        
        private System.Windows.Forms.ComboBox cboNSECode_ANY;

        private System.Windows.Forms.Label lblISINCode_ANY;
        
        private System.Windows.Forms.ComboBox cboInsNameMCX;
        
        private System.Windows.Forms.ComboBox cboSecSymbolMCX_COM;
        
        private System.Windows.Forms.ComboBox cboInsNameCDNSE_O;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDNSE_O_OPTCUR;
        
        private System.Windows.Forms.ComboBox cboExpDateCDNSE_O;
        
        private System.Windows.Forms.ComboBox cboCDNSE_StrikePrice;
        
        private System.Windows.Forms.ComboBox cboCDNSETyp;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDNSE_F_FUTIRD;
        
        private System.Windows.Forms.ComboBox cboSecSymbolACE_FUTCOM;
        
        private System.Windows.Forms.ComboBox cboSecSymbolNSEBSE;
        
        private System.Windows.Forms.ComboBox cboInsNameMCXSX_F;
        
        private System.Windows.Forms.ComboBox cboSecSymbolMCXSX_F_FUTCUR;
        
        private System.Windows.Forms.ComboBox cboExpDateMCXSX_F;
        
        private System.Windows.Forms.ComboBox cboInsNameMCXSX_S;
        
        private System.Windows.Forms.ComboBox cboSecSymbolMCXSX_S_CUR;
        
        private System.Windows.Forms.ComboBox cboSecSymbolNSE_F_SPREAD;
        
        private System.Windows.Forms.ComboBox cboSecSymbolNCDEX_SPREAD;
        
        private System.Windows.Forms.ComboBox cboSecSymbolMCX_SPREAD;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDNSE_F_SPREAD;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDNSE_F_FUTIRT;
        
        private System.Windows.Forms.ComboBox cboInsNameMCXSXEQ;
        
        private System.Windows.Forms.ComboBox cbomcxsxeqsymbolname;

        private System.Windows.Forms.ComboBox cbomcxsxeqseries;
        
        private System.Windows.Forms.ComboBox cbomcxsxeqcompname;
        
        private System.Windows.Forms.ComboBox CboMcxsxfoOptionT;
        
        private System.Windows.Forms.ComboBox CbomcsxfoStricP;
        
        private System.Windows.Forms.ComboBox CbomcxsxfoEDate;
        
        private System.Windows.Forms.ComboBox cboMCXSXTyp;
        
        private System.Windows.Forms.ComboBox cboMCXSX_StrikePrice;
        
        private System.Windows.Forms.ComboBox cboExpDateMCXSX_O;
        
        private System.Windows.Forms.ComboBox cboSecSymbolMCXSX_O_OPTCUR;
        
        private System.Windows.Forms.ComboBox cboInsNameMCXSX_O;
        
        private System.Windows.Forms.ComboBox cboSecSymbolMCXSX_F_FUTIRF;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDNSE_F_FUTIRC;

        private System.Windows.Forms.ComboBox cboSecSymbolNSE_F_FUTIVX;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDBSE_S_USDCUR;
        
        private System.Windows.Forms.ComboBox cboInsNameCDBSE_S;
        
        private System.Windows.Forms.ComboBox cboCDBSETyp;
        
        private System.Windows.Forms.ComboBox cboCDBSE_StrikePrice;
        
        private System.Windows.Forms.ComboBox cboExpDateCDBSE_O;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDBSE_O_OPTCUR;
        
        private System.Windows.Forms.ComboBox cboInsNameCDBSE_O;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDBSE_F_FUTIRT;
        
        private System.Windows.Forms.ComboBox cboExpDateCDBSE_F;
        
        private System.Windows.Forms.ComboBox cboInsNameCDBSE_F;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDBSE_F_FUTIRC;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDBSE_F_FUTSTK;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDBSE_F_FUTIRD;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDBSE_F_SPREAD;
        
        private System.Windows.Forms.ComboBox cboIndexSymbol;
        
        private System.Windows.Forms.ComboBox cboComIndex;
        
        private System.Windows.Forms.ComboBox cboMCXSXSymbolOPTINT;
        
        private System.Windows.Forms.ComboBox cboMCXSXSymbolOPTIRO;
        #endregion

        #region Buttons

        private System.Windows.Forms.Button btnNSEOptSearchMode;
        
        private System.Windows.Forms.Button btnNSEFutSearch;
        
        private System.Windows.Forms.Button btnBSEFutSearch;
        
        private System.Windows.Forms.Button btnBSEOptSearch;
        
        private System.Windows.Forms.Button btnCDNSEFutSearch;
        
        private System.Windows.Forms.Button btnCDNSESpread;
        
        private System.Windows.Forms.Button btnCDNSEOpt;
        
        private System.Windows.Forms.Button btnMCXSXFut;
        
        private System.Windows.Forms.Button btnMCXSXSpread;
        
        private System.Windows.Forms.Button btnMCXSXOpt;
        
        private System.Windows.Forms.Button btnCDBSEOpt;
        
        private System.Windows.Forms.Button btnCDBSEFutSpread;
        
        private System.Windows.Forms.Button btnIndex;
        
        private System.Windows.Forms.Button btnBSEEqSearch;
        
        private System.Windows.Forms.Button btnNSEEqSearch;
        
        private System.Windows.Forms.Button btnNCDEXSearch;
        
        private System.Windows.Forms.Button btnMCXSearch;
        #endregion
        #region "TextBox"
        public System.Windows.Forms.TextBox txtNSE_F_Symbol;
        
        public System.Windows.Forms.TextBox txtNSE_O_Symbol;
        
        public System.Windows.Forms.TextBox txtBSEEqSymbol;
        
        public System.Windows.Forms.TextBox txtBSE_F_Symbol;
        
        public System.Windows.Forms.TextBox txtBSE_O_Symbol;
        
        public System.Windows.Forms.TextBox txtMCXFUTSymbol;
        
        public System.Windows.Forms.TextBox txtNCDEXFUTSymbol;
        
        public System.Windows.Forms.TextBox txtNCDEXCOMSymbol;
        
        public System.Windows.Forms.TextBox txtMCXCOMSymbol;
        
        public System.Windows.Forms.TextBox txtMCXIndex;
        
        public System.Windows.Forms.TextBox txtNSEIndex;
        
        public System.Windows.Forms.TextBox txtBSEIndex;
        
        public System.Windows.Forms.TextBox txtNCDEXIndex;
        
        public System.Windows.Forms.TextBox txtCDNSE_F;
        
        public System.Windows.Forms.TextBox txtCDNSESpread;
        
        public System.Windows.Forms.TextBox txtCDNSE_O;
        
        public System.Windows.Forms.TextBox txtMCXSX_F;
        
        public System.Windows.Forms.TextBox txtMCXSX_O;
        
        public System.Windows.Forms.TextBox txtCDBSE_O;
        
        public System.Windows.Forms.TextBox txtCDBSE_F;
        
        public System.Windows.Forms.TextBox txtCDBSESpread;
        
        public System.Windows.Forms.TextBox txtCDNSESpot;
        
        public System.Windows.Forms.TextBox txtMCXSXSpot;
        
        public System.Windows.Forms.TextBox txtNCDEXSpread;
        
        public System.Windows.Forms.TextBox txtMCXSpread;
        
        public System.Windows.Forms.TextBox txtNSESpread;
        
        public System.Windows.Forms.RichTextBox rchM2MBPL;
        #endregion

        #region optionControls
        private System.Windows.Forms.ComboBox cboMCXOptionExpiryDate;
        
        private System.Windows.Forms.ComboBox cboMCXOptionType;
        
        private System.Windows.Forms.ComboBox cboMCXOptionStrikePrice;
        
        private System.Windows.Forms.ComboBox cboMCXOptionSymbol;
        #endregion

        #region NCDEX Option controls
        private System.Windows.Forms.ComboBox cboNCDEXOptionSymbol;
        
        private System.Windows.Forms.ComboBox cboNCDEXOptionType;
        
        private System.Windows.Forms.ComboBox cboNCDEXOptionStrikePrice;
        
        private System.Windows.Forms.ComboBox cboNCDEXOptionExpDate;
        #endregion

        #region "OFS NSE"

        private System.Windows.Forms.ComboBox cboOFSNSESymbol;
        
        public System.Windows.Forms.TextBox txtOFSNSESymbol;
        
        private System.Windows.Forms.ComboBox cboOFSNSECompanyName;
        
        private System.Windows.Forms.ComboBox cboOFSNSESeries;

        public System.Windows.Forms.TextBox txtNSEEQ;
        
        public System.Windows.Forms.TextBox txtMCXOptionSymbol;
        
        public System.Windows.Forms.TextBox txtNCDEXOptionSymbol;
        
        private System.Windows.Forms.Button btnSearchNSEBSE;
        
        public System.Windows.Forms.TextBox txtSymbolNSEBSE;
        
        private System.Windows.Forms.ComboBox cboInsNameCOMNSE;
        
        private System.Windows.Forms.ComboBox cboSymbolCOMNSE_FUTCOM;
        
        private System.Windows.Forms.Button btnCOMNSESearchFUTCOM;
        
        private System.Windows.Forms.ComboBox cboExpDateCOMNSE;
        
        private System.Windows.Forms.ComboBox cboCOMNSEOptionType;
        
        private System.Windows.Forms.ComboBox cboCOMNSE_StrikePrice;
        
        public System.Windows.Forms.TextBox txtCOMNSEFUTSymbol;
        
        private System.Windows.Forms.ComboBox cboSymbolCOMNSE_COM;
        
        private System.Windows.Forms.ComboBox cboCOMNSEOptionSymbol;
        
        public System.Windows.Forms.TextBox txtCOMNSEOptionSymbol;
        
        public System.Windows.Forms.TextBox txtSymbolCOMNSE_COM;
        
        private System.Windows.Forms.ComboBox cboCOMNSEOptionExpiryDate;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDNSE_O_OPTIRC;
        
        private System.Windows.Forms.ComboBox cboSecSymbolCDBSE_O_OPTIRD;
        
        private System.Windows.Forms.ComboBox cboSymbolMCX_FUTIDX;
        
        private System.Windows.Forms.ComboBox cboNCDEXFUTIDXSymbol;
        
        private System.Windows.Forms.ComboBox cboMCXOPTCOMSymbol;
        
        private System.Windows.Forms.ComboBox cboSLBMNEQSymbol;
        
        public System.Windows.Forms.TextBox txtSLBMNEQSymbol;
        
        private System.Windows.Forms.ComboBox cboSLBMNSeries;
        
        private System.Windows.Forms.ComboBox cboSLBMNCompanyName;
        
        public System.Windows.Forms.ComboBox cboScripCodeBSE;
        
        public System.Windows.Forms.ComboBox cboSecGrp;
        
        private System.Windows.Forms.ComboBox cboMCXOPINDSymbol;
        #endregion
        #endregion

        #region "EventProcedures"

        #region "Constructor"
        /// <summary>
        /// InitializeComponent runs first, so the designer controls exist before any other member
        /// uses them. After that, the constructor creates the ToolBarData holders listed below and
        /// an empty _dateCollection.
        /// </summary>
        public SecurityToolBar()
        {
            // Creates and lays out every designer-declared control, including cboExchange and
            // cboInsTyp, which the load and selection code read.
            InitializeComponent();
            
            // Only the holders assigned here are created by the constructor. Fields such as
            // _dataMCX, _dataACE, _dataAny and the COMNSE/COMBSE holders are not assigned here.
            _data = new ToolBarData();
            _dataBSE = new ToolBarData();
            _dataNSEBSE = new ToolBarData();
            _dataNSEE = new ToolBarData();
            _dataNSEF = new ToolBarData();
            _dataNSEO = new ToolBarData();
            _dataNSEI = new ToolBarData();
            _dataBSEI = new ToolBarData();
            _dataNCDEXE = new ToolBarData();
            _dataNCDEXF = new ToolBarData();
            _dataCDNSE = new ToolBarData();
            _dataCDNSES = new ToolBarData();
            _dataCDNSEO = new ToolBarData();
            _dataMCXSX = new ToolBarData();
            _dateCollection = new Hashtable();
            _dataNSEL = new ToolBarData();

            _dataMCXSXEQ = new ToolBarData();
            _dataCDBSE = new ToolBarData();
            _dataCDBSES = new ToolBarData();
            _dataCDBSEO = new ToolBarData();
        }
        #endregion

        #region "Load"
        /// <summary>
        /// Runs in two phases. First it loads the smart-search preference, which decides whether
        /// the symbol text boxes use search mode. Then, outside design mode, it hides and positions
        /// the controls and calls DisplayControls for the preferred exchange.
        /// RegisterTextBoxKeyPress is called on both normal exits, after the first exchange layout
        /// has been chosen.
        /// </summary>
        private void SecurityToolBar_Load(object sender, EventArgs e)
        {
            #region for smart search
            // Any exception from the preference query is swallowed. In that case,
            // PreferencesController keeps whatever values it already held and loading continues.
            try
            {
                DataTable dt = new DataTable();
                
                using (PreferencesDAL objPreferencesDAL = new PreferencesDAL()) 
                {
                    // Only the first returned row is read. If the query returns no rows, neither
                    // preference is changed.
                    dt = objPreferencesDAL.GetSmartSearch("Select IsSmartSearchOn,IsStopAutoSuggestionForClientSearch from GeneralPreferences WHERE IsDefault = 0");
                    
                    if (dt.Rows.Count > 0)
                    {
                        PreferencesController.IsSmartSearchOn = Convert.ToBoolean(dt.Rows[0]["IsSmartSearchOn"]);
                        
                        // The auto-suggestion setting is taken from the database only when smart
                        // search is on.
                        if (Convert.ToBoolean(dt.Rows[0]["IsSmartSearchOn"]))
                        {
                            PreferencesController.IsStopAutoSuggestionForClientSearch = Convert.ToBoolean(dt.Rows[0]["IsStopAutoSuggestionForClientSearch"]);
                        }
                        else
                        {
                            // When smart search is off, auto-suggestion for client search is
                            // forced off as well, whatever the stored column says.
                            PreferencesController.IsStopAutoSuggestionForClientSearch = true;
                        }
                    }
                }
            }
            catch
            {
            }

            // Whether the symbol text boxes are resized follows the smart-search preference,
            // whether it came from the query above or was already set before.
            ResizeSymbolSmartTextBox = PreferencesController.IsSmartSearchOn;
            
            // With smart search off, every flag assigned below becomes false, so those symbol text
            // boxes lose search mode for the life of this control.
            if(! PreferencesController.IsSmartSearchOn)
            {
                IsTextBoxSearchBSEEq = false;
                IsTextBoxSearchBSE_F_Symbol = false;
                IsTextBoxSearchBSE_O_Symbol = false;
                IsTextBoxSearchBSEIndex = false;
                IsTextBoxSearchNSEEQ = false;
                IsTextBoxSearchSLBMNEQ = false; 
                IsTextBoxSearchNSE_F_Symbol = false;
                IsTextBoxSearchNSE_O_Symbol = false;
                IsTextBoxSearchNSEIndex = false;
                IsTextBoxSearchNSESpread = false;
                IsTextBoxSearchNCDEXFUTSymbol = false;
                IsTextBoxSearchNCDEXIndex = false;
                IsTextBoxSearchNCDEXCOMSymbol = false;
                IsTextBoxSearchNCDEXOPTSymbol = false;
                IsTextBoxSearchNCDEXSpread = false;
                IsTextBoxSearchMCXFUTSymbol = false;
                IsTextBoxSearchMCXOPTSymbol = false;
                IsTextBoxSearchMCXCOMSymbol = false;
                IsTextBoxSearchMCXIndex = false;
                IsTextBoxSearchMCXSpread = false;
                IsTextBoxSearchCOMNSEFUTSymbol = false;
                IsTextBoxSearchCDNSE_F = false;
                IsTextBoxSearchCDNSE_O = false;
                IsTextBoxSearchCDNSESpread = false;
                IsTextBoxSearchCDBSE_F = false;
                IsTextBoxSearchCDBSE_O = false;
                IsTextBoxSearchCDBSESpread = false;
                IsTextBoxSearchMCXSX_F = false;
                IsTextBoxSearchMCXSX_O = false;
                IsTextBoxSearchMCXSXSpot = false;
                IsTextBoxSearchCDNSESpot = false;
                IsTextBoxSearchOFSNSEEQ = false;
                IsTextBoxSearchNSEBSE = false;
            }
            #endregion

            // In the designer there is no running parent form, so the method stops here before
            // reading ParentForm or the exchange preferences.
            if (this.DesignMode)
                return;
            
            // This line requires the control to be hosted on a form. The name stored here later
            // decides, in the exchange handler, whether a refresh is fired.
            _parentName = this.ParentForm.Name;

            HideUnusedControls();
            PositionControls();

            // Example: if the preference is blank and exchangeList holds "BSE" first, BSE is used.
            // If exchangeList is empty, NSE equity is shown and the method returns early.
            _preferredExchange = PreferencesController.PreferredExchange;

            if (_preferredExchange == null || _preferredExchange.Trim().Length == 0)
            {
                if (exchangeList.Count == 0)        
                {
                    // This is the default layout when there is neither a preference nor any listed
                    // exchange. Key handlers are still registered before returning.
                    DisplayControls("NSE", "E", false);
                    RegisterTextBoxKeyPress();
                    return;
                }                
                _preferredExchange = exchangeList[0];
            }

            // Cash-market exchanges open with instrument type "E".
            if (_preferredExchange.Equals("BSE") || _preferredExchange.Equals("NSE") || _preferredExchange.Equals("OFSNSE") || _preferredExchange.Equals("SLBMN"))
            {
                DisplayControls(_preferredExchange, "E", false);
            }
            else if (_preferredExchange.Equals("NSEL"))
            {
                // NSEL opens with instrument type "C".
                DisplayControls(_preferredExchange, "C", false);
            }
            else if (_preferredExchange.Equals("MCXSXEQ"))
            {
                // MCXSXEQ opens with instrument type "C", the same as NSEL.
                DisplayControls(_preferredExchange, "C", false);
            }
            else
            {
                string exchange = string.Empty;

                // The FO aliases are matched without regard to case and mapped to their underlying
                // exchange. Example: "fonse" becomes DisplayControls("NSE", "F", false).
                if (_preferredExchange.ToUpper().Equals("FONSE"))
                {
                    exchange = "NSE";
                }
                else if (_preferredExchange.ToUpper().Equals("FOBSE"))
                {
                    exchange = "BSE";
                }
                else
                {
                    // Any other preferred exchange, such as "MCX" or "CDNSE", is passed through
                    // unchanged and opened with type "F".
                    exchange = _preferredExchange;
                }

                DisplayControls(exchange, "F", false);
            }
            // Reached after every preferred-exchange branch, so key-press handlers are always
            // wired once the first layout exists.
            RegisterTextBoxKeyPress();
        }
        #endregion

        #region "User Events"

        #region "Exchange Selection change"

        /// <summary>
        /// Runs only for user-driven changes: the combo must have focus and the toolbar must not be
        /// marked as cleared. After that, the steps run in a fixed order: reset the dependent
        /// selections, store the new exchange, choose a layout and mark the data invalid. For
        /// non-main-form parents it then refreshes, and finally it re-reads the instrument type.
        /// </summary>
        private void cboExchange_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A change made from code while focus is elsewhere, or while the toolbar is cleared,
            // leaves the layout and data untouched.
            if ((!cboExchange.Focused) || _isToolBarCleared)
            {
                return;
            }

            // Resets the instrument type to its first entry, but only when something was selected.
            // An unselected combo stays at -1.
            if (cboInsTyp.SelectedIndex != -1)
            {
                cboInsTyp.SelectedIndex = 0;
            }

             // Each commodity exchange has its own instrument-name combo. Only the one matching
             // the new exchange is reset, and only when it already has a selection.
             if (cboExchange.Text.Equals("MCX") && cboInsNameMCX.SelectedIndex != -1)
            {
                 cboInsNameMCX.SelectedIndex = 0;
            }
             if (cboExchange.Text.Equals("NCDEX") && cboInsNameNCDEX.SelectedIndex != -1)
             {
                 cboInsNameNCDEX.SelectedIndex = 0;
             }
             if (cboExchange.Text.Equals("COMNSE") && cboInsNameCOMNSE.SelectedIndex != -1)
             {
                 cboInsNameCOMNSE.SelectedIndex = 0;
             }


            _controlName = "cboExchange";
            // Marks the rebuild as in progress until DisplayControls has finished below.
            _isClearing = true;

            // GetPreservedData runs before the exchange is stored. SetStructureData is called only
            // when the stored exchange is missing or differs from the combo text, so reselecting
            // the same exchange does not overwrite it.
            GetPreservedData();

            if ((_data.exchange == null) || (!_data.exchange.Equals(cboExchange.Text)))
            {
                SetStructureData(_controlName, cboExchange.Text);
            }

             // The "not in exchangeList" test must come before the plain NSE test. When NSE is
             // absent from the list, only the derivative layout "F" is offered; otherwise equity
             // "E" is shown. BSE follows the same rule below.
             if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("NSE")) && (!exchangeList.Contains("NSE")))
            {
                DisplayControls(cboExchange.Text, "F", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("NSE")))
            {
                DisplayControls(cboExchange.Text, "E", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("BSE")) && (!exchangeList.Contains("BSE")))
            {
                DisplayControls(cboExchange.Text, "F", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("BSE")))
            {
                DisplayControls(cboExchange.Text, "E", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("OFSNSE")))
            {
                DisplayControls(cboExchange.Text, "E", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("CDNSE")))
            {
                DisplayControls(cboExchange.Text, "F", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("CDBSE")))
            {
                DisplayControls(cboExchange.Text, "F", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("MCXSX")))
            {
                // MCXSX opens with type "F", and the instrument type is then reset to its first
                // entry again after the layout is built.
                DisplayControls(cboExchange.Text, "F", true);
                cboInsTyp.SelectedIndex = 0;
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("MCX")))
            {
                // MCX and COMBSE use the fixed type "FUTCOM", while COMNSE uses "FUTURE".
                DisplayControls(cboExchange.Text, "FUTCOM", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("COMNSE")))
            {
                DisplayControls(cboExchange.Text, "FUTURE", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("COMBSE")))
            {
                DisplayControls(cboExchange.Text, "FUTCOM", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("NSE+BSE")))
            {
                DisplayControls(cboExchange.Text, "E", true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("MCXSXEQ")))
            {
                // MCXSXEQ opens as equity, and its instrument names are filled right after the
                // layout is built.
                DisplayControls(cboExchange.Text, "E", true);
                FillInsName(cboExchange.Text, "E");
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (!cboExchange.Text.Equals("NCDEX")) && (!cboExchange.Text.Equals("SLBMN")))
            {
                // Fallback for any other non-empty exchange except NCDEX and SLBMN. It uses the
                // current cboInsTyp text, which is the first entry when the reset above applied.
                DisplayControls(cboExchange.Text, cboInsTyp.Text, true);
            }
            else if ((cboExchange.Text.Trim().Length > 0) && (cboExchange.Text.Equals("SLBMN")))
            {
                // This branch is reachable because the fallback above excludes SLBMN. SLBMN opens
                // as equity.
                DisplayControls(cboExchange.Text, "E", true);
            }
            else if (_parentName.Equals(_mainFormName))
            {
                // Only NCDEX or an empty exchange text reaches this point. With the main form as
                // parent, "FUTCOM" is always used. Example: empty text gives DisplayControls("",
                // "FUTCOM", true).
                DisplayControls(cboExchange.Text, "FUTCOM", true);
            }
            else if (!_parentName.Equals(_mainFormName))
            {
                // For other parents, NCDEX uses "FUTCOM" when the instrument type is "E" or no
                // NCDEX instrument name is chosen. Otherwise the chosen instrument name is passed
                // as the type, and focus returns to the exchange combo.
                if (cboInsTyp.Text.Equals("E") || cboInsNameNCDEX.Text.Trim().Length == 0)
                    DisplayControls(cboExchange.Text, "FUTCOM", true);
                else
                    DisplayControls(cboExchange.Text, cboInsNameNCDEX.Text, true);

                cboExchange.Focus();
            }
            // The rebuild is done, so the flag is cleared before validity, refresh and instrument
            // type are handled.
            _isClearing = false;
    
            // Any earlier validation no longer applies once the exchange has changed.
            _data.isValidData = false;

            // Only non-main-form parents are told to refresh. _isRefreshed is reset first so
            // FireRefreshValues starts from an unrefreshed state, and focus is then put back on
            // the exchange combo.
            if (!_parentName.Equals(_mainFormName))
            {
                _isRefreshed = false;
                FireRefreshValues();
                cboExchange.Focus();
            }
            // Runs for every handled change, after the layout and refresh, so the instrument type
            // is read from the controls just shown.
            GetInstrumentType();

            // For the combined NSE+BSE exchange, the previous lookup object is dropped after the
            // layout and refresh.
            if (cboExchange.Text.Equals("NSE+BSE"))
            {
                oldLookUpObject = null;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
