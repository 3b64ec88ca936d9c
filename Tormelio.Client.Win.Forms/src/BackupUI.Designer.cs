namespace Tormelio.Client.Win.Forms {
    partial class BackupUI {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupUI));
            this.simpleButtonCancelBackup = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarControlAction = new DevExpress.XtraEditors.ProgressBarControl();
            this.progressBarControlTotal = new DevExpress.XtraEditors.ProgressBarControl();
            this.labelControlStatus = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlTotal.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonCancelBackup
            // 
            this.simpleButtonCancelBackup.Location = new System.Drawing.Point(391, 107);
            this.simpleButtonCancelBackup.Name = "simpleButtonCancelBackup";
            this.simpleButtonCancelBackup.Size = new System.Drawing.Size(95, 23);
            this.simpleButtonCancelBackup.TabIndex = 0;
            this.simpleButtonCancelBackup.Text = "[cancel backup]";
            this.simpleButtonCancelBackup.Click += new System.EventHandler(this.simpleButtonCancelBackup_Click);
            // 
            // progressBarControlAction
            // 
            this.progressBarControlAction.Location = new System.Drawing.Point(12, 59);
            this.progressBarControlAction.Name = "progressBarControlAction";
            this.progressBarControlAction.Properties.Step = 1;
            this.progressBarControlAction.Size = new System.Drawing.Size(474, 18);
            this.progressBarControlAction.TabIndex = 1;
            // 
            // progressBarControlTotal
            // 
            this.progressBarControlTotal.Location = new System.Drawing.Point(12, 83);
            this.progressBarControlTotal.Name = "progressBarControlTotal";
            this.progressBarControlTotal.Size = new System.Drawing.Size(474, 18);
            this.progressBarControlTotal.TabIndex = 2;
            // 
            // labelControlStatus
            // 
            this.labelControlStatus.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelControlStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.labelControlStatus.Location = new System.Drawing.Point(12, 6);
            this.labelControlStatus.Name = "labelControlStatus";
            this.labelControlStatus.Size = new System.Drawing.Size(474, 47);
            this.labelControlStatus.TabIndex = 3;
            this.labelControlStatus.Text = "[initializing backup]";
            // 
            // BackupUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(498, 140);
            this.Controls.Add(this.labelControlStatus);
            this.Controls.Add(this.progressBarControlTotal);
            this.Controls.Add(this.progressBarControlAction);
            this.Controls.Add(this.simpleButtonCancelBackup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "BackupUI";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "[caption]";
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progressBarControlTotal.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButtonCancelBackup;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlAction;
        private DevExpress.XtraEditors.ProgressBarControl progressBarControlTotal;
        private DevExpress.XtraEditors.LabelControl labelControlStatus;
    }
}
