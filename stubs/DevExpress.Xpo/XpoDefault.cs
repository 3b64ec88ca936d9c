// Stand-in for DevExpress XPO: the default data layer and the SQLite data layer behind every session.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using DevExpress.Xpo.DB;
using DevExpress.Xpo.DB.Exceptions;
using DevExpress.Xpo.Metadata;
using Mono.Data.Sqlite;

namespace DevExpress.Xpo
{
    public interface IDataLayer : IDisposable
    {
        IDbConnection Connection { get; }
        AutoCreateOption AutoCreateOption { get; }
    }

    public static class XpoDefault
    {
        public static IDataLayer DataLayer { get; set; }

        /// <summary>
        /// Opens a data layer from "Data Source=path[;Password=...]" (a SQLite file, created when missing), or from
        /// "Data Source={net.tcp|http}://host:port/tormelio.svc" (the data server; connects now).
        /// </summary>
        public static IDataLayer GetDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            string source = SimpleDataLayer.GetDataSource(connectionString) ?? string.Empty;
            // Anything that is not a net.tcp or http data server is opened as a SQLite file. XPO
            // instead picks its database provider from the XpoProvider key of the connection
            // string, and no such choice is made here.
            if (source.StartsWith("net.tcp://", StringComparison.OrdinalIgnoreCase) || source.StartsWith("http://", StringComparison.OrdinalIgnoreCase))
                return new RemoteDataLayer(source, autoCreateOption);
            return new SimpleDataLayer(connectionString, autoCreateOption);
        }
    }

    public class SimpleDataLayer : IDataLayer
    {
        private readonly SqliteConnection connection;
        private readonly HashSet<string> checkedTables = new HashSet<string>();
        private readonly HashSet<System.Reflection.Assembly> checkedAssemblies = new HashSet<System.Reflection.Assembly>();

        /// <summary>
        /// XPO's SimpleDataLayer wraps an IDataStore that is passed to it. This one opens its own
        /// SQLite connection from the connection string.
        /// </summary>
        public SimpleDataLayer(string connectionString, AutoCreateOption autoCreateOption)
        {
            AutoCreateOption = autoCreateOption;
            string file = GetDataSource(connectionString);
            if (string.IsNullOrEmpty(file))
                throw new ArgumentException("The connection string names no Data Source: " + connectionString);
            if (autoCreateOption != AutoCreateOption.DatabaseAndSchema && !File.Exists(file))
                throw new FileNotFoundException("Database file not found", file);
            // Only the Data Source reaches SQLite, so a Password or any other key in the
            // connection string is dropped and not used.
            connection = new SqliteConnection("Data Source=" + file + ";Version=3");
            connection.Open();
        }

        /// <summary>For a layer that runs the statements elsewhere (overrides Execute, Select, Insert, BeginTransaction).</summary>
        protected SimpleDataLayer(AutoCreateOption autoCreateOption)
        {
            AutoCreateOption = autoCreateOption;
        }

        public virtual IDbConnection Connection { get { return connection; } }
        public AutoCreateOption AutoCreateOption { get; private set; }

        // Backslash paths (Windows form) are turned into '/' paths where the platform uses '/'.
        internal static string GetDataSource(string connectionString)
        {
            foreach (var part in (connectionString ?? string.Empty).Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    string path = part.Substring(eq + 1).Trim();
                    return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
                }
            }
            return null;
        }

        private SqliteCommand CreateCommand(string sql, IList<object> parameters)
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
            var command = connection.CreateCommand();
            command.CommandText = sql;
            if (parameters != null)
                for (int i = 0; i < parameters.Count; i++)
                    command.Parameters.Add(new SqliteParameter("@p" + i, parameters[i] ?? DBNull.Value));
            return command;
        }

        internal virtual int Execute(string sql, params object[] parameters)
        {
            try
            {
                lock (connection)
                    using (var command = CreateCommand(sql, parameters))
                        return command.ExecuteNonQuery();
            }
            catch (SqliteException e)
            {
                throw new SqlExecutionErrorException(sql, e);
            }
        }

        internal List<object[]> Select(string sql, params object[] parameters)
        {
            string[] columns;
            return Select(sql, out columns, parameters);
        }

        internal virtual List<object[]> Select(string sql, out string[] columns, params object[] parameters)
        {
            var rows = new List<object[]>();
            try
            {
                lock (connection)
                using (var command = CreateCommand(sql, parameters))
                using (var reader = command.ExecuteReader())
                {
                    columns = new string[reader.FieldCount];
                    for (int i = 0; i < columns.Length; i++)
                        columns[i] = reader.GetName(i);
                    while (reader.Read())
                    {
                        var values = new object[reader.FieldCount];
                        for (int i = 0; i < values.Length; i++)
                            values[i] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                        rows.Add(values);
                    }
                }
            }
            catch (SqliteException e)
            {
                throw new SqlExecutionErrorException(sql, e);
            }
            return rows;
        }

        internal virtual long Insert(string sql, params object[] parameters)
        {
            lock (connection)
            {
                Execute(sql, parameters);
                return Convert.ToInt64(Select("SELECT last_insert_rowid()")[0][0]);
            }
        }

        internal virtual IDbTransaction BeginTransaction()
        {
            if (connection.State != ConnectionState.Open)
                connection.Open();
            return connection.BeginTransaction();
        }

        /// <summary>
        /// On first use of a class, creates the tables of every persistent class of its assembly, or adds
        /// the columns they lack (so raw SQL finds all tables).
        /// </summary>
        internal void EnsureSchema(XPClassInfo info)
        {
            lock (checkedTables)
            {
                if (!checkedAssemblies.Add(info.ClassType.Assembly))
                    return;
                using (var transaction = BeginTransaction())
                {
                    foreach (var type in info.ClassType.Assembly.GetTypes())
                        if (typeof(XPObject).IsAssignableFrom(type) && !type.IsAbstract && !type.IsDefined(typeof(NonPersistentAttribute), false))
                            EnsureTable(XPClassInfo.GetClassInfo(type));
                    transaction.Commit();
                }
            }
        }

        private void EnsureTable(XPClassInfo info)
        {
            // Only SchemaAlreadyExists skips this work. With AutoCreateOption.None the tables,
            // missing columns and indexes are still created here, whereas XPO makes no schema
            // changes under None.
            if (!checkedTables.Add(info.TableName) || AutoCreateOption == AutoCreateOption.SchemaAlreadyExists)
                return;
            Execute(string.Format(
                "CREATE TABLE IF NOT EXISTS [{0}] ([Oid] INTEGER PRIMARY KEY AUTOINCREMENT, [OptimisticLockField] INTEGER, [GCRecord] INTEGER{1})",
                info.TableName, string.Concat(info.Members.Select(m => ", [" + m.ColumnName + "] " + m.SqlType))));
            var existing = new HashSet<string>(
                Select(string.Format("PRAGMA table_info([{0}])", info.TableName)).Select(r => (string)r[1]),
                StringComparer.OrdinalIgnoreCase);
            foreach (var member in info.Members.Where(m => !existing.Contains(m.ColumnName)))
                Execute(string.Format("ALTER TABLE [{0}] ADD COLUMN [{1}] {2}", info.TableName, member.ColumnName, member.SqlType));
            Execute(string.Format("CREATE INDEX IF NOT EXISTS [iGCRecord_{0}] ON [{0}] ([GCRecord])", info.TableName));
            // Unique among the rows not deleted, so a deleted row does not block its value.
            foreach (var member in info.Members.Where(m => m.Indexed || m.Unique || m.ReferenceType != null))
                Execute(string.Format("CREATE {0}INDEX IF NOT EXISTS [i{1}_{2}] ON [{2}] ([{1}]){3}",
                    member.Unique ? "UNIQUE " : string.Empty, member.ColumnName, info.TableName,
                    member.Unique ? " WHERE [GCRecord] IS NULL" : string.Empty));
        }

        public virtual void Dispose()
        {
            connection.Dispose();
        }
    }
}
