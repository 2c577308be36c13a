/*
 * Lets the user edit a view's column profile in a modal dialog. The constructor splits the
 * profile's columns between an available list and a selected list. The arrow buttons move columns
 * between the lists and the Up/Down buttons reorder the selected list; each move between lists
 * refreshes the sort and freeze choices from the selected list. OK copies the selected order, sort
 * column, direction and freeze column back into the same profile object, marks it modified and
 * saves it under the view name. Cancel only closes, so the profile is not written.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework.Controllers;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Chooses which of a view's available columns it shows and in what order, the sort column
    /// and direction, and the column the grid freezes up to. OK writes the choice into the
    /// view's column profile and stores it for the view, as last used too when that preference
    /// is on; the caller then redraws the grid.
    /// </summary>
    public class ColumnSelectionForm : BaseForm
    {
        /// <summary>
        /// Key that both save calls store the profile under.
        /// </summary>
        private readonly string _viewName;
        /// <summary>
        /// Edited in place on OK, so a caller holding the same object sees the new choices without
        /// reading anything back.
        /// </summary>
        private readonly ColumnProfile _profile;
        private readonly ListBox lstAvailable = new ListBox();
        private readonly ListBox lstSelected = new ListBox();
        private readonly ComboBox cboSortOn = new ComboBox();
        private readonly CheckBox chkAscending = new CheckBox();
        private readonly ComboBox cboFreezeTill = new ComboBox();

        public ColumnSelectionForm(string viewName, ColumnProfile profile)
        {
            _viewName = viewName;
            _profile = profile;
            lstAvailable.SetBounds(12, 28, 180, 240);
            lstSelected.SetBounds(242, 28, 180, 240);
            // Selected columns are loaded first so the available list can skip them, which means a
            // column in both profile lists appears only on the selected side.
            foreach (object column in profile.SelectedColumnList)
                lstSelected.Items.Add(column);
            foreach (object column in profile.AvailableColumnList)
            {
                if (!lstSelected.Items.Contains(column))
                    lstAvailable.Items.Add(column);
            }
            this.Controls.Add(NewLabel("Available Columns", 12, 10));
            this.Controls.Add(NewLabel("Selected Columns", 242, 10));
            this.Controls.Add(lstAvailable);
            this.Controls.Add(lstSelected);
            this.Controls.Add(NewButton(">", 198, 60, delegate { MoveColumn(lstAvailable, lstSelected); }));
            this.Controls.Add(NewButton("<", 198, 95, delegate { MoveColumn(lstSelected, lstAvailable); }));
            this.Controls.Add(NewButton("Up", 428, 60, delegate { Shift(-1); }));
            this.Controls.Add(NewButton("Down", 428, 95, delegate { Shift(1); }));
            this.Controls.Add(NewLabel("Sort On", 12, 282));
            cboSortOn.SetBounds(90, 279, 150, 21);
            cboSortOn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Controls.Add(cboSortOn);
            chkAscending.Text = "Ascending";
            chkAscending.SetBounds(250, 279, 90, 21);
            chkAscending.Checked = profile.IsAscending;
            this.Controls.Add(chkAscending);
            this.Controls.Add(NewLabel("Freeze Till", 12, 312));
            cboFreezeTill.SetBounds(90, 309, 150, 21);
            cboFreezeTill.DropDownStyle = ComboBoxStyle.DropDownList;
            this.Controls.Add(cboFreezeTill);
            // Runs after both combo boxes exist. While they are still empty, their selection is
            // seeded from the profile's saved sort and freeze columns.
            FillColumnChoices();
            this.Controls.Add(NewButton("OK", 296, 345, new EventHandler(btnOK_Click)));
            Button btnCancel = NewButton("Cancel", 377, 345, delegate { Close(); });
            // A Cancel dialog result together with CancelButton lets Esc close the dialog with a
            // Cancel result.
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.Add(btnCancel);
            this.CancelButton = btnCancel;
            this.Name = "ColumnSelectionForm";
            this.Text = "Column Profile";
            this.ClientSize = new Size(510, 380);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        /// <summary>
        /// The caption names the window the columns belong to.
        /// </summary>
        public string ColumnSelectionFormCaption
        {
            get { return this.Text; }
            // The getter returns the full text, so setting "Trades" reads back as "Trades - Column
            // Profile".
            set { this.Text = value + " - Column Profile"; }
        }

        private static Label NewLabel(string text, int x, int y)
        {
            Label label = new Label();
            label.Text = text;
            label.Location = new Point(x, y);
            label.AutoSize = true;
            return label;
        }

        private static Button NewButton(string text, int x, int y, EventHandler click)
        {
            Button button = new Button();
            button.Text = text;
            button.SetBounds(x, y, 75, 23);
            button.Click += click;
            return button;
        }

        /// <summary>
        /// Sort and freeze offer the selected columns; the first entry, empty, means none.
        /// </summary>
        private void FillColumnChoices()
        {
            // Read before Clear, which drops the selection. On the first call the combos have no
            // items, so the profile's values are used instead.
            object sortOn = cboSortOn.Items.Count > 0 ? cboSortOn.SelectedItem : _profile.SortOn;
            object freezeTill = cboFreezeTill.Items.Count > 0 ? cboFreezeTill.SelectedItem : _profile.FreezeTill;
            cboSortOn.Items.Clear();
            cboFreezeTill.Items.Clear();
            cboSortOn.Items.Add(string.Empty);
            cboFreezeTill.Items.Add(string.Empty);
            foreach (object column in lstSelected.Items)
            {
                cboSortOn.Items.Add(column);
                cboFreezeTill.Items.Add(column);
            }
            // A remembered choice that is no longer in the selected list, or is the empty entry,
            // falls back to index 0. For example, sort on a column, move it back to available, and
            // sort resets to none.
            cboSortOn.SelectedIndex = sortOn != null && lstSelected.Items.Contains(sortOn) ? cboSortOn.Items.IndexOf(sortOn) : 0;
            cboFreezeTill.SelectedIndex = freezeTill != null && lstSelected.Items.Contains(freezeTill) ? cboFreezeTill.Items.IndexOf(freezeTill) : 0;
        }

        private void MoveColumn(ListBox from, ListBox to)
        {
            if (from.SelectedItem == null)
                return;
            // The column goes to the end of the target list. Removing by SelectedItem after the
            // Add still finds the same column in the source.
            to.Items.Add(from.SelectedItem);
            from.Items.Remove(from.SelectedItem);
            FillColumnChoices();
        }

        private void Shift(int step)
        {
            int index = lstSelected.SelectedIndex;
            // Steps that would leave the list are ignored. With four columns, Up on index 0 or
            // Down on index 3 does nothing, while Down on index 1 moves the column to index 2 and
            // keeps it selected.
            if (index < 0 || index + step < 0 || index + step >= lstSelected.Items.Count)
                return;
            object column = lstSelected.Items[index];
            lstSelected.Items.RemoveAt(index);
            lstSelected.Items.Insert(index + step, column);
            lstSelected.SelectedIndex = index + step;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // An empty selection is refused and the dialog stays open.
            if (lstSelected.Items.Count == 0)
            {
                MessageBox.Show("Select at least one column", "EltaDor", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            _profile.SelectedColumnList = new ArrayList(lstSelected.Items);
            // Index 0 is the empty entry and maps to null. Any other entry is a column from the
            // selected list, cast to the framework's column definition type.
            _profile.SortOn = cboSortOn.SelectedIndex > 0 ? (EltaDor.Framework.ColumnDefinition)cboSortOn.SelectedItem : null;
            _profile.IsAscending = chkAscending.Checked;
            _profile.FreezeTill = cboFreezeTill.SelectedIndex > 0 ? (EltaDor.Framework.ColumnDefinition)cboFreezeTill.SelectedItem : null;
            _profile.IsColumnProfileModified = true;
            // The last-used copy is saved only when that preference is on. The view's own profile
            // is saved in either case.
            if (PreferencesController.IsLastUsed)
                ColumnProfile.SaveLastUsedProfile(_viewName, _profile);
            ColumnProfile.SaveViewColumnProfile(_viewName, _profile);
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
