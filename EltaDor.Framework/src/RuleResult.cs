/*
 * Carries one rule check's outcome: Valid starts true and ErrorMessage empty, so a new result
 * reports success until a caller sets Valid to false.
 */
namespace EltaDor.Framework
{
    public class RuleResult
    {
        #region Attributes
        private bool _valid = true;
        private string _errorMessage = string.Empty;
        #endregion

        #region Public Properties
        public bool Valid
        {
            get { return _valid; }
            set { _valid = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }
        #endregion


        public void Merge(RuleResult ruleResult)
        {
        }
    }
}
