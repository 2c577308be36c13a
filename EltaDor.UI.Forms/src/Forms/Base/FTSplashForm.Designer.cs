namespace EltaDor.UI.Forms.Base
{
    partial class FTSplashForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblMessage;
        private System.Windows.Forms.ProgressBar prgWait;
        private System.Windows.Forms.Timer tmrLogin;
        private System.ComponentModel.BackgroundWorker bgwPatch;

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
            this.lblMessage = new System.Windows.Forms.Label();
            this.prgWait = new System.Windows.Forms.ProgressBar();
            this.tmrLogin = new System.Windows.Forms.Timer(this.components);
            this.bgwPatch = new System.ComponentModel.BackgroundWorker();
            this.SuspendLayout();
            //
            // lblMessage
            //
            this.lblMessage.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblMessage.Location = new System.Drawing.Point(20, 20);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(320, 20);
            this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // prgWait
            //
            this.prgWait.Location = new System.Drawing.Point(20, 50);
            this.prgWait.MarqueeAnimationSpeed = 30;
            this.prgWait.Name = "prgWait";
            this.prgWait.Size = new System.Drawing.Size(320, 16);
            this.prgWait.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            //
            // tmrLogin
            //
            this.tmrLogin.Interval = 500;
            this.tmrLogin.Tick += new System.EventHandler(this.tmrLogin_Tick);
            //
            // bgwPatch
            //
            this.bgwPatch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.bgwPatch_DoWork);
            this.bgwPatch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.bgwPatch_RunWorkerCompleted);
            //
            // FTSplashForm
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 86);
            this.ControlBox = false;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.prgWait);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FTSplashForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EltaDor";
            this.Shown += new System.EventHandler(this.FTSplashForm_Shown);
            this.ResumeLayout(false);
        }
    }
}
