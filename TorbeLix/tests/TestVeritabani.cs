using System;
using System.IO;
using System.Data.Common;
using System.Reflection;
using System.Data.SqlServerCe;

namespace TorbeLix.Tests
{
    /// <summary>
    /// Ana ve şirket veritabanlarını geçici bir klasörde, programın kendi CREATE TABLE metinleriyle kurar.
    /// </summary>
    static class TestVeritabani
    {
        /// Points the program's database folders at a new, empty temporary folder.
        public static string Klasor()
        {
            string dizin = Path.Combine(Path.GetTempPath(), "torbelix-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dizin);
            frmGiris.norveliaDBDir = dizin;
            frmGiris.norveliaDBPath = dizin + "Norvelia.sdf";
            frmGiris.ceConnStringNorvelia = "Data Source=" + frmGiris.norveliaDBPath;
            frmGiris.ceSirketDbYol = dizin;
            frmGiris.evrakDizin = dizin + "Evraklar\\";
            return dizin;
        }

        public static string Kur(string sirket)
        {
            string dizin = Klasor();
            frmGiris.sirketSec(sirket);
            new SqlCeEngine(frmGiris.ceConnStringNorvelia).CreateDatabase();
            new SqlCeEngine(frmGiris.ceConnStringSirket).CreateDatabase();
            clsIslemler islem = new clsIslemler();
            foreach (string tablo in new string[] { islem.MUSTERI, islem.PLASIYERLER, islem.STOKHAR, islem.FATURAMASTER, islem.SIPARISMASTER, islem.SIPARISDETAY, islem.ZIYARET, islem.ZIYARET2, islem.CARIHAREKETLER, islem.IRSALIYEMASTER, islem.IRSALIYEBUGUN, islem.DATMASTER, islem.DATDETAY, islem.EVRAKSERITAKIP, islem.MENU, islem.VERSIYON, islem.ARACKM, islem.ETIKET, islem.SAYIM, islem.SAYIMHATALISERILER })
            {
                Calistir(frmGiris.ceConnStringSirket, tablo);
            }
            Calistir(frmGiris.ceConnStringSirket, "INSERT INTO VERSIYON (VERSIYON) VALUES (2102)");
            return dizin;
        }

        public static int Calistir(string baglanti, string sql, params object[] degerler)
        {
            using (SqlCeConnection conn = new SqlCeConnection(baglanti))
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                for (int i = 0; i < degerler.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, degerler[i]);
                }
                return cmd.ExecuteNonQuery();
            }
        }

        /// Runs SQL on the SQLite file under the SQL CE stand-in as it is, for what SQL CE has no
        /// words for (a trigger that makes a statement fail).
        public static void SqliteCalistir(string baglanti, string sql)
        {
            using (SqlCeConnection conn = new SqlCeConnection(baglanti))
            {
                conn.Open();
                DbConnection sqlite = (DbConnection)typeof(SqlCeConnection).GetProperty("Inner", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(conn);
                DbCommand cmd = sqlite.CreateCommand();
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        public static object Oku(string baglanti, string sql, params object[] degerler)
        {
            using (SqlCeConnection conn = new SqlCeConnection(baglanti))
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                for (int i = 0; i < degerler.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, degerler[i]);
                }
                return cmd.ExecuteScalar();
            }
        }
    }
}
