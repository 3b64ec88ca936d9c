/*
 * Tests the desktop client's trial countdown, its activation check and a full start-up run. The
 * last test seeds a data file with an old workstation record, imports settings through REG.EXE,
 * starts the program under mono and reads its log. Child processes get HOME and XDG_CONFIG_HOME
 * redirected into a per-test temporary folder, so the log path the test builds points at where the
 * program writes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DorvaNia.Tormelio.Client.Win.Forms;
using Solritro.Client.Core.Tools;
using Tormelio.Client.Core.Configuration;
using Tormelio.Data.Types;
using Xunit;

namespace Tormelio.Tests
{
    public class StartTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own empty folder, and
        /// Dispose removes it recursively.
        /// </summary>
        private readonly string home = Path.Combine(Path.GetTempPath(), "start-" + Guid.NewGuid().ToString("N"));

        public StartTests()
        {
            Directory.CreateDirectory(home);
        }

        public void Dispose()
        {
            Directory.Delete(home, true);
        }

        [Fact]
        public void TheTrialAllowsThirtyDaysAndSurvivesAClockSetBack()
        {
            DateTime first = new DateTime(2026, 1, 1, 9, 0, 0);
            // With no time elapsed the result is the full 30, and it reaches zero or below once 30
            // days have passed.
            Assert.Equal(30, TormelioApplication.TrialDaysLeft(first, first, first.AddHours(1)));
            Assert.True(TormelioApplication.TrialDaysLeft(first, first, first.AddDays(29)) > 0);
            Assert.True(TormelioApplication.TrialDaysLeft(first, first, first.AddDays(30)) <= 0);
            // A second date later than the third must still count as expired, even though the
            // third is only two days after the first.
            Assert.True(TormelioApplication.TrialDaysLeft(first, first.AddDays(30), first.AddDays(2)) <= 0);
        }

        [Fact]
        public void OnlyAnActivationIdThatVerifiesCounts()
        {
            var config = new ClientConfiguration(new PathHelper.StandaloneModeHelper("T", "T", "/tmp/t.exe", "/tmp"), "Software\\TormelioTests\\" + Guid.NewGuid().ToString("N"));
            config.SoftwareID = "KEY-1";
            config.ActivationID = "not a hash";
            Assert.False(TormelioApplication.IsActivated(config));
            // A hash of the real computer ID with a different key is rejected, so the check
            // depends on the software key as well as on the hash format.
            config.ActivationID = SimpleHash.ComputeHash(config.ComputerID + "KEY-2", "SHA256", null);
            Assert.False(TormelioApplication.IsActivated(config));
            config.ActivationID = SimpleHash.ComputeHash(config.ComputerID + "KEY-1", "SHA256", null);
            Assert.True(TormelioApplication.IsActivated(config));
        }

        [Fact]
        public void TheStartRunsThePreRunCommandAndStopsAtTheLicenceAfterTheTrial()
        {
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.GetFileName(typeof(TormelioApplication).Assembly.Location));
            string data = Path.Combine(home, "data");
            Directory.CreateDirectory(data);
            File.Copy(Path.Combine(Path.GetDirectoryName(exe), "Files", "folder.eddata"), Path.Combine(data, "folder.eddata"));
            // A fresh configuration under a unique registry path yields the computer ID that the
            // started program should find in the workstation record.
            string computerId = new ClientConfiguration(new PathHelper.StandaloneModeHelper("T", "T", exe, home), "Software\\TormelioTests\\" + Guid.NewGuid().ToString("N")).ComputerID;
            using (var session = new Session(XpoDefault.GetDataLayer("Data Source=" + Path.Combine(data, "folder.eddata"), AutoCreateOption.DatabaseAndSchema)))
            {
                var ws = new Workstation(session, true) { UniqueID = computerId, RunTimesCount = 1 };
                // Setting the dates 31 days back puts the trial one day past its 30 days, which is
                // why the log is expected to show -1 days left.
                ws.FirstRunDateTime = ws.MaxDateTimeVisible = DateTime.Now.AddDays(-31);
                session.Save(ws);
            }
            string marker = Path.Combine(home, "marker");
            string reg = Path.Combine(home, "config.reg");
            File.WriteAllText(reg, "Windows Registry Editor Version 5.00\r\n\r\n[HKEY_CURRENT_USER\\" + TormelioApplication.RegistryKey + "]\r\n"
                + "\"Language\"=\"de\"\r\n\"CommandOnAppInitialize\"=\"echo started > " + marker + "\"\r\n"
                + "\"DataSource\"=\"" + Path.Combine(data, "folder.eddata") + "\"\r\n");
            // Waiting for the import ensures the settings exist before the program starts.
            Run("REG.EXE", "IMPORT \"" + reg + "\"", true).WaitForExit();

            using (Process program = Run("mono", "\"" + exe + "\"", false))
            {
                string log = Path.Combine(home, ".config", TormelioApplication.CodeName, "Tormelio.log");
                // This polls every 100 ms for up to 300 rounds, about 30 seconds, and stops early
                // once the log mentions the days left.
                for (int i = 0; i < 300 && !(File.Exists(log) && ReadShared(log).Contains("days left")); i++)
                    Thread.Sleep(100);
                // The process is killed whether or not the phrase appeared; the assertions below
                // then judge what was logged.
                program.Kill();
                string text = ReadShared(log);
                Assert.True(File.Exists(marker));
                Assert.Contains("language de", text);
                Assert.Contains("-1 days left", text);
            }
        }

        private Process Run(string file, string arguments, bool shell)
        {
            var info = new ProcessStartInfo(file, arguments) { UseShellExecute = false };
            info.EnvironmentVariables["HOME"] = home;
            info.EnvironmentVariables["XDG_CONFIG_HOME"] = Path.Combine(home, ".config");
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        private static string ReadShared(string path)
        {
            // FileShare.ReadWrite lets the log be read while the program still holds it open for
            // writing.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }
    }
}
