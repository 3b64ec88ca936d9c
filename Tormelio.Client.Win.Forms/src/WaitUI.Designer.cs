namespace Tormelio.Client.Win.Forms
{
    partial class WaitUI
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
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.labelControlCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelControlDescription = new DevExpress.XtraEditors.LabelControl();
            this.SuspendLayout();
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 12);
            this.progressBar.MarqueeAnimationSpeed = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(32, 32);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 0;
            // 
            // labelControlCaption
            // 
            this.labelControlCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControlCaption.Location = new System.Drawing.Point(56, 10);
            this.labelControlCaption.Name = "labelControlCaption";
            this.labelControlCaption.TabIndex = 1;
            this.labelControlCaption.Text = "[please wait]";
            // 
            // labelControlDescription
            // 
            this.labelControlDescription.Location = new System.Drawing.Point(56, 34);
            this.labelControlDescription.Name = "labelControlDescription";
            this.labelControlDescription.TabIndex = 2;
            this.labelControlDescription.Text = "[loading]";
            // 
            // WaitUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(320, 58);
            this.Controls.Add(this.labelControlDescription);
            this.Controls.Add(this.labelControlCaption);
            this.Controls.Add(this.progressBar);
            this.Name = "WaitUI";
            this.Text = "WaitUI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ProgressBar progressBar;
        private DevExpress.XtraEditors.LabelControl labelControlCaption;
        private DevExpress.XtraEditors.LabelControl labelControlDescription;
    }
}
