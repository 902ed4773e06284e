/*
 * Holds one document header as a set of static properties shared by the whole process.
 * BaslangicDegerleriniYukle puts every one of them back into a blank state. Because nothing is
 * kept per instance, all code that fills or reads a header works on the same single copy, and
 * values left by an earlier header stay until the reset runs. Before the first reset, string
 * properties are null and DateTime properties are DateTime.MinValue, since those are the language
 * defaults; after it, strings are empty and dates hold the current day.
 */
using System;

namespace TorbeLix
{
    /// <summary>
    /// Creating an EvrakMaster object gives no separate storage; every member is static, so two
    /// callers can never hold two different headers at once through this class.
    /// </summary>
    class EvrakMaster
    {
        public static int ID { get; set; }
        public static string EVRAKSERI { get; set; }
        /// <summary>
        /// EVRAKSIRA, IRSALIYENO and EVRAKTIPI are double rather than int, so they accept
        /// fractional values and compare under floating-point rules.
        /// </summary>
        public static double EVRAKSIRA { get; set; }
        public static string MUSTERIKODU { get; set; }
        public static string UNVAN { get; set; }
        public static string TIPI { get; set; }
        public static string FISNO { get; set; }
        /// <summary>
        /// TARIH, ODEMETARIHI and TESLIMTARIHI are set by the reset to DateTime.Today, which is
        /// local midnight with no time part.
        /// </summary>
        public static DateTime TARIH { get; set; }
        public static DateTime ODEMETARIHI { get; set; }
        public static double MALFAZLASIKDV { get; set; }
        public static double MUSTERIISKONTOTOPLAMI { get; set; }
        public static double EVRAKISKONTOTOPLAMI { get; set; }
        public static double URUNISKONTOSUTOPLAMI { get; set; }
        public static double ARATOPLAM { get; set; }
        public static double KDVTUTARI { get; set; }
        public static double GENELTOPLAM { get; set; }
        public static double ISKONTOSUZARATOPLAM { get; set; }
        public static double ISKONTOSUZKDVTUTARI { get; set; }
        public static double ISKONTOSUZGENELTOPLAM { get; set; }
        public static string ACIKLAMA { get; set; }
        public static string DOVIZTIPI { get; set; }
        public static double DOVIZKURU { get; set; }
        public static double DOVIZTUTARI { get; set; }
        /// <summary>
        /// AKTARILDI, IPTAL, FATURALASTIMI, KDVDAHILMI, SMSSTATUS and EPOSTAGONDERILDIMI are int,
        /// not bool; the reset sets each to 0, and any other value is whatever a caller stores.
        /// </summary>
        public static int AKTARILDI { get; set; }
        public static int IPTAL { get; set; }
        /// <summary>
        /// KDV1 to KDV5 each pair with a matching TOPLAM property; nothing here keeps a pair
        /// consistent, and the reset simply zeroes both halves.
        /// </summary>
        public static double KDV1 { get; set; }
        public static double KDV1TOPLAM { get; set; }
        public static double KDV2 { get; set; }
        public static double KDV2TOPLAM { get; set; }
        public static double KDV3 { get; set; }
        public static double KDV3TOPLAM { get; set; }
        public static double KDV4 { get; set; }
        public static double KDV4TOPLAM { get; set; }
        public static double KDV5 { get; set; }
        public static double KDV5TOPLAM { get; set; }
        public static double EVRAKTIPI { get; set; }
        public static int SUBEKODU { get; set; }
        public static int FATURALASTIMI { get; set; }
        public static string BAGLANANEVRAKTIPI { get; set; }
        public static string DEPOKODU { get; set; }
        public static string NORMALIADE { get; set; }
        public static string PLASIYERKODU { get; set; }
        public static string ODEMETIPI { get; set; }
        public static string OZELKOD { get; set; }
        public static string IRSALIYESERI { get; set; }
        public static double IRSALIYENO { get; set; }
        public static string SEVKMUSTERIKODU { get; set; }
        /// <summary>
        /// ISKONTO1 to ISKONTO3 follow the same pairing with their TOPLAM properties and are
        /// likewise only zeroed here.
        /// </summary>
        public static double ISKONTO1 { get; set; }
        public static double ISKONTO1TOPLAM { get; set; }
        public static double ISKONTO2 { get; set; }
        public static double ISKONTO2TOPLAM { get; set; }
        public static double ISKONTO3 { get; set; }
        public static double ISKONTO3TOPLAM { get; set; }
        public static int ADRESNO { get; set; }
        public static double SHARATOPLAM { get; set; }
        public static double SHKDVTUTARI { get; set; }
        public static double SHGENELTOPLAM { get; set; }
        public static int ZAMAN { get; set; }
        public static int KALEMADEDI { get; set; }
        public static DateTime TESLIMTARIHI { get; set; }
        public static int KDVDAHILMI { get; set; }
        public static string ISARETKOY { get; set; }
        public static string PROJEKODU { get; set; }
        public static string YETKIKODU { get; set; }
        public static int TERMINALID { get; set; }
        public static string DOVIZKODU { get; set; }
        public static string KOSULKODU { get; set; }
        /// <summary>
        /// ENLEM and BOYLAM reset to 0, so a stored position of 0,0 cannot be told apart from one
        /// that was never set.
        /// </summary>
        public static double ENLEM { get; set; }
        public static double BOYLAM { get; set; }
        public static string GUVENLIKKODU { get; set; }
        public static int SMSSTATUS { get; set; }
        public static double TEVKIFATORANI { get; set; }
        public static double TEVKIFATTUTARI { get; set; }
        public static int EPOSTAGONDERILDIMI { get; set; }
        public static string EPOSTAACIKLAMA { get; set; }
        public static int YAZDIRMASAYISI { get; set; }
        public static string TAKIPNO { get; set; }
        public static string GOOGLEADRES { get; set; }
        public static string HEDEFDEPOKODU { get; set; }

        /// <summary>
        /// Returns every property to its blank value: numbers to 0, strings to the empty string,
        /// dates to DateTime.Today. Each property is assigned by its own line, so a property added
        /// to the class keeps its old value across resets unless a matching line is added here.
        /// </summary>
        public static void BaslangicDegerleriniYukle()
        {
            ID = 0;
            // Strings become empty rather than null, so after a reset they can be compared or
            // concatenated without null checks.
            EVRAKSERI = "";
            EVRAKSIRA = 0;
            MUSTERIKODU = "";
            UNVAN = "";
            TIPI = "";
            FISNO = "";
            // DateTime.Today is read at the moment of the call, so a header reset just before
            // midnight keeps the earlier day when read later.
            TARIH = DateTime.Today;
            ODEMETARIHI = DateTime.Today;
            MALFAZLASIKDV = 0;
            MUSTERIISKONTOTOPLAMI = 0;
            EVRAKISKONTOTOPLAMI = 0;
            URUNISKONTOSUTOPLAMI = 0;
            ARATOPLAM = 0;
            KDVTUTARI = 0;
            GENELTOPLAM = 0;
            ISKONTOSUZARATOPLAM = 0;
            ISKONTOSUZKDVTUTARI = 0;
            ISKONTOSUZGENELTOPLAM = 0;
            ACIKLAMA = "";
            DOVIZTIPI = "";
            DOVIZKURU = 0;
            DOVIZTUTARI = 0;
            AKTARILDI = 0;
            IPTAL = 0;
            KDV1 = 0;
            KDV1TOPLAM = 0;
            KDV2 = 0;
            KDV2TOPLAM = 0;
            KDV3 = 0;
            KDV3TOPLAM = 0;
            KDV4 = 0;
            KDV4TOPLAM = 0;
            KDV5 = 0;
            KDV5TOPLAM = 0;
            EVRAKTIPI = 0;
            SUBEKODU = 0;
            FATURALASTIMI = 0;
            BAGLANANEVRAKTIPI = "";
            DEPOKODU = "";
            NORMALIADE = "";
            PLASIYERKODU = "";
            ODEMETIPI = "";
            OZELKOD = "";
            IRSALIYESERI = "";
            IRSALIYENO = 0;
            SEVKMUSTERIKODU = "";
            ISKONTO1 = 0;
            ISKONTO1TOPLAM = 0;
            ISKONTO2 = 0;
            ISKONTO2TOPLAM = 0;
            ISKONTO3 = 0;
            ISKONTO3TOPLAM = 0;
            ADRESNO = 0;
            SHARATOPLAM = 0;
            SHKDVTUTARI = 0;
            SHGENELTOPLAM = 0;
            ZAMAN = 0;
            KALEMADEDI = 0;
            TESLIMTARIHI = DateTime.Today;
            KDVDAHILMI = 0;
            ISARETKOY = "";
            PROJEKODU = "";
            YETKIKODU = "";
            TERMINALID = 0;
            DOVIZKODU = "";
            KOSULKODU = "";
            ENLEM = 0;
            BOYLAM = 0;
            GUVENLIKKODU = "";
            SMSSTATUS = 0;
            TEVKIFATORANI = 0;
            TEVKIFATTUTARI = 0;
            EPOSTAGONDERILDIMI = 0;
            EPOSTAACIKLAMA = "";
            YAZDIRMASAYISI = 0;
            TAKIPNO = "";
            GOOGLEADRES = "";
            HEDEFDEPOKODU = "";

        }
    }
}
