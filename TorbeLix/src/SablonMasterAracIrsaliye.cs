/*
 * Keeps one set of template settings in static properties shared across the program, with a method
 * that sets every value back to zero or an empty string.
 */
namespace TorbeLix
{
    public static class SablonMasterAracIrsaliye
    {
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

        /// <summary>
        /// Resets all twelve properties. Until this runs, the four string properties are null by
        /// default, so calling it first lets readers use them without null checks.
        /// </summary>
        public static void BaslangicDegerleriniYukle()
        {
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
