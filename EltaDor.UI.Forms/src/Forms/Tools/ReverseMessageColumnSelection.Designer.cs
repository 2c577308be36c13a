using EltaDor.Framework.Views;


namespace EltaDor.UI.Forms.Tools
{
    partial class ReverseMessageColumnSelection
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

       #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReverseMessageColumnSelection));
            this.lstAvailableColumnsMktWatColSel = new System.Windows.Forms.ListBox();
            this.lstSelectedColumnsMktWatColSel = new System.Windows.Forms.ListBox();
            this.lblAvailableColumnsMktWatColSel = new System.Windows.Forms.Label();
            this.lblSelectedColumnsMktWatColSel = new System.Windows.Forms.Label();
            this.btnSaveMktWatColSel = new System.Windows.Forms.Button();
            this.btnMoveUpMktWatColSel = new System.Windows.Forms.Button();
            this.btnMoveDownMktWatColSel = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnAddMktWatColSel = new System.Windows.Forms.Button();
            this.btnRemoveMktWatColSel = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cboRverseMessageType = new System.Windows.Forms.ComboBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblMsg = new System.Windows.Forms.Label();
            this.btnCancelMktWatColSel = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstAvailableColumnsMktWatColSel
            // 
            this.lstAvailableColumnsMktWatColSel.FormattingEnabled = true;
            this.lstAvailableColumnsMktWatColSel.Location = new System.Drawing.Point(3, 3);
            this.lstAvailableColumnsMktWatColSel.Name = "lstAvailableColumnsMktWatColSel";
            this.lstAvailableColumnsMktWatColSel.ScrollAlwaysVisible = true;
            this.lstAvailableColumnsMktWatColSel.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstAvailableColumnsMktWatColSel.Size = new System.Drawing.Size(169, 238);
            this.lstAvailableColumnsMktWatColSel.TabIndex = 4;
            // 
            // lstSelectedColumnsMktWatColSel
            // 
            this.lstSelectedColumnsMktWatColSel.FormattingEnabled = true;
            this.lstSelectedColumnsMktWatColSel.Location = new System.Drawing.Point(266, 3);
            this.lstSelectedColumnsMktWatColSel.Name = "lstSelectedColumnsMktWatColSel";
            this.lstSelectedColumnsMktWatColSel.ScrollAlwaysVisible = true;
            this.lstSelectedColumnsMktWatColSel.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.lstSelectedColumnsMktWatColSel.Size = new System.Drawing.Size(190, 238);
            this.lstSelectedColumnsMktWatColSel.TabIndex = 7;
            // 
            // lblAvailableColumnsMktWatColSel
            // 
            this.lblAvailableColumnsMktWatColSel.AutoSize = true;
            this.lblAvailableColumnsMktWatColSel.Location = new System.Drawing.Point(40, 47);
            this.lblAvailableColumnsMktWatColSel.Name = "lblAvailableColumnsMktWatColSel";
            this.lblAvailableColumnsMktWatColSel.Size = new System.Drawing.Size(93, 13);
            this.lblAvailableColumnsMktWatColSel.TabIndex = 3;
            this.lblAvailableColumnsMktWatColSel.Text = "Available Columns";
            // 
            // lblSelectedColumnsMktWatColSel
            // 
            this.lblSelectedColumnsMktWatColSel.AutoSize = true;
            this.lblSelectedColumnsMktWatColSel.Location = new System.Drawing.Point(315, 47);
            this.lblSelectedColumnsMktWatColSel.Name = "lblSelectedColumnsMktWatColSel";
            this.lblSelectedColumnsMktWatColSel.Size = new System.Drawing.Size(91, 13);
            this.lblSelectedColumnsMktWatColSel.TabIndex = 4;
            this.lblSelectedColumnsMktWatColSel.Text = "Selected Columns";
            // 
            // btnSaveMktWatColSel
            // 
            this.btnSaveMktWatColSel.Location = new System.Drawing.Point(6, 10);
            this.btnSaveMktWatColSel.Name = "btnSaveMktWatColSel";
            this.btnSaveMktWatColSel.Size = new System.Drawing.Size(66, 23);
            this.btnSaveMktWatColSel.TabIndex = 1;
            this.btnSaveMktWatColSel.Text = "Save";
            this.btnSaveMktWatColSel.UseVisualStyleBackColor = true;
            this.btnSaveMktWatColSel.Click += new System.EventHandler(this.btnSaveMktWatColSel_Click);
            // 
            // btnMoveUpMktWatColSel
            // 
            this.btnMoveUpMktWatColSel.Location = new System.Drawing.Point(178, 69);
            this.btnMoveUpMktWatColSel.Name = "btnMoveUpMktWatColSel";
            this.btnMoveUpMktWatColSel.Size = new System.Drawing.Size(80, 23);
            this.btnMoveUpMktWatColSel.TabIndex = 8;
            this.btnMoveUpMktWatColSel.Text = "Move Up";
            this.btnMoveUpMktWatColSel.UseVisualStyleBackColor = true;
            this.btnMoveUpMktWatColSel.Click += new System.EventHandler(this.btnMoveUpMktWatColSel_Click);
            // 
            // btnMoveDownMktWatColSel
            // 
            this.btnMoveDownMktWatColSel.Location = new System.Drawing.Point(178, 101);
            this.btnMoveDownMktWatColSel.Name = "btnMoveDownMktWatColSel";
            this.btnMoveDownMktWatColSel.Size = new System.Drawing.Size(80, 23);
            this.btnMoveDownMktWatColSel.TabIndex = 9;
            this.btnMoveDownMktWatColSel.Text = "Move Down";
            this.btnMoveDownMktWatColSel.UseVisualStyleBackColor = true;
            this.btnMoveDownMktWatColSel.Click += new System.EventHandler(this.btnMoveDownMktWatColSel_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lstAvailableColumnsMktWatColSel);
            this.panel1.Controls.Add(this.lstSelectedColumnsMktWatColSel);
            this.panel1.Controls.Add(this.btnAddMktWatColSel);
            this.panel1.Controls.Add(this.btnRemoveMktWatColSel);
            this.panel1.Controls.Add(this.btnMoveUpMktWatColSel);
            this.panel1.Controls.Add(this.btnMoveDownMktWatColSel);
            this.panel1.Location = new System.Drawing.Point(6, 66);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(460, 245);
            this.panel1.TabIndex = 21;

            // 
            // btnAddMktWatColSel
            // 
            this.btnAddMktWatColSel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnAddMktWatColSel.Image = ((System.Drawing.Image)(resources.GetObject("btnAddMktWatColSel.Image")));
            this.btnAddMktWatColSel.Location = new System.Drawing.Point(199, 28);
            this.btnAddMktWatColSel.Name = "btnAddMktWatColSel";
            this.btnAddMktWatColSel.Size = new System.Drawing.Size(39, 32);
            this.btnAddMktWatColSel.TabIndex = 5;
            this.btnAddMktWatColSel.UseVisualStyleBackColor = true;
            this.btnAddMktWatColSel.Click += new System.EventHandler(this.btnAddMktWatColSel_Click);
            // 
            // btnRemoveMktWatColSel
            // 
            this.btnRemoveMktWatColSel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRemoveMktWatColSel.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveMktWatColSel.Image")));
            this.btnRemoveMktWatColSel.Location = new System.Drawing.Point(199, 133);
            this.btnRemoveMktWatColSel.Name = "btnRemoveMktWatColSel";
            this.btnRemoveMktWatColSel.Size = new System.Drawing.Size(39, 32);
            this.btnRemoveMktWatColSel.TabIndex = 6;
            this.btnRemoveMktWatColSel.UseVisualStyleBackColor = true;
            this.btnRemoveMktWatColSel.Click += new System.EventHandler(this.btnRemoveMktWatColSel_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.cboRverseMessageType);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.lblAvailableColumnsMktWatColSel);
            this.groupBox1.Controls.Add(this.lblSelectedColumnsMktWatColSel);
            this.groupBox1.Controls.Add(this.panel1);
            
            this.groupBox1.Location = new System.Drawing.Point(2, -5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(471, 350);
            this.groupBox1.TabIndex = 25;
            this.groupBox1.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(123, 13);
            this.label1.TabIndex = 29;
            this.label1.Text = "Reverse Message Type:";
            // 
            // cboRverseMessageType
            // 
            this.cboRverseMessageType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboRverseMessageType.FormattingEnabled = true;
            this.cboRverseMessageType.Items.AddRange(new object[] {
            "Order Response",
            "Modify Order",
            "Cancel Orders",
            "Rejected Order",
            "Trade",
            "Partial Trade"});
            this.cboRverseMessageType.Location = new System.Drawing.Point(141, 17);
            this.cboRverseMessageType.Name = "cboRverseMessageType";
            this.cboRverseMessageType.Size = new System.Drawing.Size(103, 21);
            this.cboRverseMessageType.TabIndex = 28;
            this.cboRverseMessageType.SelectedIndexChanged += new System.EventHandler(this.cboRverseMessageType_SelectedIndexChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lblMsg);
            this.groupBox2.Controls.Add(this.btnCancelMktWatColSel);
            this.groupBox2.Controls.Add(this.btnSaveMktWatColSel);
            this.groupBox2.Location = new System.Drawing.Point(9, 308);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(462, 36);
            this.groupBox2.TabIndex = 27;
            this.groupBox2.TabStop = false;
            // 
            // lblMsg
            // 
            this.lblMsg.AutoSize = true;
            this.lblMsg.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.lblMsg.ForeColor = System.Drawing.Color.Maroon;
            this.lblMsg.Location = new System.Drawing.Point(200, 16);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(0, 14);
            this.lblMsg.TabIndex = 18;
            // 
            // btnCancelMktWatColSel
            // 
            this.btnCancelMktWatColSel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancelMktWatColSel.Location = new System.Drawing.Point(77, 10);
            this.btnCancelMktWatColSel.Name = "btnCancelMktWatColSel";
            this.btnCancelMktWatColSel.Size = new System.Drawing.Size(73, 23);
            this.btnCancelMktWatColSel.TabIndex = 17;
            this.btnCancelMktWatColSel.Text = "Cancel";
            this.btnCancelMktWatColSel.UseVisualStyleBackColor = true;
            this.btnCancelMktWatColSel.Click += new System.EventHandler(this.btnCancelMktWatColSel_Click);
            // 
            // ReverseMessageColumnSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(476, 348);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ReverseMessageColumnSelection";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reverse Message Field Selection";
            this.Load += new System.EventHandler(this.ColumnSelectionForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ColumnSelectionForm_KeyDown);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.ListBox lstAvailableColumnsMktWatColSel;
        private System.Windows.Forms.ListBox lstSelectedColumnsMktWatColSel;
        private System.Windows.Forms.Label lblAvailableColumnsMktWatColSel;
        private System.Windows.Forms.Label lblSelectedColumnsMktWatColSel;
        private System.Windows.Forms.Button btnSaveMktWatColSel;
        private System.Windows.Forms.Button btnAddMktWatColSel;
        private System.Windows.Forms.Button btnRemoveMktWatColSel;
        private System.Windows.Forms.Button btnMoveUpMktWatColSel;
        private System.Windows.Forms.Button btnMoveDownMktWatColSel;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btnCancelMktWatColSel;
        private System.Windows.Forms.Label lblMsg;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cboRverseMessageType;
    }
}
