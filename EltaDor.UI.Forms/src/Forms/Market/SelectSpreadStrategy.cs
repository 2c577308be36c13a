/*
 * Lists the strategies loaded from StrategyMakerDAL and preselects the first. The chosen name is
 * returned through StrategyName on Apply, Enter or a double-click.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using EltaDor.DAL;
using EltaDor.UI.Forms.Base;

namespace EltaDor.UI.Forms.Market
{
    /// <summary>
    /// Chooses one of the spread strategies made in the strategy maker; OK gives its name in
    /// StrategyName.
    /// </summary>
    public class SelectSpreadStrategy : BaseForm
    {
        private ListBox lstStrategy;
        private Button btnApply;
        private Button btnCancel;

        public SelectSpreadStrategy()
        {
            InitializeComponent();
            using (StrategyMakerDAL strategyMakerDAL = new StrategyMakerDAL())
            {
                ArrayList strategies = strategyMakerDAL.LoadStrategies();
                if (strategies != null)
                    lstStrategy.Items.AddRange(strategies.ToArray());
            }
            // With no strategies, Apply and Enter do nothing, so only Cancel closes and
            // StrategyName stays null.
            btnApply.Enabled = lstStrategy.Items.Count > 0;
            if (lstStrategy.Items.Count > 0)
                lstStrategy.SelectedIndex = 0;
        }

        public string StrategyName { get; private set; }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // A double-click on an empty list reaches here with no selection.
            if (lstStrategy.SelectedItem == null)
                return;
            StrategyName = lstStrategy.SelectedItem.ToString();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.lstStrategy = new System.Windows.Forms.ListBox();
            this.btnApply = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lstStrategy
            // 
            this.lstStrategy.Location = new System.Drawing.Point(12, 12);
            this.lstStrategy.Name = "lstStrategy";
            this.lstStrategy.Size = new System.Drawing.Size(220, 134);
            this.lstStrategy.TabIndex = 0;
            this.lstStrategy.DoubleClick += new System.EventHandler(this.btnApply_Click);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(76, 154);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(75, 23);
            this.btnApply.TabIndex = 1;
            this.btnApply.Text = "Apply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(157, 154);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            // 
            // SelectSpreadStrategy
            // 
            this.AcceptButton = this.btnApply;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(244, 188);
            this.Controls.Add(this.lstStrategy);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelectSpreadStrategy";
            this.Text = "Select Strategy";
            this.ResumeLayout(false);
        }
    }
}
