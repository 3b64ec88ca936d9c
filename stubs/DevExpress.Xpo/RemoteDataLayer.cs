// Stand-in for DevExpress XPO: the data layer on the data server (tormelio.svc); every statement runs there.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;

namespace DevExpress.Xpo
{
    public class RemoteDataLayer : SimpleDataLayer
    {
        private readonly DataServerConnection server;
        private readonly RemoteConnection connection;

        /// <summary>Connects now, so an unreachable server fails here (IOException naming the address).</summary>
        public RemoteDataLayer(string url, AutoCreateOption autoCreateOption) : base(autoCreateOption)
        {
            server = new DataServerConnection(url);
            connection = new RemoteConnection(url);
        }

        public override IDbConnection Connection { get { return connection; } }

        private BinaryReader Run(DataServerOp op, string sql, object[] parameters)
        {
            try
            {
                return server.Call(w => { w.Write((byte)op); w.Write(sql); DataServerWire.WriteValues(w, parameters); });
            }
            catch (DataServerException e)
            {
                throw new SqlExecutionErrorException(sql, e);
            }
        }

        internal override int Execute(string sql, params object[] parameters)
        {
            using (var r = Run(DataServerOp.Execute, sql, parameters))
                return r.ReadInt32();
        }

        internal override List<object[]> Select(string sql, out string[] columns, params object[] parameters)
        {
            using (var r = Run(DataServerOp.Select, sql, parameters))
            {
                columns = new string[r.ReadInt32()];
                for (int i = 0; i < columns.Length; i++)
                    columns[i] = r.ReadString();
                var rows = new List<object[]>();
                for (int n = r.ReadInt32(); n > 0; n--)
                    rows.Add(DataServerWire.ReadValues(r));
                return rows;
            }
        }

        internal override long Insert(string sql, params object[] parameters)
        {
            using (var r = Run(DataServerOp.Insert, sql, parameters))
                return r.ReadInt64();
        }

        internal override IDbTransaction BeginTransaction()
        {
            server.Call(w => w.Write((byte)DataServerOp.Begin)).Dispose();
            server.InTransaction = true;
            return new RemoteTransaction(this);
        }

        private void EndTransaction(DataServerOp op)
        {
            server.InTransaction = false;
            server.Call(w => w.Write((byte)op)).Dispose();
        }

        public override void Dispose()
        {
            server.Dispose();
        }

        private sealed class RemoteTransaction : IDbTransaction
        {
            private readonly RemoteDataLayer layer;
            private bool done;

            public RemoteTransaction(RemoteDataLayer layer) { this.layer = layer; }

            public IDbConnection Connection { get { return layer.connection; } }
            public IsolationLevel IsolationLevel { get { return IsolationLevel.Serializable; } }

            public void Commit() { End(DataServerOp.Commit); }
            public void Rollback() { End(DataServerOp.Rollback); }
            public void Dispose()
            {
                try
                {
                    if (!done)
                        End(DataServerOp.Rollback);
                }
                catch (IOException)
                {
                    // The server rolls back when the connection is lost.
                }
            }

            private void End(DataServerOp op)
            {
                if (done)
                    throw new InvalidOperationException("The transaction is already ended");
                done = true;
                layer.EndTransaction(op);
            }
        }

        /// <summary>What callers see as the connection: Open/Close are harmless (the server holds the data store).</summary>
        private sealed class RemoteConnection : IDbConnection
        {
            public RemoteConnection(string url) { ConnectionString = "Data Source=" + url; }

            public string ConnectionString { get; set; }
            public int ConnectionTimeout { get { return 10; } }
            public string Database { get { return ConnectionString; } }
            public ConnectionState State { get { return ConnectionState.Open; } }
            public void Open() { }
            public void Close() { }
            public void ChangeDatabase(string databaseName) { throw new NotSupportedException(); }
            public IDbTransaction BeginTransaction() { throw new NotSupportedException(); }
            public IDbTransaction BeginTransaction(IsolationLevel il) { throw new NotSupportedException(); }
            public IDbCommand CreateCommand() { throw new NotSupportedException("Statements on the data server run through the data layer"); }
            public void Dispose() { }
        }
    }
}
