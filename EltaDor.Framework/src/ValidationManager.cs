/*
 * Runs validation delegates fetched from RulesStore against a trading object, either for one
 * column definition of a form or for every column definition the form has. It reports the first
 * failing result, and a null return means no rule failed or none exist.
 */
using System.Collections.Generic;
using EltaDor.Framework.Trading;

namespace EltaDor.Framework
{
    public class ValidationManager
    {

        public RuleResult Validate(string formName, int columnDefinitionID, TradingObject tradingObject)
        {
            //Get Rules
            IList<validateDelegate> rules;
            RuleResult ruleResult;
            // A null rule list counts as nothing to check, and the result is null.
            rules = RulesStore.GetRules(formName, columnDefinitionID);
            if (rules!=null)
            {
                ruleResult = validateRules(rules, columnDefinitionID, tradingObject);
                if (ruleResult != null)
                    return ruleResult;
            }

            return null;
        }

        public RuleResult Validate(string formName, TradingObject tradingObject)
        {
            //For each columndefinitionid of the form execute its rules
            Dictionary<int, IList<validateDelegate>> dic = RulesStore.GetRules(formName);

            // Column definitions are checked in the dictionary's enumeration order, which decides
            // which failure is reported when several fail; the first failure stops the loop.
            foreach (KeyValuePair<int, IList<validateDelegate>> item in dic)
            {                
                IList<validateDelegate> rules = item.Value;

                RuleResult ruleResult = validateRules(rules, item.Key, tradingObject);

                if (ruleResult != null)
                    return ruleResult;
            }

            return null;
        }

        private RuleResult validateRules(IList<validateDelegate> rules, int columnDefinitionID, TradingObject tradingObject)
            {
                //execute the list now            
                foreach (validateDelegate method in rules)
                {
                    // Each rule gets the object and the column definition id; a null or valid
                    // result moves on to the next rule, and an empty list yields null.
                    RuleResult ruleResult = method.Invoke(tradingObject, columnDefinitionID);

                    if (ruleResult != null && !ruleResult.Valid)
                    {
                        return ruleResult;
                    } 
                }
                return null;

        }
    }
}
