namespace Tormelio.Client.Win.Forms.Controls {
    partial class DocumentEventList {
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.StyleFormatCondition styleFormatCondition1 = new DevExpress.XtraGrid.StyleFormatCondition();
            this.xpCollectionDocumentEvents = new DevExpress.Xpo.XPCollection(this.components);
            this.unitOfWork1 = new DevExpress.Xpo.UnitOfWork(this.components);
            this.gridControl1 = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colDocumentOid = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentCode = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDocumentName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colPrintableText = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEventComment = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryUserName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colEntryTime = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecordInfo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.dateFilter1 = new Solritro.Client.Win.Forms.Controls.DateFilter();
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionDocumentEvents)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // xpCollectionDocumentEvents
            // 
            this.xpCollectionDocumentEvents.DisplayableProperties = "Oid;DocumentOid;TemplateText;PrintableTextLocalized;EventComment;EntryUser.Name;E" +
                "ntryDate;EntryTime;RecordInfo;_DocumentCode;_DocumentName";
            this.xpCollectionDocumentEvents.LoadingEnabled = false;
            this.xpCollectionDocumentEvents.ObjectType = typeof(Tormelio.Data.Types.DocumentEvent);
            this.xpCollectionDocumentEvents.Session = this.unitOfWork1;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.xpCollectionDocumentEvents;
            this.gridControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl1.Location = new System.Drawing.Point(0, 39);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.Size = new System.Drawing.Size(834, 325);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colDocumentOid,
            this.colDocumentCode,
            this.colDocumentName,
            this.colPrintableText,
            this.colEventComment,
            this.colEntryUserName,
            this.colEntryDate,
            this.colEntryTime,
            this.colRecordInfo});
            styleFormatCondition1.Appearance.BackColor = System.Drawing.Color.PaleGoldenrod;
            styleFormatCondition1.Appearance.BackColor2 = System.Drawing.Color.Goldenrod;
            styleFormatCondition1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Condition = DevExpress.XtraGrid.FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = 0;
            this.gridView1.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            styleFormatCondition1});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.GroupCount = 2;
            this.gridView1.GroupSummary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridGroupSummaryItem(DevExpress.Data.SummaryItemType.Count, "Oid", null, "{0}")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsView.ShowGroupedColumns = true;
            this.gridView1.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colEntryDate, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colDocumentCode, DevExpress.Data.ColumnSortOrder.Descending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colEntryTime, DevExpress.Data.ColumnSortOrder.Descending)});
            // 
            // colDocumentOid
            // 
            this.colDocumentOid.Caption = "[doc id]";
            this.colDocumentOid.FieldName = "DocumentOid";
            this.colDocumentOid.Name = "colDocumentOid";
            this.colDocumentOid.OptionsColumn.FixedWidth = true;
            // 
            // colDocumentCode
            // 
            this.colDocumentCode.Caption = "[document code]";
            this.colDocumentCode.FieldName = "_DocumentCode";
            this.colDocumentCode.Name = "colDocumentCode";
            this.colDocumentCode.OptionsColumn.ReadOnly = true;
            this.colDocumentCode.Visible = true;
            this.colDocumentCode.VisibleIndex = 0;
            this.colDocumentCode.Width = 124;
            // 
            // colDocumentName
            // 
            this.colDocumentName.Caption = "[document name]";
            this.colDocumentName.FieldName = "_DocumentName";
            this.colDocumentName.Name = "colDocumentName";
            this.colDocumentName.OptionsColumn.ReadOnly = true;
            this.colDocumentName.Visible = true;
            this.colDocumentName.VisibleIndex = 1;
            this.colDocumentName.Width = 162;
            // 
            // colPrintableText
            // 
            this.colPrintableText.Caption = "[printable]";
            this.colPrintableText.FieldName = "PrintableTextLocalized";
            this.colPrintableText.Name = "colPrintableText";
            this.colPrintableText.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.colPrintableText.Visible = true;
            this.colPrintableText.VisibleIndex = 2;
            this.colPrintableText.Width = 435;
            // 
            // colEventComment
            // 
            this.colEventComment.Caption = "[comment]";
            this.colEventComment.FieldName = "EventComment";
            this.colEventComment.Name = "colEventComment";
            this.colEventComment.Visible = true;
            this.colEventComment.VisibleIndex = 3;
            this.colEventComment.Width = 142;
            // 
            // colEntryUserName
            // 
            this.colEntryUserName.Caption = "[entry user]";
            this.colEntryUserName.FieldName = "EntryUser.Name";
            this.colEntryUserName.Name = "colEntryUserName";
            this.colEntryUserName.OptionsColumn.FixedWidth = true;
            this.colEntryUserName.Visible = true;
            this.colEntryUserName.VisibleIndex = 6;
            this.colEntryUserName.Width = 90;
            // 
            // colEntryDate
            // 
            this.colEntryDate.Caption = "[entry date]";
            this.colEntryDate.FieldName = "EntryDate";
            this.colEntryDate.GroupInterval = DevExpress.XtraGrid.ColumnGroupInterval.DateRange;
            this.colEntryDate.Name = "colEntryDate";
            this.colEntryDate.OptionsColumn.FixedWidth = true;
            this.colEntryDate.Visible = true;
            this.colEntryDate.VisibleIndex = 4;
            // 
            // colEntryTime
            // 
            this.colEntryTime.Caption = "[time]";
            this.colEntryTime.DisplayFormat.FormatString = "HH:mm";
            this.colEntryTime.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colEntryTime.FieldName = "EntryTime";
            this.colEntryTime.Name = "colEntryTime";
            this.colEntryTime.OptionsColumn.FixedWidth = true;
            this.colEntryTime.Visible = true;
            this.colEntryTime.VisibleIndex = 5;
            this.colEntryTime.Width = 50;
            // 
            // colRecordInfo
            // 
            this.colRecordInfo.FieldName = "RecordInfo";
            this.colRecordInfo.Name = "colRecordInfo";
            // 
            // dateFilter1
            // 
            this.dateFilter1.Location = new System.Drawing.Point(356, 45);
            this.dateFilter1.Name = "dateFilter1";
            this.dateFilter1.Size = new System.Drawing.Size(228, 25);
            this.dateFilter1.TabIndex = 1;
            this.dateFilter1.FilterChanged += new System.EventHandler(this.dateFilter1_FilterChanged);
            // 
            // DocumentEventList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.dateFilter1);
            this.Name = "DocumentEventList";
            this.Size = new System.Drawing.Size(834, 364);
            this.Controls.SetChildIndex(this.dateFilter1, 0);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.xpCollectionDocumentEvents)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.unitOfWork1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.Xpo.XPCollection xpCollectionDocumentEvents;
        private DevExpress.XtraGrid.GridControl gridControl1;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.Xpo.UnitOfWork unitOfWork1;
        private Solritro.Client.Win.Forms.Controls.DateFilter dateFilter1;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentOid;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentCode;
        private DevExpress.XtraGrid.Columns.GridColumn colDocumentName;
        private DevExpress.XtraGrid.Columns.GridColumn colPrintableText;
        private DevExpress.XtraGrid.Columns.GridColumn colEventComment;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryUserName;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryDate;
        private DevExpress.XtraGrid.Columns.GridColumn colEntryTime;
        private DevExpress.XtraGrid.Columns.GridColumn colRecordInfo;
    }
}
