/*
 * Declares the configuration contracts that ClientConfiguration implements in a single class.
 * IClientConfiguration joins the locally stored settings with the values taken from the database.
 * The smaller interfaces expose defaults, remembered UI values, backup and filter settings to code
 * that needs only those. IConfigurationCore, with Flush and path expansion, is shared by the
 * local, defaults and backup views.
 */
using System;

namespace Tormelio.Client.Core.Configuration
{
    /// <summary>
    /// The values are set explicitly, so stored or compared numbers keep their meaning even if the
    /// members are reordered.
    /// </summary>
    public enum ConfigModeEnum
	{
		RestrictedMode = 0, // may not upload documents or modify data
		ManagerMode = 1, // can manage documents as Manager
		AdminMode = 2, // can manage documents and other host-based functions such as Setup
	}

	/// <summary>
	/// Adds only ConfigDefaults; every other member comes from the two base interfaces.
	/// </summary>
	public interface IClientConfiguration : ILocalConfiguration, IPublicConfiguration
	{
        IConfigDefaults ConfigDefaults { get; }
	}

    public interface ILocalConfiguration : IConfigurationCore
    {
        string ApplicationName { get; }
        string Language { get; set; }
        string ApplicationOwner { get; set; }
        string LastLoginName { get; set; }
        string AdminUser { get; set; }
        string ComputerID { get; }
        string SoftwareID { get; set; }
        string ActivationID { get; set; }
        System.Version ClientVersion { get; }
        System.DateTime InstallDate { get; set; }
        string CommandOnAppInitialize { get; set; }
        string CommandOnAppTerminate { get; set; }
        string DataSource { get; set; }
        string TempFolder { get; }
        bool DataSourceIsService { get; }
        bool DataSourceIsPath { get; }
        void CopyDataFolder(string from, string to);
        string LogFile { get; }

        IDefaultValues DefaultValues { get; }
        IBackupConfiguration BackupConfig { get; }
        IFilterConfiguration FilterConfig { get; }
    }

    public interface IPublicConfiguration
    {
        int ServerConfigurationID { get; }
        bool ShowAllDocumentsButtonInMainForm { get; }
    }

    public interface IConfigDefaults : IConfigurationCore
	{
		string DefaultDataFolder { get; }
		string DefaultBackupTargetFolder { get; }
	}

	public interface IDefaultValues
	{
		string DefaultSideCountry { get; set; }
		string DefaultSideCity { get; set; }        
        string DefaultSideType { get; set; }
		string LastSavePath { get; set; }
        bool LastRibbonMinimizedState { get; set; }
	}

	/// <summary>
	/// Besides the schedule and retention settings, it exposes RegistryKey and InstallDate, both
	/// read-only.
	/// </summary>
	public interface IBackupConfiguration : IConfigurationCore
	{
        bool Enabled { get; set; }
		string SourceFolder { get; }
        string TargetFolder { get; set; }
		int Hour { get; set; }
		int HistoryDays { get; set; }
		int HistoryMonths { get; set; }
		int HistoryYears { get; set; }
		DateTime? LastDaily { get; set; }
		DateTime? LastMonthly { get; set; }
		DateTime? LastYearly { get; set; }
		string RegistryKey { get; }
		/// <summary>
		/// Read-only here; ClientConfiguration's public InstallDate, which also has a setter,
		/// satisfies it implicitly.
		/// </summary>
		DateTime InstallDate { get; }
		string FileExtension { get; }
	}

	public interface IFilterConfiguration
	{
        int DocumentsDateFilter { get; set; }
	}
    
    /// <summary>
    /// Flush persists what the setters of every view have recorded; ApplyPathParams expands path
    /// tokens and can create the folder.
    /// </summary>
    public interface IConfigurationCore
	{
        void Flush();
        string ApplyPathParams(string path, bool autoCreate);
    }

}
