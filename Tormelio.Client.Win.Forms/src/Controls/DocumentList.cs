/*
 * Shows documents from an XPO collection in a grouped, read-only grid, with a date-range filter on
 * entry date and a legend that filters to rows with zero attachments. The public constructor first
 * builds the designer layout, then applies translated captions, grid setup, the starting date
 * range and the text search fields. InitializeData registers the collection and its unit of work
 * with the base before base initialization runs. ExtraFilterOperator turns the chosen date range
 * into criteria on the entry-date field. Clicking the colored legend panel sets a column filter
 * that matches the grid's highlight rule for rows with no attachments.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

using System.ComponentModel;

using Tormelio.Client.Core;

using Solritro.Client.Win.Forms;
using static Solritro.Client.Win.Forms.SimpleDataControl;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using DevExpress.Utils;
using Tormelio.Client.Win.Forms.Controls.Base;
using Tormelio.Data.Types;
using Tormelio.Client.Core.Configuration;
using DevExpress.Xpo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data.Filtering;
using Solritro.Client.Win.Forms.Extensions;
using Solritro.Client.Core.Gui;

namespace Tormelio.Client.Win.Forms.Controls
{
    internal partial class DocumentList : TormelioDataListControl
    {
        /// <summary>
        /// Builds only the designer layout, with no captions, filter defaults or grid setup from
        /// the public constructor.
        /// </summary>
        private DocumentList()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Keeps the attachment-names column's visibility from BeforeCopyOrExport so
        /// AfterCopyOrExport can restore it.
        /// </summary>
        private bool AttachmentColumnVisibleTmpValue { get; set; }

        /// <summary>
        /// The filter dictionary goes to the base; its "Category.Oid" key, read by CategoryOid,
        /// picks the starting date range and hides the category column.
        /// </summary>
        public DocumentList(Dictionary<string, object> filter)
            : base(filter)
        {
            this.ControlId = ControlEnum.DocumentList;
            this.InitializeComponent();

            this.InitializeStrings();
            this.InitializeGrid(this.gridView1);
            BeforeDeleteRecord += (s, e) => ControlHelper.SaveCancelEventHandler(AllowDeleteRecord, e);

            MoveToSearchPanel(dateFilter1);

            // With a category key, the starting range comes from that category's stored setting,
            // read through unitOfWork1; otherwise it comes from the documents default in Config.
            // Both values are cast to DateRangeFilterEnum.
            if (this.CategoryOid != null)
            {
                dateFilter1.SelectValue((DateRangeFilterEnum)Category.GetCategoryDocumentListFilter(this.unitOfWork1, this.CategoryOid.Value));
            }
            else
            {
                dateFilter1.SelectValue((DateRangeFilterEnum)Config.FilterConfig.DocumentsDateFilter);
            }

            // Only the string-like columns are listed; the date, count and size columns are left
            // out.
            TextFields.Add(this.colCode.FieldName);
            TextFields.Add(this.colName.FieldName);
            TextFields.Add(this.colDocumentNumber.FieldName);
            TextFields.Add(this.colDocumentCategory.FieldName);
            TextFields.Add(this.colGroup.FieldName);
            TextFields.Add(this.colSideName.FieldName);
            TextFields.Add(this.colSideRegistrationNumber.FieldName);
            TextFields.Add(this.colCountry.FieldName);
            TextFields.Add(this.colCity.FieldName);
            TextFields.Add(this.colAttachmentNames.FieldName);
            TextFields.Add(this.colComment.FieldName);
            TextFields.Add(this.colDocumentPropertyListString.FieldName);

            GridHelper.AddAttachmentView(unitOfWork1, gridView1, colAttachmentNames, 4);

            // Hides the category column whenever the filter dictionary has the category key.
            if (this.CategoryOid != null)
                this.colDocumentCategory.Visible = false;

            // BeforeCopyOrExport saves the column's visibility and then hides it.
            // AfterCopyOrExport writes the saved value back, so a column that was already hidden
            // stays hidden.
            this.BeforeCopyOrExport += (s, e) => { AttachmentColumnVisibleTmpValue = this.colAttachmentNames.Visible; this.colAttachmentNames.Visible = false; };
            this.AfterCopyOrExport += (s, e) => this.colAttachmentNames.Visible = AttachmentColumnVisibleTmpValue;
        }

        private void InitializeStrings() 
        {
            // With no Strings, the bracketed designer captions such as "[id]" stay on screen.
            if (Strings != null) 
            {
                this.SuspendLayout();

                this.colCode.Caption = Strings.DocumentCodeField;
                this.colName.Caption = Strings.DocumentNameField;
                this.colDocumentNumber.Caption = Strings.DocumentNumberField;
                this.colDocumentDate.Caption = Strings.DocumentDateField;
                this.colAttachmentNames.Caption = Strings.DocumentAttachmentsField;
                this.colAttachmentsCount.Caption = Strings.DocumentAttachmentCountField;
                this.colComment.Caption = Strings.DocumentCommentField;
                this.colEntryDate.Caption = Strings.EntryDateField;
                this.colEntryUser.Caption = Strings.EntryUserField;
                this.colDocumentCategory.Caption = Strings.DocumentCategoryField;
                this.colGroup.Caption = Strings.DocumentGroupField;
                this.colSideName.Caption = Strings.SideField;
                this.colSideRegistrationNumber.Caption = Strings.SideRegistrationNumberField;
                this.colCity.Caption = Strings.AddressCityField;
                this.colCountry.Caption = Strings.AddressCountryField;
                this.col_AttachmentSize.Caption = Strings.FileSizeField;
                this.colDocumentPropertyListString.Caption = Strings.DocumentPropertiesField;

                this.labelControlHelpPanel.Text = string.Format("{0}:", Strings.ColorHelpCaption);
                this.labelControlRecordsWithIncompletedData.Text =
                    string.Format(" - {0}.", Strings.RecordsWithIncompleteData);

                // Index 0 is the only group summary the designer adds: a count of Oid per group.
                this.gridView1.GroupSummary[0].DisplayFormat = 
                    Strings.GroupSummaryDisplayFormatCountingX0Rows;

                this.ResumeLayout();
            }
        }

        protected override DevExpress.Data.Filtering.CriteriaOperator ExtraFilterOperator()
        {
            // The filter is applied to EntryDate, not DocumentDate.
            var f = dateFilter1.SelectedValue;
            if (f.HasValue)
            {
                var firstDate = f.FirstDate;
                var lastDate = f.LastDate;
                // A range open on one side keeps only the bound it has.
                if (!firstDate.HasValue || !lastDate.HasValue)
                    return new BinaryOperator(this.colEntryDate.FieldName, firstDate ?? lastDate,
                        firstDate.HasValue ? BinaryOperatorType.GreaterOrEqual : BinaryOperatorType.LessOrEqual);
                // Between includes both ends: for 1 to 31 March, rows dated on the 1st and on the
                // 31st both match.
                return new BetweenOperator(
                    this.colEntryDate.FieldName,
                    firstDate.HasValue ? (CriteriaOperator)firstDate.Value : null,
                    lastDate.HasValue ? (CriteriaOperator)lastDate.Value : null);
            }

            // When no range is selected, the base class decides the extra criteria.
            return base.ExtraFilterOperator();
        }

        private void ApplyIncompleteDataFilter()
        {
            // Builds the filter text "_AttachmentCount=0", the same test the designer's row
            // highlight uses with Value1 = 0, and shows the incomplete-data text as the filter's
            // caption.
            this.colAttachmentsCount.FilterInfo = 
                new ColumnFilterInfo(
                    string.Format("{0}={1}", this.colAttachmentsCount.FieldName, 0), 
                    Strings.RecordsWithIncompleteData);
        }

        public override void InitializeData()
        {
            // Registration has to come first so that base.InitializeData runs with this collection
            // and unit of work.
            this.RegisterControlData(this.xpCollectionDocuments, this.unitOfWork1);

            base.InitializeData();
        }

        /// <summary>
        /// The constructor passes this check to ControlHelper.SaveCancelEventHandler for
        /// BeforeDeleteRecord.
        /// </summary>
        private bool AllowDeleteRecord()
        {
            return this.CheckPermissions(User.UserPermissions.DeleteDocument);
        }

        protected override void DataSourceDeleteRecord(Solritro.Data.Core.IDomainObject record)
        {
            base.DataSourceDeleteRecord(record);
            // Saves right after the base delete, so a removed document is committed straight away.
            this.SaveChanges();
        }

        protected override void OnRecordChanged()
        {
            base.OnRecordChanged();
        }

        public override void ReloadControlData()
        {
            base.ReloadControlData();
        }

        private void dateFilter1_FilterChanged(object sender, EventArgs e)
        {
            // Does nothing while EventsEnabled is false. Errors go to MsgBox instead of escaping
            // the event.
            try {
                if (this.EventsEnabled) UpdateFilter();
            }
            catch (Exception ex) { MsgBox.ShowError(ex); }
        }

        private void panelControlIncompletedRecordColoredPanel_Click(object sender, EventArgs e)
        {
            try {
                if (this.EventsEnabled) this.ApplyIncompleteDataFilter();
            }
            catch (Exception ex) { MsgBox.ShowError(ex); }
        }

        [Browsable(false)]
        public int? CategoryOid { 
            get { 
                // Unboxing throws unless the stored value is a boxed int. A missing key yields
                // null.
                if (this.FieldFilter.ContainsKey("Category.Oid"))
                    return (int)this.FieldFilter["Category.Oid"];
                else
                    return null;
            } 
        }
    }
}
