/*
 * Computes the folders a program uses and expands path templates. The base constructor derives the
 * Windows documents root, a per-application documents folder and the startup path. Then one of two
 * nested subclasses fills in program files, program data and app data for either a deployed or a
 * standalone install. ParsePath replaces the tokens {S}, {P}, {A}, {D}, {U} and {WD} with those
 * folders. Failures while building paths are rethrown with a message naming the source path.
 */
using System;
using System.IO;

namespace Solritro.Client.Core.Tools
{
    public abstract class PathHelper : IPathHelper
    {
        protected PathHelper(string appName, string startupPath)
        {
            var windowsDocs = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            try
            {
                WindowsDocumentsRoot = string.Format("{0}\\", new FileInfo(windowsDocs).FullName);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Could not initialize documents path (from {0})", windowsDocs),
                    ex);
            }


            try
            {
                // Unlike the other folders, this one has no trailing backslash;
                // StandaloneModeHelper appends one when it copies the value into
                // ProgramDataDirectory.
                UserDocumentsDirectory = string.Format("{0}\\{1}", new FileInfo(windowsDocs).FullName, appName);
            }
            catch (Exception ex)
            {
                throw new Exception(string.Format("Could not initialize documents path (from {0})", windowsDocs),
                    ex);
            }


            ProgramStartupPath = startupPath + "\\";
        }

        public string ParsePath(string path)
        {
            // Tokens are replaced as plain text, and most folders already end in a backslash, so
            // "{A}log.txt" with AppDataDirectory "C:\Data\" becomes "C:\Data\log.txt". {WD} is
            // replaced last, and none of the earlier tokens occurs inside it.
            return path.Replace("{S}", ProgramStartupPath)
                .Replace("{P}", ProgramFilesDirectory)
                .Replace("{A}", AppDataDirectory)
                .Replace("{D}", ProgramDataDirectory)
                .Replace("{U}", UserDocumentsDirectory)
                .Replace("{WD}", WindowsDocumentsRoot);
        }

        #region IPathHelper Members

        public string ProgramStartupPath { get; protected set; }

        public string ProgramFilesDirectory { get; protected set; }

        public string ProgramDataDirectory { get; protected set; }

        public string AppDataDirectory { get; protected set; }

        public string UserDocumentsDirectory { get; protected set; }

        public string WindowsDocumentsRoot { get; protected set; }

        #endregion

        public sealed class DeploymentModeHelper : PathHelper
        {
            public DeploymentModeHelper(string appName, string deploymentDataDirPath, string startupPath)
                : base(appName, startupPath)
            {
                try
                {
                    ProgramFilesDirectory = startupPath + "\\";
                    ProgramDataDirectory = deploymentDataDirPath + "\\";
                    // A deployed install keeps program data and app data in the same folder.
                    AppDataDirectory = ProgramDataDirectory;
                }
                catch (Exception ex)
                {
                    throw new Exception("Could not initialize program folder paths", ex);
                }
            }
        }

        public sealed class StandaloneModeHelper : PathHelper
        {
            public StandaloneModeHelper(string appName, string codeName, string exePath, string startupPath)
                : base(appName, startupPath)
            {
                try
                {
                    try
                    {
                        ProgramFilesDirectory = new FileInfo(exePath).Directory.FullName + "\\";
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(string.Format("Could not initialize executable path (from {0})", exePath),
                            ex);
                    }

                    // The base constructor has already run, so UserDocumentsDirectory is set by
                    // this point.
                    ProgramDataDirectory = UserDocumentsDirectory + "\\";
                    // App data goes into the roaming application-data folder under codeName, not
                    // appName.
                    AppDataDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                                       "\\" + codeName + "\\";
                }
                catch (Exception ex)
                {
                    throw new Exception("Could not initialize program folder paths", ex);
                }
            }
        }
    }
}
