/*
 * Tests DataEditControl, the base of edit screens, through a small CategoryEditor. It covers the
 * defaults and Oid of a new record, loading by Oid, validation, the save question on close and
 * saving from a popup. The constructor runs once per test and installs a core service with a
 * ScriptedMsgBox plus a fresh database, so every test starts with no categories. Editors are used
 * in a fixed order: construct, call InitializeData, then show through FormsTestHost.Show so
 * bindings are live before editing or saving.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using Solritro.Client.Win.Forms;
using Tormelio.Data.Types;
using Xunit;

namespace Tormelio.Tests
{
    public class DataEditControlTests
    {
        private readonly ScriptedMsgBox msgBox;

        public DataEditControlTests()
        {
            msgBox = FormsTestHost.UseCore();
            FormsTestHost.UseNewDatabase();
        }

        [Fact]
        public void NewRecordGetsItsDefaultsAndAnOidWhenSaved()
        {
            // The parameter dictionary seeds the new record's Name. Enabled true and SortingIndex
            // 1 are expected as defaults.
            var editor = new CategoryEditor(new Dictionary<string, object> { { "Name", "Contracts" } }, true);
            editor.InitializeData();
            using (FormsTestHost.Show(editor))
            {
                var category = (Category)editor.Current;
                Assert.Equal("Contracts", category.Name);
                Assert.Equal("Contracts", editor.NameEdit.EditValue);
                Assert.True(category.Enabled);
                Assert.Equal(1, category.SortingIndex);
                // -1 marks a record not yet stored; a new record counts as pending even though
                // nothing was typed.
                Assert.Equal(-1, editor.CurrentObjectId);
                Assert.True(editor.SaveChangesPending);

                editor.SaveChanges();

                Assert.True(editor.CurrentObjectId > 0);
                Assert.False(editor.SaveChangesPending);
                Assert.Equal(1, editor.Saved);
                // Rereading in a separate unit of work proves the record was committed, not just
                // held in the editor's session.
                Assert.Equal("Contracts", new UnitOfWork().GetObjectByKey<Category>(editor.CurrentObjectId).Name);
            }
        }

        [Fact]
        public void ExistingRecordLoadsByOidAndAMissingOidIsRefused()
        {
            int oid = StoreCategory("Invoices");

            var editor = new CategoryEditor(new Dictionary<string, object> { { "Oid", oid } }, false);
            editor.InitializeData();
            Assert.Equal("Invoices", ((Category)editor.Current).Name);
            Assert.False(editor.SaveChangesPending);

            // Oid + 100 was never stored, so loading must fail. An existing-record editor with no
            // Oid parameter is refused already in the constructor.
            var missing = new CategoryEditor(new Dictionary<string, object> { { "Oid", oid + 100 } }, false);
            Assert.Throws<InvalidOperationException>(() => missing.InitializeData());
            Assert.Throws<NotSupportedException>(() => new CategoryEditor(new Dictionary<string, object>(), false));
        }

        [Fact]
        public void ValidationStopsTheSave()
        {
            // A new record accepts null parameters.
            var editor = new CategoryEditor(null, true);
            // A handler that throws aborts the save, and the exception reaches the SaveChanges
            // caller unchanged.
            editor.ValidateData += (s, e) =>
            {
                if (string.IsNullOrEmpty(((Category)editor.Current).Name))
                    throw new Exception("Name is missing");
            };
            editor.InitializeData();
            using (FormsTestHost.Show(editor))
            {
                Assert.Equal("Name is missing", Assert.Throws<Exception>(() => editor.SaveChanges()).Message);
                Assert.Equal(-1, editor.CurrentObjectId);
                Assert.Equal(0, editor.Saved);
                // After the refused save nothing is stored and RecordSaved has not fired.
                Assert.Empty(new XPQuery<Category>(new UnitOfWork()));

                editor.NameEdit.EditValue = "Letters";
                editor.SaveChanges();
                Assert.Equal("Letters", new XPQuery<Category>(new UnitOfWork()).Single().Name);
            }
        }

        [Fact]
        public void PendingChangesAreAskedAboutBeforeClosing()
        {
            int oid = StoreCategory("Invoices");
            var editor = new CategoryEditor(new Dictionary<string, object> { { "Oid", oid } }, false);
            editor.InitializeData();
            using (FormsTestHost.Show(editor))
            {
                ((Category)editor.Current).Name = "Bills";
                Assert.True(editor.Changed > 0);
                Assert.True(editor.SaveChangesPending);

                // Answering no still lets the editor close, returning true, but the change is
                // discarded and Name reverts to Invoices. The question is "save " followed by the
                // current name.
                msgBox.SaveAnswer = false;
                Assert.True(editor.ApplyChangesBeforeClose());
                Assert.Equal("save Bills", msgBox.LastQuestion);
                Assert.Equal("Invoices", ((Category)editor.Current).Name);
                Assert.False(editor.SaveChangesPending);

                ((Category)editor.Current).Name = "Bills";
                // Answering yes saves before closing. A later call with nothing pending returns
                // true again.
                msgBox.SaveAnswer = true;
                Assert.True(editor.ApplyChangesBeforeClose());
                Assert.Equal("Bills", new UnitOfWork().GetObjectByKey<Category>(oid).Name);
                Assert.True(editor.ApplyChangesBeforeClose());
            }
        }

        [Fact]
        public void PopupSavesOnOkAndStaysOpenWhileTheSaveIsRefused()
        {
            var editor = new CategoryEditor(null, true);
            editor.ValidateData += (s, e) =>
            {
                if (string.IsNullOrEmpty(((Category)editor.Current).Name))
                    throw new Exception("Name is missing");
            };
            using (var popup = new UserControlPopupForm(editor, "New category"))
            {
                // ShowDialog blocks this thread, so a timer drives the clicks from inside the
                // modal loop. The first tick clicks OK with an empty name; the second fills the
                // name and clicks OK again.
                int ticks = 0;
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    // The OK button is found by its text among buttons one level below the popup's
                    // direct child controls.
                    var ok = popup.Controls.Cast<Control>().SelectMany(c => c.Controls.OfType<SimpleButton>()).First(b => b.Text == "OK");
                    if (++ticks == 1)
                        ok.PerformClick();
                    else
                    {
                        timer.Dispose();
                        // After the refused save the popup must still be open.
                        Assert.True(popup.Visible);
                        editor.NameEdit.EditValue = "Offers";
                        ok.PerformClick();
                    }
                };
                timer.Start();

                Assert.Equal(DialogResult.OK, popup.ShowDialog());
                // The failed validation went to the message box instead of escaping ShowDialog.
                Assert.Equal("Name is missing", msgBox.LastError);
                Assert.Equal("Offers", new UnitOfWork().GetObjectByKey<Category>(editor.CurrentObjectId).Name);
            }
        }

        private static int StoreCategory(string name)
        {
            var uow = new UnitOfWork();
            var category = new Category(uow, true) { Name = name };
            uow.CommitChanges();
            return category.Oid;
        }

        /// <summary>
        /// An edit screen as the designer builds one: a collection with loading off, its unit of
        /// work and an editor bound to Name.
        /// </summary>
        private class CategoryEditor : DataEditControl
        {
            private readonly XPCollection data;
            private readonly UnitOfWork work;
            public readonly TextEdit NameEdit = new TextEdit();
            public int Saved;
            public int Changed;

            public CategoryEditor(Dictionary<string, object> editParams, bool newRecord) : base(editParams, newRecord)
            {
                work = new UnitOfWork();
                // With LoadingEnabled false the collection does not query its session on its own.
                data = new XPCollection { LoadingEnabled = false, ObjectType = typeof(Category), Session = work };
                // The editor shows and edits Name of the collection's current object; true enables
                // formatting.
                NameEdit.DataBindings.Add(new Binding("EditValue", data, "Name", true));
                Controls.Add(NameEdit);
                // The counters let tests check how often each event fired.
                RecordSaved += (s, e) => Saved++;
                RecordChanged += (s, e) => Changed++;
            }

            public override void InitializeData()
            {
                // The collection and unit of work are registered before base.InitializeData, which
                // works on the registered data.
                RegisterControlData(data, work);
                base.InitializeData();
            }
        }
    }
}
