/*
 * Each test gets a unique registry key under HKCU\Software\TormelioTests and a temporary folder
 * with app and data subfolders. ClientConfiguration is built on a deployment-mode path helper
 * pointing at those folders. Write sets a spread of values and flushes them; AssertRead then opens
 * a second instance on the same key, so the checks prove the values went through the registry and
 * not just through memory. The tests cover defaults, path tokens, copying the data folder, how the
 * data source kind is decided, and export and import of the key through stub command-line tools.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Solritro.Client.Core;
using Solritro.Client.Core.Gui;
using Solritro.Client.Core.Tools;
using Tormelio.Client.Core.Configuration;
using Xunit;

namespace Tormelio.Tests
{
    public class ClientConfigurationTests : IDisposable
    {
        /// <summary>
        /// The path is relative to HKEY_CURRENT_USER.
        /// </summary>
        private const string TestRoot = @"Software\TormelioTests";
        private readonly string keyPath = TestRoot + @"\" + Guid.NewGuid().ToString("N");
        private readonly string root = Path.Combine(Path.GetTempPath(), "cfg-" + Guid.NewGuid().ToString("N"));
        private readonly IPathHelper paths;

        public ClientConfigurationTests()
        {
            Directory.CreateDirectory(Path.Combine(root, "app"));
            Directory.CreateDirectory(Path.Combine(root, "data"));
            // {S} and {P} are root/app\, {D} and {A} are root/data\
            paths = new PathHelper.DeploymentModeHelper("TormelioTest", Path.Combine(root, "data"), Path.Combine(root, "app"));
        }

        public void Dispose()
        {
            // false stops the call from throwing when a test never flushed and so never created
            // the key.
            Registry.CurrentUser.DeleteSubKeyTree(keyPath, false);
            // The shared parent is removed only when it is empty, so keys that other test
            // instances are still using survive; OpenSubKey gives null when the parent is already
            // gone.
            using (var key = Registry.CurrentUser.OpenSubKey(TestRoot))
            {
                if (key != null && key.SubKeyCount == 0 && key.ValueCount == 0)
                    Registry.CurrentUser.DeleteSubKey(TestRoot, false);
            }
            Directory.Delete(root, true);
        }

        private ClientConfiguration Write()
        {
            // Nothing reaches the registry until Flush, so a reader sees these values only because
            // of the last call.
            var config = new ClientConfiguration(paths, keyPath);
            config.Language = "de";
            config.SoftwareID = "KEY-123";
            config.DataSource = @"{D}Data\folder.eddata";
            // CRLF, quotes and an ampersand check that multi-line text with shell characters
            // round-trips unchanged.
            config.CommandOnAppInitialize = "echo one\r\necho \"two\" & three";
            // Hours and minutes are set so the round trip must keep the time of day, not just the
            // date.
            config.InstallDate = new DateTime(2026, 3, 1, 8, 30, 0);
            config.DefaultValues.LastRibbonMinimizedState = true;
            config.BackupConfig.TargetFolder = @"{D}Backups";
            config.BackupConfig.HistoryDays = 3;
            config.BackupConfig.LastDaily = new DateTime(2026, 3, 2);
            config.FilterConfig.DocumentsDateFilter = (int)DateRangeFilterEnum.AllRecords;
            config.Flush();
            return config;
        }

        private void AssertRead(ClientConfiguration written)
        {
            // A fresh instance on the same key reads everything from the registry.
            var read = new ClientConfiguration(paths, keyPath);
            Assert.Equal("de", read.Language);
            Assert.Equal("KEY-123", read.SoftwareID);
            Assert.Equal(@"{D}Data\folder.eddata", read.DataSource);
            Assert.Equal(written.CommandOnAppInitialize, read.CommandOnAppInitialize);
            Assert.Equal(new DateTime(2026, 3, 1, 8, 30, 0), read.InstallDate);
            Assert.True(read.DefaultValues.LastRibbonMinimizedState);
            Assert.Equal(@"{D}Backups", read.BackupConfig.TargetFolder);
            Assert.Equal(3, read.BackupConfig.HistoryDays);
            Assert.Equal(new DateTime(2026, 3, 2), read.BackupConfig.LastDaily);
            // LastMonthly was never set, so it must come back as null and not as a default date.
            Assert.Null(read.BackupConfig.LastMonthly);
            Assert.Equal((int)DateRangeFilterEnum.AllRecords, read.FilterConfig.DocumentsDateFilter);
            // SourceFolder is derived from DataSource by cutting at the last backslash:
            // "{D}Data\folder.eddata" gives "{D}Data", with the token left unexpanded.
            Assert.Equal(@"{D}Data", read.BackupConfig.SourceFolder);
            // Write never sets ComputerID, yet both instances must agree on it.
            Assert.Equal(written.ComputerID, read.ComputerID);
        }

        [Fact]
        public void FlushedSettingsAreReadByANewInstance()
        {
            var written = Write();
            AssertRead(written);

            // Unflushed changes stay in memory; a cleared date is removed by the next Flush.
            written.SoftwareID = "CHANGED";
            Assert.Equal("KEY-123", new ClientConfiguration(paths, keyPath).SoftwareID);
            // Clearing the date and flushing must remove the stored value, not leave the old date
            // behind.
            written.BackupConfig.LastDaily = null;
            written.Flush();
            Assert.Null(new ClientConfiguration(paths, keyPath).BackupConfig.LastDaily);
        }

        [Fact]
        public void NewConfigurationHasDefaults()
        {
            var config = new ClientConfiguration(paths, keyPath);
            Assert.Equal(string.Empty, config.DataSource);
            Assert.False(config.DataSourceIsPath || config.DataSourceIsService);
            Assert.Equal(config.ConfigDefaults.DefaultBackupTargetFolder, config.BackupConfig.TargetFolder);
            // The key is reported in the "HKCU\" form, the same form later passed to
            // RegistryBackup.
            Assert.Equal(@"HKCU\" + keyPath, config.BackupConfig.RegistryKey);
            // With nothing stored, InstallDate defaults to the current time, so it must lie within
            // a minute of now.
            Assert.True(DateTime.Now - config.InstallDate < TimeSpan.FromMinutes(1));
            // The pattern expects four groups of four uppercase hex digits joined by hyphens, such
            // as "0A1B-2C3D-4E5F-6789".
            Assert.Matches("^[0-9A-F]{4}(-[0-9A-F]{4}){3}$", config.ComputerID);
        }

        [Fact]
        public void PathTokensExpandAndFoldersAreCreatedOnRequest()
        {
            var config = new ClientConfiguration(paths, keyPath);
            // {S} expands to a path that already ends in a separator, so "{S}x" is that path
            // followed directly by "x".
            Assert.Equal(paths.ProgramStartupPath + "x", config.ApplyPathParams("{S}x", true));
            Assert.Equal(paths.ProgramDataDirectory + "a", config.ApplyPathParams("{D}a", false));
            // With false as the second argument, the folder is only named and not created.
            Assert.False(Directory.Exists(Path.Combine(root, "data", "a")));
            // {A} also maps to the data folder, and true creates the whole chain, including the
            // intermediate folder b.
            config.ApplyPathParams(@"{A}b\c", true);
            Assert.True(Directory.Exists(Path.Combine(root, "data", "b", "c")));
        }

        [Fact]
        public void CopyDataFolderCopiesContentAndPointsDataSourceAtIt()
        {
            Directory.CreateDirectory(Path.Combine(root, "app", "Files", "Attachments"));
            File.WriteAllText(Path.Combine(root, "app", "Files", "folder.eddata"), "db");
            File.WriteAllText(Path.Combine(root, "app", "Files", "Attachments", "a.dat"), "a");
            Directory.CreateDirectory(Path.Combine(root, "data", "Data"));
            // This file exists only in the destination, so the copy must merge into the folder
            // rather than replace it.
            File.WriteAllText(Path.Combine(root, "data", "Data", "a.dat"), "kept");

            var config = new ClientConfiguration(paths, keyPath);
            // The source has an extra backslash after {S}, and the copy is expected to tolerate
            // it.
            config.CopyDataFolder(@"{S}\Files\", @"{D}Data\");

            // DataSource is set to the destination plus the database file name, still in token
            // form.
            Assert.Equal(@"{D}Data\folder.eddata", config.DataSource);
            Assert.True(config.DataSourceIsPath);
            Assert.Equal("db", File.ReadAllText(Path.Combine(root, "data", "Data", "folder.eddata")));
            Assert.Equal("a", File.ReadAllText(Path.Combine(root, "data", "Data", "Attachments", "a.dat")));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(root, "data", "Data", "a.dat")));
            // A missing source folder must throw rather than silently create an empty destination.
            Assert.Throws<DirectoryNotFoundException>(() => config.CopyDataFolder("{S}Missing", "{D}Other"));
        }

        [Theory]
        [InlineData("net.tcp://server:8090/tormelio.svc", true, false)]
        [InlineData("http://server:8090/tormelio.svc", true, false)]
        [InlineData(@"{U}\Files\folder.eddata", false, true)]
        [InlineData(@"D:\Data\folder.eddata", false, true)]
        public void DataSourceKindFollowsTheStoredForm(string dataSource, bool isService, bool isPath)
        {
            var config = new ClientConfiguration(paths, keyPath) { DataSource = dataSource };
            Assert.Equal(isService, config.DataSourceIsService);
            Assert.Equal(isPath, config.DataSourceIsPath);
            // For paths, SourceFolder is the text before the last backslash, so
            // @"D:\Data\folder.eddata" gives "D:\Data"; for services it is empty.
            Assert.Equal(isService ? string.Empty : dataSource.Substring(0, dataSource.LastIndexOf('\\')),
                         config.BackupConfig.SourceFolder);
        }

        [Fact]
        public void RegistryBackupExportsAndImportsTheConfigurationKey()
        {
            // This walks up from the test output folder to the first folder that contains
            // stubs\reg. At the drive root GetDirectoryName returns null, which ends the loop and
            // fails the assertion.
            string stubs = AppDomain.CurrentDomain.BaseDirectory;
            while (stubs != null && !Directory.Exists(Path.Combine(stubs, "stubs", "reg")))
                stubs = Path.GetDirectoryName(stubs.TrimEnd(Path.DirectorySeparatorChar));
            Assert.NotNull(stubs);

            string comSpec = Environment.GetEnvironmentVariable("ComSpec");
            string path = Environment.GetEnvironmentVariable("PATH");
            // Environment variables belong to the whole process, so they are swapped only while
            // holding the shared lock, which keeps out other code that locks the same object.
            lock (ServiceLock.Sync)
            {
                try
                {
                    // Commands started through ComSpec or found on PATH now resolve to the stub
                    // tools in the stubs folder.
                    Environment.SetEnvironmentVariable("ComSpec", Path.Combine(stubs, "stubs", "cmd", "cmd"));
                    Environment.SetEnvironmentVariable("PATH", Path.Combine(stubs, "stubs", "reg") + Path.PathSeparator + path);

                    var written = Write();
                    // The name is joined with a literal backslash; the check below reads the same
                    // file through Path.Combine.
                    string file = Path.Combine(root, "data") + @"\PC01.LocalConfiguration.reg";
                    RegistryBackup.BackupRegistry(written.BackupConfig.RegistryKey, file);
                    Assert.Contains("\"SoftwareID\"=\"KEY-123\"", File.ReadAllText(Path.Combine(root, "data", "PC01.LocalConfiguration.reg")));

                    // Deleting the key first proves that the values seen afterwards come from the
                    // import and are not left over.
                    Registry.CurrentUser.DeleteSubKeyTree(keyPath);
                    Assert.Equal(string.Empty, new ClientConfiguration(paths, keyPath).SoftwareID);

                    RegistryBackup.RestoreRegistry(file);
                    AssertRead(written);
                }
                finally
                {
                    // The finally block restores both variables even when an assertion fails, and
                    // it still runs inside the lock.
                    Environment.SetEnvironmentVariable("ComSpec", comSpec);
                    Environment.SetEnvironmentVariable("PATH", path);
                }
            }
        }
    }
}
