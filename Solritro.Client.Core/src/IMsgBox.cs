/*
 * User dialogs: info, warning and error messages, yes/no questions at three severity levels, save
 * and delete confirmations, caption updates and file selection.
 */
using System;

namespace Solritro.Client.Core
{
    public interface IMsgBox
    {
        void ShowInfo(string text);
        void ShowError(Exception ex);
        void ShowError(string message);
        /// <summary>
        /// Returns a FatalErrorResult, and FixButtonCaption gives the caption of an extra button.
        /// </summary>
        FatalErrorResult ShowFatalError(string message, string FixButtonCaption);
        void ShowWarning(string message);
        /// <summary>
        /// defaultButtonIsYes chooses the preselected answer.
        /// </summary>
        bool AskYesNo(string message, bool defaultButtonIsYes);
        bool AskYesNoWithWarning(string message, bool defaultButtonIsYes);
        bool AskYesNoWithError(string message, bool defaultButtonIsYes);
        bool AskForSave(string record);
        bool AskForDelete(string record);
        void UpdateCaption(string newCaption);
        string GetFileWithDialog(string caption, string filter);
    }
}
