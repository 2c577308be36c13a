/*
 * Holds report and SIP request parameters as a plain value type, with one backing field per
 * property and no logic of its own. Because it is a struct, assigning it or passing it by value
 * copies every field, so setting a property on a copy leaves the original unchanged. A default
 * instance has null strings, zero ints and the zero value of the download-type enum. Nothing here
 * checks or fills in any value.
 */
using System;
using EltaDor.Utility;
using EltaDor.TradeAPI.Entity;
using EltaDor.TradeAPI.Manager;

namespace EltaDor.Framework.Services
{
    public struct ReportParams
    {
        /// <summary>
        /// No field has an initializer, so unlike ReportClass, which starts Exchange at "ALL" and
        /// the dates at today, a new ReportParams carries no defaults.
        /// </summary>
        private string _exchange;
        private string _fromDate;
        private string _toDate;
        private string _clientCode;
        private string _orderNumber;
        private string _reportName;
        private EltaDor.Utility.Enums.ReportDownloadType reportDownloadType;
        private string _scrip;
        private string _faOrderID;
        private string _buysell;
        private string _type;
        private int _userRemarks;
        private int _ucc;
        private string _sipName;
        private int _sipFrequency;
        private string _sipStartDate;
        private string _sipEndDate;
        private int _sipQuantity;
        private int _sipWeightedPercent;
        private string _sipCode;
        private int _status;
        /// <summary>
        /// _amount and _sipAmount are separate strings; setting Amount doesn't change SIPAmount, or
        /// the reverse.
        /// </summary>
        private string _amount;
        private string _orderType;
        private string _sipType;
        private string _sipdataSet;
        private string _sipAmount;
        private int _dealerCode;
        private int _proclient;
        private string _sipNextTriggerDate;

        public string SIPAmount
        {
            get { return _sipAmount; }
            set { _sipAmount = value; }
        }

        public string SIPDataSet
        {
            get { return _sipdataSet; }
            set { _sipdataSet = value; }
        }

        public string SIPType
        {
            get { return _sipType; }
            set { _sipType = value; }
        }
        /// <summary>
        /// Amount(Price)
        /// </summary>
        public string Amount
        {
            get { return _amount; }
            set { _amount = value; }
        }

        public string OrderType
        {
            get { return _orderType; }
            set { _orderType = value; }
        }
        /// <summary>
        /// A new value holds 0 here, which looks the same as an explicit 0.
        /// </summary>
        public int Status
        {
            get { return _status; }
            set { _status = value; }
        }

        public int WeightedPercent
        {
            get { return _sipWeightedPercent; }
            set { _sipWeightedPercent = value; }
        }

        public int SIPQuantity
        {
            get { return _sipQuantity; }
            set { _sipQuantity = value; }
        }

        public string SIPCODE
        {
            get { return _sipCode; }
            set { _sipCode = value; }
        }

        /// <summary>
        /// The start and end dates are kept as text; nothing here parses them or checks their
        /// format.
        /// </summary>
        public string SIPEndDate
        {
            get { return _sipEndDate; }
            set { _sipEndDate = value; }
        }

        public string SIPStartDate
        {
            get { return _sipStartDate; }
            set { _sipStartDate = value; }
        }

        public int SIPFrequency
        {
            get { return _sipFrequency; }
            set { _sipFrequency = value; }
        }

        public string SIPName
        {
            get { return _sipName; }
            set { _sipName = value; }
        }

        /// <summary>
        /// Client Code
        /// </summary>
        public string ClientCode
        {
            get { return _clientCode; }
            set { _clientCode = value; }
        }

        /// <summary>
        /// To Date
        /// </summary>
        public string ToDate
        {
            get { return _toDate; }
            set { _toDate = value; }
        }
        /// <summary>
        /// From Date
        /// </summary>
        public string FromDate
        {
            get { return _fromDate; }
            set { _fromDate = value; }
        }
        /// <summary>
        /// Exchange
        /// </summary>
        public string Exchange
        {
            get { return _exchange; }
            set { _exchange = value; }
        }
        /// <summary>
        /// Order Number
        /// </summary>
        public string OrderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; }
        }

        /// <summary>
        /// Report Name
        /// </summary>
        public string ReportName
        {
            get { return _reportName; }
            set { _reportName = value; }
        }

        /// <summary>
        /// Report Download Type
        /// </summary>
        public EltaDor.Utility.Enums.ReportDownloadType ReportDownloadType
        {
            get { return reportDownloadType; }
            set { reportDownloadType = value; }
        }

        /// <summary>
        /// Scrip
        /// </summary>
        public string Scrip
        {
            get { return _scrip; }
            set { _scrip = value; }
        }

        /// <summary>
        /// Buyer and Seller Order Numbers Seperated by space
        /// </summary>
        public string faOrderID
        {
            get { return _faOrderID; }
            set { _faOrderID = value; }
        }

        /// <summary>
        /// FA order - Type(allocation).
        /// </summary>
        public string buysell
        {
            get { return _buysell; }
            set { _buysell = value; }
        }

        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Remarks Code
        /// </summary>
        public int UserRemarks
        {
            get { return _userRemarks; }
            set { _userRemarks = value; }
        }

        public int UCC
        {
            get { return _ucc; }
            set { _ucc = value; }
        }
        public int DealerCode
        {
            get { return _dealerCode; }
            set { _dealerCode = value; }
        }

        /// <summary>
        /// Kept as text like the start and end dates, with no format check.
        /// </summary>
        public string NextTriggerDate
        {
            get
            {
                return _sipNextTriggerDate;
            }
            set
            {
                _sipNextTriggerDate = value;
            }
        }

        /// <summary>
        /// Like UCC and DealerCode, this is 0 until set.
        /// </summary>
        public int ProClient
        {
            get { return _proclient; }
            set { _proclient = value; }
        }
    }
}
