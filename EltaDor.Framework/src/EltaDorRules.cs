/*
 * Registers one validation rule with the inherited rule store. The rule fails a trading object's
 * field when its value is longer than five characters.
 */
using EltaDor.Framework.Interfaces;
using EltaDor.Framework.Trading;
namespace EltaDor.Framework
{
    public class EltaDorRules : RulesStore
    {
        public EltaDorRules()
        {
            AddRules("EquityFastOrderForm", 111, new validateDelegate(CheckLength));
           
        }
        private RuleResult CheckLength(TradingObject tradeObject, int columnDefinitionID)
        {
           object fieldValue=tradeObject.GetValue(columnDefinitionID);
           RuleResult rule = new RuleResult();
           // A null value passes. "ABCDEF" has six characters, so it is marked invalid and gets
           // the message.
           if (fieldValue != null && ((string)fieldValue).Length > 5)
           {
               rule.Valid = false;
               rule.ErrorMessage = "Value Greater than its length.";
           }
           return rule;
        }
    }
}
