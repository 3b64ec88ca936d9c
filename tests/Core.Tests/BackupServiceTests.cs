/*
 * xUnit builds a new instance for every test, so each test gets its own temporary root with a data
 * folder that holds a database file and an attachment under Files, and Dispose deletes the whole
 * tree. The tests drive BackupService only through RunBackup and RunRestore, with a small
 * in-memory settings object. They check which archives appear in the target folder, that the Last*
 * dates are written back into the settings, that Progress and Failure fire, and that cancelling
 * leaves nothing behind.
 */
using System;
using System.IO;
using System.Linq;
using Solritro.Backup.Core;
using Xunit;

namespace Tormelio.Tests
{
    public class BackupServiceTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so parallel test runs never share a
        /// folder.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "backup-" + Guid.NewGuid().ToString("N"));
        private string Data { get { return Path.Combine(root, "data"); } }
        private string Target { get { return Path.Combine(root, "target"); } }

        /// <summary>
        /// The target folder is deliberately not created here, so the tests rely on RunBackup
        /// creating it.
        /// </summary>
        public BackupServiceTests()
        {
            Directory.CreateDirectory(Path.Combine(Data, "Files"));
            File.WriteAllText(Path.Combine(Data, "folder.eddata"), "database");
            File.WriteAllText(Path.Combine(Data, "Files", "a.dat"), "attachment");
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        [Fact]
        public void BackupWritesTheDueArchivesAndRestoreBringsTheFilesBack()
        {
            // Daily and yearly are due because their dates are null, and monthly is not because it
            // already ran today, so exactly a daily and a yearly archive are expected.
            var settings = new Settings { HistoryDays = 7, HistoryMonths = 3, HistoryYears = 2, LastMonthly = DateTime.Today };
            // The extension is given without a dot here and with one in the other tests, and both
            // are expected to produce ".zip" names.
            var service = new BackupService("zip");
            int progressCalls = 0;
            service.Progress += (s, e) => progressCalls++;

            Assert.True(service.RunBackup(settings, Data, Target, false));
            string today = DateTime.Today.ToString("yyyy-MM-dd");
            // Sorting makes the check independent of the order the file system lists files in,
            // with "daily" before "yearly".
            Assert.Equal(new[] { today + ".daily.zip", today + ".yearly.zip" },
                Directory.GetFiles(Target).Select(Path.GetFileName).OrderBy(n => n).ToArray());
            Assert.Equal(DateTime.Today, settings.LastDaily);
            Assert.Equal(DateTime.Today, settings.LastYearly);
            Assert.True(progressCalls > 0);

            // nothing is due any more; a manual backup still writes its archive
            Assert.True(service.RunBackup(settings, Data, Target, false));
            // Both due dates are now today, so an automatic run adds no file and the count stays
            // at 2.
            Assert.Equal(2, Directory.GetFiles(Target).Length);
            // The last argument marks a manual backup, which is written whether or not anything is
            // due, and LastBackupFile names it.
            Assert.True(service.RunBackup(settings, Data, Target, true));
            Assert.Equal(Path.Combine(Target, today + ".manual.zip"), service.LastBackupFile);

            // Changing the attachment first shows that the restore overwrites an existing file
            // rather than skipping it.
            File.WriteAllText(Path.Combine(Data, "Files", "a.dat"), "changed");
            Assert.True(service.RunRestore(service.LastBackupFile, Data));
            Assert.Equal("attachment", File.ReadAllText(Path.Combine(Data, "Files", "a.dat")));
        }

        [Fact]
        public void OldArchivesBeyondTheHistoryAreDeleted()
        {
            Directory.CreateDirectory(Target);
            // With HistoryDays = 2, a daily archive from three days ago lies beyond the history
            // and is expected to go, while yesterday's stays.
            string old = Path.Combine(Target, DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd") + ".daily.zip");
            string kept = Path.Combine(Target, DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + ".daily.zip");
            // A monthly archive of the same age falls inside HistoryMonths = 1, so age alone does
            // not remove it: each kind is judged by its own history.
            string monthly = Path.Combine(Target, DateTime.Today.AddDays(-3).ToString("yyyy-MM-dd") + ".monthly.zip");
            File.WriteAllText(old, "");
            File.WriteAllText(kept, "");
            File.WriteAllText(monthly, "");
            var settings = new Settings { HistoryDays = 2, HistoryMonths = 1, HistoryYears = 1 };

            Assert.True(new BackupService(".zip").RunBackup(settings, Data, Target, false));
            Assert.False(File.Exists(old));
            Assert.True(File.Exists(kept));
            Assert.True(File.Exists(monthly));
        }

        [Fact]
        public void CancelStopsTheBackupAndLeavesNoArchive()
        {
            var service = new BackupService(".zip");
            // Cancel is requested from the very first progress report, so the backup is stopped
            // early.
            service.Progress += (s, e) => service.CancelRequest();
            File.WriteAllText(Path.Combine(Data, "b.dat"), "more");

            Assert.False(service.RunBackup(new Settings(), Data, Target, true));
            // GetFiles throws if the folder is missing, so this also expects the target folder to
            // exist after a cancelled run.
            Assert.Empty(Directory.GetFiles(Target));
            Assert.Null(service.LastBackupFile);
        }

        [Fact]
        public void AFailureIsReportedAndReturnsFalse()
        {
            var service = new BackupService(".zip");
            Exception reported = null;
            service.Failure += (s, e) => reported = e.Exception;

            // A missing archive is reported through Failure with the original
            // FileNotFoundException instead of being thrown to the caller.
            Assert.False(service.RunRestore(Path.Combine(root, "missing.zip"), Data));
            Assert.IsType<FileNotFoundException>(reported);
            // The exception from this second failure is not checked; only the false result is.
            Assert.False(service.RunBackup(new Settings(), Path.Combine(root, "no-such-folder"), Target, true));
        }

        /// <summary>
        /// Plain auto-properties, so the tests can read back the Last* dates RunBackup writes;
        /// InstallDate is left at its default.
        /// </summary>
        private class Settings : IBackupSettings
        {
            public int HistoryDays { get; set; }
            public int HistoryMonths { get; set; }
            public int HistoryYears { get; set; }
            public DateTime InstallDate { get; set; }
            public DateTime? LastDaily { get; set; }
            public DateTime? LastMonthly { get; set; }
            public DateTime? LastYearly { get; set; }
        }
    }
}
