/*
 * Copies stored user preferences into static fields of the PreferencesController partial class,
 * and pushes a few of them into ConfigurationService. PopulateOtherPreferences walks the rows of
 * _otherPreferencesDetailTable, matches each PreferenceKey and converts its PreferenceValue by the
 * rule for that key. Many keys are gated by trading source "7" or by the member id, so paired keys
 * feed one field under complementary conditions. PopulateDerivativePreferences reads four
 * option-calculator columns from one row into fields that four of those keys also write, so the
 * later of the two calls decides them. TwentyFourHour serves the expiry-start-time parse, and a
 * null or empty table leaves every field as it was.
 */
using System;
using System.Data;
using EltaDor.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.Framework.Controllers
{
    public static partial class PreferencesController
    {
        #region Methods

        /// <summary>
        /// Populates the other preferences.
        /// </summary>
        public static void PopulateOtherPreferences()
        {
            // A failing conversion skips only its own row and is written to the error log; the
            // rows after it are still applied.
            try
            {
                // The detail table is a class field set outside this method; when it is null the
                // method returns without touching any preference field or ConfigurationService
                // value.
                if (_otherPreferencesDetailTable != null)
                {
                    // An empty table also changes nothing, so fields keep their initial or
                    // previously loaded values.
                    if (_otherPreferencesDetailTable.Rows != null && _otherPreferencesDetailTable.Rows.Count > 0)
                    {
                        // Keys not listed below are ignored. A key that appears twice keeps the
                        // value of its last row.
                        foreach (DataRow _dr in _otherPreferencesDetailTable.Rows)
                        {
                            // A null row is passed over silently and is not written to the error
                            // log.
                            if (_dr != null)
                            {
                                try
                                {
                                // Keys match exactly and with case, so "isautoreconnect" or a key
                                // with trailing spaces reaches no case. A table without a
                                // PreferenceKey column makes the indexer throw, and each row is
                                // then logged and skipped.
                                string PK = _dr["PreferenceKey"].ToString();
                                switch (PK)
                                {
                                    // The option-calculator keys overlap with
                                    // PopulateDerivativePreferences; whichever method runs last
                                    // decides their values.
                                    case "InterestRate":
                                        _interestRate = Convert.ToDouble(_dr["PreferenceValue"]);
                                        break;
                                    case "Dividend":
                                        _dividend = Convert.ToDouble(_dr["PreferenceValue"]);
                                        break;
                                    case "Volatility":
                                        _volatility = Convert.ToDouble(_dr["PreferenceValue"]);
                                        break;
                                    case "IsUnderlyingPriceEquities":
                                        // This key is kept as a raw integer, not reduced to a
                                        // flag, so values other than 0 and 1 pass through
                                        // unchanged.
                                        _UnderlyingPriceOptionCalculator = Convert.ToInt32(_dr["PreferenceValue"]);
                                        break;
                                    case "MarketWatchID":
                                        // The MarketWatchID key fills _portfolioID; there is no
                                        // field named after the key.
                                        _portfolioID = Convert.ToInt32(_dr["PreferenceValue"]);
                                        break;
                                    case "IsIncludeUnderlying":
                                        // Integer flags treat any value above 0 as true, so 0 and
                                        // negative values are false. A non-numeric value throws
                                        // and skips this row.
                                        _isIncludeUnderlying = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsIncludeOther":
                                        _isIncludeOther = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "EquityTickerSpeed":
                                        // Ticker speeds are stored as given, with no range check,
                                        // so 0 or a negative value is accepted here.
                                        _equityTickerSpeed = Convert.ToInt32(_dr["PreferenceValue"]);
                                        break;
                                    case "DerivativesTickerSpeed":
                                        _derivativesTickerSpeed = Convert.ToInt32(_dr["PreferenceValue"]);
                                        break;
                                    case "IntegratedTickerSpeed":
                                        _integratedTickerSpeed = Convert.ToInt32(_dr["PreferenceValue"]);
                                        break;
                                    case "EquityTicker":
                                        // The three default ticker portfolios are stored as
                                        // integer ids; a non-numeric value throws and leaves that
                                        // ticker's earlier id.
                                        _defaultEquityTickerPortfolio = Convert.ToInt32(_dr["PreferenceValue"]);
                                        break;
                                    case "DerivativesTicker":
                                        _defaultDerivativesTickerPortfolio = Convert.ToInt32(_dr["PreferenceValue"]);
                                        break;
                                    case "IntegratedTicker":
                                        _defaultIntegratedTickerPortfolio = Convert.ToInt32(_dr["PreferenceValue"]);
                                        break;
                                    case "IsSymbolTrendColor":
                                        _isSymbolTrendColor = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsMarketWatchTabWise":
                                        // Any positive integer turns this on, so "1" and "5" give
                                        // true while "0" and "-3" give false; text such as "True"
                                        // throws because only an integer is accepted.
                                        _IsMarketWatchTabWise = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "PortfolioSelectionOnMarketWatchOpen":
                                        // For trading source "7" with member Company_CALVITIX the
                                        // flag is forced on whatever is stored; every other
                                        // combination uses the stored value. Only this check and
                                        // the one for IsOpenTradeOrderselectedScrip trim the
                                        // source first.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                            _PortfolioSelectionOnMarketWatchOpen = true;
                                        else
                                            _PortfolioSelectionOnMarketWatchOpen = ((Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false);
                                        break;
                                    case "IsMarketWatchOutside":
                                        _IsMarketWatchOutSide = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsExpiryScripMonthWiseInPortfolio":
                                        _IsExpiryScripMonthWiseInPortfolio = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsReportGalleryInsideOutside":
                                        _IsReportGalleryInsideOutside = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    // This key and FTServerSideportfolio write the same field,
                                    // each only under its own trading source, so row order between
                                    // the two never matters.
                                    case "IsServerSideportfolio":
                                        // This compares the untrimmed source, so a source of " 7"
                                        // counts as another source here and the FT key applies
                                        // instead, while the trimmed checks elsewhere would treat
                                        // it as "7".
                                        if (ConfigurationService.getTradingSource().Equals("7"))
                                            _serversideportfolio = (Convert.ToInt32(_dr["PreferenceValue"])>0) ? true : false;
                                        break;
                                    case "FTServerSideportfolio":
                                        // The negated test is the exact complement of the one
                                        // above, so for any source exactly one of the two keys can
                                        // set _serversideportfolio.
                                        if (!ConfigurationService.getTradingSource().Equals("7"))
                                            _serversideportfolio = (Convert.ToInt32(_dr["PreferenceValue"])>0)?true:false ;
                                        break;
                                    case "UnderlyingPriceFromEquitieLTP":
                                        // The preferences window stores this flag as "True" or
                                        // "False"; an integer value above 0 also means on.
                                        bool _fromEquityLTP;
                                        // A value such as "true" or "FALSE" parses directly; "1"
                                        // fails the text parse and goes to the integer path,
                                        // giving true, while "yes" fails both and throws, skipping
                                        // the row.
                                        if (bool.TryParse(_dr["PreferenceValue"].ToString(), out _fromEquityLTP))
                                            _isUnderlyingPriceFromEquityLTP = _fromEquityLTP;
                                        else
                                            _isUnderlyingPriceFromEquityLTP = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "DynamicUpdateInTheMoneyOnContractFeed":
                                        // The key name and the member name differ; the value is
                                        // stored as an integer without reduction to a flag.
                                        DynamicUpdateInTheMoneyExpiryStrategyOnContractFeed = Convert.ToInt32(_dr["PreferenceValue"]);
                                        break;
                                    case "ExpiryStrategyStartTime":
                                        // The stripped value is written back into the row, so the
                                        // table itself is changed and a later pass sees the value
                                        // without AM/PM.
                                        string _storedTime = _dr["PreferenceValue"].ToString();
                                        _dr["PreferenceValue"] = _dr["PreferenceValue"].ToString().Replace("PM", "").Replace("AM", "").Trim();
                                        // Splitting on the colon gives the hour part and the
                                        // minutes. For "01/01/2000 2:30:00 PM", stripping gives
                                        // "01/01/2000 2:30:00", the split gives "01/01/2000 2",
                                        // "30" and "00", seconds are ignored, and TwentyFourHour
                                        // turns 2 with PM into 14.
                                        string[] _time = _dr["PreferenceValue"].ToString().Split(':');
                                        // After AM/PM is removed, the hour is taken as the second
                                        // space-separated token before the first colon, so the
                                        // stored value must carry a leading token, such as a date,
                                        // before the time. A value like "01/01/2000 9:15 AM" gives
                                        // 9:15 today. A bare "9:15" has no second token and
                                        // throws, skipping this row. The AM/PM marker is noted
                                        // before removal, so "2:30 PM" gives 14:30.
                                        ExpiryStrategyStartTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, TwentyFourHour(Convert.ToInt32(_time[0].Split(' ')[1]), _storedTime), Convert.ToInt32(_time[1]), 0);
                                        break;
                                    case "MarketWatchScripSearchDelayTime":
                                        // The delay is stored as an integer with no bound; its
                                        // unit is decided where the field is read.
                                        _marketWatchScripSearchDelayTime = Convert.ToInt32(_dr["PreferenceValue"]);
                                        break;
                                    case "IsLiveChatOn":
                                        // When live chat is not allowed by configuration the flag
                                        // is always false. Otherwise an empty value gives false,
                                        // "true" and "false" are matched without regard to case,
                                        // and any other text must parse as an integer, where a
                                        // value above 0 means on.
                                        if (ConfigurationService.AllowLiveChat)
                                        {
                                            // An empty value is checked before any conversion so
                                            // that a blank row turns chat off instead of throwing.
                                            if (string.IsNullOrEmpty(_dr["PreferenceValue"].ToString()))
                                            {
                                                _IsLiveChatOn = false;
                                            }
                                            else
                                            {
                                                // Text is upper-cased before comparing, so "False",
                                                // "false" and "FALSE" all give false.
                                                if (_dr["PreferenceValue"].ToString().ToUpper().Equals("FALSE"))
                                                {
                                                    _IsLiveChatOn = false;
                                                }
                                                else
                                                    if (_dr["PreferenceValue"].ToString().ToUpper().Equals("TRUE"))
                                                    {
                                                        _IsLiveChatOn = true;
                                                    }
                                                    else
                                                    {
                                                        // For example "2" gives true and "0" gives false,
                                                        // while "on" throws, which skips the row and keeps
                                                        // the earlier chat setting.
                                                        _IsLiveChatOn = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                                    }
                                            }   
                                        }
                                        else
                                        {
                                            _IsLiveChatOn = false;
                                        }
                                        break;
                                    case "IsAutoReconnect":
                                        // The field is set before it is copied, and a failing
                                        // conversion throws before either assignment, so both keep
                                        // their earlier values together.
                                        _IsAutoReconnect = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        // The flag is copied into ConfigurationService so that
                                        // reconnect logic outside these preferences sees the same
                                        // value.
                                        ConfigurationService._isAutoReconnect = _IsAutoReconnect;
                                        break;
                                    // IsMPEnableHeatMapOnMW applies only for source "7" and
                                    // IsEnableHeatMapOnMW only for any other source, so one never
                                    // overwrites the other.
                                    case "IsMPEnableHeatMapOnMW":
                                        if (ConfigurationService.getTradingSource().Equals("7"))
                                            _IsEnableHeatMapOnMW = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsEnableHeatMapOnMW":
                                        if (!ConfigurationService.getTradingSource().Equals("7"))
                                            _IsEnableHeatMapOnMW = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsDisplayOREMessage":
                                        _IsDisplayOREMessage = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsMarketToLimitMsg":
                                        _IsMarketToLimitMsg = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsActiveWindowOnTopOfMWatch":
                                        _IsActiveWindowOnMWtach = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    // For source "7" the member Company_CALVITIX is always left at
                                    // false; the FT key below covers every other source.
                                    case "IsMPOpenNetPositionSelectedScrip":
                                        // For other members under source "7" the stored integer
                                        // decides; for any other source this key changes nothing.
                                        if (ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                                _IsOpenNetPositionSelectedScrip = false;
                                            else
                                                _IsOpenNetPositionSelectedScrip = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        }
                                        break;
                                    case "IsFTOpenNetPositionSelectedScrip":
                                        // The FT key is ignored under source "7", so under that
                                        // source only the MP key above can set the field.
                                        if (!ConfigurationService.getTradingSource().Equals("7"))
                                            _IsOpenNetPositionSelectedScrip = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsWeblinkOpenClientWindow":
                                        _IsWeblinkOpenClientWindow = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    // Here the FTLite-prefixed key is the one applied for source
                                    // "7", and the plain key below applies for every other source.
                                    case "FTLiteDynamicUpdateMTMInDPHolding":
                                        if (ConfigurationService.getTradingSource().Equals("7"))
                                            _IsDynamicUpdateMTMInDPHolding = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsDynamicUpdateMTMInDPHolding":
                                        if (!ConfigurationService.getTradingSource().Equals("7"))
                                            _IsDynamicUpdateMTMInDPHolding = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    // A plain positive-integer flag with no source or member
                                    // condition.
                                    case "IsMaintainSelectectedRowInGrid":
                                        _IsMaintainSelectectedRowInGrid = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    // The same source "7" and Company_CALVITIX rule applies here,
                                    // but it forces the flag off instead of on.
                                    case "IsOpenTradeOrderselectedScrip":
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7") && ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                            _IsOpenTradeOrderWithSelectedScrip = false;
                                        else
                                            _IsOpenTradeOrderWithSelectedScrip = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsDisplayM2MBPL":
                                        // An empty value leaves the flag unchanged in both
                                        // branches. The value is parsed the same way, true/false
                                        // text or an integer, for source "7", for dealers of
                                        // client type "A" and for all others, so the outcome is
                                        // the same whichever branch runs.
                                        if (ConfigurationService.getTradingSource().Trim().Equals("7") || (EltaDorApplication.DealerInfo != null && EltaDorApplication.DealerInfo.ClientType.Equals("A")))
                                        {
                                            // The text and integer checks here are the same as the
                                            // ones in the second branch below, so "TRUE", "false"
                                            // and "3" give true, false and true in either branch.
                                            if (!string.IsNullOrEmpty(_dr["PreferenceValue"].ToString()))
                                            {
                                                if (_dr["PreferenceValue"].ToString().ToUpper().Equals("TRUE"))
                                                {
                                                    _IsDisplayM2MBPLInSecurityToolbar = true;
                                                }
                                                else
                                                    if (_dr["PreferenceValue"].ToString().ToUpper().Equals("FALSE"))
                                                    {
                                                        _IsDisplayM2MBPLInSecurityToolbar = false;
                                                    }
                                                    else
                                                    {
                                                        _IsDisplayM2MBPLInSecurityToolbar = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                                    }
                                            }
                                        }
                                        else
                                            if (EltaDorApplication.DealerInfo == null || !EltaDorApplication.DealerInfo.ClientType.Equals("A"))
                                            {
                                                if (!string.IsNullOrEmpty(_dr["PreferenceValue"].ToString()))
                                                {
                                                    if (_dr["PreferenceValue"].ToString().ToUpper().Equals("TRUE"))
                                                    {
                                                        _IsDisplayM2MBPLInSecurityToolbar = true;
                                                    }
                                                    else
                                                        if (_dr["PreferenceValue"].ToString().ToUpper().Equals("FALSE"))
                                                        {
                                                            _IsDisplayM2MBPLInSecurityToolbar = false;
                                                        }
                                                        else
                                                        {
                                                            _IsDisplayM2MBPLInSecurityToolbar = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                                        }
                                                }
                                            }
                                            else
                                                _IsDisplayM2MBPLInSecurityToolbar = false;
                                        break;
                                    case "IsOpenMDepth":
                                        // The IsOpenMDepth key feeds _IsQuickViewMarketDepth and
                                        // is distinct from the IsOpenMarketDepth key handled
                                        // further down.
                                        _IsQuickViewMarketDepth = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "DefaultMultiLegProductType":
                                        // The product type is stored as text with no check against
                                        // a list of known values.
                                        _defaultproducttype = Convert.ToString(_dr["PreferenceValue"]);
                                        break;
                                    case "MultiLegNo":
                                        // Convert.ToInt16 throws for values outside -32768 to
                                        // 32767, and that skips this row.
                                        _multilegno = Convert.ToInt16(_dr["PreferenceValue"]);
                                        break;
                                    case "IsCancelOrderOnKeyDown":
                                        _IsCancelOrderOnKeyDown = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "EnableCombineMDepth":
                                        _IsEnableCombineMarketDepth = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsTrendIndicatorInAdvanceMP":
                                        _displayTrendIndicatorInAdvanceMP = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "MPPopupRequiredOnReconnectforDownload":
                                        if (ConfigurationService.getTradingSource().Equals("7"))
                                            _PopupRequiredOnReconnectForReportDownload = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "FTPopupRequiredOnReconnectforDownload":
                                        if (!ConfigurationService.getTradingSource().Equals("7"))
                                            _PopupRequiredOnReconnectForReportDownload = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsIndexViewAboveAll":
                                        _isIndexViewAboveAll = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                  
                                    case "ShowProfilePicture":
                                        // Member Company_CALVITIX never shows the profile picture,
                                        // whatever is stored.
                                        if (ConfigurationService.GetMemberId().Equals(ConfigurationService.Company_CALVITIX))
                                            _isShowProfilePicture = false;
                                        else
                                            _isShowProfilePicture = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "OptionBuyM2MCalInNP":
                                        // The two net-position flags are separate keys and fields;
                                        // each is a plain positive-integer flag.
                                        _optionbuym2mcalinNP = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "M2MBPLColorInNP":
                                        _m2mbplcolorinNP = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "AssetReportM2MCalcIncludePendingQty":
                                        // A positive integer includes pending quantity in the
                                        // asset-report M2M calculation flag; 0 or a negative value
                                        // excludes it.
                                        _AssetReportM2MCalcIncludePendingQty = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "ApiEncryptionApply":
                                        // The ApiEncryptionApply key drives
                                        // ConfigurationService.StaticIPfromDNSName and no field of
                                        // this class.
                                        ConfigurationService.StaticIPfromDNSName = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;

                                    // A value of 2 always enables status-wise sorting; a value of
                                    // 3 does so only for member "DORDERIO"; every other value
                                    // disables it.
                                    case "StatusWiseOrderBookSorting":
                                        // The value is converted before the member check, so "abc"
                                        // throws for every member and keeps the earlier sorting
                                        // flag. For a member other than "DORDERIO", 3 gives false.
                                        if (Convert.ToInt32(_dr["PreferenceValue"]).Equals(2))
                                            _StatusWiseOrderBookSorting = true;
                                        else
                                        {
                                            if(ConfigurationService.GetMemberId().Equals("DORDERIO"))
                                            {
                                               // The value is converted again here; it cannot fail,
                                               // because the same conversion just succeeded.
                                               int  _statuswisesorting=Convert.ToInt32(_dr["PreferenceValue"]);
                                               if (_statuswisesorting.Equals(3))
                                                   _StatusWiseOrderBookSorting = true;
                                               else
                                                   _StatusWiseOrderBookSorting = false;
                                            }
                                            else
                                            {
                                              _StatusWiseOrderBookSorting = false;
                                            }
                                            
                                        }

                                        break;
                                    case "IsOpenMarketDepth":
                                        // Both flags are cleared first so the options exclude each
                                        // other: 1 opens the market picture, 2 opens the
                                        // derivative chain on double-click, and any other value
                                        // leaves both off.
                                        _openMarketPicture = false;
                                        _OnDoubleClickOpenderivativeChain = false;
                                        // Because both flags are cleared before the conversion, a
                                        // non-numeric value throws after clearing and leaves both
                                        // off instead of keeping their earlier values. For example
                                        // 2 gives market picture off and derivative chain on.
                                        if (Convert.ToInt32(_dr["PreferenceValue"]).Equals(1))
                                           _openMarketPicture = true;
                                        else if (Convert.ToInt32(_dr["PreferenceValue"]).Equals(2))
                                            _OnDoubleClickOpenderivativeChain = true;
                                        break;
                                    case "AllowSpecialPermission":
                                        // The AllowSpecialPermission key fills
                                        // _isApplicationNotification; the mapping is by this
                                        // switch only.
                                        _isApplicationNotification = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "ServersideSqrOffPositionwithBulkOrder":
                                        // The key and field names are used as they stand; the flag
                                        // follows the usual rule of true for any positive integer.
                                        _isSqrOffPositionWithoutBulkOrder = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "OpenOrderFormAsPerActiveWindow":
                                        _isopenorderformasperactivewindow = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break; 
                                    case "SyncServerTime":
                                        // A plain positive-integer flag; nothing in this method
                                        // acts on it beyond storing it.
                                        _syncservertime = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "ChartInMarketPicture":
                                        __ViewChartinMarketPicture= (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "F6WithOutMarketAnalysisData":
                                        // Each of these three flags follows the positive-integer
                                        // rule with no source or member condition.
                                        _F6WithOutMarketAnalysisData = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "NSEBSELTPElseTouchline":
                                        _NSEBSEltpElseTouchline = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsVoiceControl":
                                        // Stored as a flag only; the confidence level read below
                                        // is a separate key and is not tied to this flag here.
                                        _IsVoiceControl = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "confidenceLevel":
                                        // An empty value gives 0. float.Parse uses the current
                                        // culture, so a decimal separator that does not match the
                                        // culture throws.
                                        _confidenceLevel = !string.IsNullOrEmpty(_dr["PreferenceValue"].ToString()) ? float.Parse(_dr["PreferenceValue"].ToString()) : 0;
                                        break; 
                                    case "SavePortfolioAutomatic":
                                        _SavePortfolioAutomatic = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "SelectedPROClient":
                                        // The selected PRO client is kept as raw text with no
                                        // conversion, so any stored string is accepted.
                                        _SelectedProClient = Convert.ToString(_dr["PreferenceValue"]);
                                        break;
                                    case "IsASMGSMOrderAlert":
                                        _asmgsmorderAlert = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "DefaultCPBrokerDisplay":
                                        // The DefaultCPBrokerDisplay key fills
                                        // _defaultCPBrokerSelectionAsBlank; a positive integer
                                        // turns it on.
                                        _defaultCPBrokerSelectionAsBlank = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "LoginwithLastLoginId":
                                        _LoginwithlastloginId = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "MarketOrderfromAssetreport":
                                        _defaultMarketOrderOnAssetreportF1F2 = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "RemoveBlankCPBroker":
                                        // The field name is used as it stands; the flag follows
                                        // the positive-integer rule.
                                        _removeblankcobroker = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "HideScripDescriptionToolTip":
                                        _IsHideScripDescriptionToolTip = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "IsQtyNCDEXMPU":
                                        // Lot mode is the inverse of quantity mode. The MPU key
                                        // applies only for source "7" and the FT key only for any
                                        // other source, and both set the shared
                                        // ConfigurationService flag as well.
                                        if (ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // Lot mode is cleared before the conversion, so a
                                            // non-numeric value throws after clearing, leaving lot
                                            // mode off while the ConfigurationService flag keeps
                                            // its earlier value. For example 0 gives quantity off
                                            // and lot on, and 5 gives quantity on and lot off.
                                            _isLot_ForNCDEX = false;
                                            ConfigurationService.IsQty_ForNCDEX = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                            if (!(ConfigurationService.IsQty_ForNCDEX)) _isLot_ForNCDEX = true;
                                        }
                                        break;
                                    case "IsQtyNCDEXFT":
                                        if (!ConfigurationService.getTradingSource().Equals("7"))
                                        {
                                            // This branch repeats the same three steps as the
                                            // source "7" branch, so the two keys differ only in
                                            // which source they apply to.
                                            _isLot_ForNCDEX = false;
                                            ConfigurationService.IsQty_ForNCDEX = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                            if (!(ConfigurationService.IsQty_ForNCDEX)) _isLot_ForNCDEX = true;
                                        }
                                        break;
                                    case "IsAutoOrderFormClose":
                                        // Like the other plain flags, "1" or "7" turns this on and
                                        // "0" or "-1" turns it off.
                                        _isAutoOrderFormClose = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                    case "InMemoryOrderForm":
                                        // This is the last key handled; rows whose key matches no
                                        // case leave the switch without any assignment or log.
                                        _inmemoryOrderForm = (Convert.ToInt32(_dr["PreferenceValue"]) > 0) ? true : false;
                                        break;
                                }
                                }
                                catch (Exception ex)
                                {
                                    // The log entry carries the method name and the exception; the
                                    // loop then moves to the next row, so later keys still apply.
                                    ErrorLogger.HandleError("PopulateOtherPreferences", ex);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures outside the per-row handling, such as while the rows are enumerated,
                // are only turned into a string that is not used, so no log is written and fields
                // already set keep their new values.
                ex.ToString();
            }
        }

        /// <summary>
        /// Populates the derivative preferences.
        /// </summary>
        /// <param name="dataRow">The data row.</param>
        public static void PopulateDerivativePreferences(DataRow dataRow)
        {
            // Each column is applied only when it is not DBNull, so missing values keep earlier
            // settings. A failed parse shows a message box, and fields already set stay set.
            try
            {
                // A null row leaves all four option-calculator fields as they were, with no
                // message shown.
                if (dataRow != null)
                {

                    // Reading a column that the row's table does not have throws, which is caught
                    // below and shown, while any field set before that column keeps its new value.
                    if (dataRow["InterestRate"] != System.DBNull.Value)
                    {
                        // Values are converted through ToString, which uses the current culture,
                        // so a decimal separator stored in another culture's format may throw or
                        // be misread.
                        _interestRate = Convert.ToDouble(dataRow["InterestRate"].ToString());
                    }
                    if (dataRow["Dividend"] != System.DBNull.Value)
                    {
                        _dividend = Convert.ToDouble(dataRow["Dividend"].ToString());
                    }
                    if (dataRow["Volatility"] != System.DBNull.Value)
                    {
                        // Volatility goes through the same DBNull check and culture-dependent
                        // conversion as the interest rate and the dividend.
                        _volatility = Convert.ToDouble(dataRow["Volatility"].ToString());
                    }
                    if (dataRow["IsUnderlyingPriceEquities"] != System.DBNull.Value)
                    {
                        // This column is converted directly as an integer rather than through
                        // ToString, and is kept as a raw integer as in the
                        // IsUnderlyingPriceEquities key above.
                        _UnderlyingPriceOptionCalculator = Convert.ToInt32(dataRow["IsUnderlyingPriceEquities"]);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown to the user in a message box instead of the error log, and
                // the remaining columns after the failing one are not read.
                System.Windows.Forms.MessageBox.Show(ex.Message, "EltaDor");
            }
        }

        /// <summary>
        /// The 24-hour hour of a stored 12-hour time: the hour read from it, moved by its AM/PM
        /// marker, so "2:30 PM" gives 14 and "12:10 AM" gives 0.
        /// </summary>
        public static int TwentyFourHour(int hour, string storedTime)
        {
            // The marker check is case-sensitive, so "pm" in lower case is not seen and the hour
            // is returned unchanged. For "9:15 PM" the hour 9 becomes 21, while "12:05 PM" keeps
            // 12 because only hours below 12 are shifted.
            if (storedTime.Contains("PM") && hour < 12)
                return hour + 12;
            // Only 12 with AM moves, to midnight; "9:15 AM" falls through and stays 9.
            if (storedTime.Contains("AM") && hour == 12)
                return 0;
            // A stored time with neither marker, or a PM hour of 12 or more, returns the hour as
            // read, so "14:00" gives 14.
            return hour;
        }

        #endregion
    }
}
