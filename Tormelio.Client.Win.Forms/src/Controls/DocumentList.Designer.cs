namespace Tormelio.Client.Win.Forms.Controls
{
    partial class DocumentList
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentList));
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            colAttachmentsCount = new DevExpress.XtraGrid.Columns.GridColumn();
            xpCollectionDocuments = new DevExpress.Xpo.XPCollection(components);
            unitOfWork1 = new DevExpress.Xpo.UnitOfWork(components);
            gridControl1 = new DevExpress.XtraGrid.GridControl();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            colCode = new DevExpress.XtraGrid.Columns.GridColumn();
            colDocumentNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colName = new DevExpress.XtraGrid.Columns.GridColumn();
            colDocumentDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colComment = new DevExpress.XtraGrid.Columns.GridColumn();
            colEntryUser = new DevExpress.XtraGrid.Columns.GridColumn();
            colEntryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            colAttachmentNames = new DevExpress.XtraGrid.Columns.GridColumn();
            colDocumentCategory = new DevExpress.XtraGrid.Columns.GridColumn();
            colGroup = new DevExpress.XtraGrid.Columns.GridColumn();
            colSideName = new DevExpress.XtraGrid.Columns.GridColumn();
            colSideRegistrationNumber = new DevExpress.XtraGrid.Columns.GridColumn();
            colCity = new DevExpress.XtraGrid.Columns.GridColumn();
            colCountry = new DevExpress.XtraGrid.Columns.GridColumn();
            colDocumentPropertyListString = new DevExpress.XtraGrid.Columns.GridColumn();
            col_AttachmentSize = new DevExpress.XtraGrid.Columns.GridColumn();
            dateFilter1 = new Solritro.Client.Win.Forms.Controls.DateFilter();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            labelControlHelpPanel = new DevExpress.XtraEditors.LabelControl();
            labelControlRecordsWithIncompletedData = new DevExpress.XtraEditors.LabelControl();
            panelControlIncompletedRecordColoredPanel = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(xpCollectionDocuments)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(unitOfWork1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControlIncompletedRecordColoredPanel)).BeginInit();
            SuspendLayout();
            // 
            // colAttachmentsCount
            // 
            colAttachmentsCount.Caption = "[attachments]";
            colAttachmentsCount.FieldName = "_AttachmentCount";
            colAttachmentsCount.Name = "colAttachmentsCount";
            colAttachmentsCount.OptionsColumn.FixedWidth = true;
            colAttachmentsCount.OptionsColumn.ReadOnly = true;
            // 
            // xpCollectionDocuments
            // 
            xpCollectionDocuments.DisplayableProperties = resources.GetString("xpCollectionDocuments.DisplayableProperties");
            xpCollectionDocuments.LoadingEnabled = false;
            xpCollectionDocuments.ObjectType = typeof(Tormelio.Data.Types.Document);
            xpCollectionDocuments.Session = unitOfWork1;
            // 
            // gridControl1
            // 
            gridControl1.DataSource = xpCollectionDocuments;
            gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            gridControl1.Location = new System.Drawing.Point(0, 39);
            gridControl1.MainView = gridView1;
            gridControl1.Name = "gridControl1";
            gridControl1.Size = new System.Drawing.Size(834, 301);
            gridControl1.TabIndex = 0;
            gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView1});
            // 
            // gridView1
            // 
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            colCode,
            colDocumentNumber,
            colName,
            colDocumentDate,
            colComment,
            colAttachmentsCount,
            colEntryUser,
            colEntryDate,
            colAttachmentNames,
            colDocumentCategory,
            colGroup,
            colSideName,
            colSideRegistrationNumber,
            colCity,
            colCountry,
            colDocumentPropertyListString,
            col_AttachmentSize});
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            styleFormatCondition1.Appearance.BackColor2 = System.Drawing.Color.Goldenrod;
            styleFormatCondition1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = colAttachmentsCount;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = 0;
            gridView1.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            gridView1.GridControl = gridControl1;
            gridView1.GroupCount = 1;
            gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Oid", null, "{0}")});
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsView.ShowGroupedColumns = true;
            gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(colEntryDate, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colCode
            // 
            colCode.Caption = "[id]";
            colCode.FieldName = "Code";
            colCode.Name = "colCode";
            colCode.OptionsColumn.FixedWidth = true;
            colCode.Visible = true;
            colCode.VisibleIndex = 0;
            colCode.Width = 110;
            // 
            // colDocumentNumber
            // 
            colDocumentNumber.Caption = "[number]";
            colDocumentNumber.FieldName = "Number";
            colDocumentNumber.Name = "colDocumentNumber";
            colDocumentNumber.OptionsColumn.FixedWidth = true;
            colDocumentNumber.Visible = true;
            colDocumentNumber.VisibleIndex = 1;
            colDocumentNumber.Width = 90;
            // 
            // colName
            // 
            colName.Caption = "[name]";
            colName.FieldName = "Name";
            colName.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.Alphabetical;
            colName.Name = "colName";
            colName.Visible = true;
            colName.VisibleIndex = 2;
            colName.Width = 70;
            // 
            // colDocumentDate
            // 
            colDocumentDate.Caption = "[date]";
            colDocumentDate.FieldName = "DocumentDate";
            colDocumentDate.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateRange;
            colDocumentDate.Name = "colDocumentDate";
            colDocumentDate.OptionsColumn.FixedWidth = true;
            colDocumentDate.Visible = true;
            colDocumentDate.VisibleIndex = 7;
            // 
            // colComment
            // 
            colComment.Caption = "[comment]";
            colComment.FieldName = "Comment";
            colComment.Name = "colComment";
            colComment.Visible = true;
            colComment.VisibleIndex = 6;
            colComment.Width = 20;
            // 
            // colEntryUser
            // 
            colEntryUser.Caption = "[entry user]";
            colEntryUser.FieldName = "EntryUser.Name";
            colEntryUser.Name = "colEntryUser";
            colEntryUser.OptionsColumn.FixedWidth = true;
            colEntryUser.OptionsColumn.ReadOnly = true;
            colEntryUser.Visible = true;
            colEntryUser.VisibleIndex = 9;
            colEntryUser.Width = 70;
            // 
            // colEntryDate
            // 
            colEntryDate.Caption = "[entry date]";
            colEntryDate.FieldName = "EntryDate";
            colEntryDate.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateRange;
            colEntryDate.Name = "colEntryDate";
            colEntryDate.OptionsColumn.FixedWidth = true;
            // 
            // colAttachmentNames
            // 
            colAttachmentNames.Caption = "[attachments]";
            colAttachmentNames.FieldName = "_AttachmentNames";
            colAttachmentNames.Name = "colAttachmentNames";
            colAttachmentNames.OptionsColumn.FixedWidth = true;
            colAttachmentNames.Visible = true;
            colAttachmentNames.VisibleIndex = 11;
            // 
            // colDocumentCategory
            // 
            colDocumentCategory.Caption = "[category]";
            colDocumentCategory.FieldName = "Category.NameTranslated";
            colDocumentCategory.Name = "colDocumentCategory";
            colDocumentCategory.OptionsColumn.FixedWidth = true;
            colDocumentCategory.Visible = true;
            colDocumentCategory.VisibleIndex = 4;
            colDocumentCategory.Width = 90;
            // 
            // colGroup
            // 
            colGroup.Caption = "[group]";
            colGroup.FieldName = "GroupTranslated";
            colGroup.Name = "colGroup";
            colGroup.OptionsColumn.FixedWidth = true;
            colGroup.Visible = true;
            colGroup.VisibleIndex = 3;
            colGroup.Width = 120;
            // 
            // colSideName
            // 
            colSideName.Caption = "[side name]";
            colSideName.FieldName = "Side.Name";
            colSideName.Name = "colSideName";
            colSideName.Visible = true;
            colSideName.VisibleIndex = 5;
            colSideName.Width = 60;
            // 
            // colSideRegistrationNumber
            // 
            colSideRegistrationNumber.Caption = "[side id]";
            colSideRegistrationNumber.FieldName = "Side.RegistrationNumber";
            colSideRegistrationNumber.Name = "colSideRegistrationNumber";
            colSideRegistrationNumber.OptionsColumn.FixedWidth = true;
            colSideRegistrationNumber.Width = 60;
            // 
            // colCity
            // 
            colCity.Caption = "[city]";
            colCity.FieldName = "Side.Address.City";
            colCity.Name = "colCity";
            colCity.OptionsColumn.FixedWidth = true;
            colCity.Width = 60;
            // 
            // colCountry
            // 
            colCountry.Caption = "[country]";
            colCountry.FieldName = "Side.Address.Country";
            colCountry.Name = "colCountry";
            colCountry.OptionsColumn.FixedWidth = true;
            colCountry.Width = 60;
            // 
            // colDocumentPropertyListString
            // 
            colDocumentPropertyListString.Caption = "[properties]";
            colDocumentPropertyListString.FieldName = "_PropertyListString";
            colDocumentPropertyListString.Name = "colDocumentPropertyListString";
            colDocumentPropertyListString.Visible = true;
            colDocumentPropertyListString.VisibleIndex = 8;
            colDocumentPropertyListString.Width = 20;
            // 
            // col_AttachmentSize
            // 
            col_AttachmentSize.Caption = "[size]";
            col_AttachmentSize.DisplayFormat.FormatString = "### ### ### ### ##0";
            col_AttachmentSize.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            col_AttachmentSize.FieldName = "_AttachmentSize";
            col_AttachmentSize.Name = "col_AttachmentSize";
            col_AttachmentSize.Visible = true;
            col_AttachmentSize.VisibleIndex = 10;
            col_AttachmentSize.Width = 20;
            // 
            // dateFilter1
            // 
            dateFilter1.Location = new System.Drawing.Point(356, 45);
            dateFilter1.Name = "dateFilter1";
            dateFilter1.Size = new System.Drawing.Size(228, 25);
            dateFilter1.TabIndex = 1;
            dateFilter1.FilterChanged += new System.EventHandler(dateFilter1_FilterChanged);
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(labelControlHelpPanel);
            panelControl2.Controls.Add(labelControlRecordsWithIncompletedData);
            panelControl2.Controls.Add(panelControlIncompletedRecordColoredPanel);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelControl2.Location = new System.Drawing.Point(0, 340);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(834, 24);
            panelControl2.TabIndex = 8;
            // 
            // labelControlHelpPanel
            // 
            labelControlHelpPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelControlHelpPanel.Location = new System.Drawing.Point(592, 5);
            labelControlHelpPanel.Name = "labelControlHelpPanel";
            labelControlHelpPanel.Size = new System.Drawing.Size(28, 13);
            labelControlHelpPanel.TabIndex = 2;
            labelControlHelpPanel.Text = "[help]";
            // 
            // labelControlRecordsWithIncompletedData
            // 
            labelControlRecordsWithIncompletedData.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            labelControlRecordsWithIncompletedData.Location = new System.Drawing.Point(666, 4);
            labelControlRecordsWithIncompletedData.Name = "labelControlRecordsWithIncompletedData";
            labelControlRecordsWithIncompletedData.Size = new System.Drawing.Size(152, 13);
            labelControlRecordsWithIncompletedData.TabIndex = 1;
            labelControlRecordsWithIncompletedData.Text = "[records with incompleted data]";
            // 
            // panelControlIncompletedRecordColoredPanel
            // 
            panelControlIncompletedRecordColoredPanel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            panelControlIncompletedRecordColoredPanel.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            panelControlIncompletedRecordColoredPanel.Appearance.BackColor2 = System.Drawing.Color.Goldenrod;
            panelControlIncompletedRecordColoredPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            panelControlIncompletedRecordColoredPanel.Appearance.Options.UseBackColor = true;
            panelControlIncompletedRecordColoredPanel.Appearance.Options.UseBorderColor = true;
            panelControlIncompletedRecordColoredPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            panelControlIncompletedRecordColoredPanel.Cursor = System.Windows.Forms.Cursors.Hand;
            panelControlIncompletedRecordColoredPanel.Location = new System.Drawing.Point(631, 4);
            panelControlIncompletedRecordColoredPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            panelControlIncompletedRecordColoredPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            panelControlIncompletedRecordColoredPanel.Name = "panelControlIncompletedRecordColoredPanel";
            panelControlIncompletedRecordColoredPanel.Size = new System.Drawing.Size(29, 16);
            panelControlIncompletedRecordColoredPanel.TabIndex = 0;
            panelControlIncompletedRecordColoredPanel.Click += new System.EventHandler(panelControlIncompletedRecordColoredPanel_Click);
            // 
            // DocumentList
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(gridControl1);
            Controls.Add(panelControl2);
            Controls.Add(dateFilter1);
            Name = "DocumentList";
            Size = new System.Drawing.Size(834, 364);
            Controls.SetChildIndex(dateFilter1, 0);
            Controls.SetChildIndex(panelControl2, 0);
            Controls.SetChildIndex(gridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(xpCollectionDocuments)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(unitOfWork1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelControlIncompletedRecordColoredPanel)).EndInit();
            ResumeLayout(false);

        }

        #endregion

        private DevExpress.Xpo.XPCollection xpCollectionDocuments;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.Xpo.UnitOfWork unitOfWork1;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colName;
        private DevExpress.XtraGrid.Columns.GridColumn colComment;
        private DevExpress.XtraGrid.Columns.GridColumn colAttachmentsCount;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryUser;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryDate;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentDate;
        private DevExpress.XtraGrid.Columns.GridColumn colCode;
        private DevExpress.XtraGrid.Columns.GridColumn colAttachmentNames;
        private Solritro.Client.Win.Forms.Controls.DateFilter dateFilter1;

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControlHelpPanel;
        private DevExpress.XtraEditors.LabelControl labelControlRecordsWithIncompletedData;
        private DevExpress.XtraEditors.PanelControl panelControlIncompletedRecordColoredPanel;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentCategory;
        private DevExpress.XtraGrid.Columns.GridColumn colGroup;
        private DevExpress.XtraGrid.Columns.GridColumn colSideName;
        private DevExpress.XtraGrid.Columns.GridColumn colSideRegistrationNumber;
        private DevExpress.XtraGrid.Columns.GridColumn colCity;
        private DevExpress.XtraGrid.Columns.GridColumn colCountry;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentPropertyListString;
        private DevExpress.XtraGrid.Columns.GridColumn col_AttachmentSize;
    }
}
