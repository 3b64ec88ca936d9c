/*
 * Runs one backup or one restore through BackupService in a small progress dialog, starting when
 * the form is first shown and closing the form when it ends. The constructor picks the mode and
 * resolves the paths. Initialize attaches the service's Progress and Failure events. OnShown then
 * calls StartBackup or StartRestore, and each one closes the XPO default data layer connection
 * around the synchronous service call and reopens it afterwards. A backup exports the configured
 * registry key first and writes a restore action file once it succeeds; a restore imports the
 * matching registry file only after the files were restored.
 */
using System;
using System.Windows.Forms;
using Tormelio.Client.Core.Configuration;
using Solritro.Client.Core;
using DevExpress.Xpo;
using System.IO;
using Solritro.Client.Core.Tools;
using Tormelio.Client.Core;
using Solritro.Backup.Core;

namespace Tormelio.Client.Win.Forms {
    public partial class BackupUI : DevExpress.XtraEditors.XtraForm {
        #region Private Properties
        /// <summary>
        /// Created in Initialize with the configured file extension; both constructors call
        /// Initialize, so it is set before OnShown runs.
        /// </summary>
        private BackupService Service { get; set; }
        private IBackupConfiguration Config { get; set; }
        private string BackupFromFolder { get; set; }
        private string BackupToFolder { get; set; }
        private string RestoreFrom { get; set; }
        private string RestoreTo { get; set; }
        private bool ManualBackup { get; set; }
        /// <summary>
        /// Each constructor sets exactly one of DoBackup and DoRestore to true, and OnShown reads
        /// them to choose the operation.
        /// </summary>
        private bool DoBackup { get; set; }
        private bool DoRestore { get; set; }
        private IPathHelper PathHelper { get; set; }
        #endregion
        #region Constructor
        // for backup
        public BackupUI(IBackupConfiguration config, bool isManualBackup) {
            InitializeComponent();
            DoBackup = true;
            DoRestore = false;
            this.Config = config;
            BackupFromFolder = config.ApplyPathParams(config.SourceFolder, false);
            BackupToFolder = config.ApplyPathParams(config.TargetFolder, true);
            ManualBackup = isManualBackup;
            MsgLog.Info("Initializing backup operation from {0} to {1}", BackupFromFolder, BackupToFolder);
            Initialize();
        }
        // for restore
        public BackupUI(IBackupConfiguration config, string restoreFromZipPath) {
            InitializeComponent();
            DoBackup = false;
            DoRestore = true;
            this.Config = config;
            RestoreTo = config.ApplyPathParams(config.SourceFolder, false);
            RestoreFrom = restoreFromZipPath;
            MsgLog.Info("Initializing backup restore operation from {0} to {1}", RestoreFrom, RestoreTo);
            Initialize();
        }

        /// <summary>
        /// Reads Config.FileExtension, so Config must be assigned before this call. It throws when
        /// TormelioUI.Strings is null, so the shared strings must be set up before either
        /// constructor runs.
        /// </summary>
        private void Initialize() {
            if(Strings == null) {
                throw new NullReferenceException("Failed to initialize backup UI. TormelioStrings could not be null");
            }
            this.Text = Strings.BackupFormCaption;
            labelControlStatus.Text = Strings.InitializingBackupMessage;
            simpleButtonCancelBackup.Text = Strings.CancelCaption;
            Service = new BackupService(Config.FileExtension);
            Service.Progress += new EventHandler<BackupService.ProgressEventArgs>(service_Progress);
            Service.Failure += new EventHandler<BackupService.ErrorEventArgs>(Service_Failure);
        }

        private static ITormelioStrings Strings {
            get { return TormelioUI.Strings; }
        }

        private static IMsgBox MsgBox {
            get { return TormelioUI.MsgBox; }
        }

        private static IMsgLog MsgLog {
            get { return TormelioUI.MsgLog; }
        }
        #endregion
        #region Private Methods
        protected override void OnShown(EventArgs e) {
            base.OnShown(e);
            // If neither mode flag is set, the form closes without doing anything.
            if(DoBackup) {
                StartBackup(BackupFromFolder, BackupToFolder, ManualBackup);
            } else if(DoRestore) {
                StartRestore(RestoreFrom, RestoreTo);
            } else {
                Close();
            }
        }

        private void StartBackup(string fromFolder, string toFolder, bool manual) {
            try {
                simpleButtonCancelBackup.Enabled = true;
                if(!this.Visible) {
                    this.Show();
                }
                bool success = false;
                string machineName = Environment.MachineName;
                // With toFolder "D:\Backups" on machine PC1 this gives
                // "D:\Backups\PC1.LocalConfiguration.reg". StartRestore builds the same file name,
                // so the two formats must stay the same.
                string targetExport = String.Format("{0}\\{1}.LocalConfiguration.reg", toFolder, machineName);
                MsgLog.Info("Exporting registry to {0}", targetExport);
                RegistryBackup.BackupRegistry(Config.RegistryKey, targetExport);

                // in Tormelio, the data files are locked by the client which doesn't allow us to create a backup,
                // so we will disconnect the data layer first, then reconnect after completing the backup
                if(XpoDefault.DataLayer != null) {
                    XpoDefault.DataLayer.Connection.Close();
                }
                // The inner finally reopens the connection even when RunBackup throws, and the
                // exception still reaches the outer catch.
                try {
                    success = Service.RunBackup(new BackupSettings(Config), fromFolder, toFolder, manual);
                } finally {
                    if(XpoDefault.DataLayer != null) {
                        XpoDefault.DataLayer.Connection.Open();
                    }
                }
                
                if(success) {
                    UpdateProgress(100, 100, Strings.OperationCompletedCaption);
                } else {
                    // Both bars are set to zero whenever RunBackup returns false.
                    UpdateProgress(0, 0, Strings.OperationCanceledCaption);
                }
                if(success) {
                    // write the file that the client needs in order to restore THIS backup
                    string actionsFolder = toFolder + "\\Actions\\";
                    if(!Directory.Exists(actionsFolder)) {
                        Directory.CreateDirectory(actionsFolder);
                    }
                    string restoreFile = actionsFolder + "\\RestoreLastBackup.tormelio";
                    string fileContent = String.Format("-restore {0}", Service.LastBackupFile);
                    MsgLog.Info("Writing backup restore file {0}", restoreFile);
                    File.WriteAllText(restoreFile, fileContent);
                }
            } catch(Exception ex) {
                MsgBox.ShowError(ex);
            } finally {
                simpleButtonCancelBackup.Enabled = false;
                Close();
            }
        }

        private void StartRestore(string sourceFile, string targetFolder) {
            try {
                // If the user answers no, nothing is restored, and the finally block still closes
                // the form.
                string info = String.Format(Strings.ConfirmRestoreBackupX0FromArchive, sourceFile);
                if(MsgBox.AskYesNo(info, true)) {
                    simpleButtonCancelBackup.Enabled = true;
                    bool success = false;                    
                    if(!this.Visible) {
                        this.Show();
                    }
                    // in Tormelio, the data files are locked by the client which doesn't allow us to restore a backup,
                    // so we will disconnect the data layer first, then reconnect after the restore
                    if(XpoDefault.DataLayer != null) {
                        XpoDefault.DataLayer.Connection.Close();
                    }
                    // Same connection handling as in StartBackup: the connection is reopened even
                    // if RunRestore throws.
                    try {
                        success = Service.RunRestore(sourceFile, targetFolder);
                    } finally {
                        if(XpoDefault.DataLayer != null) {
                            XpoDefault.DataLayer.Connection.Open();
                        }
                    }
                    if(success) {
                        UpdateProgress(100, 100, Strings.OperationCompletedCaption);
                    } else {
                        UpdateProgress(0, 0, Strings.OperationCanceledCaption);
                        // A cancelled or failed restore leaves the configuration as it is.
                        return;
                    }
                    // restore registry
                    string machineName = Environment.MachineName;
                    // The file name is taken from the archive's parent folder. For example, the
                    // archive "D:\Backups\x.zip" on PC1 gives
                    // "D:\Backups\PC1.LocalConfiguration.reg". A missing file only logs a warning,
                    // and the restore still counts as completed.
                    string regRestoreFile = String.Format("{0}\\{1}.LocalConfiguration.reg", Directory.GetParent(sourceFile), machineName);
                    if(File.Exists(regRestoreFile)) {
                        MsgLog.Info(String.Format("Restoring registry from {0}", regRestoreFile));
                        RegistryBackup.RestoreRegistry(regRestoreFile);
                    } else {
                        MsgLog.Warn("Registry configuration not restored - backup file {0} not found", regRestoreFile);
                    }
                    MsgBox.ShowInfo(Strings.RestoreBackupOperationCompleted);
                    MsgLog.Info("Restore operation completed");

                }
            } catch(Exception ex) {
                MsgBox.ShowError(ex);
            } finally {
                simpleButtonCancelBackup.Enabled = false;
                Close();
            }
        }

        /// <summary>
        /// Only asks the service to cancel, then disables the button so the request is made once.
        /// If the running call then returns false, the start method shows the canceled caption.
        /// </summary>
        private void simpleButtonCancelBackup_Click(object sender, EventArgs e) {
            try {
                Service.CancelRequest();
                simpleButtonCancelBackup.Enabled = false;
            } catch(Exception ex) {
                MsgBox.ShowError(ex);
            }
        }

        /// <summary>
        /// PctTotal goes to the lower bar, which shows overall progress, and PctAction goes to the
        /// upper bar, which shows progress on the current item.
        /// </summary>
        private void service_Progress(object sender, BackupService.ProgressEventArgs e) {
            UpdateProgress(e.PctTotal, e.PctAction, String.Format(Strings.ProcessingX0Item, e.ProcessingItem));
        }
        /// <summary>
        /// Reports and logs the failure without stopping the operation; whether it succeeded is
        /// still decided by the value the RunBackup or RunRestore call returns.
        /// </summary>
        private void Service_Failure(object sender, BackupService.ErrorEventArgs e) {
            if(TormelioUI.Controller != null) {
                TormelioUI.Controller.ShowNotification(e.Exception);
            }
            MsgLog.Error(e.Exception);
        }

        /// <summary>
        /// Update forces an immediate repaint, because the service calls run synchronously inside
        /// StartBackup and StartRestore.
        /// </summary>
        private void UpdateProgress(int total, int action, string info) {
            progressBarControlTotal.EditValue = total;
            progressBarControlAction.EditValue = action;
            labelControlStatus.Text = info;
            Update();
        }

        /// <summary>
        /// Hands the service the retention counts and install date as read-only values. The last
        /// daily, monthly and yearly dates pass straight through to the configuration, so any date
        /// the service sets is stored on the IBackupConfiguration object.
        /// </summary>
        private class BackupSettings : IBackupSettings {
            IBackupConfiguration Config { get; set; }
            public BackupSettings(IBackupConfiguration config) {
                Config = config;
            }
            public int HistoryDays {
                get { return Config.HistoryDays; }
            }
            public int HistoryMonths {
                get { return Config.HistoryMonths; }
            }
            public int HistoryYears {
                get { return Config.HistoryYears; }
            }
            public DateTime InstallDate {
                get { return Config.InstallDate; }
            }
            public DateTime? LastDaily {
                get { return Config.LastDaily; }
                set { Config.LastDaily = value; }
            }
            public DateTime? LastMonthly {
                get { return Config.LastMonthly; }
                set { Config.LastMonthly = value; }
            }
            public DateTime? LastYearly {
                get { return Config.LastYearly; }
                set { Config.LastYearly = value; }
            }
        }
        #endregion
    }
}
