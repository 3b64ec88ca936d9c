/*
 * Holds shared setup for the framework tests and a scripted message box. UseCore replaces the
 * process-wide CoreService with one using English core strings, and UseNewDatabase points XPO's
 * default data layer at a new temp file. Show hosts a control in a visible form. ScriptedMsgBox
 * records the last question, error and warning and returns answers set beforehand, so dialogs need
 * no user input. The assembly attribute turns off parallel test runs, as these hosts change
 * process-wide state.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Solritro.Client.Core;
using Solritro.Client.Core.Strings;
using Xunit;

// WinForms and the single CoreService do not stand parallel tests.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tormelio.Tests
{
    /// <summary>
    /// The core service (strings and a scripted message box) and a fresh SQLite data layer for the
    /// tests of the WinForms framework.
    /// </summary>
    internal static class FormsTestHost
    {
        public static ScriptedMsgBox UseCore()
        {
            // Any earlier service is disposed so the new one becomes the only default.
            if (CoreService.Default != null)
                CoreService.Default.Dispose();
            var msgBox = new ScriptedMsgBox();
            // A null log is passed; the message box and strings are what the tests use.
            new CoreService(msgBox, null, new Strings());
            return msgBox;
        }

        public static void UseNewDatabase()
        {
            // A GUID in the file name gives each call a new, empty database.
            string file = Path.Combine(Path.GetTempPath(), "forms-tests-" + Guid.NewGuid().ToString("N") + ".eddata");
            XpoDefault.DataLayer = XpoDefault.GetDataLayer("Data Source=" + file, AutoCreateOption.DatabaseAndSchema);
        }

        /// <summary>
        /// Shows the control in a form so that OnLoad runs and bindings are live.
        /// </summary>
        public static Form Show(Control control)
        {
            var form = new Form { ShowInTaskbar = false, Size = new System.Drawing.Size(800, 400) };
            control.Dock = DockStyle.Fill;
            form.Controls.Add(control);
            form.Show();
            // DoEvents lets the form's Load run, which in turn runs the control's OnLoad.
            Application.DoEvents();
            return form;
        }

        private class Strings : CoreStringsEn
        {
        }
    }

    /// <summary>
    /// Answers come from the settable properties. AskForSave and AskForDelete prefix the record
    /// text, so "Bills" becomes "save Bills".
    /// </summary>
    internal class ScriptedMsgBox : IMsgBox
    {
        public bool SaveAnswer { get; set; }
        public bool DeleteAnswer { get; set; }
        public string LastQuestion { get; private set; }
        public string LastError { get; private set; }
        public string LastWarning { get; private set; }
        public bool YesNoAnswer { get; set; }

        public bool AskForSave(string record) { LastQuestion = "save " + record; return SaveAnswer; }
        public bool AskForDelete(string record) { LastQuestion = "delete " + record; return DeleteAnswer; }
        /// <summary>
        /// Only the exception's Message is kept.
        /// </summary>
        public void ShowError(Exception ex) { LastError = ex.Message; }
        public void ShowError(string message) { LastError = message; }
        public void ShowInfo(string text) { }
        public void ShowWarning(string message) { LastWarning = message; }
        /// <summary>
        /// A fatal error always answers Quit.
        /// </summary>
        public FatalErrorResult ShowFatalError(string message, string fixButtonCaption) { return FatalErrorResult.Quit; }
        public bool AskYesNo(string message, bool defaultButtonIsYes) { LastQuestion = message; return YesNoAnswer; }
        /// <summary>
        /// Unlike AskYesNoWithError, this records no question and always answers false.
        /// </summary>
        public bool AskYesNoWithWarning(string message, bool defaultButtonIsYes) { return false; }
        public bool AskYesNoWithError(string message, bool defaultButtonIsYes) { LastQuestion = message; return false; }
        public void UpdateCaption(string newCaption) { }
        /// <summary>
        /// Behaves as if the user cancelled the file dialog.
        /// </summary>
        public string GetFileWithDialog(string caption, string filter) { throw new OperationCanceledException(); }
    }
}
