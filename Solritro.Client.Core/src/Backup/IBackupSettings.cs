using System;

namespace Solritro.Backup.Core
{
    /// <summary>
    /// History settings the backup service reads, and the dates of the last daily, monthly and
    /// yearly archives it writes back.
    /// </summary>
    public interface IBackupSettings
    {
        int HistoryDays { get; }
        int HistoryMonths { get; }
        int HistoryYears { get; }
        DateTime InstallDate { get; }
        DateTime? LastDaily { get; set; }
        DateTime? LastMonthly { get; set; }
        DateTime? LastYearly { get; set; }
    }
}
