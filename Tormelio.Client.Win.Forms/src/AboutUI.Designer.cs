namespace Tormelio.Client.Win.Forms
{
    partial class AboutUI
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
            this.panelControlError = new DevExpress.XtraEditors.PanelControl();
            this.labelControlError = new DevExpress.XtraEditors.LabelControl();
            this.panelControlAbout = new DevExpress.XtraEditors.PanelControl();
            this.panelControlButtons = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControlError.SuspendLayout();
            this.panelControlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControlError
            // 
            this.panelControlError.Controls.Add(this.labelControlError);
            this.panelControlError.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControlError.Location = new System.Drawing.Point(0, 0);
            this.panelControlError.Name = "panelControlError";
            this.panelControlError.Size = new System.Drawing.Size(520, 48);
            this.panelControlError.TabIndex = 0;
            // 
            // labelControlError
            // 
            this.labelControlError.Appearance.ForeColor = System.Drawing.Color.Firebrick;
            this.labelControlError.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlError.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelControlError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelControlError.Name = "labelControlError";
            this.labelControlError.Padding = new System.Windows.Forms.Padding(8);
            this.labelControlError.TabIndex = 0;
            // 
            // panelControlAbout
            // 
            this.panelControlAbout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlAbout.Location = new System.Drawing.Point(0, 48);
            this.panelControlAbout.Name = "panelControlAbout";
            this.panelControlAbout.Size = new System.Drawing.Size(520, 300);
            this.panelControlAbout.TabIndex = 1;
            // 
            // panelControlButtons
            // 
            this.panelControlButtons.Controls.Add(this.simpleButtonClose);
            this.panelControlButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControlButtons.Location = new System.Drawing.Point(0, 348);
            this.panelControlButtons.Name = "panelControlButtons";
            this.panelControlButtons.Size = new System.Drawing.Size(520, 40);
            this.panelControlButtons.TabIndex = 2;
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButtonClose.Location = new System.Drawing.Point(422, 8);
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(90, 23);
            this.simpleButtonClose.TabIndex = 0;
            this.simpleButtonClose.Text = "[close]";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // AboutUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonClose;
            this.ClientSize = new System.Drawing.Size(520, 388);
            this.Controls.Add(this.panelControlAbout);
            this.Controls.Add(this.panelControlError);
            this.Controls.Add(this.panelControlButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AboutUI";
            this.panelControlError.ResumeLayout(false);
            this.panelControlButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControlError;
        private DevExpress.XtraEditors.LabelControl labelControlError;
        private DevExpress.XtraEditors.PanelControl panelControlAbout;
        private DevExpress.XtraEditors.PanelControl panelControlButtons;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
    }
}
