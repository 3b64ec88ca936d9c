/*
 * Tests the persistent data types against a real database file: users and login, categories,
 * documents with properties and attachments, events, suggestion lists, translations, workstation
 * summaries, configuration and deletion. The constructor creates a new temporary folder and a
 * global XPO data layer, so every Session and UnitOfWork made without arguments uses it, and
 * Dispose drops both. The assembly attribute turns off parallel runs, because that layer, the
 * encryption key and User.LoggedInUser are static state shared by the tests.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Solritro.Client.Core.Tools;
using Tormelio.Data.Types;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tormelio.Tests
{
    /// <summary>Each test runs on a new folder.eddata in a temporary folder, opened as the start opens it.</summary>
    public class DataTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "tormelio-data-" + Guid.NewGuid().ToString("N"));

        public DataTests()
        {
            Directory.CreateDirectory(folder);
            // Resets static state that an earlier test may have left: the encryption key and the
            // logged-in user.
            Encryption.InitializeKey(Encoding.UTF8.GetBytes("test key"));
            User.LoggedInUser = null;
            // The stored data source has the Windows form; the data layer turns it into a path of this platform.
            string source = Path.Combine(folder, "folder.eddata").Replace('/', '\\');
            // DatabaseAndSchema lets the layer create the file and its tables on first use, and
            // the Password part is left empty.
            XpoDefault.DataLayer = XpoDefault.GetDataLayer("Data Source=" + source + ";Password=", AutoCreateOption.DatabaseAndSchema);
        }

        public void Dispose()
        {
            XpoDefault.DataLayer.Dispose();
            XpoDefault.DataLayer = null;
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Queries a fresh Session on the default layer, so only committed objects that are not
        /// marked deleted are counted.
        /// </summary>
        private static int Count<T>() where T : XPObject
        {
            using (var session = new Session())
                return new XPQuery<T>(session).Count();
        }

        private static User AddUser(Session session, string login, string password, bool enabled)
        {
            // The names start empty so that UpdateNameIfEmpty has something to fill later.
            var user = new User(session, true) { UserLogin = login, FirstName = "", LastName = "", Enabled = enabled };
            user.SetPassword(password);
            session.Save(user);
            return user;
        }

        [Fact]
        public void AdminAccountIsCreatedOnceAndLoginChecksPasswordAndEnabled()
        {
            using (var session = new Session())
            {
                // A second call must return the same stored admin, so with the two users added
                // there are three rows.
                var admin = User.EnsureAdminAccount(session);
                Assert.NotEqual(-1, admin.Oid);
                Assert.Equal(admin.Oid, User.EnsureAdminAccount(session).Oid);
                AddUser(session, "anna", "pw", true);
                AddUser(session, "otto", "pw", false);
            }
            Assert.Equal(3, Count<User>());

            // Admin logs in with an empty password and gets all permissions. A wrong password
            // fails and clears LoggedInUser, the disabled user cannot log in, and the one-argument
            // Login fails for anna.
            Assert.True(User.Login("admin", ""));
            Assert.Equal(User.UserPermissions.AllPermissions, User.LoggedInUser.Permissions);
            Assert.True(User.Login("anna", "pw"));
            Assert.Equal("anna", User.LoggedInUser.UserName);
            Assert.False(User.Login("anna", "wrong"));
            Assert.Null(User.LoggedInUser);
            Assert.False(User.Login("otto", "pw"));
            Assert.False(User.Login("anna"));

            // The next login sees the filled names, and Name joins first and last name with a
            // space.
            User.UpdateNameIfEmpty("anna", "Anna", "Berg");
            Assert.True(User.Login("anna", "pw"));
            Assert.Equal("Anna Berg", User.LoggedInUser.Name);
        }

        [Fact]
        public void CategoryDefaultsNumberCategoriesAndCountDocuments()
        {
            using (var uow = new UnitOfWork())
            {
                var first = new Category(uow, true) { Name = "Contracts" };
                // SortingIndex counts up from 1, so the category created after the first commit
                // gets 2.
                Assert.Equal(1, first.SortingIndex);
                Assert.True(first.Enabled && first.UseLargeIcon);
                uow.CommitChanges();
                var second = new Category(uow, true) { Name = "Invoices" };
                Assert.Equal(2, second.SortingIndex);
                new Document(uow, true) { Name = "a", Category = first };
                new Document(uow, true) { Name = "b", Category = first };
                uow.CommitChanges();
                // After commit, each category counts only its own documents.
                Assert.Equal(2, first.DocumentsCount);
                Assert.Equal(0, second.DocumentsCount);
                Assert.Equal(2, first.GetDocuments().Count);
            }
        }

        [Fact]
        public void DocumentKeepsItsSummariesAndLinksFileEventsToTheFile()
        {
            int documentOid;
            string guid;
            using (var uow = new UnitOfWork())
            {
                var category = new Category(uow, true) { Name = "Contracts" };
                // The templates are created in index order 2 then 1. AddProperties must copy
                // Index, the default value and the required flag into the document.
                new PropertyTemplate(uow, true) { Category = category, Name = "Amount", Type = PropertyType.Decimal, Index = 2, ValueIsRequired = true };
                new PropertyTemplate(uow, true) { Category = category, Name = "Partner", DefaultValue = "ACME", Index = 1 };
                uow.CommitChanges();

                var document = new Document(uow, true) { Name = "Lease", Category = category };
                // A new document's code is expected to begin with the current year and a hyphen.
                Assert.StartsWith(DateTime.Today.Year + "-", document.Code);
                document.AddProperties(category.Oid);
                Assert.Equal(new[] { "Partner", "Amount" }, document.Properties.OrderBy(p => p.Index).Select(p => p.Name));
                Assert.True(document.Properties.Single(p => p.Name == "Amount").RequiredValueIsMissing);
                document.Properties.Single(p => p.Name == "Amount").Value = 12.5m;
                // The summary follows Index order, joining each name and value with a colon and
                // the pairs with a semicolon.
                Assert.Equal("Partner: ACME; Amount: 12.5", document._PropertyListString);

                int added = 0;
                document.AttachmentAdded += (s, e) => added++;
                // Attachments of 100 and 20 bytes give a count of 2, a size of 120, and names as
                // guid:name pairs joined by a bar. The handler counts one AttachmentAdded per
                // attachment.
                var first = new DocumentAttachment(uow, true) { Name = "a.pdf", Size = 100 };
                var second = new DocumentAttachment(uow, true) { Name = "b.txt", Size = 20 };
                document.AddAttachment(first);
                document.AddAttachment(second);
                document.AddFileUploadEvent(first);
                uow.CommitChanges();
                Assert.Equal(2, added);
                Assert.Equal(2, document._AttachmentCount);
                Assert.Equal(120, document._AttachmentSize);
                Assert.Equal(first.FileGuid + ":a.pdf|" + second.FileGuid + ":b.txt", document._AttachmentNames);

                // Deleting the second attachment is expected to update the summaries at once,
                // before any commit.
                document.AddFileDeleteEvent(second);
                second.Delete();
                Assert.Equal(1, document._AttachmentCount);
                uow.CommitChanges();
                documentOid = document.Oid;
                guid = first.FileGuid;

                // This UnitOfWork is not committed after ClearProperties, so the summary is empty
                // here while the reloaded document still has both properties.
                document.ClearProperties();
                Assert.Equal(string.Empty, document._PropertyListString);
            }
            using (var session = new Session())
            {
                var document = session.GetObjectByKey<Document>(documentOid);
                Assert.Equal(1, document._AttachmentCount);
                Assert.Equal(guid + ":a.pdf", document._AttachmentNames);
                Assert.Equal(2, document.Properties.Count);
                // Two events are stored: the upload event, whose link points at the first file
                // under the current year, and the delete event, which is checked through its
                // German text.
                var events = new XPCollection<DocumentEvent>(session, new BinaryOperator("DocumentOid", documentOid));
                Assert.Equal(2, events.Count);
                Assert.Contains(string.Format("href=\"tormelio://files/{0}/{1}?saveas=a.pdf\"", DateTime.Today.Year, guid), events[0].PrintableText);
                Assert.Contains("gel\u00f6scht", events[1].PrintableTextDe);
            }
        }

        [Fact]
        public void AttachmentIsFoundByGuidAndByFileReference()
        {
            DocumentAttachment attachment;
            using (var session = new Session())
            {
                attachment = new DocumentAttachment(session, true) { Name = "scan.png" };
                session.Save(attachment);
            }
            using (var session = new Session())
            {
                // An attachment is found by Guid or by FileReference. An unknown Guid, a reference
                // with another folder part, or a reference with no folder part gives null.
                Assert.Equal(attachment.Oid, DocumentAttachment.GetAttachment(session, new Guid(attachment.FileGuid)).Oid);
                Assert.Equal(attachment.Oid, DocumentAttachment.GetAttachment(session, attachment.FileReference).Oid);
                Assert.Null(DocumentAttachment.GetAttachment(session, Guid.NewGuid()));
                Assert.Null(DocumentAttachment.GetAttachment(session, "1999/" + attachment.FileGuid));
                Assert.Null(DocumentAttachment.GetAttachment(session, "no-folder"));
            }
        }

        [Fact]
        public void EventTakesCodeAndNameOfItsDocumentFromTheTable()
        {
            using (var session = new Session())
            {
                var document = new Document(session, true) { Name = "Lease" };
                session.Save(document);
                var documentEvent = new DocumentEvent(session, true) { DocumentOid = document.Oid };
                // The document is saved first, so its Oid refers to a stored row from which the
                // code and name are read.
                documentEvent.UpdateDocumentInfo();
                Assert.Equal(document.Code, documentEvent._DocumentCode);
                Assert.Equal("Lease", documentEvent._DocumentName);
            }
        }

        [Fact]
        public void SuggestionListsHoldDistinctValuesOfEnabledSides()
        {
            using (var session = new Session())
            {
                // The defaults are static and apply to Sides created afterwards. The two ACME
                // sides appear once in the name list, and the disabled Cog stays out of every
                // list.
                Address.DefaultCountryName = "Austria";
                Side.DefaultType = "Customer";
                session.Save(new Side(session, true) { Name = "ACME" });
                var vienna = new Side(session, true) { Name = "Bolt", Type = "Supplier" };
                vienna.Address.City = "Vienna";
                session.Save(vienna);
                session.Save(new Side(session, true) { Name = "Cog", Enabled = false, Type = "Other" });
                var berlin = new Side(session, true) { Name = "ACME" };
                berlin.Address.Country = "Germany";
                berlin.Address.City = "Berlin";
                session.Save(berlin);
            }
            Assert.Equal(new[] { "ACME", "Bolt" }, Side.GetUniqueSideNameList().OrderBy(s => s));
            Assert.Equal(new[] { "Customer", "Supplier" }, Side.GetUniqueRegistrationTypeList().OrderBy(s => s));
            Assert.Equal(new[] { "Austria", "Germany" }, Address.GetUniqueCountryList().OrderBy(s => s));
            // Only Vienna is listed for Austria. The other Austrian side has no city, and Berlin
            // belongs to Germany.
            Assert.Equal(new[] { "Vienna" }, Address.GetUniqueCityList("Austria"));
        }

        [Fact]
        public void TranslationFindsTextInBothLanguages()
        {
            using (var session = new Session())
                session.Save(new Translation(session, true) { Source = "Properties", TextEn = "Details", TextDe = "Eigenschaften" });
            // FindText picks the text for the language code. For an unknown source or language it
            // returns the source itself.
            Assert.Equal("Details", Translation.FindText("en", "Properties"));
            Assert.Equal("Eigenschaften", Translation.FindText("de", "Properties"));
            Assert.Equal("Other", Translation.FindText("de", "Other"));
            Assert.Equal("Properties", Translation.FindText("fr", "Properties"));
        }

        [Fact]
        public void WorkstationSummaryCountsRunsAndKeepsTheLatestTimeSeen()
        {
            DateTime first, max;
            // The first call records the current time as first seen. The second call keeps that
            // time and does not lower the maximum.
            Workstation.UpdateSummary("ws-1", out first, out max);
            Assert.True((DateTime.Now - first).TotalMinutes < 1);
            DateTime first2, max2;
            Workstation.UpdateSummary("ws-1", out first2, out max2);
            Assert.Equal(first, first2);
            Assert.True(max2 >= max);

            // A clock set back: the time seen before is later than now and stays the maximum.
            var future = DateTime.Now.AddDays(40);
            // Moves the stored maximum 40 days ahead, so the next call must keep it rather than
            // replace it with now. That call is the third run counted.
            using (var uow = new UnitOfWork())
            {
                new XPQuery<Workstation>(uow).Single(w => w.UniqueID == "ws-1").MaxDateTimeVisible = future;
                uow.CommitChanges();
            }
            DateTime first3, max3;
            Workstation.UpdateSummary("ws-1", out first3, out max3);
            Assert.Equal(future, max3);
            using (var session = new Session())
                Assert.Equal(3, new XPQuery<Workstation>(session).Single().RunTimesCount);
        }

        [Fact]
        public void ConfigurationIsRequiredInTheDatabase()
        {
            using (var session = new Session())
            {
                // GetCurrent throws while no Configuration row exists. After one is saved, a new
                // session reads it, and the database version is expected to be 0.
                Assert.Throws<Exception>(() => Configuration.GetCurrent(session));
                session.Save(new Configuration(session, true) { ApplicationName = "Register" });
            }
            using (var session = new Session())
                Assert.Equal("Register", Configuration.GetCurrent(session).ApplicationName);
            Assert.Equal(0, Configuration.GetDatabaseVersion());
        }

        [Fact]
        public void DeletedObjectsStayStoredButLeaveQueriesAndCollections()
        {
            using (var session = new Session())
            {
                var side = new Side(session, true) { Name = "ACME" };
                session.Save(side);
                var kept = new Side(session, true) { Name = "Bolt" };
                session.Save(kept);
                // DeleteObjectOnRemove makes the removal a delete, which XPO records in GCRecord.
                // Queries then count one Side and one Address, while the raw SQL still finds the
                // marked row.
                var collection = new XPCollection(session, typeof(Side)) { DeleteObjectOnRemove = true };
                Assert.Equal(2, collection.Count);
                collection.Remove(side);
                Assert.Single(collection);
                Assert.Equal(1, Count<Side>());
                Assert.Equal(1, Count<Address>());
                var rows = session.ExecuteQuery("SELECT COUNT(*) FROM Side WHERE GCRecord IS NOT NULL").ResultSet[0].Rows;
                Assert.Equal(1L, Convert.ToInt64(rows[0].Values[0]));
            }
        }

        [Fact]
        public void UncommittedUnitOfWorkLeavesTheDatabaseUnchanged()
        {
            using (var session = new Session())
                session.Save(new Side(session, true) { Name = "ACME" });
            // The edit, the new object and the delete stay queued, and the UnitOfWork is disposed
            // without CommitChanges. A new session therefore still reads the original name.
            using (var uow = new UnitOfWork())
            {
                var side = new XPQuery<Side>(uow).Single();
                side.Name = "Changed";
                new Side(uow, true) { Name = "New" };
                uow.Delete(side);
                Assert.NotEmpty(uow.GetObjectsToSave());
                Assert.NotEmpty(uow.GetObjectsToDelete());
            }
            using (var session = new Session())
                Assert.Equal("ACME", new XPQuery<Side>(session).Single().Name);
        }
    }
}
