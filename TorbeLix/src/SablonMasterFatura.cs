/*
 * Keeps one template record's values as static properties shared process-wide, so only one such
 * set exists at a time. BaslangicDegerleriniYukle sets every property to an empty string or zero.
 */
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public static class SablonMasterFatura
    {
        /// <summary>
        /// Before the reset method runs, the string properties here are null.
        /// </summary>
        public static int ID { get; set; }
        public static string SABLONADI { get; set; }
        public static string TABLOADI { get; set; }
        public static string TABLOMASTERADI { get; set; }
        public static int MAXSATIR { get; set; }
        public static int MAXSTUN { get; set; }
        public static int MAXKALEM { get; set; }
        public static int ENUZUN { get; set; }
        public static int ENKISA { get; set; }
        public static int ILKSAYFABOSLUGU { get; set; }
        public static string FONTADI { get; set; }
        public static int FONTBUYUKLUK { get; set; }

        // Şablonlar tablosu için başlangıç ayarları
        public static void BaslangicDegerleriniYukle()
        {
            // The strings become empty rather than null, so code reading them after the reset
            // needs no null check.
            ID = 0;
            SABLONADI = "";
            TABLOADI = "";
            TABLOMASTERADI = "";
            MAXSATIR = 0;
            MAXSTUN = 0;
            MAXKALEM = 0;
            ENUZUN = 0;
            ENKISA = 0;
            ILKSAYFABOSLUGU = 0;
            FONTADI = "";
            FONTBUYUKLUK = 0;
        }
    }
}
