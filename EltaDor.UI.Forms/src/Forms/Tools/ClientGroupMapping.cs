/*
 * Lets a user build named client groups and give each client in a group a quantity percentage,
 * stored as ClientGroupMap rows through MapClientDAL. On load, the left list is bound to the
 * available clients and the combo is filled with group names; picking or typing a group loads its
 * assigned clients into the right list. Assigned items are plain strings of the form "[Qty%:N]
 * Code (Name)", which the add, edit and save code all build and split, so that shape is the
 * contract between them. Double-clicking an assigned item lays a small text box over it, and the
 * box's value is written back into the item on Enter or focus loss. Save rewrites the whole group
 * with one delete and one multi-row insert, and Delete Group removes the group's rows.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.UI.Utility;
using EltaDor.DAL;
using EltaDor.Utility.Logging;
using System.Collections;
using EltaDor.DataFeed;
using System.ServiceModel;
using System.ServiceModel.Web;
using EltaDor.Framework;
using System.ServiceModel.Syndication;
using System.Globalization;
using System.Net.NetworkInformation;


#endregion

namespace EltaDor.UI.Forms.Tools
{
    public class ClientGroupMapping : BaseForm
    {
        #region Private Member Variables
        /// <summary>
        /// holds last key pressed info.
        /// </summary>
        private DateTime _lastKeyPress;
        /// <summary>
        /// Time of the last key typed in lstAssignedClient, kept apart from _lastKeyPress so each
        /// list times its own quick search; both lists still share _searchString.
        /// </summary>
        private DateTime _lastKeyPressAssignedClient;
        /// <summary>
        /// holds the text typed for quick search.
        /// </summary>
        private string _searchString;

        /// <summary>
        /// Overlay text box for editing an assigned item's quantity; it is created in the load
        /// handler and shown by CreateEditBox.
        /// </summary>
        private TextBox editBox;
        /// <summary>
        /// The "Code (Name)" part of the item being edited, kept so EditOver and FocusOver can
        /// rebuild the item around the new quantity.
        /// </summary>
        private string EditValue = string.Empty;
        /// <summary>
        /// Caption shown just left of editBox while a quantity is being edited.
        /// </summary>
        private Label lblQty;
        /// <summary>
        /// Index in lstAssignedClient of the item being edited; the write-back in EditOver and
        /// FocusOver replaces the item at this index.
        /// </summary>
        private int itemSelected;
        #endregion
        #region Designer Code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnsave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblGroupName;
        private System.Windows.Forms.ComboBox cbogroupname;


        /// <summary>
        /// Balloon tooltip, configured and attached to lstAssignedClient by the mouse-hover
        /// handler.
        /// </summary>
        private System.Windows.Forms.ToolTip tltMsg = new System.Windows.Forms.ToolTip();

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelUsers;
        private System.Windows.Forms.ListBox lstAssignedClient;
        private System.Windows.Forms.ListBox lstAvailableClient;
        private System.Windows.Forms.Button btnAddSelectedUsers;
        private System.Windows.Forms.Button btnRemoveSelectedUsers;
        private System.Windows.Forms.Panel panelUserLables;
        private System.Windows.Forms.Label lblSelectedUsers;
        private System.Windows.Forms.Label lblLoggedinUsers;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out a top panel with the group combo and the Delete Group button, a bottom panel
        /// with Save, and a middle panel with the two multi-select lists and the add and remove
        /// buttons; editBox and lblQty are created in the load handler instead.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClientGroupMapping));
            this.btnsave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblGroupName = new System.Windows.Forms.Label();
            this.cbogroupname = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelUsers = new System.Windows.Forms.Panel();
            this.lstAssignedClient = new System.Windows.Forms.ListBox();
            this.lstAvailableClient = new System.Windows.Forms.ListBox();
            this.btnAddSelectedUsers = new System.Windows.Forms.Button();
            this.btnRemoveSelectedUsers = new System.Windows.Forms.Button();
            this.panelUserLables = new System.Windows.Forms.Panel();
            this.lblSelectedUsers = new System.Windows.Forms.Label();
            this.lblLoggedinUsers = new System.Windows.Forms.Label();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelUsers.SuspendLayout();
            this.panelUserLables.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnsave
            // 
            this.btnsave.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnsave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnsave.Location = new System.Drawing.Point(196, 2);
            this.btnsave.Name = "btnsave";
            this.btnsave.Size = new System.Drawing.Size(48, 28);
            this.btnsave.TabIndex = 6;
            this.btnsave.Text = "Save";
            this.btnsave.UseVisualStyleBackColor = false;
            this.btnsave.Click += new System.EventHandler(this.btnsave_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnDelete.Location = new System.Drawing.Point(274, 1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(89, 28);
            this.btnDelete.TabIndex = 7;
            this.btnDelete.Text = "Delete Group";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.btnsave);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 290);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(544, 35);
            this.panel2.TabIndex = 3;
            // 
            // lblGroupName
            // 
            this.lblGroupName.AutoSize = true;
            this.lblGroupName.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGroupName.Location = new System.Drawing.Point(28, 6);
            this.lblGroupName.Name = "lblGroupName";
            this.lblGroupName.Size = new System.Drawing.Size(79, 14);
            this.lblGroupName.TabIndex = 0;
            this.lblGroupName.Text = "Group Name:";
            // 
            // cbogroupname
            // 
            this.cbogroupname.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbogroupname.FormattingEnabled = true;
            this.cbogroupname.Location = new System.Drawing.Point(111, 3);
            this.cbogroupname.Name = "cbogroupname";
            this.cbogroupname.Size = new System.Drawing.Size(157, 21);
            this.cbogroupname.TabIndex = 1;
            this.cbogroupname.SelectedIndexChanged += new System.EventHandler(this.cbogroupname_SelectedIndexChanged);
            this.cbogroupname.Leave += new System.EventHandler(this.cbogroupname_Leave);
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.btnDelete);
            this.panel1.Controls.Add(this.cbogroupname);
            this.panel1.Controls.Add(this.lblGroupName);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(544, 34);
            this.panel1.TabIndex = 2;
            // 
            // panelUsers
            // 
            this.panelUsers.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelUsers.Controls.Add(this.lstAssignedClient);
            this.panelUsers.Controls.Add(this.lstAvailableClient);
            this.panelUsers.Controls.Add(this.btnAddSelectedUsers);
            this.panelUsers.Controls.Add(this.btnRemoveSelectedUsers);
            this.panelUsers.Controls.Add(this.panelUserLables);
            this.panelUsers.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelUsers.Location = new System.Drawing.Point(0, 34);
            this.panelUsers.Name = "panelUsers";
            this.panelUsers.Size = new System.Drawing.Size(544, 256);
            this.panelUsers.TabIndex = 4;
            // 
            // lstAssignedClient
            // 
            this.lstAssignedClient.BackColor = System.Drawing.Color.AntiqueWhite;
            this.lstAssignedClient.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lstAssignedClient.Dock = System.Windows.Forms.DockStyle.Right;
            this.lstAssignedClient.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstAssignedClient.FormattingEnabled = true;
            this.lstAssignedClient.HorizontalScrollbar = true;
            this.lstAssignedClient.ItemHeight = 14;
            this.lstAssignedClient.Location = new System.Drawing.Point(240, 21);
            this.lstAssignedClient.Name = "lstAssignedClient";
            this.lstAssignedClient.ScrollAlwaysVisible = true;
            this.lstAssignedClient.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAssignedClient.Size = new System.Drawing.Size(300, 231);
            this.lstAssignedClient.TabIndex = 4;
            this.lstAssignedClient.DoubleClick += new System.EventHandler(this.lstAssignedClient_DoubleClick);
            this.lstAssignedClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstAssignedClient_KeyPress);
            this.lstAssignedClient.MouseHover += new System.EventHandler(this.lstAssignedClient_MouseHover);
            // 
            // lstAvailableClient
            // 
            this.lstAvailableClient.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.lstAvailableClient.Dock = System.Windows.Forms.DockStyle.Left;
            this.lstAvailableClient.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstAvailableClient.FormattingEnabled = true;
            this.lstAvailableClient.HorizontalScrollbar = true;
            this.lstAvailableClient.ItemHeight = 14;
            this.lstAvailableClient.Location = new System.Drawing.Point(0, 21);
            this.lstAvailableClient.Name = "lstAvailableClient";
            this.lstAvailableClient.ScrollAlwaysVisible = true;
            this.lstAvailableClient.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAvailableClient.Size = new System.Drawing.Size(200, 231);
            this.lstAvailableClient.TabIndex = 2;
            this.lstAvailableClient.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.lstAvailableClient_KeyPress);
            // 
            // btnAddSelectedUsers
            // 
            this.btnAddSelectedUsers.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnAddSelectedUsers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAddSelectedUsers.Image = ((System.Drawing.Image)(resources.GetObject("btnAddSelectedUsers.Image")));
            this.btnAddSelectedUsers.Location = new System.Drawing.Point(201, 81);
            this.btnAddSelectedUsers.Name = "btnAddSelectedUsers";
            this.btnAddSelectedUsers.Size = new System.Drawing.Size(39, 32);
            this.btnAddSelectedUsers.TabIndex = 5;
            this.btnAddSelectedUsers.UseVisualStyleBackColor = false;
            this.btnAddSelectedUsers.Click += new System.EventHandler(this.btnAddSelectedUsers_Click);
            // 
            // btnRemoveSelectedUsers
            // 
            this.btnRemoveSelectedUsers.BackColor = System.Drawing.Color.DarkSeaGreen;
            this.btnRemoveSelectedUsers.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRemoveSelectedUsers.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveSelectedUsers.Image")));
            this.btnRemoveSelectedUsers.Location = new System.Drawing.Point(201, 129);
            this.btnRemoveSelectedUsers.Name = "btnRemoveSelectedUsers";
            this.btnRemoveSelectedUsers.Size = new System.Drawing.Size(39, 32);
            this.btnRemoveSelectedUsers.TabIndex = 0;
            this.btnRemoveSelectedUsers.UseVisualStyleBackColor = false;
            this.btnRemoveSelectedUsers.Click += new System.EventHandler(this.btnRemoveSelectedUsers_Click);
            // 
            // panelUserLables
            // 
            this.panelUserLables.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelUserLables.Controls.Add(this.lblSelectedUsers);
            this.panelUserLables.Controls.Add(this.lblLoggedinUsers);
            this.panelUserLables.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelUserLables.Location = new System.Drawing.Point(0, 0);
            this.panelUserLables.Name = "panelUserLables";
            this.panelUserLables.Size = new System.Drawing.Size(540, 21);
            this.panelUserLables.TabIndex = 1;
            // 
            // lblSelectedUsers
            // 
            this.lblSelectedUsers.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSelectedUsers.AutoSize = true;
            this.lblSelectedUsers.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelectedUsers.Location = new System.Drawing.Point(332, 3);
            this.lblSelectedUsers.Name = "lblSelectedUsers";
            this.lblSelectedUsers.Size = new System.Drawing.Size(107, 14);
            this.lblSelectedUsers.TabIndex = 1;
            this.lblSelectedUsers.Text = "Assigned Clients";
            // 
            // lblLoggedinUsers
            // 
            this.lblLoggedinUsers.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblLoggedinUsers.AutoSize = true;
            this.lblLoggedinUsers.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLoggedinUsers.Location = new System.Drawing.Point(37, 3);
            this.lblLoggedinUsers.Name = "lblLoggedinUsers";
            this.lblLoggedinUsers.Size = new System.Drawing.Size(106, 14);
            this.lblLoggedinUsers.TabIndex = 0;
            this.lblLoggedinUsers.Text = "Available Clients";
            // 
            // ClientGroupMapping
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 325);
            
            this.Controls.Add(this.panelUsers);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "ClientGroupMapping";
            this.Text = "Client Group Creation";
            this.Load += new System.EventHandler(this.ClientGroupCreation_Load);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelUsers.ResumeLayout(false);
            this.panelUserLables.ResumeLayout(false);
            this.panelUserLables.PerformLayout();
            this.ResumeLayout(false);

        }


        #endregion
        #region Constructor

        public ClientGroupMapping()
        {
            // Only the controls are built here; data is loaded in ClientGroupCreation_Load.
            InitializeComponent();
        }

        private void ClientGroupCreation_Load(object sender, EventArgs e)
        {
            try
            {

                // Create a TextBox's Object
                editBox = new TextBox();
                editBox.Location = new System.Drawing.Point(0, 0);
                editBox.Size = new System.Drawing.Size(0, 0);
                editBox.Hide();
                // The box is a child of lstAssignedClient, so the coordinates CreateEditBox gives
                // it are relative to the list and line up with the item rectangles.
                lstAssignedClient.Controls.AddRange(new Control[] { editBox });
                editBox.Text = "";

                editBox.BackColor = System.Drawing.Color.Beige;
                editBox.Font = new System.Drawing.Font("Varanda", 9F, System.Drawing.FontStyle.Regular);
                editBox.ForeColor = System.Drawing.Color.Blue;
                editBox.BorderStyle = BorderStyle.FixedSingle;

                lblQty = new Label();
                lblQty.Location = new System.Drawing.Point(0, 0);
                lblQty.Size = new System.Drawing.Size(0, 0);
                lblQty.Hide();
                lblQty.Text = "Quantity % :";
                lblQty.BackColor = System.Drawing.Color.Beige;
                lblQty.Font = new System.Drawing.Font("Varanda", 9F, System.Drawing.FontStyle.Regular);
                lblQty.ForeColor = System.Drawing.Color.Blue;
                lblQty.BorderStyle = BorderStyle.FixedSingle;

                // The available list is bound first; FillCombo then selects the blank entry, which
                // leaves the assigned list empty.
                FetchAvailableClient();
                FillCombo();

                // Any failure in this handler is swallowed, so a form whose setup failed still
                // opens.
                editBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EditOver);
                editBox.LostFocus += new EventHandler(FocusOver);
            }
            catch
            {
            }
        }


        #endregion

        #region Methods
        private static string EscapeSql(string value)
        {
            // Doubles single quotes so a value can sit inside a SQL string literal, e.g. O'Neil
            // becomes O''Neil; null is returned as null.
            return value == null ? value : value.Replace("'", "''");
        }

        /// <summary>
        /// Runs when the edit box loses focus and commits its text the same way Enter does, e.g.
        /// text "60" with EditValue "ABC (Alpha)" gives "[Qty%:60] ABC (Alpha)".
        /// </summary>
        private void FocusOver(object sender, EventArgs e)
        {
            try
            {
                lstAssignedClient.Items[itemSelected] = "[Qty%:" + editBox.Text.Trim() + "] " + EditValue;
                editBox.Hide();
                lblQty.Hide();
            }
            catch
            { }
        }
        private void EditOver(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                // Escape returns without committing or hiding, so the box stays open until Enter
                // or focus loss.
                if (e.KeyChar == (char)27)
                    return;



                if (e.KeyChar == (char)13)
                {
                    lstAssignedClient.Items[itemSelected] = "[Qty%:" + editBox.Text.Trim() + "] " + EditValue;

                    editBox.Hide();
                    lblQty.Hide();
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && (e.KeyChar != '.'))
                {
                    e.Handled = true;
                }
                else if (e.KeyChar != 8)
                {
                    // Checks the value as it would read with the key appended at the end, e.g.
                    // "10" plus '5' gives 105, which is blocked, while "5" plus '0' gives 50,
                    // which is allowed.
                    int result = Convert.ToInt32((string.IsNullOrEmpty(editBox.Text) ? "0" : editBox.Text.Trim()) + e.KeyChar.ToString());
                    // When text is selected, the typed key replaces the selection instead of
                    // appending to it, so the 100 limit is not applied then; this lets SelectAll
                    // followed by typing start a new value.
                    if (result > 100 && editBox.SelectionLength == 0)
                    {
                        e.Handled = true;
                    }
                }

            }
            catch
            { }
        }

        private void CreateEditBox(object sender)
        {
            try
            {

                // Only lstAssignedClient wires DoubleClick to this method, so the cast gives back
                // the same list.
                this.lstAssignedClient = (ListBox)sender;
                itemSelected = lstAssignedClient.SelectedIndex;

                // With nothing selected, SelectedIndex is -1 and this call throws; the empty catch
                // then leaves the box hidden.
                System.Drawing.Rectangle ItemRect = lstAssignedClient.GetItemRectangle(itemSelected);
                string selectedValue = (string)lstAssignedClient.Items[itemSelected];

                // The box is placed 80 pixels into the item row, which leaves room for the
                // 80-pixel-wide lblQty placed at the row's left edge below.
                editBox.Location = new System.Drawing.Point(ItemRect.X + 80, ItemRect.Y + 5);
                editBox.Size = new System.Drawing.Size(40, 21);
                editBox.Show();

                // lblQty becomes a child of the list here, so its location, like the box's, is
                // relative to the list.
                lstAssignedClient.Controls.AddRange(new Control[] { editBox, lblQty});

                // Splits an item such as "[Qty%:75] ABC (Alpha)" into the box text "75" and
                // EditValue "ABC (Alpha)"; an item without '[' puts its whole text in the box.
                if (selectedValue.Contains("["))
                {
                    editBox.Text = (selectedValue.Split(']')[0]).Split(':')[1].Trim();
                    EditValue = selectedValue.Split(']')[1].Trim();
                }
                else
                {
                    editBox.Text = selectedValue.Trim();
                }

                editBox.Focus();
                // Selecting the text means the first digit typed replaces the old quantity, and
                // EditOver skips its 100 check while a selection exists.
                editBox.SelectAll();
                editBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(EditOver);
                editBox.LostFocus += new EventHandler(FocusOver);



                lblQty.Location = new System.Drawing.Point(ItemRect.X, ItemRect.Y + 5);
                lblQty.Size = new System.Drawing.Size(80, 21);
                lblQty.Show();
            }
            catch
            {
            }
        }

        private void FillCombo()
        {
            try
            {
                // Reloads group names with an empty first entry; selecting index 0 raises
                // cbogroupname_SelectedIndexChanged with empty text, which clears the assigned
                // list.
                cbogroupname.Text = string.Empty;
                cbogroupname.Items.Clear();

                ArrayList arrGroupName = new ArrayList();

                using (MapClientDAL objMapClientDAL = new MapClientDAL())
                {
                    arrGroupName = objMapClientDAL.GetGroupName();
                }
                cbogroupname.Items.Add("");
                if (arrGroupName.Count > 0)
                {
                    foreach (object item in arrGroupName)
                    {
                        cbogroupname.Items.Add(item);
                    }
                }
                cbogroupname.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                // Load failures are logged and leave the combo with whatever it held when the
                // error occurred.
                ErrorLogger.HandleError("FillCombo", ex, Convert.ToString("ClientGroupCreation"));
            }
        }

        private void FetchAvailableClient()
        {
            try
            {
                DataTable dtbl = new DataTable();

                using (MapClientDAL objMapClientDAL = new MapClientDAL())
                {
                    dtbl = objMapClientDAL.GetAvailableClient();
                }


                // The list is bound to the DataTable, so its items are DataRowView objects, which
                // btnAddSelectedUsers_Click relies on when it casts them.
                lstAvailableClient.DisplayMember = "ClientList";
                lstAvailableClient.ValueMember = "ClientList";
                lstAvailableClient.DataSource = dtbl;

            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("FetchAvailableClient", ex, Convert.ToString("ClientGroupCreation"));
            }

        }

        /// <summary>
        /// Copies each selected available client into the assigned list with a default quantity of
        /// 100 percent, skipping any whose text already follows a ']' in an assigned item.
        /// </summary>
        private void btnAddSelectedUsers_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstAvailableClient.SelectedItems != null)
                {
                    foreach (DataRowView drwUserView in lstAvailableClient.SelectedItems)
                    {
                        // Assigned items read "[Qty%:N] Code (Name)", so the prefix is dropped before comparing.
                        if (!lstAssignedClient.Items.Cast<object>().Any(item => item.ToString().Split(']')[1].Trim().Equals(drwUserView.Row.ItemArray[0].ToString())))
                        {
                            // The item text is the row's first column, which the save code later
                            // splits at '(' into code and name.
                            lstAssignedClient.Items.Add("[Qty%:100] " + drwUserView.Row.ItemArray[0]);

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An assigned item with no ']' makes the duplicate check throw, which ends the
                // loop and is only logged, so clients after it are not added.
                ErrorLogger.Errorlog("btnAddSelectedUsers_Click" + ex.Message + "ClientGroupCreation");
            }
        }

        private void btnRemoveSelectedUsers_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstAssignedClient.SelectedItems != null)
                {
                    // Removing the first selected item each time until none remain avoids changing
                    // the collection while it is being enumerated.
                    while (lstAssignedClient.SelectedItems.Count > 0)
                    {
                        lstAssignedClient.Items.Remove(lstAssignedClient.SelectedItems[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("btnRemoveSelectedUsers_Click" + ex.Message + "ClientGroupCreation");
            }
        }

        /// <summary>
        /// Builds a value tuple (group, code, name, quantity) for each assigned item and saves them
        /// for the group typed or picked in the combo.
        /// </summary>
        private void btnsave_Click(object sender, EventArgs e)
        {
            try
            {
                string sqlQueryInserts = string.Empty;
                string sqlQuery = string.Empty;
                // An empty group name stops the save before anything is parsed or written.
                if (cbogroupname.Text.Trim().Equals(""))
                {
                    CommonUtility.ShowMessage("Please Enter Group Name and Save.", "EltaDor", MessageBoxButtons.OK);
                    return;
                }
                if (lstAssignedClient.Items.Count > 0)
                {
                    foreach (object item in lstAssignedClient.Items)
                    {
                        // Traced for "[Qty%:75] ABC (Alpha Ltd)": the quantity is "75", the code
                        // is the text between ']' and '(', "ABC", and the name is the text after
                        // the first '(' without its last character, "Alpha Ltd".
                        string[] strVal = item.ToString().Split(new string[] { "[Qty%:" }, StringSplitOptions.None);
                        string strQval = strVal[1].ToString().Split(']')[0];
                        decimal qtyValue;
                        // Quantity text that does not parse, such as an empty box, is saved as 0.
                        if (!decimal.TryParse(strQval.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out qtyValue))
                            qtyValue = 0;
                        // Invariant formatting keeps a '.' decimal separator, so the number can go
                        // unquoted into the SQL text whatever the user's culture.
                        strQval = qtyValue.ToString(CultureInfo.InvariantCulture);
                        if (string.IsNullOrEmpty(sqlQueryInserts))
                        {
                            // Only the first tuple is written without a leading comma; each later
                            // one is appended as ",(...)", giving a single multi-row VALUES list.
                            sqlQueryInserts = "('" + EscapeSql(cbogroupname.Text.Trim()) + "','" + EscapeSql(item.ToString().Split('(')[0].Split(']')[1].Trim())
                                                   + "','" + EscapeSql(item.ToString().Split('(')[1].Substring(0, item.ToString().Split('(')[1].Length - 1).Trim()) + "'," + strQval + ")";
                        }
                        else
                        {
                            sqlQueryInserts = sqlQueryInserts + ",('" + EscapeSql(cbogroupname.Text.Trim()) + "','" + EscapeSql(item.ToString().Split('(')[0].Split(']')[1].Trim())
                                                   + "','" + EscapeSql(item.ToString().Split('(')[1].Substring(0, item.ToString().Split('(')[1].Length - 1).Trim()) + "'," + strQval + ")";

                        }
                    }
                    if (!string.IsNullOrEmpty(sqlQueryInserts))
                    {
                        sqlQuery = "Insert Into ClientGroupMap(GroupName,ClientCode,ClientName,PercentageQty) Values " + sqlQueryInserts;
                        using (MapClientDAL objMapClientDAL = new MapClientDAL())
                        {
                            // All existing rows for the group are deleted before the insert, so a save
                            // replaces the group's mapping instead of adding to it. The delete waits
                            // until every assigned item has been read, so an item that cannot be read
                            // leaves the saved mapping as it was.
                            objMapClientDAL.InsertDeleteClientGroup("Delete from ClientGroupMap where GroupName = '" + EscapeSql(cbogroupname.Text.Trim()) + "'");
                            // One insert statement carries every tuple built above.
                            objMapClientDAL.InsertDeleteClientGroup(sqlQuery);
                        }

                        CommonUtility.ShowMessage("Client group is saved successfully.", "EltaDor", MessageBoxButtons.OK);
                    }

                    // Reloading the combo adds a newly typed group name to the list and selects
                    // the blank entry.
                    FillCombo();
                    lstAssignedClient.Items.Clear();
                }
                else
                {
                    CommonUtility.ShowMessage("Please move client from Available List to Assigned List.", "EltaDor", MessageBoxButtons.OK);
                }
            }
            catch (Exception ex)
            {
                // An item without "[Qty%:" or '(' throws during parsing; the error is only logged,
                // and the combo and list are left unchanged.
                ErrorLogger.Errorlog("btnsave_Click" + ex.Message + "ClientGroupCreation");
            }
        }

        private void cbogroupname_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (!cbogroupname.Text.Trim().Equals(""))
                {
                    DataTable dtbl = new DataTable();

                    using (MapClientDAL objMapClientDAL = new MapClientDAL())
                    {
                        dtbl = objMapClientDAL.GetAssignedClient(cbogroupname.Text.Trim());
                    }

                    // A group with no rows leaves the list as it was instead of clearing it.
                    if (dtbl != null && dtbl.Rows.Count > 0)
                    {
                        lstAssignedClient.Items.Clear();
                        foreach (DataRow dr in dtbl.Rows)
                        {
                            // The first column of each row becomes the item text; editing and
                            // saving split items of the form "[Qty%:N] Code (Name)", so that
                            // column has to come back in that form.
                            lstAssignedClient.Items.Add(dr[0]);
                        }
                    }
                }
                else
                {
                    lstAssignedClient.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("cbogroupname_SelectedIndexChanged" + ex.Message + "ClientGroupCreation");
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // An empty selection stops here with a message; otherwise every ClientGroupMap row
                // for the group is deleted without asking for confirmation.
                if (cbogroupname.Text.Trim().Equals(""))
                {
                    CommonUtility.ShowMessage("Please Select Group Name and Delete.", "EltaDor", MessageBoxButtons.OK);
                    return;
                }
                if (!cbogroupname.Text.Trim().Equals(""))
                {
                    string sqlQuery = "Delete from ClientGroupMap Where GroupName = '" + EscapeSql(cbogroupname.Text.Trim()) + "'";

                    using (MapClientDAL objMapClientDAL = new MapClientDAL())
                    {
                        objMapClientDAL.InsertDeleteClientGroup(sqlQuery);
                    }

                    FillCombo();
                    lstAssignedClient.Items.Clear();
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.Errorlog("btnDelete_Click" + ex.Message + "ClientGroupCreation");
            }

        }

        /// <summary>
        /// Loads clients for the combo text when focus leaves, so a group name that was typed
        /// rather than picked from the list still shows its assigned clients.
        /// </summary>
        private void cbogroupname_Leave(object sender, EventArgs e)
        {
            try
            {
                DataTable dtbl = new DataTable();

                using (MapClientDAL objMapClientDAL = new MapClientDAL())
                {
                    dtbl = objMapClientDAL.GetAssignedClient(cbogroupname.Text.Trim());
                }

                // As in the selection handler, no rows means the current list is kept.
                if (dtbl != null && dtbl.Rows.Count > 0)
                {
                    lstAssignedClient.Items.Clear();
                    foreach (DataRow dr in dtbl.Rows)
                    {                        
                        lstAssignedClient.Items.Add(dr[0]);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Quick search: each key within 1.5 seconds of the last one extends the search text, and a
        /// longer pause starts it over, e.g. typing A then B quickly searches "AB".
        /// </summary>
        private void lstAvailableClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                DateTime now = DateTime.Now;
                TimeSpan timeElapsed = now - _lastKeyPress;
                // _lastKeyPress starts at DateTime.MinValue, so the first key always begins a
                // fresh search.
                if (timeElapsed.TotalSeconds >= 1.5)
                {
                    _searchString = string.Empty;
                }

                _searchString += e.KeyChar;
                // FindString matches the start of each item's display text, which here is the
                // ClientList column.
                int index = lstAvailableClient.FindString(_searchString);
                if (index != -1)
                {
                    // Clearing first makes the match the only selected item in this multi-select
                    // list.
                    lstAvailableClient.SelectedItems.Clear();
                    lstAvailableClient.SelectedIndex = index;
                }
                _lastKeyPress = now;

                // Marking the key handled stops the list's own one-letter search from moving the
                // selection again.
                e.Handled = true;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("lstAvailableClient_KeyPress", ex, "");
            }
        }

        /// <summary>
        /// Same quick search as the available list, with its own timestamp; assigned items begin
        /// with "[Qty%:", so the search text has to match that prefix as well.
        /// </summary>
        private void lstAssignedClient_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                DateTime now = DateTime.Now;
                TimeSpan timeElapsed = now - _lastKeyPressAssignedClient;
                if (timeElapsed.TotalSeconds >= 1.5)
                {
                    _searchString = string.Empty;
                }

                _searchString += e.KeyChar;
                int index = lstAssignedClient.FindString(_searchString);
                if (index != -1)
                {
                    lstAssignedClient.SelectedItems.Clear();
                    lstAssignedClient.SelectedIndex = index;
                }
                _lastKeyPressAssignedClient = now;

                e.Handled = true;
            }
            catch (Exception ex)
            {
                ErrorLogger.HandleError("lstAssignedClient_KeyPress", ex, "");
            }
        }

        private void lstAssignedClient_DoubleClick(object sender, EventArgs e)
        {
            // Opens the quantity editor over the selected item.
            CreateEditBox(sender);
        }

        private void lstAssignedClient_MouseHover(object sender, EventArgs e)
        {
            try
            {
                // The tooltip is attached only when there is an item to edit; once set, it stays
                // on the list.
                if (lstAssignedClient.Items.Count > 0)
                {
                    tltMsg.UseFading = true;
                    tltMsg.UseAnimation = true;
                    tltMsg.IsBalloon = true;
                    tltMsg.ShowAlways = true;

                    // The balloon stays up for 5000 ms and appears 100 ms after the pointer rests
                    // on the list.
                    tltMsg.AutoPopDelay = 5000;
                    tltMsg.InitialDelay = 100;
                    tltMsg.ReshowDelay = 0;

                    tltMsg.SetToolTip(this.lstAssignedClient, "Double click on selected row for modify Qty%");
                }
            }
            catch { }
        }
        #endregion
    }
}
