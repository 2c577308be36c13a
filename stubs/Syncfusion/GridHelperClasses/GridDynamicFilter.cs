// Stands in for Syncfusion.GridHelperClasses (GridDynamicFilter, FieldChooser): helpers for the
// grouping grid written from what the EltaDor code calls; no vendor code recalled.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid.Grouping;

namespace Syncfusion.GridHelperClasses
{
    /// <summary>
    /// Lets the filter bar of a grouping grid take typed filters: text that starts with a compare
    /// operator (=, &lt;&gt;, &gt;, &gt;=, &lt;, &lt;=, Like) compares; other text matches as a part.
    /// </summary>
    public class GridDynamicFilter
    {
        GridGroupingControl _grid;

        /// <summary>The operators typed filters may start with, longest first.</summary>
        public List<string> CompareOperators { get; } = new List<string>();

        public void WireGrid(GridGroupingControl grid)
        {
            _grid = grid;
            if (CompareOperators.Count == 0)
                LoadCompareOperator();
            grid.DynamicFilter = this;
        }

        public void UnWireGrid(GridGroupingControl grid)
        {
            if (grid.DynamicFilter == this)
                grid.DynamicFilter = null;
            _grid = null;
        }

        /// <summary>Loads the compare operators the filter bar understands.</summary>
        public void LoadCompareOperator()
        {
            CompareOperators.Clear();
            CompareOperators.AddRange(new[] { "<>", ">=", "<=", "=", ">", "<", "Like " });
        }
    }

    public delegate void FieldChooserShowingEventHandler(object sender, FieldChooserShowingEventArgs e);

    public class FieldChooserShowingEventArgs : EventArgs
    {
        public FieldChooserShowingEventArgs(string caption) { Caption = caption; }
        public string Caption { get; set; }
    }

    /// <summary>A dialog listing the grid's columns; unticked columns are taken out of the grid.</summary>
    public class FieldChooser
    {
        readonly GridGroupingControl _grid;
        readonly List<GridColumnDescriptor> _hidden = new List<GridColumnDescriptor>();

        public FieldChooser(GridGroupingControl grid) { _grid = grid; }

        public event FieldChooserShowingEventHandler FieldChooserShowing;

        public void Show()
        {
            FieldChooserShowingEventArgs e = new FieldChooserShowingEventArgs("Field Chooser");
            if (FieldChooserShowing != null)
                FieldChooserShowing(this, e);
            using (Form f = new Form { Text = e.Caption, FormBorderStyle = FormBorderStyle.SizableToolWindow, StartPosition = FormStartPosition.CenterParent, Width = 220, Height = 300 })
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
                List<GridColumnDescriptor> all = new List<GridColumnDescriptor>();
                foreach (GridColumnDescriptor c in _grid.TableDescriptor.Columns)
                    all.Add(c);
                all.AddRange(_hidden);
                foreach (GridColumnDescriptor c in all)
                    list.Items.Add(c.HeaderText, !_hidden.Contains(c));
                f.Controls.Add(list);
                f.ShowDialog(_grid.FindForm());
                _grid.TableDescriptor.Columns.Clear();
                _hidden.Clear();
                for (int i = 0; i < all.Count; i++)
                    if (list.GetItemChecked(i))
                        _grid.TableDescriptor.Columns.Add(all[i]);
                    else
                        _hidden.Add(all[i]);
                _grid.Refresh();
            }
        }
    }
}
