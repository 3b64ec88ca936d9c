namespace Tormelio.Client.Win.Forms.Controls
{
    partial class About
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(About));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControlAppTitle = new DevExpress.XtraEditors.LabelControl();
            this.labelControlCopyright = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVersion = new DevExpress.XtraEditors.LabelControl();
            this.labelControlLicensedToCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelControlSoftwareIDCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelControlHardwareIDCaption = new DevExpress.XtraEditors.LabelControl();
            this.labelControlVersionCaption = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.hyperLinkEdit1 = new DevExpress.XtraEditors.HyperLinkEdit();
            this.simpleButtonActivateOnline = new DevExpress.XtraEditors.SimpleButton();
            this.labelControlLicenseCaption = new DevExpress.XtraEditors.LabelControl();
            this.buttonEditLicence = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControlOwnerName = new DevExpress.XtraEditors.LabelControl();
            this.textEditHardwareID = new DevExpress.XtraEditors.TextEdit();
            this.textEditSerialNumber = new DevExpress.XtraEditors.ButtonEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButtonBuy = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditLicence.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHardwareID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSerialNumber.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = resources.GetObject("pictureEdit1.EditValue");
            this.pictureEdit1.Location = new System.Drawing.Point(8, 8);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.White;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new System.Drawing.Size(107, 138);
            this.pictureEdit1.TabIndex = 0;
            // 
            // labelControlAppTitle
            // 
            this.labelControlAppTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControlAppTitle.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelControlAppTitle.Location = new System.Drawing.Point(19, 9);
            this.labelControlAppTitle.Name = "labelControlAppTitle";
            this.labelControlAppTitle.Size = new System.Drawing.Size(157, 23);
            this.labelControlAppTitle.TabIndex = 0;
            this.labelControlAppTitle.Text = "Tormelio Application";
            // 
            // labelControlCopyright
            // 
            this.labelControlCopyright.Location = new System.Drawing.Point(3, 19);
            this.labelControlCopyright.Name = "labelControlCopyright";
            this.labelControlCopyright.Size = new System.Drawing.Size(53, 13);
            this.labelControlCopyright.TabIndex = 2;
            this.labelControlCopyright.Text = "[copyright]";
            // 
            // labelControlVersion
            // 
            this.labelControlVersion.Location = new System.Drawing.Point(94, 6);
            this.labelControlVersion.Name = "labelControlVersion";
            this.labelControlVersion.Size = new System.Drawing.Size(4, 13);
            this.labelControlVersion.TabIndex = 1;
            this.labelControlVersion.Text = "-";
            // 
            // labelControlLicensedToCaption
            // 
            this.labelControlLicensedToCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelControlLicensedToCaption.Location = new System.Drawing.Point(3, 64);
            this.labelControlLicensedToCaption.Name = "labelControlLicensedToCaption";
            this.labelControlLicensedToCaption.Size = new System.Drawing.Size(74, 13);
            this.labelControlLicensedToCaption.TabIndex = 4;
            this.labelControlLicensedToCaption.Text = "[Licensed to]";
            // 
            // labelControlSoftwareIDCaption
            // 
            this.labelControlSoftwareIDCaption.Location = new System.Drawing.Point(3, 109);
            this.labelControlSoftwareIDCaption.Name = "labelControlSoftwareIDCaption";
            this.labelControlSoftwareIDCaption.Size = new System.Drawing.Size(66, 13);
            this.labelControlSoftwareIDCaption.TabIndex = 8;
            this.labelControlSoftwareIDCaption.Text = "[Software ID]";
            // 
            // labelControlHardwareIDCaption
            // 
            this.labelControlHardwareIDCaption.Location = new System.Drawing.Point(3, 91);
            this.labelControlHardwareIDCaption.Name = "labelControlHardwareIDCaption";
            this.labelControlHardwareIDCaption.Size = new System.Drawing.Size(69, 13);
            this.labelControlHardwareIDCaption.TabIndex = 6;
            this.labelControlHardwareIDCaption.Text = "[Hardware ID]";
            // 
            // labelControlVersionCaption
            // 
            this.labelControlVersionCaption.Location = new System.Drawing.Point(3, 6);
            this.labelControlVersionCaption.Name = "labelControlVersionCaption";
            this.labelControlVersionCaption.Size = new System.Drawing.Size(43, 13);
            this.labelControlVersionCaption.TabIndex = 0;
            this.labelControlVersionCaption.Text = "[version]";
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButtonBuy);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Controls.Add(this.hyperLinkEdit1);
            this.panelControl1.Controls.Add(this.simpleButtonActivateOnline);
            this.panelControl1.Controls.Add(this.labelControlLicenseCaption);
            this.panelControl1.Controls.Add(this.buttonEditLicence);
            this.panelControl1.Controls.Add(this.labelControlOwnerName);
            this.panelControl1.Controls.Add(this.textEditHardwareID);
            this.panelControl1.Controls.Add(this.labelControlVersionCaption);
            this.panelControl1.Controls.Add(this.labelControlCopyright);
            this.panelControl1.Controls.Add(this.labelControlVersion);
            this.panelControl1.Controls.Add(this.labelControlHardwareIDCaption);
            this.panelControl1.Controls.Add(this.labelControlLicensedToCaption);
            this.panelControl1.Controls.Add(this.labelControlSoftwareIDCaption);
            this.panelControl1.Controls.Add(this.textEditSerialNumber);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(122, 38);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(380, 154);
            this.panelControl1.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 45);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(51, 13);
            this.labelControl1.TabIndex = 13;
            this.labelControl1.Text = "[publisher]";
            // 
            // hyperLinkEdit1
            // 
            this.hyperLinkEdit1.EditValue = "http://www.publisher.example/";
            this.hyperLinkEdit1.Location = new System.Drawing.Point(94, 43);
            this.hyperLinkEdit1.Name = "hyperLinkEdit1";
            this.hyperLinkEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperLinkEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.hyperLinkEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkEdit1.Properties.ReadOnly = true;
            this.hyperLinkEdit1.Size = new System.Drawing.Size(148, 18);
            this.hyperLinkEdit1.TabIndex = 2;
            // 
            // simpleButtonActivateOnline
            // 
            this.simpleButtonActivateOnline.Appearance.Options.UseTextOptions = true;
            this.simpleButtonActivateOnline.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButtonActivateOnline.Location = new System.Drawing.Point(302, 109);
            this.simpleButtonActivateOnline.Name = "simpleButtonActivateOnline";
            this.simpleButtonActivateOnline.Size = new System.Drawing.Size(75, 34);
            this.simpleButtonActivateOnline.TabIndex = 12;
            this.simpleButtonActivateOnline.Text = "[Activate Online!]";
            this.simpleButtonActivateOnline.Click += new System.EventHandler(this.simpleButtonActivate_Click);
            // 
            // labelControlLicenseCaption
            // 
            this.labelControlLicenseCaption.Location = new System.Drawing.Point(3, 127);
            this.labelControlLicenseCaption.Name = "labelControlLicenseCaption";
            this.labelControlLicenseCaption.Size = new System.Drawing.Size(43, 13);
            this.labelControlLicenseCaption.TabIndex = 10;
            this.labelControlLicenseCaption.Text = "[License]";
            // 
            // buttonEditLicence
            // 
            this.buttonEditLicence.Location = new System.Drawing.Point(94, 124);
            this.buttonEditLicence.Name = "buttonEditLicence";
            this.buttonEditLicence.Properties.AllowFocused = false;
            this.buttonEditLicence.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.buttonEditLicence.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "[clear]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "clear", null, true)});
            this.buttonEditLicence.Properties.ReadOnly = true;
            this.buttonEditLicence.Size = new System.Drawing.Size(203, 18);
            this.buttonEditLicence.TabIndex = 11;
            this.buttonEditLicence.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.buttonEditLicence_ButtonClick);
            this.buttonEditLicence.EditValueChanged += new System.EventHandler(this.buttonEditLicence_EditValueChanged);
            // 
            // labelControlOwnerName
            // 
            this.labelControlOwnerName.Location = new System.Drawing.Point(94, 65);
            this.labelControlOwnerName.Name = "labelControlOwnerName";
            this.labelControlOwnerName.Size = new System.Drawing.Size(4, 13);
            this.labelControlOwnerName.TabIndex = 5;
            this.labelControlOwnerName.Text = "-";
            // 
            // textEditHardwareID
            // 
            this.textEditHardwareID.Location = new System.Drawing.Point(94, 88);
            this.textEditHardwareID.Name = "textEditHardwareID";
            this.textEditHardwareID.Properties.AllowFocused = false;
            this.textEditHardwareID.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditHardwareID.Properties.ReadOnly = true;
            this.textEditHardwareID.Size = new System.Drawing.Size(203, 18);
            this.textEditHardwareID.TabIndex = 7;
            // 
            // textEditSerialNumber
            // 
            this.textEditSerialNumber.Location = new System.Drawing.Point(94, 106);
            this.textEditSerialNumber.Name = "textEditSerialNumber";
            this.textEditSerialNumber.Properties.AllowFocused = false;
            this.textEditSerialNumber.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.textEditSerialNumber.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "[edit]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "edit", null, true)});
            this.textEditSerialNumber.Properties.ReadOnly = true;
            this.textEditSerialNumber.Size = new System.Drawing.Size(203, 18);
            this.textEditSerialNumber.TabIndex = 9;
            this.textEditSerialNumber.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.textEditSerialNumber_ButtonClick);
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.labelControlAppTitle);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(0, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(502, 38);
            this.panelControl2.TabIndex = 0;
            // 
            // panelControl3
            // 
            this.panelControl3.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl3.Controls.Add(this.pictureEdit1);
            this.panelControl3.Dock = System.Windows.Forms.DockStyle.Left;
            this.panelControl3.Location = new System.Drawing.Point(0, 38);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(122, 154);
            this.panelControl3.TabIndex = 1;
            // 
            // simpleButtonBuy
            // 
            this.simpleButtonBuy.Appearance.Options.UseTextOptions = true;
            this.simpleButtonBuy.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButtonBuy.Location = new System.Drawing.Point(302, 69);
            this.simpleButtonBuy.Name = "simpleButtonBuy";
            this.simpleButtonBuy.Size = new System.Drawing.Size(75, 34);
            this.simpleButtonBuy.TabIndex = 14;
            this.simpleButtonBuy.Text = "[Buy Key!]";
            this.simpleButtonBuy.Click += new System.EventHandler(this.simpleButtonBuy_Click);
            // 
            // About
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.panelControl3);
            this.Controls.Add(this.panelControl2);
            this.Name = "About";
            this.Size = new System.Drawing.Size(502, 192);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.buttonEditLicence.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditHardwareID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditSerialNumber.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl labelControlAppTitle;
        private DevExpress.XtraEditors.LabelControl labelControlCopyright;
        private DevExpress.XtraEditors.LabelControl labelControlVersion;
        private DevExpress.XtraEditors.LabelControl labelControlLicensedToCaption;
        private DevExpress.XtraEditors.LabelControl labelControlSoftwareIDCaption;
        private DevExpress.XtraEditors.LabelControl labelControlHardwareIDCaption;
        private DevExpress.XtraEditors.LabelControl labelControlVersionCaption;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.TextEdit textEditHardwareID;
        private DevExpress.XtraEditors.LabelControl labelControlOwnerName;
        private DevExpress.XtraEditors.LabelControl labelControlLicenseCaption;
        private DevExpress.XtraEditors.ButtonEdit buttonEditLicence;
        private DevExpress.XtraEditors.ButtonEdit textEditSerialNumber;
        private DevExpress.XtraEditors.SimpleButton simpleButtonActivateOnline;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkEdit1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBuy;
    }
}
