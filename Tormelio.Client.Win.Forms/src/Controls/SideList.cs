/*
 * Shows Side records in a read-only grid that is bound to an XPO collection, with a key panel
 * below that explains the grey rows and filters to them when clicked. The constructor sets the
 * control id, builds the components, replaces the placeholder captions with the shared strings,
 * and passes the view to the base grid setup. It also routes delete requests through a
 * document-count check and lists the text columns. InitializeData later hands the collection and
 * unit of work to the base control. A Side that still has related documents cannot be deleted from
 * here.
 */
namespace Tormelio.Client.Win.Forms.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.Xpo;
    using Solritro.Client.Win.Forms.Extensions;
    using Solritro.Data.Core;
    using Tormelio.Client.Core;
    using Tormelio.Client.Win.Forms.Controls.Base;
    using Tormelio.Data.Types;

    using DevExpress.Data;

    /// <summary>
    /// Grid of Side records, grouped by its first two sort columns (country, then name). Rows whose
    /// Enabled is false get the same grey gradient as the colour key panel at the bottom.
    /// </summary>
    class SideList : TormelioDataListControl
    {
        /// <summary>
        /// Holds xpCollectionSides and unitOfWork1, which are created with it as owner, so Dispose
        /// releases both through this container.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Data source of gridControl1: Side objects read through unitOfWork1, with loading off
        /// until the base control takes over in InitializeData.
        /// </summary>
        private XPCollection xpCollectionSides;
        private GridControl gridControl1;
        private GridView gridView1;
        private UnitOfWork unitOfWork1;
        private GridColumn colName;
        private GridColumn colType;
        private GridColumn colRegistrationNumber;
        private GridColumn colVatNumber;
        private GridColumn colCountry;
        private GridColumn colPostCode;
        private GridColumn colCity;
        private GridColumn colAddressLine;
        /// <summary>
        /// Read-only count column for the same property that AllowDeleteRecord checks before a
        /// delete.
        /// </summary>
        private GridColumn colDocumentsCountFromLinqQuery;
        private GridColumn colEntryDate;
        /// <summary>
        /// Drives both the grey row condition (Value1 false) and the filter set by
        /// ApplyDisabledRecordsFilter.
        /// </summary>
        private GridColumn colEnabled;
        private PanelControl panelControl2;
        private LabelControl labelControlHelpPanel;
        private LabelControl labelControlRecordsWithEnabledSetToFalse;
        private PanelControl panelControlDisabledRecordsColoredPanel;
        private GridColumn colContactPhone;
        private GridColumn colContactFax;
        private GridColumn colContactEmail;
        private GridColumn colContactPerson;
        private GridColumn colWebUrl;
        /// <summary>
        /// Hyperlink editor used only by colWebUrl, with SingleClick set; it exports its display
        /// text.
        /// </summary>
        private RepositoryItemHyperLinkEdit repositoryItemHyperLinkEdit1;
        /// <summary>
        /// Never given Visible, so it starts hidden, yet it is still listed in TextFields.
        /// </summary>
        private GridColumn colComment;

        /// <summary>
        /// Builds only the components, without control id, captions, grid setup or delete check.
        /// </summary>
        private SideList() { this.InitializeComponent(); }

        /// <summary>
        /// The filter dictionary goes unchanged to the base constructor.
        /// </summary>
        public SideList(Dictionary<string, object> filter)
            : base(filter)
        {
            this.ControlId = Tormelio.Client.Core.ControlEnum.SideList;

            this.InitializeComponent();

            // Must follow InitializeComponent, which creates the columns and labels captioned
            // here.
            this.InitializeStrings();

            // Runs after InitializeStrings, so the base grid setup sees the final captions.
            this.InitializeGrid(this.gridView1);

            // Every delete request passes through AllowDeleteRecord first.
            this.BeforeDeleteRecord += (s, e) => ControlHelper.SaveCancelEventHandler(this.AllowDeleteRecord, e);

            // The flag, date and document count columns are left out of this list.
            this.TextFields.Add(this.colAddressLine.FieldName);
            this.TextFields.Add(this.colCity.FieldName);
            this.TextFields.Add(this.colCountry.FieldName);
            this.TextFields.Add(this.colName.FieldName);
            this.TextFields.Add(this.colPostCode.FieldName);
            this.TextFields.Add(this.colRegistrationNumber.FieldName);
            this.TextFields.Add(this.colType.FieldName);
            this.TextFields.Add(this.colVatNumber.FieldName);
            this.TextFields.Add(this.colContactPerson.FieldName);
            this.TextFields.Add(this.colContactEmail.FieldName);
            this.TextFields.Add(this.colContactPhone.FieldName);
            this.TextFields.Add(this.colContactFax.FieldName);
            // WebUrl is listed as text even though its cell uses the hyperlink editor.
            this.TextFields.Add(this.colWebUrl.FieldName);
            this.TextFields.Add(this.colComment.FieldName);
        }

        #region controlStrings

        /// <summary>
        /// Was seriously required to adjust all the stuff here for globalization.
        /// </summary>
        private void InitializeStrings()
        {
            // Without strings, the bracketed placeholder captions from InitializeComponent stay
            // visible.
            if (TormelioDataListControl.Strings != null)
            {
                // Batches the caption and label changes into one layout pass.
                this.SuspendLayout();
                this.colAddressLine.Caption = TormelioDataListControl.Strings.AddressLineField;
                this.colCity.Caption = TormelioDataListControl.Strings.AddressCityField;
                this.colCountry.Caption = TormelioDataListControl.Strings.AddressCountryField;
                // Document count, entry date and enabled columns get captions here, although they
                // are not in TextFields.
                this.colDocumentsCountFromLinqQuery.Caption = TormelioDataListControl.Strings.DocumentCountField;
                this.colEnabled.Caption = TormelioDataListControl.Strings.EnabledStateCaption;
                this.colEntryDate.Caption = TormelioDataListControl.Strings.EntryDateField;
                this.colName.Caption = TormelioDataListControl.Strings.SideNameField;
                this.colPostCode.Caption = TormelioDataListControl.Strings.AddressPostCodeField;
                this.colRegistrationNumber.Caption = TormelioDataListControl.Strings.SideRegistrationNumberField;
                this.colType.Caption = TormelioDataListControl.Strings.SideRegistrationTypeField;
                this.colVatNumber.Caption = TormelioDataListControl.Strings.SideVatNumberField;
                this.colContactPerson.Caption = TormelioDataListControl.Strings.ContactPersonNameField;
                this.colContactPhone.Caption = TormelioDataListControl.Strings.ContactPhoneField;
                this.colContactEmail.Caption = TormelioDataListControl.Strings.ContactEmailField;
                this.colContactFax.Caption = TormelioDataListControl.Strings.ContactFaxField;
                this.colWebUrl.Caption = TormelioDataListControl.Strings.SideWebUrlField;
                this.colComment.Caption = TormelioDataListControl.Strings.SideCommentField;

                // With a caption "Key", the labels read "Key:" and " - <text>.", on either side of
                // the grey panel placed between them.
                this.labelControlHelpPanel.Text = string.Format("{0}:", TormelioDataListControl.Strings.ColorHelpCaption);
                // The same string is reused as the display text of the filter built in
                // ApplyDisabledRecordsFilter.
                this.labelControlRecordsWithEnabledSetToFalse.Text = string.Format(" - {0}.", TormelioDataListControl.Strings.RecordsWithEnabledPropertySetToFalse);
                // Index 0 is the single count summary added in InitializeComponent, so this must
                // run after it.
                this.gridView1.GroupSummary[0].DisplayFormat = TormelioDataListControl.Strings.GroupSummaryDisplayFormatCountingX0Rows;

                // Pairs with the SuspendLayout above; it is reached only when Strings is set.
                this.ResumeLayout();
            }
        }

        #endregion

        /// <summary>
        /// Registration comes first because base.InitializeData works on whatever collection and
        /// session were registered.
        /// </summary>
        public override void InitializeData()
        {
            // Hands the collection, which is created with loading switched off, and its unit of
            // work to the base control before the base data setup runs.
            this.RegisterControlData(this.xpCollectionSides, this.unitOfWork1);
            base.InitializeData();
        }

        /// <summary>
        /// Returns the verdict that the BeforeDeleteRecord handler passes to
        /// ControlHelper.SaveCancelEventHandler; true lets the delete go ahead.
        /// </summary>
        private bool AllowDeleteRecord()
        {
            // Current must be a Side; a null Current fails when the property is read.
            int docCount = ((Side)this.Current).DocumentsCountFromLinqQuery;
            // A count of 0 allows deletion. With 3 documents, the warning shows 3 and the delete
            // is refused.
            if(docCount > 0)
            {
                Solritro.Client.Win.Forms.SimpleDataControl.MsgBox.ShowWarning(
                    string.Format(TormelioDataListControl.Strings.CouldNotDeleteSideBecauseOfX0RelatedDocumentsError, docCount));
                return false;
            }
            return true;
        }

        /// <summary>
        /// Wired in InitializeComponent to the grey key panel, whose hand cursor marks it as
        /// clickable.
        /// </summary>
        private void panelControlDisabledRecordsColoredPanel_Click(object sender, EventArgs e)
        {
            try
            {
                // Clicks are ignored while events are disabled, and failures are shown in a
                // message box instead of escaping the handler.
                if (this.EventsEnabled)
                    this.ApplyDisabledRecordsFilter();
            }
            catch (Exception ex)
            {
                Solritro.Client.Win.Forms.SimpleDataControl.MsgBox.ShowError(ex);
            }
        }

        /// <summary>
        /// Filters the grid to the rows that the format condition paints grey, matching the colour
        /// of the clicked panel.
        /// </summary>
        private void ApplyDisabledRecordsFilter()
        {
            // The criterion reads "Enabled=False", since a bool formats as False. It replaces any
            // filter already on the column.
            this.colEnabled.FilterInfo = new ColumnFilterInfo(
                string.Format("{0}={1}", this.colEnabled.FieldName, false),
                TormelioDataListControl.Strings.RecordsWithEnabledPropertySetToFalse);
        }

        /// <summary>
        /// Only the container is disposed here; the child controls are left to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Visible order follows VisibleIndex, not the Columns array: name, type, registration
        /// number, address line, city, country, post code, phone, email, documents, entry date,
        /// enabled, URL. VAT number, fax, contact person and comment have no VisibleIndex and start
        /// hidden. Every column except WebUrl has AllowEdit off. The grid fills the space and the
        /// key panel docks at the bottom. The final SetChildIndex calls put the grid at index 0, so
        /// it is docked last and fills what the panel leaves. The count summary on Oid is the only
        /// group summary, which InitializeStrings reads as index 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SideList));
            StyleFormatCondition styleFormatCondition1 = new StyleFormatCondition();
            this.colEnabled = new GridColumn();
            this.xpCollectionSides = new XPCollection(this.components);
            this.unitOfWork1 = new UnitOfWork(this.components);
            this.gridControl1 = new GridControl();
            this.gridView1 = new GridView();
            this.colName = new GridColumn();
            this.colType = new GridColumn();
            this.colRegistrationNumber = new GridColumn();
            this.colVatNumber = new GridColumn();
            this.colCountry = new GridColumn();
            this.colPostCode = new GridColumn();
            this.colCity = new GridColumn();
            this.colAddressLine = new GridColumn();
            this.colDocumentsCountFromLinqQuery = new GridColumn();
            this.colEntryDate = new GridColumn();
            this.colContactPhone = new GridColumn();
            this.colContactFax = new GridColumn();
            this.colContactEmail = new GridColumn();
            this.colContactPerson = new GridColumn();
            this.colWebUrl = new GridColumn();
            this.repositoryItemHyperLinkEdit1 = new RepositoryItemHyperLinkEdit();
            this.panelControl2 = new PanelControl();
            this.labelControlHelpPanel = new LabelControl();
            this.labelControlRecordsWithEnabledSetToFalse = new LabelControl();
            this.panelControlDisabledRecordsColoredPanel = new PanelControl();
            this.colComment = new GridColumn();
            ((ISupportInitialize)(this.xpCollectionSides)).BeginInit();
            ((ISupportInitialize)(this.unitOfWork1)).BeginInit();
            ((ISupportInitialize)(this.gridControl1)).BeginInit();
            ((ISupportInitialize)(this.gridView1)).BeginInit();
            ((ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).BeginInit();
            ((ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((ISupportInitialize)(this.panelControlDisabledRecordsColoredPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // colEnabled
            // 
            this.colEnabled.Caption = "[enabled]";
            this.colEnabled.FieldName = "Enabled";
            this.colEnabled.Name = "colEnabled";
            this.colEnabled.OptionsColumn.AllowEdit = false;
            this.colEnabled.OptionsColumn.FixedWidth = true;
            this.colEnabled.Visible = true;
            this.colEnabled.VisibleIndex = 11;
            this.colEnabled.Width = 50;
            // 
            // xpCollectionSides
            // 
            this.xpCollectionSides.DisplayableProperties = ((global::System.String)(resources.GetObject("xpCollectionSides.DisplayableProperties")));
            this.xpCollectionSides.LoadingEnabled = false;
            this.xpCollectionSides.ObjectType = typeof(Tormelio.Data.Types.Side);
            this.xpCollectionSides.Session = this.unitOfWork1;
            // 
            // gridControl1
            // 
            this.gridControl1.DataSource = this.xpCollectionSides;
            this.gridControl1.Dock = DockStyle.Fill;
            this.gridControl1.Location = new Point(0, 39);
            this.gridControl1.MainView = this.gridView1;
            this.gridControl1.Name = "gridControl1";
            this.gridControl1.RepositoryItems.AddRange(new RepositoryItem[] {
            this.repositoryItemHyperLinkEdit1});
            this.gridControl1.Size = new Size(886, 382);
            this.gridControl1.TabIndex = 0;
            this.gridControl1.ViewCollection.AddRange(new BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new GridColumn[] {
            this.colName,
            this.colType,
            this.colRegistrationNumber,
            this.colVatNumber,
            this.colCountry,
            this.colPostCode,
            this.colCity,
            this.colAddressLine,
            this.colDocumentsCountFromLinqQuery,
            this.colEntryDate,
            this.colEnabled,
            this.colContactPhone,
            this.colContactFax,
            this.colContactEmail,
            this.colContactPerson,
            this.colWebUrl,
            this.colComment});
            styleFormatCondition1.Appearance.BackColor = Color.Gainsboro;
            styleFormatCondition1.Appearance.BackColor2 = Color.DarkGray;
            styleFormatCondition1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            styleFormatCondition1.Appearance.Options.UseBackColor = true;
            styleFormatCondition1.ApplyToRow = true;
            styleFormatCondition1.Column = this.colEnabled;
            styleFormatCondition1.Condition = FormatConditionEnum.Equal;
            styleFormatCondition1.Value1 = false;
            this.gridView1.FormatConditions.AddRange(new StyleFormatCondition[] {
            styleFormatCondition1});
            this.gridView1.GridControl = this.gridControl1;
            this.gridView1.GroupCount = 2;
            this.gridView1.GroupSummary.AddRange(new GridSummaryItem[] {
            new GridGroupSummaryItem(SummaryItemType.Count, "Oid", null, "{0}")});
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AutoExpandAllGroups = true;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.ShowGroupedColumns = true;
            this.gridView1.SortInfo.AddRange(new GridColumnSortInfo[] {
            new GridColumnSortInfo(this.colCountry, ColumnSortOrder.Ascending),
            new GridColumnSortInfo(this.colName, ColumnSortOrder.Ascending)});
            // 
            // colName
            // 
            this.colName.Caption = "[name]";
            this.colName.FieldName = "Name";
            this.colName.GroupInterval = ColumnGroupInterval.Alphabetical;
            this.colName.Name = "colName";
            this.colName.OptionsColumn.AllowEdit = false;
            this.colName.Visible = true;
            this.colName.VisibleIndex = 0;
            this.colName.Width = 62;
            // 
            // colType
            // 
            this.colType.Caption = "[type]";
            this.colType.FieldName = "Type";
            this.colType.Name = "colType";
            this.colType.OptionsColumn.AllowEdit = false;
            this.colType.OptionsColumn.FixedWidth = true;
            this.colType.Visible = true;
            this.colType.VisibleIndex = 1;
            // 
            // colRegistrationNumber
            // 
            this.colRegistrationNumber.Caption = "[number]";
            this.colRegistrationNumber.FieldName = "RegistrationNumber";
            this.colRegistrationNumber.Name = "colRegistrationNumber";
            this.colRegistrationNumber.OptionsColumn.AllowEdit = false;
            this.colRegistrationNumber.OptionsColumn.FixedWidth = true;
            this.colRegistrationNumber.Visible = true;
            this.colRegistrationNumber.VisibleIndex = 2;
            this.colRegistrationNumber.Width = 99;
            // 
            // colVatNumber
            // 
            this.colVatNumber.Caption = "[vat]";
            this.colVatNumber.FieldName = "VatNumber";
            this.colVatNumber.Name = "colVatNumber";
            this.colVatNumber.OptionsColumn.AllowEdit = false;
            this.colVatNumber.OptionsColumn.FixedWidth = true;
            this.colVatNumber.Width = 80;
            // 
            // colCountry
            // 
            this.colCountry.Caption = "[country]";
            this.colCountry.FieldName = "Address.Country";
            this.colCountry.Name = "colCountry";
            this.colCountry.OptionsColumn.AllowEdit = false;
            this.colCountry.Visible = true;
            this.colCountry.VisibleIndex = 5;
            this.colCountry.Width = 20;
            // 
            // colPostCode
            // 
            this.colPostCode.Caption = "[post code]";
            this.colPostCode.FieldName = "Address.PostCode";
            this.colPostCode.Name = "colPostCode";
            this.colPostCode.OptionsColumn.AllowEdit = false;
            this.colPostCode.OptionsColumn.FixedWidth = true;
            this.colPostCode.Visible = true;
            this.colPostCode.VisibleIndex = 6;
            // 
            // colCity
            // 
            this.colCity.Caption = "[city]";
            this.colCity.FieldName = "Address.City";
            this.colCity.Name = "colCity";
            this.colCity.OptionsColumn.AllowEdit = false;
            this.colCity.OptionsColumn.FixedWidth = true;
            this.colCity.Visible = true;
            this.colCity.VisibleIndex = 4;
            // 
            // colAddressLine
            // 
            this.colAddressLine.Caption = "[address]";
            this.colAddressLine.FieldName = "Address.AddressLine";
            this.colAddressLine.Name = "colAddressLine";
            this.colAddressLine.OptionsColumn.AllowEdit = false;
            this.colAddressLine.Visible = true;
            this.colAddressLine.VisibleIndex = 3;
            this.colAddressLine.Width = 37;
            // 
            // colDocumentsCountFromLinqQuery
            // 
            this.colDocumentsCountFromLinqQuery.Caption = "[documents]";
            this.colDocumentsCountFromLinqQuery.FieldName = "DocumentsCountFromLinqQuery";
            this.colDocumentsCountFromLinqQuery.Name = "colDocumentsCountFromLinqQuery";
            this.colDocumentsCountFromLinqQuery.OptionsColumn.AllowEdit = false;
            this.colDocumentsCountFromLinqQuery.OptionsColumn.FixedWidth = true;
            this.colDocumentsCountFromLinqQuery.OptionsColumn.ReadOnly = true;
            this.colDocumentsCountFromLinqQuery.Visible = true;
            this.colDocumentsCountFromLinqQuery.VisibleIndex = 9;
            // 
            // colEntryDate
            // 
            this.colEntryDate.Caption = "[entry date]";
            this.colEntryDate.FieldName = "EntryDate";
            this.colEntryDate.Name = "colEntryDate";
            this.colEntryDate.OptionsColumn.AllowEdit = false;
            this.colEntryDate.OptionsColumn.FixedWidth = true;
            this.colEntryDate.Visible = true;
            this.colEntryDate.VisibleIndex = 10;
            // 
            // colContactPhone
            // 
            this.colContactPhone.Caption = "[phone]";
            this.colContactPhone.FieldName = "PrimaryContactInfo.Phone";
            this.colContactPhone.Name = "colContactPhone";
            this.colContactPhone.OptionsColumn.AllowEdit = false;
            this.colContactPhone.OptionsColumn.FixedWidth = true;
            this.colContactPhone.Visible = true;
            this.colContactPhone.VisibleIndex = 7;
            // 
            // colContactFax
            // 
            this.colContactFax.Caption = "[fax]";
            this.colContactFax.FieldName = "PrimaryContactInfo.Fax";
            this.colContactFax.Name = "colContactFax";
            this.colContactFax.OptionsColumn.AllowEdit = false;
            this.colContactFax.OptionsColumn.FixedWidth = true;
            // 
            // colContactEmail
            // 
            this.colContactEmail.Caption = "[email]";
            this.colContactEmail.FieldName = "PrimaryContactInfo.Email";
            this.colContactEmail.Name = "colContactEmail";
            this.colContactEmail.OptionsColumn.AllowEdit = false;
            this.colContactEmail.OptionsColumn.FixedWidth = true;
            this.colContactEmail.Visible = true;
            this.colContactEmail.VisibleIndex = 8;
            // 
            // colContactPerson
            // 
            this.colContactPerson.Caption = "[contact name]";
            this.colContactPerson.FieldName = "PrimaryContactInfo.ContactPerson";
            this.colContactPerson.Name = "colContactPerson";
            this.colContactPerson.OptionsColumn.AllowEdit = false;
            // 
            // colWebUrl
            // 
            this.colWebUrl.Caption = "[url]";
            this.colWebUrl.ColumnEdit = this.repositoryItemHyperLinkEdit1;
            this.colWebUrl.FieldName = "WebUrl";
            this.colWebUrl.Name = "colWebUrl";
            this.colWebUrl.ShowButtonMode = ShowButtonModeEnum.ShowAlways;
            this.colWebUrl.Visible = true;
            this.colWebUrl.VisibleIndex = 12;
            this.colWebUrl.Width = 20;
            // 
            // repositoryItemHyperLinkEdit1
            // 
            this.repositoryItemHyperLinkEdit1.AutoHeight = false;
            this.repositoryItemHyperLinkEdit1.ExportMode = DevExpress.XtraEditors.Repository.ExportMode.DisplayText;
            this.repositoryItemHyperLinkEdit1.Name = "repositoryItemHyperLinkEdit1";
            this.repositoryItemHyperLinkEdit1.SingleClick = true;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.labelControlHelpPanel);
            this.panelControl2.Controls.Add(this.labelControlRecordsWithEnabledSetToFalse);
            this.panelControl2.Controls.Add(this.panelControlDisabledRecordsColoredPanel);
            this.panelControl2.Dock = DockStyle.Bottom;
            this.panelControl2.Location = new Point(0, 421);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new Size(886, 24);
            this.panelControl2.TabIndex = 6;
            // 
            // labelControlHelpPanel
            // 
            this.labelControlHelpPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControlHelpPanel.Location = new Point(703, 5);
            this.labelControlHelpPanel.Name = "labelControlHelpPanel";
            this.labelControlHelpPanel.Size = new Size(28, 13);
            this.labelControlHelpPanel.TabIndex = 2;
            this.labelControlHelpPanel.Text = "[help]";
            // 
            // labelControlRecordsWithEnabledSetToFalse
            // 
            this.labelControlRecordsWithEnabledSetToFalse.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.labelControlRecordsWithEnabledSetToFalse.Location = new Point(780, 5);
            this.labelControlRecordsWithEnabledSetToFalse.Name = "labelControlRecordsWithEnabledSetToFalse";
            this.labelControlRecordsWithEnabledSetToFalse.Size = new Size(86, 13);
            this.labelControlRecordsWithEnabledSetToFalse.TabIndex = 1;
            this.labelControlRecordsWithEnabledSetToFalse.Text = "[disabled records]";
            // 
            // panelControlDisabledRecordsColoredPanel
            // 
            this.panelControlDisabledRecordsColoredPanel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.panelControlDisabledRecordsColoredPanel.Appearance.BackColor = Color.Gainsboro;
            this.panelControlDisabledRecordsColoredPanel.Appearance.BackColor2 = Color.DarkGray;
            this.panelControlDisabledRecordsColoredPanel.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelControlDisabledRecordsColoredPanel.Appearance.Options.UseBackColor = true;
            this.panelControlDisabledRecordsColoredPanel.Appearance.Options.UseBorderColor = true;
            this.panelControlDisabledRecordsColoredPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControlDisabledRecordsColoredPanel.Cursor = Cursors.Hand;
            this.panelControlDisabledRecordsColoredPanel.Location = new Point(742, 4);
            this.panelControlDisabledRecordsColoredPanel.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControlDisabledRecordsColoredPanel.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControlDisabledRecordsColoredPanel.Name = "panelControlDisabledRecordsColoredPanel";
            this.panelControlDisabledRecordsColoredPanel.Size = new Size(29, 16);
            this.panelControlDisabledRecordsColoredPanel.TabIndex = 0;
            this.panelControlDisabledRecordsColoredPanel.Click += new EventHandler(this.panelControlDisabledRecordsColoredPanel_Click);
            // 
            // colComment
            // 
            this.colComment.Caption = "[comment]";
            this.colComment.FieldName = "Comment";
            this.colComment.Name = "colComment";
            // 
            // SideList
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridControl1);
            this.Controls.Add(this.panelControl2);
            this.Name = "SideList";
            this.Size = new Size(886, 445);
            this.Controls.SetChildIndex(this.panelControl2, 0);
            this.Controls.SetChildIndex(this.gridControl1, 0);
            ((ISupportInitialize)(this.xpCollectionSides)).EndInit();
            ((ISupportInitialize)(this.unitOfWork1)).EndInit();
            ((ISupportInitialize)(this.gridControl1)).EndInit();
            ((ISupportInitialize)(this.gridView1)).EndInit();
            ((ISupportInitialize)(this.repositoryItemHyperLinkEdit1)).EndInit();
            ((ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((ISupportInitialize)(this.panelControlDisabledRecordsColoredPanel)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
