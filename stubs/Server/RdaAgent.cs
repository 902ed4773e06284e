// Stand-in for the SQL Server CE server agent (sqlcesa35.dll on the company's IIS), the other end of
// SqlCeRemoteDataAccess.Pull / SubmitSql. The protocol is the one the SQL CE stand-in's client speaks:
// HTTP POST to any path ending in sqlcesa35.dll, body application/x-www-form-urlencoded (UTF-8) with
//   op          "pull" or "submit"
//   connection  the OLE DB connection string; its Initial Catalog picks the database (NORVELIA, ORNEK, LOGODB)
//   sql         T-SQL text; may start with SET DATEFORMAT ymd and hold several statements
// pull   -> 200, the rows of the last statement as a DataTable named "Result", WriteXml with schema
// submit -> 200 text/plain, the number of rows the statements changed
// error  -> 500 text/plain, the error message.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Net;
using System.Text;

namespace TorbeLix.Server
{
    internal sealed class RdaAgent : IEndpoint
    {
        public bool Accepts(HttpListenerRequest request)
        {
            return Http.PathEndsWith(request, "sqlcesa35.dll");
        }

        public void Handle(HttpListenerContext context)
        {
            HttpListenerRequest request = context.Request;
            if (request.HttpMethod != "POST")
            {
                // The real agent answers a plain GET with a diagnostic page; this is enough to see it is there.
                Http.Reply(context, 200, "text/plain", "SQL Server Compact Server Agent (stand-in)\n");
                return;
            }

            Dictionary<string, string> form = Http.ParseForm(Http.ReadBody(request));
            string op, connection, sql;
            form.TryGetValue("op", out op);
            form.TryGetValue("connection", out connection);
            form.TryGetValue("sql", out sql);
            op = (op ?? "").Trim().ToLowerInvariant();

            string catalog = Databases.CatalogOf(connection) ?? "?";
            try
            {
                if (op == "pull")
                {
                    byte[] xml = Pull(connection, sql);
                    Log(op, catalog, sql, "ok");
                    Http.Reply(context, 200, "text/xml; charset=utf-8", xml);
                }
                else if (op == "submit")
                {
                    int count = Submit(connection, sql);
                    Log(op, catalog, sql, "ok " + count);
                    Http.Reply(context, 200, "text/plain", count.ToString());
                }
                else
                {
                    throw new ArgumentException("Unknown op \"" + op + "\" (expected pull or submit).");
                }
            }
            catch (Exception ex)
            {
                Log(op, catalog, sql, "ERROR " + ex.Message);
                Http.Reply(context, 500, "text/plain", ex.Message);
            }
        }

        /// <summary>Runs the batch; the rows of its last statement come back as the table "Result",
        /// serialised with its schema.</summary>
        public static byte[] Pull(string connection, string sql)
        {
            List<string> statements = SqlText.Prepare(sql);
            if (statements.Count == 0)
                throw new ArgumentException("No SQL to pull.");
            DataTable table = new DataTable("Result");
            lock (Databases.Lock)
            {
                string file = Databases.FileOf(connection);
                Databases.Current = file;
                try
                {
                    using (SqlCeConnection conn = new SqlCeConnection(Databases.ConnectionStringOf(file)))
                    {
                        conn.Open();
                        for (int i = 0; i < statements.Count - 1; i++)
                        {
                            using (SqlCeCommand command = new SqlCeCommand(statements[i], conn))
                            {
                                command.ExecuteNonQuery();
                            }
                        }
                        using (SqlCeCommand command = new SqlCeCommand(statements[statements.Count - 1], conn))
                        using (SqlCeDataAdapter adapter = new SqlCeDataAdapter(command))
                        {
                            adapter.Fill(table);
                            // IDENTITY columns travel as AutoIncrement: RDA gives the pulled table
                            // the same IDENTITY columns.
                            using (SqlCeDataReader reader = command.ExecuteReader(CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly))
                            {
                                foreach (DataRow column in reader.GetSchemaTable().Rows)
                                {
                                    if ((bool)column["IsAutoIncrement"] && table.Columns.Contains((string)column["ColumnName"]))
                                    {
                                        table.Columns[(string)column["ColumnName"]].AutoIncrement = true;
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    Databases.Current = null;
                }
            }
            using (MemoryStream stream = new MemoryStream())
            {
                table.WriteXml(stream, XmlWriteMode.WriteSchema);
                return stream.ToArray();
            }
        }

        /// <summary>Runs every statement of the batch; returns the total of the rows they changed.</summary>
        public static int Submit(string connection, string sql)
        {
            List<string> statements = SqlText.Prepare(sql);
            if (statements.Count == 0)
                throw new ArgumentException("No SQL to submit.");
            int total = 0;
            lock (Databases.Lock)
            {
                string file = Databases.FileOf(connection);
                Databases.Current = file;
                try
                {
                    using (SqlCeConnection conn = new SqlCeConnection(Databases.ConnectionStringOf(file)))
                    {
                        conn.Open();
                        foreach (string statement in statements)
                        {
                            using (SqlCeCommand command = new SqlCeCommand(statement, conn))
                            {
                                int n = command.ExecuteNonQuery();
                                if (n > 0) total += n;
                            }
                        }
                    }
                }
                finally
                {
                    Databases.Current = null;
                }
            }
            return total;
        }

        private static void Log(string op, string catalog, string sql, string outcome)
        {
            string s = (sql ?? "").Replace('\r', ' ').Replace('\n', ' ');
            if (s.Length > 160) s = s.Substring(0, 160) + "...";
            Console.Error.WriteLine("rda " + op + " " + catalog + ": " + s + " -> " + outcome);
        }
    }
}
