namespace Tormelio.Client.Win.Forms
{
    partial class SplashUI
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
            this.labelControlAppName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // labelControlAppName
            // 
            this.labelControlAppName.Appearance.Font = new System.Drawing.Font("Tahoma", 24F, System.Drawing.FontStyle.Bold);
            this.labelControlAppName.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.labelControlAppName.Location = new System.Drawing.Point(24, 40);
            this.labelControlAppName.Name = "labelControlAppName";
            this.labelControlAppName.TabIndex = 0;
            this.labelControlAppName.Text = "[application]";
            // 
            // labelControlVersion
            // 
            this.labelControlVersion.Location = new System.Drawing.Point(28, 90);
            this.labelControlVersion.Name = "labelControlVersion";
            this.labelControlVersion.TabIndex = 1;
            this.labelControlVersion.Text = "[version]";
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.Location = new System.Drawing.Point(28, 200);
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.TabIndex = 2;
            this.labelControlStatus.Text = "[loading]";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(28, 220);
            this.progressBar.MarqueeAnimationSpeed = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(394, 12);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 3;
            // 
            // SplashUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(450, 250);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.labelControlStatus);
            this.Controls.Add(this.labelControlVersion);
            this.Controls.Add(this.labelControlAppName);
            this.Name = "SplashUI";
            this.Text = "SplashUI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlAppName;
        private DevExpress.XtraEditors.LabelControl labelControlVersion;
        private DevExpress.XtraEditors.LabelControl labelControlStatus;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
