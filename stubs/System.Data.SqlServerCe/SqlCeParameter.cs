// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: SqlCeParameter and SqlCeParameterCollection, and how a value is bound for SQLite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Globalization;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Holds one command parameter's name, value and type settings, and the collection below finds
    /// parameters by name without regard to case or to a leading '@', ':' or '$'. ToSqlite turns
    /// any value into the form bound to SQLite.
    /// </summary>
    public sealed class SqlCeParameter : DbParameter
    {
        string name = "";
        object value;
        DbType? dbType;
        SqlDbType? sqlDbType;

        public SqlCeParameter() { }

        public SqlCeParameter(string name, object value) { ParameterName = name; Value = value; }

        public SqlCeParameter(string name, SqlDbType dataType) { ParameterName = name; SqlDbType = dataType; }

        public SqlCeParameter(string name, SqlDbType dataType, int size) : this(name, dataType) { Size = size; }

        public SqlCeParameter(string name, SqlDbType dataType, int size, ParameterDirection direction, bool isNullable,
            byte precision, byte scale, string sourceColumn, DataRowVersion sourceVersion, object value)
            : this(name, dataType, size)
        {
            Direction = direction;
            IsNullable = isNullable;
            Precision = precision;
            Scale = scale;
            SourceColumn = sourceColumn;
            SourceVersion = sourceVersion;
            Value = value;
        }

        public override string ParameterName { get { return name; } set { name = value ?? ""; } }
        public override object Value { get { return value; } set { this.value = value; } }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override int Size { get; set; }
        public override byte Precision { get; set; }
        public override byte Scale { get; set; }
        public override string SourceColumn { get; set; } = "";
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override DbType DbType
        {
            get
            {
                if (dbType.HasValue) return dbType.Value;
                if (value == null || value is DBNull) return DbType.String;
                switch (Type.GetTypeCode(value.GetType()))
                {
                    case TypeCode.Boolean: return DbType.Boolean;
                    case TypeCode.Byte: return DbType.Byte;
                    case TypeCode.Int16: return DbType.Int16;
                    case TypeCode.Int32: return DbType.Int32;
                    case TypeCode.Int64: return DbType.Int64;
                    case TypeCode.Single: return DbType.Single;
                    case TypeCode.Double: return DbType.Double;
                    case TypeCode.Decimal: return DbType.Decimal;
                    case TypeCode.DateTime: return DbType.DateTime;
                    case TypeCode.String: return DbType.String;
                }
                return value is byte[] ? DbType.Binary : value is Guid ? DbType.Guid : DbType.Object;
            }
            set { dbType = value; }
        }

        public SqlDbType SqlDbType
        {
            get { return sqlDbType ?? SqlDbType.NVarChar; }
            set { sqlDbType = value; }
        }

        public override void ResetDbType() { dbType = null; sqlDbType = null; }

        public override string ToString() { return ParameterName; }

        /// <summary>The value as SQLite stores it: bool as 1/0, dates as 'yyyy-MM-dd HH:mm:ss' text,
        /// whole numbers as long, other numbers as double, null as NULL, text as given.</summary>
        internal static object ToSqlite(object v)
        {
            if (v == null || v is DBNull) return DBNull.Value;
            if (v is string || v is byte[]) return v;
            if (v is bool) return (bool)v ? 1L : 0L;
            if (v is DateTime) return CeFunctions.Format((DateTime)v);
            if (v is float) return double.Parse(((float)v).ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
            if (v is double) return v;
            // A decimal is bound as a double here, so digits beyond double precision are lost. SQL
            // Server Compact keeps decimal values exact in numeric columns.
            if (v is decimal) return (double)(decimal)v;
            if (v is Guid || v is char || v is TimeSpan) return v.ToString();
            if (v is Enum) return Convert.ToInt64(v, CultureInfo.InvariantCulture);
            if (v is IConvertible)
            {
                switch (((IConvertible)v).GetTypeCode())
                {
                    case TypeCode.Byte: case TypeCode.SByte: case TypeCode.Int16: case TypeCode.UInt16:
                    case TypeCode.Int32: case TypeCode.UInt32: case TypeCode.Int64:
                        return Convert.ToInt64(v, CultureInfo.InvariantCulture);
                    case TypeCode.UInt64:
                        return Convert.ToDouble(v, CultureInfo.InvariantCulture);
                }
            }
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public new SqlCeParameter this[int index] { get { return items[index]; } set { items[index] = value; } }

        public new SqlCeParameter this[string name]
        {
            get
            {
                int i = IndexOf(name);
                if (i < 0) throw new IndexOutOfRangeException("The parameter " + name + " is not in this collection.");
                return items[i];
            }
            set
            {
                int i = IndexOf(name);
                if (i < 0) items.Add(value); else items[i] = value;
            }
        }

        public SqlCeParameter Add(SqlCeParameter value) { items.Add(value); return value; }
        public SqlCeParameter Add(string parameterName, object value) { return Add(new SqlCeParameter(parameterName, value)); }
        public SqlCeParameter Add(string parameterName, SqlDbType type) { return Add(new SqlCeParameter(parameterName, type)); }
        public SqlCeParameter Add(string parameterName, SqlDbType type, int size) { return Add(new SqlCeParameter(parameterName, type, size)); }
        public SqlCeParameter AddWithValue(string parameterName, object value) { return Add(new SqlCeParameter(parameterName, value)); }

        public override int Add(object value) { items.Add(Check(value)); return items.Count - 1; }

        public override void AddRange(Array values) { foreach (var v in values) items.Add(Check(v)); }

        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as SqlCeParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as SqlCeParameter); }

        /// <summary>Names match case-insensitively, with or without the leading '@'.</summary>
        public override int IndexOf(string parameterName)
        {
            string n = Bare(parameterName);
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(Bare(items[i].ParameterName), n, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }

        public override void Insert(int index, object value) { items.Insert(index, Check(value)); }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override void Remove(object value) { items.Remove(value as SqlCeParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { int i = IndexOf(parameterName); if (i >= 0) items.RemoveAt(i); }
        public override object SyncRoot { get { return items; } }

        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return this[parameterName]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = Check(value); }
        protected override void SetParameter(string parameterName, DbParameter value) { this[parameterName] = Check(value); }

        static string Bare(string name)
        {
            name = name ?? "";
            return name.Length > 0 && (name[0] == '@' || name[0] == ':' || name[0] == '$') ? name.Substring(1) : name;
        }

        static SqlCeParameter Check(object value)
        {
            var p = value as SqlCeParameter;
            if (p == null) throw new InvalidCastException("The SqlCeParameterCollection only accepts non-null SqlCeParameter type objects.");
            return p;
        }
    }
}
