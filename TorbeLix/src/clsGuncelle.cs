/*
 * Brings a local SQL CE database up to the current schema one numbered step at a time.
 * versiyonKontrol reads the stored step number from the VERSIYON table and falls back to 0 when it
 * can't. versiyonGuncelle then runs a fixed chain of steps. Each step runs only while the static
 * versiyon field is below its threshold, and raises the field to that threshold when it finishes.
 * Inside a step, most changes are wrapped in a table or column existence check through
 * clsIslemler, so running the step again adds nothing that is already there. From the 2088 step
 * on, each step also replaces the VERSIYON row with its own number. versiyonKontrol never assigns
 * versiyon, so the field has to be set before versiyonGuncelle runs; left at its default of 0,
 * every step runs.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TorbeLix
{
    /// <summary>
    /// A static-only class whose two methods share one piece of state, the versiyon field. Nothing
    /// in it creates an instance, and neither method takes parameters; versiyonGuncelle reads and
    /// advances the field, while versiyonKontrol only reports what the database holds.
    /// </summary>
    class clsGuncelle
    {
        /// <summary>
        /// The schema step that the update chain starts from and moves through. Until something
        /// assigns it, it holds the int default 0, which is below every threshold in
        /// versiyonGuncelle. Each finished step raises it to that step's threshold, so after an
        /// exception it holds the last step that completed. Because it is public and static, one
        /// value is shared by the whole process.
        /// </summary>
        public static int versiyon;

        /// <summary>
        /// YAZILIMIN BULUNDUGU CIHAZDAKI VERSIYONUNU KONTROL EDER GUNCELLEMEYI YUKLEME ESNASINDA GELEN VERSIYON NUMARASIYLA BIRLIKTE SAPILIR BURADAKI DEGERI HER YENI SURUMDE DEGISTIRECEGIZ GUNCELLEME ISLEMINDE DEGERI KARSILAMAZSA GUNCELLEME YAPMAYACAK
        /// </summary>
        /// <returns></returns>
        public static int versiyonKontrol()
        {
            // Returns the number held in the first VERSIYON row of the database named by
            // frmGiris.ceConnStringSirket. It returns 0 when the table has no row, when the query
            // throws, or when the value isn't an integer. A result of 0 is below every threshold
            // in versiyonGuncelle, so a device that reports 0 would go through the whole chain.
            // The result is only returned; the versiyon field is left as it was.
            int veri = 0;
            // The connection is opened before the try block begins. If Open throws, the exception
            // goes to the caller instead of being turned into a return value of 0.
            SqlCeConnection myConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            myConn.Open();
            try
            {
                // TOP(1) with no ORDER BY reads whichever row comes first. From the 2088 step on,
                // versiyonGuncelle deletes every VERSIYON row before inserting its own number,
                // which leaves one row to read.
                SqlCeCommand myCeComm = new SqlCeCommand("SELECT TOP(1) VERSIYON FROM VERSIYON", myConn);
                SqlCeDataReader dr = myCeComm.ExecuteReader();
                // When the table is empty, Read returns false and veri keeps its starting value of
                // 0, so an empty VERSIYON table reports the same as a missing one.
                if (dr.Read())
                {
                    // The column value goes through its text form before int.Parse. A stored 2146
                    // gives 2146. A NULL or non-numeric value makes int.Parse throw, and control
                    // moves to the catch, which returns 0.
                    veri = int.Parse(dr["VERSIYON"].ToString());
                }
                // On the success path the reader is closed before the connection, and both are
                // closed before the method returns.
                dr.Close();
                myConn.Close();
            }
            catch
            {
                // Every failure in the command, the read or the parse ends up here. The result is
                // forced back to 0 and the connection is closed, so the caller gets 0 instead of
                // an exception.
                veri = 0;
                myConn.Close();
            }
            return veri;
        }

        /// <summary>
        /// GELEN VERSIYON NUMARASINA GORE GUNCELLEME ISLEMLERINI YAPAR DEGISTIRDIGIMIZ TABLOLARDAKI KOLON EKLENMESI VE TABLO OLUSMASI VEYA TABLOYA INDEX ATILMASI VB ISLEMLER BURADA OLACAK
        /// GENELLIKLE YENI EKLENEN TABLO VEYA KOLONLAR TABLOYA DIREK EKLENEMIYOR FAKAT HATA ALDIGIMIZ AMA DEVAM ET DIYEBILDIGIMIZ YERLER VAR BUNLARDAN BAZILARI DA INDEX ATILIRKEN
        /// DIREK BUNLARA SQL ILE EKLEME ISLEMI YAPILABILIYO ANCAK DEVAM ET DIYEBILDIGIMIZ YERLERDEN DOLAYI BOYLE BIR DURUMDA CALISMADIGI DURUM OLABILIYOR BU ISLEMDE BOYLE DURUMA KARSI SORGULAMA YAPIP SQL EKLEMESI YAPIYORUZ
        /// TABLOYA EKLEYECEGIMIZ KOLON SQLCALISTIR FONKSITONU KULLANILARAK YAPILIYOR
        /// TABLODAKI KOLON VEYA BIR YERDEKI VERUYU SILMEK ICIN EGER TABLODA VARMI DIYE BIR KONTROL SAGLIYORUZ BUNUNDA SEBEBI BAZILARI DEVAM ET DIYOR BAZILARI IDENTITY CALISMASI ICIN DEVAM ET DIYOR
        /// EGER CALISMAZSA HATA OLUSTUYOR VE DURUYOR O YUZDEN HEPSINI TABLOVARMI TABLOKOLONVARMI DIYE KUTUYA ALIYORUZ
        /// </summary>
        public static void versiyonGuncelle()
        {
            // The steps run in ascending threshold order inside one try. Each test is a strict
            // less-than, so a stored value that falls between two thresholds runs the higher one.
            // For example, from 2089 the first step to run is the 2090 step, and from 2099 it is
            // the 2100 step. An exception from any step ends the chain there: later steps don't
            // run, versiyon keeps the threshold of the last completed step, and the outer catch
            // handles the exception.
            try
            {

                #region YENI EKLENEN KOLON VE TABLO EKLEMELERI ISLEMLERINI BURADAN YAPIYORUZ
                // The steps up to 2087 only raise the in-memory field and leave the VERSIYON table
                // alone; the stored number first changes in the 2088 step. Each column in this
                // step is added only when tabloKolonVarMi returns false for that table and column
                // pair.
                if (versiyon < 2082)
                {
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "YAZDIRILDIMI"))
                    {
                        // The same BIT type text with DEFAULT('False') is used for all four
                        // YAZDIRILDIMI columns: on FATURAMASTER, IRSALIYEMASTER, SIPARISMASTER and
                        // DATMASTER. Each of the four has its own check.
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "YAZDIRILDIMI", "BIT DEFAULT('False') NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "YAZDIRILDIMI"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "YAZDIRILDIMI", "BIT DEFAULT('False') NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "YAZDIRILDIMI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "YAZDIRILDIMI", "BIT DEFAULT('False') NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATMASTER", "YAZDIRILDIMI"))
                    {
                        clsIslemler.tabloKolonOlustur("DATMASTER", "YAZDIRILDIMI", "BIT DEFAULT('False') NULL");
                    }
                    // DATMASTER gets three FLOAT totals with DEFAULT(0). Each total has its own
                    // check, so a table that already has one of them still receives the other two.
                    if (!clsIslemler.tabloKolonVarMi("DATMASTER", "ARATOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("DATMASTER", "ARATOPLAM", "FLOAT DEFAULT(0) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATMASTER", "KDVTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("DATMASTER", "KDVTOPLAM", "FLOAT DEFAULT(0) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATMASTER", "GENELTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("DATMASTER", "GENELTOPLAM", "FLOAT DEFAULT(0) NULL");
                    }

                    // Raising the field here is what lets the next test, versiyon < 2083, pass. No
                    // VERSIYON row is written yet.
                    versiyon = 2082;
                }
                // The 2083 step adds the same five AKTARILACAK columns to STOKHAR and to
                // SIPARISDETAY. All ten use FLOAT NULL DEFAULT(0), and each table and column pair
                // has its own guard.
                if (versiyon < 2083)
                {
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "AKTARILACAKFIYAT"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "AKTARILACAKFIYAT", "FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "AKTARILACAKBIRIMFIYAT"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "AKTARILACAKBIRIMFIYAT", "FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "AKTARILACAKKDVTUTAR"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "AKTARILACAKKDVTUTAR", "FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "AKTARILACAKARATOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "AKTARILACAKARATOPLAM", "FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "AKTARILACAKGENELTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "AKTARILACAKGENELTOPLAM", "FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "AKTARILACAKFIYAT"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "AKTARILACAKFIYAT", "FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "AKTARILACAKBIRIMFIYAT"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "AKTARILACAKBIRIMFIYAT", "FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "AKTARILACAKKDVTUTAR"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "AKTARILACAKKDVTUTAR", "FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "AKTARILACAKARATOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "AKTARILACAKARATOPLAM", "FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "AKTARILACAKGENELTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "AKTARILACAKGENELTOPLAM", "FLOAT NULL DEFAULT(0)");
                    }

                    versiyon = 2083;
                }
                if (versiyon < 2084)
                {
                    // ZAMAN is filled only in the run that creates it. The UPDATE sits inside the
                    // missing-column branch, so later runs never recompute existing values.
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "ZAMAN"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "ZAMAN", "INT NULL DEFAULT(0)");
                        // DATEDIFF counts the seconds from 1970-01-01 00:00:00 to KAYITZAMANI. For
                        // example, a KAYITZAMANI of 1970-01-02 00:00:00 gives 86400. The result
                        // goes into an INT column, so stored values are bounded by the INT maximum
                        // of 2147483647.
                        clsIslemler.sqlCalistir("UPDATE STOKHAR SET ZAMAN=DATEDIFF(SECOND,'1970-01-01 00:00:00',KAYITZAMANI)", false);
                    }
                    versiyon = 2084;
                }

                if (versiyon < 2085)
                {
                    // MENU is created and filled only when the table is missing, so the seventeen
                    // INSERTs never add rows to an existing MENU.
                    if (!clsIslemler.tabloVarMi("MENU"))
                    {
                        // IDENTITY(1,1) numbers rows from 1 in insert order, so the order of the
                        // statements below fixes each entry's ID.
                        clsIslemler.sqlCalistir("CREATE TABLE MENU(ID INT IDENTITY(1,1) PRIMARY KEY NOT NULL, MENUADI NVARCHAR(50) NOT NULL, SIRA INT NOT NULL)", false);
                        // Each entry's ID ends up as SIRA plus one. 'SATIS FATURASI' with SIRA 0
                        // gets ID 1, and 'VERSIYON GUNCELLE', the seventeenth insert with SIRA 16,
                        // gets ID 17. Reordering these lines, or adding one between them, shifts
                        // every later ID.
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('SATIS FATURASI',0)", false);//1
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('TAHSILAT',1)", false);
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('MUSTERI SIPARISI',2)", false);//3
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('ALIS IRSALIYESI',3)", false);
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('SERI OKUMA',4)", false);//5
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('ZIYARET',5)", false);
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('ARAC IRSALIYESI',6)", false);//7
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('MASRAF ISLEME',7)", false);
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('MUSTERI DETAY',8)", false);//9
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('DEPOLAR ARASI TRANSFER',9)", false);
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('DEPO SAYIM',10)", false);//11
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('EVRAKLARIM',11)", false);
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('EVRAK SILME',12)", false);//13
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('GUN SONU',13)", false);
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('AKTARMA',14)", false);//15
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('BLUETOOTH ARAMA',15)", false);
                        clsIslemler.sqlCalistir("INSERT INTO MENU (MENUADI,SIRA) VALUES ('VERSIYON GUNCELLE',16)", false);//17
                    }
                    // versiyon moves to 2085 whether or not MENU had to be created.
                    versiyon = 2085;
                }
                if (versiyon < 2086)
                {
                    // SEVKMUSTERIKODU is added here to STOKHAR, IRSALIYEMASTER and FATURAMASTER.
                    // SIPARISMASTER and SIPARISDETAY get it later, in the 2098 step. In that step
                    // the IRSALIYEMASTER check finds the column this step created and skips it.
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "SEVKMUSTERIKODU"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "SEVKMUSTERIKODU", "NVARCHAR(50) NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "SEVKMUSTERIKODU"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "SEVKMUSTERIKODU", "NVARCHAR(50) NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "SEVKMUSTERIKODU"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "SEVKMUSTERIKODU", "NVARCHAR(50) NULL DEFAULT(0)");
                    }

                    versiyon = 2086;
                }
                if (versiyon < 2087)
                {
                    if (!clsIslemler.tabloVarMi("EVRAKSERITAKIP"))
                    {
                        // NORMALIADE defaults to 'NORMAL', which is exactly six characters and
                        // fills its NVARCHAR(6) width. EVRAKSERI takes at most 5 characters and
                        // EVRAKTIPI at most 10. Every column except ID is NOT NULL, and only
                        // NORMALIADE has a default, so inserts must supply the other four.
                        clsIslemler.sqlCalistir("CREATE TABLE EVRAKSERITAKIP (ID INT IDENTITY(1,1) PRIMARY KEY NOT NULL, TIPI NVARCHAR(50) NOT NULL, EVRAKTIPI NVARCHAR(10) NOT NULL, NORMALIADE NVARCHAR(6) NOT NULL DEFAULT('NORMAL'), EVRAKSERI NVARCHAR(5) NOT NULL, EVRAKSIRA NVARCHAR(10) NOT NULL)", false);
                    }
                    // PLASIYERLER.ACILIS is a nullable NVARCHAR(50) with no default, so existing
                    // rows hold NULL in it after the add.
                    if (!clsIslemler.tabloKolonVarMi("PLASIYERLER", "ACILIS"))
                    {
                        clsIslemler.tabloKolonOlustur("PLASIYERLER", "ACILIS", " NVARCHAR(50) NULL");
                    }
                    versiyon = 2087;
                }
                if (versiyon < 2088)
                {
                    // The 2088 step adds DATDETAY.SIRANO, installs the licence table, and is the
                    // first step that stores its own number in VERSIYON.
                    if (!clsIslemler.tabloKolonVarMi("DATDETAY", "SIRANO"))
                    {
                        clsIslemler.tabloKolonOlustur("DATDETAY", "SIRANO", " INT NULL DEFAULT(0)");
                    }
                    // LISANS is checked and written through the Norvelia helpers, not through
                    // tabloVarMi and sqlCalistir like every other table here. The table check
                    // keeps the licence row to a single insert. Because PAKETADI is the primary
                    // key, a second 'STANDART' row could not be added anyway.
                    if (!clsIslemler.tabloVarMiNorvelia("LISANS"))
                    {
                        clsIslemler.sqlCalistirNorvelia("CREATE TABLE LISANS(PAKETADI NVARCHAR(50) PRIMARY KEY NOT NULL, LISANSKODU NVARCHAR(50) NOT NULL)", false);
                        // The licence code is a fixed prefix, then the device ID with every '-'
                        // removed and cut to its first 30 characters, then a fixed suffix. For
                        // example, an ID of 36 characters containing four hyphens becomes 32
                        // characters, of which the first 30 are kept. If fewer than 30 characters
                        // remain, Substring throws ArgumentOutOfRangeException; the outer catch
                        // takes it and the steps after this one don't run.
                        clsIslemler.sqlCalistirNorvelia("INSERT INTO LISANS(PAKETADI,LISANSKODU) VALUES ('STANDART','838468-" + clsIslemler.GetDeviceID().Replace("-", "").Substring(0, 30) + "-4948')", false);
                        // MessageBox.Show is modal, so the update waits here until the user
                        // confirms. The message appears only in the run that creates LISANS.
                        MessageBox.Show("Lisans yükleme işlemi tamamlandı", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    // From here on, each step deletes every VERSIYON row and then inserts its own
                    // number, leaving one row for the TOP(1) read in versiyonKontrol. The schema
                    // changes of a step run before this pair, so the stored number moves only
                    // after its step's changes have been issued.
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2088)", false);
                    versiyon = 2088;
                }
                // The 2090 step also covers stored values of 2088 and 2089, which run it because
                // the test is strict. It adds the three ISKONTOSUZ totals, each FLOAT NULL
                // DEFAULT(0), to STOKHAR and to SIPARISDETAY.
                if (versiyon < 2090)
                {
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "ISKONTOSUZARATOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "ISKONTOSUZARATOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "ISKONTOSUZKDVTOPLAMI"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "ISKONTOSUZKDVTOPLAMI", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "ISKONTOSUZGENELTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "ISKONTOSUZGENELTOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "ISKONTOSUZARATOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "ISKONTOSUZARATOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "ISKONTOSUZKDVTOPLAMI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "ISKONTOSUZKDVTOPLAMI", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "ISKONTOSUZGENELTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "ISKONTOSUZGENELTOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2090)", false);
                    versiyon = 2090;
                }
                // The 2092 step adds DEPOKODU and OZELKOD, both NVARCHAR(50) NULL with no default,
                // to SIPARISMASTER, FATURAMASTER and IRSALIYEMASTER. That is six guarded adds.
                if (versiyon < 2092)
                {
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "DEPOKODU"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "DEPOKODU", " NVARCHAR(50) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "OZELKOD"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "OZELKOD", " NVARCHAR(50) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "DEPOKODU"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "DEPOKODU", " NVARCHAR(50) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "OZELKOD"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "OZELKOD", " NVARCHAR(50) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "DEPOKODU"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "DEPOKODU", " NVARCHAR(50) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "OZELKOD"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "OZELKOD", " NVARCHAR(50) NULL");
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2092)", false);
                    versiyon = 2092;
                }
                // The 2094 step adds PLASIYERLER.ZIYARETBARKOD, a BIT defaulting to 'False', and
                // creates ZIYARET2 only when it is missing. In ZIYARET2, PLASIYERKODU and
                // MUSTERIKODU are NOT NULL with no default, so every insert must supply both.
                if (versiyon < 2094)
                {
                    if (!clsIslemler.tabloKolonVarMi("PLASIYERLER", "ZIYARETBARKOD"))
                    {
                        clsIslemler.tabloKolonOlustur("PLASIYERLER", "ZIYARETBARKOD", " BIT NULL DEFAULT('False')");
                    }
                    if (!clsIslemler.tabloVarMi("ZIYARET2"))
                    {
                        clsIslemler.sqlCalistir("CREATE TABLE ZIYARET2 (ID INT IDENTITY(1,1) PRIMARY KEY NOT NULL, PLASIYERKODU NVARCHAR(50) NOT NULL, MUSTERIKODU NVARCHAR(50) NOT NULL, GIRILENBARKOD NVARCHAR(50) NULL, TARIH DATETIME, AKTARILDI BIT NULL DEFAULT('False'))", false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2094)", false);
                    versiyon = 2094;
                }
                // The 2097 step adds ISKONTOORANI2 and ISKONTOORANI3 to MUSTERI as FLOAT with
                // DEFAULT(0). Each has its own check.
                if (versiyon < 2097)
                {
                    if (!clsIslemler.tabloKolonVarMi("MUSTERI", "ISKONTOORANI2"))
                    {
                        clsIslemler.tabloKolonOlustur("MUSTERI", "ISKONTOORANI2", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("MUSTERI", "ISKONTOORANI3"))
                    {
                        clsIslemler.tabloKolonOlustur("MUSTERI", "ISKONTOORANI3", " FLOAT NULL DEFAULT(0)");
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2097)", false);
                    versiyon = 2097;
                }
                // The 2098 step gives FATURAMASTER, SIPARISMASTER and IRSALIYEMASTER the same set
                // of address, discount, subtotal, time and waybill columns, handled table by
                // table. Each add and each drop has its own check, so a table that already has
                // part of the set only receives the rest.
                if (versiyon < 2098)
                {

                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "ADRESNO"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "ADRESNO", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "ADRESNO"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "ADRESNO", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "ADRESNO"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "ADRESNO", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "ISKONTO1"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "ISKONTO1", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "ISKONTO2"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "ISKONTO2", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "ISKONTO3"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "ISKONTO3", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "ISKONTO1TOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "ISKONTO1TOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "ISKONTO2TOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "ISKONTO2TOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "ISKONTO3TOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "ISKONTO3TOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "SHARATOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "SHARATOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "SHKDVTUTARI"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "SHKDVTUTARI", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "SHGENELTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "SHGENELTOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "EVRAKISKONTOTOPLAMI"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "EVRAKISKONTOTOPLAMI", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "ZAMAN"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "ZAMAN", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "IRSALIYESERI"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "IRSALIYESERI", " NVARCHAR(10) NULL");
                    }

                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "IRSALIYESIRA"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "IRSALIYESIRA", " NVARCHAR(10) NULL");
                    }
                    // SIPARISISKONTOTOPLAMI is dropped only when it exists, the reverse of the add
                    // checks around it. The same conditional drop follows for SIPARISMASTER and
                    // IRSALIYEMASTER, and any values held in that column go with it.
                    if (clsIslemler.tabloKolonVarMi("FATURAMASTER", "SIPARISISKONTOTOPLAMI"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE FATURAMASTER DROP COLUMN SIPARISISKONTOTOPLAMI",false);
                    }

                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "ISKONTO1"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "ISKONTO1", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "ISKONTO2"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "ISKONTO2", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "ISKONTO3"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "ISKONTO3", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "ISKONTO1TOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "ISKONTO1TOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "ISKONTO2TOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "ISKONTO2TOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "ISKONTO3TOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "ISKONTO3TOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "SHARATOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "SHARATOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "SHKDVTUTARI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "SHKDVTUTARI", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "SHGENELTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "SHGENELTOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "EVRAKISKONTOTOPLAMI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "EVRAKISKONTOTOPLAMI", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "ZAMAN"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "ZAMAN", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "IRSALIYESERI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "IRSALIYESERI", " NVARCHAR(10) NULL");
                    }

                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "IRSALIYESIRA"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "IRSALIYESIRA", " NVARCHAR(10) NULL");
                    }
                    // Unlike the 2086 adds, this SIPARISMASTER column uses NVARCHAR(50) NULL
                    // without DEFAULT(0). The SIPARISDETAY add below keeps the DEFAULT(0).
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "SEVKMUSTERIKODU"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "SEVKMUSTERIKODU", " NVARCHAR(50) NULL");
                    }
                    if (clsIslemler.tabloKolonVarMi("SIPARISMASTER", "SIPARISISKONTOTOPLAMI"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISMASTER DROP COLUMN SIPARISISKONTOTOPLAMI",false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "ISKONTO1"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "ISKONTO1", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "ISKONTO2"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "ISKONTO2", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "ISKONTO3"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "ISKONTO3", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "ISKONTO1TOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "ISKONTO1TOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "ISKONTO2TOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "ISKONTO2TOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "ISKONTO3TOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "ISKONTO3TOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "SHARATOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "SHARATOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "SHKDVTUTARI"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "SHKDVTUTARI", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "SHGENELTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "SHGENELTOPLAM", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "EVRAKISKONTOTOPLAMI"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "EVRAKISKONTOTOPLAMI", " FLOAT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "ZAMAN"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "ZAMAN", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "IRSALIYESERI"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "IRSALIYESERI", " NVARCHAR(10) NULL");
                    }

                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "IRSALIYESIRA"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "IRSALIYESIRA", " NVARCHAR(10) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "SEVKMUSTERIKODU"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "SEVKMUSTERIKODU", " NVARCHAR(50) NULL");
                    }
                    if (clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "SIPARISISKONTOTOPLAMI"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE IRSALIYEMASTER DROP COLUMN SIPARISISKONTOTOPLAMI",false);
                    }

                    // Unlike STOKHAR.ZAMAN in the 2084 step, no UPDATE follows this add, so
                    // existing SIPARISDETAY rows get no computed ZAMAN value.
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "ZAMAN"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "ZAMAN", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "SEVKMUSTERIKODU"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "SEVKMUSTERIKODU", " NVARCHAR(50) NULL DEFAULT(0)");
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2098)", false);
                    versiyon = 2098;
                }
                // The 2099 step adds the same three columns to each master table: TESLIMTARIHI as
                // DATETIME NULL, and KALEMADEDI and KDVDAHILMI as INT with DEFAULT(0). That is
                // nine guarded adds.
                if (versiyon < 2099)
                {
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "TESLIMTARIHI"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "TESLIMTARIHI", " DATETIME NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "KALEMADEDI"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "KALEMADEDI", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "KDVDAHILMI"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "KDVDAHILMI", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "TESLIMTARIHI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "TESLIMTARIHI", " DATETIME NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "KALEMADEDI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "KALEMADEDI", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "KDVDAHILMI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "KDVDAHILMI", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "TESLIMTARIHI"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "TESLIMTARIHI", " DATETIME NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "KALEMADEDI"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "KALEMADEDI", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "KDVDAHILMI"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "KDVDAHILMI", " INT NULL DEFAULT(0)");
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2099)", false);
                    versiyon = 2099;
                }
                if (versiyon < 2100)
                {
                    // The UPDATE must come first. It sets to 0 the rows whose TUTAR equals the
                    // text 'NaN', so the ALTER COLUMN to FLOAT NULL on the next line doesn't meet
                    // that text. Neither statement has an existence check, so both run each time
                    // this step runs.
                    clsIslemler.sqlCalistir("UPDATE ZIYARET SET TUTAR=0 WHERE TUTAR='NaN'",false);
                    clsIslemler.sqlCalistir("ALTER TABLE ZIYARET ALTER COLUMN TUTAR FLOAT NULL",false);
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2100)", false);
                    versiyon = 2100;
                }
                if (versiyon < 2101)
                {
                    // This CREATE has no tabloVarMi check around it, unlike the other table
                    // creates in this method, so it runs each time the 2101 step runs. ETIKET gets
                    // more columns in the 2110, 2111 and 2138 steps.
                    clsIslemler.sqlCalistir("CREATE TABLE ETIKET (ID INT IDENTITY(1,1) PRIMARY KEY NOT NULL, STOKKODU NVARCHAR(50) NULL, BARKOD NVARCHAR(50) NULL, TIPI NVARCHAR(10) NULL, MIKTAR INT NULL DEFAULT(0), PLASIYERKODU NVARCHAR(50) NULL, YAZDIRILDIMI INT NULL DEFAULT(0))",false);
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2101)", false);
                    versiyon = 2101;
                }
                if (versiyon < 2102)
                {
                    // The 2102 step adds BIRIMTIPI, an NVARCHAR(10) with no default, to STOKHAR
                    // and SIPARISDETAY. It adds FATURALASTIMI, an INT with DEFAULT(0), to each of
                    // the three master tables.
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "BIRIMTIPI"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "BIRIMTIPI", " NVARCHAR(10) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "BIRIMTIPI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "BIRIMTIPI", " NVARCHAR(10) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "FATURALASTIMI"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "FATURALASTIMI", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "FATURALASTIMI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "FATURALASTIMI", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "FATURALASTIMI"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "FATURALASTIMI", " INT NULL DEFAULT(0)");
                    }

                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2102)", false);
                    versiyon = 2102;
                }
                if (versiyon < 2103)
                {
                    // MIKTAR2 is rebuilt on STOKHAR and SIPARISDETAY. The two drops run first, so
                    // the two add checks below then find the column missing and create it again
                    // with FLOAT NULL DEFAULT(1). Values held in the old column are lost.
                    if (clsIslemler.tabloKolonVarMi("STOKHAR", "MIKTAR2"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR DROP COLUMN MIKTAR2",false);
                    }
                    if (clsIslemler.tabloKolonVarMi("SIPARISDETAY", "MIKTAR2"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY DROP COLUMN MIKTAR2",false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "MIKTAR2"))
                    {
                        clsIslemler.tabloKolonOlustur("STOKHAR", "MIKTAR2", " FLOAT NULL DEFAULT(1)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "MIKTAR2"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "MIKTAR2", " FLOAT NULL DEFAULT(1)");
                    }

                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2103)", false);
                    versiyon = 2103;
                }
                if (versiyon < 2104)
                {
                    // DATDETAY.KDVTOPLAMI and GENELTOPLAM are nullable FLOAT with no default, so
                    // existing rows hold NULL in them.
                    if (!clsIslemler.tabloKolonVarMi("DATDETAY", "KDVTOPLAMI"))
                    {
                        clsIslemler.tabloKolonOlustur("DATDETAY", "KDVTOPLAMI", " FLOAT  NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATDETAY", "GENELTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("DATDETAY", "GENELTOPLAM", " FLOAT NULL");
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2104)", false);
                    versiyon = 2104;
                }
                if (versiyon < 2105)
                {
                    // The 2105 step adds OZELKOD and KALEMADEDI to DATMASTER, plus OZELKOD and
                    // five discount and total FLOAT columns to DATDETAY. Each has its own check.
                    // The DATDETAY FLOAT columns here have no default.
                    if (!clsIslemler.tabloKolonVarMi("DATMASTER", "OZELKOD"))
                    {
                        clsIslemler.tabloKolonOlustur("DATMASTER", "OZELKOD", " NVARCHAR(50) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATMASTER", "KALEMADEDI"))
                    {
                        clsIslemler.tabloKolonOlustur("DATMASTER", "KALEMADEDI", " INT NULL DEFAULT(0)");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATDETAY", "OZELKOD"))
                    {
                        clsIslemler.tabloKolonOlustur("DATDETAY", "OZELKOD", " NVARCHAR(50) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATDETAY", "ISKONTOMTUTAR"))
                    {
                        clsIslemler.tabloKolonOlustur("DATDETAY", "ISKONTOMTUTAR", " FLOAT NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATDETAY", "ISKONTOTOPLAMI"))
                    {
                        clsIslemler.tabloKolonOlustur("DATDETAY", "ISKONTOTOPLAMI", " FLOAT NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATDETAY", "ISKONTOSUZARATOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("DATDETAY", "ISKONTOSUZARATOPLAM", " FLOAT NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATDETAY", "ISKONTOSUZKDVTOPLAMI"))
                    {
                        clsIslemler.tabloKolonOlustur("DATDETAY", "ISKONTOSUZKDVTOPLAMI", " FLOAT NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("DATDETAY", "ISKONTOSUZGENELTOPLAM"))
                    {
                        clsIslemler.tabloKolonOlustur("DATDETAY", "ISKONTOSUZGENELTOPLAM", " FLOAT NULL");
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2105)", false);
                    versiyon = 2105;
                }

                if (versiyon < 2108)
                {
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "BAGLISATIRID"))
                    {
                        // The explicit UPDATE sets every existing row to 0 instead of relying on
                        // DEFAULT(0), which governs rows inserted later. The UPDATE is inside the
                        // missing-column branch, so it runs once, in the run that adds the column.
                        clsIslemler.tabloKolonOlustur("STOKHAR", "BAGLISATIRID", " INT NULL DEFAULT(0)");
                        clsIslemler.sqlCalistir("UPDATE STOKHAR SET BAGLISATIRID=0", false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "BAGLISATIRID"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISDETAY", "BAGLISATIRID", " INT NULL DEFAULT(0)");
                        clsIslemler.sqlCalistir("UPDATE SIPARISDETAY SET BAGLISATIRID=0", false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2108)", false);
                    versiyon = 2108;
                }
                if (versiyon < 2109)
                {
                    if (!clsIslemler.tabloVarMi("KUTUETIKET"))
                    {
                        // KUTUETIKET is created only when missing. ETIKETSAYISI is NOT NULL with
                        // no default, so every insert has to supply it. YAZDIRILDIMI here is an
                        // INT with DEFAULT(0), not the BIT used on the master tables.
                        clsIslemler.sqlCalistir("CREATE TABLE KUTUETIKET (ID INT IDENTITY(1,1) PRIMARY KEY NOT NULL,MUSTERIKODU NVARCHAR(50) NULL,UNVAN NVARCHAR(100) NULL,SEVKADRESI NVARCHAR(50) NULL,EVRAKSERI NVARCHAR(50) NULL,EVRAKSIRA NVARCHAR(50) NULL,TARIH NVARCHAR(50) NULL,ETIKETSAYISI INT NOT NULL,YAZDIRILDIMI INT NULL DEFAULT(0))", false);
                    }
                    // BAGLANANEVRAKTIPI is added to the three master tables as NVARCHAR(50) NULL,
                    // each behind its own check.
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "BAGLANANEVRAKTIPI"))
                    {
                        clsIslemler.tabloKolonOlustur("FATURAMASTER", "BAGLANANEVRAKTIPI", " NVARCHAR(50) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISMASTER", "BAGLANANEVRAKTIPI"))
                    {
                        clsIslemler.tabloKolonOlustur("SIPARISMASTER", "BAGLANANEVRAKTIPI", " NVARCHAR(50) NULL");
                    }
                    if (!clsIslemler.tabloKolonVarMi("IRSALIYEMASTER", "BAGLANANEVRAKTIPI"))
                    {
                        clsIslemler.tabloKolonOlustur("IRSALIYEMASTER", "BAGLANANEVRAKTIPI", " NVARCHAR(50) NULL");
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2109)", false);
                    versiyon = 2109;
                }
                if (versiyon < 2110)
                {
                    // One check on ETIKET.MUSTERIKODU guards all eight ADDs below. If MUSTERIKODU
                    // already exists, none of the other seven are attempted, even when some of
                    // them are missing.
                    if (!clsIslemler.tabloKolonVarMi("ETIKET", "MUSTERIKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD MUSTERIKODU NVARCHAR (50) NULL", false);
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD SEVKMUSTERIKODU NVARCHAR (50) NULL", false);
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD ADRESNO NVARCHAR (50) NULL", false);
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD TARIH NVARCHAR (50) NULL", false);
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD EVRAKSERI NVARCHAR (50) NULL", false);
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD EVRAKSIRA NVARCHAR (50) NULL", false);
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD PARTINO NVARCHAR (50) NULL", false);
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD SERINO NVARCHAR (50) NULL", false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2110)", false);
                    versiyon = 2110;
                }

                if (versiyon < 2111)
                {
                    // Each add has its own check: ETIKET.SERINO may already come from the 2110
                    // step, and SAYIM may already have both columns while ETIKET lacks LOTNO.
                    if (!clsIslemler.tabloKolonVarMi("SAYIM", "SERINO"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SAYIM ADD SERINO NVARCHAR (50) NULL", false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("ETIKET", "SERINO"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD SERINO NVARCHAR (50) NULL", false);
                    }

                    if (!clsIslemler.tabloKolonVarMi("SAYIM", "LOTNO"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SAYIM ADD LOTNO NVARCHAR (50) NULL", false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("ETIKET", "LOTNO"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD LOTNO NVARCHAR (50) NULL", false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2111)", false);
                    versiyon = 2111;
                }

                if (versiyon < 2112)
                {
                    // SAYIMHATALISERILER is created only when missing. It is created with SERINO
                    // and LOTNO from the start, the two columns the 2111 step adds to SAYIM and
                    // ETIKET.
                    if (!clsIslemler.tabloVarMi("SAYIMHATALISERILER"))
                    {
                        clsIslemler.sqlCalistir("CREATE TABLE SAYIMHATALISERILER (ID int IDENTITY(1,1) PRIMARY KEY NOT NULL, STOKKODU nvarchar(50) NULL, DEPOKODU nvarchar(50) NULL, MIKTAR float NULL, BIRIMKODU nvarchar(50) NULL,FISNO nvarchar(50) NULL, BARKOD nvarchar(50) NULL, MUSTERIKODU nvarchar(50) NULL, PLASIYERKODU nvarchar(50) NULL, TARIH datetime NULL, AKTARILDI bit NULL, EVRAKSERI nvarchar(50) NULL,SERINO NVARCHAR (50) NULL,LOTNO NVARCHAR (50) NULL)", false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2112)", false);
                    versiyon = 2112;
                }

                if (versiyon < 2113)
                {
                    // SEVKIYATLARIMIZ is created only when missing. Its date-range columns come in
                    // the 2114 step and its address columns in the 2122 step.
                    if (!clsIslemler.tabloVarMi("SEVKIYATLARIMIZ"))
                    {
                        clsIslemler.sqlCalistir("CREATE TABLE SEVKIYATLARIMIZ (ID int IDENTITY(1,1) PRIMARY KEY NOT NULL, EVRAKSERI nvarchar(50) NULL, EVRAKSIRA nvarchar(50) NULL, MUSTERIKODU  nvarchar(50) NULL, EVRAKTIPI nvarchar(50) NULL,ALISSATISTIPI NVARCHAR(50) NULL,NORMALIADE NVARCHAR(50), AKTARILDI INT NULL)", false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2113)", false);
                    versiyon = 2113;
                }

                if (versiyon < 2114)
                {
                    // The check on SIPARISBASLANGIC also covers SIPARISBITIS, so the pair is added
                    // together or not at all.
                    if (!clsIslemler.tabloKolonVarMi("SEVKIYATLARIMIZ", "SIPARISBASLANGIC"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SEVKIYATLARIMIZ ADD SIPARISBASLANGIC DATETIME NULL", false);
                        clsIslemler.sqlCalistir("ALTER TABLE SEVKIYATLARIMIZ ADD SIPARISBITIS DATETIME NULL", false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2114)", false);
                    versiyon = 2114;
                }

                // The 2115 and 2116 steps change no schema. They only store their numbers, so a
                // device on 2114 moves through both in one call.
                if (versiyon < 2115)
                {
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2115)", false);
                    versiyon = 2115;
                }

                if (versiyon < 2116)
                {
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2116)", false);
                    versiyon = 2116;
                }

                if (versiyon < 2117)
                {
                    // SAYIM.LOTNO is also added in the 2111 step. This separate check adds it
                    // only when that earlier path did not.
                    if (!clsIslemler.tabloKolonVarMi("SAYIM", "LOTNO"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SAYIM ADD LOTNO NVARCHAR(50) NULL", false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2117)", false);
                    versiyon = 2117;
                }

                if (versiyon < 2118)
                {
                    // The 2118 step adds HAREKETOZELKODU and BAGLISIPARISID to STOKHAR and
                    // SIPARISDETAY. Unlike the grouped adds in the 2110 step, each of the four has
                    // its own check. BAGLISIPARISID is NVARCHAR(50), while BAGLISATIRID from the
                    // 2108 step is INT.
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "HAREKETOZELKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD HAREKETOZELKODU NVARCHAR(50) NULL", false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "HAREKETOZELKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD HAREKETOZELKODU NVARCHAR(50) NULL",false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "BAGLISIPARISID"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD BAGLISIPARISID NVARCHAR(50) NULL",false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "BAGLISIPARISID"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD BAGLISIPARISID NVARCHAR(50) NULL",false);
                    }

                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2118)", false);
                    versiyon = 2118;
                }

                if (versiyon < 2122)
                {
                    // The 2122 step adds ADRESNO and ADRESKODU to SEVKIYATLARIMIZ as NVARCHAR(50)
                    // NULL. Each has its own check.
                    if (!clsIslemler.tabloKolonVarMi("SEVKIYATLARIMIZ", "ADRESNO"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SEVKIYATLARIMIZ ADD ADRESNO NVARCHAR(50) NULL",false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("SEVKIYATLARIMIZ", "ADRESKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SEVKIYATLARIMIZ ADD ADRESKODU NVARCHAR(50) NULL",false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2122)", false);
                    versiyon = 2122;
                }

                if (versiyon < 2124)
                {
                    if (!clsIslemler.tabloVarMi("ADRESYERLESIM"))
                    {
                        // Unlike the other tables created here, ADRESYERLESIM's ID has IDENTITY
                        // but no PRIMARY KEY clause. Its MIKTAR, PAY and PAYDA columns are REAL,
                        // not FLOAT.
                        clsIslemler.sqlCalistir("CREATE TABLE ADRESYERLESIM (ID int IDENTITY(1,1) NOT NULL,ADRESKODU nvarchar(50) NULL, STOKKODU  nvarchar(50) NULL,STOKADI NVARCHAR(80) NULL, PARTINO  nvarchar(50) NULL, URETIMTARIHI  datetime NULL, BIRIMKODU  nvarchar(50) NULL, MIKTAR  real NULL, PAY  real NULL, PAYDA  real NULL, YERLESTIRMETARIHI  datetime NULL,GIRISCIKISTIPI  nvarchar(50) NULL,TIPI  nvarchar(50) NULL,TERMINALID  nvarchar(50) NULL,SUBEKODU  nvarchar(50) NULL,DEPOKODU  nvarchar(50) NULL,GELENID  nvarchar(50) NULL,EVRAKSERI  nvarchar(50) NULL,EVRAKSIRA  nvarchar(50) NULL,ASILCARI  nvarchar(50) NULL,ADRESCARI  nvarchar(50) NULL)", false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2124)", false);
                    versiyon = 2124;
                }


                if (versiyon < 2125)
                {
                    // The check on STOKHAR.PROJEKODU alone decides the FATURAMASTER and
                    // IRSALIYEMASTER adds as well. The three SIPARISDETAY and STOKHAR checks below
                    // group their master tables the same way.
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "PROJEKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD PROJEKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE FATURAMASTER ADD PROJEKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE IRSALIYEMASTER ADD PROJEKODU NVARCHAR(50) NULL",false);

                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "PROJEKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD PROJEKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISMASTER ADD PROJEKODU NVARCHAR(50) NULL",false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "YETKIKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD YETKIKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISMASTER ADD YETKIKODU NVARCHAR(50) NULL",false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "YETKIKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD YETKIKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE FATURAMASTER ADD YETKIKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE IRSALIYEMASTER ADD YETKIKODU NVARCHAR(50) NULL",false);
                    }
                    

                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2125)", false);
                    versiyon = 2125;
                }

                if (versiyon < 2126)
                {
                    // The serial/colour lines table is altered below but created nowhere else.
                    if (!clsIslemler.tabloVarMi("STOKHAR_BEDEN_HAREKETLERI"))
                    {
                        // The table is created before the TERMINALID group below, which adds
                        // BAGLISATIRID to it. That ALTER therefore finds the table whenever this
                        // CREATE has run.
                        clsIslemler.sqlCalistir("CREATE TABLE STOKHAR_BEDEN_HAREKETLERI (ID INT IDENTITY(1,1) PRIMARY KEY NOT NULL, EVRAKSERI NVARCHAR(50) NULL, EVRAKSIRA NVARCHAR(50) NULL, SATIRNO INT NULL, SERINO NVARCHAR(50) NULL, STOKKODU NVARCHAR(50) NULL, RENKKODU NVARCHAR(50) NULL, BEDENKODU NVARCHAR(50) NULL, KAVALAKODU NVARCHAR(50) NULL, MIKTAR FLOAT NULL, TESLIMMIKTAR FLOAT NULL, BIRIMKODU NVARCHAR(50) NULL, GIRISCIKISTIPI NVARCHAR(50) NULL, NORMALIADE NVARCHAR(10) NULL, EVRAKTIPI NVARCHAR(50) NULL, AKTARILDI INT NULL DEFAULT(0))", false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "TERMINALID"))
                    {
                        // The one check on STOKHAR.TERMINALID guards seven ALTERs on seven tables,
                        // including CARIHAREKETLER. If STOKHAR already has the column, none of the
                        // other six are attempted.
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD TERMINALID INT NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR_BEDEN_HAREKETLERI ADD BAGLISATIRID INT NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE FATURAMASTER ADD TERMINALID INT NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE IRSALIYEMASTER ADD TERMINALID INT NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISMASTER ADD TERMINALID INT NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD TERMINALID INT NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE CARIHAREKETLER ADD TERMINALID INT NULL",false);

                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2126)", false);
                    versiyon = 2126;
                }
					// The 2127 step repeats the 2125 checks and adds unchanged. On a database
					// where the 2125 step completed, each check finds its column, and only the
					// version row changes.
					if (versiyon < 2127)
                {
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "PROJEKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD PROJEKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE FATURAMASTER ADD PROJEKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE IRSALIYEMASTER ADD PROJEKODU NVARCHAR(50) NULL",false);

                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "PROJEKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD PROJEKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISMASTER ADD PROJEKODU NVARCHAR(50) NULL",false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "YETKIKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD YETKIKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISMASTER ADD YETKIKODU NVARCHAR(50) NULL",false);
                    }
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "YETKIKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD YETKIKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE FATURAMASTER ADD YETKIKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE IRSALIYEMASTER ADD YETKIKODU NVARCHAR(50) NULL",false);
                    }
                    

                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2127)", false);
                    versiyon = 2127;
                }

                if (versiyon < 2128)
                {
                    // One check on FATURAMASTER.ENLEM guards ENLEM and BOYLAM on both FATURAMASTER
                    // and IRSALIYEMASTER. The same pair reaches SIPARISMASTER and DATMASTER in the
                    // 2132 step.
                    if (!clsIslemler.tabloKolonVarMi("FATURAMASTER", "ENLEM"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE FATURAMASTER ADD ENLEM NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE IRSALIYEMASTER ADD ENLEM NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE FATURAMASTER ADD BOYLAM NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE IRSALIYEMASTER ADD BOYLAM NVARCHAR(50) NULL",false);

                    }

                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2128)", false);
                    versiyon = 2128;
                }
                if (versiyon < 2129)
                {
                    if (!clsIslemler.tabloVarMi("URETIMTERMINAL"))
                    {
                        // In this first form of URETIMTERMINAL, EVRAKSIRA is an INT, while most
                        // other tables here keep it as NVARCHAR. AKTARILDI is BIT NOT NULL with no
                        // default, so every insert must supply it.
                        clsIslemler.sqlCalistir("CREATE TABLE URETIMTERMINAL (ID INT IDENTITY(1,1) PRIMARY KEY NOT NULL, EVRAKSERI NVARCHAR(50) NOT NULL, EVRAKSIRA INT NOT NULL,EVRAKTIPI NVARCHAR(50) NULL,NORMALIADE NVARCHAR(50) NULL,MUSTERIKODU NVARCHAR(100) NULL,KAYITTARIHI DATETIME NULL,HATNO NVARCHAR (50) NULL,TARIH DATETIME NULL,STOKKODU NVARCHAR(50) NOT NULL,BIRIMKODU NVARCHAR(50) NOT NULL,MIKTAR FLOAT NULL,PLASIYERKODU NVARCHAR(50) NULL,AKTARILDI BIT NOT NULL)",false);

                    }

                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2129)", false);
                    versiyon = 2129;
                }
                if (versiyon < 2130)
                {
                    // This block drops URETIMTERMINAL and creates it again. The second definition
                    // adds IEEVRAKSERI, IEEVRAKSIRA and DEPOKODU.
                    if (clsIslemler.tabloVarMi("URETIMTERMINAL"))
                    {
                        // The drop discards every row in URETIMTERMINAL. The CREATE is inside the
                        // exists branch, so if the table is absent, this step creates nothing.
                        clsIslemler.sqlCalistir("DROP TABLE URETIMTERMINAL",false);

                        clsIslemler.sqlCalistir("CREATE TABLE URETIMTERMINAL (ID INT IDENTITY(1,1) PRIMARY KEY NOT NULL, IEEVRAKSERI NVARCHAR(50) NOT NULL, IEEVRAKSIRA INT NOT NULL, EVRAKSERI NVARCHAR(50) NOT NULL, EVRAKSIRA INT NOT NULL,EVRAKTIPI NVARCHAR(50) NULL,NORMALIADE NVARCHAR(50) NULL,MUSTERIKODU NVARCHAR(100) NULL,KAYITTARIHI DATETIME NULL,HATNO NVARCHAR (50) NULL,TARIH DATETIME NULL,STOKKODU NVARCHAR(50) NOT NULL,BIRIMKODU NVARCHAR(50) NOT NULL,MIKTAR FLOAT NULL,PLASIYERKODU NVARCHAR(50) NULL,DEPOKODU NVARCHAR(50) NULL,AKTARILDI BIT NOT NULL)", false);

                    }

                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2130)", false);
                    versiyon = 2130;
                }
                if (versiyon < 2132)
                {
                    // The check on ZIYARET.ZIYARETACIKLAMA also decides the four ENLEM and BOYLAM
                    // adds on SIPARISMASTER and DATMASTER. ZIYARETACIKLAMA holds up to 500
                    // characters.
                    if (!clsIslemler.tabloKolonVarMi("ZIYARET", "ZIYARETACIKLAMA"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE ZIYARET ADD ZIYARETACIKLAMA NVARCHAR(500) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISMASTER ADD ENLEM NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE DATMASTER ADD ENLEM NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISMASTER ADD BOYLAM NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE DATMASTER ADD BOYLAM NVARCHAR(50) NULL",false);

                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2132)", false);
                    versiyon = 2132;
                }
                if (versiyon < 2133)
                {
                    // The 2133 step only stores its number, like the 2115 and 2116 steps.
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2133)", false);
                    versiyon = 2133;
                }
                if (versiyon < 2134)
                {
                    // The check on STOKHAR.KAMPANYAKODU guards nine ALTERs. They add KAMPANYAKODU,
                    // ISKONTOKODU and STOKVADE to each of STOKHAR, SIPARISDETAY and DATDETAY.
                    // STOKVADE is FLOAT with DEFAULT(0).
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "KAMPANYAKODU"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD KAMPANYAKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD KAMPANYAKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE DATDETAY ADD KAMPANYAKODU NVARCHAR(50) NULL",false);

                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD ISKONTOKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD ISKONTOKODU NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE DATDETAY ADD ISKONTOKODU NVARCHAR(50) NULL",false);

                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD STOKVADE FLOAT NULL DEFAULT(0)",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD STOKVADE FLOAT NULL DEFAULT(0)",false);
                        clsIslemler.sqlCalistir("ALTER TABLE DATDETAY ADD STOKVADE FLOAT NULL DEFAULT(0)",false);

                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2134)", false);
                    versiyon = 2134;
                }
                if (versiyon < 2137)
                {
                    // Neither ALTER here has an existence check. After the columns are added, both
                    // UPDATEs have no WHERE clause, so every existing DATDETAY and DATMASTER row
                    // gets EVRAKTIPI 'DEPOTRANSFER'.
                    clsIslemler.sqlCalistir("ALTER TABLE DATMASTER ADD EVRAKTIPI NVARCHAR(50) NULL",false);
                    clsIslemler.sqlCalistir("ALTER TABLE DATDETAY ADD EVRAKTIPI NVARCHAR(50) NULL",false);

                    clsIslemler.sqlCalistir("UPDATE DATDETAY SET EVRAKTIPI='DEPOTRANSFER'",false);
                    clsIslemler.sqlCalistir("UPDATE DATMASTER SET EVRAKTIPI='DEPOTRANSFER'",false);
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2137)", false);
                    versiyon = 2137;
                }

                if (versiyon < 2138)
                {
                    // The check on STOKHAR.STOKADI guards eleven ALTERs. They add STOKADI to five
                    // tables, UNVAN to STOKHAR, SIPARISDETAY and ETIKET, and UNVAN to the three
                    // master tables. Both columns are NVARCHAR(100).
                    if (!clsIslemler.tabloKolonVarMi("STOKHAR", "STOKADI"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD STOKADI NVARCHAR(100) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD STOKADI NVARCHAR(100) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE DATDETAY ADD STOKADI NVARCHAR(100) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD STOKADI NVARCHAR(100) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SAYIM ADD STOKADI NVARCHAR(100) NULL",false);

                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD UNVAN NVARCHAR(100) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD UNVAN NVARCHAR(100) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE ETIKET ADD UNVAN NVARCHAR(100) NULL",false);

                        clsIslemler.sqlCalistir("ALTER TABLE FATURAMASTER ADD UNVAN NVARCHAR(100) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE IRSALIYEMASTER ADD UNVAN NVARCHAR(100) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISMASTER ADD UNVAN NVARCHAR(100) NULL",false);
                        

                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2138)", false);
                    versiyon = 2138;
                }

				// The 2140 step covers stored values of 2138 and 2139. It adds OKUMAMIKTARI and
				// KASAMIKTARI to DATDETAY under one check on OKUMAMIKTARI.
				if (versiyon < 2140)
                {
                    if (!clsIslemler.tabloKolonVarMi("DATDETAY", "OKUMAMIKTARI"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE DATDETAY ADD OKUMAMIKTARI FLOAT NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE DATDETAY ADD KASAMIKTARI FLOAT NULL",false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2140)", false);
                    versiyon = 2140;
                }
                if (versiyon < 2141)
                {
                    // The 2141 step adds the same pair to SIPARISDETAY and STOKHAR. The check on
                    // SIPARISDETAY.OKUMAMIKTARI alone decides all four ALTERs.
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "OKUMAMIKTARI"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD OKUMAMIKTARI FLOAT NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD KASAMIKTARI FLOAT NULL",false);

                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD OKUMAMIKTARI FLOAT NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD KASAMIKTARI FLOAT NULL",false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2141)", false);
                    versiyon = 2141;
                }
                if (versiyon < 2142)
                {
                    if (!clsIslemler.tabloVarMi("ACILISKAPANIS"))
                    {
                        clsIslemler.sqlCalistir("CREATE TABLE ACILISKAPANIS(ID int IDENTITY(1,1) PRIMARY KEY NOT NULL,ACILIS INT NULL,KAPANIS INT NULL)", false);
                        // ACILISKAPANIS gets one starting row with ACILIS and KAPANIS both 0, only
                        // in the run that creates the table.
                        clsIslemler.sqlCalistir("INSERT INTO ACILISKAPANIS (ACILIS,KAPANIS) VALUES ('0','0')",false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2142)", false);
                    versiyon = 2142;
                }
                if (versiyon < 2143)
                {
                    // The check on SIPARISDETAY.BIREBIR also decides the STOKHAR.BIREBIR add. Both
                    // are FLOAT NULL.
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "BIREBIR"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD BIREBIR FLOAT NULL",false);

                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD BIREBIR FLOAT NULL",false);
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2143)", false);
                    versiyon = 2143;
                }
                if (versiyon < 2144)
                {
                    if (!clsIslemler.tabloVarMi("OKUTULANBARKODLAR"))
                    {
                        // Every column of OKUTULANBARKODLAR except ID is NOT NULL with no default,
                        // so each insert must supply all nine. OKUTULANBARKOD holds up to 255
                        // characters.
                        clsIslemler.sqlCalistir("CREATE TABLE OKUTULANBARKODLAR (ID INT IDENTITY(1,1) PRIMARY KEY NOT NULL,TARIH DATETIME NOT NULL, EVRAKSERI NVARCHAR(50) NOT NULL,EVRAKSIRA NVARCHAR(50) NOT NULL,EVRAKTIPI NVARCHAR(50) NOT NULL ,OKUTULANBARKOD NVARCHAR(255) NOT NULL, STOKKODU NVARCHAR(50) NOT NULL,PLASIYERKODU NVARCHAR(50) NOT NULL,AKTARILDI INT NOT NULL,GIRISCIKISTIPI NVARCHAR(50) NOT NULL)", false);
                
                        // The ARACSTOK check is nested inside the OKUTULANBARKODLAR branch.
                        // ARACSTOK.IADEMIKTAR is therefore considered only in a run where
                        // OKUTULANBARKODLAR was missing and has just been created.
                        if (!clsIslemler.tabloKolonVarMi("ARACSTOK", "IADEMIKTAR"))
                        {
                            clsIslemler.sqlCalistir("ALTER TABLE ARACSTOK ADD IADEMIKTAR FLOAT NULL DEFAULT(0)", false);
                        }
                    }
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2144)", false);
                    versiyon = 2144;
                }
                if (versiyon < 2145)
                {
                    // The 2145 step only stores its number.
                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2145)", false);
                    versiyon = 2145;
                }
                if (versiyon < 2146)
                {
                    // The check on SIPARISDETAY.BIRIMKODU2 also decides the STOKHAR add. Both are
                    // NVARCHAR(50) NULL. 2146 is the last threshold, so the chain ends with
                    // versiyon at 2146 and the stored row at 2146.
                    if (!clsIslemler.tabloKolonVarMi("SIPARISDETAY", "BIRIMKODU2"))
                    {
                        clsIslemler.sqlCalistir("ALTER TABLE SIPARISDETAY ADD BIRIMKODU2 NVARCHAR(50) NULL",false);
                        clsIslemler.sqlCalistir("ALTER TABLE STOKHAR ADD BIRIMKODU2 NVARCHAR(50) NULL",false);
                        
                    }

                    clsIslemler.sqlCalistir("DELETE FROM VERSIYON", false);
                    clsIslemler.sqlCalistir("INSERT INTO VERSIYON (VERSIYON) VALUES (2146)", false);
                    versiyon = 2146;
                }
            }
            catch (Exception ex)
            {
                // The exception's message is written to the console and not rethrown, so
                // versiyonGuncelle returns normally either way. Afterwards, versiyon and the
                // VERSIYON row show how far the chain got; the VERSIYON row reflects only steps
                // from 2088 on.
                Console.WriteLine(ex.Message.ToString());
            }
            
        }
    }
    #endregion
}
