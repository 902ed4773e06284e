// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: table definitions (CE column types kept as SQLite declared types), ALTER TABLE forms
// SQLite lacks (done by rebuilding the table), the triggers that keep bit values 1/0, datetimes
// as 'yyyy-MM-dd HH:mm:ss' text and numbers written as text as numbers, IDENTITY columns that are not the primary key, and the
// INFORMATION_SCHEMA views (temp views over sqlite_master and the table_info pragmas).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>One column as CE declares it. Type is the declared type in lower case, e.g.
    /// "nvarchar(50)"; Default is a SQLite default expression.</summary>
    internal sealed class ColDef
    {
        public string Name, Type, Default;
        public bool NotNull, Pk, Identity, Unique;

        public string BaseType { get { return SchemaSupport.BaseOf(Type); } }
    }

    internal static class SchemaSupport
    {
        const string DateGlob = "'[0-9][0-9][0-9][0-9]-[0-9][0-9]-[0-9][0-9] [0-9][0-9]:[0-9][0-9]:[0-9][0-9]'";
        static readonly Regex SimpleLiteral = new Regex(@"^(NULL|[-+]?\d+(\.\d+)?([eE][-+]?\d+)?|'([^']|'')*')$", RegexOptions.IgnoreCase);

        internal static string Q(string name) { return "\"" + name.Replace("\"", "\"\"") + "\""; }

        /// <summary>"nvarchar(50)" gives "nvarchar", "int identity" gives "int", "INTEGER" gives "int".</summary>
        internal static string BaseOf(string declared)
        {
            string t = (declared ?? "").Trim().ToLowerInvariant();
            int cut = t.IndexOfAny(new[] { '(', ' ' });
            if (cut >= 0) t = t.Substring(0, cut);
            return t == "integer" ? "int" : t;
        }

        internal static bool IsText(string type) { return SqlTranslator.IsStringType(BaseOf(type)); }

        internal static bool IsDate(string type)
        {
            string b = BaseOf(type);
            return b == "datetime" || b == "smalldatetime" || b == "date" || b == "datetime2";
        }

        /// <summary>A column CE reads as a number: text written into it in the current culture's number
        /// format, such as "1,080.00", is stored as that number, as CE converts it.</summary>
        internal static bool IsNumber(string type)
        {
            Type t = SqlCeDataReader.TypeOfDeclared(type);
            return t == typeof(double) || t == typeof(int) || t == typeof(long);
        }

        // ---------------------------------------------------------------- small helpers

        internal static void Exec(SqliteConnection conn, string sql)
        {
            using (var cmd = new SqliteCommand(sql, conn)) cmd.ExecuteNonQuery();
        }

        internal static List<object[]> Query(SqliteConnection conn, string sql, params object[] args)
        {
            var rows = new List<object[]>();
            using (var cmd = new SqliteCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++) cmd.Parameters.Add(new SqliteParameter("@a" + i, args[i]));
                using (var r = cmd.ExecuteReader())
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = r.GetValue(i);
                        rows.Add(row);
                    }
            }
            return rows;
        }

        /// <summary>The table's name as stored (names are case-insensitive), or null.</summary>
        internal static string RealTableName(SqliteConnection conn, string name)
        {
            var rows = Query(conn, "SELECT name FROM sqlite_master WHERE type='table' AND name=@a0 COLLATE NOCASE", name);
            return rows.Count == 0 ? null : (string)rows[0][0];
        }

        internal static List<string> UserTables(SqliteConnection conn)
        {
            var list = new List<string>();
            foreach (var r in Query(conn, "SELECT name FROM main.sqlite_master m WHERE " + UserTable + " ORDER BY name"))
                list.Add((string)r[0]);
            return list;
        }

        /// <summary>Runs body inside a savepoint (nests inside a user transaction).</summary>
        internal static void Atomic(SqliteConnection conn, Action body)
        {
            string sp = "ce_sp_" + Guid.NewGuid().ToString("N");
            Exec(conn, "SAVEPOINT " + sp);
            try { body(); }
            catch
            {
                try { Exec(conn, "ROLLBACK TO " + sp + "; RELEASE " + sp); } catch { }
                throw;
            }
            Exec(conn, "RELEASE " + sp);
        }

        // ---------------------------------------------------------------- table definitions

        internal static string ColumnSql(ColDef c, bool rowidKey)
        {
            if (rowidKey) return Q(c.Name) + " INTEGER PRIMARY KEY AUTOINCREMENT";
            var sb = new StringBuilder(Q(c.Name)).Append(' ');
            // Only the base type and the word identity are written, so a declared IDENTITY(seed,
            // increment) is not kept. Values start at 1 and step by 1, through AUTOINCREMENT or
            // the MAX+1 trigger. SQL Server Compact starts at the declared seed and steps by the
            // declared increment.
            sb.Append(c.Identity ? c.BaseType + " identity" : c.Type);
            if (IsText(c.Type)) sb.Append(" COLLATE NOCASE");
            if (c.NotNull && !c.Identity) sb.Append(" NOT NULL");
            if (c.Unique) sb.Append(" UNIQUE");
            if (c.Default != null) sb.Append(" DEFAULT ").Append(SimpleLiteral.IsMatch(c.Default) ? c.Default : "(" + c.Default + ")");
            return sb.ToString();
        }

        /// <summary>CREATE TABLE in SQLite form. An IDENTITY primary key becomes INTEGER PRIMARY KEY
        /// AUTOINCREMENT; an IDENTITY column that is not the key is declared "int identity" and filled
        /// by a trigger.</summary>
        internal static string BuildCreate(string table, List<ColDef> cols)
        {
            var pk = cols.FindAll(c => c.Pk);
            bool rowid = pk.Count == 1 && pk[0].Identity;
            var items = new List<string>();
            foreach (var c in cols) items.Add(ColumnSql(c, rowid && c == pk[0]));
            if (!rowid && pk.Count > 0)
                items.Add("PRIMARY KEY (" + string.Join(", ", pk.ConvertAll(c => Q(c.Name))) + ")");
            return "CREATE TABLE " + Q(table) + " (" + string.Join(", ", items) + ")";
        }

        /// <summary>Reads a table's columns back into CE form.</summary>
        internal static List<ColDef> ReadCols(SqliteConnection conn, string table)
        {
            var master = Query(conn, "SELECT sql FROM sqlite_master WHERE type='table' AND name=@a0", table);
            bool autoinc = master.Count > 0 && master[0][0] is string && ((string)master[0][0]).IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0;
            var cols = new List<ColDef>();
            var info = Query(conn, "PRAGMA table_info(" + Q(table) + ")");
            int pkCount = 0;
            foreach (var r in info) if (Convert.ToInt64(r[5]) > 0) pkCount++;
            foreach (var r in info)
            {
                string type = r[2] as string ?? "";
                var c = new ColDef
                {
                    Name = (string)r[1],
                    Type = type.ToLowerInvariant(),
                    NotNull = Convert.ToInt64(r[3]) != 0,
                    Default = r[4] as string,
                    Pk = Convert.ToInt64(r[5]) > 0
                };
                if ((autoinc && c.Pk && pkCount == 1 && c.Type == "integer") || Regex.IsMatch(c.Type, @"\bidentity\b"))
                {
                    c.Identity = true;
                    c.Type = c.BaseType;
                    c.NotNull = true;
                }
                cols.Add(c);
            }
            return cols;
        }

        // ---------------------------------------------------------------- triggers

        internal static void DropCeTriggers(SqliteConnection conn, string table)
        {
            foreach (var r in Query(conn, "SELECT name FROM sqlite_master WHERE type='trigger' AND tbl_name=@a0 COLLATE NOCASE AND name LIKE '^_^_ce^_%' ESCAPE '^'", table))
                Exec(conn, "DROP TRIGGER " + Q((string)r[0]));
        }

        /// <summary>(Re)creates the triggers of a table: bit columns store 1/0 ('True'/'False' text is
        /// turned into 1/0), datetime columns store 'yyyy-MM-dd HH:mm:ss', IDENTITY columns that are not
        /// the key get MAX+1.</summary>
        internal static void EnsureTriggers(SqliteConnection conn, string table)
        {
            string t = RealTableName(conn, table);
            if (t == null) return;
            DropCeTriggers(conn, t);
            var cols = ReadCols(conn, t);
            var norm = cols.FindAll(c => !c.Identity && (c.BaseType == "bit" || IsDate(c.Type) || IsNumber(c.Type)));
            if (norm.Count > 0)
            {
                var when = new List<string>();
                var set = new List<string>();
                foreach (var c in norm)
                {
                    string col = Q(c.Name), nw = "NEW." + col;
                    if (c.BaseType == "bit")
                    {
                        when.Add("typeof(" + nw + ")='text'");
                        set.Add(col + " = CASE WHEN typeof(" + col + ")='text' THEN CASE lower(trim(" + col + ")) WHEN 'true' THEN 1 WHEN 'false' THEN 0 ELSE " + col + " END ELSE " + col + " END");
                    }
                    else if (IsNumber(c.Type))
                    {
                        when.Add("typeof(" + nw + ")='text'");
                        set.Add(col + " = CASE WHEN typeof(" + col + ")='text' THEN CE_NUMBER(" + col + ") ELSE " + col + " END");
                    }
                    else
                    {
                        when.Add("(typeof(" + nw + ")='text' AND " + nw + " NOT GLOB " + DateGlob + ")");
                        set.Add(col + " = CASE WHEN typeof(" + col + ")='text' AND " + col + " NOT GLOB " + DateGlob + " THEN CE_DATETIME(" + col + ") ELSE " + col + " END");
                    }
                }
                string body = " WHEN " + string.Join(" OR ", when) + " BEGIN UPDATE " + Q(t) + " SET " + string.Join(", ", set) + " WHERE rowid = NEW.rowid; END";
                Exec(conn, "CREATE TRIGGER " + Q("__ce_norm_i_" + t) + " AFTER INSERT ON " + Q(t) + body);
                Exec(conn, "CREATE TRIGGER " + Q("__ce_norm_u_" + t) + " AFTER UPDATE OF " + string.Join(", ", norm.ConvertAll(c => Q(c.Name))) + " ON " + Q(t) + body);
            }
            foreach (var c in cols)
            {
                if (!c.Identity || (c.Pk && cols.FindAll(x => x.Pk).Count == 1)) continue;
                string col = Q(c.Name);
                // The next value is read from the current MAX, so after the row holding the
                // highest value is deleted, the next insert gets that value again. SQL Server
                // Compact's identity counter never goes back to a value it has already given out.
                Exec(conn, "CREATE TRIGGER " + Q("__ce_id_" + t + "_" + c.Name) + " AFTER INSERT ON " + Q(t) + " WHEN NEW." + col + " IS NULL BEGIN UPDATE " + Q(t)
                    + " SET " + col + " = (SELECT IFNULL(MAX(" + col + "),0)+1 FROM " + Q(t) + ") WHERE rowid = NEW.rowid; END");
            }
        }

        // ---------------------------------------------------------------- ALTER TABLE

        internal static void Alter(SqliteConnection conn, string table, List<AlterOp> ops)
        {
            string t = RealTableName(conn, table);
            if (t == null) throw new SqlCeException("The specified table does not exist. [ " + table + " ]", 25046, null);
            Atomic(conn, () =>
            {
                foreach (var op in ops)
                {
                    var cols = ReadCols(conn, t);
                    switch (op.Kind)
                    {
                        case "ADD":
                            {
                                var c = op.Col;
                                if (cols.Exists(x => x.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase)))
                                    throw new SqlCeException("The column name is not valid. [ Node name (if any) = ,Column name = " + c.Name + " ]", 25503, null);
                                bool constantDefault = c.Default == null || SimpleLiteral.IsMatch(c.Default);
                                if (c.Identity || c.Pk || c.Unique || (c.NotNull && c.Default == null) || !constantDefault)
                                {
                                    cols.Add(c);
                                    Rebuild(conn, t, cols, c.Identity && !c.Pk ? c.Name : null);
                                }
                                else
                                {
                                    DropCeTriggers(conn, t);
                                    Exec(conn, "ALTER TABLE " + Q(t) + " ADD COLUMN " + ColumnSql(c, false));
                                }
                                break;
                            }
                        case "DROP":
                            foreach (var name in op.Names)
                            {
                                var c = cols.Find(x => x.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                                if (c == null) throw new SqlCeException("The column name is not valid. [ Node name (if any) = ,Column name = " + name + " ]", 25503, null);
                                DropCeTriggers(conn, t);
                                try { Exec(conn, "ALTER TABLE " + Q(t) + " DROP COLUMN " + Q(c.Name)); }
                                catch (SqliteException)
                                {
                                    cols.Remove(c);
                                    Rebuild(conn, t, cols, null);
                                }
                                cols = ReadCols(conn, t);
                            }
                            break;
                        case "ALTERCOL":
                            {
                                var c = cols.Find(x => x.Name.Equals(op.Col.Name, StringComparison.OrdinalIgnoreCase));
                                if (c == null) throw new SqlCeException("The column name is not valid. [ Node name (if any) = ,Column name = " + op.Col.Name + " ]", 25503, null);
                                c.Type = op.Col.Type;
                                c.NotNull = op.Col.NotNull;
                                if (op.Col.Default != null) c.Default = op.Col.Default;
                                Rebuild(conn, t, cols, null);
                                break;
                            }
                        case "PK":
                            foreach (var c in cols)
                                c.Pk = op.Names.Exists(n => n.Equals(c.Name, StringComparison.OrdinalIgnoreCase));
                            Rebuild(conn, t, cols, null);
                            break;
                        case "UNIQUE":
                            Exec(conn, "CREATE UNIQUE INDEX " + Q(op.Constraint ?? ("UQ_" + t + "_" + string.Join("_", op.Names))) + " ON " + Q(t)
                                + " (" + string.Join(", ", op.Names.ConvertAll(Q)) + ")");
                            break;
                    }
                }
                EnsureTriggers(conn, t);
            });
        }

        /// <summary>Recreates a table with a new column list, copying the rows of the columns both lists
        /// share, and recreating its indexes (those that still apply) and triggers. fillFromRowid names a
        /// new IDENTITY column that gets 1..n for the existing rows.</summary>
        internal static void Rebuild(SqliteConnection conn, string table, List<ColDef> cols, string fillFromRowid)
        {
            var old = ReadCols(conn, table);
            var indexes = Query(conn, "SELECT sql FROM sqlite_master WHERE type='index' AND tbl_name=@a0 AND sql IS NOT NULL", table);
            var common = new List<string>();
            foreach (var c in cols)
                if (c.Name != fillFromRowid && old.Exists(o => o.Name.Equals(c.Name, StringComparison.OrdinalIgnoreCase)))
                    common.Add(Q(c.Name));
            DropCeTriggers(conn, table);
            const string tmp = "__ce_rebuild";
            Exec(conn, "DROP TABLE IF EXISTS " + Q(tmp));
            Exec(conn, BuildCreate(tmp, cols));
            if (common.Count > 0)
            {
                string list = string.Join(", ", common);
                Exec(conn, "INSERT INTO " + Q(tmp) + " (" + list + ") SELECT " + list + " FROM " + Q(table) + " ORDER BY rowid");
            }
            Exec(conn, "DROP TABLE " + Q(table));
            Exec(conn, "ALTER TABLE " + Q(tmp) + " RENAME TO " + Q(table));
            if (fillFromRowid != null) Exec(conn, "UPDATE " + Q(table) + " SET " + Q(fillFromRowid) + " = rowid");
            foreach (var r in indexes)
            {
                try { Exec(conn, (string)r[0]); } catch (SqliteException) { }
            }
            EnsureTriggers(conn, table);
        }

        // ---------------------------------------------------------------- INFORMATION_SCHEMA

        const string UserTable = "m.type='table' AND m.name NOT LIKE 'sqlite^_%' ESCAPE '^' AND m.name NOT LIKE '^_^_ce^_%' ESCAPE '^'";

        /// <summary>Creates the INFORMATION_SCHEMA views of a connection (temp views over sqlite_master
        /// and the table_info/index_list pragmas, so they always show the current schema).</summary>
        internal static void CreateInfoSchemaViews(SqliteConnection conn)
        {
            // In the view below, AUTOINC_SEED and AUTOINC_INCREMENT are 1 for every identity
            // column, whatever the column declared. SQL Server Compact reports the declared seed
            // and increment.
            const string ident = "CE_COLINFO('ident', p.type, p.pk, m.sql)";
            Exec(conn,
                "CREATE TEMP VIEW IF NOT EXISTS __ce_is_tables AS SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, "
                + "'TABLE' AS TABLE_TYPE, NULL AS DESCRIPTION FROM main.sqlite_master m WHERE " + UserTable + ";"
                + "CREATE TEMP VIEW IF NOT EXISTS __ce_is_columns AS SELECT NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, "
                + "p.name COLLATE NOCASE AS COLUMN_NAME, p.cid + 1 AS ORDINAL_POSITION, p.dflt_value IS NOT NULL AS COLUMN_HASDEFAULT, "
                + "CASE WHEN p.dflt_value IS NULL THEN NULL WHEN p.dflt_value LIKE 'datetime(''now''%' THEN '(getdate())' ELSE '(' || p.dflt_value || ')' END AS COLUMN_DEFAULT, "
                + "CASE WHEN p.\"notnull\" OR p.pk > 0 OR " + ident + " THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, "
                + "CE_COLINFO('type', p.type, p.pk, m.sql) AS DATA_TYPE, CE_COLINFO('len', p.type, p.pk, m.sql) AS CHARACTER_MAXIMUM_LENGTH, "
                + "CE_COLINFO('len', p.type, p.pk, m.sql) * 2 AS CHARACTER_OCTET_LENGTH, CE_COLINFO('precision', p.type, p.pk, m.sql) AS NUMERIC_PRECISION, "
                + "CE_COLINFO('scale', p.type, p.pk, m.sql) AS NUMERIC_SCALE, CASE WHEN " + ident + " THEN 1 END AS AUTOINC_SEED, "
                + "CASE WHEN " + ident + " THEN 1 END AS AUTOINC_INCREMENT "
                + "FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p WHERE " + UserTable + ";"
                + "CREATE TEMP VIEW IF NOT EXISTS __ce_is_key_column_usage AS SELECT NULL AS CONSTRAINT_CATALOG, NULL AS CONSTRAINT_SCHEMA, "
                + "'PK_' || m.name AS CONSTRAINT_NAME, NULL AS TABLE_CATALOG, NULL AS TABLE_SCHEMA, m.name COLLATE NOCASE AS TABLE_NAME, "
                + "p.name COLLATE NOCASE AS COLUMN_NAME, p.pk AS ORDINAL_POSITION "
                + "FROM main.sqlite_master m JOIN pragma_table_info(m.name, 'main') p WHERE " + UserTable + " AND p.pk > 0 "
                + "UNION ALL SELECT NULL, NULL, l.name, NULL, NULL, m.name COLLATE NOCASE, i.name COLLATE NOCASE, i.seqno + 1 "
                + "FROM main.sqlite_master m JOIN pragma_index_list(m.name, 'main') l JOIN pragma_index_info(l.name, 'main') i "
                + "WHERE " + UserTable + " AND l.\"unique\" = 1 AND l.origin = 'u';");
        }

        /// <summary>Column facts for the INFORMATION_SCHEMA.COLUMNS view (CE_COLINFO).</summary>
        internal static object ColumnInfo(string what, string type, long pk, string tableSql)
        {
            type = type ?? "";
            bool identity = Regex.IsMatch(type, @"\bidentity\b", RegexOptions.IgnoreCase)
                || (pk == 1 && type.Equals("INTEGER", StringComparison.OrdinalIgnoreCase) && (tableSql ?? "").IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0);
            string b = BaseOf(type);
            var m = Regex.Match(type, @"\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\)");
            switch (what)
            {
                case "ident": return identity ? 1L : 0L;
                case "type": return b;
                case "len":
                    if (!SqlTranslator.IsStringType(b) || b == "uniqueidentifier") return DBNull.Value;
                    return m.Success ? long.Parse(m.Groups[1].Value) : b == "ntext" || b == "text" ? 536870911L : 1L;
                case "precision":
                    if (b == "numeric" || b == "decimal") return m.Success ? long.Parse(m.Groups[1].Value) : 18L;
                    return b == "int" ? 10L : b == "bigint" ? 19L : b == "float" ? 15L : b == "real" ? 7L : b == "smallint" ? 5L : b == "tinyint" ? 3L : (object)DBNull.Value;
                case "scale":
                    if (b == "numeric" || b == "decimal") return m.Success && m.Groups[2].Success ? long.Parse(m.Groups[2].Value) : 0L;
                    return b == "int" || b == "bigint" || b == "smallint" || b == "tinyint" ? 0L : (object)DBNull.Value;
            }
            return DBNull.Value;
        }

        /// <summary>Declared base types of every column name of the database (for bit literals).</summary>
        internal static Dictionary<string, HashSet<string>> ColumnTypes(SqliteConnection conn)
        {
            var map = new Dictionary<string, HashSet<string>>(StringComparer.OrdinalIgnoreCase);
            foreach (var t in UserTables(conn))
                foreach (var c in ReadCols(conn, t))
                {
                    HashSet<string> set;
                    if (!map.TryGetValue(c.Name, out set)) map[c.Name] = set = new HashSet<string>();
                    set.Add(c.BaseType);
                }
            return map;
        }
    }
}
