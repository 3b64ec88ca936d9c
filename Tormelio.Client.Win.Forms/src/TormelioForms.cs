using System.Windows.Forms;
using DevExpress.XtraSplashScreen;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Solritro.Client.Core.Tools;

namespace Tormelio.Client.Win.Forms
{
    public static class TormelioForms
    {
        /// <summary>
        /// Nesting depth of ShowWait calls. One wait form serves every level.
        /// </summary>
        private static int WaitFormCount;

        /// <summary>
        /// Creates the main form behind the login form.
        /// </summary>
        /// <returns></returns>
        public static Form MainForm(IAdminController a, ITormelioController c, IClientConfiguration config)
        {
            // The main form is built here and handed to the login form, which is the window
            // returned.
            return RegisterForm(new LoginUI(MainFormUI.CreateInstance(a, c, config), config));
        }

        /// <summary>
        /// Creates the about form.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="config">The config.</param>
        /// <param name="error">The error.</param>
        /// <returns></returns>
        public static Form AboutForm(IAdminController a, IClientConfiguration config, string error)
        {
            return RegisterForm(new AboutUI(a, config, error));
        }

        /// <summary>
        /// Creates the wizard form.
        /// </summary>
        /// <param name="a">The a.</param>
        /// <param name="config">The config.</param>
        /// <param name="pathHelper">The path helper.</param>
        /// <returns></returns>
        public static Form WizardForm(IAdminController a, ILocalConfiguration config, IPathHelper pathHelper)
        {
            return RegisterForm(new WizardUI(a, config, pathHelper));
        }

        /// <summary>
        /// Creates the backup form.
        /// </summary>
        /// <param name="config">The configuration.</param>
        /// <param name="manual">The manual.</param>
        /// <returns></returns>
        public static Form BackupForm(IBackupConfiguration config, bool manual)
        {
            return RegisterForm(new BackupUI(config, manual));
        }

        /// <summary>
        /// Restores from file form.
        /// </summary>
        /// <param name="config">The config.</param>
        /// <param name="restoreFromFilePath">The restore from file path.</param>
        /// <returns></returns>
        public static Form RestoreForm(IBackupConfiguration config, string restoreFromFilePath)
        {
            // Restore uses the same BackupUI as backup. Only the constructor overload differs.
            return RegisterForm(new BackupUI(config, restoreFromFilePath));
        }

        /// <summary>
        /// Registers the form.
        /// </summary>
        /// <param name="frm">The form.</param>
        /// <returns></returns>
        private static Form RegisterForm(Form frm)
        {
            // Whichever of these windows loads first closes the startup splash. Later loads find
            // no form open and do nothing.
            frm.Load += (sender, e) => { CloseSplash(); };
            return frm;
        }

        #region Splash & Wait

        /// <summary>
        /// Shows the splash.
        /// </summary>
        /// <param name="appTitle">The app title.</param>
        internal static void ShowSplash(string appTitle)
        {
            // Static property, set before ShowForm creates the splash.
            SplashUI.AppName = appTitle;
            SplashScreenManager.ShowForm(typeof (SplashUI));
        }

        /// <summary>
        /// Closes the splash.
        /// </summary>
        internal static void CloseSplash()
        {
            // Does nothing when SplashScreenManager has no form open, so repeated calls are
            // harmless.
            if (SplashScreenManager.Default != null) SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Shows the wait.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="comment">The comment.</param>
        internal static void ShowWait(string action, string comment)
        {
            // Only the outermost ShowWait opens the wait form. Nested calls just raise the count
            // and replace the caption, so the innermost action is shown. Every ShowWait needs
            // exactly one matching CloseWait.
            if (WaitFormCount == 0) SplashScreenManager.ShowForm(typeof (WaitUI));
            WaitFormCount++;
            UpdateWaitFormCaption(action, comment);
        }

        /// <summary>
        /// Closes the wait.
        /// </summary>
        internal static void CloseWait()
        {
            WaitFormCount--;
            // The form closes only when the last level ends. The Default check skips closing when
            // no form is open.
            if (WaitFormCount <= 0 && SplashScreenManager.Default != null)
                SplashScreenManager.CloseForm();
        }

        /// <summary>
        /// Updates the wait form caption.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="comment">The comment.</param>
        internal static void UpdateWaitFormCaption(string action, string comment)
        {
            // Captions can only be set on an open form. Without one, the update is dropped.
            if (SplashScreenManager.Default != null)
            {
                SplashScreenManager.Default.SetWaitFormCaption(action);
                SplashScreenManager.Default.SetWaitFormDescription(comment);
            }
        }

        #endregion
    }
}
