/*
 * A small fixed dialog for choosing an exchange segment and then showing an index window for it
 * inside the main window. On load it positions itself next to an open IndexViewForm, fills the
 * combo box from the exchange list service and applies the theme. OK looks for an open
 * SetIndexForm already showing the chosen exchange; if there is none, it opens a new one as an MDI
 * child of MainForm, and then the dialog closes. Every handler catches its exceptions and logs
 * them through ErrorLogger under a numbered message key.
 */
#region Namespace

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EltaDor.Framework;
using EltaDor.Utility.Logging;
using EltaDor.UI.Forms.Base;
using EltaDor.Framework.Services;

#endregion

namespace EltaDor.UI.Forms.View
{
    /// <summary>
    /// All Indexes Form 
    /// </summary>
    public class AllIndexesForm : BaseForm
    {
        #region Variables

        private IContainer components;
        private ComboBox cboSegment;
        private Button btnOK;
        private Button btnCancel;

        /// <summary>
        /// Prefix for the error keys; each handler appends its own digit ("1" load, "2" cancel, "3"
        /// OK, "4" keys), so a logged key names the handler that failed.
        /// </summary>
        private string strMessageString = "Forms.View.AllIndexesForm.";

        #endregion

        #region  Contructor

        public AllIndexesForm()
        {
            InitializeComponent();
        }

        #endregion

        #region Designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cboSegment = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            // 
            // cboSegment
            // 
            this.cboSegment.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cboSegment.FormattingEnabled = true;
            this.cboSegment.Location = new Point(34, 24);
            this.cboSegment.Name = "cboSegment";
            this.cboSegment.Size = new Size(99, 21);
            this.cboSegment.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new Point(9, 61);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(70, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new Point(90, 61);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(70, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // AllIndexesForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(168, 88);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.cboSegment);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AllIndexesForm";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "All Indexes";
            this.FormClosed += new FormClosedEventHandler(this.AllIndexesForm_FormClosed);
            this.KeyDown += new KeyEventHandler(this.AllIndexesForm_KeyDown);
            this.Load += new EventHandler(this.AllIndexesForm_Load);
            this.ResumeLayout(false);
        }

        #endregion

        #region FormEvents

        /// <summary>
        /// Form Load Event to Initialize other Objects and Invoke Methods on Form Load.
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void AllIndexesForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Position, list and theme run in this order; an exception stops the remaining
                // steps and is only logged, so the dialog still opens.
                SetPosition();
                populateSegment();
                ApplyTheam(this.Name, Application.OpenForms);
            }
            catch (Exception exp)
            {
                ErrorLogger.HandleError("AllIndexesForm_Load", exp, strMessageString + "1");
            }
        }

        #endregion

        #region ButtonEvents

        /// <summary>
        /// OK Button Event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                bool found = false;
                // With no selection (only possible when the list came back empty) OK does nothing
                // and the dialog stays open.
                if (cboSegment.SelectedIndex != -1)
                {
                    FormCollection forms = Application.OpenForms;
                    if (forms.Count > 0)
                    {
                        // Forms are matched by their Name string, not their type, and both sides
                        // are trimmed, so "NSE " matches "NSE".
                        foreach (Form newForm in forms)
                        {
                            string name = newForm.Name;
                            if (name == "SetIndexForm")
                            {
                                SetIndexForm objHM = (SetIndexForm)newForm;
                                if (objHM.ExchangeName.Trim() == cboSegment.Text.Trim())
                                {
                                    found = true;
                                    break;
                                }
                            }

                        }
                    }
                    // The second pass runs only when no existing window shows this exchange, so
                    // each exchange gets at most one window from here.
                    if (!found)
                    {
                        if (forms.Count > 0)
                        {
                            foreach (Form newForm in forms)
                            {
                                string name = newForm.Name;
                                if (name == "MainForm")
                                {
                                    // The window opens in the first form named MainForm; if no
                                    // such form is open, nothing is shown but the dialog still
                                    // closes.
                                    SetIndexForm objHM = new SetIndexForm();
                                    MainForm objMForm = (MainForm)newForm;
                                    objHM.ExchangeName = cboSegment.Text.Trim();
                                    objHM.TopMost = false;
                                    objHM.MdiParent = objMForm;
                                    objHM.Show();
                                    break;
                                }

                            }
                        }
                    }
                    
                    // Closing happens whether a window was found, created or neither.
                    Close();
                }
            }
            catch (System.Exception exp)
            {
                ErrorLogger.HandleError("btnOK_Click", exp, strMessageString + "3");
            }
        }

        /// <summary>
        /// Cancel Button Event
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception exp)
            {
                ErrorLogger.HandleError("btnCancel_Click", exp, strMessageString + "2");
            }
        }
        #endregion

        #region KeyEvents

        /// <summary>
        /// KeyDown Event to close the form from keyboard.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">An object that contains the event data.</param>
        private void AllIndexesForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set, so Escape reaches the form even while the combo box has
                // focus.
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
            catch (Exception exp)
            {
                ErrorLogger.HandleError("AllIndexesForm_KeyDown", exp, strMessageString + "4");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// There is no break, so with several IndexViewForms open the last one enumerated decides
        /// the position: LeftVal 100 and Top 50 give Left 102 and Top 70. TopMost is set even when
        /// none is open.
        /// </summary>
        private void SetPosition()
        {
            FormCollection forms = Application.OpenForms;

            if (forms.Count > 0)
            {
                foreach (Form newForm in forms)
                {
                    string name = newForm.Name;
                    if (name == "IndexViewForm")
                    {
                        IndexViewForm objIVF = (IndexViewForm)newForm;
                        this.Left = objIVF.LeftVal + 2;
                        this.Top = objIVF.Top + 20;
                    }

                }
            }

            this.TopMost = true;
        }

        private void populateSegment()
        {
            List<string> l = LookUpService.GetExchangeList();
            // Sorting puts the entries in alphabetical order, so SelectedIndex 0 below picks the
            // alphabetically first exchange.
            l.Sort();
            foreach (string exchange in l)
            {
                if (!exchange.Equals("MCX"))
                {
                    this.cboSegment.Items.Add(exchange);
                }
                else
                {
                    // "MCX" is compared case-sensitively and kept only when the dealer's own
                    // exchange list contains it; every other exchange is always added.
                    if (EltaDorApplication.DealerInfo.ExchangeList.Contains("MCX"))
                    {
                        this.cboSegment.Items.Add(exchange);
                    }
                }
            }

            // On an empty list this assignment throws, and the load handler logs the error.
            this.cboSegment.SelectedIndex = 0;


        }

        #endregion



        private void AllIndexesForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Runs after every kind of close (OK, Cancel, Escape or the window frame) and hands
            // focus back to the owning form.
            this.Owner.Focus();

        }
    }
}
