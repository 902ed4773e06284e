// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: SqlCeEngine, which creates and shrinks database files.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine() { }
        public SqlCeEngine(string connectionString) { LocalConnectionString = connectionString; }

        public string LocalConnectionString { get; set; }

        /// <summary>Creates an empty database file; fails if the file already exists, as CE does.</summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.ResolvePath(LocalConnectionString);
            if (SqlCeConnection.FindExisting(path) != null)
                throw new SqlCeException("The database file already exists. [ File name = " + SqlCeConnection.DataSourceOf(LocalConnectionString) + " ]", 25114, null);
            string dir = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                throw new SqlCeException("The path is not valid. Check the directory for the database. [ Path = " + SqlCeConnection.DataSourceOf(LocalConnectionString) + " ]", 25009, null);
            try
            {
                using (var c = new SqliteConnection("Data Source=" + path + ";Version=3"))
                {
                    c.Open();
                    SchemaSupport.Exec(c, "PRAGMA user_version=1");
                }
            }
            catch (Exception e) { throw SqlCeException.From(e); }
        }

        /// <summary>Reclaims free pages (VACUUM).</summary>
        public void Shrink()
        {
            using (var conn = new SqlCeConnection(LocalConnectionString))
            {
                conn.Open();
                conn.ExecRaw("VACUUM");
            }
        }

        public void Dispose() { }
    }
}
