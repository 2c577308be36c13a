/*
 * Shows a table of rows in a read-only grid and lets the user pick one, exposing the first column
 * as scrip and the second, when present, as series. The data table constructor binds the grid, and
 * Load sizes its columns. As the current row moves, RowEnter copies its values into the
 * properties. Return or a cell click confirms the pick and closes the form. The IsEnter flag marks
 * a confirmed pick so that FormClosed keeps scrip, and any other close clears it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    public class ScripSearch : BaseForm
    {
        #region "FIELDS"

        /// <summary>
        /// Starts empty rather than null, so a caller reading scrip before any row is entered gets
        /// an empty string.
        /// </summary>
        private string _scrip = string.Empty;
        private string _series = string.Empty;
       
        #endregion
           

        #region "PROPERTIES"

        public string scrip
        {
            get { return _scrip; }
            set { _scrip = value; }
        }

        public string series
        {
            get { return _series; }
            set { _series = value; }
        }

        #endregion


        #region "CONSTRUCTORS"
        public ScripSearch()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Turning off the add-row keeps only the table's own rows in the grid, so the blank
        /// new-row line cannot be entered or picked.
        /// </summary>
        public ScripSearch(DataTable dtScripSearch)
        {
            InitializeComponent();
            try
            {
                this.dgvScripSearch.DataSource = dtScripSearch;
                this.dgvScripSearch.AllowUserToAddRows = false;

            }
            catch (Exception)
            {
            }
        }

        #endregion

        #region "METHODS"

        private System.ComponentModel.IContainer components;

        private DataGridView dgvScripSearch;

        /// <summary>
        /// Set only on a confirmed pick; FormClosed reads it to decide whether scrip survives the
        /// close.
        /// </summary>
        private bool IsEnter;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Two or more columns get 170 and 50 pixels, and a single column gets 200. With no
        /// columns, Columns[0] throws and the catch leaves the grid unchanged.
        /// </summary>
        private void ScripSearch_Load(object sender, EventArgs e)
        {
            try
            {
                if (dgvScripSearch.Columns.Count > 1)
                {
                    dgvScripSearch.Columns[0].Width = 170;
                    dgvScripSearch.Columns[1].Width = 50;
                }
                else
                {
                    dgvScripSearch.Columns[0].Width = 200;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Row index -1 is the header row, so header clicks are ignored. A null cell value throws
        /// in ToString, which is swallowed, and the form stays open.
        /// </summary>
        private void dgvScripSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (e.RowIndex != -1)
                {
                    scrip = dgvScripSearch.Rows[e.RowIndex].Cells[0].Value.ToString();
                    if (dgvScripSearch.Rows[e.RowIndex].Cells.Count > 1)
                    {
                        series = dgvScripSearch.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    this.Close();
                    IsEnter = true;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Escape closes without setting IsEnter, so FormClosed clears scrip. Return is ignored
        /// until some row has filled scrip, and IsEnter is set before Close so the value is kept.
        /// </summary>
        private void dgvScripSearch_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            try
            {
                if (e.KeyCode.Equals(Keys.Escape))
                {
                    this.Close();
                }
                if (e.KeyCode.Equals(Keys.Return) && !string.IsNullOrEmpty(scrip))
                {
                    this.IsEnter = true;
                    this.Close();
                }
            }
            catch (Exception)
            {
            }
        }

        private void dgvScripSearch_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (!this.IsEnter)
                {
                    scrip = dgvScripSearch.Rows[e.RowIndex].Cells[0].Value.ToString();
                    if (dgvScripSearch.Rows[e.RowIndex].Cells.Count > 1)
                    {
                        series = dgvScripSearch.Rows[e.RowIndex].Cells[1].Value.ToString();
                    }
                    this.IsEnter = false;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Only scrip is cleared here; series keeps whatever the last entered row gave it.
        /// </summary>
        private void ScripSearch_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (!IsEnter)
                {
                    scrip = "";
                }
            }
            catch (Exception)
            {
            }
        }

        #endregion


        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dgvScripSearch = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.dgvScripSearch)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvScripSearch
            // 
            this.dgvScripSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvScripSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvScripSearch.Location = new System.Drawing.Point(0, 0);
            this.dgvScripSearch.Name = "dgvScripSearch";
            this.dgvScripSearch.ReadOnly = true;
            this.dgvScripSearch.RowHeadersWidth = 20;
            this.dgvScripSearch.Size = new System.Drawing.Size(252, 227);
            this.dgvScripSearch.TabIndex = 0;
            this.dgvScripSearch.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScripSearch_CellClick);
            this.dgvScripSearch.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvScripSearch_RowEnter);
            this.dgvScripSearch.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.dgvScripSearch_PreviewKeyDown);
            // 
            // ScripSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(252, 227);
            this.Controls.Add(this.dgvScripSearch);
            this.MaximizeBox = false;
            this.Name = "ScripSearch";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Search Scrip";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScripSearch_FormClosed);
            this.Load += new System.EventHandler(this.ScripSearch_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvScripSearch)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
