namespace EltaDor.UI.Forms.Orders
{
    using EltaDor.Framework;
using EltaDor.UI.Utility;
using global::System;
using global::System.Windows.Forms;

    partial class OrderSlicingForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void txtPrice_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtPrice.Text))
                {
                    double num = Convert.ToDouble(this.txtPrice.Text);
                    if (num.Equals(0.0) && !this.cboCategory.Text.Equals("MO"))
                    {
                        this._bulkOrderDataEntryView.SetkeyValuetradingObject(899, "MO");
                    }
                    else if (!string.IsNullOrEmpty(this.txtPrice.Text) && !Convert.ToDouble(this.txtPrice.Text).Equals(0.0) && !this.cboCategory.Text.Equals("LO"))
                    {
                        this._bulkOrderDataEntryView.SetkeyValuetradingObject(899, "LO");
                    }
                }
            }
            catch
            {
            }
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.lblSliceId.Text))
                {
                    int sliceID = Convert.ToInt32(this.lblSliceId.Text.Split(new char[]
                    {
                        ':'
                    })[1].Trim());
                    if (EltaDorApplication.DicProcessRunningSlice.ContainsKey(sliceID))
                    {
                        CommonUtility.ShowMessage("Order Slice Id : " + Convert.ToInt32(this.lblSliceId.Text.Split(new char[]
                        {
                            ':'
                        })[1].Trim()) + " is running.", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                }
                this.ClearFields1(OrderSlicingForm.enumControlName.Exchange);
                this.ClearField();
                this.txtClient.Text = string.Empty;
                this.lblSliceId.Text = string.Empty;
                this.txtSliceName.Text = string.Empty;
                this.txtUserRemarks.Text = string.Empty;
                this.cboProCli.Enabled = true;
                this.txtClient.Enabled = true;
                this.cboBuySell.Enabled = true;
                this.cboMarketSegment.Enabled = true;
                this.cboTradingAccount.Enabled = true;
                this.txtSymbol.Enabled = true;
                this.cboValidity.Enabled = true;
                this.txtPrice.Enabled = true;
                if (this.cboMarketSegment.Text.Equals("BSE") || this.cboMarketSegment.Text.Equals("NSE"))
                {
                    this.txtSeries.Enabled = true;
                }
                else
                {
                    this.cboExpiryDate.Enabled = true;
                    this.cboStrikePrice.Enabled = true;
                    this.cboOptType.Enabled = true;
                }
                this.cboSliceType.SelectedIndex = 0;
                this._bulkOrderGridView.ClearData();
                this._bulkOrderGridView.ChangeFilter("OrderSliceId = 0 ");
                this._bulkOrderDataEntryView.Clear();
            }
            catch
            {
            }
        }

        private void cboCategory_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.cboCategory.Text.Equals("MO"))
                {
                    this.txtPrice.Enabled = false;
                }
                else
                {
                    this.txtPrice.Enabled = true;
                }
            }
            catch
            {
            }
        }

        private void txtSliceName_Leave(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(this.txtSliceName.Text) && string.IsNullOrEmpty(this.txtUserRemarks.Text))
                {
                    this.txtUserRemarks.Text = "OrderSlicing_" + this.txtSliceName.Text;
                }
            }
            catch
            {
            }
        }
    }
}
