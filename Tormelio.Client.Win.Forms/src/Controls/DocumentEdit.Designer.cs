namespace Tormelio.Client.Win.Forms.Controls
{
    partial class DocumentEdit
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
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition2 = new DevExpress.XtraGrid.StyleFormatCondition();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject3 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentEdit));
            this.colRecommenedValueIsMissing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRequiredValueIsMissing = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colValueIsRecommended = new DevExpress.XtraGrid.Columns.GridColumn();
            this.propertyColValueRequired = new DevExpress.XtraGrid.Columns.GridColumn();
            this.xpCollectionDocument = new DevExpress.Xpo.XPCollection(this.components);
            this.unitOfWork1 = new DevExpress.Xpo.UnitOfWork(this.components);
            this.dataLayoutControl1 = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.labelControlRecommendedFieldHelp = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.labelControlHelpPanel = new DevExpress.XtraEditors.LabelControl();
            this.labelControlRequiredFieldHelp = new DevExpress.XtraEditors.LabelControl();
            this.panelControlIncompletedRecordColoredPanel = new DevExpress.XtraEditors.PanelControl();
            this.gridControlProperties = new DevExpress.XtraGrid.GridControl();
            this.xpCollectionProperties = new DevExpress.Xpo.XPCollection(this.components);
            this.gridViewProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.propertyColIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.propertyColGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            this.propertyColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.propertyColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.propertyColValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.propertyRepositoryItemDateEdit = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
            this.propertyRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.propertyRepositoryItemComboBox = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.propertyRepositoryItemCalcEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.propertyRepositoryItemSpinEdit = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            this.eventListGridControl = new DevExpress.XtraGrid.GridControl();
            this.xpCollectionDocumentEvents = new DevExpress.Xpo.XPCollection(this.components);
            this.gridViewEvents = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.eventsGridControlColTemplateText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventsGridControlColEntryPerson = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventsGridControlColEntryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventsGridColumnActions = new DevExpress.XtraGrid.Columns.GridColumn();
            this.eventsGridColumnComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DocumentGroupComboBoxEdit = new DevExpress.XtraEditors.ComboBoxEdit();
            this.textEditDocumentCode = new DevExpress.XtraEditors.TextEdit();
            this.gridLookUpEditSideEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.xpCollectionSides = new DevExpress.Xpo.XPCollection(this.components);
            this.gridLookUpEdit1View = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.sideGridColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sideGridColType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sideGridColRegistrationNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sideGridColEnabled = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sideGridColAddressLine = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sideGridColCity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.simpleButtonUploadDocument = new DevExpress.XtraEditors.SimpleButton();
            this.dateEditDocumentDate = new DevExpress.XtraEditors.DateEdit();
            this.attachmentsListGridControl = new DevExpress.XtraGrid.GridControl();
            this.xpCollectionAttachments = new DevExpress.Xpo.XPCollection(this.components);
            this.gridViewAttachments = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryUser = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colActionButtons = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.DocumentNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.NameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.CommentMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.lookUpEditEntryUser = new DevExpress.XtraEditors.LookUpEdit();
            this.xpCollectionUser = new DevExpress.Xpo.XPCollection(this.components);
            this.EntryDateDateEdit = new DevExpress.XtraEditors.DateEdit();
            this.CategoryLookUpEdit = new DevExpress.XtraEditors.GridLookUpEdit();
            this.xpCollectionCategory = new DevExpress.Xpo.XPCollection(this.components);
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.gridViewCategoryPopup = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.categoryGridColSortingIndex = new DevExpress.XtraGrid.Columns.GridColumn();
            this.categoryGridColIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.categoryGridColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.categoryGridColComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForComment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForSide = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForDocumentNumber = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForDocumentName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForDocumentCategory = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForDocumentGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForEntryUser = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForEntryDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.ItemForDocumentCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ItemForDocumentDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupActions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForUploadDocumentButton = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.ItemForAttachments = new DevExpress.XtraLayout.LayoutControlItem();
            this.tabbedControlGroup1 = new DevExpress.XtraLayout.TabbedControlGroup();
            this.layoutControlGroupProperties = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroupEvents = new DevExpress.XtraLayout.LayoutControlGroup();
            this.ItemForEvents = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionDocument)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).BeginInit();
            this.dataLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlIncompletedRecordColoredPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemDateEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemDateEdit.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemCalcEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemSpinEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventListGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionDocumentEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentGroupComboBoxEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDocumentCode.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditSideEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionSides)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDocumentDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDocumentDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentsListGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommentMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditEntryUser.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryDateDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryDateDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryLookUpEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCategoryPopup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentCategory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEntryUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEntryDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupActions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForUploadDocumentButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAttachments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // colRecommenedValueIsMissing
            // 
            this.colRecommenedValueIsMissing.FieldName = "RecommenedValueIsMissing";
            this.colRecommenedValueIsMissing.Name = "colRecommenedValueIsMissing";
            // 
            // colRequiredValueIsMissing
            // 
            this.colRequiredValueIsMissing.Caption = "[value missing]";
            this.colRequiredValueIsMissing.FieldName = "RequiredValueIsMissing";
            this.colRequiredValueIsMissing.Name = "colRequiredValueIsMissing";
            this.colRequiredValueIsMissing.OptionsColumn.FixedWidth = true;
            // 
            // colValueIsRecommended
            // 
            this.colValueIsRecommended.Caption = "[recommended]";
            this.colValueIsRecommended.FieldName = "ValueIsRecommended";
            this.colValueIsRecommended.Name = "colValueIsRecommended";
            // 
            // propertyColValueRequired
            // 
            this.propertyColValueRequired.Caption = "[required]";
            this.propertyColValueRequired.FieldName = "ValueIsRequired";
            this.propertyColValueRequired.Name = "propertyColValueRequired";
            this.propertyColValueRequired.OptionsColumn.FixedWidth = true;
            this.propertyColValueRequired.Visible = true;
            this.propertyColValueRequired.VisibleIndex = 3;
            this.propertyColValueRequired.Width = 50;
            // 
            // xpCollectionDocument
            // 
            this.xpCollectionDocument.DisplayableProperties = "Code;Number;Name;Category!Key;Group;Comment;DocumentDate;Side!Key;EntryUser!Key;En" +
                "tryDate";
            this.xpCollectionDocument.LoadingEnabled = false;
            this.xpCollectionDocument.ObjectType = typeof(Tormelio.Data.Types.Document);
            this.xpCollectionDocument.Session = this.unitOfWork1;
            // 
            // dataLayoutControl1
            // 
            this.dataLayoutControl1.Controls.Add(this.panelControl2);
            this.dataLayoutControl1.Controls.Add(this.gridControlProperties);
            this.dataLayoutControl1.Controls.Add(this.eventListGridControl);
            this.dataLayoutControl1.Controls.Add(this.DocumentGroupComboBoxEdit);
            this.dataLayoutControl1.Controls.Add(this.textEditDocumentCode);
            this.dataLayoutControl1.Controls.Add(this.gridLookUpEditSideEdit);
            this.dataLayoutControl1.Controls.Add(this.simpleButtonUploadDocument);
            this.dataLayoutControl1.Controls.Add(this.dateEditDocumentDate);
            this.dataLayoutControl1.Controls.Add(this.attachmentsListGridControl);
            this.dataLayoutControl1.Controls.Add(this.DocumentNumberTextEdit);
            this.dataLayoutControl1.Controls.Add(this.NameTextEdit);
            this.dataLayoutControl1.Controls.Add(this.CommentMemoEdit);
            this.dataLayoutControl1.Controls.Add(this.lookUpEditEntryUser);
            this.dataLayoutControl1.Controls.Add(this.EntryDateDateEdit);
            this.dataLayoutControl1.Controls.Add(this.CategoryLookUpEdit);
            this.dataLayoutControl1.DataSource = this.xpCollectionDocument;
            this.dataLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.dataLayoutControl1.Name = "dataLayoutControl1";
            this.dataLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(324, 400, 250, 350);
            this.dataLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.dataLayoutControl1.Root = this.layoutControlGroup1;
            this.dataLayoutControl1.Size = new System.Drawing.Size(956, 566);
            this.dataLayoutControl1.TabIndex = 0;
            this.dataLayoutControl1.Text = "dataLayoutControl1";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.labelControlRecommendedFieldHelp);
            this.panelControl2.Controls.Add(this.panelControl1);
            this.panelControl2.Controls.Add(this.labelControlHelpPanel);
            this.panelControl2.Controls.Add(this.labelControlRequiredFieldHelp);
            this.panelControl2.Controls.Add(this.panelControlIncompletedRecordColoredPanel);
            this.panelControl2.Location = new System.Drawing.Point(12, 544);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(932, 20);
            this.panelControl2.TabIndex = 9;
            // 
            // labelControlRecommendedFieldHelp
            // 
            this.labelControlRecommendedFieldHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlRecommendedFieldHelp.Location = new System.Drawing.Point(660, 3);
            this.labelControlRecommendedFieldHelp.Name = "labelControlRecommendedFieldHelp";
            this.labelControlRecommendedFieldHelp.Size = new System.Drawing.Size(103, 13);
            this.labelControlRecommendedFieldHelp.TabIndex = 4;
            this.labelControlRecommendedFieldHelp.Text = "[recommended fields]";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            this.panelControl1.Appearance.BackColor2 = System.Drawing.Color.PaleGreen;
            this.panelControl1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Appearance.Options.UseBorderColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelControl1.Location = new System.Drawing.Point(625, 2);
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(29, 16);
            this.panelControl1.TabIndex = 3;
            // 
            // labelControlHelpPanel
            // 
            this.labelControlHelpPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlHelpPanel.Location = new System.Drawing.Point(586, 3);
            this.labelControlHelpPanel.Name = "labelControlHelpPanel";
            this.labelControlHelpPanel.Size = new System.Drawing.Size(28, 13);
            this.labelControlHelpPanel.TabIndex = 2;
            this.labelControlHelpPanel.Text = "[help]";
            // 
            // labelControlRequiredFieldHelp
            // 
            this.labelControlRequiredFieldHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControlRequiredFieldHelp.Location = new System.Drawing.Point(828, 3);
            this.labelControlRequiredFieldHelp.Name = "labelControlRequiredFieldHelp";
            this.labelControlRequiredFieldHelp.Size = new System.Drawing.Size(76, 13);
            this.labelControlRequiredFieldHelp.TabIndex = 1;
            this.labelControlRequiredFieldHelp.Text = "[required fields]";
            // 
            // panelControlIncompletedRecordColoredPanel
            // 
            this.panelControlIncompletedRecordColoredPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlIncompletedRecordColoredPanel.Appearance.BackColor = System.Drawing.Color.Orange;
            this.panelControlIncompletedRecordColoredPanel.Appearance.BackColor2 = System.Drawing.Color.Orange;
            this.panelControlIncompletedRecordColoredPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelControlIncompletedRecordColoredPanel.Appearance.Options.UseBackColor = true;
            this.panelControlIncompletedRecordColoredPanel.Appearance.Options.UseBorderColor = true;
            this.panelControlIncompletedRecordColoredPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlIncompletedRecordColoredPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelControlIncompletedRecordColoredPanel.Location = new System.Drawing.Point(793, 2);
            this.panelControlIncompletedRecordColoredPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlIncompletedRecordColoredPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlIncompletedRecordColoredPanel.Name = "panelControlIncompletedRecordColoredPanel";
            this.panelControlIncompletedRecordColoredPanel.Size = new System.Drawing.Size(29, 16);
            this.panelControlIncompletedRecordColoredPanel.TabIndex = 0;
            // 
            // gridControlProperties
            // 
            this.gridControlProperties.DataSource = this.xpCollectionProperties;
            this.gridControlProperties.Location = new System.Drawing.Point(24, 348);
            this.gridControlProperties.MainView = this.gridViewProperties;
            this.gridControlProperties.MenuManager = this.barManager1;
            this.gridControlProperties.Name = "gridControlProperties";
            this.gridControlProperties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.propertyRepositoryItemDateEdit,
            this.propertyRepositoryItemTextEdit,
            this.propertyRepositoryItemComboBox,
            this.propertyRepositoryItemCalcEdit,
            this.propertyRepositoryItemSpinEdit});
            this.gridControlProperties.Size = new System.Drawing.Size(572, 180);
            this.gridControlProperties.TabIndex = 22;
            this.gridControlProperties.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProperties});
            // 
            // xpCollectionProperties
            // 
            this.xpCollectionProperties.DisplayableProperties = "Index;Group;Name;Type;ValueIsRequired;ValueIsRecommended;RequiredValueIsMissing;R" +
                "ecommenedValueIsMissing;Value;GroupTranslated;NameTranslated";
            this.xpCollectionProperties.LoadingEnabled = false;
            this.xpCollectionProperties.ObjectType = typeof(Tormelio.Data.Types.DocumentProperty);
            this.xpCollectionProperties.Session = this.unitOfWork1;
            // 
            // gridViewProperties
            // 
            this.gridViewProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.propertyColIndex,
            this.propertyColGroup,
            this.propertyColName,
            this.propertyColType,
            this.propertyColValueRequired,
            this.propertyColValue,
            this.colRequiredValueIsMissing,
            this.colRecommenedValueIsMissing,
            this.colValueIsRecommended});
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.PaleGreen;
            styleFormatCondition1.Appearance.BackColor2 = System.Drawing.Color.PaleGreen;
            styleFormatCondition1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colRecommenedValueIsMissing;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = true;
            styleFormatCondition2.Appearance.BackColor = System.Drawing.Color.Orange;
            styleFormatCondition2.Appearance.BackColor2 = System.Drawing.Color.Orange;
            styleFormatCondition2.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            styleFormatCondition2.Appearance.Options.UseBackColor = true;
            styleFormatCondition2.ApplyToRow = true;
            styleFormatCondition2.Column = this.colRequiredValueIsMissing;
            styleFormatCondition2.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition2.Value1 = true;
            this.gridViewProperties.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1,
            styleFormatCondition2});
            this.gridViewProperties.GridControl = this.gridControlProperties;
            this.gridViewProperties.GroupCount = 1;
            this.gridViewProperties.GroupFormat = "{1}";
            this.gridViewProperties.Name = "gridViewProperties";
            this.gridViewProperties.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewProperties.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.gridViewProperties.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.gridViewProperties.OptionsView.ShowGroupPanel = false;
            this.gridViewProperties.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.propertyColGroup, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.propertyColIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewProperties.CustomRowCellEditForEditing += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridViewProperties_CustomRowCellEditForEditing);
            this.gridViewProperties.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewProperties_FocusedRowChanged);
            this.gridViewProperties.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.gridViewProperties_CustomColumnDisplayText);
            // 
            // propertyColIndex
            // 
            this.propertyColIndex.Caption = "[index]";
            this.propertyColIndex.FieldName = "Index";
            this.propertyColIndex.Name = "propertyColIndex";
            this.propertyColIndex.OptionsColumn.FixedWidth = true;
            this.propertyColIndex.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.propertyColIndex.Visible = true;
            this.propertyColIndex.VisibleIndex = 0;
            this.propertyColIndex.Width = 41;
            // 
            // propertyColGroup
            // 
            this.propertyColGroup.Caption = "[group]";
            this.propertyColGroup.FieldName = "GroupTranslated";
            this.propertyColGroup.Name = "propertyColGroup";
            // 
            // propertyColName
            // 
            this.propertyColName.Caption = "[name]";
            this.propertyColName.FieldName = "NameTranslated";
            this.propertyColName.Name = "propertyColName";
            this.propertyColName.OptionsColumn.AllowEdit = false;
            this.propertyColName.OptionsColumn.ReadOnly = true;
            this.propertyColName.Visible = true;
            this.propertyColName.VisibleIndex = 1;
            this.propertyColName.Width = 82;
            // 
            // propertyColType
            // 
            this.propertyColType.Caption = "[type]";
            this.propertyColType.FieldName = "Type";
            this.propertyColType.Name = "propertyColType";
            // 
            // propertyColValue
            // 
            this.propertyColValue.Caption = "[value]";
            this.propertyColValue.FieldName = "Value";
            this.propertyColValue.Name = "propertyColValue";
            this.propertyColValue.Visible = true;
            this.propertyColValue.VisibleIndex = 2;
            this.propertyColValue.Width = 117;
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(956, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 566);
            this.barDockControlBottom.Size = new System.Drawing.Size(956, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 566);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(956, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 566);
            // 
            // propertyRepositoryItemDateEdit
            // 
            this.propertyRepositoryItemDateEdit.Appearance.Options.UseTextOptions = true;
            this.propertyRepositoryItemDateEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.propertyRepositoryItemDateEdit.AutoHeight = false;
            this.propertyRepositoryItemDateEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.propertyRepositoryItemDateEdit.Name = "propertyRepositoryItemDateEdit";
            this.propertyRepositoryItemDateEdit.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            // 
            // propertyRepositoryItemTextEdit
            // 
            this.propertyRepositoryItemTextEdit.Appearance.Options.UseTextOptions = true;
            this.propertyRepositoryItemTextEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.propertyRepositoryItemTextEdit.AutoHeight = false;
            this.propertyRepositoryItemTextEdit.Name = "propertyRepositoryItemTextEdit";
            // 
            // propertyRepositoryItemComboBox
            // 
            this.propertyRepositoryItemComboBox.Appearance.Options.UseTextOptions = true;
            this.propertyRepositoryItemComboBox.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.propertyRepositoryItemComboBox.AutoHeight = false;
            this.propertyRepositoryItemComboBox.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.propertyRepositoryItemComboBox.Name = "propertyRepositoryItemComboBox";
            // 
            // propertyRepositoryItemCalcEdit
            // 
            this.propertyRepositoryItemCalcEdit.Appearance.Options.UseTextOptions = true;
            this.propertyRepositoryItemCalcEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.propertyRepositoryItemCalcEdit.AutoHeight = false;
            this.propertyRepositoryItemCalcEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.propertyRepositoryItemCalcEdit.EditFormat.FormatString = "0.00";
            this.propertyRepositoryItemCalcEdit.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.propertyRepositoryItemCalcEdit.Name = "propertyRepositoryItemCalcEdit";
            // 
            // propertyRepositoryItemSpinEdit
            // 
            this.propertyRepositoryItemSpinEdit.Appearance.Options.UseTextOptions = true;
            this.propertyRepositoryItemSpinEdit.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.propertyRepositoryItemSpinEdit.AutoHeight = false;
            this.propertyRepositoryItemSpinEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.propertyRepositoryItemSpinEdit.Name = "propertyRepositoryItemSpinEdit";
            // 
            // eventListGridControl
            // 
            this.eventListGridControl.DataSource = this.xpCollectionDocumentEvents;
            this.eventListGridControl.Location = new System.Drawing.Point(24, 348);
            this.eventListGridControl.MainView = this.gridViewEvents;
            this.eventListGridControl.Name = "eventListGridControl";
            this.eventListGridControl.Size = new System.Drawing.Size(572, 180);
            this.eventListGridControl.TabIndex = 21;
            this.eventListGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewEvents});
            // 
            // xpCollectionDocumentEvents
            // 
            this.xpCollectionDocumentEvents.DeleteObjectOnRemove = true;
            this.xpCollectionDocumentEvents.DisplayableProperties = "PrintableTextLocalized;EventComment;EntryUser.Name;EntryDate";
            this.xpCollectionDocumentEvents.LoadingEnabled = false;
            this.xpCollectionDocumentEvents.ObjectType = typeof(Tormelio.Data.Types.DocumentEvent);
            this.xpCollectionDocumentEvents.Session = this.unitOfWork1;
            // 
            // gridViewEvents
            // 
            this.gridViewEvents.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.eventsGridControlColTemplateText,
            this.eventsGridControlColEntryPerson,
            this.eventsGridControlColEntryDate,
            this.eventsGridColumnActions,
            this.eventsGridColumnComment});
            this.gridViewEvents.GridControl = this.eventListGridControl;
            this.gridViewEvents.GroupCount = 1;
            this.gridViewEvents.GroupFormat = "[#image]{1} {2}";
            this.gridViewEvents.Name = "gridViewEvents";
            this.gridViewEvents.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridViewEvents.OptionsView.ShowGroupedColumns = true;
            this.gridViewEvents.OptionsView.ShowGroupPanel = false;
            this.gridViewEvents.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.eventsGridControlColEntryDate, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // eventsGridControlColTemplateText
            // 
            this.eventsGridControlColTemplateText.Caption = "[template]";
            this.eventsGridControlColTemplateText.FieldName = "PrintableTextLocalized";
            this.eventsGridControlColTemplateText.Name = "eventsGridControlColTemplateText";
            this.eventsGridControlColTemplateText.Visible = true;
            this.eventsGridControlColTemplateText.VisibleIndex = 0;
            this.eventsGridControlColTemplateText.Width = 195;
            // 
            // eventsGridControlColEntryPerson
            // 
            this.eventsGridControlColEntryPerson.Caption = "[entry person]";
            this.eventsGridControlColEntryPerson.FieldName = "EntryUser.Name";
            this.eventsGridControlColEntryPerson.Name = "eventsGridControlColEntryPerson";
            this.eventsGridControlColEntryPerson.OptionsColumn.FixedWidth = true;
            this.eventsGridControlColEntryPerson.OptionsColumn.ReadOnly = true;
            // 
            // eventsGridControlColEntryDate
            // 
            this.eventsGridControlColEntryDate.Caption = "[entry date]";
            this.eventsGridControlColEntryDate.FieldName = "EntryDate";
            this.eventsGridControlColEntryDate.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateRange;
            this.eventsGridControlColEntryDate.Name = "eventsGridControlColEntryDate";
            this.eventsGridControlColEntryDate.OptionsColumn.FixedWidth = true;
            this.eventsGridControlColEntryDate.Visible = true;
            this.eventsGridControlColEntryDate.VisibleIndex = 2;
            // 
            // eventsGridColumnActions
            // 
            this.eventsGridColumnActions.Caption = "[actions]";
            this.eventsGridColumnActions.Name = "eventsGridColumnActions";
            this.eventsGridColumnActions.OptionsColumn.FixedWidth = true;
            this.eventsGridColumnActions.Visible = true;
            this.eventsGridColumnActions.VisibleIndex = 3;
            this.eventsGridColumnActions.Width = 35;
            // 
            // eventsGridColumnComment
            // 
            this.eventsGridColumnComment.Caption = "[comment]";
            this.eventsGridColumnComment.FieldName = "EventComment";
            this.eventsGridColumnComment.Name = "eventsGridColumnComment";
            this.eventsGridColumnComment.Visible = true;
            this.eventsGridColumnComment.VisibleIndex = 1;
            // 
            // DocumentGroupComboBoxEdit
            // 
            this.DocumentGroupComboBoxEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionDocument, "Group", true));
            this.DocumentGroupComboBoxEdit.Location = new System.Drawing.Point(84, 36);
            this.DocumentGroupComboBoxEdit.Name = "DocumentGroupComboBoxEdit";
            this.DocumentGroupComboBoxEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.DocumentGroupComboBoxEdit.Size = new System.Drawing.Size(224, 20);
            this.DocumentGroupComboBoxEdit.StyleController = this.dataLayoutControl1;
            this.DocumentGroupComboBoxEdit.TabIndex = 20;
            // 
            // textEditDocumentCode
            // 
            this.textEditDocumentCode.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionDocument, "Code", true));
            this.textEditDocumentCode.Location = new System.Drawing.Point(384, 12);
            this.textEditDocumentCode.Name = "textEditDocumentCode";
            this.textEditDocumentCode.Size = new System.Drawing.Size(224, 20);
            this.textEditDocumentCode.StyleController = this.dataLayoutControl1;
            this.textEditDocumentCode.TabIndex = 18;
            // 
            // gridLookUpEditSideEdit
            // 
            this.gridLookUpEditSideEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionDocument, "Side!Key", true));
            this.gridLookUpEditSideEdit.EditValue = "";
            this.gridLookUpEditSideEdit.Location = new System.Drawing.Point(84, 60);
            this.gridLookUpEditSideEdit.Name = "gridLookUpEditSideEdit";
            this.gridLookUpEditSideEdit.Properties.ActionButtonIndex = 3;
            this.gridLookUpEditSideEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus, "[new]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", "new", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete, "[clear]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", "clear", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Ellipsis, "[edit]", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject3, "", "edit", null, true),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.gridLookUpEditSideEdit.Properties.DataSource = this.xpCollectionSides;
            this.gridLookUpEditSideEdit.Properties.DisplayMember = "Name";
            this.gridLookUpEditSideEdit.Properties.NullText = "";
            this.gridLookUpEditSideEdit.Properties.PopupFormSize = new System.Drawing.Size(560, 400);
            this.gridLookUpEditSideEdit.Properties.ValueMember = "Oid";
            this.gridLookUpEditSideEdit.Properties.View = this.gridLookUpEdit1View;
            this.gridLookUpEditSideEdit.Properties.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.gridLookUpEditSideEdit_Properties_ButtonClick);
            this.gridLookUpEditSideEdit.Size = new System.Drawing.Size(224, 20);
            this.gridLookUpEditSideEdit.StyleController = this.dataLayoutControl1;
            this.gridLookUpEditSideEdit.TabIndex = 16;
            this.gridLookUpEditSideEdit.EditValueChanged += new System.EventHandler(this.gridLookUpEditSideEdit_EditValueChanged);
            // 
            // xpCollectionSides
            // 
            this.xpCollectionSides.DisplayableProperties = "Oid;Name;Type;Address.City;Address.AddressLine;RegistrationNumber;Enabled";
            this.xpCollectionSides.LoadingEnabled = false;
            this.xpCollectionSides.ObjectType = typeof(Tormelio.Data.Types.Side);
            this.xpCollectionSides.Session = this.unitOfWork1;
            // 
            // gridLookUpEdit1View
            // 
            this.gridLookUpEdit1View.Appearance.ColumnFilterButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.ColumnFilterButton.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.ColumnFilterButtonActive.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.ColumnFilterButtonActive.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.CustomizationFormHint.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.CustomizationFormHint.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.DetailTip.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.DetailTip.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.Empty.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.Empty.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.EvenRow.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.EvenRow.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.FilterCloseButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.FilterCloseButton.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.FilterPanel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.FilterPanel.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.FixedLine.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.FixedLine.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.FocusedCell.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.FocusedCell.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.FocusedRow.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.FocusedRow.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.FooterPanel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.FooterPanel.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.GroupButton.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.GroupButton.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.GroupFooter.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.GroupFooter.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.GroupPanel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.GroupPanel.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.GroupRow.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.GroupRow.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.HeaderPanel.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.HeaderPanel.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.HideSelectionRow.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.HideSelectionRow.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.HorzLine.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.HorzLine.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.OddRow.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.OddRow.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.Preview.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.Preview.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.Row.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.RowSeparator.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.RowSeparator.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.SelectedRow.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.SelectedRow.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.TopNewRow.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.TopNewRow.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.VertLine.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.VertLine.Options.UseFont = true;
            this.gridLookUpEdit1View.Appearance.ViewCaption.Font = new System.Drawing.Font("Tahoma", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.gridLookUpEdit1View.Appearance.ViewCaption.Options.UseFont = true;
            this.gridLookUpEdit1View.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.sideGridColName,
            this.sideGridColType,
            this.sideGridColRegistrationNumber,
            this.sideGridColEnabled,
            this.sideGridColAddressLine,
            this.sideGridColCity});
            this.gridLookUpEdit1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridLookUpEdit1View.Name = "gridLookUpEdit1View";
            this.gridLookUpEdit1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridLookUpEdit1View.OptionsView.ShowAutoFilterRow = true;
            this.gridLookUpEdit1View.OptionsView.ShowGroupPanel = false;
            this.gridLookUpEdit1View.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.sideGridColName, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // sideGridColName
            // 
            this.sideGridColName.Caption = "[name]";
            this.sideGridColName.FieldName = "Name";
            this.sideGridColName.Name = "sideGridColName";
            this.sideGridColName.Visible = true;
            this.sideGridColName.VisibleIndex = 0;
            this.sideGridColName.Width = 581;
            // 
            // sideGridColType
            // 
            this.sideGridColType.Caption = "[type]";
            this.sideGridColType.FieldName = "Type";
            this.sideGridColType.Name = "sideGridColType";
            this.sideGridColType.OptionsColumn.FixedWidth = true;
            this.sideGridColType.Visible = true;
            this.sideGridColType.VisibleIndex = 3;
            this.sideGridColType.Width = 73;
            // 
            // sideGridColRegistrationNumber
            // 
            this.sideGridColRegistrationNumber.Caption = "[number]";
            this.sideGridColRegistrationNumber.FieldName = "RegistrationNumber";
            this.sideGridColRegistrationNumber.Name = "sideGridColRegistrationNumber";
            this.sideGridColRegistrationNumber.Visible = true;
            this.sideGridColRegistrationNumber.VisibleIndex = 4;
            this.sideGridColRegistrationNumber.Width = 186;
            // 
            // sideGridColEnabled
            // 
            this.sideGridColEnabled.Caption = "[enabled]";
            this.sideGridColEnabled.FieldName = "Enabled";
            this.sideGridColEnabled.Name = "sideGridColEnabled";
            // 
            // sideGridColAddressLine
            // 
            this.sideGridColAddressLine.Caption = "[address line]";
            this.sideGridColAddressLine.FieldName = "Address.AddressLine";
            this.sideGridColAddressLine.Name = "sideGridColAddressLine";
            this.sideGridColAddressLine.Visible = true;
            this.sideGridColAddressLine.VisibleIndex = 2;
            this.sideGridColAddressLine.Width = 173;
            // 
            // sideGridColCity
            // 
            this.sideGridColCity.Caption = "[city]";
            this.sideGridColCity.FieldName = "Address.City";
            this.sideGridColCity.Name = "sideGridColCity";
            this.sideGridColCity.OptionsColumn.FixedWidth = true;
            this.sideGridColCity.Visible = true;
            this.sideGridColCity.VisibleIndex = 1;
            this.sideGridColCity.Width = 81;
            // 
            // simpleButtonUploadDocument
            // 
            this.simpleButtonUploadDocument.Image = ((System.Drawing.Image)(resources.GetObject("simpleButtonUploadDocument.Image")));
            this.simpleButtonUploadDocument.Location = new System.Drawing.Point(624, 43);
            this.simpleButtonUploadDocument.Name = "simpleButtonUploadDocument";
            this.simpleButtonUploadDocument.Size = new System.Drawing.Size(146, 38);
            this.simpleButtonUploadDocument.StyleController = this.dataLayoutControl1;
            this.simpleButtonUploadDocument.TabIndex = 0;
            this.simpleButtonUploadDocument.Text = "[upload document]";
            this.simpleButtonUploadDocument.Click += new System.EventHandler(this.simpleButtonUploadDocument_Click);
            // 
            // dateEditDocumentDate
            // 
            this.dateEditDocumentDate.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionDocument, "DocumentDate", true));
            this.dateEditDocumentDate.EditValue = null;
            this.dateEditDocumentDate.Location = new System.Drawing.Point(384, 36);
            this.dateEditDocumentDate.Name = "dateEditDocumentDate";
            this.dateEditDocumentDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateEditDocumentDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateEditDocumentDate.Size = new System.Drawing.Size(224, 20);
            this.dateEditDocumentDate.StyleController = this.dataLayoutControl1;
            this.dateEditDocumentDate.TabIndex = 15;
            // 
            // attachmentsListGridControl
            // 
            this.attachmentsListGridControl.AllowDrop = true;
            this.attachmentsListGridControl.DataSource = this.xpCollectionAttachments;
            this.attachmentsListGridControl.Location = new System.Drawing.Point(612, 113);
            this.attachmentsListGridControl.MainView = this.gridViewAttachments;
            this.attachmentsListGridControl.Name = "attachmentsListGridControl";
            this.attachmentsListGridControl.Size = new System.Drawing.Size(332, 427);
            this.attachmentsListGridControl.TabIndex = 15;
            this.attachmentsListGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewAttachments});
            this.attachmentsListGridControl.DragDrop += new System.Windows.Forms.DragEventHandler(this.attachmentsGrid_DragDrop);
            this.attachmentsListGridControl.DragEnter += new System.Windows.Forms.DragEventHandler(this.attachmentsGrid_DragEnter);
            // 
            // xpCollectionAttachments
            // 
            this.xpCollectionAttachments.DeleteObjectOnRemove = true;
            this.xpCollectionAttachments.DisplayableProperties = "Document!Key;Name;Size;Comment;EntryUser.Name;EntryDate";
            this.xpCollectionAttachments.LoadingEnabled = false;
            this.xpCollectionAttachments.ObjectType = typeof(Tormelio.Data.Types.DocumentAttachment);
            this.xpCollectionAttachments.Session = this.unitOfWork1;
            // 
            // gridViewAttachments
            // 
            this.gridViewAttachments.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colName,
            this.colComment,
            this.colEntryUser,
            this.colEntryDate,
            this.colActionButtons,
            this.colSize});
            this.gridViewAttachments.GridControl = this.attachmentsListGridControl;
            this.gridViewAttachments.Name = "gridViewAttachments";
            this.gridViewAttachments.OptionsView.ShowGroupPanel = false;
            this.gridViewAttachments.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colEntryDate, DevExpress.Data.ColumnSortOrder.Descending)});
            this.gridViewAttachments.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.gridViewAttachments_CustomDrawEmptyForeground);
            this.gridViewAttachments.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // colName
            // 
            this.colName.Caption = "[name]";
            this.colName.FieldName = "Name";
            this.colName.Name = "colName";
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 73;
            // 
            // colComment
            // 
            this.colComment.Caption = "[comment]";
            this.colComment.FieldName = "Comment";
            this.colComment.Name = "colComment";
            this.colComment.Visible = true;
            this.colComment.VisibleIndex = 1;
            this.colComment.Width = 25;
            // 
            // colEntryUser
            // 
            this.colEntryUser.Caption = "[entry user]";
            this.colEntryUser.FieldName = "EntryUser.Name";
            this.colEntryUser.Name = "colEntryUser";
            this.colEntryUser.OptionsColumn.AllowEdit = false;
            this.colEntryUser.OptionsColumn.FixedWidth = true;
            this.colEntryUser.OptionsColumn.ReadOnly = true;
            // 
            // colEntryDate
            // 
            this.colEntryDate.Caption = "[entry date]";
            this.colEntryDate.FieldName = "EntryDate";
            this.colEntryDate.Name = "colEntryDate";
            this.colEntryDate.OptionsColumn.FixedWidth = true;
            this.colEntryDate.Visible = true;
            this.colEntryDate.VisibleIndex = 2;
            this.colEntryDate.Width = 90;
            // 
            // colActionButtons
            // 
            this.colActionButtons.Caption = "[actions]";
            this.colActionButtons.Name = "colActionButtons";
            this.colActionButtons.OptionsColumn.FixedWidth = true;
            this.colActionButtons.Visible = true;
            this.colActionButtons.VisibleIndex = 4;
            // 
            // colSize
            // 
            this.colSize.Caption = "[size]";
            this.colSize.DisplayFormat.FormatString = "### ### ### ### ##0";
            this.colSize.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.colSize.FieldName = "Size";
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 3;
            this.colSize.Width = 20;
            // 
            // DocumentNumberTextEdit
            // 
            this.DocumentNumberTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionDocument, "Number", true));
            this.DocumentNumberTextEdit.Location = new System.Drawing.Point(84, 84);
            this.DocumentNumberTextEdit.Name = "DocumentNumberTextEdit";
            this.DocumentNumberTextEdit.Size = new System.Drawing.Size(224, 20);
            this.DocumentNumberTextEdit.StyleController = this.dataLayoutControl1;
            this.DocumentNumberTextEdit.TabIndex = 10;
            // 
            // NameTextEdit
            // 
            this.NameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionDocument, "Name", true));
            this.NameTextEdit.Location = new System.Drawing.Point(84, 108);
            this.NameTextEdit.Name = "NameTextEdit";
            this.NameTextEdit.Properties.NullText = "[Field value is required]";
            this.NameTextEdit.Size = new System.Drawing.Size(224, 20);
            this.NameTextEdit.StyleController = this.dataLayoutControl1;
            this.NameTextEdit.TabIndex = 11;
            // 
            // CommentMemoEdit
            // 
            this.CommentMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionDocument, "Comment", true));
            this.CommentMemoEdit.Location = new System.Drawing.Point(12, 148);
            this.CommentMemoEdit.Name = "CommentMemoEdit";
            this.CommentMemoEdit.Size = new System.Drawing.Size(596, 157);
            this.CommentMemoEdit.StyleController = this.dataLayoutControl1;
            this.CommentMemoEdit.TabIndex = 12;
            // 
            // lookUpEditEntryUser
            // 
            this.lookUpEditEntryUser.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionDocument, "EntryUser!Key", true));
            this.lookUpEditEntryUser.Location = new System.Drawing.Point(384, 60);
            this.lookUpEditEntryUser.Name = "lookUpEditEntryUser";
            this.lookUpEditEntryUser.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lookUpEditEntryUser.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "[name]", 37, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near)});
            this.lookUpEditEntryUser.Properties.DataSource = this.xpCollectionUser;
            this.lookUpEditEntryUser.Properties.DisplayMember = "Name";
            this.lookUpEditEntryUser.Properties.NullText = "[Field value is required]";
            this.lookUpEditEntryUser.Properties.ShowHeader = false;
            this.lookUpEditEntryUser.Properties.ValueMember = "Oid";
            this.lookUpEditEntryUser.Size = new System.Drawing.Size(224, 20);
            this.lookUpEditEntryUser.StyleController = this.dataLayoutControl1;
            this.lookUpEditEntryUser.TabIndex = 13;
            // 
            // xpCollectionUser
            // 
            this.xpCollectionUser.CriteriaString = "[Enabled] = True";
            this.xpCollectionUser.DisplayableProperties = "Oid;Name";
            this.xpCollectionUser.LoadingEnabled = false;
            this.xpCollectionUser.ObjectType = typeof(Tormelio.Data.Types.User);
            this.xpCollectionUser.Session = this.unitOfWork1;
            // 
            // EntryDateDateEdit
            // 
            this.EntryDateDateEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionDocument, "EntryDate", true));
            this.EntryDateDateEdit.EditValue = null;
            this.EntryDateDateEdit.Location = new System.Drawing.Point(384, 84);
            this.EntryDateDateEdit.Name = "EntryDateDateEdit";
            this.EntryDateDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EntryDateDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.EntryDateDateEdit.Size = new System.Drawing.Size(224, 20);
            this.EntryDateDateEdit.StyleController = this.dataLayoutControl1;
            this.EntryDateDateEdit.TabIndex = 14;
            // 
            // CategoryLookUpEdit
            // 
            this.CategoryLookUpEdit.DataBindings.Add(new System.Windows.Forms.Binding("EditValue", this.xpCollectionDocument, "Category!Key", true));
            this.CategoryLookUpEdit.EditValue = "[Field value is required]";
            this.CategoryLookUpEdit.Location = new System.Drawing.Point(84, 12);
            this.CategoryLookUpEdit.Name = "CategoryLookUpEdit";
            this.CategoryLookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.CategoryLookUpEdit.Properties.DataSource = this.xpCollectionCategory;
            this.CategoryLookUpEdit.Properties.DisplayMember = "NameTranslated";
            this.CategoryLookUpEdit.Properties.NullText = "[Field value is required]";
            this.CategoryLookUpEdit.Properties.PopupFormSize = new System.Drawing.Size(320, 240);
            this.CategoryLookUpEdit.Properties.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.CategoryLookUpEdit.Properties.ValueMember = "Oid";
            this.CategoryLookUpEdit.Properties.View = this.gridViewCategoryPopup;
            this.CategoryLookUpEdit.Size = new System.Drawing.Size(224, 20);
            this.CategoryLookUpEdit.StyleController = this.dataLayoutControl1;
            this.CategoryLookUpEdit.TabIndex = 19;
            this.CategoryLookUpEdit.EditValueChanged += new System.EventHandler(this.CategoryLookUpEdit_EditValueChanged);
            // 
            // xpCollectionCategory
            // 
            this.xpCollectionCategory.DisplayableProperties = "Oid;SortingIndex;Icon;NameTranslated;Comment";
            this.xpCollectionCategory.LoadingEnabled = false;
            this.xpCollectionCategory.ObjectType = typeof(Tormelio.Data.Types.Category);
            this.xpCollectionCategory.Session = this.unitOfWork1;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // gridViewCategoryPopup
            // 
            this.gridViewCategoryPopup.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.categoryGridColSortingIndex,
            this.categoryGridColIcon,
            this.categoryGridColName,
            this.categoryGridColComment});
            this.gridViewCategoryPopup.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridViewCategoryPopup.Name = "gridViewCategoryPopup";
            this.gridViewCategoryPopup.OptionsCustomization.AllowFilter = false;
            this.gridViewCategoryPopup.OptionsCustomization.AllowSort = false;
            this.gridViewCategoryPopup.OptionsMenu.EnableColumnMenu = false;
            this.gridViewCategoryPopup.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridViewCategoryPopup.OptionsView.ShowGroupPanel = false;
            this.gridViewCategoryPopup.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.categoryGridColSortingIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // categoryGridColSortingIndex
            // 
            this.categoryGridColSortingIndex.Caption = "[sorting]";
            this.categoryGridColSortingIndex.FieldName = "SortingIndex";
            this.categoryGridColSortingIndex.Name = "categoryGridColSortingIndex";
            this.categoryGridColSortingIndex.OptionsColumn.FixedWidth = true;
            this.categoryGridColSortingIndex.Visible = true;
            this.categoryGridColSortingIndex.VisibleIndex = 1;
            this.categoryGridColSortingIndex.Width = 30;
            // 
            // categoryGridColIcon
            // 
            this.categoryGridColIcon.Caption = " ";
            this.categoryGridColIcon.ColumnEdit = this.repositoryItemPictureEdit1;
            this.categoryGridColIcon.FieldName = "Icon";
            this.categoryGridColIcon.Name = "categoryGridColIcon";
            this.categoryGridColIcon.OptionsColumn.FixedWidth = true;
            this.categoryGridColIcon.Visible = true;
            this.categoryGridColIcon.VisibleIndex = 0;
            this.categoryGridColIcon.Width = 32;
            // 
            // categoryGridColName
            // 
            this.categoryGridColName.Caption = "[name]";
            this.categoryGridColName.FieldName = "NameTranslated";
            this.categoryGridColName.Name = "categoryGridColName";
            this.categoryGridColName.OptionsColumn.FixedWidth = true;
            this.categoryGridColName.Visible = true;
            this.categoryGridColName.VisibleIndex = 2;
            this.categoryGridColName.Width = 125;
            // 
            // categoryGridColComment
            // 
            this.categoryGridColComment.Caption = "[comment]";
            this.categoryGridColComment.FieldName = "Comment";
            this.categoryGridColComment.Name = "categoryGridColComment";
            this.categoryGridColComment.Visible = true;
            this.categoryGridColComment.VisibleIndex = 3;
            this.categoryGridColComment.Width = 152;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "All Items";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForComment,
            this.layoutControlGroup3,
            this.layoutControlGroup5,
            this.layoutControlGroupActions,
            this.ItemForAttachments,
            this.tabbedControlGroup1,
            this.splitterItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(10, 10, 10, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(956, 566);
            this.layoutControlGroup1.Text = "All Items";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // ItemForComment
            // 
            this.ItemForComment.Control = this.CommentMemoEdit;
            this.ItemForComment.CustomizationFormText = "[comment]";
            this.ItemForComment.Location = new System.Drawing.Point(0, 120);
            this.ItemForComment.MaxSize = new System.Drawing.Size(600, 0);
            this.ItemForComment.MinSize = new System.Drawing.Size(600, 36);
            this.ItemForComment.Name = "ItemForComment";
            this.ItemForComment.Size = new System.Drawing.Size(600, 177);
            this.ItemForComment.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ItemForComment.Text = "[comment]";
            this.ItemForComment.TextLocation = DevExpress.Utils.Locations.Top;
            this.ItemForComment.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "[info]";
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup4});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "layoutControlGroup3";
            this.layoutControlGroup3.Size = new System.Drawing.Size(300, 120);
            this.layoutControlGroup3.Text = "[info]";
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "layoutControlGroup4";
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForSide,
            this.ItemForDocumentNumber,
            this.ItemForDocumentName,
            this.ItemForDocumentCategory,
            this.ItemForDocumentGroup});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "layoutControlGroup4";
            this.layoutControlGroup4.Size = new System.Drawing.Size(300, 120);
            this.layoutControlGroup4.Text = "layoutControlGroup4";
            // 
            // ItemForSide
            // 
            this.ItemForSide.Control = this.gridLookUpEditSideEdit;
            this.ItemForSide.CustomizationFormText = "[side]";
            this.ItemForSide.Location = new System.Drawing.Point(0, 48);
            this.ItemForSide.MaxSize = new System.Drawing.Size(300, 24);
            this.ItemForSide.MinSize = new System.Drawing.Size(300, 24);
            this.ItemForSide.Name = "ItemForSide";
            this.ItemForSide.Size = new System.Drawing.Size(300, 24);
            this.ItemForSide.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ItemForSide.Text = "[side]";
            this.ItemForSide.TextSize = new System.Drawing.Size(68, 13);
            // 
            // ItemForDocumentNumber
            // 
            this.ItemForDocumentNumber.Control = this.DocumentNumberTextEdit;
            this.ItemForDocumentNumber.CustomizationFormText = "[code]";
            this.ItemForDocumentNumber.Location = new System.Drawing.Point(0, 72);
            this.ItemForDocumentNumber.Name = "ItemForDocumentNumber";
            this.ItemForDocumentNumber.Size = new System.Drawing.Size(300, 24);
            this.ItemForDocumentNumber.Text = "[number]";
            this.ItemForDocumentNumber.TextSize = new System.Drawing.Size(68, 13);
            // 
            // ItemForDocumentName
            // 
            this.ItemForDocumentName.Control = this.NameTextEdit;
            this.ItemForDocumentName.CustomizationFormText = "[name]";
            this.ItemForDocumentName.Location = new System.Drawing.Point(0, 96);
            this.ItemForDocumentName.Name = "ItemForDocumentName";
            this.ItemForDocumentName.Size = new System.Drawing.Size(300, 24);
            this.ItemForDocumentName.Text = "[name]";
            this.ItemForDocumentName.TextSize = new System.Drawing.Size(68, 13);
            // 
            // ItemForDocumentCategory
            // 
            this.ItemForDocumentCategory.Control = this.CategoryLookUpEdit;
            this.ItemForDocumentCategory.CustomizationFormText = "[category]";
            this.ItemForDocumentCategory.Location = new System.Drawing.Point(0, 0);
            this.ItemForDocumentCategory.Name = "ItemForDocumentCategory";
            this.ItemForDocumentCategory.Size = new System.Drawing.Size(300, 24);
            this.ItemForDocumentCategory.Text = "[category]";
            this.ItemForDocumentCategory.TextSize = new System.Drawing.Size(68, 13);
            // 
            // ItemForDocumentGroup
            // 
            this.ItemForDocumentGroup.Control = this.DocumentGroupComboBoxEdit;
            this.ItemForDocumentGroup.CustomizationFormText = "[group]";
            this.ItemForDocumentGroup.Location = new System.Drawing.Point(0, 24);
            this.ItemForDocumentGroup.Name = "ItemForDocumentGroup";
            this.ItemForDocumentGroup.Size = new System.Drawing.Size(300, 24);
            this.ItemForDocumentGroup.Text = "[group]";
            this.ItemForDocumentGroup.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "[record info]";
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForEntryUser,
            this.ItemForEntryDate,
            this.ItemForDocumentCode,
            this.emptySpaceItem1,
            this.ItemForDocumentDate});
            this.layoutControlGroup5.Location = new System.Drawing.Point(300, 0);
            this.layoutControlGroup5.Name = "layoutControlGroup5";
            this.layoutControlGroup5.Size = new System.Drawing.Size(300, 120);
            this.layoutControlGroup5.Text = "[record info]";
            // 
            // ItemForEntryUser
            // 
            this.ItemForEntryUser.Control = this.lookUpEditEntryUser;
            this.ItemForEntryUser.CustomizationFormText = "[entry user]";
            this.ItemForEntryUser.Location = new System.Drawing.Point(0, 48);
            this.ItemForEntryUser.MaxSize = new System.Drawing.Size(300, 24);
            this.ItemForEntryUser.MinSize = new System.Drawing.Size(300, 24);
            this.ItemForEntryUser.Name = "ItemForEntryUser";
            this.ItemForEntryUser.Size = new System.Drawing.Size(300, 24);
            this.ItemForEntryUser.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ItemForEntryUser.Text = "[entry user]";
            this.ItemForEntryUser.TextSize = new System.Drawing.Size(68, 13);
            // 
            // ItemForEntryDate
            // 
            this.ItemForEntryDate.Control = this.EntryDateDateEdit;
            this.ItemForEntryDate.CustomizationFormText = "[entry date]";
            this.ItemForEntryDate.Location = new System.Drawing.Point(0, 72);
            this.ItemForEntryDate.Name = "ItemForEntryDate";
            this.ItemForEntryDate.Size = new System.Drawing.Size(300, 24);
            this.ItemForEntryDate.Text = "[entry date]";
            this.ItemForEntryDate.TextSize = new System.Drawing.Size(68, 13);
            // 
            // ItemForDocumentCode
            // 
            this.ItemForDocumentCode.Control = this.textEditDocumentCode;
            this.ItemForDocumentCode.CustomizationFormText = "[id]";
            this.ItemForDocumentCode.Location = new System.Drawing.Point(0, 0);
            this.ItemForDocumentCode.Name = "ItemForDocumentCode";
            this.ItemForDocumentCode.Size = new System.Drawing.Size(300, 24);
            this.ItemForDocumentCode.Text = "[id]";
            this.ItemForDocumentCode.TextSize = new System.Drawing.Size(68, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 96);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(300, 24);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ItemForDocumentDate
            // 
            this.ItemForDocumentDate.Control = this.dateEditDocumentDate;
            this.ItemForDocumentDate.CustomizationFormText = "[date]";
            this.ItemForDocumentDate.Location = new System.Drawing.Point(0, 24);
            this.ItemForDocumentDate.Name = "ItemForDocumentDate";
            this.ItemForDocumentDate.Size = new System.Drawing.Size(300, 24);
            this.ItemForDocumentDate.Text = "[date]";
            this.ItemForDocumentDate.TextSize = new System.Drawing.Size(68, 13);
            // 
            // layoutControlGroupActions
            // 
            this.layoutControlGroupActions.CustomizationFormText = "[actions]";
            this.layoutControlGroupActions.ExpandButtonVisible = true;
            this.layoutControlGroupActions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForUploadDocumentButton,
            this.emptySpaceItem2});
            this.layoutControlGroupActions.Location = new System.Drawing.Point(600, 0);
            this.layoutControlGroupActions.Name = "layoutControlGroupActions";
            this.layoutControlGroupActions.Size = new System.Drawing.Size(336, 85);
            this.layoutControlGroupActions.Text = "[actions]";
            // 
            // ItemForUploadDocumentButton
            // 
            this.ItemForUploadDocumentButton.Control = this.simpleButtonUploadDocument;
            this.ItemForUploadDocumentButton.CustomizationFormText = "ItemForUploadDocumentButton";
            this.ItemForUploadDocumentButton.Location = new System.Drawing.Point(0, 0);
            this.ItemForUploadDocumentButton.MaxSize = new System.Drawing.Size(150, 42);
            this.ItemForUploadDocumentButton.MinSize = new System.Drawing.Size(150, 42);
            this.ItemForUploadDocumentButton.Name = "ItemForUploadDocumentButton";
            this.ItemForUploadDocumentButton.Size = new System.Drawing.Size(150, 42);
            this.ItemForUploadDocumentButton.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ItemForUploadDocumentButton.Text = "ItemForUploadDocumentButton";
            this.ItemForUploadDocumentButton.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForUploadDocumentButton.TextToControlDistance = 0;
            this.ItemForUploadDocumentButton.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(150, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(162, 42);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // ItemForAttachments
            // 
            this.ItemForAttachments.Control = this.attachmentsListGridControl;
            this.ItemForAttachments.CustomizationFormText = "[attachments]";
            this.ItemForAttachments.Location = new System.Drawing.Point(600, 85);
            this.ItemForAttachments.Name = "ItemForAttachments";
            this.ItemForAttachments.Size = new System.Drawing.Size(336, 447);
            this.ItemForAttachments.Text = "[attachments]";
            this.ItemForAttachments.TextLocation = DevExpress.Utils.Locations.Top;
            this.ItemForAttachments.TextSize = new System.Drawing.Size(68, 13);
            // 
            // tabbedControlGroup1
            // 
            this.tabbedControlGroup1.CustomizationFormText = "tabbedControlGroup1";
            this.tabbedControlGroup1.Location = new System.Drawing.Point(0, 302);
            this.tabbedControlGroup1.Name = "tabbedControlGroup1";
            this.tabbedControlGroup1.SelectedTabPage = this.layoutControlGroupProperties;
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            this.tabbedControlGroup1.Size = new System.Drawing.Size(600, 230);
            this.tabbedControlGroup1.TabPages.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroupProperties,
            this.layoutControlGroupEvents});
            this.tabbedControlGroup1.Text = "tabbedControlGroup1";
            // 
            // layoutControlGroupProperties
            // 
            this.layoutControlGroupProperties.CustomizationFormText = "[properties]";
            this.layoutControlGroupProperties.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layoutControlGroupProperties.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupProperties.Name = "layoutControlGroupProperties";
            this.layoutControlGroupProperties.Size = new System.Drawing.Size(576, 184);
            this.layoutControlGroupProperties.Text = "[properties]";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.gridControlProperties;
            this.layoutControlItem1.CustomizationFormText = "[properties]";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(576, 184);
            this.layoutControlItem1.Text = "[properties]";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlGroupEvents
            // 
            this.layoutControlGroupEvents.CustomizationFormText = "[events]";
            this.layoutControlGroupEvents.ExpandButtonVisible = true;
            this.layoutControlGroupEvents.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.ItemForEvents});
            this.layoutControlGroupEvents.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroupEvents.Name = "layoutControlGroupEvents";
            this.layoutControlGroupEvents.Size = new System.Drawing.Size(576, 184);
            this.layoutControlGroupEvents.Text = "[events]";
            // 
            // ItemForEvents
            // 
            this.ItemForEvents.Control = this.eventListGridControl;
            this.ItemForEvents.CustomizationFormText = "[events]";
            this.ItemForEvents.Location = new System.Drawing.Point(0, 0);
            this.ItemForEvents.Name = "ItemForEvents";
            this.ItemForEvents.Size = new System.Drawing.Size(576, 184);
            this.ItemForEvents.Text = "[events]";
            this.ItemForEvents.TextLocation = DevExpress.Utils.Locations.Top;
            this.ItemForEvents.TextSize = new System.Drawing.Size(0, 0);
            this.ItemForEvents.TextToControlDistance = 0;
            this.ItemForEvents.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "[splitter]";
            this.splitterItem1.Location = new System.Drawing.Point(0, 297);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(600, 5);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.panelControl2;
            this.layoutControlItem2.CustomizationFormText = "[help]";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 532);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(936, 24);
            this.layoutControlItem2.Text = "[help]";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // DocumentEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dataLayoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "DocumentEdit";
            this.Size = new System.Drawing.Size(956, 566);
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionDocument)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataLayoutControl1)).EndInit();
            this.dataLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControlIncompletedRecordColoredPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemDateEdit.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemDateEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemCalcEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.propertyRepositoryItemSpinEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eventListGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionDocumentEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentGroupComboBoxEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditDocumentCode.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEditSideEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionSides)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLookUpEdit1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDocumentDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateEditDocumentDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.attachmentsListGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.DocumentNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CommentMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lookUpEditEntryUser.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryDateDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EntryDateDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CategoryLookUpEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewCategoryPopup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForComment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentCategory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEntryUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEntryDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForDocumentDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupActions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForUploadDocumentButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForAttachments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroupEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ItemForEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Xpo.XPCollection xpCollectionDocument;
        private DevExpress.Xpo.UnitOfWork unitOfWork1;
        private DevExpress.XtraDataLayout.DataLayoutControl dataLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.TextEdit DocumentNumberTextEdit;
        private DevExpress.XtraEditors.TextEdit NameTextEdit;
        private DevExpress.XtraEditors.MemoEdit CommentMemoEdit;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditEntryUser;
        private DevExpress.XtraEditors.DateEdit EntryDateDateEdit;
        private DevExpress.XtraLayout.LayoutControlItem ItemForComment;
        private DevExpress.Xpo.XPCollection xpCollectionUser;
        private DevExpress.XtraGrid.GridControl attachmentsListGridControl;
        private DevExpress.Xpo.XPCollection xpCollectionAttachments;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewAttachments;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colComment;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryUser;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryDate;
        private DevExpress.XtraLayout.LayoutControlItem ItemForAttachments;
        private DevExpress.XtraEditors.DateEdit dateEditDocumentDate;
        private DevExpress.Xpo.XPCollection xpCollectionSides;
        private DevExpress.XtraEditors.GridLookUpEdit gridLookUpEditSideEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView gridLookUpEdit1View;
        private DevExpress.XtraGrid.Columns.GridColumn sideGridColName;
        private DevExpress.XtraGrid.Columns.GridColumn sideGridColType;
        private DevExpress.XtraGrid.Columns.GridColumn sideGridColRegistrationNumber;
        private DevExpress.XtraGrid.Columns.GridColumn sideGridColEnabled;
        private DevExpress.XtraEditors.SimpleButton simpleButtonUploadDocument;
        private DevExpress.XtraEditors.TextEdit textEditDocumentCode;
        private DevExpress.XtraGrid.Columns.GridColumn colActionButtons;
        private DevExpress.XtraEditors.GridLookUpEdit CategoryLookUpEdit;
        private DevExpress.Xpo.XPCollection xpCollectionCategory;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewCategoryPopup;
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColIcon;
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColName;
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColComment;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.ComboBoxEdit DocumentGroupComboBoxEdit;
        private DevExpress.XtraGrid.GridControl eventListGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewEvents;
        private DevExpress.Xpo.XPCollection xpCollectionDocumentEvents;
        private DevExpress.XtraGrid.Columns.GridColumn eventsGridControlColTemplateText;
        private DevExpress.XtraGrid.Columns.GridColumn eventsGridControlColEntryPerson;
        private DevExpress.XtraGrid.Columns.GridColumn eventsGridControlColEntryDate;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem ItemForSide;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDocumentNumber;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDocumentName;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDocumentCategory;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDocumentGroup;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEntryUser;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEntryDate;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDocumentCode;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem ItemForDocumentDate;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupActions;
        private DevExpress.XtraGrid.Columns.GridColumn categoryGridColSortingIndex;
        private DevExpress.XtraLayout.LayoutControlItem ItemForUploadDocumentButton;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraGrid.Columns.GridColumn eventsGridColumnActions;
        private DevExpress.XtraGrid.Columns.GridColumn eventsGridColumnComment;
        private DevExpress.XtraGrid.Columns.GridColumn sideGridColAddressLine;
        private DevExpress.XtraGrid.Columns.GridColumn sideGridColCity;
        private DevExpress.XtraLayout.TabbedControlGroup tabbedControlGroup1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupProperties;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupEvents;
        private DevExpress.XtraLayout.LayoutControlItem ItemForEvents;
        private DevExpress.XtraGrid.GridControl gridControlProperties;
        private DevExpress.Xpo.XPCollection xpCollectionProperties;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProperties;
        private DevExpress.XtraGrid.Columns.GridColumn propertyColIndex;
        private DevExpress.XtraGrid.Columns.GridColumn propertyColGroup;
        private DevExpress.XtraGrid.Columns.GridColumn propertyColName;
        private DevExpress.XtraGrid.Columns.GridColumn propertyColType;
        private DevExpress.XtraGrid.Columns.GridColumn propertyColValueRequired;
        private DevExpress.XtraGrid.Columns.GridColumn propertyColValue;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit propertyRepositoryItemDateEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit propertyRepositoryItemTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colRequiredValueIsMissing;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox propertyRepositoryItemComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit propertyRepositoryItemCalcEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit propertyRepositoryItemSpinEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colValueIsRecommended;
        private DevExpress.XtraGrid.Columns.GridColumn colRecommenedValueIsMissing;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControlRecommendedFieldHelp;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControlHelpPanel;
        private DevExpress.XtraEditors.LabelControl labelControlRequiredFieldHelp;
        private DevExpress.XtraEditors.PanelControl panelControlIncompletedRecordColoredPanel;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
