/*
 * Shows each scrip row as a checked item and lets the user remove items from the list. Until OK is
 * pressed, edits change only the list. OK then matches each table row to a list item by name.
 * Because IndexOf finds the first match, rows that share a name all take that item's checked
 * state.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Controllers;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Lists the graph's scrips (ScripName, IsVisible). A scrip can be hidden or removed; OK writes
    /// the visibility back into the scrip table and the removed names, upper-cased as the graph
    /// view compares them, into the removed list it passed.
    /// </summary>
    public class ManageScripsForm : BaseForm
    {
        private readonly DataTable _scripTable;
        private readonly ArrayList _removedScrips;
        private readonly GraphItPropertiesDTO _graphProperties;
        private readonly CheckedListBox lstScrips = new CheckedListBox();

        public ManageScripsForm(DataTable scripTable, ArrayList removedScrips, GraphView graphView, GraphItPropertiesDTO graphProperties)
        {
            _scripTable = scripTable;
            _removedScrips = removedScrips;
            _graphProperties = graphProperties;
            lstScrips.Location = new Point(12, 12);
            lstScrips.Size = new Size(260, 200);
            lstScrips.CheckOnClick = true;
            // Items follow row order. IsVisible must hold a value that Convert.ToBoolean accepts,
            // or building the form throws.
            foreach (DataRow row in scripTable.Rows)
                lstScrips.Items.Add(row["ScripName"].ToString(), Convert.ToBoolean(row["IsVisible"]));
            Button btnRemove = new Button();
            btnRemove.Text = "Remove";
            btnRemove.Location = new Point(12, 220);
            btnRemove.Click += new EventHandler(btnRemove_Click);
            Button btnOK = new Button();
            btnOK.Text = "OK";
            btnOK.Location = new Point(116, 220);
            btnOK.Click += new EventHandler(btnOK_Click);
            Button btnCancel = new Button();
            btnCancel.Text = "Cancel";
            // Cancel closes the dialog through its DialogResult and has no handler, so the table
            // and the removed list are left as they were.
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(197, 220);
            this.Controls.AddRange(new Control[] { lstScrips, btnRemove, btnOK, btnCancel });
            this.CancelButton = btnCancel;
            this.Name = "ManageScripsForm";
            this.Text = "Manage Scrips";
            this.ClientSize = new Size(284, 255);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
        }

        public GraphItPropertiesDTO GraphProperties
        {
            get { return _graphProperties; }
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, so Remove then does nothing. Removing
            // an item shifts the later indexes, which is harmless because OK matches by name, not
            // by position.
            if (lstScrips.SelectedIndex >= 0)
                lstScrips.Items.RemoveAt(lstScrips.SelectedIndex);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            foreach (DataRow row in _scripTable.Rows)
            {
                int index = lstScrips.Items.IndexOf(row["ScripName"].ToString());
                // A row whose name is gone from the list counts as removed. For example, after
                // "abc" is removed, OK adds "ABC" and leaves that row's IsVisible as it was.
                if (index < 0)
                    _removedScrips.Add(row["ScripName"].ToString().ToUpper());
                else
                    row["IsVisible"] = lstScrips.GetItemChecked(index);
            }
            // Close also ends the form when it is shown without ShowDialog.
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
