/*
 * Shows document events from an XPO collection of DocumentEvent in a read-only grid, sorted newest
 * first by entry date, document code and time. The constructor localizes captions, prepares the
 * grid, preselects the date filter from configuration, turns the printable-text column into a link
 * to its document and lists the columns searched as text. ExtraFilterOperator turns the chosen
 * date range into a criterion on EntryDate, and each change of the date filter triggers
 * UpdateFilter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.Data.Filtering;
using DevExpress.XtraPrinting;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Layout;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Utils;

using Tormelio.Data.Types;
using Tormelio.Client.Win.Forms.Controls.Base;

using Solritro.Client.Core.Gui;
using Solritro.Client.Core;
using Solritro.Client.Win.Forms.Extensions;
using static Solritro.Client.Win.Forms.SimpleDataControl;
using static Solritro.Client.Win.Forms.Extensions.HyperLinkColumnHelper;

using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;

namespace  Tormelio.Client.Win.Forms.Controls {
    /// <summary>
    /// نمایش همه فعالیت‌های رخداده
    /// </summary>
    internal partial class DocumentEventList : TormelioDataListControl {
        private bool AttachmentColumnVisibleTmpValue { get; set; }

        /// <summary>
        /// Builds only the designer layout, without localized captions, grid setup, date
        /// preselection or search fields.
        /// </summary>
        private DocumentEventList() {
            InitializeComponent();
        }

        public DocumentEventList(Dictionary<string, object> filter)
            : base(filter) {

            ControlId = ControlEnum.DocumentEventList;

            InitializeComponent();

            // Must follow InitializeComponent, since it overwrites the captions set there and
            // needs the columns to exist.
            InitializeStrings();

            // first step, header and single click
            InitializeGrid(gridView1);

            // radio buttons
            dateFilter1.SelectValue((DateRangeFilterEnum)TormelioDataListControl.Config.FilterConfig.DocumentsDateFilter);

            // create hyperlink
            gridView1.CreateHyperlink(colPrintableText, (s, e) => {
                // Opens the document behind the clicked link through this control's unit of work.
                TormelioActions.OpenDocumentHyperLink(unitOfWork1, null, e.Link);
            });

            // move the search panel to where we need
            MoveToSearchPanel(dateFilter1);

            // text fields for search
            TextFields.Add(colDocumentCode.FieldName);
            // The document id column is not searched as text, while the hidden RecordInfo column
            // is.
            TextFields.Add(colDocumentName.FieldName);
            TextFields.Add(colPrintableText.FieldName);
            TextFields.Add(colEventComment.FieldName);
            TextFields.Add(colEntryUserName.FieldName);
            TextFields.Add(colRecordInfo.FieldName);
        }

        void InitializeStrings() {
            // With no strings loaded, the bracketed designer captions stay in place.
            if (TormelioDataListControl.Strings == null) return;

            SuspendLayout();

            colDocumentCode.Caption = Strings.DocumentField;
            colDocumentName.Caption = Strings.DocumentNameField;
            colEventComment.Caption = Strings.EventCommentCaption;
            colPrintableText.Caption = Strings.EventTextField;

            colEntryUserName.Caption = Strings.EventUserField;
            colEntryDate.Caption = Strings.EventDateField;
            colEntryTime.Caption = Strings.EventTimeField;

            // Index 0 is the per-group count of Oid added in the designer, its only group summary.
            gridView1.GroupSummary[0].DisplayFormat = Strings.GroupSummaryDisplayFormatCountingX0Rows;

            ResumeLayout();
        }

        protected override CriteriaOperator ExtraFilterOperator() {
            var dateFilterItem = dateFilter1.SelectedValue;
            // For example, a range with only FirstDate gives EntryDate >= FirstDate, one with only
            // LastDate gives EntryDate <= LastDate, and one with both gives an inclusive Between;
            // with no selection the base criterion is used.
            if (dateFilterItem.HasValue) {
                // A range open on one side keeps only the bound it has.
                if (!dateFilterItem.FirstDate.HasValue || !dateFilterItem.LastDate.HasValue)
                    return new BinaryOperator(colEntryDate.FieldName, dateFilterItem.FirstDate ?? dateFilterItem.LastDate,
                        dateFilterItem.FirstDate.HasValue ? BinaryOperatorType.GreaterOrEqual : BinaryOperatorType.LessOrEqual);
                return new BetweenOperator(colEntryDate.FieldName, dateFilterItem.FirstDate, dateFilterItem.LastDate);
            }
            else
                return base.ExtraFilterOperator();
        }

        public override void InitializeData() {
            // The collection and unit of work are registered before the base initialization runs.
            RegisterControlData(xpCollectionDocumentEvents, unitOfWork1);
            base.InitializeData();
        }

        private void dateFilter1_FilterChanged(object sender, EventArgs e) {
            try {
                // Changes are ignored while EventsEnabled is false, and any error is shown in a
                // message box instead of leaving the event handler.
                if (EventsEnabled) UpdateFilter();
            }
            catch (Exception exp) {
                MsgBox.ShowError(exp);
            }
        }

    }
}
