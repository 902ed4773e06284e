/*
 * Moves data between the device's SQL Server Compact databases and a remote SQL Server through
 * SqlCeRemoteDataAccess, and keeps the local schema up to date. etiketAktar replays unprinted
 * ETIKET rows on the server with SubmitSql and deletes each local row once it has been sent.
 * TabloCekNorvelia and both baglantiVarmi methods first drop the local table through
 * tabloKontrolNorvelia, because Pull creates the local table itself and fails if it already
 * exists. ziyaretKaydet records a visit and the km reading that sonKmYaz later reads back, while
 * evrakSiraNumaramiz and evrakCHSiraNumaramiz derive the next document sequence number. The
 * remaining helpers query INFORMATION_SCHEMA to test for tables and columns, and tablolariGuncelle
 * uses them to add missing columns.
 */
using System;
using System.Text;
using System.Data;
using System.Net;
using System.Windows.Forms;

using System.Data.SqlServerCe;
using System.Data.SqlClient;


using System.IO;

namespace TorbeLix
{
    partial class clsIslemler
    {
        #region ETIKET AKTAR
        /// <summary>
        /// Sends every ETIKET row with YAZDIRILDIMI=0 to the server as one INSERT per row, and
        /// copies each INSERT to a timestamped text file under evrakDizin\YedekText. A row is
        /// deleted locally only after its SubmitSql call returns. If the loop fails partway, the
        /// rows already sent are gone from the device, while the failing row and all later rows
        /// stay for the next run.
        /// </summary>
        public void etiketAktar()
        {
            string yol = frmGiris.evrakDizin + @"YedekText\";
            // The format gives day.month.year hour.minute.second followed by -ETIKET.txt. Dots
            // replace colons because Windows file names cannot contain colons.
            string dosyaAd = yol + string.Format("{0:dd.MM.yyyy HH.mm.ss}", DateTime.Now) + "-ETIKET.txt";
            if (!System.IO.Directory.Exists(yol)) { System.IO.Directory.CreateDirectory(yol); }
            // Opened before the try so that both the success path and the catch can close it. The
            // append flag is false, but the per-second timestamp normally gives each run its own
            // file. Encoding.Default is the device's ANSI code page.
            System.IO.TextWriter LogFile = new System.IO.StreamWriter(dosyaAd, false, Encoding.Default);
            SqlCeConnection SqlConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string LogStr = "";
            string ProdSql = "SELECT * FROM ETIKET WHERE YAZDIRILDIMI=0";
            try
            {
                SqlConn.Open();
                SqlCeCommand Sql = new SqlCeCommand(ProdSql, SqlConn);
                SqlCeDataReader SqlRead = Sql.ExecuteReader();


                // Built from the RDA URL and the local connection string; SubmitSql then runs each
                // statement on the server named by frmGiris.connStringSirket.
                SqlCeRemoteDataAccess sqlCeda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);


                while (SqlRead.Read())
                {
                    // Builds the server-side INSERT. Text values have their single quotes doubled,
                    // so ab'c is sent as 'ab''c'. TARIH is formatted as yyyy-MM-dd HH:mm:ss to
                    // match the SET DATEFORMAT ymd prefix. In MIKTAR, a comma becomes a dot, so
                    // 12,5 is sent as 12.5. YAZDIRILDIMI is always sent as 0 and PARTINO and LOTNO
                    // as empty strings, whatever the local row holds.
                    LogStr = "SET DATEFORMAT ymd INSERT INTO ETIKET(BARKOD, MUSTERIKODU, SEVKMUSTERIKODU, ADRESNO, EVRAKSERI, EVRAKSIRA, TARIH, STOKKODU, TIPI, PLASIYERKODU, MIKTAR, YAZDIRILDIMI,SERINO,PARTINO,LOTNO) VALUES ('" + ((Object)SqlRead["BARKOD"]).ToString().Replace("'", "''") + "','" + ((Object)SqlRead["MUSTERIKODU"]).ToString().Replace("'", "''") + "','" + ((Object)SqlRead["SEVKMUSTERIKODU"]).ToString().Replace("'", "''") + "','" + ((Object)SqlRead["ADRESNO"]).ToString().Replace("'", "''") + "','" + ((Object)SqlRead["EVRAKSERI"]).ToString().Replace("'", "''") + "','" + ((Object)SqlRead["EVRAKSIRA"]).ToString().Replace("'", "''") + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", SqlRead["TARIH"]) + "','" + ((Object)SqlRead["STOKKODU"]).ToString().Replace("'", "''") + "','" + ((Object)SqlRead["TIPI"]).ToString().Replace("'", "''") + "','" + ((Object)SqlRead["PLASIYERKODU"]).ToString().Replace("'", "''") + "','" + ((Object)SqlRead["MIKTAR"]).ToString().Replace(",", ".") + "',0,'" + ((Object)SqlRead["SERINO"]).ToString().Replace("'", "''") + "','','')";
                    // Written before submission, so if SubmitSql throws, the log still holds the
                    // statement that failed.
                    LogFile.WriteLine(LogStr);
                    sqlCeda.SubmitSql(LogStr, frmGiris.connStringSirket);
                    // Deletes by ID only after SubmitSql succeeded for this row, so the row is not
                    // sent a second time.
                    string deleteSQLExpression = "DELETE FROM ETIKET WHERE ID=" + ((Object)SqlRead["ID"]).ToString();
                    SqlCeCommand deleteCommand1 = new SqlCeCommand(deleteSQLExpression, SqlConn);
                    deleteCommand1.ExecuteNonQuery();
                }
                SqlRead.Close();
                SqlRead = null;
                sqlCeda.Dispose();
                sqlCeda = null;
                SqlConn.Close();
                LogFile.Close();
                LogFile.Dispose();
                LogFile = null;
            }
            catch (SqlCeException eX)
            {
                // Failures from the local reader, the DELETE or SubmitSql all land here. The SQL
                // shown includes the last INSERT built, which is empty if the failure came before
                // the first row.
                SqlConn.Close();
                LogFile.Close();
                LogFile.Dispose();
                LogFile = null;
                clsSistem.sqlExceptionGoster(eX, ProdSql + "\r\n" + LogStr, "Etiket gönderme hatası", "clsIslemler");
            }
            // Runs on both paths; each path has already closed the connection.
            SqlConn.Dispose();
            SqlConn = null;
        }
        #endregion

        #region BAGLANTI VARMI
        /// <summary>
        /// Tests the whole route to the server by pulling the TEST table into the database behind
        /// ceConnStringNorvelia, and returns true only if Pull succeeds. When baglantiDurumu is
        /// true, internetVarmi runs first; if it fails, a message is shown and false is returned
        /// without attempting the pull.
        /// </summary>
        public bool baglantiVarmi(bool baglantiDurumu)
        {
            bool ReturnVal = false;
            if ((baglantiDurumu == true) && (!internetVarmi()))
            {
                MessageBox.Show("İnternet bağlantınız yok", "Bağlantı Testi", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                return false;
            }
            string TEST = "TEST";
            // Pull will not create a table that already exists locally, so the local TEST table is
            // dropped first.
            tabloKontrolNorvelia(TEST);
            string Pula = "SELECT * FROM " + TEST;
            SqlCeRemoteDataAccess dataAccess = new SqlCeRemoteDataAccess();
            dataAccess.InternetUrl = frmGiris.kullanilacakCesa;
            dataAccess.LocalConnectionString = frmGiris.ceConnStringNorvelia;
            try
            {

                // TrackingOff means the pulled rows are not tracked for a later Push. The last
                // argument names the error table.
                dataAccess.Pull(TEST, Pula, frmGiris.connStringNorvelia, RdaTrackOption.TrackingOff, "Hata");
                ReturnVal = true;  dataAccess.Dispose(); dataAccess = null;
            }
            catch (SqlCeException)
            {
                // Only SqlCeException is caught here. The message lists possible causes, and the
                // method returns false.
                MessageBox.Show("Sunucuyla bağlantı sağlanamadı!\nOlası nedenler :\n1-Sunucunuz kapalı olabilir.\n2-Cihazınız kablosuz bağlanıyor ise kablosuz ağa dahil olmayabilirsiniz.\n3-Kablolu bir bağlantı gerçekleştiriyorsanız Activesync bağlantısını kontrol ediniz.\nTüm bunlara rağmen halen veri aktarımı sağlayamıyorsanız Sunucunuzun IP adresi veya şifresi değişmiş olabilir.!", "Bağlantı Testi", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                dataAccess.Dispose(); dataAccess = null;
            }
            return ReturnVal;
        }
        /// <summary>
        /// The web service's connection test; an unreachable service (WebException) counts as no
        /// connection.
        /// </summary>
        public static bool baglantiTestiYap(TorbeLix.WS.Service1 ws)
        {
            // Exceptions other than WebException are passed on to the caller.
            try
            {
                return ws.baglantiTesti();
            }
            catch (System.Net.WebException)
            {
                return false;
            }
        }
        /// <summary>
        /// mesaj çıkarmadan bağlantı varmı kontrolü yapar.
        /// </summary>
        /// <param name="baglantiDurumu">Internet kontrolu yapılycak mı</param>
        public bool baglantiVarmiMesajsiz(bool baglantiDurumu)
        {
            // Follows the same steps as baglantiVarmi with both messages removed, so each failure
            // simply yields false.
            bool ReturnVal = false;
            if ((baglantiDurumu == true) && (!internetVarmi()))
            {
                return false;
            }
            string TEST = "TEST";
            tabloKontrolNorvelia(TEST);
            string Pula = "SELECT * FROM " + TEST;
            SqlCeRemoteDataAccess dataAccess = new SqlCeRemoteDataAccess();
            dataAccess.InternetUrl = frmGiris.kullanilacakCesa;
            dataAccess.LocalConnectionString = frmGiris.ceConnStringNorvelia;
            try
            {

                dataAccess.Pull(TEST, Pula, frmGiris.connStringNorvelia, RdaTrackOption.TrackingOff, "Hata");
                ReturnVal = true; dataAccess.Dispose(); dataAccess = null;
            }
            catch (SqlCeException )
            {
                dataAccess.Dispose(); dataAccess = null;
            }
            return ReturnVal;
        }
        #endregion        
        #region TABLO KONTROL NORVELIA
        /// <summary>
        /// Empties and drops the named table in the local Norvelia database if it exists, so a
        /// later pull can recreate it. A table that does not exist is not an error.
        /// </summary>
        public static void tabloKontrolNorvelia(string tabloAdi)
        {
            string TabloAdi = ((Object)tabloAdi).ToString();
            SqlCeConnection Conn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                Conn.Open();
                SqlCeDataReader TempRead;
                SqlCeCommand TempCom = Conn.CreateCommand();
                // The name is passed as a parameter here. The DELETE and DROP below cannot take a
                // table name as a parameter, so they splice it into the text, and they run only
                // when this lookup finds a match.
                TempCom.CommandText = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@tabloAdi";
                TempCom.Parameters.AddWithValue("@tabloAdi", TabloAdi);
                TempRead = TempCom.ExecuteReader();

                if (TempRead.Read())
                {
                    SqlCeCommand DeleteAll = new SqlCeCommand("DELETE FROM " + ((Object)TabloAdi).ToString(), Conn);
                    DeleteAll.ExecuteReader();
                    // Clears @tabloAdi so that the reused command carries no leftover parameter
                    // into the DROP.
                    TempCom.Parameters.Clear();
                    TempCom.CommandText = "DROP TABLE " + TabloAdi;
                    TempCom.ExecuteReader();
                }
                TempRead.Close();
                TempRead.Dispose();
                TempRead = null;
                Conn.Close();
            }
            catch (SqlCeException evv)
            {
                Conn.Close();
                // Every SqlCeException, whether from opening, the lookup, the DELETE or the DROP,
                // is shown under a not-found message. The OK/Cancel result is not read.
                MessageBox.Show(TabloAdi + " isminde Bir Tablo Bulunamadi!!!\n" + ((Object)evv.Message).ToString(), "TABLO KONTROL", MessageBoxButtons.OKCancel, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
            Conn.Dispose();
            Conn = null;
        }
        #endregion
        #region TABLO CEK NORVELIA
        /// <summary>
        /// Replaces the local copy of tblAdi with the server's rows by dropping the local table and
        /// then pulling SELECT * FROM tblAdi followed by sqlWhere. sqlWhere is appended with no
        /// separator, so it must start with a space: " WHERE X=1" gives SELECT * FROM T WHERE X=1,
        /// and an empty string pulls the whole table.
        /// </summary>
        public void TabloCekNorvelia(string tblAdi, string sqlWhere)
        {
            tabloKontrolNorvelia(tblAdi);
            string Pula = "SELECT * FROM " + tblAdi + sqlWhere;
            SqlCeRemoteDataAccess dataAccess = new SqlCeRemoteDataAccess();
            try
            {
                dataAccess.InternetUrl = frmGiris.kullanilacakCesa;
                dataAccess.LocalConnectionString = frmGiris.ceConnStringNorvelia;
                dataAccess.Pull(tblAdi, Pula, frmGiris.connStringNorvelia, RdaTrackOption.TrackingOff, "Hata");
            }
            catch (SqlCeException eX)
            {
                // Details are shown only if the user picks Yes; Button2 makes No the default.
                // After a failed pull, the local table stays dropped.
                if (MessageBox.Show("Sunucuya beklediği dışında bir komut gönderildi.\nDetaylı bilgi almak istermisiniz?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.Yes)
                {
                    clsSistem.sqlExceptionGoster(eX, Pula, "Tablo Çek Norvelia", "clsIslemler");
                }
            }
            dataAccess.Dispose(); dataAccess = null;
        }
        #endregion

        #region ZIYARET KAYDET
        /// <summary>
        /// Adds one ZIYARET row, marks the customer in MUSTERI as visited, and appends the km
        /// reading to ARACKM. AKTARILDI is always stored as 0.
        /// </summary>
        public static void ziyaretKaydet(DateTime tarih, string musteriKodu, string plasiyerKodu, DateTime baslangicSaati, DateTime bitisSaati, int km, bool tamamlandimi, string yetkiliIsmi, string aciklama, bool aktarildimi, string enlem, string boylam, string evrakSeri, string evrakSira, string tipi, string evrakTipi, float tutar, string ziyaretAciklama)
        {
            SqlCeConnection Conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                Conn.Open();
                // WHERE 1=0 returns no rows but still exposes ZIYARET's columns. FillSchema uses
                // them to build an empty DataTable with the table's schema, and the command
                // builder derives its INSERT from that schema.
                SqlCeDataAdapter SqlDada = new SqlCeDataAdapter("SELECT * FROM ZIYARET WHERE 1=0", Conn);
                DataSet objDataSet = new DataSet();
                SqlDada.FillSchema(objDataSet, System.Data.SchemaType.Source, "ZIYARET");
                SqlDada.Fill(objDataSet, "ZIYARET");
                DataTable objDataTable = objDataSet.Tables["ZIYARET"];
                DataRow objDataRow;
                objDataRow = objDataTable.NewRow();
                objDataRow["TARIH"] = tarih;
                objDataRow["MUSTERIKODU"] = musteriKodu;
                objDataRow["PLASIYERKODU"] = plasiyerKodu;
                objDataRow["BASLANGICSAATI"] = baslangicSaati;
                objDataRow["BITISSAATI"] = bitisSaati;
                objDataRow["KM"] = km;
                objDataRow["TAMAMLANDIMI"] = tamamlandimi;
                objDataRow["YETKILIISMI"] = yetkiliIsmi;
                objDataRow["ACIKLAMA"] = aciklama;
                objDataRow["ZIYARETACIKLAMA"] = ziyaretAciklama;
                objDataRow["AKTARILDI"] = 0;
                objDataRow["ENLEM"] = enlem;
                objDataRow["BOYLAM"] = boylam;
                objDataRow["TUTAR"] = tutar;
                objDataRow["EVRAKSERI"] = evrakSeri;
                objDataRow["EVRAKSIRA"] = evrakSira;
                objDataRow["TIPI"] = tipi;
                objDataRow["EVRAKTIPI"] = evrakTipi;
                objDataTable.Rows.Add(objDataRow);
                // Must exist before Update, because the builder supplies the insert command that
                // Update uses for the new row.
                SqlCeCommandBuilder objSqlCommandBuilder = new SqlCeCommandBuilder(SqlDada);
                SqlDada.Update(objDataSet, "ZIYARET");

                // Quotes in musteriKodu are doubled, and a null code is treated as an empty
                // string.
                sqlCalistir("UPDATE MUSTERI SET GIDILDIMI=1 WHERE MUSTERIKODU='" + (musteriKodu ?? "").Replace("'", "''") + "'", false);
                // ARACKM gets one row per visit, and sonKmYaz reads back the newest of these rows.
                sqlCalistir("INSERT INTO ARACKM (KM) VALUES ('" + km.ToString() + "')", false);

                Conn.Close();
            }
            catch (SqlCeException eX)
            {
                // Only SqlCeException is caught. If the failure happens after Update, the ZIYARET
                // row already saved stays in place.
                MessageBox.Show(((Object)eX.Message).ToString());
                Conn.Close();
            }
            Conn.Dispose();
            Conn = null;
        }
        #endregion
        #region Son KM YAZ
        /// <summary>
        /// Returns the km from the ARACKM row with the highest ID, plus one. If the newest row
        /// holds 15230, the result is 15231. An empty table or a SqlCeException gives 0.
        /// </summary>
        public static int sonKmYaz()
        {
            int ReturnValue = 0;
            SqlCeConnection Conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                Conn.Open();

                string TEST = "SELECT TOP(1) KM AS SONUC FROM ARACKM ORDER BY ID DESC";
                SqlCeCommand TEST_Command = new SqlCeCommand(TEST, Conn);

                SqlCeDataReader TEST_Reader = (SqlCeDataReader)TEST_Command.ExecuteReader();

                if (TEST_Reader.Read())
                {
                    ReturnValue = int.Parse(((Object)TEST_Reader["SONUC"]).ToString()) + 1;
                }
                TEST_Reader.Close();
                TEST_Reader.Dispose();
                TEST_Reader = null;
                Conn.Close();
            }
            catch (SqlCeException eX)
            {
                Conn.Close();
                MessageBox.Show("HATA OLDU SON KM YAZ." + ((Object)eX.Message).ToString());
                ReturnValue = 0;
            }
            Conn.Dispose();
            Conn = null;
            return ReturnValue;
        }
        #endregion
        #region EVRAKSIRANUMARAMIZ
        /// <summary>
        /// Gives the next sequence number for a series: the highest EVRAKSIRA in tabloIsmi for
        /// evrakSeri, plus one. If the series holds 7, 8 and 9, the result is 10. No matching row,
        /// or a NULL in the top row, gives 1. Any exception gives 0, which callers can tell apart
        /// from a first document's 1.
        /// </summary>
        public static int evrakSiraNumaramiz(string evrakSeri, string tabloIsmi, string tipi, string evrakTipi, string normalIade)
        {
            SqlCeConnection Conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                Conn.Open();

                // Only the table name is spliced into the text; the series is a parameter, with
                // null sent as an empty string.
                string TEST = "SELECT TOP(1) EVRAKSIRA FROM " + tabloIsmi + " WHERE EVRAKSERI=@evrakSeri ORDER BY EVRAKSIRA DESC";
                SqlCeCommand TEST_Command = new SqlCeCommand(TEST, Conn);
                TEST_Command.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");

                SqlCeDataReader TEST_Reader = (SqlCeDataReader)TEST_Command.ExecuteReader();
                int evrakSira = 0;
                if (TEST_Reader.Read())
                {
                    // A NULL column is read back as DBNull, whose ToString is an empty string.
                    if (((Object)TEST_Reader["EVRAKSIRA"]).ToString() == "")
                    {
                        evrakSira = 1;

                    }
                    else
                    {
                        evrakSira = int.Parse(((Object)TEST_Reader["EVRAKSIRA"]).ToString()) + 1;

                    }
                }
                else
                {
                    evrakSira = 1;
                }

                TEST_Reader.Close();
                TEST_Reader.Dispose();
                TEST_Reader = null;
                Conn.Close();
                Conn.Dispose();
                Conn = null;
                return evrakSira;
            }
            catch
            {
                // The bare catch also covers int.Parse failures on a non-numeric value.
                Conn.Close();
                Conn.Dispose();
                Conn = null;
                return 0;
            }

        }
        /// <summary>
        /// Applies the same rule as evrakSiraNumaramiz to FATURAEVRAKSIRA in CARIHAREKETLER. The
        /// maximum is taken only over rows with the given series and type and NORMALIADE='NORMAL'.
        /// </summary>
        public static int evrakCHSiraNumaramiz(string evrakSeri, string evrakTipimiz)
        {
            SqlCeConnection Conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                Conn.Open();


                string TEST = "SELECT TOP (1) FATURAEVRAKSIRA FROM CARIHAREKETLER WHERE FATURAEVRAKSERI=@evrakSeri AND EVRAKTIPI=@evrakTipi AND NORMALIADE='NORMAL' ORDER BY FATURAEVRAKSIRA DESC";
                SqlCeCommand TEST_Command = new SqlCeCommand(TEST, Conn);
                TEST_Command.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                TEST_Command.Parameters.AddWithValue("@evrakTipi", evrakTipimiz ?? "");

                SqlCeDataReader TEST_Reader = (SqlCeDataReader)TEST_Command.ExecuteReader();
                int evrakSira = 0;
                if (TEST_Reader.Read())
                {
                    if (((Object)TEST_Reader["FATURAEVRAKSIRA"]).ToString() == "")
                    {
                        evrakSira = 1;
                    }
                    else
                    {
                        evrakSira = int.Parse(((Object)TEST_Reader["FATURAEVRAKSIRA"]).ToString()) + 1;
                    }
                }
                else
                {
                    evrakSira = 1;
                }

                TEST_Reader.Close();
                TEST_Reader.Dispose();
                TEST_Reader = null;
                Conn.Close();
                Conn.Dispose();
                Conn = null;
                return evrakSira;
            }
            catch
            {
                Conn.Close();
                Conn.Dispose();
                Conn = null;
                return 0;
            }

        }
        #endregion

        /// <summary>
        /// Treats any response from a fixed public web address as internet access. Any exception
        /// gives false, including a DNS failure, a timeout, or an error status that GetResponse
        /// raises as WebException. The request keeps the WebRequest default timeout, so the call
        /// can block for a long time when offline.
        /// </summary>
        public static bool internetVarmi()
        {
            System.Net.WebRequest req = System.Net.WebRequest.Create("http://www.google.com.tr");
            System.Net.WebResponse cevap;
            try
            {
                cevap = req.GetResponse();
                cevap.Close();
                cevap = null;

                return true;
            }
            catch
            {
                cevap = null;
                return false;
            }
        }

        /// <summary>
        /// Adds YAZDIRILDIMI to four master tables and three total columns to DATMASTER, each only
        /// if it is missing, so a repeated run changes nothing. The block runs only when
        /// frmGiris.versiyon, with its dots removed, parses to a number no greater than 2081.
        /// </summary>
        public static void tablolariGuncelle()
        {
            if (int.Parse(frmGiris.versiyon.Replace(".", "")) <= 2081)
            {
                // Each type string is appended after the column name, giving ALTER TABLE t ADD
                // COLUMN c followed by a nullable type with a default of False or 0.
                if (!tabloKolonVarMi("FATURAMASTER", "YAZDIRILDIMI")) { tabloKolonOlustur("FATURAMASTER", "YAZDIRILDIMI", "BIT DEFAULT('False') NULL"); }
                if (!tabloKolonVarMi("IRSALIYEMASTER", "YAZDIRILDIMI")) { tabloKolonOlustur("IRSALIYEMASTER", "YAZDIRILDIMI", "BIT DEFAULT('False') NULL"); }
                if (!tabloKolonVarMi("SIPARISMASTER", "YAZDIRILDIMI")) { tabloKolonOlustur("SIPARISMASTER", "YAZDIRILDIMI", "BIT DEFAULT('False') NULL"); }
                if (!tabloKolonVarMi("DATMASTER", "YAZDIRILDIMI")) { tabloKolonOlustur("DATMASTER", "YAZDIRILDIMI", "BIT DEFAULT('False') NULL"); }
                if (!tabloKolonVarMi("DATMASTER", "ARATOPLAM")) { tabloKolonOlustur("DATMASTER", "ARATOPLAM", "FLOAT DEFAULT(0) NULL"); }
                if (!tabloKolonVarMi("DATMASTER", "KDVTOPLAM")) { tabloKolonOlustur("DATMASTER", "KDVTOPLAM", "FLOAT DEFAULT(0) NULL"); }
                if (!tabloKolonVarMi("DATMASTER", "GENELTOPLAM")) { tabloKolonOlustur("DATMASTER", "GENELTOPLAM", "FLOAT DEFAULT(0) NULL"); }
            }
        }
        /// <summary>
        /// Counts matching rows in INFORMATION_SCHEMA.COLUMNS of the company database. ReturnVal
        /// starts as true, so only an explicit count of 0 reports the column as missing. Exceptions
        /// are not caught here and reach the caller.
        /// </summary>
        public static bool tabloKolonVarMi(string tablo, string kolon)
        {
            bool ReturnVal = true;
            SqlCeConnection Conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            Conn.Open();
            SqlCeCommand TempCom = new SqlCeCommand("SELECT COUNT(*) AS SAYI FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @tablo AND COLUMN_NAME=@kolon", Conn);
            TempCom.Parameters.AddWithValue("@tablo", tablo ?? "");
            TempCom.Parameters.AddWithValue("@kolon", kolon ?? "");
            SqlCeDataReader TempRead = TempCom.ExecuteReader();
            if (TempRead.Read())
            {
                if (((Object)TempRead["SAYI"]).ToString() != "0") { ReturnVal = true; }
                else { ReturnVal = false; }
            }
            else { ReturnVal = true; }
            TempRead.Close(); TempRead.Dispose(); TempRead = null;
            Conn.Close(); Conn.Dispose(); Conn = null;
            return ReturnVal;

        }
        /// <summary>
        /// Performs the same column check against the database behind ceConnStringNorvelia.
        /// </summary>
        public static bool tabloKolonVarMiNorvelia(string tablo, string kolon)
        {
            bool ReturnVal = true;
            SqlCeConnection Conn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            Conn.Open();
            SqlCeCommand TempCom = new SqlCeCommand("SELECT COUNT(*) AS SAYI FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME = @tablo AND COLUMN_NAME=@kolon", Conn);
            TempCom.Parameters.AddWithValue("@tablo", tablo ?? "");
            TempCom.Parameters.AddWithValue("@kolon", kolon ?? "");
            SqlCeDataReader TempRead = TempCom.ExecuteReader();
            if (TempRead.Read())
            {
                if (((Object)TempRead["SAYI"]).ToString() != "0") { ReturnVal = true; }
                else { ReturnVal = false; }
            }
            else { ReturnVal = true; }
            TempRead.Close(); TempRead.Dispose(); TempRead = null;
            Conn.Close(); Conn.Dispose(); Conn = null;
            return ReturnVal;

        }
        /// <summary>
        /// Runs ALTER TABLE tablo ADD COLUMN kolon tipi on the company database, with all three
        /// parts spliced in as given. Any exception, for example from a column that already exists,
        /// reaches the caller.
        /// </summary>
        public static void tabloKolonOlustur(string tablo, string kolon, string tipi)
        {
            SqlCeConnection Conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            Conn.Open();
            SqlCeCommand TempCom = new SqlCeCommand("ALTER TABLE " + tablo + " ADD COLUMN " + kolon + " " + tipi, Conn);
            TempCom.ExecuteNonQuery();
            Conn.Close();
            Conn.Dispose();
            Conn = null;
        }

        /// <summary>
        /// Returns true if tabloAdi exists in the company database. A failure in Open happens
        /// before the try and reaches the caller. A failure inside the try shows a version-mismatch
        /// message, calls Application.Exit and returns false.
        /// </summary>
        public static bool tabloVarMi(string tabloAdi)
        {
            bool ReturnVal = false;
            SqlCeConnection Conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            Conn.Open();
            try
            {
                SqlCeCommand TEST_Command = new SqlCeCommand("SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@tabloAdi", Conn);
                TEST_Command.Parameters.AddWithValue("@tabloAdi", tabloAdi ?? "");
                SqlCeDataReader TEST_Reader = TEST_Command.ExecuteReader();
                if (TEST_Reader.Read())
                {
                    ReturnVal = true;
                }
                TEST_Reader.Close();
                TEST_Reader.Dispose();
                TEST_Reader = null;
                Conn.Close();
                Conn.Dispose();
                Conn = null;
            }
            catch
            {
                MessageBox.Show("Versiyon uyuşmazlığı!\n Lütfen Norvelia ile irtibata geçip sorunu bildirin.", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Stop, MessageBoxDefaultButton.Button1);
                Application.Exit();
                Conn.Close();
            }
            return ReturnVal;

        }
        /// <summary>
        /// Performs the same lookup against the ceConnStringNorvelia database, but here Open is
        /// inside the try, so any failure is silent and returns false.
        /// </summary>
        public static bool tabloVarMiNorvelia(string tabloAdi)
        {
            bool ReturnVal = false;
            string isim = "SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME=@tabloAdi";
            SqlCeConnection Conn = new SqlCeConnection(frmGiris.ceConnStringNorvelia); ;
            try
            {
                Conn.Open();
                SqlCeCommand TEST_Command = new SqlCeCommand(isim, Conn);
                TEST_Command.Parameters.AddWithValue("@tabloAdi", tabloAdi ?? "");
                SqlCeDataReader TEST_Reader = (SqlCeDataReader)TEST_Command.ExecuteReader();

                if (TEST_Reader.Read())
                {
                    ReturnVal = true;
                }
                else
                {
                    ReturnVal = false;

                }
                TEST_Reader.Close();
                Conn.Close();
            }
            catch
            {
                Conn.Close();
                ReturnVal = false;
            }
            Conn.Dispose();
            Conn = null;
            return ReturnVal;
        }
    }
}
