/*
 * German texts for the ICoreStrings interface, where each property returns one fixed literal, from
 * language names and captions to messages. Members whose names contain X0 are composite format
 * strings with a {0} placeholder, and X0X1 adds {1}. The class is abstract, so only a derived
 * class can be instantiated. The literals contain non-ASCII letters such as ä, ö, ü, ß and ±, so
 * the file's encoding must be kept when editing.
 */
namespace Solritro.Client.Core.Strings
{
    public abstract class CoreStringsDe : ICoreStrings
    {
        #region ICoreStrings Members

        /// <summary>
        /// _Language names this set in its own language and _Code gives its two-letter code. The
        /// three LanguageCaption members name each language in that language, so they hold the same
        /// text in the Lithuanian set.
        /// </summary>
        public string _Language
        {
            get { return "Deutsch"; }
        }

        public string _Code
        {
            get { return "de"; }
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
            // The escaped quotes put literal quote marks around the single argument: with "A1" the
            // text reads Datensatz "A1" löschen? SaveRecordX0Question takes its argument the same
            // way.
            get { return "Datensatz \"{0}\" löschen?"; }
        }

        public string SaveRecordX0Question
        {
            get { return "Datensatz \"{0}\"speichern?"; }
        }

        public string ActionsCaption
        {
            get { return "Aktionen"; }
        }

        public string SaveChangesCaption
        {
            get { return "Änderungen speichern"; }
        }

        public string EditCaption
        {
            get { return "Bearbeiten"; }
        }

        public string AddNewCaption
        {
            get { return "Hinzufügen"; }
        }

        public string DeleteCaption
        {
            get { return "Löschen"; }
        }

        public string PrintCaption
        {
            get { return "Drucken"; }
        }

        public string PrintPreviewCaption
        {
            get { return "Druckvorschau"; }
        }

        public string OKCaption
        {
            get { return "OK"; }
        }

        public string CancelCaption
        {
            get { return "Abbrechen"; }
        }

        public string OpenCaption
        {
            get { return "Offen"; }
        }

        public string CloseCaption
        {
            get { return "Schließen"; }
        }

        public string ResetCaption
        {
            get { return "Zurücksetzen"; }
        }

        public string SearchBoxTip
        {
            get { return "Suchen..."; }
        }

        public string FindCaption
        {
            get { return "Suchen"; }
        }

        public string ClearCaption
        {
            // Same text as DeleteCaption; only the property name distinguishes the two.
            get { return "Löschen"; }
        }

        public string LicenseWarning
        {
            get
            {
                // This text has no placeholder, unlike the Lithuanian one, so an argument passed
                // with it through string.Format would not appear.
                return
                    "Sie verfügen nicht über eine Lizenz für diese Software auf diesem Computer verwenden. Wenden Sie sich an den Technischen Support von Contoso Software (www.vendor.example).";
            }
        }

        public string OperationCanceledError
        {
            get { return "Operation durch Benutzer abgebrochen."; }
        }

        public string InvalidOrIncompleteRecordInfo
        {
            get { return "[Ungültiger Eintrag]"; }
        }

        public string FieldX0ValueIsMissing
        {
            get { return "Feld \"{0}\" darf nicht leer sein."; }
        }

        public string ErrorX0OccurredWhileSavingRecordInDataForm
        {
            get
            {
                // This is a verbatim string, so its line breaks are part of the text. {0} stands
                // on its own line between two blank lines.
                return
                    @"Fehler beim Speichern des Datensatzes.

{0}

Möchten Sie den Fehler ignorieren und den Vorgang fortsetzen? Warnung: Alle Änderungen werden nicht gespeichert!";
            }
        }

        /// <summary>
        /// The four Today ± captions carry the span in the literal itself and take no arguments.
        /// </summary>
        public string DateFilterTodayPlusMinus3Days
        {
            get { return "Heute ± 3 Tage"; }
        }

        public string DateFilterTodayPlusMinus1Month
        {
            get { return "Heute ± 1 Monat"; }
        }

        public string DateFilterTodayPlusMinus3Months
        {
            get { return "Heute ± 3 Monate"; }
        }

        public string DateFilterTodayPlusMinus6Months
        {
            get { return "Heute ± 6 Monate"; }
        }

        public string DateFilterThisYearX0
        {
            // One argument, shown in parentheses: with "X" it reads Laufendes Jahr (X).
            // DateFilterThisYear is the same caption without it.
            get { return "Laufendes Jahr ({0})"; }
        }

        public string DateFilterLastTwoYearsX0X1
        {
            // Two arguments, {0} then {1}, joined by a hyphen inside the parentheses.
            get { return "Aktuelles und letztes Jahr ({0}-{1})"; }
        }

        public string DateFilterAllRecords
        {
            get { return "Alle Einträge"; }
        }

        public string DateFilterThisYear
        {
            get { return "Laufendes Jahr"; }
        }

        public string DateFilterLastTwoYears
        {
            get { return "Aktuelles und letztes Jahr"; }
        }

        public string DateFilterYearX0
        {
            // {0} follows the word Jahr here and in BeforeYearX0; the Lithuanian set places the
            // argument before its noun.
            get { return "Jahr {0}"; }
        }

        public string BeforeYearX0
        {
            get { return "Vor dem Jahr {0}"; }
        }

        public string CopyCellCaption
        {
            get { return "Zellen kopieren"; }
        }

        public string CopyRowCaption
        {
            get { return "Zeile kopieren"; }
        }

        public string CopyTableCaption
        {
            get { return "Tabelle kopieren"; }
        }

        public string ExportToPdfCaption
        {
            get { return "In PDF exportieren"; }
        }

        public string ExportToXlsCaption
        {
            get { return "In XLS exportieren"; }
        }

        public string CutCaption
        {
            get { return "Ausschneiden"; }
        }

        public string CopyCaption
        {
            get { return "Kopieren"; }
        }

        public string PasteCaption
        {
            get { return "Einfügen"; }
        }

        public string SelectAllCaption
        {
            get { return "Alle auswählen"; }
        }

        public string UndoCaption
        {
            get { return "Rückgängig"; }
        }

        public string LoadCaption
        {
            get { return "Laden"; }
        }

        public string SaveCaption
        {
            // Ends in an ellipsis as SearchBoxTip does, while LoadCaption has none.
            get { return "Speichern..."; }
        }

        public string PasswordInputBoxCaption
        {
            get { return "Kennwort"; }
        }

        public string PasswordInputBoxPrompt
        {
            get { return "Geben Sie das Kennwort für Benutzer ein."; }
        }

        public string LoginFormCaption
        {
            get { return "Benutzerautorisierung"; }
        }

        public string UserLoginNameField
        {
            get { return "Anmeldename"; }
        }

        public string UserPasswordField
        {
            // Same text as PasswordInputBoxCaption.
            get { return "Kennwort"; }
        }

        public string LoginButtonCaption
        {
            get { return "Anmelden"; }
        }

        public string SetPasswordButtonCaption
        {
            get { return "Kennwort festlegen"; }
        }

        public string InvalidLoginNameOrPassword
        {
            get { return "Benutzername oder Kennwort ist ungültig."; }
        }

        #endregion
    }
}
