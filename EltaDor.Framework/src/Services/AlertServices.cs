/*
 * Loads security alert conditions from the message log database into process-wide caches and keeps
 * them up to date. FillAlertServices reads every map key, then each key's condition rows. It
 * places the security conditions in AlertCache and the portfolio scanner conditions in
 * PortfolioScanningCache, and it ends by adding the default alerts when that preference is on. The
 * instance methods then replace or remove one key's conditions. All state is static
 * ConcurrentDictionary instances, so every instance and thread shares the same caches.
 */
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

using CryptoCS;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// Static caches of alert conditions, keyed by map key and then by condition name, which are
    /// shared by all instances.
    /// </summary>
    public class AlertServices
    {
        public AlertServices()
        {
        }

        public static string Mapkey = "";
       public static string lowlimit = "";
       public static string upperlimit = "";
       public static Color color;

       //<DimensionName,<alertname,AlertName~condtions~SoundFilePath~Description~Uppercolor~lowercolor~IsActive>>
       public static ConcurrentDictionary<string, ConcurrentDictionary<string, string>> AlertCache = new ConcurrentDictionary<string, ConcurrentDictionary<string, string>>();

       /// <summary>
       /// Keyed by the text before the first underscore of condition names ending in
       /// "_PortfolioScanner", e.g. "Nifty_PortfolioScanner" is stored as "Nifty", with the row's
       /// KeyCondition as the value.
       /// </summary>
       public static ConcurrentDictionary<string, string> PortfolioScanningCache = new ConcurrentDictionary<string, string>();

       public static bool IsActive = true;

        public static ConcurrentDictionary<string, EltaDor.Framework.Views.VirtualGridDataView> dicVirtualGriddataView = new ConcurrentDictionary<string, EltaDor.Framework.Views.VirtualGridDataView>();

        /// <summary>
        /// Builds one fresh dictionary per map key, and a null DataSet for a key skips that key. If
        /// a key has several rows with the same condition name, only the first row's KeyCondition
        /// is kept.
        /// </summary>
        public static void FillAlertServices()
        {
            DataSet alertValue = null;
            DataSet mapKeyValue = null;
            // One DAL instance serves both queries and is disposed after the loop, before the
            // default alerts are added.
            using (EltaDor.DAL.MesssageLogDAL objMessageLog = new EltaDor.DAL.MesssageLogDAL())
            {
                mapKeyValue = objMessageLog.SelectMapKeyVlaue();
                if (mapKeyValue != null)
                {
                    // Assumes at least one table in each DataSet returned; Tables[0] throws
                    // otherwise.
                    for (int index = 0; index < mapKeyValue.Tables[0].Rows.Count; index++)
                    {
                        // Each map key costs one more query, so n keys mean n + 1 database round
                        // trips.
                        alertValue = objMessageLog.SelectAlertVlaue(mapKeyValue.Tables[0].Rows[index]["MapKey"].ToString());
                        if (alertValue != null)
                        {
                            ConcurrentDictionary<string, string> securityDictionaryKeyValue = new ConcurrentDictionary<string, string>();
                            for (int rows = 0; rows < alertValue.Tables[0].Rows.Count; rows++)
                            {
                                //Enable only SecurityAlert
                                if (!securityDictionaryKeyValue.ContainsKey(alertValue.Tables[0].Rows[rows]["ConditionName"].ToString())
                                    && !alertValue.Tables[0].Rows[rows]["ConditionName"].ToString().EndsWith("_PortfolioScanner"))
                                {
                                    // The ContainsKey check above already makes the first row win,
                                    // so this TryAdd never meets a duplicate.
                                    securityDictionaryKeyValue.TryAdd(alertValue.Tables[0].Rows[rows]["ConditionName"].ToString(), alertValue.Tables[0].Rows[rows]["KeyCondition"].ToString());
                                }

                                if (alertValue.Tables[0].Rows[rows]["ConditionName"].ToString().EndsWith("_PortfolioScanner")
                                    && !PortfolioScanningCache.ContainsKey(alertValue.Tables[0].Rows[rows]["ConditionName"].ToString()))
                                {
                                    // The key stored is the part before the first underscore,
                                    // while the ContainsKey check above tests the full name;
                                    // TryAdd still ignores a duplicate short key.
                                    PortfolioScanningCache.TryAdd(alertValue.Tables[0].Rows[rows]["ConditionName"].ToString().Split('_')[0].ToString(), alertValue.Tables[0].Rows[rows]["KeyCondition"].ToString());
                                }
                            }

                            // An existing map key is kept, so calling this again does not refresh
                            // alerts that are already cached.
                            if (!AlertCache.ContainsKey(mapKeyValue.Tables[0].Rows[index]["MapKey"].ToString()))
                            {
                                AlertCache.TryAdd(mapKeyValue.Tables[0].Rows[index]["MapKey"].ToString(), securityDictionaryKeyValue);
                            }
                        }
                    }
                }
            }

            // Runs even when the database gave no map keys, so the defaults can be the only cached
            // alerts.
            if (EltaDor.Framework.Controllers.PreferencesController.IsDefaultSecurityAlert)
            {
                AssignDefaultSecurityAlert();
            }
        }

        StringBuilder sb = new StringBuilder();


        /// <summary>
        /// Removes one named condition from a map key. A null map key, an unknown key or an unknown
        /// name leaves the cache unchanged. Any exception, such as the ArgumentNullException from
        /// ContainsKey for a null alert name, is swallowed by the empty catch.
        /// </summary>
        public void DeleteSecurityAlert(string mapkey, string aleartname)
        {
            try
            {
                if (mapkey != null)
                {
                    if (AlertCache.ContainsKey(mapkey))
                    {
                        ConcurrentDictionary<string, string> dicvalue = AlertCache[mapkey];
                        
                        if(dicvalue.ContainsKey(aleartname))
                        {
                            string value = string.Empty;
                            // The entry was seen by ContainsKey just above, but another thread may
                            // remove it first. TryRemove then simply returns false instead of
                            // throwing.
                            dicvalue.TryRemove(aleartname, out value);                           
                           ConcurrentDictionary<string, string> tempDictionaryValue;
                            // The inner dictionary is removed and added back only when it still
                            // has entries, so a map key with no conditions drops out of the cache.
                            AlertCache.TryRemove(mapkey, out tempDictionaryValue);
                            // The same inner dictionary instance is put back, so any reference a
                            // caller still holds to it stays in step with the cache.
                            if (dicvalue.Count > 0)
                            {
                                AlertCache.TryAdd(mapkey, dicvalue);
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }
        public AlertServices(string mapkey, string col, string conup,
            string symup, string uplimit, string condw, string symdw,
            string lolimit, string Event)
        {
        }

        /// <summary>
        /// With a non-empty map key, the key's whole condition set becomes dictvalue. The
        /// dictionary instance is stored as it is, so later changes the caller makes to it also
        /// show in AlertCache. Failures are swallowed.
        /// </summary>
        public void SecurityAlertServices(string mapkey, ConcurrentDictionary<string, string> dictvalue)
        {
            try
            {                
                ConcurrentDictionary<string, string> tempDictionaryValue=null;
                
                if (string.IsNullOrEmpty(mapkey))
                {
                    ConcurrentDictionary<string, string> dicvalue;
                    if (mapkey != null && dictvalue != null && AlertCache.TryGetValue(mapkey, out dicvalue))
                    {
                        foreach (KeyValuePair<string, string> pair in dictvalue)
                        {
                            dicvalue[pair.Key] = pair.Value;
                        }
                    }
                }
                else
                {
                    // Remove and then add replaces the whole condition set for the key; the two
                    // steps are not atomic for other threads.
                    AlertCache.TryRemove(mapkey, out tempDictionaryValue);                    

                    // If another thread added the key between the remove and this check, that
                    // thread's dictionary stays and dictvalue is dropped.
                    if (!AlertCache.ContainsKey(mapkey))
                    {
                        AlertCache.TryAdd(mapkey, dictvalue);
                    }
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Checks the preference itself, because it is public and can be called without going
        /// through FillAlertServices.
        /// </summary>
        public static void AssignDefaultSecurityAlert()
        {
            if (EltaDor.Framework.Controllers.PreferencesController.IsDefaultSecurityAlert)
            {
                ConcurrentDictionary<string, string> defaultAlert = new ConcurrentDictionary<string, string>();

                // The expression part reads as PercentageChange below -5 and LTP above 0. For
                // example, a change of -6% with an LTP of 100 meets it, while -4% does not.
                defaultAlert.TryAdd("DefaultLTPLow-ChangePercent", "DefaultLTPLow-ChangePercent~[% Change < -5] |AND|[Last Traded Price > 0] |~$[{PercentageChange} < -5:1:0] |&|[{LTP} > 0:1:0]|$~Disable sound~LTP is less than -5% Low as compare to Close Price.~#ffff80c0~#ffff0000~IsActive");
                // This is the mirror of the low alert: a change of +6% with a positive LTP meets
                // it, and +5% exactly does not, because the test is strict.
                defaultAlert.TryAdd("DefaultLTPHigh-ChangePercent", "DefaultLTPHigh-ChangePercent~[% Change > 5] |AND|[Last Traded Price > 0] |~$[{PercentageChange} > 5:1:0] |&|[{LTP} > 0:1:0] |$~Disable sound~LTP is more than 5% High as compare to Close Price.~#ff008040~#ff008040~IsActive");

               
                    // TryAdd leaves an existing "Exchange!Default" entry unchanged, so the
                    // defaults are added only once.
                    AlertCache.TryAdd("Exchange!Default", defaultAlert);
            }
           
        }

    }

}
