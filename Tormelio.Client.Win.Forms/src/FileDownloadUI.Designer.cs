namespace Tormelio.Client.Win.Forms
{
    partial class FileDownloadUI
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
            this.labelControlQuestion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileNameCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileName = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileTypeCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileType = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileSourceCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelControlFileSource = new DevExpress.XtraEditors.LabelControl();
            this.simpleButtonOpen = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonSave = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControlQuestion
            // 
            this.labelControlQuestion.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold);
            this.labelControlQuestion.Location = new System.Drawing.Point(12, 12);
            this.labelControlQuestion.Name = "labelControlQuestion";
            this.labelControlQuestion.TabIndex = 0;
            this.labelControlQuestion.Text = "[download question]";
            // 
            // labelControlFileNameCaption
            // 
            this.labelControlFileNameCaption.Location = new System.Drawing.Point(12, 44);
            this.labelControlFileNameCaption.Name = "labelControlFileNameCaption";
            this.labelControlFileNameCaption.TabIndex = 1;
            this.labelControlFileNameCaption.Text = "[file name]";
            // 
            // labelControlFileName
            // 
            this.labelControlFileName.Location = new System.Drawing.Point(110, 44);
            this.labelControlFileName.Name = "labelControlFileName";
            this.labelControlFileName.TabIndex = 2;
            // 
            // labelControlFileTypeCaption
            // 
            this.labelControlFileTypeCaption.Location = new System.Drawing.Point(12, 66);
            this.labelControlFileTypeCaption.Name = "labelControlFileTypeCaption";
            this.labelControlFileTypeCaption.TabIndex = 3;
            this.labelControlFileTypeCaption.Text = "[file type]";
            // 
            // labelControlFileType
            // 
            this.labelControlFileType.Location = new System.Drawing.Point(110, 66);
            this.labelControlFileType.Name = "labelControlFileType";
            this.labelControlFileType.TabIndex = 4;
            // 
            // labelControlFileSourceCaption
            // 
            this.labelControlFileSourceCaption.Location = new System.Drawing.Point(12, 88);
            this.labelControlFileSourceCaption.Name = "labelControlFileSourceCaption";
            this.labelControlFileSourceCaption.TabIndex = 5;
            this.labelControlFileSourceCaption.Text = "[source]";
            // 
            // labelControlFileSource
            // 
            this.labelControlFileSource.Location = new System.Drawing.Point(110, 88);
            this.labelControlFileSource.Name = "labelControlFileSource";
            this.labelControlFileSource.TabIndex = 6;
            // 
            // simpleButtonOpen
            // 
            this.simpleButtonOpen.Location = new System.Drawing.Point(160, 124);
            this.simpleButtonOpen.Name = "simpleButtonOpen";
            this.simpleButtonOpen.Size = new System.Drawing.Size(90, 23);
            this.simpleButtonOpen.TabIndex = 7;
            this.simpleButtonOpen.Text = "[open]";
            this.simpleButtonOpen.Click += new System.EventHandler(this.simpleButtonOpen_Click);
            // 
            // simpleButtonSave
            // 
            this.simpleButtonSave.Location = new System.Drawing.Point(256, 124);
            this.simpleButtonSave.Name = "simpleButtonSave";
            this.simpleButtonSave.Size = new System.Drawing.Size(90, 23);
            this.simpleButtonSave.TabIndex = 8;
            this.simpleButtonSave.Text = "[save as]";
            this.simpleButtonSave.Click += new System.EventHandler(this.simpleButtonSave_Click);
            // 
            // simpleButtonCancel
            // 
            this.simpleButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.simpleButtonCancel.Location = new System.Drawing.Point(352, 124);
            this.simpleButtonCancel.Name = "simpleButtonCancel";
            this.simpleButtonCancel.Size = new System.Drawing.Size(90, 23);
            this.simpleButtonCancel.TabIndex = 9;
            this.simpleButtonCancel.Text = "[cancel]";
            this.simpleButtonCancel.Click += new System.EventHandler(this.simpleButtonCancel_Click);
            // 
            // FileDownloadUI
            // 
            this.AcceptButton = this.simpleButtonOpen;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.simpleButtonCancel;
            this.ClientSize = new System.Drawing.Size(454, 159);
            this.Controls.Add(this.simpleButtonCancel);
            this.Controls.Add(this.simpleButtonSave);
            this.Controls.Add(this.simpleButtonOpen);
            this.Controls.Add(this.labelControlFileSource);
            this.Controls.Add(this.labelControlFileSourceCaption);
            this.Controls.Add(this.labelControlFileType);
            this.Controls.Add(this.labelControlFileTypeCaption);
            this.Controls.Add(this.labelControlFileName);
            this.Controls.Add(this.labelControlFileNameCaption);
            this.Controls.Add(this.labelControlQuestion);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FileDownloadUI";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FileDownloadUI";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControlQuestion;
        private DevExpress.XtraEditors.LabelControl labelControlFileNameCaption;
        private DevExpress.XtraEditors.LabelControl labelControlFileName;
        private DevExpress.XtraEditors.LabelControl labelControlFileTypeCaption;
        private DevExpress.XtraEditors.LabelControl labelControlFileType;
        private DevExpress.XtraEditors.LabelControl labelControlFileSourceCaption;
        private DevExpress.XtraEditors.LabelControl labelControlFileSource;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpen;
        private DevExpress.XtraEditors.SimpleButton simpleButtonSave;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel;
    }
}
