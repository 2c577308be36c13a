// Stands in for Syncfusion.Windows.Forms localization and shared enums (LocalizationProvider,
// ILocalizationProvider, OfficeScrollBars): written from what the EltaDor code sets; no vendor
// code recalled.
using System.Globalization;

namespace Syncfusion.Windows.Forms
{
    /// <summary>Gives the text shown for a named piece of a control's user interface, or null for the default.</summary>
    public interface ILocalizationProvider
    {
        string GetLocalizedString(CultureInfo culture, string name, object obj);
    }

    /// <summary>The provider the controls ask for their user interface texts.</summary>
    public static class LocalizationProvider
    {
        public static ILocalizationProvider Provider { get; set; }

        /// <summary>The provider's text for name, or the default when there is no provider or it has none.</summary>
        public static string GetText(string name, string defaultText, object obj)
        {
            string s = Provider == null ? null : Provider.GetLocalizedString(CultureInfo.CurrentUICulture, name, obj);
            return string.IsNullOrEmpty(s) ? defaultText : s;
        }
    }

    public enum OfficeScrollBars { None, Office2007, Office2010, Metro, Standard }
}
