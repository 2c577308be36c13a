using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Interfaces;
using static EltaDor.Utility.Enums;

namespace EltaDor.Framework.Services
{
    /// <summary>
    /// The columns of one grid view: the available and the selected columns in display order,
    /// their widths by column ID, the sort and freeze columns. Stored in the ColumnProfile table
    /// by view name (Type), serialized and Base64-encoded in Data.
    /// </summary>
    [Serializable()]
    public class ColumnProfile
    {
        #region Declarations
        private const int DEFAULT_COLUMN_WIDTH = 80;

        private ArrayList _availableColumnList = new ArrayList();
        private ArrayList _selectedColumnList = new ArrayList();
        private Dictionary<int, int> _columnIdAndWidthDictionary = new Dictionary<int, int>();
        #endregion

        #region Properties
        public string Name { get; set; }
        public string Type { get; set; }
        public string ColumnProfileName { get; set; }
        public bool IsDefault { get; set; }
        public bool IsDynamic { get; set; }
        public bool IsDynamicSaveProfile { get; set; }
        public bool IsColumnProfileModified { get; set; }
        public bool IsAscending { get; set; }
        public ColumnDefinition SortOn { get; set; }
        public ColumnDefinition FreezeTill { get; set; }

        public string FreezeTillText
        {
            get { return FreezeTill == null ? string.Empty : FreezeTill.ToString(); }
        }

        public ArrayList AvailableColumnList
        {
            get { return _availableColumnList; }
            set { _availableColumnList = value; }
        }

        public ArrayList SelectedColumnList
        {
            get { return _selectedColumnList; }
            set { _selectedColumnList = value; }
        }

        public Dictionary<int, int> ColumnIdAndWidthDictionary
        {
            get { return _columnIdAndWidthDictionary; }
        }

        /// <summary>
        /// This profile serialized and Base64-encoded, as stored in the ColumnProfile table.
        /// </summary>
        public string Data
        {
            get { return ColumnProfileSerializer(this); }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Moves the selected column at index from to index target; the columns between shift by
        /// one.
        /// </summary>
        public void SwapColumns(int from, int target)
        {
            object column = _selectedColumnList[from];
            _selectedColumnList.RemoveAt(from);
            _selectedColumnList.Insert(target, column);
            IsColumnProfileModified = true;
        }

        public void SetColumnWidth(int index, int width)
        {
            ColumnDefinition column = (ColumnDefinition)_selectedColumnList[index];
            _columnIdAndWidthDictionary[column.ID] = width;
            IsColumnProfileModified = true;
        }

        /// <summary>
        /// The stored width of the selected column at index, or its definition's width when none
        /// is stored.
        /// </summary>
        public int GetColumnWidth(int index)
        {
            ColumnDefinition column = (ColumnDefinition)_selectedColumnList[index];
            int width;
            return _columnIdAndWidthDictionary.TryGetValue(column.ID, out width) ? width : column.Width;
        }

        /// <summary>
        /// Takes over the column selection, widths, sorting and freezing of another profile. A
        /// column that also stands in this profile's available list is taken from there, so the
        /// view keeps its own column instances. Handed itself, the profile stays as it is.
        /// </summary>
        public void CopyColumnProfile(ColumnProfile profile)
        {
            if (profile == this)
                return;
            if (profile.AvailableColumnList.Count > 0 && _availableColumnList.Count == 0)
                _availableColumnList = new ArrayList(profile.AvailableColumnList);
            _selectedColumnList = new ArrayList();
            foreach (ColumnDefinition column in profile.SelectedColumnList)
                _selectedColumnList.Add(OwnColumn(column));
            _columnIdAndWidthDictionary = new Dictionary<int, int>(profile.ColumnIdAndWidthDictionary);
            SortOn = profile.SortOn == null ? null : OwnColumn(profile.SortOn);
            FreezeTill = profile.FreezeTill == null ? null : OwnColumn(profile.FreezeTill);
            IsAscending = profile.IsAscending;
            ColumnProfileName = profile.ColumnProfileName;
            IsDefault = profile.IsDefault;
        }

        /// <summary>
        /// The columns of a view before any profile of it is stored. A report view ("RS") offers
        /// the columns of its table (the second '^' part of the report name, else the whole name)
        /// as the report cache reads them, unfiltered (its SQL may already end in ORDER BY or hold
        /// a WHERE of its own), keyed by their upper-case names as the report views
        /// match them; the bulk order table's SequenceNO and ISChecked are left out, because its
        /// cache adds them itself. Any other view offers copies of the column definitions of its
        /// data source, as a stored profile gives its own, so a view that renames a column (the
        /// set index window's blank caption) changes no other view's; a data source view ("DS")
        /// only those whose Section is its view type (its name, else its form's, as its profile is
        /// stored under), and with none it takes the columns of the table handed to it
        /// (AddCompleted), as the dynamic market views do. The columns marked always selected are
        /// shown, every column when none is.
        /// </summary>
        public void PopulateDefaultColumns(string dataSourceType, string reportName, string viewType)
        {
            if (dataSourceType == "RS")
            {
                string[] names = reportName.Split('^');
                DataTable table;
                using (OrdersBookDAL ordersBookDAL = new OrdersBookDAL())
                    table = ordersBookDAL.GetOrdersDetails(names[names.Length > 1 ? 1 : 0].ToUpper(), null, null);
                if (table != null)
                {
                    foreach (DataColumn column in table.Columns)
                    {
                        if (column.ColumnName == "SequenceNO" || column.ColumnName == "ISChecked")
                            continue;
                        ColumnDefinition definition = GetColumnDefinition(column.ColumnName, column.DataType.ToString(), _availableColumnList.Count, false);
                        definition.Key = column.ColumnName.ToUpper();
                        _availableColumnList.Add(definition);
                    }
                }
            }
            else
            {
                foreach (ColumnDefinition column in EltaDorApplication.ColumnDefinitions)
                {
                    if (column.Source == dataSourceType && (dataSourceType != "DS" || column.Section == viewType))
                        _availableColumnList.Add(column);
                }
                _availableColumnList = ((ColumnProfile)CloneColumnProfile(this)).AvailableColumnList;
                IsDynamic = dataSourceType == "DS" && _availableColumnList.Count == 0;
            }
            foreach (ColumnDefinition column in _availableColumnList)
            {
                if (column.IsAlwaysSelected)
                    _selectedColumnList.Add(column);
            }
            if (_selectedColumnList.Count == 0)
                _selectedColumnList = new ArrayList(_availableColumnList);
        }

        public override string ToString()
        {
            return ColumnProfileName ?? Name ?? base.ToString();
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// A column built at run time from a data column: the running index is its ID, the name
        /// its key and caption, the .NET type name (e.g. "System.Decimal") its column type.
        /// Visible columns are always selected.
        /// </summary>
        public static ColumnDefinition GetColumnDefinition(string columnName, string dataType, int index, bool visible)
        {
            return GetColumnDefinition(columnName, dataType, index, visible, false, null, null, null, false);
        }

        /// <summary>
        /// As above, for a column computed from an expression, placed in a section, with a default
        /// value and marked dynamic as given.
        /// </summary>
        public static ColumnDefinition GetColumnDefinition(string columnName, string dataType, int index, bool visible,
            bool calculate, string expression, string section, string defaultValue, bool isDynamic)
        {
            ColumnDefinition definition = new ColumnDefinition();
            definition.Calculate = calculate;
            definition.Expression = expression;
            definition.Section = section;
            definition.DefaultValue = defaultValue;
            definition.IsDynamic = isDynamic;
            definition.ID = index;
            definition.Key = columnName;
            definition.DisplayText = columnName;
            definition.IsAlwaysSelected = visible;
            definition.Width = DEFAULT_COLUMN_WIDTH;
            switch (dataType)
            {
                case "System.Int16":
                case "System.Int32":
                case "System.Int64":
                    definition.ColumnType = ColumnType.Number;
                    break;
                case "System.Decimal":
                case "System.Double":
                case "System.Single":
                    definition.ColumnType = ColumnType.Double;
                    break;
                case "System.DateTime":
                    definition.ColumnType = ColumnType.DateTime;
                    break;
                case "System.Boolean":
                    definition.ColumnType = ColumnType.Boolean;
                    break;
                default:
                    definition.ColumnType = ColumnType.String;
                    break;
            }
            return definition;
        }

        /// <summary>
        /// Applies the stored profile of the view (named by the view, else by the form): the last
        /// used one when that preference is on, else the view's saved one, else the default.
        /// Nothing stored leaves the view's profile as it is.
        /// </summary>
        public static void PopulateViewColumnProfile(Form form, IView view)
        {
            string type = string.IsNullOrEmpty(view.Name) ? form.Name : view.Name;
            string data = null;
            using (ProfileDAL profileDAL = new ProfileDAL())
            {
                if (PreferencesController.IsLastUsed)
                    data = profileDAL.GetLastUsedColumnProfile(type);
                if (string.IsNullOrEmpty(data))
                    data = profileDAL.GetViewColumnProfile(type);
                if (string.IsNullOrEmpty(data))
                    data = profileDAL.GetDefaultProfile(type);
            }
            if (!string.IsNullOrEmpty(data))
                view.ViewColumnProfile.CopyColumnProfile((ColumnProfile)ColumnProfileDeSerializer(data));
        }

        public static void SaveLastUsedProfile(string type, ColumnProfile profile)
        {
            using (ProfileDAL profileDAL = new ProfileDAL())
                profileDAL.SaveLastUsedColumnProfile(type, ColumnProfileSerializer(profile));
        }

        /// <summary>
        /// Saves the view's columns under the profile applied to it.
        /// </summary>
        public static void SaveViewColumnProfile(string type, ColumnProfile profile)
        {
            using (ProfileDAL profileDAL = new ProfileDAL())
                profileDAL.SaveViewColumnProfile(profile.ColumnProfileName, type, ColumnProfileSerializer(profile), profile.IsDefault);
            profile.IsColumnProfileModified = false;
        }

        public static object CloneColumnProfile(ColumnProfile profile)
        {
            return ColumnProfileDeSerializer(ColumnProfileSerializer(profile));
        }

        public static string ColumnProfileSerializer(ColumnProfile profile)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, profile);
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static object ColumnProfileDeSerializer(string data)
        {
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(data)))
                return new BinaryFormatter().Deserialize(stream);
        }
        #endregion

        private ColumnDefinition OwnColumn(ColumnDefinition column)
        {
            int index = _availableColumnList.IndexOf(column);
            return index < 0 ? column : (ColumnDefinition)_availableColumnList[index];
        }
    }
}
