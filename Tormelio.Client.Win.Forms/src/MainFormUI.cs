/*
 * Runs the application's main window. CreateInstance publishes the admin actions, controller and
 * configuration through TormelioUI, sets Default and registers the form with the controller. On
 * load, InitializeCaptions rebuilds the database, registers and edit tool bars from the current
 * strings, with category buttons read through an XPO session. The controller then drives the
 * window through IMainForm: ReplaceControl hosts a screen, UpdateLayout selects the page and shows
 * the record actions the screen allows, and UpdateActionsStatus enables saving. Each of these
 * refreshes the breadcrumb label, built from the controller's breadcrumb list plus the hosted
 * screen. Every button click passes through RunAction, so a failing action ends in an error box.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Solritro.Client.Core;
using Solritro.Client.Core.Extensions;
using Solritro.Client.Core.Gui;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Client.Win.Forms.Localizers;
using Tormelio.Data.Types;

namespace Tormelio.Client.Win.Forms
{
    /// <summary>
    /// The main window. Its pages of tool bars offer the controller's actions, a button per enabled
    /// category and the record actions of the active screen, which it hosts below them.
    /// </summary>
    public partial class MainFormUI : XtraForm, IMainForm, INotificationProvider
    {
        /// <summary>
        /// The record actions, kept in the Tag of their buttons on every page.
        /// </summary>
        private enum RecordAction { New, Edit, Delete, Save, ExportToPdf, ExportToXls, Back }

        #region Fields & Properties

        /// <summary>
        /// Holds only the buttons ReloadCategoryButtons inserted, so a reload can remove and
        /// dispose exactly these and leave the other items of toolStripDatabase in place.
        /// </summary>
        private readonly List<ToolStripItem> categoryButtons = new List<ToolStripItem>();
        /// <summary>
        /// The last status given to UpdateActionsStatus, never null. InitializeCaptions applies it
        /// again to the newly built Save buttons.
        /// </summary>
        private ActionsStatus actionsStatus = new ActionsStatus();
        private bool ribbonMinimized;

        /// <summary>
        /// The main window in use, null before CreateInstance.
        /// </summary>
        public static MainFormUI Default { get; private set; }

        private IAdminController Admin { get; set; }
        private ITormelioController Controller { get; set; }
        private IClientConfiguration Config { get; set; }

        /// <summary>
        /// Forwarded on each access rather than cached, so it is null whenever TormelioUI has no
        /// core service.
        /// </summary>
        private static ITormelioStrings Strings
        {
            get { return TormelioUI.Strings; }
        }

        private static IMsgBox MsgBox
        {
            get { return TormelioUI.MsgBox; }
        }

        private static IMsgLog MsgLog
        {
            get { return TormelioUI.MsgLog; }
        }

        /// <summary>
        /// Page bars shown in full or reduced to their page captions; kept in
        /// IDefaultValues.LastRibbonMinimizedState.
        /// </summary>
        internal bool RibbonMinimized
        {
            get { return ribbonMinimized; }
            set
            {
                ribbonMinimized = value;
                // Written to the configuration at once. OnFormClosed writes it again and flushes.
                Config.DefaultValues.LastRibbonMinimizedState = value;
                // When minimized, only the page captions remain: the tab item height plus 4
                // pixels, so an item height of 22 gives 26. When expanded, the height is a fixed
                // 104 pixels.
                tabControlPages.Height = value ? tabControlPages.ItemSize.Height + 4 : 104;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Private, so instances come only from CreateInstance, which also sets up TormelioUI and
        /// Default.
        /// </summary>
        private MainFormUI(IAdminController a, ITormelioController c, IClientConfiguration config)
        {
            InitializeComponent();
            Admin = a;
            Controller = c;
            Config = config;
            // The window starts on the database group with default action visibility until the
            // controller calls UpdateLayout.
            ActiveGroup = GroupEnum.Database;
            Actions = new ActionsVisibility();
            TormelioLocalizers.Install();
        }

        /// <summary>
        /// Creates the main window, registers it with the controller as main form and
        /// notification provider and makes the three the ones TormelioUI serves.
        /// </summary>
        public static MainFormUI CreateInstance(IAdminController a, ITormelioController c, IClientConfiguration config)
        {
            // These are set before the form is constructed, because the static helpers of this
            // class, such as GetCaption, read TormelioUI.
            TormelioUI.AdminActions = a;
            TormelioUI.Controller = c;
            TormelioUI.Configuration = config;
            var form = new MainFormUI(a, c, config);
            Default = form;
            // The same object is passed twice, as main form and as notification provider, since
            // the class implements both interfaces.
            c.Register(form, form);
            return form;
        }

        #endregion

        #region Pages

        /// <summary>
        /// Builds the pages with the captions of the current language.
        /// </summary>
        internal void InitializeCaptions()
        {
            // Layout is suspended while every bar is emptied and refilled, so the window lays out
            // once at ResumeLayout.
            SuspendLayout();
            Text = User.LoggedInUser != null
                ? string.Format("{0} - {1}", Config.ApplicationName, User.LoggedInUser.Name.Trim())
                : Config.ApplicationName;
            notifyIcon.Text = Config.ApplicationName;
            tabPageDatabase.Text = Strings.DatabasePageCaption;
            tabPageRegisters.Text = Strings.RegistersPageCaption;

            // The records group caption must be the first item on the bar before
            // ReloadCategoryButtons inserts the category buttons behind it.
            ClearItems(toolStripDatabase);
            AddGroup(toolStripDatabase, Strings.DatabaseRecordsPageGroupCaption);
            ReloadCategoryButtons();
            AddButton(toolStripDatabase, Strings.DocumentEventsField, (s, e) => Controller.OpenDocumentEventList());
            AddActionsGroup(toolStripDatabase, false);

            // Without ManageConfiguration, or with nobody logged in, the user, category and
            // configuration buttons stay visible but are disabled.
            bool manager = CheckPermissions(User.UserPermissions.ManageConfiguration);
            ClearItems(toolStripRegisters);
            AddGroup(toolStripRegisters, Strings.DictionariesPageGroupCaption);
            AddButton(toolStripRegisters, Strings.SideListCaption, (s, e) => Controller.OpenSideList());
            AddButton(toolStripRegisters, Strings.UserListCaption, (s, e) => Controller.OpenUserList()).Enabled = manager;
            AddButton(toolStripRegisters, Strings.CategoryListCaption, (s, e) => Controller.OpenCategoryList()).Enabled = manager;
            AddActionsGroup(toolStripRegisters, false);
            AddGroup(toolStripRegisters, Strings.ConfigurationPageGroupCaption);
            AddButton(toolStripRegisters, Strings.ConfigurationCaption, (s, e) => Controller.OpenConfigurationEdit()).Enabled = manager;
            AddLanguageButton(Strings.EnglishLanguageCaption, "en");
            AddLanguageButton(Strings.GermanLanguageCaption, "de");
            AddGroup(toolStripRegisters, Strings.AboutPageGroupCaption);
            AddButton(toolStripRegisters, string.Format(Strings.About_X0, Config.ApplicationName), (s, e) => Controller.OpenAbout());
            AddButton(toolStripRegisters, Strings.HelpCaption, (s, e) => Controller.OpenHelp());
            // Close goes through OnFormClosing, so pending changes of the hosted screen are
            // handled first.
            AddButton(toolStripRegisters, Strings.ExitApplicationCaption, (s, e) => Close());

            ClearItems(toolStripEdit);
            AddActionsGroup(toolStripEdit, true);

            // The newly built buttons start visible and enabled, so the current group, visibility,
            // status and breadcrumbs are applied to them again.
            UpdateLayout(ActiveGroup, Actions);
            UpdateActionsStatus(actionsStatus);
            UpdateBreadcrumbs();
            ResumeLayout();
        }

        /// <summary>
        /// Builds the category buttons again: an all-documents button when configured, then a
        /// button per enabled category in sorting order.
        /// </summary>
        public void ReloadCategoryButtons()
        {
            // Only buttons added by an earlier reload are taken off the bar and disposed. The list
            // is then emptied before it is refilled.
            foreach (var item in categoryButtons)
            {
                toolStripDatabase.Items.Remove(item);
                item.Dispose();
            }
            categoryButtons.Clear();

            if (Config.ShowAllDocumentsButtonInMainForm)
                categoryButtons.Add(CreateButton(Strings.DocumentListCaption, "barButtonAllDocuments", (s, e) => Controller.OpenDocumentList()));
            // A short-lived XPO session reads the enabled categories ordered by SortingIndex.
            // ToList materializes them before any button is built, and the session ends with the
            // using block.
            using (var session = new Session())
            {
                foreach (var category in new XPQuery<Category>(session).Where(c => c.Enabled).OrderBy(c => c.SortingIndex).ToList())
                {
                    // The click handler captures only this Oid, not the category object that
                    // belongs to the session.
                    int oid = category.Oid;
                    var button = CreateButton(category.NameTranslated, "barButtonCategory" + oid, (s, e) => Controller.OpenDocumentList(oid));
                    if (category.Icon != null && category.Icon.Length > 0)
                    {
                        // If an icon cannot be converted, a warning is logged and the button is
                        // kept without an image, so one bad icon does not stop the bar from being
                        // built.
                        try
                        {
                            button.Image = category.Icon.ToImage();
                        }
                        catch (Exception ex)
                        {
                            MsgLog.Warn("Icon of category {0} could not be read: {1}", oid, ex.Message);
                        }
                    }
                    categoryButtons.Add(button);
                }
            }
            // The buttons follow the records group caption, the first item of the page.
            int at = System.Math.Min(1, toolStripDatabase.Items.Count);
            // With the caption in place, at is 1, so three buttons land at indexes 1, 2 and 3,
            // ahead of the document events button. On an empty bar, at is 0.
            for (int i = 0; i < categoryButtons.Count; i++)
                toolStripDatabase.Items.Insert(at + i, categoryButtons[i]);
        }

        private static void ClearItems(ToolStrip bar)
        {
            // The items are copied first so they can still be disposed after Clear has emptied the
            // collection.
            var items = bar.Items.Cast<ToolStripItem>().ToList();
            bar.Items.Clear();
            foreach (var item in items)
                item.Dispose();
        }

        /// <summary>
        /// Starts a group: a separator (except first on the page) and the group caption.
        /// </summary>
        private static void AddGroup(ToolStrip bar, string caption)
        {
            if (bar.Items.Count > 0)
                bar.Items.Add(new ToolStripSeparator());
            // The caption label's italic font is derived from the bar's own font.
            bar.Items.Add(new ToolStripLabel(caption) { ForeColor = SystemColors.GrayText, Font = new Font(bar.Font, FontStyle.Italic) });
        }

        private static ToolStripButton CreateButton(string caption, string name, EventHandler click)
        {
            var button = new ToolStripButton(caption) { Name = name, TextImageRelation = TextImageRelation.ImageAboveText };
            // Every button's handler is wrapped here, so an exception from it becomes an error box
            // instead of leaving the click event.
            button.Click += (s, e) => RunAction(click, s, e);
            return button;
        }

        private static ToolStripButton AddButton(ToolStrip bar, string caption, EventHandler click)
        {
            // The name comes from the item count at the time of adding, for example "barButton3"
            // when the bar already holds three items.
            var button = CreateButton(caption, "barButton" + bar.Items.Count, click);
            bar.Items.Add(button);
            return button;
        }

        private void AddLanguageButton(string caption, string code)
        {
            var button = AddButton(toolStripRegisters, caption, (s, e) =>
                // The change rebuilds these bars, so it runs after the click has been handled.
                BeginInvoke(new Action(() => RunAction((s2, e2) => Admin.ChangeLanguage(code), this, EventArgs.Empty))));
            // The button is checked when Strings._Code equals its code. Since "en" and "de"
            // differ, after a rebuild at most one language button is checked.
            button.Checked = Strings._Code == code;
        }

        /// <summary>
        /// The record actions of a page; the edit page has its back button in a group of its own.
        /// </summary>
        private void AddActionsGroup(ToolStrip bar, bool editPage)
        {
            AddGroup(bar, Strings.ActionsPageGroupCaption);
            AddActionButton(bar, Strings.AddNewCaption, RecordAction.New, (s, e) => Controller.NewRecord());
            AddActionButton(bar, Strings.EditCaption, RecordAction.Edit, (s, e) => Controller.EditCurrent());
            AddActionButton(bar, Strings.DeleteCaption, RecordAction.Delete, (s, e) => Controller.DeleteCurrent());
            AddActionButton(bar, Strings.SaveChangesCaption, RecordAction.Save, (s, e) => Controller.SaveChanges());
            // Both export actions cast the hosted screen to IListControl. UpdateLayout shows them
            // only while such a screen is hosted, and RunAction turns any failure here into an
            // error box.
            AddActionButton(bar, Strings.ExportToPdfCaption, RecordAction.ExportToPdf, (s, e) => ((IListControl)ControlInContainer).ExportToPdf());
            AddActionButton(bar, Strings.ExportToXlsCaption, RecordAction.ExportToXls, (s, e) => ((IListControl)ControlInContainer).ExportToXls());
            // Only the edit page separates the back button into a group of its own; on the other
            // pages it ends the actions group.
            if (editPage)
                AddGroup(bar, Strings.ReturnToPageGroupCaption);
            AddActionButton(bar, Strings.CloseCaption, RecordAction.Back, (s, e) => Controller.OpenParentControl());
        }

        private static void AddActionButton(ToolStrip bar, string caption, RecordAction action, EventHandler click)
        {
            // The name joins the action and the bar name, for example "barButtonSave" followed by
            // the bar's name. The Tag is what ActionButtons matches on.
            var button = CreateButton(caption, "barButton" + action + bar.Name, click);
            button.Tag = action;
            bar.Items.Add(button);
        }

        /// <summary>
        /// Runs a user action; errors are shown, not thrown.
        /// </summary>
        private static void RunAction(EventHandler action, object sender, EventArgs e)
        {
            try
            {
                action(sender, e);
            }
            catch (Exception ex)
            {
                MsgBox.ShowError(ex);
            }
        }

        private static bool CheckPermissions(User.UserPermissions p)
        {
            return User.LoggedInUser != null && User.LoggedInUser.CheckPermissions(p);
        }

        /// <summary>
        /// Finds the buttons of one record action on all three bars by their Tag; items whose Tag
        /// is not a RecordAction are skipped. The query is lazy, so it reflects the bars' items at
        /// the time it is enumerated.
        /// </summary>
        private IEnumerable<ToolStripItem> ActionButtons(RecordAction action)
        {
            return new[] { toolStripDatabase, toolStripRegisters, toolStripEdit }
                .SelectMany(bar => bar.Items.Cast<ToolStripItem>())
                .Where(item => item.Tag is RecordAction && (RecordAction)item.Tag == action);
        }

        private void tabControlPages_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking the page strip toggles between full bars and captions only; the
            // setter stores the choice.
            RibbonMinimized = !RibbonMinimized;
        }

        #endregion

        #region Load & Close

        public event EventHandler BeforeLoad;
        public event EventHandler AfterLoad;

        protected override void OnLoad(EventArgs e)
        {
            // BeforeLoad is raised before any bar exists. AfterLoad is raised after base.OnLoad,
            // so it comes after the Load event handlers.
            if (BeforeLoad != null)
                BeforeLoad(this, EventArgs.Empty);
            InitializeCaptions();
            // Restored after the bars are built; the setter writes the same value back to the
            // configuration.
            RibbonMinimized = Config.DefaultValues.LastRibbonMinimizedState;
            toolStripStatusLabelUser.Text = User.LoggedInUser != null ? User.LoggedInUser.UserName : string.Empty;
            base.OnLoad(e);
            if (AfterLoad != null)
                AfterLoad(this, EventArgs.Empty);
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Pending changes of the active screen are saved or dropped first, or the window stays.
            if (ControlInContainer != null && !e.Cancel)
            {
                try
                {
                    // If ApplyChangesBeforeClose returns false, the close is cancelled. If it
                    // throws, the error is shown and Cancel stays false, so the window still
                    // closes.
                    e.Cancel = !ControlInContainer.ApplyChangesBeforeClose();
                }
                catch (Exception ex)
                {
                    MsgBox.ShowError(ex);
                }
            }
            base.OnFormClosing(e);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            try
            {
                // A failure to save the settings is only logged, so it never stops the window from
                // closing.
                Config.DefaultValues.LastRibbonMinimizedState = RibbonMinimized;
                Config.Flush();
            }
            catch (Exception ex)
            {
                MsgLog.Error(ex);
            }
            // Hides the tray icon so it does not remain once the window is gone.
            notifyIcon.Visible = false;
            // Default is cleared only if it still points at this window.
            if (Default == this)
                Default = null;
            base.OnFormClosed(e);
        }

        #endregion

        #region IMainForm Members

        public int ActiveGroup { get; private set; }

        public ActionsVisibility Actions { get; private set; }

        public IGuiControl ControlInContainer { get; private set; }

        public object PrintPreviewController
        {
            get { return null; }
        }

        public object PrintControl { get; set; }

        /// <summary>
        /// Hosts the screen in the window; the controller disposes the one it replaces.
        /// </summary>
        public void ReplaceControl(IGuiControl ctl)
        {
            // The screen's GuiControl must be a WinForms Control, or the cast throws before the
            // panel is touched.
            var control = (Control)ctl.GuiControl;
            panelControlContainer.SuspendLayout();
            panelControlContainer.Controls.Clear();
            control.Dock = DockStyle.Fill;
            panelControlContainer.Controls.Add(control);
            panelControlContainer.ResumeLayout();
            // ControlInContainer is set before UpdateBreadcrumbs so that the new screen ends the
            // path. Focus is reset last, once the control sits in the panel.
            ControlInContainer = ctl;
            UpdateBreadcrumbs();
            ctl.ResetFocus();
        }

        /// <summary>
        /// Shows the page of the group and the record actions the screen allows.
        /// </summary>
        public void UpdateLayout(int activeGroup, ActionsVisibility actionsVisibility)
        {
            ActiveGroup = activeGroup;
            // A null visibility is replaced by a new ActionsVisibility, so Actions is never null.
            Actions = actionsVisibility ?? new ActionsVisibility();
            GroupEnum group = activeGroup;
            // Form groups use the edit page, which is added back when needed and captioned for a
            // document, a print preview or register editing. The other groups remove the edit page
            // and select the registers or the database page.
            if (group.Type == GroupType.Form)
            {
                if (group == GroupEnum.Document)
                    tabPageEdit.Text = Strings.DocumentPageCaption;
                else if (group == GroupEnum.PrintPreview)
                    tabPageEdit.Text = Strings.PrintPreviewPageCaption;
                else
                    tabPageEdit.Text = Strings.RegistersEditPageCaption;
                if (!tabControlPages.TabPages.Contains(tabPageEdit))
                    tabControlPages.TabPages.Add(tabPageEdit);
                tabControlPages.SelectedTab = tabPageEdit;
            }
            else
            {
                if (tabControlPages.TabPages.Contains(tabPageEdit))
                    tabControlPages.TabPages.Remove(tabPageEdit);
                tabControlPages.SelectedTab = group == GroupEnum.Registers ? tabPageRegisters : tabPageDatabase;
            }
            // The back button appears only when the controller's breadcrumb list holds at least
            // one parent screen.
            bool hasParent = Controller.BreadcrumbList.Count > 0;
            foreach (var item in ActionButtons(RecordAction.New)) item.Visible = Actions.AddActionIsVisible;
            foreach (var item in ActionButtons(RecordAction.Edit)) item.Visible = Actions.EditActionIsVisible;
            foreach (var item in ActionButtons(RecordAction.Delete)) item.Visible = Actions.DeleteActionIsVisible;
            foreach (var item in ActionButtons(RecordAction.Save)) item.Visible = Actions.SaveActionIsVisible;
            // The export buttons follow the screen hosted at the time of this call, not the
            // visibility flags.
            foreach (var item in ActionButtons(RecordAction.ExportToPdf).Concat(ActionButtons(RecordAction.ExportToXls))) item.Visible = ControlInContainer is IListControl;
            foreach (var item in ActionButtons(RecordAction.Back)) item.Visible = hasParent;
            UpdateBreadcrumbs();
        }

        public void UpdateActionsStatus(ActionsStatus info)
        {
            // A null status is replaced by a new one. Only the Enabled state of the Save buttons
            // depends on it.
            actionsStatus = info ?? new ActionsStatus();
            foreach (var item in ActionButtons(RecordAction.Save))
                item.Enabled = actionsStatus.SaveActionIsEnabled;
        }

        public void ShowWaitForm()
        {
            TormelioForms.ShowWait(Strings.PleaseWaitText, Strings.LoadingText);
        }

        public void HideWaitForm()
        {
            TormelioForms.CloseWait();
        }

        #endregion

        #region Breadcrumbs

        private void UpdateBreadcrumbs()
        {
            // Copies the controller's breadcrumbs and appends the hosted screen, so two screens A
            // and B give "A  >  B".
            var path = Controller.BreadcrumbList.ToList();
            if (ControlInContainer != null)
                path.Add(ControlInContainer);
            labelControlBreadcrumbs.Text = string.Join("  >  ", path.Select(GetCaption).ToArray());
        }

        /// <summary>
        /// The screen's name, or for an edit screen its record.
        /// </summary>
        private static string GetCaption(IGuiControl ctl)
        {
            // Fixed screens map to their own caption. Any other screen is treated as an edit
            // screen and captioned by its record.
            ControlEnum id = ctl.ControlId;
            if (id == ControlEnum.DocumentList) return Strings.DocumentListCaption;
            if (id == ControlEnum.DocumentEventList) return Strings.DocumentEventsField;
            if (id == ControlEnum.UserList) return Strings.UserListCaption;
            if (id == ControlEnum.SideList) return Strings.SideListCaption;
            if (id == ControlEnum.CategoryList) return Strings.CategoryListCaption;
            if (id == ControlEnum.ConfigurationEdit) return Strings.ConfigurationCaption;
            if (id == ControlEnum.Help) return Strings.HelpCaption;
            // This reads TormelioUI.Configuration, because the method is static and has no access
            // to the form's Config.
            if (id == ControlEnum.About) return string.Format(Strings.About_X0, TormelioUI.Configuration != null ? TormelioUI.Configuration.ApplicationName : string.Empty);
            // Reading the current record may throw; any exception falls through to the generic
            // edit caption. A record with an Oid above 0 shows its RecordInfo, and one with an Oid
            // of 0 or below shows the new-record caption.
            try
            {
                var record = ctl.Current as TormelioObject;
                if (record != null)
                    return record.Oid > 0 ? record.RecordInfo : Strings.NewRecordCaption;
            }
            catch (Exception)
            {
            }
            return Strings.EditCaption;
        }

        #endregion

        #region INotificationProvider Members

        public void ShowNotification(string text)
        {
            // The color is reset because an earlier error notification may have left the label
            // red.
            toolStripStatusLabelNotification.ForeColor = SystemColors.ControlText;
            toolStripStatusLabelNotification.Text = text;
            ShowBalloon(text, ToolTipIcon.Info);
        }

        public void ShowNotification(Exception ex)
        {
            // Errors are logged in full; the status bar and the balloon show only the message.
            MsgLog.Error(ex);
            toolStripStatusLabelNotification.ForeColor = Color.Firebrick;
            toolStripStatusLabelNotification.Text = ex.Message;
            ShowBalloon(ex.Message, ToolTipIcon.Error);
        }

        /// <summary>
        /// A tray balloon where the desktop has a tray; the status bar keeps the text either way.
        /// </summary>
        private void ShowBalloon(string text, ToolTipIcon icon)
        {
            try
            {
                // Falls back to the system application icon when the form has none. The tray icon
                // stays visible until OnFormClosed hides it.
                notifyIcon.Icon = Icon ?? SystemIcons.Application;
                notifyIcon.Visible = true;
                // The balloon is requested for 5000 milliseconds, titled with the application
                // name.
                notifyIcon.ShowBalloonTip(5000, Config.ApplicationName, text, icon);
            }
            catch (Exception ex)
            {
                MsgLog.Warn("Notification balloon not shown: {0}", ex.Message);
            }
        }

        #endregion
    }
}
