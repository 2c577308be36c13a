/*
 * Pairs a display text with a separate value string. ToString and Equals both work from the
 * display text only, so an item shows and matches by what the user sees and never by its value.
 */
#region NAMESPACES

using System;

#endregion

namespace EltaDor.Framework
{
    /// <summary>
    /// A ListItem contains a value and an displayed text.
    /// </summary>
    [Serializable]
    public class ListItem 
    {
        #region VARIABLES

        private string _displayText;
        private string _value;
        
        #endregion

        #region PROPERTIES

        /// <summary>
        /// Gives the display text, the same string that ToString returns and that Equals compares.
        /// </summary>
        public string key
        {
            get { return _displayText; }
            set { _displayText = value; }
        }

        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
        #endregion

        #region CONSTRUCTORS

        public ListItem(string displayText, string value)
        {
            _displayText = displayText;
            _value = value;
        }

        #endregion

        #region OVERRIDES

        public override string ToString()
        {
            return _displayText;
        }
        /// <summary>
        /// A string equal to the display text matches, and so does another ListItem with the same
        /// key whatever its value; null and any other type never match.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                if (obj is string)
                {
                    return ((string)obj).Equals(_displayText);
                }
                else if (obj is ListItem)
                {
                    return ((ListItem)obj).key.Equals(key);
                }
            }
            return false;
        }
	    #endregion
    }
}
