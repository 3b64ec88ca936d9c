/*
 * Edits one document record through a data layout whose editors are bound to xpCollectionDocument,
 * with every collection sharing unitOfWork1. The constructor turns the user's permissions into the
 * ReadOnly and Allow flags, then uses them to lock editors and to add or hide grid action buttons.
 * InitializeData and ReloadControlData rebind the record, reload the attachment, event and
 * property lists, and re-subscribe to the document's EventAdded and AttachmentAdded, whose
 * handlers save and reload those lists. Changing the category rebuilds the document's property
 * rows and the group choices, and the property grid picks an editor and a display text for each
 * row from its Type. Most handlers act only while EventsEnabled is true, and ValidateData throws
 * on the first missing required value.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Tormelio.Client.Core;
using Tormelio.Client.Win.Forms.Controls.Base;
using Tormelio.Data.Types;
using DevExpress.Utils;
using System.ComponentModel;
using DevExpress.Xpo.DB;
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using Solritro.Client.Core.Gui;
using Solritro.Client.Win.Forms.Extensions;
using static Solritro.Client.Win.Forms.SimpleDataControl;

namespace Tormelio.Client.Win.Forms.Controls
{
    internal partial class DocumentEdit : TormelioDataEditControl
    {
        #region private properties

        private Tormelio.Data.Types.EventTemplate CurrentTemplate { set; get; }

        /// <summary>
        /// True when the user lacks EditDocument; AllowDeleteDocument and AllowAddDocument both
        /// require it to be false, and AllowDeleteEvent requires AllowDeleteDocument.
        /// </summary>
        private bool ReadOnly { get; set; }

        /// <summary>
        /// Decides both whether the events grid gets a Delete button and whether
        /// eventList_ButtonClick acts on a click.
        /// </summary>
        private bool AllowDeleteEvent { get; set; }

        private bool AllowAddDocument { get; set; }

        private bool AllowDeleteDocument { get; set; }

        #endregion

        #region Constructor

        /// <summary>
        /// Parameterless constructor that only builds the designer controls; it sets no strings,
        /// permissions, grid buttons or validation handler.
        /// </summary>
        private DocumentEdit()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Constructer to edit an existing document
        /// </summary>
        public DocumentEdit(Dictionary<string, object> editParams, bool newRecord)
            : base(editParams, newRecord)
        {
            // ControlId is assigned before the designer controls are built.
            this.ControlId = ControlEnum.DocumentEdit;

            this.InitializeComponent();
            this.InitializeStrings();
            this.CurrentTemplate = null;

            // Category and name are the two document fields that DocumentEdit_ValidateData
            // enforces.
            ControlHelper.MarkControlAsRequired(this.CategoryLookUpEdit);
            ControlHelper.MarkControlAsRequired(this.NameTextEdit);

            // Group, side and number are only marked as recommended; validation does not check
            // them.
            ControlHelper.MarkControlAsRecommended(this.DocumentGroupComboBoxEdit);
            ControlHelper.MarkControlAsRecommended(this.gridLookUpEditSideEdit);
            ControlHelper.MarkControlAsRecommended(this.DocumentNumberTextEdit);

            // The code is shown but never editable, whatever the user's permissions.
            ControlHelper.SetControlReadOnly(this.textEditDocumentCode);

            // Worked case: a user with EditDocument and DeleteDocumentEvent but without
            // DeleteDocument gets ReadOnly false, AllowDeleteDocument false and so
            // AllowDeleteEvent false, because event deletion is chained to document deletion.
            this.ReadOnly = !this.CheckPermissions(User.UserPermissions.EditDocument);
            this.AllowDeleteDocument = !this.ReadOnly && this.CheckPermissions(User.UserPermissions.DeleteDocument);
            this.AllowAddDocument = (!this.ReadOnly) && this.CheckPermissions(User.UserPermissions.AddDocument);
            this.AllowDeleteEvent = this.AllowDeleteDocument && this.CheckPermissions(User.UserPermissions.DeleteDocumentEvent);

            // Must run after the four flags are set, since it only reads them.
            this.ApplyPermissions();

            // The Edit button is added for every user and opens the attachment; its caption is the
            // open caption, not an edit caption.
            this.gridViewAttachments.AddActionButton(this.colActionButtons,
                GridButtonHelper.PredefinedButtons.Edit,
                TormelioDataEditControl.Strings.OpenCaption);
            // The Delete button is added only with delete rights; attachmentList_ButtonClick
            // checks the flag again before deleting.
            if (this.AllowDeleteDocument)
            {
                this.gridViewAttachments.AddActionButton(this.colActionButtons,
                    GridButtonHelper.PredefinedButtons.Delete,
                    TormelioDataEditControl.Strings.DeleteCaption);
            }
            // One handler serves every button in the actions column and branches on the button
            // type.
            this.gridViewAttachments.AddActionButtonActionHandler(this.colActionButtons,
                new EventHandler<GridButtonHelper.ButtonClickEventArgs>(this.attachmentList_ButtonClick));

            // Links in the event text column are opened against the current document through the
            // shared unit of work.
            this.gridViewEvents.CreateHyperlink(this.eventsGridControlColTemplateText,
                (sender, e) => TormelioActions.OpenDocumentHyperLink(this.unitOfWork1, (Tormelio.Data.Types.Document)this.Current, e.Link));

            if (this.AllowDeleteEvent)
            {
                this.gridViewEvents.AddActionButton(this.eventsGridColumnActions,
                    GridButtonHelper.PredefinedButtons.Delete,
                    TormelioDataEditControl.Strings.DeleteCaption);
                this.gridViewEvents.AddActionButtonActionHandler(this.eventsGridColumnActions,
                    new EventHandler<GridButtonHelper.ButtonClickEventArgs>(this.eventList_ButtonClick));
            }
            else
            {
                // Without delete rights the events action column would be empty, so it is hidden
                // instead.
                this.eventsGridColumnActions.Visible = false;
            }

            // Validation is attached last, after permissions and grid buttons are set up.
            this.ValidateData += new EventHandler<EventArgs>(this.DocumentEdit_ValidateData);
        }

        private void InitializeStrings()
        {
            // Strings can be null at design time; returning early leaves the bracketed placeholder
            // captions from the designer.
            if (Strings == null) return; // for vs designer

            // Layout is suspended so the many caption changes do not each trigger a relayout of
            // the data layout control.
            base.SuspendLayout();

            this.ItemForSide.Text = Strings.SideField;
            this.ItemForDocumentNumber.Text = Strings.DocumentNumberField;
            this.ItemForDocumentName.Text = Strings.DocumentNameField;
            this.ItemForDocumentDate.Text = Strings.DocumentDateField;
            this.ItemForDocumentCode.Text = Strings.DocumentCodeField;
            this.ItemForEntryUser.Text = Strings.EntryUserField;
            this.ItemForEntryDate.Text = Strings.EntryDateField;
            this.ItemForComment.Text = Strings.DocumentCommentField;
            this.ItemForAttachments.Text = Strings.DocumentAttachmentsField;
            this.ItemForDocumentCategory.Text = Strings.DocumentCategoryField;
            this.ItemForDocumentGroup.Text = Strings.DocumentGroupField;
            this.ItemForEvents.Text = Strings.DocumentEventsField;
            this.layoutControlGroupActions.Text = Strings.ActionsCaption;
            this.layoutControlGroupProperties.Text = Strings.DocumentPropertiesField;
            this.layoutControlGroupEvents.Text = Strings.DocumentEventsField;

            this.colName.Caption = Strings.AttachmentNameField;
            this.colComment.Caption = Strings.AttachmentCommentField;
            this.colActionButtons.Caption = Strings.ActionsCaption;
            this.colEntryDate.Caption = Strings.EntryDateField;
            this.colEntryUser.Caption = Strings.EntryUserField;
            this.colSize.Caption = Strings.FileSizeField;

            this.sideGridColName.Caption = Strings.SideNameField;
            this.sideGridColType.Caption = Strings.SideRegistrationTypeField;
            this.sideGridColRegistrationNumber.Caption = Strings.SideRegistrationNumberField;
            this.sideGridColEnabled.Caption = Strings.EnabledStateCaption;
            this.sideGridColAddressLine.Caption = Strings.AddressLineField;
            this.sideGridColCity.Caption = Strings.AddressCityField;

            this.categoryGridColName.Caption = Strings.CategoryNameField;
            this.categoryGridColComment.Caption = Strings.CategoryCommentField;
            this.categoryGridColSortingIndex.Caption = Strings.CategorySortingIndexField;

            this.eventsGridControlColTemplateText.Caption = Strings.EventTextField;
            this.eventsGridColumnComment.Caption = Strings.EventCommentCaption;
            this.eventsGridControlColEntryPerson.Caption = Strings.EventUserField;
            this.eventsGridControlColEntryDate.Caption = Strings.EventDateField;
            this.eventsGridColumnActions.Caption = Strings.ActionsCaption;

            this.propertyColGroup.Caption = Strings.DocumentPropertyGroupCaption;
            this.propertyColIndex.Caption = Strings.DocumentPropertyIndexCaption;
            this.propertyColName.Caption = Strings.DocumentPropertyNameCaption;
            this.propertyColValue.Caption = Strings.DocumentPropertyValueCaption;
            this.propertyColValueRequired.Caption = Strings.DocumentPropertyValueIsRequiredCaption;

            this.simpleButtonUploadDocument.Text = Strings.UploadDocumentCaption;

            // The side editor buttons are found by the tags "new", "edit" and "clear" given in the
            // designer, so the tags and these calls must stay in step.
            this.gridLookUpEditSideEdit.UpdateButtonCaption("new", Strings.AddNewCaption);
            this.gridLookUpEditSideEdit.UpdateButtonCaption("edit", Strings.EditCaption);
            this.gridLookUpEditSideEdit.UpdateButtonCaption("clear", Strings.ClearCaption);

            // Produces the legend text beside the two colour swatches, e.g. "Colors:", " -
            // required field." and " - recommended field.".
            this.labelControlHelpPanel.Text = String.Format("{0}:", Strings.ColorHelpCaption);
            this.labelControlRequiredFieldHelp.Text = String.Format(" - {0}.", Strings.RequiredFieldCaption);
            this.labelControlRecommendedFieldHelp.Text = String.Format(" - {0}.", Strings.RecommendedFieldCaption);
            base.ResumeLayout();
        }

        /// <summary>
        /// Applied once in the constructor; nothing shown here lifts these restrictions later.
        /// </summary>
        private void ApplyPermissions()
        {
            if (this.ReadOnly)
            {
                // Chained assignment sets ReadOnly to true on all nine bound document editors at
                // once.
                this.CategoryLookUpEdit.Properties.ReadOnly =
                    this.DocumentGroupComboBoxEdit.Properties.ReadOnly =
                    this.gridLookUpEditSideEdit.Properties.ReadOnly =
                    this.DocumentNumberTextEdit.Properties.ReadOnly =
                    this.NameTextEdit.Properties.ReadOnly =
                    this.dateEditDocumentDate.Properties.ReadOnly =
                    this.lookUpEditEntryUser.Properties.ReadOnly =
                    this.EntryDateDateEdit.Properties.ReadOnly =
                    this.CommentMemoEdit.Properties.ReadOnly = true;

                // Turns off editing in all three grids as well as the upload button, so read-only
                // users can only view attachments, properties and events.
                this.simpleButtonUploadDocument.Enabled =
                    this.gridViewAttachments.OptionsBehavior.Editable =
                    this.gridViewProperties.OptionsBehavior.Editable =
                    this.gridViewEvents.OptionsBehavior.Editable = false;
            }

            // AllowAddDocument is false whenever ReadOnly is true, so read-only users also lose
            // the whole actions group, not just the button.
            if (!this.AllowAddDocument)
            {
                this.layoutControlGroupActions.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                this.simpleButtonUploadDocument.Enabled = false;
            }
        }
        #endregion

        #region events

        private void RegisterEvents()
        {
            // Does nothing when Current is not a Document, so it is safe to call before any record
            // is bound.
            var document = this.Current as Tormelio.Data.Types.Document;
            if (document == null) return;
            document.EventAdded += new EventHandler(this.d_EventAdded);
            document.AttachmentAdded += new EventHandler(this.d_AttachmentAdded);
        }

        private void UnregisterEvents()
        {
            var document = this.Current as Tormelio.Data.Types.Document;
            if (document == null) return; // for vs-designer
            // Removing with a newly built delegate works because delegates on the same method and
            // target compare equal.
            document.EventAdded -= new EventHandler(this.d_EventAdded);
            document.AttachmentAdded -= new EventHandler(this.d_AttachmentAdded);
        }
        #endregion

        #region client update process

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // The EditValueChanged handlers act only when EventsEnabled is set, so the group list
            // and side button states are set up here for the values present at load.
            this.DoEventsAfterDocumentCategoryChanged();
            this.DoEventsAfterSideValueChanged();
        }

        public override void InitializeData()
        {
            // Unsubscribing from the previous document first keeps a handler from staying attached
            // to a document that is no longer shown, and from firing twice.
            this.UnregisterEvents();
            // The document collection and unit of work are handed to the base before its
            // InitializeData runs.
            this.RegisterControlData(this.xpCollectionDocument, this.unitOfWork1);
            base.InitializeData();
            // These reloads run after the base call and all read Current or ObjectID; the lookup
            // lists use the current category, side and user in their criteria.
            this.ReloadAttachments();
            this.ReloadProperties();
            this.ReloadEvents();
            this.ReloadCategoryList();
            this.ReloadSideList();
            this.ReloadUserList();
            // Subscribes to the document now held in Current, after all lists are loaded.
            this.RegisterEvents();
        }

        public override void ReloadControlData()
        {
            // Reload skips the three lookup lists, so their criteria keep the values from the last
            // InitializeData.
            this.UnregisterEvents();
            base.ReloadControlData();
            this.ReloadAttachments();
            this.ReloadProperties();
            this.ReloadEvents();
            this.RegisterEvents();
        }

        private void ReloadCategoryList()
        {
            var current = this.Current as Tormelio.Data.Types.Document;
            // Oid of the category already on the document, or null when there is no document or no
            // category.
            var currentCategoryOid = current != null && current.Category != null
                ? current.Category.Oid : (int?)null;

            // Example: a document whose category Oid 7 has since been disabled loads with Enabled
            // = true OR Oid = 7, so the editor can still display its value; with no category only
            // enabled rows load.
            if (currentCategoryOid != null)
            {
                this.xpCollectionCategory.Criteria =
                    CriteriaOperator.Or(
                    new BinaryOperator("Enabled", true), new BinaryOperator("Oid", currentCategoryOid.Value));
            }
            else
            {
                this.xpCollectionCategory.Criteria = new BinaryOperator("Enabled", true);
            }

            // The designer leaves LoadingEnabled false, so this is what first makes the collection
            // query the data.
            this.xpCollectionCategory.LoadingEnabled = true;
        }

        private void ReloadSideList()
        {
            var current = this.Current as Tormelio.Data.Types.Document;
            var currentSideOid = current != null && current.Side != null
                ? current.Side.Oid : (int?)null;

            // Same rule as the category list: enabled sides plus the side already on the document.
            if (currentSideOid != null)
            {
                this.xpCollectionSides.Criteria =
                    CriteriaOperator.Or(
                    new BinaryOperator("Enabled", true), new BinaryOperator("Oid", currentSideOid.Value));
            }
            else
            {
                this.xpCollectionSides.Criteria = new BinaryOperator("Enabled", true);
            }

            this.xpCollectionSides.LoadingEnabled = true;
        }

        private void ReloadUserList()
        {
            var current = this.Current as Tormelio.Data.Types.Document;
            var currentEntryUserOid = current != null && current.EntryUser != null
                ? current.EntryUser.Oid : (int?)null;

            // Same rule for users: enabled users plus the document's entry user, overriding the
            // designer's "[Enabled] = True" criteria string.
            if (currentEntryUserOid != null)
            {
                this.xpCollectionUser.Criteria =
                    CriteriaOperator.Or(
                    new BinaryOperator("Enabled", true), new BinaryOperator("Oid", currentEntryUserOid.Value));
            }
            else
            {
                this.xpCollectionUser.Criteria = new BinaryOperator("Enabled", true);
            }
            this.xpCollectionUser.LoadingEnabled = true;
        }

        private void ReloadAttachments()
        {
            // Only attachments whose Document key equals the edited record's ObjectID are listed.
            this.xpCollectionAttachments.Criteria = new BinaryOperator("Document!Key", this.ObjectID);
            // The first call turns loading on, which loads the collection; later calls reload it
            // so new or deleted attachments show.
            if (this.xpCollectionAttachments.LoadingEnabled == false)
            {
                this.xpCollectionAttachments.LoadingEnabled = true;
            }
            else
            {
                this.xpCollectionAttachments.Reload();
            }
        }

        private void ReloadEvents()
        {
            // Events are filtered by DocumentOid and follow the same first-load-then-reload
            // pattern as the attachments.
            this.xpCollectionDocumentEvents.Criteria = new BinaryOperator("DocumentOid", this.ObjectID);
            if (this.xpCollectionDocumentEvents.LoadingEnabled == false)
            {
                this.xpCollectionDocumentEvents.LoadingEnabled = true;
            }
            else
            {
                this.xpCollectionDocumentEvents.Reload();
            }
        }

        private void ReloadProperties()
        {
            // Throws if DeleteObjectOnRemove is ever set on the designer's property collection.
            if (this.xpCollectionProperties.DeleteObjectOnRemove) throw new InvalidOperationException(
                "xpCollectionProperties.DeleteObjectOnRemove cannnot be true");
            // The cast throws when Current is not a Document, so this needs a bound document
            // record.
            var document = (Tormelio.Data.Types.Document)this.Current;
            // The designer collection only supplies the column list; its DisplayableProperties are
            // copied onto the document's own Properties collection.
            document.Properties.DisplayableProperties = this.xpCollectionProperties.DisplayableProperties;
            // The grid is rebound to the document's Properties, which
            // DoEventsAfterPropertyFocusedRowChanged relies on when it casts DataSource.
            this.gridControlProperties.DataSource = document.Properties;
            // The view is grouped by translated group name, so groups are expanded after each
            // rebind to keep all property rows visible.
            this.gridViewProperties.ExpandAllGroups();
        }

        #endregion

        protected override void ApplyDefaultValue(string name, object value)
        {
            // A default category is written into the editor rather than the object, so
            // EditValueChanged fires and can rebuild the group list and property rows; the value
            // must be a boxed int or the cast throws.
            if (name == "Category.Oid")
            {
                this.CategoryLookUpEdit.EditValue = (int)value;
            }
            else
            {
                base.ApplyDefaultValue(name, value);
            }
        }

        private void d_EventAdded(object sender, EventArgs e)
        {
            // Raised by the document when an event is added; pending changes are saved before the
            // event list is queried again.
            this.SaveChanges();
            this.ReloadEvents();
        }

        private void d_AttachmentAdded(object sender, EventArgs e)
        {
            // Same pattern for attachments: save, then re-query the attachment list.
            this.SaveChanges();
            this.ReloadAttachments();
        }

        private void DocumentEdit_ValidateData(object sender, EventArgs e)
        {
            // Checks run in order and throw on the first failure, so the message names only the
            // first missing field: category, then name, then properties.
            if (this.CategoryLookUpEdit.EditValueIsNull())
                throw new Exception(String.Format(Strings.FieldX0ValueIsMissing,
                    Strings.DocumentCategoryField));
            if (this.NameTextEdit.EditValueIsNullOrEmptyString())
                throw new Exception(String.Format(Strings.FieldX0ValueIsMissing,
                    Strings.DocumentNameField));

            // Every property row flagged RequiredValueIsMissing fails validation, using the
            // untranslated Name in the message.
            foreach (var prop in ((Tormelio.Data.Types.Document)this.Current).Properties)
            {
                if (prop.RequiredValueIsMissing)
                    throw new Exception(String.Format(Strings.FieldX0ValueIsMissing,
                        prop.Name));
            }
        }

        private void gridViewAttachments_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            string noDataText = Strings.DragAndDropFilesHereText;
            Font noDataFont = e.Appearance.Font;
            Brush noDataBrush = e.Cache.GetSolidBrush(Color.Gray);
            SizeF noDataSize = e.Graphics.MeasureString(noDataText, noDataFont);
            // Example: bounds 0,0,332,400 and a 200x13 text give x = 166 - 100 = 66 and y = 200 -
            // 13 = 187, so the text is centred horizontally and sits one text height above the
            // vertical centre.
            Point topLeft = new Point(e.Bounds.Left + e.Bounds.Width / 2 - (int)noDataSize.Width / 2,
                e.Bounds.Top + e.Bounds.Height / 2 - (int)noDataSize.Height);

            e.Graphics.DrawString(noDataText, noDataFont, noDataBrush, topLeft);
        }

        private void CategoryLookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Skipped while events are disabled, which includes
                // DoUpdatesAfterDocumentCategoryChanged itself and any other EventsUpdater block.
                if (this.EventsEnabled)
                {
                    this.DoEventsAfterDocumentCategoryChanged();
                    // The group list is refreshed first, then the property rows are rebuilt for
                    // the new category.
                    this.DoUpdatesAfterDocumentCategoryChanged();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void gridLookUpEditSideEdit_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.EventsEnabled)
                {
                    this.DoEventsAfterSideValueChanged();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void attachmentsGrid_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                // Leaving Effect unchanged when the user may not add files, or the data holds no
                // files, refuses the drop.
                if (this.AllowAddDocument && e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void attachmentsGrid_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                if (this.AllowAddDocument)
                {
                    // Pending edits are saved before the attachments are added; the list itself is
                    // reloaded through d_AttachmentAdded.
                    this.SaveChanges();
                    // The file drop format delivers the dropped paths as a string array.
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    TormelioActions.AddAttachment(this.unitOfWork1, (Tormelio.Data.Types.Document)this.Current, files);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void attachmentList_ButtonClick(object sender, GridButtonHelper.ButtonClickEventArgs e)
        {
            try
            {
                if (this.EventsEnabled)
                {
                    // Delete needs both the right and the Delete button; any Edit button opens the
                    // focused attachment instead.
                    if(this.AllowDeleteDocument && e.Button.Type ==
                        GridButtonHelper.PredefinedButtons.Delete)
                    {
                        this.DeleteSelectedAttachment();
                    }
                    else
                        if (e.Button.Type ==
                            GridButtonHelper.PredefinedButtons.Edit)
                    {
                        this.OpenSelectedAttachment();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void eventList_ButtonClick(object sender, GridButtonHelper.ButtonClickEventArgs e)
        {
            try
            {
                // All three conditions are needed: rights, events enabled, and a Delete button.
                if (this.AllowDeleteEvent &&
                    this.EventsEnabled &&
                    e.Button.Type == GridButtonHelper.PredefinedButtons.Delete)
                {
                    this.DeleteSelectedEvent();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void simpleButtonUploadDocument_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves first, then lets the shared action ask for and add the files to the
                // current document.
                if (this.AllowAddDocument && this.EventsEnabled)
                {
                    this.SaveChanges();
                    TormelioActions.AddAttachment(this.unitOfWork1, (Tormelio.Data.Types.Document)this.Current);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (this.EventsEnabled)
                {
                    // Mouse position is in screen coordinates, so it is converted to grid client
                    // coordinates; only a double-click on a data row opens, not one on headers or
                    // empty space.
                    if (this.gridViewAttachments.CalcHitInfo(
                    this.attachmentsListGridControl.PointToClient(MousePosition)).InRow)
                    {
                        OpenSelectedAttachment();
                    }
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void gridLookUpEditSideEdit_Properties_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            try
            {
                // The dropdown button has no tag in the designer, so only the three tagged buttons
                // reach the side edit logic.
                if (e.Button.Tag != null)
                {
                    // Exactly one of the three flags is true for a known tag; an unknown tag makes
                    // all false and the callee throws.
                    this.DoEventsAfterSideEditButtonClick(
                        e.Button.Tag.ToString() == "new",
                        e.Button.Tag.ToString() == "edit",
                        e.Button.Tag.ToString() == "clear");
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void gridViewProperties_CustomRowCellEditForEditing(object sender, CustomRowCellEditEventArgs e)
        {
            if (e.Column == this.propertyColValue)
            {
                // The editor is chosen per row, so one value column can edit text, lookup, date,
                // decimal and integer rows.
                var type = (PropertyType)this.gridViewProperties.GetRowCellValue(e.RowHandle, this.propertyColType);
                switch (type)
                {
                    case PropertyType.String:
                        e.RepositoryItem = this.propertyRepositoryItemTextEdit;
                        break;
                    case PropertyType.Lookup:
                        e.RepositoryItem = this.propertyRepositoryItemComboBox;
                        break;
                    case PropertyType.Date:
                        e.RepositoryItem = this.propertyRepositoryItemDateEdit;
                        break;
                    case PropertyType.Decimal:
                        e.RepositoryItem = this.propertyRepositoryItemCalcEdit;
                        break;
                    case PropertyType.Int:
                        e.RepositoryItem = this.propertyRepositoryItemSpinEdit;
                        break;
                    // Any PropertyType without a matching editor throws here, so a new enum member
                    // needs a case and a repository item.
                    default:
                        throw new NotSupportedException(String.Format(
                            "PropertyType {0} is not supported",
                            Enum.GetName(typeof(PropertyType), type)));
                }
            }
        }

        private void gridViewProperties_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == this.propertyColValue)
            {
                // Null values show as empty text before any type cast is tried.
                if(e.Value == null)
                {
                    e.DisplayText = String.Empty;
                    return;
                }
                try
                {
                    var type = 
                        (PropertyType)this.gridViewProperties.GetRowCellValue(e.RowHandle, this.propertyColType);
                    switch (type)
                    {
                        case PropertyType.Lookup:
                        case PropertyType.String:
                            e.DisplayText = (string)e.Value;
                            break;
                        case PropertyType.Date:
                            e.DisplayText = ((DateTime)e.Value).ToString("d");
                            break;
                        case PropertyType.Decimal:
                            // Literal spaces in the pattern group digits, and TrimStart removes
                            // any leading spaces, so 1234.5 shows as "1 234.50" and 0.5 as "0.50".
                            e.DisplayText = ((decimal)e.Value).ToString("### ### ##0.00").TrimStart();
                            break;
                        case PropertyType.Int:
                            e.DisplayText = ((int)e.Value).ToString();
                            break;
                        default:
                            // Fallback for any other type, so display never throws for an unlisted
                            // PropertyType.
                            e.DisplayText = e.Value.ToString();
                            break;
                    }
                }
                catch (Exception ex)
                {
                    // A value that does not match its row's Type shows the exception message in
                    // the cell instead of breaking painting.
                    Console.WriteLine(ex.ToString());
                    e.DisplayText = ex.Message;
                }
            }

        }

        private void gridViewProperties_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            try
            {
                if (this.EventsEnabled)
                {
                    this.DoEventsAfterPropertyFocusedRowChanged(e.FocusedRowHandle);
                }
            }
            catch (Exception ex)
            {
                // Errors here are only written to the console; focus changes happen often and a
                // message box would interrupt navigation.
                Console.WriteLine(ex.ToString());
                // no msgbox !
            }
        }

        private static void UploadDocument()
        {
            if (TormelioUI.Controller != null)
            {
                TormelioUI.Controller.NewRecord();
            }
        }

        private void OpenSelectedAttachment()
        {
            TormelioActions.OpenAttachment(this.unitOfWork1, new Guid(this.SelectedAttachment.FileGuid));
        }

        private void DeleteSelectedAttachment()
        {
            var selectedObj = this.SelectedAttachment;
            // The user confirms first; on cancel nothing changes.
            if (MsgBox.AskForDelete(selectedObj.RecordInfo))
            {
                ((Tormelio.Data.Types.Document)this.Current).AddFileDeleteEvent(selectedObj);
                // The designer sets DeleteObjectOnRemove on this collection, so removing the row
                // also deletes the attachment object in the unit of work.
                this.xpCollectionAttachments.Remove(selectedObj);
            }
        }

        private void DeleteSelectedEvent()
        {
            var selectedObj = this.SelectedEvent;
            if (MsgBox.AskForDelete(selectedObj.RecordInfo))
            {
                // Removing the row deletes the event object too, since its collection also has
                // DeleteObjectOnRemove set.
                this.xpCollectionDocumentEvents.Remove(selectedObj);
            }
        }

        private Tormelio.Data.Types.DocumentAttachment SelectedAttachment
        {
            get
            {
                // The focused row handle is mapped to a data source index, because the view's
                // sorting changes row order; -1 means no focused data row and yields null.
                var index = this.gridViewAttachments.GetFocusedDataSourceRowIndex();
                if (index != -1)
                {
                    return (Tormelio.Data.Types.DocumentAttachment)this.xpCollectionAttachments[index];
                }
                return null;
            }
        }

        private Tormelio.Data.Types.DocumentEvent SelectedEvent
        {
            get
            {
                // Same mapping for the events grid, whose sorting by entry date reorders rows.
                var index = this.gridViewEvents.GetFocusedDataSourceRowIndex();
                if (index != -1)
                {
                    return (Tormelio.Data.Types.DocumentEvent)this.xpCollectionDocumentEvents[index];
                }
                return null;
            }
        }

        #region private methods

        private void DoEventsAfterSideEditButtonClick(bool isNew, bool isEdit, bool isClear)
        {
            string title = this.ItemForSide.Text;
            IGuiControl control = null;
            if (isEdit)
            {
                // Edit opens the side editor for the selected side, casting EditValue to int; the
                // edit button is enabled only when a side is selected.
                control = TormelioUI.Controller.GetEditControl(
                    (int)ControlEnum.SideEdit, (int)this.gridLookUpEditSideEdit.EditValue);
            }
            else if (isNew)
            {
                // New opens the side editor without parameters in new-record mode.
                control = TormelioUI.Controller.GetEditControl(
                    (int)ControlEnum.SideEdit, (Dictionary<string, object>)null, true);
            }
            else if (isClear)
            {
                // Clearing writes DBNull, which the binding passes back as an empty side and which
                // EditValueIsNull treats as no value.
                this.gridLookUpEditSideEdit.EditValue = DBNull.Value;
            }
            else
            {
                // Reached only when none of the three flags is set.
                throw new InvalidOperationException(
                    "Internal error - control DocumentEdit.gridLookUpEditSideEdit is missing new/edit buttons");
            }

            if (control != null)
            {
                using (Solritro.Client.Win.Forms.UserControlPopupForm editor =
                    new Solritro.Client.Win.Forms.UserControlPopupForm(control, title))
                {
                    if (editor.ShowDialog() == DialogResult.OK)
                    {
                        // The side list is reloaded on OK so a new or renamed side appears; a new
                        // side is selected only when the editor reports an id other than -1.
                        this.xpCollectionSides.Reload();
                        if (isNew && control.CurrentObjectId != -1)
                        {
                            this.gridLookUpEditSideEdit.EditValue = control.CurrentObjectId;
                        }
                    }
                }
            }
        }

        private void DoEventsAfterSideValueChanged()
        {
            // Edit and clear are enabled only when a side is selected; new is always enabled.
            var hasValue = !this.gridLookUpEditSideEdit.EditValueIsNull();
            this.gridLookUpEditSideEdit.UpdateButtonState("edit", hasValue, true);
            this.gridLookUpEditSideEdit.UpdateButtonState("clear", hasValue, true);
            this.gridLookUpEditSideEdit.UpdateButtonState("new", true, true);

        }

        private void DoEventsAfterDocumentCategoryChanged()
        {
            // The group combo offers the groups already used for the chosen category, and no
            // choices when there is none.
            if (!this.CategoryLookUpEdit.EditValueIsNull())
            {
                int catOid = (int)this.CategoryLookUpEdit.EditValue;
                string[] groups =
                    Tormelio.Data.Types.Document.GetUniqueGroupList(catOid);
                this.DocumentGroupComboBoxEdit.Properties.Items.Clear();
                this.DocumentGroupComboBoxEdit.Properties.Items.AddRange(groups);
            }
            else
            {
                this.DocumentGroupComboBoxEdit.Properties.Items.Clear();
            }
        }

        private void DoUpdatesAfterDocumentCategoryChanged()
        {
            // Events are disabled for the whole update so editor changes made while rebuilding do
            // not re-enter the category or focus handlers.
            using (new EventsUpdater(this) { EventsEnabled = false })
            {
                if (this.Current != null)
                {
                    var document = (Tormelio.Data.Types.Document)this.Current;

                    if (!this.CategoryLookUpEdit.EditValueIsNull())
                    {
                        int catOid = (int)this.CategoryLookUpEdit.EditValue;
                        // Old property rows are always cleared; rows for the new category are
                        // added only when one is selected.
                        document.ClearProperties();
                        document.AddProperties(catOid);
                    }
                    else
                    {
                        document.ClearProperties();
                    }

                    // The focused row changes after the rows are rebuilt, and the handler is
                    // disabled here, so the lookup choices are refreshed directly before the grid
                    // is rebound.
                    this.DoEventsAfterPropertyFocusedRowChanged(
                        this.gridViewProperties.FocusedRowHandle);
                    this.ReloadProperties();
                }
            }
        }

        private void DoEventsAfterPropertyFocusedRowChanged(int focusedRowHandle)
        {
            // One combo repository item is shared by every lookup row, so its items are cleared
            // and then refilled for the focused row alone.
            if (this.propertyRepositoryItemComboBox.Items.Count > 0)
            {
                this.propertyRepositoryItemComboBox.Items.Clear();
            }

            // An invalid handle, such as a group row or an empty grid, leaves the combo empty.
            if (!this.gridViewProperties.IsValidRowHandle(focusedRowHandle))
                return;

            // The cast works because ReloadProperties binds the grid to the document's Properties
            // collection rather than the designer collection.
            var row = ((XPCollection<Tormelio.Data.Types.DocumentProperty>)this.gridViewProperties.DataSource)[
                this.gridViewProperties.GetDataSourceRowIndex(focusedRowHandle)];

            // Only lookup rows get choices, taken from that property's own unique popup values.
            if (row.Type == PropertyType.Lookup)
            {
                this.propertyRepositoryItemComboBox.Items.AddRange(row.GetUniquePopupValues());
            }
        }
        #endregion

    }
}
