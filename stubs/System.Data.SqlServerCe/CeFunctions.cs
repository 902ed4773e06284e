// Stand-in for SQL Server Compact's System.Data.SqlServerCe, rebuilt over SQLite (Mono.Data.Sqlite).
// This file: the SQL functions the translator calls (CE_DATEDIFF, CE_DATEADD, CE_DATEPART,
// CE_DATETIME, CE_MONEY1, CE_NUMBER, and CE_COLINFO for INFORMATION_SCHEMA.COLUMNS), registered with Mono.Data.Sqlite for every connection, and the date
// parsing and formatting they share with the data reader.
using System;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    internal static class CeFunctions
    {
        static bool registered;

        internal static void Register()
        {
            lock (typeof(CeFunctions))
            {
                if (registered) return;
                registered = true;
                SqliteFunction.RegisterFunction(typeof(DateDiffFunction));
                SqliteFunction.RegisterFunction(typeof(DateAddFunction));
                SqliteFunction.RegisterFunction(typeof(DatePartFunction));
                SqliteFunction.RegisterFunction(typeof(DateTimeFunction));
                SqliteFunction.RegisterFunction(typeof(Money1Function));
                SqliteFunction.RegisterFunction(typeof(NumberFunction));
                SqliteFunction.RegisterFunction(typeof(ColumnInfoFunction));
            }
        }

        internal const string DateFormat = "yyyy-MM-dd HH:mm:ss";

        static readonly string[] Formats =
        {
            "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm:ssK", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK",
            "yyyyMMdd", "yyyyMMdd HH:mm:ss", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd", "yyyy.MM.dd HH:mm:ss", "yyyy.MM.dd",
            "d.M.yyyy H:mm:ss", "d.M.yyyy H:mm", "d.M.yyyy", "d/M/yyyy H:mm:ss", "d/M/yyyy H:mm", "d/M/yyyy",
            "d-M-yyyy H:mm:ss", "d-M-yyyy", "H:mm:ss", "H:mm"
        };

        /// <summary>Reads a date the way CE converts text to datetime (ymd first, then d.m.y).</summary>
        internal static bool TryParseDate(object value, out DateTime result)
        {
            result = default(DateTime);
            if (value is DateTime) { result = (DateTime)value; return true; }
            var s = value as string;
            if (s == null) return false;
            s = s.Trim();
            if (s.Length == 0) return false;
            if (DateTime.TryParseExact(s, Formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out result))
            {
                if (s.Length <= 8 && s.IndexOf(':') > 0) result = new DateTime(1900, 1, 1) + result.TimeOfDay;
                return true;
            }
            return DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out result);
        }

        internal static string Format(DateTime d) { return d.ToString(DateFormat, CultureInfo.InvariantCulture); }

        internal static long DateDiff(string unit, DateTime a, DateTime b)
        {
            switch (unit)
            {
                case "year": return b.Year - a.Year;
                case "quarter": return (b.Year * 4 + (b.Month - 1) / 3) - (a.Year * 4 + (a.Month - 1) / 3);
                case "month": return (b.Year * 12 + b.Month) - (a.Year * 12 + a.Month);
                case "week": return (long)((b.Date.AddDays(-(int)b.DayOfWeek) - a.Date.AddDays(-(int)a.DayOfWeek)).TotalDays / 7);
                case "hour": return Ticks(b, TimeSpan.TicksPerHour) - Ticks(a, TimeSpan.TicksPerHour);
                case "minute": return Ticks(b, TimeSpan.TicksPerMinute) - Ticks(a, TimeSpan.TicksPerMinute);
                case "second": return Ticks(b, TimeSpan.TicksPerSecond) - Ticks(a, TimeSpan.TicksPerSecond);
                case "millisecond": return Ticks(b, TimeSpan.TicksPerMillisecond) - Ticks(a, TimeSpan.TicksPerMillisecond);
                // Here a unit that is not named, null included, is counted in days, and DateAdd
                // and DatePart treat it the same way; SQL Server Compact rejects a datepart it
                // does not know.
                default: return (long)(b.Date - a.Date).TotalDays;   // day, dayofyear, weekday
            }
        }

        static long Ticks(DateTime d, long unit) { return d.Ticks / unit; }

        internal static DateTime DateAdd(string unit, double amount, DateTime d)
        {
            int n = (int)Math.Truncate(amount);
            switch (unit)
            {
                case "year": return d.AddYears(n);
                case "quarter": return d.AddMonths(3 * n);
                case "month": return d.AddMonths(n);
                case "week": return d.AddDays(7 * n);
                case "hour": return d.AddHours(n);
                case "minute": return d.AddMinutes(n);
                case "second": return d.AddSeconds(n);
                case "millisecond": return d.AddMilliseconds(n);
                default: return d.AddDays(n);
            }
        }

        internal static long DatePart(string unit, DateTime d)
        {
            switch (unit)
            {
                case "year": return d.Year;
                case "quarter": return (d.Month - 1) / 3 + 1;
                case "month": return d.Month;
                case "dayofyear": return d.DayOfYear;
                case "week": return (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1;
                case "weekday": return (int)d.DayOfWeek + 1;
                case "hour": return d.Hour;
                case "minute": return d.Minute;
                case "second": return d.Second;
                case "millisecond": return d.Millisecond;
                default: return d.Day;
            }
        }

        static bool Number(object v, out double d)
        {
            d = 0;
            if (v is long) { d = (long)v; return true; }
            if (v is double) { d = (double)v; return true; }
            return v is string && double.TryParse((string)v, NumberStyles.Float, CultureInfo.InvariantCulture, out d);
        }

        [SqliteFunction(Name = "CE_DATEDIFF", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class DateDiffFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime a, b;
                // An argument that cannot be read as a date gives NULL here, where SQL Server
                // Compact raises a conversion error.
                if (!TryParseDate(args[1], out a) || !TryParseDate(args[2], out b)) return DBNull.Value;
                return DateDiff(args[0] as string, a, b);
            }
        }

        [SqliteFunction(Name = "CE_DATEADD", Arguments = 3, FuncType = FunctionType.Scalar)]
        sealed class DateAddFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime d; double n;
                if (!Number(args[1], out n) || !TryParseDate(args[2], out d)) return DBNull.Value;
                // Format keeps only whole seconds, so DATEADD with millisecond loses the added
                // part: adding 500 to '2000-01-01 10:00:00' returns '2000-01-01 10:00:00'. SQL
                // Server Compact keeps the milliseconds in its result.
                return Format(DateAdd(args[0] as string, n, d));
            }
        }

        [SqliteFunction(Name = "CE_DATEPART", Arguments = 2, FuncType = FunctionType.Scalar)]
        sealed class DatePartFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime d;
                if (!TryParseDate(args[1], out d)) return DBNull.Value;
                return DatePart(args[0] as string, d);
            }
        }

        /// <summary>CAST(x AS DATETIME): text becomes 'yyyy-MM-dd HH:mm:ss'; what is not a date stays as is.</summary>
        [SqliteFunction(Name = "CE_DATETIME", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class DateTimeFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                DateTime d;
                if (args[0] == null || args[0] is DBNull) return DBNull.Value;
                // SQL Server Compact raises a conversion error when it casts text that is not a
                // date, but this stub hands the text back unchanged.
                return TryParseDate(args[0], out d) ? Format(d) : args[0];
            }
        }

        /// <summary>CONVERT(NVARCHAR, CONVERT(MONEY, x), 1): 1,234.50</summary>
        [SqliteFunction(Name = "CE_MONEY1", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class Money1Function : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                double d;
                if (!Number(args[0], out d)) return DBNull.Value;
                return Math.Round(d, 4, MidpointRounding.AwayFromZero).ToString("#,##0.00", CultureInfo.InvariantCulture);
            }
        }
    
        /// <summary>Text in the current culture's number format ("1,080.00", "1.080,00") as a number; other
        /// text stays as it is.</summary>
        [SqliteFunction(Name = "CE_NUMBER", Arguments = 1, FuncType = FunctionType.Scalar)]
        sealed class NumberFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                double d;
                return double.TryParse(args[0] as string, NumberStyles.Number, CultureInfo.CurrentCulture, out d) ? d : args[0];
            }
        }

        [SqliteFunction(Name = "CE_COLINFO", Arguments = 4, FuncType = FunctionType.Scalar)]
        sealed class ColumnInfoFunction : SqliteFunction
        {
            public override object Invoke(object[] args)
            {
                return SchemaSupport.ColumnInfo(args[0] as string, args[1] as string, args[2] is long ? (long)args[2] : 0, args[3] as string);
            }
        }
    }
}
