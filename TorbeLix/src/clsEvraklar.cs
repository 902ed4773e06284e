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

        /// <summary>
        /// Değer boş (null ya da "") ise verilen yedek değeri döndürür.
        /// </summary>
        public string degerBosIse(string deger, string degerBosIseDonecekDeger)
        {
            return new clsIslemler().degerBosIse(deger, degerBosIseDonecekDeger);
        }

        /// <summary>
        /// Ürünün depodaki (araç) miktarı; satır yoksa 0.
        /// </summary>
        public static float aracStokMiktari(string stokKodu, string depoKodu)
        {
            return clsStok.aracStokMiktari(stokKodu, depoKodu);
        }

        /// <summary>
        /// Evrak başlığından bir sayısal kolonu okur; başlık yoksa ya da kolon boşsa 0.
        /// </summary>
        public static float evrakMasterOkuFl(string evrakSeri, string evrakSira, string tipi, string evrakTipi, string tabloMaster, string kolon)
        {
            return sayiOku("SELECT TOP(1) " + kolon + " FROM " + tabloMaster + " WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND TIPI=@p2 AND EVRAKTIPI=@p3", evrakSeri, evrakSira, tipi, evrakTipi);
        }

        /// <summary>
        /// Karma koli açma: satırdaki ürün bir karma koli ise (KARMAKOLI tablosunda KARMAKOLIKODU
        /// olarak geçiyorsa) içindeki her ürün, koli miktarıyla çarpılmış miktarda, tutarsız bir
        /// satır olarak evrak detayına yazılır (ANASTOKKODU = koli). Koli satırının kendisi ve araç
        /// stoğu çağıranda yazılmıştır; karma koli olmayan satırlarda hiçbir şey yapılmaz.
        /// </summary>
        public void karmaKoliAc(string satirTipi, string evrakSeri, string evrakSira, string musteriKodu, string depoKodu, string plasiyerKodu, int siraNo, float genelToplam, string girisCikisTipi, string tipi, string dovizTipi, float dovizKuru, float dovizTutari, int kampanyaID, string sevkMusteriKodu, string stokKodu, string stokAdi, string birimKodu, float miktar, float fiyat, float birimFiyat, float aktarilacakTutar, float iskonto1, float iskonto2, float iskonto3, float iskonto4, float iskontoM, DateTime tarih, DateTime teslimTarihi, float iskonto1Tutar, float iskonto2Tutar, float iskonto3Tutar, float iskonto4Tutar, float iskontoMTutar, float kdvToplami, float iskontoToplami, float araToplam, float kdvOrani, string irsaliyeSeri, string irsaliyeSira, DateTime irsaliyeTarihi, string evrakTipi, string ozelKod, bool kdvDahilMi, string fisNo, DateTime odemeTarihi, string hedefDepo, int zaman, string aciklama, string muhasebeKodu, bool iptal, bool acik, bool aktarildi, bool faturalastiMi, string anaStokKodu, bool uretimKontrol, bool adsStokIptal, int yazdirmaSayisi, string tabloDetay, string tabloMaster, string odemeTipi, string normalIade, string koliTipi, int bagliSatirID, int stokVade)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT STOKKODU,STOKADI,BIRIMKODU,MIKTAR FROM KARMAKOLI WHERE KARMAKOLIKODU=@karmaKoliKodu", conn);
                cmd.Parameters.AddWithValue("@karmaKoliKodu", stokKodu ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    float icerikMiktari = miktar * float.Parse(dr["MIKTAR"].ToString());
                    clsEvrakTek.evrakDetayKaydet(tabloDetay, evrakTipi, satirTipi, evrakSeri, evrakSira, dr["STOKKODU"].ToString(), musteriKodu, tarih, teslimTarihi, odemeTarihi, icerikMiktari, 0, 0, dr["BIRIMKODU"].ToString(), 0, 0, 0, 0, 0, depoKodu, hedefDepo, plasiyerKodu, siraNo, tipi, girisCikisTipi, 0, kdvOrani, 0, 0, 0, 0, 0, 0, aciklama, irsaliyeSeri, irsaliyeSira, irsaliyeTarihi, dovizTipi, dovizKuru, 0, ozelKod, muhasebeKodu, iptal, acik, aktarildi, 0, 0, 0, 0, 0, 0, DateTime.Now, DateTime.Now, faturalastiMi, false, anaStokKodu, uretimKontrol, adsStokIptal, kdvDahilMi, yazdirmaSayisi, odemeTipi, kampanyaID, normalIade, 0, 0, 0, 0, 0, sevkMusteriKodu, zaman, icerikMiktari, koliTipi, bagliSatirID, "", "", dr["STOKADI"].ToString());
                }
                dr.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Çek ve senet tahsilatının alacağı portföy numarası: cari hareketlerdeki en büyük
        /// portföy numarasının bir fazlası.
        /// </summary>
        public int sonPortFoyNo()
        {
            return (int)sayiOku("SELECT MAX(PORTFOYNO) FROM CARIHAREKETLER") + 1;
        }

        private static float cariToplam(string musteriKodu, string kolon)
        {
            return sayiOku("SELECT SUM(" + kolon + ") FROM CARIHAREKETLER WHERE MUSTERIKODU=@p0 AND IPTAL='0'", musteriKodu);
        }

        /// <summary>
        /// Şirket veritabanından tek bir sayı okur (@p0, @p1... parametreleriyle); satır yoksa, değer
        /// boşsa ya da hata olursa 0.
        /// </summary>
        private static float sayiOku(string sql, params string[] degerler)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                for (int i = 0; i < degerler.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, degerler[i] ?? "");
                }
                object sonuc = cmd.ExecuteScalar();
                conn.Close();
                return (sonuc == null || sonuc.ToString() == "") ? 0 : float.Parse(sonuc.ToString());
            }
            catch
            {
                conn.Close();
                return 0;
            }
        }
    }
}
