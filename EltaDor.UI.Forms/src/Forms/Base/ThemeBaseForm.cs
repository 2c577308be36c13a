namespace EltaDor.UI.Forms.Base
{
    using System.Windows.Forms;

    using EltaDor.Framework;

    /// <summary>
    /// Base of the forms that take the theme marked default in the ThemesXml file (images under
    /// ThemesPath, text colour), when EnableTheme is on.
    /// </summary>
    public class ThemeBaseForm : Form
    {
        #region Methods
        /// <summary>
        /// Applies the current theme to each of the open forms that bears the given name.
        /// </summary>
        protected void ApplyTheam(string strFormName, FormCollection openForms)
        {
            foreach (Form form in openForms)
            {
                if (form.Name.Equals(strFormName))
                {
                    CustomizeUserInterface.ApplyThemes(form);
                }
            }
        }
        #endregion
    }
}
