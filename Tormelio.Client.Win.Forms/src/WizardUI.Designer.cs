namespace Tormelio.Client.Win.Forms
{
	partial class WizardUI
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardUI));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this.wizardControl1 = new DevExpress.XtraWizard.WizardControl();
			this.imageComboBoxEdit1 = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
			this.wizardPageEULA = new DevExpress.XtraWizard.WelcomeWizardPage();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.wizardPageRegistration = new DevExpress.XtraWizard.WizardPage();
			this.labelControlProductKey = new DevExpress.XtraEditors.LabelControl();
			this.checkEditActivateNow = new DevExpress.XtraEditors.CheckEdit();
			this.productKeyTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.checkEditRegisteredCopy = new DevExpress.XtraEditors.CheckEdit();
			this.checkEdit30DaysDemo = new DevExpress.XtraEditors.CheckEdit();
			this.wizardPageConfirmation = new DevExpress.XtraWizard.CompletionWizardPage();
			this.summaryMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.wizardPageUserDetails = new DevExpress.XtraWizard.WizardPage();
			this.lastNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.firstNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControlLastName = new DevExpress.XtraEditors.LabelControl();
			this.labelControlFirstName = new DevExpress.XtraEditors.LabelControl();
			this.labelControlUsedByTitle = new DevExpress.XtraEditors.LabelControl();
			this.wizardPageDataDirectory = new DevExpress.XtraWizard.WizardPage();
			this.labelControlPortNumber = new DevExpress.XtraEditors.LabelControl();
			this.textEditDataServerPortNumber = new DevExpress.XtraEditors.TextEdit();
			this.comboBoxEditDataServerProtocol = new DevExpress.XtraEditors.ComboBoxEdit();
			this.labelControlProtocol = new DevExpress.XtraEditors.LabelControl();
			this.labelControlHostName = new DevExpress.XtraEditors.LabelControl();
			this.labelControlCustomFolderPath = new DevExpress.XtraEditors.LabelControl();
			this.checkEditUseDataServer = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditAutoCreateContent = new DevExpress.XtraEditors.CheckEdit();
			this.networkPathButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
			this.checkEditDataOnCustomFolder = new DevExpress.XtraEditors.CheckEdit();
			this.checkEditDataInMyDocuments = new DevExpress.XtraEditors.CheckEdit();
			this.textEditDataServerHost = new DevExpress.XtraEditors.TextEdit();
			((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).BeginInit();
			this.wizardControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
			this.wizardPageEULA.SuspendLayout();
			this.wizardPageRegistration.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActivateNow.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.productKeyTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRegisteredCopy.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit30DaysDemo.Properties)).BeginInit();
			this.wizardPageConfirmation.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.summaryMemoEdit.Properties)).BeginInit();
			this.wizardPageUserDetails.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.lastNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.firstNameTextEdit.Properties)).BeginInit();
			this.wizardPageDataDirectory.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditDataServerPortNumber.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDataServerProtocol.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUseDataServer.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAutoCreateContent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.networkPathButtonEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDataOnCustomFolder.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDataInMyDocuments.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDataServerHost.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// wizardControl1
			// 
			this.wizardControl1.Controls.Add(this.imageComboBoxEdit1);
			this.wizardControl1.Controls.Add(this.wizardPageEULA);
			this.wizardControl1.Controls.Add(this.wizardPageRegistration);
			this.wizardControl1.Controls.Add(this.wizardPageConfirmation);
			this.wizardControl1.Controls.Add(this.wizardPageUserDetails);
			this.wizardControl1.Controls.Add(this.wizardPageDataDirectory);
			this.wizardControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wizardControl1.Location = new System.Drawing.Point(0, 0);
			this.wizardControl1.Name = "wizardControl1";
			this.wizardControl1.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
				this.wizardPageEULA,
				this.wizardPageDataDirectory,
				this.wizardPageRegistration,
				this.wizardPageUserDetails,
				this.wizardPageConfirmation});
			this.wizardControl1.Size = new System.Drawing.Size(615, 369);
			this.wizardControl1.Text = "[wizard title]";
			this.wizardControl1.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
			this.wizardControl1.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_CancelClick);
			this.wizardControl1.FinishClick += new System.ComponentModel.CancelEventHandler(this.wizardControl1_FinishClick);
			this.wizardControl1.NextClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_NextClick);
			this.wizardControl1.PrevClick += new DevExpress.XtraWizard.WizardCommandButtonClickEventHandler(this.wizardControl1_PrevClick);
			// 
			// imageComboBoxEdit1
			// 
			this.imageComboBoxEdit1.Location = new System.Drawing.Point(483, 9);
			this.imageComboBoxEdit1.Name = "imageComboBoxEdit1";
			this.imageComboBoxEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.imageComboBoxEdit1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("[english]", "en", 0),
				new DevExpress.XtraEditors.Controls.ImageComboBoxItem("[german]", "de", 1)});
			this.imageComboBoxEdit1.Properties.SmallImages = this.imageCollection1;
			this.imageComboBoxEdit1.Size = new System.Drawing.Size(107, 20);
			this.imageComboBoxEdit1.TabIndex = 11;
			this.imageComboBoxEdit1.SelectedIndexChanged += new System.EventHandler(this.imageComboBoxEdit1_SelectedIndexChanged);
			// 
			// imageCollection1
			// 
			this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
			this.imageCollection1.InsertImage(SharedControlResources.flag_usa_uk_16, "flag_usa_uk_16", typeof(SharedControlResources), 0);
			this.imageCollection1.Images.SetKeyName(0, "flag_usa_uk_16");
			this.imageCollection1.InsertImage(SharedControlResources.flag_germany_16, "flag_germany_16", typeof(SharedControlResources), 1);
			this.imageCollection1.Images.SetKeyName(1, "flag_germany_16");
			// 
			// wizardPageEULA
			// 
			this.wizardPageEULA.Controls.Add(this.richTextBox1);
			this.wizardPageEULA.Name = "wizardPageEULA";
			this.wizardPageEULA.Size = new System.Drawing.Size(555, 207);
			this.wizardPageEULA.Text = "[welcome to the application]";
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.SystemColors.Info;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.richTextBox1.Location = new System.Drawing.Point(0, 0);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(555, 207);
			this.richTextBox1.TabIndex = 1;
			this.richTextBox1.Text = "[EULA]";
			// 
			// wizardPageRegistration
			// 
			this.wizardPageRegistration.Controls.Add(this.labelControlProductKey);
			this.wizardPageRegistration.Controls.Add(this.checkEditActivateNow);
			this.wizardPageRegistration.Controls.Add(this.productKeyTextEdit);
			this.wizardPageRegistration.Controls.Add(this.checkEditRegisteredCopy);
			this.wizardPageRegistration.Controls.Add(this.checkEdit30DaysDemo);
			this.wizardPageRegistration.Name = "wizardPageRegistration";
			this.wizardPageRegistration.Size = new System.Drawing.Size(555, 207);
			this.wizardPageRegistration.Text = "[registration]";
			// 
			// labelControlProductKey
			// 
			this.labelControlProductKey.Location = new System.Drawing.Point(40, 65);
			this.labelControlProductKey.Name = "labelControlProductKey";
			this.labelControlProductKey.Size = new System.Drawing.Size(65, 13);
			this.labelControlProductKey.TabIndex = 4;
			this.labelControlProductKey.Text = "[product key]";
			// 
			// checkEditActivateNow
			// 
			this.checkEditActivateNow.Location = new System.Drawing.Point(38, 110);
			this.checkEditActivateNow.Name = "checkEditActivateNow";
			this.checkEditActivateNow.Properties.Caption = "[activate now using internet connection]";
			this.checkEditActivateNow.Size = new System.Drawing.Size(217, 19);
			this.checkEditActivateNow.TabIndex = 3;
			// 
			// productKeyTextEdit
			// 
			this.productKeyTextEdit.Location = new System.Drawing.Point(40, 84);
			this.productKeyTextEdit.Name = "productKeyTextEdit";
			this.productKeyTextEdit.Size = new System.Drawing.Size(387, 20);
			this.productKeyTextEdit.TabIndex = 2;
			// 
			// checkEditRegisteredCopy
			// 
			this.checkEditRegisteredCopy.Location = new System.Drawing.Point(20, 40);
			this.checkEditRegisteredCopy.Name = "checkEditRegisteredCopy";
			this.checkEditRegisteredCopy.Properties.Caption = "[registered version]";
			this.checkEditRegisteredCopy.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditRegisteredCopy.Properties.RadioGroupIndex = 2;
			this.checkEditRegisteredCopy.Size = new System.Drawing.Size(467, 19);
			this.checkEditRegisteredCopy.TabIndex = 1;
			this.checkEditRegisteredCopy.TabStop = false;
			this.checkEditRegisteredCopy.CheckedChanged += new System.EventHandler(this.checkEditRegisteredCopy_CheckedChanged);
			// 
			// checkEdit30DaysDemo
			// 
			this.checkEdit30DaysDemo.Location = new System.Drawing.Point(20, 15);
			this.checkEdit30DaysDemo.Name = "checkEdit30DaysDemo";
			this.checkEdit30DaysDemo.Properties.Caption = "[30 days evaluation version]";
			this.checkEdit30DaysDemo.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEdit30DaysDemo.Properties.RadioGroupIndex = 2;
			this.checkEdit30DaysDemo.Size = new System.Drawing.Size(467, 19);
			this.checkEdit30DaysDemo.TabIndex = 0;
			this.checkEdit30DaysDemo.TabStop = false;
			this.checkEdit30DaysDemo.CheckedChanged += new System.EventHandler(this.checkEdit30DaysDemo_CheckedChanged);
			// 
			// wizardPageConfirmation
			// 
			this.wizardPageConfirmation.Controls.Add(this.summaryMemoEdit);
			this.wizardPageConfirmation.Name = "wizardPageConfirmation";
			this.wizardPageConfirmation.Size = new System.Drawing.Size(555, 207);
			this.wizardPageConfirmation.Text = "[completing setup]";
			// 
			// summaryMemoEdit
			// 
			this.summaryMemoEdit.Dock = System.Windows.Forms.DockStyle.Fill;
			this.summaryMemoEdit.EditValue = "[actions]";
			this.summaryMemoEdit.Location = new System.Drawing.Point(0, 0);
			this.summaryMemoEdit.Name = "summaryMemoEdit";
			this.summaryMemoEdit.Properties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
			this.summaryMemoEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.summaryMemoEdit.Properties.Appearance.Options.UseFont = true;
			this.summaryMemoEdit.Properties.ReadOnly = true;
			this.summaryMemoEdit.Size = new System.Drawing.Size(555, 207);
			this.summaryMemoEdit.TabIndex = 0;
			// 
			// wizardPageUserDetails
			// 
			this.wizardPageUserDetails.Controls.Add(this.lastNameTextEdit);
			this.wizardPageUserDetails.Controls.Add(this.firstNameTextEdit);
			this.wizardPageUserDetails.Controls.Add(this.labelControlLastName);
			this.wizardPageUserDetails.Controls.Add(this.labelControlFirstName);
			this.wizardPageUserDetails.Controls.Add(this.labelControlUsedByTitle);
			this.wizardPageUserDetails.Name = "wizardPageUserDetails";
			this.wizardPageUserDetails.Size = new System.Drawing.Size(555, 207);
			this.wizardPageUserDetails.Text = "[default user]";
			// 
			// lastNameTextEdit
			// 
			this.lastNameTextEdit.Location = new System.Drawing.Point(86, 72);
			this.lastNameTextEdit.Name = "lastNameTextEdit";
			this.lastNameTextEdit.Size = new System.Drawing.Size(223, 20);
			this.lastNameTextEdit.TabIndex = 9;
			// 
			// firstNameTextEdit
			// 
			this.firstNameTextEdit.Location = new System.Drawing.Point(86, 46);
			this.firstNameTextEdit.Name = "firstNameTextEdit";
			this.firstNameTextEdit.Size = new System.Drawing.Size(223, 20);
			this.firstNameTextEdit.TabIndex = 8;
			// 
			// labelControlLastName
			// 
			this.labelControlLastName.Location = new System.Drawing.Point(24, 74);
			this.labelControlLastName.Name = "labelControlLastName";
			this.labelControlLastName.Size = new System.Drawing.Size(54, 13);
			this.labelControlLastName.TabIndex = 7;
			this.labelControlLastName.Text = "[last name]";
			// 
			// labelControlFirstName
			// 
			this.labelControlFirstName.Location = new System.Drawing.Point(24, 48);
			this.labelControlFirstName.Name = "labelControlFirstName";
			this.labelControlFirstName.Size = new System.Drawing.Size(56, 13);
			this.labelControlFirstName.TabIndex = 6;
			this.labelControlFirstName.Text = "[first name]";
			// 
			// labelControlUsedByTitle
			// 
			this.labelControlUsedByTitle.Location = new System.Drawing.Point(24, 18);
			this.labelControlUsedByTitle.Name = "labelControlUsedByTitle";
			this.labelControlUsedByTitle.Size = new System.Drawing.Size(146, 13);
			this.labelControlUsedByTitle.TabIndex = 5;
			this.labelControlUsedByTitle.Text = "[this computer will be used by]";
			// 
			// wizardPageDataDirectory
			// 
			this.wizardPageDataDirectory.Controls.Add(this.labelControlPortNumber);
			this.wizardPageDataDirectory.Controls.Add(this.textEditDataServerPortNumber);
			this.wizardPageDataDirectory.Controls.Add(this.comboBoxEditDataServerProtocol);
			this.wizardPageDataDirectory.Controls.Add(this.labelControlProtocol);
			this.wizardPageDataDirectory.Controls.Add(this.labelControlHostName);
			this.wizardPageDataDirectory.Controls.Add(this.labelControlCustomFolderPath);
			this.wizardPageDataDirectory.Controls.Add(this.checkEditUseDataServer);
			this.wizardPageDataDirectory.Controls.Add(this.checkEditAutoCreateContent);
			this.wizardPageDataDirectory.Controls.Add(this.networkPathButtonEdit);
			this.wizardPageDataDirectory.Controls.Add(this.checkEditDataOnCustomFolder);
			this.wizardPageDataDirectory.Controls.Add(this.checkEditDataInMyDocuments);
			this.wizardPageDataDirectory.Controls.Add(this.textEditDataServerHost);
			this.wizardPageDataDirectory.Name = "wizardPageDataDirectory";
			this.wizardPageDataDirectory.Size = new System.Drawing.Size(555, 207);
			this.wizardPageDataDirectory.Text = "[choose data directory]";
			// 
			// labelControlPortNumber
			// 
			this.labelControlPortNumber.Location = new System.Drawing.Point(284, 151);
			this.labelControlPortNumber.Name = "labelControlPortNumber";
			this.labelControlPortNumber.Size = new System.Drawing.Size(28, 13);
			this.labelControlPortNumber.TabIndex = 23;
			this.labelControlPortNumber.Text = "[port]";
			// 
			// textEditDataServerPortNumber
			// 
			this.textEditDataServerPortNumber.EditValue = "8090";
			this.textEditDataServerPortNumber.Location = new System.Drawing.Point(332, 147);
			this.textEditDataServerPortNumber.Name = "textEditDataServerPortNumber";
			this.textEditDataServerPortNumber.Properties.Mask.AutoComplete = DevExpress.XtraEditors.Mask.AutoCompleteType.Optimistic;
			this.textEditDataServerPortNumber.Properties.Mask.EditMask = "([1-9]\\d{0,3}|[1-5]\\d{4}|6[0-4]\\d{3}|65[0-4]\\d\\d|655[0-2]\\d|6553[0-5])";
			this.textEditDataServerPortNumber.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
			this.textEditDataServerPortNumber.Properties.Mask.SaveLiteral = false;
			this.textEditDataServerPortNumber.Size = new System.Drawing.Size(70, 20);
			this.textEditDataServerPortNumber.TabIndex = 22;
			// 
			// comboBoxEditDataServerProtocol
			// 
			this.comboBoxEditDataServerProtocol.Location = new System.Drawing.Point(129, 176);
			this.comboBoxEditDataServerProtocol.Name = "comboBoxEditDataServerProtocol";
			this.comboBoxEditDataServerProtocol.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxEditDataServerProtocol.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.comboBoxEditDataServerProtocol.Size = new System.Drawing.Size(100, 20);
			this.comboBoxEditDataServerProtocol.TabIndex = 21;
			// 
			// labelControlProtocol
			// 
			this.labelControlProtocol.Location = new System.Drawing.Point(43, 179);
			this.labelControlProtocol.Name = "labelControlProtocol";
			this.labelControlProtocol.Size = new System.Drawing.Size(47, 13);
			this.labelControlProtocol.TabIndex = 20;
			this.labelControlProtocol.Text = "[protocol]";
			// 
			// labelControlHostName
			// 
			this.labelControlHostName.Location = new System.Drawing.Point(43, 151);
			this.labelControlHostName.Name = "labelControlHostName";
			this.labelControlHostName.Size = new System.Drawing.Size(47, 13);
			this.labelControlHostName.TabIndex = 19;
			this.labelControlHostName.Text = "[host / ip]";
			// 
			// labelControlCustomFolderPath
			// 
			this.labelControlCustomFolderPath.Location = new System.Drawing.Point(24, 75);
			this.labelControlCustomFolderPath.Name = "labelControlCustomFolderPath";
			this.labelControlCustomFolderPath.Size = new System.Drawing.Size(30, 13);
			this.labelControlCustomFolderPath.TabIndex = 18;
			this.labelControlCustomFolderPath.Text = "[path]";
			// 
			// checkEditUseDataServer
			// 
			this.checkEditUseDataServer.Location = new System.Drawing.Point(20, 123);
			this.checkEditUseDataServer.Name = "checkEditUseDataServer";
			this.checkEditUseDataServer.Properties.Caption = "[server service url]";
			this.checkEditUseDataServer.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditUseDataServer.Properties.RadioGroupIndex = 1;
			this.checkEditUseDataServer.Size = new System.Drawing.Size(500, 19);
			this.checkEditUseDataServer.TabIndex = 16;
			this.checkEditUseDataServer.TabStop = false;
			this.checkEditUseDataServer.CheckedChanged += new System.EventHandler(this.Source_CheckedChanged);
			// 
			// checkEditAutoCreateContent
			// 
			this.checkEditAutoCreateContent.Location = new System.Drawing.Point(22, 94);
			this.checkEditAutoCreateContent.Name = "checkEditAutoCreateContent";
			this.checkEditAutoCreateContent.Properties.Caption = "[create default directory content]";
			this.checkEditAutoCreateContent.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style16;
			this.checkEditAutoCreateContent.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Far;
			this.checkEditAutoCreateContent.Properties.ReadOnly = true;
			this.checkEditAutoCreateContent.Size = new System.Drawing.Size(498, 18);
			this.checkEditAutoCreateContent.TabIndex = 15;
			// 
			// networkPathButtonEdit
			// 
			this.networkPathButtonEdit.Location = new System.Drawing.Point(58, 72);
			this.networkPathButtonEdit.Name = "networkPathButtonEdit";
			this.networkPathButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleLeft, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "edit", null, true)});
			this.networkPathButtonEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.networkPathButtonEdit_ButtonClick);
			this.networkPathButtonEdit.Size = new System.Drawing.Size(462, 20);
			this.networkPathButtonEdit.TabIndex = 14;
			this.networkPathButtonEdit.EditValueChanged += new System.EventHandler(this.networkPathButtonEdit_EditValueChanged);
			// 
			// checkEditDataOnCustomFolder
			// 
			this.checkEditDataOnCustomFolder.Location = new System.Drawing.Point(20, 40);
			this.checkEditDataOnCustomFolder.Name = "checkEditDataOnCustomFolder";
			this.checkEditDataOnCustomFolder.Properties.Caption = "[custom folder]";
			this.checkEditDataOnCustomFolder.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditDataOnCustomFolder.Properties.RadioGroupIndex = 1;
			this.checkEditDataOnCustomFolder.Size = new System.Drawing.Size(500, 19);
			this.checkEditDataOnCustomFolder.TabIndex = 13;
			this.checkEditDataOnCustomFolder.TabStop = false;
			this.checkEditDataOnCustomFolder.CheckedChanged += new System.EventHandler(this.Source_CheckedChanged);
			// 
			// checkEditDataInMyDocuments
			// 
			this.checkEditDataInMyDocuments.Location = new System.Drawing.Point(20, 15);
			this.checkEditDataInMyDocuments.Name = "checkEditDataInMyDocuments";
			this.checkEditDataInMyDocuments.Properties.Caption = "[my documents folder - use for single computer installation or for personal use]";
			this.checkEditDataInMyDocuments.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
			this.checkEditDataInMyDocuments.Properties.RadioGroupIndex = 1;
			this.checkEditDataInMyDocuments.Size = new System.Drawing.Size(500, 19);
			this.checkEditDataInMyDocuments.TabIndex = 12;
			this.checkEditDataInMyDocuments.TabStop = false;
			this.checkEditDataInMyDocuments.CheckedChanged += new System.EventHandler(this.Source_CheckedChanged);
			// 
			// textEditDataServerHost
			// 
			this.textEditDataServerHost.Location = new System.Drawing.Point(129, 147);
			this.textEditDataServerHost.Name = "textEditDataServerHost";
			this.textEditDataServerHost.Size = new System.Drawing.Size(144, 20);
			this.textEditDataServerHost.TabIndex = 17;
			// 
			// WizardUI
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(615, 369);
			this.Controls.Add(this.wizardControl1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "WizardUI";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "[wizard]";
			((System.ComponentModel.ISupportInitialize)(this.wizardControl1)).EndInit();
			this.wizardControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.imageComboBoxEdit1.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
			this.wizardPageEULA.ResumeLayout(false);
			this.wizardPageRegistration.ResumeLayout(false);
			this.wizardPageRegistration.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.checkEditActivateNow.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.productKeyTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditRegisteredCopy.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEdit30DaysDemo.Properties)).EndInit();
			this.wizardPageConfirmation.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.summaryMemoEdit.Properties)).EndInit();
			this.wizardPageUserDetails.ResumeLayout(false);
			this.wizardPageUserDetails.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.lastNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstNameTextEdit.Properties)).EndInit();
			this.wizardPageDataDirectory.ResumeLayout(false);
			this.wizardPageDataDirectory.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditDataServerPortNumber.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxEditDataServerProtocol.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditUseDataServer.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditAutoCreateContent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.networkPathButtonEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDataOnCustomFolder.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkEditDataInMyDocuments.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditDataServerHost.Properties)).EndInit();
			this.ResumeLayout(false);

		}

		private DevExpress.XtraWizard.WizardControl wizardControl1;
		private DevExpress.XtraWizard.WelcomeWizardPage wizardPageEULA;
		private DevExpress.XtraWizard.WizardPage wizardPageRegistration;
		private DevExpress.XtraWizard.CompletionWizardPage wizardPageConfirmation;
		private DevExpress.XtraEditors.LabelControl labelControlProductKey;
		private DevExpress.XtraEditors.CheckEdit checkEditActivateNow;
		private DevExpress.XtraEditors.TextEdit productKeyTextEdit;
		private DevExpress.XtraEditors.CheckEdit checkEditRegisteredCopy;
		private DevExpress.XtraEditors.CheckEdit checkEdit30DaysDemo;
		private DevExpress.XtraWizard.WizardPage wizardPageUserDetails;
		private DevExpress.XtraEditors.TextEdit lastNameTextEdit;
		private DevExpress.XtraEditors.TextEdit firstNameTextEdit;
		private DevExpress.XtraEditors.LabelControl labelControlLastName;
		private DevExpress.XtraEditors.LabelControl labelControlFirstName;
		private DevExpress.XtraEditors.LabelControl labelControlUsedByTitle;
		private DevExpress.XtraEditors.MemoEdit summaryMemoEdit;
		private DevExpress.XtraWizard.WizardPage wizardPageDataDirectory;
		private DevExpress.XtraEditors.CheckEdit checkEditAutoCreateContent;
		private DevExpress.XtraEditors.ButtonEdit networkPathButtonEdit;
		private DevExpress.XtraEditors.CheckEdit checkEditDataOnCustomFolder;
		private DevExpress.XtraEditors.CheckEdit checkEditDataInMyDocuments;
		private System.Windows.Forms.RichTextBox richTextBox1;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxEditDataServerProtocol;
		private DevExpress.XtraEditors.LabelControl labelControlProtocol;
		private DevExpress.XtraEditors.LabelControl labelControlHostName;
		private DevExpress.XtraEditors.LabelControl labelControlCustomFolderPath;
		private DevExpress.XtraEditors.CheckEdit checkEditUseDataServer;
		private DevExpress.XtraEditors.TextEdit textEditDataServerHost;
		private DevExpress.XtraEditors.LabelControl labelControlPortNumber;
		private DevExpress.XtraEditors.TextEdit textEditDataServerPortNumber;
		private DevExpress.XtraEditors.ImageComboBoxEdit imageComboBoxEdit1;
		private DevExpress.Utils.ImageCollection imageCollection1;
	}
}
