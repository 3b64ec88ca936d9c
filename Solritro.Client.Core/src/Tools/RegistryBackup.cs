using System;

namespace Solritro.Client.Core.Tools
{
    /// <summary>
    /// Klasė, skirta registrui importuoti arba eksportuoti.
    /// </summary>
    public static class RegistryBackup
    {
        /// <summary>
        /// Atsarginė registro kopija.
        /// </summary>
        /// <param name="key_full">Grynalapio registro vieta.</param>
        /// <param name="file">Failas į kurį bus eksportuotas registras.</param>
        public static void BackupRegistry(string key_full, string file)
        {
            WinCmd.ExecuteCommand(string.Format("REG.EXE EXPORT \"{0}\" \"{1}\"", StripQuotes(key_full), StripQuotes(file)), 5000);
        }

        /// <summary>
        /// Atstato registrą.
        /// </summary>
        /// <param name="file">Failas iš kurio bus importuojamos registro reikšmės.</param>
        public static void RestoreRegistry(string file)
        {
            WinCmd.ExecuteCommand(string.Format("REG.EXE IMPORT \"{0}\"", StripQuotes(file)), 5000);
        }

        private static string StripQuotes(string value)
        {
            if (value == null)
                return null;

            return value.Replace("\"", string.Empty);
        }
    }
}
