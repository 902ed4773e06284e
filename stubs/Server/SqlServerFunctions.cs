// Stand-in for the user-defined functions the pull SQL calls on the company's SQL Server as dbo.NAME(...)
// (company database: DepodakiMiktarTarihli, stokBirimBarkod, UretilenMiktar; ERP database:
// siparisSevkAdresiOku, projeKodu, and the columns of the table-valued SatirIskontolari). Each is a Mono.Data.Sqlite scalar function, registered before any
// connection opens; the answers are computed from the tables of the database the current request works on
// (Databases.Current), read over a separate plain SQLite connection. The SQL CE stand-in's translator drops
// the dbo. prefix (and maps T-SQL built-ins such as YEAR, LEN, DATEDIFF). SqlText.cs turns the CROSS APPLY
// on the ERP's table-valued dbo.SatirIskontolari into a join that reads its columns one by one.
using System;
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace TorbeLix.Server
{
    internal static class SqlServerFunctions
    {
        public static void RegisterAll()
        {
            SqliteFunction.RegisterFunction(typeof(DepodakiMiktarTarihli));
            SqliteFunction.RegisterFunction(typeof(StokBirimBarkod));
            SqliteFunction.RegisterFunction(typeof(UretilenMiktar));
            SqliteFunction.RegisterFunction(typeof(SiparisSevkAdresiOku));
            SqliteFunction.RegisterFunction(typeof(ProjeKodu));
            SqliteFunction.RegisterFunction(typeof(SatirIskontolari));
        }

        // ---------------------------------------------------------------- reading the current database

        /// <summary>Rows of a query on the database of the current request (empty when there is none).</summary>
        public static List<object[]> Query(string sql, params object[] parameters)
        {
            List<object[]> rows = new List<object[]>();
            string file = Databases.Current;
            if (file == null) return rows;
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + file + ";Version=3"))
            {
                connection.Open();
                using (SqliteCommand command = new SqliteCommand(sql, connection))
                {
                    for (int i = 0; i < parameters.Length; i++)
                        command.Parameters.Add(new SqliteParameter("@p" + i, parameters[i] ?? DBNull.Value));
                    using (SqliteDataReader reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                    }
                }
            }
            return rows;
        }

        /// <summary>The first table whose name ends with the given text (ERP tables carry a firm prefix,
        /// e.g. LG_001SHIPINFO), or null.</summary>
        public static string TableEndingWith(string suffix)
        {
            foreach (object[] row in Query("SELECT name FROM sqlite_master WHERE type IN ('table','view') ORDER BY name"))
            {
                string name = Text(row[0]);
                if (name.EndsWith(suffix, StringComparison.OrdinalIgnoreCase)) return name;
            }
            return null;
        }

        // ---------------------------------------------------------------- value conversions

        public static bool IsNull(object v)
        {
            return v == null || v is DBNull;
        }

        public static string Text(object v)
        {
            if (IsNull(v)) return "";
            if (v is byte[]) return System.Text.Encoding.UTF8.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        public static double Number(object v)
        {
            if (IsNull(v)) return 0;
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is IConvertible && !(v is string)) return Convert.ToDouble(v, CultureInfo.InvariantCulture);
            double d;
            return double.TryParse(Text(v).Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : 0;
        }

        public static bool Flag(object v)
        {
            if (IsNull(v)) return false;
            if (v is bool) return (bool)v;
            string s = Text(v).Trim();
            return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) || (Number(v) != 0);
        }

        private static readonly string[] dateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss.FFFFFFFK",
            "yyyy-MM-ddTHH:mm:ss", "yyyyMMdd", "yyyyMMdd HH:mm:ss", "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy", "yyyy/MM/dd HH:mm:ss", "yyyy/MM/dd"
        };

        /// <summary>A date however it is stored or written: text in the usual T-SQL/ISO forms (also
        /// dd.MM.yyyy), .NET ticks, a Julian day number or Unix seconds. Null when it is none of these.</summary>
        public static DateTime? Date(object v)
        {
            if (IsNull(v)) return null;
            if (v is DateTime) return (DateTime)v;
            if (v is long || v is int)
            {
                long n = Convert.ToInt64(v, CultureInfo.InvariantCulture);
                if (n > 100000000000000000L) return new DateTime(n);
                if (n > 1000000 && n < 10000000) return JulianDay(n);
                return new DateTime(1970, 1, 1).AddSeconds(n);
            }
            if (v is double || v is float || v is decimal)
            {
                double d = Convert.ToDouble(v, CultureInfo.InvariantCulture);
                if (d > 1000000 && d < 10000000) return JulianDay(d);
                return new DateTime(1970, 1, 1).AddSeconds(d);
            }
            string s = Text(v).Trim();
            DateTime result;
            if (DateTime.TryParseExact(s, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out result)) return result;
            if (DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out result)) return result;
            return null;
        }

        private static DateTime JulianDay(double jd)
        {
            return new DateTime(2000, 1, 1, 12, 0, 0).AddDays(jd - 2451545.0);
        }

        /// <summary>Factor of a unit to the stock's main unit (PAYDA/PAY in BIRIMLER), 1 when unknown.</summary>
        public static double UnitFactor(string stokKodu, string birimKodu)
        {
            if (birimKodu.Length == 0) return 1;
            foreach (object[] row in Query("SELECT PAY, PAYDA FROM BIRIMLER WHERE STOKKODU=@p0 AND BIRIMKODU=@p1", stokKodu, birimKodu))
            {
                double pay = Number(row[0]), payda = Number(row[1]);
                if (pay > 0 && payda > 0) return payda / pay;
            }
            return 1;
        }
    }

    /// <summary>dbo.DepodakiMiktarTarihli(STOKKODU, DEPOKODU, FROM, TO): stock of an item in a depot from the
    /// movements (STOKHAR) dated between FROM and TO, in main units: GIRIS adds, CIKIS subtracts, cancelled
    /// rows (IPTAL) are skipped. FrmAktarma's van stock pull calls it with '01.01.1900' and GETDATE().</summary>
    [SqliteFunction(Name = "DepodakiMiktarTarihli", Arguments = 4, FuncType = FunctionType.Scalar)]
    public sealed class DepodakiMiktarTarihli : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string stok = SqlServerFunctions.Text(args[0]);
            string depo = SqlServerFunctions.Text(args[1]);
            DateTime? from = SqlServerFunctions.Date(args[2]);
            DateTime? to = SqlServerFunctions.Date(args[3]);
            double total = 0;
            Dictionary<string, double> factors = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
            foreach (object[] row in SqlServerFunctions.Query(
                "SELECT TARIH, MIKTAR, BIRIMKODU, GIRISCIKISTIPI, IPTAL FROM STOKHAR WHERE STOKKODU=@p0 AND DEPOKODU=@p1", stok, depo))
            {
                if (SqlServerFunctions.Flag(row[4])) continue;
                DateTime? date = SqlServerFunctions.Date(row[0]);
                if (date.HasValue && from.HasValue && date.Value < from.Value) continue;
                if (date.HasValue && to.HasValue && date.Value > to.Value) continue;
                string birim = SqlServerFunctions.Text(row[2]);
                double factor;
                if (!factors.TryGetValue(birim, out factor))
                    factors[birim] = factor = SqlServerFunctions.UnitFactor(stok, birim);
                double miktar = SqlServerFunctions.Number(row[1]) * factor;
                string yon = SqlServerFunctions.Text(row[3]).Trim().ToUpperInvariant();
                if (yon == "GIRIS") total += miktar;
                else if (yon == "CIKIS") total -= miktar;
            }
            return total;
        }
    }

    /// <summary>dbo.stokBirimBarkod(STOKKODU, BIRIMKODU): the barcode of a stock's unit (BIRIMLER, then
    /// BARKODLAR), '' when it has none.</summary>
    [SqliteFunction(Name = "stokBirimBarkod", Arguments = 2, FuncType = FunctionType.Scalar)]
    public sealed class StokBirimBarkod : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string stok = SqlServerFunctions.Text(args[0]);
            string birim = SqlServerFunctions.Text(args[1]);
            foreach (object[] row in SqlServerFunctions.Query("SELECT BARKOD FROM BIRIMLER WHERE STOKKODU=@p0 AND BIRIMKODU=@p1 ORDER BY SIRANO", stok, birim))
            {
                string barkod = SqlServerFunctions.Text(row[0]).Trim();
                if (barkod.Length > 0) return barkod;
            }
            foreach (object[] row in SqlServerFunctions.Query("SELECT BARKOD FROM BARKODLAR WHERE STOKKODU=@p0 AND (BIRIMKODU=@p1 OR BIRIMADI=@p1)", stok, birim))
            {
                string barkod = SqlServerFunctions.Text(row[0]).Trim();
                if (barkod.Length > 0) return barkod;
            }
            return "";
        }
    }

    /// <summary>dbo.UretilenMiktar(EVRAKSERI, EVRAKSIRA): quantity produced so far for a work order
    /// (ISEMIRLERI), the sum of URETIMTERMINAL.MIKTAR entered against it.</summary>
    [SqliteFunction(Name = "UretilenMiktar", Arguments = 2, FuncType = FunctionType.Scalar)]
    public sealed class UretilenMiktar : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            double total = 0;
            foreach (object[] row in SqlServerFunctions.Query("SELECT MIKTAR FROM URETIMTERMINAL WHERE IEEVRAKSERI=@p0 AND IEEVRAKSIRA=@p1",
                         SqlServerFunctions.Text(args[0]), SqlServerFunctions.Text(args[1])))
                total += SqlServerFunctions.Number(row[0]);
            return total;
        }
    }

    /// <summary>dbo.siparisSevkAdresiOku(SHIPINFOREF, CLIENTREF) in the ERP database: the delivery address
    /// of an order as one line, from the ERP's SHIPINFO card, or the customer card's address when the
    /// order has none.</summary>
    [SqliteFunction(Name = "siparisSevkAdresiOku", Arguments = 2, FuncType = FunctionType.Scalar)]
    public sealed class SiparisSevkAdresiOku : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string shipInfo = SqlServerFunctions.TableEndingWith("SHIPINFO");
            if (shipInfo != null && SqlServerFunctions.Number(args[0]) != 0)
            {
                foreach (object[] row in SqlServerFunctions.Query("SELECT ADDR1, ADDR2, CITY FROM " + shipInfo + " WHERE LOGICALREF=@p0",
                             (long)SqlServerFunctions.Number(args[0])))
                    return Join(row);
            }
            string clCard = SqlServerFunctions.TableEndingWith("CLCARD");
            if (clCard != null)
            {
                foreach (object[] row in SqlServerFunctions.Query("SELECT ADDR1, ADDR2, CITY FROM " + clCard + " WHERE LOGICALREF=@p0",
                             (long)SqlServerFunctions.Number(args[1])))
                    return Join(row);
            }
            return "";
        }

        private static string Join(object[] row)
        {
            List<string> parts = new List<string>();
            foreach (object v in row)
            {
                string s = SqlServerFunctions.Text(v).Trim();
                if (s.Length > 0) parts.Add(s);
            }
            return string.Join(" ", parts.ToArray());
        }
    }

    /// <summary>dbo.projeKodu(PROJECTREF) in the ERP database: the project's code, '' for none.</summary>
    [SqliteFunction(Name = "projeKodu", Arguments = 1, FuncType = FunctionType.Scalar)]
    public sealed class ProjeKodu : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            string project = SqlServerFunctions.TableEndingWith("PROJECT");
            if (project == null || SqlServerFunctions.Number(args[0]) == 0) return "";
            foreach (object[] row in SqlServerFunctions.Query("SELECT CODE FROM " + project + " WHERE LOGICALREF=@p0", (long)SqlServerFunctions.Number(args[0])))
                return SqlServerFunctions.Text(row[0]);
            return "";
        }
    }

    /// <summary>A column of dbo.SatirIskontolari(ORDFICHEREF, LINENO_) in the ERP database, the line discounts of an
    /// order's item line: the discount lines (LINETYPE 2, GLOBTRANS 0; GLOBTRANS 1 is a document discount)
    /// that follow the item line up to the next item line. Their rates (DISCPER) in turn are ISKONTO1-4 and
    /// ISKONTOM, as the pending-order screens apply them, each on the price the earlier ones leave; each
    /// amount (ISKONTO1TUTAR ...) is its rate of what the earlier ones leave of the line total, ISKONTOTOPLAMI
    /// their sum; 0 where the line has none. The third argument names the column.</summary>
    [SqliteFunction(Name = "SatirIskontolari", Arguments = 3, FuncType = FunctionType.Scalar)]
    public sealed class SatirIskontolari : SqliteFunction
    {
        private static readonly string[] oranlar = { "ISKONTO1", "ISKONTO2", "ISKONTO3", "ISKONTO4", "ISKONTOM" };

        public static readonly string[] Kolonlar = { "ISKONTO1", "ISKONTO2", "ISKONTO3", "ISKONTO4", "ISKONTOM", "ISKONTO1TUTAR",
            "ISKONTO2TUTAR", "ISKONTO3TUTAR", "ISKONTO4TUTAR", "ISKONTOMTUTAR", "ISKONTOTOPLAMI" };

        public override object Invoke(object[] args)
        {
            Dictionary<string, double> satir = new Dictionary<string, double>();
            bool kalemde = false;
            int sira = 0;
            double kalan = 0, toplam = 0;
            foreach (object[] row in SqlServerFunctions.Query("SELECT LINENO_, LINETYPE, GLOBTRANS, TOTAL, DISCPER FROM " +
                         SqlServerFunctions.TableEndingWith("ORFLINE") + " WHERE ORDFICHEREF=@p0 ORDER BY LINENO_", (long)SqlServerFunctions.Number(args[0])))
            {
                double tip = SqlServerFunctions.Number(row[1]);
                if (tip == 0)
                {
                    if (kalemde) break;
                    kalemde = SqlServerFunctions.Number(row[0]) == SqlServerFunctions.Number(args[1]);
                    kalan = SqlServerFunctions.Number(row[3]);
                }
                else if (kalemde && tip == 2 && !SqlServerFunctions.Flag(row[2]) && sira < oranlar.Length)
                {
                    string oran = oranlar[sira++];
                    double tutar = kalan * SqlServerFunctions.Number(row[4]) / 100;
                    satir[oran] = SqlServerFunctions.Number(row[4]);
                    satir[oran + "TUTAR"] = tutar;
                    toplam += tutar;
                    kalan -= tutar;
                }
            }
            satir["ISKONTOTOPLAMI"] = toplam;
            double deger;
            return satir.TryGetValue(SqlServerFunctions.Text(args[2]), out deger) ? deger : 0.0;
        }
    }
}
