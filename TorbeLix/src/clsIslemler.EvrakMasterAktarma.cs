/*
 * Moves locally stored stock count (SAYIM) rows and document header rows from the device's SQL
 * Server Compact database to the server, then marks or deletes the local copies. Both transfer
 * methods work in passes. Each pass counts the untransferred rows with AktarilmamisKayitSayisi,
 * reads them five at a time over a fresh connection, builds a literal INSERT for each row and
 * sends it. Only after the send does it update the local row, and passes repeat until the count
 * reaches zero. Every text value spliced into these statements goes through sqlMetni or sqlEsit.
 * Two static helpers send one statement over RDA and test whether the server answers, reporting
 * through message boxes.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Xml.Serialization;
using System.Net.Sockets;
using System.Data.SqlClient;
using Microsoft.WindowsCE.Forms;

namespace TorbeLix
{
    partial class clsIslemler
    {

        /// <summary>
        /// Metni SQL icine yazilabilir hale getirir
        /// </summary>
        /// <param name="deger">Deger</param>
        private static string sqlMetni(object deger)
        {
            // A null argument yields an empty string, so the caller's surrounding quotes still
            // produce a valid empty literal.
            if (deger == null)
                return "";
            // Every apostrophe is doubled so the value can sit inside a quoted SQL literal; for
            // example AB'C becomes AB''C. DBNull values are not null, reach this line and give an
            // empty string through ToString.
            return deger.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Kolon icin esitlik kosulu olusturur (NULL degerler dahil)
        /// </summary>
        private static string sqlEsit(string kolon, object deger)
        {
            // NULL needs IS NULL because an = comparison with NULL is never true in SQL. Without
            // this branch, rows with an empty BARKOD, SERINO or LOTNO would never match the UPDATE
            // or DELETE below. Example: sqlEsit("LOTNO", DBNull.Value) gives LOTNO IS NULL, while
            // sqlEsit("LOTNO", "L'1") gives LOTNO='L''1'.
            if (deger == null || deger is DBNull)
                return kolon + " IS NULL";
            return kolon + "='" + sqlMetni(deger) + "'";
        }

        /// <summary>
        /// Sayim Aktarim islemi
        /// </summary>
        /// <param name="aktarilaniSil">Aktarilani Sil</param>
        public bool sayimAktarHepsi(bool aktarilaniSil)
        {
            // The loops always run at least one batch, so sonuc becomes true even when nothing was
            // pending. It is false only when a SqlCeException ends the method early.
            bool sonuc = false;
            int kayitSayisi = 0;

            do
            {
                kayitSayisi = AktarilmamisKayitSayisi("SAYIM");
                // The batch count is kayitSayisi/5 rounded down plus one. For example, 12 pending
                // rows give 3 passes of TOP (5), and 0 rows still give one pass that reads
                // nothing. Math.Abs only matters for a negative count.
                for (int i = 0; i < Math.Abs(kayitSayisi / 5) + 1; i++)
                {
                    // Each batch opens its own connection, shared by the reader and by the UPDATE
                    // or DELETE of each row. The connection is closed and disposed before the next
                    // batch starts.
                    SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

                    conn.Open();
                    try
                    {
                        string sql = "";
                        // Grouping adds up MIKTAR and the twenty RENKMIKTAR columns across rows
                        // that share stock, barcode, unit, depot, series, receipt, salesperson,
                        // date, serial, lot and the twenty colour names, so repeated scans of the
                        // same item leave as one line. MUSTERIKODU is replaced with
                        // frmGiris.plasiyerKodu and AKTARILDI with the constant 'False' for the
                        // outgoing row.
                        string queryString = "SELECT TOP (5) STOKKODU, DEPOKODU, SUM(MIKTAR) AS MIKTAR, BIRIMKODU, EVRAKSERI, FISNO, BARKOD, '" +
                            sqlMetni(frmGiris.plasiyerKodu) + "' AS MUSTERIKODU, PLASIYERKODU, TARIH, 'False' AS AKTARILDI,"+
                            "SERINO,LOTNO,SUM(RENKMIKTAR1) AS RENKMIKTAR1,SUM(RENKMIKTAR2) AS RENKMIKTAR2,SUM(RENKMIKTAR3) AS RENKMIKTAR3,"+
                            "SUM(RENKMIKTAR4) AS RENKMIKTAR4,SUM(RENKMIKTAR5) AS RENKMIKTAR5,SUM(RENKMIKTAR6) AS RENKMIKTAR6,"+
                            "SUM(RENKMIKTAR7) AS RENKMIKTAR7,SUM(RENKMIKTAR8) AS RENKMIKTAR8,SUM(RENKMIKTAR9) AS RENKMIKTAR9,"+
                            "SUM(RENKMIKTAR10) AS RENKMIKTAR10,SUM(RENKMIKTAR11) AS RENKMIKTAR11,SUM(RENKMIKTAR12) AS RENKMIKTAR12,"+
                            "SUM(RENKMIKTAR13) AS RENKMIKTAR13,SUM(RENKMIKTAR14) AS RENKMIKTAR14,SUM(RENKMIKTAR15) AS RENKMIKTAR15,"+
                            "SUM(RENKMIKTAR16) AS RENKMIKTAR16,SUM(RENKMIKTAR17) AS RENKMIKTAR17,SUM(RENKMIKTAR18) AS RENKMIKTAR18,"+
                            "SUM(RENKMIKTAR19) AS RENKMIKTAR19,SUM(RENKMIKTAR20) AS RENKMIKTAR20,"+
                            "RENKADI1,RENKADI2,RENKADI3,RENKADI4,RENKADI5,RENKADI6,RENKADI7,RENKADI8,RENKADI9,RENKADI10,"+
                            "RENKADI11,RENKADI12,RENKADI13,RENKADI14,RENKADI15,RENKADI16,RENKADI17,RENKADI18,RENKADI19,RENKADI20 "+                        
                        "FROM SAYIM WHERE AKTARILDI='False' GROUP BY STOKKODU, BARKOD, BIRIMKODU, DEPOKODU, EVRAKSERI, FISNO, PLASIYERKODU, TARIH,"+
                        "SERINO,LOTNO,RENKADI1,RENKADI2,RENKADI3,RENKADI4,RENKADI5,RENKADI6,RENKADI7,RENKADI8,RENKADI9,RENKADI10,"+
                        "RENKADI11,RENKADI12,RENKADI13,RENKADI14,RENKADI15,RENKADI16,RENKADI17,RENKADI18,RENKADI19,RENKADI20";
                        SqlCeCommand queryCommand = new SqlCeCommand(queryString, conn);
                        SqlCeDataReader reader = queryCommand.ExecuteReader();
                        while (reader.Read())
                        {
                            // SET DATEFORMAT ymd makes the server read the date literal as
                            // year-month-day, matching the yyyy-MM-dd HH:mm:ss text built below.
                            // MIKTAR has its decimal comma replaced by a dot, so a quantity that
                            // the current culture prints as 2,5 is sent as 2.5.
                            sql = "SET DATEFORMAT ymd " +
                             "INSERT INTO SAYIM (STOKKODU, DEPOKODU, MIKTAR, BIRIMKODU, EVRAKSERI, FISNO, BARKOD, MUSTERIKODU, PLASIYERKODU, TARIH, AKTARILDI,SERINO,LOTNO) VALUES ('" +
                            sqlMetni(reader["STOKKODU"]) + "','" +
                            sqlMetni(reader["DEPOKODU"]) + "','" +
                            reader["MIKTAR"].ToString().Replace(",", ".") + "','" +
                            sqlMetni(reader["BIRIMKODU"]) + "','" +
                            sqlMetni(reader["EVRAKSERI"]) + "','" +
                            sqlMetni(reader["FISNO"]) + "','" +
                            sqlMetni(reader["BARKOD"]) + "','" +
                            sqlMetni(reader["MUSTERIKODU"]) + "','" +
                            sqlMetni(reader["PLASIYERKODU"]) + "','" +
                            String.Format("{0:yyyy-MM-dd HH:mm:ss}", reader["TARIH"]) + "','" +
                            sqlMetni(reader["AKTARILDI"]) + "','" +
                             sqlMetni(reader["SERINO"]) + "','" +
                              sqlMetni(reader["LOTNO"]) +
                            "')";
                            

                            // CreateRDAObject and SubmitSql run once for every grouped row. The
                            // local row is changed only after SubmitSql returns, so a row whose
                            // send throws keeps AKTARILDI='False'.
                            CreateRDAObject();
                            SubmitSql(sql);

                            // The match uses every grouping key except PLASIYERKODU, TARIH and the
                            // colour names. All local rows folded into this group, plus any others
                            // sharing these eight keys, are deleted or marked together. DEPOKODU,
                            // BARKOD, SERINO and LOTNO go through sqlEsit so that NULL values
                            // still match.
                            if (aktarilaniSil)
                                sql = "DELETE FROM SAYIM WHERE EVRAKSERI='" + sqlMetni(reader["EVRAKSERI"]) +
                                                   "' AND FISNO='" + sqlMetni(reader["FISNO"]) +
                                                   "' AND STOKKODU='" + sqlMetni(reader["STOKKODU"]) +
                                                   "' AND BIRIMKODU='" + sqlMetni(reader["BIRIMKODU"]) + "'" +
                                                   " AND " + sqlEsit("DEPOKODU", reader["DEPOKODU"]) +
                                                   " AND " + sqlEsit("BARKOD", reader["BARKOD"]) +
                                                   " AND " + sqlEsit("SERINO", reader["SERINO"]) +
                                                   " AND " + sqlEsit("LOTNO", reader["LOTNO"]);
                            else
                                sql = "UPDATE SAYIM SET AKTARILDI='True' WHERE EVRAKSERI='" + sqlMetni(reader["EVRAKSERI"]) +
                                                   "' AND FISNO='" + sqlMetni(reader["FISNO"]) +
                                                   "' AND STOKKODU='" + sqlMetni(reader["STOKKODU"]) +
                                                   "' AND BIRIMKODU='" + sqlMetni(reader["BIRIMKODU"]) + "'" +
                                                   " AND " + sqlEsit("DEPOKODU", reader["DEPOKODU"]) +
                                                   " AND " + sqlEsit("BARKOD", reader["BARKOD"]) +
                                                   " AND " + sqlEsit("SERINO", reader["SERINO"]) +
                                                   " AND " + sqlEsit("LOTNO", reader["LOTNO"]);

                            // The UPDATE or DELETE runs on the batch connection while the reader
                            // is still open, before the next grouped row is read.
                            SqlCeCommand comm = new SqlCeCommand(sql, conn);
                            comm.ExecuteNonQuery();

                
                        }
                        reader.Close();
                        reader = null;
                        conn.Close();
                        sonuc = true; ;

                    }
                    catch (SqlCeException ex)
                    {
                        // Any SqlCeException ends the whole transfer at once. The connection is
                        // released and false is returned, leaving unsent rows marked
                        // AKTARILDI='False' for a later call.
                        conn.Close();
                        sonuc = false;
                        conn.Dispose();
                        return sonuc;
                    }
                    conn.Dispose();
                    conn = null;
                }
                // The outer loop recounts after each set of batches and starts another pass as
                // long as the count stays above zero.
                kayitSayisi = AktarilmamisKayitSayisi("SAYIM");
            } while (kayitSayisi > 0);
            return sonuc;
        }

        /// <summary>
        /// Evrak Tipine göre aktarim yapar
        /// </summary>
        /// <param name="evrakMaster">Evrak Adı</param>
        /// <param name="gelenEvrakTipi">Evrak Tipi</param>
        /// <param name="aktarilaniSil">Aktarilani Sil</param>
        public void evrakMasterAktarHepsi(string evrakMaster, string gelenEvrakTipi, bool aktarilaniSil)
        {
            // hataOlustu is shared by the row, batch and pass loops. Once it is set, each loop
            // leaves at its next check and no further rows are sent in this call.
            int kayitSayisi = 0;
            bool hataOlustu = false;
            do
            {
                kayitSayisi = AktarilmamisKayitSayisi(evrakMaster);
                // This uses the same batch count as the SAYIM transfer, kayitSayisi/5 + 1, so 7
                // pending headers give two batches of TOP (5).
                for (int i = 0; i < Math.Abs(kayitSayisi / 5) + 1; i++)
                {
                    // The web service URL is reassigned from frmGiris.kullanilacalWS before every
                    // batch, so each batch uses the value held there at that moment.
                    mbtws.Url = frmGiris.kullanilacalWS;

                    string sql = "";
                    SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    SqlCeRemoteDataAccess SqlAct = null;
                    try
                    {
                        conn.Open();

                        // evrakMaster is spliced in as a table name, so it must be a local table
                        // with AKTARILDI, ID and every column read below. The target is the same
                        // name with 2 appended; for example, FATURAMASTER rows go to
                        // FATURAMASTER2.
                        string queryString = "SELECT TOP (5) * FROM " + evrakMaster + " WHERE AKTARILDI=0";
                        SqlCeCommand queryCommand = new SqlCeCommand(queryString, conn);
                        SqlCeDataReader reader = queryCommand.ExecuteReader();

                        // The RDA object is created for every batch even when the web service path
                        // is used. It is disposed after the batch or in the catch.
                        SqlAct = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);

                        while (reader.Read())
                        {
                            // Amounts are written with four decimals and a dot separator, and
                            // dates as yyyy-MM-dd text read under DATEFORMAT ymd. EVRAKSERI is
                            // trimmed while other texts keep their spaces. IRSALIYENO receives the
                            // local IRSALIYESIRA value and TERMINALID receives the local ID.
                            sql = "SET DATEFORMAT ymd INSERT INTO " + evrakMaster + "2 (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,TIPI,FISNO,TARIH,ODEMETARIHI,MALFAZLASIKDV,MUSTERIISKONTOTOPLAMI,EVRAKISKONTOTOPLAMI,URUNISKONTOSUTOPLAMI,ARATOPLAM,KDVTUTARI,GENELTOPLAM,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTUTARI,ISKONTOSUZGENELTOPLAM,ACIKLAMA,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,AKTARILDI,IPTAL,KDV1,KDV1TOPLAM,KDV2,KDV2TOPLAM,KDV3,KDV3TOPLAM,KDV4,KDV4TOPLAM,KDV5,KDV5TOPLAM,EVRAKTIPI,PLASIYERKODU,OZELKOD,DEPOKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO1TOPLAM,ISKONTO2TOPLAM,ISKONTO3TOPLAM,SHARATOPLAM,SHKDVTUTARI,SHGENELTOPLAM,ADRESNO,NORMALIADE,SEVKMUSTERIKODU,ODEMETIPI,IRSALIYESERI,IRSALIYENO,TESLIMTARIHI,KALEMADEDI,KDVDAHILMI,ZAMAN, BAGLANANEVRAKTIPI,YETKIKODU,PROJEKODU,TERMINALID,ENLEM,BOYLAM) VALUES ('"
                            + sqlMetni(reader["EVRAKSERI"]).Trim() + "','"
                            + sqlMetni(reader["EVRAKSIRA"]) + "','"
                            + sqlMetni(reader["MUSTERIKODU"]) + "','"
                            + sqlMetni(reader["TIPI"]) + "','"
                            + sqlMetni(reader["FISNO"]) + "','"
                            + String.Format("{0:yyyy-MM-dd HH:mm:ss}", reader["TARIH"]) + "','"
                            + String.Format("{0:yyyy-MM-dd HH:mm:ss}", reader["ODEMETARIHI"]) + "','"
                            + _String.Format("{0:0.0000}", reader["MALFAZLASIKDV"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["MUSTERIISKONTOTOPLAMI"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["EVRAKISKONTOTOPLAMI"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["URUNISKONTOSUTOPLAMI"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["ARATOPLAM"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["KDVTUTARI"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["GENELTOPLAM"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["ISKONTOSUZARATOPLAM"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["ISKONTOSUZKDVTUTARI"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["ISKONTOSUZGENELTOPLAM"]).Replace(",", ".") + "','"
                            + sqlMetni(reader["ACIKLAMA"]) + "','"
                            + sqlMetni(reader["DOVIZTIPI"]) + "','"
                            + _String.Format("{0:0.0000}", reader["DOVIZKURU"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["DOVIZTUTARI"]).Replace(",", ".") + "','"
                            + sqlMetni(reader["AKTARILDI"]) + "','"
                            + sqlMetni(reader["IPTAL"]) + "','"
                            + _float.ParseStr(reader["KDV1"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["KDV1TOPLAM"]).Replace(",", ".") + "','"
                            + _float.ParseStr(reader["KDV2"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["KDV2TOPLAM"]).Replace(",", ".") + "','"
                            + _float.ParseStr(reader["KDV3"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["KDV3TOPLAM"]).Replace(",", ".") + "','"
                            + _float.ParseStr(reader["KDV4"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["KDV4TOPLAM"]).Replace(",", ".") + "','"
                            + _float.ParseStr(reader["KDV5"]).Replace(",", ".") + "','"
                            + _String.Format("{0:0.0000}", reader["KDV5TOPLAM"]).Replace(",", ".") + "','"
                            + sqlMetni(reader["EVRAKTIPI"]) + "','"
                            + sqlMetni(reader["PLASIYERKODU"]) + "','"
                            + sqlMetni(reader["OZELKOD"]) + "','"
                            + sqlMetni(reader["DEPOKODU"]) + "','"
                            + reader["ISKONTO1"].ToString().Replace(",", ".") + "','"
                            + reader["ISKONTO2"].ToString().Replace(",", ".") + "','"
                            + reader["ISKONTO3"].ToString().Replace(",", ".") + "','"
                            + reader["ISKONTO1TOPLAM"].ToString().Replace(",", ".") + "','"
                            + reader["ISKONTO2TOPLAM"].ToString().Replace(",", ".") + "','"
                            + reader["ISKONTO3TOPLAM"].ToString().Replace(",", ".") + "','"
                            + reader["SHARATOPLAM"].ToString().Replace(",", ".") + "','"
                            + reader["SHKDVTUTARI"].ToString().Replace(",", ".") + "','"
                            + reader["SHGENELTOPLAM"].ToString().Replace(",", ".") + "','"
                            + sqlMetni(reader["ADRESNO"]) + "','"
                            + sqlMetni(reader["NORMALIADE"]) + "','"
                            + sqlMetni(reader["SEVKMUSTERIKODU"]) + "','"
                            + sqlMetni(reader["ODEMETIPI"]) + "','"
                            + sqlMetni(reader["IRSALIYESERI"]) + "','"
                            + sqlMetni(reader["IRSALIYESIRA"]) + "','"
                            + String.Format("{0:yyyy-MM-dd}", reader["TESLIMTARIHI"]) + "','"
                            + sqlMetni(reader["KALEMADEDI"]) + "','"
                            + sqlMetni(reader["KDVDAHILMI"]) + "','"
                            + sqlMetni(reader["ZAMAN"]) + "','"
                            + sqlMetni(reader["BAGLANANEVRAKTIPI"]) + "','"
                            + sqlMetni(reader["YETKIKODU"]) + "','"
                            + sqlMetni(reader["PROJEKODU"]) + "','"
                            + sqlMetni(reader["ID"]) + "','"
                            + sqlMetni(reader["ENLEM"]) + "','"
                            + sqlMetni(reader["BOYLAM"]) +
                            "')";

                            bool aktarildi = false;
                            // On the RDA path the statement goes directly to
                            // frmGiris.connStringSirket and counts as sent once SubmitSql returns.
                            // A SqlCeException from it is handled by the batch catch below.
                            if (PlasiyerBilgileri.aktarimTipi == "RDA")
                            {
                                SqlAct.SubmitSql(sql, frmGiris.connStringSirket);
                                aktarildi = true;
                            }
                            else
                            {
                                // kontrolluAktar receives the statement, target table, local ID,
                                // series, sequence and salesperson code, and its bool result
                                // decides whether the row is marked. An exception from the call is
                                // swallowed and treated like a false result. Either outcome sets
                                // hataOlustu, so the do-while ends after that first attempt.
                                do
                                {
                                    try
                                    {
                                        aktarildi = mbtws.kontrolluAktar("WS_ANAHTARI", sql, evrakMaster + "2", reader["ID"].ToString(), reader["EVRAKSERI"].ToString(), reader["EVRAKSIRA"].ToString(), reader["PLASIYERKODU"].ToString());
                                    }
                                    catch
                                    {
                                    }
                                    if (!aktarildi)
                                        hataOlustu = true;
                                } while (!aktarildi && !hataOlustu);
                                // Leaving the row loop here skips the local UPDATE or DELETE, so
                                // the failed row keeps AKTARILDI=0 and is picked up again by a
                                // later call.
                                if (hataOlustu)
                                    break;
                            }

                            string durumSql = "";
                            // A local row is deleted or marked only when aktarildi is true.
                            // Otherwise durumSql stays empty and no command runs.
                            if (aktarilaniSil)
                            {
                                if (aktarildi)
                                    durumSql = "DELETE FROM " + evrakMaster + " WHERE ID=" + reader["ID"].ToString();
                            }
                            else if (aktarildi)
                                durumSql = "UPDATE " + evrakMaster + " SET AKTARILDI=1 WHERE ID=" + reader["ID"].ToString();

                            if (durumSql != "")
                            {
                                SqlCeCommand comm = new SqlCeCommand(durumSql, conn);
                                comm.ExecuteNonQuery();
                            }
                        }
                        // This point is reached both when the reader is exhausted and after the
                        // break above, so the reader, RDA object and connection are released in
                        // both cases.
                        reader.Close();
                        reader.Dispose();
                        reader = null;
                        SqlAct.Dispose();
                        SqlAct = null;
                        conn.Close();
                    }
                    catch (SqlCeException ex)
                    {
                        // A SqlCeException, whether from the local read, the local update or RDA,
                        // closes the connection and disposes the RDA object if one was created. It
                        // also stops all further batches and passes, and nothing is shown to the
                        // user.
                        conn.Close();
                        if (SqlAct != null)
                            SqlAct.Dispose();
                        hataOlustu = true;
                    }
                    conn.Dispose();
                    conn = null;
                    if (hataOlustu)
                        break;
                }
                // Passes repeat only while pending rows remain and no error has occurred.
                kayitSayisi = AktarilmamisKayitSayisi(evrakMaster);
            } while (kayitSayisi > 0 && !hataOlustu);


            // Invoice and waybill headers are followed by a transfer of their FATURA-type account
            // movements. This call runs even when hataOlustu ended the header transfer early.
            if (evrakMaster == "FATURAMASTER" || evrakMaster == "IRSALIYEMASTER") cariHareketAktarSadeceFatura(aktarilaniSil);
        }

        /// <summary>
        /// Sisteme sorgu yollar
        /// </summary>
        public static void sistemeSorguYolla(string sscesa, string sql, string connStringSirket)
        {
            // The local side uses frmGiris.ceConnStringSirket, and only the server connection
            // string comes from the caller. Nothing is returned, so callers cannot tell success
            // from failure.
            SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(sscesa, frmGiris.ceConnStringSirket);
            try
            {
                rda.SubmitSql(sql, connStringSirket);
                rda.Dispose();
            }
            catch (System.Data.SqlClient.SqlException exSql)
            {
                // A server-side SqlException only shows its message to the user.
                MessageBox.Show(exSql.Message.ToString());
            }
            catch (SqlCeException exCe)
            {
                // A local SqlCeException disposes the RDA object and then shows its message.
                rda.Dispose();
                MessageBox.Show(exCe.Message.ToString());
            }
            rda = null;
        }

        public static void sistemeErisimiDurdumuKontrol(string sscesa, string connStringNorvelia)
        {
            tabloKontrolNorvelia("TEST");
            string sql = "SELECT * FROM TEST";
            SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess();
            try
            {

                // Reachability is tested by pulling the server's TEST table into the local
                // Norvelia database. The "Sistem Aktif" message appears only if Pull returns
                // without throwing.
                rda.InternetUrl = sscesa;
                rda.LocalConnectionString = frmGiris.ceConnStringNorvelia;
                // TrackingOff means the pulled table is not tracked for a later push. Rows the
                // pull cannot apply are recorded in a local table named Hata.
                rda.Pull("TEST", sql, connStringNorvelia, RdaTrackOption.TrackingOff, "Hata");
                MessageBox.Show("Sistem Aktif");
            }
            catch (System.Data.SqlServerCe.SqlCeException exMbtCe)
            {
                // On failure the user is asked whether to see details, with No as the default
                // button. Only Yes passes the exception and the SELECT text to
                // clsSistem.sqlExceptionGoster.
                if (MessageBox.Show("Sistem Bağlantısı kurulamıyor! Detaylı bilgi istiyormusunuz ?",
                    "Bağlantı Testi",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    clsSistem.sqlExceptionGoster(exMbtCe, sql, "Bağlantı Testi", "Sistem Erişim Durum Kontrolü");
                }
            }
            // The RDA object is disposed on success and after a handled SqlCeException, since that
            // catch does not rethrow.
            rda.Dispose();
            rda = null;
        }


    }
}
