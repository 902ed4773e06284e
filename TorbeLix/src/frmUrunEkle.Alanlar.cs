/*
 * Holds part of the frmUrunEkle form as static fields with initial values. Because they are
 * static, each field is shared by every instance of the form and keeps its value while the process
 * runs.
 */
namespace TorbeLix
{
    using A_CFtp;
    using BluetoothLibNet;
    using Bluebird;
    using Microsoft.WindowsCE.Forms;
    using Pidion;
    using System.Data.SqlClient;
    using System.Data.SqlServerCe;
    using System.IO.Ports;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;

    public partial class frmUrunEkle : Form
    {
        public static bool miktarOtomatikBirOlsunmu = true;
        public static int bireBirDegisimUrunumu = 0;
        public static bool uzerineEkliSeciliydi = false;
        public static string uygulamaKampanyaKodu = "";
        public static string uygulamaIskontoKodu = "";
        /// <summary>
        /// This field and the two private flags below can only be read or changed from inside
        /// frmUrunEkle.
        /// </summary>
        private static bool evrakKaydedildiMi = false;
        public static string ilkOkutulanStokKodu = "";
        public static string ikinciOkutulanStokKodu = "";
        public static string ilkOkutulanBirimKodu = "";
        private static bool aktarildi = false;
        private static bool iptal = false;
        /// <summary>
        /// These seven integer fields all start at zero.
        /// </summary>
        public static int maxSatir = 0;
        public static int maxStun = 0;
        public static int maxKacKalem = 0;
        public static int uzunKarakterSayisi = 0;
        public static int kisaKarakterSayisi = 0;
        public static int ilkSayfaBoslugu = 0;
        public static int faturaKacKalemGruplu = 0;
    }
}
