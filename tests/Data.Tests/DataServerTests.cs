/*
 * Runs the data server in this process on a free loopback port and checks that XPO data layers and
 * DataServerFiles reach it over both net.tcp and http. Each test instance starts its own server
 * over a new temporary folder. Dispose tears down in order: first the global data layer, then the
 * server, then the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using DevExpress.Xpo;
using DevExpress.Xpo.DB;
using Tormelio.Data.Types;
using Xunit;

namespace Tormelio.Tests
{
    /// <summary>The data server stand-in runs in this process on 127.0.0.1 (a free port) over a temporary data folder.</summary>
    public class DataServerTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "tormelio-server-" + Guid.NewGuid().ToString("N"));
        private readonly DataServer.Server server;

        public DataServerTests()
        {
            // Port 0 lets the system pick a free port, and Url reads the chosen one back from
            // server.Port.
            server = new DataServer.Server(Path.Combine(folder, "data"), IPAddress.Loopback, 0, null);
            server.Start();
        }

        public void Dispose()
        {
            if (XpoDefault.DataLayer != null)
                XpoDefault.DataLayer.Dispose();
            XpoDefault.DataLayer = null;
            server.Dispose();
            Directory.Delete(folder, true);
        }

        private string Url(string scheme)
        {
            return scheme + "://127.0.0.1:" + server.Port + "/tormelio.svc";
        }

        [Theory]
        [InlineData("net.tcp")]
        [InlineData("http")]
        public void DocumentSavedThroughTheServerIsReadBackByAnotherSession(string scheme)
        {
            XpoDefault.DataLayer = XpoDefault.GetDataLayer("Data Source=" + Url(scheme), AutoCreateOption.DatabaseAndSchema);
            using (var uow = new UnitOfWork(XpoDefault.DataLayer))
            {
                var category = new Category(uow, true) { Name = "Contracts" };
                new Document(uow, true) { Name = "Lease", Category = category };
                uow.CommitChanges();
            }
            // The reading layer uses the other scheme, so each run shows that data written over
            // one binding is visible through the other.
            using (var layer = XpoDefault.GetDataLayer("Data Source=" + Url(scheme == "http" ? "net.tcp" : "http"), AutoCreateOption.DatabaseAndSchema))
            using (var session = new Session(layer))
            {
                var document = new XPQuery<Document>(session).Single();
                Assert.Equal("Lease", document.Name);
                Assert.Equal("Contracts", document.Category.Name);
            }
            Assert.True(File.Exists(Path.Combine(folder, "data", "folder.eddata")));
        }

        [Fact]
        public void AttachmentUploadedThroughTheServerDownloadsWithTheSameBytes()
        {
            // Six hundred KiB of random bytes from a fixed seed, so each run uses the same
            // content. The progress callback has to end at 100.
            var bytes = new byte[600 * 1024];
            new Random(7).NextBytes(bytes);
            string source = Path.Combine(folder, "source.bin"), target = Path.Combine(folder, "target.bin");
            File.WriteAllBytes(source, bytes);
            int last = -1;
            DataServerFiles.Upload(Url("http"), source, "Files/2026/abc.bin", pct => last = pct);
            Assert.Equal(100, last);
            DataServerFiles.Download(Url("net.tcp"), "Files/2026/abc.bin", target, null);
            Assert.Equal(bytes, File.ReadAllBytes(target));
            // A failed download of a missing file must leave the earlier target intact. An upload
            // path that climbs out of the store must be rejected with DataServerException.
            Assert.Throws<FileNotFoundException>(() => DataServerFiles.Download(Url("net.tcp"), "Files/missing.bin", target, null));
            Assert.Equal(bytes, File.ReadAllBytes(target));
            Assert.Throws<DataServerException>(() => DataServerFiles.Upload(Url("net.tcp"), source, "../outside.bin", null));
        }

        [Fact]
        public void UnreachableServerGivesAClearErrorWhenTheDataLayerOpens()
        {
            // Binding to port 0 and stopping again yields a port that is very likely unused.
            // Opening a layer against it should then throw an IOException that names the URL.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = "net.tcp://127.0.0.1:" + port + "/tormelio.svc";
            var e = Assert.Throws<IOException>(() => XpoDefault.GetDataLayer("Data Source=" + url, AutoCreateOption.DatabaseAndSchema));
            Assert.Contains(url + " cannot be reached", e.Message);
        }
    }
}
