/*
 * A dialog that switches between two alternatives and then restarts the process so the choice
 * takes effect. The string passed to the constructor picks the mode. In "SwapApplication" mode,
 * the Source appSetting in the shared configuration document is set to "7" or "6" and saved to a
 * config file chosen by the MySQL port. In "SwapMarketPulse" mode, the MPIsEnableIconAndText
 * column is written through PreferencesDAL. Load checks the radio button for the active choice and
 * records it in iseltador, and the CheckedChanged handlers enable Apply only when the selection
 * differs from it.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using EltaDor.UI.Forms.Base;
using EltaDor.Utility;
using System.IO;
using System.Reflection;
using System.Xml;
using EltaDor.Framework;
using EltaDor.Framework.Controllers;
using EltaDor.UI.Utility;
using System.Diagnostics;
using EltaDor.DAL;

namespace EltaDor.UI.Forms.Tools
{
    public class SwapApplication : BaseForm
    {

        #region Script Code

        /// <summary>
        /// File that Apply saves the configuration to; it is set only by Load in "SwapApplication"
        /// mode. If the port is neither 3313 nor 3312, it holds just the directory.
        /// </summary>
        string strPath = string.Empty;
        /// <summary>
        /// Mode selector; with the parameterless constructor it stays empty, so neither Load nor
        /// Apply matches a branch.
        /// </summary>
        string SwapName = string.Empty;

        #region Constructor

        public SwapApplication()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        /// <summary>
        /// The name must not be null, because Equals is called on it directly.
        /// </summary>
        public SwapApplication(string name)
        {
            InitializeComponent();
            SwapName = name;
            if (name.Equals("SwapMarketPulse"))
                this.Text = "Swap MarketPulse";
            else
                this.Text = "Swap Application";
        }

        #endregion Constructor

        #region SwapApplication Events

        private void SwapApplication_Load(object sender, EventArgs e)
        {
            if (SwapName.Equals("SwapApplication"))
            {
                strPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
                strPath = strPath.Replace("file:\\", "");

                if (ConfigurationService.MySQLPort.Equals("3313"))
                {
                    strPath = strPath + "\\MarketPulse.exe.config";
                }
                else if (ConfigurationService.MySQLPort.Equals("3312"))
                {
                    strPath = strPath + "\\EltaDor.UI.Forms.exe.config";
                }

                // A trading source of "7" means the rdbMarketPulse choice is active, so that
                // button is highlighted and preselected and iseltador becomes false.
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    rdbMarketPulse.GradientStart = System.Drawing.Color.LightGreen;
                    rdbMarketPulse.GradientEnd = System.Drawing.Color.DarkGreen;
                    rdbMarketPulse.ForeColor = System.Drawing.Color.DarkBlue;
                    lblMarketPulse.ForeColor = System.Drawing.Color.DarkBlue;
                    this.rdbMarketPulse.Checked = true;
                    iseltador = false;
                }
                else
                {
                    rdbEltaDor.GradientStart = System.Drawing.Color.LightGreen;
                    rdbEltaDor.GradientEnd = System.Drawing.Color.DarkGreen;
                    rdbEltaDor.ForeColor = System.Drawing.Color.DarkBlue;
                    lblEltaDor.ForeColor = System.Drawing.Color.DarkBlue;
                    // Setting Checked raises rdbEltaDor_CheckedChanged while iseltador still holds
                    // its earlier value (false on first load), which enables Apply; the disable
                    // below undoes that.
                    this.rdbEltaDor.Checked = true;
                    iseltador = true;
                }

                this.btnApply.Enabled = false;
            }
            else if (SwapName.Equals("SwapMarketPulse"))
            {
                // In this mode the same two buttons are reused: rdbEltaDor stands for the ribbon
                // menu and rdbMarketPulse for the basic menu.
                rdbMarketPulse.Text = "Basic Menu";
                rdbEltaDor.Text = "Ribbon Menu";
                lblEltaDor.Text = "( Apply Ribbon style gallery menu )";
                lblMarketPulse.Text = "( Apply Basic Menu )";
                lblEltaDor.Location = new System.Drawing.Point(rdbMarketPulse.Location.X - 4, 112);
                lblMarketPulse.Location = new System.Drawing.Point(rdbMarketPulse.Location.X - 4, 50);
                // Outside source "7" no button is preselected, and Apply keeps its state from
                // InitializeComponent.
                if (ConfigurationService.getTradingSource().Equals("7"))
                {
                    // A true flag maps to rdbEltaDor, the same mapping Apply uses when it writes 1
                    // for rdbEltaDor.
                    if (PreferencesController.MPIsEnableIconAndText)
                    {
                        rdbEltaDor.GradientStart = System.Drawing.Color.LightGreen;
                        rdbEltaDor.GradientEnd = System.Drawing.Color.DarkGreen;
                        rdbEltaDor.ForeColor = System.Drawing.Color.DarkBlue;
                        lblEltaDor.ForeColor = System.Drawing.Color.DarkBlue;
                        this.rdbEltaDor.Checked = true;
                        iseltador = true;
                    }
                    else
                    {
                        rdbMarketPulse.GradientStart = System.Drawing.Color.LightGreen;
                        rdbMarketPulse.GradientEnd = System.Drawing.Color.DarkGreen;
                        rdbMarketPulse.ForeColor = System.Drawing.Color.DarkBlue;
                        lblMarketPulse.ForeColor = System.Drawing.Color.DarkBlue;
                        this.rdbMarketPulse.Checked = true;
                        iseltador = false;
                    }
                    this.btnApply.Enabled = false;
                }
            }
        }

        /// <summary>
        /// True when the edition or menu that is currently active is the one shown by rdbEltaDor;
        /// set in Load and compared against the selection in the CheckedChanged handlers.
        /// </summary>
        bool iseltador = false;

        /// <summary>
        /// Only the checked case acts; when this button is unchecked, the handler of the newly
        /// checked button decides whether Apply is enabled.
        /// </summary>
        private void rdbMarketPulse_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (rdbMarketPulse.Checked && iseltador)
                    this.btnApply.Enabled = true;
                else if (rdbMarketPulse.Checked && !iseltador)
                    this.btnApply.Enabled = false;
            }
            catch
            {
            }
        }

        private void rdbEltaDor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirror of the handler above: Apply is enabled only when rdbEltaDor is chosen
                // while the other option is active.
                if (rdbEltaDor.Checked && !iseltador)
                    this.btnApply.Enabled = true;
                else if (rdbEltaDor.Checked && iseltador)
                    this.btnApply.Enabled = false;
            }
            catch
            {
            }
        }

        #endregion SwapApplication Events

        #region Buttons Click Events

        private void btnApply_Click(object sender, EventArgs e)
        {
            try
            {
                if (SwapName.Equals("SwapApplication"))
                {
                    DialogResult result = CommonUtility.ShowMessage("Do you want to Swap Application ?", "Swapping Application...", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    if (result == DialogResult.Yes)
                    {
                        // Finds the appSettings add element whose key is Source in the in-memory
                        // document; if it is absent, nothing is saved and no restart happens.
                        XmlNode xmlnode = EltaDorApplication.configDoc.SelectSingleNode("configuration/appSettings/add[@key = 'Source' ]");
                        if (xmlnode != null)
                        {
                            if (rdbMarketPulse.Checked)
                                xmlnode.Attributes.GetNamedItem("value").Value = "7";
                            else
                                xmlnode.Attributes.GetNamedItem("value").Value = "6";

                            // The save must come before the restart so that the new instance reads
                            // the updated Source value from this file.
                            EltaDorApplication.configDoc.Save(strPath);
                            // The restart flag is set before Application.Restart, and the current
                            // process is then killed at once, so normal shutdown does not run
                            // after the new instance is launched.
                            ConfigurationService.isRestartingApp = true;
                            Application.Restart();
                            Process.GetCurrentProcess().Kill();
                        }
                    }
                   }
                else if (SwapName.Equals("SwapMarketPulse"))
                {
                    DialogResult result = CommonUtility.ShowMessage("Do you want to Swap Market Pulse Menu ?", "Swapping Application...", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);
                    if (result == DialogResult.Yes)
                    {
                        // The ribbon choice (rdbEltaDor) is stored as 1 and the basic menu as 0.
                        int isEnableNewMenu = rdbEltaDor.Checked ? 1 : 0;
                        using (PreferencesDAL preferenceDal = new PreferencesDAL())
                        {
                            // The statement has no WHERE clause, so it sets the column on every
                            // row of workspacepreferences.
                            preferenceDal.UpdateMktOpenWithTab("update workspacepreferences set MPIsEnableIconAndText = " + isEnableNewMenu);
                        }
                        ConfigurationService.isRestartingApp = true;
                        Application.Restart();
                        Process.GetCurrentProcess().Kill();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures from the save, the database update or the restart are shown here, and
                // the dialog stays open.
                CommonUtility.ShowMessage(ex.Message, "Swapping Application...", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #endregion Buttons Click Events

        #endregion Script Code

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer container; the base class handles the
            // rest.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.rdbMarketPulse = new Syncfusion.Windows.Forms.Tools.RadioButtonAdv();
            this.pnlSwapApp = new System.Windows.Forms.Panel();
            this.lblEltaDor = new Syncfusion.Windows.Forms.Tools.AutoLabel();
            this.lblMarketPulse = new Syncfusion.Windows.Forms.Tools.AutoLabel();
            this.btnApply = new Syncfusion.Windows.Forms.ButtonAdv();
            this.rdbEltaDor = new Syncfusion.Windows.Forms.Tools.RadioButtonAdv();
            ((System.ComponentModel.ISupportInitialize)(this.rdbMarketPulse)).BeginInit();
            this.pnlSwapApp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdbEltaDor)).BeginInit();
            this.SuspendLayout();
            // 
            // rdbMarketPulse
            // 
            this.rdbMarketPulse.BackgroundStyle = Syncfusion.Windows.Forms.Tools.CheckBoxAdvBackStyle.Gradient;
            this.rdbMarketPulse.BeforeTouchSize = new System.Drawing.Size(150, 25);
            this.rdbMarketPulse.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rdbMarketPulse.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdbMarketPulse.Font = new System.Drawing.Font("Castellar", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbMarketPulse.Location = new System.Drawing.Point(136, 23);
            this.rdbMarketPulse.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(89)))), ((int)(((byte)(91)))));
            this.rdbMarketPulse.Name = "rdbMarketPulse";
            this.rdbMarketPulse.Size = new System.Drawing.Size(150, 25);
            this.rdbMarketPulse.TabIndex = 7;
            this.rdbMarketPulse.Text = "MarketPulse";
            this.rdbMarketPulse.ThemesEnabled = false;
            this.rdbMarketPulse.CheckChanged += new System.EventHandler(this.rdbMarketPulse_CheckedChanged);
            // 
            // pnlSwapApp
            // 
            this.pnlSwapApp.Controls.Add(this.lblEltaDor);
            this.pnlSwapApp.Controls.Add(this.lblMarketPulse);
            this.pnlSwapApp.Controls.Add(this.btnApply);
            this.pnlSwapApp.Controls.Add(this.rdbEltaDor);
            this.pnlSwapApp.Controls.Add(this.rdbMarketPulse);
            this.pnlSwapApp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSwapApp.Location = new System.Drawing.Point(0, 0);
            this.pnlSwapApp.Name = "pnlSwapApp";
            this.pnlSwapApp.Size = new System.Drawing.Size(422, 182);
            this.pnlSwapApp.TabIndex = 6;
            // 
            // lblEltaDor
            // 
            this.lblEltaDor.Font = new System.Drawing.Font("Kristen ITC", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblEltaDor.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblEltaDor.Location = new System.Drawing.Point(39, 108);
            this.lblEltaDor.Name = "lblEltaDor";
            this.lblEltaDor.Size = new System.Drawing.Size(345, 18);
            this.lblEltaDor.TabIndex = 9;
            this.lblEltaDor.Text = "( Dealer/ Advisor\'s desktop exe of Trade AnyWhere )";
            // 
            // lblMarketPulse
            // 
            this.lblMarketPulse.Font = new System.Drawing.Font("Kristen ITC", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMarketPulse.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblMarketPulse.Location = new System.Drawing.Point(39, 46);
            this.lblMarketPulse.Name = "lblMarketPulse";
            this.lblMarketPulse.Size = new System.Drawing.Size(344, 18);
            this.lblMarketPulse.TabIndex = 7;
            this.lblMarketPulse.Text = "( Client/ Investor\'s desktop exe of Trade AnyWhere )";
            // 
            // btnApply
            // 
            this.btnApply.BeforeTouchSize = new System.Drawing.Size(53, 23);
            this.btnApply.BorderStyleAdv = Syncfusion.Windows.Forms.ButtonAdvBorderStyle.RoundedRectangle;
            this.btnApply.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnApply.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.btnApply.IsBackStageButton = false;
            this.btnApply.Location = new System.Drawing.Point(185, 143);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(53, 23);
            this.btnApply.TabIndex = 8;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // rdbEltaDor
            // 
            this.rdbEltaDor.BackgroundStyle = Syncfusion.Windows.Forms.Tools.CheckBoxAdvBackStyle.Gradient;
            this.rdbEltaDor.BeforeTouchSize = new System.Drawing.Size(150, 25);
            this.rdbEltaDor.BorderSingle = System.Windows.Forms.ButtonBorderStyle.Outset;
            this.rdbEltaDor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.rdbEltaDor.Font = new System.Drawing.Font("Castellar", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rdbEltaDor.Location = new System.Drawing.Point(136, 86);
            this.rdbEltaDor.MetroColor = System.Drawing.Color.FromArgb(((int)(((byte)(88)))), ((int)(((byte)(89)))), ((int)(((byte)(91)))));
            this.rdbEltaDor.Name = "rdbEltaDor";
            this.rdbEltaDor.Size = new System.Drawing.Size(150, 25);
            this.rdbEltaDor.TabIndex = 8;
            this.rdbEltaDor.Text = "EltaDor";
            this.rdbEltaDor.ThemesEnabled = false;
            this.rdbEltaDor.CheckChanged += new System.EventHandler(this.rdbEltaDor_CheckedChanged);
            // 
            // SwapApplication
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.ClientSize = new System.Drawing.Size(422, 182);
            this.Controls.Add(this.pnlSwapApp);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SwapApplication";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Swap Application";
            this.Load += new System.EventHandler(this.SwapApplication_Load);
            ((System.ComponentModel.ISupportInitialize)(this.rdbMarketPulse)).EndInit();
            this.pnlSwapApp.ResumeLayout(false);
            this.pnlSwapApp.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rdbEltaDor)).EndInit();
            this.ResumeLayout(false);

        }


        /// <summary>
        /// The CheckChanged events of both radio buttons are wired to the handlers above inside
        /// InitializeComponent.
        /// </summary>
        private Syncfusion.Windows.Forms.Tools.RadioButtonAdv rdbMarketPulse;
        private System.Windows.Forms.Panel pnlSwapApp;
        private Syncfusion.Windows.Forms.Tools.RadioButtonAdv rdbEltaDor;
        private Syncfusion.Windows.Forms.ButtonAdv btnApply;
        private Syncfusion.Windows.Forms.Tools.AutoLabel lblMarketPulse;
        private Syncfusion.Windows.Forms.Tools.AutoLabel lblEltaDor;

        #endregion Windows Form Designer generated code
    }
}
