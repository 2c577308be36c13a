using System;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using EltaDor.DataFeed;
using EltaDor.DAL;
using EltaDor.Framework;
using EltaDor.UI.Utility;
using EltaDor.Utility;

namespace EltaDor.UI.CustomControls
{
    #region SecurityToolBar

    public partial class SecurityToolBar : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Add order sets z-order: earlier controls draw above later ones where they overlap.
        /// </summary>
        private void InitializeComponentPart5()
        {
            this.Controls.Add(this.cboOFSNSESymbol);
            this.Controls.Add(this.cboNCDEXOptionType);
            this.Controls.Add(this.cboNCDEXOptionStrikePrice);
            this.Controls.Add(this.cboNCDEXOptionExpDate);
            this.Controls.Add(this.txtNCDEXOptionSymbol);
            this.Controls.Add(this.cboNCDEXOptionSymbol);
            this.Controls.Add(this.txtMCXOptionSymbol);
            this.Controls.Add(this.cboMCXOptionSymbol);
            this.Controls.Add(this.cboMCXOptionType);
            this.Controls.Add(this.cboMCXOptionStrikePrice);
            this.Controls.Add(this.cboMCXOptionExpiryDate);
            this.Controls.Add(this.rchM2MBPL);
            this.Controls.Add(this.txtNSESpread);
            this.Controls.Add(this.txtMCXSpread);
            this.Controls.Add(this.txtNCDEXSpread);
            this.Controls.Add(this.txtMCXSXSpot);
            this.Controls.Add(this.txtCDNSESpot);
            this.Controls.Add(this.txtCDBSESpread);
            this.Controls.Add(this.txtCDBSE_F);
            this.Controls.Add(this.txtMCXSX_O);
            this.Controls.Add(this.txtMCXSX_F);
            this.Controls.Add(this.txtCDNSESpread);
            this.Controls.Add(this.txtCDNSE_F);
            this.Controls.Add(this.txtNCDEXIndex);
            this.Controls.Add(this.txtBSEIndex);
            this.Controls.Add(this.txtNSEIndex);
            this.Controls.Add(this.txtMCXIndex);
            this.Controls.Add(this.txtMCXCOMSymbol);
            this.Controls.Add(this.txtNCDEXCOMSymbol);
            this.Controls.Add(this.txtNCDEXFUTSymbol);
            this.Controls.Add(this.txtMCXFUTSymbol);
            this.Controls.Add(this.txtBSE_O_Symbol);
            this.Controls.Add(this.txtBSE_F_Symbol);
            this.Controls.Add(this.txtBSEEqSymbol);
            this.Controls.Add(this.txtNSE_O_Symbol);
            this.Controls.Add(this.txtNSE_F_Symbol);
            this.Controls.Add(this.txtNSEEQ);
            this.Controls.Add(this.btnMCXSearch);
            this.Controls.Add(this.btnNCDEXSearch);
            this.Controls.Add(this.btnNSEEqSearch);
            this.Controls.Add(this.btnBSEEqSearch);
            this.Controls.Add(this.btnIndex);
            this.Controls.Add(this.btnCDBSEFutSpread);
            this.Controls.Add(this.btnCDBSEOpt);
            this.Controls.Add(this.btnMCXSXOpt);
            this.Controls.Add(this.btnMCXSXSpread);
            this.Controls.Add(this.btnMCXSXFut);
            this.Controls.Add(this.btnCDNSEOpt);
            this.Controls.Add(this.btnCDNSESpread);
            this.Controls.Add(this.btnCDNSEFutSearch);
            this.Controls.Add(this.btnBSEOptSearch);
            this.Controls.Add(this.btnBSEFutSearch);
            this.Controls.Add(this.btnNSEFutSearch);
            this.Controls.Add(this.btnNSEOptSearchMode);

            this.Controls.Add(this.cboMCXSXSymbolOPTIRO);
            this.Controls.Add(this.cboMCXSXSymbolOPTINT);
            this.Controls.Add(this.cboComIndex);
            this.Controls.Add(this.cboIndexSymbol);
            this.Controls.Add(this.cboSecSymbolCDBSE_F_SPREAD);
            this.Controls.Add(this.cboSecSymbolCDBSE_F_FUTIRD);
            this.Controls.Add(this.cboSecSymbolCDBSE_F_FUTSTK);
            this.Controls.Add(this.cboSecSymbolCDBSE_F_FUTIRC);
            this.Controls.Add(this.cboSecSymbolCDBSE_F_FUTIRT);
            this.Controls.Add(this.cboExpDateCDBSE_F);
            this.Controls.Add(this.cboInsNameCDBSE_F);
            this.Controls.Add(this.cboCDBSETyp);
            this.Controls.Add(this.cboCDBSE_StrikePrice);
            this.Controls.Add(this.cboExpDateCDBSE_O);
            this.Controls.Add(this.cboSecSymbolCDBSE_O_OPTCUR);
            this.Controls.Add(this.cboInsNameCDBSE_O);
            this.Controls.Add(this.cboSecSymbolCDBSE_S_USDCUR);
            this.Controls.Add(this.cboInsNameCDBSE_S);
            this.Controls.Add(this.cboSecSymbolNSE_F_FUTIVX);
            this.Controls.Add(this.cboSecSymbolCDNSE_F_FUTIRC);
            this.Controls.Add(this.cboSecSymbolMCXSX_F_FUTIRF);
            this.Controls.Add(this.CboMcxsxfoOptionT);
            this.Controls.Add(this.CbomcsxfoStricP);
            this.Controls.Add(this.CbomcxsxfoEDate);
            this.Controls.Add(this.cbomcxsxeqcompname);
            this.Controls.Add(this.cbomcxsxeqseries);
            this.Controls.Add(this.cbomcxsxeqsymbolname);
            this.Controls.Add(this.cboMCXSXTyp);
            this.Controls.Add(this.cboMCXSX_StrikePrice);
            this.Controls.Add(this.cboExpDateMCXSX_O);
            this.Controls.Add(this.cboSecSymbolMCXSX_O_OPTCUR);
            this.Controls.Add(this.cboInsNameMCXSX_O);
            this.Controls.Add(this.cboInsNameMCXSXEQ);
            this.Controls.Add(this.cboSecSymbolMCXSX_S_CUR);
            this.Controls.Add(this.cboInsNameMCXSX_S);
            this.Controls.Add(this.cboExpDateMCXSX_F);
            this.Controls.Add(this.cboSecSymbolMCXSX_F_FUTCUR);
            this.Controls.Add(this.cboInsNameMCXSX_F);

            this.Controls.Add(this.cboSecSymbolCDNSE_F_FUTIRT);
            this.Controls.Add(this.cboSecSymbolCDNSE_F_SPREAD);
            this.Controls.Add(this.cboSecSymbolMCX_SPREAD);
            this.Controls.Add(this.cboSecSymbolNCDEX_SPREAD);
            this.Controls.Add(this.cboSecSymbolNSE_F_SPREAD);

            this.Controls.Add(this.cboNSECode_ANY);
            this.Controls.Add(this.cboSecSymbolCDNSE_F_FUTIRD);
            this.Controls.Add(this.cboCDNSETyp);
            this.Controls.Add(this.cboCDNSE_StrikePrice);
            this.Controls.Add(this.cboExpDateCDNSE_O);
            this.Controls.Add(this.cboSecSymbolCDNSE_O_OPTCUR);
            this.Controls.Add(this.cboInsNameCDNSE_O);
            this.Controls.Add(this.cboSecSymbolMCX_COM);
            this.Controls.Add(this.cboInsNameMCX);
            this.Controls.Add(this.lblISINCode_ANY);
            this.Controls.Add(this.cboBSECode_ANY);
            this.Controls.Add(this.cboCommonCode_ANY);
            this.Controls.Add(this.cboSecSymbolCDNSE_S_USDCUR);

            this.Controls.Add(this.cboInsNameCDNSE_S);
            this.Controls.Add(this.cboExpDateCDNSE_F);
            this.Controls.Add(this.cboSecSymbolCDNSE_F_FUTSTK);
            this.Controls.Add(this.cboInsNameCDNSE_F);
            this.Controls.Add(this.cboTypBSE);
            this.Controls.Add(this.cboStrikePriceBSE);
            this.Controls.Add(this.cboExpDateBSE_O);
            this.Controls.Add(this.cboInsNameBSE_O);
            this.Controls.Add(this.cboInsNameBSE_F);
            this.Controls.Add(this.cboExpDateBSE_F);
            this.Controls.Add(this.cboSecSymbolMCX_FUTCOM);
            this.Controls.Add(this.cboExpDateMCX);
            this.Controls.Add(this.cboSecSymbolNCDEX_COMDT);
            this.Controls.Add(this.cboInsNameNCDEX);
            this.Controls.Add(this.cboSecSymbolNCDEX_FUTCOM);
            this.Controls.Add(this.cboExpDateNCDEX_FUTCOM);
            this.Controls.Add(this.cboOptionTypeChild);
            this.Controls.Add(this.cboStrikePriceChild);
            this.Controls.Add(this.cboExpDateChild);
            this.Controls.Add(this.txtMarketTypeChild);
            this.Controls.Add(this.txtSeriesChild);
            this.Controls.Add(this.txtSymbolChild);
            this.Controls.Add(this.txtInstrumentNameChild);
            this.Controls.Add(this.txtScripCodeChild);
            this.Controls.Add(this.cboMarketTyp);
            this.Controls.Add(this.cboExchange);
            this.Controls.Add(this.cboInsTyp);
            this.Controls.Add(this.cboTyp);
            this.Controls.Add(this.cboStrikePrice);
            this.Controls.Add(this.cboInsNameNSE_F);
            this.Controls.Add(this.cboExpDateNSE_F);
            this.Controls.Add(this.cboExpDateNSE_O);
            this.Controls.Add(this.cboSecSymbolNSE_O_OPTSTK);
            this.Controls.Add(this.cboInsNameNSE_O);
            this.Controls.Add(this.cboSecSymbolNSE_O_OPTIDX);
            this.Controls.Add(this.cboSecName);
            this.Controls.Add(this.cboSecSeries);
            this.Controls.Add(this.cboSecSymbolNSE_E);
            this.Controls.Add(this.cboSecDesc);
            this.Controls.Add(this.cboSecGrp);
            this.Controls.Add(this.cboScripID);
            this.Controls.Add(this.cboScripCodeBSE);
            this.Controls.Add(this.cboTmpScripCodeBSE);
            this.Controls.Add(this.cboTmpScripID);
            this.Controls.Add(this.cboTmpSecGrp);
            this.Controls.Add(this.cboTmpSecDesc);
            this.Controls.Add(this.cboSecSymbolBSE_O_OPTIDX);
            this.Controls.Add(this.cboSecSymbolNSE_F_FUTIDX);
            this.Controls.Add(this.cboSecSymbolNSE_F_FUTINT);
            this.Controls.Add(this.cboSecSymbolNSE_F_FUTSTK);
            this.Controls.Add(this.cboSecSymbolBSE_F_FUTSTK);
            this.Controls.Add(this.cboSecSymbolBSE_F_FUTINT);
            this.Controls.Add(this.cboSecSymbolBSE_O_OPTSTK);
            this.Controls.Add(this.cboSecSymbolBSE_F_FUTIDX);
            this.Controls.Add(this.cboSecSymbolNSEBSE);
            this.Controls.Add(this.cboSecSymbolACE_FUTCOM);
            this.Controls.Add(this.cboSymbolMCX_FUTIDX);
            this.Controls.Add(this.cboNCDEXFUTIDXSymbol);
            this.Name = "SecurityToolBar";
            this.Size = new System.Drawing.Size(1018, 506);
            this.Load += new System.EventHandler(this.SecurityToolBar_Load);
            this.Enter += new System.EventHandler(this.cboSecSymbolNSE_E_Enter);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

    #endregion
}
