/*
 * Drives the main window. The screen methods pick a ControlEnum id and an optional filter or
 * default-value dictionary, build the control through AppControls and pass it to the base
 * OpenControl. EditCurrent, NewRecord and DeleteCurrent dispatch on the id of the active control,
 * and RefreshLayout maps the active screen to a group and a set of visible and enabled actions
 * after each change. The file-store methods move attachments either through the data server or
 * into folders beside a path data source. The admin methods handle licence activation, summary
 * repair and language switching, and persist their changes through the shared ClientConfiguration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Solritro.Client.Core.Gui;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Client.Win.Forms;
using Tormelio.Client.Win.Forms.Localizers;
using Tormelio.Data.Types;

namespace DorvaNia.Tormelio.Client.Win.Forms {

   /// <summary>
   /// The program's controller: opens the screens in the main window, runs the record actions on the
   /// active screen, stores attachments in the data folder and carries out the admin actions.
   /// </summary>
   public class AppController : ControllerBase, ITormelioController, IAdminController {
      /// <summary>
      /// Size of each read in CopyFile; a 10 MiB file is copied in 160 blocks.
      /// </summary>
      private const int CopyBlockSize = 64 * 1024;

      /// <summary>
      /// TormelioApplication passes in its own instance. ActivateApplication and ChangeLanguage
      /// write to it and call Flush to persist the change.
      /// </summary>
      private ClientConfiguration Config { get; set; }

      /// <summary>
      /// Read from AppUI on every use rather than kept in a field.
      /// </summary>
      private static ITormelioStrings Strings { get { return AppUI.Strings; } }

      public AppController( ClientConfiguration config ) {
         Config = config;
         // Routes the base class's ListItemEditClick event to EditCurrent, so opening an item from
         // a list takes the same dispatch as the edit action.
         ListItemEditClick += ( sender, e ) => EditCurrent();
      }

      #region Screens

      public void OpenDocumentList() { OpenList( ControlEnum.DocumentList, null ); }

      public void OpenDocumentList( int categoryOid ) {
         // ListCategoryOid reads back the "Category.Oid" key, so a new document started from this
         // list gets the same category.
         OpenList( ControlEnum.DocumentList, new Dictionary<string, object> { { "Category.Oid", categoryOid } } );
      }

      public void OpenDocumentEventList() { OpenList( ControlEnum.DocumentEventList, null ); }
      public void OpenUserList() { OpenList( ControlEnum.UserList, null ); }
      public void OpenSideList() { OpenList( ControlEnum.SideList, null ); }
      public void OpenCategoryList() { OpenList( ControlEnum.CategoryList, null ); }

      public void OpenDocumentEdit() { OpenEditOfCurrent( ControlEnum.DocumentEdit ); }
      public void OpenUserEdit() { OpenEditOfCurrent( ControlEnum.UserEdit ); }
      public void OpenSideEdit() { OpenEditOfCurrent( ControlEnum.SideEdit ); }
      public void OpenCategoryEdit() { OpenEditOfCurrent( ControlEnum.CategoryEdit ); }
      public void OpenCategoryEdit( int oid ) { OpenEdit( ControlEnum.CategoryEdit, oid ); }

      public void OpenDocumentNew() {
         // From a list filtered by category, the new document starts with that category. From any
         // other screen it opens with no defaults.
         int? categoryOid = ListCategoryOid;
         if( categoryOid.HasValue )
            OpenDocumentNew( categoryOid.Value );
         else
            OpenNew( ControlEnum.DocumentEdit, null );
      }

      public void OpenDocumentNew( int categoryOid ) {
         OpenNew( ControlEnum.DocumentEdit, new Dictionary<string, object> { { "Category.Oid", categoryOid } } );
      }

      public void OpenUserNew() { OpenNew( ControlEnum.UserEdit, null ); }
      public void OpenSideNew() { OpenNew( ControlEnum.SideEdit, null ); }
      public void OpenCategoryNew() { OpenNew( ControlEnum.CategoryEdit, null ); }

      public void OpenConfigurationEdit() {
         // Edits the record whose id is kept in Config.ServerConfigurationID, not whatever record
         // is focused on the active screen.
         OpenEdit( ControlEnum.ConfigurationEdit, Config.ServerConfigurationID );
      }

      public void OpenAbout() { OpenControl( GetViewControl( ControlEnum.About ), false ); }

      /// <summary>
      /// The help page of the active screen.
      /// </summary>
      public void OpenHelp() {
         // Passes the active screen's id as the tag; with no active screen the tag is null.
         object tag = ActiveControlID.HasValue ? (object)ActiveControlID.Value : null;
         OpenControl( GetViewControl( ControlEnum.Help, tag ), false );
      }

      private void OpenList( ControlEnum id, Dictionary<string, object> filter ) {
         // Lists are the only screens opened with newBreadcrumb set to true. Edit, new and view
         // screens pass false.
         OpenControl( GetListControl( id, filter ), true );
      }

      private void OpenEdit( ControlEnum id, int oid ) {
         OpenControl( GetEditControl( id, oid ), false );
      }

      private void OpenNew( ControlEnum id, Dictionary<string, object> defaults ) {
         // newRecord is true here, and the dictionary goes in as the edit parameters, such as the
         // preset category of a document.
         OpenControl( GetEditControl( id, defaults, true ), false );
      }

      /// <summary>
      /// Opens the edit screen of the record focused in the active list; does nothing without one.
      /// </summary>
      private void OpenEditOfCurrent( ControlEnum editId ) {
         // A CurrentObjectId of 0 or below means no saved record is focused, so nothing opens.
         if( ActiveControl != null && ActiveControl.CurrentObjectId > 0 )
            OpenEdit( editId, ActiveControl.CurrentObjectId );
      }

      /// <summary>
      /// The category the active document list is filtered on, if any.
      /// </summary>
      private int? ListCategoryOid {
         get {
            var list = ActiveControl as IListControl;
            // Only a list control whose filter holds "Category.Oid" gives a value; edit screens
            // and unfiltered lists give null.
            if( list != null && list.FieldFilter != null && list.FieldFilter.ContainsKey( "Category.Oid" ) )
               return (int)list.FieldFilter["Category.Oid"];
            return null;
         }
      }

      #endregion

      #region Record actions

      public override void EditCurrent() {
         if( ActiveControl == null )
            return;
         // Screens not named below, such as edit and view screens, are ignored.
         ControlEnum id = ActiveControl.ControlId;
         if( id == ControlEnum.DocumentList )
            OpenDocumentEdit();
         else if( id == ControlEnum.UserList )
            OpenUserEdit();
         else if( id == ControlEnum.SideList )
            OpenSideEdit();
         else if( id == ControlEnum.CategoryList )
            OpenCategoryEdit();
         else if( id == ControlEnum.DocumentEventList ) {
            // An event opens the document it belongs to.
            var e = ActiveControl.Current as DocumentEvent;
            // An event without a DocumentOid above 0 opens nothing.
            if( e != null && e.DocumentOid > 0 )
               OpenEdit( ControlEnum.DocumentEdit, e.DocumentOid );
         }
      }

      public override void NewRecord() {
         if( ActiveControl == null )
            return;
         // On a document list the category filter carries over through OpenDocumentNew. Screens
         // not named here do nothing.
         ControlEnum id = ActiveControl.ControlId;
         if( id == ControlEnum.DocumentList )
            OpenDocumentNew();
         else if( id == ControlEnum.UserList )
            OpenUserNew();
         else if( id == ControlEnum.SideList )
            OpenSideNew();
         else if( id == ControlEnum.CategoryList )
            OpenCategoryNew();
         else if( id == ControlEnum.DocumentEdit ) {
            // New on a document adds attachments to it.
            var document = ActiveControl.Current as Document;
            if( document != null )
               TormelioActions.AddAttachment( (Session)ActiveControl.Session, document );
         }
      }

      public override void DeleteCurrent() {
         if( ActiveControl == null )
            return;
         // The screen type and the id are read before DeleteCurrent, because afterwards the
         // control may show another record or none.
         bool isEdit = ( (ControlEnum)ActiveControl.ControlId ).Type == ControlType.Edit;
         int oid = ActiveControl.CurrentObjectId;
         // Example: deleting record 12 on its edit screen leaves a CurrentObjectId other than 12,
         // so the parent screen opens. If the screen still shows 12, only the layout refreshes. An
         // unsaved new record (oid 0) only refreshes.
         ActiveControl.DeleteCurrent();
         // A deleted record's edit screen has nothing left to show.
         if( isEdit && oid > 0 && ActiveControl.CurrentObjectId != oid )
            OpenParentControl();
         else
            RefreshLayout();
      }

      public override void SaveChanges() {
         if( ActiveControl != null )
            ActiveControl.SaveChanges();
         // Runs even without an active control, so the Save action's enabled state follows
         // SaveChangesPending.
         RefreshLayout();
      }

      /// <summary>
      /// The program has no reports.
      /// </summary>
      public override void PreviewCurrent() {
         throw new NotSupportedException();
      }

      #endregion

      #region Controls

      public override IGuiControl GetEditControl( int controlId, Dictionary<string, object> editParams, bool newRecord ) {
         return AppControls.GetEditControl( controlId, editParams, newRecord );
      }

      public override IGuiControl GetReportControl( int controlId, Dictionary<string, object> filter ) {
         throw new NotSupportedException();
      }

      public override IGuiControl GetListControl( int controlId, Dictionary<string, object> filter ) {
         // A null filter becomes an empty dictionary, so list controls always receive a filter
         // object.
         return AppControls.GetListControl( controlId, filter ?? new Dictionary<string, object>() );
      }

      public override IGuiControl GetViewControl( int controlId ) {
         return AppControls.GetViewControl( controlId );
      }

      public override IGuiControl GetViewControl( int controlId, object tag ) {
         return AppControls.GetViewControl( controlId, tag );
      }

      protected override void OpenControl( IGuiControl ctl, bool newBreadcrumb ) {
         if( ctl == null )
            throw new NotSupportedException();
         base.OpenControl( ctl, newBreadcrumb );
      }

      /// <summary>
      /// The main window opens on the document list.
      /// </summary>
      protected override void DoEventsAfterMainControlLoaded() {
         OpenDocumentList();
      }

      /// <summary>
      /// Shows the group and the actions that fit the active screen.
      /// </summary>
      protected override void RefreshLayout() {
         // Before the main form exists there is nothing to update.
         if( MainForm == null )
            return;
         // With no active control the Database group and EmptyActions are shown.
         GroupEnum group = GroupEnum.Database;
         ActionsVisibility actions = EmptyActions;
         if( ActiveControl != null ) {
            ControlEnum id = ActiveControl.ControlId;
            if( id.Type == ControlType.List ) {
               // Document and event lists belong to the Database group; every other list goes to
               // Registers.
               group = id == ControlEnum.DocumentList || id == ControlEnum.DocumentEventList ? GroupEnum.Database : GroupEnum.Registers;
               actions = ListActions;
               // The event list hides add and delete. The document list shows them according to
               // the user's permissions. Other lists keep ListActions unchanged.
               if( id == ControlEnum.DocumentEventList ) {
                  actions.AddActionIsVisible = false;
                  actions.DeleteActionIsVisible = false;
               } else if( id == ControlEnum.DocumentList ) {
                  actions.AddActionIsVisible = Allowed( User.UserPermissions.AddDocument );
                  actions.DeleteActionIsVisible = Allowed( User.UserPermissions.DeleteDocument );
               }
            } else if( id.Type == ControlType.Edit ) {
               // On DocumentEdit the group is Document, and Add (which NewRecord turns into adding
               // attachments) shows only with the EditDocument permission. Other edit screens use
               // Record.
               group = id == ControlEnum.DocumentEdit ? GroupEnum.Document : GroupEnum.Record;
               actions = EditActions;
               if( id == ControlEnum.DocumentEdit )
                  actions.AddActionIsVisible = Allowed( User.UserPermissions.EditDocument );
            } else
               group = GroupEnum.Registers;
         }
         // The layout is set first and the enabled state second. Save is enabled only when the
         // active control reports pending changes; every other action keeps its state from
         // DisabledActions.
         MainForm.UpdateLayout( group, actions );
         var status = DisabledActions;
         status.SaveActionIsEnabled = ActiveControl != null && ActiveControl.SaveChangesPending;
         MainForm.UpdateActionsStatus( status );
      }

      private static bool Allowed( User.UserPermissions p ) {
         // With no logged-in user every action counts as allowed; otherwise the user's permission
         // check decides.
         return User.LoggedInUser == null || User.LoggedInUser.CheckPermissions( p );
      }

      #endregion

      #region IFileStore

      /// <summary>
      /// Copies the file into the data folder under its file reference.
      /// </summary>
      public void UploadFile( string sourceFile, string fileReference, string fileName, FileTransferProgressDelegate onProgress ) {
         // A service data source sends the file to the data server. The progress callback is
         // wrapped so it receives fileName as the name and is skipped when null.
         if( Config.DataSourceIsService ) {
            MsgLog.Info( "Uploading {0} to {1} as {2}", sourceFile, Config.DataSource, fileReference );
            DataServerFiles.Upload( Config.DataSource.Trim(), sourceFile, fileReference, pct => { if( onProgress != null ) onProgress( fileName, pct ); } );
            return;
         }
         // In path mode the target lies under the data folder mapped by StoredFilePath. Its
         // subfolders are created first, and CopyFile overwrites any file already there.
         string target = StoredFilePath( fileReference );
         Directory.CreateDirectory( Path.GetDirectoryName( target ) );
         MsgLog.Info( "Storing {0} as {1}", sourceFile, target );
         CopyFile( sourceFile, target, fileName, onProgress );
      }

      /// <summary>
      /// Copies the stored file to the target, or into the temporary folder when no target is given.
      /// </summary>
      public string DownloadFile( string fileReference, string fileName, string targetFile, FileTransferProgressDelegate onProgress ) {
         if( Config.DataSourceIsService ) {
            if( string.IsNullOrEmpty( targetFile ) )
               targetFile = Path.Combine( Path.Combine( Config.TempFolder, Path.GetFileName( fileReference ) ), fileName );
            Directory.CreateDirectory( Path.GetDirectoryName( Path.GetFullPath( targetFile ) ) );
            MsgLog.Info( "Downloading {0} from {1} to {2}", fileReference, Config.DataSource, targetFile );
            try {
               DataServerFiles.Download( Config.DataSource.Trim(), fileReference, targetFile, pct => { if( onProgress != null ) onProgress( fileName, pct ); } );
            } catch( FileNotFoundException e ) {
               // Rethrown with a localized message naming fileName. The reference becomes the
               // exception's FileName and the original exception is kept as the inner one.
               throw new FileNotFoundException( string.Format( Strings.CouldNotGetFileX0FromDataStore, fileName ), fileReference, e );
            }
            return targetFile;
         }
         string source = StoredFilePath( fileReference );
         // Checked before any folder is created or any target opened, so a missing stored file
         // leaves the temp folder untouched.
         if( !File.Exists( source ) )
            throw new FileNotFoundException( string.Format( Strings.CouldNotGetFileX0FromDataStore, fileName ), source );
         if( string.IsNullOrEmpty( targetFile ) )
            targetFile = Path.Combine( Path.Combine( Config.TempFolder, Path.GetFileName( fileReference ) ), fileName );
         Directory.CreateDirectory( Path.GetDirectoryName( Path.GetFullPath( targetFile ) ) );
         MsgLog.Info( "Copying stored file {0} to {1}", source, targetFile );
         CopyFile( source, targetFile, fileName, onProgress );
         return targetFile;
      }

      private string StoredFilePath( string fileReference ) {
         if( !Config.DataSourceIsPath )
            throw new NotSupportedException( string.Format( Strings.DataSourceX0IsInvalid, Config.DataSource ) );
         // The data folder is the folder that holds the data source once path parameters are
         // applied; a source resolving to C:\Data\docs.db gives C:\Data.
         string dataFolder = Path.GetDirectoryName( Path.GetFullPath( Config.ApplyPathParams( Config.DataSource, false ) ) );
         // Both slash kinds split the reference. An empty segment (leading, trailing or doubled
         // slash) or a ".." segment throws ArgumentException. So "ab/cd.pdf" maps to
         // dataFolder\ab\cd.pdf, while "../x" and "/x" are refused.
         string[] parts = fileReference.Split( '/', '\\' );
         foreach( string part in parts )
            if( part.Length == 0 || part == ".." )
               throw new ArgumentException( fileReference, "fileReference" );
         return Path.Combine( dataFolder, Path.Combine( parts ) );
      }

      private static void CopyFile( string source, string target, string name, FileTransferProgressDelegate onProgress ) {
         // The source is opened for reading while others may still read it; the target is created
         // or overwritten.
         using( var input = new FileStream( source, FileMode.Open, FileAccess.Read, FileShare.Read ) )
         using( var output = new FileStream( target, FileMode.Create, FileAccess.Write ) ) {
            long length = input.Length, done = 0;
            int lastPct = -1, read;
            var buffer = new byte[CopyBlockSize];
            while( ( read = input.Read( buffer, 0, buffer.Length ) ) > 0 ) {
               output.Write( buffer, 0, read );
               done += read;
               // The percentage is computed after each block and reported only when it changes:
               // the 160 blocks of a 10 MiB file report each value from 0 to 100 once, 101 calls
               // in all. An empty file never enters the loop, so its zero length is never divided
               // by and only the final 100 is reported.
               int pct = (int)( done * 100 / length );
               if( pct != lastPct && onProgress != null )
                  onProgress( name, pct );
               lastPct = pct;
            }
            // Sends a closing 100 unless the loop already reported it.
            if( lastPct != 100 && onProgress != null )
               onProgress( name, 100 );
         }
      }

      #endregion

      #region IAdminController

      /// <summary>
      /// Asks the licence server for an ActivationID for this computer and product key and keeps it
      /// only if it verifies; a refusal is thrown with the server's answer.
      /// </summary>
      public void ActivateApplication() {
         // A product key is required; without one no request is sent.
         if( string.IsNullOrEmpty( Config.SoftwareID ) )
            throw new InvalidOperationException( string.Format( Strings.FieldX0ValueIsMissing, Strings.ProductKeyField ) );
         // Both ids are URL-escaped, and the trailing slash is trimmed so a server URL with or
         // without one gives the same request.
         string url = string.Format( "{0}/activate?computer={1}&software={2}", Config.LicenceServerUrl.TrimEnd( '/' ),
            Uri.EscapeDataString( Config.ComputerID ), Uri.EscapeDataString( Config.SoftwareID ) );
         MsgLog.Info( "Activating at {0}", url );
         string answer;
         try {
            using( var client = new WebClient() )
               answer = client.DownloadString( url ).Trim();
         } catch( WebException ex ) {
            // On an HTTP error, the server's response text replaces the exception message as the
            // reason, but only if that text is non-empty.
            string reason = ex.Message;
            var response = ex.Response as HttpWebResponse;
            if( response != null )
               using( var reader = new StreamReader( response.GetResponseStream() ) ) {
                  string text = reader.ReadToEnd().Trim();
                  if( text.Length > 0 )
                     reason = text;
               }
            MsgLog.Warn( "Activation refused: {0}", reason );
            throw new InvalidOperationException( reason, ex );
         }
         // The answer is tried by placing it in Config and running IsActivated. On failure the
         // previous ActivationID is put back, and Flush runs only on success.
         string previous = Config.ActivationID;
         Config.ActivationID = answer;
         if( !TormelioApplication.IsActivated( Config ) ) {
            Config.ActivationID = previous;
            MsgLog.Warn( "The licence server's answer is not a valid activation" );
            throw new InvalidOperationException( string.Format( "{0}: {1}", Strings.LicenseKeyField, Strings.InvalidOrIncompleteRecordInfo ) );
         }
         Config.Flush();
         MsgLog.Info( "Activated" );
      }

      /// <summary>
      /// Recomputes the stored summaries of every document and event and reports the repaired ones.
      /// </summary>
      public void FixDataIntegrity() {
         int documents = 0, events = 0;
         // The wait form is hidden in the finally block even if loading, recomputing or committing
         // throws. The exception then propagates and no message is shown.
         if( MainForm != null )
            MainForm.ShowWaitForm();
         try {
            // All documents and events are changed in one UnitOfWork and committed once at the
            // end, so an exception before CommitChanges writes nothing.
            using( var uow = new UnitOfWork() ) {
               foreach( Document d in new XPCollection<Document>( uow ) ) {
                  // A change is found by comparing DocumentSummary before and after the two
                  // recalculation calls; only documents whose text differs are counted and logged.
                  string before = DocumentSummary( d );
                  d.OnAttachmentListObjectChanged();
                  d.OnPropertyListObjectChanged();
                  if( before != DocumentSummary( d ) ) {
                     documents++;
                     MsgLog.Info( "Repaired the summaries of document {0}", d.Oid );
                  }
               }
               foreach( DocumentEvent e in new XPCollection<DocumentEvent>( uow ) ) {
                  // The event's cached document code and name, joined by a newline, give the same
                  // before-and-after comparison.
                  string before = e._DocumentCode + "\n" + e._DocumentName;
                  e.UpdateDocumentInfo();
                  if( before != e._DocumentCode + "\n" + e._DocumentName ) {
                     events++;
                     MsgLog.Info( "Repaired the document info of event {0}", e.Oid );
                  }
               }
               uow.CommitChanges();
            }
         } finally {
            if( MainForm != null )
               MainForm.HideWaitForm();
         }
         // The active screen reloads so it shows the recomputed values.
         if( MainForm != null && ActiveControl != null )
            ActiveControl.ReloadControlData();
         // Example: with 3 repaired documents and 0 events the message has three lines. The first
         // holds the action and completion captions, the second the document count 3, the third
         // the event count 0.
         MsgBox.ShowInfo( string.Format( "{0}: {1}{2}{3}: {4}{2}{5}: {6}", Strings.FixDatabaseIntegrityAction, Strings.OperationCompletedCaption,
            Environment.NewLine, Strings.DocumentField, documents, Strings.DocumentEventsField, events ) );
      }

      private static string DocumentSummary( Document d ) {
         // Joins the attachment count, names, size and property list string with newlines, null
         // strings as empty, so one string comparison covers all four cached values.
         return string.Join( "\n", d._AttachmentCount.ToString(), d._AttachmentNames ?? string.Empty,
            d._AttachmentSize.ToString(), d._PropertyListString ?? string.Empty );
      }

      /// <summary>
      /// Switches the strings, the data translations, the localizers and the configured language, and
      /// refreshes the open windows.
      /// </summary>
      public void ChangeLanguage( string langCode ) {
         // Only "de" is kept; every other code, null included, becomes "en", as in GetStrings.
         langCode = langCode == "de" ? "de" : "en";
         MsgLog.Info( "Changing the language to {0}", langCode );
         AppUI.Service.UpdateLanguage( TormelioApplication.GetStrings( langCode ) );
         Translation.DefaultLanguage = langCode;
         Config.Language = langCode;
         // Flushed at once, so the next start reads the new language through GetStrings.
         Config.Flush();
         TormelioLocalizers.Install();
         TormelioLocalizers.RefreshOpenForms();
         // A list is built again with the new captions; an edit screen keeps its record.
         var list = MainForm != null ? ActiveControl as IListControl : null;
         // The list is reopened with its own id and filter, so a category filter survives the
         // switch.
         if( list != null )
            OpenList( list.ControlId, list.FieldFilter );
      }

      #endregion
   }

}
