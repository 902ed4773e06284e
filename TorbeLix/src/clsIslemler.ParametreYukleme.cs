/*
 * Loads settings and reference data from the local SQL Server Compact databases into static fields
 * on frmGiris, TicariSistem and dovizKurlari, rebuilds a CREATE TABLE statement from column
 * metadata, and sends queued signatures, photos, GPS points and reminders to a server. Most
 * methods open their own SqlCeConnection, read with a data reader, and on any exception only close
 * the connection, so callers get a default value (1, 0, false or unchanged fields) instead of an
 * error. The two FTP senders call ftpParametreleriYukle themselves and rely on the instance ftp
 * fields it fills. GPS points and reminders are sent as SQL text through
 * SqlCeRemoteDataAccess.SubmitSql, with values quoted by tirnakKacir.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Drawing.Imaging;
using System.IO;
using System.Data.SqlClient;


namespace TorbeLix
{
    partial class clsIslemler
    {

        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal, e.g.
        /// a'b becomes a''b. Null stays null, and string concatenation then turns it into an empty
        /// string.
        /// </summary>
        private static string tirnakKacir(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Builds the statement one column at a time from INFORMATION_SCHEMA.COLUMNS in
        /// ORDINAL_POSITION order. If anything throws, the closing parenthesis is not appended and
        /// the text built so far is returned.
        /// </summary>
        public static string tabloSorgusuOlustur(string tabloAdi)
        {
            int sayac = 1;
            // sutunSayisiBul's count tells the loop which column is last. The count is expected to
            // equal the rows the reader returns.
            int sayac1 = sutunSayisiBul(tabloAdi);
            string tabloSorgusu = "CREATE TABLE " + tabloAdi + " (";

            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {

                cnA.Open();
                string Dersimiz4 = "SELECT TABLE_NAME, COLUMN_NAME, DATA_TYPE, CHARACTER_MAXIMUM_LENGTH, IS_NULLABLE, COLUMN_HASDEFAULT, COLUMN_DEFAULT,  AUTOINC_SEED, AUTOINC_INCREMENT FROM INFORMATION_SCHEMA.COLUMNS WHERE TABLE_NAME=@tabloAdi ORDER BY ORDINAL_POSITION";
                SqlCeCommand Merhaba = new SqlCeCommand(Dersimiz4, cnA);
                Merhaba.Parameters.AddWithValue("@tabloAdi", tabloAdi ?? "");
                SqlCeDataReader demo = Merhaba.ExecuteReader();

                while (demo.Read())
                {

                    tabloSorgusu = tabloSorgusu + demo["COLUMN_NAME"].ToString() + " ";
                    // Only NVARCHAR gets a length, e.g. nvarchar(50). Other types are written
                    // bare. The check is upper-cased, but the type name is written in its original
                    // case.
                    tabloSorgusu += demo["DATA_TYPE"].ToString().ToUpper() == "NVARCHAR" ? demo["DATA_TYPE"].ToString() + "(" + demo["CHARACTER_MAXIMUM_LENGTH"].ToString() + ") " : demo["DATA_TYPE"].ToString() + " ";
                    tabloSorgusu += demo["IS_NULLABLE"].ToString() == "YES" ? "NULL " : "NOT NULL ";
                    // An empty AUTOINC_SEED means the column is not an identity. Otherwise seed
                    // and increment are written, e.g. IDENTITY(1,1).
                    tabloSorgusu += demo["AUTOINC_SEED"].ToString() != "" ? "IDENTITY(" + demo["AUTOINC_SEED"].ToString() + "," + demo["AUTOINC_INCREMENT"].ToString() + ") " : "";
                    // primaryKeyMi is called once for each column, using the table and column name
                    // from the current row.
                    tabloSorgusu += primaryKeyMi(demo["TABLE_NAME"].ToString(), demo["COLUMN_NAME"].ToString()) ? "PRIMARY KEY " : "";
                    // COLUMN_DEFAULT is inserted exactly as the metadata stores it, with no
                    // quoting added. Unlike the other parts, it has no trailing space.
                    tabloSorgusu += demo["COLUMN_HASDEFAULT"].ToString() == "1" ? "DEFAULT " + demo["COLUMN_DEFAULT"].ToString() : "";
                    // Adds a comma after every column except the last. For 3 columns, sayac is 1
                    // and 2 on the first two rows, which differ from 3 and get a comma. On the
                    // third row the difference is 0, so none is added.
                    tabloSorgusu += sayac1 - sayac != 0 ? ", " : "";
                    sayac++;

                }

                demo.Close();

                demo.Dispose(); demo = null;
                cnA.Close();
                // Reached only when every column was read without error.
                tabloSorgusu += ")";
            }
            catch
            {
                cnA.Close();
            }




            cnA.Dispose(); cnA = null;


            return tabloSorgusu;

        }

        /// <summary>
        /// Counts detail rows in gelenTabloDetay that match the five document keys. The table name
        /// is concatenated into the text because only values can be parameters. Null arguments are
        /// sent as empty strings. The result stays 0 when no row comes back or the query fails.
        /// </summary>
        public static int kalemAdedi(string gelenTabloDetay, string evrakSeri, string evrakSira, string tipi, string evrakTipi, string normalIade)
        {

            string Dersimiz4 = "SELECT COUNT(*) AS SAYI" + " FROM " + gelenTabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade";
            int sayi = 0;

            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                cnA.Open();
                SqlCeCommand Merhaba = new SqlCeCommand(Dersimiz4, cnA);
                Merhaba.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                Merhaba.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                Merhaba.Parameters.AddWithValue("@tipi", tipi ?? "");
                Merhaba.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                Merhaba.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                SqlCeDataReader demoA = Merhaba.ExecuteReader();

                if (demoA.Read())
                {
                    // COUNT(*) is read back through its string form. A parse failure lands in the
                    // catch and leaves 0.
                    sayi = int.Parse(demoA["SAYI"].ToString());
                }
                demoA.Close();
                demoA.Dispose(); demoA = null;
                cnA.Close();
            }
            catch
            {
                cnA.Close();
            }
            cnA.Dispose(); cnA = null;
            return sayi;
        }

        /// <summary>
        /// Returns DOVIZKURU for the given code from DOVIZLER. It defaults to 1 when the code is
        /// not found or the read fails, so an amount multiplied by the result stays unchanged.
        /// </summary>
        public static float dovizKuruBul(string dovizTipi)
        {
            float dovizKuru = 1;

            string Dersimiz4 = "SELECT DOVIZKURU" + " FROM DOVIZLER WHERE KODU=@kodu";
            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                cnA.Open();
                SqlCeCommand Merhaba = new SqlCeCommand(Dersimiz4, cnA);
                Merhaba.Parameters.AddWithValue("@kodu", dovizTipi ?? "");
                SqlCeDataReader demoA = Merhaba.ExecuteReader();

                if (demoA.Read())
                {
                    // float.Parse reads the text under the current culture. A failure goes to the
                    // catch and keeps the default of 1.
                    dovizKuru = float.Parse(demoA["DOVIZKURU"].ToString());
                }
                demoA.Close();
                demoA.Dispose(); demoA = null;
                cnA.Close();
            }
            catch
            {
                cnA.Close();
            }

            cnA.Dispose(); cnA = null;
            return dovizKuru;
        }

        /// <summary>
        /// Copies the first row of PARAMETRELERIMIZ into static fields on frmGiris. With no rows,
        /// those fields keep whatever they held before.
        /// </summary>
        public static void parametreleriYukle()
        {

            string Dersimiz4 = "SELECT *" + " FROM PARAMETRELERIMIZ";
            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                cnA.Open();
                SqlCeCommand Merhaba = new SqlCeCommand(Dersimiz4, cnA);
                SqlCeDataReader demoA = Merhaba.ExecuteReader();
                if (demoA.Read())
                {
                    frmGiris.programTipi = demoA["PROGRAMTIPI"].ToString();
                    frmGiris.WebServisUrlDis = demoA["WEBSERVISDISURL"].ToString();
                    frmGiris.WebServisUrlIc = demoA["WEBSERVISICURL"].ToString();
                    // The internal web service address becomes the one in use, unless the fallback
                    // below overrides it.
                    frmGiris.kullanilacalWS = frmGiris.WebServisUrlIc;

                    // An empty external address replaces all three addresses with the same fixed
                    // local service address.
                    if (demoA["WEBSERVISDISURL"].ToString() == "")
                    {
                        frmGiris.WebServisUrlDis = "http://localhost/ws/service1.asmx";
                        frmGiris.WebServisUrlIc = "http://localhost/ws/service1.asmx";
                        frmGiris.kullanilacalWS = "http://localhost/ws/service1.asmx";
                    }
                    // Reading a column name the reader does not have throws. The separate try lets
                    // a database without IRSALIYECARIYEISLENSIN still load, with the flag set to
                    // "0".
                    try
                    {
                        frmGiris.irsaliyeCariyeIslensin = demoA["IRSALIYECARIYEISLENSIN"].ToString();
                    }
                    catch
                    {
                        frmGiris.irsaliyeCariyeIslensin = "0";
                    }
                }
                demoA.Close();
                demoA.Dispose(); demoA = null;
                cnA.Close();
            }
            catch
            {
                cnA.Close();
            }
            cnA.Dispose(); cnA = null;
        }


        /// <summary>
        /// Reads DOVIZKURLARI through the second CE connection string and stores the selling rate
        /// (DOVIZSATIS) for USD, EUR and GBP only. A code with no row keeps its previous value. A
        /// parse failure ends the loop, so later rows are not read.
        /// </summary>
        public static void dovizKurlariYukle()
        {
            string Dersimiz4 = "SELECT *" + " FROM DOVIZKURLARI";
            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                cnA.Open();
                SqlCeCommand Merhaba = new SqlCeCommand(Dersimiz4, cnA);
                SqlCeDataReader demoA = Merhaba.ExecuteReader();

                while (demoA.Read())
                {
                    if (demoA["DOVIZKODU"].ToString() == "USD")
                    {
                        dovizKurlari.USD = float.Parse(demoA["DOVIZSATIS"].ToString());
                    }
                    if (demoA["DOVIZKODU"].ToString() == "EUR")
                    {
                        dovizKurlari.EUR = float.Parse(demoA["DOVIZSATIS"].ToString());
                    }


                    if (demoA["DOVIZKODU"].ToString() == "GBP")
                    {
                        dovizKurlari.GBP = float.Parse(demoA["DOVIZSATIS"].ToString());
                    }
                }
                demoA.Close();
                demoA.Dispose(); demoA = null;
                cnA.Close();
            }
            catch
            {
                cnA.Close();
            }
            cnA.Dispose(); cnA = null;
        }


        /// <summary>
        /// Looks up the row for sirket in TICARISISTEM and copies its fields into TicariSistem and
        /// frmGiris. When no row matches, the name falls back to a fixed value and connString
        /// reuses frmGiris.connStringSirket. On an error, nothing is assigned.
        /// </summary>
        public static void ticariSistemYukle(string sirket)
        {

            string Dersimiz4 = "SELECT *" + " FROM TICARISISTEM WHERE NORVELIASIRKETADI=@sirket";
            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {


                cnA.Open();
                SqlCeCommand Merhaba = new SqlCeCommand(Dersimiz4, cnA);
                Merhaba.Parameters.AddWithValue("@sirket", sirket ?? "");
                SqlCeDataReader demoA = Merhaba.ExecuteReader();
                if (demoA.Read())
                {
                    TicariSistem.adi = demoA["SISTEM"].ToString();
                    TicariSistem.kullaniciAdi = demoA["KULLANICIADI"].ToString();
                    TicariSistem.sifre = demoA["SIFRE"].ToString();
                    TicariSistem.sirketAdi = demoA["SIRKETADI"].ToString();
                    TicariSistem.db = demoA["VERITABANI"].ToString();
                    TicariSistem.sirketDonemi = demoA["SIRKETADI"].ToString();
                    TicariSistem.calismaDonemi = demoA["CALISMADONEMI"].ToString();
                    TicariSistem.sunucu = demoA["SUNUCU"].ToString();

                    frmGiris.sirketDonemi = demoA["SIRKETADI"].ToString();
                    frmGiris.calismaDonemi = demoA["CALISMADONEMI"].ToString();
                    frmGiris.ticariSistem = demoA["SISTEM"].ToString();


                    // Both strings hold the same OLE DB text: the SQLOLEDB provider, a SQL login
                    // with user ID and password, the catalog, the server, and Auto
                    // Translate=false, which turns off code-page translation of character data.
                    frmGiris.connStringSirketTicariSistem = "Provider=SQLOLEDB.1;User ID=" + TicariSistem.kullaniciAdi + ";Password=" + TicariSistem.sifre + ";Initial Catalog=" + TicariSistem.db + ";Data Source=" + TicariSistem.sunucu + ";Auto Translate=false";
                    TicariSistem.connString = "Provider=SQLOLEDB.1;User ID=" + TicariSistem.kullaniciAdi + ";Password=" + TicariSistem.sifre + ";Initial Catalog=" + TicariSistem.db + ";Data Source=" + TicariSistem.sunucu + ";Auto Translate=false";
                }
                else
                {
                    TicariSistem.adi = "NORVELIA";
                    TicariSistem.connString = frmGiris.connStringSirket;
                }
                demoA.Close();
                demoA.Dispose(); demoA = null;
                cnA.Close();
            }
            catch
            {
                cnA.Close();
            }
            cnA.Dispose(); cnA = null;
        }

        /// <summary>
        /// Fills the instance ftp fields from the first row of FTPPARAMETRELERI, trimming all but
        /// the port. Returns true only when a row was read without error. The port stays text here,
        /// and callers convert it with int.Parse.
        /// </summary>
        bool ftpParametreleriYukle()
        {
            bool donder = false;
            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {

                cnA.Open();
                string Dersimiz4 = "SELECT *" + " FROM FTPPARAMETRELERI";
                SqlCeCommand Merhaba = new SqlCeCommand(Dersimiz4, cnA);
                SqlCeDataReader demo = Merhaba.ExecuteReader();
                if (demo.Read())
                {
                    ftpAdresi = demo["FTPADRESI"].ToString().Trim();
                    ftpKullanici = demo["KULLANICIADI"].ToString().Trim();
                    ftpSifre = demo["SIFRE"].ToString().Trim();
                    ftpPort = demo["PORTNUMARASI"].ToString();
                    donder = true;

                }

                demo.Close();

                demo.Dispose(); demo = null;
                cnA.Close();
            }
            catch
            {
                cnA.Close();
                donder = false;
            }

            cnA.Dispose(); cnA = null;
            return donder;
        }

        /// <summary>
        /// Uploads each document's signature image found in the imzalar folder, naming the file
        /// from EVRAKSERI+EVRAKSIRA of masterTabloAdi. It does nothing and returns false when
        /// baglantiDurumu is false or no FTP row exists. It returns true only when every row was
        /// processed. A bad port or a failed connect is caught by the outer try and returns false
        /// without a message.
        /// </summary>
        public bool imzalariFtpIleGonder(string masterTabloAdi, bool baglantiDurumu)
        {
            bool donder = false;
            if (baglantiDurumu)
            {
                if (ftpParametreleriYukle())
                {
                    try
                    {
                        Utils.FTP.Ftp fd = new Utils.FTP.Ftp(ftpAdresi, ftpKullanici, ftpSifre, int.Parse(ftpPort));
                        // The timeout is 60000 milliseconds, or one minute.
                        fd.Timeout = 60000;
                        fd.Connect();
                        if (fd.IsConnected())
                        {

                            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringSirket);

                            try
                            {

                                cnA.Open();
                                string Dersimiz4 = "SELECT EVRAKSERI,EVRAKSIRA" + " FROM " + masterTabloAdi;
                                SqlCeCommand Merhaba = new SqlCeCommand(Dersimiz4, cnA);
                                SqlCeDataReader demo = Merhaba.ExecuteReader();

                                while (demo.Read())
                                {
                                    // For example, series A1 and number 25 give A125.gif.GIF
                                    // locally, uploaded as A125.gif.
                                    string dosyaAdi = demo["EVRAKSERI"].ToString() + demo["EVRAKSIRA"].ToString() + ".gif.GIF";

                                    string dosyaYolu = frmGiris.norveliaDBDir + "imzalar\\" + dosyaAdi;


                                    if (File.Exists(dosyaYolu))
                                    {
                                        fd.Upload(dosyaYolu, dosyaAdi.Replace(".gif.GIF", ".gif"), false);
                                        // The local file is deleted only after Upload returns. If
                                        // the upload throws, the catch skips the delete and the
                                        // file stays for the next call.
                                        File.Delete(dosyaYolu);
                                    }
                                }

                                demo.Close();

                                demo.Dispose(); demo = null;
                                cnA.Close();
                                fd.Close();
                                // fd.Close runs only on this success path.
                                donder = true;
                            }
                            catch
                            {
                                cnA.Close();
                                donder = false;
                            }
                            cnA.Dispose(); cnA = null;
                        }
                        else
                        {
                            // Shown when Connect returned without throwing but reports no
                            // connection.
                            MessageBox.Show("Ftp Şifreleri yanlış yada bağlantı yok");
                            donder = false;
                        }

                    }
                    catch
                    {
                        donder = false;
                    }

                }

            }

            return donder;
        }

        /// <summary>
        /// Works like imzalariFtpIleGonder, but for files named EVRAKSERI+EVRAKSIRA+_photo.jpg in
        /// the same imzalar folder, uploaded under the same name.
        /// </summary>
        public bool fotolariFtpIleGonder(string masterTabloAdi, bool baglantiDurumu)
        {
            bool donder = false;
            if (baglantiDurumu)
            {
                if (ftpParametreleriYukle())
                {
                    // Here int.Parse of the port sits outside any try, so a non-numeric port
                    // propagates to the caller.
                    Utils.FTP.Ftp fd = new Utils.FTP.Ftp(ftpAdresi, ftpKullanici, ftpSifre, int.Parse(ftpPort));
                    try
                    {
                        fd.Timeout = 60000;
                        // Connect errors are swallowed so that the IsConnected check decides, and
                        // the message box appears on failure.
                        fd.Connect();
                    }
                    catch
                    {

                    }
                    if (fd.IsConnected())
                    {
                        SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringSirket);

                        try
                        {

                            cnA.Open();
                            string Dersimiz4 = "SELECT EVRAKSERI,EVRAKSIRA" + " FROM " + masterTabloAdi;
                            SqlCeCommand Merhaba = new SqlCeCommand(Dersimiz4, cnA);
                            SqlCeDataReader demo = Merhaba.ExecuteReader();

                            while (demo.Read())
                            {
                                string dosyaAdi = demo["EVRAKSERI"].ToString() + demo["EVRAKSIRA"].ToString() + "_photo.jpg";

                                string dosyaYolu = frmGiris.norveliaDBDir + "imzalar\\" + dosyaAdi;


                                if (File.Exists(dosyaYolu))
                                {
                                    fd.Upload(dosyaYolu, dosyaAdi, false);
                                    File.Delete(dosyaYolu);
                                }
                            }

                            demo.Close();

                            demo.Dispose(); demo = null;
                            cnA.Close();
                            fd.Close();
                            donder = true;
                        }
                        catch
                        {
                            cnA.Close();
                            donder = false;
                        }
                        cnA.Dispose(); cnA = null;
                    }
                    else
                    {
                        MessageBox.Show("Ftp Şifreleri yanlış yada bağlantı yok");
                        donder = false;
                    }
                }

            }

            return donder;
        }

        /// <summary>
        /// Deletes the shipment tracking row matching all four keys. Each value is passed through
        /// tirnakKacir because it is placed directly inside quotes. sqlCalistir runs the statement.
        /// </summary>
        public static void sevkiyatIzlemeSil(string secilenEvrakSeri, string secilenEvrakSira, string secilenMusteriKodu, string secilenEvrakTipi)
        {

            string sorgum = "DELETE FROM SEVKIYATLARIMIZ WHERE EVRAKSERI='" + tirnakKacir(secilenEvrakSeri) + "' AND EVRAKSIRA='" + tirnakKacir(secilenEvrakSira) + "' AND EVRAKTIPI='" + tirnakKacir(secilenEvrakTipi) + "' AND MUSTERIKODU='" + tirnakKacir(secilenMusteriKodu) + "'";

            sqlCalistir(sorgum, false);
        }

        /// <summary>
        /// Drains the local GPSTABLE in the connStrGPS database. Each point is sent as an INSERT to
        /// the server, then deleted locally by ID, so a point is removed only after SubmitSql
        /// returns. An exception ends the loop, and the remaining rows stay queued for the next
        /// call.
        /// </summary>
        public void gpsGonder()
        {

            SqlCeConnection cnA = new SqlCeConnection(connStrGPS);

            try
            {

                cnA.Open();
                string Dersimiz4 = "SELECT *" + " FROM GPSTABLE";
                SqlCeCommand Merhaba = new SqlCeCommand(Dersimiz4, cnA);
                SqlCeDataReader demoA = Merhaba.ExecuteReader();
                int ertesi = 1;
                // The first argument is the server agent URL and the second is the local
                // connection string. SubmitSql then runs each statement on the server through the
                // OLE DB connection string it is given.
                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                while (demoA.Read())
                {
                    // Processes pending window messages between rows, so the form stays responsive
                    // while a long queue is sent.
                    Application.DoEvents();
                    // All four values are sent as quoted text. ZAMAN uses its ToString form, which
                    // follows the current culture's format.
                    string sorgu = "INSERT INTO GPSTABLE (ENLEM,BOYLAM,TERMINAL,ZAMAN)" + "VALUES('" +
                     tirnakKacir(demoA["ENLEM"].ToString()) + "','" + tirnakKacir(demoA["BOYLAM"].ToString()) + "','" + tirnakKacir(demoA["TERMINAL"].ToString()) + "','" + tirnakKacir(demoA["ZAMAN"].ToString()) + "')";
                    rda.SubmitSql(sorgu, frmGiris.connStringSirket);

                    string sorgu1 = "DELETE FROM GPSTABLE WHERE ID=@id";
                    SqlCeCommand command1 = new SqlCeCommand(sorgu1, cnA);
                    command1.Parameters.AddWithValue("@id", demoA["ID"]);
                    command1.ExecuteNonQuery();
                    command1.Dispose(); command1 = null;
                    ertesi++;
                }

                demoA.Close();
                demoA.Dispose(); demoA = null;

                rda.Dispose(); rda = null;
                cnA.Close();

            }
            catch
            {
                cnA.Close();
            }
            cnA.Dispose(); cnA = null;
        }

        /// <summary>
        /// True only when the first row of ACILISKAPANIS has KAPANIS equal to "1". No row, any
        /// other value, or an error gives false.
        /// </summary>
        public static bool kapanisYapilmismi()
        {
            bool durum = false;
            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                cnA.Open();
                SqlCeCommand Merhaba = new SqlCeCommand("SELECT KAPANIS FROM ACILISKAPANIS", cnA);
                SqlCeDataReader demoA = Merhaba.ExecuteReader();

                if (demoA.Read())
                {
                    if (demoA["KAPANIS"].ToString() == "1")
                    {
                        durum = true;

                    }
                    else
                    {
                        durum = false;
                    }
                }
                demoA.Close();
                cnA.Close();
            }
            catch
            {
                durum = false;
                cnA.Close();
            }
            return durum;
        }

        /// <summary>
        /// The same check on the ACILIS column: true only for "1" in the first row.
        /// </summary>
        public static bool acilisYapilmismi()
        {
            bool durum = false;
            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                cnA.Open();
                SqlCeCommand Merhaba = new SqlCeCommand("SELECT ACILIS FROM ACILISKAPANIS", cnA);
                SqlCeDataReader demoA = Merhaba.ExecuteReader();

                if (demoA.Read())
                {
                    if (demoA["ACILIS"].ToString() == "1")
                    {
                        durum = true;

                    }
                    else
                    {
                        durum = false;
                    }
                }
                demoA.Close();
                cnA.Close();
            }
            catch
            {
                durum = false;
                cnA.Close();
            }
            return durum;
        }

        /// <summary>
        /// Sends pending reminders (AKTIF 0 or 2) to the server. For AKTIF 0, the server row with
        /// the same ID gets the new description. For AKTIF 2, a new row is inserted as active ("1")
        /// with TERMINALID "0". Local rows are not changed here. The connection opens before the
        /// try, so an open failure reaches the caller instead of returning false.
        /// </summary>
        public static bool hatirlatmalar()
        {

            bool donder = false;
            SqlCeConnection cnA = new SqlCeConnection(frmGiris.ceConnStringSirket);
            cnA.Open();
            try
            {
                string sorgu = "";

                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                SqlCeCommand Merhaba = new SqlCeCommand("SELECT * FROM HATIRLATMALAR WHERE AKTIF=0 or AKTIF=2", cnA);
                SqlCeDataReader demo = Merhaba.ExecuteReader();
                while (demo.Read())
                {
                    if (demo["AKTIF"].ToString() == "0")
                    {
                        // Commas in ACIKLAMA become periods before quoting, both here and in the
                        // insert.
                        sorgu = "UPDATE HATIRLATMALAR SET ACIKLAMA='" + tirnakKacir(demo["ACIKLAMA"].ToString().Replace(",", ".")) + "',AKTIF='0' WHERE ID='" + tirnakKacir(demo["ID"].ToString()) + "'";
                    }
                    else if (demo["AKTIF"].ToString() == "2")
                    {
                        // TARIH is written as zero-padded year-month-day so the server reads it
                        // regardless of local culture.
                        sorgu = "INSERT INTO HATIRLATMALAR (PLASIYERKODU,TARIH,AKTIF,MUSTERIKODU,ACIKLAMA,TERMINALID) VALUES ('" + tirnakKacir(demo["PLASIYERKODU"].ToString()) + "','" + string.Format("{0:yyyy-MM-dd}", demo["TARIH"]) + "','1','" + tirnakKacir(demo["MUSTERIKODU"].ToString()) + "','" + tirnakKacir(demo["ACIKLAMA"].ToString().Replace(",", ".")) + "','0')";
                    }

                    // The filter admits only AKTIF 0 or 2, so one of the branches above has set
                    // sorgu before each submit.
                    rda.SubmitSql(sorgu, frmGiris.connStringSirket);
                }

                rda.Dispose(); rda = null;
                cnA.Close();
                // Reached only when every reminder was submitted without an exception.
                donder = true;

            }
            catch
            {
                cnA.Close();

                donder = false;
            }

            cnA.Dispose(); cnA = null;
            return donder;
        }
    }
}
