/*
 * Loads the scrip mappings once, when the form loads, into a DataView bound to the grid. Each
 * search keystroke then rewrites that view's RowFilter and refreshes the row-count label. When the
 * data layer returns no table, an empty one stands in so that _mappings is never null.
 */
using System;
using System.Data;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// Lists the scrip mappings (a name tied to its NSE and BSE scrip), narrowed by the text typed
    /// in the search box.
    /// </summary>
    public partial class ScripMappingViewForm : BaseForm
    {
        private DataView _mappings;

        public ScripMappingViewForm()
        {
            InitializeComponent();
        }

        private void ScripMappingViewForm_Load(object sender, EventArgs e)
        {
            using (ScripMappingDAL scripMappingDAL = new ScripMappingDAL())
            {
                DataSet dsMappings = scripMappingDAL.GetScripMapInfo();
                _mappings = dsMappings != null && dsMappings.Tables.Count > 0 ? dsMappings.Tables[0].DefaultView : new DataView(new DataTable("ScripMapping"));
            }
            grdScripMapping.DataSource = _mappings;
            ShowCount();
        }

        private void txtSearch_TextChanged(object sender, EventArgs e)
        {
            // Quotes are doubled, and '[', '%' and '*' are bracketed so that LIKE matches them
            // literally. For example, A*B becomes A[*]B.
            string text = txtSearch.Text.Trim().Replace("'", "''").Replace("[", "[[]").Replace("%", "[%]").Replace("*", "[*]");
            _mappings.RowFilter = text.Length == 0 ? string.Empty
                : "MappedName LIKE '%" + text + "%' OR NSESymbol LIKE '%" + text + "%' OR BSESymbol LIKE '%" + text + "%'";
            ShowCount();
        }

        private void ShowCount()
        {
            // Count reflects only the rows that pass the current RowFilter.
            lblCount.Text = _mappings.Count + " mapping(s)";
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
