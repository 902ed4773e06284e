// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: SqlCeTransaction, a SQLite savepoint (so transactions nest as they do in CE).
using System;
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Wraps one uniquely named SQLite savepoint, released or rolled back once. The isolation level
    /// is only reported here and never applied, unlike SQL Server Compact, which uses it to set
    /// locking.
    /// </summary>
    public sealed class SqlCeTransaction : DbTransaction
    {
        readonly SqlCeConnection connection;
        readonly IsolationLevel level;
        readonly string name = "ce_tx_" + Guid.NewGuid().ToString("N");
        bool done;

        internal SqlCeTransaction(SqlCeConnection connection, IsolationLevel level)
        {
            this.connection = connection;
            this.level = level == IsolationLevel.Unspecified ? IsolationLevel.ReadCommitted : level;
            connection.ExecRaw("SAVEPOINT " + name);
        }

        public new SqlCeConnection Connection { get { return done ? null : connection; } }
        protected override DbConnection DbConnection { get { return Connection; } }
        public override IsolationLevel IsolationLevel { get { return level; } }

        public override void Commit()
        {
            if (done) throw new InvalidOperationException("This SqlCeTransaction has completed; it is no longer usable.");
            connection.ExecRaw("RELEASE " + name);
            done = true;
        }

        public override void Rollback()
        {
            if (done) throw new InvalidOperationException("This SqlCeTransaction has completed; it is no longer usable.");
            connection.ExecRaw("ROLLBACK TO " + name + "; RELEASE " + name);
            done = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !done && connection.State == ConnectionState.Open)
            {
                try { Rollback(); } catch (SqlCeException) { }
            }
            base.Dispose(disposing);
        }
    }
}
