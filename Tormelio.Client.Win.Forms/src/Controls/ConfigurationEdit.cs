/*
 * Edits the client configuration in a tabbed panel: the data source (local data folder or service
 * URL), product key, pre- and post-run commands, the documents date filter, backup target and a
 * translation grid. LoadData copies values from the static Config into the editors with event
 * handling switched off, then refreshes the backup file list itself. SaveData, reached through
 * DataSourceCommitChanges, writes back only the values that differ from Config. Button handlers
 * open folder pickers, run backup or restore dialogs, and reload or refresh the panel afterwards;
 * every handler catches exceptions and shows them with MsgBox.ShowError instead of letting them
 * escape.
 */
using System;
using DevExpress.XtraEditors;
using Tormelio.Client.Core;
using Tormelio.Client.Win.Forms.Controls.Base;
using Solritro.Client.Core.Gui;
using Solritro.Backup.Core;
using System.IO;
using System.Diagnostics;
using Solritro.Client.Win.Forms.Extensions;
using System.Collections.Generic;
using Tormelio.Client.Core.Configuration;
using DevExpress.Xpo;
using Tormelio.Data.Types;
using Solritro.Client.Core.Connection;
using Solritro.Data.Core;
using static Solritro.Client.Win.Forms.SimpleDataControl;
using System.Windows.Forms;

namespace Tormelio.Client.Win.Forms.Controls
{
    internal partial class ConfigurationEdit : TormelioDataEditControl
    {
        #region Constructors and Destructors

        /// <summary>
        /// Builds only the designer layout; unlike the public constructor it sets no ControlId,
        /// localized strings, change hooks or tab selection.
        /// </summary>
        private ConfigurationEdit()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ConfigurationEdit"/> class.
        /// </summary>
        /// <param name="editParams">
        /// The edit parameters.
        /// </param>
        /// <param name="newRecord">
        /// The new record flag.
        /// </param>
        public ConfigurationEdit(Dictionary<string, object> editParams, bool newRecord): base(editParams, newRecord)
        {
            // InitializeComponent must run before InitializeStrings and RegisterChangedEvents,
            // because both write to or subscribe on controls that only exist once it has created
            // them.
            this.ControlId = ControlEnum.ConfigurationEdit;

            this.InitializeComponent();
            this.InitializeStrings();
            this.RegisterChangedEvents();

            // The designer leaves the translation tab (index 3) selected; resetting to 0 makes the
            // local config tab the one shown on open.
            this.tabbedControlGroup1.SelectedTabPageIndex = 0;
            // The backup tab is shown only when Config reports a path data source; for any other
            // data source it is hidden with LayoutVisibility.Never.
            this.layoutControlGroupBackupConfig.Visibility = Config.DataSourceIsPath
                                                                 ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always
                                                                 : DevExpress.XtraLayout.Utils.LayoutVisibility.
                                                                       Never;
            // After each save the handler passes DoEventsAfterRecordSaved to
            // ControlHelper.SaveEventHandler rather than calling it directly.
            RecordSaved += (s, e) => ControlHelper.SaveEventHandler(DoEventsAfterRecordSaved);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets configuration
        /// </summary>
        private Configuration ServerConfiguration
        {
            // Returns the first object of the configuration collection cast to Configuration; an
            // empty collection makes the index fail, and the designer sets LoadingEnabled to false
            // on this collection.
            get
            {
                return (Configuration)this.xpCollectionConfiguration[0];
            }
        }

        #endregion

        #region Events Handling

        private void RegisterChangedEvents()
        {
            // Hooks are skipped in design mode. Each of the eight editors reports edits through
            // ControlValuesChanged; the translation grid and the radio buttons are not hooked
            // here.
            if (!DesignMode)
            {
                documentsListDateFilterEdit.EditValueChanged += (s, e) => this.ControlValuesChanged();
                ApplicationNameTextEdit.EditValueChanged += (s, e) => this.ControlValuesChanged();
                BackupPathButtonEdit.EditValueChanged += (s, e) => this.ControlValuesChanged();
                SerialKeyTextEdit.EditValueChanged += (s, e) => this.ControlValuesChanged();
                DataSourcePathButtonEdit.EditValueChanged += (s, e) => this.ControlValuesChanged();
                DataSourceUrlTextEdit.EditValueChanged += (s, e) => this.ControlValuesChanged();
                memoEditPreRunEvents.EditValueChanged += (s, e) => this.ControlValuesChanged();
                memoEditPostRunEvents.EditValueChanged += (s, e) => this.ControlValuesChanged();
            }
        }

        #endregion

        #region TormelioDataEditControl Implementation

        /// <summary>
        /// The initialize data.
        /// </summary>
        public override void InitializeData()
        {
            // The configuration collection and unit of work are registered before
            // base.InitializeData runs, and the editors are filled from Config only after both
            // steps.
            this.RegisterControlData(this.xpCollectionConfiguration, this.unitOfWork1);

            base.InitializeData();

            this.LoadData();
        }

        /// <summary>
        /// The reload control data.
        /// </summary>
        public override void ReloadControlData()
        {
            // Base reload runs first, then LoadData refills every editor from Config and rebuilds
            // the backup file list.
            base.ReloadControlData();

            this.LoadData();
        }

        private void InitializeStrings()
        {
            // When Strings is null every caption keeps the bracketed placeholder text set in the
            // designer.
            var strings = Strings;
            if (strings != null)
            {
                // Suspend and resume wrap the caption changes so the layout is recalculated once
                // at ResumeLayout instead of after each caption.
                this.SuspendLayout();
                this.layoutControlGroupLocalConfig.Text = strings.SimpleConfigCaption;
                this.layoutControlGroupBackupConfig.Text = strings.BackupConfigCaption;
                this.layoutControlGroupAdvancedConfig.Text = strings.AdvancedConfigCaption;
                this.layoutControlGroupTranslation.Text = strings.DataTranslationCaption;
                this.colTranslationSource.Caption = strings.DataTranslationSourceField;
                this.colTranslationTextDe.Caption = strings.GermanLanguageCaption;
                this.colTranslationTextEn.Caption = strings.EnglishLanguageCaption;

                this.layoutControlItemDocumentsListFilter.Text = strings.DocumentListFilterField;
                this.layoutControlItemApplicationName.Text = strings.ApplicationNameField;
                this.simpleButtonFixDataIntegrity.Text = strings.FixDatabaseIntegrityAction;
                this.layoutControlItemProductKey.Text = strings.ProductKeyField;
                this.simpleLabelItemFilesAndFolders.Text = strings.FilesAndFoldersGroupCaption;
                this.ItemForDataSourceLocalPath.Text = strings.DataSourceLocalFolderField;
                this.ItemForDataSourceUrl.Text = strings.DataSourceUrlField;
                this.simpleLabelItemCommandPromtGroup.Text = strings.CommandPromptGroupCaption;
                this.layoutControlItemPreRunEvents.Text = strings.PreRunEventsField;
                this.layoutControlItemPostRunEvents.Text = strings.PostRunEventsField;
                this.simpleButtonOpenLogFile.Text = strings.OpenLogFileAction;
                this.ItemForBackupPath.Text = strings.BackupTargetField;
                this.simpleButtonExecuteBackup.Text = strings.RunBackupCaption;
                this.simpleButtonExecuteRestore.Text = strings.RunRestoreSelectedBackupCaption;
                // UpdateButtonCaption finds buttons by the tag given in the designer: the data
                // source editor has "copy" and "edit" tags, the backup editor "reset" and "edit".
                this.DataSourcePathButtonEdit.UpdateButtonCaption("reset", strings.ResetCaption);
                this.DataSourcePathButtonEdit.UpdateButtonCaption("copy", strings.CopyFolderCaption);
                this.DataSourcePathButtonEdit.UpdateButtonCaption("edit", strings.EditCaption);
                this.BackupPathButtonEdit.UpdateButtonCaption("reset", strings.ResetCaption);
                this.BackupPathButtonEdit.UpdateButtonCaption("edit", strings.EditCaption);
                this.ResumeLayout();
            }
        }

        #endregion

        #region Button Events

        /// <summary>
        /// The button edit data folder path_ button click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void DataFolderPathButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                // The clicked button's Tag ("copy" or "edit" in the designer) selects the action;
                // nothing runs while EventsEnabled is false.
                if (EventsEnabled)
                {
                    var action = (string) e.Button.Tag;
                    this.DoUpdatesAfterDataFolderPathButtonClicked(action);
                }
            }
            catch (Exception ex)
            {
                // Errors from the folder dialog or the data folder checks end here as a message
                // box, leaving the path text unchanged.
                MsgBox.ShowError(ex);
            }

        }

        /// <summary>
        /// The simple button open log file_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void simpleButtonOpenLogFile_Click(object sender, EventArgs e)
        {
            try
            {
                // A missing log file arrives here as FileNotFoundException and is shown to the
                // user.
                DoActionsAfterOpenLogFileClicked();
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void simpleButtonFixDataIntegrity_Click(object sender, EventArgs e)
        {
            try
            {
                // Does nothing when TormelioUI.AdminActions is null; the button itself starts
                // hidden in the designer.
                if (TormelioUI.AdminActions != null) TormelioUI.AdminActions.FixDataIntegrity();
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
            
        }

        #endregion

        #region Backup and Libs


        /// <summary>
        /// The simple button execute backup_ click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void simpleButtonExecuteBackup_Click(object sender, EventArgs e)
        {
            try
            {
                // Pending edits, including the backup target folder, are saved before the backup
                // dialog opens, which receives Config.BackupConfig.
                this.SaveChanges();
                using (var backupForm = TormelioForms.BackupForm(Config.BackupConfig, true))
                {
                    backupForm.ShowDialog();
                }

                // Rescans the backup folder after the dialog closes so a newly written backup file
                // shows up in the list.
                this.DoEventsAfterBackupPathOrContentsChanged();
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void simpleButtonExecuteRestore_Click(object sender, EventArgs e)
        {
            try
            {
                // Without a selected list item the click does nothing.
                if (BackupFilesListBoxControl.SelectedIndex >= 0)
                {
                    this.SaveChanges();
                    // Config.Flush follows SaveChanges so the saved settings are flushed before
                    // the restore dialog starts from the selected file's full path.
                    Config.Flush();
                    var backupFile = (FileListBoxItem)BackupFilesListBoxControl.SelectedItem;
                    using (var restoreForm = TormelioForms.RestoreForm(Config.BackupConfig, backupFile.FullName))
                    {
                        restoreForm.ShowDialog();
                    }

                    // Reloads all editors after the restore dialog, since the restore may have
                    // changed the configuration they display.
                    this.LoadData();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        /// <summary>
        /// The button edit backup path_ button click.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void BackupPathButtonEdit_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (EventsEnabled)
                {
                    // Tag is "reset" or "edit" as set in the designer; any other tag falls through
                    // both branches of the helper.
                    var action = (string)e.Button.Tag;
                    this.DoUpdatesAfterBackupTargetPathButtonClicked(action);
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        /// <summary>
        /// The button edit backup path_edit value changed.
        /// </summary>
        /// <param name="sender">
        /// The sender.
        /// </param>
        /// <param name="e">
        /// The e.
        /// </param>
        private void buttonEditBackupPath_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // LoadData sets the backup path text with events off, so this handler does nothing
                // then and LoadData calls both helpers itself.
                if (EventsEnabled)
                {
                    // Order matters only for display: first the reset button state, then the file
                    // list for the new folder.
                    this.DoEventsAfterBackupPathChanged();
                    this.DoEventsAfterBackupPathOrContentsChanged();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        #endregion

        private void checkEditDataSourceLocalPath_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The two radio buttons share RadioGroupIndex 1 in the designer, so checking one
                // unchecks the other and each handler enables only its own editor.
                this.DataSourcePathButtonEdit.Enabled = this.checkEditDataSourceLocalPath.Checked;
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void checkEditDataSourceUrl_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                this.DataSourceUrlTextEdit.Enabled = this.checkEditDataSourceUrl.Checked;
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }



        #region Private Methods

        private void DoUpdatesAfterDataFolderPathButtonClicked(string action)
        {
            // The text holds the path to the data folder's marker file, so its Parent directory is
            // what the folder browser preselects; for example an expanded "C:\Data\folder.eddata"
            // preselects "C:\Data".
            if (action == "edit")
            {
                if (DataSourcePathButtonEdit.Text.Length > 0)
                    folderBrowser.SelectedPath = new DirectoryInfo(Config.ApplyPathParams(DataSourcePathButtonEdit.Text, false)).Parent.FullName;
                // Strings is not null-checked here, unlike in InitializeStrings.
                folderBrowser.Description = Strings.ChooseProgramDataFolderCaption;

                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    var path = folderBrowser.SelectedPath;
                    // A folder is accepted only if it contains folder.eddata; the stored text is
                    // that file's path, not the folder's.
                    var dataFile = string.Format("{0}\\{1}", path, "folder.eddata");
                    // Replaces the expanded values of "{U}" and "{D}" with the placeholders
                    // themselves, "{U}" first, so the stored path keeps the placeholder form.
                    if (File.Exists(dataFile))
                        DataSourcePathButtonEdit.Text = dataFile.Replace(Config.ApplyPathParams("{U}", false), "{U}").Replace(Config.ApplyPathParams("{D}", false), "{D}");
                    else
                        throw new Exception("Selected folder is not valid data folder - folder.eddata file not found");
                }
            }
            else if (action == "copy")
            {
                // The source folder is the parent of the current marker file path, expanded
                // through ApplyPathParams.
                var dataFolder = new DirectoryInfo(Config.ApplyPathParams(DataSourcePathButtonEdit.Text, false)).Parent;
                folderBrowser.SelectedPath = dataFolder.FullName;

                folderBrowser.Description = Strings.ChooseProgramDataFolderCaption;
                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    var path = folderBrowser.SelectedPath;
                    var dataFile = string.Format("{0}\\{1}", path, "folder.eddata");

                    // Copying is refused when the target already holds folder.eddata, so an
                    // existing data folder is never overwritten.
                    if (!File.Exists(dataFile))
                    {
                        Config.CopyDataFolder(dataFolder.FullName, path);
                        // After CopyDataFolder the editor shows whatever Config.DataSource holds
                        // at that point rather than the target path typed in.
                        DataSourcePathButtonEdit.Text = Config.DataSource;
                    }
                    else
                        throw new Exception("Selected folder already contains database files - if you want to use this location then first delete folder contents");

                }
            }
        }

        private void DoUpdatesAfterBackupTargetPathButtonClicked(string action)
        {
            if (action == "edit")
            {
                // The browser opens at the current backup path text as shown, without placeholder
                // expansion.
                folderBrowser.SelectedPath = BackupPathButtonEdit.Text;
                folderBrowser.Description = Strings.ChooseBackupTargetFolderCaption;
                if (folderBrowser.ShowDialog() == DialogResult.OK)
                {
                    this.BackupPathButtonEdit.Text = folderBrowser.SelectedPath;
                }
            }
            else if (action == "reset")
            {
                // Setting the default path also triggers the EditValueChanged handler, which
                // disables this reset button and rescans the list.
                this.BackupPathButtonEdit.Text = ConfigDefaults.DefaultBackupTargetFolder;

            }
        }

        private void DoEventsAfterBackupPathChanged()
        {
            // Buttons[0] is the "reset" button added first in the designer; it is enabled only
            // while the path differs from ConfigDefaults.DefaultBackupTargetFolder.
            this.BackupPathButtonEdit.Properties.Buttons[0].Enabled = BackupPathButtonEdit.Text != ConfigDefaults.DefaultBackupTargetFolder;
        }

        private static void DoActionsAfterOpenLogFileClicked()
        {
            // The log file path is given to Process.Start only when the file exists.
            var logFile = Config.LogFile;
            if (File.Exists(logFile))
            {
                Process.Start(logFile);
            }
            else
                throw new FileNotFoundException(string.Format(Strings.FileX0NotFound, logFile));
        }

        private void DoEventsAfterBackupPathOrContentsChanged()
        {
            // The path text is expanded through ApplyPathParams before the directory check, so
            // placeholder paths can be scanned.
            var backupPath = Config.ApplyPathParams(BackupPathButtonEdit.Text, false);
            if (!string.IsNullOrEmpty(backupPath) &&
                Directory.Exists(backupPath))
            {
                BackupFilesListBoxControl.Items.Clear();
                // Matches files named "*" followed by the backup file extension; each becomes a
                // FileListBoxItem showing only the file name.
                foreach (var file in Directory.GetFiles(backupPath, "*" + Config.BackupConfig.FileExtension))
                {
                    BackupFilesListBoxControl.Items.Add(new FileListBoxItem(file));
                }
                // Restore button and list are enabled only when at least one backup file was
                // found.
                this.simpleButtonExecuteRestore.Enabled = this.BackupFilesListBoxControl.Enabled = (this.BackupFilesListBoxControl.ItemCount > 0);
            }
            else
            {
                // When the folder is missing or empty, the list is not cleared; old entries stay
                // visible but the list and restore button are disabled.
                simpleButtonExecuteRestore.Enabled = this.BackupFilesListBoxControl.Enabled = false;
            }
        }

        protected override bool DataSourceCommitChanges()
        {
            // Editor values are written into Config before the base commit runs; the method always
            // reports success.
            this.SaveData();
            base.DataSourceCommitChanges();
            return true;
        }

        private void LoadData()
        {
            try
            {
                // EventsUpdater disables the EventsEnabled-guarded handlers while editors are
                // filled, so setting texts here does not run button or backup path logic; Dispose
                // in finally turns them back on even if filling fails.
                EventsUpdater evdisable = new EventsUpdater(this) { EventsEnabled = false };
                try
                {
                    this.documentsListDateFilterEdit.Properties.Items.Clear();
                    // The combo lists enum names; the current filter value is shown by its name,
                    // and SaveData parses the name back to the enum's int value.
                    this.documentsListDateFilterEdit.Properties.Items.AddRange(Enum.GetNames(typeof(DateRangeFilterEnum)));
                    this.documentsListDateFilterEdit.EditValue = Enum.GetName(typeof(DateRangeFilterEnum), FilterConfig.DocumentsDateFilter);

                    var dataSource = Config.DataSource;
                    // Only the matching radio button is set and its editor enabled; the other
                    // editor is disabled and keeps its previous text.
                    if (Config.DataSourceIsService)
                    {
                        DataSourceUrlTextEdit.Text = dataSource;
                        DataSourceUrlTextEdit.Enabled = checkEditDataSourceUrl.Checked = true;
                        DataSourcePathButtonEdit.Enabled = false;

                    }
                    else
                    {
                        DataSourcePathButtonEdit.Text = Config.DataSource;
                        DataSourcePathButtonEdit.Enabled = checkEditDataSourceLocalPath.Checked = true;
                        DataSourceUrlTextEdit.Enabled = false;
                    }

                    this.SerialKeyTextEdit.Text = Config.SoftwareID;
                    memoEditPreRunEvents.Text = Config.CommandOnAppInitialize;
                    memoEditPostRunEvents.Text = Config.CommandOnAppTerminate;
                    BackupPathButtonEdit.Text = Config.BackupConfig.TargetFolder;

                }
                finally
                {
                    evdisable.Dispose();
                }

                // Called after events are re-enabled, replacing the EditValueChanged work that was
                // suppressed while the backup path was set.
                DoEventsAfterBackupPathChanged();
                DoEventsAfterBackupPathOrContentsChanged();
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private void SaveData()
        {
            // The selected name is parsed back to DateRangeFilterEnum and cast to int before
            // comparing with the stored filter.
            var docsFilter = (int)Enum.Parse(typeof(DateRangeFilterEnum), (string)documentsListDateFilterEdit.EditValue);
            if (Config.FilterConfig.DocumentsDateFilter != docsFilter)
                Config.FilterConfig.DocumentsDateFilter = docsFilter;

            if (Config.SoftwareID != this.SerialKeyTextEdit.Text)
                Config.SoftwareID = this.SerialKeyTextEdit.Text;

            // The local path wins when its radio is checked and non-empty; the URL is written only
            // when its radio is checked, non-empty and different. With the checked editor empty,
            // the data source is left as it is.
            if (this.checkEditDataSourceLocalPath.Checked &&
                this.DataSourcePathButtonEdit.Text.Length > 0)
            {
                if (Config.DataSource != DataSourcePathButtonEdit.Text)
                    Config.DataSource = DataSourcePathButtonEdit.Text;
            }
            else if (this.checkEditDataSourceUrl.Checked && 
                this.DataSourceUrlTextEdit.Text.Length > 0 &&
                Config.DataSource != DataSourceUrlTextEdit.Text)
            {
                Config.DataSource = DataSourceUrlTextEdit.Text;
            }
            // Each setting is assigned only when it differs from the value already in Config.
            if (Config.CommandOnAppInitialize != memoEditPreRunEvents.Text)
                Config.CommandOnAppInitialize = memoEditPreRunEvents.Text;
            if (Config.CommandOnAppTerminate != memoEditPostRunEvents.Text)
                Config.CommandOnAppTerminate = memoEditPostRunEvents.Text;

            if (Config.BackupConfig.TargetFolder != BackupPathButtonEdit.Text)
                Config.BackupConfig.TargetFolder = BackupPathButtonEdit.Text;

        }

        private void DoEventsAfterRecordSaved()
        {
            // Category buttons are reloaded only when a main form UI exists.
            if (MainFormUI.Default != null)
            {
                MainFormUI.Default.ReloadCategoryButtons();
            }
        }

        #endregion


        /// <summary>
        /// Returns the database file taken from a SQLite connection string through
        /// SqliteConnectionString.
        /// </summary>
        private static string GetDatabaseFile(string connection)
        {
            return SqliteConnectionString.GetDatabaseFile(connection);
        }

        private static string GetConnectionString(string connection, string file)
        {
            // Returns the connection string with its database file replaced by the given file.
            return SqliteConnectionString.SetDatabaseFile(connection, file);
        }

        /// <summary>
        /// List entry for one backup file: the list displays Name through ToString, and restore
        /// uses FullName.
        /// </summary>
        private class FileListBoxItem
        {
            public FileListBoxItem(string file)
            {
                FullName = file;
                // Path.GetFileName strips the folder, so "C:\Backups\a.zip" displays as "a.zip".
                Name = Path.GetFileName(file);
            }

            public string Name { get; private set; }
            public string FullName { get; private set; }

            public override string ToString()
            {
                return Name;
            }
        }
    }
}
