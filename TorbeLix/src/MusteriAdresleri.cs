/*
 * Loads the shipping addresses of one customer code from the local SQL Server CE database into the
 * shared static list, ordered by SIRA. Each call replaces whatever the list held before, so
 * callers read adresler only after adresleriYukle has returned, and it always reflects the last
 * code loaded.
 */
using System.Collections.Generic;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    /// <summary>
    /// Seçili müşterinin sevk adresleri (MUSTERIADRESLERI). Musteri gibi tek müşteri tutar; yeni
    /// bir müşterinin adresleri yüklenince öncekiler silinir.
    /// </summary>
    public static class MusteriAdresleri
    {
        public class Adres
        {
            public string ADRES = "";
            public string SEVKMUSTERIKODU = "";
            public string SIRA = "";
        }

        public static List<Adres> adresler = new List<Adres>();

        public static void adresleriYukle(string musteriKodu)
        {
            // The list is cleared before connecting, so after a failure it holds only the rows
            // read before the error and never the previous customer's addresses.
            adresler.Clear();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT ADRES,SEVKMUSTERIKODU,SIRA FROM MUSTERIADRESLERI WHERE MUSTERIKODU=@musteriKodu ORDER BY SIRA", conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    Adres adres = new Adres();
                    adres.ADRES = dr["ADRES"].ToString();
                    adres.SEVKMUSTERIKODU = dr["SEVKMUSTERIKODU"].ToString();
                    adres.SIRA = dr["SIRA"].ToString();
                    adresler.Add(adres);
                }
                dr.Close();
                conn.Close();
            }
            catch
            {
                // Errors are swallowed here, so the caller sees only a shorter or empty list.
                conn.Close();
            }
        }
    }
}
