/*
 * Supplies the English user-interface texts required by ICoreStrings, one read-only property per
 * text, each returning a fixed literal. The class is abstract, so only a derived class can be
 * instantiated, and it can add to these members. Names ending in X0 or X0X1 hold composite-format
 * placeholders that String.Format fills, for instance through the Params extension, so any literal
 * brace added to such a text must be doubled.
 */
using System.Linq;

namespace Solritro.Client.Core.Strings
{
    public abstract class CoreStringsEn : ICoreStrings
    {
        public string _Language
        {
            get { return "English"; }
        }

        public string _Code
        {
            get { return "en"; }
        }

        // Languages
        public string GermanLanguageCaption
        {
            // Each language caption is written in that language itself, so it reads the same
            // whatever language the interface uses.
            get { return "Deutsch"; }
        }

        public string EnglishLanguageCaption
        {
            get { return "English"; }
        }

        public string LithuanianLanguageCaption
        {
            get { return "Lietuvių"; }
        }

        /// <summary>
        /// {0} takes the record's display text; for example, "Order 5" passed through Params
        /// yields: Delete record "Order 5"?. The backslashes only escape the quotes in C# and do
        /// not appear in the text.
        /// </summary>
        public string DeleteRecordX0Question
        {
            get { return "Delete record \"{0}\"?"; }
        }

        /// <summary>
        /// Same single placeholder as the delete question.
        /// </summary>
        public string SaveRecordX0Question
        {
            get { return "Save record \"{0}\"?"; }
        }

        public string ActionsCaption
        {
            get { return "Actions"; }
        }

        public string SaveChangesCaption
        {
            get { return "Save Changes"; }
        }

        public string EditCaption
        {
            get { return "Edit"; }
        }

        public string AddNewCaption
        {
            get { return "Add New"; }
        }

        public string DeleteCaption
        {
            get { return "Delete"; }
        }

        public string PrintCaption
        {
            get { return "Print"; }
        }

        public string PrintPreviewCaption
        {
            get { return "Print Preview"; }
        }

        public string OKCaption
        {
            get { return "OK"; }
        }

        public string CancelCaption
        {
            get { return "Cancel"; }
        }

        public string OpenCaption
        {
            get { return "Open"; }
        }

        public string CloseCaption
        {
            get { return "Close"; }
        }

        public string ResetCaption
        {
            get { return "Reset"; }
        }

        public string SearchBoxTip
        {
            get { return "Search..."; }
        }

        public string FindCaption
        {
            get { return "Find"; }
        }

        public string ClearCaption
        {
            get { return "Clear"; }
        }

        public string LicenseWarning
        {
            get
            {
                return "You do not have a license to use this software on this computer. Please contact software support team from Northgate Software (www.northgate.example).";
            }
        }

        public string OperationCanceledError
        {
            get { return "Operation canceled by user"; }
        }

        public string InvalidOrIncompleteRecordInfo
        {
            get { return "[invalid record]"; }
        }

        /// <summary>
        /// {0} takes the field's caption; for example, "Name" gives: Field "Name" cannot be empty.
        /// </summary>
        public string FieldX0ValueIsMissing
        {
            get { return "Field \"{0}\" cannot be empty."; }
        }

        /// <summary>
        /// The two \n\n pairs put the error text {0} in its own paragraph, with a blank line before
        /// and after it, above the question.
        /// </summary>
        public string ErrorX0OccurredWhileSavingRecordInDataForm
        {
            get { return "Error occurred while saving record.\n\n{0}\n\nIgnore this error? Warning: All changes will NOT be saved!"; }
        }

        /// <summary>
        /// The ± sign is a non-ASCII character, so the source file and every display of it must
        /// keep Unicode.
        /// </summary>
        public string DateFilterTodayPlusMinus3Days
        {
            get { return "Today ± 3 days"; }
        }

        public string DateFilterTodayPlusMinus1Month
        {
            get { return "Today ± 1 month"; }
        }

        public string DateFilterTodayPlusMinus3Months
        {
            get { return "Today ± 3 months"; }
        }

        public string DateFilterTodayPlusMinus6Months
        {
            get { return "Today ± 6 months"; }
        }

        /// <summary>
        /// Takes one year number as {0}; DateFilterThisYear is the variant without the year.
        /// </summary>
        public string DateFilterThisYearX0
        {
            get { return "Current Year ({0})"; }
        }

        public string DateFilterLastTwoYearsX0X1
        {
            // {0} comes before {1} in the text, so the earlier year has to be passed first for the
            // range to read correctly.
            get { return "Current & Last Year ({0}-{1})"; }
        }

        public string DateFilterAllRecords
        {
            get { return "All Records"; }
        }

        public string DateFilterThisYear
        {
            get { return "Current Year"; }
        }

        public string DateFilterLastTwoYears
        {
            get { return "Current & Last Years"; }
        }

        /// <summary>
        /// Both this and BeforeYearX0 take a single year as {0}.
        /// </summary>
        public string DateFilterYearX0
        {
            get { return "Year {0}"; }
        }

        public string BeforeYearX0
        {
            get { return "Before year {0}"; }
        }

        /// <summary>
        /// Captions for copying grid content at cell, row or table scope.
        /// </summary>
        public string CopyCellCaption
        {
            get { return "Copy Cell"; }
        }

        public string CopyRowCaption
        {
            get { return "Copy Row"; }
        }

        public string CopyTableCaption
        {
            get { return "Copy Table"; }
        }

        /// <summary>
        /// The export captions name the target formats PDF and XLS.
        /// </summary>
        public string ExportToPdfCaption
        {
            get { return "Export to PDF"; }
        }

        public string ExportToXlsCaption
        {
            get { return "Export to XLS"; }
        }

        public string CutCaption
        {
            get { return "Cut"; }
        }

        public string CopyCaption
        {
            get { return "Copy"; }
        }

        public string PasteCaption
        {
            get { return "Paste"; }
        }

        public string SelectAllCaption
        {
            get { return "Select All"; }
        }

        public string UndoCaption
        {
            get { return "Undo"; }
        }

        public string LoadCaption
        {
            get { return "Load"; }
        }

        public string SaveCaption
        {
            get { return "Save"; }
        }

        /// <summary>
        /// Same text as UserPasswordField, but a separate member, so each can be changed on its
        /// own.
        /// </summary>
        public string PasswordInputBoxCaption
        {
            get { return "Password"; }
        }

        /// <summary>
        /// The prompt asks for a new password, so it belongs to setting a password rather than to
        /// logging in.
        /// </summary>
        public string PasswordInputBoxPrompt
        {
            get { return "Enter new user password"; }
        }

        public string LoginFormCaption
        {
            get { return "User Authorization"; }
        }

        public string UserLoginNameField
        {
            get { return "Login Name"; }
        }

        public string UserPasswordField
        {
            get { return "Password"; }
        }

        public string LoginButtonCaption
        {
            get { return "Log In"; }
        }

        public string SetPasswordButtonCaption
        {
            get { return "Set Password"; }
        }

        /// <summary>
        /// One message covers both a wrong login name and a wrong password.
        /// </summary>
        public string InvalidLoginNameOrPassword
        {
            get { return "Invalid login name or password"; }
        }
    }
}
