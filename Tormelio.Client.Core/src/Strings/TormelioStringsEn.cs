/*
 * Supplies the English wording of the client's screens: captions, field labels, grid menu entries,
 * wizard steps, prompts, error messages and a license text in RTF. Every member is a getter-only
 * property that returns a string literal. These are added to what the class inherits from
 * CoreStringsEn and exposed through ITormelioStrings, so callers reach each text by property name.
 * There are no fields and no shared state, so the properties can be read in any order and as often
 * as needed, and repeated reads of one property return the same interned literal. Texts holding
 * {0}, {1} or {2} are composite format strings whose arguments must be supplied in that index
 * order.
 */
using Solritro.Client.Core.Strings;

namespace Tormelio.Client.Core.Strings
{
    /// <summary>
    /// An instance carries no data of its own, so one instance can serve any number of readers.
    /// Changing one text affects only that property, even where several properties return the same
    /// words.
    /// </summary>
    public class TormelioStringsEn : CoreStringsEn, ITormelioStrings
    {
        #region ITormelioStrings Members

        /// <summary>
        /// One argument goes into {0}; given the text Editor, the result is About Editor. There are
        /// no other braces, so nothing needs escaping for string.Format.
        /// </summary>
        public string About_X0
        {
            get { return "About {0}"; }
        }

        public string NewDocumentCaption
        {
            get { return "New Document"; }
        }

        public string NewUserCaption
        {
            get { return "New User"; }
        }

        public string DeleteDocumentCaption
        {
            get { return "Delete Document"; }
        }

        public string DeleteUserCaption
        {
            get { return "Delete User"; }
        }

        public string ActivateNowCaption
        {
            get { return "Activate Now"; }
        }

        public string BuyNowCaption
        {
            get { return "Buy Now"; }
        }

        /// <summary>
        /// The escaped quote characters put quotation marks around the argument, so an argument of
        /// Main gives: Data source "Main" is invalid.
        /// </summary>
        public string DataSourceX0IsInvalid
        {
            get { return "Data source \"{0}\" is invalid."; }
        }

        /// <summary>
        /// Takes two arguments in order: {0} is placed inside quotation marks, and {1} stands
        /// between two \n\n pairs. Each pair ends the line and leaves one blank line, so the
        /// inserted error text sits in its own paragraph above the closing question. With Main and
        /// Access denied. the message reads: Data source "Main" cannot be opened:, a blank line,
        /// Access denied., a blank line, then the reset question.
        /// </summary>
        public string DataSourceX0IsInaccessibleDueX1ErrorAskForReset
        {
            get { return "Data source \"{0}\" cannot be opened:\n\n{1}\n\nReset the data source and restart the program?"; }
        }

        public string VersionField
        {
            get { return "Version"; }
        }

        public string LicensedToField
        {
            get { return "Licensed to"; }
        }

        public string HardwareIDField
        {
            get { return "Hardware ID"; }
        }

        public string ProductKeyField
        {
            get { return "Product Key"; }
        }

        public string LicenseKeyField
        {
            get { return "License Key"; }
        }

        public string AllRightsReservedField
        {
            get { return "All rights reserved."; }
        }

        public string ColorHelpCaption
        {
            get { return "Colors"; }
        }

        public string ResetAndRestartMsgBoxButtonCaption
        {
            get { return "Reset and Restart"; }
        }

        /// <summary>
        /// {0} takes the number of days; with 5 the text reads: The evaluation period ends in 5
        /// days. Activate the application now? The surrounding words are fixed, so the count is the
        /// only part that varies.
        /// </summary>
        public string ActivateApplicationBeforeX0DaysLeftQuestion
        {
            get { return "The evaluation period ends in {0} days. Activate the application now?"; }
        }

        /// <summary>
        /// The field name in {0} appears within quotation marks, e.g. Clear the value of "Comment"?
        /// </summary>
        public string ClearFieldX0ValueQuestion
        {
            get { return "Clear the value of \"{0}\"?"; }
        }

        /// <summary>
        /// Same quoting layout as the other single-argument messages: a file name of report.pdf
        /// gives File "report.pdf" not found.
        /// </summary>
        public string FileX0NotFound
        {
            get { return "File \"{0}\" not found."; }
        }

        public string ChooseProgramDataFolderCaption
        {
            get { return "Choose the program data folder"; }
        }

        /// <summary>
        /// Follows the .NET file dialog filter syntax: a shown description alternates with its
        /// pattern, all separated by '|'. The string must therefore hold an even number of
        /// segments; here there are four, giving two choices. The first pair limits the list to the
        /// .eddata extension and the second lets any file be picked. Adding a choice means adding
        /// both a description and a pattern; otherwise the dialog rejects the filter with an
        /// ArgumentException.
        /// </summary>
        public string DatabaseFileDialogFilter
        {
            get { return "Data files (*.eddata)|*.eddata|All files (*.*)|*.*"; }
        }

        public string SimpleConfigCaption
        {
            get { return "General"; }
        }

        public string AdvancedConfigCaption
        {
            get { return "Advanced"; }
        }

        public string DocumentListFilterField
        {
            get { return "Document List Filter"; }
        }

        public string ApplicationNameField
        {
            get { return "Application Name"; }
        }

        public string ReportHeaderTextField
        {
            get { return "Report Header"; }
        }

        public string FixDatabaseIntegrityAction
        {
            get { return "Fix Data Integrity"; }
        }

        public string FilesAndFoldersGroupCaption
        {
            get { return "Files and Folders"; }
        }

        public string DataSourceLocalFolderField
        {
            get { return "Local Data Folder"; }
        }

        public string DataSourceUrlField
        {
            get { return "Data Server URL"; }
        }

        public string DataFolderPathField
        {
            get { return "Data Folder"; }
        }

        public string EnabledStateCaption
        {
            get { return "Enabled"; }
        }

        public string ServerField
        {
            get { return "Server"; }
        }

        public string DatabaseField
        {
            get { return "Database"; }
        }

        public string DatabaseLoginField
        {
            get { return "Database Login"; }
        }

        public string DatabasePasswordField
        {
            get { return "Database Password"; }
        }

        public string CommandPromptGroupCaption
        {
            get { return "Command Prompt"; }
        }

        public string PreRunEventsField
        {
            get { return "Run at Start"; }
        }

        public string PostRunEventsField
        {
            get { return "Run at Exit"; }
        }

        public string OpenLogFileAction
        {
            get { return "Open Log File"; }
        }

        public string FullNameField
        {
            get { return "Full Name"; }
        }

        /// <summary>
        /// Only the count goes into {0}; with 12 the text reads rows: 12. The lowercase start is
        /// part of the literal, not added by formatting.
        /// </summary>
        public string GroupSummaryDisplayFormatCountingX0Rows
        {
            get { return "rows: {0}"; }
        }

        public string RecordsWithIncompleteData
        {
            get { return "records with incomplete data"; }
        }

        public string RecordsWithEnabledPropertySetToFalse
        {
            get { return "disabled records"; }
        }

        public string ActionsCategoryCaption
        {
            get { return "Actions"; }
        }

        public string ReportCategoryCaption
        {
            get { return "Report"; }
        }

        /// <summary>
        /// Returns the same word as DatabaseField, but the two are independent properties, so
        /// editing one leaves the other unchanged.
        /// </summary>
        public string DatabasePageCaption
        {
            get { return "Database"; }
        }

        public string RegistersPageCaption
        {
            get { return "Registers"; }
        }

        public string DocumentPageCaption
        {
            get { return "Document"; }
        }

        public string RegistersEditPageCaption
        {
            get { return "Edit Registers"; }
        }

        public string PrintPreviewPageCaption
        {
            get { return "Print Preview"; }
        }

        public string PageSetupCaption
        {
            get { return "Page Setup"; }
        }

        public string DocumentListCaption
        {
            get { return "Documents"; }
        }

        public string UserListCaption
        {
            get { return "Users"; }
        }

        public string ReturnToPageGroupCaption
        {
            get { return "Return To"; }
        }

        public string PrintExportPageGroupCaption
        {
            get { return "Print and Export"; }
        }

        public string ZoomPageGroupCaption
        {
            get { return "Zoom"; }
        }

        /// <summary>
        /// Same text as ActionsCategoryCaption, returned by its own literal.
        /// </summary>
        public string ActionsPageGroupCaption
        {
            get { return "Actions"; }
        }

        public string PageBackgroundPageGroupCaption
        {
            get { return "Page Background"; }
        }

        public string PrintLayoutPageGroupCaption
        {
            get { return "Print Layout"; }
        }

        public string DatabaseRecordsPageGroupCaption
        {
            get { return "Records"; }
        }

        public string ProcedureTypesPageGroupCaption
        {
            get { return "Procedure Types"; }
        }

        public string ConfigurationPageGroupCaption
        {
            get { return "Configuration"; }
        }

        public string AboutPageGroupCaption
        {
            get { return "About"; }
        }

        public string DictionariesPageGroupCaption
        {
            get { return "Dictionaries"; }
        }

        public string QuickPrintCaption
        {
            get { return "Quick Print"; }
        }

        public string ExportToCaption
        {
            get { return "Export To"; }
        }

        public string MousePointerCaption
        {
            get { return "Mouse Pointer"; }
        }

        public string HandToolCaption
        {
            get { return "Hand Tool"; }
        }

        public string MagnifierCaption
        {
            get { return "Magnifier"; }
        }

        public string ZoomOutCaption
        {
            get { return "Zoom Out"; }
        }

        public string ZoomInCaption
        {
            get { return "Zoom In"; }
        }

        public string ZoomCaption
        {
            get { return "Zoom"; }
        }

        public string PageBackgroundColorCaption
        {
            get { return "Page Color"; }
        }

        public string WatermarkCaption
        {
            get { return "Watermark"; }
        }

        public string PageHeaderAndFooterCaption
        {
            get { return "Header and Footer"; }
        }

        public string PageScaleCaption
        {
            get { return "Scale"; }
        }

        public string PageMarginsCaption
        {
            get { return "Margins"; }
        }

        public string PageOrientationCaption
        {
            get { return "Orientation"; }
        }

        public string PageSizeCaption
        {
            get { return "Size"; }
        }

        public string ClosePrintPreviewCaption
        {
            get { return "Close Print Preview"; }
        }

        public string ExportInProgress
        {
            get { return "Export in progress..."; }
        }

        /// <summary>
        /// The grid menu texts from here down to the find panel entries hold no placeholders or
        /// format characters, so they are plain words. Show and hide pairs, such as the
        /// group-by-box and auto-filter-row entries, are separate properties and have to be edited
        /// together to keep their wording consistent.
        /// </summary>
        public string MenuColumnSortAscending
        {
            get { return "Sort Ascending"; }
        }

        public string MenuColumnSortDescending
        {
            get { return "Sort Descending"; }
        }

        public string MenuColumnGroup
        {
            get { return "Group By This Column"; }
        }

        public string MenuColumnUnGroup
        {
            get { return "Ungroup"; }
        }

        public string MenuColumnColumnCustomization
        {
            get { return "Column Chooser"; }
        }

        public string MenuColumnBestFit
        {
            get { return "Best Fit"; }
        }

        public string MenuColumnFilter
        {
            get { return "Filter"; }
        }

        public string MenuColumnClearFilter
        {
            get { return "Clear Filter"; }
        }

        public string MenuColumnBestFitAllColumns
        {
            get { return "Best Fit (all columns)"; }
        }

        public string MenuGroupPanelFullExpand
        {
            get { return "Full Expand"; }
        }

        public string MenuGroupPanelFullCollapse
        {
            get { return "Full Collapse"; }
        }

        public string MenuColumnClearSorting
        {
            get { return "Clear Sorting"; }
        }

        public string MenuGroupPanelClearGrouping
        {
            get { return "Clear Grouping"; }
        }

        public string MenuColumnRemoveColumn
        {
            get { return "Remove This Column"; }
        }

        public string MenuGroupPanelHide
        {
            get { return "Hide Group By Box"; }
        }

        public string MenuGroupPanelShow
        {
            get { return "Show Group By Box"; }
        }

        /// <summary>
        /// Ends with three ASCII periods, not a single ellipsis character, the same style as
        /// ExportInProgress and LoadingText.
        /// </summary>
        public string MenuColumnFilterEditor
        {
            get { return "Filter Editor..."; }
        }

        public string MenuColumnAutoFilterRowShow
        {
            get { return "Show Auto Filter Row"; }
        }

        public string MenuColumnAutoFilterRowHide
        {
            get { return "Hide Auto Filter Row"; }
        }

        public string FindControlFindButton
        {
            get { return "Find"; }
        }

        public string FindControlClearButton
        {
            get { return "Clear"; }
        }

        public string MenuColumnFindFilterHide
        {
            get { return "Hide Find Panel"; }
        }

        public string MenuColumnFindFilterShow
        {
            get { return "Show Find Panel"; }
        }

        /// <summary>
        /// One semicolon-separated list rather than one property per name. It holds six past ranges
        /// from Older to Last Week, then Yesterday, Today and Tomorrow, then six future ranges from
        /// Next Week to Beyond Next Month. The runs of empty entries, and the entry after Tomorrow
        /// that holds only a space, are list items in their own right. When the text is split on
        /// ';', adding or removing any of them shifts every later name to another index.
        /// </summary>
        public string GridOutlookIntervals
        {
            get { return "Older;Last Month;Earlier this Month;Three Weeks Ago;Two Weeks Ago;Last Week;;;;;;;;Yesterday;Today;Tomorrow; ;;;;;;;Next Week;Two Weeks Away;Three Weeks Away;Later this Month;Next Month;Beyond Next Month"; }
        }

        public string NewRecordCaption
        {
            get { return "New Record"; }
        }

        /// <summary>
        /// Two arguments: {0} follows the word Version, and {1} sits inside the parentheses after
        /// file version. Swapping them in the call swaps them in the text.
        /// </summary>
        public string AssemblyX0FileX1Text
        {
            get { return "Version {0} (file version {1})"; }
        }

        /// <summary>
        /// Three arguments in order: {0} after Version, {1} after assembly and {2} after file
        /// version. The last two share one pair of parentheses.
        /// </summary>
        public string DeploymentX0AssemblyX1FileX2Text
        {
            get { return "Version {0} (assembly {1}, file version {2})"; }
        }

        public string ConfigurationCaption
        {
            get { return "Configuration"; }
        }

        public string FirstNameField
        {
            get { return "First Name"; }
        }

        public string LastNameField
        {
            get { return "Last Name"; }
        }

        public string EditDocumentAllowedField
        {
            get { return "May Edit Documents"; }
        }

        public string AddDocumentAllowedField
        {
            get { return "May Add Documents"; }
        }

        public string DeleteDocumentAllowedField
        {
            get { return "May Delete Documents"; }
        }

        public string ManageUsersAllowedField
        {
            get { return "May Manage Users"; }
        }

        /// <summary>
        /// The text shown here, and for SideListCaption, SidePageGroupCaption, NewSideCaption and
        /// DeleteSideCaption, uses the word Counterparty or Counterparties.
        /// </summary>
        public string SideField
        {
            get { return "Counterparty"; }
        }

        public string SideListCaption
        {
            get { return "Counterparties"; }
        }

        public string SidePageGroupCaption
        {
            get { return "Counterparties"; }
        }

        public string OpenFileForAttachmentTitle
        {
            get { return "Choose Files to Attach"; }
        }

        public string DocumentNameField
        {
            get { return "Document Name"; }
        }

        /// <summary>
        /// A complete sentence with no placeholder, so the file name does not appear in it.
        /// </summary>
        public string CouldNotOpenDownloadedFileWithoutFileExtension
        {
            get { return "The downloaded file has no file extension and cannot be opened."; }
        }

        /// <summary>
        /// {0} receives the file name inside quotation marks; CouldNotSaveFileX0IntoDataStore below
        /// uses the same layout.
        /// </summary>
        public string CouldNotGetFileX0FromDataStore
        {
            get { return "Could not get file \"{0}\" from the data store."; }
        }

        public string CouldNotSaveFileX0IntoDataStore
        {
            get { return "Could not save file \"{0}\" into the data store."; }
        }

        public string DocumentField
        {
            get { return "Document"; }
        }

        public string DocumentNumberField
        {
            get { return "Number"; }
        }

        public string DocumentDateField
        {
            get { return "Date"; }
        }

        public string DocumentCodeField
        {
            get { return "Code"; }
        }

        public string DocumentCommentField
        {
            get { return "Comment"; }
        }

        public string DocumentAttachmentsField
        {
            get { return "Attachments"; }
        }

        public string DocumentAttachmentCountField
        {
            get { return "Attachment Count"; }
        }

        public string DocumentCountField
        {
            get { return "Documents"; }
        }

        public string DocumentCategoryField
        {
            get { return "Category"; }
        }

        public string DocumentGroupField
        {
            get { return "Group"; }
        }

        public string UploadDocumentCaption
        {
            get { return "Upload Files"; }
        }

        public string AttachmentNameField
        {
            get { return "File Name"; }
        }

        /// <summary>
        /// Comment is also returned by DocumentCommentField, SideCommentField, CategoryCommentField
        /// and EventCommentCaption. Each is its own property, so a wording change must be made in
        /// every one that should change.
        /// </summary>
        public string AttachmentCommentField
        {
            get { return "Comment"; }
        }

        public string FileSizeField
        {
            get { return "Size"; }
        }

        public string SideNameField
        {
            get { return "Name"; }
        }

        public string SideRegistrationTypeField
        {
            get { return "Type"; }
        }

        public string SideRegistrationNumberField
        {
            get { return "Registration Number"; }
        }

        public string SideVatNumberField
        {
            get { return "VAT Number"; }
        }

        public string SideCommentField
        {
            get { return "Comment"; }
        }

        public string SideDetailsGroupCaption
        {
            get { return "Details"; }
        }

        public string SideRecordInfoGroupCaption
        {
            get { return "Record Info"; }
        }

        public string SidePrimaryContactGroupCaption
        {
            get { return "Primary Contact"; }
        }

        public string NewSideCaption
        {
            get { return "New Counterparty"; }
        }

        public string DeleteSideCaption
        {
            get { return "Delete Counterparty"; }
        }

        public string EntryUserField
        {
            get { return "Entered By"; }
        }

        public string EntryDateField
        {
            get { return "Entry Date"; }
        }

        public string EntryTimeField
        {
            get { return "Entry Time"; }
        }

        public string AddressCountryField
        {
            get { return "Country"; }
        }

        public string AddressCityField
        {
            get { return "City"; }
        }

        public string AddressPostCodeField
        {
            get { return "Post Code"; }
        }

        public string AddressLineField
        {
            get { return "Address"; }
        }

        public string AddressDetailsGroupCaption
        {
            get { return "Address"; }
        }

        public string ContactPersonNameField
        {
            get { return "Contact Person"; }
        }

        public string ContactPhoneField
        {
            get { return "Phone"; }
        }

        public string ContactEmailField
        {
            get { return "E-mail"; }
        }

        public string ContactFaxField
        {
            get { return "Fax"; }
        }

        public string UseSelectedValueAsDefault
        {
            get { return "Use as default"; }
        }

        public string CategorySortingIndexField
        {
            get { return "Order"; }
        }

        public string CategoryNameField
        {
            get { return "Name"; }
        }

        public string CategoryNameTranslationField
        {
            get { return "Translated Name"; }
        }

        public string CategoryCommentField
        {
            get { return "Comment"; }
        }

        public string CategoryDocumentsCount
        {
            get { return "Documents"; }
        }

        public string CategoryImageField
        {
            get { return "Icon"; }
        }

        public string CategoryListCaption
        {
            get { return "Categories"; }
        }

        public string CategoryPropertyTemplatesField
        {
            get { return "Properties"; }
        }

        public string CategoryUseLargeIcon
        {
            get { return "Show a large icon in the menu"; }
        }

        public string CategoryAddNewPropertyTemplateCaption
        {
            get { return "Add Property"; }
        }

        public string CategoryDetailsGroup
        {
            get { return "Category"; }
        }

        public string FileX0UploadedEvent
        {
            get { return "File \"{0}\" uploaded"; }
        }

        public string FileX0DeletedEvent
        {
            get { return "File \"{0}\" deleted"; }
        }

        /// <summary>
        /// Takes the old name first and the new one second, so replacing a.txt with b.txt gives:
        /// File "a.txt" replaced with "b.txt". Like the uploaded and deleted event texts above, it
        /// ends without a period.
        /// </summary>
        public string FileX0ReplacedWithX1Event
        {
            get { return "File \"{0}\" replaced with \"{1}\""; }
        }

        public string DocumentEventsField
        {
            get { return "Events"; }
        }

        public string EventUserField
        {
            get { return "User"; }
        }

        public string EventDateField
        {
            get { return "Date"; }
        }

        public string EventTimeField
        {
            get { return "Time"; }
        }

        public string EventTextField
        {
            get { return "Event"; }
        }

        public string EventCommentCaption
        {
            get { return "Comment"; }
        }

        public string ReceivedFromCaption
        {
            get { return "Received from"; }
        }

        public string ReceivedByCaption
        {
            get { return "Received by"; }
        }

        public string SentToCaption
        {
            get { return "Sent to"; }
        }

        public string SentByCaption
        {
            get { return "Sent by"; }
        }

        public string AddEventCaption
        {
            get { return "Add Event"; }
        }

        /// <summary>
        /// {0} is the number of related documents, e.g. 3 gives: The counterparty cannot be
        /// deleted: 3 documents refer to it. The user and category messages below take the same
        /// single count argument.
        /// </summary>
        public string CouldNotDeleteSideBecauseOfX0RelatedDocumentsError
        {
            get { return "The counterparty cannot be deleted: {0} documents refer to it."; }
        }

        public string CouldNotDeleteUserBecauseOfX0RelatedDocumentsError
        {
            get { return "The user cannot be deleted: {0} documents were entered by this user."; }
        }

        public string CouldNotDeleteCategoryBecauseOfX0RelatedDocumentsError
        {
            get { return "The category cannot be deleted: {0} documents belong to it."; }
        }

        /// <summary>
        /// With backup.zip as argument the text reads Processing backup.zip... and, unlike the file
        /// messages, puts no quotation marks around the argument.
        /// </summary>
        public string ProcessingX0Item
        {
            get { return "Processing {0}..."; }
        }

        public string BackupFormCaption
        {
            get { return "Backup"; }
        }

        public string InitializingBackupMessage
        {
            get { return "Preparing..."; }
        }

        public string OperationCompletedCaption
        {
            get { return "Operation completed."; }
        }

        public string OperationCanceledCaption
        {
            get { return "Operation canceled."; }
        }

        /// <summary>
        /// The archive name in {0} is quoted, and the second sentence states that the current data
        /// will be replaced.
        /// </summary>
        public string ConfirmRestoreBackupX0FromArchive
        {
            get { return "Restore the data from archive \"{0}\"? The current data will be replaced."; }
        }

        public string RestoreBackupOperationCompleted
        {
            get { return "The data has been restored. Restart the program."; }
        }

        public string BackupTargetField
        {
            get { return "Backup Folder"; }
        }

        public string RunBackupCaption
        {
            get { return "Back Up Now"; }
        }

        public string RunRestoreSelectedBackupCaption
        {
            get { return "Restore Selected Backup"; }
        }

        public string ChooseBackupTargetFolderCaption
        {
            get { return "Choose the backup folder"; }
        }

        public string BackupConfigCaption
        {
            get { return "Backup"; }
        }

        public string DocumentPropertyGroupCaption
        {
            get { return "Group"; }
        }

        public string DocumentPropertyIndexCaption
        {
            get { return "No."; }
        }

        public string DocumentPropertyNameCaption
        {
            get { return "Property"; }
        }

        public string DocumentPropertyValueCaption
        {
            get { return "Value"; }
        }

        public string DocumentPropertyDefaultValue
        {
            get { return "Default Value"; }
        }

        public string DocumentPropertyValueIsRequiredCaption
        {
            get { return "Required"; }
        }

        public string DocumentPropertyValueIsRecommendedCaption
        {
            get { return "Recommended"; }
        }

        public string DocumentPropertiesField
        {
            get { return "Properties"; }
        }

        public string PropertyTypeCaption
        {
            get { return "Type"; }
        }

        /// <summary>
        /// The five PropertyType texts name value kinds: Text, List, Date, Decimal and Integer.
        /// Date is also the text of DocumentDateField and EventDateField, but each property returns
        /// its own literal.
        /// </summary>
        public string PropertyTypeString
        {
            get { return "Text"; }
        }

        public string PropertyTypeLookup
        {
            get { return "List"; }
        }

        public string PropertyTypeDate
        {
            get { return "Date"; }
        }

        public string PropertyTypeDecimal
        {
            get { return "Decimal"; }
        }

        public string PropertyTypeInt
        {
            get { return "Integer"; }
        }

        public string CopyFolderCaption
        {
            get { return "Copy Folder"; }
        }

        public string ErrorDataSourceCannotBeEmptyString
        {
            get { return "The data folder cannot be empty."; }
        }

        public string DataFolderContentField
        {
            get { return "Data Folder Content"; }
        }

        public string LicenseField
        {
            get { return "License"; }
        }

        public string WizardFormCaption
        {
            get { return "Setup"; }
        }

        public string WizardText
        {
            get { return "Setup Wizard"; }
        }

        public string WizardPageChooseDataDirectory
        {
            get { return "Choose where the data is kept"; }
        }

        public string WizardPageEnterRegistrationDetails
        {
            get { return "Registration"; }
        }

        public string WizardPageEnterDefaultUser
        {
            get { return "Administrator"; }
        }

        public string WizardPageCompletingSetup
        {
            get { return "Completing the setup"; }
        }

        /// <summary>
        /// The greater-than sign is part of the caption text, not markup.
        /// </summary>
        public string WizardNextCaption
        {
            get { return "Next >"; }
        }

        public string WizardFinishCaption
        {
            get { return "Finish"; }
        }

        public string WizardCheckBoxDataInMyDocuments
        {
            get { return "Keep the data in My Documents"; }
        }

        public string WizardCheckBoxDataInCustomFolder
        {
            get { return "Keep the data in another folder"; }
        }

        /// <summary>
        /// The 30 is written into this literal, as is the 30 days in clause 1 of EULARtfText.
        /// ActivateApplicationBeforeX0DaysLeftQuestion, by contrast, takes its day count as an
        /// argument, so a different evaluation length needs both literals edited.
        /// </summary>
        public string WizardCheckBox30DaysDemo
        {
            get { return "30-day evaluation"; }
        }

        public string WizardCheckBoxRegisteredCopy
        {
            get { return "Registered copy"; }
        }

        public string WizardProgramWillTryToActivateApplicationUsingInternetConnection
        {
            get { return "The program will try to activate the application over the Internet."; }
        }

        public string WizardAutoCreateFolderContent
        {
            get { return "Create the data files"; }
        }

        public string WizardFolderContentAlreadyExists
        {
            get { return "The folder already holds data files"; }
        }

        public string WizardPageAcceptEULA
        {
            get { return "License Agreement"; }
        }

        public string WizardAcceptCaption
        {
            get { return "Accept"; }
        }

        public string DeclineCaption
        {
            get { return "Decline"; }
        }

        /// <summary>
        /// Returns a whole RTF document rather than plain text, so it needs a reader that parses
        /// RTF; shown as raw text, its control words and braces would appear literally.
        /// </summary>
        public string EULARtfText
        {
            get
            {
                // A verbatim string: backslashes stay as RTF control words, and each doubled quote
                // becomes one quote around as is. \deff0 makes font f0, defined in \fonttbl as
                // Arial, the default. \fs20 is in half-points, giving 10 point text; \b inside a
                // group bolds only the heading, and \par ends each paragraph. RTF ignores the
                // source line breaks kept in the string. The braces are RTF groups, not format
                // items, so string.Format would throw a FormatException on this text.
                return @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs20
{\b End-User License Agreement}\par\par
This program is licensed, not sold. By accepting this agreement you may install and use one copy of the program on one computer.\par\par
1. Evaluation. Without a product key the program may be used for 30 days for evaluation only.\par
2. Registration. A registered copy must be activated with the product key issued to its owner.\par
3. Restrictions. You may not rent, resell, decompile or modify the program, or remove its licence checks.\par
4. Data. Your documents and data remain your property; keep backup copies of them.\par
5. No warranty. The program is provided ""as is"", without warranty of any kind. The publisher is not liable for any loss of data or profit arising from its use.\par\par
If you do not accept these terms, choose Decline and the setup will end.\par
}";
            }
        }

        /// <summary>
        /// Same word as WizardPageEnterDefaultUser, returned by a separate literal.
        /// </summary>
        public string AdminUserField
        {
            get { return "Administrator"; }
        }

        public string UseHttpProtocolCaption
        {
            get { return "HTTP"; }
        }

        /// <summary>
        /// The parenthesised net.tcp is part of the caption text; the property only returns a
        /// label.
        /// </summary>
        public string UseNetTcpProtocolCaption
        {
            get { return "TCP (net.tcp)"; }
        }

        public string WizardCheckBoxUseDataServerService
        {
            get { return "Use a data server"; }
        }

        public string ServerServiceHostNameField
        {
            get { return "Host Name"; }
        }

        public string ServerServiceProtocolField
        {
            get { return "Protocol"; }
        }

        public string ServerServiceHostPortField
        {
            get { return "Port"; }
        }

        public string DragAndDropFilesHereText
        {
            get { return "Drag and drop files here"; }
        }

        public string DownloadingFileX0
        {
            get { return "Downloading \"{0}\""; }
        }

        public string UploadingFileX0
        {
            get { return "Uploading \"{0}\""; }
        }

        public string LoadingText
        {
            get { return "Loading..."; }
        }

        public string PleaseWaitText
        {
            get { return "Please wait"; }
        }

        /// <summary>
        /// The percent sign after {0} is a literal character, and string.Format leaves it unchanged
        /// outside a format item, so 42 gives 42% completed.
        /// </summary>
        public string OperationCompletedX0PercentCaption
        {
            get { return "{0}% completed"; }
        }

        public string DownloadManagerIsBusyError
        {
            get { return "Another file transfer is in progress. Try again when it has finished."; }
        }

        public string EnterFieldX0NewValue
        {
            get { return "Enter a new value for \"{0}\":"; }
        }

        public string ApplicationConfigurationUpdated
        {
            get { return "The configuration has been updated."; }
        }

        public string ApplicationConfigurationInvalidException
        {
            get { return "The application configuration is invalid."; }
        }

        public string PropertyGroupDefaultValue_Properties
        {
            get { return "Properties"; }
        }

        public string InitialLoginMessage
        {
            get { return "When the program starts, log in with the administrator name."; }
        }

        /// <summary>
        /// The location in {0} is quoted, the same layout as FileX0NotFound.
        /// </summary>
        public string DataSourceLocationX0DoesNotExist
        {
            get { return "The location \"{0}\" does not exist."; }
        }

        public string ChooseRegisteredOrEvaluationMode
        {
            get { return "Choose the evaluation or a registered copy."; }
        }

        public string DownloadFileQuestionText
        {
            get { return "Download the file?"; }
        }

        public string FileNameField
        {
            get { return "File Name"; }
        }

        public string FileTypeField
        {
            get { return "File Type"; }
        }

        public string FileSourceField
        {
            get { return "Source"; }
        }

        /// <summary>
        /// Starts in lowercase and has no period, as does RecommendedFieldCaption below.
        /// </summary>
        public string RequiredFieldCaption
        {
            get { return "required field"; }
        }

        public string RecommendedFieldCaption
        {
            get { return "recommended field"; }
        }

        public string PublisherField
        {
            get { return "Publisher"; }
        }

        public string DataTranslationCaption
        {
            get { return "Translations"; }
        }

        public string DataTranslationSourceField
        {
            get { return "Source Text"; }
        }

        public string HelpCaption
        {
            get { return "Help"; }
        }

        public string ExitApplicationCaption
        {
            get { return "Exit"; }
        }

        public string EditCategoryCaption
        {
            get { return "Edit Category"; }
        }

        /// <summary>
        /// A member added to ITormelioStrings needs a matching public property in this class,
        /// unless an inherited member already supplies it; otherwise the build fails.
        /// </summary>
        public string SideWebUrlField
        {
            get { return "Web Site"; }
        }
        #endregion
    }
}
