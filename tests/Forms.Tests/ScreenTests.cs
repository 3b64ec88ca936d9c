/*
 * Runs the application's screens end to end: list and edit screens from TormelioControls, and the
 * backup, restore and wizard forms from TormelioForms. Each instance owns an AppTestHost, which is
 * disposed after each test and supplies the configuration, a data folder and a scripted message
 * box whose answers are set in advance and whose last messages are read back. The helpers act as a
 * user would: they find child controls by name, search, pick a date range, focus the first row and
 * delete it, and answer input boxes from Application.Idle. Records are committed in their own
 * units of work, and results are read back through fresh sessions, so assertions see what was
 * stored.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraWizard;
using Solritro.Client.Core.Gui;
using Solritro.Client.Win.Forms;
using Solritro.Client.Win.Forms.Controls;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Strings;
using Tormelio.Client.Win.Forms;
using Tormelio.Data.Types;
using Xunit;

namespace Tormelio.Tests
{
    /// <summary>
    /// The list and edit screens of 005, each built by TormelioControls, hosted in a form and run on
    /// the test host's database.
    /// </summary>
    public class ScreenTests : IDisposable
    {
        private readonly AppTestHost host = new AppTestHost();
        private readonly TormelioStringsEn strings = new TormelioStringsEn();

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>
        /// Data is loaded before the control is shown.
        /// </summary>
        private T Open<T>(IGuiControl control) where T : Control
        {
            control.InitializeData();
            FormsTestHost.Show((Control)control);
            return (T)control;
        }

        /// <summary>
        /// With no filter given, the list gets an empty dictionary.
        /// </summary>
        private T List<T>(ControlEnum id, Dictionary<string, object> filter = null) where T : Control
        {
            return Open<T>(TormelioControls.GetListControl(id, filter ?? new Dictionary<string, object>()));
        }

        private static GridView Grid(Control list)
        {
            return (GridView)AppTestHost.Find<GridControl>(list, "gridControl1").MainView;
        }

        private static void Search(Control list, string text)
        {
            AppTestHost.Find<TextEdit>(list, "textEditSearch").Text = text;
            // The search text is applied by clicking Find, as a user would.
            AppTestHost.Find<SimpleButton>(list, "simpleButtonFind").PerformClick();
        }

        /// <summary>
        /// Selects the first record shown and deletes it as the Delete action does.
        /// </summary>
        private static void DeleteFirstRow(Control list)
        {
            var view = Grid(list);
            // GetRowHandle(0) turns the first visible row position into a handle, which is then
            // focused.
            view.FocusedRowHandle = view.GetRowHandle(0);
            ((IGuiControl)list).DeleteCurrent();
        }

        private static void ChooseRange(Control list, DateRangeFilterEnum range)
        {
            var dates = AppTestHost.Find<DateFilter>(list, "dateFilter1");
            var all = new List<Control> { dates };
            // The loop appends each control's children to the list it walks, so Count grows and
            // every level of the tree is visited.
            for (int i = 0; i < all.Count; i++)
                all.AddRange(all[i].Controls.Cast<Control>());
            // Equals on the boxed range copes with a null Tag; Single throws unless exactly one
            // radio button carries the range.
            all.OfType<RadioButton>().Single(b => range.Equals(b.Tag)).PerformClick();
        }

        /// <summary>
        /// Stores the user, logs in as that user so the code that follows runs with its
        /// permissions, and returns its key; the login must succeed.
        /// </summary>
        private static int LoginAs(string login, User.UserPermissions permissions, string password = "pw")
        {
            using (var uow = new UnitOfWork())
            {
                var user = new User(uow, true) { UserLogin = login, FirstName = login, LastName = "Tester", Permissions = permissions };
                user.SetPassword(password);
                uow.CommitChanges();
                Assert.True(User.Login(login, password));
                return user.Oid;
            }
        }

        private static int StoreDocument(string name, DateTime entryDate, int? categoryOid = null, int? sideOid = null)
        {
            using (var uow = new UnitOfWork())
            {
                var document = new Document(uow, true) { Name = name, EntryDate = entryDate };
                if (categoryOid.HasValue)
                    document.Category = uow.GetObjectByKey<Category>(categoryOid.Value);
                if (sideOid.HasValue)
                    document.Side = uow.GetObjectByKey<Side>(sideOid.Value);
                uow.CommitChanges();
                return document.Oid;
            }
        }

        private static bool Exists<T>(int oid)
        {
            // A new Session reads the stored state rather than objects held by the test's other
            // sessions.
            using (var session = new Session())
                return session.GetObjectByKey<T>(oid) != null;
        }

        /// <summary>
        /// Answers the next input box (InputBoxWin) with the text once it is shown.
        /// </summary>
        private static void AnswerInputBox(string text)
        {
            EventHandler answer = null;
            answer = (s, e) =>
            {
                var box = Application.OpenForms.OfType<DefaultInputBoxForm>().FirstOrDefault(f => f.Visible);
                if (box != null)
                {
                    // The handler detaches itself on the first visible box, so it answers only
                    // once.
                    Application.Idle -= answer;
                    AppTestHost.Find<TextEdit>(box, "textEditText").Text = text;
                    // Setting DialogResult closes the modal box with OK.
                    box.DialogResult = DialogResult.OK;
                }
            };
            Application.Idle += answer;
        }

        [Fact]
        public void UserEditSetsPermissionsAndAPasswordThatLoginAccepts()
        {
            // The edit screen runs as a user who has all permissions.
            LoginAs("boss", User.UserPermissions.AllPermissions);
            var edit = Open<Control>(TormelioControls.GetEditControl(ControlEnum.UserEdit, null, true));
            AppTestHost.Find<TextEdit>(edit, "UserLoginTextEdit").EditValue = "jane";
            AppTestHost.Find<TextEdit>(edit, "LastNameTextEdit").EditValue = "Doe";
            AppTestHost.Find<CheckEdit>(edit, "DeleteDocumentAllowedCheckEdit").Checked = false;
            AppTestHost.Find<CheckEdit>(edit, "ManageConfigurationAllowedCheckEdit").Checked = true;
            // The answer is armed before the click that opens the password box, because that click
            // blocks until the box closes.
            AnswerInputBox("s3cret");
            AppTestHost.Find<SimpleButton>(edit, "simpleButtonSetPassword").PerformClick();
            ((IGuiControl)edit).SaveChanges();

            Assert.False(User.Login("jane", "wrong"));
            Assert.True(User.Login("jane", "s3cret"));
            // The new user ends up with ManageConfiguration checked, DeleteDocument cleared, and
            // EditDocument and AddDocument still set.
            Assert.Equal(User.UserPermissions.ManageConfiguration | User.UserPermissions.EditDocument | User.UserPermissions.AddDocument,
                User.LoggedInUser.Permissions);
            // No first name was entered, so the name starts with a space.
            Assert.Equal(" Doe", User.LoggedInUser.Name);
        }

        [Fact]
        public void UserEditRefusesAnEmptyLogin()
        {
            var edit = (IGuiControl)Open<Control>(TormelioControls.GetEditControl(ControlEnum.UserEdit, null, true));
            // A new user with no login fails to save, with a plain Exception naming the missing
            // login field.
            var ex = Assert.Throws<Exception>(() => edit.SaveChanges());
            Assert.Equal(string.Format(strings.FieldX0ValueIsMissing, strings.UserLoginNameField), ex.Message);
        }

        [Fact]
        public void UserListRefusesDeletingAUserWhoEnteredDocuments()
        {
            int author = LoginAs("author", User.UserPermissions.ManageDocuments);
            // The document is entered while "author" is logged in, which links it to that user.
            StoreDocument("Lease", DateTime.Now);
            int idle = LoginAs("idle", User.UserPermissions.None);
            // Delete confirmations are answered Yes.
            host.MsgBox.DeleteAnswer = true;
            var list = List<Control>(ControlEnum.UserList);
            Assert.Equal(3, Grid(list).DataRowCount);

            Search(list, "author");
            DeleteFirstRow(list);
            // The refusal shows a warning with the count of related documents (1), and the user
            // remains stored.
            Assert.Equal(string.Format(strings.CouldNotDeleteUserBecauseOfX0RelatedDocumentsError, 1), host.MsgBox.LastWarning);
            Assert.True(Exists<User>(author));

            // The partial text "idl" finds the user "idle", who has no documents, so the delete
            // goes through.
            Search(list, "idl");
            DeleteFirstRow(list);
            Assert.False(Exists<User>(idle));
        }

        [Fact]
        public void CategoryListRefusesDeletingAUsedCategory()
        {
            int used = host.StoreCategory("Contracts", 1, true);
            int unused = host.StoreCategory("Archive", 2, true);
            // Only the first category gets a document.
            StoreDocument("Lease", DateTime.Now, used);
            host.MsgBox.DeleteAnswer = true;
            var list = List<Control>(ControlEnum.CategoryList);

            Search(list, "contr");
            DeleteFirstRow(list);
            Assert.Equal(string.Format(strings.CouldNotDeleteCategoryBecauseOfX0RelatedDocumentsError, 1), host.MsgBox.LastWarning);
            Assert.True(Exists<Category>(used));

            // An empty search shows all rows again; both categories are still there after the
            // refused delete.
            Search(list, string.Empty);
            Assert.Equal(2, Grid(list).DataRowCount);
            Search(list, "Archive");
            DeleteFirstRow(list);
            Assert.False(Exists<Category>(unused));
        }

        [Fact]
        public void SideListRefusesDeletingAUsedSide()
        {
            int sideOid;
            using (var uow = new UnitOfWork())
            {
                var side = new Side(uow, true) { Name = "Acme" };
                uow.CommitChanges();
                sideOid = side.Oid;
            }
            // The side is used by one document.
            StoreDocument("Lease", DateTime.Now, null, sideOid);
            host.MsgBox.DeleteAnswer = true;
            var list = List<Control>(ControlEnum.SideList);
            Assert.Equal(1, Grid(list).DataRowCount);

            // The grouped grid stand-in keeps the focus on the group row, so the list is ungrouped
            // first, as the column menu does.
            Grid(list).ClearGrouping();
            DeleteFirstRow(list);
            Assert.Equal(string.Format(strings.CouldNotDeleteSideBecauseOfX0RelatedDocumentsError, 1), host.MsgBox.LastWarning);
            Assert.True(Exists<Side>(sideOid));
        }

        [Fact]
        public void DocumentListFiltersByDateRangeAndTextAndRefusesADeleteWithoutPermission()
        {
            int category = host.StoreCategory("Contracts", 1, true);
            // The office lease is dated today, the car lease three years back, and the invoice
            // yesterday.
            StoreDocument("Lease of the office", DateTime.Now, category);
            StoreDocument("Lease of the car", DateTime.Now.AddYears(-3), category);
            StoreDocument("Invoice 7", DateTime.Now.AddDays(-1), category);
            // This user may edit documents but has no delete permission.
            LoginAs("reader", User.UserPermissions.EditDocument);
            host.MsgBox.DeleteAnswer = true;
            var list = List<Control>(ControlEnum.DocumentList, new Dictionary<string, object> { { "Category.Oid", category } });

            ChooseRange(list, DateRangeFilterEnum.AllRecords);
            Assert.Equal(3, Grid(list).DataRowCount);
            ChooseRange(list, DateRangeFilterEnum.TodayPlusMinus3Days);
            // The ±3 days range drops the three-year-old lease, leaving two rows.
            Assert.Equal(2, Grid(list).DataRowCount);
            Search(list, "lease");
            // "lease" matches "Lease of the office" despite the case, leaving one row.
            Assert.Equal(1, Grid(list).DataRowCount);

            DeleteFirstRow(list);
            // Without delete permission no confirmation is asked, the row stays, and the database
            // still holds all three documents.
            Assert.Null(host.MsgBox.LastQuestion);
            Assert.Equal(1, Grid(list).DataRowCount);
            using (var session = new Session())
                Assert.Equal(3, new XPCollection<Document>(session).Count);
        }

        [Fact]
        public void HelpScreenShowsThePageOfTheScreen()
        {
            // The help view gets the document list screen's id as its parameter and opens that
            // screen's page.
            var help = (Tormelio.Client.Win.Forms.Controls.WebScreenControl)TormelioControls.GetViewControl(ControlEnum.Help, (int)ControlEnum.DocumentList);
            Assert.Equal("http://www.publisher.example/help/en/document-list.html", help.Address);
            Open<Control>(help);
        }

        /// <summary>
        /// Shows the form and lets it work until it closes itself (at most ten seconds).
        /// </summary>
        private static void RunUntilClosed(Form form)
        {
            // Messages are pumped until the form hides itself or is disposed, for at most ten
            // seconds; a form still visible then fails the test.
            form.Show();
            var until = DateTime.Now.AddSeconds(10);
            while (form.Visible && !form.IsDisposed && DateTime.Now < until)
                Application.DoEvents();
            Assert.False(form.Visible);
        }

        [Fact]
        public void BackupUIRunsABackupAndARestore()
        {
            var config = host.Config.BackupConfig;
            // A unique temporary folder per run, deleted in the finally block.
            config.TargetFolder = Path.Combine(Path.GetTempPath(), "tormelio-backup-" + Guid.NewGuid().ToString("N"));
            string note = Path.Combine(host.DataFolder, "note.txt");
            File.WriteAllText(note, "v1");
            host.Config.SoftwareID = "KEY-1";
            // The configuration is flushed so the backup captures KEY-1 together with note v1.
            host.Config.Flush();
            try
            {
                RunUntilClosed(TormelioForms.BackupForm(config, true));
                string action = File.ReadAllText(Path.Combine(config.TargetFolder, "Actions", "RestoreLastBackup.tormelio"));
                // The action file holds "-restore " followed by the archive path; removing that
                // prefix gives the path.
                string archive = action.Substring("-restore ".Length);
                Assert.Contains(archive, Directory.GetFiles(config.TargetFolder, "*" + config.FileExtension));

                // Both the note and the key are changed after the backup, so the restore has
                // something to bring back.
                File.WriteAllText(note, "v2");
                host.Config.SoftwareID = "KEY-2";
                host.Config.Flush();
                // The restore's Yes/No question is answered Yes.
                host.MsgBox.YesNoAnswer = true;
                RunUntilClosed(TormelioForms.RestoreForm(config, archive));
                Assert.Equal("v1", File.ReadAllText(note));
                host.Config.Flush();
                Assert.Equal("KEY-1", host.Config.SoftwareID);
                Assert.Null(host.MsgBox.LastError);

                // A restore that fails leaves the configuration as it is.
                host.Config.SoftwareID = "KEY-3";
                host.Config.Flush();
                string broken = Path.Combine(config.TargetFolder, "broken" + config.FileExtension);
                File.WriteAllText(broken, "not an archive");
                // A file that is not an archive makes the restore fail.
                RunUntilClosed(TormelioForms.RestoreForm(config, broken));
                host.Config.Flush();
                Assert.Equal("KEY-3", host.Config.SoftwareID);
                using (var session = new Session())
                    Assert.NotNull(User.EnsureAdminAccount(session));
            }
            finally
            {
                // The recursive delete runs even when an assert fails.
                Directory.Delete(config.TargetFolder, true);
            }
        }

        [Fact]
        public void WizardFinishStoresTheConfigurationAndRefusesMissingValues()
        {
            string template = Path.Combine(host.DataFolder, "Files");
            Directory.CreateDirectory(template);
            // A Files folder holding a copy of the current data file is what the wizard copies
            // into the new data folder.
            File.Copy(host.Config.DataSource, Path.Combine(template, "folder.eddata"));
            string data = Path.Combine(host.DataFolder, "new-data");
            var wizard = TormelioForms.WizardForm(host.Controller, host.Config, new Solritro.Client.Core.Tools.PathHelper.StandaloneModeHelper("TormelioTests", "TormelioTests", Application.ExecutablePath, host.DataFolder));
            wizard.Show();
            var control = AppTestHost.Find<WizardControl>(wizard, "wizardControl1");
            Action next = () => AppTestHost.Find<Button>(control, "buttonNext").PerformClick();

            next();
            // The first Next leads to the data directory page.
            Assert.Equal("wizardPageDataDirectory", control.SelectedPage.Name);
            AppTestHost.Find<CheckEdit>(wizard, "checkEditUseDataServer").Checked = true;
            // Turning on the data server enables its host field; Next with the host left empty
            // reports it as missing.
            Assert.True(AppTestHost.Find<TextEdit>(wizard, "textEditDataServerHost").Enabled);
            next();
            Assert.Equal(string.Format(strings.FieldX0ValueIsMissing, strings.ServerServiceHostNameField), host.MsgBox.LastError);
            AppTestHost.Find<CheckEdit>(wizard, "checkEditDataOnCustomFolder").Checked = true;
            // Turning on a custom folder enables the path field; an empty path is refused and the
            // wizard stays on the same page.
            Assert.True(AppTestHost.Find<ButtonEdit>(wizard, "networkPathButtonEdit").Enabled);
            next();
            Assert.Equal(strings.ErrorDataSourceCannotBeEmptyString, host.MsgBox.LastError);
            Assert.Equal("wizardPageDataDirectory", control.SelectedPage.Name);
            AppTestHost.Find<ButtonEdit>(wizard, "networkPathButtonEdit").Text = data;
            // A valid path moves the wizard on to registration.
            next();

            Assert.Equal("wizardPageRegistration", control.SelectedPage.Name);
            AppTestHost.Find<CheckEdit>(wizard, "checkEditRegisteredCopy").Checked = true;
            // A registered copy that is not activated now still requires a product key.
            AppTestHost.Find<CheckEdit>(wizard, "checkEditActivateNow").Checked = false;
            next();
            Assert.Equal(string.Format(strings.FieldX0ValueIsMissing, strings.ProductKeyField), host.MsgBox.LastError);
            AppTestHost.Find<TextEdit>(wizard, "productKeyTextEdit").Text = "KEY-42";
            next();
            AppTestHost.Find<TextEdit>(wizard, "firstNameTextEdit").Text = "Ann";
            AppTestHost.Find<TextEdit>(wizard, "lastNameTextEdit").Text = "Lee";
            next();
            Assert.Equal("wizardPageConfirmation", control.SelectedPage.Name);
            // Next on the confirmation page finishes and hides the wizard.
            next();

            Assert.False(wizard.Visible);
            // Backslashes are turned into the local separator so the path compares equal on any
            // platform.
            Assert.Equal(Path.Combine(data, "folder.eddata"), host.Config.DataSource.Replace('\\', Path.DirectorySeparatorChar));
            Assert.True(File.Exists(Path.Combine(data, "folder.eddata")));
            Assert.Equal("KEY-42", host.Config.SoftwareID);
            // The admin user is stored as first name and last name joined by a space.
            Assert.Equal("Ann Lee", host.Config.AdminUser);
        }

        [Fact]
        public void CategoryEditAddsAndDeletesAPropertyTemplate()
        {
            int category = host.StoreCategory("Contracts", 1, true);
            var edit = Open<Control>(TormelioControls.GetEditControl(ControlEnum.CategoryEdit, new Dictionary<string, object> { { "Oid", category } }, false));
            // The new template gets the default group and the name caption in brackets.
            AppTestHost.Find<SimpleButton>(edit, "simpleButtonAddProperty").PerformClick();
            ((IGuiControl)edit).SaveChanges();
            using (var session = new Session())
            {
                var template = new XPQuery<PropertyTemplate>(session).Single(t => t.Category.Oid == category);
                Assert.Equal(strings.PropertyGroupDefaultValue_Properties, template.Group);
                Assert.Equal("[" + strings.DocumentPropertyNameCaption + "]", template.Name);
            }

            host.MsgBox.DeleteAnswer = true;
            var view = Grid(edit);
            view.FocusedRowHandle = view.GetRowHandle(0);
            // The private delete method is called through reflection; the delete question is
            // answered Yes.
            edit.GetType().GetMethod("DeleteSelectedPropertyTemplate", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(edit, null);
            ((IGuiControl)edit).SaveChanges();
            using (var session = new Session())
                Assert.Empty(new XPQuery<PropertyTemplate>(session).Where(t => t.Category.Oid == category).ToList());
        }

        [Fact]
        public void ConfigurationEditSavesItsSettingsIntoTheConfiguration()
        {
            int oid;
            using (var uow = new UnitOfWork())
            {
                // An empty Configuration record is stored so the edit screen can open it by key.
                var record = new Tormelio.Data.Types.Configuration(uow, true);
                uow.CommitChanges();
                oid = record.Oid;
            }
            var edit = Open<Control>(TormelioControls.GetEditControl(ControlEnum.ConfigurationEdit, new Dictionary<string, object> { { "Oid", oid } }, false));
            AppTestHost.Find<TextEdit>(edit, "SerialKeyTextEdit").Text = "KEY-9";
            AppTestHost.Find<MemoEdit>(edit, "memoEditPreRunEvents").Text = "echo start";
            // The combo holds the range's name as a string; saving stores its integer value in
            // FilterConfig.
            AppTestHost.Find<ComboBoxEdit>(edit, "documentsListDateFilterEdit").EditValue = DateRangeFilterEnum.CurrentYear.ToString();
            ((IGuiControl)edit).SaveChanges();

            Assert.Equal("KEY-9", host.Config.SoftwareID);
            Assert.Equal("echo start", host.Config.CommandOnAppInitialize);
            Assert.Equal((int)DateRangeFilterEnum.CurrentYear, host.Config.FilterConfig.DocumentsDateFilter);
        }

        [Fact]
        public void DocumentEditCreatesADocumentWithItsCategoryPropertiesAndRefusesAMissingRequiredValue()
        {
            int category = host.StoreCategory("Contracts", 1, true);
            using (var uow = new UnitOfWork())
            {
                // The category's template requires a decimal Amount on every document in it.
                new PropertyTemplate(uow, true) { Category = uow.GetObjectByKey<Category>(category), Name = "Amount", Type = PropertyType.Decimal, ValueIsRequired = true };
                uow.CommitChanges();
            }
            LoginAs("clerk", User.UserPermissions.ManageDocuments);
            var edit = Open<Control>(TormelioControls.GetEditControl(ControlEnum.DocumentEdit, new Dictionary<string, object> { { "Category.Oid", category } }, true));
            var document = (Document)((IGuiControl)edit).Current;
            // A new document already carries one property created from the category's template.
            Assert.Equal("Amount", document.Properties.Single().Name);
            AppTestHost.Find<TextEdit>(edit, "NameTextEdit").EditValue = "Lease";

            var ex = Assert.Throws<Exception>(() => ((IGuiControl)edit).SaveChanges());
            // Saving without the required Amount throws, naming the property.
            Assert.Equal(string.Format(strings.FieldX0ValueIsMissing, "Amount"), ex.Message);
            // The value is set on the property object directly, not through the screen.
            document.Properties.Single().DecimalValue = 1200m;
            ((IGuiControl)edit).SaveChanges();

            using (var session = new Session())
            {
                // Single also checks that exactly one document was stored.
                var stored = new XPQuery<Document>(session).Single();
                Assert.Equal("Lease", stored.Name);
                Assert.Equal(category, stored.Category.Oid);
                Assert.Equal(1200m, stored.Properties.Single().DecimalValue);
            }
        }
    }
}
