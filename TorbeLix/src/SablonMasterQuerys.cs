/*
 * Two static classes each hold one process-wide set of template settings as static properties,
 * plus a method that resets that set to empty strings and zeros. The classes share no storage, so
 * resetting or writing one leaves the other untouched.
 */
using System;

namespace TorbeLix
{
    /// <summary>
    /// Being static, there is one copy of these values, and every caller reads whatever the last
    /// writer stored.
    /// </summary>
    public static class SablonMasterSiparis
    {
        #region Init
        public static Int32 ID { get; set; }
        public static String SABLONADI { get; set; }
        public static String TABLOADI { get; set; }
        public static String TABLOMASTERADI { get; set; }
        public static Int32 MAXSATIR { get; set; }
        public static Int32 MAXSTUN { get; set; }
        public static Int32 MAXKALEM { get; set; }
        public static Int32 ENUZUN { get; set; }
        public static Int32 ENKISA { get; set; }
        public static Int32 ILKSAYFABOSLUGU { get; set; }
        public static String FONTADI { get; set; }
        public static Int32 FONTBUYUKLUK { get; set; }
        
        /// <summary>
        /// Before this runs, the String properties are null rather than empty, because static
        /// auto-properties start at their type defaults.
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
        #endregion

    }

    /// <summary>
    /// It has the same members as SablonMasterSiparis but separate storage, so values set here
    /// never appear there.
    /// </summary>
    public static class SablonMasterDat
    {
        #region Init
        public static Int32 ID { get; set; }
        public static String SABLONADI { get; set; }
        public static String TABLOADI { get; set; }
        public static String TABLOMASTERADI { get; set; }
        public static Int32 MAXSATIR { get; set; }
        public static Int32 MAXSTUN { get; set; }
        public static Int32 MAXKALEM { get; set; }
        public static Int32 ENUZUN { get; set; }
        public static Int32 ENKISA { get; set; }
        public static Int32 ILKSAYFABOSLUGU { get; set; }
        public static String FONTADI { get; set; }
        public static Int32 FONTBUYUKLUK { get; set; }
        
        /// <summary>
        /// It resets only this class's properties.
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
        #endregion
    }
}
