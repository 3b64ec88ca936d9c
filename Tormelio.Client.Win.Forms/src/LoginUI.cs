using System;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Solritro.Client.Core;
using Solritro.Client.Win.Forms;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Data.Types;

namespace Tormelio.Client.Win.Forms
{
    /// <summary>
    /// The login window, the first window of the program. A successful login hides it and shows the
    /// main form; closing the main form closes the login and so ends the program.
    /// </summary>
    public partial class LoginUI : XtraForm
    {
        private Form MainForm { get; set; }
        private IClientConfiguration Config { get; set; }

        public LoginUI(Form mainForm, IClientConfiguration config)
        {
            InitializeComponent();
            MainForm = mainForm;
            Config = config;
            MainForm.FormClosed += (sender, e) => Close();
            textEditLoginName.Text = config.LastLoginName;
            InitializeCaptions();
        }

        private static ITormelioStrings Strings
        {
            get { return TormelioUI.Strings; }
        }

        private static IMsgBox MsgBox
        {
            get { return TormelioUI.MsgBox; }
        }

        internal void InitializeCaptions()
        {
            if (Strings != null)
            {
                Text = string.Format("{0} - {1}", Config.ApplicationName, Strings.LoginFormCaption);
                labelControlLoginName.Text = Strings.UserLoginNameField;
                labelControlPassword.Text = Strings.UserPasswordField;
                simpleButtonLogin.Text = Strings.LoginButtonCaption;
                simpleButtonSetPassword.Text = Strings.SetPasswordButtonCaption;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            // With a remembered name the cursor waits in the password.
            if (textEditLoginName.Text.Length > 0)
                textEditPassword.Focus();
            else
                textEditLoginName.Focus();
        }

        /// <summary>
        /// Logs the entered user in; a wrong name or password is refused with a message.
        /// </summary>
        private bool CheckLogin()
        {
            if (User.Login(textEditLoginName.Text.Trim(), textEditPassword.Text))
                return true;
            MsgBox.ShowError(Strings.InvalidLoginNameOrPassword);
            textEditPassword.Text = string.Empty;
            textEditPassword.Focus();
            return false;
        }

        private void simpleButtonLogin_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckLogin())
                {
                    Config.LastLoginName = User.LoggedInUser.UserName;
                    Config.Flush();
                    textEditPassword.Text = string.Empty;
                    Hide();
                    MainForm.Show();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        /// <summary>
        /// Sets a new password for the user whose name and current password are entered.
        /// </summary>
        private void simpleButtonSetPassword_Click(object sender, EventArgs e)
        {
            try
            {
                if (CheckLogin())
                {
                    string password = InputBoxWin.GetPassword();
                    using (var uow = new UnitOfWork())
                    {
                        uow.GetObjectByKey<User>(User.LoggedInUser.Oid.Value).SetPassword(password);
                        uow.CommitChanges();
                    }
                    textEditPassword.Text = password;
                    MsgBox.ShowInfo(Strings.OperationCompletedCaption);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }
    }
}
