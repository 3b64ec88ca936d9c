/*
 * Read-only set of user-interface texts, one property per caption, question, message or
 * date-filter label. Names ending in X0 or X1 are format strings: DateFilter fills them with
 * string.Format, passing the first argument for X0 and the second for X1.
 */
namespace Solritro.Client.Core
{
    public interface ICoreStrings
    {
        string _Language { get; }
        string _Code { get; }

        string GermanLanguageCaption { get; }
        string EnglishLanguageCaption { get; }
        string LithuanianLanguageCaption { get; }

        /// <summary>
        /// Each of these two texts takes one format argument in the place marked X0.
        /// </summary>
        string SaveRecordX0Question { get; }
        string DeleteRecordX0Question { get; }

        //toolbar captions
        string ActionsCaption { get; }
        string SaveChangesCaption { get; }
        string EditCaption { get; }
        string AddNewCaption { get; }
        string DeleteCaption { get; }
        string PrintCaption { get; }
        string PrintPreviewCaption { get; }
        string CutCaption { get; }
        string ClearCaption { get; }
        string ResetCaption { get; }
        string SearchBoxTip { get; }
        string FindCaption { get; }
        string OKCaption { get; }
        string CancelCaption { get; }
        string OpenCaption { get; }
        string CloseCaption { get; }
        

        /// <summary>
        /// Messages and warnings; the two ending in X0 expect one format argument.
        /// </summary>
        string LicenseWarning { get; }
        string OperationCanceledError { get; }
        string InvalidOrIncompleteRecordInfo { get; }
        string FieldX0ValueIsMissing { get; }
        string ErrorX0OccurredWhileSavingRecordInDataForm { get; }

        /// <summary>
        /// Captions of DateFilter's radio buttons. For a current year Y, DateFilterThisYearX0 gets
        /// Y and DateFilterLastTwoYearsX0X1 gets Y-1 then Y. DateFilterAllRecords is also the
        /// caption for any range GetCaption does not name.
        /// </summary>
        string DateFilterTodayPlusMinus3Days { get; }
        string DateFilterTodayPlusMinus1Month { get; }
        string DateFilterTodayPlusMinus3Months { get; }
        string DateFilterTodayPlusMinus6Months { get; }
        string DateFilterThisYearX0 { get; }
        string DateFilterLastTwoYearsX0X1 { get; }
        string DateFilterThisYear { get; }
        string DateFilterLastTwoYears { get; }
        string DateFilterYearX0 { get; }
        string BeforeYearX0 { get; }
        string DateFilterAllRecords { get; }


        string CopyCellCaption { get; }
        string CopyRowCaption { get; }
        string CopyTableCaption { get; }
        string ExportToPdfCaption { get; }
        string ExportToXlsCaption { get; }

        string CopyCaption { get; }
        string PasteCaption { get; }
        string SelectAllCaption { get; }
        string UndoCaption { get; }

        string LoadCaption { get; }
        string SaveCaption { get; }

        string PasswordInputBoxCaption { get; }
        string PasswordInputBoxPrompt { get; }


        /// <summary>
        /// Texts of the login form and its failure message.
        /// </summary>
        string LoginFormCaption { get; }
        string UserLoginNameField { get; }
        string UserPasswordField { get; }
        string LoginButtonCaption { get; }
        string SetPasswordButtonCaption { get; }
        string InvalidLoginNameOrPassword { get; }
        
    }
}
