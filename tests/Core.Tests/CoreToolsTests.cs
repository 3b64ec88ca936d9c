/*
 * Exercises the core helper types one behavior per test: encryption, hashing, links, strings,
 * compression, images, path tokens, connection strings, ping, the control catalogue, event
 * suppression and the single CoreService instance. Encryption and CoreService keep static state,
 * so their tests set or clear that state before using it. The CoreService test takes
 * ServiceLock.Sync, the same lock SolritroApplicationTests holds while it creates its own service.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Threading;
using Solritro.Client.Core;
using Solritro.Client.Core.Connection;
using Solritro.Client.Core.Extensions;
using Solritro.Client.Core.Gui;
using Solritro.Client.Core.Tools;
using Tormelio.Client.Core;
using Xunit;

namespace Tormelio.Tests
{
    public class CoreToolsTests
    {
        [Fact]
        public void EncryptionRoundTripsAndNeedsAKey()
        {
            // The key is static. Clearing it shows that Encrypt throws NullReferenceException
            // until a key is set, and the key set next is the one the round trip uses.
            Encryption.InitializeKey(null);
            Assert.Throws<NullReferenceException>(() => Encryption.Encrypt("secret"));
            Encryption.InitializeKey(Encoding.UTF8.GetBytes("test key"));
            string encrypted = Encryption.Encrypt("secret");
            Assert.NotEqual("secret", encrypted);
            Assert.Equal("secret", Encryption.Decrypt(encrypted));
        }

        [Fact]
        public void SimpleHashVerifiesOnlyTheSameText()
        {
            string hash = SimpleHash.ComputeHash("computer-id", "SHA256", null);
            Assert.True(SimpleHash.VerifyHash("computer-id", "SHA256", hash));
            Assert.False(SimpleHash.VerifyHash("other-id", "SHA256", hash));
        }

        [Fact]
        public void LinkInfoSplitsAFileLink()
        {
            var info = new LinkInfo("tormelio://files/3f2a.dat?saveas=Contract.pdf");
            Assert.Equal("tormelio", info.Protocol);
            Assert.Equal("files/3f2a.dat", info.GeneralLink);
            Assert.Equal("Contract.pdf", info.Params["saveas"]);
            // With a repeated parameter the last value is expected to win.
            Assert.Equal("b.pdf", new LinkInfo("tormelio://files/x?saveas=a.pdf&saveas=b.pdf").Params["saveas"]);
        }

        [Fact]
        public void StringExtensionsSplitLinesAndInsertPhrases()
        {
            Assert.Equal(new[] { "a", "b" }, "a\r\nb\r\n".Lines());
            Assert.Empty("  ".Lines());
            int end;
            // Inserting at index 6 of "Hello world" with the flag true gives "Hello. big world".
            // The out value is 10, the index just past "big" in the new text.
            Assert.Equal("Hello. big world", "Hello world".InsertPhrase(6, "big", out end, true));
            Assert.Equal(10, end);
            Assert.Equal("bold", "<b>bold</b>".StripHtmlTags());
            Assert.Equal("1-2", "{0}-{1}".Params(1, 2));
        }

        [Fact]
        public void ZipRoundTripsText()
        {
            // Five hundred repeated characters make the compressed form shorter than the input.
            // The last assert checks that non-ASCII text also survives the round trip.
            string text = new string('x', 500) + "tail";
            string zipped = text.Zip();
            Assert.True(zipped.Length < text.Length);
            Assert.Equal(text, zipped.UnZip());
            Assert.Equal("\u041f\u0440\u0438\u0432\u0435\u0442 \u65e5\u672c", "\u041f\u0440\u0438\u0432\u0435\u0442 \u65e5\u672c".Zip().UnZip());
        }

        [Fact]
        public void ImageResizeKeepsTheAspectRatio()
        {
            // A 200 by 100 image fitted into 50 by 50 scales by the smaller ratio 50/200, giving
            // 50 by 25. The round trip through a byte array keeps that width.
            using (var image = new Bitmap(200, 100))
            using (Image resized = image.Resize(50, 50))
            {
                Assert.Equal(50, resized.Width);
                Assert.Equal(25, resized.Height);
                using (Image back = resized.ToByteArray().ToImage())
                    Assert.Equal(50, back.Width);
            }
        }

        [Fact]
        public void PathHelperExpandsTokens()
        {
            // The test expects {S} to expand to the given startup directory, {A} to a path ending
            // in the second argument, and {U} to the user documents directory, which ends in the
            // first argument.
            IPathHelper paths = new PathHelper.StandaloneModeHelper("App", "Code", "/opt/app/app.exe", "/opt/app");
            Assert.Equal("/opt/app\\Files\\", paths.ParsePath("{S}Files\\"));
            Assert.EndsWith("\\Code\\x", paths.ParsePath("{A}x"));
            Assert.Equal(paths.UserDocumentsDirectory, paths.ParsePath("{U}"));
            Assert.EndsWith("App", paths.ParsePath("{U}"));
        }

        [Fact]
        public void ConnectionStringsReadAndReplaceParts()
        {
            string sqlite = "Data Source=C:\\Data\\folder.eddata;Version=3";
            Assert.Equal("C:\\Data\\folder.eddata", SqliteConnectionString.GetDatabaseFile(sqlite));
            Assert.Equal("Data Source=D:\\x.eddata;Version=3", SqliteConnectionString.SetDatabaseFile(sqlite, "D:\\x.eddata"));
            // Without a Data Source part, SetDatabaseFile is expected to return an empty string
            // rather than add the part.
            Assert.Equal(string.Empty, SqliteConnectionString.SetDatabaseFile("Version=3", "x"));
            var mssql = new MssqlConnectionString("Server=db;Database=Docs");
            Assert.Equal("db", mssql.Server);
            Assert.Equal(string.Empty, mssql.User);
            mssql.Password = "p";
            // Missing parts read as empty. ToString appends User and Password after the parts
            // parsed, including the empty user.
            Assert.Equal("Server=db;Database=Docs;User=;Password=p", mssql.ToString());
        }

        [Fact]
        public void NetPingReachesThisMachine()
        {
            using (var ping = new NetPing())
                Assert.True(ping.Ping("127.0.0.1"));

            // A thread whose context never runs what is posted to it, as a UI thread that waits.
            bool? answer = null;
            // The second ping runs on a background thread, so a hang fails the test at the
            // ten-second Join instead of blocking the run. The answer is read only after Join
            // returns.
            var thread = new Thread(() =>
            {
                SynchronizationContext.SetSynchronizationContext(new NotPumpingContext());
                using (var ping = new NetPing())
                    answer = ping.Ping("127.0.0.1");
            }) { IsBackground = true };
            thread.Start();
            Assert.True(thread.Join(10000));
            Assert.True(answer);
        }

        /// <summary>
        /// Post discards every callback, so any continuation posted to this context never runs.
        /// </summary>
        private class NotPumpingContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state)
            {
            }
        }

        [Fact]
        public void ControlEnumKeysNamesAndTypes()
        {
            ControlEnum list = ControlEnum.GetByName("DocumentList");
            Assert.Same(ControlEnum.DocumentList, list);
            Assert.Same(list, ControlEnum.GetByKey(list.Key));
            Assert.Equal(ControlType.List, ControlEnum.SideList.Type);
            Assert.Equal(ControlType.Edit, ControlEnum.DocumentEdit.Type);
            Assert.Equal(ControlType.View, ControlEnum.Help.Type);
            Assert.Equal(GroupType.Public, GroupEnum.Registers.Type);
            Assert.Null(ControlEnum.GetByName("Missing"));
            // Putting every key into a set and comparing its size with the item count shows that
            // no two items share a key.
            Assert.Equal(ControlEnum.GetItems().Count, new HashSet<int>(ControlEnumKeys()).Count);
        }

        private static IEnumerable<int> ControlEnumKeys()
        {
            foreach (ControlEnum item in ControlEnum.GetItems())
                yield return item.Key;
        }

        [Fact]
        public void EventsUpdaterRestoresThePreviousState()
        {
            var control = new EventControl { EventsEnabled = true };
            // Disposing the updater is expected to restore the earlier value of EventsEnabled,
            // here true.
            using (new EventsUpdater(control, false))
                Assert.False(control.EventsEnabled);
            Assert.True(control.EventsEnabled);
        }

        private class EventControl : IEventSupport
        {
            public bool EventsEnabled { get; set; }
        }

        [Fact]
        public void CoreServiceAllowsOneInstanceAtATime()
        {
            // A second CoreService is expected to throw while one exists, so any leftover default
            // is disposed first, under the shared lock. Disposing the test's service clears
            // Default again.
            lock (ServiceLock.Sync)
            {
                if (CoreService.Default != null)
                    CoreService.Default.Dispose();
                using (var service = new CoreService(null, null, null))
                {
                    Assert.Same(service, CoreService.Default);
                    Assert.Throws<NotSupportedException>(() => new CoreService(null, null, null));
                }
                Assert.Null(CoreService.Default);
            }
        }
    }

    /// <summary>
    /// Held by the test classes here that create a CoreService, so they never overlap on the static
    /// Default.
    /// </summary>
    public static class ServiceLock
    {
        public static readonly object Sync = new object();
    }
}
