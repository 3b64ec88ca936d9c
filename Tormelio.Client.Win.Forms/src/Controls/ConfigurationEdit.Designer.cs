namespace Tormelio.Client.Win.Forms.Controls
{
    partial class ConfigurationEdit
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
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigurationEdit));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject4 = new DevExpress.Utils.SerializableAppearanceObject();
            this.xpCollectionConfiguration = new DevExpress.Xpo.XPCollection(this.components);
            this.unitOfWork1 = new DevExpress.Xpo.UnitOfWork(this.components);
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.gridControlTranslation = new DevExpress.XtraGrid.GridControl();
            this.xpCollectionTranslation = new DevExpress.Xpo.XPCollection(this.components);
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colTranslationSource = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTranslationTextEn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTranslationTextDe = new DevExpress.XtraGrid.Columns.GridColumn();
            this.checkEditDataSourceUrl = new DevExpress.XtraEditors.CheckEdit();
            this.checkEditDataSourceLocalPath = new DevExpress.XtraEditors.CheckEdit();
            this.DataSourceUrlTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.BackupPathButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.simpleButtonExecuteRestore = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonFixDataIntegrity = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonOpenLogFile = new DevExpress.XtraEditors.SimpleButton();
            this.memoEditPostRunEvents = new DevExpress.XtraEditors.MemoEdit();
            this.memoEditPreRunEvents = new DevExpress.XtraEditors.MemoEdit();
            this.SerialKeyTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.simpleButtonExecuteBackup = new DevExpress.XtraEditors.SimpleButton();
            this.DataSourcePathButtonEdit = new DevExpress.XtraEditors.ButtonEdit();
            this.ApplicationNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.documentsListDateFilterEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.BackupFilesListBoxControl = new DevExpress.XtraEditors.ListBoxControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupTranslation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupLocalConfig = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItemDocumentsListFilter = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemApplicationName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupBackupConfig = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForBackupPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ItemForBackupButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForRestoreButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForBackupFilesList = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupAdvancedConfig = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItemPreRunEvents = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemPostRunEvents = new DevExpress.XtraLayout.LayoutControlItem();
            this.simpleLabelItemFilesAndFolders = new DevExpress.XtraLayout.SimpleLabelItem();
            this.simpleLabelItemCommandPromtGroup = new DevExpress.XtraLayout.SimpleLabelItem();
            this.layoutControlItemProductKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForDataSourceUrl = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForDataSourceLocalPath = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemFixDataIntegrity = new DevExpress.XtraLayout.LayoutControlItem();
            this.xpCollectionUserList = new DevExpress.Xpo.XPCollection(this.components);
            this.folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionConfiguration)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTranslation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionTranslation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDataSourceUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDataSourceLocalPath.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSourceUrlTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupPathButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditPostRunEvents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditPreRunEvents.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerialKeyTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSourcePathButtonEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentsListDateFilterEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupFilesListBoxControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTranslation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLocalConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDocumentsListFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApplicationName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBackupConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBackupPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBackupButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRestoreButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBackupFilesList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAdvancedConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPreRunEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPostRunEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemFilesAndFolders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemCommandPromtGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProductKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDataSourceUrl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDataSourceLocalPath)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFixDataIntegrity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionUserList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            this.SuspendLayout();
            // 
            // xpCollectionConfiguration
            // 
            this.xpCollectionConfiguration.LoadingEnabled = false;
            this.xpCollectionConfiguration.ObjectType = typeof(Tormelio.Data.Types.Configuration);
            this.xpCollectionConfiguration.Session = this.unitOfWork1;
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.AllowCustomizationMenu = false;
            this.dataLayoutControl1.Controls.Add(this.gridControlTranslation);
            this.dataLayoutControl1.Controls.Add(this.checkEditDataSourceUrl);
            this.dataLayoutControl1.Controls.Add(this.checkEditDataSourceLocalPath);
            this.dataLayoutControl1.Controls.Add(this.DataSourceUrlTextEdit);
            this.dataLayoutControl1.Controls.Add(this.BackupPathButtonEdit);
            this.dataLayoutControl1.Controls.Add(this.simpleButtonExecuteRestore);
            this.dataLayoutControl1.Controls.Add(this.simpleButtonFixDataIntegrity);
            this.dataLayoutControl1.Controls.Add(this.simpleButtonOpenLogFile);
            this.dataLayoutControl1.Controls.Add(this.memoEditPostRunEvents);
            this.dataLayoutControl1.Controls.Add(this.memoEditPreRunEvents);
            this.dataLayoutControl1.Controls.Add(this.SerialKeyTextEdit);
            this.dataLayoutControl1.Controls.Add(this.simpleButtonExecuteBackup);
            this.dataLayoutControl1.Controls.Add(this.DataSourcePathButtonEdit);
            this.dataLayoutControl1.Controls.Add(this.ApplicationNameTextEdit);
            this.dataLayoutControl1.Controls.Add(this.documentsListDateFilterEdit);
            this.dataLayoutControl1.Controls.Add(this.BackupFilesListBoxControl);
            this.dataLayoutControl1.DataSource = this.xpCollectionConfiguration;
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(439, 382, 250, 350);
            this.dataLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(841, 491);
            this.dataLayoutControl1.TabIndex = 1;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // gridControlTranslation
            // 
            this.gridControlTranslation.DataSource = this.xpCollectionTranslation;
            this.gridControlTranslation.Location = new System.Drawing.Point(24, 46);
            this.gridControlTranslation.MainView = this.gridView1;
            this.gridControlTranslation.Name = "gridControlTranslation";
            this.gridControlTranslation.Size = new System.Drawing.Size(793, 421);
            this.gridControlTranslation.TabIndex = 40;
            this.gridControlTranslation.UseEmbeddedNavigator = true;
            this.gridControlTranslation.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // xpCollectionTranslation
            // 
            this.xpCollectionTranslation.DeleteObjectOnRemove = true;
            this.xpCollectionTranslation.DisplayableProperties = "Source;TextEn;TextDe";
            this.xpCollectionTranslation.ObjectType = typeof(Tormelio.Data.Types.Translation);
            this.xpCollectionTranslation.Session = this.unitOfWork1;
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colTranslationSource,
            this.colTranslationTextEn,
            this.colTranslationTextDe});
            this.gridView1.GridControl = this.gridControlTranslation;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            // 
            // colTranslationSource
            // 
            this.colTranslationSource.Caption = "[source]";
            this.colTranslationSource.FieldName = "Source";
            this.colTranslationSource.Name = "colTranslationSource";
            this.colTranslationSource.Visible = true;
            this.colTranslationSource.VisibleIndex = 0;
            // 
            // colTranslationTextEn
            // 
            this.colTranslationTextEn.Caption = "[english]";
            this.colTranslationTextEn.FieldName = "TextEn";
            this.colTranslationTextEn.Name = "colTranslationTextEn";
            this.colTranslationTextEn.Visible = true;
            this.colTranslationTextEn.VisibleIndex = 1;
            // 
            // colTranslationTextDe
            // 
            this.colTranslationTextDe.Caption = "[german]";
            this.colTranslationTextDe.FieldName = "TextDe";
            this.colTranslationTextDe.Name = "colTranslationTextDe";
            this.colTranslationTextDe.Visible = true;
            this.colTranslationTextDe.VisibleIndex = 2;
            // 
            // checkEditDataSourceUrl
            // 
            this.checkEditDataSourceUrl.Location = new System.Drawing.Point(24, 118);
            this.checkEditDataSourceUrl.Name = "checkEditDataSourceUrl";
            this.checkEditDataSourceUrl.Properties.Caption = "";
            this.checkEditDataSourceUrl.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditDataSourceUrl.Properties.RadioGroupIndex = 1;
            this.checkEditDataSourceUrl.Size = new System.Drawing.Size(23, 19);
            this.checkEditDataSourceUrl.StyleController = this.dataLayoutControl1;
            this.checkEditDataSourceUrl.TabIndex = 39;
            this.checkEditDataSourceUrl.TabStop = false;
            this.checkEditDataSourceUrl.CheckedChanged += new System.EventHandler(this.checkEditDataSourceUrl_CheckedChanged);
            // 
            // checkEditDataSourceLocalPath
            // 
            this.checkEditDataSourceLocalPath.Location = new System.Drawing.Point(24, 94);
            this.checkEditDataSourceLocalPath.Name = "checkEditDataSourceLocalPath";
            this.checkEditDataSourceLocalPath.Properties.Caption = "";
            this.checkEditDataSourceLocalPath.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.checkEditDataSourceLocalPath.Properties.RadioGroupIndex = 1;
            this.checkEditDataSourceLocalPath.Size = new System.Drawing.Size(23, 19);
            this.checkEditDataSourceLocalPath.StyleController = this.dataLayoutControl1;
            this.checkEditDataSourceLocalPath.TabIndex = 38;
            this.checkEditDataSourceLocalPath.TabStop = false;
            this.checkEditDataSourceLocalPath.CheckedChanged += new System.EventHandler(this.checkEditDataSourceLocalPath_CheckedChanged);
            // 
            // DataSourceUrlTextEdit
            // 
            this.DataSourceUrlTextEdit.Location = new System.Drawing.Point(109, 118);
            this.DataSourceUrlTextEdit.Name = "DataSourceUrlTextEdit";
            this.DataSourceUrlTextEdit.Size = new System.Drawing.Size(366, 20);
            this.DataSourceUrlTextEdit.StyleController = this.dataLayoutControl1;
            this.DataSourceUrlTextEdit.TabIndex = 37;
            // 
            // BackupPathButtonEdit
            // 
            this.BackupPathButtonEdit.Location = new System.Drawing.Point(95, 46);
            this.BackupPathButtonEdit.Name = "BackupPathButtonEdit";
            this.BackupPathButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "[reset]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "reset", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Close, "[edit]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "edit", null, true)});
            this.BackupPathButtonEdit.Properties.ReadOnly = true;
            this.BackupPathButtonEdit.Size = new System.Drawing.Size(325, 20);
            this.BackupPathButtonEdit.StyleController = this.dataLayoutControl1;
            this.BackupPathButtonEdit.TabIndex = 14;
            this.BackupPathButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.BackupPathButtonEdit_ButtonClick);
            this.BackupPathButtonEdit.EditValueChanged += new System.EventHandler(this.buttonEditBackupPath_EditValueChanged);
            // 
            // simpleButtonExecuteRestore
            // 
            this.simpleButtonExecuteRestore.Location = new System.Drawing.Point(224, 70);
            this.simpleButtonExecuteRestore.Name = "simpleButtonExecuteRestore";
            this.simpleButtonExecuteRestore.Size = new System.Drawing.Size(196, 22);
            this.simpleButtonExecuteRestore.StyleController = this.dataLayoutControl1;
            this.simpleButtonExecuteRestore.TabIndex = 36;
            this.simpleButtonExecuteRestore.Text = "[restore selected backup]";
            this.simpleButtonExecuteRestore.Click += new System.EventHandler(this.simpleButtonExecuteRestore_Click);
            // 
            // simpleButtonFixDataIntegrity
            // 
            this.simpleButtonFixDataIntegrity.Appearance.Options.UseTextOptions = true;
            this.simpleButtonFixDataIntegrity.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButtonFixDataIntegrity.Location = new System.Drawing.Point(650, 72);
            this.simpleButtonFixDataIntegrity.Name = "simpleButtonFixDataIntegrity";
            this.simpleButtonFixDataIntegrity.Size = new System.Drawing.Size(167, 53);
            this.simpleButtonFixDataIntegrity.StyleController = this.dataLayoutControl1;
            this.simpleButtonFixDataIntegrity.TabIndex = 31;
            this.simpleButtonFixDataIntegrity.Text = "[fix data integrity]";
            this.simpleButtonFixDataIntegrity.Visible = false;
            this.simpleButtonFixDataIntegrity.Click += new System.EventHandler(this.simpleButtonFixDataIntegrity_Click);
            // 
            // simpleButtonOpenLogFile
            // 
            this.simpleButtonOpenLogFile.Appearance.Options.UseTextOptions = true;
            this.simpleButtonOpenLogFile.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButtonOpenLogFile.Location = new System.Drawing.Point(650, 46);
            this.simpleButtonOpenLogFile.Name = "simpleButtonOpenLogFile";
            this.simpleButtonOpenLogFile.Size = new System.Drawing.Size(167, 22);
            this.simpleButtonOpenLogFile.StyleController = this.dataLayoutControl1;
            this.simpleButtonOpenLogFile.TabIndex = 30;
            this.simpleButtonOpenLogFile.Text = "[open log file]";
            this.simpleButtonOpenLogFile.Click += new System.EventHandler(this.simpleButtonOpenLogFile_Click);
            // 
            // memoEditPostRunEvents
            // 
            this.memoEditPostRunEvents.Location = new System.Drawing.Point(24, 438);
            this.memoEditPostRunEvents.Name = "memoEditPostRunEvents";
            this.memoEditPostRunEvents.Size = new System.Drawing.Size(793, 29);
            this.memoEditPostRunEvents.StyleController = this.dataLayoutControl1;
            this.memoEditPostRunEvents.TabIndex = 24;
            // 
            // memoEditPreRunEvents
            // 
            this.memoEditPreRunEvents.Location = new System.Drawing.Point(24, 182);
            this.memoEditPreRunEvents.Name = "memoEditPreRunEvents";
            this.memoEditPreRunEvents.Size = new System.Drawing.Size(793, 231);
            this.memoEditPreRunEvents.StyleController = this.dataLayoutControl1;
            this.memoEditPreRunEvents.TabIndex = 23;
            // 
            // SerialKeyTextEdit
            // 
            this.SerialKeyTextEdit.Location = new System.Drawing.Point(176, 46);
            this.SerialKeyTextEdit.Name = "SerialKeyTextEdit";
            this.SerialKeyTextEdit.Size = new System.Drawing.Size(299, 20);
            this.SerialKeyTextEdit.StyleController = this.dataLayoutControl1;
            this.SerialKeyTextEdit.TabIndex = 15;
            // 
            // simpleButtonExecuteBackup
            // 
            this.simpleButtonExecuteBackup.Location = new System.Drawing.Point(24, 70);
            this.simpleButtonExecuteBackup.Name = "simpleButtonExecuteBackup";
            this.simpleButtonExecuteBackup.Size = new System.Drawing.Size(196, 22);
            this.simpleButtonExecuteBackup.StyleController = this.dataLayoutControl1;
            this.simpleButtonExecuteBackup.TabIndex = 34;
            this.simpleButtonExecuteBackup.Text = "[backup now]";
            this.simpleButtonExecuteBackup.Click += new System.EventHandler(this.simpleButtonExecuteBackup_Click);
            // 
            // DataSourcePathButtonEdit
            // 
            this.DataSourcePathButtonEdit.Location = new System.Drawing.Point(109, 94);
            this.DataSourcePathButtonEdit.Name = "DataSourcePathButtonEdit";
            this.DataSourcePathButtonEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "[copy]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("DataSourcePathButtonEdit.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", "copy", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, "[edit]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("DataSourcePathButtonEdit.Properties.Buttons1"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject4, "", "edit", null, true)});
            this.DataSourcePathButtonEdit.Properties.ReadOnly = true;
            this.DataSourcePathButtonEdit.Size = new System.Drawing.Size(366, 22);
            this.DataSourcePathButtonEdit.StyleController = this.dataLayoutControl1;
            this.DataSourcePathButtonEdit.TabIndex = 12;
            this.DataSourcePathButtonEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.DataFolderPathButtonEdit_ButtonClick);
            // 
            // ApplicationNameTextEdit
            // 
            this.ApplicationNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionConfiguration, "ApplicationName", true));
            this.ApplicationNameTextEdit.Location = new System.Drawing.Point(129, 70);
            this.ApplicationNameTextEdit.Name = "ApplicationNameTextEdit";
            this.ApplicationNameTextEdit.Size = new System.Drawing.Size(297, 20);
            this.ApplicationNameTextEdit.StyleController = this.dataLayoutControl1;
            this.ApplicationNameTextEdit.TabIndex = 5;
            // 
            // documentsListDateFilterEdit
            // 
            this.documentsListDateFilterEdit.Location = new System.Drawing.Point(129, 46);
            this.documentsListDateFilterEdit.Name = "documentsListDateFilterEdit";
            this.documentsListDateFilterEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.documentsListDateFilterEdit.Properties.NullText = "?";
            this.documentsListDateFilterEdit.Properties.PopupSizeable = true;
            this.documentsListDateFilterEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.documentsListDateFilterEdit.Size = new System.Drawing.Size(297, 20);
            this.documentsListDateFilterEdit.StyleController = this.dataLayoutControl1;
            this.documentsListDateFilterEdit.TabIndex = 10;
            // 
            // BackupFilesListBoxControl
            // 
            this.BackupFilesListBoxControl.Location = new System.Drawing.Point(24, 96);
            this.BackupFilesListBoxControl.Name = "BackupFilesListBoxControl";
            this.BackupFilesListBoxControl.Size = new System.Drawing.Size(396, 371);
            this.BackupFilesListBoxControl.StyleController = this.dataLayoutControl1;
            this.BackupFilesListBoxControl.TabIndex = 35;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "Root";
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.tabbedControlGroup1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(841, 491);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "MainGroup";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroupTranslation;
            this.tabbedControlGroup1.SelectedTabPageIndex = 3;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(821, 471);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupLocalConfig,
            this.layoutControlGroupBackupConfig,
            this.layoutControlGroupAdvancedConfig,
            this.layoutControlGroupTranslation});
            this.tabbedControlGroup1.Text = "MainGroup";
            // 
            // layoutControlGroupTranslation
            // 
            this.layoutControlGroupTranslation.CustomizationFormText = "[translation]";
            this.layoutControlGroupTranslation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroupTranslation.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupTranslation.Name = "layoutControlGroupTranslation";
            this.layoutControlGroupTranslation.Size = new System.Drawing.Size(797, 425);
            this.layoutControlGroupTranslation.Text = "[translation]";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControlTranslation;
            this.layoutControlItem1.CustomizationFormText = "[translation table]";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(797, 425);
            this.layoutControlItem1.Text = "[translation table]";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupLocalConfig
            // 
            this.layoutControlGroupLocalConfig.CustomizationFormText = "[local config]";
            this.layoutControlGroupLocalConfig.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItemDocumentsListFilter,
            this.emptySpaceItem3,
            this.emptySpaceItem1,
            this.layoutControlItemApplicationName});
            this.layoutControlGroupLocalConfig.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupLocalConfig.Name = "layoutControlGroupLocalConfig";
            this.layoutControlGroupLocalConfig.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroupLocalConfig.Size = new System.Drawing.Size(797, 425);
            this.layoutControlGroupLocalConfig.Text = "[local config]";
            // 
            // layoutControlItemDocumentsListFilter
            // 
            this.layoutControlItemDocumentsListFilter.Control = this.documentsListDateFilterEdit;
            this.layoutControlItemDocumentsListFilter.CustomizationFormText = "[documents list filter]";
            this.layoutControlItemDocumentsListFilter.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemDocumentsListFilter.MaxSize = new System.Drawing.Size(406, 24);
            this.layoutControlItemDocumentsListFilter.MinSize = new System.Drawing.Size(406, 24);
            this.layoutControlItemDocumentsListFilter.Name = "layoutControlItemDocumentsListFilter";
            this.layoutControlItemDocumentsListFilter.Size = new System.Drawing.Size(406, 24);
            this.layoutControlItemDocumentsListFilter.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemDocumentsListFilter.Text = "[documents list filter]";
            this.layoutControlItemDocumentsListFilter.TextSize = new System.Drawing.Size(101, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(797, 377);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(406, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(104, 24);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(391, 48);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemApplicationName
            // 
            this.layoutControlItemApplicationName.Control = this.ApplicationNameTextEdit;
            this.layoutControlItemApplicationName.CustomizationFormText = "[application name]";
            this.layoutControlItemApplicationName.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItemApplicationName.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItemApplicationName.MinSize = new System.Drawing.Size(152, 24);
            this.layoutControlItemApplicationName.Name = "layoutControlItemApplicationName";
            this.layoutControlItemApplicationName.Size = new System.Drawing.Size(406, 24);
            this.layoutControlItemApplicationName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemApplicationName.Text = "[application name]";
            this.layoutControlItemApplicationName.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutControlGroupBackupConfig
            // 
            this.layoutControlGroupBackupConfig.CustomizationFormText = "[backup config]";
            this.layoutControlGroupBackupConfig.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForBackupPath,
            this.emptySpaceItem9,
            this.ItemForBackupButton,
            this.ItemForRestoreButton,
            this.ItemForBackupFilesList});
            this.layoutControlGroupBackupConfig.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupBackupConfig.Name = "layoutControlGroupBackupConfig";
            this.layoutControlGroupBackupConfig.Size = new System.Drawing.Size(797, 425);
            this.layoutControlGroupBackupConfig.Text = "[backup config]";
            // 
            // ItemForBackupPath
            // 
            this.ItemForBackupPath.Control = this.BackupPathButtonEdit;
            this.ItemForBackupPath.CustomizationFormText = "[backup path]";
            this.ItemForBackupPath.Location = new System.Drawing.Point(0, 0);
            this.ItemForBackupPath.Name = "ItemForBackupPath";
            this.ItemForBackupPath.Size = new System.Drawing.Size(400, 24);
            this.ItemForBackupPath.Text = "[backup path]";
            this.ItemForBackupPath.TextSize = new System.Drawing.Size(67, 13);
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "emptySpaceItem9";
            this.emptySpaceItem9.Location = new System.Drawing.Point(400, 0);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(397, 425);
            this.emptySpaceItem9.Text = "emptySpaceItem9";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ItemForBackupButton
            // 
            this.ItemForBackupButton.Control = this.simpleButtonExecuteBackup;
            this.ItemForBackupButton.CustomizationFormText = "layoutControlItem4";
            this.ItemForBackupButton.Location = new System.Drawing.Point(0, 24);
            this.ItemForBackupButton.Name = "ItemForBackupButton";
            this.ItemForBackupButton.Size = new System.Drawing.Size(200, 26);
            this.ItemForBackupButton.Text = "ItemForBackupButton";
            this.ItemForBackupButton.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForBackupButton.TextToControlDistance = 0;
            this.ItemForBackupButton.TextVisible = false;
            // 
            // ItemForRestoreButton
            // 
            this.ItemForRestoreButton.Control = this.simpleButtonExecuteRestore;
            this.ItemForRestoreButton.CustomizationFormText = "layoutControlItem6";
            this.ItemForRestoreButton.Location = new System.Drawing.Point(200, 24);
            this.ItemForRestoreButton.Name = "ItemForRestoreButton";
            this.ItemForRestoreButton.Size = new System.Drawing.Size(200, 26);
            this.ItemForRestoreButton.Text = "ItemForRestoreButton";
            this.ItemForRestoreButton.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForRestoreButton.TextToControlDistance = 0;
            this.ItemForRestoreButton.TextVisible = false;
            // 
            // ItemForBackupFilesList
            // 
            this.ItemForBackupFilesList.Control = this.BackupFilesListBoxControl;
            this.ItemForBackupFilesList.CustomizationFormText = "layoutControlItem5";
            this.ItemForBackupFilesList.Location = new System.Drawing.Point(0, 50);
            this.ItemForBackupFilesList.Name = "ItemForBackupFilesList";
            this.ItemForBackupFilesList.Size = new System.Drawing.Size(400, 375);
            this.ItemForBackupFilesList.Text = "ItemForBackupFilesList";
            this.ItemForBackupFilesList.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForBackupFilesList.TextToControlDistance = 0;
            this.ItemForBackupFilesList.TextVisible = false;
            // 
            // layoutControlGroupAdvancedConfig
            // 
            this.layoutControlGroupAdvancedConfig.CustomizationFormText = "[advanced config]";
            this.layoutControlGroupAdvancedConfig.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.emptySpaceItem5,
            this.layoutControlItemPreRunEvents,
            this.layoutControlItemPostRunEvents,
            this.simpleLabelItemFilesAndFolders,
            this.simpleLabelItemCommandPromtGroup,
            this.layoutControlItemProductKey,
            this.splitterItem1,
            this.layoutControlItem15,
            this.emptySpaceItem6,
            this.layoutControlGroup2,
            this.layoutControlItemFixDataIntegrity});
            this.layoutControlGroupAdvancedConfig.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupAdvancedConfig.Name = "layoutControlGroupAdvancedConfig";
            this.layoutControlGroupAdvancedConfig.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroupAdvancedConfig.Size = new System.Drawing.Size(797, 425);
            this.layoutControlGroupAdvancedConfig.Text = "[advanced config]";
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(455, 0);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(171, 96);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItemPreRunEvents
            // 
            this.layoutControlItemPreRunEvents.Control = this.memoEditPreRunEvents;
            this.layoutControlItemPreRunEvents.CustomizationFormText = "Pre-run";
            this.layoutControlItemPreRunEvents.Location = new System.Drawing.Point(0, 120);
            this.layoutControlItemPreRunEvents.Name = "layoutControlItemPreRunEvents";
            this.layoutControlItemPreRunEvents.Size = new System.Drawing.Size(797, 251);
            this.layoutControlItemPreRunEvents.Text = "[prerun]";
            this.layoutControlItemPreRunEvents.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPreRunEvents.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItemPostRunEvents
            // 
            this.layoutControlItemPostRunEvents.Control = this.memoEditPostRunEvents;
            this.layoutControlItemPostRunEvents.CustomizationFormText = "Post-run";
            this.layoutControlItemPostRunEvents.Location = new System.Drawing.Point(0, 376);
            this.layoutControlItemPostRunEvents.Name = "layoutControlItemPostRunEvents";
            this.layoutControlItemPostRunEvents.Size = new System.Drawing.Size(797, 49);
            this.layoutControlItemPostRunEvents.Text = "[postrun]";
            this.layoutControlItemPostRunEvents.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItemPostRunEvents.TextSize = new System.Drawing.Size(148, 13);
            // 
            // simpleLabelItemFilesAndFolders
            // 
            this.simpleLabelItemFilesAndFolders.AllowHotTrack = false;
            this.simpleLabelItemFilesAndFolders.AllowHtmlStringInCaption = true;
            this.simpleLabelItemFilesAndFolders.CustomizationFormText = "[files and folders]";
            this.simpleLabelItemFilesAndFolders.Location = new System.Drawing.Point(0, 24);
            this.simpleLabelItemFilesAndFolders.MaxSize = new System.Drawing.Size(0, 24);
            this.simpleLabelItemFilesAndFolders.MinSize = new System.Drawing.Size(121, 24);
            this.simpleLabelItemFilesAndFolders.Name = "simpleLabelItemFilesAndFolders";
            this.simpleLabelItemFilesAndFolders.Size = new System.Drawing.Size(455, 24);
            this.simpleLabelItemFilesAndFolders.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItemFilesAndFolders.Text = "<b>[data source]</b>";
            this.simpleLabelItemFilesAndFolders.TextSize = new System.Drawing.Size(148, 13);
            // 
            // simpleLabelItemCommandPromtGroup
            // 
            this.simpleLabelItemCommandPromtGroup.AllowHotTrack = false;
            this.simpleLabelItemCommandPromtGroup.AllowHtmlStringInCaption = true;
            this.simpleLabelItemCommandPromtGroup.CustomizationFormText = "[command promt actions]";
            this.simpleLabelItemCommandPromtGroup.Location = new System.Drawing.Point(0, 96);
            this.simpleLabelItemCommandPromtGroup.MaxSize = new System.Drawing.Size(0, 24);
            this.simpleLabelItemCommandPromtGroup.MinSize = new System.Drawing.Size(138, 24);
            this.simpleLabelItemCommandPromtGroup.Name = "simpleLabelItemCommandPromtGroup";
            this.simpleLabelItemCommandPromtGroup.Size = new System.Drawing.Size(797, 24);
            this.simpleLabelItemCommandPromtGroup.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.simpleLabelItemCommandPromtGroup.Text = "<b>[command promt actions]</b>";
            this.simpleLabelItemCommandPromtGroup.TextSize = new System.Drawing.Size(148, 13);
            // 
            // layoutControlItemProductKey
            // 
            this.layoutControlItemProductKey.Control = this.SerialKeyTextEdit;
            this.layoutControlItemProductKey.CustomizationFormText = "[product key]";
            this.layoutControlItemProductKey.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemProductKey.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItemProductKey.MinSize = new System.Drawing.Size(175, 24);
            this.layoutControlItemProductKey.Name = "layoutControlItemProductKey";
            this.layoutControlItemProductKey.Size = new System.Drawing.Size(455, 24);
            this.layoutControlItemProductKey.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemProductKey.Text = "[product key]";
            this.layoutControlItemProductKey.TextSize = new System.Drawing.Size(148, 13);
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(0, 371);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(797, 5);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.simpleButtonOpenLogFile;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem15";
            this.layoutControlItem15.Location = new System.Drawing.Point(626, 0);
            this.layoutControlItem15.Name = "layoutControlItem15";
            this.layoutControlItem15.Size = new System.Drawing.Size(171, 26);
            this.layoutControlItem15.Text = "layoutControlItem15";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(626, 83);
            this.emptySpaceItem6.MaxSize = new System.Drawing.Size(171, 0);
            this.emptySpaceItem6.MinSize = new System.Drawing.Size(171, 10);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(171, 13);
            this.emptySpaceItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.ItemForDataSourceUrl,
            this.ItemForDataSourceLocalPath});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 48);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignModeGroup.AlignLocal;
            this.layoutControlGroup2.Size = new System.Drawing.Size(455, 48);
            this.layoutControlGroup2.Text = "layoutControlGroup2";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.checkEditDataSourceLocalPath;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(27, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.checkEditDataSourceUrl;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(27, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(27, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // ItemForDataSourceUrl
            // 
            this.ItemForDataSourceUrl.Control = this.DataSourceUrlTextEdit;
            this.ItemForDataSourceUrl.CustomizationFormText = "[url]";
            this.ItemForDataSourceUrl.Location = new System.Drawing.Point(27, 24);
            this.ItemForDataSourceUrl.Name = "ItemForDataSourceUrl";
            this.ItemForDataSourceUrl.Size = new System.Drawing.Size(428, 24);
            this.ItemForDataSourceUrl.Text = "[url]";
            this.ItemForDataSourceUrl.TextSize = new System.Drawing.Size(54, 13);
            // 
            // ItemForDataSourceLocalPath
            // 
            this.ItemForDataSourceLocalPath.Control = this.DataSourcePathButtonEdit;
            this.ItemForDataSourceLocalPath.CustomizationFormText = "[documents path]";
            this.ItemForDataSourceLocalPath.Location = new System.Drawing.Point(27, 0);
            this.ItemForDataSourceLocalPath.MaxSize = new System.Drawing.Size(0, 24);
            this.ItemForDataSourceLocalPath.MinSize = new System.Drawing.Size(218, 24);
            this.ItemForDataSourceLocalPath.Name = "ItemForDataSourceLocalPath";
            this.ItemForDataSourceLocalPath.Size = new System.Drawing.Size(428, 24);
            this.ItemForDataSourceLocalPath.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ItemForDataSourceLocalPath.Text = "[local path]";
            this.ItemForDataSourceLocalPath.TextSize = new System.Drawing.Size(54, 13);
            // 
            // layoutControlItemFixDataIntegrity
            // 
            this.layoutControlItemFixDataIntegrity.Control = this.simpleButtonFixDataIntegrity;
            this.layoutControlItemFixDataIntegrity.CustomizationFormText = "[fix data integrity]";
            this.layoutControlItemFixDataIntegrity.Location = new System.Drawing.Point(626, 26);
            this.layoutControlItemFixDataIntegrity.MaxSize = new System.Drawing.Size(170, 57);
            this.layoutControlItemFixDataIntegrity.MinSize = new System.Drawing.Size(170, 57);
            this.layoutControlItemFixDataIntegrity.Name = "layoutControlItemFixDataIntegrity";
            this.layoutControlItemFixDataIntegrity.Size = new System.Drawing.Size(171, 57);
            this.layoutControlItemFixDataIntegrity.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItemFixDataIntegrity.Text = "[fix data integrity]";
            this.layoutControlItemFixDataIntegrity.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemFixDataIntegrity.TextToControlDistance = 0;
            this.layoutControlItemFixDataIntegrity.TextVisible = false;
            // 
            // xpCollectionUserList
            // 
            this.xpCollectionUserList.CriteriaString = "[Enabled] = True";
            this.xpCollectionUserList.DisplayableProperties = "Oid;Name";
            this.xpCollectionUserList.ObjectType = typeof(Tormelio.Data.Types.User);
            this.xpCollectionUserList.Session = this.unitOfWork1;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 233);
            this.layoutControlItem14.MaxSize = new System.Drawing.Size(0, 24);
            this.layoutControlItem14.MinSize = new System.Drawing.Size(67, 24);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(797, 24);
            this.layoutControlItem14.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // ConfigurationEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataLayoutControl1);
            this.Name = "ConfigurationEdit";
            this.Size = new System.Drawing.Size(841, 491);
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionConfiguration)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridControlTranslation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionTranslation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDataSourceUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEditDataSourceLocalPath.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSourceUrlTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupPathButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditPostRunEvents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.memoEditPreRunEvents.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SerialKeyTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DataSourcePathButtonEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ApplicationNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.documentsListDateFilterEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BackupFilesListBoxControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupTranslation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupLocalConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemDocumentsListFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemApplicationName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupBackupConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBackupPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBackupButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForRestoreButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForBackupFilesList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupAdvancedConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPreRunEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemPostRunEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemFilesAndFolders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.simpleLabelItemCommandPromtGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemProductKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDataSourceUrl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDataSourceLocalPath)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemFixDataIntegrity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionUserList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Xpo.XPCollection xpCollectionConfiguration;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraEditors.TextEdit ApplicationNameTextEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.Xpo.UnitOfWork unitOfWork1;
        private DevExpress.Xpo.XPCollection xpCollectionUserList;
        private DevExpress.XtraEditors.ComboBoxEdit documentsListDateFilterEdit;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraEditors.ButtonEdit DataSourcePathButtonEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDataSourceLocalPath;
        private DevExpress.XtraEditors.TextEdit SerialKeyTextEdit;
        private System.Windows.Forms.FolderBrowserDialog folderBrowser;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private DevExpress.XtraEditors.MemoEdit memoEditPostRunEvents;
        private DevExpress.XtraEditors.MemoEdit memoEditPreRunEvents;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupLocalConfig;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemDocumentsListFilter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProductKey;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItemFilesAndFolders;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemApplicationName;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAdvancedConfig;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPreRunEvents;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemPostRunEvents;
        private DevExpress.XtraLayout.SimpleLabelItem simpleLabelItemCommandPromtGroup;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonOpenLogFile;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraEditors.SimpleButton simpleButtonFixDataIntegrity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemFixDataIntegrity;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExecuteRestore;
        private DevExpress.XtraEditors.ListBoxControl BackupFilesListBoxControl;
        private DevExpress.XtraEditors.SimpleButton simpleButtonExecuteBackup;
        private DevExpress.XtraEditors.ButtonEdit BackupPathButtonEdit;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupBackupConfig;
        private DevExpress.XtraLayout.LayoutControlItem ItemForBackupPath;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlItem ItemForBackupButton;
        private DevExpress.XtraLayout.LayoutControlItem ItemForBackupFilesList;
        private DevExpress.XtraLayout.LayoutControlItem ItemForRestoreButton;
        private DevExpress.XtraEditors.CheckEdit checkEditDataSourceUrl;
        private DevExpress.XtraEditors.CheckEdit checkEditDataSourceLocalPath;
        private DevExpress.XtraEditors.TextEdit DataSourceUrlTextEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDataSourceUrl;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraGrid.GridControl gridControlTranslation;
        private DevExpress.Xpo.XPCollection xpCollectionTranslation;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn colTranslationSource;
        private DevExpress.XtraGrid.Columns.GridColumn colTranslationTextEn;
        private DevExpress.XtraGrid.Columns.GridColumn colTranslationTextDe;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupTranslation;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
