/*
 * Pushes locally stored records from the SQL Server Compact company database to the central
 * server: open DATMASTER/DATDETAY documents become IRSALIYEMASTER2 and STOKHAR2 inserts, flagged
 * MUSTERI edits become customer updates, one customer's coordinates can be set, and the local
 * EVRAKSERITAKIP counters are written into FISNO. Every statement is built as SQL text, with
 * quotes doubled (sqlMetinKacis or an inline Replace) and decimal commas turned into dots.
 * Statements go out through SqlCeRemoteDataAccess.SubmitSql against frmGiris.connStringSirket, or
 * through the mbtws web service in the document transfer when the transfer type is not RDA. The
 * customer and series methods first write each statement to a timestamped text file under
 * YedekText, and they return false instead of throwing.
 */
using System;
using System.Text;
using TorbeLix.WS;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlServerCe;
using System.Xml.Serialization;

namespace TorbeLix
{
    internal partial class clsIslemler
    {
        #region Detayı CEYE Yazma Tarzına Göre Aktarma

        /// <summary>
        /// Doubles every single quote so the value fits inside a '...' SQL literal; for example
        /// O'NEIL becomes O''NEIL. Convert.ToString turns null and DBNull into an empty string, so
        /// a missing column value is sent as ''.
        /// </summary>
        private static string sqlMetinKacis(object deger)
        {
            return Convert.ToString(deger).Replace("'", "''");
        }

        #region Eski Çalışan
        /// <summary>
        /// Reads each DATMASTER header that is neither transferred nor cancelled, inserts it on the
        /// server as IRSALIYEMASTER2, then inserts each of its DATDETAY lines as STOKHAR2. After
        /// each successful send, the local row is deleted when aktarilaniSil is true, otherwise it
        /// gets AKTARILDI=1. Any exception ends the whole run with a MessageBox, and rows handled
        /// before it keep their delete or flag.
        /// </summary>
        public void datAktarHepsi_eskicalisan(bool aktarilaniSil)
        {
            // Points the web service proxy at the address chosen at login before any call is made.
            mbtws.Url = frmGiris.kullanilacalWS;
            // The returned value is written as DOVIZTIPI on every header and detail line sent in
            // this run.
            string dovizTipi = musteriBilgileriniYukle("0");
            // One local connection serves the header reader, the nested detail reader and the
            // delete/flag commands.
            SqlCeConnection baglan = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                //Açık Olan Tüm Sipariş Evrakları Aktarım için Hazırlanıyor.
                baglan.Open();
                // Selecting only AKTARILDI=0 AND IPTAL=0 means a header flagged in an earlier run
                // is skipped, and cancelled documents are never sent.
                string SqlString1 = "SELECT * FROM DATMASTER WHERE AKTARILDI=0 AND IPTAL=0";
                SqlCeCommand MyCommand1 = new SqlCeCommand(SqlString1, baglan);
                SqlCeDataReader MyDataReader1 = MyCommand1.ExecuteReader();
                //Aktarım için Sipariş Başlığı Bilgisini alınmak üzere Bir nesne oluşturuluyor.
                SqlCeRemoteDataAccess sipStokhar = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);

                // For each header the insert text starts with SET DATEFORMAT ymd, so the server
                // reads the yyyy-MM-dd strings as year-month-day. Series and number are
                // upper-cased and trimmed and also fill IRSALIYESERI/IRSALIYENO. TIPI is 'ALIS'
                // and ODEMETIPI is 'ACIK'. The three total groups all repeat ARATOPLAM, KDVTOPLAM
                // and GENELTOPLAM. DOVIZKURU is 1, DOVIZTUTARI equals GENELTOPLAM, and
                // CIKISDEPO/GIRISDEPO map to DEPOKODU/HEDEFDEPOKODU. The local ID becomes
                // TERMINALID.
                while (MyDataReader1.Read())
                {
                    //Aktarım için Sipariş Başlığı Bilgisi Hazırlanıyor
                    string SqlString4 =
                      "SET DATEFORMAT ymd " +
                      "INSERT INTO IRSALIYEMASTER2(" +
                      "EVRAKSERI,EVRAKSIRA,IRSALIYESERI,IRSALIYENO,MUSTERIKODU,ADRESNO," +
                      "TIPI,FISNO,TARIH,TESLIMTARIHI,ODEMETARIHI,MALFAZLASIKDV,MUSTERIISKONTOTOPLAMI," +
                      "EVRAKISKONTOTOPLAMI,URUNISKONTOSUTOPLAMI,ARATOPLAM,KDVTUTARI," +
                      "GENELTOPLAM,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTUTARI,ISKONTOSUZGENELTOPLAM,SHARATOPLAM," +
                      "SHKDVTUTARI,SHGENELTOPLAM,ACIKLAMA,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,AKTARILDI,IPTAL," +
                      "KDV1,KDV1TOPLAM,KDV2,KDV2TOPLAM,KDV3,KDV3TOPLAM,KDV4,KDV4TOPLAM," +
                      "KDV5,KDV5TOPLAM,DEPOKODU,HEDEFDEPOKODU,OZELKOD,ODEMETIPI,EVRAKTIPI,PLASIYERKODU,ZAMAN,ISARETKOY,TERMINALID"
                      +
                      ")" +
                      "VALUES ('" + sqlMetinKacis(MyDataReader1["EVRAKSERI"].ToString().ToUpper().Trim()) + "','" + sqlMetinKacis(MyDataReader1["EVRAKSIRA"].ToString().ToUpper().Trim()) + "','" + sqlMetinKacis(MyDataReader1["EVRAKSERI"].ToString().ToUpper().Trim()) + "','" +
                      sqlMetinKacis(MyDataReader1["EVRAKSIRA"].ToString().ToUpper().Trim()) +
                      "'," +
                      "'" + sqlMetinKacis(MyDataReader1["MUSTERIKODU"]) + "',0,'ALIS','" + sqlMetinKacis(MyDataReader1["FISNO"]) + "','" +
                      _String.Format("{0:yyyy-MM-dd HH:mm:ss}", MyDataReader1["TARIH"]) + "','" +
                      _String.Format("{0:yyyy-MM-dd}", MyDataReader1["TARIH"])
                      + "','" +
                      String.Format("{0:yyyy-MM-dd}", MyDataReader1["TARIH"])
                      + "',0,0,0,0,'" + _float.ParseStr(MyDataReader1["ARATOPLAM"]).Replace(",", ".")
                      + "','" + _float.ParseStr(MyDataReader1["KDVTOPLAM"]).Replace(",", ".") + "','" + _float.ParseStr(MyDataReader1["GENELTOPLAM"]).Replace(",", ".") + "','" + _float.ParseStr(MyDataReader1["ARATOPLAM"]).Replace(",", ".")
                      + "','" + _float.ParseStr(MyDataReader1["KDVTOPLAM"]).Replace(",", ".") + "','" + _float.ParseStr(MyDataReader1["GENELTOPLAM"]).Replace(",", ".") + "','" + _float.ParseStr(MyDataReader1["ARATOPLAM"]).Replace(",", ".")
                      + "','" + _float.ParseStr(MyDataReader1["KDVTOPLAM"]).Replace(",", ".") + "','" + _float.ParseStr(MyDataReader1["GENELTOPLAM"]).Replace(",", ".") +
                      "','" + sqlMetinKacis(MyDataReader1["ACIKLAMA"]) + "','" + sqlMetinKacis(dovizTipi) + "',1,'" + _float.ParseStr(MyDataReader1["GENELTOPLAM"]).Replace(",", ".") + "',0,0" +
                      ",1,'" + _float.ParseStr(clsEvrakTek.siparisKDVToplamiOranaGore("0", MyDataReader1["EVRAKSERI"].ToString(),
                                                                                     MyDataReader1["EVRAKSIRA"].ToString(), 1, "DATDETAY", "DATMASTER")).Replace(",", ".")
                      + "',8,'" +
                              _float.ParseStr(clsEvrakTek.siparisKDVToplamiOranaGore("0", MyDataReader1["EVRAKSERI"].ToString(),
                                                                                     MyDataReader1["EVRAKSIRA"].ToString(), 8, "DATDETAY", "DATMASTER")).Replace(",", ".") + "',18,'" +
                      _float.ParseStr(clsEvrakTek.siparisKDVToplamiOranaGore("0", MyDataReader1["EVRAKSERI"].ToString(),
                                                                             MyDataReader1["EVRAKSIRA"].ToString(), 18, "DATDETAY", "DATMASTER")).Replace(",", ".") +
                      "',20,'" + _float.ParseStr(clsEvrakTek.siparisKDVToplamiOranaGore("0", MyDataReader1["EVRAKSERI"].ToString(),
                                                                                        MyDataReader1["EVRAKSIRA"].ToString(), 20, "DATDETAY", "DATMASTER")).Replace(",", ".") +
                      "',0,'" + _float.ParseStr(clsEvrakTek.siparisKDVToplamiOranaGore("0", MyDataReader1["EVRAKSERI"].ToString(),
                                                                                       MyDataReader1["EVRAKSIRA"].ToString(), 0, "DATDETAY", "DATMASTER")).Replace(",", ".") + "','" +
                              sqlMetinKacis(MyDataReader1["CIKISDEPO"]) + "','" + sqlMetinKacis(MyDataReader1["GIRISDEPO"]) + "','" + sqlMetinKacis(MyDataReader1["OZELKOD"]) + "'" +
                              ",'ACIK','" + sqlMetinKacis(MyDataReader1["EVRAKTIPI"]) + "','" + sqlMetinKacis(MyDataReader1["PLASIYERKODU"]) + "','" + timeStamp(DateTime.Parse(MyDataReader1["TARIH"].ToString())) +
                              "','','" + sqlMetinKacis(MyDataReader1["ID"]) + "')";

                    // Records whether the header reached the server; the local delete or flag at
                    // the end of this iteration depends on it.
                    bool bitti = false;
                    //Aktarım İşlemi Gerçekleştiriliyor
                    if (PlasiyerBilgileri.aktarimTipi == "RDA")
                    {
                        // In RDA mode the header counts as sent as soon as SubmitSql returns
                        // without throwing.
                        sipStokhar.SubmitSql(SqlString4, frmGiris.connStringSirket);
                        bitti = true;
                    }
                    else
                    {
                        // A false result from kontrolluAktar throws with the series and number, so
                        // this loop ends either with bitti true or with an exception that aborts
                        // the run.
                        do
                        {
                            try
                            {
                                // Sends the statement with the target table name, the local ID,
                                // series, number and plasiyer code of this header.
                                bitti = mbtws.kontrolluAktar("<WS_KEY>", SqlString4, "IRSALIYEMASTER2", MyDataReader1["ID"].ToString(), MyDataReader1["EVRAKSERI"].ToString(),
                                                                         MyDataReader1["EVRAKSIRA"].ToString(), MyDataReader1["PLASIYERKODU"].ToString());
                            }
                            catch (Exception ex)
                            {
                                // The exception is rethrown unchanged, so it reaches the outer
                                // catch that shows its message.
                                ex.ToString();
                                throw;
                            }
                            if (!bitti)
                                throw new Exception("IRSALIYEMASTER2 aktarılamadı: " + MyDataReader1["EVRAKSERI"].ToString() + "-" + MyDataReader1["EVRAKSIRA"].ToString());
                        } while (!bitti);
                    }

                    //Sipariş Başlığına Bağlı Detay Kalemi Bilgileri Hazırlanıyor.
                    string SqlString2 = "SELECT * FROM DATDETAY WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA";
                    // The detail lookup matches on the raw series and number, not on the
                    // upper-cased and trimmed form sent in the header.
                    SqlCeCommand MyCommand2 = new SqlCeCommand(SqlString2, baglan);
                    MyCommand2.Parameters.Add(new SqlCeParameter("@EVRAKSERI", MyDataReader1["EVRAKSERI"].ToString()));
                    MyCommand2.Parameters.Add(new SqlCeParameter("@EVRAKSIRA", MyDataReader1["EVRAKSIRA"].ToString()));
                    SqlCeDataReader MyDataReader2 = MyCommand2.ExecuteReader();
                    // Numbers this document's lines from 0 into SIRANO; for example the third line
                    // read gets 2.
                    int i = 0;

                    // A separate RDA object is used for the lines of this one document and is
                    // disposed once they are all sent.
                    SqlCeRemoteDataAccess sipMaster = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                    // Each line's insert also uses SET DATEFORMAT ymd. The line date with time
                    // fills TARIH, TESLIMTARIHI and ODEMETARIHI. MIKTAR is formatted to two
                    // decimals, and FIYAT and BIRIMFIYAT to four. FIYAT is repeated as IADEFIYAT.
                    // ACIKLAMA reads "Etiket Mik:x Kasa Mik:y" from OKUMAMIKTARI and KASAMIKTARI.
                    // IPTAL and EVRAKTIPI come from the header. STOKKODU is repeated as
                    // ANASTOKKODU, and MUSTERIKODU as SEVKMUSTERIKODU. The line ID goes into
                    // TERMINALID.
                    while (MyDataReader2.Read())
                    {
                        //Aktarım İçin Detay Bilgisi Hazırlanıyor
                        string SqlString3 = "SET DATEFORMAT ymd " +
                                        "INSERT INTO STOKHAR2(" +
                                        "SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA,STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI," +
                                        "ODEMETARIHI,MIKTAR,FIYAT,BIRIMFIYAT,BIRIMKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4,ISKONTOM," +
                                        "ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI,DEPOKODU," +
                                        "HEDEFDEPO,PLASIYERKODU,SIRANO,TIPI,GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,ARATOPLAM," +
                                        "GENELTOPLAM,ACIKLAMA,IRSALIYESERI,IRSALIYENO,IRSALIYETARIHI,DOVIZTIPI,DOVIZKURU," +
                                        "DOVIZTUTARI,OZELKOD,MUHASEBEKODU,IPTAL,ACIK,AKTARILDI,KAYITZAMANI,GUNCELLEMEZAMANI,FATURALASTIMI," +
                                        "MAMULMU,ANASTOKKODU,EVRAKTIPI,URETIMKONTROL,ADSSTOKIPTAL,KDVDAHILMI,YAZDIRMASAYISI,NORMALIADE,ZAMAN,ODEMETIPI,MASAYAZDIR,SEVKMUSTERIKODU,TERMINALID,OKUMAMIKTARI,KASAMIKTARI"
                                        +
                                        ")VALUES" +
                                        "('STOK','" + sqlMetinKacis(MyDataReader1["FISNO"]) + "','" +
                                        sqlMetinKacis(MyDataReader2["EVRAKSERI"].ToString().ToUpper().Trim())
                                        + "','" + sqlMetinKacis(MyDataReader2["EVRAKSIRA"].ToString().ToUpper().Trim()) +
                                        "','" +
                                        sqlMetinKacis(MyDataReader2["STOKKODU"]) + "','" + sqlMetinKacis(MyDataReader2["MUSTERIKODU"]) + "','" +
                                        String.Format("{0:yyyy-MM-dd HH:mm:ss}", MyDataReader2["TARIH"]) + "','" +
                                        String.Format("{0:yyyy-MM-dd HH:mm:ss}", MyDataReader2["TARIH"]) + "','" +
                                        String.Format("{0:yyyy-MM-dd HH:mm:ss}", MyDataReader2["TARIH"]) + "','" +
                                        _String.Format("{0:0.00}", MyDataReader2["MIKTAR"]).Replace(",", ".")
                                        + "','" + _String.Format("{0:0.0000}", MyDataReader2["FIYAT"]).Replace(",", ".") + "','" +
                                        _String.Format("{0:0.0000}", MyDataReader2["BIRIMFIYAT"]).Replace(",", ".")
                                        + "','" +
                                        sqlMetinKacis(MyDataReader2["BIRIMKODU"]) + "','" + sqlMetinKacis(MyDataReader2["ISKONTO1"].ToString().Replace(",", "."))
                                        + "','" + sqlMetinKacis(MyDataReader2["ISKONTO2"].ToString().Replace(",", ".")) + "','" +
                                        sqlMetinKacis(MyDataReader2["ISKONTO3"].ToString().Replace(",", "."))
                                        + "','" + sqlMetinKacis(MyDataReader2["ISKONTO4"].ToString().Replace(",", ".")) + "','" + sqlMetinKacis(MyDataReader2["ISKONTOM"].ToString().Replace(",", "."))
                                        + "','" + _float.ParseStr(MyDataReader2["ISKONTO1TUTAR"]).Replace(",", ".") + "','" +
                                        _float.ParseStr(MyDataReader2["ISKONTO2TUTAR"]).Replace(",", ".")
                                        + "','" + _float.ParseStr(MyDataReader2["ISKONTO3TUTAR"]).Replace(",", ".") + "','" +
                                        _float.ParseStr(MyDataReader2["ISKONTO4TUTAR"]).Replace(",", ".")
                                        + "','" + _float.ParseStr(MyDataReader2["ISKONTOMTUTAR"]).Replace(",", ".") + "','" +
                                        _float.ParseStr(MyDataReader2["ISKONTOTOPLAMI"]).Replace(",", ".")
                                        + "','" + sqlMetinKacis(MyDataReader2["KAYNAKDEPO"]) + "','" + sqlMetinKacis(MyDataReader2["HEDEFDEPO"]) + "','" +
                                        sqlMetinKacis(MyDataReader2["PLASIYERKODU"]) + "'," + i.ToString()
                                        + ",'ALIS','GIRIS','" + _String.Format("{0:0.0000}", MyDataReader2["FIYAT"]).Replace(",", ".") + "','" +
                                        sqlMetinKacis(MyDataReader2["KDVORANI"].ToString().Replace(",", ".")) + "',"
                                        + "'" + _float.ParseStr(MyDataReader2["KDVTOPLAMI"]).Replace(",", ".") + "','" +
                                        sqlMetinKacis(MyDataReader2["ARATOPLAM"].ToString().Replace(",", ".")) + "','" +
                                        _float.ParseStr(MyDataReader2["GENELTOPLAM"]).Replace(",", ".")
                                        + "','Etiket Mik:" +
                                        sqlMetinKacis(MyDataReader2["OKUMAMIKTARI"]) + " Kasa Mik:" + sqlMetinKacis(MyDataReader2["KASAMIKTARI"])
                                        + "','" + sqlMetinKacis(MyDataReader2["EVRAKSERI"]) + "','" + sqlMetinKacis(MyDataReader2["EVRAKSIRA"]) + "','" + _String.Format("{0:yyyy-MM-dd}", MyDataReader2["TARIH"])
                                        + "','" + sqlMetinKacis(dovizTipi) + "',1,'" + _float.ParseStr(MyDataReader2["GENELTOPLAM"]).Replace(",", ".") + "','" +
                                        sqlMetinKacis(MyDataReader2["OZELKOD"]) + "'," + "'','" + sqlMetinKacis(MyDataReader1["IPTAL"])
                                        + "',0,0,'" + _String.Format("{0:yyyy-MM-dd}", MyDataReader2["TARIH"])
                                        + "','" + _String.Format("{0:yyyy-MM-dd}", MyDataReader2["TARIH"]) + "'," + "0,0,'" + sqlMetinKacis(MyDataReader2["STOKKODU"])
                                        + "','" + sqlMetinKacis(MyDataReader1["EVRAKTIPI"]) + "',0,0,0,0,'NORMAL','" +
                                        timeStamp(DateTime.Parse(MyDataReader2["TARIH"].ToString())).ToString()
                                        + "','ACIK',0,'" + sqlMetinKacis(MyDataReader2["MUSTERIKODU"]) + "','" + sqlMetinKacis(MyDataReader2["ID"]) + "'" + ",'" +
                                        sqlMetinKacis(MyDataReader2["OKUMAMIKTARI"]) + "'," + "'" + sqlMetinKacis(MyDataReader2["KASAMIKTARI"]) + "')";

                        // Same role as bitti, but for this single detail line.
                        bool detayBitti = false;
                        //Aktarım İşlemi Gerçekleştiriliyor
                        if (PlasiyerBilgileri.aktarimTipi == "RDA")
                        {
                            // In RDA mode the line counts as sent once SubmitSql returns without
                            // throwing.
                            sipMaster.SubmitSql(SqlString3, frmGiris.connStringSirket);
                            detayBitti = true;
                        }
                        else
                        {
                            // As with the header, a false result throws, so the loop ends with
                            // detayBitti true or leaves through an exception.
                            do
                            {
                                try
                                {
                                    // Uses the line's own ID, series, number and plasiyer code.
                                    detayBitti = mbtws.kontrolluAktar("<WS_KEY>", SqlString3, "STOKHAR2", MyDataReader2["ID"].ToString(), MyDataReader2["EVRAKSERI"].ToString(),
                                                                         MyDataReader2["EVRAKSIRA"].ToString(), MyDataReader2["PLASIYERKODU"].ToString());
                                }
                                catch
                                { throw; }
                                if (!detayBitti)
                                    throw new Exception("STOKHAR2 aktarılamadı: " + MyDataReader2["EVRAKSERI"].ToString() + "-" + MyDataReader2["EVRAKSIRA"].ToString());
                            } while (!detayBitti);
                        }

                        // Stays empty when nothing is to be run locally for this line.
                        string updateQuery2 = "";
                        // Each line is deleted or flagged right after it is sent, before the next
                        // line is read. If a later line fails, the earlier ones are already
                        // handled while the header still has AKTARILDI=0.
                        if (aktarilaniSil)
                        {
                            if (detayBitti)
                                updateQuery2 = "DELETE FROM DATDETAY WHERE ID=" + MyDataReader2["ID"].ToString();
                        }
                        else
                        {
                            if (detayBitti)
                                updateQuery2 = "UPDATE DATDETAY SET AKTARILDI=1 WHERE ID=" + MyDataReader2["ID"].ToString();
                        }
                        // The ID is concatenated unquoted into the WHERE clause.
                        if (updateQuery2 != "")
                        {
                            SqlCeCommand cmd2 = new SqlCeCommand(updateQuery2, baglan);
                            cmd2.ExecuteNonQuery();
                            cmd2.Dispose();
                            cmd2 = null;
                        }
                        // Moves to the next SIRANO only after this line has been sent and handled
                        // locally.
                        i++;
                    }
                    // Released after the last line of this document, before the header itself is
                    // deleted or flagged.
                    sipMaster.Dispose();
                    sipMaster = null;

                    // Any failed line throws before this point, so reaching it means every line of
                    // the document was sent.
                    string updateQuery1 = "";
                    if (aktarilaniSil)
                    {
                        if (bitti)
                            updateQuery1 = "DELETE FROM DATMASTER WHERE ID=" + MyDataReader1["ID"].ToString();
                    }
                    else
                    {
                        if (bitti)
                            updateQuery1 = "UPDATE DATMASTER SET AKTARILDI=1 WHERE ID=" + MyDataReader1["ID"].ToString();
                    }

                    // The detail reader is closed before the header command runs on the same
                    // connection.
                    MyDataReader2.Close();
                    MyDataReader2.Dispose();
                    MyDataReader2 = null;

                    // The header is deleted or flagged only after all of its lines.
                    if (updateQuery1 != "")
                    {
                        SqlCeCommand cmd1 = new SqlCeCommand(updateQuery1, baglan);
                        cmd1.ExecuteNonQuery();
                        cmd1.Dispose();
                        cmd1 = null;
                    }
                }
                // Cleanup after the last header; when an exception occurs these steps are skipped
                // and only the connection is closed.
                MyDataReader1.Close();
                MyDataReader1.Dispose();
                MyDataReader1 = null;
                sipStokhar.Dispose();
                sipStokhar = null;

                baglan.Close();
            }
            catch (Exception hata)
            {
                // The error is only shown to the user; the method returns nothing, so the caller
                // cannot tell whether the run completed.
                MessageBox.Show(hata.Message.ToString());
                baglan.Close();
            }
            // Reached on both success and failure, since the catch does not rethrow.
            baglan.Dispose();
            baglan = null;
        }
        #endregion

        #endregion

        #region Musteri Guncellemelerini Cekme
        /// <summary>
        /// Sends every MUSTERI row flagged GUNCELLENDIMI='E' to the server as an UPDATE keyed by
        /// MUSTERIKODU, logs each statement to a text file, then sets the local flag to 'H'.
        /// Returns true when all flagged rows were processed and false on any exception; rows
        /// finished before the failure keep 'H'.
        /// </summary>
        public static bool musteriGuncellemeAktar()
        {
            bool yapildimi = false;
            // The backup folder under evrakDizin is created when it does not exist.
            string dosyaYol = frmGiris.evrakDizin + "YedekText\\";
            // The name carries the current date and time to the second, so two runs in the same
            // second would target the same file.
            string dosyaAdi = dosyaYol + String.Format("{0:dd.MM.yyyy HH.mm.ss}",DateTime.Now) + "-MUSTERI.txt";
            if (!Directory.Exists(dosyaYol))
                Directory.CreateDirectory(dosyaYol);

            // The file is opened in overwrite mode with the system's default ANSI code page.
            TextWriter Dosyaya = new StreamWriter(dosyaAdi, false, System.Text.Encoding.Default);
            SqlCeConnection baglan = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // Opened before the try, so a failure here reaches the caller as an exception instead
            // of returning false.
            baglan.Open();
            try
            {
                string SqlString1 = "SELECT * FROM MUSTERI WHERE GUNCELLENDIMI='E'";
                SqlCeCommand MyCommand1 = new SqlCeCommand(SqlString1, baglan);
                SqlCeDataReader MyDataReader1 = MyCommand1.ExecuteReader();

                string cmdText = "";
                SqlCeRemoteDataAccess tbl = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                while (MyDataReader1.Read())
                {
                    // Each of the eleven text fields has commas changed to dots and quotes
                    // doubled; for example the address "Cad. 5, Kat 2" is sent as "Cad. 5. Kat 2".
                    // MUSTERIKODU only has its quotes doubled.
                    cmdText = "UPDATE MUSTERI SET UNVAN='" + MyDataReader1["UNVAN"].ToString().Replace(",", ".").Replace("'", "''") + "',"
                                                         + "ADRES='" + MyDataReader1["ADRES"].ToString().Replace(",", ".").Replace("'", "''") + "',"
                                                         + "VERGIDAIRESI='" + MyDataReader1["VERGIDAIRESI"].ToString().Replace(",", ".").Replace("'", "''") + "',"
                                                         + "VERGINUMARASI='" + MyDataReader1["VERGINUMARASI"].ToString().Replace(",", ".").Replace("'", "''") + "',"
                                                         + "IL='" + MyDataReader1["IL"].ToString().Replace(",", ".").Replace("'", "''") + "',"
                                                         + "ILCE='" + MyDataReader1["ILCE"].ToString().Replace(",", ".").Replace("'", "''") + "',"
                                                         + "POSTAKODU='" + MyDataReader1["POSTAKODU"].ToString().Replace(",", ".").Replace("'", "''") + "',"
                                                         + "EMAIL='" + MyDataReader1["EMAIL"].ToString().Replace(",", ".").Replace("'", "''") + "',"
                                                         + "TELEFON='" + MyDataReader1["TELEFON"].ToString().Replace(",", ".").Replace("'", "''") + "',"
                                                         + "ENLEM='" + MyDataReader1["ENLEM"].ToString().Replace(",", ".").Replace("'", "''") + "',"
                                                         + "BOYLAM='" + MyDataReader1["BOYLAM"].ToString().Replace(",", ".").Replace("'", "''")
                                                         + "' WHERE MUSTERIKODU='" + MyDataReader1["MUSTERIKODU"].ToString().Replace("'", "''") + "'";
                    // Written before submitting, so the log keeps the statement even when
                    // SubmitSql then throws.
                    Dosyaya.WriteLine(cmdText);
                    tbl.SubmitSql(cmdText, frmGiris.connStringSirket);

                    // The local flag is cleared only after SubmitSql returns, so a row whose
                    // submit throws stays 'E' for the next run.
                    cmdText = "UPDATE MUSTERI SET GUNCELLENDIMI='H' WHERE MUSTERIKODU=@MUSTERIKODU";
                    SqlCeCommand cmd = new SqlCeCommand(cmdText, baglan);
                    cmd.Parameters.Add(new SqlCeParameter("@MUSTERIKODU", MyDataReader1["MUSTERIKODU"].ToString()));
                    cmd.ExecuteNonQuery();
                }
                tbl.Dispose();
                tbl = null;
                baglan.Close();
                Dosyaya.Close();
                Dosyaya.Dispose();
                Dosyaya = null;
                // Set only after every flagged row has been submitted and cleared.
                yapildimi = true;
            }
            catch
            {
                // On failure the connection and log are closed; the file keeps the statements
                // written before the error.
                baglan.Close();
                Dosyaya.Close();
                Dosyaya.Dispose();
                Dosyaya = null;
                yapildimi = false;
            }
            baglan.Dispose();
            baglan = null;
            return yapildimi;
        }
        #endregion

        #region Müşteri Evrak Pinlenmesi
        /// <summary>
        /// Sets ENLEM and BOYLAM for one customer directly on the server; the local MUSTERI table
        /// is not touched and nothing is logged. Returns false on any exception.
        /// </summary>
        public static bool musteriPINle(string musteriKodu, double enlem, double boylam)
        {
            bool yapildimi = false;

            try
            {
                string cmdText = "";
                
                SqlCeRemoteDataAccess tbl = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);

                // double.ToString follows the current culture, so a decimal comma is changed to a
                // dot; for example 41,0082 is sent as 41.0082. A null musteriKodu is sent as an
                // empty code instead of throwing.
                cmdText = "UPDATE MUSTERI SET ENLEM='" + enlem.ToString().Replace(",", ".") + "'," 
                                                       + "BOYLAM='" + boylam.ToString().Replace(",", ".") + "'" 
                                                       + " WHERE MUSTERIKODU='" + (musteriKodu ?? "").Replace("'", "''") + "'";
                // Runs on the server connection string; an exception here skips the Dispose below
                // and goes straight to the catch.
                tbl.SubmitSql(cmdText, frmGiris.connStringSirket);
                
                tbl.Dispose();
                tbl = null;

                yapildimi = true;
            }
            catch
            {
                // Exceptions are absorbed, and the caller sees only false.
                yapildimi = false;
            }
            return yapildimi;
        }
        #endregion

        #region Evrak Serilerini Guncelleme
        /// <summary>
        /// Copies each local EVRAKSERITAKIP row into the server's FISNO table as an UPDATE of
        /// EVRAKSERI and EVRAKSIRA, logging each statement to a timestamped file first. Local rows
        /// are not changed, so every run resends all of them. Returns true when all rows were
        /// submitted and false on any exception.
        /// </summary>
        public static bool evrakSerileriGuncelle()
        {
            bool yapildimi = false;
            string dosyaYol = frmGiris.evrakDizin + "YedekText\\";
            string dosyaAdi = dosyaYol + String.Format("{0:dd.MM.yyyy HH.mm.ss}",DateTime.Now) + "-EVRAKSERITAKIP.txt";
            if (!Directory.Exists(dosyaYol))
                Directory.CreateDirectory(dosyaYol);

            TextWriter Dosyaya = new StreamWriter(dosyaAdi, false, System.Text.Encoding.Default);
            SqlCeConnection baglan = new SqlCeConnection(frmGiris.ceConnStringSirket);
            baglan.Open();
            try
            {
                string SqlString1 = "SELECT * FROM EVRAKSERITAKIP";
                SqlCeCommand MyCommand1 = new SqlCeCommand(SqlString1, baglan);
                SqlCeDataReader MyDataReader1 = MyCommand1.ExecuteReader();

                string cmdText = "";
                SqlCeRemoteDataAccess tbl = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                while (MyDataReader1.Read())
                {
                    // The row is matched by TIPI, NORMALIADE, EVRAKTIPI, OZELKOD and the logged-in
                    // plasiyer code as KULLANICIKODU. If no server row matches, nothing is updated
                    // and no row is added.
                    cmdText = "UPDATE FISNO SET EVRAKSERI='" + sqlMetinKacis(MyDataReader1["EVRAKSERI"]) + "'," 
                                              + "EVRAKSIRA='" + sqlMetinKacis(MyDataReader1["EVRAKSIRA"])
                                              + "' WHERE TIPI='" + sqlMetinKacis(MyDataReader1["TIPI"]) +
                                              "' AND NORMALIADE='" + sqlMetinKacis(MyDataReader1["NORMALIADE"]) +
                                              "' AND EVRAKTIPI='" + sqlMetinKacis(MyDataReader1["EVRAKTIPI"]) +
                                              "' AND KULLANICIKODU='" + sqlMetinKacis(frmGiris.plasiyerKodu) +
                                              "' AND OZELKOD='" + sqlMetinKacis(MyDataReader1["OZELKOD"]) + "'";
                    // Logged before submitting, so a failing statement still appears in the file.
                    Dosyaya.WriteLine(cmdText);
                    tbl.SubmitSql(cmdText, frmGiris.connStringSirket);
                }
                // The reader is released once every row has been submitted.
                MyDataReader1.Close();
                MyDataReader1.Dispose();
                MyDataReader1 = null;

                tbl.Dispose();
                tbl = null;

                baglan.Close();
                Dosyaya.Close();
                Dosyaya.Dispose();
                Dosyaya = null;
                yapildimi = true;
            }
            catch
            {
                // On failure the file keeps the statements written so far, and the rows already
                // submitted stay updated on the server.
                baglan.Close();
                Dosyaya.Close();
                Dosyaya.Dispose();
                Dosyaya = null;
                yapildimi = false;
            }
            baglan.Dispose();
            baglan = null;
            return yapildimi;
        }
        #endregion
    }
}
