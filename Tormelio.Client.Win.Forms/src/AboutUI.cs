using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Solritro.Client.Core.Gui;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Client.Win.Forms.Localizers;

namespace Tormelio.Client.Win.Forms
{
    /// <summary>
    /// The stand-alone About and licence window (for example instead of the main form when the
    /// evaluation has ended): the About screen and, when given, the error above it.
    /// </summary>
    public partial class AboutUI : XtraForm
    {
        private IAdminController Admin { get; set; }
        private IClientConfiguration Config { get; set; }
        private string Error { get; set; }
        private IGuiControl AboutControl { get; set; }

        public AboutUI(IAdminController admin, IClientConfiguration config, string error)
        {
            InitializeComponent();
            Admin = admin;
            Config = config;
            Error = error;
            TormelioLocalizers.Install();
            // Shown before any main form, the About screen takes its services from here.
            if (TormelioUI.AdminActions == null)
                TormelioUI.AdminActions = admin;
            if (TormelioUI.Configuration == null)
                TormelioUI.Configuration = config;

            labelControlError.Text = error ?? string.Empty;
            panelControlError.Visible = !string.IsNullOrEmpty(error);
            AboutControl = TormelioControls.GetViewControl(ControlEnum.About);
            var control = (Control)AboutControl.GuiControl;
            control.Dock = DockStyle.Fill;
            panelControlAbout.Controls.Add(control);
            AboutControl.InitializeData();
            InitializeCaptions();
        }

        internal void InitializeCaptions()
        {
            if (TormelioUI.Strings != null)
            {
                Text = string.Format(TormelioUI.Strings.About_X0, Config.ApplicationName);
                simpleButtonClose.Text = TormelioUI.Strings.CloseCaption;
            }
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            AboutControl.ResetFocus();
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
