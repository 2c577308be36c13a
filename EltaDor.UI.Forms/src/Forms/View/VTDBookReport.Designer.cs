namespace EltaDor.UI.Forms.View
{
    using System.Data;
    using System;
    using System.Windows.Forms;
    using EltaDor.UI.Forms.Base;
    using EltaDor.Framework;
    using System.Collections.Generic;
    using EltaDor.Utility.Logging;
    using EltaDor.Framework.Controllers;
    using EltaDor.Framework.Interfaces;
    using EltaDor.Framework.Services;
    using EltaDor.DAL;
    using EltaDor.Framework.Views;
    using EltaDor.Utility;
    using EltaDor.UI.Utility;
    using Syncfusion.Windows.Forms.Grid;
    using static EltaDor.Utility.Enums;
    using EltaDor.Framework.Trading;

    /// <summary>
    /// VTD Report Form
    /// </summary>
    public partial class VTDBookReport : BaseForm, IRefreshForm,ICustomize
    {
        /// <summary>
        /// VTD Report Details Type  
        /// </summary>
        private VirtualGridDataView _VTDBookReportView;
        /// <summary>
        /// string Message
        /// </summary>
        private string strMessageString = "Forms.View.ObligationReportForm.";

        private string _query = "";
        private string _ViewName = string.Empty;
        public VTDBookReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// VTDBookReport_Load method for UI initilization
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VTDBookReport_Load(object sender, EventArgs e)
        {
            try
            {
                InitializeView();
                formCustomize(_VTDBookReportView.Name, false);
            }
            catch(Exception ex)
            {
                ErrorLogger.HandleError("VTDBookReport_Load", ex, strMessageString + "1");
            }
        }

        /// <summary>
        /// Initialize View for VTD Book Report
        /// </summary>
        private void InitializeView()
        {
            formCustomize("VTD Book Report", false);
            FillCombo();
            _query =string.Empty;
            _query = QueryGenerator();
            _VTDBookReportView = new VirtualGridDataView(grdVTDBook, cxtVTDBook, "RS", "VTD Book Report", "VTDBOOK", _query);
            _VTDBookReportView.DefaultGridBorderStyle = GridBorderStyle.Flat;
            _VTDBookReportView.CanShowRowHeader = false;
           
            if (ConfigurationService.getTradingSource().Trim().Equals("7"))
            {
                 _VTDBookReportView.ShowGrid = PreferencesController.FTLiteShowGrid;
            }
           else
            {
                _VTDBookReportView.ShowGrid = PreferencesController.ShowGrid;
            }
            
             grdVTDBook.DataSource = _VTDBookReportView;
            _ViewName = "VTD Book Report";
            applyLayout(_VTDBookReportView.Name);
        }

        /// <summary>
        /// btnRefresh_Click method for downloading the VTD Book 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).ContainsKey("VTDBOOK"))
                {
                    MessageBoxEx.Show("Report download in progress, wait for download completed.", " EltaDor", MessageBoxButtons.OK, 5000);
                    return;
                }

                // Active Client null check

                if (EltaDorApplication.DealerInfo.ClientType == "A" && string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient) && !ConfigurationService.DynamicDealerAllClientsData)
                {                    
                        FileLogger.ShowInfomartion("Please select ActiveClientCode before download.");
                        return;
                }
               

                RefreshClick();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnRefresh_Click", ex, strMessageString + "4");
            }
        }

        private delegate void BtnRefreshClick();
		private void RefreshClick()
        {
            try
            {
                if (this.InvokeRequired)
                {
                    BtnRefreshClick btnRefresh = new BtnRefreshClick(RefreshClick);
                    this.Invoke(btnRefresh);
                }
                else
                {
                    EltaDorApplication.TradeController.IsDownLoadCompleteReport = false;
                    EltaDorApplication.TradeController._isSingleDownload = true;
                    EltaDorApplication.TradeController.IsFromDownloadReportForm = false;
                    ((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).Add("VTDBOOK", new object[] { false , false, "", 0 , ""});

                    _VTDBookReportView.RefreshReport("VTDMIS", ReportDownloadType.TradeDate, "");

                }
            }
            catch
            {
                ((Dictionary<string, object[]>)EltaDorApplication.TradeController.RptExtenedProp).Remove("VTDBOOK");
                throw;
            }
        }

        /// <summary>
        /// RefreshForm method for refresh report form
        /// </summary>
        public void RefreshForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(RefreshForm));
                return;
            }
            refreshView();
        }
        #region Refresh Grid Data

        /// <summary>
        /// Refresh Grid Data
        /// </summary>
        private void refreshView()
        {
            _query = QueryGenerator();
            _query = "((" + _query + "))";
            _VTDBookReportView.ChangeFilter("VTDBOOK" + "^" + _query);
            grdVTDBook.Refresh();
            FillCombo();
        }

        /// <summary>
        /// FillCombo
        /// </summary>
        private void FillCombo()
        {
            EltaDor.DAL.OrdersBookDAL _NetPositionDAL;
            DataTable dtComboDetails = new DataTable();
            cboClientCode.Items.Clear();
            cboExchange.Items.Clear();
            cboScrip.Items.Clear();
            if (ConfigurationService.getTradingSource().Trim().Equals("7") )
            {
            cboClientCode.Items.Insert(0, new ListItem(EltaDorApplication.DealerInfo.ClientCode, EltaDorApplication.DealerInfo.ClientCode));
            cboClientCode.Text = EltaDorApplication.DealerInfo.ClientCode;
                if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.MultiLevelClient == false)
            cboClientCode.Enabled = false;
            }
            else
            {

                if (EltaDorApplication.DealerInfo.ClientType == "A")
                {
                    if (!ConfigurationService.DynamicDealerAllClientsData)
                    {

                        cboClientCode.Enabled = false;
                        if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                        {
                            cboClientCode.Items.Insert(0, new ListItem(EltaDorApplication.DealerInfo.ActiveClient, EltaDorApplication.DealerInfo.ActiveClient));
                            cboClientCode.SelectedIndex = 0;
                        }
                        else
                        {
                            if (cboClientCode.Items.Count == 0)
                            {
                                cboClientCode.Items.Insert(0, "ALL");
                                cboClientCode.SelectedIndex = 0;
                            }
                        }
                    }
                    else if (ConfigurationService.DynamicDealerAllClientsData)
                    {

                        using (EltaDor.DAL.OrdersBookDAL VTDBookDAL = new EltaDor.DAL.OrdersBookDAL())
                        {
                            DataTable dt = VTDBookDAL.GetOrdersDetails("SELECT DISTINCT ClientCode FROM VTDBOOK", "", "");
                            if (PreferencesController.IsShowAllOptionInReports)
                            {
                                cboClientCode.Items.Insert(0, new ListItem("ALL", "ALL"));
                            }
                            cboClientCode.ValueMember = "ClientCode";
                            cboClientCode.DisplayMember = "ClientCode";
                            for (int iPosition = 0; iPosition < dt.Rows.Count; iPosition++)
                            {
                                cboClientCode.Items.Add(dt.Rows[iPosition][0]);
                            }
                            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                            }
                            else if (cboClientCode.Items.Count > 0)
                            {
                                cboClientCode.SelectedIndex = 0;
                            }

                        }

                    }
                }
                else
                {
                    using (_NetPositionDAL = new EltaDor.DAL.OrdersBookDAL())
                    {
                        DataTable dt = _NetPositionDAL.GetOrdersDetails("SELECT DISTINCT ClientCode FROM VTDBOOK", "", "");
                        cboClientCode.Items.Insert(0, new ListItem("ALL", "ALL"));
                        cboClientCode.ValueMember = "ClientCode";
                        cboClientCode.DisplayMember = "ClientCode";
                        for (int iPosition = 0; iPosition < dt.Rows.Count; iPosition++)
                        {
                            cboClientCode.Items.Add(dt.Rows[iPosition][0]);
                        }
                        if (cboClientCode.Items.Count > 0)
                        {
                            if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                            {
                                cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                            }
                            else
                            {
                                cboClientCode.SelectedIndex = 0;
                            }
                        }
                    }

                }
            }

           

            using (_NetPositionDAL = new EltaDor.DAL.OrdersBookDAL())
            {
                dtComboDetails = _NetPositionDAL.GetOrdersDetails("SELECT DISTINCT Exchange FROM VTDBOOK", "", "");
                cboExchange.Items.Insert(0, new ListItem("ALL", "ALL"));
                if (dtComboDetails != null && dtComboDetails.Rows.Count > 0)
                {
                    cboExchange.ValueMember = "Exchange";
                    cboExchange.DisplayMember = "Exchange";
                    for (int iPosition = 0; iPosition < dtComboDetails.Rows.Count; iPosition++)
                    {
                        cboExchange.Items.Add(dtComboDetails.Rows[iPosition][0]);
                    }
                }
                cboExchange.SelectedIndex = 0;
            }
            dtComboDetails = null;
            using (_NetPositionDAL = new EltaDor.DAL.OrdersBookDAL())
            {
                dtComboDetails = _NetPositionDAL.GetOrdersDetails("SELECT DISTINCT Scrip FROM VTDBOOK", "", "");
                cboScrip.Items.Insert(0, new ListItem("ALL", "ALL"));
                if (dtComboDetails != null && dtComboDetails.Rows.Count > 0)
                {
                    cboScrip.ValueMember = "Scrip";
                    cboScrip.DisplayMember = "Scrip";
                    for (int iPosition = 0; iPosition < dtComboDetails.Rows.Count; iPosition++)
                    {
                        cboScrip.Items.Add(dtComboDetails.Rows[iPosition][0]).ToString();
                    }
                }
                cboScrip.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// QueryGenerator
        /// </summary>
        /// <returns></returns>
        private string QueryGenerator()
        {
            string strQuery = string.Empty;          
            strQuery = "1=1";
           
            return strQuery;
        }

        

        #endregion

        #region ICustomize Members


        public void Customize(CustomizeDO customizeDO)
        {
            formCustomize(_ViewName, false);
           _VTDBookReportView.RefreshGrid();
        }
        #endregion
        private void btnShow_Click(object sender, EventArgs e)
        {
            try
            {

                _query = QueryGenerator(false);
                _VTDBookReportView.ChangeFilter("VTDBOOK" + "^" + _query);
            }
            catch { }
            
        }

        private string QueryGenerator(bool OnLoad)
        {
            string strQuery = string.Empty;

            if (OnLoad)
            {
                if (string.IsNullOrEmpty(cboClientCode.Text) && EltaDorApplication.DealerInfo.ClientType == "A" && !string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                }
                else if (!string.IsNullOrEmpty(EltaDorApplication.DealerInfo.ActiveClient))
                {
                    cboClientCode.Text = EltaDorApplication.DealerInfo.ActiveClient;
                }
                else
                {
                    cboClientCode.Text = cboClientCode.Text.ToUpper();
                }

            }
            else
            {
                cboClientCode.Text = cboClientCode.Text.ToUpper();
            }
            
            if (!string.IsNullOrEmpty(cboClientCode.Text.Trim()) && cboClientCode.Text.Trim() != "ALL")
            {
                strQuery = strQuery + "ClientCode = '" + cboClientCode.Text.Trim().Replace("'", "''") + "' AND ";
            }
            if (!string.IsNullOrEmpty(cboExchange.Text.Trim()) && cboExchange.Text.Trim() != "ALL")
            {
                strQuery = strQuery + "Exchange = '" + cboExchange.Text.Trim().Replace("'", "''") + "' AND ";
            }
            if (!string.IsNullOrEmpty(cboScrip.Text.Trim()) && cboScrip.Text.Trim() != "ALL")
            {
                strQuery = strQuery + "Scrip = '" + cboScrip.Text.Trim().Replace("'", "''") + "' AND ";
            }
            if (strQuery.Length > 5)
            {
                strQuery = strQuery.Remove(strQuery.Length - 5, 5);
            }
            if (string.IsNullOrEmpty(strQuery))
            {
                strQuery = "1=1";
            }
            return strQuery;
        }

        private void VTDBookReport_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (_VTDBookReportView != null)
                {
                    _VTDBookReportView.CloseView();
                }
            }
            catch
            { }
        }
    }
}
