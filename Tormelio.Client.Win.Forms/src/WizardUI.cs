/*
 * First-run setup wizard. It collects where the data lives, the license mode with an optional
 * product key, and a default admin user, then writes them into the local configuration when Finish
 * is clicked. The constructor fills the controls from the configuration. Check-change handlers
 * keep each radio group in step with the editors it enables. NextClick checks each page before the
 * wizard moves on and builds the text shown on the confirmation page. When an activation ID
 * already exists, the EULA page is removed and Next on the data page jumps straight to
 * confirmation. FinishClick applies its settings in three separate try blocks, and the form closes
 * only if none of them failed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Solritro.Client.Core;
using DevExpress.XtraEditors;
using System.IO;
using Tormelio.Client.Core.Configuration;
using Solritro.Client.Win.Forms.Extensions;
using Tormelio.Client.Core;
using Solritro.Client.Core.Tools;
using DevExpress.XtraEditors.Controls;

namespace Tormelio.Client.Win.Forms
{
	public partial class WizardUI : DevExpress.XtraEditors.XtraForm
	{
		private static IMsgBox MsgBox { get { return TormelioUI.MsgBox; } }
		private static IMsgLog MsgLog { get { return TormelioUI.MsgLog; } }
		private static ITormelioStrings Strings { get { return TormelioUI.Strings; } }
		private ILocalConfiguration Config { get; set; }
		private IPathHelper PathHelper { get; set; }
		private IAdminController AdminActions { get; set; }
		/// <summary>
		/// True only when the configuration already holds an ActivationID; it is set once in the
		/// constructor and read by NextClick and RefreshSummary.
		/// </summary>
		private bool SkipActiovation { get; set; }

		public WizardUI(IAdminController adminActions, ILocalConfiguration config, IPathHelper pathHelper)
		{
			// Must run first, because every control used below is created inside
			// InitializeComponent.
			InitializeComponent();

			AdminActions = adminActions;
			this.Config = config;
			this.PathHelper = pathHelper;
			InitializeStrings();

			// Checking this radio runs Source_CheckedChanged, which fills the path editor with the
			// My Documents placeholder and disables the server fields.
			checkEditDataInMyDocuments.Checked = true;
			// Sets the auto-create box from the starting path, depending on whether a
			// folder.eddata file is already there.
			UpdateAutoCreateContentCheckBox();

			if (!string.IsNullOrEmpty(Config.SoftwareID))
			{
				// Its CheckedChanged handler enables the key editor and ticks Activate Now.
				checkEditRegisteredCopy.Checked = true;
				productKeyTextEdit.Text = Config.SoftwareID;
			}
			else
			{
				// Its CheckedChanged handler clears and disables the key editor and the Activate
				// Now box.
				checkEdit30DaysDemo.Checked = true;
			}

			if (!string.IsNullOrEmpty(config.ActivationID))
			{
				SkipActiovation = true;
				// Activation is not offered again; FinishClick also skips ActivateApplication when
				// an ActivationID is present.
				checkEditActivateNow.Enabled = false;
				wizardControl1.Pages.Remove(wizardPageEULA);
				ResetNextCancelCaptions();
			}
			else
			{
				SkipActiovation = false;
			}

			// The first word is the first name and the rest the last name, so "Ann Marie Lee" shows as
			// "Ann" and "Marie Lee".
			if (!string.IsNullOrEmpty(this.Config.AdminUser) && this.Config.AdminUser.Contains(" "))
			{
				var ss = this.Config.AdminUser.Split(new[] { ' ' }, 2);
				firstNameTextEdit.Text = ss[0];
				lastNameTextEdit.Text = ss[1];
			}

			// Item order matters: GetProtocol maps index 1 to http and any other index to net.tcp.
			comboBoxEditDataServerProtocol.Properties.Items.Add(Strings.UseNetTcpProtocolCaption);
			comboBoxEditDataServerProtocol.Properties.Items.Add(Strings.UseHttpProtocolCaption);
			comboBoxEditDataServerProtocol.SelectedIndex = 0;
			this.textEditDataServerPortNumber.MarkControlAsRequired();
			this.textEditDataServerHost.MarkControlAsRequired();
			this.networkPathButtonEdit.MarkControlAsRequired();

			// Selects the language item whose Value equals Config.Language, or leaves the
			// selection alone if none matches. The SelectedIndexChanged this fires does nothing,
			// because the code already equals Config.Language.
			for (int index = 0; index < this.imageComboBoxEdit1.Properties.Items.Count; index++)
			{
				var item = imageComboBoxEdit1.Properties.Items[index];
				if (this.Config.Language == (string)item.Value)
				{
					imageComboBoxEdit1.SelectedIndex = index;
					break;
				}
			}
		}

		/// <summary>
		/// Applies every localized caption; it is called from the constructor and again after each
		/// language change, so all page and button texts update in place.
		/// </summary>
		void InitializeStrings()
		{
			networkPathButtonEdit.UpdateButtonCaption("edit", Strings.ChooseProgramDataFolderCaption);
			this.Text = Strings.WizardFormCaption;

			wizardControl1.Text = Strings.WizardText;

			wizardPageEULA.Text = Strings.WizardPageAcceptEULA;
			wizardPageDataDirectory.Text = Strings.WizardPageChooseDataDirectory;
			wizardPageRegistration.Text = Strings.WizardPageEnterRegistrationDetails;
			wizardPageUserDetails.Text = Strings.WizardPageEnterDefaultUser;
			wizardPageConfirmation.Text = Strings.WizardPageCompletingSetup;

			// Accept and Decline belong to the EULA page alone.
			if (wizardControl1.SelectedPage == wizardPageEULA)
			{
				wizardControl1.NextText = Strings.WizardAcceptCaption;
				wizardControl1.CancelText = Strings.DeclineCaption;
			}
			else
				ResetNextCancelCaptions();
			wizardControl1.FinishText = Strings.WizardFinishCaption;
			checkEditDataInMyDocuments.Text = Strings.WizardCheckBoxDataInMyDocuments;
			checkEditUseDataServer.Text = Strings.WizardCheckBoxUseDataServerService;
			checkEditDataOnCustomFolder.Text = Strings.WizardCheckBoxDataInCustomFolder;
			labelControlCustomFolderPath.Text = Strings.DataFolderPathField;
			labelControlHostName.Text = Strings.ServerServiceHostNameField;
			labelControlPortNumber.Text = Strings.ServerServiceHostPortField;
			labelControlProtocol.Text = Strings.ServerServiceProtocolField;
			checkEdit30DaysDemo.Text = Strings.WizardCheckBox30DaysDemo;
			checkEditRegisteredCopy.Text = Strings.WizardCheckBoxRegisteredCopy;
			checkEditActivateNow.Text = Strings.ActivateNowCaption;
			labelControlFirstName.Text = Strings.FirstNameField;
			labelControlLastName.Text = Strings.LastNameField;
			labelControlProductKey.Text = Strings.ProductKeyField;
			labelControlUsedByTitle.Text = Strings.AdminUserField;
			richTextBox1.Rtf = Strings.EULARtfText;
			// Indexes 0 and 1 are the English and German items created in InitializeComponent.
			this.imageComboBoxEdit1.Properties.Items[0].Description = Strings.EnglishLanguageCaption;
			this.imageComboBoxEdit1.Properties.Items[1].Description = Strings.GermanLanguageCaption;
		}

		/// <summary>
		/// Shared by the three data-source radios in group 1. A switch raises the event for the
		/// radio losing its check and the one gaining it, and only the one gaining it passes the
		/// Checked test, so the reset runs once.
		/// </summary>
		private void Source_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (((CheckEdit)sender).Checked)
				{
					if (checkEditDataInMyDocuments.Checked)
					{
						// The placeholder is kept as text in the editor; PathHelper.ParsePath and
						// Config.ApplyPathParams expand it later.
						networkPathButtonEdit.Text = "{U}\\Files\\";
						networkPathButtonEdit.Enabled = false;
						textEditDataServerPortNumber.Enabled = comboBoxEditDataServerProtocol.Enabled = textEditDataServerHost.Enabled = false;
					}
					else if (checkEditDataOnCustomFolder.Checked)
					{
						networkPathButtonEdit.Text = string.Empty;
						networkPathButtonEdit.Enabled = true;
						textEditDataServerPortNumber.Enabled = comboBoxEditDataServerProtocol.Enabled = textEditDataServerHost.Enabled = false;
					}
					else
					{
						networkPathButtonEdit.Text = string.Empty;
						networkPathButtonEdit.Enabled = false;
						textEditDataServerPortNumber.Enabled = comboBoxEditDataServerProtocol.Enabled = textEditDataServerHost.Enabled = true;
					}

					// Every switch clears the host and puts the port back to the default 8090 set
					// in InitializeComponent.
					textEditDataServerHost.Text = string.Empty;
					textEditDataServerPortNumber.Text = "8090";

				}
			}
			catch (Exception exc)
			{
				MsgBox.ShowError(exc);
			}
		}

		void ResetNextCancelCaptions()
		{
			wizardControl1.NextText = Strings.WizardNextCaption;
			wizardControl1.CancelText = Strings.CancelCaption;
		}

		/// <summary>
		/// A check that fails throws; the catch shows the message and sets e.Handled, which keeps
		/// the wizard on the current page.
		/// </summary>
		private void wizardControl1_NextClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
			try
			{
				if (e.Page == wizardPageEULA)
				{
					ResetNextCancelCaptions();
				}
				else if (e.Page == wizardPageDataDirectory)
				{
					if (checkEditUseDataServer.Checked)
					{
						if (string.IsNullOrEmpty(textEditDataServerHost.Text))
						{
							throw new Exception(string.Format(Strings.FieldX0ValueIsMissing, labelControlHostName.Text));
						}

						if (string.IsNullOrEmpty(this.textEditDataServerPortNumber.Text))
						{
							throw new Exception(string.Format(Strings.FieldX0ValueIsMissing, this.labelControlPortNumber.Text));
						}
					}
					else if (checkEditDataInMyDocuments.Checked || checkEditDataOnCustomFolder.Checked)
					{
						if (string.IsNullOrEmpty(networkPathButtonEdit.Text))
						{
							throw new Exception(Strings.ErrorDataSourceCannotBeEmptyString);
						}

						// Only the root of the expanded path must exist. For "D:\Data\New", D:\ is
						// checked and the folder itself may still be missing.
						DirectoryInfo info = new DirectoryInfo(PathHelper.ParsePath(networkPathButtonEdit.Text));

						if (!info.Root.Exists)
						{
							throw new Exception(string.Format(Strings.DataSourceLocationX0DoesNotExist, info.Root.FullName));
						}
					}

					// With activation already done, the registration and user pages are skipped.
					// The summary must be built here because the user page's Next never runs.
					if (SkipActiovation)
					{
						e.Handled = true;
						RefreshSummary();
						wizardControl1.SelectedPage = wizardPageConfirmation;
					}
				}
				else if (e.Page == wizardPageRegistration)
				{
					if (!checkEdit30DaysDemo.Checked && !checkEditRegisteredCopy.Checked)
					{
						throw new Exception(Strings.ChooseRegisteredOrEvaluationMode);
					}

					if (checkEditRegisteredCopy.Checked && string.IsNullOrEmpty(productKeyTextEdit.Text))
					{
						throw new Exception(string.Format(Strings.FieldX0ValueIsMissing, Strings.ProductKeyField));
					}
				}
				else if (e.Page == wizardPageUserDetails)
				{
					// The summary is built when leaving the last input page, so it shows the final
					// choices.
					RefreshSummary();
				}
			}
			catch (Exception exc)
			{
				MsgBox.ShowError(exc);
				e.Handled = true;
			}
		}

		/// <summary>
		/// Builds one "field: value" line per choice. The license and user lines are left out when
		/// SkipActiovation is set, because those pages were not shown.
		/// </summary>
		private void RefreshSummary()
		{
			string text = "";
			if (checkEditDataOnCustomFolder.Checked)
			{
				text += Strings.DataSourceLocalFolderField + ": " + checkEditDataOnCustomFolder.Text + Environment.NewLine;
			}

			if (checkEditDataInMyDocuments.Checked)
			{
				text += Strings.DataSourceLocalFolderField + ": " + checkEditDataInMyDocuments.Text + Environment.NewLine;
			}

			if (checkEditUseDataServer.Checked)
			{
				text += Strings.DataSourceUrlField + ": " + checkEditUseDataServer.Text + Environment.NewLine;
			}

			if (checkEditUseDataServer.Checked)
			{
				text += Strings.ServerServiceHostNameField + ": " + this.textEditDataServerHost.Text + Environment.NewLine;
				text += Strings.ServerServiceProtocolField + ": " + comboBoxEditDataServerProtocol.Text + Environment.NewLine;
				text += Strings.ServerServiceHostPortField + ": " + textEditDataServerPortNumber.Text + Environment.NewLine;
			}
			else
			{
				text += Strings.DataFolderPathField + ": " + Config.ApplyPathParams(networkPathButtonEdit.Text, false) + Environment.NewLine;
			}

			if (checkEditAutoCreateContent.Checked)
			{
				text += Strings.DataFolderContentField + ": " + checkEditAutoCreateContent.Text + Environment.NewLine;
			}
			else
			{
				text += Strings.DataFolderContentField + ": " + Strings.WizardFolderContentAlreadyExists + Environment.NewLine;
			}

			if (!this.SkipActiovation)
			{
				if (checkEdit30DaysDemo.Checked)
				{
					text += Strings.LicenseField + ": " + checkEdit30DaysDemo.Text + Environment.NewLine;
				}

				if (checkEditRegisteredCopy.Checked)
				{
					text += Strings.LicenseField + ": " + checkEditRegisteredCopy.Text + Environment.NewLine;
				}

				if (checkEditRegisteredCopy.Checked)
				{
					text += Strings.ProductKeyField + ": " + productKeyTextEdit.Text + Environment.NewLine;
				}

				if (checkEditRegisteredCopy.Checked && checkEditActivateNow.Checked)
				{
					text += Strings.WizardProgramWillTryToActivateApplicationUsingInternetConnection + Environment.NewLine;
				}

				// The admin line appears only when both names are filled in, although FinishClick
				// accepts either name alone.
				if (!string.IsNullOrEmpty(firstNameTextEdit.Text) && !string.IsNullOrEmpty(lastNameTextEdit.Text))
				{
					text += Strings.AdminUserField + ": " + firstNameTextEdit.Text + " " + lastNameTextEdit.Text + Environment.NewLine;
				}
			}

			text += Environment.NewLine + Strings.InitialLoginMessage + Environment.NewLine;

			summaryMemoEdit.Text = text;
		}

		private void networkPathButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
		{
			try
			{
				// The dialog opens at the current path; if the user cancels, the editor keeps its
				// text.
				using (System.Windows.Forms.FolderBrowserDialog dialog = new System.Windows.Forms.FolderBrowserDialog())
				{
					dialog.SelectedPath = networkPathButtonEdit.Text;
					dialog.Description = Strings.ChooseProgramDataFolderCaption;
					if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						networkPathButtonEdit.Text = dialog.SelectedPath;
					}
				}
			}
			catch (Exception exc)
			{
				MsgBox.ShowError(exc);
			}
		}

		private void networkPathButtonEdit_EditValueChanged(object sender, EventArgs e)
		{
			UpdateAutoCreateContentCheckBox();
		}

		/// <summary>
		/// The auto-create box is read-only, so its state comes only from this method. For the path
		/// C:\Data it looks for C:\Data\folder.eddata: if the file exists, the box is cleared and
		/// says the content already exists, otherwise it is ticked. An empty parsed path ticks it
		/// with no caption.
		/// </summary>
		private void UpdateAutoCreateContentCheckBox()
		{
			string path = PathHelper.ParsePath(networkPathButtonEdit.Text);
			if (!string.IsNullOrEmpty(path))
			{
				var dataFile = string.Format("{0}\\{1}", path, "folder.eddata");
				checkEditAutoCreateContent.Checked = !File.Exists(dataFile);

				if (!checkEditAutoCreateContent.Checked)
				{
					checkEditAutoCreateContent.Text = Strings.WizardFolderContentAlreadyExists;
				}
				else
				{
					checkEditAutoCreateContent.Text = Strings.WizardAutoCreateFolderContent;
				}
			}
			else
			{
				checkEditAutoCreateContent.Checked = true;
				checkEditAutoCreateContent.Text = string.Empty;
			}
		}

		private void wizardControl1_CancelClick(object sender, CancelEventArgs e)
		{
			try
			{
				// Clears the data source before closing, so nothing chosen in the wizard is kept.
				Config.DataSource = string.Empty;
				this.Close();
			}
			catch (Exception exc)
			{
				MsgBox.ShowError(exc);
			}
		}

		/// <summary>
		/// Index 1 gives "http"; index 0, or -1 when nothing is selected, gives "net.tcp".
		/// </summary>
		private string GetProtocol()
		{
			if (comboBoxEditDataServerProtocol.SelectedIndex == 1)
			{
				return "http";
			}

			return "net.tcp";
		}

		private void wizardControl1_PrevClick(object sender, DevExpress.XtraWizard.WizardCommandButtonClickEventArgs e)
		{
		}

		private void wizardControl1_FinishClick(object sender, CancelEventArgs e)
		{
			bool hasError = false;

			try
			{
				if (checkEditUseDataServer.Checked)
				{
					Config.DataSource = string.Format("{0}://{1}:{2}/tormelio.svc", GetProtocol(), this.textEditDataServerHost.Text, this.textEditDataServerPortNumber.Text);
				}
				else if (checkEditAutoCreateContent.Checked)
				{
					// The template folder is copied only when the target differs from the current
					// DataSource.
					if (this.Config.DataSource != networkPathButtonEdit.Text)
					{
						Config.CopyDataFolder("{S}\\Files\\", networkPathButtonEdit.Text);
					}

					// Clearing the box means that if a later step fails and Finish is clicked
					// again, the else branch runs and the copy is not repeated.
					checkEditAutoCreateContent.Checked = false;
				}
				else
				{
					// For example, "D:\Data" becomes "D:\Data\folder.eddata".
					Config.DataSource = networkPathButtonEdit.Text + "\\folder.eddata";
				}
			}
			catch (Exception exc) 
			{
				Config.DataSource = string.Empty;
				MsgBox.ShowError(exc);
				hasError = true;
			}
			
			try
			{
				if (checkEditRegisteredCopy.Checked)
				{
					Config.SoftwareID = productKeyTextEdit.Text;

					// Activates only if no ActivationID is stored yet.
					if (checkEditActivateNow.Checked && string.IsNullOrEmpty(Config.ActivationID))
					{
						AdminActions.ActivateApplication();
					}
				}
			}
			catch (Exception exc) 
			{
				// A failed key or activation step leaves neither ID stored.
				Config.SoftwareID = string.Empty;
				Config.ActivationID = string.Empty;
				MsgBox.ShowError(exc);
				hasError = true;
			}
			
			try
			{
				if (!string.IsNullOrEmpty(this.firstNameTextEdit.Text) || !string.IsNullOrEmpty(lastNameTextEdit.Text))
				{
					// Each name is trimmed and then the joined result is trimmed, so a first name
					// "Ann" with an empty last name gives "Ann".
					Config.AdminUser = string.Format("{0} {1}", firstNameTextEdit.Text.Trim(), lastNameTextEdit.Text.Trim()).Trim();
				}
				else
				{
					Config.AdminUser = "Admin";
				}
			}
			catch (Exception exc) 
			{
				MsgBox.ShowError(exc);
				hasError = true;
			}

			// e.Cancel keeps the wizard open after an error, so the user can correct the input and
			// click Finish again.
			if (!hasError)
			{
				this.Close();
			}
			else
			{
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Evaluation and registered share radio group 2, so checking one clears the other; only
		/// the newly checked radio changes the editors.
		/// </summary>
		private void checkEdit30DaysDemo_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (checkEdit30DaysDemo.Checked)
				{
					productKeyTextEdit.Text = string.Empty;
					productKeyTextEdit.Enabled = false;
					checkEditActivateNow.Checked = false;
					checkEditActivateNow.Enabled = false;
				}
			}
			catch (Exception exc)
			{
				MsgBox.ShowError(exc);
			}
		}

		private void checkEditRegisteredCopy_CheckedChanged(object sender, EventArgs e)
		{
			try
			{
				if (checkEditRegisteredCopy.Checked)
				{
					productKeyTextEdit.Enabled = true;
					checkEditActivateNow.Enabled = true;
					// Choosing a registered copy ticks Activate Now by default.
					checkEditActivateNow.Checked = true;
				}
			}
			catch (Exception exc)
			{
				MsgBox.ShowError(exc);
			}
		}

		private void imageComboBoxEdit1_SelectedIndexChanged(object sender, EventArgs e)
		{
			try
			{
				// EditValue holds the item's Value, such as "en" or "de", not its shown
				// description.
				string code = (string)imageComboBoxEdit1.EditValue;

				if (!string.IsNullOrEmpty(code) && this.Config.Language != code)
				{
					UpdateLanguage(code);
				}
			}
			catch (Exception exc)
			{
				MsgBox.ShowError(exc);
			}
		}

		/// <summary>
		/// The configuration and the admin controller are updated first, and InitializeStrings runs
		/// last so it reads the captions after ChangeLanguage has run.
		/// </summary>
		private void UpdateLanguage(string code)
		{
			this.Config.Language = code;
			this.AdminActions.ChangeLanguage(code);

			InitializeStrings();
		}
	}
}
