/*
 * Category list on the base list control: an XPCollection of Category records in a unit of work,
 * shown in a grid sorted by SortingIndex ascending. The search box looks only in the translated
 * name. A delete must first pass AllowDeleteRecord, which refuses with a warning while documents
 * use the category. A delete that goes through is saved at once. Nothing loads until
 * InitializeData, because the collection is built with loading off.
 */
namespace Tormelio.Client.Win.Forms.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.Xpo;
    using DevExpress.XtraEditors.Repository;
    using Solritro.Client.Win.Forms.Extensions;
    using Tormelio.Client.Core;
    using Tormelio.Client.Win.Forms.Controls.Base;
    using Tormelio.Data.Types;

    /// <summary>
    /// Grid of Category records in their sorting order. A category that documents use cannot be
    /// deleted.
    /// </summary>
    class CategoryList : TormelioDataListControl
    {
        private IContainer components;
        private XPCollection xpCollectionCategories;
        private UnitOfWork unitOfWork1;
        private GridControl gridControl1;
        private GridView gridView1;
        private GridColumn colIcon;
        private GridColumn colNameTranslated;
        private GridColumn colSortingIndex;
        private GridColumn colDocumentsCount;
        private GridColumn colEnabled;
        private RepositoryItemPictureEdit repositoryItemPictureEdit1;

        /// <summary>
        /// Builds the components only; through the base default constructor the filter is empty,
        /// and ControlId, the captions and the grid behavior stay unset.
        /// </summary>
        private CategoryList() { this.InitializeComponent(); }

        public CategoryList(Dictionary<string, object> filter)
            : base(filter)
        {
            this.ControlId = ControlEnum.CategoryList;
            this.InitializeComponent();
            this.InitializeStrings();
            this.InitializeGrid(this.gridView1);

            // AllowDeleteRecord decides, through ControlHelper.SaveCancelEventHandler, whether the
            // delete is cancelled.
            this.BeforeDeleteRecord += (s, e) => ControlHelper.SaveCancelEventHandler(this.AllowDeleteRecord, e);

            // The search box looks only in the translated name.
            this.TextFields.Add(this.colNameTranslated.FieldName);
        }

        private void InitializeStrings()
        {
            if (Strings != null)
            {
                this.SuspendLayout();
                this.colIcon.Caption = Strings.CategoryImageField;
                this.colNameTranslated.Caption = Strings.CategoryNameField;
                this.colSortingIndex.Caption = Strings.CategorySortingIndexField;
                this.colDocumentsCount.Caption = Strings.CategoryDocumentsCount;
                this.colEnabled.Caption = Strings.EnabledStateCaption;
                this.ResumeLayout();
            }
        }

        public override void InitializeData()
        {
            // This must come before base.InitializeData, whose UpdateFilter does nothing until a
            // collection is registered.
            this.RegisterControlData(this.xpCollectionCategories, this.unitOfWork1);
            base.InitializeData();
        }

        private bool AllowDeleteRecord()
        {
            // Current is not null here, because the base DeleteCurrent returns before raising
            // BeforeDeleteRecord when there is no record. Example: with 3 documents the warning
            // shows 3 and the delete is refused.
            int docCount = ((Category)this.Current).DocumentsCount;
            if (docCount > 0)
            {
                MsgBox.ShowWarning(string.Format(Strings.CouldNotDeleteCategoryBecauseOfX0RelatedDocumentsError, docCount));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Deletions are saved at once.
        /// </summary>
        protected override void DataSourceDeleteRecord(Solritro.Data.Core.IDomainObject record)
        {
            base.DataSourceDeleteRecord(record);
            // Saves right after the record is removed, so the deletion does not wait for a later
            // save.
            this.SaveChanges();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// The collection starts with LoadingEnabled false, so nothing loads until UpdateFilter
        /// turns it on. The grid is moved to child index 0, so it docks last and fills the space
        /// under the top-docked search panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.xpCollectionCategories = new XPCollection(this.components);
            this.unitOfWork1 = new UnitOfWork(this.components);
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.colIcon = new GridColumn();
            this.colNameTranslated = new GridColumn();
            this.colSortingIndex = new GridColumn();
            this.colDocumentsCount = new GridColumn();
            this.colEnabled = new GridColumn();
            this.repositoryItemPictureEdit1 = new RepositoryItemPictureEdit();
            ((ISupportInitialize)(this.xpCollectionCategories)).BeginInit();
            ((ISupportInitialize)(this.unitOfWork1)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // xpCollectionCategories
            // 
            this.xpCollectionCategories.DisplayableProperties = "Oid;Icon;NameTranslated;SortingIndex;DocumentsCount;Enabled";
            this.xpCollectionCategories.LoadingEnabled = false;
            this.xpCollectionCategories.ObjectType = typeof(Category);
            this.xpCollectionCategories.Session = this.unitOfWork1;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.xpCollectionCategories;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(0, 39);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.gridControl1.Size = new Size(886, 406);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.colIcon,
            this.colNameTranslated,
            this.colSortingIndex,
            this.colDocumentsCount,
            this.colEnabled});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.Name = "gridView1";
            this.gridView1.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.colSortingIndex, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // colIcon
            // 
            this.colIcon.Caption = "[icon]";
            this.colIcon.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colIcon.FieldName = "Icon";
            this.colIcon.Name = "colIcon";
            this.colIcon.OptionsColumn.FixedWidth = true;
            this.colIcon.Visible = true;
            this.colIcon.VisibleIndex = 0;
            this.colIcon.Width = 40;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            // 
            // colNameTranslated
            // 
            this.colNameTranslated.Caption = "[name]";
            this.colNameTranslated.FieldName = "NameTranslated";
            this.colNameTranslated.Name = "colNameTranslated";
            this.colNameTranslated.Visible = true;
            this.colNameTranslated.VisibleIndex = 1;
            // 
            // colSortingIndex
            // 
            this.colSortingIndex.Caption = "[index]";
            this.colSortingIndex.FieldName = "SortingIndex";
            this.colSortingIndex.Name = "colSortingIndex";
            this.colSortingIndex.OptionsColumn.FixedWidth = true;
            this.colSortingIndex.Visible = true;
            this.colSortingIndex.VisibleIndex = 2;
            // 
            // colDocumentsCount
            // 
            this.colDocumentsCount.Caption = "[documents]";
            this.colDocumentsCount.FieldName = "DocumentsCount";
            this.colDocumentsCount.Name = "colDocumentsCount";
            this.colDocumentsCount.OptionsColumn.FixedWidth = true;
            this.colDocumentsCount.Visible = true;
            this.colDocumentsCount.VisibleIndex = 3;
            // 
            // colEnabled
            // 
            this.colEnabled.Caption = "[enabled]";
            this.colEnabled.FieldName = "Enabled";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.OptionsColumn.FixedWidth = true;
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 4;
            // 
            // CategoryList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Name = "CategoryList";
            this.Size = new Size(886, 445);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((ISupportInitialize)(this.xpCollectionCategories)).EndInit();
            ((ISupportInitialize)(this.unitOfWork1)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
