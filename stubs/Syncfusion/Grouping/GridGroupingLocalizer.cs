// Stands in for the localizer used with Syncfusion's grouping grid: gives the grouping grid of
// this replacement its user interface texts. Written from the EltaDor call site; no vendor code recalled.
using System.Collections.Generic;
using System.Globalization;

namespace Syncfusion.Windows.Forms.Grid.Grouping
{
    /// <summary>Texts of the grouping grid by name; a name not in Texts keeps the grid's default.</summary>
    public class GridGroupingLocalizer : ILocalizationProvider
    {
        public Dictionary<string, string> Texts { get; } = new Dictionary<string, string>
        {
            { "GroupDropAreaText", "Drag a column header here to group by that column" },
            { "FilterBarAll", "(All)" },
            { "Items", "Items" },
        };

        public string GetLocalizedString(CultureInfo culture, string name, object obj)
        {
            string s;
            return Texts.TryGetValue(name, out s) ? s : null;
        }
    }
}
