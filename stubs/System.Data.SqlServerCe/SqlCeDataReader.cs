// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: SqlCeDataReader. The result is read completely when the command runs and the SQLite
// statement is closed at once, so other commands may write (even drop tables) on the same or on
// another connection while this reader is open. Values get CE's CLR types from the column's
// declared type: bit -> bool, datetime -> DateTime, float/real/money/numeric -> double,
// int/smallint/tinyint -> int, bigint -> long, text types -> string, image/varbinary -> byte[],
// NULL -> DBNull. Expression columns take the type of their values (whole numbers -> int,
// 'yyyy-MM-dd HH:mm:ss' text -> DateTime) or of the CAST/CONVERT that made them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader : DbDataReader
    {
        string[] names = new string[0];
        string[] declared = new string[0];
        Type[] types = new Type[0];
        readonly List<object[]> rows = new List<object[]>();
        DataTable sourceSchema;
        int position = -1;
        bool closed;
        readonly int recordsAffected = -1;

        static readonly Regex StoredDate = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d(\.\d+)?$");

        internal SqlCeDataReader(int recordsAffected) { this.recordsAffected = recordsAffected; }

        internal SqlCeDataReader(SqliteCommand cmd, CommandBehavior behavior, Dictionary<string, Type> hints)
        {
            bool schema = (behavior & (CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly)) != 0;
            using (var r = cmd.ExecuteReader(behavior & (CommandBehavior.KeyInfo | CommandBehavior.SchemaOnly)))
            {
                int n = r.VisibleFieldCount;
                names = new string[n];
                declared = new string[n];
                types = new Type[n];
                for (int i = 0; i < n; i++)
                {
                    names[i] = r.GetName(i);
                    try { declared[i] = r.GetDataTypeName(i) ?? ""; } catch (Exception) { declared[i] = ""; }
                }
                if (schema) sourceSchema = r.GetSchemaTable();
                bool natural = NaturalValues(r, n);
                if ((behavior & CommandBehavior.SchemaOnly) == 0)
                    while (r.Read())
                    {
                        var row = new object[n];
                        for (int i = 0; i < n; i++) row[i] = natural ? r.GetValue(i) : Fallback(r, i);
                        rows.Add(row);
                    }
                recordsAffected = r.RecordsAffected;
            }
            for (int i = 0; i < names.Length; i++)
            {
                Type hint;
                types[i] = TypeOfDeclared(declared[i]);
                if (types[i] == null && hints != null && (hints.TryGetValue(names[i], out hint) || hints.TryGetValue("#" + i, out hint))) types[i] = hint;
                if (types[i] == null) types[i] = Infer(i);
                foreach (var row in rows) row[i] = Convert(row[i], types[i]);
            }
        }

        // ---------------------------------------------------------------- reading SQLite values

        static readonly FieldInfo TypeArrayField = typeof(SqliteDataReader).GetField("_fieldTypeArray", BindingFlags.NonPublic | BindingFlags.Instance);
        static readonly Type SqliteTypeType = typeof(SqliteDataReader).Assembly.GetType("Mono.Data.Sqlite.SQLiteType");

        /// <summary>Mono.Data.Sqlite converts a value by the column's declared type (and throws on text
        /// it cannot convert). Marking every column as untyped makes it return the stored value
        /// (long, double, string, byte[]), which is then converted here the way CE would.</summary>
        static bool NaturalValues(SqliteDataReader r, int n)
        {
            try
            {
                if (TypeArrayField == null || SqliteTypeType == null) return false;
                var typeField = SqliteTypeType.GetField("Type", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                var affField = SqliteTypeType.GetField("Affinity", BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (typeField == null || affField == null) return false;
                var arr = TypeArrayField.GetValue(r) as Array;
                if (arr == null || arr.Length < n)
                {
                    arr = Array.CreateInstance(SqliteTypeType, n);
                    TypeArrayField.SetValue(r, arr);
                }
                for (int i = 0; i < n; i++)
                {
                    var t = arr.GetValue(i) ?? Activator.CreateInstance(SqliteTypeType, true);
                    typeField.SetValue(t, DbType.Object);
                    if (System.Convert.ToInt32(affField.GetValue(t)) == 0) affField.SetValue(t, Enum.ToObject(affField.FieldType, 3));
                    arr.SetValue(t, i);
                }
                return true;
            }
            catch (Exception) { return false; }
        }

        static object Fallback(SqliteDataReader r, int i)
        {
            try { return r.GetValue(i); }
            catch (Exception)
            {
                try { return r.GetString(i); } catch (Exception) { return DBNull.Value; }
            }
        }

        /// <summary>CE's CLR type for a declared column type, or null for an expression column.</summary>
        internal static Type TypeOfDeclared(string decl)
        {
            if (string.IsNullOrEmpty(decl)) return null;
            // Here smallint and tinyint map to int, and real, money, smallmoney, numeric and
            // decimal map to double. SQL Server Compact returns Int16 and Byte for the first two,
            // Single for real, and Decimal for the money and numeric types.
            switch (SchemaSupport.BaseOf(decl))
            {
                case "bit": case "boolean": return typeof(bool);
                case "int": case "smallint": case "tinyint": case "mediumint": return typeof(int);
                case "bigint": return typeof(long);
                case "float": case "real": case "double": case "money": case "smallmoney": case "numeric": case "decimal": return typeof(double);
                case "datetime": case "smalldatetime": case "date": case "datetime2": return typeof(DateTime);
                case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text": case "national": case "character": case "clob":
                    return typeof(string);
                case "uniqueidentifier": return typeof(Guid);
                case "image": case "varbinary": case "binary": case "blob": case "rowversion": case "timestamp": return typeof(byte[]);
            }
            return null;
        }

        Type Infer(int i)
        {
            bool anyLong = false, anyDouble = false, anyString = false, anyBlob = false, allDates = true, fitsInt = true;
            foreach (var row in rows)
            {
                var v = row[i];
                if (v is long) { anyLong = true; long l = (long)v; if (l < int.MinValue || l > int.MaxValue) fitsInt = false; }
                else if (v is double) anyDouble = true;
                else if (v is string) { anyString = true; if (!StoredDate.IsMatch((string)v)) allDates = false; }
                else if (v is byte[]) anyBlob = true;
            }
            if (anyBlob && !anyString && !anyLong && !anyDouble) return typeof(byte[]);
            if (anyString) return allDates && !anyLong && !anyDouble && !anyBlob ? typeof(DateTime) : typeof(string);
            if (anyDouble) return typeof(double);
            if (anyLong) return fitsInt ? typeof(int) : typeof(long);
            return typeof(string);
        }

        /// <summary>Converts a stored value to the column's type; a value that does not convert is
        /// returned as stored. An empty text in a number, bit or date column reads as SQL Server
        /// stores it (0, false, 1900-01-01): the server stand-in keeps the '' of the device's sends.</summary>
        static object Convert(object v, Type t)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is string && ((string)v).Trim().Length == 0 && t != typeof(string) && t != typeof(byte[]) && t != typeof(Guid))
                return t == typeof(DateTime) ? (object)new DateTime(1900, 1, 1) : t == typeof(bool) ? (object)false : System.Convert.ChangeType(0, t);
            try
            {
                if (t == typeof(string))
                {
                    if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
                    if (v is byte[]) return Encoding.UTF8.GetString((byte[])v);
                    return System.Convert.ToString(v, CultureInfo.InvariantCulture);
                }
                if (t == typeof(bool))
                {
                    if (v is long) return (long)v != 0;
                    if (v is double) return (double)v != 0;
                    string s = (v as string ?? "").Trim();
                    if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return true;
                    if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return false;
                    double d;
                    if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d != 0;
                    return v;
                }
                if (t == typeof(int) || t == typeof(long))
                {
                    long l;
                    if (v is long) l = (long)v;
                    else if (v is double) l = (long)Math.Truncate((double)v);
                    else if (v is string && long.TryParse(((string)v).Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture, out l)) { }
                    else return v;
                    if (t == typeof(long)) return l;
                    return l >= int.MinValue && l <= int.MaxValue ? (object)(int)l : l;
                }
                if (t == typeof(double))
                {
                    if (v is long) return (double)(long)v;
                    if (v is double) return v;
                    var s = ((v as string) ?? "").Trim();
                    double d;
                    if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
                    if (s.IndexOf('.') < 0 && double.TryParse(s.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out d)) return d;
                    return v;
                }
                if (t == typeof(DateTime))
                {
                    DateTime d;
                    return CeFunctions.TryParseDate(v, out d) ? (object)d : v;
                }
                if (t == typeof(Guid))
                {
                    Guid g;
                    if (v is byte[] && ((byte[])v).Length == 16) return new Guid((byte[])v);
                    return Guid.TryParse(System.Convert.ToString(v, CultureInfo.InvariantCulture), out g) ? (object)g : v;
                }
                if (t == typeof(byte[]))
                {
                    if (v is string) return Encoding.UTF8.GetBytes((string)v);
                    return v;
                }
            }
            catch (Exception) { }
            return v;
        }

        // ---------------------------------------------------------------- DbDataReader

        public override int FieldCount { get { return names.Length; } }
        public override int VisibleFieldCount { get { return names.Length; } }
        public override bool HasRows { get { return rows.Count > 0; } }
        public override bool IsClosed { get { return closed; } }
        public override int RecordsAffected { get { return recordsAffected; } }
        public override int Depth { get { return 0; } }

        public override bool Read()
        {
            if (closed) throw new InvalidOperationException("Invalid attempt to Read when reader is closed.");
            if (position < rows.Count) position++;
            return position < rows.Count;
        }

        public override bool NextResult() { position = rows.Count; return false; }
        public override void Close() { closed = true; }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        object[] Row
        {
            get
            {
                if (closed) throw new InvalidOperationException("Invalid attempt to read when reader is closed.");
                if (position < 0 || position >= rows.Count) throw new InvalidOperationException("No data exists for the row/column.");
                return rows[position];
            }
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override string GetName(int ordinal) { return names[ordinal]; }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < names.Length; i++) if (names[i] == name) return i;
            for (int i = 0; i < names.Length; i++) if (string.Equals(names[i], name, StringComparison.OrdinalIgnoreCase)) return i;
            throw new IndexOutOfRangeException(name);
        }

        public override Type GetFieldType(int ordinal) { return types[ordinal]; }

        public override string GetDataTypeName(int ordinal)
        {
            return declared[ordinal].Length > 0 ? SchemaSupport.BaseOf(declared[ordinal]) : ProviderTypeName(types[ordinal]);
        }

        static string ProviderTypeName(Type t)
        {
            return t == typeof(bool) ? "bit" : t == typeof(int) ? "int" : t == typeof(long) ? "bigint" : t == typeof(double) ? "float"
                : t == typeof(DateTime) ? "datetime" : t == typeof(byte[]) ? "image" : t == typeof(Guid) ? "uniqueidentifier" : "nvarchar";
        }

        public override object GetValue(int ordinal) { return Row[ordinal]; }

        public override int GetValues(object[] values)
        {
            var row = Row;
            int n = Math.Min(values.Length, row.Length);
            Array.Copy(row, values, n);
            return n;
        }

        public override bool IsDBNull(int ordinal) { return Row[ordinal] is DBNull; }

        /// <summary>
        /// The typed getters below pass the stored value through Convert, so GetInt32 on a bigint
        /// column, or GetString on a number, gives a converted value here. For a column of another
        /// type, SQL Server Compact throws InvalidCastException instead. A value out of the
        /// target's range still throws OverflowException.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return System.Convert.ToBoolean(Value(ordinal), CultureInfo.InvariantCulture); }
        public override byte GetByte(int ordinal) { return System.Convert.ToByte(Value(ordinal), CultureInfo.InvariantCulture); }
        public override char GetChar(int ordinal) { return System.Convert.ToChar(Value(ordinal), CultureInfo.InvariantCulture); }
        public override short GetInt16(int ordinal) { return System.Convert.ToInt16(Value(ordinal), CultureInfo.InvariantCulture); }
        public override int GetInt32(int ordinal) { return System.Convert.ToInt32(Value(ordinal), CultureInfo.InvariantCulture); }
        public override long GetInt64(int ordinal) { return System.Convert.ToInt64(Value(ordinal), CultureInfo.InvariantCulture); }
        public override float GetFloat(int ordinal) { return System.Convert.ToSingle(Value(ordinal), CultureInfo.InvariantCulture); }
        public override double GetDouble(int ordinal) { return System.Convert.ToDouble(Value(ordinal), CultureInfo.InvariantCulture); }
        public override decimal GetDecimal(int ordinal) { return System.Convert.ToDecimal(Value(ordinal), CultureInfo.InvariantCulture); }
        public override string GetString(int ordinal) { return System.Convert.ToString(Value(ordinal), CultureInfo.InvariantCulture); }

        public override DateTime GetDateTime(int ordinal)
        {
            var v = Value(ordinal);
            DateTime d;
            if (CeFunctions.TryParseDate(v, out d)) return d;
            throw new InvalidCastException("The value is not a date: " + v);
        }

        public override Guid GetGuid(int ordinal)
        {
            var v = Value(ordinal);
            return v is Guid ? (Guid)v : new Guid(System.Convert.ToString(v, CultureInfo.InvariantCulture));
        }

        object Value(int ordinal)
        {
            var v = Row[ordinal];
            if (v is DBNull) throw new System.Data.SqlTypes.SqlNullValueException();
            return v;
        }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            // A value that is not a byte array reads as zero bytes here, whereas SQL Server
            // Compact throws InvalidCastException for GetBytes on a column that is not binary.
            var b = Value(ordinal) as byte[] ?? new byte[0];
            if (buffer == null) return b.Length;
            int n = (int)Math.Max(0, Math.Min(length, b.Length - dataOffset));
            Array.Copy(b, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            // GetChars goes through GetString, so a column of any type yields the characters of
            // its text form here. SQL Server Compact accepts only character columns.
            var s = GetString(ordinal);
            if (buffer == null) return s.Length;
            int n = (int)Math.Max(0, Math.Min(length, s.Length - dataOffset));
            s.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }

        /// <summary>The schema of the result. Base table, key and identity information is present when
        /// the command ran with CommandBehavior.KeyInfo or SchemaOnly (as DataAdapter.FillSchema and
        /// SqlCeCommandBuilder run it).</summary>
        public override DataTable GetSchemaTable()
        {
            var t = new DataTable("SchemaTable");
            t.Columns.Add("ColumnName", typeof(string));
            t.Columns.Add("ColumnOrdinal", typeof(int));
            t.Columns.Add("ColumnSize", typeof(int));
            t.Columns.Add("NumericPrecision", typeof(short));
            t.Columns.Add("NumericScale", typeof(short));
            t.Columns.Add("DataType", typeof(Type));
            t.Columns.Add("ProviderType", typeof(int));
            t.Columns.Add("IsLong", typeof(bool));
            t.Columns.Add("AllowDBNull", typeof(bool));
            t.Columns.Add("IsReadOnly", typeof(bool));
            t.Columns.Add("IsRowVersion", typeof(bool));
            t.Columns.Add("IsUnique", typeof(bool));
            t.Columns.Add("IsKey", typeof(bool));
            t.Columns.Add("IsAutoIncrement", typeof(bool));
            t.Columns.Add("BaseSchemaName", typeof(string));
            t.Columns.Add("BaseCatalogName", typeof(string));
            t.Columns.Add("BaseTableName", typeof(string));
            t.Columns.Add("BaseColumnName", typeof(string));
            t.Columns.Add("BaseServerName", typeof(string));
            t.Columns.Add("IsAliased", typeof(bool));
            t.Columns.Add("IsExpression", typeof(bool));
            t.Columns.Add("IsHidden", typeof(bool));
            t.Columns.Add("DataTypeName", typeof(string));
            for (int i = 0; i < names.Length; i++)
            {
                var row = t.NewRow();
                string decl = declared[i];
                string b = SchemaSupport.BaseOf(decl);
                var ty = types[i];
                var m = Regex.Match(decl, @"\(\s*(\d+)");
                int size = ty == typeof(string) ? (m.Success ? int.Parse(m.Groups[1].Value) : b == "ntext" || b == "text" || decl.Length == 0 ? 536870911 : 4000)
                    : ty == typeof(byte[]) ? (m.Success ? int.Parse(m.Groups[1].Value) : 1073741823)
                    : ty == typeof(bool) ? 1 : ty == typeof(int) ? 4 : ty == typeof(Guid) ? 16 : 8;
                bool identity = decl.IndexOf("identity", StringComparison.OrdinalIgnoreCase) >= 0;
                row["ColumnName"] = names[i];
                row["ColumnOrdinal"] = i;
                row["ColumnSize"] = size;
                row["DataType"] = ty;
                row["ProviderType"] = (int)Type.GetTypeCode(ty);
                row["IsLong"] = size >= 536870911;
                row["AllowDBNull"] = true;
                row["IsReadOnly"] = identity;
                row["IsRowVersion"] = false;
                row["IsUnique"] = false;
                row["IsKey"] = false;
                row["IsAutoIncrement"] = identity;
                row["IsAliased"] = false;
                row["IsExpression"] = decl.Length == 0;
                row["IsHidden"] = false;
                row["BaseColumnName"] = names[i];
                row["DataTypeName"] = GetDataTypeName(i);
                if (sourceSchema != null && i < sourceSchema.Rows.Count)
                {
                    var s = sourceSchema.Rows[i];
                    foreach (var col in new[] { "AllowDBNull", "IsUnique", "IsKey", "IsAliased", "IsExpression", "BaseTableName", "BaseColumnName", "NumericPrecision", "NumericScale" })
                        if (s.Table.Columns.Contains(col) && !(s[col] is DBNull)) row[col] = System.Convert.ChangeType(s[col], t.Columns[col].DataType, CultureInfo.InvariantCulture);
                    if (s.Table.Columns.Contains("IsAutoIncrement") && s["IsAutoIncrement"] is bool && (bool)s["IsAutoIncrement"]) row["IsAutoIncrement"] = true;
                    row["IsReadOnly"] = row["IsAutoIncrement"];
                }
                t.Rows.Add(row);
            }
            return t;
        }
    }
}
