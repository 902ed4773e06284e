/*
 * Formats decimal strings and runs small parameterized lookups against local SQL Server Compact
 * databases whose connection strings are static members of frmGiris, and holds shared settings in
 * static properties. Each lookup opens its own SqlCeConnection, reads at most the first row,
 * closes the connection and, on most failures, returns a fixed default instead of throwing, so
 * callers cannot tell a missing row from an error. On success the three login checks write shared
 * static state (frmGiris.plasiyerAcilisMenu or PlasiyerBilgileri.yoneticiSifre), which later code
 * reads. PlasiyerBilgileri and BTHizAyarlari keep every value in static properties, and creating
 * an instance resets them to defaults, so an instance created after values are loaded overwrites
 * those values. Ozellikler, CariBilgisi and StokBilgisi are plain property holders.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;



using System.Data.SqlServerCe;

namespace TorbeLix
{
    /// <summary>
    /// Mixes static helpers with instance login checks; the class declares no fields, so any new
    /// clsLogin() can call the instance methods.
    /// </summary>
    class clsLogin
    {



        /// <summary>
        /// Returns the number as text with a comma separator and at most uzunluk digits after it,
        /// truncating rather than rounding. Example: ("12.567", 2) becomes "12,567", the integer
        /// part "12" is kept, and the first two fraction digits give "12,56". Input without a
        /// separator just gets ",00" appended, whatever uzunluk is.
        /// </summary>
        public static string sayiCevir(string sayi, int uzunluk)
        {
            string kusurat = "0";
            string ondalik = "0";
            string cevrilmis = "0";
            // Accepts either '.' or ',' as the separator by turning every dot into a comma; if
            // there are several separators, the first one splits the text.
            sayi = sayi.Replace('.', ',');

            int v = sayi.IndexOf(",");

            int uz = 0;

            if (v != -1)
            {
                try
                {
                    // The fifteen padding zeros make sure the Substring calls below have enough
                    // characters, so "12,5" with uzunluk 2 yields "12,50" instead of throwing.
                    sayi = sayi + "000000000000000";
                    // Only the integer part is parsed and reformatted through Single, so leading
                    // zeros drop ("007,5" gives kusurat "7"); an empty integer part, as in ",5",
                    // makes Parse throw and the result becomes "0,00".
                    kusurat = Single.Parse(sayi.Substring(0, v)).ToString();
                    // Puts the minus back when reformatting the integer part lost it, so a
                    // negative input keeps its sign in the result.
                    if (sayi.StartsWith("-") && !kusurat.StartsWith("-")) kusurat = "-" + kusurat;
                    // uz is the padded length minus kusurat and the comma; when kusurat is no
                    // longer than the original integer part, the padding makes it at least
                    // fifteen, so the first branch is taken only for uzunluk values that large or
                    // larger.
                    uz = sayi.Length - kusurat.Length - 1;

                    if (uz <= uzunluk)
                    {
                        ondalik = sayi.Substring(v + 1, uz);
                    }
                    else
                    {
                        ondalik = sayi.Substring(v + 1, uzunluk);
                    }
                    cevrilmis = kusurat + "," + ondalik;
                }
                catch
                {
                    // Any parse or Substring failure collapses to "0,00", regardless of uzunluk.
                    cevrilmis = "0,00";
                }

                return cevrilmis;

            }
            else if (v == -1)
            {
                // Without a separator the text is returned unchanged plus ",00"; it is not checked
                // to be a number.
                return sayi + ",00";
            }
            else
            {
                return sayi;
            }

        }



        /// <summary>
        /// Has the database compute the whole-day difference from refTarih1 to refTarih2 with
        /// DATEDIFF, so the strings must be in a form the SQL Compact engine converts to dates. A
        /// refTarih2 two days after refTarih1 gives 2, and swapping them gives -2. An empty value,
        /// no row, or any failure (bad date text, unreachable database) returns 0, the same as two
        /// equal days.
        /// </summary>
        public static int ikiGunFarki(string refTarih1, string refTarih2)
        {

            SqlCeConnection myConn = new SqlCeConnection(frmGiris.ceConnStringNorvelia); ;
            try
            {
                myConn.Open();
                string SqlSorgusu = "";
                SqlSorgusu = "SELECT DATEDIFF(DAY,@refTarih1,@refTarih2)AS GUNFARKI";

                SqlCeCommand myCommand = new SqlCeCommand(SqlSorgusu, myConn);
                // A null argument becomes DBNull, DATEDIFF then yields NULL, which reads as an
                // empty string below and gives 0.
                myCommand.Parameters.AddWithValue("@refTarih1", (object)refTarih1 ?? DBNull.Value);
                myCommand.Parameters.AddWithValue("@refTarih2", (object)refTarih2 ?? DBNull.Value);
                SqlCeDataReader myReader = myCommand.ExecuteReader();



                int gun = 0;
                if (myReader.Read())
                {
                    if (myReader["GUNFARKI"].ToString() == "")
                    {
                        gun = 0;
                    }
                    else
                    {
                        gun = int.Parse(myReader["GUNFARKI"].ToString());
                    }
                }
                else
                {
                    gun = 0;
                }
                myReader.Close();
                myConn.Close();

                return gun;

            }
            catch
            {
                myConn.Close();
                return 0;
            }

        }




        /// <summary>
        /// Returns the customer's balance as SUM(BORC-ALACAK) over CARIHAREKETLER rows whose IPTAL
        /// is '0': debits of 500 and 200 against a credit of 300 give 400, and a negative result
        /// means ALACAK outweighs BORC. ISNULL turns a customer with no rows into 0 instead of
        /// NULL; any failure also returns 0.
        /// </summary>
        public static float musterininNetBorcuAlacagi(string musterikodu,string tarih)
        {

            SqlCeConnection myConn = new SqlCeConnection(frmGiris.ceConnStringNorvelia); ;
            try
            {
                myConn.Open();
                string SqlSorgusu = "SELECT ISNULL(SUM(BORC-ALACAK),0)AS TOPLAM FROM CARIHAREKETLER WHERE MUSTERIKODU=@musterikodu AND IPTAL='0'";

                SqlCeCommand myCommand = new SqlCeCommand(SqlSorgusu, myConn);
                myCommand.Parameters.AddWithValue("@musterikodu", (object)musterikodu ?? DBNull.Value);
                SqlCeDataReader myReader = myCommand.ExecuteReader();



                float netborc = 0;

                
                if (myReader.Read())
                {
                    if (myReader["TOPLAM"].ToString() == "")
                    {
                        netborc = 0;
                    }
                    else
                    {
                        // float holds about seven significant digits, so large sums lose precision
                        // in the returned value.
                        netborc = float.Parse(myReader["TOPLAM"].ToString());
                    }
                }
                else
                {
                    netborc = 0;
                }
                myReader.Close();
                myConn.Close();

                return netborc;

            }
            catch
            {
                myConn.Close();
                return 0;
            }

        }

        /// <summary>
        /// Reads ODEMETARIHI from a STOKHAR row matching the customer, document series and
        /// sequence; when no row matches, tarih parsed as a date is returned instead. TOP (1) has
        /// no ORDER BY, so if matching rows differ in ODEMETARIHI, which one is returned is up to
        /// the engine.
        /// </summary>
        public static DateTime evrakOdemetarihi(string evrakSeri, string evrakSira, string musteriKodu, string tarih)
        {

            SqlCeConnection myConn = new SqlCeConnection(frmGiris.ceConnStringNorvelia); ;
            try
            {
                myConn.Open();
                string SqlSorgusu = "SELECT TOP (1) ODEMETARIHI FROM STOKHAR WHERE MUSTERIKODU=@musteriKodu AND EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira";

                SqlCeCommand myCommand = new SqlCeCommand(SqlSorgusu, myConn);
                myCommand.Parameters.AddWithValue("@musteriKodu", (object)musteriKodu ?? DBNull.Value);
                myCommand.Parameters.AddWithValue("@evrakSeri", (object)evrakSeri ?? DBNull.Value);
                myCommand.Parameters.AddWithValue("@evrakSira", (object)evrakSira ?? DBNull.Value);
                SqlCeDataReader myReader = myCommand.ExecuteReader();



                DateTime odemeTarihi = DateTime.Parse("01/01/1900");


                if (myReader.Read())
                {
                    // A NULL ODEMETARIHI reads as an empty string, so Parse throws here and the
                    // catch returns tarih instead.
                    odemeTarihi = DateTime.Parse(myReader["ODEMETARIHI"].ToString());
                }
                else
                {
                    odemeTarihi = DateTime.Parse(tarih);
                }
                myReader.Close();
                myConn.Close();

                return odemeTarihi;

            }
            catch
            {
                myConn.Close();
                // This Parse runs inside the catch, so an unparsable tarih throws to the caller
                // rather than being absorbed.
                return DateTime.Parse(tarih);
            }

        }

        /// <summary>
        /// Checks a code and password against PLASIYERLER in the database at ceConnStringSirket; a
        /// matching row returns true and copies its ACILISMENU into frmGiris.plasiyerAcilisMenu.
        /// Wrong credentials, an unreachable database or any query error return false.
        /// </summary>
        public bool kullaniciGirisKontrol(string kullaniciAdi, string sifre, string sirket)
        {
            bool durum = false;
            SqlCeConnection myConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                myConn.Open();

                SqlCeCommand myCommand = new SqlCeCommand("SELECT * FROM PLASIYERLER WHERE PLASIYERKODU=@kullaniciAdi AND PLASIYERSIFRE=@sifre", myConn);
                myCommand.Parameters.AddWithValue("@kullaniciAdi", (object)kullaniciAdi ?? DBNull.Value);
                myCommand.Parameters.AddWithValue("@sifre", (object)sifre ?? DBNull.Value);
                SqlCeDataReader myReader = myCommand.ExecuteReader();

                if (myReader.Read())
                {
                    durum = true;     
                    // The inner try keeps the login valid when the row has no ACILISMENU column:
                    // reading an unknown column throws, and "ANA MENU" is stored instead.
                    try
                    {
                        frmGiris.plasiyerAcilisMenu = myReader["ACILISMENU"].ToString();
                    }
                    catch
                    {
                        frmGiris.plasiyerAcilisMenu = "ANA MENU";
                    
                    }
                }

                myReader.Close();
                myConn.Close();
            }
            catch
            {
                
                myConn.Close();
            }
            return durum;
        }
        /// <summary>
        /// Same check against KULLANICILAR in the ceConnStringNorvelia database, accepting only
        /// rows with AKTIF=1. durum is set before ACILISMENU is read, so if that read throws, the
        /// outer catch still returns true and plasiyerAcilisMenu keeps its earlier value.
        /// </summary>
        public bool kullaniciGirisKontrol_(string kullaniciAdi, string sifre,string sirket)
        {
            bool durum = false;
            SqlCeConnection myConn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                myConn.Open();

                SqlCeCommand myCommand = new SqlCeCommand("SELECT * FROM KULLANICILAR WHERE KULLANICIADI=@kullaniciAdi AND SIFRE=@sifre AND AKTIF=1", myConn);
                myCommand.Parameters.AddWithValue("@kullaniciAdi", (object)kullaniciAdi ?? DBNull.Value);
                myCommand.Parameters.AddWithValue("@sifre", (object)sifre ?? DBNull.Value);
                SqlCeDataReader myReader = myCommand.ExecuteReader();

                if (myReader.Read())
                {
                    durum = true;     
                    frmGiris.plasiyerAcilisMenu = myReader["ACILISMENU"].ToString();
                        
                }

                myReader.Close();
                myConn.Close();
            }
            catch 
            {
                myConn.Close();
            }
            return durum;
        }

        /// <summary>
        /// Matches the code against YONETICISIFRE instead of PLASIYERSIFRE; on success the entered
        /// password is kept in the static PlasiyerBilgileri.yoneticiSifre until reassigned, for
        /// example by the PlasiyerBilgileri constructor, which sets it to an empty string.
        /// </summary>
        public bool yoneticiGirisKontrol(string kullaniciAdi, string sifre, string sirket)
        {
            bool durum = false;
            SqlCeConnection myConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                myConn.Open();

                SqlCeCommand myCommand = new SqlCeCommand("SELECT * FROM PLASIYERLER WHERE PLASIYERKODU=@kullaniciAdi AND YONETICISIFRE=@sifre", myConn);
                myCommand.Parameters.AddWithValue("@kullaniciAdi", (object)kullaniciAdi ?? DBNull.Value);
                myCommand.Parameters.AddWithValue("@sifre", (object)sifre ?? DBNull.Value);
                SqlCeDataReader myReader = myCommand.ExecuteReader();

                if (myReader.Read())
                {
                    durum = true;
                    PlasiyerBilgileri.yoneticiSifre = sifre;
                }

                myReader.Close();
                myConn.Close();
            }
            catch
            {
                myConn.Close();
            }
            return durum;
        }

        /// <summary>
        /// Returns the DOVIZKURU of the DOVIZLER row whose KODU matches. kur starts at 1, so an
        /// unknown code, a failed parse or an unreachable database yields rate 1, which leaves any
        /// amount multiplied by it unchanged.
        /// </summary>
        public static float dovizKuru( string dovizKodu)
        {
            SqlCeConnection myConn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            float kur = 1;
            try
            {
                myConn.Open();

                string sqlSorgusu = "SELECT * FROM DOVIZLER WHERE KODU=@dovizKodu";

                SqlCeCommand myCommand = new SqlCeCommand(sqlSorgusu, myConn);
                myCommand.Parameters.AddWithValue("@dovizKodu", (object)dovizKodu ?? DBNull.Value);
                SqlCeDataReader myReader = myCommand.ExecuteReader();

                if (myReader.Read())
                {
                    kur = float.Parse(myReader["DOVIZKURU"].ToString());
                }


                myConn.Close();
            }
            catch
            {
                myConn.Close();
            }
            return kur;
        }


        


    }

    /// <summary>
    /// Keeps its settings in static properties shared across the process; instances carry no data
    /// of their own.
    /// </summary>
    class PlasiyerBilgileri
    {
        /// <summary>
        /// Resets the shared static settings to defaults and discards anything loaded earlier: bool
        /// flags false except depoBirimDegistirme, limits and discounts 0, cash codes "0", printers
        /// EPSONLX300 and ADP400. plasiyerCikisDepo, negatifMiktar, dil, aktarimTipi, anaBirim,
        /// uzerineEklensin, the third discount group and the Degistirme flags are not touched and
        /// keep whatever they held.
        /// </summary>
        public PlasiyerBilgileri()
        {
            plasiyeriadeDepo = "0";

            plasiyeriadeDepo = "0";
            nakitKasaKodu = "0";
            krediKartiKasaKodu = "0";
            cekKasaKodu = "0";
            senetKasaKodu = "0";
            digerKasaKodu = "0";

            irsaliyeSeri = "";
            irsaliyeSira = "";
            // Formatting to whole seconds and parsing back drops the sub-second part of the
            // current time.
            irsaliyeTarihi = DateTime.Parse(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            fiyataMudahale = false;
            iskontoyaMudahale = false;
            kampanyayaMudahale = false;
            negatifSatis = false;
            satisIptal = false;
            siparisIptal = false;
            tahsilatIptal = false;
            ziyaretBarkod = false;
            ikinciBirim = false;
            seriOkuma = false;
            rotaliMi = false;
            depoBirimDegistirme = true;


            acilisFormu = "";
            adi = "";

            satirIskontoLimiti = false;
            satirIsk1Limiti = 0;
            satirIsk2Limiti = 0;
            satirIsk3Limiti = 0;
            satirIsk4Limiti = 0;
            satirIsk5Limiti = 0;

            evrakAltiIskontoLimiti = false;
            evrakAltiIsk1Limiti = 0;
            evrakAltiIsk2Limiti = 0;
            evrakAltiIsk3Limiti = 0;


            sevkDuzenleme = false;
            dinamikDepo = false;
            tumMusteriler = 0;
            acilisMenu = "";

            faturaImza = false;
            siparisImza = false;
            irsaliyeImza = false;
            tahsilatImza = false;
            teslimatImza = false;
            malGirisFazlaIzin = false;

            gpsTipi = gpsTipleri.STANDART;

            terminalModeli = terminalModelleri.M350;

            yazici1 = yaziciTipleri.EPSONLX300;
            yazici2 = yaziciTipleri.ADP400;

            siparisOnline = false;
            faturaOnline = false;
            tahsilatOnline = false;
            gpsOnline = false;


            iskontoBakiyeLimiti = 0;
            // Discount conditions are stored as enum names, here the text "NAKIT", so comparisons
            // against them must use the name rather than the numeric value.
            iskontoSarti =odemeTipleri.NAKIT.ToString();
            iskontoZorunlu = 0;
            iskonto1 = 0;
            iskonto2 = 0;
            iskonto3 = 0;



            iskontoBakiyeLimiti2 = 0;
            iskontoSarti2 = odemeTipleri.NAKIT.ToString();
            iskontoZorunlu2 = 0;
            iskonto4 = 0;
            iskonto5 = 0;
            iskonto6 = 0;

            cariHareketHepsi = false;

            digerDepolar = "";
            digerDepolar2 = "";
            yoneticiSifre="";
        }



        /// <summary>
        /// Static auto-properties start as null, false or 0 until the constructor or other code
        /// assigns them; plasiyerCikisDepo is left null by the constructor.
        /// </summary>
        public static string plasiyerCikisDepo { get; set; }

        public static string plasiyeriadeDepo { get; set; }

        public static string nakitKasaKodu { get; set; }
        public static string krediKartiKasaKodu { get; set; }
        public static string cekKasaKodu { get; set; }
        public static string senetKasaKodu { get; set; }
        public static string digerKasaKodu { get; set; }

        public static string irsaliyeSeri { get; set; }
        public static string irsaliyeSira { get; set; }

        public static DateTime irsaliyeTarihi { get; set; }


        public static bool fiyataMudahale { get; set; }
        public static bool iskontoyaMudahale { get; set; }
        public static bool kampanyayaMudahale { get; set; }
        public static bool negatifSatis { get; set; }
        public static bool satisIptal { get; set; }
        public static bool siparisIptal { get; set; }
        public static bool tahsilatIptal { get; set; }
        public static bool ziyaretBarkod { get; set; }
        public static bool ikinciBirim { get; set; }
        public static bool seriOkuma { get; set; }
        public static bool rotaliMi { get; set; }



        public static string acilisFormu { get; set; }
        public static string adi { get; set; }


        public static bool satirIskontoLimiti { get; set; }
        public static float satirIsk1Limiti { get; set; }
        public static float satirIsk2Limiti { get; set; }
        public static float satirIsk3Limiti { get; set; }
        public static float satirIsk4Limiti { get; set; }
        public static float satirIsk5Limiti { get; set; }

        public static bool evrakAltiIskontoLimiti { get; set; }
        public static float evrakAltiIsk1Limiti { get; set; }
        public static float evrakAltiIsk2Limiti { get; set; }
        public static float evrakAltiIsk3Limiti { get; set; }

        public static bool depoBirimDegistirme { get; set; }
        public static bool sevkDuzenleme { get; set; }
        public static bool dinamikDepo { get; set; }
        public static string acilisMenu { get; set; }
        public static int tumMusteriler { get; set; }

        public static bool faturaImza { get; set; }
        public static bool siparisImza { get; set; }
        public static bool irsaliyeImza { get; set; }
        public static bool tahsilatImza { get; set; }
        public static bool teslimatImza { get; set; }
        public static bool malGirisFazlaIzin { get; set; }


        /// <summary>
        /// Backed by byte, members take values from 0 upward in declaration order, so inserting or
        /// reordering members changes the number of every later one.
        /// </summary>
        public enum gpsTipleri :byte
        {
            STANDART,
            PIDION1300,
            PIDION1500,
            PIDION6000,
            CN50
        }

        public static gpsTipleri gpsTipi { get; set; }



        /// <summary>
        /// Also byte-backed and numbered from 0; PIDION1300, PIDION1500, PIDION6000 and CN50 share
        /// names with gpsTipleri members but are values of a separate type with different numbers.
        /// </summary>
        public enum terminalModelleri :byte
        {
            MC35,
            MC65,
            MC55,
            M342,
            M350,
            M3WM,
            M36700,
            M3ORANGE,
            M3SMART,
            M3POS,
            M3WHITE,
            PIDION1300,
            PIDION1500,
            PIDION5000,
            PIDION6000,
            CASIOIT600,
            CASIOIT800,
            CASIODTX10,
            UNITECHPA690,
            OPTICONH21,
            CN50,
            H21,
            H22
        }

        public static terminalModelleri terminalModeli { get; set; }


        /// <summary>
        /// yazici1 and yazici2 both use this type; the constructor sets them to EPSONLX300 (value
        /// 0) and ADP400 (value 1).
        /// </summary>
        public enum yaziciTipleri:byte
        {
            EPSONLX300,
            ADP400,
            LUKHAN,
            ARGOX3230B,
            JOLIMARK,
            OKI,
            PIDION1300,
            PIDION1500,
            M3POS,
            EPSONTMU295,
            ZEBRAMZ320,
            WOOSIM,
            QSPRINTER,
            STANDART,
            JCM37W
        }


        public static yaziciTipleri yazici1 { get; set; }
        public static yaziciTipleri yazici2 { get; set; }

        public static string digerDepolar { get; set; }
        public static string digerDepolar2 { get; set; }

 
        public static string yoneticiSifre{get;set;}

        public static float negatifMiktar { get; set; }


        /// <summary>
        /// dil is not reset by the constructor; until assigned it reads as TR, the zero value.
        /// </summary>
        public enum dilSecenekleri :byte
        {
            TR,
            NL,
            EN,
            DE
        }

        public static dilSecenekleri dil { get; set; }


        /// <summary>
        /// ACIK is the zero value, so an unassigned odemeTipleri reads as ACIK, while the
        /// constructor's default condition NAKIT is value 1.
        /// </summary>
        public enum odemeTipleri :byte
        {
            ACIK,
            NAKIT,
            KREDIKARTI,
            CEK,
            SENET,
            HEPSI,
            ALVER
        }


        public static bool siparisOnline { get; set; }
        public static bool faturaOnline { get; set; }
        public static bool tahsilatOnline { get; set; }
        public static bool gpsOnline { get; set; }




        /// <summary>
        /// The three discount groups each have a balance limit, a condition string, an int value
        /// and three rates; the constructor resets only the first two groups.
        /// </summary>
        public static float iskontoBakiyeLimiti { get; set; }
        public static string iskontoSarti { get; set; }
        public static int iskontoZorunlu { get; set; }
        public static float iskonto1 { get; set; }
        public static float iskonto2 { get; set; }
        public static float iskonto3 { get; set; }
        public static float iskontoBakiyeLimiti2 { get; set; }
        public static string iskontoSarti2 { get; set; }
        public static int iskontoZorunlu2 { get; set; }
        public static float iskonto4 { get; set; }
        public static float iskonto5 { get; set; }
        public static float iskonto6 { get; set; }
        public static string aktarimTipi { get; set; }



        public static float iskontoBakiyeLimiti3 { get; set; }
        public static string iskontoSarti3 { get; set; }
        public static int iskontoZorunlu3 { get; set; }
        public static float iskonto7 { get; set; }
        public static float iskonto8 { get; set; }
        public static float iskonto9 { get; set; }


        public static bool anaBirim { get; set; }
        public static bool uzerineEklensin { get; set; }

        public static bool faturaDegistirme { get; set; }
        public static bool irsaliyeDegistirme { get; set; }
        public static bool siparisDegistirme { get; set; }
        public static bool datDegistirme { get; set; }
        public static bool tahsilatDegistirme { get; set; }

        public static bool cariHareketHepsi { get; set; }

        
    }

    /// <summary>
    /// Static port parameters; the constructor resets them to port 1, 9600 baud, 8 data bits,
    /// parity value 0 and 1 stop bit, overwriting any values set before it runs, as
    /// PlasiyerBilgileri does.
    /// </summary>
    class BTHizAyarlari
    {
        public BTHizAyarlari()
        {
            btport = 1;
            btbaudrate = 9600;
            btdatabit = 8;
            btparitybit = 0;
            btstopbit = 1;
            
        }

        public static int btport { get; set; }
        /// <summary>
        /// The unsigned and byte types bound what can be stored: a negative baud rate cannot be
        /// held, and the bit settings fit 0 to 255.
        /// </summary>
        public static UInt32 btbaudrate { get; set; }
        public static byte btdatabit { get; set; }
        public static byte btparitybit { get; set; }
        public static byte btstopbit { get; set; }

    }



    /// <summary>
    /// Pairs one CariBilgisi and one StokBilgisi; both are null until assigned, and because
    /// StokBilgisi derives from CariBilgisi, Stok has its own satisDursun independent of Cari's.
    /// </summary>
    class Ozellikler
    {
        public CariBilgisi Cari
        {
            get;
            set;
        }
        public StokBilgisi Stok
        {
            get;
            set;
        }
    }

    public class CariBilgisi
    {
        public bool satisDursun
        {
            get;
            set;
        }
    }

    /// <summary>
    /// All members are plain storage with no validation; string properties start null and float
    /// properties start at 0.
    /// </summary>
    public class StokBilgisi : CariBilgisi
    {
        /// <summary>
        /// Backing field for aracStokMiktari; the property adds no checks, so negative or
        /// fractional quantities are stored as given.
        /// </summary>
        private float _aracStokMiktari;


        public float aracStokMiktari
        {
            get
            {
                return this._aracStokMiktari;
            }
            set
            {
                this._aracStokMiktari = value;
            }
        }

        public string stokKodu
        {
            get;
            set;
        }

        public string stokAdi
        {
            get;
            set;
        }

        public string barkod
        {
            get;
            set;
        }

        public string stokBirim
        {
            get;
            set;
        }

        public string stokDepoKodu
        {
            get;
            set;
        }

        public string anaKategoriKodu
        {
            get;
            set;
        }

        public float pKdv
        {
            get;
            set;
        }

        public float piadeKdv
        {
            get;
            set;
        }

        public float alisKdv
        {
            get;
            set;
        }

        public float satisKdv
        {
            get;
            set;
        }

        public float iadeKdv
        {
            get;
            set;
        }

    }

}
