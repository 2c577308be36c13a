using System.ComponentModel;
using System.Windows.Forms;

namespace EltaDor.UI.Forms.View
{
    public partial class TradeFilterForm : EltaDor.UI.Forms.Base.BaseForm, UI.Utility.IWorkspace
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtCode;
        private System.Windows.Forms.Label lblOptType;
        private System.Windows.Forms.Label lblStrikePrice;
        private System.Windows.Forms.Label lblExpiry;
        private System.Windows.Forms.Label lblSeries;
        private System.Windows.Forms.Label lblInstrName;
        private System.Windows.Forms.Label lblCode;
        private System.Windows.Forms.Label lblSymbol;
        private System.Windows.Forms.TextBox txtSBId;
        private System.Windows.Forms.ComboBox cboProCli;
        private System.Windows.Forms.TextBox txtClient;
        private System.Windows.Forms.CheckBox chkGroup;
        private System.Windows.Forms.Label lblClient;
        private System.Windows.Forms.Label lblSBId;
        private System.Windows.Forms.TextBox txtGroup;
        private System.Windows.Forms.TextBox txtSymbol;
        private System.Windows.Forms.Label lblOrderType;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnApply;
        private System.Windows.Forms.TextBox txtOrderNo;
        private System.Windows.Forms.CheckBox chkOrderNo;
        private System.Windows.Forms.GroupBox grpProCli;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboOptType;
        private System.Windows.Forms.ComboBox cboStrike;
        private System.Windows.Forms.TextBox txtSeries;
        private System.Windows.Forms.TextBox txtTraderID;
        private System.Windows.Forms.Label lblTraderID;
        private System.Windows.Forms.GroupBox grpOther;
        private System.Windows.Forms.CheckBox chkMCXFut;
        private System.Windows.Forms.CheckBox chkMCXOpt;
        private System.Windows.Forms.CheckBox chkOFSNSE;
        private System.Windows.Forms.CheckBox chkNCDEXOpt;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.GroupBox grpInstrType;
        private System.Windows.Forms.CheckBox chkNSEFut;
        private System.Windows.Forms.CheckBox chkNSEOpt;
        private System.Windows.Forms.CheckBox chkCOMNSE;
        private System.Windows.Forms.CheckBox chkCOMBSE;
        private System.Windows.Forms.TextBox txtInstrName;
        private System.Windows.Forms.ComboBox cboExpiry;
        private System.Windows.Forms.GroupBox grpBuySell;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.RadioButton rdbSecurityContract;
        private System.Windows.Forms.RadioButton rdbAll;
        private System.Windows.Forms.GroupBox grpSecurity;
        private System.Windows.Forms.ComboBox cboProductType;
        private System.Windows.Forms.Label lblProductType;
        private System.Windows.Forms.CheckBox chkUserRemarks;
        private System.Windows.Forms.TextBox txtUserRemarks;
        private System.Windows.Forms.ComboBox cboOrderType;
        internal System.Windows.Forms.CheckBox chkUnderLyingSecurity;
        internal System.Windows.Forms.CheckBox chkNSEEq;
        internal System.Windows.Forms.CheckBox chkAMO;
        private System.Windows.Forms.TextBox txtOrderPlacedBy;
        internal System.Windows.Forms.CheckBox chkOrderPlacedBy;
        private System.Windows.Forms.TableLayoutPanel pnlInstrumentType;
        private System.Windows.Forms.ComboBox cboBuySell;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox chkSpread;
        private System.Windows.Forms.CheckBox chkAU;
        private System.Windows.Forms.CheckBox chkNSELFut;
        private System.Windows.Forms.CheckBox chkNSELEq;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox chkNSELOpt;
        private System.Windows.Forms.CheckBox chkACE;
        private System.Windows.Forms.CheckBox chkCDNSEFut;
        private System.Windows.Forms.CheckBox chkCDBSEFut;
        private System.Windows.Forms.CheckBox chkNCDEXFut;
        private System.Windows.Forms.CheckBox chkBSEEq;
        private System.Windows.Forms.CheckBox chkBSEFut;
        private System.Windows.Forms.CheckBox chkBSEOpt;
        private System.Windows.Forms.CheckBox chkCDNSEOpt;
        private System.Windows.Forms.CheckBox chkCDBSEOpt;
        private System.Windows.Forms.CheckBox chkMCXSXFut;
        private System.Windows.Forms.CheckedListBox chkExchangeList;
        private System.Windows.Forms.CheckBox chkMCXSXEQ;
        private System.Windows.Forms.CheckBox ckhMCXSXFOFut;
        private System.Windows.Forms.CheckBox chkMCXSXFOOpt;
        private System.Windows.Forms.CheckBox chkMCXSXOpt;
        private System.Windows.Forms.Label label2;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
