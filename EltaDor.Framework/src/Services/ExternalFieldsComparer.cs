/*
 * Sorts ExternalFields, TradingObject or BasketTradingDataItem objects by one named field, in
 * either direction, as an IComparer. The public Compare picks the typed overload that fits both
 * arguments. That overload reads the field from each object as a string, and CompareValues
 * converts both strings to the type given at construction before comparing them. The field name,
 * direction and type are fixed in the constructor and shared by every call.
 */
#region NAMESPACES

using System;
using System.Collections;
using EltaDor.Framework.Trading;

#endregion

namespace EltaDor.Framework.Services
{
    public class ExternalFieldsComparer : IComparer
    {
        #region VARIABLES

        private string _fieldToSort = string.Empty;
        /// <summary>
        /// When true the natural order is kept; when false each comparison result is negated.
        /// </summary>
        bool _isAsending;
        /// <summary>
        /// Only its simple Name is read, so String, Int32, Double and DateTime are converted. Any
        /// other type leaves both values null, which Comparer.Default reports as equal.
        /// </summary>
        Type _fieldType;

        #endregion

        #region CONSTRUCTORS

        public ExternalFieldsComparer(string fieldToSort, bool isAsending, Type fieldType)
        {
            _fieldToSort = fieldToSort;
            _isAsending = isAsending;
            _fieldType = fieldType;
        }

        #endregion

        #region COMPARE

        #region OVERLOADS

        /// <summary>
        /// A null field value becomes an empty string, which the converters below turn into empty
        /// text, 0, 0.0 or DateTime.MaxValue.
        /// </summary>
        private int Compare(ExternalFields x, ExternalFields y)
        {
            string xvalue = string.Empty;
            string yvalue = string.Empty;

            if (x.GetFieldValue(_fieldToSort) != null)
            {
                xvalue = x.GetFieldValue(_fieldToSort).ToString();
            }
            if (y.GetFieldValue(_fieldToSort) != null)
            {
                yvalue = y.GetFieldValue(_fieldToSort).ToString();
            }
            return CompareValues(xvalue, yvalue);
        }

        private int Compare(TradingObject x, TradingObject y)
        {
            string xvalue = string.Empty;
            string yvalue = string.Empty;

            if (x.GetValue(_fieldToSort) != null)
            {
                xvalue = x.GetValue(_fieldToSort).ToString();
            }
            if (y.GetValue(_fieldToSort) != null)
            {
                yvalue = y.GetValue(_fieldToSort).ToString();
            }
            return CompareValues(xvalue, yvalue);
        }

        private int Compare(BasketTradingDataItem x, BasketTradingDataItem y)
        {
            string xvalue = string.Empty;
            string yvalue = string.Empty;

            // Only the field name varies; the other two arguments are always passed as an empty
            // string and false.
            if (x.GetFieldValue(_fieldToSort, "", false) != null)
            {
                xvalue = x.GetFieldValue(_fieldToSort, "", false).ToString();
            }
            if (y.GetFieldValue(_fieldToSort, "", false) != null)
            {
                yvalue = y.GetFieldValue(_fieldToSort, "", false).ToString();
            }
            return CompareValues(xvalue, yvalue);
        }

        #endregion

        #region COMPARE HELPERS

        private int CompareValues(string xvalue, string yvalue)
        {
            #region DATATYPE BASED COMPARE

            object xv = null;
            object yv = null;
            switch (_fieldType.Name)
            {
                case "String":
                    xv = GetStringValue(xvalue);
                    yv = GetStringValue(yvalue);
                    break;

                case "Int32":
                    xv = GetIntegerValue(xvalue);
                    yv = GetIntegerValue(yvalue);
                    break;

                case "Double":
                    xv = GetDoubleValue(xvalue);
                    yv = GetDoubleValue(yvalue);
                    break;

                case "DateTime":
                    xv = GetDateTimeValue(xvalue);
                    yv = GetDateTimeValue(yvalue);
                    break;
            }

            #endregion

            #region VALUE COMPARE

            // Both values come from the same converter, so they share a type and compare through
            // its IComparable. For example, with Int32 "5" against "12" gives 5 < 12, so the
            // result is -1 ascending and 1 descending, where a plain string compare would put "12"
            // first.
            int comapreResult = Comparer.Default.Compare(xv, yv);
            if (_isAsending)
            {
                return comapreResult;
            }
            return comapreResult * -1;

            #endregion
        }

        private object GetStringValue(string value)
        {
            if (value == null)
            {
                return "";
            }
            return value;
        }

        /// <summary>
        /// Text that is blank or only whitespace counts as 0. Any other text goes to
        /// Convert.ToInt32, which throws on non-integer text such as "1.5".
        /// </summary>
        private object GetIntegerValue(string value)
        {
            if (value == null || value.Trim().Length == 0)
            {
                return 0;
            }
            return Convert.ToInt32(value);
        }

        private object GetDoubleValue(string value)
        {
            if (value == null || value.Trim().Length == 0)
            {
                return (double)0;
            }
            return Convert.ToDouble(value);
        }

        private object GetDateTimeValue(string value)
        {
            // An empty date becomes the latest possible time, so empty dates sort as the latest
            // and two empty dates compare as equal.
            if (value == null || value.Length == 0)
            {
                return DateTime.MaxValue;
            }
            // Unlike the numeric helpers, text that is only whitespace is not treated as empty
            // here. It reaches Convert.ToDateTime, which parses by the current culture and throws
            // on text it cannot read.
            return Convert.ToDateTime(value);
        }

        #endregion

        #region IComparer Members

        /// <summary>
        /// Returns -1 when either argument is null or the two are not a supported pair of the same
        /// kind, whatever the sort direction.
        /// </summary>
        public int Compare(object x, object y)
        {
            if (x == null || y == null)
            {
                return -1;
            }
            //BOOK CHANGED FIELD VALUES COMPARE
            if (x is ExternalFields && y is ExternalFields)
            {
                return Compare((ExternalFields)x, (ExternalFields)y);
            }
            //ORDERBOOK VALUES
            else if (x is TradingObject && y is TradingObject)
            {
                return Compare((TradingObject)x, (TradingObject)y);
            }
            //BASKET TRADING VALUES
            else if (x is BasketTradingDataItem && y is BasketTradingDataItem)
            {
                return Compare((BasketTradingDataItem)x, (BasketTradingDataItem)y);
            }
            return -1;
        }

        #endregion

        #endregion
    }
}
