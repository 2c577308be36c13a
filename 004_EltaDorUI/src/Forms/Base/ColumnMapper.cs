namespace EltaDor.UI.Controllers
{
    using System.Reflection;

    using EltaDor.Framework;
    using EltaDor.Framework.Trading;
    using static EltaDor.Utility.Enums;

    /// <summary>
    /// Made once at start: fills EltaDorApplication.ColumnDefinitions with the order columns, every
    /// TradingObject column id as a field keyed by its name; quantities are whole numbers, prices
    /// decimals and the rest text.
    /// </summary>
    internal class ColumnMapper
    {
        public ColumnMapper()
        {
            foreach (FieldInfo field in typeof(TradingObject).GetFields(BindingFlags.Public | BindingFlags.Static))
            {
                if (!field.IsLiteral || field.FieldType != typeof(int) || !field.Name.StartsWith("COLUMNDEFID_"))
                {
                    continue;
                }
                ColumnDefinition column = new ColumnDefinition();
                column.ID = (int)field.GetValue(null);
                column.Key = field.Name.Replace("COLUMNDEFID_", "").Replace("TRADE_", "");
                column.Source = "TO";
                column.ColumnType = column.Key == "TOTALQTY" || column.Key == "DISCLOSEQTY" ? ColumnType.Int
                    : column.Key == "PRICE" || column.Key == "TRIGPRICE" ? ColumnType.Double : ColumnType.String;
                EltaDorApplication.ColumnDefinitions.Add(column);
            }
        }
    }
}
