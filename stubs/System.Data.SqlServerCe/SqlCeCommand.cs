// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: SqlCeCommand. The text is translated (SqlTranslator) into one or more SQLite
// statements, run in turn; ExecuteReader returns the result of the last one.
using System;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        string commandText = "";
        SqlCeConnection connection;
        readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }
        public SqlCeCommand(string commandText) { CommandText = commandText; }
        public SqlCeCommand(string commandText, SqlCeConnection connection) { CommandText = commandText; Connection = connection; }
        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction) : this(commandText, connection) { Transaction = transaction; }

        public override string CommandText { get { return commandText; } set { commandText = value ?? ""; } }
        public override int CommandTimeout { get; set; } = 30;
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; } = UpdateRowSource.Both;

        public new SqlCeConnection Connection { get { return connection; } set { connection = value; } }
        protected override DbConnection DbConnection { get { return connection; } set { connection = (SqlCeConnection)value; } }

        public new SqlCeTransaction Transaction { get; set; }
        protected override DbTransaction DbTransaction { get { return Transaction; } set { Transaction = (SqlCeTransaction)value; } }

        public new SqlCeParameterCollection Parameters { get { return parameters; } }
        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        public new SqlCeParameter CreateParameter() { return new SqlCeParameter(); }
        protected override DbParameter CreateDbParameter() { return CreateParameter(); }

        public override void Prepare() { }
        public override void Cancel() { }

        public override int ExecuteNonQuery()
        {
            int affected;
            Run(false, CommandBehavior.Default, out affected);
            return affected;
        }

        public override object ExecuteScalar()
        {
            int affected;
            var r = Run(true, CommandBehavior.Default, out affected);
            return r.Read() && r.FieldCount > 0 ? r.GetValue(0) : null;
        }

        public new SqlCeDataReader ExecuteReader() { return ExecuteReader(CommandBehavior.Default); }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            int affected;
            return Run(true, behavior, out affected);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior) { return ExecuteReader(behavior); }

        SqlCeDataReader Run(bool wantReader, CommandBehavior behavior, out int affected)
        {
            if (connection == null) throw new InvalidOperationException("ExecuteReader: Connection property has not been initialized.");
            if (connection.State != ConnectionState.Open) throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is Closed.");
            string text = commandText;
            // A TableDirect command runs here as a SELECT of every row and column of the named
            // table, so it reads a snapshot of the rows, whereas SQL Server Compact opens a cursor
            // on the base table itself.
            if (CommandType == CommandType.TableDirect) text = "SELECT * FROM [" + commandText + "]";
            else if (CommandType == CommandType.StoredProcedure) throw new SqlCeException("SQL Server Compact does not support stored procedures.", 0, null);

            var db = connection.Inner;
            SqlCeDataReader reader = null;
            affected = -1;
            try
            {
                var statements = SqlTranslator.Translate(text, connection.IsColumnOfType);
                for (int i = 0; i < statements.Count; i++)
                {
                    var st = statements[i];
                    switch (st.Kind)
                    {
                        case StmtKind.CreateTable:
                            SchemaSupport.Exec(db, st.Sql);
                            SchemaSupport.EnsureTriggers(db, st.Table);
                            break;
                        case StmtKind.Alter:
                            SchemaSupport.Alter(db, st.Table, st.Ops);
                            break;
                        case StmtKind.Plain:
                            if (st.InfoSchema) connection.EnsureInfoSchema();
                            using (var cmd = new SqliteCommand(st.Sql, db))
                            {
                                cmd.CommandTimeout = Math.Max(CommandTimeout, 15);
                                foreach (var name in st.Params)
                                {
                                    int k = parameters.IndexOf(name);
                                    if (k < 0) throw new SqlCeException("The parameter " + name + " was not set. [ Parameter name = " + name + " ]", 25023, null);
                                    cmd.Parameters.Add(new SqliteParameter(name, SqlCeParameter.ToSqlite(parameters[k].Value)));
                                }
                                if (wantReader && i == statements.Count - 1)
                                {
                                    reader = new SqlCeDataReader(cmd, behavior, st.Hints);
                                    if (reader.RecordsAffected >= 0) affected = Math.Max(affected, 0) + reader.RecordsAffected;
                                }
                                else
                                {
                                    bool dml = st.Sql.TrimStart().StartsWith("INSERT", StringComparison.OrdinalIgnoreCase)
                                        || st.Sql.TrimStart().StartsWith("UPDATE", StringComparison.OrdinalIgnoreCase)
                                        || st.Sql.TrimStart().StartsWith("DELETE", StringComparison.OrdinalIgnoreCase);
                                    int n = cmd.ExecuteNonQuery();
                                    if (dml) affected = Math.Max(affected, 0) + Math.Max(n, 0);
                                }
                            }
                            break;
                    }
                }
            }
            catch (SqlCeException) { throw; }
            catch (SqliteException e) { throw SqlCeException.From(e); }
            catch (Exception e) when (!(e is InvalidOperationException)) { throw SqlCeException.From(e); }
            if (wantReader && reader == null) reader = new SqlCeDataReader(affected);
            return reader;
        }
    }
}
