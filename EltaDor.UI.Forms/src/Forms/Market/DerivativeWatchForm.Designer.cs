namespace EltaDor.UI.Forms.Market
{
    partial class DerivativeWatchForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private EltaDor.CustomControls.VirtualGrid grdDerivativeWatch;
        private System.Windows.Forms.ContextMenuStrip cxtMenuDerivativeWatch;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cxtMenuDerivativeWatch = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.grdDerivativeWatch = new EltaDor.CustomControls.VirtualGrid();
            ((System.ComponentModel.ISupportInitialize)(this.grdDerivativeWatch)).BeginInit();
            this.SuspendLayout();
            //
            // cxtMenuDerivativeWatch
            //
            this.cxtMenuDerivativeWatch.Name = "cxtMenuDerivativeWatch";
            this.cxtMenuDerivativeWatch.Size = new System.Drawing.Size(61, 4);
            //
            // grdDerivativeWatch
            //
            this.grdDerivativeWatch.DefaultColWidth = 25;
            this.grdDerivativeWatch.DefaultRowHeight = 22;
            this.grdDerivativeWatch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdDerivativeWatch.Font = new System.Drawing.Font("Tahoma", 10F);
            this.grdDerivativeWatch.Location = new System.Drawing.Point(0, 0);
            this.grdDerivativeWatch.Name = "grdDerivativeWatch";
            this.grdDerivativeWatch.ReadOnly = true;
            this.grdDerivativeWatch.Size = new System.Drawing.Size(900, 420);
            this.grdDerivativeWatch.TabIndex = 0;
            this.grdDerivativeWatch.CellClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdDerivativeWatch_CellClick);
            this.grdDerivativeWatch.CellDoubleClick += new Syncfusion.Windows.Forms.Grid.GridCellClickEventHandler(this.grdDerivativeWatch_CellDoubleClick);
            //
            // DerivativeWatchForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.Controls.Add(this.grdDerivativeWatch);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "DerivativeWatchForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Tag = "Derivative Watch";
            this.Text = "Derivative Watch";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DerivativeWatchForm_FormClosing);
            this.Load += new System.EventHandler(this.DerivativeWatchForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdDerivativeWatch)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
