/*
 * Keeps validation delegates in one static map that every instance shares, keyed first by form
 * name and then by column definition ID. Subclasses register delegates through AddRules once the
 * constructor has created the map. The static GetRules overloads read the map back and return null
 * when no instance has been built yet, when the form is unknown or when the column has no entry.
 */
using System.Collections.Generic;

namespace EltaDor.Framework
{
    public abstract class RulesStore
    {
        //key is form name
        private static Dictionary<string, Dictionary<int, IList<validateDelegate>>> _formRulesCollection;

        public RulesStore()
        {
            // The first instance creates the shared dictionary; later instances keep the rules
            // registered through earlier instances.
            if (_formRulesCollection == null)
                _formRulesCollection = new Dictionary<string, Dictionary<int, IList<validateDelegate>>>();
        }

        /// <summary>
        /// Appends rather than replaces, so a second delegate for the same form and column joins
        /// the first in one list. Because this is an instance method, the constructor has always
        /// created the shared map before it runs.
        /// </summary>
        protected void AddRules(string formName, int columnDefinitionID, validateDelegate validatingDelegate)
        {
            Dictionary<int, IList<validateDelegate>> ruleList;
            if (_formRulesCollection.ContainsKey(formName))
            {
                ruleList = _formRulesCollection[formName];
            }
            else
            {
                ruleList = new Dictionary<int, IList<validateDelegate>>();
                _formRulesCollection.Add(formName, ruleList);
            }
            IList<validateDelegate> list;
            if (ruleList.ContainsKey(columnDefinitionID))
            {
                list = ruleList[columnDefinitionID];
                // If a column key holds a null list, a fresh list is made here and written back
                // below, so later lookups find it.
                if (list == null)
                {
                    list = new List<validateDelegate>();
                }
                list.Add(validatingDelegate);
                ruleList[columnDefinitionID] = list;
            }
            else
            {
                List<validateDelegate> delegatelist = new List<validateDelegate>();
                delegatelist.Add(validatingDelegate);
                ruleList.Add(columnDefinitionID, delegatelist);
            }
        }

        /// <summary>
        /// Returns null until some subclass instance has created the map.
        /// </summary>
        public static Dictionary<int, IList<validateDelegate>> GetRules(string formName)
        {
            if (_formRulesCollection != null && _formRulesCollection.ContainsKey(formName))
            {
                return _formRulesCollection[formName];
            }
            return null;
        }

        /// <summary>
        /// Returns the list stored in the map itself, so changes made by the caller show up in
        /// later lookups.
        /// </summary>
        public static IList<validateDelegate> GetRules(string formName, int columnDefinitionID)
        {
            Dictionary<int, IList<validateDelegate>> rules = GetRules(formName);
            if (rules != null && rules.ContainsKey(columnDefinitionID))
            {
                return rules[columnDefinitionID];
            }
            return null;
        }
    }
}
