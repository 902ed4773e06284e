/*
 * Declares frmSiparisYeni's state as static fields with starting values, so every instance of the
 * form and any other code read and write one shared set of values, which keeps whatever was last
 * assigned until something resets it.
 */
using System.Windows.Forms;

namespace TorbeLix
{
    public partial class frmSiparisYeni : Form
    {
		public static bool ozelKodKullan = false;
		public static string fisNoOzelkod = "R";

		public static string girisCikisTipi = "";
        /// <summary>
        /// These integer fields start at 0 and nothing in this part sets them, so readers see 0
        /// until other code assigns them.
        /// </summary>
        public static int maxSatir = 0;
        public static int maxStun = 0;
        public static int maxKacKalem = 0;
        public static int uzunKarakterSayisi = 0;
        public static int kisaKarakterSayisi = 0;
        public static int ilkSayfaBoslugu = 0;
        public static int faturaKacKalemGruplu = 0;
        public static string musteriKodu = "";

        public static bool ilkAcilismi = false;
        public static string gelenMusteriKodu = "";

        public static string evrakTipi = "";
        public static string alisSatisTipi = "";
        public static string normalIade = "";

        public static string tabloMaster = "";
        public static string tabloDetay = "";

        public static string musteriIskontoKodu = "";
        public static string musteriOzelKoduFiyatListesiIcin = "";

        public static string gelenEvrakSeri = "";
        public static string gelenEvrakSira = "";

        public static string anaDovizTipi = "TL";
        /// <summary>
        /// Private, so only this class, in any of its partial parts, can reach these flags, yet all
        /// instances still share them.
        /// </summary>
        private static bool aktarildi = false;
        private static bool iptal = false;
        private static bool evrakKaydedildiMi = false;
        public static bool imzaAtildimi = false;
        public static string resmiGayriResmi = "1";
        public static int musterininOdemeVadesi = 0;
        public static int stokOdemeVadesi = 0;
        public static string uygulamaKampanyaKodu = "";
        public static string uygulamaIskontoKodu = "";
        public static int eFaturMusterisimi = 0;
        public static bool musteriBilgileriYuklendimi = false;
        /// <summary>
        /// Starts with two empty strings, and a change to either element is seen by every reader of
        /// this shared array.
        /// </summary>
        public static string[] evrakBilgileriTahsilat = new string[2] { "", "" };
        public static bool miktarOtomatikBirOlsunmu = true;
        public static int bireBirDegisimUrunumu = 0;
        public static bool uzerineEkliSeciliydi = false;
    }
}
