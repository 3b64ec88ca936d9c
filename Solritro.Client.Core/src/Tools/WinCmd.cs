/*
 * Runs a command line through the ComSpec interpreter without a window, waits up to the given
 * number of milliseconds and maps the result to an exit code. Failures and timeouts are logged to
 * the core message log when one exists.
 */
using System;
using System.Diagnostics;

namespace Solritro.Client.Core.Tools
{
    /// <summary>
    /// Klasė skirta priverstinai programų paskalbimui iš kleito pusės.
    /// </summary>
    public static class WinCmd
    {
        /// <summary>
        /// Vykdo komandų eilutes.
        /// </summary>
        /// <param name="Command">Komanda.</param>
        /// <param name="WaitForExitTime">Maksimalus laukimo laikas vygant komandas.</param>
        /// <returns>Sėkmės kodas.</returns>
        public static int ExecuteCommand(string Command, int WaitForExitTime)
        {
            int ExitCode;
            bool noLog = false;
            ProcessStartInfo ProcessInfo;
            Process Process;

            if (Command.Contains("[nolog]"))
            {
                noLog = true;
                // Removes only the first "[nolog]" marker, which is 7 characters long; for
                // example, "[nolog] dir" becomes "dir". With the marker, a finished process
                // reports 0 whatever its exit code, so nothing is logged.
                Command = Command.Remove(Command.IndexOf("[nolog]"), 7).Trim();
            }

            // /C makes the interpreter exit after the command; environment variables such as
            // %TEMP% are expanded before launch.
            ProcessInfo = new ProcessStartInfo(Environment.GetEnvironmentVariable("ComSpec"), "/C " + Environment.ExpandEnvironmentVariables(Command));
            ProcessInfo.CreateNoWindow = true;
            ProcessInfo.UseShellExecute = false;

            Process = Process.Start(ProcessInfo);
            if (WaitForExitTime != 0)
                Process.WaitForExit(WaitForExitTime);

            if (Process.HasExited)
            {
                if (noLog)
                    ExitCode = 0;
                else    
                    ExitCode = Process.ExitCode;
            }
            else
            {
                // A positive wait that ran out gives -1; a zero wait never blocks, so a process
                // still running then counts as 0.
                if (WaitForExitTime > 0)
                    ExitCode = -1;
                else
                    ExitCode = 0;
            }

            if (Log != null)
            {
                // Only positive codes log an error and -1 logs a timeout warning; other negative
                // codes pass silently.
                if (ExitCode > 0)
                    Log.Error(string.Format("When executing command {0} returned exit code {1}.",
                        Command, ExitCode));
                else if (ExitCode == -1)
                    Log.Warn(string.Format("Time out {1} ms after execute command {0}. Process will be ignored.",
                        Command, WaitForExitTime));
            }

            Process.Close();

            return ExitCode;
        }

        private static IMsgLog Log
        {
            get
            {
                if (CoreService.Default != null)
                    return CoreService.Default.MsgLog;

                return null;
            }
        }
    }
}
