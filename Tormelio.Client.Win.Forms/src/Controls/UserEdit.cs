/*
 * Binds text boxes and check boxes to one User record through an XPCollection that shares a unit
 * of work, and adds a password button. The constructor builds the controls, replaces the
 * placeholder captions with localized strings and hooks a login check into ValidateData.
 * InitializeData then registers the collection and unit of work with the base. Once Current is
 * known, it locks the login box and the enabled check box for a locked user.
 */
namespace Tormelio.Client.Win.Forms.Controls
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using DevExpress.Xpo;
    using Solritro.Client.Win.Forms;
    using Solritro.Client.Win.Forms.Extensions;
    using Tormelio.Client.Core;
    using Tormelio.Client.Win.Forms.Controls.Base;
    using Tormelio.Data.Types;

    /// <summary>
    /// Edits a User: login, names, permissions, enabled state and password. The login of a locked
    /// (built-in) account cannot change and the account cannot be disabled.
    /// </summary>
    class UserEdit : TormelioDataEditControl
    {
        private IContainer components;
        /// <summary>
        /// Every data binding on the form uses this collection as its source. LoadingEnabled is set
        /// to false in InitializeComponent, so the collection does not load objects on its own.
        /// </summary>
        private XPCollection xpCollectionUser;
        private UnitOfWork unitOfWork1;
        private LabelControl labelControlLogin;
        private LabelControl labelControlFirstName;
        private LabelControl labelControlLastName;
        private TextEdit UserLoginTextEdit;
        private TextEdit FirstNameTextEdit;
        private TextEdit LastNameTextEdit;
        private CheckEdit EditDocumentAllowedCheckEdit;
        private CheckEdit AddDocumentAllowedCheckEdit;
        private CheckEdit DeleteDocumentAllowedCheckEdit;
        private CheckEdit ManageConfigurationAllowedCheckEdit;
        private CheckEdit EnabledCheckEdit;
        private SimpleButton simpleButtonSetPassword;

        /// <summary>
        /// Builds only the child controls: ControlId, the localized captions, the required-field
        /// mark and the login check are all left out.
        /// </summary>
        private UserEdit() { this.InitializeComponent(); }

        public UserEdit(Dictionary<string, object> editParams, bool newRecord)
            : base(editParams, newRecord)
        {
            this.ControlId = ControlEnum.UserEdit;
            // This call must come before InitializeStrings and MarkControlAsRequired, because the
            // controls they touch are only created here; called earlier, they would hit null
            // fields.
            this.InitializeComponent();
            this.InitializeStrings();
            this.UserLoginTextEdit.MarkControlAsRequired();
            this.ValidateData += this.UserEdit_ValidateData;
        }

        /// <summary>
        /// Without Strings, the bracketed placeholder captions set in InitializeComponent stay on
        /// screen.
        /// </summary>
        private void InitializeStrings()
        {
            if (Strings != null)
            {
                this.SuspendLayout();
                this.labelControlLogin.Text = Strings.UserLoginNameField + ":";
                this.labelControlFirstName.Text = Strings.FirstNameField + ":";
                this.labelControlLastName.Text = Strings.LastNameField + ":";
                this.EditDocumentAllowedCheckEdit.Text = Strings.EditDocumentAllowedField;
                this.AddDocumentAllowedCheckEdit.Text = Strings.AddDocumentAllowedField;
                this.DeleteDocumentAllowedCheckEdit.Text = Strings.DeleteDocumentAllowedField;
                this.ManageConfigurationAllowedCheckEdit.Text = Strings.ManageUsersAllowedField;
                this.EnabledCheckEdit.Text = Strings.EnabledStateCaption;
                this.simpleButtonSetPassword.Text = Strings.SetPasswordButtonCaption;
                this.ResumeLayout();
            }
        }

        public override void InitializeData()
        {
            // Registration comes before base.InitializeData, and Current is read after it, so the
            // lock state reflects the record that is current once the base call returns.
            this.RegisterControlData(this.xpCollectionUser, this.unitOfWork1);
            base.InitializeData();

            User user = this.Current as User;
            // A Current that is null or not a User counts as unlocked. For example, a null Current
            // gives locked as false, so the login stays editable and the enabled box stays active.
            bool locked = user != null && user.Locked;
            this.UserLoginTextEdit.Properties.ReadOnly = locked;
            this.EnabledCheckEdit.Enabled = !locked;
        }

        private void UserEdit_ValidateData(object sender, EventArgs e)
        {
            // Fails validation by throwing, with the missing-field text filled in with the login
            // field name. The first and last names are not checked.
            if (this.UserLoginTextEdit.EditValueIsNullOrEmptyString())
            {
                throw new Exception(String.Format(Strings.FieldX0ValueIsMissing, Strings.UserLoginNameField));
            }
        }

        private void simpleButtonSetPassword_Click(object sender, EventArgs e)
        {
            try
            {
                // Nothing happens while events are disabled or no record is current. The password
                // is passed straight to the current record, which is cast to User.
                if (this.EventsEnabled && this.Current != null)
                {
                    // Cancelling the input box throws OperationCanceledException, so the password
                    // stays as it was.
                    string password = InputBoxWin.GetPassword(Strings.SetPasswordButtonCaption, Strings.PasswordInputBoxPrompt);
                    ((User)this.Current).SetPassword(password);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Any other failure is shown to the user rather than thrown on, including a failed
                // cast or an error from SetPassword.
                MsgBox.ShowError(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes the collection and unit of work, because both
            // were created inside it.
            if (disposing && (this.components != null))
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// InitializeStrings overwrites the bracketed placeholder captions here when Strings is
        /// set. Each editor binds EditValue to the User property of the same name, with formatting
        /// turned on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.xpCollectionUser = new XPCollection(this.components);
            this.unitOfWork1 = new UnitOfWork(this.components);
            this.labelControlLogin = new LabelControl();
            this.labelControlFirstName = new LabelControl();
            this.labelControlLastName = new LabelControl();
            this.UserLoginTextEdit = new TextEdit();
            this.FirstNameTextEdit = new TextEdit();
            this.LastNameTextEdit = new TextEdit();
            this.EditDocumentAllowedCheckEdit = new CheckEdit();
            this.AddDocumentAllowedCheckEdit = new CheckEdit();
            this.DeleteDocumentAllowedCheckEdit = new CheckEdit();
            this.ManageConfigurationAllowedCheckEdit = new CheckEdit();
            this.EnabledCheckEdit = new CheckEdit();
            this.simpleButtonSetPassword = new SimpleButton();
            ((ISupportInitialize)(this.xpCollectionUser)).BeginInit();
            ((ISupportInitialize)(this.unitOfWork1)).BeginInit();
            ((ISupportInitialize)(this.UserLoginTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.FirstNameTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.LastNameTextEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.EditDocumentAllowedCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.AddDocumentAllowedCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.DeleteDocumentAllowedCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.ManageConfigurationAllowedCheckEdit.Properties)).BeginInit();
            ((ISupportInitialize)(this.EnabledCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // xpCollectionUser
            // 
            this.xpCollectionUser.DisplayableProperties = "Oid;UserLogin;FirstName;LastName;EditDocumentAllowed;AddDocumentAllowed;DeleteDocumentAllowed;ManageConfigurationAllowed;Enabled;Locked";
            this.xpCollectionUser.LoadingEnabled = false;
            this.xpCollectionUser.ObjectType = typeof(User);
            this.xpCollectionUser.Session = this.unitOfWork1;
            // 
            // labelControlLogin
            // 
            this.labelControlLogin.Location = new Point(12, 15);
            this.labelControlLogin.Name = "labelControlLogin";
            this.labelControlLogin.Size = new Size(110, 13);
            this.labelControlLogin.Text = "[login]:";
            // 
            // UserLoginTextEdit
            // 
            this.UserLoginTextEdit.DataBindings.Add(new Binding("EditValue", this.xpCollectionUser, "UserLogin", true));
            this.UserLoginTextEdit.Location = new Point(128, 12);
            this.UserLoginTextEdit.Name = "UserLoginTextEdit";
            this.UserLoginTextEdit.Size = new Size(200, 20);
            this.UserLoginTextEdit.TabIndex = 0;
            // 
            // labelControlFirstName
            // 
            this.labelControlFirstName.Location = new Point(12, 41);
            this.labelControlFirstName.Name = "labelControlFirstName";
            this.labelControlFirstName.Size = new Size(110, 13);
            this.labelControlFirstName.Text = "[first name]:";
            // 
            // FirstNameTextEdit
            // 
            this.FirstNameTextEdit.DataBindings.Add(new Binding("EditValue", this.xpCollectionUser, "FirstName", true));
            this.FirstNameTextEdit.Location = new Point(128, 38);
            this.FirstNameTextEdit.Name = "FirstNameTextEdit";
            this.FirstNameTextEdit.Size = new Size(200, 20);
            this.FirstNameTextEdit.TabIndex = 1;
            // 
            // labelControlLastName
            // 
            this.labelControlLastName.Location = new Point(12, 67);
            this.labelControlLastName.Name = "labelControlLastName";
            this.labelControlLastName.Size = new Size(110, 13);
            this.labelControlLastName.Text = "[last name]:";
            // 
            // LastNameTextEdit
            // 
            this.LastNameTextEdit.DataBindings.Add(new Binding("EditValue", this.xpCollectionUser, "LastName", true));
            this.LastNameTextEdit.Location = new Point(128, 64);
            this.LastNameTextEdit.Name = "LastNameTextEdit";
            this.LastNameTextEdit.Size = new Size(200, 20);
            this.LastNameTextEdit.TabIndex = 2;
            // 
            // EditDocumentAllowedCheckEdit
            // 
            this.EditDocumentAllowedCheckEdit.DataBindings.Add(new Binding("EditValue", this.xpCollectionUser, "EditDocumentAllowed", true));
            this.EditDocumentAllowedCheckEdit.Location = new Point(126, 96);
            this.EditDocumentAllowedCheckEdit.Name = "EditDocumentAllowedCheckEdit";
            this.EditDocumentAllowedCheckEdit.Properties.Caption = "[edit documents]";
            this.EditDocumentAllowedCheckEdit.Size = new Size(240, 19);
            this.EditDocumentAllowedCheckEdit.TabIndex = 3;
            // 
            // AddDocumentAllowedCheckEdit
            // 
            this.AddDocumentAllowedCheckEdit.DataBindings.Add(new Binding("EditValue", this.xpCollectionUser, "AddDocumentAllowed", true));
            this.AddDocumentAllowedCheckEdit.Location = new Point(126, 121);
            this.AddDocumentAllowedCheckEdit.Name = "AddDocumentAllowedCheckEdit";
            this.AddDocumentAllowedCheckEdit.Properties.Caption = "[add documents]";
            this.AddDocumentAllowedCheckEdit.Size = new Size(240, 19);
            this.AddDocumentAllowedCheckEdit.TabIndex = 4;
            // 
            // DeleteDocumentAllowedCheckEdit
            // 
            this.DeleteDocumentAllowedCheckEdit.DataBindings.Add(new Binding("EditValue", this.xpCollectionUser, "DeleteDocumentAllowed", true));
            this.DeleteDocumentAllowedCheckEdit.Location = new Point(126, 146);
            this.DeleteDocumentAllowedCheckEdit.Name = "DeleteDocumentAllowedCheckEdit";
            this.DeleteDocumentAllowedCheckEdit.Properties.Caption = "[delete documents]";
            this.DeleteDocumentAllowedCheckEdit.Size = new Size(240, 19);
            this.DeleteDocumentAllowedCheckEdit.TabIndex = 5;
            // 
            // ManageConfigurationAllowedCheckEdit
            // 
            this.ManageConfigurationAllowedCheckEdit.DataBindings.Add(new Binding("EditValue", this.xpCollectionUser, "ManageConfigurationAllowed", true));
            this.ManageConfigurationAllowedCheckEdit.Location = new Point(126, 171);
            this.ManageConfigurationAllowedCheckEdit.Name = "ManageConfigurationAllowedCheckEdit";
            this.ManageConfigurationAllowedCheckEdit.Properties.Caption = "[manage users and configuration]";
            this.ManageConfigurationAllowedCheckEdit.Size = new Size(240, 19);
            this.ManageConfigurationAllowedCheckEdit.TabIndex = 6;
            // 
            // EnabledCheckEdit
            // 
            this.EnabledCheckEdit.DataBindings.Add(new Binding("EditValue", this.xpCollectionUser, "Enabled", true));
            this.EnabledCheckEdit.Location = new Point(126, 203);
            this.EnabledCheckEdit.Name = "EnabledCheckEdit";
            this.EnabledCheckEdit.Properties.Caption = "[enabled]";
            this.EnabledCheckEdit.Size = new Size(240, 19);
            this.EnabledCheckEdit.TabIndex = 7;
            // 
            // simpleButtonSetPassword
            // 
            this.simpleButtonSetPassword.Location = new Point(128, 235);
            this.simpleButtonSetPassword.Name = "simpleButtonSetPassword";
            this.simpleButtonSetPassword.Size = new Size(200, 23);
            this.simpleButtonSetPassword.TabIndex = 8;
            this.simpleButtonSetPassword.Text = "[set password]";
            this.simpleButtonSetPassword.Click += new EventHandler(this.simpleButtonSetPassword_Click);
            // 
            // UserEdit
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.labelControlLogin);
            this.Controls.Add(this.UserLoginTextEdit);
            this.Controls.Add(this.labelControlFirstName);
            this.Controls.Add(this.FirstNameTextEdit);
            this.Controls.Add(this.labelControlLastName);
            this.Controls.Add(this.LastNameTextEdit);
            this.Controls.Add(this.EditDocumentAllowedCheckEdit);
            this.Controls.Add(this.AddDocumentAllowedCheckEdit);
            this.Controls.Add(this.DeleteDocumentAllowedCheckEdit);
            this.Controls.Add(this.ManageConfigurationAllowedCheckEdit);
            this.Controls.Add(this.EnabledCheckEdit);
            this.Controls.Add(this.simpleButtonSetPassword);
            this.Name = "UserEdit";
            this.Size = new Size(420, 280);
            ((ISupportInitialize)(this.xpCollectionUser)).EndInit();
            ((ISupportInitialize)(this.unitOfWork1)).EndInit();
            ((ISupportInitialize)(this.UserLoginTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.FirstNameTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.LastNameTextEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.EditDocumentAllowedCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.AddDocumentAllowedCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.DeleteDocumentAllowedCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.ManageConfigurationAllowedCheckEdit.Properties)).EndInit();
            ((ISupportInitialize)(this.EnabledCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
