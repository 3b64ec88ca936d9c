/*
 * Starts and runs the desktop program. Start builds the configuration, the log, the encryption key
 * and the core service that supplies message boxes, logging and localized strings. It then refuses
 * a second instance and creates the application, whose Run drives the startup: a wizard when no
 * data source is set, an optional restore, opening the database, the licence check, the daily
 * backup and finally the main form. The licence helpers combine a per-computer run summary with a
 * hash check of the activation against the computer and the product key. Start returns 1 for a
 * second instance, 2 for a start failure, and otherwise the result of Run.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Xpo;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using Solritro.Client.Core;
using Solritro.Client.Core.Tools;
using Solritro.Client.Win.Forms;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Client.Core.Strings;
using Tormelio.Client.Win.Forms;
using Tormelio.Client.Win.Forms.Localizers;
using Tormelio.Data.Types;
using DataConfiguration = Tormelio.Data.Types.Configuration;

namespace DorvaNia.Tormelio.Client.Win.Forms {

   /// <summary>
   /// The program: reads the configuration, opens the data, checks the licence and shows the windows.
   /// </summary>
   public class TormelioApplication : SolritroApplication {
      public const string AppName = "Tormelio";
      public const string CodeName = "Tormelio";
      public const string RegistryKey = "Software\\DorvaNia\\Tormelio";
      /// <summary>
      /// Length of the evaluation in days, used by TrialDaysLeft.
      /// </summary>
      public const int TrialDays = 30;
      private const string FirstRunFileName = "FirstRun.dat";
      private static readonly byte[] EncryptionKey = Encoding.UTF8.GetBytes( "DorvaNia.Tormelio.Client" );

      private ClientConfiguration Config { get; set; }
      private AppController Controller { get; set; }

      #region Start

      public TormelioApplication( string[] args, IPathHelper pathHelper, ClientConfiguration config )
         : base( AppName, config.ClientVersion.ToString(), args, false, FirstRunFileName, pathHelper, new WinGuiInitializer() ) {
         Config = config;
         Controller = new AppController( config );
         TormelioUI.Configuration = config;
         TormelioUI.Controller = Controller;
         TormelioUI.AdminActions = Controller;
      }

      /// <summary>
      /// Reads the configuration, starts the log and the core service, and runs the program.
      /// </summary>
      public static int Start( string[] args ) {
         IPathHelper pathHelper = new PathHelper.StandaloneModeHelper( AppName, CodeName, Application.ExecutablePath, Application.StartupPath );
         var config = new ClientConfiguration( pathHelper, RegistryKey );
         // log4net is set up before the core service, which writes through Log4NetLog.
         InitializeLog( config.LogFile );
         Encryption.InitializeKey( EncryptionKey );
         // The core service is disposed when Start returns, whether the program ended or refused
         // to start. Its strings follow the configured language.
         using( new TormelioCoreService( new MsgBoxWin( config.ApplicationName ), new Log4NetLog(), GetStrings( config.Language ) ) ) {
            AppUI.MsgLog.Info( "Starting {0} {1} (language {2}, log {3})", AppName, config.ClientVersion, AppUI.Strings._Code, config.LogFile );
            // The translation default follows the code of the strings actually chosen, so an
            // unknown language falls back to English here too.
            Translation.DefaultLanguage = AppUI.Strings._Code;
            TormelioLocalizers.Install();
            // A second copy ends with exit code 1 before any data is opened.
            if( AnotherInstanceIsRunning ) {
               AppUI.MsgLog.Warn( "Another instance of the program is running; this one ends." );
               return 1;
            }
            try {
               return new TormelioApplication( args, pathHelper, config ).Run();
            } catch( Exception ex ) {
               AppUI.MsgLog.Error( "The program could not start", ex );
               AppUI.MsgBox.ShowError( ex );
               return 2;
            }
         }
      }

      /// <summary>
      /// The strings of the configured language; English unless German is set.
      /// </summary>
      public static ITormelioStrings GetStrings( string language ) {
         if( language == "de" )
            return new TormelioStringsDe();
         return new TormelioStringsEn();
      }

      private static void InitializeLog( string logFile ) {
         var layout = new PatternLayout( "%date %-5level %message%newline" );
         layout.ActivateOptions();
         // MinimalLock holds the log file only while writing, and AppendToFile keeps the entries
         // of earlier runs.
         var appender = new FileAppender { File = logFile, AppendToFile = true, Layout = layout, LockingModel = new FileAppender.MinimalLock() };
         appender.ActivateOptions();
         BasicConfigurator.Configure( log4net.LogManager.GetRepository( typeof( Log4NetLog ).Assembly ), appender );
      }

      #endregion

      #region Run

      private int Run() {
         if( IsFirstRun )
            MsgLog.Info( "First run of version {0}", ApplicationVersion );
         // The start command runs before anything else. The end command sits in the finally block,
         // so it also runs after an early return or an exception.
         RunCommand( Config.CommandOnAppInitialize );
         try {
            if( string.IsNullOrEmpty( Config.DataSource ) ) {
               MsgLog.Info( "No data source is configured: showing the wizard" );
               // The wizard runs its own modal message loop. The configuration is flushed
               // afterwards, and DataSource is checked again to see whether one was chosen.
               Application.Run( AppForms.WizardForm( Controller, Config, PathHelper ) );
               Config.Flush();
               if( string.IsNullOrEmpty( Config.DataSource ) ) {
                  MsgLog.Info( "The wizard ended without a data source; the program ends" );
                  return 0;
               }
            }
            // A -restore switch runs the restore form before the database is opened.
            string restoreFrom = GetArgument( "-restore" );
            if( restoreFrom != null ) {
               MsgLog.Info( "Restoring {0}", restoreFrom );
               Application.Run( AppForms.RestoreForm( Config.BackupConfig, restoreFrom ) );
            }
            OpenDatabase();
            // A refused licence ends the program with exit code 0.
            if( !CheckLicence() )
               return 0;
            if( BackupIsDue( Config.BackupConfig, DateTime.Now ) ) {
               MsgLog.Info( "Running the scheduled backup" );
               Application.Run( AppForms.BackupForm( Config.BackupConfig, false ) );
            }
            TormelioForms.ShowSplash( Config.ApplicationName );
            Application.Run( AppForms.MainForm( Controller, Controller, Config ) );
            return 0;
         } finally {
            Config.Flush();
            RunCommand( Config.CommandOnAppTerminate );
         }
      }

      /// <summary>
      /// The value that follows the given switch in the program arguments, or null.
      /// </summary>
      private string GetArgument( string name ) {
         // The switch matches regardless of case, and every later argument, other switches
         // included, is joined with spaces. So "-restore", "C:\My", "Backups\x.zip" gives "C:\My
         // Backups\x.zip". A switch that is last or absent gives null.
         int i = Array.FindIndex( ProgramArgs, a => string.Equals( a, name, StringComparison.OrdinalIgnoreCase ) );
         if( i < 0 || i + 1 >= ProgramArgs.Length )
            return null;
         return string.Join( " ", ProgramArgs.Skip( i + 1 ) );
      }

      private static void RunCommand( string command ) {
         if( !string.IsNullOrEmpty( command ) ) {
            MsgLog.Info( "Running command {0}", command );
            WinCmd.ExecuteCommand( command, 60000 );
         }
      }

      /// <summary>
      /// Opens the data layer, makes sure of the admin account and reads the configuration record.
      /// </summary>
      private void OpenDatabase() {
         // A service data source is used as given; a path goes through ApplyPathParams first.
         string dataSource = Config.DataSourceIsService ? Config.DataSource : Config.ApplyPathParams( Config.DataSource, false );
         MsgLog.Info( "Opening data source {0}", dataSource );
         // XPO creates the database and its schema when they don't exist yet. The default data
         // layer set here serves sessions created without one, such as the session below and the
         // UnitOfWork in FixDataIntegrity.
         XpoDefault.DataLayer = XpoDefault.GetDataLayer( "Data Source=" + dataSource, DevExpress.Xpo.DB.AutoCreateOption.DatabaseAndSchema );
         using( var session = new Session() ) {
            User admin = User.EnsureAdminAccount( session );
            MsgLog.Info( "Admin account: {0}", admin.UserLogin );
            DataConfiguration record = DataConfiguration.GetCurrent( session );
            // Copies the record's id, main-form option and application name into the client
            // configuration.
            Config.SetPublicConfiguration( record.Oid, record.ShowAllDocumentsButtonInMainForm, record.ApplicationName );
            MsgLog.Info( "Configuration record {0} (database version {1})", record.Oid, record.DatabaseVersion );
         }
      }

      #endregion

      #region Licence

      /// <summary>
      /// Records this run and checks the licence. Past the evaluation without a valid activation the
      /// About form shows the licence warning and the program does not go on.
      /// </summary>
      private bool CheckLicence() {
         DateTime first, max;
         // Records the run for this computer first. This gives the first run time and the latest
         // time ever seen, both used by TrialDaysLeft.
         Workstation.UpdateSummary( Config.ComputerID, out first, out max );
         if( IsActivated( Config ) ) {
            MsgLog.Info( "Activated copy" );
            return true;
         }
         int daysLeft = TrialDaysLeft( first, max, DateTime.Now );
         MsgLog.Info( "Evaluation since {0:d}: {1} days left", first, daysLeft );
         // With zero or fewer days left, the About form with the licence warning runs modally and
         // the program does not go on.
         if( daysLeft <= 0 ) {
            Application.Run( AppForms.AboutForm( Controller, Config, Strings.LicenseWarning ) );
            return false;
         }
         // With days left, activation is offered only when a product key is set. A failed
         // activation is shown, but the evaluation goes on.
         if( !string.IsNullOrEmpty( Config.SoftwareID )
               && MsgBox.AskYesNo( string.Format( AppUI.Strings.ActivateApplicationBeforeX0DaysLeftQuestion, daysLeft ), true ) ) {
            try {
               Controller.ActivateApplication();
            } catch( Exception ex ) {
               MsgLog.Error( "Activation failed", ex );
               MsgBox.ShowError( ex );
            }
         }
         return true;
      }

      /// <summary>
      /// Days left of the evaluation; the latest time ever seen counts when the clock was set back.
      /// </summary>
      public static int TrialDaysLeft( DateTime firstRun, DateTime maxDateTimeVisible, DateTime now ) {
         // Example: first run on day 1, latest time seen on day 20, clock now set back to day 11.
         // Latest is day 20, so 30 − 19 = 11 days are left. Only dates count, not times of day.
         DateTime latest = now > maxDateTimeVisible ? now : maxDateTimeVisible;
         return TrialDays - ( latest.Date - firstRun.Date ).Days;
      }

      /// <summary>
      /// An activation counts only if it verifies against this computer and the product key.
      /// </summary>
      public static bool IsActivated( ILocalConfiguration config ) {
         // A missing activation or product key means not activated. Any exception while verifying
         // also counts as not activated.
         if( string.IsNullOrEmpty( config.ActivationID ) || string.IsNullOrEmpty( config.SoftwareID ) )
            return false;
         try {
            // The hash input is the computer id followed by the product key, checked with SHA256
            // against the stored ActivationID.
            return SimpleHash.VerifyHash( config.ComputerID + config.SoftwareID, "SHA256", config.ActivationID );
         } catch( Exception ) {
            return false;
         }
      }

      /// <summary>
      /// An automatic backup of a data folder is due once a day from the configured hour.
      /// </summary>
      public static bool BackupIsDue( IBackupConfiguration config, DateTime now ) {
         // Example with Hour 18: at 17:59 nothing is due. From 18:00 a backup is due if the last
         // daily one was on an earlier date or never ran.
         return config.Enabled && !string.IsNullOrEmpty( config.SourceFolder ) && now.Hour >= config.Hour
            && ( config.LastDaily == null || config.LastDaily.Value.Date < now.Date );
      }

      #endregion
   }

}
