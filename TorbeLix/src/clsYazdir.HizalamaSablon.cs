/*
 * Turns prepared text files into printed documents, and reads the sizes, totals and template
 * records that go into them. The printing methods read a UTF-8 file line by line and pad or cut
 * each line to the column width. One variant passes the lines to SPDEIleYazdir; the others place
 * them on a SmartDevicePrintEngine page and call Print. The padding helpers and sayiCevir shape
 * single values: padding with '*' aligns text, and sayiCevir fixes the number of decimal digits.
 * The database helpers each open their own SqlCeConnection from a connection string held on
 * frmGiris, close it on success or on a caught error, and return a fixed default when no row is
 * found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;
using System.Data;
using System.IO.Ports;


namespace TorbeLix
{
    partial class clsYazdir
    {
        /// <summary>
        /// Dosyadaki satırları en fazla satır sayısı kadar okuyup SPDE ile yazdırır
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="dosyayolu"></param>
        /// <param name="maxStun"></param>
        public void direkYazdir2(String comPort, String dosyayolu, int maxStun, int birsayfadakiSatirSayisi)
        {
            int yazilacakSatirSayisi = 0;
            // The returned count caps how many lines are read below; if it is 0 the cap never
            // triggers, because sayac is already 1 when it is first compared.
            yazilacakSatirSayisi = TextDosyaSatirSayisi(dosyayolu);

            // The port is set to 9600 baud, 8 data bits, no parity and one stop bit, and it stays
            // open while SPDEIleYazdir runs with the same port name.
            SerialPort sp = new SerialPort(comPort, 9600, Parity.None, 8, StopBits.One);


            try
            {
                // Both timeouts are 15000 ms, so a stalled write or read on the open port fails
                // after 15 seconds and lands in the catch block.
                sp.WriteTimeout = 15000;
                sp.ReadTimeout = 15000;

                // A SerialPort that has just been created is not open yet, so this check always
                // leads to Open here.
                if (!sp.IsOpen)
                {
                    sp.Open();
                }

                string okunanSatir = "";  // whiles içinde her seferinde okunan satırı tutuyor.
                // Hazırlanan .txt dosyası okunup okunan her satır bu değişkene atanıyor.
                TextReader tr = new StreamReader(dosyayolu, System.Text.Encoding.UTF8);
                int sayac = 0;
                List<string> satırlar = new List<string>();

                // Lines are collected in file order until the end of the file or until
                // yazilacakSatirSayisi lines have been added.
                while ((okunanSatir = tr.ReadLine()) != null)
                {
                    // Each line is first made exactly maxStun characters long, with '*' padding on
                    // the right, and then passed through turkcelestir; after that every '*'
                    // becomes a space, including any asterisk that was part of the file text. With
                    // maxStun 5, "AB" becomes "AB***" and then "AB   ".
                    okunanSatir = turkcelestir(soldanOkuSolaDayali(okunanSatir, maxStun)).Replace("*", " ");
                    satırlar.Add(okunanSatir);
                    sayac++;
                    if (sayac == yazilacakSatirSayisi)
                        break;
                }
                tr.Close();
                tr = null;

                // The whole list is printed in one call, so the file has been read and closed
                // before any printing starts.
                SPDEIleYazdir(comPort, satırlar, maxStun, 65);

                sp.WriteTimeout = 15000;
                sp.ReadTimeout = 15000;

                // The port is closed only after SPDEIleYazdir returns, and only then is the
                // success message shown.
                if (sp.IsOpen)
                {
                    sp.Close();
                }

                MessageBox.Show("Evrak Yazdırılıyor.");
            }
            catch
            {
                // Any failure, including a missing file or a port that will not open, ends here
                // with the same message evrakOlustur shows when its built-in printer fails.
                if (sp.IsOpen)
                {
                    sp.Close();
                }
                MessageBox.Show("Evrak Yazdırılamadı");
            }


        }
        /// <summary>
        /// //Bluebird da Direk Yazdırır
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="dosyayolu"></param>
        /// <param name="maxStun"></param>
        public void direkYazdir2(String comPort, String dosyayolu, int maxStun)
        {



            // Same port settings as the overload above; the port is open for the whole time the
            // print engine works on the same port name.
            SerialPort sp = new SerialPort(comPort, 9600, Parity.None, 8, StopBits.One);


            try
            {
                sp.WriteTimeout = 15000;
                sp.ReadTimeout = 15000;

                if (!sp.IsOpen)
                {
                    sp.Open();
                }


                SmartDevicePrintEngine PrintEngine1 = new SmartDevicePrintEngine();
                // The engine port name gets a trailing colon, so "COM1" becomes "COM1:".
                PrintEngine1.Port = comPort + ":";


                string okunanSatir = "";  // whiles içinde her seferinde okunan satırı tutuyor.
                // Hazırlanan .txt dosyası okunup okunan her satır bu değişkene atanıyor.
                TextReader tr = new StreamReader(dosyayolu, System.Text.Encoding.UTF8);
                int satirSayisi = 0;
                // This first pass only counts lines, so that the page can be created with the
                // right number of rows before anything is written to it.
                while ((okunanSatir = tr.ReadLine()) != null)
                {
                    satirSayisi++;
                }
                tr.Close();
                tr = null;
                // The page gets maxStun columns and one row per line; for an empty file it gets
                // zero rows and the second pass writes nothing.
                PrintEngine1.CreatePage(maxStun, satirSayisi);

                TextReader tr2 = new StreamReader(dosyayolu, System.Text.Encoding.UTF8);
                // Rows are numbered from 1, so the Nth line of the file goes to row N.
                int sayac = 1;
                while ((okunanSatir = tr2.ReadLine()) != null)
                {
                    // Lines are padded or cut to maxStun the same way as in the four-parameter
                    // overload, with '*' turned into spaces after turkcelestir.
                    okunanSatir = turkcelestir(soldanOkuSolaDayali(okunanSatir, maxStun)).Replace("*", " ");
                    PrintEngine1.WriteToLogicalPage(1, sayac, okunanSatir);
                    sayac++;
                    // Stops at the row count from the first pass, so lines added to the file
                    // between the two passes are not written past the page created above.
                    if (sayac > satirSayisi)
                        break;
                }

                tr2.Close();
                tr2 = null;

                // Print is called once, after every row is on the page, and the engine is disposed
                // right after it.
                PrintEngine1.Print();

                PrintEngine1.Dispose();

                sp.WriteTimeout = 15000;
                sp.ReadTimeout = 15000;

                if (sp.IsOpen)
                {
                    sp.Close();
                }

                MessageBox.Show("Evrak Yazdırılıyor.");
            }
            catch
            {
                if (sp.IsOpen)
                {
                    sp.Close();
                }
                MessageBox.Show("Evrak Yazdırılamadı");
            }


        }
        /// <summary>
        /// //Bluebird da Direk Yazdırır, her maxStun satırda Yeni Kağıt Takılmasını Bekler
        /// </summary>
        /// <param name="comPort"></param>
        /// <param name="dosyayolu"></param>
        /// <param name="maxStun"></param>
        public void direkYazdir0(String comPort, String dosyayolu, int maxStun)
        {
            // Unlike the overload above, this one opens no SerialPort. Every failure shows the
            // same message as the overloads above.
            try
            {
                SmartDevicePrintEngine PrintEngine1 = new SmartDevicePrintEngine();
                // Same port naming as above: "COM1" becomes "COM1:".
                PrintEngine1.Port = comPort + ":";


                string okunanSatir = "";  // whiles içinde her seferinde okunan satırı tutuyor.
                // Hazırlanan .txt dosyası okunup okunan her satır bu değişkene atanıyor.
                TextReader tr = new StreamReader(dosyayolu, System.Text.Encoding.UTF8);
                int satirSayisi = 0;
                while ((okunanSatir = tr.ReadLine()) != null)
                {
                    satirSayisi++;
                }
                tr.Close();
                tr = null;
                // As in the overload above, the first pass only counts lines so the page can be
                // sized before writing.
                PrintEngine1.CreatePage(maxStun, satirSayisi);

                TextReader tr2 = new StreamReader(dosyayolu, System.Text.Encoding.UTF8);
                int sayac = 1;
                while ((okunanSatir = tr2.ReadLine()) != null)
                {
                    // Here the '*' padding is turned into spaces before turkcelestir is applied,
                    // which is the reverse of the order used in direkYazdir2.
                    okunanSatir = soldanOkuSolaDayali(okunanSatir, maxStun).Replace("*", " ");
                    PrintEngine1.WriteToLogicalPage(1, sayac, turkcelestir(okunanSatir));
                    // maxStun is both the column width and the interval for the paper prompt,
                    // which is shown after rows maxStun through 5×maxStun only. With maxStun 40
                    // the prompt appears after rows 40, 80, 120, 160 and 200, and not again after
                    // that.
                    if (sayac == maxStun || sayac == maxStun * 2 || sayac == maxStun * 3 || sayac == maxStun * 4 || sayac == maxStun * 5)
                    { 
                        // The prompts are shown while rows are still being placed on the page,
                        // before Print is called at the end. Choosing No continues the same way as
                        // Yes, only without the 100 ms pause.
                        if (MessageBox.Show("Yeni Kağıt taktıktan sonra Yes butonuna basınız!!!!", "BILGI", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                        {
                            System.Threading.Thread.Sleep(100);
                        }
                    }
                    sayac++;
                    // The stop check matches direkYazdir2: rows beyond the first-pass count are
                    // not written.
                    if (sayac > satirSayisi)
                        break;
                }

                tr2.Close();
                tr2 = null;

                // Everything is sent in one Print call after the loop.
                PrintEngine1.Print();

                PrintEngine1.Dispose();
                PrintEngine1 = null;

                MessageBox.Show("Evrak Yazdırılıyor.");
            }
            catch 
            {
                MessageBox.Show("Evrak Yazdırılamadı");
            }


        }
        /// <summary>
        /// Şablon detayında değişkene ait uzunluğu döner, bulunamazsa 10
        /// </summary>
        /// <param name="sablon"></param>
        /// <param name="degisken"></param>
        /// <returns></returns>
        int kacKarakterSetEt(string sablon, string degisken)
        {
            // This method reads SABLONDETAY through the ceConnStringNorvelia string.
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            // "@" characters are removed from the variable name before the lookup, so "@TUTAR" is
            // searched as "TUTAR".
            degisken = degisken.Replace("@", "");
            int kac = 10;
            try
            {
                conn.Open();
                // DEGISKEN is matched with LIKE '%…%', so any variable name that contains the
                // given text matches, and TOP(1) keeps only one of them. There is no user filter
                // here, unlike kacKarakterYazicak.
                string select = "SELECT  TOP(1) * FROM SABLONDETAY WHERE SABLON=@sablon AND SIRKET=@sirket AND DEGISKEN LIKE '%' + @degisken + '%'";
                SqlCeCommand cmd = new SqlCeCommand(select, conn);
                cmd.Parameters.AddWithValue("@sablon", sablon);
                // The company value is the company file name with ".sdf" removed, so "ABC.sdf"
                // becomes "ABC".
                cmd.Parameters.AddWithValue("@sirket", frmGiris.ceSirket.Replace(".sdf", ""));
                cmd.Parameters.AddWithValue("@degisken", degisken);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // If UZUNLUK is not an integer, int.Parse throws and the catch returns 10, the
                    // same value as when no row is found.
                    kac = int.Parse(dr["UZUNLUK"].ToString());
                }
                else
                {
                    kac = 10;
                }
                conn.Close();
            }
            catch
            {
                conn.Close();
                kac = 10;
            }
            return kac;
        }
        /// <summary>
        /// SELECT (okunacakKolon) FROM ---TABLO ADI ---- WHERE ---- where sql ile gelen var sa onları okuyuyo
        /// </summary>
        /// <param name="tabloAdi"></param>
        /// <param name="okunacakKolon"></param>
        /// <param name="whereSql"></param>
        /// <returns></returns>
        string kolonDegerOkuSirket(string tabloAdi, string okunacakKolon, string whereSql)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string deger = "";
            try
            {
                conn.Open();
                // The pieces are joined as given, so whereSql must supply its own leading space
                // and WHERE keyword, e.g. " WHERE KOD='1'". An empty whereSql returns the first
                // row of the table.
                string select = "SELECT TOP(1) " + okunacakKolon + " FROM " + tabloAdi + whereSql;
                SqlCeCommand cmd = new SqlCeCommand(select, conn);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // The value is read by the name okunacakKolon, so that text must be a single
                    // column name that is also the name of the result column.
                    deger = dr[okunacakKolon].ToString();
                }
                else
                {
                    deger = "";
                }
                conn.Close();
            }
            catch
            {
                conn.Close();
                deger = "";
            }
            // Both "no row" and any exception give an empty string, so callers cannot tell them
            // apart.
            return deger;

        }
        /// <summary>
        /// Plasiyerin şablon detayındaki değişken uzunluğunu döner, bulunamazsa 15
        /// </summary>
        /// <param name="sablon"></param>
        /// <param name="degisken"></param>
        /// <returns></returns>
        int kacKarakterYazicak(string sablon, string degisken)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            degisken = degisken.Replace("@", "");
            int kac = 10;
            try
            {
                conn.Open();
                // Unlike kacKarakterSetEt, the variable name must match exactly, and the row must
                // also belong to the current plasiyerKodu user.
                string select = "SELECT  TOP(1)  * FROM SABLONDETAY WHERE KULLANICIADI=@kullaniciAdi AND SABLON=@sablon AND SIRKET=@sirket AND DEGISKEN=@degisken";
                SqlCeCommand cmd = new SqlCeCommand(select, conn);
                cmd.Parameters.AddWithValue("@kullaniciAdi", frmGiris.plasiyerKodu);
                cmd.Parameters.AddWithValue("@sablon", sablon);
                cmd.Parameters.AddWithValue("@sirket", frmGiris.ceSirket.Replace(".sdf", ""));
                cmd.Parameters.AddWithValue("@degisken", degisken);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    kac = int.Parse(dr["UZUNLUK"].ToString());
                }
                else
                {
                    // No matching row gives 15, while any exception gives 10 in the catch below,
                    // so the two defaults differ.
                    kac = 15;
                }
                conn.Close();
            }
            catch
            {
                conn.Close();
                kac = 10;
            }
            return kac;
        }
        /// <summary>
        /// Evraktaki satır sayısını döner, stoklar birleşecekse stok kodu başına bir satır sayar
        /// </summary>
        /// <param name="evrakSeri"></param>
        /// <param name="evrakSira"></param>
        /// <param name="alisSatisTipi"></param>
        /// <param name="evrakTipi"></param>
        /// <param name="normalIade"></param>
        /// <param name="tabloAdi"></param>
        /// <returns></returns>
        int evrakKacHane(String evrakSeri, String evrakSira, string alisSatisTipi, string evrakTipi, string normalIade, String tabloAdi, bool stoklarBirlessinmi)
        {
            int toplam = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                String select = "";
                if (stoklarBirlessinmi == false)
                {
                    // COUNT(*) gives the number of document lines in the given table that match
                    // series, number and TIPI; alisSatisTipi is the value bound to @tipi.
                    select = "SELECT COUNT(*) AS SONUC FROM " + tabloAdi + " T WHERE  T.EVRAKSERI=@evrakSeri AND T.EVRAKSIRA=@evrakSira AND T.TIPI=@tipi ";
                }
                else
                { 
                    // GROUP BY STOKKODU returns one row per distinct stock code, so the total
                    // comes from counting rows and not from SONUC. Lines with codes A, A, B give 3
                    // without merging and 2 with it.
                    select = "SELECT COUNT(*) AS SONUC FROM " + tabloAdi + " T WHERE T.EVRAKSERI=@evrakSeri AND T.EVRAKSIRA=@evrakSira AND T.TIPI=@tipi GROUP BY STOKKODU";
                }
                SqlCeCommand cmd = new SqlCeCommand(select, conn);
                cmd.Parameters.AddWithValue("@evrakSeri", evrakSeri);
                cmd.Parameters.AddWithValue("@evrakSira", evrakSira);
                cmd.Parameters.AddWithValue("@tipi", alisSatisTipi);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (stoklarBirlessinmi == false)
                {
                    if (dr.Read())
                    {
                        toplam = int.Parse(dr["SONUC"].ToString());
                    }
                }
                else
                {
                    // Each group row adds one, so the total is the number of distinct stock codes
                    // in the document.
                    while (dr.Read())
                    {
                        toplam++;
                    }
                }
                dr.Close();
                conn.Close();

            }
            catch (SqlCeException ex)
            {
                // Only SqlCeException is caught here; it shows a message and returns whatever
                // toplam held, which is 0 unless the error came after counting. Other exceptions,
                // such as a parse failure, propagate to the caller.
                conn.Close();
                MessageBox.Show("SAYİ Hatası " + ex.Message.ToString());
            }
            return toplam;
        }
        /// <summary>
        /// String uzunluklarını kırpma veya sağa/sola dayama işlemleri
        /// </summary>
        /// <param name="param"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static string sagdanOku(String param, int length)
        {
            // Returns the last length characters; Substring throws when length is longer than
            // param.
            String cut = param.Substring(param.Length - length, length);
            return cut;
        }


        public static string sagdanOkuSagaDayali(String param, int length)
        {
            // Left-pads with '*' and keeps the rightmost length characters: "AB" with 5 gives
            // "***AB", "ABCDEF" with 3 gives "DEF".
            param = "**********************************************************************************" + param;
            String cut = param.Substring(param.Length - length, length);
            return cut;
        }

        public static string staticSoldanOkuSolaDayali(String gelenYazı, int kacKarakterOlucak)
        {
            String kirpilmisYazi = "";
            // Right-pads with '*' and keeps the first kacKarakterOlucak characters: "AB" with 5
            // gives "AB***", "ABCDEF" with 3 gives "ABC". Substring throws if the width is longer
            // than the text plus the padding.
            gelenYazı += "***************************************************************************************************************************************************************";
            kirpilmisYazi = gelenYazı.Substring(0, kacKarakterOlucak);
            return kirpilmisYazi;
        }
        public string soldanOkuSolaDayali(String gelenYazi, int kacKarakterOlucak)
        {
            String kirpilmisYazi = "";

            // Same padding and cutting as the static version above; this is the instance form the
            // printing methods call.
            gelenYazi += "***************************************************************************************************************************************************************";
            kirpilmisYazi = gelenYazi.Substring(0, kacKarakterOlucak);
            return kirpilmisYazi;
        }
        public static string staticSoldanOkuSagaDayali(String gelenYazı, int kacKarakterOlucak)
        {
            String kirpilmisYazi = "";
            // Right alignment: the '*' padding goes in front and the last kacKarakterOlucak
            // characters are kept, so "AB" with 4 gives "**AB".
            gelenYazı = "*******************************************************************************************************************" + gelenYazı;
            kirpilmisYazi = gelenYazı.Substring(gelenYazı.Length - kacKarakterOlucak, kacKarakterOlucak);
            return kirpilmisYazi;
        }
        public string soldanOkuSagaDayali(String gelenYazı, int kacKarakterOlucak)
        {
            String kirpilmisYazi = "";
            // Same as the static version above: "AB" with 4 gives "**AB", and a longer input keeps
            // its rightmost characters.
            gelenYazı = "*******************************************************************************************************************" + gelenYazı;
            kirpilmisYazi = gelenYazı.Substring(gelenYazı.Length - kacKarakterOlucak, kacKarakterOlucak);
            return kirpilmisYazi;
        }
        /// <summary>
        /// SİRKETE BAKARAK KAYIT TOPLAM RAKAMLARI
        /// </summary>
        /// <param name="evrakSeri"></param>
        /// <param name="evrakSira"></param>
        /// <param name="tipi"></param>
        /// <param name="evrakTipi"></param>
        /// <param name="normalIade"></param>
        /// <param name="tabloMasterAdi"></param>
        /// <returns></returns>
        String[] satirSonu(String evrakSeri, String evrakSira, String tipi, String evrakTipi, string normalIade, String tabloMasterAdi)
        {
            float toplamAraToplam = 0;
            float toplamGenelToplam = 0;
            float toplamKdv = 0;
            float toplamKdv1 = 0;
            float toplamKdv2 = 0;
            float toplamKdv3 = 0;
            float toplamSifirIskontoToplamTutari = 0;
            float toplamUrunIskontoTutari = 0;
            float toplamMusteriIskontoTutari = 0;
            float toplamEvrakIskontoTutari = 0;
            float toplamIskonto1 = 0;
            float toplamIskonto2 = 0;
            float toplamIskonto3 = 0;
            float sifirlakIskonto1 = 0;
            float sifirlakIskonto2 = 0;
            float sifirlakIskonto3 = 0;
            String odemeTipi = "";
            String ozelKod = "";
            String aciklama = "";
            String adresNo = "";
            String iadeEvrakSeri = "";
            String iadeEvrakSira = "";
            // The result is always 22 entries. Indexes 0–15 are amounts formatted with two
            // decimals, 16 is the payment type, 17 the special code, 18 the description, 19 the
            // address number, and 20–21 the waybill series and number.
            String[] donenDegerler = new String[22];
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string select = "";
                SqlCeCommand cmd = new SqlCeCommand();
                cmd.Connection = conn;
                // Every master table except DATMASTER is filtered on all five keys, and the type,
                // document type and normal/return parameters are bound only in this branch.
                if (tabloMasterAdi != "DATMASTER")
                {
                    select = "SELECT TOP(1) ARATOPLAM,GENELTOPLAM,KDVTUTARI,KDV1TOPLAM,KDV2TOPLAM,KDV3TOPLAM,ISKONTOSUZARATOPLAM,URUNISKONTOSUTOPLAMI,MUSTERIISKONTOTOPLAMI,EVRAKISKONTOTOPLAMI,ISKONTO1TOPLAM,ISKONTO2TOPLAM,ISKONTO3TOPLAM,ISKONTO1,ISKONTO2,ISKONTO3,ODEMETIPI,OZELKOD,ACIKLAMA,ADRESNO,IRSALIYESERI,IRSALIYESIRA FROM " + tabloMasterAdi + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade";
                    cmd.Parameters.AddWithValue("@tipi", tipi);
                    cmd.Parameters.AddWithValue("@evrakTipi", evrakTipi);
                    cmd.Parameters.AddWithValue("@normalIade", normalIade);
                }
                else
                {
                    // DATMASTER has only some of these columns, so the query fills the rest with
                    // constant aliases. That lets the same by-name reads below work for both
                    // tables, with KDVTOPLAM read as KDVTUTARI and the document's own series and
                    // number used as the waybill fields.
                    select = "SELECT  TOP(1) ARATOPLAM,GENELTOPLAM,KDVTOPLAM AS KDVTUTARI,'0' AS KDV1TOPLAM,'0' AS KDV2TOPLAM,'0' AS KDV3TOPLAM,'0' AS ISKONTOSUZARATOPLAM,'0' AS URUNISKONTOSUTOPLAMI, '0' AS MUSTERIISKONTOTOPLAMI, '0' AS EVRAKISKONTOTOPLAMI,'0' AS ISKONTO1TOPLAM,'0' AS ISKONTO2TOPLAM,'0' AS ISKONTO3TOPLAM,'0' AS ISKONTO1,'0' AS ISKONTO2,'0' AS ISKONTO3,'' AS ODEMETIPI,OZELKOD,ACIKLAMA, '0' AS ADRESNO,EVRAKSERI AS IRSALIYESERI,EVRAKSIRA AS IRSALIYESIRA FROM " + tabloMasterAdi + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira";                    
                }
                cmd.Parameters.AddWithValue("@evrakSeri", evrakSeri);
                cmd.Parameters.AddWithValue("@evrakSira", evrakSira);
                cmd.CommandText = select;
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // Each amount is parsed from its text form; a value that does not parse
                    // throws, and the catch then returns the zero defaults.
                    toplamAraToplam = float.Parse(dr["ARATOPLAM"].ToString());
                    toplamKdv = float.Parse(dr["KDVTUTARI"].ToString());
                    toplamGenelToplam = float.Parse(dr["GENELTOPLAM"].ToString());
                    toplamKdv1 = float.Parse(dr["KDV1TOPLAM"].ToString());
                    toplamKdv2 = float.Parse(dr["KDV2TOPLAM"].ToString());
                    toplamKdv3 = float.Parse(dr["KDV3TOPLAM"].ToString());
                    toplamSifirIskontoToplamTutari = float.Parse(dr["ISKONTOSUZARATOPLAM"].ToString());
                    toplamUrunIskontoTutari = float.Parse(dr["URUNISKONTOSUTOPLAMI"].ToString());
                    toplamMusteriIskontoTutari = float.Parse(dr["MUSTERIISKONTOTOPLAMI"].ToString());
                    toplamEvrakIskontoTutari = float.Parse(dr["EVRAKISKONTOTOPLAMI"].ToString());
                    toplamIskonto1 = float.Parse(dr["ISKONTO1TOPLAM"].ToString());
                    toplamIskonto2 = float.Parse(dr["ISKONTO2TOPLAM"].ToString());
                    toplamIskonto3 = float.Parse(dr["ISKONTO3TOPLAM"].ToString());
                    sifirlakIskonto1 = float.Parse(dr["ISKONTO1"].ToString());
                    sifirlakIskonto2 = float.Parse(dr["ISKONTO2"].ToString());
                    sifirlakIskonto3 = float.Parse(dr["ISKONTO3"].ToString());
                    odemeTipi = dr["ODEMETIPI"].ToString();
                    // "{0:0.00}" always gives two decimals, for example 12.5 becomes "12.50",
                    // using the current culture's decimal separator.
                    donenDegerler[0] = String.Format("{0:0.00}", toplamAraToplam);
                    donenDegerler[1] = String.Format("{0:0.00}", toplamKdv);
                    donenDegerler[2] = String.Format("{0:0.00}", toplamGenelToplam);
                    donenDegerler[3] = String.Format("{0:0.00}", toplamKdv1);
                    donenDegerler[4] = String.Format("{0:0.00}", toplamKdv2);
                    donenDegerler[5] = String.Format("{0:0.00}", toplamKdv3);
                    donenDegerler[6] = String.Format("{0:0.00}", toplamSifirIskontoToplamTutari);
                    donenDegerler[7] = String.Format("{0:0.00}", toplamUrunIskontoTutari);
                    donenDegerler[8] = String.Format("{0:0.00}", toplamMusteriIskontoTutari);
                    donenDegerler[9] = String.Format("{0:0.00}", toplamEvrakIskontoTutari);
                    donenDegerler[10] = String.Format("{0:0.00}", toplamIskonto1);
                    donenDegerler[11] = String.Format("{0:0.00}", toplamIskonto2);
                    donenDegerler[12] = String.Format("{0:0.00}", toplamIskonto3);
                    donenDegerler[13] = String.Format("{0:0.00}", sifirlakIskonto1);
                    donenDegerler[14] = String.Format("{0:0.00}", sifirlakIskonto2);
                    donenDegerler[15] = String.Format("{0:0.00}", sifirlakIskonto3);
                    donenDegerler[16] = odemeTipi;
                    donenDegerler[17] = dr["OZELKOD"].ToString();
                    donenDegerler[18] = dr["ACIKLAMA"].ToString();
                    donenDegerler[19] = dr["ADRESNO"].ToString();
                    donenDegerler[20] = dr["IRSALIYESERI"].ToString();
                    donenDegerler[21] = dr["IRSALIYESIRA"].ToString();
                }
                else
                {
                    // When no row is found, indexes 0–15 are "0.00" and indexes 16–21 are empty
                    // strings.
                    donenDegerler[0] = String.Format("{0:0.00}", toplamAraToplam);
                    donenDegerler[1] = String.Format("{0:0.00}", toplamKdv);
                    donenDegerler[2] = String.Format("{0:0.00}", toplamGenelToplam);
                    donenDegerler[3] = String.Format("{0:0.00}", toplamKdv1);
                    donenDegerler[4] = String.Format("{0:0.00}", toplamKdv2);
                    donenDegerler[5] = String.Format("{0:0.00}", toplamKdv3);
                    donenDegerler[6] = String.Format("{0:0.00}", toplamSifirIskontoToplamTutari);
                    donenDegerler[7] = String.Format("{0:0.00}", toplamUrunIskontoTutari);
                    donenDegerler[8] = String.Format("{0:0.00}", toplamMusteriIskontoTutari);
                    donenDegerler[9] = String.Format("{0:0.00}", toplamEvrakIskontoTutari);
                    donenDegerler[10] = String.Format("{0:0.00}", toplamIskonto1);
                    donenDegerler[11] = String.Format("{0:0.00}", toplamIskonto2);
                    donenDegerler[12] = String.Format("{0:0.00}", toplamIskonto3);
                    donenDegerler[13] = String.Format("{0:0.00}", sifirlakIskonto1);
                    donenDegerler[14] = String.Format("{0:0.00}", sifirlakIskonto2);
                    donenDegerler[15] = String.Format("{0:0.00}", sifirlakIskonto3);
                    donenDegerler[16] = odemeTipi;
                    donenDegerler[17] = ozelKod;
                    donenDegerler[18] = aciklama;
                    donenDegerler[19] = adresNo;
                    donenDegerler[20] = iadeEvrakSeri;
                    donenDegerler[21] = iadeEvrakSira;
                }
                dr.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
                // On any exception the amounts are the literal "0.00", 16–18 and 20 are empty, and
                // 19 and 21 are "0". This differs from the no-row case, where 19 and 21 are empty.
                donenDegerler[0] = "0.00";
                donenDegerler[1] = "0.00";
                donenDegerler[2] = "0.00";
                donenDegerler[3] = "0.00";
                donenDegerler[4] = "0.00";
                donenDegerler[5] = "0.00";
                donenDegerler[6] = "0.00";
                donenDegerler[7] = "0.00";
                donenDegerler[8] = "0.00";
                donenDegerler[9] = "0.00";
                donenDegerler[10] = "0.00";
                donenDegerler[11] = "0.00";
                donenDegerler[12] = "0.00";
                donenDegerler[13] = "0.00";
                donenDegerler[14] = "0.00";
                donenDegerler[15] = "0.00";
                donenDegerler[16] = "";
                donenDegerler[17] = "";
                donenDegerler[18] = "";
                donenDegerler[19] = "0";
                donenDegerler[20] = "";
                donenDegerler[21] = "0";
            }
            return donenDegerler;
        }
        /// <summary>
        /// SAYI İŞLETMENİN BASMAK İSTEDİĞİ YAPISINA ÇEVİRİYO
        /// </summary>
        /// <param name="sayi"></param>
        /// <param name="uzunluk"></param>
        /// <returns></returns>
        public string sayiCevir(string sayi, int uzunluk)
        {
            String sayiVirgulOncesi = "0";
            String sayiVirgulSonrasi = "0";
            String geriDonenSayi = "0";
            // frmGiris.clsDecimalDegeri is the decimal separator searched for; everything below
            // depends on where it is found.
            int virgulindexi = sayi.IndexOf(frmGiris.clsDecimalDegeri);
            int sayiningPlusBes = 0;
            if (virgulindexi != -1)
            {
                try
                {
                    // Four zeros are added to the end so the fraction part always has enough
                    // digits for the Substring calls below. With separator "," and uzunluk 2,
                    // "12,5" becomes "12,50000".
                    sayi += "0000";
                    // Parsing the integer part removes leading zeros, so "0100" becomes "100".
                    sayiVirgulOncesi = float.Parse(sayi.Substring(0, virgulindexi)).ToString();//Başa kaç tane 0sa siler0 100 olur
                    // When parsing loses the minus sign, as it can for an integer part of "-0",
                    // the sign is put back so "-0,5" stays negative.
                    if (sayi.StartsWith("-") && !sayiVirgulOncesi.StartsWith("-")) sayiVirgulOncesi = "-" + sayiVirgulOncesi;
                    // This counts the characters left after the parsed integer part and one
                    // separator. For "12,50000" it is 8 − 2 − 1 = 5.
                    sayiningPlusBes = sayi.Length - sayiVirgulOncesi.Length - 1;
                    // The fraction takes at most uzunluk digits. With uzunluk 2, 5 > 2, so
                    // Substring(3, 2) gives "50" and the result is "12,50".
                    if (sayiningPlusBes <= uzunluk)
                    {
                        sayiVirgulSonrasi = sayi.Substring(virgulindexi + 1, sayiningPlusBes);
                    }
                    else
                    {
                        sayiVirgulSonrasi = sayi.Substring(virgulindexi + 1, uzunluk);
                    }
                    // With uzunluk 0 only the integer part is returned, so "12,5" gives "12"
                    // without rounding.
                    if (uzunluk == 0)
                    {
                        geriDonenSayi = sayiVirgulOncesi;
                    }
                    else
                    {
                        geriDonenSayi = sayiVirgulOncesi + frmGiris.clsDecimalDegeri + sayiVirgulSonrasi;
                    }
                }
                catch
                {
                    // Any failure while splitting, such as an integer part that does not parse,
                    // gives zero with two decimals.
                    geriDonenSayi = "0" + frmGiris.clsDecimalDegeri + "00";
                }
                return geriDonenSayi;
            }
            else if (virgulindexi == -1)
            {
                if (uzunluk != 0)
                {
                    // A number without a separator always gets exactly two zero decimals when
                    // uzunluk is not 0, whatever uzunluk is: "12" gives "12,00".
                    return sayi + frmGiris.clsDecimalDegeri + "00";
                }
                else
                {
                    return sayi;
                }
            }
            return sayi;
        }
        public string staticSayiCevir(string sayi, int uzunluk)
        {
            String sayiVirgulOncesi = "0";
            String sayiVirgulSonrasi = "0";
            String geriDonenSayi = "0";
            int virgulindexi = sayi.IndexOf(frmGiris.clsDecimalDegeri);
            int sayiningPlusBes = 0;
            if (virgulindexi != -1)
            {
                try
                {
                    sayi += "0000";
                    sayiVirgulOncesi = float.Parse(sayi.Substring(0, virgulindexi)).ToString();//Başa kaç tane 0sa siler0 100 olur
                    if (sayi.StartsWith("-") && !sayiVirgulOncesi.StartsWith("-")) sayiVirgulOncesi = "-" + sayiVirgulOncesi;
                    sayiningPlusBes = sayi.Length - sayiVirgulOncesi.Length - 1;
                    if (sayiningPlusBes <= uzunluk)
                    {
                        sayiVirgulSonrasi = sayi.Substring(virgulindexi + 1, sayiningPlusBes);
                    }
                    else
                    {
                        sayiVirgulSonrasi = sayi.Substring(virgulindexi + 1, uzunluk);
                    }
                    // Unlike sayiCevir, this always adds the separator, so with uzunluk 0 "12,5"
                    // gives "12," with no digits after it.
                    geriDonenSayi = sayiVirgulOncesi + frmGiris.clsDecimalDegeri + sayiVirgulSonrasi;
                }
                catch
                {
                    geriDonenSayi = "0" + frmGiris.clsDecimalDegeri + "00";
                }
                return geriDonenSayi;
            }
            if (virgulindexi == -1)
            {
                if (uzunluk != 0)
                {
                    // Same no-separator rule as sayiCevir: two zero decimals, or the number
                    // unchanged when uzunluk is 0.
                    return sayi + frmGiris.clsDecimalDegeri + "00";
                }
                else
                {
                    return sayi;
                }
            }
            return sayi;
        }
        /// <summary>
        /// ŞABLON DETAYDA KAYIT VAR MI
        /// </summary>
        /// <param name="kullaniciAdi"></param>
        /// <param name="sablon"></param>
        /// <param name="degisken"></param>
        /// <returns></returns>
        bool sablonDetayVarmi(String kullaniciAdi, String sablon, String degisken, string sirket)
        {
            // This checks the company database, while the width lookups above read SABLONDETAY
            // from the Norvelia connection.
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            bool donen = false;
            try
            {
                conn.Open();
                String select = "SELECT COUNT(*)AS SONUC FROM SABLONDETAY WHERE KULLANICIADI=@kullaniciAdi AND SABLON=@sablon AND DEGISKEN=@degisken AND SIRKET=@sirket";
                SqlCeCommand cmd = new SqlCeCommand(select, conn);
                cmd.Parameters.AddWithValue("@kullaniciAdi", kullaniciAdi);
                cmd.Parameters.AddWithValue("@sablon", sablon);
                cmd.Parameters.AddWithValue("@degisken", degisken);
                cmd.Parameters.AddWithValue("@sirket", sirket);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // Returns true when at least one row matches all four values; no row, or any
                    // exception, gives false.
                    if (int.Parse(dr["SONUC"].ToString()) > 0)
                    {
                        donen = true;
                    }
                    else
                    {
                        donen = false;
                    }
                }
                conn.Close();
            }
            catch
            {
                conn.Close();
                donen = false;
            }
            return donen;
        }
        /// <summary>
        /// ŞABLON MASTERDA BU ADLA ŞABLON VAR MI
        /// </summary>
        /// <param name="sablonAdi"></param>
        /// <returns></returns>
        public bool sablonMasterVarmi(String sablonAdi)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            bool donen = false;
            int sonuc = 0;
            try
            {
                conn.Open();
                String select = "SELECT COUNT(*) AS SAYI FROM SABLONMASTER WHERE SABLONADI=@sablonAdi";

                SqlCeCommand cmd = new SqlCeCommand(select, conn);
                cmd.Parameters.AddWithValue("@sablonAdi", sablonAdi);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // A COUNT of zero, or a failed read, leaves sonuc at 0 and the result false.
                    sonuc = int.Parse(dr["SAYI"].ToString());
                }
                if (sonuc > 0)
                {
                    donen = true;
                }
                else
                {
                    donen = false;
                }
                conn.Close();
            }
            catch (SqlCeException ex)
            {
                // Only SqlCeException is caught; it returns false after showing a message, so the
                // save method below then takes the insert path.
                conn.Close();
                donen = false;
                MessageBox.Show("sablonmaster Varmı Hatası" + ex.Message.ToString());
            }
            return donen;
        }
        /// <summary>
        /// ŞABLON MASTER KAYDINI EKLER, AYNI ADLA VARSA GÜNCELLER
        /// </summary>
        /// <param name="sablonAdi"></param>
        /// <param name="tabloAdi"></param>
        /// <param name="tabloMasterAdi"></param>
        /// <param name="maxSatir"></param>
        /// <param name="maxStun"></param>
        /// <param name="maxKalem"></param>
        /// <param name="enUzun"></param>
        /// <param name="enKisa"></param>
        /// <param name="ilkSayfaBoslugu"></param>
        public void sablonMasterKaydet(String sablonAdi, String tabloAdi, String tabloMasterAdi, int maxSatir, int maxStun, int maxKalem, int enUzun, int enKisa, int ilkSayfaBoslugu)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                // The existence check opens its own connection; both branches then load
                // SABLONMASTER through adapters that connect from the same connection string.
                if (sablonMasterVarmi(sablonAdi) == false)
                {
                    conn.Open();
                    // The insert path loads the whole table with its schema, adds one row, and
                    // lets the command builder create the INSERT that Update runs.
                    SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM SABLONMASTER", frmGiris.ceConnStringSirket);
                    DataSet ds = new DataSet("Norvelia");
                    da.FillSchema(ds, SchemaType.Source, "SABLONMASTER");
                    da.Fill(ds, "SABLONMASTER");
                    DataTable dt = ds.Tables["SABLONMASTER"];
                    DataRow dr = dt.NewRow();
                    dr["SABLONADI"] = sablonAdi;
                    dr["TABLOADI"] = tabloAdi;
                    dr["TABLOMASTERADI"] = tabloMasterAdi;
                    dr["MAXSATIR"] = maxSatir;
                    dr["MAXSTUN"] = maxStun;
                    dr["MAXKALEM"] = maxKalem;
                    dr["ENUZUN"] = enUzun;
                    dr["ENKISA"] = enKisa;
                    dr["ILKSAYFABOSLUGU"] = ilkSayfaBoslugu;
                    dt.Rows.Add(dr);
                    SqlCeCommandBuilder commandBuilder = new SqlCeCommandBuilder(da);
                    // Update sends only the changed rows, here the one added row; a duplicate key
                    // or a failed insert lands in the SqlCeException catch.
                    da.Update(ds, "SABLONMASTER");
                    MessageBox.Show("Kayıt Tamalandı.", "...:::Bilgilendirme:::...");
                    conn.Close();
                }
                else if (sablonMasterVarmi(sablonAdi) == true)
                {
                    conn.Open();
                    // The update path loads only the row with this name, so the table holds one
                    // row at most.
                    SqlCeDataAdapter da = new SqlCeDataAdapter("SELECT * FROM SABLONMASTER WHERE SABLONADI=@sablonAdi", frmGiris.ceConnStringSirket);
                    da.SelectCommand.Parameters.AddWithValue("@sablonAdi", sablonAdi);
                    DataSet ds = new DataSet("Norvelia");
                    da.FillSchema(ds, SchemaType.Source, "SABLONMASTER");
                    da.Fill(ds, "SABLONMASTER");
                    DataTable dt = ds.Tables["SABLONMASTER"];
                    // Rows.Find uses the primary key that FillSchema loaded, so it works with one
                    // value only when the key is the single SABLONADI column. If no row comes
                    // back, Find returns null and the assignments below throw an exception that is
                    // not a SqlCeException, so it is not caught here.
                    DataRow dr = dt.Rows.Find(sablonAdi);
                    dr["TABLOADI"] = tabloAdi;
                    dr["TABLOMASTERADI"] = tabloMasterAdi;
                    dr["MAXSATIR"] = maxSatir;
                    dr["MAXSTUN"] = maxStun;
                    dr["MAXKALEM"] = maxKalem;
                    dr["ENUZUN"] = enUzun;
                    dr["ENKISA"] = enKisa;
                    dr["ILKSAYFABOSLUGU"] = ilkSayfaBoslugu;
                    // The command builder makes the UPDATE from the loaded key; SABLONADI itself
                    // is not changed, only the layout values.
                    SqlCeCommandBuilder commandBuilder = new SqlCeCommandBuilder(da);
                    da.Update(ds, "SABLONMASTER");
                    MessageBox.Show("Kayıt Güncellendi.", "...:::Bilgilendirme:::...");
                    conn.Close();
                }
            }
            catch (SqlCeException ex)
            {
                // Only SqlCeException is caught; other exceptions from the adapter or from Find
                // reach the caller.
                conn.Close();
                MessageBox.Show("SABLONMASTER Kaydet" + ex.Message.ToString());
            }
        }
    }
}
