// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: SqlCeRemoteDataAccess (RDA). Pull and SubmitSql talk HTTP to the server stand-in at
// InternetUrl: a POST, application/x-www-form-urlencoded UTF-8, fields op ("pull" or "submit"),
// connection (the OLE DB connection string as given) and sql. A 200 reply to a pull carries the
// result as DataTable.WriteXml(..., XmlWriteMode.WriteSchema) XML; any other reply carries a plain
// text error message. Pull creates the local table (no primary key; a column the reply marks
// AutoIncrement is an IDENTITY column) and inserts the rows.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Declares the RDA option enums and a client. Its Pull refuses an existing table, then builds
    /// the local table and inserts the reply's rows inside one SchemaSupport.Atomic call. Its
    /// SubmitSql only posts the text. Every transport or server failure surfaces as a
    /// SqlCeException.
    /// </summary>
    public enum RdaTrackOption { TrackingOff, TrackingOn, TrackingOffWithIndexes, TrackingOnWithIndexes }

    public enum RdaBatchOption { BatchingOff, BatchingOn }

    public sealed class SqlCeRemoteDataAccess : IDisposable
    {
        public SqlCeRemoteDataAccess() { }

        public SqlCeRemoteDataAccess(string internetUrl, string localConnectionString)
        {
            InternetUrl = internetUrl;
            LocalConnectionString = localConnectionString;
        }

        public string InternetUrl { get; set; }
        public string LocalConnectionString { get; set; }
        public string InternetLogin { get; set; }
        public string InternetPassword { get; set; }

        public void Pull(string localTableName, string sqlSelectString, string oleDBConnectionString, RdaTrackOption trackOption)
        {
            Pull(localTableName, sqlSelectString, oleDBConnectionString, trackOption, null);
        }

        /// <summary>
        /// trackOption and errorTable are never read here. In SQL Server Compact, a tracking option
        /// records local changes for a later Push, and errorTable receives the rows that fail on
        /// Push.
        /// </summary>
        public void Pull(string localTableName, string sqlSelectString, string oleDBConnectionString, RdaTrackOption trackOption, string errorTable)
        {
            if (string.IsNullOrEmpty(localTableName)) throw new ArgumentException("localTableName");
            using (var conn = new SqlCeConnection(LocalConnectionString))
            {
                conn.Open();
                var db = conn.Inner;
                if (SchemaSupport.RealTableName(db, localTableName) != null)
                    throw new SqlCeException("The table already exists. [ " + localTableName + " ]", 28016, null);

                string xml = Post("pull", oleDBConnectionString, sqlSelectString);
                var table = new DataTable();
                try { table.ReadXml(new StringReader(xml)); }
                catch (Exception e) { throw new SqlCeException("The reply of the server could not be read: " + e.Message, 28037, e); }

                try
                {
                    SchemaSupport.Atomic(db, () =>
                    {
                        var cols = new List<ColDef>();
                        foreach (DataColumn c in table.Columns) cols.Add(new ColDef { Name = c.ColumnName, Type = LocalType(table, c), Identity = c.AutoIncrement });
                        SchemaSupport.Exec(db, SchemaSupport.BuildCreate(localTableName, cols));
                        if (cols.Count > 0 && table.Rows.Count > 0)
                        {
                            var names = cols.ConvertAll(c => SchemaSupport.Q(c.Name));
                            var marks = new List<string>();
                            for (int i = 0; i < cols.Count; i++) marks.Add("@p" + i);
                            using (var cmd = new SqliteCommand("INSERT INTO " + SchemaSupport.Q(localTableName) + " (" + string.Join(", ", names) + ") VALUES (" + string.Join(", ", marks) + ")", db))
                            {
                                var ps = new SqliteParameter[cols.Count];
                                for (int i = 0; i < cols.Count; i++) cmd.Parameters.Add(ps[i] = new SqliteParameter("@p" + i));
                                foreach (DataRow row in table.Rows)
                                {
                                    for (int i = 0; i < cols.Count; i++) ps[i].Value = SqlCeParameter.ToSqlite(row[i]);
                                    cmd.ExecuteNonQuery();
                                }
                            }
                        }
                        SchemaSupport.EnsureTriggers(db, localTableName);
                    });
                }
                catch (SqliteException e) { throw SqlCeException.From(e); }
            }
        }

        public void SubmitSql(string sqlString, string oleDBConnectionString)
        {
            Post("submit", oleDBConnectionString, sqlString);
        }

        public void Dispose() { }

        /// <summary>CE column type for a pulled DataTable column.</summary>
        static string LocalType(DataTable table, DataColumn c)
        {
            var t = c.DataType;
            if (t == typeof(string))
            {
                int longest = 0;
                foreach (DataRow r in table.Rows) { var s = r[c] as string; if (s != null && s.Length > longest) longest = s.Length; }
                if (longest > 4000) return "ntext";
                return c.MaxLength > 0 && c.MaxLength <= 4000 && longest <= c.MaxLength ? "nvarchar(" + c.MaxLength + ")" : "nvarchar(4000)";
            }
            if (t == typeof(int) || t == typeof(short) || t == typeof(byte) || t == typeof(sbyte) || t == typeof(ushort)) return "int";
            if (t == typeof(long) || t == typeof(uint) || t == typeof(ulong)) return "bigint";
            if (t == typeof(double) || t == typeof(float) || t == typeof(decimal)) return "float";
            if (t == typeof(bool)) return "bit";
            if (t == typeof(DateTime)) return "datetime";
            if (t == typeof(byte[])) return "image";
            if (t == typeof(Guid)) return "uniqueidentifier";
            return "ntext";
        }

        string Post(string op, string connection, string sql)
        {
            if (string.IsNullOrEmpty(InternetUrl)) throw new SqlCeException("The InternetUrl property is not set.", 28001, null);
            byte[] body = Encoding.UTF8.GetBytes("op=" + FormEncode(op) + "&connection=" + FormEncode(connection) + "&sql=" + FormEncode(sql));
            try
            {
                var request = (HttpWebRequest)WebRequest.Create(InternetUrl);
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded; charset=utf-8";
                request.Proxy = null;
                request.Timeout = request.ReadWriteTimeout = 300000;
                if (!string.IsNullOrEmpty(InternetLogin)) request.Credentials = new NetworkCredential(InternetLogin, InternetPassword);
                request.ContentLength = body.Length;
                using (var s = request.GetRequestStream()) s.Write(body, 0, body.Length);
                using (var response = (HttpWebResponse)request.GetResponse())
                    return ReadText(response);
            }
            catch (WebException e)
            {
                var response = e.Response as HttpWebResponse;
                if (response != null)
                {
                    string message;
                    using (response) message = ReadText(response);
                    throw new SqlCeException(string.IsNullOrEmpty(message) ? "The server replied " + (int)response.StatusCode + " " + response.StatusDescription : message, 28574, e);
                }
                throw new SqlCeException("A request to send data to the computer running IIS has failed. For more information, see HRESULT. [ " + e.Message + " ]", 28037, e);
            }
            catch (Exception e) when (!(e is SqlCeException))
            {
                throw new SqlCeException("A request to send data to the computer running IIS has failed. For more information, see HRESULT. [ " + e.Message + " ]", 28037, e);
            }
        }

        static string ReadText(HttpWebResponse response)
        {
            using (var r = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) return r.ReadToEnd();
        }

        static string FormEncode(string s)
        {
            var sb = new StringBuilder();
            foreach (byte b in Encoding.UTF8.GetBytes(s ?? ""))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~') sb.Append(c);
                else sb.Append('%').Append(((int)b).ToString("X2"));
            }
            return sb.ToString();
        }
    }
}
