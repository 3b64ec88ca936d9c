/*
 * Backs up a folder by zipping it once into a temporary file and copying that archive under one
 * name per kind that is due. It then records the new dates in the settings and deletes daily,
 * monthly and yearly archives older than their history; manual archives are left out of the
 * pruning. Restore extracts an archive over a folder. Both report through the Progress and Failure
 * events, catch their own exceptions and return false on failure. Both also check the cancel flag
 * that CancelRequest sets and that each run clears when it starts.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Solritro.Backup.Core
{
    /// <summary>
    /// Zips a data folder into dated archives and keeps a daily, monthly and yearly history.
    /// Archives are named "{yyyy-MM-dd}.{kind}{extension}", kind being daily, monthly, yearly or manual.
    /// </summary>
    public class BackupService
    {
        private const string DateFormat = "yyyy-MM-dd";

        /// <summary>
        /// Volatile, so a CancelRequest made from another thread is seen by the running loops.
        /// </summary>
        private volatile bool cancelRequested;

        public BackupService(string fileExtension)
        {
            // Null or empty gives ".zip", and a missing dot is added, so "bak" becomes ".bak".
            FileExtension = string.IsNullOrEmpty(fileExtension) ? ".zip"
                : (fileExtension.StartsWith(".") ? fileExtension : "." + fileExtension);
        }

        #region Events

        public class ProgressEventArgs : EventArgs
        {
            public ProgressEventArgs(int pctTotal, int pctAction, string processingItem)
            {
                PctTotal = pctTotal;
                PctAction = pctAction;
                ProcessingItem = processingItem;
            }

            /// <summary>
            /// PctTotal is the progress of the whole run; PctAction is that of the current step,
            /// zipping or copying.
            /// </summary>
            public int PctTotal { get; private set; }
            public int PctAction { get; private set; }
            public string ProcessingItem { get; private set; }
        }

        public class ErrorEventArgs : EventArgs
        {
            public ErrorEventArgs(Exception exception)
            {
                Exception = exception;
            }

            public Exception Exception { get; private set; }
        }

        public event EventHandler<ProgressEventArgs> Progress;
        public event EventHandler<ErrorEventArgs> Failure;

        #endregion

        public string FileExtension { get; private set; }

        /// <summary>
        /// Path of the archive the last backup wrote.
        /// </summary>
        public string LastBackupFile { get; private set; }

        /// <summary>
        /// Asks the running backup or restore to stop at the next file.
        /// </summary>
        public void CancelRequest()
        {
            // Only checked between files in ZipFolder and RunRestore. Once zipping is done, the
            // copies and the pruning in RunBackup run to the end.
            cancelRequested = true;
        }

        /// <summary>
        /// Writes the archives that are due (a day, month or year after the last one) and a manual one
        /// when asked, then deletes the archives past the history. Returns false when cancelled or failed.
        /// </summary>
        public bool RunBackup(IBackupSettings settings, string fromFolder, string toFolder, bool manual)
        {
            // A request made before this run started is discarded.
            cancelRequested = false;
            string tempFile = null;
            try
            {
                DateTime today = DateTime.Today;
                var kinds = new List<string>();
                // Manual archives are written whenever asked and change none of the dates in the
                // settings.
                if (manual)
                    kinds.Add("manual");
                if (IsDue(settings.LastDaily, today, d => d.Date))
                    kinds.Add("daily");
                if (IsDue(settings.LastMonthly, today, d => new DateTime(d.Year, d.Month, 1)))
                    kinds.Add("monthly");
                if (IsDue(settings.LastYearly, today, d => new DateTime(d.Year, 1, 1)))
                    kinds.Add("yearly");
                // With nothing due and no manual request it returns true without touching the
                // folders.
                if (kinds.Count == 0)
                    return true;

                Directory.CreateDirectory(toFolder);
                // The zip goes to a uniquely named .tmp file that no kind's name pattern matches,
                // and the finally block deletes it on every path.
                tempFile = Path.Combine(toFolder, Guid.NewGuid().ToString("N") + ".tmp");
                // steps counts one for zipping plus one per copy, so zipping fills the first share
                // of the total. With two kinds it reports up to 33, then the copies report 66 and
                // 100.
                if (!ZipFolder(fromFolder, tempFile, kinds.Count + 1))
                    return false;

                for (int i = 0; i < kinds.Count; i++)
                {
                    string target = Path.Combine(toFolder, today.ToString(DateFormat, CultureInfo.InvariantCulture) + "." + kinds[i] + FileExtension);
                    // An archive of the same date and kind is overwritten, so a second manual
                    // backup on one day replaces the first.
                    File.Copy(tempFile, target, true);
                    LastBackupFile = target;
                    OnProgress(100 * (i + 2) / (kinds.Count + 1), 100, target);
                }

                // Dates are stored only after every copy has succeeded. A cancel or a failure
                // leaves them as they were, so the kind is due again next time.
                if (kinds.Contains("daily"))
                    settings.LastDaily = today;
                if (kinds.Contains("monthly"))
                    settings.LastMonthly = today;
                if (kinds.Contains("yearly"))
                    settings.LastYearly = today;

                // Example: HistoryDays 7 with today the 10th gives keepFrom the 3rd, so daily
                // archives dated the 3rd or earlier are deleted.
                DeleteOld(toFolder, "daily", today.AddDays(-settings.HistoryDays));
                DeleteOld(toFolder, "monthly", today.AddMonths(-settings.HistoryMonths));
                DeleteOld(toFolder, "yearly", today.AddYears(-settings.HistoryYears));
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions go to the Failure event instead of the caller.
                OnFailure(ex);
                return false;
            }
            finally
            {
                if (tempFile != null && File.Exists(tempFile))
                    File.Delete(tempFile);
            }
        }

        /// <summary>
        /// Unzips an archive over the target folder. Returns false when cancelled or failed.
        /// </summary>
        public bool RunRestore(string sourceZipFile, string targetFolder)
        {
            cancelRequested = false;
            try
            {
                using (ZipArchive archive = ZipFile.OpenRead(sourceZipFile))
                {
                    // An empty archive skips the loop, so the percentage division never runs.
                    int count = archive.Entries.Count, done = 0;
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        if (cancelRequested)
                            return false;
                        // Backslashes in entry names become slashes before the name is joined with
                        // the target folder.
                        string target = Path.Combine(targetFolder, entry.FullName.Replace('\\', '/'));
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        // Entries with an empty Name are folder entries, so only their directory
                        // is created.
                        if (entry.Name.Length > 0)
                            entry.ExtractToFile(target, true);
                        done++;
                        OnProgress(100 * done / count, 100, entry.FullName);
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                OnFailure(ex);
                return false;
            }
        }

        #region Private Methods

        private static bool IsDue(DateTime? last, DateTime today, Func<DateTime, DateTime> period)
        {
            // Both dates are cut to the start of their period before comparing, so a monthly
            // backup is due once the calendar month changes: last on the 31st, today the 1st of
            // the next month. A null last date becomes MinValue and is always due.
            return period(last ?? DateTime.MinValue) < period(today);
        }

        private bool ZipFolder(string fromFolder, string zipFile, int steps)
        {
            string root = Path.GetFullPath(fromFolder);
            string[] files = Directory.GetFiles(root, "*", SearchOption.AllDirectories);
            using (ZipArchive archive = ZipFile.Open(zipFile, ZipArchiveMode.Create))
            {
                for (int i = 0; i < files.Length; i++)
                {
                    if (cancelRequested)
                        return false;
                    // Entry names are relative to the root and use forward slashes, so
                    // C:\Data\a\b.txt under root C:\Data is stored as a/b.txt.
                    string name = files[i].Substring(root.Length).TrimStart('/', '\\').Replace('\\', '/');
                    // FileShare.ReadWrite lets files still open for writing elsewhere be read.
                    using (var source = new FileStream(files[i], FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                    using (Stream target = archive.CreateEntry(name).Open())
                        source.CopyTo(target);
                    // pctAction is the share of files done; dividing it by steps maps it into
                    // zipping's share of the total.
                    int pctAction = 100 * (i + 1) / files.Length;
                    OnProgress(pctAction / steps, pctAction, name);
                }
            }
            return true;
        }

        private static void DeleteOld(string folder, string kind, DateTime keepFrom)
        {
            // The pattern matches any name containing "." plus the kind. Only names that start
            // with a valid yyyy-MM-dd date on or before keepFrom are deleted; all others are left.
            foreach (string file in Directory.GetFiles(folder, "*." + kind + "*"))
            {
                DateTime date;
                string name = Path.GetFileName(file);
                if (name.Length > DateFormat.Length
                    && DateTime.TryParseExact(name.Substring(0, DateFormat.Length), DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out date)
                    && date <= keepFrom)
                    File.Delete(file);
            }
        }

        private void OnProgress(int pctTotal, int pctAction, string item)
        {
            // Handlers run synchronously on the thread doing the backup or restore.
            if (Progress != null)
                Progress(this, new ProgressEventArgs(pctTotal, pctAction, item));
        }

        private void OnFailure(Exception ex)
        {
            if (Failure != null)
                Failure(this, new ErrorEventArgs(ex));
        }

        #endregion
    }
}
