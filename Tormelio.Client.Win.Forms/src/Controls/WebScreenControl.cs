/*
 * Builds a help page address from an application setting, the language code and a page file, and
 * shows it as a caption and a link. InitializeData then opens the address in an embedded
 * WebBrowser placed over the remaining space. The constructor stores the page before Address is
 * first read, and every read of Address rebuilds the address from the setting. If the browser
 * cannot be created or cannot navigate, it is removed and a warning is logged. The link stays as
 * the way to open the page with the system's default handler.
 */
namespace Tormelio.Client.Win.Forms.Controls
{
    using System;
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors;
    using Tormelio.Client.Core;
    using Tormelio.Client.Win.Forms.Controls.Base;

    /// <summary>
    /// Shows the help page of a screen. The help address is the "HelpUrl" application setting
    /// ({0} in it stands for the language code); each page is a file below it.
    /// </summary>
    class WebScreenControl : TormelioEmptyControl
    {
        public enum Urls
        {
            /// <summary>
            /// This value has no case in PageFile, so it maps to index.html through the default
            /// branch.
            /// </summary>
            HelpHome,
            HelpDocumentList,
            HelpDocumentEdit,
            HelpCategoryEdit,
            ConfigurationEdit
        }

        public const string HelpUrlSetting = "HelpUrl";
        /// <summary>
        /// Used whenever the setting is missing or empty; {0} receives the language code.
        /// </summary>
        public const string DefaultHelpUrl = "http://www.publisher.example/help/{0}/";

        private LabelControl labelControlCaption;
        private LinkLabel linkLabelUrl;
        private WebBrowser webBrowser;

        public WebScreenControl(Urls url)
        {
            this.ControlId = ControlEnum.Help;
            // Page is set before the link text is built, because Address depends on it.
            this.Page = url;
            this.InitializeComponent();
            this.labelControlCaption.Text = Strings != null ? Strings.HelpCaption : "[help]";
            this.linkLabelUrl.Text = this.Address;
        }

        public Urls Page { get; private set; }

        /// <summary>
        /// The address of the page, e.g. http://www.publisher.example/help/en/document-list.html.
        /// </summary>
        public string Address
        {
            get
            {
                string root = ConfigurationManager.AppSettings[HelpUrlSetting];
                if (string.IsNullOrEmpty(root))
                    root = DefaultHelpUrl;
                // Falls back to the code "en" when Strings is null. A setting with braces other
                // than {0}, such as {1}, makes string.Format throw here.
                root = string.Format(root, Strings != null ? Strings._Code : "en");
                // The slash is added only when missing, so a root written with or without a
                // trailing slash gives the same address.
                if (!root.EndsWith("/"))
                    root += "/";
                return root + PageFile(this.Page);
            }
        }

        private static string PageFile(Urls url)
        {
            switch (url)
            {
                case Urls.HelpDocumentList: return "document-list.html";
                case Urls.HelpDocumentEdit: return "document-edit.html";
                case Urls.HelpCategoryEdit: return "category-edit.html";
                case Urls.ConfigurationEdit: return "configuration-edit.html";
                default: return "index.html";
            }
        }

        /// <summary>
        /// Opens the page in the embedded browser; where the platform has none, the link stays.
        /// </summary>
        public override void InitializeData()
        {
            base.InitializeData();
            try
            {
                // The browser is created here, not in InitializeComponent, so a failure to create
                // it still leaves the link-only layout. BringToFront gives it index 0, which docks
                // last and so fills the space below the two top-docked controls.
                this.webBrowser = new WebBrowser { Dock = DockStyle.Fill, ScriptErrorsSuppressed = true };
                this.Controls.Add(this.webBrowser);
                this.webBrowser.BringToFront();
                this.webBrowser.Navigate(this.Address);
            }
            catch (Exception ex)
            {
                // Undoes a partial setup: a browser that was added but failed to navigate is
                // removed and disposed, and the field is reset to null.
                if (this.webBrowser != null)
                {
                    this.Controls.Remove(this.webBrowser);
                    this.webBrowser.Dispose();
                    this.webBrowser = null;
                }
                if (TormelioUI.MsgLog != null)
                    TormelioUI.MsgLog.Warn("No embedded browser for the help page {0}: {1}", this.Address, ex.Message);
            }
        }

        private void linkLabelUrl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Hands the address to the shell, which opens it with the default handler. Any
                // failure is shown as an error.
                Process.Start(this.Address);
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        /// <summary>
        /// The caption is added after the link, so it docks first and sits at the top, with the
        /// link below it.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControlCaption = new LabelControl();
            this.linkLabelUrl = new LinkLabel();
            this.SuspendLayout();
            // 
            // labelControlCaption
            // 
            this.labelControlCaption.Dock = DockStyle.Top;
            this.labelControlCaption.Name = "labelControlCaption";
            this.labelControlCaption.Padding = new Padding(8, 8, 8, 4);
            this.labelControlCaption.Size = new Size(600, 25);
            this.labelControlCaption.Text = "[help]";
            // 
            // linkLabelUrl
            // 
            this.linkLabelUrl.Dock = DockStyle.Top;
            this.linkLabelUrl.Name = "linkLabelUrl";
            this.linkLabelUrl.Padding = new Padding(0, 0, 8, 8);
            this.linkLabelUrl.Size = new Size(600, 25);
            this.linkLabelUrl.TabIndex = 0;
            this.linkLabelUrl.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelUrl_LinkClicked);
            // 
            // WebScreenControl
            // 
            this.Controls.Add(this.linkLabelUrl);
            this.Controls.Add(this.labelControlCaption);
            this.Name = "WebScreenControl";
            this.Size = new Size(600, 400);
            this.ResumeLayout(false);
        }
    }
}
