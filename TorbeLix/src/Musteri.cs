/*
 * Keeps one customer record as process-wide static state and fills it either with defaults or from
 * the MUSTERI table of a SQL Server Compact database. BaslangicDegerleriniYukle sets every
 * property to a fixed default and touches no database. MusteriBilgileriYukle opens a connection
 * built from frmGiris.ceConnStringSirket, selects a row whose MUSTERIKODU equals the given code
 * and copies its columns into the properties. If opening, querying or parsing throws, it closes
 * the connection and falls back to the defaults, so a failed load does not leave a half-filled
 * record. If no row matches, nothing is assigned and the previous values stay in place.
 */
using System;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    /// <summary>
    /// Every member is static, so only one customer is held at a time. A load or reset changes the
    /// values seen by all code that reads this class.
    /// </summary>
    public static class Musteri
    {
        /// <summary>
        /// Holds the row's ID column after a load and 0 after a reset.
        /// </summary>
        public static int ID { get; set; }
        public static string MUSTERIKODU { get; set; }
        public static string TELEFON { get; set; }
        public static string IL { get; set; }
        public static string UNVAN { get; set; }
        public static string TIPI { get; set; }
        public static string ADRES { get; set; }
        public static string ILCE { get; set; }
        public static string ULKEKODU { get; set; }
        public static string VERGIDAIRESI { get; set; }
        public static string VERGINUMARASI { get; set; }
        public static string FAKS { get; set; }
        public static string POSTAKODU { get; set; }
        /// <summary>
        /// The double properties are read from the table through DOUBLE.Parse on the column's
        /// string form, and a reset sets each of them to 0.
        /// </summary>
        public static double RISKSINIRI { get; set; }
        public static double TEMINATI { get; set; }
        public static double ALACAK { get; set; }
        public static double BORC { get; set; }
        /// <summary>
        /// BAKIYE is reset to 0 but is not among the columns MusteriBilgileriYukle reads, so after
        /// a load it keeps whatever value it had before.
        /// </summary>
        public static double BAKIYE { get; set; }
        public static double ISKONTOORANI { get; set; }
        public static double ORTALAMAVADE { get; set; }
        public static string PLASIYERKODU { get; set; }
        public static string EMAIL { get; set; }
        public static string WEB { get; set; }
        /// <summary>
        /// The route values come in four numbered pairs, ROTAHAFTA1 to 4 and ROTASIRA1 to 4. Each
        /// is read from its own column and reset to 0.
        /// </summary>
        public static int ROTAHAFTA1 { get; set; }
        public static int ROTAHAFTA2 { get; set; }
        public static int ROTAHAFTA3 { get; set; }
        public static int ROTAHAFTA4 { get; set; }
        public static int ROTASIRA1 { get; set; }
        public static int ROTASIRA2 { get; set; }
        public static int ROTASIRA3 { get; set; }
        public static int ROTASIRA4 { get; set; }
        public static int AKTIF { get; set; }
        public static string TCKIMLIKNO { get; set; }
        public static string KARSIKODU { get; set; }
        public static int KARSIREF { get; set; }
        public static int AKTARILDI { get; set; }
        /// <summary>
        /// The DateTime properties are read through DATETIME.Parse. After a reset they hold the
        /// current local time, not a value from the table.
        /// </summary>
        public static DateTime KAYITZAMANI { get; set; }
        public static DateTime GUNCELLEMEZAMANI { get; set; }
        public static int SATISDURSUN { get; set; }
        public static double VADEORANI { get; set; }
        public static string OZELKODU { get; set; }
        public static string DOVIZTURU { get; set; }
        public static string ODEMEPLANI { get; set; }
        public static string ACIKLAMA { get; set; }
        public static string OZELKOD1 { get; set; }
        public static string OZELKOD2 { get; set; }
        public static string BANKASUBE1 { get; set; }
        public static string BANKASUBE2 { get; set; }
        public static string BANKASUBE3 { get; set; }
        public static string BANKAHESAP1 { get; set; }
        public static string BANKAHESAP2 { get; set; }
        public static string BANKAHESAP3 { get; set; }
        public static string BANKAADI1 { get; set; }
        public static string BANKAADI2 { get; set; }
        public static string BANKAADI3 { get; set; }
        public static int GIDILDIMI { get; set; }
        public static double ENLEM { get; set; }
        public static double BOYLAM { get; set; }
        public static string BARKOD { get; set; }
        public static string SIFRE { get; set; }
        public static DateTime ORTALAMAVADETARIHI { get; set; }
        public static string SEKTORKODU { get; set; }
        public static string ISKONTOKODU { get; set; }
        public static double ISKONTOORANI2 { get; set; }
        public static double ISKONTOORANI3 { get; set; }
        public static string GSM { get; set; }
        public static string UNVAN2 { get; set; }
        public static string SEGMENTKODU { get; set; }
        public static int RESMI { get; set; }
        public static int EFATURA { get; set; }
        public static int ANACARI { get; set; }
        public static string ANAMUSTERIKODU { get; set; }
        public static double GUNLUKLIMIT { get; set; }
        public static double HAFTALIKLIMIT { get; set; }
        public static double AYLIKLIMIT { get; set; }
        public static double YILLIKLIMIT { get; set; }
        public static DateTime ACILISSAATI { get; set; }
        public static DateTime KAPANISSAATI { get; set; }
        public static DateTime TESLIMSAATI { get; set; }
        public static string DEMIRBAS { get; set; }

        /// <summary>
        /// Puts every property back to its default: an empty string for text, 0 for doubles and for
        /// ints (with the exceptions noted below), and the current time for dates.
        /// MusteriBilgileriYukle calls it when a load throws.
        /// </summary>
        public static void BaslangicDegerleriniYukle()
        {
            ID = 0;
            MUSTERIKODU = "";
            TELEFON = "";
            IL = "";
            UNVAN = "";
            TIPI = "";
            ADRES = "";
            ILCE = "";
            ULKEKODU = "";
            VERGIDAIRESI = "";
            VERGINUMARASI = "";
            FAKS = "";
            POSTAKODU = "";
            RISKSINIRI = 0;
            TEMINATI = 0;
            ALACAK = 0;
            BORC = 0;
            BAKIYE = 0;
            ISKONTOORANI = 0;
            ORTALAMAVADE = 0;
            PLASIYERKODU = "";
            EMAIL = "";
            WEB = "";
            ROTAHAFTA1 = 0;
            ROTAHAFTA2 = 0;
            ROTAHAFTA3 = 0;
            ROTAHAFTA4 = 0;
            ROTASIRA1 = 0;
            ROTASIRA2 = 0;
            ROTASIRA3 = 0;
            ROTASIRA4 = 0;
            AKTIF = 0;
            TCKIMLIKNO = "";
            KARSIKODU = "";
            KARSIREF = 0;
            AKTARILDI = 0;
            // Each date default calls DateTime.Now on its own, so the stored times can differ by a
            // few ticks from one property to the next.
            KAYITZAMANI = DateTime.Now;
            GUNCELLEMEZAMANI = DateTime.Now;
            SATISDURSUN = 0;
            VADEORANI = 0;
            OZELKODU = "";
            DOVIZTURU = "";
            ODEMEPLANI = "";
            ACIKLAMA = "";
            OZELKOD1 = "";
            OZELKOD2 = "";
            BANKASUBE1 = "";
            BANKASUBE2 = "";
            BANKASUBE3 = "";
            BANKAHESAP1 = "";
            BANKAHESAP2 = "";
            BANKAHESAP3 = "";
            BANKAADI1 = "";
            BANKAADI2 = "";
            BANKAADI3 = "";
            GIDILDIMI = 0;
            ENLEM = 0;
            BOYLAM = 0;
            BARKOD = "";
            SIFRE = "";
            ORTALAMAVADETARIHI = DateTime.Now;
            SEKTORKODU = "";
            ISKONTOKODU = "";
            ISKONTOORANI2 = 0;
            ISKONTOORANI3 = 0;
            GSM = "";
            UNVAN2 = "";
            SEGMENTKODU = "";
            // RESMI here and ANACARI below start at 1, while every other int starts at 0.
            RESMI = 1;
            EFATURA = 0;
            ANACARI = 1;
            ANAMUSTERIKODU = "";
            GUNLUKLIMIT = 0;
            HAFTALIKLIMIT = 0;
            AYLIKLIMIT = 0;
            YILLIKLIMIT = 0;
            ACILISSAATI = DateTime.Now;
            KAPANISSAATI = DateTime.Now;
            TESLIMSAATI = DateTime.Now;
            DEMIRBAS = "";
        }

        /// <summary>
        /// Loads the customer whose MUSTERIKODU equals musteriKodu into the static properties. The
        /// connection object is created outside the try block, so an exception from its constructor
        /// is not caught here and reaches the caller.
        /// </summary>
        public static void MusteriBilgileriYukle(string musteriKodu)
        {
            // CONNECT TO DATABASE
            SqlCeConnection dbCon = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                // A failure to open the database is caught below and leaves the record at its
                // defaults.
                dbCon.Open();
                SqlCeCommand cm = new SqlCeCommand();
                //-- CONNECTION --
                cm.Connection = dbCon;

                //-- QUERY --
                cm.CommandText = "SELECT TOP (1) * FROM MUSTERI WHERE MUSTERIKODU=@musteriKodu";
                // The code is passed as a parameter, not spliced into the SQL text. A null code is
                // sent as an empty string, so it looks up a customer whose code is empty.
                cm.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");

                SqlCeDataReader myReader;
                // TOP (1) with no ORDER BY returns at most one row. If several rows share the
                // code, the query does not fix which one comes back.
                myReader = cm.ExecuteReader();
                // Read returns false when no row matches. In that case no property is assigned and
                // nothing is reset, so the record still holds the previous customer's values.
                if (myReader.Read())
                {
                    // Each non-text column goes through ToString and then the INTEGER, DOUBLE or
                    // DATETIME parse helper. An exception from any of them ends the load in the
                    // catch block, which discards the columns already copied.
                    ID = INTEGER.Parse(myReader["ID"].ToString());
                    MUSTERIKODU = myReader["MUSTERIKODU"].ToString();
                    TELEFON = myReader["TELEFON"].ToString();
                    IL = myReader["IL"].ToString();
                    UNVAN = myReader["UNVAN"].ToString();
                    TIPI = myReader["TIPI"].ToString();
                    ADRES = myReader["ADRES"].ToString();
                    ILCE = myReader["ILCE"].ToString();
                    ULKEKODU = myReader["ULKEKODU"].ToString();
                    VERGIDAIRESI = myReader["VERGIDAIRESI"].ToString();
                    VERGINUMARASI = myReader["VERGINUMARASI"].ToString();
                    FAKS = myReader["FAKS"].ToString();
                    POSTAKODU = myReader["POSTAKODU"].ToString();
                    RISKSINIRI = DOUBLE.Parse(myReader["RISKSINIRI"].ToString());
                    TEMINATI = DOUBLE.Parse(myReader["TEMINATI"].ToString());
                    ALACAK = DOUBLE.Parse(myReader["ALACAK"].ToString());
                    BORC = DOUBLE.Parse(myReader["BORC"].ToString());
                    ISKONTOORANI = DOUBLE.Parse(myReader["ISKONTOORANI"].ToString());
                    ORTALAMAVADE = DOUBLE.Parse(myReader["ORTALAMAVADE"].ToString());
                    PLASIYERKODU = myReader["PLASIYERKODU"].ToString();
                    EMAIL = myReader["EMAIL"].ToString();
                    WEB = myReader["WEB"].ToString();
                    ROTAHAFTA1 = INTEGER.Parse(myReader["ROTAHAFTA1"].ToString());
                    ROTAHAFTA2 = INTEGER.Parse(myReader["ROTAHAFTA2"].ToString());
                    ROTAHAFTA3 = INTEGER.Parse(myReader["ROTAHAFTA3"].ToString());
                    ROTAHAFTA4 = INTEGER.Parse(myReader["ROTAHAFTA4"].ToString());
                    ROTASIRA1 = INTEGER.Parse(myReader["ROTASIRA1"].ToString());
                    ROTASIRA2 = INTEGER.Parse(myReader["ROTASIRA2"].ToString());
                    ROTASIRA3 = INTEGER.Parse(myReader["ROTASIRA3"].ToString());
                    ROTASIRA4 = INTEGER.Parse(myReader["ROTASIRA4"].ToString());
                    AKTIF = INTEGER.Parse(myReader["AKTIF"].ToString());
                    TCKIMLIKNO = myReader["TCKIMLIKNO"].ToString();
                    KARSIKODU = myReader["KARSIKODU"].ToString();
                    KARSIREF = INTEGER.Parse(myReader["KARSIREF"].ToString());
                    AKTARILDI = INTEGER.Parse(myReader["AKTARILDI"].ToString());
                    KAYITZAMANI = DATETIME.Parse(myReader["KAYITZAMANI"].ToString());
                    GUNCELLEMEZAMANI = DATETIME.Parse(myReader["GUNCELLEMEZAMANI"].ToString());
                    SATISDURSUN = INTEGER.Parse(myReader["SATISDURSUN"].ToString());
                    // VADEORANI is a double property, but unlike the other double columns it is
                    // read through INTEGER.Parse.
                    VADEORANI = INTEGER.Parse(myReader["VADEORANI"].ToString());
                    OZELKODU = myReader["OZELKODU"].ToString();
                    DOVIZTURU = myReader["DOVIZTURU"].ToString();
                    ODEMEPLANI = myReader["ODEMEPLANI"].ToString();
                    ACIKLAMA = myReader["ACIKLAMA"].ToString();
                    OZELKOD1 = myReader["OZELKOD1"].ToString();
                    OZELKOD2 = myReader["OZELKOD2"].ToString();
                    BANKASUBE1 = myReader["BANKASUBE1"].ToString();
                    BANKASUBE2 = myReader["BANKASUBE2"].ToString();
                    BANKASUBE3 = myReader["BANKASUBE3"].ToString();
                    BANKAHESAP1 = myReader["BANKAHESAP1"].ToString();
                    BANKAHESAP2 = myReader["BANKAHESAP2"].ToString();
                    BANKAHESAP3 = myReader["BANKAHESAP3"].ToString();
                    BANKAADI1 = myReader["BANKAADI1"].ToString();
                    BANKAADI2 = myReader["BANKAADI2"].ToString();
                    BANKAADI3 = myReader["BANKAADI3"].ToString();
                    GIDILDIMI = INTEGER.Parse(myReader["GIDILDIMI"].ToString());
                    ENLEM = DOUBLE.Parse(myReader["ENLEM"].ToString());
                    BOYLAM = DOUBLE.Parse(myReader["BOYLAM"].ToString());
                    BARKOD = myReader["BARKOD"].ToString();
                    SIFRE = myReader["SIFRE"].ToString();
                    ORTALAMAVADETARIHI = DATETIME.Parse(myReader["ORTALAMAVADETARIHI"].ToString());
                    SEKTORKODU = myReader["SEKTORKODU"].ToString();
                    ISKONTOKODU = myReader["ISKONTOKODU"].ToString();
                    ISKONTOORANI2 = DOUBLE.Parse(myReader["ISKONTOORANI2"].ToString());
                    ISKONTOORANI3 = DOUBLE.Parse(myReader["ISKONTOORANI3"].ToString());
                    GSM = myReader["GSM"].ToString();
                    UNVAN2 = myReader["UNVAN2"].ToString();
                    SEGMENTKODU = myReader["SEGMENTKODU"].ToString();
                    RESMI = INTEGER.Parse(myReader["RESMI"].ToString());
                    EFATURA = INTEGER.Parse(myReader["EFATURA"].ToString());
                    ANACARI = INTEGER.Parse(myReader["ANACARI"].ToString());
                    ANAMUSTERIKODU = myReader["ANAMUSTERIKODU"].ToString();
                    GUNLUKLIMIT = DOUBLE.Parse(myReader["GUNLUKLIMIT"].ToString());
                    HAFTALIKLIMIT = DOUBLE.Parse(myReader["HAFTALIKLIMIT"].ToString());
                    AYLIKLIMIT = DOUBLE.Parse(myReader["AYLIKLIMIT"].ToString());
                    YILLIKLIMIT = DOUBLE.Parse(myReader["YILLIKLIMIT"].ToString());
                    ACILISSAATI = DATETIME.Parse(myReader["ACILISSAATI"].ToString());
                    KAPANISSAATI = DATETIME.Parse(myReader["KAPANISSAATI"].ToString());
                    TESLIMSAATI = DATETIME.Parse(myReader["TESLIMSAATI"].ToString());
                    // DEMIRBAS is the last column copied. A new property needs a line here and one
                    // in BaslangicDegerleriniYukle, or it keeps stale values after a load or a
                    // reset.
                    DEMIRBAS = myReader["DEMIRBAS"].ToString();
                }
                // The reader is closed before its connection. These closes run only on the success
                // path, which includes the case where no row matched.
                myReader.Close();
                dbCon.Close();
            }
            catch
            {
                // The bare catch takes every exception type from the try block. The connection is
                // closed first, then all properties are reset, overwriting any columns copied
                // before the failure. The caller gets no exception and cannot tell a failed load
                // from a customer with default values.
                dbCon.Close();
                BaslangicDegerleriniYukle();
            }
        }
    }

}
