using System.Configuration;
using Microsoft.Win32;
using EltaDor.Utility;

namespace EltaDor.UI.Utility
{
   /// <summary>
   /// Single shared instance, created on the first GetInstance call and reused after.
   /// </summary>
   public class RegistryManager 
    {
       private static RegistryManager _uniqueInstance;

       private RegistryManager() { }

       public static RegistryManager GetInstance()
        {
            if (_uniqueInstance == null)
            {
                _uniqueInstance = new RegistryManager();
            }
            return _uniqueInstance;
        }

       /// <summary>
       /// The lookup name is the configured DerivativeSegmentID value. If no registry value has
       /// that name, the setting is written under the fixed name "DerivativeSegmentID" and read
       /// back. A missing app setting throws NullReferenceException at ToString.
       /// </summary>
       public string GetDerivativeSegmentMemberID()
       {
           //registry folder name from app.config
           string inhRegistry = ConfigurationManager.AppSettings["EltaDorRegistry"].ToString();

           //opening subkey
           RegistryKey inhRegKey= Registry.CurrentUser.OpenSubKey(inhRegistry);
           //if folder not exist creating sub key
           if (inhRegKey == null)
           {
               // Creating the key here lets the later write-mode open return a key instead of
               // null.
               inhRegKey = Registry.CurrentUser.CreateSubKey(inhRegistry);
           }

           //object to hold the derivativemember id 
           object derivativeSegmentMemberId = 0;

           //derivative segment member id from app.config
           string appSettings = ConfigurationManager.AppSettings["DerivativeSegmentID"].ToString();
           //opening ssub key for write purpose
           RegistryKey derivativeRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry, true);


           //if key exist then retriving its value
           if (inhRegKey.GetValue(appSettings) != null)
           {
               derivativeSegmentMemberId = inhRegKey.GetValue(appSettings).ToString();
           }
           else
           {
               //if key not exist create entry
               derivativeRegKey.SetValue("DerivativeSegmentID", appSettings);
               derivativeSegmentMemberId = inhRegKey.GetValue("DerivativeSegmentID").ToString();
           }

           inhRegKey.Close();
           derivativeRegKey.Close();
           return derivativeSegmentMemberId.ToString();
       }

       /// <summary>
       /// Same lookup-or-seed pattern as the derivative ID, using the "CashSegmentID" setting.
       /// </summary>
       public string GetCashSegmentMemberID()
       {
           //registry folder name from app.config
           string inhRegistry = ConfigurationManager.AppSettings["EltaDorRegistry"].ToString();

           //opening subkey
           RegistryKey inhRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry);
           //if folder not exist creating sub key
           if (inhRegKey == null)
           {
               inhRegKey = Registry.CurrentUser.CreateSubKey(inhRegistry);
           }

           //object to hold the cashsegmentmember id 
           object cashSegmentMemberID = 0;

           //cash segment member id from app.config
           string appSettings = ConfigurationManager.AppSettings["CashSegmentID"].ToString();
           //opening ssub key for write purpose
           RegistryKey cashRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry, true);

           //if key exist then retriving its value
           if (inhRegKey.GetValue(appSettings) != null)
           {
               cashSegmentMemberID = inhRegKey.GetValue(appSettings).ToString();
           }
           else
           {
               //if key not exist create entry
               cashRegKey.SetValue("CashSegmentID", appSettings);
               cashSegmentMemberID = inhRegKey.GetValue("CashSegmentID").ToString();
           }

           inhRegKey.Close();
           cashRegKey.Close();
           return cashSegmentMemberID.ToString();
       }

       /// <summary>
       /// Same lookup-or-seed pattern, using the "BseMemberID" setting.
       /// </summary>
       public string GetBseMemberID()
       {
           //registry folder name from app.config
           string inhRegistry = ConfigurationManager.AppSettings["EltaDorRegistry"].ToString();

           //opening subkey
           RegistryKey inhRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry);
           //if folder not exist creating sub key
           if (inhRegKey == null)
           {
               inhRegKey = Registry.CurrentUser.CreateSubKey(inhRegistry);
           }

           //object to hold the bse member id
           object bseMemberID = 0;

           //bse member id from app.config
           string appSettings = ConfigurationManager.AppSettings["BseMemberID"].ToString();
           //opening ssub key for write purpose
           RegistryKey bseRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry, true);

           //if key exist then retriving its value
           if (inhRegKey.GetValue(appSettings) != null)
           {
               bseMemberID = inhRegKey.GetValue(appSettings).ToString();
           }
           else
           {
               //if key not exist create entry
               bseRegKey.SetValue("BseMemberID", appSettings);
               bseMemberID = inhRegKey.GetValue("BseMemberID").ToString();
           }

           inhRegKey.Close();
           bseRegKey.Close();
           return bseMemberID.ToString();
       }

       /// <summary>
       /// Same lookup-or-seed pattern, using the "NSEMemberID" setting.
       /// </summary>
       public string GetNSEMemberID()
       {
           //registry folder name from app.config
           string inhRegistry = ConfigurationManager.AppSettings["EltaDorRegistry"].ToString();

           //opening subkey
           RegistryKey inhRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry);
           //if folder not exist creating sub key
           if (inhRegKey == null)
           {
               inhRegKey = Registry.CurrentUser.CreateSubKey(inhRegistry);
           }

           //object to hold the nse member id
           object nseMemberID = 0;

           //nse member id from app.config
           string appSettings = ConfigurationManager.AppSettings["NSEMemberID"].ToString();
           //opening ssub key for write purpose
           RegistryKey nseRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry, true);

           //if key exist then retriving its value
           if (inhRegKey.GetValue(appSettings) != null)
           {
               nseMemberID = inhRegKey.GetValue(appSettings).ToString();
           }
           else
           {
               //if key not exist create entry
               nseRegKey.SetValue("NSEMemberID", appSettings);
               nseMemberID = inhRegKey.GetValue("NSEMemberID").ToString();
           }

           inhRegKey.Close();
           nseRegKey.Close();
           return nseMemberID.ToString();
       }

       /// <summary>
       /// Same lookup-or-seed pattern, using the "MCXMemberID" setting.
       /// </summary>
       public string GetMCXMemberID()
       {
           //registry folder name from app.config
           string inhRegistry = ConfigurationManager.AppSettings["EltaDorRegistry"].ToString();

           //opening subkey
           RegistryKey inhRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry);
           //if folder not exist creating sub key
           if (inhRegKey == null)
           {
               inhRegKey = Registry.CurrentUser.CreateSubKey(inhRegistry);
           }

           //object to hold the MCX member id
           object MCXID = 0;

           //MCX member id from app.config
           string appSettings = ConfigurationManager.AppSettings["MCXMemberID"].ToString();
           //opening ssub key for write purpose
           RegistryKey nseRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry, true);

           //if key exist then retriving its value
           if (inhRegKey.GetValue(appSettings) != null)
           {
               MCXID = inhRegKey.GetValue(appSettings).ToString();
           }
           else
           {
               //if key not exist create entry
               nseRegKey.SetValue("MCXMemberID", appSettings);
               MCXID = inhRegKey.GetValue("MCXMemberID").ToString();
           }

           inhRegKey.Close();
           nseRegKey.Close();
           return MCXID.ToString();
       }

       /// <summary>
       /// Same lookup-or-seed pattern, using the "MCXSXMemberID" setting.
       /// </summary>
       public string GetMCXSXMemberID()
       {
           //registry folder name from app.config
           string inhRegistry = ConfigurationManager.AppSettings["EltaDorRegistry"].ToString();

           //opening subkey
           RegistryKey inhRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry);
           //if folder not exist creating sub key
           if (inhRegKey == null)
           {
               inhRegKey = Registry.CurrentUser.CreateSubKey(inhRegistry);
           }

           //object to hold the MCXSX member id
           object MCXSXID = 0;

           //MCXSX member id from app.config
           string appSettings = ConfigurationManager.AppSettings["MCXSXMemberID"].ToString();
           //opening ssub key for write purpose
           RegistryKey nseRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry, true);

           //if key exist then retriving its value
           if (inhRegKey.GetValue(appSettings) != null)
           {
               MCXSXID = inhRegKey.GetValue(appSettings).ToString();
           }
           else
           {
               //if key not exist create entry
               nseRegKey.SetValue("MCXSXMemberID", appSettings);
               MCXSXID = inhRegKey.GetValue("MCXSXMemberID").ToString();
           }

           inhRegKey.Close();
           nseRegKey.Close();
           return MCXSXID.ToString();
       }

       /// <summary>
       /// Same lookup-or-seed pattern, using the "NCDEXMemberID" setting.
       /// </summary>
       public string GetNCDEXMemberID()
       {
           //registry folder name from app.config
           string inhRegistry = ConfigurationManager.AppSettings["EltaDorRegistry"].ToString();

           //opening subkey
           RegistryKey inhRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry);
           //if folder not exist creating sub key
           if (inhRegKey == null)
           {
               inhRegKey = Registry.CurrentUser.CreateSubKey(inhRegistry);
           }

           //object to hold the NCDEX member id
           object NCDEXID = 0;

           //NCDEX member id from app.config
           string appSettings = ConfigurationManager.AppSettings["NCDEXMemberID"].ToString();
           //opening ssub key for write purpose
           RegistryKey nseRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry, true);

           //if key exist then retriving its value
           if (inhRegKey.GetValue(appSettings) != null)
           {
               NCDEXID = inhRegKey.GetValue(appSettings).ToString();
           }
           else
           {
               //if key not exist create entry
               nseRegKey.SetValue("NCDEXMemberID", appSettings);
               NCDEXID = inhRegKey.GetValue("NCDEXMemberID").ToString();
           }

           inhRegKey.Close();
           nseRegKey.Close();
           return NCDEXID.ToString();
       }

       /// <summary>
       /// Same lookup-or-seed pattern, using the "SEBIRegNo" setting; the value is returned as a
       /// string.
       /// </summary>
       public string GetSebiRegNo()
       {
           //registry folder name from app.config
           string inhRegistry = ConfigurationManager.AppSettings["EltaDorRegistry"].ToString();

           //opening subkey
           RegistryKey inhRegKey = Registry.CurrentUser.OpenSubKey(inhRegistry);
           //if folder not exist creating sub key
           if (inhRegKey == null)
           {
               inhRegKey = Registry.CurrentUser.CreateSubKey(inhRegistry);
           }

           //SEBI registration number from app.config
           string appSettings = ConfigurationManager.AppSettings["SEBIRegNo"].ToString();
           //opening ssub key for write purpose
           RegistryKey Regkey = Registry.CurrentUser.OpenSubKey(inhRegistry, true);

           //if key exist then retriving its value
           object strSebiregno = "0";
           if (inhRegKey.GetValue(appSettings) != null)
           {
               strSebiregno = inhRegKey.GetValue(appSettings).ToString();
           }
           else
           {
               //if key not exist create entry
               Regkey.SetValue("SEBIRegNo", appSettings);
               strSebiregno = inhRegKey.GetValue("SEBIRegNo").ToString();
           }

           inhRegKey.Close();
           Regkey.Close();
           return strSebiregno.ToString();
       }
    }
}
