/*
 * Date windows for filtering records, from today plus or minus three days to all records.
 */
namespace Solritro.Client.Core.Gui
{
    public enum DateRangeFilterEnum
    {
        /// <summary>
        /// Values are numbered from zero in declared order.
        /// </summary>
        TodayPlusMinus3Days,
        TodayPlusMinus1Month,
        TodayPlusMinus3Months,
        TodayPlusMinus6Months,       
        CurrentYear,
        CurrentAndLastYear,
        AllRecords
    }
}
