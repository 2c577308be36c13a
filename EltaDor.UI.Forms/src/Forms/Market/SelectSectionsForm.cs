/*
 * A dialog that lets the user reorder a list of sections and choose which are checked, then writes
 * the result back to the caller's SectionProfile. The constructor keeps the passed profile and
 * makes a clone, and Load fills the list from that clone. Up and Dn move the selected item while
 * keeping its check state, and Defaults rebuilds the list from DefaultList with every entry
 * checked. Apply passes the on-screen order and the checked subset to the original profile. Flags
 * shared across the list handlers coordinate them: MouseDown records a check state,
 * SelectedValueChanged applies it, and ItemCheck undoes user changes while locked.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EltaDor.Framework.Services;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.Utility.Logging;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// This class creates a form to select the single or multiple sections from the list
    /// </summary>
    public partial class SelectSectionsForm : BaseForm
    {
        /// <summary>
        /// The caller's profile. Only Apply writes to it, through UpdateSectionList.
        /// </summary>
        private SectionProfile _viewSectionProfile;
        /// <summary>
        /// The clone that LoadSections and Defaults read from, so the caller's profile stays as it
        /// was until Apply.
        /// </summary>
        private SectionProfile _localSectionProfile;
        /// <summary>
        /// True during an Up/Dn move, so SelectedValueChanged leaves check states alone and
        /// ItemCheck lets the restoring SetItemChecked through.
        /// </summary>
        private bool _isUpDown;
        /// <summary>
        /// Copied once from IsSectionlocked. When true, ItemCheck reverts user check changes and
        /// SelectedValueChanged does nothing.
        /// </summary>
        private bool _isLocked;
        /// <summary>
        /// Prefix for the error identifiers given to ErrorLogger; each handler appends its own
        /// digit.
        /// </summary>
        private String _strMessageString = "Forms.Forms.Market.SelectSectionsForm.";
        /// <summary>
        /// The check state that SelectedValueChanged applies to the selected item. MouseDown sets
        /// it, and Defaults resets it to true.
        /// </summary>
        private bool _isCheck = true;
        /// <summary>
        /// True until LoadSections finishes and again while Defaults rebuilds, so ItemCheck lets
        /// programmatic checks through even when locked.
        /// </summary>
        private bool _isFormLoad = true;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="sectionProfile">sectionProfile</param>
        public SelectSectionsForm(SectionProfile sectionProfile)
        {
            _viewSectionProfile = sectionProfile;
            _localSectionProfile = ColumnProfile.CloneColumnProfile(sectionProfile) as SectionProfile;
            // After cloning, the clone's AvailableColumnList is set from the original profile.
            _localSectionProfile.AvailableColumnList = sectionProfile.AvailableColumnList;
            _isLocked = _localSectionProfile.IsSectionlocked;
            InitializeComponent();
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
        }

        #region Events

        /// <summary>
        /// This Event triggers when form loads
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void SelectSectionsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Attached before LoadSections runs, so it sees the initial checks while
                // _isFormLoad is still true.
                lstChkSections.ItemCheck += lstChkSections_ItemCheck;
                LoadSections();
                // From here on, ItemCheck enforces the lock on user changes.
                _isFormLoad = false;
                ApplyTheam(Name, Application.OpenForms);
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("SelectSectionsForm_Load", ex, _strMessageString + "1");
            }
        }

        /// <summary>
        /// This Event triggers when cancel button is pressed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnCancel_Click", ex, _strMessageString + "2");
            }
        }

        /// <summary>
        /// This Event triggers when Defauls button is pressed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnDefaults_Click(object sender, EventArgs e)
        {
            try
            {
                // Raised so that ItemCheck keeps the checks added below even when the list is
                // locked.
                _isFormLoad = true;
                lstChkSections.Items.Clear();
                if (_localSectionProfile != null)
                {
                    if (_localSectionProfile.DefaultList != null)
                    {
                        for (int i = 0; i < _localSectionProfile.DefaultList.Count; i++)
                        {
                            string column = _localSectionProfile.DefaultList[i];
                            // Every default section is added checked, in DefaultList order,
                            // replacing any custom order.
                            lstChkSections.Items.Add(column, true);
                        }
                    }

                }
                _isFormLoad = false;
                _isCheck = true;
                // Selecting item 0 raises SelectedValueChanged, which (when not locked) applies
                // _isCheck, just reset to true.
                lstChkSections.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnDefaults_Click", ex, _strMessageString + "3");
            }

        }

        /// <summary>
        /// This Event triggers when Apply button is pressed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                // Fewer than two checked items only shows a message, and the dialog stays open.
                if (lstChkSections.CheckedItems.Count >= 2)
                {
                    List<string> availableSectionList = new List<string>();
                    List<string> selectedSectionList = new List<string>();
                    // The on-screen order becomes the available list, and the checked items in the
                    // same order become the selected list. Example: A checked, B unchecked, C
                    // checked gives available [A,B,C] and selected [A,C].
                    for (int index = 0; index < lstChkSections.Items.Count; index++)
                    {
                        availableSectionList.Add(lstChkSections.Items[index].ToString());
                        bool isChecked = lstChkSections.CheckedItems.Contains(lstChkSections.Items[index]);
                        if (isChecked)
                            selectedSectionList.Add(lstChkSections.Items[index].ToString());
                    }
                    _viewSectionProfile.UpdateSectionList(availableSectionList, selectedSectionList);
                    // OK lets the caller tell Apply apart from Cancel, whose button is set to
                    // DialogResult.Cancel.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                else
                {
                    CommonUtility.ShowMessage("Atleast two sections should be selected ", "EltaDor", MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                }


            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnApply_Click", ex, _strMessageString + "4");
            }

        }

        /// <summary>
        /// This Event triggers when Up button is pressed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnUp_Click(object sender, EventArgs e)
        {
            try
            {
                // The top item has nowhere to move up to.
                if (lstChkSections.SelectedIndex != 0)
                {
                    int nSelectedIndex = lstChkSections.SelectedIndex;

                    bool isChecked = lstChkSections.CheckedItems.Contains(lstChkSections.Items[nSelectedIndex]);
                    int nNewIndex = lstChkSections.SelectedIndex - 1;
                    if (nSelectedIndex != -1 && nNewIndex != -1)
                    {
                        // A copy is inserted above, which pushes the original down one place to
                        // nSelectedIndex + 1, where it is then removed. Example: moving index 2
                        // inserts at 1, and the original, now at 3, is removed.
                        lstChkSections.Items.Insert(nNewIndex, lstChkSections.SelectedItem);
                        // Set before the removal and reselection so the selection events they
                        // raise do not apply _isCheck and overwrite the saved state.
                        _isUpDown = true;
                        lstChkSections.Items.RemoveAt(nSelectedIndex + 1);
                        lstChkSections.SelectedItem = lstChkSections.Items[nNewIndex];
                        // Restores the check state captured before the move; ItemCheck allows this
                        // because _isUpDown is true.
                        lstChkSections.SetItemChecked(nNewIndex, isChecked);
                    }
                }
                // Cleared on every path, including when nothing moved.
                _isUpDown = false;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnUp_Click", ex, _strMessageString + "5");
            }
        }

        /// <summary>
        /// This Event triggers when Down button is pressed
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnDn_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstChkSections.SelectedIndex != lstChkSections.Items.Count)
                {
                    int nSelectedIndex = lstChkSections.SelectedIndex;
                    bool isChecked = lstChkSections.CheckedItems.Contains(lstChkSections.Items[nSelectedIndex]);
                    int nNewIndex = lstChkSections.SelectedIndex + 1;
                    // A new index equal to Count means the item is already last. Example: with 3
                    // items and index 2 selected, nNewIndex is 3, so nothing moves.
                    if (nSelectedIndex != lstChkSections.Items.Count && nNewIndex != lstChkSections.Items.Count)
                    {
                        Object selectedItem = lstChkSections.SelectedItem;
                        _isUpDown = true;
                        // After the removal, the item that was below now sits at nSelectedIndex,
                        // so inserting at nSelectedIndex + 1 places the moved item just after it.
                        lstChkSections.Items.RemoveAt(nSelectedIndex);
                        lstChkSections.Items.Insert(nNewIndex, selectedItem);
                        lstChkSections.SelectedItem = lstChkSections.Items[nNewIndex];
                        lstChkSections.SetItemChecked(nNewIndex, isChecked);
                    }
                }
                _isUpDown = false;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("btnDn_Click", ex, _strMessageString + "6");
            }

        }

        /// <summary>
        /// This Event triggers when selected item changes
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void lstChkSections_SelectedValueChanged(object sender, System.EventArgs e)
        {
            // Applies the state recorded by MouseDown or Defaults to the selected item. It is
            // skipped during moves and whenever the list is locked.
            if (!_isUpDown && !_isLocked)
            {
                int nSelectedIndex = lstChkSections.SelectedIndex;
                lstChkSections.SetItemChecked(nSelectedIndex, _isCheck);
            }
        }

        /// <summary>
        /// This Event triggers when clicked on list
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void lstChkSections_MouseDown(object sender, MouseEventArgs e)
        {
            int nSelectedIndex = lstChkSections.SelectedIndex;
            // Nothing is selected, so there is no item to read or toggle.
            if (nSelectedIndex == -1) return;
            if (!_isLocked)
            {
                // A click less than 15 pixels from the list's left edge toggles the selected
                // item's check and stores the new state in _isCheck.
                if (e.X < 15)
                {
                    bool isChecked = lstChkSections.CheckedItems.Contains(lstChkSections.Items[nSelectedIndex]);
                    if (!isChecked)
                    {
                        lstChkSections.SetItemChecked(lstChkSections.SelectedIndex, true);
                        lstChkSections.SelectedItem = lstChkSections.Items[nSelectedIndex];

                        _isCheck = true;
                    }
                    else
                    {
                        lstChkSections.SetItemChecked(lstChkSections.SelectedIndex, false);
                        _isCheck = false;
                    }
                }
                else
                {
                    // Clicks farther right only record the selected item's current state, so
                    // SelectedValueChanged reapplies it unchanged.
                    _isCheck = lstChkSections.CheckedItems.Contains(lstChkSections.Items[nSelectedIndex]);
                }
            }
            else
            {
                // While locked, only the state is recorded; no check is changed here.
                _isCheck = lstChkSections.CheckedItems.Contains(lstChkSections.Items[nSelectedIndex]);
            }
        }

        /// <summary>
        /// This Event triggers when item inside the list is checked and when list is locked
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void lstChkSections_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // User check changes are undone by keeping the current value. Changes made during
            // load, Defaults or an Up/Dn move pass through.
            if (_isLocked && !_isFormLoad && !_isUpDown)
            {
                e.NewValue = e.CurrentValue;
            }
        }

        #endregion

        #region Methods
        /// <summary>
        /// This method loads the list
        /// </summary>
        private void LoadSections()
        {
            if (_localSectionProfile != null)
            {
                if ((_localSectionProfile.AvailableSectionList != null) && (_localSectionProfile.SelectedSectionList != null))
                {
                    // Items follow AvailableSectionList order, and an item is checked only if it
                    // also appears in SelectedSectionList. Example: available [A,B,C] and selected
                    // [C] gives only C checked.
                    for (int i = 0; i < _localSectionProfile.AvailableSectionList.Count; i++)
                    {
                        string availableColumn = _localSectionProfile.AvailableSectionList[i];
                        bool isColumnSelected = (_localSectionProfile.SelectedSectionList.IndexOf(availableColumn) != -1);
                        if (isColumnSelected)
                        {
                            lstChkSections.Items.Add(availableColumn, true);
                        }
                        else
                        {
                            lstChkSections.Items.Add(availableColumn);
                        }
                    }
                }
            }
            if (lstChkSections.Items.Count == 0) return;
            // This selection raises SelectedValueChanged, which may check item 0 with _isCheck
            // (initially true), so the next line restores item 0's real state.
            lstChkSections.SelectedIndex = 0;
            lstChkSections.SetItemChecked(0, (_localSectionProfile.SelectedSectionList.IndexOf(lstChkSections.Items[0].ToString()) != -1));
        }
        #endregion
    }
}
