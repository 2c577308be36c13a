/*
 * Continues the preference form's control setup: places and labels order-alert, feature and
 * configuration controls, then sets form properties, wires Load and Activated, and resumes layout.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;
using Microsoft.Win32;


using EltaDor.Framework;
using EltaDor.UI.Forms;
using EltaDor.DataFeed;

namespace EltaDor.UI.Forms.Tools
{
    /// <summary>
    /// Presentation-Tier classto provide preference forms.
    /// </summary>    
    public partial class PTPreferences : EltaDor.UI.Forms.Base.ThemeBaseForm
    {
        #region InitializeComponentPart4
        /// <summary>
        /// One checkbox label changes with the configured trading source, and the ResumeLayout
        /// calls must stay last so layout runs only after every control is set.
        /// </summary>
        private void InitializeComponentPart4()
        {
            this.lblProductType.Location = new System.Drawing.Point(2, 18);
            this.lblProductType.Name = "lblProductType";
            this.lblProductType.Size = new System.Drawing.Size(108, 13);
            this.lblProductType.TabIndex = 12;
            this.lblProductType.Text = "Default Product Type";

            this.cboProductType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboProductType.FormattingEnabled = true;
            this.cboProductType.Items.AddRange(new object[] { "INTRADAY", "CARRYFORWARD" });
            this.cboProductType.Location = new System.Drawing.Point(115, 16);
            this.cboProductType.Name = "cboProductType";
            this.cboProductType.Size = new System.Drawing.Size(115, 21);
            this.cboProductType.TabIndex = 39;



            this.lblLeg.AutoSize = true;
            this.lblLeg.Location = new System.Drawing.Point(235, 18);
            this.lblLeg.Name = "lblLeg";
            this.lblLeg.Size = new System.Drawing.Size(67, 13);
            this.lblLeg.TabIndex = 12;
            this.lblLeg.Text = "Multi Leg No";

            this.cboMultiLeg.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboMultiLeg.FormattingEnabled = true;
            this.cboMultiLeg.Items.AddRange(new object[] { "2", "3" });
            this.cboMultiLeg.Location = new System.Drawing.Point(310, 16);
            this.cboMultiLeg.Name = "cboMultiLeg";
            this.cboMultiLeg.Size = new System.Drawing.Size(40, 21);
            this.cboMultiLeg.TabIndex = 39;

            
            // 
            // pnlOrderAlerts
            // 
            this.pnlOrderAlerts.Controls.Add(this.grpOrderAlerts);
            this.pnlOrderAlerts.Controls.Add(this.lblDisplayNSESeries);
            this.pnlOrderAlerts.Controls.Add(this.grpAllmarketSegmentAlerts);
            this.pnlOrderAlerts.Location = new System.Drawing.Point(4, 0);
            this.pnlOrderAlerts.Name = "pnlOrderAlerts";
            this.pnlOrderAlerts.Size = new System.Drawing.Size(585, 350);
            this.pnlOrderAlerts.TabIndex = 58;

            this.lblDisplayNSESeries.AutoSize = true;
            this.lblDisplayNSESeries.Location = new System.Drawing.Point(6, 320);
            this.lblDisplayNSESeries.Name = "lblDisplayNSESeries";
            this.lblDisplayNSESeries.Size = new System.Drawing.Size(67, 13);
            this.lblDisplayNSESeries.TabIndex = 12;
            this.lblDisplayNSESeries.ForeColor = System.Drawing.Color.Blue;
            this.lblDisplayNSESeries.Text = "NSE Series Under T2T Group : BE,BZ,SG,ST,X1,SZ,O1,RT,O2,O3,O4,K1,RE, \nK3,X3,ID,S2,F1,1A,1B,1C,1D,1E,1F,1G,1H,1I,1J,1K";
            this.lblDisplayNSESeries.Visible = false;
            // 
            // grpOrderAlerts
            // 
            this.grpOrderAlerts.Controls.Add(this.chkMinOderQty);
            this.grpOrderAlerts.Controls.Add(this.chkAlertMsgT);
            this.grpOrderAlerts.Controls.Add(this.chkAlertBanScrip);
            this.grpOrderAlerts.Controls.Add(this.chkDisCloseQtyPer);
            this.grpOrderAlerts.Controls.Add(this.chkDerivativeMinOrder);
            this.grpOrderAlerts.Controls.Add(this.txtPriceAlert);
            this.grpOrderAlerts.Controls.Add(this.txtMarketOrder);
            this.grpOrderAlerts.Controls.Add(this.chkSetDefaultButton);
            this.grpOrderAlerts.Controls.Add(this.chkMarketOrderProt);
            this.grpOrderAlerts.Controls.Add(this.txtMinOrderQty);
            this.grpOrderAlerts.Controls.Add(this.chkSetDefaultButtonAsYesForOrdersAlertMsg);
            this.grpOrderAlerts.Controls.Add(this.lblMinOrderQty);
            this.grpOrderAlerts.Controls.Add(this.txtQtyAlert);
            this.grpOrderAlerts.Controls.Add(this.txtDisclosedQtyPer);
            this.grpOrderAlerts.Controls.Add(this.lblTheoroticalAlert);
            this.grpOrderAlerts.Controls.Add(this.lblQtyAlert);
            this.grpOrderAlerts.Controls.Add(this.lblValueAlert);
            this.grpOrderAlerts.Controls.Add(this.txtValueAlert);
            this.grpOrderAlerts.Controls.Add(this.txtTheoroticalAlert);
            this.grpOrderAlerts.Controls.Add(this.lblPriceAlert);
            this.grpOrderAlerts.Controls.Add(this.chkOneTouchSmartSLModify);
            this.grpOrderAlerts.Controls.Add(this.chkOrderSlicingMaxOrderQty);
            this.grpOrderAlerts.Location = new System.Drawing.Point(10, 50);
            this.grpOrderAlerts.Name = "grpOrderAlerts";
            this.grpOrderAlerts.Size = new System.Drawing.Size(566, 197);
            this.grpOrderAlerts.TabIndex = 47;
            this.grpOrderAlerts.TabStop = false;
            this.grpOrderAlerts.Text = "Market Segment Wise";
            

            // 
            // grpAllmarketSegmentAlerts
            // 
            this.grpAllmarketSegmentAlerts.Controls.Add(this.chkASMGSMOrderAlert);
            this.grpAllmarketSegmentAlerts.Location = new System.Drawing.Point(10, 250);
            this.grpAllmarketSegmentAlerts.Name = "grpAllmarketSegmentAlerts";
            this.grpAllmarketSegmentAlerts.Size = new System.Drawing.Size(566, 50);
            this.grpAllmarketSegmentAlerts.TabIndex = 47;
            this.grpAllmarketSegmentAlerts.TabStop = false;
            this.grpAllmarketSegmentAlerts.Text = "All Market Segment";
            
            this.chkASMGSMOrderAlert.AutoSize = true;
            this.chkASMGSMOrderAlert.Location = new System.Drawing.Point(6, 20);
            this.chkASMGSMOrderAlert.Name = "chkASMGSMOrderAlert";
            this.chkASMGSMOrderAlert.Size = new System.Drawing.Size(203, 17);
            this.chkASMGSMOrderAlert.TabIndex = 8;
            this.chkASMGSMOrderAlert.Text = "AMS/GSM Order Alert ( Equity )";
            this.chkASMGSMOrderAlert.UseVisualStyleBackColor = true;

            this.chkMinOderQty.AutoSize = true;
            this.chkMinOderQty.Location = new System.Drawing.Point(6, 35);
            this.chkMinOderQty.Name = "chkMinOderQty";
            this.chkMinOderQty.Size = new System.Drawing.Size(203, 17);
            this.chkMinOderQty.TabIndex = 8;
            this.chkMinOderQty.Text = "Always &use Min. Order Qty given here";
            this.chkMinOderQty.UseVisualStyleBackColor = true;
            this.chkMinOderQty.CheckedChanged += new System.EventHandler(this.chkMinOderQty_CheckedChanged);
                        
            this.chkAlertMsgT.AutoSize = true;
            this.chkAlertMsgT.Location = new System.Drawing.Point(6, 116);
            this.chkAlertMsgT.Name = "chkAlertMsgT";
            this.chkAlertMsgT.Size = new System.Drawing.Size(258, 17);
            this.chkAlertMsgT.TabIndex = 9;
            this.chkAlertMsgT.Text = "Alert message for T2T Group ( T, TS, Z, DT, XT )";
            this.chkAlertMsgT.UseVisualStyleBackColor = true;
            
            this.chkAlertBanScrip.AutoSize = true;
            this.chkAlertBanScrip.Location = new System.Drawing.Point(6, 138);
            this.chkAlertBanScrip.Name = "chkAlertBanScrip";
            this.chkAlertBanScrip.Size = new System.Drawing.Size(211, 17);
            this.chkAlertBanScrip.TabIndex = 10;
            this.chkAlertBanScrip.Text = "Alert Message for Ban Period Contracts";
            this.chkAlertBanScrip.UseVisualStyleBackColor = true;

            
            this.chkOneTouchSmartSLModify.AutoSize = true;
            this.chkOneTouchSmartSLModify.Location = new System.Drawing.Point(6, 160);
            this.chkOneTouchSmartSLModify.Name = "chkOneTouchSmartSLModify";
            this.chkOneTouchSmartSLModify.Size = new System.Drawing.Size(211, 17);
            this.chkOneTouchSmartSLModify.TabIndex = 10;
            this.chkOneTouchSmartSLModify.Text = "One Touch Smart StopLoss Modify";
            this.chkOneTouchSmartSLModify.UseVisualStyleBackColor = true;
            this.chkOneTouchSmartSLModify.ForeColor = System.Drawing.Color.Blue;

            this.chkOrderSlicingMaxOrderQty.AutoSize = true;
            this.chkOrderSlicingMaxOrderQty.Location = new System.Drawing.Point(315, 177);
            this.chkOrderSlicingMaxOrderQty.Name = "chkOrderSlicingMaxOrderQty";
            this.chkOrderSlicingMaxOrderQty.Size = new System.Drawing.Size(211, 17);
            this.chkOrderSlicingMaxOrderQty.TabIndex = 10;
            this.chkOrderSlicingMaxOrderQty.Text = "Order Slicing as per max single Transaction Qty";
            this.chkOrderSlicingMaxOrderQty.UseVisualStyleBackColor = true;
            this.chkOrderSlicingMaxOrderQty.ForeColor = System.Drawing.Color.Blue;
            
            this.chkDisCloseQtyPer.AutoSize = true;
            this.chkDisCloseQtyPer.Location = new System.Drawing.Point(315, 157);
            this.chkDisCloseQtyPer.Name = "chkDisCloseQtyPer";
            this.chkDisCloseQtyPer.Size = new System.Drawing.Size(102, 17);
            this.chkDisCloseQtyPer.TabIndex = 10;
            this.chkDisCloseQtyPer.Text = "Disclosed Qty.%";
            this.chkDisCloseQtyPer.UseVisualStyleBackColor = true;
            this.chkDisCloseQtyPer.CheckedChanged += new System.EventHandler(this.chkDisCloseQtyPer_CheckedChanged);


            this.chkDerivativeMinOrder.AutoSize = true;
            this.chkDerivativeMinOrder.Location = new System.Drawing.Point(6, 41);
            this.chkDerivativeMinOrder.Name = "chkDerivativeMinOrder";
            this.chkDerivativeMinOrder.Size = new System.Drawing.Size(201, 17);
            this.chkDerivativeMinOrder.TabIndex = 12;
            this.chkDerivativeMinOrder.Text = "Always use Der&ivative Min. Order Qty";
            this.chkDerivativeMinOrder.UseVisualStyleBackColor = true;
            this.chkDerivativeMinOrder.Visible = false;
            this.chkDerivativeMinOrder.CheckedChanged += new System.EventHandler(this.chkDerivativeMinOrder_CheckedChanged);
            // 
            // txtPriceAlert
            // 
            this.txtPriceAlert.Location = new System.Drawing.Point(476, 82);
            this.txtPriceAlert.MaxLength = 3;
            this.txtPriceAlert.Name = "txtPriceAlert";
            this.txtPriceAlert.Size = new System.Drawing.Size(80, 20);
            this.txtPriceAlert.TabIndex = 45;
            this.txtPriceAlert.Text = "0";
            // 
            // txtMarketOrder
            // 
            this.txtMarketOrder.Enabled = false;
            this.txtMarketOrder.Location = new System.Drawing.Point(158, 89);
            this.txtMarketOrder.Name = "txtMarketOrder";
            this.txtMarketOrder.Size = new System.Drawing.Size(37, 20);
            this.txtMarketOrder.TabIndex = 40;
            this.txtMarketOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkSetDefaultButton
            // 
            this.chkSetDefaultButton.AutoSize = true;
            this.chkSetDefaultButton.Checked = true;
            this.chkSetDefaultButton.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSetDefaultButton.Location = new System.Drawing.Point(6, 66);
            this.chkSetDefaultButton.Name = "chkSetDefaultButton";
            this.chkSetDefaultButton.Size = new System.Drawing.Size(297, 17);
            this.chkSetDefaultButton.TabIndex = 11;
            this.chkSetDefaultButton.Text = "Set Default Button As &Yes For Orders After Market Closed";
            this.chkSetDefaultButton.UseVisualStyleBackColor = true;
            // 
            // chkMarketOrderProt
            // 
            this.chkMarketOrderProt.AutoSize = true;
            this.chkMarketOrderProt.Enabled = false;
            this.chkMarketOrderProt.Location = new System.Drawing.Point(6, 91);
            this.chkMarketOrderProt.Name = "chkMarketOrderProt";
            this.chkMarketOrderProt.Size = new System.Drawing.Size(149, 17);
            this.chkMarketOrderProt.TabIndex = 12;
            this.chkMarketOrderProt.Text = "Market Order &with Prot % :";
            this.chkMarketOrderProt.UseVisualStyleBackColor = true;
            // 
            // txtMinOrderQty
            // 
            this.txtMinOrderQty.Location = new System.Drawing.Point(476, 33);
            this.txtMinOrderQty.MaxLength = 6;
            this.txtMinOrderQty.Name = "txtMinOrderQty";
            this.txtMinOrderQty.Size = new System.Drawing.Size(80, 20);
            this.txtMinOrderQty.TabIndex = 41;
            this.txtMinOrderQty.Text = "1";
            this.txtMinOrderQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMinOrderQty_KeyPress);
            // 
            // chkSetDefaultButtonAsYesForOrdersAlertMsg
            // 
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.AutoSize = true;
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.Checked = true;
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.Location = new System.Drawing.Point(276, 10);
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.Name = "chkSetDefaultButtonAsYesForOrdersAlertMsg";
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.Size = new System.Drawing.Size(283, 17);
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.TabIndex = 27;
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.Text = "&Select ' Yes' as Default for order confirmation Message";
            this.chkSetDefaultButtonAsYesForOrdersAlertMsg.UseVisualStyleBackColor = true;
            // 
            // lblMinOrderQty
            // 
            this.lblMinOrderQty.AutoSize = true;
            this.lblMinOrderQty.Location = new System.Drawing.Point(311, 34);
            this.lblMinOrderQty.Name = "lblMinOrderQty";
            this.lblMinOrderQty.Size = new System.Drawing.Size(158, 13);
            this.lblMinOrderQty.TabIndex = 40;
            this.lblMinOrderQty.Text = "&Min. Order Qty (In Market Lots) :";
            // 
            // txtQtyAlert
            // 
            this.txtQtyAlert.Location = new System.Drawing.Point(476, 58);
            this.txtQtyAlert.MaxLength = 6;
            this.txtQtyAlert.Name = "txtQtyAlert";
            this.txtQtyAlert.Size = new System.Drawing.Size(80, 20);
            this.txtQtyAlert.TabIndex = 43;
            this.txtQtyAlert.Text = "0";

            // 
            // txtDisclosedQtyPer
            // 
            this.txtDisclosedQtyPer.Location = new System.Drawing.Point(476, 157);
            this.txtDisclosedQtyPer.MaxLength = 2;
            this.txtDisclosedQtyPer.Name = "txtDisclosedQtyPer";
            this.txtDisclosedQtyPer.Size = new System.Drawing.Size(80, 20);
            this.txtDisclosedQtyPer.TabIndex = 43;
            this.txtDisclosedQtyPer.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtDisclosedQtyPer_KeyPress);
            this.txtDisclosedQtyPer.Leave += new System.EventHandler(this.txtDisclosedQtyPer_Leave);
            // 
            // lblTheoroticalAlert
            // 
            this.lblTheoroticalAlert.AutoSize = true;
            this.lblTheoroticalAlert.Location = new System.Drawing.Point(311, 134);
            this.lblTheoroticalAlert.Name = "lblTheoroticalAlert";
            this.lblTheoroticalAlert.Size = new System.Drawing.Size(115, 13);
            this.lblTheoroticalAlert.TabIndex = 48;
            this.lblTheoroticalAlert.Text = "% Of &Theorotical Alert :";
            // 
            // lblQtyAlert
            // 
            this.lblQtyAlert.AutoSize = true;
            this.lblQtyAlert.Location = new System.Drawing.Point(311, 59);
            this.lblQtyAlert.Name = "lblQtyAlert";
            this.lblQtyAlert.Size = new System.Drawing.Size(130, 13);
            this.lblQtyAlert.TabIndex = 42;
            this.lblQtyAlert.Text = "&Qty Alert (In Market Lots) :";
            // 
            // lblValueAlert
            // 
            this.lblValueAlert.AutoSize = true;
            this.lblValueAlert.Location = new System.Drawing.Point(311, 109);
            this.lblValueAlert.Name = "lblValueAlert";
            this.lblValueAlert.Size = new System.Drawing.Size(117, 13);
            this.lblValueAlert.TabIndex = 46;
            this.lblValueAlert.Text = "&Value Alert (Qty*Price) :";
            // 
            // txtValueAlert
            // 
            this.txtValueAlert.Location = new System.Drawing.Point(476, 108);
            this.txtValueAlert.MaxLength = 15;
            this.txtValueAlert.Name = "txtValueAlert";
            this.txtValueAlert.Size = new System.Drawing.Size(80, 20);
            this.txtValueAlert.TabIndex = 47;
            this.txtValueAlert.Text = "0";

            // 
            // txtTheoroticalAlert
            // 
            this.txtTheoroticalAlert.Enabled = false;
            this.txtTheoroticalAlert.Location = new System.Drawing.Point(476, 133);
            this.txtTheoroticalAlert.Name = "txtTheoroticalAlert";
            this.txtTheoroticalAlert.Size = new System.Drawing.Size(80, 20);
            this.txtTheoroticalAlert.TabIndex = 45;
            // 
            // lblPriceAlert
            // 
            this.lblPriceAlert.Location = new System.Drawing.Point(311, 83);
            this.lblPriceAlert.Name = "lblPriceAlert";
            this.lblPriceAlert.Size = new System.Drawing.Size(114, 13);
            this.lblPriceAlert.TabIndex = 44;
            this.lblPriceAlert.Text = "Price Alert (&% of LTP) :           &5";
            // 
            // pnlFeatures
            // 
            this.pnlFeatures.Controls.Add(this.pnlNewFeatures);
            this.pnlFeatures.Controls.Add(this.pnlNewConfiguration);
            this.pnlFeatures.Location = new System.Drawing.Point(0, 1000);
            this.pnlFeatures.Name = "pnlFeatures";
            this.pnlFeatures.Size = new System.Drawing.Size(584, 372);
            this.pnlFeatures.TabIndex = 76;
            // 
            // pnlNewFeatures
            // 
            this.pnlNewFeatures.Controls.Add(this.grpNewFeatures);
            this.pnlNewFeatures.Controls.Add(this.grpMarketWatchFeatures);   
            this.pnlNewFeatures.Controls.Add(this.grpHistoryPacketFromService);
            this.pnlNewFeatures.Location = new System.Drawing.Point(3, 1000);
            this.pnlNewFeatures.Name = "pnlNewFeatures";
            this.pnlNewFeatures.Size = new System.Drawing.Size(579, 380);
            this.pnlNewFeatures.TabIndex = 1;
            // 
            // pnlNewConfiguration
            // 
            this.pnlNewConfiguration.Controls.Add(this.grpNewConfiguration);
            this.pnlNewConfiguration.Location = new System.Drawing.Point(1, 20);
            this.pnlNewConfiguration.Name = "pnlNewConfiguration";
            this.pnlNewConfiguration.Size = new System.Drawing.Size(579, 380);
            this.pnlNewConfiguration.TabIndex = 1;
            
            // 
            // grpNewConfiguration
            // 
            this.grpNewConfiguration.Controls.Add(this.chkLoginwithlastloginid);
            this.grpNewConfiguration.Controls.Add(this.rdbWeight);
            this.grpNewConfiguration.Controls.Add(this.rdbLot);
            this.grpNewConfiguration.Controls.Add(this.rdbUnit);
            this.grpNewConfiguration.Controls.Add(this.lblCommOrderPreferences);
            this.grpNewConfiguration.Controls.Add(this.lblMCXOrderPreferences);
            this.grpNewConfiguration.Controls.Add(this.lblOtherOrderPreferences);

            this.grpNewConfiguration.Location = new System.Drawing.Point(3, 5);
            this.grpNewConfiguration.Name = "grpNewConfiguration";
            this.grpNewConfiguration.Size = new System.Drawing.Size(576, 350);
            this.grpNewConfiguration.TabIndex = 7;
            this.grpNewConfiguration.TabStop = false; 

            this.chkLoginwithlastloginid.AutoSize = true;
            this.chkLoginwithlastloginid.ForeColor = System.Drawing.Color.Blue;
            this.chkLoginwithlastloginid.Location = new System.Drawing.Point(6, 12);
            this.chkLoginwithlastloginid.Name = "chkLoginwithlastloginid";
            this.chkLoginwithlastloginid.Size = new System.Drawing.Size(272, 17);
            this.chkLoginwithlastloginid.TabIndex = 1;
            this.chkLoginwithlastloginid.Text = "Retain last logged in userid during login";
            this.chkLoginwithlastloginid.UseVisualStyleBackColor = true;  
            this.rdbUnit.AutoSize = true;
            this.rdbUnit.Checked = true;
            this.rdbUnit.Location = new System.Drawing.Point(170, 35);
            this.rdbUnit.Name = "rdbUnit";
            this.rdbUnit.Size = new System.Drawing.Size(44, 17);
            this.rdbUnit.TabIndex = 14;
            this.rdbUnit.TabStop = true;
            this.rdbUnit.Text = "Qty";
            this.rdbUnit.ForeColor = System.Drawing.Color.Blue;
            this.rdbUnit.UseVisualStyleBackColor = true;
            // 
            // rdbLot
            // 
            this.rdbLot.AutoSize = true;
            this.rdbLot.Location = new System.Drawing.Point(220, 35);
            this.rdbLot.Name = "rdbLot";
            this.rdbLot.Size = new System.Drawing.Size(40, 17);
            this.rdbLot.TabIndex = 15;
            this.rdbLot.TabStop = true;
            this.rdbLot.Text = "&Lot";
            this.rdbLot.ForeColor = System.Drawing.Color.Blue;
            this.rdbLot.UseVisualStyleBackColor = true;
            // 
            // rdbWeight
            // 
            this.rdbWeight.AutoSize = true;
            this.rdbWeight.Location = new System.Drawing.Point(320, 35);
            this.rdbWeight.Name = "rdbWeight";
            this.rdbWeight.Size = new System.Drawing.Size(59, 17);
            this.rdbWeight.TabIndex = 16;
            this.rdbWeight.TabStop = true;
            this.rdbWeight.Text = "&Weight";
            this.rdbWeight.Visible = false;
            this.rdbWeight.UseVisualStyleBackColor = true;



            // 
            // lblCommOrderPreferences
            // 
            this.lblCommOrderPreferences.AutoSize = true;
            this.lblCommOrderPreferences.Location = new System.Drawing.Point(4, 35);
            this.lblCommOrderPreferences.Name = "lblCommOrderPreferences";
            this.lblCommOrderPreferences.Size = new System.Drawing.Size(125, 13);
            this.lblCommOrderPreferences.TabIndex = 15;
            this.lblCommOrderPreferences.ForeColor = System.Drawing.Color.Blue;
            this.lblCommOrderPreferences.Text = "NCDEX Feed && Order Routing in";

            // 
            // lblMCXOrderPreferences
            // 
            this.lblMCXOrderPreferences.AutoSize = true;
            this.lblMCXOrderPreferences.Location = new System.Drawing.Point(4, 58);
            this.lblMCXOrderPreferences.Name = "lblMCXOrderPreferences";
            this.lblMCXOrderPreferences.Size = new System.Drawing.Size(125, 13);
            this.lblMCXOrderPreferences.TabIndex = 15;
            this.lblMCXOrderPreferences.ForeColor = System.Drawing.Color.Blue;
            this.lblMCXOrderPreferences.Text = "MCX, COMNSE and COMBSE Feed && Order Routing in Lot";

            // 
            // lblOtherOrderPreferences
            // 
            this.lblOtherOrderPreferences.AutoSize = true;
            this.lblOtherOrderPreferences.Location = new System.Drawing.Point(4, 81);
            this.lblOtherOrderPreferences.Name = "lblOtherOrderPreferences";
            this.lblOtherOrderPreferences.Size = new System.Drawing.Size(125, 13);
            this.lblOtherOrderPreferences.TabIndex = 15;
            this.lblOtherOrderPreferences.ForeColor = System.Drawing.Color.Blue;
            this.lblOtherOrderPreferences.Text = "NSE, FONSE, BSE, FOBSE, CDNSE, CDBSE and MCXSX Feed && Order Routing in Quantity";

            // 
            // grpNewFeatures
            // 
            this.grpNewFeatures.Controls.Add(this.chkPopupRequiredOnReconnectfordownload);
            this.grpNewFeatures.Controls.Add(this.chkReportGalleryInsideOutside);
            this.grpNewFeatures.Controls.Add(this.chkAutoReconnect);
            this.grpNewFeatures.Controls.Add(this.chkActiveWindowOnMarketWatch);
            this.grpNewFeatures.Controls.Add(this.chkIsLiveChatOn);
            this.grpNewFeatures.Controls.Add(this.chkIsOpenMapClientWindow);
            this.grpNewFeatures.Controls.Add(this.chkAPIEncryption);

            this.grpNewFeatures.Location = new System.Drawing.Point(6, 25);
            this.grpNewFeatures.Name = "grpNewFeatures";
            this.grpNewFeatures.Size = new System.Drawing.Size(566, 80);
            this.grpNewFeatures.TabIndex = 7;
            this.grpNewFeatures.TabStop = false; 
            // 
            // chkPopupRequiredOnReconnectfordownload
            // 
            this.chkPopupRequiredOnReconnectfordownload.AutoSize = true;
            this.chkPopupRequiredOnReconnectfordownload.ForeColor = System.Drawing.Color.Blue;
            this.chkPopupRequiredOnReconnectfordownload.Location = new System.Drawing.Point(280, 12);
            this.chkPopupRequiredOnReconnectfordownload.Name = "chkPopupRequiredOnReconnectfordownload";
            this.chkPopupRequiredOnReconnectfordownload.Size = new System.Drawing.Size(272, 17);
            this.chkPopupRequiredOnReconnectfordownload.TabIndex = 1;
            this.chkPopupRequiredOnReconnectfordownload.Text = "On Reconnect Popup required for Report Download";
            this.chkPopupRequiredOnReconnectfordownload.UseVisualStyleBackColor = true;

            // 
            // chkReportGalleryInsideOutside
            // 
            this.chkReportGalleryInsideOutside.AutoSize = true;
            this.chkReportGalleryInsideOutside.ForeColor = System.Drawing.Color.Blue;
            this.chkReportGalleryInsideOutside.Location = new System.Drawing.Point(6, 12);
            this.chkReportGalleryInsideOutside.Name = "chkReportGalleryInsideOutside";
            this.chkReportGalleryInsideOutside.Size = new System.Drawing.Size(153, 17);
            this.chkReportGalleryInsideOutside.TabIndex = 4;
            this.chkReportGalleryInsideOutside.Text = "Report Gallery Open Inside";
            this.chkReportGalleryInsideOutside.UseVisualStyleBackColor = true;

            // 
            // chkAutoReconnect
            // 
            this.chkAutoReconnect.AutoSize = true;
            this.chkAutoReconnect.ForeColor = System.Drawing.Color.Blue;
            this.chkAutoReconnect.Location = new System.Drawing.Point(170, 12);
            this.chkAutoReconnect.Name = "chkAutoReconnect";
            this.chkAutoReconnect.Size = new System.Drawing.Size(104, 17);
            this.chkAutoReconnect.TabIndex = 5;
            this.chkAutoReconnect.Text = "Auto Reconnect";
            this.chkAutoReconnect.UseVisualStyleBackColor = true;
            this.chkAutoReconnect.CheckedChanged += new System.EventHandler(this.chkAutoReconnect_CheckedChanged);
            // 
            // grpMarketWatchFeatures
            // 
            this.grpMarketWatchFeatures.Location = new System.Drawing.Point(6, 65);
            this.grpMarketWatchFeatures.Name = "grpMarketWatchFeatures";
            this.grpMarketWatchFeatures.Size = new System.Drawing.Size(566, 35);
            this.grpMarketWatchFeatures.TabIndex = 7;
            this.grpMarketWatchFeatures.TabStop = false;
            this.grpMarketWatchFeatures.Visible = false;
            // 
            // chkActiveWindowOnMarketWatch
            // 
            this.chkActiveWindowOnMarketWatch.AutoSize = true;
            this.chkActiveWindowOnMarketWatch.ForeColor = System.Drawing.Color.Blue;
            this.chkActiveWindowOnMarketWatch.Location = new System.Drawing.Point(6, 35);
            this.chkActiveWindowOnMarketWatch.Name = "chkActiveWindowOnMarketWatch";
            this.chkActiveWindowOnMarketWatch.Size = new System.Drawing.Size(237, 17);
            this.chkActiveWindowOnMarketWatch.TabIndex = 4;
            this.chkActiveWindowOnMarketWatch.Text = "All Active Windows on Top of Market Watch";
            this.chkActiveWindowOnMarketWatch.UseVisualStyleBackColor = true;

            // 
            // chkIsLiveChatOn   
            // 
            this.chkIsLiveChatOn.AutoSize = true;
            this.chkIsLiveChatOn.ForeColor = System.Drawing.Color.Blue;
            this.chkIsLiveChatOn.Location = new System.Drawing.Point(250, 35);
            this.chkIsLiveChatOn.Name = "chkIsLiveChatOn";
            this.chkIsLiveChatOn.Size = new System.Drawing.Size(107, 17);
            this.chkIsLiveChatOn.TabIndex = 4;
            this.chkIsLiveChatOn.Text = "Enable Live Chat"; 
            this.chkIsLiveChatOn.UseVisualStyleBackColor = true;

            this.chkStatusWiseOrderBookSorting.AutoSize = true;
            this.chkStatusWiseOrderBookSorting.Location = new System.Drawing.Point(312, 206);
            this.chkStatusWiseOrderBookSorting.Name = "chkStatusWiseOrderBookSorting";
            this.chkStatusWiseOrderBookSorting.Size = new System.Drawing.Size(107, 17);
            this.chkStatusWiseOrderBookSorting.TabIndex = 4;
            this.chkStatusWiseOrderBookSorting.Text = "Status wise Order Book Sorting";
            this.chkStatusWiseOrderBookSorting.UseVisualStyleBackColor = true;
            
            // 
            // grpHistoryPacketFromService
            // 
            this.grpHistoryPacketFromService.Controls.Add(this.chkHistoryPacketFromService);
            this.grpHistoryPacketFromService.Controls.Add(this.chkHistoryDepthPacketFromService);
            this.grpHistoryPacketFromService.Controls.Add(this.chkOpenNetPositionselectedScrip);
            this.grpHistoryPacketFromService.Controls.Add(this.chkAsciiFeedStructure);
            this.grpHistoryPacketFromService.Controls.Add(this.chkInMemoryAssetReport);
            this.grpHistoryPacketFromService.Controls.Add(this.chkDisplayM2MBPL);
            this.grpHistoryPacketFromService.Controls.Add(this.chkLoadNetPosition);
            this.grpHistoryPacketFromService.Controls.Add(this.chkInMemoryOrderTrade);
            this.grpHistoryPacketFromService.Controls.Add(this.chkOpenMDepth);
            this.grpHistoryPacketFromService.Controls.Add(this.chkEnableCombineMDepth);
            this.grpHistoryPacketFromService.Controls.Add(this.chkCancelOrderOnKeyDown);
            this.grpHistoryPacketFromService.Controls.Add(this.chkDynamicUpdateMTMInDPHolding);
            this.grpHistoryPacketFromService.Controls.Add(this.chkDisplayChartInAdvanceMP);
            this.grpHistoryPacketFromService.Controls.Add(this.chkMaintainSelectectedRowInGrid);
            this.grpHistoryPacketFromService.Controls.Add(this.chkOpenTrdOrdReportWithSelectedScrip);
            this.grpHistoryPacketFromService.Controls.Add(this.chkMarginReq);
            this.grpHistoryPacketFromService.Controls.Add(this.chkMarginAnalysis);   
            this.grpHistoryPacketFromService.Controls.Add(this.chkDisableResearchCall);      
            this.grpHistoryPacketFromService.Controls.Add(this.chkOutSideMarketPicture);
            this.grpHistoryPacketFromService.Controls.Add(this.chkOptionBuyM2MCalInNP);
            this.grpHistoryPacketFromService.Controls.Add(this.chkM2MBPLColorInNP);
            this.grpHistoryPacketFromService.Controls.Add(this.chkApplyTheamFTMP);
            this.grpHistoryPacketFromService.Controls.Add(this.chkAssetReportM2MCalcWithPendingQty);
            this.grpHistoryPacketFromService.Controls.Add(this.chkSqrOffPositionwithOutBulkOrder);
            this.grpHistoryPacketFromService.Controls.Add(this.chkOpenOrderFormAsPerActiveWindow);
            this.grpHistoryPacketFromService.Controls.Add(this.chkOpenChartInMarketPicture);
            this.grpHistoryPacketFromService.Controls.Add(this.chkF6WithOutMarketAnalysisData);

            this.grpHistoryPacketFromService.Location = new System.Drawing.Point(6, 100);
            this.grpHistoryPacketFromService.Name = "grpHistoryPacketFromService";
            this.grpHistoryPacketFromService.Size = new System.Drawing.Size(566, 270);
            this.grpHistoryPacketFromService.TabIndex = 68;
            this.grpHistoryPacketFromService.TabStop = false;
            // 
            // chkHistoryPacketFromService
            // 
            this.chkHistoryPacketFromService.AutoSize = true;
            this.chkHistoryPacketFromService.ForeColor = System.Drawing.Color.Blue;
            this.chkHistoryPacketFromService.Location = new System.Drawing.Point(6, 10);
            this.chkHistoryPacketFromService.Name = "chkHistoryPacketFromService";
            this.chkHistoryPacketFromService.Size = new System.Drawing.Size(192, 17);
            this.chkHistoryPacketFromService.TabIndex = 1;
            this.chkHistoryPacketFromService.Text = "Quote History Packet From Service";
            this.chkHistoryPacketFromService.UseVisualStyleBackColor = true;
            this.chkHistoryPacketFromService.Visible = false;

            // 
            // chkHistoryDepthPacketFromService
            // 
            this.chkHistoryDepthPacketFromService.AutoSize = true;
            this.chkHistoryDepthPacketFromService.ForeColor = System.Drawing.Color.Blue;
            this.chkHistoryDepthPacketFromService.Location = new System.Drawing.Point(250, 10);
            this.chkHistoryDepthPacketFromService.Name = "chkHistoryDepthPacketFromService";
            this.chkHistoryDepthPacketFromService.Size = new System.Drawing.Size(192, 17);
            this.chkHistoryDepthPacketFromService.TabIndex = 1;
            this.chkHistoryDepthPacketFromService.Text = "Depth History Packet From Service";
            this.chkHistoryDepthPacketFromService.UseVisualStyleBackColor = true;
            this.chkHistoryDepthPacketFromService.Visible = false;
            
            // 
            // chkOpenNetPositionselectedScrip
            // 
            this.chkOpenNetPositionselectedScrip.AutoSize = true;
            this.chkOpenNetPositionselectedScrip.ForeColor = System.Drawing.Color.Blue;
            this.chkOpenNetPositionselectedScrip.Location = new System.Drawing.Point(250, 10);
            this.chkOpenNetPositionselectedScrip.Name = "chkOpenNetPositionselectedScrip";
            this.chkOpenNetPositionselectedScrip.Size = new System.Drawing.Size(254, 17);
            this.chkOpenNetPositionselectedScrip.TabIndex = 1;
            this.chkOpenNetPositionselectedScrip.Text = "Open Integrated NetPosition with Selected Scrip";
            this.chkOpenNetPositionselectedScrip.UseVisualStyleBackColor = true;
            // 
            // chkAsciiFeedStructure
            // 
            this.chkAsciiFeedStructure.AutoSize = true;
            this.chkAsciiFeedStructure.ForeColor = System.Drawing.Color.Blue;
            this.chkAsciiFeedStructure.Location = new System.Drawing.Point(6, 30);
            this.chkAsciiFeedStructure.Name = "chkAsciiFeedStructure";
            this.chkAsciiFeedStructure.Size = new System.Drawing.Size(146, 17);
            this.chkAsciiFeedStructure.TabIndex = 1;
            this.chkAsciiFeedStructure.Text = "New Ascii Feed Structure";
            this.chkAsciiFeedStructure.UseVisualStyleBackColor = true;
            this.chkAsciiFeedStructure.Visible = false;
            // 
            // chkIsOpenMapClientWindow 
            // 
            this.chkIsOpenMapClientWindow.AutoSize = true;
            this.chkIsOpenMapClientWindow.ForeColor = System.Drawing.Color.Blue;
            this.chkIsOpenMapClientWindow.Location = new System.Drawing.Point(6, 55);
            this.chkIsOpenMapClientWindow.Name = "chkIsOpenMapClientWindow";
            this.chkIsOpenMapClientWindow.Size = new System.Drawing.Size(224, 17);
            this.chkIsOpenMapClientWindow.TabIndex = 1;
            this.chkIsOpenMapClientWindow.Text = "Enable Client Search for Weblink Window";
            this.chkIsOpenMapClientWindow.UseVisualStyleBackColor = true;
            // 
            // chkInMemoryAssetReport
            // 
            this.chkInMemoryAssetReport.AutoSize = true;
            this.chkInMemoryAssetReport.ForeColor = System.Drawing.Color.Blue;
            this.chkInMemoryAssetReport.Location = new System.Drawing.Point(6, 230);
            this.chkInMemoryAssetReport.Name = "chkInMemoryAssetReport";
            this.chkInMemoryAssetReport.Size = new System.Drawing.Size(224, 17);
            this.chkInMemoryAssetReport.TabIndex = 1;
            this.chkInMemoryAssetReport.Text = "In-memory Asset Report";
            this.chkInMemoryAssetReport.UseVisualStyleBackColor = true;
            // 
            // chkDisplayM2MBPL
            // 
            this.chkDisplayM2MBPL.AutoSize = true;
            this.chkDisplayM2MBPL.ForeColor = System.Drawing.Color.Blue;
            this.chkDisplayM2MBPL.Location = new System.Drawing.Point(6, 130);
            this.chkDisplayM2MBPL.Name = "chkDisplayM2MBPL";
            this.chkDisplayM2MBPL.Size = new System.Drawing.Size(241, 17);
            this.chkDisplayM2MBPL.TabIndex = 1;
            this.chkDisplayM2MBPL.Text = "Display M2M and BPL On Application Header";
            this.chkDisplayM2MBPL.UseVisualStyleBackColor = true;
            // 
            // chkLoadNetPosition
            // 
            this.chkLoadNetPosition.AutoSize = true;
            this.chkLoadNetPosition.ForeColor = System.Drawing.Color.Blue;
            this.chkLoadNetPosition.Location = new System.Drawing.Point(250, 70);
            this.chkLoadNetPosition.Name = "chkLoadNetPosition";
            this.chkLoadNetPosition.Size = new System.Drawing.Size(172, 17);
            this.chkLoadNetPosition.TabIndex = 1;
            this.chkLoadNetPosition.Text = "In-memory Report (NetPosition)";
            this.chkLoadNetPosition.UseVisualStyleBackColor = true;
            this.chkLoadNetPosition.CheckedChanged += new System.EventHandler(this.chkLoadNetPosition_CheckedChanged);
            // 
            // chkInMemoryOrderTrade
            // 
            this.chkInMemoryOrderTrade.AutoSize = true;
            this.chkInMemoryOrderTrade.ForeColor = System.Drawing.Color.Blue;
            this.chkInMemoryOrderTrade.Location = new System.Drawing.Point(421, 70);
            this.chkInMemoryOrderTrade.Name = "chkInMemoryOrderTrade";
            this.chkInMemoryOrderTrade.Size = new System.Drawing.Size(143, 17);
            this.chkInMemoryOrderTrade.TabIndex = 1;
            this.chkInMemoryOrderTrade.Text = "In-memory Order && Trade";
            this.chkInMemoryOrderTrade.UseVisualStyleBackColor = true;
            // 
            // chkOpenMDepth
            // 
            this.chkOpenMDepth.AutoSize = true;
            this.chkOpenMDepth.ForeColor = System.Drawing.Color.Blue;
            this.chkOpenMDepth.Location = new System.Drawing.Point(6, 70);
            this.chkOpenMDepth.Name = "chkOpenMDepth";
            this.chkOpenMDepth.Size = new System.Drawing.Size(139, 17);
            this.chkOpenMDepth.TabIndex = 1;
            this.chkOpenMDepth.Text = "Mini Market Depth View";
            this.chkOpenMDepth.UseVisualStyleBackColor = true;
            this.chkOpenMDepth.CheckedChanged += new System.EventHandler(this.chkOpenMDepth_CheckedChanged);
            // 
            // chkEnableCombineMDepth
            // 
            this.chkEnableCombineMDepth.AutoSize = true;
            this.chkEnableCombineMDepth.ForeColor = System.Drawing.Color.Blue;
            this.chkEnableCombineMDepth.Location = new System.Drawing.Point(250, 130);
            this.chkEnableCombineMDepth.Name = "chkEnableCombineMDepth";
            this.chkEnableCombineMDepth.Size = new System.Drawing.Size(267, 17);
            this.chkEnableCombineMDepth.TabIndex = 1;
            this.chkEnableCombineMDepth.Text = "Enable NSE Equity-Future Combined Market Depth";
            this.chkEnableCombineMDepth.UseVisualStyleBackColor = true;
            // 
            // chkCancelOrderOnKeyDown
            // 
            this.chkCancelOrderOnKeyDown.AutoSize = true;
            this.chkCancelOrderOnKeyDown.ForeColor = System.Drawing.Color.Blue;
            this.chkCancelOrderOnKeyDown.Location = new System.Drawing.Point(6, 90);
            this.chkCancelOrderOnKeyDown.Name = "chkCancelOrderOnKeyDown";
            this.chkCancelOrderOnKeyDown.Size = new System.Drawing.Size(311, 17);
            this.chkCancelOrderOnKeyDown.TabIndex = 1;
            this.chkCancelOrderOnKeyDown.Text = "OrderBook, Cancel request On Delete KeyDown else KeyUp";
            this.chkCancelOrderOnKeyDown.UseVisualStyleBackColor = true;
            // 
            // chkDynamicUpdateMTMInDPHolding
            // 
            this.chkDynamicUpdateMTMInDPHolding.AutoSize = true;
            this.chkDynamicUpdateMTMInDPHolding.ForeColor = System.Drawing.Color.Blue;
            this.chkDynamicUpdateMTMInDPHolding.Location = new System.Drawing.Point(330, 90);
            this.chkDynamicUpdateMTMInDPHolding.Name = "chkDynamicUpdateMTMInDPHolding";
            this.chkDynamicUpdateMTMInDPHolding.Size = new System.Drawing.Size(171, 17);
            this.chkDynamicUpdateMTMInDPHolding.TabIndex = 1;
            this.chkDynamicUpdateMTMInDPHolding.Text = "M2M Calculation In DPHolding";
            this.chkDynamicUpdateMTMInDPHolding.UseVisualStyleBackColor = true;
            // 
            // chkDisplayChartInAdvanceMP
            // 
            this.chkDisplayChartInAdvanceMP.AutoSize = true;
            this.chkDisplayChartInAdvanceMP.ForeColor = System.Drawing.Color.Blue;
            this.chkDisplayChartInAdvanceMP.Location = new System.Drawing.Point(250, 50);
            this.chkDisplayChartInAdvanceMP.Name = "chkDisplayChartInAdvanceMP";
            this.chkDisplayChartInAdvanceMP.Size = new System.Drawing.Size(264, 17);
            this.chkDisplayChartInAdvanceMP.TabIndex = 1;
            this.chkDisplayChartInAdvanceMP.Text = "Display Trend Indicator in Advance MarketPicture [F6]";
            this.chkDisplayChartInAdvanceMP.UseVisualStyleBackColor = true;
            this.chkDisplayChartInAdvanceMP.CheckedChanged += new System.EventHandler(this.chkDisplayChartInAdvanceMP_CheckedChanged);

            // 
            // chkMaintainSelectectedRowInGrid
            // 
            this.chkMaintainSelectectedRowInGrid.AutoSize = true;
            this.chkMaintainSelectectedRowInGrid.ForeColor = System.Drawing.Color.Blue;
            this.chkMaintainSelectectedRowInGrid.Location = new System.Drawing.Point(6, 10);
            this.chkMaintainSelectectedRowInGrid.Name = "chkMaintainSelectectedRowInGrid";
            this.chkMaintainSelectectedRowInGrid.Size = new System.Drawing.Size(202, 17);
            this.chkMaintainSelectectedRowInGrid.TabIndex = 1;
            this.chkMaintainSelectectedRowInGrid.Text = "Maintain Selected Row In OrderBook";
            this.chkMaintainSelectectedRowInGrid.UseVisualStyleBackColor = true;
            // 
            // chkOpenTrdOrdReportWithSelectedScrip
            // 
            this.chkOpenTrdOrdReportWithSelectedScrip.AutoSize = true;
            this.chkOpenTrdOrdReportWithSelectedScrip.ForeColor = System.Drawing.Color.Blue;
            this.chkOpenTrdOrdReportWithSelectedScrip.Location = new System.Drawing.Point(250, 30);
            this.chkOpenTrdOrdReportWithSelectedScrip.Name = "chkOpenTrdOrdReportWithSelectedScrip";
            this.chkOpenTrdOrdReportWithSelectedScrip.Size = new System.Drawing.Size(243, 17);
            this.chkOpenTrdOrdReportWithSelectedScrip.TabIndex = 1;
            this.chkOpenTrdOrdReportWithSelectedScrip.Text = "Open Order/Trade Report with Selected Scrip";
            this.chkOpenTrdOrdReportWithSelectedScrip.UseVisualStyleBackColor = true;
            // 
            // chkMarginReq
            // 
            this.chkMarginReq.AutoSize = true;
            this.chkMarginReq.ForeColor = System.Drawing.Color.Blue;
            this.chkMarginReq.Location = new System.Drawing.Point(6, 110);
            this.chkMarginReq.Name = "chkMarginReq";
            this.chkMarginReq.Size = new System.Drawing.Size(205, 17);
            this.chkMarginReq.TabIndex = 4;
            this.chkMarginReq.Text = "Enable Margin Analysis on Order Form";
            this.chkMarginReq.UseVisualStyleBackColor = true;
            // 
            // chkMarginAnalysis
            // 
            this.chkMarginAnalysis.AutoSize = true;
            this.chkMarginAnalysis.ForeColor = System.Drawing.Color.Blue;
            this.chkMarginAnalysis.Location = new System.Drawing.Point(250, 110);
            this.chkMarginAnalysis.Name = "chkMarginAnalysis";
            this.chkMarginAnalysis.Size = new System.Drawing.Size(257, 17);
            this.chkMarginAnalysis.TabIndex = 4;
            this.chkMarginAnalysis.Text = "Display margin analysis on OrderForm's StatusBar";
            this.chkMarginAnalysis.UseVisualStyleBackColor = true;
            // 
            // chkDisableResearchCall
            // 
            this.chkDisableResearchCall.AutoSize = true;
            this.chkDisableResearchCall.ForeColor = System.Drawing.Color.Blue;
            this.chkDisableResearchCall.Location = new System.Drawing.Point(430, 170);
            this.chkDisableResearchCall.Name = "chkDisableResearchCall";
            this.chkDisableResearchCall.Size = new System.Drawing.Size(130, 17);
            this.chkDisableResearchCall.TabIndex = 4;
            this.chkDisableResearchCall.Text = "Disable Research Call";
            this.chkDisableResearchCall.UseVisualStyleBackColor = true;
            // 
            // chkOutSideMarketPicture
            // 
            this.chkOutSideMarketPicture.AutoSize = true;
            this.chkOutSideMarketPicture.ForeColor = System.Drawing.Color.Blue;
            this.chkOutSideMarketPicture.Location = new System.Drawing.Point(250, 170);
            this.chkOutSideMarketPicture.Name = "chkOutSideMarketPicture";
            this.chkOutSideMarketPicture.Size = new System.Drawing.Size(130, 17);
            this.chkOutSideMarketPicture.TabIndex = 4;
            this.chkOutSideMarketPicture.Text = "Open [OutSide] Market Picture";
            this.chkOutSideMarketPicture.UseVisualStyleBackColor = true;
            // 
            // chkOptionBuyM2MCalInNP
            // 
            this.chkOptionBuyM2MCalInNP.AutoSize = true;
            this.chkOptionBuyM2MCalInNP.ForeColor = System.Drawing.Color.Blue;
            this.chkOptionBuyM2MCalInNP.Location = new System.Drawing.Point(6, 150);
            this.chkOptionBuyM2MCalInNP.Name = "chkOptionBuyM2MCalInNP";
            this.chkOptionBuyM2MCalInNP.Size = new System.Drawing.Size(130, 17);
            this.chkOptionBuyM2MCalInNP.TabIndex = 4;
            this.chkOptionBuyM2MCalInNP.Text = "Option Buy M2M Calculation in Netposition [Change will applied on next login]";
            this.chkOptionBuyM2MCalInNP.UseVisualStyleBackColor = true;
            // 
            // chkM2MBPLColorInNP
            // 
            this.chkM2MBPLColorInNP.AutoSize = true;
            this.chkM2MBPLColorInNP.ForeColor = System.Drawing.Color.Blue;
            this.chkM2MBPLColorInNP.Location = new System.Drawing.Point(6, 170);
            this.chkM2MBPLColorInNP.Name = "chkM2MBPLColorInNP";
            this.chkM2MBPLColorInNP.Size = new System.Drawing.Size(130, 17);
            this.chkM2MBPLColorInNP.TabIndex = 4;
            this.chkM2MBPLColorInNP.Text = "M2M BPL color in Netposition report";
            this.chkM2MBPLColorInNP.UseVisualStyleBackColor = true;
            // 
            // chkApplyTheamFTMP
            // 
            this.chkApplyTheamFTMP.AutoSize = true;
            this.chkApplyTheamFTMP.ForeColor = System.Drawing.Color.Blue;
            this.chkApplyTheamFTMP.Location = new System.Drawing.Point(250, 190);
            this.chkApplyTheamFTMP.Name = "chkApplyTheamFTMP";
            this.chkApplyTheamFTMP.Size = new System.Drawing.Size(130, 17);
            this.chkApplyTheamFTMP.TabIndex = 4;
            if (EltaDor.Utility.ConfigurationService.getTradingSource().Equals("7"))
                this.chkApplyTheamFTMP.Text = "Apply EltaDor Color on next Login";
            else
                this.chkApplyTheamFTMP.Text = "Apply Market Pulse Color on next Login";
            this.chkApplyTheamFTMP.UseVisualStyleBackColor = true;
            // 
            // chkAssetReportM2MCalcWithPendingQty
            // 
            this.chkAssetReportM2MCalcWithPendingQty.AutoSize = true;
            this.chkAssetReportM2MCalcWithPendingQty.ForeColor = System.Drawing.Color.Blue;
            this.chkAssetReportM2MCalcWithPendingQty.Location = new System.Drawing.Point(6, 190);
            this.chkAssetReportM2MCalcWithPendingQty.Name = "chkAssetReportM2MCalcWithPendingQty";
            this.chkAssetReportM2MCalcWithPendingQty.Size = new System.Drawing.Size(130, 17);
            this.chkAssetReportM2MCalcWithPendingQty.TabIndex = 4;
            this.chkAssetReportM2MCalcWithPendingQty.Text = "Asset Report M2M Calc. Include Pending Qty";
            this.chkAssetReportM2MCalcWithPendingQty.UseVisualStyleBackColor = true;
            // 
            // chkSqrOffPositionwithOutBulkOrder
            // 
            this.chkSqrOffPositionwithOutBulkOrder.AutoSize = true;
            this.chkSqrOffPositionwithOutBulkOrder.ForeColor = System.Drawing.Color.Blue;
            this.chkSqrOffPositionwithOutBulkOrder.Location = new System.Drawing.Point(250, 210);
            this.chkSqrOffPositionwithOutBulkOrder.Name = "chkSqrOffPositionwithOutBulkOrder";
            this.chkSqrOffPositionwithOutBulkOrder.Size = new System.Drawing.Size(130, 17);
            this.chkSqrOffPositionwithOutBulkOrder.TabIndex = 4;
            this.chkSqrOffPositionwithOutBulkOrder.Text = "SquareOff Position without BulkOrder display"; 
            this.chkSqrOffPositionwithOutBulkOrder.UseVisualStyleBackColor = true;
            
            // 
            // chkOpenOrderFormAsPerActiveWindow
            // 
            this.chkOpenOrderFormAsPerActiveWindow.AutoSize = true;
            this.chkOpenOrderFormAsPerActiveWindow.ForeColor = System.Drawing.Color.Blue;
            this.chkOpenOrderFormAsPerActiveWindow.Location = new System.Drawing.Point(6, 210);
            this.chkOpenOrderFormAsPerActiveWindow.Name = "chkUseMarketWatchSelectedQuotePacket";
            this.chkOpenOrderFormAsPerActiveWindow.Size = new System.Drawing.Size(130, 17);
            this.chkOpenOrderFormAsPerActiveWindow.TabIndex = 4;
            this.chkOpenOrderFormAsPerActiveWindow.Text = "Open Order form as per Active Window";
            this.chkOpenOrderFormAsPerActiveWindow.UseVisualStyleBackColor = true;
            // 
            // chkOpenChartInMarketPicture
            // 
            this.chkOpenChartInMarketPicture.AutoSize = true;
            this.chkOpenChartInMarketPicture.ForeColor = System.Drawing.Color.Blue;
            this.chkOpenChartInMarketPicture.Location = new System.Drawing.Point(6, 30);
            this.chkOpenChartInMarketPicture.Name = "chkOpenChartInMarketPicture";
            this.chkOpenChartInMarketPicture.Size = new System.Drawing.Size(130, 17);
            this.chkOpenChartInMarketPicture.TabIndex = 4;
            this.chkOpenChartInMarketPicture.Text = "View Chart in MarketPicture [F5]";
            this.chkOpenChartInMarketPicture.UseVisualStyleBackColor = true;
            // 
            // chkF6WithOutMarketAnalysisData
            // 
            this.chkF6WithOutMarketAnalysisData.AutoSize = true;
            this.chkF6WithOutMarketAnalysisData.ForeColor = System.Drawing.Color.Blue;
            this.chkF6WithOutMarketAnalysisData.Location = new System.Drawing.Point(6, 50);
            this.chkF6WithOutMarketAnalysisData.Name = "chkF6WithOutMarketAnalysisData";
            this.chkF6WithOutMarketAnalysisData.Size = new System.Drawing.Size(130, 17);
            this.chkF6WithOutMarketAnalysisData.TabIndex = 4;
            this.chkF6WithOutMarketAnalysisData.Text = "[F6] without market analysis data";
            this.chkF6WithOutMarketAnalysisData.UseVisualStyleBackColor = true;
            
            // 
            // chkAPIEncryption
            // 
            this.chkAPIEncryption.AutoSize = true;
            this.chkAPIEncryption.ForeColor = System.Drawing.Color.Blue;
            this.chkAPIEncryption.Location = new System.Drawing.Point(250, 55);
            this.chkAPIEncryption.Name = "chkAPIEncryption";
            this.chkAPIEncryption.Size = new System.Drawing.Size(130, 17);
            this.chkAPIEncryption.TabIndex = 4;
            this.chkAPIEncryption.Text = "Use Static IP instead of DNS/Domain Name";
            this.chkAPIEncryption.UseVisualStyleBackColor = true;
            // 
            // rdbNPPref_f5
            // 
            this.rdbNPPref_f5.Location = new System.Drawing.Point(0, 0);
            this.rdbNPPref_f5.Name = "rdbNPPref_f5";
            this.rdbNPPref_f5.Size = new System.Drawing.Size(104, 24);
            this.rdbNPPref_f5.TabIndex = 0;
            
            // 
            // rdbNPPref_f6
            // 
            this.rdbNPPref_f6.Location = new System.Drawing.Point(0, 0);
            this.rdbNPPref_f6.Name = "rdbNPPref_f6";
            this.rdbNPPref_f6.Size = new System.Drawing.Size(104, 24);
            this.rdbNPPref_f6.TabIndex = 0;

            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(3, 16);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 100);
            this.groupBox1.TabIndex = 4;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "groupBox1";
            
            // 
            // rdbBestPerf
            // 
            this.rdbBestPerf.AutoSize = true;
            this.rdbBestPerf.Enabled = false;
            this.rdbBestPerf.Location = new System.Drawing.Point(65, 3);
            this.rdbBestPerf.Name = "rdbBestPerf";
            this.rdbBestPerf.Size = new System.Drawing.Size(60, 17);
            this.rdbBestPerf.TabIndex = 62;
            this.rdbBestPerf.Text = "Adjust for best performance";
            this.rdbBestPerf.UseVisualStyleBackColor = true;

            // 
            // rdbBestApr
            // 
            this.rdbBestApr.AutoSize = true;
            this.rdbBestApr.Enabled = false;
            this.rdbBestApr.Location = new System.Drawing.Point(65, 3);
            this.rdbBestApr.Name = "rdbBestApr";
            this.rdbBestApr.Size = new System.Drawing.Size(60, 17);
            this.rdbBestApr.TabIndex = 62;
            this.rdbBestApr.Text = "Adjust for best appearance";
            this.rdbBestApr.UseVisualStyleBackColor = true;
            // 
            // grpPeriodicity
            // 
            this.grpPeriodicity.Location = new System.Drawing.Point(0, 0);
            this.grpPeriodicity.Name = "grpPeriodicity";
            this.grpPeriodicity.Size = new System.Drawing.Size(200, 100);
            this.grpPeriodicity.TabIndex = 0;
            this.grpPeriodicity.TabStop = false;
            this.grpPeriodicity.Text = "[ Set Theme ]";
            
            // 
            // groupBox12
            // 
            this.groupBox12.Controls.Add(this.lblEquity);
            this.groupBox12.Controls.Add(this.txtAlertMsgEquity);
            this.groupBox12.Location = new System.Drawing.Point(11, 3);
            this.groupBox12.Name = "groupBox12";
            this.groupBox12.Size = new System.Drawing.Size(581, 69);
            this.groupBox12.TabIndex = 7;
            this.groupBox12.TabStop = false;
            // 
            // lblEquity
            // 
            this.lblEquity.AutoSize = true;
            this.lblEquity.Location = new System.Drawing.Point(6, 30);
            this.lblEquity.Name = "lblEquity";
            this.lblEquity.Size = new System.Drawing.Size(42, 13);
            this.lblEquity.TabIndex = 0;
            this.lblEquity.Text = "&Equity :";
            // 
            // txtAlertMsgEquity
            // 
            this.txtAlertMsgEquity.Location = new System.Drawing.Point(78, 18);
            this.txtAlertMsgEquity.Multiline = true;
            this.txtAlertMsgEquity.Name = "txtAlertMsgEquity";
            this.txtAlertMsgEquity.Size = new System.Drawing.Size(313, 37);
            this.txtAlertMsgEquity.TabIndex = 2;
            
            // 
            // btnApply_AlertMsg
            // 
            this.btnApply_AlertMsg.Enabled = false;
            this.btnApply_AlertMsg.Location = new System.Drawing.Point(331, 177);
            this.btnApply_AlertMsg.Name = "btnApply_AlertMsg";
            this.btnApply_AlertMsg.Size = new System.Drawing.Size(75, 23);
            this.btnApply_AlertMsg.TabIndex = 6;
            this.btnApply_AlertMsg.Text = "&Apply";
            this.btnApply_AlertMsg.UseVisualStyleBackColor = true;
            
            // 
            // chkShowMessageBoxForDerivatives
            // 
            this.chkShowMessageBoxForDerivatives.AutoSize = true;
            this.chkShowMessageBoxForDerivatives.Enabled = false;
            this.chkShowMessageBoxForDerivatives.Location = new System.Drawing.Point(220, 157);
            this.chkShowMessageBoxForDerivatives.Name = "chkShowMessageBoxForDerivatives";
            this.chkShowMessageBoxForDerivatives.Size = new System.Drawing.Size(191, 17);
            this.chkShowMessageBoxForDerivatives.TabIndex = 5;
            this.chkShowMessageBoxForDerivatives.Text = "Sho&w MessageBox For Derivatives";
            this.chkShowMessageBoxForDerivatives.UseVisualStyleBackColor = true;
            // 
            // groupBox13
            // 
            this.groupBox13.Controls.Add(this.lblDerivatives);
            this.groupBox13.Controls.Add(this.txtAlertMsgDerivatives);
            this.groupBox13.Location = new System.Drawing.Point(11, 74);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(581, 69);
            this.groupBox13.TabIndex = 8;
            this.groupBox13.TabStop = false;
            // 
            // lblDerivatives
            // 
            this.lblDerivatives.AutoSize = true;
            this.lblDerivatives.Location = new System.Drawing.Point(6, 28);
            this.lblDerivatives.Name = "lblDerivatives";
            this.lblDerivatives.Size = new System.Drawing.Size(66, 13);
            this.lblDerivatives.TabIndex = 1;
            this.lblDerivatives.Text = "&Derivatives :";
            // 
            // txtAlertMsgDerivatives
            // 
            this.txtAlertMsgDerivatives.Location = new System.Drawing.Point(78, 16);
            this.txtAlertMsgDerivatives.Multiline = true;
            this.txtAlertMsgDerivatives.Name = "txtAlertMsgDerivatives";
            this.txtAlertMsgDerivatives.Size = new System.Drawing.Size(313, 37);
            this.txtAlertMsgDerivatives.TabIndex = 3;
            
            // 
            // chkShowMessageBoxForEquity
            // 
            this.chkShowMessageBoxForEquity.AutoSize = true;
            this.chkShowMessageBoxForEquity.Enabled = false;
            this.chkShowMessageBoxForEquity.Location = new System.Drawing.Point(21, 157);
            this.chkShowMessageBoxForEquity.Name = "chkShowMessageBoxForEquity";
            this.chkShowMessageBoxForEquity.Size = new System.Drawing.Size(167, 17);
            this.chkShowMessageBoxForEquity.TabIndex = 4;
            this.chkShowMessageBoxForEquity.Text = "&Show MessageBox For Equity";
            this.chkShowMessageBoxForEquity.UseVisualStyleBackColor = true;

            // 
            // PTPreferences
            // 
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.ScrollBar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(810, 445);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PTPreferences";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PTPreferences";
            this.Activated += new System.EventHandler(this.PTPreferences_Activated);
            this.Load += new System.EventHandler(this.PreferencesForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.pnlTradingAccount.ResumeLayout(false);
            this.grpSequence.ResumeLayout(false);
            this.grpSequence.PerformLayout();
            this.pnlPortfolio.ResumeLayout(false);
            this.pnlTickerIndexInfo.ResumeLayout(false);
            this.grpTickerIndexInfo1.ResumeLayout(false);
            this.grpTickerIndexInfo1.PerformLayout();
            this.gpBoxEquityTicker.ResumeLayout(false);
            this.gpBoxEquityTicker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkEquityTicker)).EndInit();
            this.gpBoxIntegratedTicker.ResumeLayout(false);
            this.gpBoxIntegratedTicker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkIntegratedTicker)).EndInit();
            this.gpBoxDerivativeTicker.ResumeLayout(false);
            this.gpBoxDerivativeTicker.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trkDerivativesTicker)).EndInit();
            this.grpTickerIndexInfo2.ResumeLayout(false);
            this.grpTickerIndexInfo2.PerformLayout();
            this.pnlMktDrvWatch.ResumeLayout(false);
            this.grpMktDrvWatch2.ResumeLayout(false);
            this.grpMktDrvWatch2.PerformLayout();
            this.grpMktDrvWatch1.ResumeLayout(false);
            this.grpMktDrvWatch1.PerformLayout();
            this.grpDefaultMarketWatch.ResumeLayout(false);
            this.grpDefaultMarketWatch.PerformLayout();
            this.grpDoubleClickOnMarketWatch.ResumeLayout(false);
            this.grpDoubleClickOnMarketWatch.PerformLayout();
            this.grpExpiryStrategy.ResumeLayout(false);
            this.grpExpiryStrategy.PerformLayout();
            this.grpMktWatchDynamicUpdateInTheMoney.ResumeLayout(false);
            this.grpMktWatchDynamicUpdateInTheMoney.PerformLayout();
            this.grpMktWatchUnderlyingPrice.ResumeLayout(false);
            this.grpMktWatchUnderlyingPrice.PerformLayout();
            this.pnlGeneral.ResumeLayout(false);
            this.pnlIncludeBSR.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.pnlOnDoEvent.ResumeLayout(false);
            this.pnlOnDoEvent.PerformLayout();
            this.grpOptionCalculator.ResumeLayout(false);
            this.grpOptionCalculator.PerformLayout();
            this.grpOnEvent.ResumeLayout(false);
            this.grpOnEvent.PerformLayout();
            this.grpAutoOnlineBackup.ResumeLayout(false);
            this.grpAutoOnlineBackup.PerformLayout();
            this.grpOnAlert.ResumeLayout(false);
            this.grpOnAlert.PerformLayout();
            this.grpVoiceControl.ResumeLayout(false);
            this.grpVoiceControl.PerformLayout();
            this.grpProClient.ResumeLayout(false);
            this.grpProClient.PerformLayout();
            this.grpDisplayTreeViewInNP.ResumeLayout(false);
            this.grpDisplayTreeViewInNP.PerformLayout();
            this.grpEvent.ResumeLayout(false);
            this.grpEvent.PerformLayout();
            this.grpMTM.ResumeLayout(false);
            this.grpMTM.PerformLayout();
            this.grpChartSelection.ResumeLayout(false);
            this.grpChartSelection.PerformLayout();
            this.pnlDataWindows.ResumeLayout(false);
            this.DataWindowOption2.ResumeLayout(false);
            this.DataWindowOption2.PerformLayout();
            this.pnlOrderPlaceBy.ResumeLayout(false);
            this.pnlOrderPlaceBy.PerformLayout();
            this.panel9.ResumeLayout(false);
            this.panel9.PerformLayout();
            this.panel8.ResumeLayout(false);
            this.panel8.PerformLayout();
            this.pnlDataWndClient.ResumeLayout(false);
            this.pnlDataWndClient.PerformLayout();
            this.DataWindowOptions.ResumeLayout(false);
            this.DataWindowOptions.PerformLayout();
            this.pnlDataWindowTrdColor.ResumeLayout(false);
            this.pnlDataWindowTrdColor.PerformLayout();
            this.pnlDefaultDPHOrderForm.ResumeLayout(false);
            this.pnlDefaultDPHOrderForm.PerformLayout();
            this.DataWindowOption3.ResumeLayout(false);
            this.DataWindowOption3.PerformLayout();
            this.pnlPerformance.ResumeLayout(false);
            this.pnlPerformance.PerformLayout();
            this.grpPreferences.ResumeLayout(false);
            this.grpPreferences.PerformLayout();
            this.grpChart.ResumeLayout(false);
            this.grpChart.PerformLayout();
            this.grpSmartOptions.ResumeLayout(false);
            this.grpSmartOptions.PerformLayout();
            this.pnlPreferenceFooter.ResumeLayout(false);
            this.pnlWorkSpace.ResumeLayout(false);
            this.pnlWorkSpaceColProfile.ResumeLayout(false);
            this.grpWorkSpaceColProfile.ResumeLayout(false);
            this.grpWorkSpaceColProfile.PerformLayout();
            this.pnlWorkSpaceStn.ResumeLayout(false);
            this.grpWorkSpaceStn.ResumeLayout(false);
            this.grpWorkSpaceStn.PerformLayout();
            this.pnlOrder.ResumeLayout(false);
            this.pnlOrder.PerformLayout();
            this.pnlOrderConfMsg.ResumeLayout(false);
            this.grpMTMClosed.ResumeLayout(false);
            this.grpMTMClosed.PerformLayout();
            this.grpSpecialPermissions.ResumeLayout(false);
            this.grpSpecialPermissions.PerformLayout();
            this.grpOrderConfMsg.ResumeLayout(false);
            this.grpOrderConfMsg.PerformLayout();
            this.pnlOrderClientSBrk.ResumeLayout(false);
            this.grpOrderClientSBrk3.ResumeLayout(false);
            this.grpOrderClientSBrk3.PerformLayout();
            this.grpOrderClientSBrk2.ResumeLayout(false);
            this.grpOrderClientSBrk2.PerformLayout();
            this.grpOrderClientSBrk1.ResumeLayout(false);
            this.grpOrderClientSBrk1.PerformLayout();
            this.grpMultiLegOrder.ResumeLayout(false);
            this.grpMultiLegOrder.PerformLayout();
            this.pnlOrderAlerts.ResumeLayout(false);
            this.grpOrderAlerts.ResumeLayout(false);
            this.grpOrderAlerts.PerformLayout();
            this.grpAllmarketSegmentAlerts.ResumeLayout(false);
            this.grpAllmarketSegmentAlerts.PerformLayout();
            this.pnlFeatures.ResumeLayout(false);
            this.pnlNewFeatures.ResumeLayout(false);
            this.grpNewFeatures.ResumeLayout(false);
            this.grpNewFeatures.PerformLayout();
            this.grpNewConfiguration.ResumeLayout(false);
            this.grpNewConfiguration.PerformLayout();
            this.grpMarketWatchFeatures.ResumeLayout(false);
            this.grpMarketWatchFeatures.PerformLayout();
            this.grpHistoryPacketFromService.ResumeLayout(false);
            this.grpHistoryPacketFromService.PerformLayout();
            this.groupBox12.ResumeLayout(false);
            this.groupBox12.PerformLayout();
            this.groupBox13.ResumeLayout(false);
            this.groupBox13.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
