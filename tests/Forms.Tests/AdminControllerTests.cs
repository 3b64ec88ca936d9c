/*
 * Drives online activation from the about screen against a local LicenceServer, and checks the
 * admin repair of cached document summaries. The field initializer gives each test a fresh
 * AppTestHost. xUnit then calls Dispose, so no database, registry key or open form outlives a
 * test. The repair test commits consistent data in one unit of work and corrupts the summaries in
 * a second. It then calls FixDataIntegrity and reads the results in a third, so each step sees
 * only committed state.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using LicenceServerStandIn;
using Tormelio.Client.Win.Forms;
using Tormelio.Data.Types;
using Xunit;

namespace Tormelio.Tests
{
    public class AdminControllerTests : IDisposable
    {
        private readonly AppTestHost host = new AppTestHost();

        public void Dispose()
        {
            host.Dispose();
        }

        /// <summary>
        /// Binding to port 0 makes the operating system pick an unused loopback port. The listener
        /// is stopped at once so that LicenceServer can open the same port.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void ActivationRefusedByTheLicenceServerReachesTheUser()
        {
            // The same address goes to the configuration and to the server, so the activation
            // click reaches this server and no other.
            string address = string.Format("http://127.0.0.1:{0}/", FreePort());
            host.Config.LicenceServerUrl = address;
            host.Config.SoftwareID = "TEST-KEY-1";
            using (var server = new LicenceServer(address))
            {
                var about = new AboutUI(host.Controller, host.Config, null);
                about.Show();
                AppTestHost.Find<SimpleButton>(about, "simpleButtonActivateOnline").PerformClick();

                // A single request shows the click contacted the server once. The error must carry
                // both the refusal text and the software ID, and ActivationID must stay empty
                // after a refusal.
                Assert.Equal(1, server.Requests);
                Assert.Contains("Activation refused", host.MsgBox.LastError);
                Assert.Contains("TEST-KEY-1", host.MsgBox.LastError);
                Assert.Equal(string.Empty, host.Config.ActivationID);
            }
        }

        [Fact]
        public void FixDataIntegrityRepairsWrongSummaries()
        {
            // The key is kept as an int because each unit of work below has its own object
            // instances, and the document must be reloaded by Oid.
            int documentOid;
            using (var uow = new UnitOfWork())
            {
                var document = new Document(uow, true) { Code = "D-1", Name = "Lease" };
                document.AddAttachment(new DocumentAttachment(uow, true) { Name = "lease.pdf", Size = 1200 });
                // This first commit gives the document its Oid before the event refers to it
                // through DocumentOid.
                uow.CommitChanges();
                new DocumentEvent(uow, true) { DocumentOid = document.Oid, TemplateText = "created" };
                uow.CommitChanges();
                documentOid = document.Oid;
            }
            using (var uow = new UnitOfWork())
            {
                var document = uow.GetObjectByKey<Document>(documentOid);
                // The underscore fields hold cached summaries. Zeroing them and staling the
                // event's name makes them disagree with the attachment and document actually
                // stored.
                document._AttachmentCount = 0;
                document._AttachmentSize = 0;
                foreach (var e in new XPCollection<DocumentEvent>(uow))
                    e._DocumentName = "stale";
                uow.CommitChanges();
            }

            host.Controller.FixDataIntegrity();

            using (var uow = new UnitOfWork())
            {
                var document = uow.GetObjectByKey<Document>(documentOid);
                Assert.Equal(1, document._AttachmentCount);
                Assert.Equal(1200, document._AttachmentSize);
                // _AttachmentNames is expected to start with the file GUID, a colon and the file
                // name, such as "<guid>:lease.pdf".
                Assert.StartsWith(document.Attachments.Single().FileGuid + ":lease.pdf", document._AttachmentNames);
                Assert.Equal("Lease", new XPCollection<DocumentEvent>(uow).Single()._DocumentName);
            }
        }
    }
}
