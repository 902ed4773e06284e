// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: SqlCeConnection, one SQLite connection to the .sdf file named by "Data Source=".
// Windows paths are mapped: '\' becomes '/', a path rooted at '\' is taken below the program's
// folder (AppDomain BaseDirectory), a relative one below the current directory, and names are
// matched case-insensitively when the exact name does not exist.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        string connectionString = "";
        SqliteConnection inner;
        Dictionary<string, HashSet<string>> columnTypes;
        long columnTypesVersion = -1;
        bool infoSchema;

        static SqlCeConnection() { CeFunctions.Register(); }

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString) { ConnectionString = connectionString; }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (inner != null) throw new InvalidOperationException("The connection string cannot be changed while the connection is open.");
                connectionString = value ?? "";
            }
        }

        public override string Database { get { return ""; } }
        public override string DataSource { get { return DataSourceOf(connectionString) ?? ""; } }
        public override string ServerVersion { get { return "3.5.8080.0"; } }
        public override int ConnectionTimeout { get { return 0; } }
        public override ConnectionState State { get { return inner == null ? ConnectionState.Closed : ConnectionState.Open; } }

        internal SqliteConnection Inner
        {
            get
            {
                if (inner == null) throw new InvalidOperationException("The connection is not open.");
                return inner;
            }
        }

        public override void Open()
        {
            if (inner != null) return;
            string path = ResolvePath(connectionString);
            string existing = FindExisting(path);
            if (existing == null)
                throw new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + DataSourceOf(connectionString) + " ]", 25046, null);
            var c = new SqliteConnection("Data Source=" + existing + ";Version=3;FailIfMissing=True");
            try
            {
                c.Open();
                SchemaSupport.Exec(c, "PRAGMA busy_timeout=15000");
                SchemaSupport.Query(c, "PRAGMA schema_version");
            }
            catch (Exception e)
            {
                c.Dispose();
                throw SqlCeException.From(e);
            }
            inner = c;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (inner == null) return;
            try { inner.Close(); inner.Dispose(); } catch (SqliteException) { }
            inner = null;
            columnTypes = null;
            infoSchema = false;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("SQL Server Compact does not support ChangeDatabase.");
        }

        public new SqlCeTransaction BeginTransaction() { return BeginTransaction(IsolationLevel.ReadCommitted); }
        public new SqlCeTransaction BeginTransaction(IsolationLevel isolationLevel) { return new SqlCeTransaction(this, isolationLevel); }
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel) { return BeginTransaction(isolationLevel); }

        public new SqlCeCommand CreateCommand() { return new SqlCeCommand { Connection = this }; }
        protected override DbCommand CreateDbCommand() { return CreateCommand(); }

        internal void ExecRaw(string sql)
        {
            try { SchemaSupport.Exec(Inner, sql); }
            catch (SqliteException e) { throw SqlCeException.From(e); }
        }

        internal void EnsureInfoSchema()
        {
            if (infoSchema) return;
            SchemaSupport.CreateInfoSchemaViews(Inner);
            infoSchema = true;
        }

        /// <summary>Is the named column of the given base type ("bit", "datetime") in some table (null when
        /// no table has it)?</summary>
        internal bool? IsColumnOfType(string column, string type)
        {
            long version = Convert.ToInt64(SchemaSupport.Query(Inner, "PRAGMA schema_version")[0][0]);
            if (columnTypes == null || version != columnTypesVersion)
            {
                columnTypes = SchemaSupport.ColumnTypes(Inner);
                columnTypesVersion = version;
            }
            HashSet<string> types;
            if (!columnTypes.TryGetValue(column, out types)) return null;
            return types.Contains(type);
        }

        // ---------------------------------------------------------------- paths

        internal static string DataSourceOf(string connectionString)
        {
            foreach (var part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq < 0) continue;
                string key = part.Substring(0, eq).Replace(" ", "").Trim().ToLowerInvariant();
                if (key == "datasource") return part.Substring(eq + 1).Trim().Trim('"', '\'').Trim();
            }
            return null;
        }

        /// <summary>The full Linux path of the file named by a CE connection string.</summary>
        internal static string ResolvePath(string connectionString)
        {
            string ds = DataSourceOf(connectionString);
            if (string.IsNullOrEmpty(ds)) throw new ArgumentException("The connection string has no Data Source.");
            bool windowsRooted = ds.StartsWith("\\", StringComparison.Ordinal)
                || (ds.Length > 2 && char.IsLetter(ds[0]) && ds[1] == ':' && (ds[2] == '\\' || ds[2] == '/'));
            // A drive letter is dropped here, so C:\Data\a.sdf opens BaseDirectory/Data/a.sdf in
            // this stub, whereas SQL Server Compact opens the file on drive C.
            if (ds.Length > 1 && ds[1] == ':') ds = ds.Substring(2);
            string p = ds.Replace('\\', '/');
            if (windowsRooted) p = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, p.TrimStart('/'));
            return Path.GetFullPath(p);
        }

        /// <summary>The path itself if the file exists, else a case-insensitive match, else null.</summary>
        internal static string FindExisting(string path)
        {
            if (File.Exists(path)) return path;
            string dir = Path.GetDirectoryName(path);
            if (string.IsNullOrEmpty(dir)) return null;
            string realDir = Directory.Exists(dir) ? dir : FindExistingDir(dir);
            if (realDir == null) return null;
            foreach (var f in Directory.GetFiles(realDir))
                if (string.Equals(Path.GetFileName(f), Path.GetFileName(path), StringComparison.OrdinalIgnoreCase)) return f;
            return null;
        }

        static string FindExistingDir(string dir)
        {
            if (Directory.Exists(dir)) return dir;
            string parent = Path.GetDirectoryName(dir);
            if (string.IsNullOrEmpty(parent)) return null;
            string realParent = FindExistingDir(parent);
            if (realParent == null) return null;
            foreach (var d in Directory.GetDirectories(realParent))
                if (string.Equals(Path.GetFileName(d), Path.GetFileName(dir), StringComparison.OrdinalIgnoreCase)) return d;
            return null;
        }
    }
}
