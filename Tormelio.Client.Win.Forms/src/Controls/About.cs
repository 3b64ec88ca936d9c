using System;
using System.Text;
using System.Reflection;
using Tormelio.Client.Core;
using Solritro.Client.Win.Forms;
using Tormelio.Data.Types;

namespace Tormelio.Client.Win.Forms.Controls
{
    /// <summary>
    /// class About Plugin Control
    /// </summary>
    internal partial class About : Tormelio.Client.Win.Forms.Controls.Base.TormelioEmptyControl
    {
        private const string COPYRIGHT = "Copyright © Example Author, 2011-{0}.";

        public About()
        {
            InitializeComponent();
            InitializeCaptions();
            this.ControlId = ControlEnum.About;
            this.Disposed += new EventHandler(this.About_Disposed);
            // Applied at construction so the clear button is hidden from the start for users
            // without EditPrincipalSettings or with no logged-in user.
            this.DoEventsAfterPermissionChanged();
        }

        private void InitializeCaptions()
        {
            // Without Strings the designer placeholder captions remain.
            if (Strings != null)
            {
                // Layout is suspended so that all caption changes cause a single relayout.
                SuspendLayout();
 
                labelControlVersionCaption.Text = Strings.VersionField;
                labelControlLicensedToCaption.Text = Strings.LicensedToField;
                labelControlHardwareIDCaption.Text = Strings.HardwareIDField;
                labelControlSoftwareIDCaption.Text = Strings.ProductKeyField;
                labelControlLicenseCaption.Text = Strings.LicenseKeyField;
                labelControl1.Text = Strings.PublisherField;

                // Math.Max keeps the end year from falling before 2011. With the clock set to
                // 2009, the label reads "2011-2011" rather than "2011-2009".
                labelControlCopyright.Text = String.Format(COPYRIGHT, Math.Max(2011, DateTime.Today.Year)) + " " + Strings.AllRightsReservedField;
                simpleButtonActivateOnline.Text = Strings.ActivateNowCaption;
                simpleButtonBuy.Text = Strings.BuyNowCaption;
                
                // Index 0 is the single edit button the designer adds to this editor.
                textEditSerialNumber.Properties.Buttons[0].Caption = Strings.EditCaption;
                textEditSerialNumber.Properties.Buttons[0].ToolTip = Strings.EditCaption;

                buttonEditLicence.Properties.Buttons[0].Caption = Strings.ClearCaption;
                buttonEditLicence.Properties.Buttons[0].ToolTip = Strings.ClearCaption;

                ResumeLayout();
            }
        }

        /// <summary>
        /// About_s the disposed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void About_Disposed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Handles the AfterPermissionsUpdated event of the Configuration control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void Configuration_AfterPermissionsUpdated(object sender, EventArgs e)
        {
            // update access controls
            DoEventsAfterPermissionChanged();
        }

        /// <summary>
        /// Does events after permission changed.
        /// </summary>
        private void DoEventsAfterPermissionChanged()
        {
            //...to implement custom permissions
            if (User.LoggedInUser != null)
                buttonEditLicence.Properties.Buttons[0].Visible = User.LoggedInUser.
                    CheckPermissions(User.UserPermissions.ManageConfiguration);
            //...or no permissions for non admin users
            else
                buttonEditLicence.Properties.Buttons[0].Visible = false;            
        }

        /// <summary>
        /// Initializes the data.
        /// </summary>
        public override void InitializeData()
        {
            // The base is initialised before this control's data is loaded.
            base.InitializeData();

            LoadControlData();
        }

        /// <summary>
        /// Loads the control data.
        /// </summary>
        private void LoadControlData()
        {
            Assembly appAssembly = Assembly.GetEntryAssembly();

            // If any of these is missing, nothing is loaded and the designer placeholders stay
            // visible.
            if ((appAssembly != null)
                && (Config != null)
                && (Strings != null))
            {
                labelControlAppTitle.Text = Config.ApplicationName;
                textEditHardwareID.Text = Config.ComputerID;
                textEditSerialNumber.Text = Config.SoftwareID;
                labelControlOwnerName.Text = Config.ApplicationOwner;
                buttonEditLicence.Text = Config.ActivationID;

                System.Version clickOnceVersion = Config.ClientVersion;
                System.Version appAssemblyVersion = System.Reflection.Assembly.GetEntryAssembly().GetName().Version;
                string appAssemblyFileVersion = System.Windows.Forms.Application.ProductVersion;
                
                if (appAssemblyVersion.Equals(clickOnceVersion))
                    labelControlVersion.Text = String.Format(Strings.AssemblyX0FileX1Text,
                        appAssemblyVersion, appAssemblyFileVersion);
                else
                    labelControlVersion.Text = String.Format(Strings.DeploymentX0AssemblyX1FileX2Text,
                        clickOnceVersion, appAssemblyVersion, appAssemblyFileVersion);

                // An empty activation ID counts as unlicensed, and only then are the activate and
                // buy buttons shown.
                bool licenseExists = (buttonEditLicence.Text.Length > 0);
                simpleButtonActivateOnline.Visible = !licenseExists;
                simpleButtonBuy.Visible = !licenseExists;
            }
        }

        /// <summary>
        /// Resets the focus.
        /// </summary>
        public override void ResetFocus()
        {
            base.ResetFocus();
            // The editors have AllowFocused off, so focus goes to the picture instead.
            pictureEdit1.Focus();
        }

        /// <summary>
        /// Handles the ButtonClick event of the textEditSerialNumber control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> instance containing the event data.</param>
        private void textEditSerialNumber_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                string newValue = InputBoxWin.GetString(
                    Strings.ProductKeyField,
                    String.Format(Strings.EnterFieldX0NewValue, Strings.ProductKeyField));
                // Config and the field receive the same value. If the input box throws, neither is
                // changed and the error is shown.
                Config.SoftwareID = textEditSerialNumber.Text = newValue;
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        /// <summary>
        /// Handles the ButtonClick event of the buttonEditLicence control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraEditors.Controls.ButtonPressedEventArgs"/> instance containing the event data.</param>
        private void buttonEditLicence_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            try
            {
                if (MsgBox.AskYesNoWithWarning(
                    String.Format(Strings.ClearFieldX0ValueQuestion, Strings.LicenseKeyField), false))
                {
                    // Clearing goes to Config first, and the reload then empties the field. That
                    // fires EditValueChanged, which re-enables product key editing and brings back
                    // the activate and buy buttons.
                    Config.ActivationID = string.Empty;
                    LoadControlData();
                }
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the simpleButtonActivate control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void simpleButtonActivate_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked explicitly so the error shown names the missing object.
                if (TormelioUI.AdminActions == null)
                    throw new NullReferenceException("TormelioUI.AdminActions could not be null");
                TormelioUI.AdminActions.ActivateApplication();
                // Reload so that a key obtained by activation appears and the buttons are
                // re-evaluated.
                LoadControlData();
            }
            catch (System.Exception exc)
            {
                MsgBox.ShowError(exc);
            }
        }

        private void buttonEditLicence_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // This runs whenever the licence text changes, including from LoadControlData.
                // While a licence key is shown, the product key cannot be edited and only clearing
                // is offered. Once it is empty, the reverse applies, so the licence must be
                // cleared before the product key can change.
                bool editButtonEnabled = !string.IsNullOrEmpty(buttonEditLicence.Text);
                textEditSerialNumber.Properties.Buttons[0].Enabled = !editButtonEnabled;
                buttonEditLicence.Properties.Buttons[0].Enabled = editButtonEnabled;
            }
            catch (System.Exception exc)
            {
                MsgBox.ShowError(exc);
            }
        }

        private void simpleButtonBuy_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(@"http://www.publisher.example/buy/");
            }
            catch
            {}
        }
    }
}
