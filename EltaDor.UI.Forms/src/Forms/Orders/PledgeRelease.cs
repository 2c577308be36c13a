/*
 * Presents a fixed dialog that takes a quantity for pledging or releasing a holding and hands it
 * to a DataEntryView for submission. The constructor stores the entry type, action, buy/sell type
 * and data object and sets the title. On Load, IntializeView builds the view for a trade order
 * type chosen from the entry type. PledgeReleaseDataBinding then binds the text boxes to field
 * keys and fills the segment-account combo, and the source segment account is read from the view.
 * The view's enable/disable event locks the identifying fields, and Submit checks the quantity
 * before calling SubmitPledgeReleaseOrder, with a target account only for pledges.
 */
#region USING DIRECTIVES

using System;
using System.Windows.Forms;
using EltaDor.UI.Utility;
using EltaDor.Utility;
using static EltaDor.Utility.Enums;
using EltaDor.Framework.Views;
using EltaDor.DAL;
using System.Data;


using EltaDor.UI.Forms.Base;

#endregion

namespace EltaDor.UI.Forms.Orders
{
    /// <summary>
    /// Pledge or release request form.
    /// </summary>
    public class PledgeRelease : BaseForm
    {
        /// <summary>
        /// Action and buy/sell type are kept from the constructor only so Load can pass them on to
        /// the DataEntryView.
        /// </summary>
        private EltaDor.Utility.Enums.Action _action;
        private BuyOrSellType _submit;

        /// <summary>
        /// Payload forwarded unchanged to the DataEntryView constructor; this form never reads it
        /// itself.
        /// </summary>
        private readonly object _data;

        /// <summary>
        /// The entry type drives both the title and the trade order type chosen in IntializeView;
        /// the property setter only stores it.
        /// </summary>
        private OrderEntryType _pledgeReleaseEntryType;
        private OrderEntryType PledgeReleaseEntryType
        {
            get { return _pledgeReleaseEntryType; }
            set
            {
                _pledgeReleaseEntryType = value;
            }
        }


        /// <summary>
        /// Created in IntializeView; binding, the combo fill, the read of field 3020 and submit all
        /// go through it, so it must exist before any of them run.
        /// </summary>
        private DataEntryView _pledgeReleaseEntryView;
        private DataTable SegmentAccountDetails;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtBSECode;
        private System.Windows.Forms.Label lblBSECode;
        private System.Windows.Forms.TextBox txtNSECode;
        private System.Windows.Forms.Label lblNSECode;
        private System.Windows.Forms.TextBox txtClientCode;
        private System.Windows.Forms.Label lblClientCode;
        private System.Windows.Forms.Label lblSAccount;
        private System.Windows.Forms.TextBox txtQuantity;
        private System.Windows.Forms.Label lblQuantity;
        private System.Windows.Forms.TextBox txtISINNO;
        private System.Windows.Forms.Label lblISINNO;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.ComboBox cboSegmentAccount;
        private System.Windows.Forms.TextBox txtFromSegmentAccount;
        private System.Windows.Forms.Label lblFromSegmentAccount;
        /// <summary>
        /// Source segment account, read once on Load from field 3020 and sent with every submit,
        /// pledge or release.
        /// </summary>
        private string FromSegmentAccount = string.Empty;

        public PledgeRelease(BuyOrSellType Submit, OrderEntryType pledgeReleaseEntryType, EltaDor.Utility.Enums.Action action, object data)
        {
            // Required designer support
            this.InitializeComponent();

            // Both release entry types get the release title, and btnSubmit_Click later
            // chooses its branch by that title.
            if (pledgeReleaseEntryType == OrderEntryType.ReleaseOrderEntry || pledgeReleaseEntryType == OrderEntryType.ReleaseDeliverEntry)
            {
                this.Text = "Release Request " ;
            }
            else
            {
                this.Text = "Pledge Request " ;
            }

            this.PledgeReleaseEntryType = pledgeReleaseEntryType;
            this._submit = Submit;
            this._action = action;
            this._data = data;
        }

        #region LOAD

        /// <summary>
        /// IntializeView must run first, because the binding step and the read of field 3020 both
        /// use the view it creates.
        /// </summary>
        private void PledgeRelease_Load(object sender, System.EventArgs e)
        {
            //Load Current Data in Form
            this.IntializeView(this._action, this._submit, this._data);
            this.PledgeReleaseDataBinding();
            FromSegmentAccount = _pledgeReleaseEntryView.OrderTradingObject.GetValue(3020).ToString();
            // The value is also kept in a field, so submit uses the loaded value rather than the
            // box; the box is disabled in the designer.
            txtFromSegmentAccount.Text = FromSegmentAccount;
        }

        #endregion LOAD

        #region Initialize DATA ENTRY VIEW

        /// <summary>
        /// Maps ReleaseOrderEntry to PledgeReleaseOrder, and ReleaseDeliverEntry to PoaOrder while
        /// hiding the target combo and its label; any other entry type, such as a pledge, maps to
        /// TradeOrderType.ReleaseOrderEntry. The view is then built and hooked up, and any
        /// exception is swallowed, which leaves the view unset.
        /// </summary>
        private void IntializeView(EltaDor.Utility.Enums.Action action, BuyOrSellType Submit, object data)
        {
            try
            {
                TradeOrderType tradeOrderType;

                switch (this.PledgeReleaseEntryType)
                {
                    case OrderEntryType.ReleaseOrderEntry:
                        tradeOrderType = TradeOrderType.PledgeReleaseOrder;
                        break;
                    case OrderEntryType.ReleaseDeliverEntry:
                        tradeOrderType = TradeOrderType.PoaOrder;
                        cboSegmentAccount.Visible = false;
                        lblSAccount.Visible = false;
                        break;
                    default:
                        tradeOrderType = TradeOrderType.ReleaseOrderEntry;
                        break;
                }

                this._pledgeReleaseEntryView = new DataEntryView(this, action, Submit, tradeOrderType, data);
                this._pledgeReleaseEntryView.OnEnableOrDisableControls += new DataEntryView.EnableDisableControlsDelegate(this.PledgeRelease_OnEnableOrDisableControls);
                // Quantity keystrokes are filtered through the shared numeric key handler.
                txtQuantity.KeyPress += new KeyPressEventHandler(CommonUtility.numericTextBox_KeyPress);
            }
            catch 
            { 
            }
        }


        #endregion

        #region PLEDGE RELEASE DATA BIDINDING

        /// <summary>
        /// Links each text box to a field key on the view and then fills the combo.
        /// FillSegmentCombo reads the client code from key 174, the same key bound to
        /// txtClientCode.
        /// </summary>
        private void PledgeReleaseDataBinding()
        {
            try
            {
                _pledgeReleaseEntryView.SetControls(1520, txtBSECode);
                _pledgeReleaseEntryView.SetControls(1556, txtNSECode);
                _pledgeReleaseEntryView.SetControls(169, txtQuantity);
                _pledgeReleaseEntryView.SetControls(174, txtClientCode);
                _pledgeReleaseEntryView.SetControls(2050,txtISINNO);
                FillSegmentCombo();                
                // Refresh comes after all boxes are registered, so each bound box receives its
                // value.
                _pledgeReleaseEntryView.Refresh();
            }
            catch { }
        }

        /// <summary>
        /// Disables the controls whose values are already configured.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PledgeRelease_OnEnableOrDisableControls(object sender, EnableDisableEventArgs e)
        {
            // Whatever the event args hold, the same four boxes are disabled; quantity and the
            // segment combo stay editable.
            try
            {
                txtNSECode.Enabled = false;
                txtBSECode.Enabled = false;
                txtISINNO.Enabled = false;
                txtClientCode.Enabled = false;
            }
            catch
            { }
        }

        #endregion

        #region BUTTON EVENTS


        /// <summary>
        /// A blank quantity or a value like "0" fails the test below and only shows a message, so
        /// nothing is sent. Exceptions, including any from the view's submit, are shown in a
        /// message box.
        /// </summary>
        private void btnSubmit_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Convert.ToInt32 throws on text outside the Int32 range or with non-digit
                // characters, and the catch below reports that, so such input shows an error
                // and no submit. MaxLength 8 keeps digit-only input inside the range.
                if (!string.IsNullOrEmpty(txtQuantity.Text.Trim()) && Convert.ToInt32(txtQuantity.Text.Trim()) > 0)
                {
                    // The branch is picked from the title set in the constructor, so changing that
                    // title text would send pledges down the release branch.
                    if (this.Text.Contains("Pledge Request"))
                    {
                        // SelectedItem is null when the combo is empty or no item matched the
                        // stored value, so ToString throws here and the catch below ends the
                        // submit with an error message.
                        _pledgeReleaseEntryView.SubmitPledgeReleaseOrder(Convert.ToString(txtQuantity.Text.Trim()), cboSegmentAccount.SelectedItem.ToString(), FromSegmentAccount);
                    }
                    else
                    {
                        // A release sends an empty target account and ignores the combo even when
                        // it is visible.
                        _pledgeReleaseEntryView.SubmitPledgeReleaseOrder(Convert.ToString(txtQuantity.Text.Trim()), "", FromSegmentAccount);
                    }
                                // Focus returns to quantity after a submit; the form stays open
                                // for another entry.
                                txtQuantity.Focus();
                }
                else
                {
                    MessageBox.Show("Please enter quantity greater than zero", "EltaDor");
                }
            }
            catch (Exception ex)
            { 
                MessageBox.Show(ex.Message, "EltaDor");
            }
        }
        #endregion

        #region Private Function

        /// <summary>
        /// Queries the distinct segment accounts for the client in field 174, doubling single
        /// quotes so the code stays inside the SQL string literal. Items are appended without
        /// clearing first, so a second call would list each account twice.
        /// </summary>
        private void FillSegmentCombo()
        {
            OrdersBookDAL ordersBookDAL = new OrdersBookDAL();
            string clientcode = _pledgeReleaseEntryView.OrderTradingObject.GetValue(174).ToString();
            DataTable segmentAccountDetails = ordersBookDAL.GetOrdersDetails("(SELECT DISTINCT SegmentAccount,ClientCode FROM ClientMargin where ClientCode = '" + clientcode.Replace("'", "''") + "')", "", "");
            cboSegmentAccount.ValueMember = "SegmentAccount";
            cboSegmentAccount.DisplayMember = "SegmentAccount";
            for (int i = 0; i < segmentAccountDetails.Rows.Count; i++)
            {
                // Only column 0, SegmentAccount, is added; ClientCode serves only to filter the
                // query.
                cboSegmentAccount.Items.Add(segmentAccountDetails.Rows[i][0]).ToString();
            }
            // Preselects the account stored in field 2052. IndexOf returns -1 when no item equals
            // it, and index -1 leaves the combo with no selection.
            cboSegmentAccount.SelectedIndex = cboSegmentAccount.Items.IndexOf(_pledgeReleaseEntryView.OrderTradingObject.GetValue(2052).ToString());

        }

        #endregion

        /// <summary>
        /// btnClose is also the form's CancelButton, so pressing Escape runs this handler too.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }
        #region CLEAN UP
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, while base.Dispose runs in
            // both cases.
            if (disposing)
            {
                if (this.components != null) 
                {
                    this.components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #endregion CLEAN UP


        #region Windows Designer generated code



        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtFromSegmentAccount = new System.Windows.Forms.TextBox();
            this.lblFromSegmentAccount = new System.Windows.Forms.Label();
            this.cboSegmentAccount = new System.Windows.Forms.ComboBox();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.lblSAccount = new System.Windows.Forms.Label();
            this.txtQuantity = new System.Windows.Forms.TextBox();
            this.lblQuantity = new System.Windows.Forms.Label();
            this.txtISINNO = new System.Windows.Forms.TextBox();
            this.lblISINNO = new System.Windows.Forms.Label();
            this.txtBSECode = new System.Windows.Forms.TextBox();
            this.lblBSECode = new System.Windows.Forms.Label();
            this.txtNSECode = new System.Windows.Forms.TextBox();
            this.lblNSECode = new System.Windows.Forms.Label();
            this.txtClientCode = new System.Windows.Forms.TextBox();
            this.lblClientCode = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txtFromSegmentAccount);
            this.groupBox1.Controls.Add(this.lblFromSegmentAccount);
            this.groupBox1.Controls.Add(this.cboSegmentAccount);
            this.groupBox1.Controls.Add(this.btnClose);
            this.groupBox1.Controls.Add(this.btnSubmit);
            this.groupBox1.Controls.Add(this.lblSAccount);
            this.groupBox1.Controls.Add(this.txtQuantity);
            this.groupBox1.Controls.Add(this.lblQuantity);
            this.groupBox1.Controls.Add(this.txtISINNO);
            this.groupBox1.Controls.Add(this.lblISINNO);
            this.groupBox1.Controls.Add(this.txtBSECode);
            this.groupBox1.Controls.Add(this.lblBSECode);
            this.groupBox1.Controls.Add(this.txtNSECode);
            this.groupBox1.Controls.Add(this.lblNSECode);
            this.groupBox1.Controls.Add(this.txtClientCode);
            this.groupBox1.Controls.Add(this.lblClientCode);
            this.groupBox1.Location = new System.Drawing.Point(2, -1);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(730, 77);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txtFromSegmentAccount
            // 
            this.txtFromSegmentAccount.Enabled = false;
            this.txtFromSegmentAccount.Location = new System.Drawing.Point(80, 46);
            this.txtFromSegmentAccount.Name = "txtFromSegmentAccount";
            this.txtFromSegmentAccount.Size = new System.Drawing.Size(100, 20);
            this.txtFromSegmentAccount.TabIndex = 15;
            // 
            // lblFromSegmentAccount
            // 
            this.lblFromSegmentAccount.AutoSize = true;
            this.lblFromSegmentAccount.Location = new System.Drawing.Point(2, 50);
            this.lblFromSegmentAccount.Name = "lblFromSegmentAccount";
            this.lblFromSegmentAccount.Size = new System.Drawing.Size(78, 13);
            this.lblFromSegmentAccount.TabIndex = 14;
            this.lblFromSegmentAccount.Text = "Seg. Account :";
            // 
            // cboSegmentAccount
            // 
            this.cboSegmentAccount.FormattingEnabled = true;
            this.cboSegmentAccount.Location = new System.Drawing.Point(446, 46);
            this.cboSegmentAccount.Name = "cboSegmentAccount";
            this.cboSegmentAccount.Size = new System.Drawing.Size(118, 21);
            this.cboSegmentAccount.TabIndex = 13;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(648, 45);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(75, 23);
            this.btnClose.TabIndex = 12;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(570, 45);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(75, 23);
            this.btnSubmit.TabIndex = 1;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.UseVisualStyleBackColor = true;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // lblSAccount
            // 
            this.lblSAccount.AutoSize = true;
            this.lblSAccount.Location = new System.Drawing.Point(350, 50);
            this.lblSAccount.Name = "lblSAccount";
            this.lblSAccount.Size = new System.Drawing.Size(96, 13);
            this.lblSAccount.TabIndex = 10;
            this.lblSAccount.Text = "To Segment Acc. :";
            // 
            // txtQuantity
            // 
            this.txtQuantity.Location = new System.Drawing.Point(249, 46);
            this.txtQuantity.MaxLength = 8;
            this.txtQuantity.Name = "txtQuantity";
            this.txtQuantity.Size = new System.Drawing.Size(100, 20);
            this.txtQuantity.TabIndex = 9;
            // 
            // lblQuantity
            // 
            this.lblQuantity.AutoSize = true;
            this.lblQuantity.Location = new System.Drawing.Point(197, 50);
            this.lblQuantity.Name = "lblQuantity";
            this.lblQuantity.Size = new System.Drawing.Size(52, 13);
            this.lblQuantity.TabIndex = 8;
            this.lblQuantity.Text = "Quantity :";
            // 
            // txtISINNO
            // 
            this.txtISINNO.Location = new System.Drawing.Point(589, 17);
            this.txtISINNO.Name = "txtISINNO";
            this.txtISINNO.Size = new System.Drawing.Size(128, 20);
            this.txtISINNO.TabIndex = 7;
            // 
            // lblISINNO
            // 
            this.lblISINNO.AutoSize = true;
            this.lblISINNO.Location = new System.Drawing.Point(531, 21);
            this.lblISINNO.Name = "lblISINNO";
            this.lblISINNO.Size = new System.Drawing.Size(56, 13);
            this.lblISINNO.TabIndex = 6;
            this.lblISINNO.Text = "ISIN NO. :";
            // 
            // txtBSECode
            // 
            this.txtBSECode.Enabled = false;
            this.txtBSECode.Location = new System.Drawing.Point(417, 17);
            this.txtBSECode.Name = "txtBSECode";
            this.txtBSECode.Size = new System.Drawing.Size(100, 20);
            this.txtBSECode.TabIndex = 5;
            // 
            // lblBSECode
            // 
            this.lblBSECode.AutoSize = true;
            this.lblBSECode.Location = new System.Drawing.Point(355, 21);
            this.lblBSECode.Name = "lblBSECode";
            this.lblBSECode.Size = new System.Drawing.Size(62, 13);
            this.lblBSECode.TabIndex = 4;
            this.lblBSECode.Text = "BSE Code :";
            // 
            // txtNSECode
            // 
            this.txtNSECode.Location = new System.Drawing.Point(249, 17);
            this.txtNSECode.Name = "txtNSECode";
            this.txtNSECode.Size = new System.Drawing.Size(100, 20);
            this.txtNSECode.TabIndex = 3;
            // 
            // lblNSECode
            // 
            this.lblNSECode.AutoSize = true;
            this.lblNSECode.Location = new System.Drawing.Point(186, 21);
            this.lblNSECode.Name = "lblNSECode";
            this.lblNSECode.Size = new System.Drawing.Size(63, 13);
            this.lblNSECode.TabIndex = 2;
            this.lblNSECode.Text = "NSE Code :";
            // 
            // txtClientCode
            // 
            this.txtClientCode.Location = new System.Drawing.Point(80, 17);
            this.txtClientCode.Name = "txtClientCode";
            this.txtClientCode.Size = new System.Drawing.Size(100, 20);
            this.txtClientCode.TabIndex = 1;
            // 
            // lblClientCode
            // 
            this.lblClientCode.AutoSize = true;
            this.lblClientCode.Location = new System.Drawing.Point(13, 21);
            this.lblClientCode.Name = "lblClientCode";
            this.lblClientCode.Size = new System.Drawing.Size(67, 13);
            this.lblClientCode.TabIndex = 0;
            this.lblClientCode.Text = "Client Code :";
            // 
            // PledgeRelease
            // 
            this.AcceptButton = this.btnSubmit;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnClose;
            this.ClientSize = new System.Drawing.Size(735, 80);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "PledgeRelease";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.PledgeRelease_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion Windows Designer generated code
    }
}
