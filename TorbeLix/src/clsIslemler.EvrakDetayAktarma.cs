/*
 * Sends document rows kept in the device's local SQL Server Compact database to the company
 * server, then marks or deletes the local copies. evrakMasterAktarHepsiSirkete sends every unsent
 * header row in one pass over Remote Data Access. evrakDetayAktarHepsi sends detail rows in
 * batches of five, either over Remote Data Access or through the web service, and repeats until
 * AktarilmamisKayitSayisi reports none left. A row counts as unsent while AKTARILDI=0, and after a
 * successful send it becomes 1 or is removed, depending on aktarilaniSil. Each row is read
 * locally, turned into an INSERT text with tirnakCiftle doubling quotes, submitted remotely, and
 * only then changed locally.
 */
using System;
using System.Windows.Forms;//MsgBox
using System.Data.SqlServerCe;
using TorbeLix.WS;


namespace TorbeLix
{
    internal partial class clsIslemler
    {
        /// <summary>
        /// Copies every unsent row of the header table named by evrakMaster to the server, one
        /// INSERT per row, and marks or deletes each local row right after its INSERT is submitted.
        /// For FATURAMASTER it then calls cariHareketAktarSadeceFaturaSirkete with the same
        /// aktarilaniSil flag, after the local connection is disposed, even when the loop ended in
        /// the catch block.
        /// </summary>
        public void evrakMasterAktarHepsiSirkete(string evrakMaster,string gelenEvrakTipi,bool aktarilaniSil){
            string sql = "";
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
           
            try
            {
                con.Open();
                // The table name is concatenated into the text, so evrakMaster must name a local
                // table that has AKTARILDI and ID columns.
                sql = "SELECT * FROM " + evrakMaster + " WHERE AKTARILDI=0";
                SqlCeCommand cmd1 = new SqlCeCommand(sql, con);
                SqlCeDataReader rs1 = cmd1.ExecuteReader();

                // One Remote Data Access object serves all rows of this call; it opens with the
                // local connection string, while each SubmitSql call targets the server through
                // frmGiris.connStringSirket.
                SqlCeRemoteDataAccess da = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                // Each INSERT starts with SET DATEFORMAT ymd so that dates written as yyyy-MM-dd
                // HH:mm:ss are read in that order. Number texts have commas turned into dots, so
                // 12,5000 is sent as 12.5000. The local ID goes to TERMINALID, the local
                // IRSALIYESIRA goes to IRSALIYENO, and AKTARILDI is copied as read, which here is
                // always 0. Every value is quoted, and DBNull columns become empty strings through
                // ToString.
                while (rs1.Read())
                {
                    // Siparişi karşı cihaza bdeki sıra no nun yeniden oluşması için terminalid yi de aktarıyoruz
                         sql = "SET DATEFORMAT ymd "  +
                         "INSERT INTO "+evrakMaster+" " +
                                "(EVRAKSERI,EVRAKSIRA,MUSTERIKODU,TIPI,FISNO,TARIH,ODEMETARIHI,MALFAZLASIKDV," +
                                "MUSTERIISKONTOTOPLAMI,EVRAKISKONTOTOPLAMI,URUNISKONTOSUTOPLAMI,ARATOPLAM," +
                                "KDVTUTARI,GENELTOPLAM,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTUTARI,ISKONTOSUZGENELTOPLAM," +
                                "ACIKLAMA,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,AKTARILDI,IPTAL," +
                                "KDV1,KDV1TOPLAM,KDV2,KDV2TOPLAM,KDV3,KDV3TOPLAM,KDV4,KDV4TOPLAM,KDV5,KDV5TOPLAM,EVRAKTIPI,PLASIYERKODU,OZELKOD," +
                                "DEPOKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO1TOPLAM,ISKONTO2TOPLAM,ISKONTO3TOPLAM,SHARATOPLAM," +
                                "SHKDVTUTARI,SHGENELTOPLAM,ADRESNO,NORMALIADE,SEVKMUSTERIKODU,ODEMETIPI," +
                                "IRSALIYESERI,IRSALIYENO,TESLIMTARIHI,KALEMADEDI,KDVDAHILMI,ZAMAN,TERMINALID) VALUES ('"
                                + tirnakCiftle(rs1["EVRAKSERI"].ToString().Trim()) + "','" + tirnakCiftle(rs1["EVRAKSIRA"].ToString()) + "','" + tirnakCiftle(rs1["MUSTERIKODU"].ToString())
                                + "','" + tirnakCiftle(rs1["TIPI"].ToString()) + "','" + tirnakCiftle(rs1["FISNO"].ToString()) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", rs1["TARIH"])
                                + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", rs1["ODEMETARIHI"]) + "','" + _String.Format("{0:0.0000}", rs1["MALFAZLASIKDV"]).Replace(",", ".")
                                + "','" + _String.Format("{0:0.0000}", rs1["MUSTERIISKONTOTOPLAMI"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["EVRAKISKONTOTOPLAMI"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["URUNISKONTOSUTOPLAMI"]).Replace(",", ".")
                                + "','" + _String.Format("{0:0.0000}", rs1["ARATOPLAM"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["KDVTUTARI"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["GENELTOPLAM"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["ISKONTOSUZARATOPLAM"]).Replace(",", ".")
                                + "','" + _String.Format("{0:0.0000}", rs1["ISKONTOSUZKDVTUTARI"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["ISKONTOSUZGENELTOPLAM"]).Replace(",", ".") + "','" + rs1["ACIKLAMA"].ToString().Replace("'", "''") + "','" + tirnakCiftle(rs1["DOVIZTIPI"].ToString())
                                + "','" + _String.Format("{0:0.0000}", rs1["DOVIZKURU"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["DOVIZTUTARI"]).Replace(",", ".") + "','" + tirnakCiftle(rs1["AKTARILDI"].ToString())
                                + "','" + tirnakCiftle(rs1["IPTAL"].ToString()) + "','" + _float.ParseStr(rs1["KDV1"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["KDV1TOPLAM"]).Replace(",", ".")
                                + "','" + _float.ParseStr(rs1["KDV2"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["KDV2TOPLAM"]).Replace(",", ".") + "','" + _float.ParseStr(rs1["KDV3"]).Replace(",", ".")
                                + "','" + _String.Format("{0:0.0000}", rs1["KDV3TOPLAM"]).Replace(",", ".") + "','" + _float.ParseStr(rs1["KDV4"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["KDV4TOPLAM"]).Replace(",", ".") + "','" + _float.ParseStr(rs1["KDV5"]).Replace(",", ".") + "','" + _String.Format("{0:0.0000}", rs1["KDV5TOPLAM"]).Replace(",", ".")
                                + "','" + tirnakCiftle(rs1["EVRAKTIPI"].ToString()) + "','" + tirnakCiftle(rs1["PLASIYERKODU"].ToString()) + "','" + tirnakCiftle(rs1["OZELKOD"].ToString())
                                + "','" + tirnakCiftle(rs1["DEPOKODU"].ToString()) + "','" + tirnakCiftle(rs1["ISKONTO1"].ToString()) + "','" + tirnakCiftle(rs1["ISKONTO2"].ToString()) + "','" + tirnakCiftle(rs1["ISKONTO3"].ToString()) + "','" + tirnakCiftle(rs1["ISKONTO1TOPLAM"].ToString()) + "','" + tirnakCiftle(rs1["ISKONTO2TOPLAM"].ToString()) + "','" + tirnakCiftle(rs1["ISKONTO3TOPLAM"].ToString()) + "','" + tirnakCiftle(rs1["SHARATOPLAM"].ToString()) + "','" + tirnakCiftle(rs1["SHKDVTUTARI"].ToString())
                                + "','" + tirnakCiftle(rs1["SHGENELTOPLAM"].ToString()) + "','" + tirnakCiftle(rs1["ADRESNO"].ToString()) + "','" + tirnakCiftle(rs1["NORMALIADE"].ToString()) + "','" + tirnakCiftle(rs1["SEVKMUSTERIKODU"].ToString()) + "','" + tirnakCiftle(rs1["ODEMETIPI"].ToString()) + "','" + tirnakCiftle(rs1["IRSALIYESERI"].ToString()) + "','" + tirnakCiftle(rs1["IRSALIYESIRA"].ToString()) + "','" + String.Format("{0:yyyy-MM-dd}", rs1["TESLIMTARIHI"])
                                + "','" + tirnakCiftle(rs1["KALEMADEDI"].ToString()) + "','" + tirnakCiftle(rs1["KDVDAHILMI"].ToString()) + "','" + tirnakCiftle(rs1["ZAMAN"].ToString()) + "','" + tirnakCiftle(rs1["ID"].ToString()) + "')";
                    // The local row is changed only after this call returns. An SqlCeException
                    // here leaves the current row unsent and jumps to the catch, while rows
                    // already handled keep their new state, so a later call resumes with the rest.
                    da.SubmitSql(sql, frmGiris.connStringSirket);
                    string sql1 = "";
                    // The ID is spliced in as bare text, so the local ID column must be numeric.
                    // Deleting frees the device, while setting AKTARILDI=1 keeps the row but drops
                    // it from the next SELECT.
                    if (aktarilaniSil)
                    {
                        sql1 = "DELETE FROM "+evrakMaster+" WHERE ID=" + rs1["ID"].ToString();
                    }
                    else
                    {
                        sql1 = "UPDATE "+evrakMaster+" SET AKTARILDI=1 WHERE ID=" + rs1["ID"].ToString();
                    }
                    // Both branches set sql1, so this command always runs here. It shares con with
                    // the reader rs1, which is still open.
                    if (sql1 != "")
                    {
                        // yukarda db ye gönderdiğimiz kayıtları cihazımızdan siliyoruz
                        SqlCeCommand cmd2 = new SqlCeCommand(sql1, con);
                        cmd2.ExecuteNonQuery();
                    }
                }
                rs1.Close();
                rs1.Dispose();
                rs1 = null;
                da.Dispose();
                da = null;
                con.Close();
            }
            catch (SqlCeException ex)
            {
               // Only SqlCeException is handled: its message is shown to the user, and execution
               // falls through to the disposal and the FATURAMASTER step.
               MessageBox.Show(ex.Message.ToString());
                con.Close();
            }
            con.Dispose();
            con = null;

            // The comparison is exact and case-sensitive, so only the table name FATURAMASTER
            // triggers the current-account step.
            if (evrakMaster == "FATURAMASTER")
            {
                cariHareketAktarSadeceFaturaSirkete(aktarilaniSil);// Faturaların cari hareketi
            }
           


        }
        /// <summary>
        /// Submits a statement the caller has built to the server over Remote Data Access and
        /// changes no local rows, so sqlSevkiyat must already be complete and escaped. An
        /// SqlCeException is passed to clsSistem.sqlExceptionGoster together with the statement
        /// text and the method name, and it is not thrown on.
        /// </summary>
        public void sevkiyatIzlemeAktar(string sqlSevkiyat)
        {
            string sql = "";
            SqlCeRemoteDataAccess da = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
            try
            {
                sql = sqlSevkiyat;
                da.SubmitSql(sql, frmGiris.connStringSirket);
                da.Dispose();
            }
            catch (SqlCeException ex)
            {
                clsSistem.sqlExceptionGoster(ex, sql, "sevkiyatIzlemeAktar", "clsIslemler");
            }
            // This disposal runs on both the success path and the error path.
            da.Dispose();
            da = null;


        }
        /// <summary>
        /// Sends unsent detail rows of evrakDetay into the server table evrakDetay + "2" in batches
        /// of five. It stops at the first failure: an SqlCeException, a false web service answer or
        /// a WebException. Rows that were not confirmed keep AKTARILDI=0, so a later call sends
        /// them again.
        /// </summary>
        public void evrakDetayAktarHepsi(string evrakDetay,bool aktarilaniSil)
        {
            string sql = "";


            int kayitSayisi;
            bool aktarimHatasi = false;
            do
            {
                // Counts unsent rows; a count error yields 0, which still runs one empty batch and
                // then ends the outer loop.
                kayitSayisi = AktarilmamisKayitSayisi(evrakDetay);

                // Number of batches is count / 5 + 1. For example, 12 rows gives 12 / 5 = 2, plus
                // 1, which is 3 batches of 5, 5 and 2. For 0 rows, one batch runs and reads
                // nothing. A set aktarimHatasi stops further batches.
                for (int i = 0; i < (Math.Abs((kayitSayisi / 5)) + 1) && !aktarimHatasi; i++)
                {
                    // The web service address is set again before every batch, so a change to
                    // frmGiris.kullanilacalWS takes effect from the next batch on.
                    mbtws.Url = frmGiris.kullanilacalWS;

                    SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    sql = "";
                    try
                    {
                        con.Open();
                        // TOP (5) always takes the first unsent rows. Rows that were sent become
                        // AKTARILDI=1 or are deleted, so each batch picks up new rows, and a
                        // failed row is not re-read because the failure stops the batches.
                        string sqlSecim = "SELECT TOP (5) * FROM " + evrakDetay + " WHERE AKTARILDI=0";
                        SqlCeCommand cmd1 = new SqlCeCommand(sqlSecim, con);
                        SqlCeDataReader rs1 = cmd1.ExecuteReader();

                        SqlCeRemoteDataAccess da = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                        // The server row gets FIYAT, BIRIMFIYAT, KDVTOPLAMI, ARATOPLAM and
                        // GENELTOPLAM from the local AKTARILACAK* columns, not from the same-named
                        // columns. TERMINALID carries the local ID. Number texts have commas
                        // turned into dots, and dates use the ymd order set at the start of the
                        // text.
                        while (rs1.Read())
                        {
                            sql = "SET DATEFORMAT ymd " +
                                "INSERT INTO " + evrakDetay + "2" +
                                        " (SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA,STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI,ODEMETARIHI,MIKTAR,FIYAT,BIRIMFIYAT,BIRIMKODU," +
                                        "ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4,ISKONTOM,DEPOKODU,HEDEFDEPO," +
                                        "PLASIYERKODU,SIRANO,TIPI,GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,ARATOPLAM,GENELTOPLAM,ACIKLAMA," +
                                        "DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,OZELKOD,MUHASEBEKODU,IPTAL," +
                                        "ACIK,AKTARILDI,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI,KAYITZAMANI,FATURALASTIMI,MAMULMU,ANASTOKKODU,URETIMKONTROL,ADSSTOKIPTAL,"
                                          + "KDVDAHILMI,YAZDIRMASAYISI,EVRAKTIPI,ODEMETIPI,NORMALIADE,ZAMAN,SEVKMUSTERIKODU,IRSALIYESERI, IRSALIYENO, IRSALIYETARIHI,HAREKETOZELKODU,BAGLISIPARISID,YETKIKODU,PROJEKODU,TERMINALID,OKUMAMIKTARI,KASAMIKTARI) "
                                            + "VALUES('" + tirnakCiftle(rs1["SATIRTIPI"].ToString()) + "','" + tirnakCiftle(rs1["FISNO"].ToString())
                                            + "','" + tirnakCiftle(rs1["EVRAKSERI"].ToString().Trim()) + "','" + tirnakCiftle(rs1["EVRAKSIRA"].ToString()) + "','" + tirnakCiftle(rs1["STOKKODU"].ToString()) + "','" + tirnakCiftle(rs1["MUSTERIKODU"].ToString()) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", rs1["TARIH"])
                                            + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", rs1["TESLIMTARIHI"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", rs1["ODEMETARIHI"]) + "','" + rs1["MIKTAR"].ToString().Replace(",", ".") + "','" + rs1["AKTARILACAKFIYAT"].ToString().Replace(",", ".")
                                            + "','" + rs1["AKTARILACAKBIRIMFIYAT"].ToString().Replace(",", ".") + "','" + tirnakCiftle(rs1["BIRIMKODU"].ToString()) + "','" + rs1["ISKONTO1"].ToString().Replace(",", ".")
                                            + "','" + rs1["ISKONTO2"].ToString().Replace(",", ".") + "','" + rs1["ISKONTO3"].ToString().Replace(",", ".") + "','" + rs1["ISKONTO4"].ToString().Replace(",", ".") + "','" + rs1["ISKONTOM"].ToString().Replace(",", ".") + "','" + tirnakCiftle(rs1["DEPOKODU"].ToString().Replace(",", "."))
                                            + "','" + tirnakCiftle(rs1["HEDEFDEPO"].ToString()) + "','" + tirnakCiftle(rs1["PLASIYERKODU"].ToString()) + "','" + tirnakCiftle(rs1["SIRANO"].ToString()) + "','" + tirnakCiftle(rs1["TIPI"].ToString()) + "','" + tirnakCiftle(rs1["GIRISCIKISTIPI"].ToString())
                                            + "','" + rs1["IADEFIYAT"].ToString().Replace(",", ".") + "','" + rs1["KDVORANI"].ToString().Replace(",", ".") + "','" + rs1["AKTARILACAKKDVTUTAR"].ToString().Replace(",", ".") + "','" + rs1["AKTARILACAKARATOPLAM"].ToString().Replace(",", ".") + "','" + rs1["AKTARILACAKGENELTOPLAM"].ToString().Replace(",", ".") + "','" + rs1["ACIKLAMA"].ToString().Replace("'", "''")
                                            + "','" + tirnakCiftle(rs1["DOVIZTIPI"].ToString()) + "','" + rs1["DOVIZKURU"].ToString().Replace(",", ".") + "','" + rs1["DOVIZTUTARI"].ToString().Replace(",", ".") + "','" + tirnakCiftle(rs1["OZELKOD"].ToString())
                                            + "','" + tirnakCiftle(rs1["MUHASEBEKODU"].ToString()) + "','" + tirnakCiftle(rs1["IPTAL"].ToString()) + "','" + tirnakCiftle(rs1["ACIK"].ToString()) + "','" + tirnakCiftle(rs1["AKTARILDI"].ToString())
                                            + "','" + rs1["ISKONTO1TUTAR"].ToString().Replace(",", ".") + "','" + rs1["ISKONTO2TUTAR"].ToString().Replace(",", ".") + "','" + rs1["ISKONTO3TUTAR"].ToString().Replace(",", ".") + "','" + rs1["ISKONTO4TUTAR"].ToString().Replace(",", ".") + "','" + rs1["ISKONTOMTUTAR"].ToString().Replace(",", ".") + "','" + rs1["ISKONTOTOPLAMI"].ToString().Replace(",", ".") + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", rs1["KAYITZAMANI"])
                                            + "','" + tirnakCiftle(rs1["FATURALASTIMI"].ToString()) + "','" + tirnakCiftle(rs1["MAMULMU"].ToString()) + "','" + tirnakCiftle(rs1["ANASTOKKODU"].ToString()) + "','" + tirnakCiftle(rs1["URETIMKONTROL"].ToString()) + "','" + tirnakCiftle(rs1["ADSSTOKIPTAL"].ToString()) + "','" + tirnakCiftle(rs1["KDVDAHILMI"].ToString()) + "','" + tirnakCiftle(rs1["YAZDIRMASAYISI"].ToString()) + "','" + tirnakCiftle(rs1["EVRAKTIPI"].ToString()) + "','" + tirnakCiftle(rs1["ODEMETIPI"].ToString())
                                            + "','" + tirnakCiftle(rs1["NORMALIADE"].ToString()) + "','" + tirnakCiftle(rs1["ZAMAN"].ToString()) + "','" + tirnakCiftle(rs1["SEVKMUSTERIKODU"].ToString()) + "','" + tirnakCiftle(rs1["IRSALIYESERI"].ToString()) + "','" + tirnakCiftle(rs1["IRSALIYENO"].ToString()) + "','" + String.Format("{0:yyyy-MM-dd}", rs1["IRSALIYETARIHI"]) + "','" + tirnakCiftle(rs1["HAREKETOZELKODU"].ToString()) + "','" + tirnakCiftle(rs1["BAGLISIPARISID"].ToString()) + "','" + tirnakCiftle(rs1["YETKIKODU"].ToString())
                                            + "','" + tirnakCiftle(rs1["PROJEKODU"].ToString()) + "','" + tirnakCiftle(rs1["ID"].ToString())
                                            + "','" + tirnakCiftle(rs1["OKUMAMIKTARI"].ToString().Replace(",", ".")) + "','" + tirnakCiftle(rs1["KASAMIKTARI"].ToString().Replace(",", ".")) + "')";
                            bool donenCeva = false;
                            // In RDA mode, success is assumed once SubmitSql returns; a failure
                            // surfaces as an SqlCeException in the outer catch. Any other mode
                            // goes through the web service, which reports success as a bool.
                            if (PlasiyerBilgileri.aktarimTipi == "RDA")
                            {
                                da.SubmitSql(sql, frmGiris.connStringSirket);
                                donenCeva = true;
                            }
                            else
                            {
                                do
                                {
                                    try
                                    {
                                        // Besides the SQL text, the service receives the target
                                        // table, the local ID, the series, the sequence and the
                                        // sales representative code of the row.
                                        donenCeva = mbtws.kontrolluAktar("SERVICE_KEY_PLACEHOLDER", sql, evrakDetay + "2", rs1["ID"].ToString(), rs1["EVRAKSERI"].ToString(), rs1["EVRAKSIRA"].ToString(), rs1["PLASIYERKODU"].ToString());
                                    }
                                    catch (System.Net.WebException ex)
                                    {
                                        // A WebException is swallowed and leaves donenCeva false,
                                        // so it counts as a failed send.
                                        ex.Message.ToString();

                                    }
                                    // A false answer sets aktarimHatasi, which ends this do loop
                                    // after one attempt and stops the remaining batches. Later
                                    // rows of the same batch are still tried once each, because
                                    // the reader loop does not check aktarimHatasi.
                                    if (!donenCeva)
                                    {
                                        aktarimHatasi = true;
                                    }
                                }
                                while (!donenCeva && !aktarimHatasi);
                            }
     
                            string sql1 = "";
                            // The local row is deleted or marked only when the send was confirmed.
                            if (aktarilaniSil)
                            {
                                if (donenCeva)
                                {
                                    sql1 = "DELETE FROM " + evrakDetay + " WHERE ID=" + rs1["ID"].ToString();
                                }
                            }
                            else
                            {
                                if (donenCeva)
                                {
                                    sql1 = "UPDATE " + evrakDetay + " SET AKTARILDI=1 WHERE ID=" + rs1["ID"].ToString();
                                }
                            }
                            // sql1 stays empty after a failed send, so that row keeps AKTARILDI=0
                            // for a later call.
                            if (sql1 != "")
                            {
                                // yukarda db ye gönderdiğimiz kayıtları cihazımızdan siliyoruz
                                SqlCeCommand cmd2 = new SqlCeCommand(sql1, con);
                                cmd2.ExecuteNonQuery();
                            }
                        }
                        rs1.Close();
                        rs1.Dispose();
                        rs1 = null;
                        da.Dispose();
                        da = null;
                        con.Close();
                    }
                    catch (SqlCeException ex)
                    {
                        // An SqlCeException from the local reads, the local updates or SubmitSql
                        // in RDA mode sets aktarimHatasi, which ends both loops. The last built
                        // SQL text is passed to sqlExceptionGoster.
                        con.Close();
                        aktarimHatasi = true;
                        clsSistem.sqlExceptionGoster(ex, sql, evrakDetay + " Aktar", "clsIslemler");

                    }
                    con.Dispose();
                    con = null;
                }
                // The count is taken again so that rows still unsent after the planned batches,
                // including rows added meanwhile, start another round.
                kayitSayisi = AktarilmamisKayitSayisi(evrakDetay);
            } 
            while(kayitSayisi>0 && !aktarimHatasi);
        }




        /// <summary>
        /// Returns how many rows of TabloAdi have AKTARILDI=0. The table name is concatenated into
        /// the query text.
        /// </summary>
        int AktarilmamisKayitSayisi(string TabloAdi)
        {
            int toplam = 0;
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            
            try
            {
                con.Open();
                string sql = "SELECT COUNT(*) AS SONUC FROM " + TabloAdi + " WHERE AKTARILDI=0";
                SqlCeCommand cmd1 = new SqlCeCommand(sql, con);
                SqlCeDataReader rs1 = cmd1.ExecuteReader();
                if (rs1.Read())
                {
                    toplam = int.Parse(rs1["SONUC"].ToString());
                }
                rs1.Close();
                rs1.Dispose();
                rs1 = null;
                con.Close();

            }
            catch
            {
                // Any failure, such as a missing table or column, is reported as 0 and not thrown,
                // so callers treat it as nothing left to send.
                toplam = 0;
                con.Close();
            }
            con.Dispose();
            con = null;
            return toplam;
        }

        /// <summary>
        /// Counts unsent CARIHAREKETLER rows of one document type, skipping rows whose GELENMI is
        /// 'E'. Any failure returns 0.
        /// </summary>
        int AktarilmamisKayitSayisiCariHareketler(string evrakTipi)
        {
            int toplam = 0;
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                con.Open();
                string sql = "SELECT COUNT(*) AS SONUC FROM CARIHAREKETLER WHERE AKTARILDI=0 AND GELENMI<>'E' AND EVRAKTIPI=@evrakTipi";
                SqlCeCommand cmd1 = new SqlCeCommand(sql, con);
                // The document type is passed as a parameter, and a null value becomes an empty
                // string, which matches only rows whose EVRAKTIPI is empty.
                cmd1.Parameters.Add(new SqlCeParameter("@evrakTipi", evrakTipi ?? ""));
                SqlCeDataReader rs1 = cmd1.ExecuteReader();
                if (rs1.Read())
                {
                    toplam = int.Parse(rs1["SONUC"].ToString());
                }
                rs1.Close();
                rs1.Dispose();
                rs1 = null;
                con.Close();

            }
            catch
            {
                toplam = 0;
                con.Close();
            }
            con.Dispose();
            con = null;
            return toplam;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// a'b becomes a''b. A null deger throws, but every caller here passes a ToString result.
        /// </summary>
        private static string tirnakCiftle(string deger)
        {
            return deger.Replace("'", "''");
        }
       
    }
}
