/*
 * Implements the load-time side of the trade filter dialog. Load reads a filter string from the
 * owning trades or orders-book form. It fills the fixed drop-downs, applies the self-order
 * preference and the dealer's client-type locks, and binds the expiry dates when the All radio is
 * checked. BindExpiryCombo turns the checked instrument-type boxes in pnlInstrumentType into a
 * quoted exchange list and picks a view from the form name. It then fills cboExpiry and
 * _htTableDate from the distinct expiry dates. The constructor must supply a matching owner and
 * name before Load runs, and the radio handler rebinds the expiry combo after every change.
 */
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Forms.Orders;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using EltaDor.Utility.Logging;
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace EltaDor.UI.Forms.View
{
    public partial class TradeFilterForm : BaseForm , IWorkspace
    {
        private string _instrumentType = "";
        /// <summary>
        /// Exposed to callers through QueryString.
        /// </summary>
        private string filterQuery = "";
        private string _currentSymbol = "";
        private string _currentSeries = "";
        private string _currentCode = "";
        private string _currentInstrumentName = "";
        /// <summary>
        /// Copied from the owning form on each Load. A non-empty value skips the first-load
        /// defaults block.
        /// </summary>
        private string marketWatchfilter = string.Empty;
        private bool _expiryDateIndexChange = true;
        private bool _strikePriceIndexChange = true;
        private bool _optionTypeIndexChange = true;

        /// <summary>
        /// Defines the Message related to the exception occurs in this class
        /// </summary>
        private string strMessageString = "Forms.View.TradeFilterForm.";
        public string Scrip = string.Empty;
        #region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        public TradeFilterForm(object formType, string formName)
        {
            InitializeComponent();
            // Kept as the owner instance. Load casts it to TradesForm or OrdersBookForm according
            // to formName, so a mismatched pair throws there and is logged.
            instanceFormName = formType;
            strFormName = formName;
        }
        #endregion
        #region pulic properties
        /// <summary>
        /// Read-only. Callers get whatever filterQuery currently holds.
        /// </summary>
        public string QueryString
        {
            get
            {
                return filterQuery;
            }
        }
        public bool ExternalCheck
        {
            get
            {
                return _externalCheck;
            }
        }

        public bool CheckUnderlying
        {
            get
            {
                return _underlyingCheck;
            }
        }
        #endregion
        /// <summary>
        /// Loads the constant drop-down lists of the form.
        /// </summary>
        private void LoadConstantData()
        {
            // Both lists are fetched by key from ListService on every call, so calling this again
            // rebinds the combos.
            cboOrderType.DataSource = ListService.GetListValue("TradesFilterOrderTypeList");
            cboProductType.DataSource = ListService.GetListValue("TradesProductTypes");
            // For dealer source "7" the pro/client combo is bound to the PROCLI list and disabled,
            // so the user cannot change it.
            if (EltaDorApplication.DealerInfo.Source == "7")
            {
                this.cboProCli.DataSource = ListService.GetListValue("PROCLI");
                this.cboProCli.Enabled = false;
            }
            else
            {
                this.cboProCli.DataSource = ListService.GetListValue("TradesProCli");
            }
        }
        /// <summary>
        ///  Gets Called when the Form is loading
        /// </summary>
        private void TradeFilterForm_Load(object sender, EventArgs e)
        {
            try
            {
                // The form name is compared case-insensitively here. The remarks-hiding check
                // further down uses an exact "TradesForm" match.
                if (strFormName.ToUpper().Equals("TRADESFORM"))
                {
                    marketWatchfilter = ((TradesForm)instanceFormName).strFilter;
                }
                else if (strFormName.ToUpper().Equals("ORDERSBOOKFORM"))
                {
                    marketWatchfilter = ((OrdersBookForm)instanceFormName)._marketWatchfilter;
                }

                // With the self-order preference set, placed-by is fixed to the dealer's own
                // client code. This is done before the first-load block, which enables the text
                // box only when the preference is not set.
                if (PreferencesController.PreferredSelfOrderTrade)
                {
                    this.chkOrderPlacedBy.Checked = true;
                    this.chkOrderPlacedBy.Enabled = false;
                    this.txtOrderPlacedBy.Text = EltaDorApplication.DealerInfo.ClientCode;
                    this.txtOrderPlacedBy.Enabled = false;
                }
                // Runs at most once, and only when the owner passed no filter. It sets the
                // defaults: All checked and the first order-type and product-type entries.
                if (bIsLoaded == false && string.IsNullOrEmpty(marketWatchfilter))
                {
                    LoadConstantData();
                    this.chkAll.Checked = true;
                    this.cboOrderType.SelectedIndex = 0;
                    this.cboProductType.SelectedIndex = 0;
                    // Sits behind bIsLoaded because += on each Load would attach the numeric
                    // handler again and run it several times per key press.
                    AttachNumericKeyPressHandlers();
                    bIsLoaded = true;
                    // Reapplies the preference after the defaults, so a self-order dealer cannot
                    // type into placed-by.
                    txtOrderPlacedBy.Enabled = !PreferencesController.PreferredSelfOrderTrade;
                }
                // The theme is applied on every Load, whether or not this is the first load.
                ApplyTheam(this.Name, Application.OpenForms);
                if (!string.IsNullOrEmpty(marketWatchfilter))
                {
                    // With an incoming filter the lists are rebound. The default selections and
                    // key handlers from the first-load block are not set.
                    LoadConstantData();
                    bIsLoaded = true;
                }
                FillProductType();
                LoadExchangeList();
                if (strFormName.Equals("TradesForm"))
                {
                    this.chkUserRemarks.Visible = false;
                    this.txtUserRemarks.Visible = false;
                }
                // Client type "A" pre-fills the client box with the dealer's active client.
                if (EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                {
                    txtClient.Text = EltaDorApplication.DealerInfo.ActiveClient;
                }
                if (EltaDorApplication.DealerInfo.ClientType.Equals("C") || EltaDorApplication.DealerInfo.ClientType.Equals("M"))
                {
                    // Client types "C" and "M" lock the client box unless the configuration allows
                    // multi-level clients.
                    if (!ConfigurationService.MultiLevelClient)
                    {
                        txtClient.Enabled = false;
                    }
                }
                // When All is selected, every instrument field is enabled and the expiry list is
                // built straight away.
                if (rdbAll.Checked)
                {
                    this.txtSeries.Enabled = true;
                    this.txtCode.Enabled = true;
                    this.txtInstrName.Enabled = true;
                    this.txtSymbol.Enabled = true;
                    this.cboExpiry.Enabled = true;
                    this.cboStrike.Enabled = true;
                    this.cboOptType.Enabled = true;
                    BindExpiryCombo();
                }
            }
            catch (Exception ex)
            {
                // The suffix "1" marks the error as coming from Load.
                ErrorLogger.HandleError("TradeFilterForm_Load", ex, strMessageString + "1");
            }
        }

        #region EventHandling
        /// <summary>
        /// Builds the expiry list for the checked instrument types. For example, checked NSEFUT and
        /// NSEOPT boxes give "'FONSE','FONSE'". The repeat is harmless inside the IN clause.
        /// </summary>
        private void BindExpiryCombo()
        {
            try
            {
                StringBuilder sbExchages = new StringBuilder();
                string strTradeType=string.Empty;
                string strExchange = string.Empty;
                string strMView = string.Empty;
                foreach (Control item in pnlInstrumentType.Controls)
                {
                    if (item is CheckBox)
                    {
                        // Names are assumed to be a three-letter prefix plus the instrument-type
                        // key, so "chkNSEFUT" gives "NSEFUT". A check box with a name shorter than
                        // three characters would throw and end the whole binding.
                        strTradeType = item.Name.ToString().Substring(3);
                        if (((CheckBox)item).Checked == true)
                        {
                            // Equity boxes add no exchange. All other checked boxes go into the
                            // exchange list.
                            if (!strTradeType.Equals("NSEEQ") && !strTradeType.Equals("BSEEQ"))
                            {
                                // "COMNSE", "COMBSE" and "ACE" carry no Fut or Opt ending: each
                                // names its exchange whole.
                                if (!strTradeType.StartsWith("COM") && !strTradeType.Equals("ACE"))
                                {
                                    if (strTradeType.ToUpper().Equals("NSEFUT") || strTradeType.ToUpper().Equals("NSEOPT"))
                                    {
                                        strExchange = "FONSE";
                                    }
                                    else if (strTradeType.ToUpper().Equals("BSEFUT") || strTradeType.ToUpper().Equals("BSEOPT"))
                                    {
                                        strExchange = "FOBSE";
                                    }
                                    else
                                    {
                                        // Drops a three-character ending, so "XYZFUT" or "XYZOPT"
                                        // becomes "XYZ".
                                        strExchange = strTradeType.Substring(0, strTradeType.Length - 3);
                                    }
                                }
                                else
                                {
                                    strExchange = strTradeType;
                                }
                                // The first exchange has no leading comma; later ones are appended
                                // as ",'name'".
                                if (string.IsNullOrEmpty(sbExchages.ToString()))
                                {
                                    sbExchages.Append("'" + strExchange + "'");
                                }
                                else
                                {
                                    sbExchages.Append(",'" + strExchange + "'");
                                }
                            }
                        }
                    }
                }
                    DataTable dtExpiryDate = new DataTable();
                    // The view to query follows the owner: TradeDetails, OrdersBookQuery, or
                    // orderdetailsquery for any other form name.
                    if (strFormName.ToUpper().Equals("TRADESFORM"))
                    {
                        strMView = "TradeDetails";
                    }
                    else if (strFormName.ToUpper().Equals("ORDERSBOOKFORM"))
                    {
                        strMView = "OrdersBookQuery";
                    }
                    else
                    {
                        strMView = "orderdetailsquery";
                    }
                    using (SecuritiesDAL objSecuritiesDAL = new SecuritiesDAL())
                    {
                        // With All checked, the exchange list is ignored and dates come from every
                        // futures or options row. The same query is used when no exchange box is
                        // checked.
                        if (chkAll.Checked)
                        {
                            dtExpiryDate = objSecuritiesDAL.GetIndexDetail("Select Distinct ExpiryDate from " + strMView + " where InstrumentType like 'FU%' Or InstrumentType like 'Op%'");
                        }
                        else if (!string.IsNullOrEmpty(sbExchages.ToString()))
                        {
                            dtExpiryDate = objSecuritiesDAL.GetIndexDetail("Select Distinct ExpiryDate from " + strMView + " where Exchange In(" + sbExchages.ToString() + ") and (InstrumentType like 'FU%' Or InstrumentType like 'Op%')");
                        }
                        else
                        {
                            dtExpiryDate = objSecuritiesDAL.GetIndexDetail("Select Distinct ExpiryDate from " + strMView + " where InstrumentType like 'FU%' Or InstrumentType like 'Op%'");
                        }
                    }
                // The combo is emptied on every call. If the query returns no rows it stays empty,
                // and _htTableDate keeps the entries from the previous bind.
                cboExpiry.Items.Clear();
                if (dtExpiryDate != null && dtExpiryDate.Rows.Count > 0)
                {
                    cboExpiry.Items.Add("");
                    // The map is keyed by the date text and holds the parsed DateTime. It is
                    // rebuilt from scratch each time rows come back.
                    if (_htTableDate != null)
                        _htTableDate.Clear();
                    foreach (DataRow drDate in dtExpiryDate.Rows)
                    {
                        // Parse runs before the duplicate check, so a date text that cannot be
                        // parsed throws. The catch below then leaves the combo half filled.
                        DateTime dtExpiry = DateTime.Parse(drDate["ExpiryDate"].ToString());
                        // Duplicate date texts are skipped, so each combo item and map key appears
                        // once.
                        if (!cboExpiry.Items.Contains(drDate["ExpiryDate"].ToString()))
                        {
                            cboExpiry.Items.Add(drDate["ExpiryDate"].ToString());
                            if (_htTableDate != null && !_htTableDate.Contains(dtExpiry))
                                _htTableDate.Add(drDate["ExpiryDate"].ToString(), dtExpiry);
                            // The map is created on the first row when no earlier bind made one.
                            if (_htTableDate == null)
                            {
                                _htTableDate = new Hashtable();
                                _htTableDate.Add(drDate["ExpiryDate"].ToString(), dtExpiry);
                            }
                        }
                    }
                    cboExpiry.SelectedIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and the combo keeps whatever was added before the
                // failure.
                ErrorLogger.HandleError("BindExpiryCombo", ex, strMessageString + "BindExpiryCombo");
            }
        }
        /// <summary>
        /// Occurs when a key is pressed while the control has focus.
        /// </summary>
        private void TradeFilterForm_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape closes the dialog from any focused control.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Attaches the numeric-only key press handlers to the code and trader id boxes.
        /// </summary>
        private void AttachNumericKeyPressHandlers()
        {
            // Both boxes get the shared numeric-only key handler.
            txtCode.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            txtTraderID.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
        }


        #endregion

        #region Radio Button events

        /// <summary>
        /// Occurs when the All or Security/Contract radio buttons change.
        /// Enables or disables the related fields and rebinds the expiry dates.
        /// </summary>
        private void rdbstatechanged(object sender, EventArgs e)
        {
            // One handler is shared by all the direction and scope radio buttons, and the button
            // is told apart by its control name.
            RadioButton rdbCurrent = (RadioButton)sender;
            switch (rdbCurrent.Name)
            {
                // Buy, Sell and Both change no fields but still fall through to the expiry rebind
                // below.
                case "rdbBoth":
                    break;
                case "rdbSell":
                    break;
                case "rdbBuy":
                    break;
                case "rdbAll":
                    EnableDisableFields(rdbAll);
                    break;
                case "rdbSecurityContract":
                    EnableDisableFields(rdbSecurityContract);
                    // Picking a security or contract moves focus to the symbol box and selects its
                    // text.
                    txtSymbol.Focus();
                    txtSymbol.Select();
                    break;
            }
            // Runs after every radio change, including a button being unchecked, since
            // CheckedChanged-style events fire for both.
            BindExpiryCombo();
        }

        /// <summary>
        /// Finds the Number of CheckBox Item are Checked and returns the Number
        /// </summary>
        /// <returns> Count Of Checks Items </returns>
        private int FindCheckCount(Control baseContainer)
        {
            try
            {
                // Counts only the container's direct CheckBox children. Boxes nested inside child
                // panels are not counted.
                int counter = 0;

                foreach (Control item in baseContainer.Controls)
                {
                    if (item is CheckBox)
                    {
                        if (((CheckBox)item).Checked == true)
                            counter++;
                    }
                }
                return counter;
            }
            catch
            {
                // Any exception gives -1, so callers can tell a failure from a real count of zero.
                return -1;
            }
        }
        #endregion Radio Button events
    }
}
