/*
 * Validation callback that checks one column definition of a TradingObject and returns a
 * RuleResult.
 */
namespace EltaDor.Framework
{
    using Framework.Trading;

    public delegate RuleResult validateDelegate(TradingObject validationObject, int columnDefinitionID);
}
