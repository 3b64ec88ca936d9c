// Stand-in for the product's data server (tormelio.svc): holds a data folder (the folder.eddata SQLite store and the
// attachment files, stored under their file reference) and serves it on one port over both protocols the wizard
// offers: net.tcp://host:port/tormelio.svc (own length-prefixed frames) and http://host:port/tormelio.svc (POST).
// Wire format: DevExpress.Xpo.DB.DataServerWire (the XPO stand-in's remote data layer is the client).
// Start: mono Tormelio.DataServer.exe <dataFolder> <port> [bindAddress=127.0.0.1] [templateStore]
// (templateStore: a folder.eddata copied into the folder when it has none, e.g. the program's Files/folder.eddata).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using DevExpress.Xpo.DB;
using Mono.Data.Sqlite;

namespace Tormelio.DataServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            IPAddress address = IPAddress.Loopback;
            if (args.Length < 2 || !int.TryParse(args[1], out port) || args.Length > 2 && !IPAddress.TryParse(args[2], out address))
            {
                Console.Error.WriteLine("usage: mono Tormelio.DataServer.exe <dataFolder> <port> [bindAddress=127.0.0.1] [templateStore]");
                return 2;
            }
            var server = new Server(args[0], address, port, args.Length > 3 ? args[3] : null);
            server.Start();
            Console.WriteLine("Serving {0} on net.tcp://{1}:{2}{3} and http://{1}:{2}{3}", args[0], address, server.Port, DataServerWire.ServicePath);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }

    public class Server : IDisposable
    {
        public const string StoreName = "folder.eddata";
        private const int MaxChunk = 4 * 1024 * 1024;
        private readonly string folder;
        private readonly string storePath;
        private readonly TcpListener listener;

        public Server(string dataFolder, IPAddress address, int port, string templateStore)
        {
            folder = Path.GetFullPath(dataFolder);
            storePath = Path.Combine(folder, StoreName);
            Directory.CreateDirectory(folder);
            if (!string.IsNullOrEmpty(templateStore) && !File.Exists(storePath))
                File.Copy(templateStore, storePath);
            listener = new TcpListener(address, port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        private void Accept()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (Exception e) when (e is SocketException || e is ObjectDisposedException || e is InvalidOperationException)
                {
                    return;
                }
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>One client: its own store connection, so its transaction is its own (rolled back when it goes).</summary>
        private void Serve(TcpClient client)
        {
            using (client)
            using (var stream = new BufferedStream(client.GetStream()))
            using (var store = new SqliteConnection("Data Source=" + storePath + ";Version=3;Default Timeout=30"))
            {
                var state = new ClientState { Store = store };
                try
                {
                    store.Open();
                    var start = new byte[4];
                    if (!DataServerWire.ReadExactly(stream, start, true))
                        return;
                    string kind = Encoding.ASCII.GetString(start);
                    if (kind == DataServerWire.NetTcpPreamble)
                    {
                        byte[] request;
                        while ((request = DataServerWire.ReadFrame(stream)) != null)
                            DataServerWire.WriteFrame(stream, Handle(state, request));
                    }
                    else if (kind == "POST")
                    {
                        for (string line = kind + DataServerWire.ReadLine(stream); !string.IsNullOrEmpty(line); line = DataServerWire.ReadLine(stream))
                        {
                            var body = new byte[DataServerWire.ReadHeaders(stream)];
                            DataServerWire.ReadExactly(stream, body, false);
                            string[] parts = line.Split(' ');
                            if (parts.Length < 2 || parts[0] != "POST" || parts[1] != DataServerWire.ServicePath)
                                DataServerWire.WriteHttp(stream, "HTTP/1.1 404 Not Found", string.Empty, new byte[0]);
                            else
                                DataServerWire.WriteHttp(stream, "HTTP/1.1 200 OK", string.Empty, Handle(state, body));
                        }
                    }
                }
                catch (Exception e)
                {
                    if (!(e is IOException || e is SocketException || e is ObjectDisposedException))
                        Console.Error.WriteLine(e.Message);
                    // Otherwise the client went away.
                }
                finally
                {
                    if (state.Transaction != null)
                        state.Transaction.Dispose();
                }
            }
        }

        private class ClientState
        {
            public SqliteConnection Store;
            public SqliteTransaction Transaction;
        }

        private byte[] Handle(ClientState state, byte[] request)
        {
            var output = new MemoryStream();
            var w = new BinaryWriter(output, Encoding.UTF8);
            var op = DataServerOp.Hello;
            try
            {
                var r = new BinaryReader(new MemoryStream(request), Encoding.UTF8);
                w.Write(DataServerWire.Ok);
                op = (DataServerOp)r.ReadByte();
                switch (op)
                {
                    case DataServerOp.Hello:
                        w.Write("Tormelio data server stand-in");
                        break;
                    case DataServerOp.Execute:
                        using (var command = Command(state, r))
                            w.Write(command.ExecuteNonQuery());
                        break;
                    case DataServerOp.Select:
                        Select(state, r, w);
                        break;
                    case DataServerOp.Insert:
                        using (var command = Command(state, r))
                            command.ExecuteNonQuery();
                        using (var command = state.Store.CreateCommand())
                        {
                            command.CommandText = "SELECT last_insert_rowid()";
                            w.Write(Convert.ToInt64(command.ExecuteScalar()));
                        }
                        break;
                    case DataServerOp.Begin:
                        if (state.Transaction != null)
                            throw new InvalidOperationException("A transaction is already open");
                        state.Transaction = state.Store.BeginTransaction();
                        break;
                    case DataServerOp.Commit:
                    case DataServerOp.Rollback:
                        if (state.Transaction == null)
                            throw new InvalidOperationException("No transaction is open");
                        var transaction = state.Transaction;
                        state.Transaction = null;
                        if (op == DataServerOp.Commit)
                            transaction.Commit();
                        else
                            transaction.Rollback();
                        transaction.Dispose();
                        break;
                    case DataServerOp.Upload:
                        Upload(r.ReadString(), r.ReadInt64(), r.ReadBytes(r.ReadInt32()));
                        break;
                    case DataServerOp.Download:
                        Download(r.ReadString(), r.ReadInt64(), r.ReadInt32(), w);
                        break;
                    default:
                        throw new NotSupportedException("Unknown operation " + op);
                }
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("{0}: {1}", op, e.Message);
                output.SetLength(0);
                w.Write(e is FileNotFoundException ? DataServerWire.NotFound : DataServerWire.Failed);
                w.Write(e.Message);
            }
            w.Flush();
            return output.ToArray();
        }

        private static SqliteCommand Command(ClientState state, BinaryReader r)
        {
            var command = state.Store.CreateCommand();
            command.CommandText = r.ReadString();
            var values = DataServerWire.ReadValues(r);
            for (int i = 0; i < values.Length; i++)
                command.Parameters.Add(new SqliteParameter("@p" + i, values[i] ?? DBNull.Value));
            return command;
        }

        private static void Select(ClientState state, BinaryReader r, BinaryWriter w)
        {
            var rows = new List<object[]>();
            using (var command = Command(state, r))
            using (var reader = command.ExecuteReader())
            {
                w.Write(reader.FieldCount);
                for (int i = 0; i < reader.FieldCount; i++)
                    w.Write(reader.GetName(i));
                while (reader.Read())
                {
                    var values = new object[reader.FieldCount];
                    for (int i = 0; i < values.Length; i++)
                        values[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    rows.Add(values);
                }
            }
            w.Write(rows.Count);
            foreach (var row in rows)
                DataServerWire.WriteValues(w, row);
        }

        /// <summary>The attachment file of a reference: a relative path inside the data folder, not the store.</summary>
        private string FilePath(string reference)
        {
            string[] parts = reference.Split('/', '\\');
            string path = Path.Combine(folder, Path.Combine(parts));
            if (parts.Any(p => p.Length == 0 || p == "." || p == ".." || p.Contains(':'))
                    || path.StartsWith(storePath, StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Invalid file reference: " + reference);
            return path;
        }

        private void Upload(string reference, long offset, byte[] bytes)
        {
            string path = FilePath(reference);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var file = new FileStream(path, offset == 0 ? FileMode.Create : FileMode.Open, FileAccess.Write))
            {
                file.Seek(offset, SeekOrigin.Begin);
                file.Write(bytes, 0, bytes.Length);
            }
        }

        private void Download(string reference, long offset, int count, BinaryWriter w)
        {
            string path = FilePath(reference);
            if (!File.Exists(path))
                throw new FileNotFoundException("The data server has no file " + reference);
            using (var file = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                file.Seek(offset, SeekOrigin.Begin);
                var buffer = new byte[Math.Max(0, Math.Min(Math.Min(count, MaxChunk), file.Length - offset))];
                int read = file.Read(buffer, 0, buffer.Length);
                w.Write(file.Length);
                w.Write(read);
                w.Write(buffer, 0, read);
            }
        }

        public void Dispose()
        {
            listener.Stop();
        }
    }
}
