/*
 * Base for an application's startup object. The constructor records the version and deployment
 * mode, picks the effective command-line arguments, and detects the first run of a given version
 * through a marker file in the app-data folder. It then hands the program name to a GUI
 * initializer. Message box, log and strings are read from CoreUI on each access, not stored.
 * Derived classes read the results through the protected properties.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Solritro.Client.Core.Gui;
using Solritro.Client.Core.Tools;

namespace Solritro.Client.Core
{
    public abstract class SolritroApplication
    {
        protected static IMsgBox MsgBox
        {
            get { return CoreUI.MsgBox; }
        }

        protected static IMsgLog MsgLog
        {
            get { return CoreUI.MsgLog; }
        }

        protected static ICoreStrings Strings
        {
            get { return CoreUI.Strings; }
        }

        protected IPathHelper PathHelper { get; private set; }

        protected bool ProgramIsNetworkDeployed { get; private set; }

        protected bool IsFirstRun { get; private set; }

        protected string[] ProgramArgs { get; private set; }

        protected string ApplicationVersion { get; private set; }

        #region Initialization

        protected SolritroApplication(
            string programName,
            string version,
            string[] args,
            bool isNetworkDeployed,
            string firstRunCheckFileName,
            IPathHelper pathHelper,
            IGuiInitializer guiInitializer)
        {
            ApplicationVersion = version;
            ProgramIsNetworkDeployed = isNetworkDeployed;

            PathHelper = pathHelper;

            // InitializeArgs reads ProgramIsNetworkDeployed and InitializeFirstRun reads
            // PathHelper, so both are assigned above; the GUI is initialized only after both
            // steps.
            InitializeArgs(args);
            InitializeFirstRun(firstRunCheckFileName, version);
            guiInitializer.Initialize(programName);
        }

        protected static bool AnotherInstanceIsRunning
        {
            get
            {
                var count =
                    Process.GetProcessesByName(
                        Path.GetFileNameWithoutExtension(Assembly.GetEntryAssembly().Location))
                        .Count();
                // The current process is among those found, so more than one match means another
                // process with the same name is running; "App.exe" is looked up as "App".
                return count > 1;
            }
        }

        private void InitializeFirstRun(string fileName, string version)
        {
            if (!Directory.Exists(PathHelper.AppDataDirectory))
            {
                Directory.CreateDirectory(PathHelper.AppDataDirectory);
            }

            // ParsePath swaps {A} for AppDataDirectory, and the lines above make sure that folder
            // exists before the marker file is read or written.
            var path = PathHelper.ParsePath("{A}\\" + fileName);

            if (File.Exists(path))
            {
                // The comparison is exact. A file holding "1.2" with version "1.3" counts as a
                // first run and is overwritten with "1.3", so the next start of 1.3 is not a first
                // run.
                IsFirstRun = !File.ReadAllText(path).Equals(version);
            }
            else
            {
                IsFirstRun = true;
            }

            if (IsFirstRun)
            {
                File.WriteAllText(path, version);
            }
        }

        private void InitializeArgs(string[] traditionalProgramArgs)
        {
            string[] args;

            if (ProgramIsNetworkDeployed)
            {
                // For a network-deployed program the args passed to the constructor are ignored;
                // arguments come from the activation data, or an empty array when there is none.
                if (AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData != null &&
                    AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData.Length > 0)
                {
                    args = AppDomain.CurrentDomain.SetupInformation.ActivationArguments.ActivationData;
                    MsgLog.Debug("Starting network deployed program with arguments: {0}",
                        string.Join(" ", args));
                }
                else
                {
                    args = new string[0];
                    MsgLog.Debug("Starting network deployed program without arguments.");
                }
            }
            else
            {
                args = traditionalProgramArgs;
                if (args.Length > 0)
                {
                    MsgLog.Debug("Starting program with arguments: {0}", string.Join(" ", args));
                }
                else
                {
                    MsgLog.Debug("Starting program without arguments.");
                }
            }
            ProgramArgs = args;
        }
        #endregion Initialization
    }
}
