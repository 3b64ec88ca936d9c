/*
 * Lithuanian texts for the ICoreStrings interface, where every property returns one fixed literal.
 * Members whose names contain X0 are composite format strings with {0}, X0X1 adds {1}, and
 * LicenseWarning also takes {0}. The class is abstract, so only a derived class can be
 * instantiated. The literals use letters such as ą, č, ė, į, š, ų, ū and ž, so the file must stay
 * in an encoding that holds them.
 */
namespace Solritro.Client.Core.Strings
{
    public abstract class CoreStringsLt : ICoreStrings
    {
        #region ICoreStrings Members

        public string _Language
        {
            get { return "Lietuvių"; }
        }

        public string _Code
        {
            get { return "lt"; }
        }

        public string GermanLanguageCaption
        {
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

        public string DeleteRecordX0Question
        {
            // Escaped quotes wrap the one argument: "A1" gives Šalinti įrašą "A1"? The save
            // question below is built the same way.
            get { return "Šalinti įrašą \"{0}\"?"; }
        }

        public string SaveRecordX0Question
        {
            get { return "Išsaugoti įrašą \"{0}\"?"; }
        }

        public string ActionsCaption
        {
            get { return "Veiksmai"; }
        }

        public string SaveChangesCaption
        {
            get { return "Išsaugoti pakeitimus"; }
        }

        public string EditCaption
        {
            get { return "Koreguoti"; }
        }

        public string AddNewCaption
        {
            get { return "Pridėti naują"; }
        }

        public string DeleteCaption
        {
            get { return "Šalinti"; }
        }

        public string PrintCaption
        {
            get { return "Spausdinti"; }
        }

        public string PrintPreviewCaption
        {
            get { return "Lapo Peržiūra"; }
        }

        public string OKCaption
        {
            get { return "OK"; }
        }

        public string CancelCaption
        {
            get { return "Atšaukti"; }
        }

        public string OpenCaption
        {
            get { return "Atidaryti"; }
        }

        public string CloseCaption
        {
            get { return "Uždaryti"; }
        }

        public string ResetCaption
        {
            get { return "Atstatyti"; }
        }

        public string SearchBoxTip
        {
            get { return "Paieška..."; }
        }

        public string FindCaption
        {
            get { return "Ieškoti"; }
        }

        public string ClearCaption
        {
            get { return "Išvalyti"; }
        }

        public string LicenseWarning
        {
            get
            {
                // This text is in English and ends with one {0} argument, whereas the German text
                // has no placeholder.
                return "You don't have license to use this software on this computer. Please contact developers team by email {0}";
            }
        }

        public string OperationCanceledError
        {
            get { return "Operacija atšaukta"; }
        }

        public string InvalidOrIncompleteRecordInfo
        {
            get { return "[klaidingas įrašas]"; }
        }

        public string FieldX0ValueIsMissing
        {
            get { return "Laukas \"{0}\" negali būti tuščias."; }
        }

        public string ErrorX0OccurredWhileSavingRecordInDataForm
        {
            get
            {
                // This is a verbatim string, so the line breaks and the blank lines around {0} are
                // kept in the output.
                return @"Klaida įrašant pakeitimus.

{0}

Ignoruoti šią klaidą? Dėmesio įrašas nebus atnaujintas!";
            }
        }

        public string DateFilterTodayPlusMinus3Days
        {
            // The Today ± captions put the span into the literal and take no arguments, so each
            // span has its own literal with its own noun form.
            get { return "Šiandien ± 3 dienos"; }
        }

        public string DateFilterTodayPlusMinus1Month
        {
            get { return "Šiandien ± 1 mėnuo"; }
        }

        public string DateFilterTodayPlusMinus3Months
        {
            get { return "Šiandien ± 3 mėnesiai"; }
        }

        public string DateFilterTodayPlusMinus6Months
        {
            get { return "Šiandien ± 6 mėnesiai"; }
        }

        public string DateFilterThisYearX0
        {
            // One argument in parentheses; DateFilterThisYear below is the same caption without
            // it.
            get { return "Šie metai ({0})"; }
        }

        public string DateFilterLastTwoYearsX0X1
        {
            // Two arguments, {0} then {1}, joined by a hyphen.
            get { return "Šie ir praėję metai ({0}-{1})"; }
        }

        public string DateFilterAllRecords
        {
            get { return "Visi įrašai"; }
        }

        public string DateFilterThisYear
        {
            get { return "Šie metai"; }
        }

        public string DateFilterLastTwoYears
        {
            get { return "Šie ir praėję metai"; }
        }

        public string DateFilterYearX0
        {
            // The argument comes before metai here but after Jahr in the German set. Placeholders
            // let each language put the argument where its grammar needs it.
            get { return "{0} metai"; }
        }

        public string BeforeYearX0
        {
            // Takes the same single argument, placed after už.
            get { return "Ankščiau už {0} metus"; }
        }

        public string CopyCellCaption
        {
            get { return "Kopijuoti langelį"; }
        }

        public string CopyRowCaption
        {
            get { return "Kopijuoti eilutę"; }
        }

        public string CopyTableCaption
        {
            get { return "Kopijuoti lentelę"; }
        }

        public string ExportToPdfCaption
        {
            get { return "Eksportuoti į PDF"; }
        }

        public string ExportToXlsCaption
        {
            get { return "Eksportuoti į XLSX"; }
        }

        public string CutCaption
        {
            get { return "Iškirpti"; }
        }

        public string CopyCaption
        {
            get { return "Kopijuoti"; }
        }

        public string PasteCaption
        {
            get { return "Įterpti"; }
        }

        public string SelectAllCaption
        {
            get { return "Pasirinkti viską"; }
        }

        public string UndoCaption
        {
            // Same text as CancelCaption, so the two share one label.
            get { return "Atšaukti"; }
        }

        public string LoadCaption
        {
            get { return "Įkrauti"; }
        }

        public string SaveCaption
        {
            get { return "Išsaugoti"; }
        }

        /// <summary>
        /// These members come in a different order than in the German set. This is harmless because
        /// interface members are matched by name, not position.
        /// </summary>
        public string LoginFormCaption
        {
            get { return "Vartotojo Autorizacija"; }
        }

        public string UserLoginNameField
        {
            get { return "Vartotojo vardas"; }
        }

        public string UserPasswordField
        {
            get { return "Slaptažodis"; }
        }

        public string LoginButtonCaption
        {
            get { return "Prisijungti"; }
        }

        public string InvalidLoginNameOrPassword
        {
            get { return "Klaidingai įvestas vartotojo vardas arba slaptažodis"; }
        }

        public string SetPasswordButtonCaption
        {
            get { return "Paskirti slaptažodį"; }
        }

        public string PasswordInputBoxCaption
        {
            get { return "Slaptažodžio pakeitimas"; }
        }

        public string PasswordInputBoxPrompt
        {
            get { return "Įveskite naują vartotojo slaptažodį"; }
        }

        #endregion
    }
}
