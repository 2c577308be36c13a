using System;
using System.Configuration;
using System.Xml;
using System.Reflection;
using System.Windows.Forms;
using EltaDor.Utility;

/// <summary>
/// Edits the entry executable's .exe.config as XML on disk. Every call reloads and rewrites the
/// whole file.
/// </summary>
public class AppConfig : AppSettingsReader
{
	#region private variables
    /// <summary>
    /// Filled in by loadConfigDoc on each load. saveConfigDoc writes back to this same path.
    /// </summary>
    public static string docName = string.Empty;
	static XmlNode node = null;
	private static int _configType;
	#endregion
    /// <summary>
    /// ConfigFileType
    /// </summary>
    public enum ConfigFileType
    {
        AppConfig = 0,
    }
     
    /// <summary>
    /// The type of configuration file to use.
    /// </summary>
    public static int ConfigType
    {
        get
        {
            return _configType;
        }
        set
        {
            _configType = value;
        }
    }
    
     /// <summary>
    /// This will write into xml config file
    /// </summary>
    /// <param name="key">AddSettingsKey name</param>
    /// <param name="value">AddSettingsKey value</param>
    /// <returns>return true/false</returns>
    /// <remarks>
    /// set a setting key in the configuration.
    /// </remarks>
    public static bool SetValue(string key, string value)
	{
		XmlDocument xdoc = new XmlDocument();
		loadConfigDoc(xdoc);
		// The "//" search returns the first appSettings element anywhere in the document.
		node = xdoc.SelectSingleNode("//appSettings");
        if (node == null)
        {
            // This throws instead of returning false, because it sits outside the try. Callers
            // such as ChangeIPconfig do not catch it.
            throw new InvalidOperationException("AppSettings section not found ... ");
        }

		try
		{
			// The key is placed directly inside the XPath quotes, so a key containing an
			// apostrophe makes the query fail and SetValue returns false. The match is limited
			// to add elements directly inside appSettings.
			XmlElement elem = (XmlElement)node.SelectSingleNode("add[@key='" + key + "']");
			if (elem != null)
			{
				elem.SetAttribute("value", value);
			}
			else
			{
				// A missing key is appended, so the setting is created on first write instead of
				// failing.
				XmlElement newElem = xdoc.CreateElement("add");
				newElem.SetAttribute("key", key);
				newElem.SetAttribute("value", value);
				node.AppendChild(newElem);
			}
			saveConfigDoc(xdoc, docName);
			return true;
		}
		catch
		{
			// Any failure to write the file is also reported here as false. ChangeIPconfig ignores
			// the result.
			return false;
		}
	}
	
	 /// <summary>
    /// Reloads the config file and writes it back.
    /// </summary>
    /// <param name="sreverIP">ip address server</param>
    /// <param name="servicePort">port of the service</param>
    /// <returns></returns>
    public static void saveConfiguraion(string sreverIP, string servicePort)                                            
	{
		try
		{
			XmlDocument xdoc = new XmlDocument();
			loadConfigDoc(xdoc);
			node = xdoc.SelectSingleNode("//appSettings");
            string serverIpAddress = ConfigurationService.ServiceIPAddress;
            string portNumber = Convert.ToString(ConfigurationService.ServicePortNumber);
            string pullInterval = string.Empty;
			saveConfigDoc(xdoc, docName);
		}
		catch(Exception Err)
		{
			MessageBox.Show(Err.Message,"EltaDor");
		}
	}
	
	/// <summary>
    /// Converts a string to a number.
    /// </summary>
    /// <param name="number">Value that to Convert.</param>
    /// <param name="defaultValue">Default value of the number</param>
    /// <returns>Returns an integer value after conversion</returns>
    private static int ConvertToNumber(string number, int defaultValue)
    {
        // For example, "abc" or "" with a default of 5 gives 5, and "42" gives 42.
        int convertedNumber = defaultValue;
        if (!string.IsNullOrEmpty(number))
        {
            try
            {
                convertedNumber = Convert.ToInt32(number);
            }
            catch
            {
                convertedNumber = defaultValue;
            }
        }

        return convertedNumber;
    }
	
    public static string saveKeyValue(XmlDocument mxlConfiguration, string keyName, string keyValue)
	{
		try
		{
			XmlNode node;
			// Fetch ipAddress node 
			node = mxlConfiguration.SelectSingleNode("configuration/appSettings/add[@key = '" + keyName + "']");
			// Change keyValue attribute
			node.Attributes.GetNamedItem("value").Value = keyValue;
			// return new string value
			return node.Attributes.GetNamedItem("value").Value;
		}
		catch
		{
			// An empty string means either the key is missing or the write failed. The document is
			// only changed in memory, not saved.
			return "";
		}
	}
	
    public static string getKeyValue(string keyName, XmlDocument xmlConfiguration)
	{
		try
		{
			XmlNode node;
			node = xmlConfiguration.SelectSingleNode("configuration/appSettings/add[@key = '" + keyName + "']");
			return node.Attributes.GetNamedItem("value").Value; ;
		}
		catch
		{
			return "";
		}
	}
	
	 private static void saveConfigDoc(XmlDocument configDoc, string configDocPath)
    {
        try
        {
            XmlTextWriter xtw;
            // A null encoding makes XmlTextWriter write UTF-8, and the existing file is
            // overwritten.
            xtw = new XmlTextWriter(configDocPath, null);
            xtw.Formatting = Formatting.Indented;
            configDoc.WriteTo(xtw);
            xtw.Flush();
            xtw.Close();
        }
        catch
        {
            throw;
        }
    }
 
    private static XmlDocument loadConfigDoc(XmlDocument configDoc)
    {
        // ConfigFileType has only AppConfig (0). With any other ConfigType, docName keeps its
        // previous value, which is empty before the first load.
        if (Convert.ToInt32(ConfigType) == Convert.ToInt32(ConfigFileType.AppConfig))
        {
            docName = System.IO.Path.Combine(Application.StartupPath, Assembly.GetEntryAssembly().GetName().Name);
			docName += ".exe.config";
        }

        configDoc.Load(docName);
        return configDoc;
    }
}
