/*
 * German texts for the Tormelio client: each property returns one fixed string, added on top of
 * the texts the class inherits from CoreStringsDe. Names containing X0, X1 or X2 mark texts with
 * composite-format items {0}, {1} and {2}, which are filled in the order the name lists them.
 * Suffixes such as Field, Caption, PageGroupCaption and Menu prefixes group the texts by where
 * they appear. EULARtfText returns RTF markup rather than plain text.
 */
using Solritro.Client.Core.Strings;

namespace Tormelio.Client.Core.Strings
{
    /// <summary>
    /// Holds no state; every member is a read-only property with a constant, so one instance can
    /// serve every caller.
    /// </summary>
    public class TormelioStringsDe : CoreStringsDe, ITormelioStrings
    {
        #region ITormelioStrings Members

        /// <summary>
        /// {0} takes the name for the About title: with the default application name "Tormelio" the
        /// result reads "Über Tormelio".
        /// </summary>
        public string About_X0
        {
            get { return "Über {0}"; }
        }

        /// <summary>
        /// Captions for creating and deleting records; the document, user and side variants are
        /// separate keys so each can be worded on its own.
        /// </summary>
        public string NewDocumentCaption
        {
            get { return "Neues Dokument"; }
        }

        public string NewUserCaption
        {
            get { return "Neuer Benutzer"; }
        }

        public string DeleteDocumentCaption
        {
            get { return "Dokument löschen"; }
        }

        public string DeleteUserCaption
        {
            get { return "Benutzer löschen"; }
        }

        /// <summary>
        /// Button captions shown next to each other, one for activation and one for buying.
        /// </summary>
        public string ActivateNowCaption
        {
            get { return "Jetzt aktivieren"; }
        }

        public string BuyNowCaption
        {
            get { return "Jetzt kaufen"; }
        }

        /// <summary>
        /// The quotes around {0} are escaped as \" inside a regular string literal; with a source
        /// of "x" the text reads: Die Datenquelle "x" ist ungültig.
        /// </summary>
        public string DataSourceX0IsInvalid
        {
            get { return "Die Datenquelle \"{0}\" ist ungültig."; }
        }

        /// <summary>
        /// {0} is the data source and {1} the error text. Each \n is a line feed, so the error
        /// stands in its own paragraph between blank lines, and the text ends with a yes/no
        /// question.
        /// </summary>
        public string DataSourceX0IsInaccessibleDueX1ErrorAskForReset
        {
            get { return "Die Datenquelle \"{0}\" kann nicht geöffnet werden:\n\n{1}\n\nDatenquelle zurücksetzen und das Programm neu starten?"; }
        }

        /// <summary>
        /// Field labels for the About screen; they name the values shown and do not hold them.
        /// </summary>
        public string VersionField
        {
            get { return "Version"; }
        }

        public string LicensedToField
        {
            get { return "Lizenziert für"; }
        }

        public string HardwareIDField
        {
            get { return "Hardware-ID"; }
        }

        public string ProductKeyField
        {
            get { return "Produktschlüssel"; }
        }

        public string LicenseKeyField
        {
            get { return "Lizenzschlüssel"; }
        }

        public string AllRightsReservedField
        {
            get { return "Alle Rechte vorbehalten."; }
        }

        /// <summary>
        /// Caption for the colour help.
        /// </summary>
        public string ColorHelpCaption
        {
            get { return "Farben"; }
        }

        /// <summary>
        /// Button text worded to match the reset question in
        /// DataSourceX0IsInaccessibleDueX1ErrorAskForReset.
        /// </summary>
        public string ResetAndRestartMsgBoxButtonCaption
        {
            get { return "Zurücksetzen und neu starten"; }
        }

        /// <summary>
        /// {0} is a number of days: with 5 the text begins "Der Testzeitraum endet in 5 Tagen.",
        /// and it ends with a question.
        /// </summary>
        public string ActivateApplicationBeforeX0DaysLeftQuestion
        {
            get { return "Der Testzeitraum endet in {0} Tagen. Die Anwendung jetzt aktivieren?"; }
        }

        /// <summary>
        /// {0} names the field whose value would be cleared; the quotes around it are escaped.
        /// </summary>
        public string ClearFieldX0ValueQuestion
        {
            get { return "Den Wert von \"{0}\" löschen?"; }
        }

        /// <summary>
        /// {0} is the file name, shown between escaped quotes.
        /// </summary>
        public string FileX0NotFound
        {
            get { return "Die Datei \"{0}\" wurde nicht gefunden."; }
        }

        /// <summary>
        /// Title of the data folder chooser.
        /// </summary>
        public string ChooseProgramDataFolderCaption
        {
            get { return "Datenordner des Programms auswählen"; }
        }

        /// <summary>
        /// Filter in the pipe-separated form that Windows Forms file dialogs take:
        /// description|pattern pairs. There are two pairs here, the data files first and then all
        /// files, and *.eddata matches the folder.eddata name the configuration uses.
        /// </summary>
        public string DatabaseFileDialogFilter
        {
            get { return "Datendateien (*.eddata)|*.eddata|Alle Dateien (*.*)|*.*"; }
        }

        /// <summary>
        /// Tab captions for the simple and advanced configuration pages.
        /// </summary>
        public string SimpleConfigCaption
        {
            get { return "Allgemein"; }
        }

        public string AdvancedConfigCaption
        {
            get { return "Erweitert"; }
        }

        /// <summary>
        /// Label for the setting that IFilterConfiguration.DocumentsDateFilter stores.
        /// </summary>
        public string DocumentListFilterField
        {
            get { return "Filter der Dokumentliste"; }
        }

        public string ApplicationNameField
        {
            get { return "Anwendungsname"; }
        }

        public string ReportHeaderTextField
        {
            get { return "Berichtskopf"; }
        }

        /// <summary>
        /// Action caption; a command text, not a field label.
        /// </summary>
        public string FixDatabaseIntegrityAction
        {
            get { return "Datenintegrität reparieren"; }
        }

        public string FilesAndFoldersGroupCaption
        {
            get { return "Dateien und Ordner"; }
        }

        /// <summary>
        /// Labels for the two kinds of data source, a local folder and a data-server URL.
        /// </summary>
        public string DataSourceLocalFolderField
        {
            get { return "Lokaler Datenordner"; }
        }

        public string DataSourceUrlField
        {
            get { return "URL des Datenservers"; }
        }

        public string DataFolderPathField
        {
            get { return "Datenordner"; }
        }

        public string EnabledStateCaption
        {
            get { return "Aktiviert"; }
        }

        public string ServerField
        {
            get { return "Server"; }
        }

        public string DatabaseField
        {
            get { return "Datenbank"; }
        }

        /// <summary>
        /// Login and password labels for the database connection fields.
        /// </summary>
        public string DatabaseLoginField
        {
            get { return "Datenbankanmeldung"; }
        }

        public string DatabasePasswordField
        {
            get { return "Datenbankkennwort"; }
        }

        /// <summary>
        /// Group caption for the two command fields that follow.
        /// </summary>
        public string CommandPromptGroupCaption
        {
            get { return "Eingabeaufforderung"; }
        }

        /// <summary>
        /// Labels for commands run at start and at exit.
        /// </summary>
        public string PreRunEventsField
        {
            get { return "Beim Start ausführen"; }
        }

        public string PostRunEventsField
        {
            get { return "Beim Beenden ausführen"; }
        }

        /// <summary>
        /// Action caption, worded as a command like FixDatabaseIntegrityAction.
        /// </summary>
        public string OpenLogFileAction
        {
            get { return "Protokolldatei öffnen"; }
        }

        public string FullNameField
        {
            get { return "Vollständiger Name"; }
        }

        /// <summary>
        /// {0} takes a row count: with 12 the result is "Zeilen: 12".
        /// </summary>
        public string GroupSummaryDisplayFormatCountingX0Rows
        {
            get { return "Zeilen: {0}"; }
        }

        /// <summary>
        /// Both texts begin in lower case or plain nouns so they can follow other text in a list.
        /// </summary>
        public string RecordsWithIncompleteData
        {
            get { return "Einträge mit unvollständigen Daten"; }
        }

        public string RecordsWithEnabledPropertySetToFalse
        {
            get { return "deaktivierte Einträge"; }
        }

        /// <summary>
        /// ActionsCategoryCaption and ActionsPageGroupCaption return the same word but are separate
        /// keys.
        /// </summary>
        public string ActionsCategoryCaption
        {
            get { return "Aktionen"; }
        }

        public string ReportCategoryCaption
        {
            get { return "Bericht"; }
        }

        /// <summary>
        /// Captions of the main pages; DatabasePageCaption repeats the text of DatabaseField under
        /// its own key.
        /// </summary>
        public string DatabasePageCaption
        {
            get { return "Datenbank"; }
        }

        public string RegistersPageCaption
        {
            get { return "Register"; }
        }

        public string DocumentPageCaption
        {
            get { return "Dokument"; }
        }

        public string RegistersEditPageCaption
        {
            get { return "Register bearbeiten"; }
        }

        public string PrintPreviewPageCaption
        {
            get { return "Druckvorschau"; }
        }

        public string PageSetupCaption
        {
            get { return "Seite einrichten"; }
        }

        /// <summary>
        /// List captions; UserListCaption repeats EventUserField's word under its own key.
        /// </summary>
        public string DocumentListCaption
        {
            get { return "Dokumente"; }
        }

        public string UserListCaption
        {
            get { return "Benutzer"; }
        }

        /// <summary>
        /// Page group captions; a group caption and a control caption may share a word, as
        /// ZoomPageGroupCaption and ZoomCaption do.
        /// </summary>
        public string ReturnToPageGroupCaption
        {
            get { return "Zurück zu"; }
        }

        public string PrintExportPageGroupCaption
        {
            get { return "Drucken und Exportieren"; }
        }

        public string ZoomPageGroupCaption
        {
            get { return "Zoom"; }
        }

        public string ActionsPageGroupCaption
        {
            get { return "Aktionen"; }
        }

        public string PageBackgroundPageGroupCaption
        {
            get { return "Seitenhintergrund"; }
        }

        public string PrintLayoutPageGroupCaption
        {
            get { return "Drucklayout"; }
        }

        public string DatabaseRecordsPageGroupCaption
        {
            get { return "Einträge"; }
        }

        public string ProcedureTypesPageGroupCaption
        {
            get { return "Vorgangsarten"; }
        }

        public string ConfigurationPageGroupCaption
        {
            get { return "Konfiguration"; }
        }

        public string AboutPageGroupCaption
        {
            get { return "Info"; }
        }

        public string DictionariesPageGroupCaption
        {
            get { return "Verzeichnisse"; }
        }

        /// <summary>
        /// Print preview tool captions, one per tool.
        /// </summary>
        public string QuickPrintCaption
        {
            get { return "Schnelldruck"; }
        }

        public string ExportToCaption
        {
            get { return "Exportieren nach"; }
        }

        public string MousePointerCaption
        {
            get { return "Mauszeiger"; }
        }

        public string HandToolCaption
        {
            get { return "Hand"; }
        }

        public string MagnifierCaption
        {
            get { return "Lupe"; }
        }

        public string ZoomOutCaption
        {
            get { return "Verkleinern"; }
        }

        public string ZoomInCaption
        {
            get { return "Vergrößern"; }
        }

        public string ZoomCaption
        {
            get { return "Zoom"; }
        }

        /// <summary>
        /// Page setup captions, one per setting shown in the print layout group.
        /// </summary>
        public string PageBackgroundColorCaption
        {
            get { return "Seitenfarbe"; }
        }

        public string WatermarkCaption
        {
            get { return "Wasserzeichen"; }
        }

        public string PageHeaderAndFooterCaption
        {
            get { return "Kopf- und Fußzeile"; }
        }

        public string PageScaleCaption
        {
            get { return "Skalierung"; }
        }

        public string PageMarginsCaption
        {
            get { return "Seitenränder"; }
        }

        public string PageOrientationCaption
        {
            get { return "Ausrichtung"; }
        }

        public string PageSizeCaption
        {
            get { return "Format"; }
        }

        public string ClosePrintPreviewCaption
        {
            get { return "Druckvorschau schließen"; }
        }

        /// <summary>
        /// The trailing dots mark a running operation.
        /// </summary>
        public string ExportInProgress
        {
            get { return "Export läuft..."; }
        }

        /// <summary>
        /// Grid menu texts; each pair, such as sort ascending/descending or group/ungroup, has two
        /// keys so the menu can show whichever applies.
        /// </summary>
        public string MenuColumnSortAscending
        {
            get { return "Aufsteigend sortieren"; }
        }

        public string MenuColumnSortDescending
        {
            get { return "Absteigend sortieren"; }
        }

        public string MenuColumnGroup
        {
            get { return "Nach dieser Spalte gruppieren"; }
        }

        public string MenuColumnUnGroup
        {
            get { return "Gruppierung aufheben"; }
        }

        public string MenuColumnColumnCustomization
        {
            get { return "Spaltenauswahl"; }
        }

        public string MenuColumnBestFit
        {
            get { return "Optimale Breite"; }
        }

        public string MenuColumnFilter
        {
            get { return "Filtern"; }
        }

        public string MenuColumnClearFilter
        {
            get { return "Filter löschen"; }
        }

        public string MenuColumnBestFitAllColumns
        {
            get { return "Optimale Breite (alle Spalten)"; }
        }

        /// <summary>
        /// Group panel menu texts for expanding, collapsing and clearing the grouping.
        /// </summary>
        public string MenuGroupPanelFullExpand
        {
            get { return "Alle erweitern"; }
        }

        public string MenuGroupPanelFullCollapse
        {
            get { return "Alle reduzieren"; }
        }

        public string MenuColumnClearSorting
        {
            get { return "Sortierung aufheben"; }
        }

        public string MenuGroupPanelClearGrouping
        {
            get { return "Gruppierung löschen"; }
        }

        public string MenuColumnRemoveColumn
        {
            get { return "Diese Spalte entfernen"; }
        }

        public string MenuGroupPanelHide
        {
            get { return "Gruppierungsfeld ausblenden"; }
        }

        /// <summary>
        /// Show and hide texts for the same panel, kept as separate keys.
        /// </summary>
        public string MenuGroupPanelShow
        {
            get { return "Gruppierungsfeld einblenden"; }
        }

        public string MenuColumnFilterEditor
        {
            get { return "Filter-Editor..."; }
        }

        /// <summary>
        /// Show and hide texts for the auto filter row.
        /// </summary>
        public string MenuColumnAutoFilterRowShow
        {
            get { return "Filterzeile einblenden"; }
        }

        public string MenuColumnAutoFilterRowHide
        {
            get { return "Filterzeile ausblenden"; }
        }

        /// <summary>
        /// Button texts of the find panel.
        /// </summary>
        public string FindControlFindButton
        {
            get { return "Suchen"; }
        }

        public string FindControlClearButton
        {
            get { return "Leeren"; }
        }

        /// <summary>
        /// Show and hide texts for the find panel.
        /// </summary>
        public string MenuColumnFindFilterHide
        {
            get { return "Suchfeld ausblenden"; }
        }

        public string MenuColumnFindFilterShow
        {
            get { return "Suchfeld einblenden"; }
        }

        /// <summary>
        /// Semicolon-separated and positional: counting from 0 there are 29 entries, with Heute at
        /// index 14, and the empty entries hold places so each later text keeps its index. Removing
        /// or adding a semicolon shifts every entry after it.
        /// </summary>
        public string GridOutlookIntervals
        {
            get { return "Älter;Letzter Monat;Anfang dieses Monats;Vor drei Wochen;Vor zwei Wochen;Letzte Woche;;;;;;;;Gestern;Heute;Morgen; ;;;;;;;Nächste Woche;In zwei Wochen;In drei Wochen;Später in diesem Monat;Nächster Monat;Nach dem nächsten Monat"; }
        }

        /// <summary>
        /// Caption for a generic new record.
        /// </summary>
        public string NewRecordCaption
        {
            get { return "Neuer Eintrag"; }
        }

        /// <summary>
        /// {0} is the assembly version and {1} the file version.
        /// </summary>
        public string AssemblyX0FileX1Text
        {
            get { return "Version {0} (Dateiversion {1})"; }
        }

        /// <summary>
        /// Three items in order: {0} deployment version, {1} assembly version, {2} file version.
        /// </summary>
        public string DeploymentX0AssemblyX1FileX2Text
        {
            get { return "Version {0} (Assembly {1}, Dateiversion {2})"; }
        }

        public string ConfigurationCaption
        {
            get { return "Konfiguration"; }
        }

        /// <summary>
        /// First and last name labels; FullNameField above covers the combined name.
        /// </summary>
        public string FirstNameField
        {
            get { return "Vorname"; }
        }

        public string LastNameField
        {
            get { return "Nachname"; }
        }

        /// <summary>
        /// Labels for the permission flags of a user record.
        /// </summary>
        public string EditDocumentAllowedField
        {
            get { return "Darf Dokumente bearbeiten"; }
        }

        public string AddDocumentAllowedField
        {
            get { return "Darf Dokumente hinzufügen"; }
        }

        public string DeleteDocumentAllowedField
        {
            get { return "Darf Dokumente löschen"; }
        }

        public string ManageUsersAllowedField
        {
            get { return "Darf Benutzer verwalten"; }
        }

        /// <summary>
        /// SideField, SideListCaption and SidePageGroupCaption return the same word under three
        /// keys so each place can be reworded alone.
        /// </summary>
        public string SideField
        {
            get { return "Partner"; }
        }

        public string SideListCaption
        {
            get { return "Partner"; }
        }

        public string SidePageGroupCaption
        {
            get { return "Partner"; }
        }

        /// <summary>
        /// Title of the file chooser used to pick attachments.
        /// </summary>
        public string OpenFileForAttachmentTitle
        {
            get { return "Anzuhängende Dateien auswählen"; }
        }

        public string DocumentNameField
        {
            get { return "Dokumentname"; }
        }

        /// <summary>
        /// Shown when a downloaded file has no extension.
        /// </summary>
        public string CouldNotOpenDownloadedFileWithoutFileExtension
        {
            get { return "Die heruntergeladene Datei hat keine Dateierweiterung und kann nicht geöffnet werden."; }
        }

        /// <summary>
        /// {0} is the file name in both the get and the save error.
        /// </summary>
        public string CouldNotGetFileX0FromDataStore
        {
            get { return "Die Datei \"{0}\" konnte nicht aus dem Datenspeicher geholt werden."; }
        }

        public string CouldNotSaveFileX0IntoDataStore
        {
            get { return "Die Datei \"{0}\" konnte nicht im Datenspeicher gespeichert werden."; }
        }

        public string DocumentField
        {
            get { return "Dokument"; }
        }

        /// <summary>
        /// Short column labels for document number, date, code and comment.
        /// </summary>
        public string DocumentNumberField
        {
            get { return "Nummer"; }
        }

        public string DocumentDateField
        {
            get { return "Datum"; }
        }

        public string DocumentCodeField
        {
            get { return "Code"; }
        }

        public string DocumentCommentField
        {
            get { return "Kommentar"; }
        }

        /// <summary>
        /// Attachments label, and the label for their count.
        /// </summary>
        public string DocumentAttachmentsField
        {
            get { return "Anhänge"; }
        }

        public string DocumentAttachmentCountField
        {
            get { return "Anzahl Anhänge"; }
        }

        public string DocumentCountField
        {
            get { return "Dokumente"; }
        }

        public string DocumentCategoryField
        {
            get { return "Kategorie"; }
        }

        public string DocumentGroupField
        {
            get { return "Gruppe"; }
        }

        /// <summary>
        /// Caption of the upload action; it speaks of files in the plural.
        /// </summary>
        public string UploadDocumentCaption
        {
            get { return "Dateien hochladen"; }
        }

        /// <summary>
        /// Attachment file name and comment labels; AttachmentCommentField repeats the comment text
        /// under its own key.
        /// </summary>
        public string AttachmentNameField
        {
            get { return "Dateiname"; }
        }

        public string AttachmentCommentField
        {
            get { return "Kommentar"; }
        }

        public string FileSizeField
        {
            get { return "Größe"; }
        }

        /// <summary>
        /// Side detail labels; SideNameField and CategoryNameField return the same word.
        /// </summary>
        public string SideNameField
        {
            get { return "Name"; }
        }

        public string SideRegistrationTypeField
        {
            get { return "Typ"; }
        }

        public string SideRegistrationNumberField
        {
            get { return "Registernummer"; }
        }

        public string SideVatNumberField
        {
            get { return "USt-IdNr."; }
        }

        public string SideCommentField
        {
            get { return "Kommentar"; }
        }

        /// <summary>
        /// Group captions of the side edit form.
        /// </summary>
        public string SideDetailsGroupCaption
        {
            get { return "Details"; }
        }

        public string SideRecordInfoGroupCaption
        {
            get { return "Eintragsinfo"; }
        }

        public string SidePrimaryContactGroupCaption
        {
            get { return "Hauptkontakt"; }
        }

        public string NewSideCaption
        {
            get { return "Neuer Partner"; }
        }

        public string DeleteSideCaption
        {
            get { return "Partner löschen"; }
        }

        /// <summary>
        /// Labels for who recorded an entry and when, with date and time kept apart.
        /// </summary>
        public string EntryUserField
        {
            get { return "Erfasst von"; }
        }

        public string EntryDateField
        {
            get { return "Erfassungsdatum"; }
        }

        public string EntryTimeField
        {
            get { return "Erfassungszeit"; }
        }

        /// <summary>
        /// Address labels; AddressLineField and AddressDetailsGroupCaption return the same word.
        /// </summary>
        public string AddressCountryField
        {
            get { return "Land"; }
        }

        public string AddressCityField
        {
            get { return "Ort"; }
        }

        public string AddressPostCodeField
        {
            get { return "Postleitzahl"; }
        }

        public string AddressLineField
        {
            get { return "Adresse"; }
        }

        public string AddressDetailsGroupCaption
        {
            get { return "Adresse"; }
        }

        /// <summary>
        /// Contact labels for the side's primary contact.
        /// </summary>
        public string ContactPersonNameField
        {
            get { return "Ansprechpartner"; }
        }

        public string ContactPhoneField
        {
            get { return "Telefon"; }
        }

        public string ContactEmailField
        {
            get { return "E-Mail"; }
        }

        public string ContactFaxField
        {
            get { return "Fax"; }
        }

        /// <summary>
        /// Caption for the choice that stores a selected value as the default.
        /// </summary>
        public string UseSelectedValueAsDefault
        {
            get { return "Als Standard verwenden"; }
        }

        /// <summary>
        /// Category field labels; CategoryDocumentsCount repeats the DocumentCountField text.
        /// </summary>
        public string CategorySortingIndexField
        {
            get { return "Reihenfolge"; }
        }

        public string CategoryNameField
        {
            get { return "Name"; }
        }

        public string CategoryNameTranslationField
        {
            get { return "Übersetzter Name"; }
        }

        public string CategoryCommentField
        {
            get { return "Kommentar"; }
        }

        public string CategoryDocumentsCount
        {
            get { return "Dokumente"; }
        }

        public string CategoryImageField
        {
            get { return "Symbol"; }
        }

        public string CategoryListCaption
        {
            get { return "Kategorien"; }
        }

        public string CategoryPropertyTemplatesField
        {
            get { return "Eigenschaften"; }
        }

        /// <summary>
        /// Label for showing a category's icon in large size in the menu.
        /// </summary>
        public string CategoryUseLargeIcon
        {
            get { return "Großes Symbol im Menü anzeigen"; }
        }

        public string CategoryAddNewPropertyTemplateCaption
        {
            get { return "Eigenschaft hinzufügen"; }
        }

        public string CategoryDetailsGroup
        {
            get { return "Kategorie"; }
        }

        /// <summary>
        /// Event texts with {0} as the file name: with "a.pdf" the first reads Datei "a.pdf"
        /// hochgeladen.
        /// </summary>
        public string FileX0UploadedEvent
        {
            get { return "Datei \"{0}\" hochgeladen"; }
        }

        public string FileX0DeletedEvent
        {
            get { return "Datei \"{0}\" gelöscht"; }
        }

        /// <summary>
        /// {0} is the replaced file and {1} the new one: "a.pdf" and "b.pdf" give Datei "a.pdf"
        /// durch "b.pdf" ersetzt.
        /// </summary>
        public string FileX0ReplacedWithX1Event
        {
            get { return "Datei \"{0}\" durch \"{1}\" ersetzt"; }
        }

        /// <summary>
        /// Event list labels, with date and time in separate columns as for entries.
        /// </summary>
        public string DocumentEventsField
        {
            get { return "Ereignisse"; }
        }

        public string EventUserField
        {
            get { return "Benutzer"; }
        }

        public string EventDateField
        {
            get { return "Datum"; }
        }

        public string EventTimeField
        {
            get { return "Uhrzeit"; }
        }

        public string EventTextField
        {
            get { return "Ereignis"; }
        }

        public string EventCommentCaption
        {
            get { return "Kommentar"; }
        }

        /// <summary>
        /// Direction captions for received and sent documents, each paired as from/by or to/by.
        /// </summary>
        public string ReceivedFromCaption
        {
            get { return "Erhalten von"; }
        }

        public string ReceivedByCaption
        {
            get { return "Empfangen durch"; }
        }

        public string SentToCaption
        {
            get { return "Gesendet an"; }
        }

        public string SentByCaption
        {
            get { return "Gesendet von"; }
        }

        public string AddEventCaption
        {
            get { return "Ereignis hinzufügen"; }
        }

        /// <summary>
        /// In each of the three delete errors {0} is the number of documents that still refer to
        /// the record, for example "12 Dokumente".
        /// </summary>
        public string CouldNotDeleteSideBecauseOfX0RelatedDocumentsError
        {
            get { return "Der Partner kann nicht gelöscht werden: {0} Dokumente verweisen auf ihn."; }
        }

        public string CouldNotDeleteUserBecauseOfX0RelatedDocumentsError
        {
            get { return "Der Benutzer kann nicht gelöscht werden: {0} Dokumente wurden von ihm erfasst."; }
        }

        public string CouldNotDeleteCategoryBecauseOfX0RelatedDocumentsError
        {
            get { return "Die Kategorie kann nicht gelöscht werden: {0} Dokumente gehören zu ihr."; }
        }

        /// <summary>
        /// {0} names the item being processed; the trailing dots mark work in progress.
        /// </summary>
        public string ProcessingX0Item
        {
            get { return "{0} wird verarbeitet..."; }
        }

        /// <summary>
        /// Backup form caption; BackupConfigCaption returns the same text under another key.
        /// </summary>
        public string BackupFormCaption
        {
            get { return "Datensicherung"; }
        }

        public string InitializingBackupMessage
        {
            get { return "Wird vorbereitet..."; }
        }

        /// <summary>
        /// Closing status texts, one for completion and one for cancelling.
        /// </summary>
        public string OperationCompletedCaption
        {
            get { return "Vorgang abgeschlossen."; }
        }

        public string OperationCanceledCaption
        {
            get { return "Vorgang abgebrochen."; }
        }

        /// <summary>
        /// {0} is the archive name; the second sentence warns that the current data will be
        /// replaced.
        /// </summary>
        public string ConfirmRestoreBackupX0FromArchive
        {
            get { return "Die Daten aus dem Archiv \"{0}\" wiederherstellen? Die aktuellen Daten werden ersetzt."; }
        }

        /// <summary>
        /// Shown after a restore; it asks for a restart.
        /// </summary>
        public string RestoreBackupOperationCompleted
        {
            get { return "Die Daten wurden wiederhergestellt. Starten Sie das Programm neu."; }
        }

        public string BackupTargetField
        {
            get { return "Sicherungsordner"; }
        }

        public string RunBackupCaption
        {
            get { return "Jetzt sichern"; }
        }

        public string RunRestoreSelectedBackupCaption
        {
            get { return "Ausgewählte Sicherung wiederherstellen"; }
        }

        public string ChooseBackupTargetFolderCaption
        {
            get { return "Sicherungsordner auswählen"; }
        }

        public string BackupConfigCaption
        {
            get { return "Datensicherung"; }
        }

        /// <summary>
        /// Column captions of the document property grid.
        /// </summary>
        public string DocumentPropertyGroupCaption
        {
            get { return "Gruppe"; }
        }

        public string DocumentPropertyIndexCaption
        {
            get { return "Nr."; }
        }

        public string DocumentPropertyNameCaption
        {
            get { return "Eigenschaft"; }
        }

        public string DocumentPropertyValueCaption
        {
            get { return "Wert"; }
        }

        public string DocumentPropertyDefaultValue
        {
            get { return "Standardwert"; }
        }

        /// <summary>
        /// Required and recommended markers; RequiredFieldCaption and RecommendedFieldCaption below
        /// carry their own wording.
        /// </summary>
        public string DocumentPropertyValueIsRequiredCaption
        {
            get { return "Erforderlich"; }
        }

        public string DocumentPropertyValueIsRecommendedCaption
        {
            get { return "Empfohlen"; }
        }

        public string DocumentPropertiesField
        {
            get { return "Eigenschaften"; }
        }

        /// <summary>
        /// Property type names, one per kind of value a property can hold.
        /// </summary>
        public string PropertyTypeCaption
        {
            get { return "Typ"; }
        }

        public string PropertyTypeString
        {
            get { return "Text"; }
        }

        public string PropertyTypeLookup
        {
            get { return "Liste"; }
        }

        public string PropertyTypeDate
        {
            get { return "Datum"; }
        }

        public string PropertyTypeDecimal
        {
            get { return "Dezimalzahl"; }
        }

        public string PropertyTypeInt
        {
            get { return "Ganzzahl"; }
        }

        /// <summary>
        /// Caption of the copy action for a data folder.
        /// </summary>
        public string CopyFolderCaption
        {
            get { return "Ordner kopieren"; }
        }

        /// <summary>
        /// Error for an empty data folder entry.
        /// </summary>
        public string ErrorDataSourceCannotBeEmptyString
        {
            get { return "Der Datenordner darf nicht leer sein."; }
        }

        public string DataFolderContentField
        {
            get { return "Inhalt des Datenordners"; }
        }

        public string LicenseField
        {
            get { return "Lizenz"; }
        }

        /// <summary>
        /// Setup wizard captions: the window title, the heading and one text per page.
        /// </summary>
        public string WizardFormCaption
        {
            get { return "Einrichtung"; }
        }

        public string WizardText
        {
            get { return "Einrichtungsassistent"; }
        }

        public string WizardPageChooseDataDirectory
        {
            get { return "Speicherort der Daten auswählen"; }
        }

        public string WizardPageEnterRegistrationDetails
        {
            get { return "Registrierung"; }
        }

        public string WizardPageEnterDefaultUser
        {
            get { return "Administrator"; }
        }

        public string WizardPageCompletingSetup
        {
            get { return "Einrichtung abschließen"; }
        }

        /// <summary>
        /// Navigation button texts; the next button keeps its "&gt;" as part of the text.
        /// </summary>
        public string WizardNextCaption
        {
            get { return "Weiter >"; }
        }

        public string WizardFinishCaption
        {
            get { return "Fertigstellen"; }
        }

        /// <summary>
        /// Choice texts for where to keep the data; the inner quotes are escaped.
        /// </summary>
        public string WizardCheckBoxDataInMyDocuments
        {
            get { return "Daten in \"Eigene Dokumente\" speichern"; }
        }

        public string WizardCheckBoxDataInCustomFolder
        {
            get { return "Daten in einem anderen Ordner speichern"; }
        }

        /// <summary>
        /// The 30 days here and the 30 days in point 1 of EULARtfText are written separately, so
        /// changing the trial length means editing both texts.
        /// </summary>
        public string WizardCheckBox30DaysDemo
        {
            get { return "30 Tage testen"; }
        }

        public string WizardCheckBoxRegisteredCopy
        {
            get { return "Registrierte Kopie"; }
        }

        /// <summary>
        /// Explanation shown with the registered copy choice.
        /// </summary>
        public string WizardProgramWillTryToActivateApplicationUsingInternetConnection
        {
            get { return "Das Programm versucht, die Anwendung über das Internet zu aktivieren."; }
        }

        /// <summary>
        /// Texts for a chosen folder, one for creating the data files and one for when they already
        /// exist.
        /// </summary>
        public string WizardAutoCreateFolderContent
        {
            get { return "Datendateien anlegen"; }
        }

        public string WizardFolderContentAlreadyExists
        {
            get { return "Der Ordner enthält bereits Datendateien"; }
        }

        /// <summary>
        /// EULA page caption and its accept and decline buttons.
        /// </summary>
        public string WizardPageAcceptEULA
        {
            get { return "Lizenzvertrag"; }
        }

        public string WizardAcceptCaption
        {
            get { return "Annehmen"; }
        }

        public string DeclineCaption
        {
            get { return "Ablehnen"; }
        }

        public string EULARtfText
        {
            get
            {
                // A verbatim string, so each backslash reaches the RTF reader as is. Non-ASCII
                // letters are written as \'hh escapes of the ANSI code page named by \ansi, \fs20
                // sets the font size in half-points (10 pt), and \par ends a paragraph. The
                // literal braces are RTF groups, so this text must not be passed through
                // string.Format.
                return @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\fs20
{\b Endbenutzer-Lizenzvertrag}\par\par
Dieses Programm wird lizenziert, nicht verkauft. Mit der Annahme dieses Vertrags d\'fcrfen Sie eine Kopie des Programms auf einem Computer installieren und nutzen.\par\par
1. Test. Ohne Produktschl\'fcssel darf das Programm 30 Tage lang nur zu Testzwecken genutzt werden.\par
2. Registrierung. Eine registrierte Kopie muss mit dem Produktschl\'fcssel ihres Eigent\'fcmers aktiviert werden.\par
3. Einschr\'e4nkungen. Sie d\'fcrfen das Programm nicht vermieten, weiterverkaufen, dekompilieren oder ver\'e4ndern und seine Lizenzpr\'fcfung nicht entfernen.\par
4. Daten. Ihre Dokumente und Daten bleiben Ihr Eigentum; erstellen Sie Sicherungskopien.\par
5. Keine Gew\'e4hrleistung. Das Programm wird ohne jede Gew\'e4hrleistung bereitgestellt. Der Herausgeber haftet nicht f\'fcr Daten- oder Gewinnverluste aus seiner Nutzung.\par\par
Wenn Sie diese Bedingungen nicht annehmen, w\'e4hlen Sie Ablehnen; die Einrichtung wird dann beendet.\par
}";
            }
        }

        /// <summary>
        /// Label of the administrator field, with the same text as WizardPageEnterDefaultUser.
        /// </summary>
        public string AdminUserField
        {
            get { return "Administrator"; }
        }

        public string UseHttpProtocolCaption
        {
            get { return "HTTP"; }
        }

        public string UseNetTcpProtocolCaption
        {
            get { return "TCP (net.tcp)"; }
        }

        /// <summary>
        /// Choice text and connection labels for using a data server.
        /// </summary>
        public string WizardCheckBoxUseDataServerService
        {
            get { return "Datenserver verwenden"; }
        }

        public string ServerServiceHostNameField
        {
            get { return "Hostname"; }
        }

        public string ServerServiceProtocolField
        {
            get { return "Protokoll"; }
        }

        public string ServerServiceHostPortField
        {
            get { return "Port"; }
        }

        /// <summary>
        /// Hint shown in the drop area for files.
        /// </summary>
        public string DragAndDropFilesHereText
        {
            get { return "Dateien hierher ziehen"; }
        }

        /// <summary>
        /// {0} is the file name in both transfer texts, shown between escaped quotes.
        /// </summary>
        public string DownloadingFileX0
        {
            get { return "\"{0}\" wird heruntergeladen"; }
        }

        public string UploadingFileX0
        {
            get { return "\"{0}\" wird hochgeladen"; }
        }

        /// <summary>
        /// General wait texts; LoadingText ends in dots like the other progress texts.
        /// </summary>
        public string LoadingText
        {
            get { return "Wird geladen..."; }
        }

        public string PleaseWaitText
        {
            get { return "Bitte warten"; }
        }

        /// <summary>
        /// {0} is the percentage: with 45 it reads "45 % abgeschlossen".
        /// </summary>
        public string OperationCompletedX0PercentCaption
        {
            get { return "{0} % abgeschlossen"; }
        }

        /// <summary>
        /// Shown when a second file transfer is started while one is still running.
        /// </summary>
        public string DownloadManagerIsBusyError
        {
            get { return "Eine andere Dateiübertragung läuft. Versuchen Sie es danach erneut."; }
        }

        /// <summary>
        /// {0} names the field; the text ends with a colon because it introduces an input.
        /// </summary>
        public string EnterFieldX0NewValue
        {
            get { return "Neuen Wert für \"{0}\" eingeben:"; }
        }

        /// <summary>
        /// Configuration messages, one for success and one for an invalid configuration.
        /// </summary>
        public string ApplicationConfigurationUpdated
        {
            get { return "Die Konfiguration wurde aktualisiert."; }
        }

        public string ApplicationConfigurationInvalidException
        {
            get { return "Die Konfiguration der Anwendung ist ungültig."; }
        }

        /// <summary>
        /// Default group name for document properties, with the same word as
        /// DocumentPropertiesField.
        /// </summary>
        public string PropertyGroupDefaultValue_Properties
        {
            get { return "Eigenschaften"; }
        }

        /// <summary>
        /// Hint to sign in with the administrator name at the next start.
        /// </summary>
        public string InitialLoginMessage
        {
            get { return "Melden Sie sich beim Programmstart mit dem Administratornamen an."; }
        }

        /// <summary>
        /// {0} is the data source location that was not found.
        /// </summary>
        public string DataSourceLocationX0DoesNotExist
        {
            get { return "Der Ort \"{0}\" existiert nicht."; }
        }

        /// <summary>
        /// Shown when neither the trial nor the registered mode has been chosen.
        /// </summary>
        public string ChooseRegisteredOrEvaluationMode
        {
            get { return "Wählen Sie die Testversion oder eine registrierte Kopie."; }
        }

        /// <summary>
        /// Question asked before a download.
        /// </summary>
        public string DownloadFileQuestionText
        {
            get { return "Die Datei herunterladen?"; }
        }

        /// <summary>
        /// File labels for name, type and source.
        /// </summary>
        public string FileNameField
        {
            get { return "Dateiname"; }
        }

        public string FileTypeField
        {
            get { return "Dateityp"; }
        }

        public string FileSourceField
        {
            get { return "Quelle"; }
        }

        /// <summary>
        /// Field markers written as full labels; RecommendedFieldCaption begins in lower case.
        /// </summary>
        public string RequiredFieldCaption
        {
            get { return "Pflichtfeld"; }
        }

        public string RecommendedFieldCaption
        {
            get { return "empfohlenes Feld"; }
        }

        public string PublisherField
        {
            get { return "Herausgeber"; }
        }

        /// <summary>
        /// Translation captions, one for the section and one for the source text.
        /// </summary>
        public string DataTranslationCaption
        {
            get { return "Übersetzungen"; }
        }

        public string DataTranslationSourceField
        {
            get { return "Ausgangstext"; }
        }

        /// <summary>
        /// Help and exit captions.
        /// </summary>
        public string HelpCaption
        {
            get { return "Hilfe"; }
        }

        public string ExitApplicationCaption
        {
            get { return "Beenden"; }
        }

        /// <summary>
        /// Caption for editing a category, alongside the new and delete captions.
        /// </summary>
        public string EditCategoryCaption
        {
            get { return "Kategorie bearbeiten"; }
        }

        /// <summary>
        /// Label of a side's website field.
        /// </summary>
        public string SideWebUrlField
        {
            get { return "Webseite"; }
        }
        #endregion
    }
}
