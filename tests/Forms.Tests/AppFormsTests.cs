/*
 * Exercises the WinForms client through AppTestHost. It covers login, the category buttons of the
 * main window, toolbar actions per screen, controller navigation, reopening a document, the
 * download dialog, the file store and language switching. Each test builds its own host and opens
 * forms through the controller or host.ShowMainForm. It pumps Application.DoEvents wherever
 * handlers must run before an assertion. Toolbar items are looked up by name across strips, so the
 * assertions don't depend on which strip holds an item.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Localization;
using Solritro.Client.Core;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Strings;
using Tormelio.Client.Win.Forms;
using Tormelio.Data.Types;
using Xunit;

namespace Tormelio.Tests
{
    public class AppFormsTests : IDisposable
    {
        private readonly AppTestHost host = new AppTestHost();

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>
        /// Controls.Find with true also searches nested controls. Every match is cast to ToolStrip,
        /// and the items of all matches are flattened into one array.
        /// </summary>
        private static ToolStripItem[] Items(Form form, string bar)
        {
            return form.Controls.Find(bar, true).Cast<ToolStrip>().SelectMany(b => b.Items.Cast<ToolStripItem>()).ToArray();
        }

        [Fact]
        public void LoginAcceptsTheAdminAndRefusesAWrongPassword()
        {
            // The login form gets the main window, which must stay hidden until a login succeeds.
            var main = MainFormUI.CreateInstance(host.Controller, host.Controller, host.Config);
            var login = new LoginUI(main, host.Config);
            login.Show();
            AppTestHost.Find<TextEdit>(login, "textEditLoginName").Text = "admin";
            AppTestHost.Find<TextEdit>(login, "textEditPassword").Text = "wrong";
            AppTestHost.Find<SimpleButton>(login, "simpleButtonLogin").PerformClick();

            Assert.Equal(new TormelioStringsEn().InvalidLoginNameOrPassword, host.MsgBox.LastError);
            Assert.Null(User.LoggedInUser);
            Assert.False(main.Visible);

            // The admin account is expected to accept an empty password, the same login
            // AppTestHost.ShowMainForm uses.
            AppTestHost.Find<TextEdit>(login, "textEditPassword").Text = string.Empty;
            AppTestHost.Find<SimpleButton>(login, "simpleButtonLogin").PerformClick();
            // DoEvents lets queued messages be handled before the visibility of both windows is
            // checked.
            Application.DoEvents();

            Assert.Equal("admin", User.LoggedInUser.UserName);
            Assert.Equal("admin", host.Config.LastLoginName);
            Assert.False(login.Visible);
            Assert.True(main.Visible);
            main.Close();
            // Closing the main window may either dispose the login form or just leave it hidden;
            // both are accepted.
            Assert.True(login.IsDisposed || !login.Visible);
        }

        [Fact]
        public void MainWindowHasAButtonPerEnabledCategoryAndReloadsThem()
        {
            // Only enabled categories get buttons, ordered by SortingIndex: Invoices (1) comes
            // before Contracts (2), and the disabled Archive is left out.
            host.StoreCategory("Contracts", 2, true);
            host.StoreCategory("Archive", 3, false);
            host.StoreCategory("Invoices", 1, true);
            var main = host.ShowMainForm();

            // The all-documents button is matched by name alongside the category buttons, so its
            // presence or absence shows in the result.
            Func<string[]> buttons = () => Items(main, "toolStripDatabase")
                .Where(i => i.Name.StartsWith("barButtonCategory") || i.Name == "barButtonAllDocuments").Select(i => i.Text).ToArray();
            Assert.Equal(new[] { "Invoices", "Contracts" }, buttons());

            // After public configuration entry 1 is switched on, the reload is expected to show
            // the all-documents caption first. The categories follow by index: Letters (0),
            // Invoices (1), Contracts (2).
            host.StoreCategory("Letters", 0, true);
            host.Config.SetPublicConfiguration(1, true);
            main.ReloadCategoryButtons();
            Assert.Equal(new[] { new TormelioStringsEn().DocumentListCaption, "Letters", "Invoices", "Contracts" }, buttons());
        }

        [Fact]
        public void LayoutShowsTheActionsOfAListAndOfAnEditScreen()
        {
            var main = host.ShowMainForm();
            // Available is checked instead of Visible because a ToolStripItem reports Visible as
            // false while its strip is hidden, for example on an unselected tab. Item names join
            // the action and the strip name, as in barButtonNewtoolStripDatabase.
            Func<string, bool> shown = name => Items(main, "toolStripDatabase").Concat(Items(main, "toolStripEdit"))
                .Where(i => i.Name == name).Any(i => i.Available);
            var tabs = AppTestHost.Find<TabControl>(main, "tabControlPages");

            // The start screen is the document list on the database tab, with list actions and
            // without save or back.
            Assert.Equal(ControlEnum.DocumentList, (ControlEnum)main.ControlInContainer.ControlId);
            Assert.Equal("tabPageDatabase", tabs.SelectedTab.Name);
            Assert.True(shown("barButtonNewtoolStripDatabase") && shown("barButtonEdittoolStripDatabase") && shown("barButtonDeletetoolStripDatabase"));
            Assert.False(shown("barButtonSavetoolStripDatabase") || shown("barButtonBacktoolStripDatabase"));

            // Opening a new document switches to the edit tab, which offers save and back instead
            // of the list actions.
            host.Controller.OpenDocumentNew();
            Assert.Equal(ControlEnum.DocumentEdit, (ControlEnum)main.ControlInContainer.ControlId);
            Assert.Equal("tabPageEdit", tabs.SelectedTab.Name);
            Assert.True(shown("barButtonSavetoolStripEdit") && shown("barButtonBacktoolStripEdit"));
            Assert.False(shown("barButtonEdittoolStripEdit") || shown("barButtonDeletetoolStripEdit"));

            // Returning to the parent screen removes the edit tab page entirely rather than only
            // hiding it.
            host.Controller.OpenParentControl();
            Assert.Equal(ControlEnum.DocumentList, (ControlEnum)main.ControlInContainer.ControlId);
            Assert.DoesNotContain(tabs.TabPages.Cast<TabPage>(), p => p.Name == "tabPageEdit");

            host.Controller.ShowNotification("Backup done");
            Assert.Equal("Backup done", AppTestHost.Find<StatusStrip>(main, "statusStrip").Items["toolStripStatusLabelNotification"].Text);
        }

        [Fact]
        public void ControllerOpensEveryScreenAndRefusesReports()
        {
            // The category Oid is needed both to open its document list and to edit that category.
            int category = host.StoreCategory("Contracts", 1, true);
            var main = host.ShowMainForm();
            var opened = new List<ControlEnum>();
            // The helper runs one controller call, lets the form process it and records the
            // ControlId then shown. The list must therefore match the calls one for one.
            Action<Action> open = a => { a(); Application.DoEvents(); opened.Add(main.ControlInContainer.ControlId); };

            open(() => host.Controller.OpenDocumentList(category));
            open(host.Controller.OpenDocumentNew);
            open(host.Controller.OpenDocumentEventList);
            open(host.Controller.OpenSideList);
            // NewRecord is issued while the side list is shown, so a SideEdit screen is expected.
            open(host.Controller.NewRecord);
            open(host.Controller.OpenUserList);
            open(host.Controller.OpenUserEdit);
            open(host.Controller.OpenCategoryList);
            open(() => host.Controller.OpenCategoryEdit(category));
            open(host.Controller.OpenConfigurationEdit);
            open(host.Controller.OpenAbout);
            open(host.Controller.OpenHelp);

            Assert.Equal(new[] { ControlEnum.DocumentList, ControlEnum.DocumentEdit, ControlEnum.DocumentEventList, ControlEnum.SideList,
                ControlEnum.SideEdit, ControlEnum.UserList, ControlEnum.UserEdit, ControlEnum.CategoryList, ControlEnum.CategoryEdit,
                ControlEnum.ConfigurationEdit, ControlEnum.About, ControlEnum.Help }, opened);
            // Reports and preview are unsupported here and must throw NotSupportedException rather
            // than fail silently.
            Assert.Throws<NotSupportedException>(() => host.Controller.GetReportControl(ControlEnum.DocumentList, category));
            Assert.Throws<NotSupportedException>(() => host.Controller.PreviewCurrent());
        }

        [Fact]
        public void ReopenedDocumentKeepsItsPropertyValuesAndIsNotChanged()
        {
            int category = host.StoreCategory("Contracts", 1, true);
            using (var uow = new UnitOfWork())
            {
                // A required string template on the category makes AddProperties create exactly
                // one property, so Single() below holds.
                new PropertyTemplate(uow, true) { Category = uow.GetObjectByKey<Category>(category), Name = "Signed by", Type = PropertyType.String, ValueIsRequired = true };
                uow.CommitChanges();
                var document = new Document(uow, true) { Name = "Lease", EntryDate = DateTime.Now, Category = uow.GetObjectByKey<Category>(category) };
                document.AddProperties(category);
                document.Properties.Single().StringValue = "J. Smith";
                uow.CommitChanges();
            }
            var main = host.ShowMainForm();
            host.Controller.OpenDocumentList(category);
            Application.DoEvents();
            var view = (GridView)AppTestHost.Find<GridControl>(main, "gridControl1").MainView;
            // Focusing row 0 selects the only stored document, which EditCurrent then opens.
            view.FocusedRowHandle = 0;
            host.Controller.EditCurrent();
            Application.DoEvents();

            Assert.Equal(ControlEnum.DocumentEdit, (ControlEnum)main.ControlInContainer.ControlId);
            var property = ((Document)main.ControlInContainer.Current).Properties.Single();
            Assert.Equal("J. Smith", property.StringValue);
            // An Oid above zero shows the property was loaded from the database rather than
            // recreated. SaveChangesPending being false shows that opening it marked nothing as
            // changed.
            Assert.True(property.Oid > 0);
            Assert.False(main.ControlInContainer.SaveChangesPending);
        }

        [Fact]
        public void FileDownloadChoicesMapToOpenSaveAndCancel()
        {
            // One dialog per button; each clicks its button from the Shown handler so the modal
            // ShowDialog returns without user input.
            var results = new[] { "simpleButtonOpen", "simpleButtonSave", "simpleButtonCancel" }.Select(button =>
            {
                using (var dialog = new FileDownloadUI())
                {
                    dialog.Shown += (s, e) => AppTestHost.Find<SimpleButton>(dialog, button).PerformClick();
                    return dialog.ShowDialog("report.pdf", host.DataFolder);
                }
            }).ToArray();

            // The mapping is Open to Yes, Save to OK and Cancel to Cancel.
            Assert.Equal(new[] { DialogResult.Yes, DialogResult.OK, DialogResult.Cancel }, results);
        }

        [Fact]
        public void FileStoreRoundTripReportsProgress()
        {
            string source = Path.Combine(host.DataFolder, "upload.bin");
            // 300000 bytes, enough for the upload to be expected to report progress more than
            // once.
            var content = Enumerable.Range(0, 300000).Select(i => (byte)(i % 251)).ToArray();
            File.WriteAllBytes(source, content);
            var progress = new List<int>();

            // The store key "2026/abc" lands at DataFolder\2026\abc, which is where the upload is
            // read back.
            host.Controller.UploadFile(source, "2026/abc", "upload.bin", (name, pct) => progress.Add(pct));
            Assert.Equal(content, File.ReadAllBytes(Path.Combine(host.DataFolder, "2026", "abc")));
            Assert.True(progress.Count > 1 && progress.Last() == 100);
            // Comparing the list with its sorted copy requires the percentages never to decrease.
            Assert.Equal(progress.OrderBy(p => p), progress);

            progress.Clear();
            // A null target makes the download go to the temp folder under the original file name.
            string copy = host.Controller.DownloadFile("2026/abc", "upload.bin", null, (name, pct) => progress.Add(pct));
            Assert.StartsWith(Path.Combine(host.DataFolder, "temp"), copy);
            Assert.Equal("upload.bin", Path.GetFileName(copy));
            Assert.Equal(content, File.ReadAllBytes(copy));
            Assert.Equal(100, progress.Last());

            string target = Path.Combine(host.DataFolder, "saved.bin");
            // With an explicit target the same path is returned, and a null progress callback is
            // accepted.
            Assert.Equal(target, host.Controller.DownloadFile("2026/abc", "upload.bin", target, null));
            Assert.Equal(content, File.ReadAllBytes(target));
            // A key that was never uploaded must raise FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => host.Controller.DownloadFile("2026/missing", "x.bin", null, null));
        }

        [Fact]
        public void LanguageChangeSwitchesStringsTranslationsAndLocalizers()
        {
            var main = host.ShowMainForm();
            var de = new TormelioStringsDe();

            // One call must switch the core strings, Translation's default, the stored
            // configuration, both DevExpress localizers and the captions of the open main window.
            host.Controller.ChangeLanguage("de");

            Assert.Equal("de", ((ITormelioStrings)CoreService.Default.Strings)._Code);
            Assert.Equal("de", Translation.DefaultLanguage);
            Assert.Equal("de", host.Config.Language);
            Assert.Equal(de.MenuColumnSortAscending, GridLocalizer.Active.GetLocalizedString(GridStringId.MenuColumnSortAscending));
            Assert.Equal(de.CopyCaption, Localizer.Active.GetLocalizedString(StringId.TextEditMenuCopy));
            Assert.Equal(de.DatabasePageCaption, AppTestHost.Find<TabControl>(main, "tabControlPages").TabPages[0].Text);

            // Switching back checks that the localizer is replaced again and not left on German.
            host.Controller.ChangeLanguage("en");
            Assert.Equal(new TormelioStringsEn().CopyCaption, Localizer.Active.GetLocalizedString(StringId.TextEditMenuCopy));
        }
    }
}
