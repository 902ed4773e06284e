// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: SqlCeException, the one exception type every database and RDA error surfaces as.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    [Serializable]
    public class SqlCeException : DbException
    {
        readonly int nativeError;

        public SqlCeException(string message) : this(message, 0, null) { }

        internal SqlCeException(string message, int nativeError, Exception inner) : base(message, inner)
        {
            this.nativeError = nativeError;
        }

        /// <summary>CE's error number where one is known (25046 file not found, 25114 file exists,
        /// 28037 RDA request failed), otherwise the SQLite result code.</summary>
        public int NativeError { get { return nativeError; } }

        internal static SqlCeException From(Exception e)
        {
            var ce = e as SqlCeException;
            if (ce != null) return ce;
            var se = e as SqliteException;
            if (se != null)
            {
                string msg = se.Message ?? "";
                int nl = msg.IndexOf('\n');
                if (nl >= 0 && msg.StartsWith("SQLite error", StringComparison.OrdinalIgnoreCase)) msg = msg.Substring(nl + 1).Trim();
                return new SqlCeException(msg, (int)se.ErrorCode, se);
            }
            return new SqlCeException(e.Message, 0, e);
        }
    }
}
