/*
 * Keeps the client's local settings as named values under one HKEY_CURRENT_USER registry key and
 * serves them through several narrow interfaces, all answered by this one object. Setters only
 * record a change in memory: a pending value, or a name in the removed set when the value is null.
 * Getters look at the pending change first, then the registry, then fall back to a default. Flush
 * writes all pending changes at once and then forgets them, so nothing reaches the registry until
 * it is called. Paths may hold tokens that ApplyPathParams expands through the IPathHelper,
 * creating the folder if asked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using Solritro.Client.Core.Gui;
using Solritro.Client.Core.Tools;

namespace Tormelio.Client.Core.Configuration
{
    /// <summary>
    /// Local settings kept under one registry key of the current user (written by Flush) and the
    /// public part taken from the database's Configuration record (set by the start).
    /// </summary>
    public class ClientConfiguration : IClientConfiguration, IConfigDefaults, IDefaultValues, IBackupConfiguration, IFilterConfiguration
    {
        /// <summary>
        /// Name of the data file inside a data folder; CopyDataFolder appends it to the target path
        /// to form DataSource.
        /// </summary>
        private const string DataFileName = "folder.eddata";

        /// <summary>
        /// Values set since the last Flush; the others are read from the registry, so values
        /// imported there (by a restore) are the ones read and nothing stale is written back.
        /// </summary>
        private readonly Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Names set to null since the last Flush. GetString skips the registry for these, so their
        /// default is returned until Flush deletes them; setting a non-null value takes the name
        /// back out.
        /// </summary>
        private readonly HashSet<string> removed = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Held without leading or trailing backslashes; used as is for every registry open and by
        /// BackupConfig.RegistryKey.
        /// </summary>
        private readonly string registryKeyPath;
        /// <summary>
        /// Used by ApplyPathParams to expand tokens, and as the source of the LastSavePath default.
        /// </summary>
        private readonly IPathHelper pathHelper;

        /// <param name="pathHelper">Expands the path tokens ({S} {P} {A} {D} {U} {WD}).</param>
        /// <param name="registryKeyPath">Key under HKEY_CURRENT_USER, e.g. "Software\DorvaNia\Tormelio".</param>
        public ClientConfiguration(IPathHelper pathHelper, string registryKeyPath)
        {
            // Both arguments are checked before anything is stored; an empty key path is refused
            // just as null is.
            if (pathHelper == null)
                throw new ArgumentNullException("pathHelper");
            if (string.IsNullOrEmpty(registryKeyPath))
                throw new ArgumentNullException("registryKeyPath");

            this.pathHelper = pathHelper;
            // Trimming drops surrounding backslashes: "\Software\X\" becomes "Software\X", the
            // relative form that CreateSubKey and OpenSubKey take.
            this.registryKeyPath = registryKeyPath.Trim('\\');

            // The first configuration written on this machine records the install date.
            if (GetString("InstallDate", null) == null)
                InstallDate = DateTime.Now;
        }

        #region Public part (database Configuration record)

        /// <summary>
        /// Zero until SetPublicConfiguration runs; that method is the only place that sets it.
        /// </summary>
        public int ServerConfigurationID { get; private set; }

        public bool ShowAllDocumentsButtonInMainForm { get; private set; }

        /// <summary>
        /// Takes the values of the database's Configuration record; a given application name is also
        /// kept locally (for the About screen and the message boxes before the data is open).
        /// </summary>
        public void SetPublicConfiguration(int serverConfigurationID, bool showAllDocumentsButtonInMainForm, string applicationName = null)
        {
            ServerConfigurationID = serverConfigurationID;
            ShowAllDocumentsButtonInMainForm = showAllDocumentsButtonInMainForm;
            // A null or empty name leaves the stored ApplicationName as it is instead of removing
            // it.
            if (!string.IsNullOrEmpty(applicationName))
                SetValue("ApplicationName", applicationName);
        }

        #endregion

        #region ILocalConfiguration Members

        public string ApplicationName
        {
            // Without a stored name the default "Tormelio" is returned.
            get { return GetString("ApplicationName", "Tormelio"); }
        }

        public string Language
        {
            get
            {
                // With no stored choice, any German UI culture (de-DE, de-AT and de-CH all give
                // "de") selects "de", and every other culture selects "en". Setting null removes
                // the choice and brings this default back.
                return GetString("Language",
                    CultureInfo.CurrentUICulture.TwoLetterISOLanguageName == "de" ? "de" : "en");
            }
            set { SetValue("Language", value); }
        }

        public string ApplicationOwner
        {
            get { return GetString("ApplicationOwner", string.Empty); }
            set { SetValue("ApplicationOwner", value); }
        }

        public string LastLoginName
        {
            get { return GetString("LastLoginName", string.Empty); }
            set { SetValue("LastLoginName", value); }
        }

        public string AdminUser
        {
            get { return GetString("AdminUser", string.Empty); }
            set { SetValue("AdminUser", value); }
        }

        public string ComputerID
        {
            get
            {
                // Machine name plus the host id (machine-id on Linux, else the first physical
                // network address), hashed into a stable "XXXX-XXXX-XXXX-XXXX".
                string source = Environment.MachineName.ToUpperInvariant() + "|" + GetHostId();
                // Only the machine name and the host id feed the hash, so the ID stays the same
                // across runs and changes when either one changes. When GetHostId fails it returns
                // empty, and the ID then rests on the machine name alone.
                byte[] hash;
                using (var sha = SHA1.Create())
                    hash = sha.ComputeHash(Encoding.UTF8.GetBytes(source));

                // BitConverter renders the first 8 of the 20 SHA-1 bytes as uppercase hex pairs
                // joined by dashes, 23 characters in all; removing the dashes leaves 16 hex
                // characters.
                var hex = BitConverter.ToString(hash, 0, 8).Replace("-", string.Empty);
                // The 16 characters are cut at 0, 4, 8 and 12 into four groups of four and joined
                // with dashes, which gives 19 characters.
                return string.Join("-", Enumerable.Range(0, 4).Select(i => hex.Substring(i * 4, 4)).ToArray());
            }
        }

        public string SoftwareID
        {
            get { return GetString("SoftwareID", string.Empty); }
            set { SetValue("SoftwareID", value); }
        }

        public string ActivationID
        {
            get { return GetString("ActivationID", string.Empty); }
            set { SetValue("ActivationID", value); }
        }

        /// <summary>
        /// Address of the licence server that IAdminController.ActivateApplication asks.
        /// </summary>
        public string LicenceServerUrl
        {
            // Without a stored value the default points at a service on the local machine.
            get { return GetString("LicenceServerUrl", "http://127.0.0.1:8731/"); }
            set { SetValue("LicenceServerUrl", value); }
        }

        public Version ClientVersion
        {
            // GetEntryAssembly returns null when the process was not started from a managed entry
            // point; the version of the assembly that holds this class is used in that case.
            get { return (Assembly.GetEntryAssembly() ?? Assembly.GetExecutingAssembly()).GetName().Version; }
        }

        public DateTime InstallDate
        {
            // A missing or unreadable value yields the current time afresh on each read, so the
            // result is only stable once a value is stored.
            get { return GetDate("InstallDate") ?? DateTime.Now; }
            // Stored as round-trip "o" text through SetDate.
            set { SetDate("InstallDate", value); }
        }

        public string CommandOnAppInitialize
        {
            get { return GetString("CommandOnAppInitialize", string.Empty); }
            set { SetValue("CommandOnAppInitialize", value); }
        }

        public string CommandOnAppTerminate
        {
            get { return GetString("CommandOnAppTerminate", string.Empty); }
            set { SetValue("CommandOnAppTerminate", value); }
        }

        public string DataSource
        {
            get { return GetString("DataSource", string.Empty); }
            set { SetValue("DataSource", value); }
        }

        public string TempFolder
        {
            // The default "{A}Temp" is expanded, and because autoCreate is true the folder is
            // created on any read that finds it missing.
            get { return ApplyPathParams(GetString("TempFolder", "{A}Temp"), true); }
        }

        public bool DataSourceIsService
        {
            get
            {
                var source = DataSource.Trim();
                return source.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                       || source.StartsWith("net.tcp://", StringComparison.OrdinalIgnoreCase);
            }
        }

        public bool DataSourceIsPath
        {
            // Any text containing "://" is not a path. An empty or blank value is therefore
            // neither a path nor a service, and so is a scheme other than the two that
            // DataSourceIsService checks.
            get { return DataSource.Trim().Length > 0 && !DataSource.Contains("://"); }
        }

        /// <summary>
        /// Copies the content of a data folder (files and subfolders; files already in the target
        /// are kept) and points DataSource at the folder.eddata of the target.
        /// </summary>
        public void CopyDataFolder(string from, string to)
        {
            // The source is expanded without autoCreate, so a missing source is reported rather
            // than created empty.
            var source = new DirectoryInfo(ApplyPathParams(from, false));
            if (!source.Exists)
                throw new DirectoryNotFoundException(string.Format("Data folder {0} not found", source.FullName));

            // The target is expanded with autoCreate, so it exists before the copy starts.
            CopyFolder(source, new DirectoryInfo(ApplyPathParams(to, true)));
            // DataSource keeps the unexpanded target with any trailing slash or backslash trimmed:
            // "{U}\Files\" becomes "{U}\Files\folder.eddata".
            DataSource = to.TrimEnd('\\', '/') + "\\" + DataFileName;
        }

        public string LogFile
        {
            // Expanded without creating the folder; the default is "Tormelio.log" in the {A}
            // folder.
            get { return ApplyPathParams(GetString("LogFile", "{A}Tormelio.log"), false); }
        }

        public IDefaultValues DefaultValues
        {
            // All four views return this same instance, so a value set through one is seen by the
            // others and written by the same Flush.
            get { return this; }
        }

        public IBackupConfiguration BackupConfig
        {
            get { return this; }
        }

        public IFilterConfiguration FilterConfig
        {
            get { return this; }
        }

        public IConfigDefaults ConfigDefaults
        {
            get { return this; }
        }

        #endregion

        #region IConfigurationCore Members

        public void Flush()
        {
            // CreateSubKey opens the key for writing and creates it when missing, so the first
            // Flush on a machine creates the key.
            using (var key = Registry.CurrentUser.CreateSubKey(registryKeyPath))
            {
                // Removed names are handled first. With throwOnMissingValue set to false, a name
                // that was never written is skipped without error.
                foreach (var name in removed)
                    key.DeleteValue(name, false);
                // Ints are written as DWORD values and strings as string values; GetString reads
                // either back as text.
                foreach (var pair in values)
                    key.SetValue(pair.Key, pair.Value);
                key.Flush();
            }
            // Pending state is cleared only after the write has finished; if the registry throws,
            // the changes stay pending for a later Flush.
            values.Clear();
            removed.Clear();
        }

        public string ApplyPathParams(string path, bool autoCreate)
        {
            // Null or empty input is returned unchanged and no folder is created.
            if (string.IsNullOrEmpty(path))
                return path;

            var result = pathHelper.ParsePath(path);
            // CreateDirectory also creates any missing parent folders of the expanded path.
            if (autoCreate && !Directory.Exists(result))
                Directory.CreateDirectory(result);

            return result;
        }

        #endregion

        #region IConfigDefaults Members

        string IConfigDefaults.DefaultDataFolder
        {
            // Token paths that ApplyPathParams expands later; both are fixed here and never read
            // from the registry.
            get { return "{U}\\Files\\"; }
        }

        string IConfigDefaults.DefaultBackupTargetFolder
        {
            get { return "{U}\\Backup\\"; }
        }

        #endregion

        #region IDefaultValues Members

        string IDefaultValues.DefaultSideCountry
        {
            get { return GetString("DefaultSideCountry", string.Empty); }
            set { SetValue("DefaultSideCountry", value); }
        }

        string IDefaultValues.DefaultSideCity
        {
            get { return GetString("DefaultSideCity", string.Empty); }
            set { SetValue("DefaultSideCity", value); }
        }

        string IDefaultValues.DefaultSideType
        {
            get { return GetString("DefaultSideType", string.Empty); }
            set { SetValue("DefaultSideType", value); }
        }

        string IDefaultValues.LastSavePath
        {
            // Without a stored value the default is whatever pathHelper reports as the documents
            // root.
            get { return GetString("LastSavePath", pathHelper.WindowsDocumentsRoot); }
            set { SetValue("LastSavePath", value); }
        }

        bool IDefaultValues.LastRibbonMinimizedState
        {
            // Stored as 1 or 0; any nonzero number that was stored reads as true.
            get { return GetInt("LastRibbonMinimizedState", 0) != 0; }
            set { SetValue("LastRibbonMinimizedState", value ? 1 : 0); }
        }

        #endregion

        #region IBackupConfiguration Members

        bool IBackupConfiguration.Enabled
        {
            // Backup is on by default: a missing or unparsable value gives 1, which reads as true.
            get { return GetInt("BackupEnabled", 1) != 0; }
            set { SetValue("BackupEnabled", value ? 1 : 0); }
        }

        /// <summary>
        /// The folder of the data file, tokens kept ("{U}\Files" for "{U}\Files\folder.eddata");
        /// empty for a data server.
        /// </summary>
        string IBackupConfiguration.SourceFolder
        {
            get
            {
                if (!DataSourceIsPath)
                    return string.Empty;

                // Trailing separators are trimmed first, so the last separator found is the one
                // before the file name.
                var source = DataSource.TrimEnd('\\', '/');
                var index = source.LastIndexOfAny(new[] { '\\', '/' });
                // Traced: "{U}\Files\folder.eddata" gives index 9 and returns "{U}\Files". With no
                // separator (index -1), or one only at the start (index 0), the whole trimmed text
                // is returned.
                return index > 0 ? source.Substring(0, index) : source;
            }
        }

        string IBackupConfiguration.TargetFolder
        {
            // Defaults to the token path from IConfigDefaults; callers get the text unexpanded.
            get { return GetString("BackupTargetFolder", ConfigDefaults.DefaultBackupTargetFolder); }
            set { SetValue("BackupTargetFolder", value); }
        }

        int IBackupConfiguration.Hour
        {
            // Defaults are hour 12 and a history of 7 days, 12 months and 5 years.
            get { return GetInt("BackupHour", 12); }
            set { SetValue("BackupHour", value); }
        }

        int IBackupConfiguration.HistoryDays
        {
            get { return GetInt("BackupHistoryDays", 7); }
            set { SetValue("BackupHistoryDays", value); }
        }

        int IBackupConfiguration.HistoryMonths
        {
            get { return GetInt("BackupHistoryMonths", 12); }
            set { SetValue("BackupHistoryMonths", value); }
        }

        int IBackupConfiguration.HistoryYears
        {
            get { return GetInt("BackupHistoryYears", 5); }
            set { SetValue("BackupHistoryYears", value); }
        }

        DateTime? IBackupConfiguration.LastDaily
        {
            // Setting null removes the stored date through SetDate, and the getter then returns
            // null.
            get { return GetDate("BackupLastDaily"); }
            set { SetDate("BackupLastDaily", value); }
        }

        DateTime? IBackupConfiguration.LastMonthly
        {
            get { return GetDate("BackupLastMonthly"); }
            set { SetDate("BackupLastMonthly", value); }
        }

        DateTime? IBackupConfiguration.LastYearly
        {
            get { return GetDate("BackupLastYearly"); }
            set { SetDate("BackupLastYearly", value); }
        }

        /// <summary>
        /// The key as REG.EXE takes it.
        /// </summary>
        string IBackupConfiguration.RegistryKey
        {
            // For "Software\X" this gives "HKCU\Software\X".
            get { return "HKCU\\" + registryKeyPath; }
        }

        string IBackupConfiguration.FileExtension
        {
            // There is no setter, but a value placed under the key by other means still takes
            // precedence over ".zip".
            get { return GetString("BackupFileExtension", ".zip"); }
        }

        #endregion

        #region IFilterConfiguration Members

        int IFilterConfiguration.DocumentsDateFilter
        {
            // Without a stored value the default is the integer value of
            // DateRangeFilterEnum.CurrentYear.
            get { return GetInt("DocumentsDateFilter", (int)DateRangeFilterEnum.CurrentYear); }
            set { SetValue("DocumentsDateFilter", value); }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Lookup order: a pending value wins; a pending removal yields the default without
        /// touching the registry; otherwise the registry value is read. A missing key or value also
        /// yields the default.
        /// </summary>
        private string GetString(string name, string defaultValue)
        {
            object value;
            if (!values.TryGetValue(name, out value) && !removed.Contains(name))
            {
                // OpenSubKey opens the key read-only and returns null when the key does not exist
                // yet, for example before the first Flush.
                using (var key = Registry.CurrentUser.OpenSubKey(registryKeyPath))
                    value = key == null ? null : key.GetValue(name);
            }
            // Convert.ToString with the invariant culture turns a DWORD, or a pending int, into
            // plain digits that GetInt can parse.
            return value != null
                       ? Convert.ToString(value, CultureInfo.InvariantCulture)
                       : defaultValue;
        }

        private int GetInt(string name, int defaultValue)
        {
            int result;
            // A missing value makes GetString return null, which TryParse rejects, so the default
            // applies; the same happens with any non-numeric text.
            return int.TryParse(GetString(name, null), NumberStyles.Integer, CultureInfo.InvariantCulture, out result)
                       ? result
                       : defaultValue;
        }

        private DateTime? GetDate(string name)
        {
            DateTime result;
            // Only the exact round-trip "o" format is accepted, and RoundtripKind keeps the Utc,
            // Local or Unspecified kind that the text records. Anything else gives null.
            if (DateTime.TryParseExact(GetString(name, null), "o", CultureInfo.InvariantCulture,
                                       DateTimeStyles.RoundtripKind, out result))
                return result;

            return null;
        }

        private void SetDate(string name, DateTime? value)
        {
            // A null date is stored as a removal, not as an empty string.
            SetValue(name, value.HasValue ? value.Value.ToString("o", CultureInfo.InvariantCulture) : null);
        }

        private void SetValue(string name, object value)
        {
            // Null is recorded as a removal and drops any pending value of that name, while a
            // non-null value cancels a pending removal; the last call made for a name wins.
            if (value == null)
            {
                values.Remove(name);
                removed.Add(name);
            }
            else
            {
                // Keys compare case-insensitively, as registry value names do.
                values[name] = value;
                removed.Remove(name);
            }
        }

        private static string GetHostId()
        {
            try
            {
                // A Linux machine-id file takes precedence when present; its text is trimmed of
                // surrounding whitespace such as the trailing newline.
                if (File.Exists("/etc/machine-id"))
                    return File.ReadAllText("/etc/machine-id").Trim();

                // Loopback interfaces are skipped, and the rest are ordered by Id so the same
                // adapter is picked on each call. Interfaces whose address renders empty are
                // passed over.
                var address = NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .OrderBy(n => n.Id)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .FirstOrDefault(a => a.Length > 0);
                return address ?? string.Empty;
            }
            catch (Exception)
            {
                // Any failure yields an empty host id instead of letting ComputerID throw.
                return string.Empty;
            }
        }

        /// <summary>
        /// Recursive: the files of each level are copied first, then each subfolder into a target
        /// folder of the same name.
        /// </summary>
        private static void CopyFolder(DirectoryInfo source, DirectoryInfo target)
        {
            if (!target.Exists)
                target.Create();

            foreach (var file in source.GetFiles())
            {
                var targetFile = Path.Combine(target.FullName, file.Name);
                // A file that already exists in the target is left untouched, so running the copy
                // again only fills in missing files.
                if (!File.Exists(targetFile))
                    file.CopyTo(targetFile);
            }

            foreach (var folder in source.GetDirectories())
                CopyFolder(folder, new DirectoryInfo(Path.Combine(target.FullName, folder.Name)));
        }

        #endregion
    }
}
