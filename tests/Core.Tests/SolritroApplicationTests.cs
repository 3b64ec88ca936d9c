/*
 * Checks that SolritroApplication detects a first run per version, keeps its arguments and passes
 * its name to the GUI initializer, using doubles for paths, GUI and log. Each run gets a fresh
 * temporary folder, which the path double substitutes for {A}. The applications are created inside
 * a CoreService built with the log double, under ServiceLock.Sync.
 */
using System;
using System.IO;
using Solritro.Client.Core;
using Solritro.Client.Core.Gui;
using Solritro.Client.Core.Tools;
using Xunit;

namespace Tormelio.Tests
{
    public class SolritroApplicationTests
    {
        [Fact]
        public void FirstRunIsDetectedOncePerVersionAndArgumentsAreKept()
        {
            string appData = Path.Combine(Path.GetTempPath(), "app-" + Guid.NewGuid().ToString("N"));
            var paths = new Paths { AppDataDirectory = appData };
            var gui = new Gui();
            lock (ServiceLock.Sync)
            {
                if (CoreService.Default != null)
                    CoreService.Default.Dispose();
                using (new CoreService(null, new Log(), null))
                {
                    // Version 1.0 reports a first run. A second 1.0 over the same folder does not,
                    // and 1.1 counts as a first run again.
                    var first = new App("1.0", new[] { "-restore", "a.zip" }, paths, gui);
                    Assert.True(first.FirstRun);
                    Assert.Equal(new[] { "-restore", "a.zip" }, first.Args);
                    Assert.Equal("Program", gui.Initialized);
                    Assert.False(new App("1.0", new string[0], paths, gui).FirstRun);
                    Assert.True(new App("1.1", new string[0], paths, gui).FirstRun);
                }
            }
            // Removes the temporary folder together with everything the applications wrote into
            // it.
            Directory.Delete(appData, true);
        }

        private class App : SolritroApplication
        {
            public App(string version, string[] args, IPathHelper paths, IGuiInitializer gui)
                : base("Program", version, args, false, "FirstRun.dat", paths, gui) { }
            public bool FirstRun { get { return IsFirstRun; } }
            public string[] Args { get { return ProgramArgs; } }
        }

        private class Gui : IGuiInitializer
        {
            public string Initialized;
            public void Initialize(string appName) { Initialized = appName; }
        }

        private class Paths : IPathHelper
        {
            /// <summary>
            /// Only {A} is expanded, so a path built with it resolves inside the test's temporary
            /// folder.
            /// </summary>
            public string ParsePath(string path) { return path.Replace("{A}", AppDataDirectory); }
            public string ProgramStartupPath { get; set; }
            public string ProgramFilesDirectory { get; set; }
            public string ProgramDataDirectory { get; set; }
            public string AppDataDirectory { get; set; }
            public string UserDocumentsDirectory { get; set; }
            public string WindowsDocumentsRoot { get; set; }
        }

        private class Log : IMsgLog
        {
            public void Info(string message, params object[] p) { }
            public void Error(string message, params object[] p) { }
            public void Error(string message, Exception ex) { }
            public void Error(Exception ex) { }
            public void Debug(string message, params object[] p) { }
            public void Warn(string message, params object[] p) { }
        }
    }
}
