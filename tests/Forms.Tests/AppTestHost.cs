/*
 * Builds the whole client for one test and tears it down again. The constructor replaces any
 * CoreService left by an earlier test and writes DataSource, TempFolder and Language under a
 * registry key unique to this host. It builds ClientConfiguration on that key, opens an XPO data
 * layer on the configured file, ensures the admin account and wires the controller into the
 * TormelioUI statics. The order matters: the settings are written before the configuration is
 * built, and the data layer exists before EnsureAdminAccount. Dispose undoes the shared state:
 * open forms, the logged-in user, the statics, the localizers, the registry key and the data
 * folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Localization;
using DorvaNia.Tormelio.Client.Win.Forms;
using Microsoft.Win32;
using Solritro.Client.Core;
using Solritro.Client.Core.Tools;
using Tormelio.Client.Core;
using Tormelio.Client.Core.Configuration;
using Tormelio.Client.Core.Strings;
using Tormelio.Client.Win.Forms;
using Tormelio.Data.Types;

namespace Tormelio.Tests
{
    /// <summary>
    /// The program's wiring for one test: English strings, a scripted message box, a fresh data
    /// folder with its database and admin account, a configuration under a registry key of its own,
    /// and the controller.
    /// </summary>
    internal sealed class AppTestHost : IDisposable
    {
        /// <summary>
        /// A new GUID per host keeps the settings of different hosts apart and lets Dispose delete
        /// the whole subtree.
        /// </summary>
        private readonly string registryKey = "Software\\TormelioTests\\" + Guid.NewGuid().ToString("N");

        public ScriptedMsgBox MsgBox { get; private set; }
        public ClientConfiguration Config { get; private set; }
        public AppController Controller { get; private set; }
        public string DataFolder { get; private set; }

        public AppTestHost()
        {
            // A service left by an earlier test is disposed before the next one is constructed.
            if (CoreService.Default != null)
                CoreService.Default.Dispose();
            MsgBox = new ScriptedMsgBox();
            // The instance is not stored; later code reaches it through CoreService.Default.
            new TormelioCoreService(MsgBox, new NullLog(), new TormelioStringsEn());
            Translation.DefaultLanguage = "en";
            // A fixed key means every run encrypts with the same key.
            Encryption.InitializeKey(System.Text.Encoding.UTF8.GetBytes("Tormelio tests"));

            DataFolder = Path.Combine(Path.GetTempPath(), "tormelio-app-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataFolder);
            using (var key = Registry.CurrentUser.CreateSubKey(registryKey))
            {
                key.SetValue("DataSource", Path.Combine(DataFolder, "folder.eddata"));
                key.SetValue("TempFolder", Path.Combine(DataFolder, "temp"));
                key.SetValue("Language", "en");
            }
            var pathHelper = new PathHelper.StandaloneModeHelper("TormelioTests", "TormelioTests", Application.ExecutablePath, DataFolder);
            Config = new ClientConfiguration(pathHelper, registryKey);
            // DatabaseAndSchema creates the database file and its tables on first use.
            XpoDefault.DataLayer = XpoDefault.GetDataLayer("Data Source=" + Config.DataSource, AutoCreateOption.DatabaseAndSchema);
            using (var session = new Session())
                User.EnsureAdminAccount(session);
            // Tests start logged out; the login test asserts LoggedInUser is null before a
            // successful login.
            User.LoggedInUser = null;

            Controller = new AppController(Config);
            TormelioUI.Configuration = Config;
            TormelioUI.Controller = Controller;
            TormelioUI.AdminActions = Controller;
        }

        /// <summary>
        /// The Oid is read after CommitChanges, when the stored key is known.
        /// </summary>
        public int StoreCategory(string name, int sortingIndex, bool enabled)
        {
            using (var uow = new UnitOfWork())
            {
                var category = new Category(uow, true) { Name = name, SortingIndex = sortingIndex, Enabled = enabled };
                uow.CommitChanges();
                return category.Oid;
            }
        }

        /// <summary>
        /// The main window as the start builds it, logged in as admin and shown.
        /// </summary>
        public MainFormUI ShowMainForm()
        {
            // The admin logs in with an empty password before the form is built.
            User.Login("admin", string.Empty);
            var form = MainFormUI.CreateInstance(Controller, Controller, Config);
            form.Show();
            // DoEvents lets the form's load and layout handlers run before tests inspect it.
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Searches nested controls. An unknown name fails on the [0] index, and a control of
        /// another type fails on the cast.
        /// </summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        public void Dispose()
        {
            // The forms are copied into a list first, because disposing a form removes it from
            // Application.OpenForms and would break the enumeration.
            foreach (Form form in new System.Collections.Generic.List<Form>(Application.OpenForms.Cast<Form>()))
                form.Dispose();
            User.LoggedInUser = null;
            TormelioUI.Configuration = null;
            TormelioUI.Controller = null;
            TormelioUI.AdminActions = null;
            // The application's localizers read TormelioUI.Strings, which other tests do not set.
            Localizer.Active = null;
            GridLocalizer.Active = null;
            // Passing false as the second argument means a missing key does not throw.
            Registry.CurrentUser.DeleteSubKeyTree(registryKey, false);
            // An IOException while deleting, for example from a file still held open, is swallowed
            // so cleanup never fails a test.
            try
            {
                Directory.Delete(DataFolder, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// Discards every message so tests produce no log output.
        /// </summary>
        private class NullLog : IMsgLog
        {
            public void Info(string message, params object[] p) { }
            public void Debug(string message, params object[] p) { }
            public void Warn(string message, params object[] p) { }
            public void Error(string message, params object[] p) { }
            public void Error(string message, Exception ex) { }
            public void Error(Exception ex) { }
        }
    }
}
