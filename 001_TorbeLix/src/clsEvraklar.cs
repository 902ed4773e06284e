using System;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    /// <summary>
    /// Evrak kütüphanesi: müşterinin cari toplamları ve evrakların ortak işleri.
    /// </summary>
    class clsEvraklar
    {
        /// <summary>
        /// Müşterinin iptal edilmemiş cari hareketlerindeki alacak toplamı ("A" tarafı).
        /// </summary>
        public float musteriAlacak(string musteriKodu, string hareketTuru)
        {
            return cariToplam(musteriKodu, "ALACAK");
        }

        /// <summary>
        /// Müşterinin iptal edilmemiş cari hareketlerindeki borç toplamı ("B" tarafı).
        /// </summary>
        public float musteriBorc(string musteriKodu, string hareketTuru)
        {
            return cariToplam(musteriKodu, "BORC");
        }

        private static float cariToplam(string musteriKodu, string kolon)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT SUM(" + kolon + ") AS TOPLAM FROM CARIHAREKETLER WHERE MUSTERIKODU=@musteriKodu AND IPTAL='0'", conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu);
                SqlCeDataReader dr = cmd.ExecuteReader();
                float toplam = 0;
                if (dr.Read() && dr["TOPLAM"].ToString() != "")
                {
                    toplam = float.Parse(dr["TOPLAM"].ToString());
                }
                dr.Close();
                conn.Close();
                return toplam;
            }
            catch
            {
                conn.Close();
                return 0;
            }
        }
    }
}
