/*
 * Sends invoice-related records that have not yet been transferred from the device's SQL Server
 * Compact database to a remote SQL Server. Each transfer method reads local rows with AKTARILDI=0
 * and builds one SQL Server INSERT string per row, with every value written inline as a quoted
 * literal. It sends that string through Remote Data Access (SubmitSql) or the web service in
 * mbtws, and only then deletes the local row or sets AKTARILDI=1. If sending throws, the local row
 * is neither deleted nor marked, so it is picked up again on the next run.
 * AktarilmamisKayitSayisiFatura counts the pending invoice rows that drive the batched loop in
 * cariHareketAktarSadeceFatura.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Resources;
using System.Data.SqlClient;
using TorbeLix.WS;
namespace TorbeLix
{
    partial class clsIslemler
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' literal in the built SQL,
        /// e.g. O'NEIL becomes O''NEIL. A DBNull value becomes an empty string. A null reference
        /// throws instead.
        /// </summary>
        private static string SqlMetin(object deger)
        {
            return deger.ToString().Replace("'", "''");
        }
        /// <summary>
        /// Returns the number of pending invoice movements. It uses the same filter as the batch
        /// query in cariHareketAktarSadeceFatura: not transferred, EVRAKTIPI='FATURA', GELENMI not
        /// 'E'.
        /// </summary>
        private int AktarilmamisKayitSayisiFatura()
        {
            int recordcount = 0;
            SqlCeConnection connFatura = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                connFatura.Open();
                string query = "SELECT COUNT(*) AS SONUC FROM CARIHAREKETLER WHERE AKTARILDI=0 AND EVRAKTIPI='FATURA' AND GELENMI<>'E'";
                SqlCeCommand cmdFatura = new SqlCeCommand(query, connFatura);
                SqlCeDataReader dtrdFatura = cmdFatura.ExecuteReader();
                if (dtrdFatura.Read())
                    recordcount = Int32.Parse(dtrdFatura["SONUC"].ToString());
                dtrdFatura.Close();
                dtrdFatura.Dispose();
                dtrdFatura = null;
                connFatura.Close();
            }
            catch
            {
                // Any failure, including a failed open, reports zero. In
                // cariHareketAktarSadeceFatura this ends the outer loop rather than retrying.
                recordcount = 0;
                connFatura.Close();
            }
            connFatura.Dispose();
            connFatura = null;

            return recordcount;
         }
        /// <summary>
        /// Copies every untransferred row of the table named in evrakDetay to the table of the same
        /// name on the server, one row at a time. evrakDetay is concatenated into the SQL
        /// unchanged, so it must be a bare table name that exists both locally and remotely with
        /// the columns read below.
        /// </summary>
        public void evrakDetayAktarHepsiSirkete(string evrakDetay, bool aktarilaniSil)
        {
            SqlCeConnection connM = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                connM.Open();
                // No batching: the reader stays open over all pending rows while each one is sent
                // and then updated or deleted on the same connection.
                string query = "SELECT * FROM " + evrakDetay + " WHERE AKTARILDI=0";
                SqlCeCommand cmdM = new SqlCeCommand(query, connM);
                SqlCeDataReader dtrdM = cmdM.ExecuteReader();
                SqlCeRemoteDataAccess rdaM;
                // kullanilacakCesa is passed as the Remote Data Access URL. The local connection
                // string is also required by the constructor. SubmitSql then runs each statement
                // against connStringSirket on the server side.
                rdaM = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                while (dtrdM.Read())
                {
                    // SET DATEFORMAT ymd makes the server read the 'yyyy-MM-dd HH:mm:ss' date
                    // literals as year-month-day whatever its language setting. Numbers are parsed
                    // with double.Parse and printed in the current culture, then commas are turned
                    // into dots, e.g. 12,5 becomes 12.5. The server's FIYAT, BIRIMFIYAT,
                    // KDVTOPLAMI, ARATOPLAM and GENELTOPLAM are filled from the local AKTARILACAK…
                    // columns, not same-named ones. The local ID goes into TERMINALID, and
                    // AKTARILDI is copied as its local value.
                    string sqlStr = "SET DATEFORMAT ymd INSERT INTO " + evrakDetay + " (SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA" +
                        ",STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI,ODEMETARIHI,MIKTAR,FIYAT" +
                        ",BIRIMFIYAT,BIRIMKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4" +
                        ",ISKONTOM,DEPOKODU,HEDEFDEPO,PLASIYERKODU,SIRANO,TIPI" +
                        ",GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,ARATOPLAM" +
                        ",GENELTOPLAM,ACIKLAMA,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,OZELKOD,MUHASEBEKODU" +
                        ",IPTAL,ACIK,AKTARILDI,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR" +
                        ",ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI,KAYITZAMANI,FATURALASTIMI,MAMULMU,ANASTOKKODU" +
                        ",URETIMKONTROL,ADSSTOKIPTAL,KDVDAHILMI,YAZDIRMASAYISI,EVRAKTIPI,ODEMETIPI" +
                        ",NORMALIADE,ZAMAN,SEVKMUSTERIKODU,TERMINALID) " +
                        "VALUES('" + SqlMetin(dtrdM["SATIRTIPI"]) + "','" + SqlMetin(dtrdM["FISNO"]) + "','" + SqlMetin(dtrdM["EVRAKSERI"]).Trim() + "','" + SqlMetin(dtrdM["EVRAKSIRA"]) +
                        "','" + SqlMetin(dtrdM["STOKKODU"]) + "','" + SqlMetin(dtrdM["MUSTERIKODU"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrdM["TARIH"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrdM["TESLIMTARIHI"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrdM["ODEMETARIHI"]) + "','" + double.Parse(dtrdM["MIKTAR"].ToString()).ToString().Replace(",", ".") +
                        "','" + double.Parse(dtrdM["AKTARILACAKFIYAT"].ToString()).ToString().Replace(",", ".") + "','" + double.Parse(dtrdM["AKTARILACAKBIRIMFIYAT"].ToString()).ToString().Replace(",", ".") + "','" + SqlMetin(dtrdM["BIRIMKODU"]) + "','" + double.Parse(dtrdM["ISKONTO1"].ToString()).ToString().Replace(",", ".") +
                        "','" + double.Parse(dtrdM["ISKONTO2"].ToString()).ToString().Replace(",", ".") + "','" + double.Parse(dtrdM["ISKONTO3"].ToString()).ToString().Replace(",", ".") + "','" + double.Parse(dtrdM["ISKONTO4"].ToString()).ToString().Replace(",", ".") +
                        "','" + double.Parse(dtrdM["ISKONTOM"].ToString()).ToString().Replace(",", ".") + "','" + SqlMetin(dtrdM["DEPOKODU"]).Replace(",", ".") + "','" + SqlMetin(dtrdM["HEDEFDEPO"]) + "','" + SqlMetin(dtrdM["PLASIYERKODU"]) + "','" + SqlMetin(dtrdM["SIRANO"]) +
                        "','" + SqlMetin(dtrdM["TIPI"]) + "','" + SqlMetin(dtrdM["GIRISCIKISTIPI"]) + 
                        "','" + double.Parse(dtrdM["IADEFIYAT"].ToString()).ToString().Replace(",", ".") + "','" + double.Parse(dtrdM["KDVORANI"].ToString()).ToString().Replace(",", ".") + "','" + double.Parse(dtrdM["AKTARILACAKKDVTUTAR"].ToString()).ToString().Replace(",", ".") +
                        "','" + double.Parse(dtrdM["AKTARILACAKARATOPLAM"].ToString()).ToString().Replace(",", ".") + "','" + double.Parse(dtrdM["AKTARILACAKGENELTOPLAM"].ToString()).ToString().Replace(",", ".") + "','" + SqlMetin(dtrdM["ACIKLAMA"]) +
                        "','" + SqlMetin(dtrdM["DOVIZTIPI"]) + "','" + double.Parse(dtrdM["DOVIZKURU"].ToString()).ToString().Replace(",", ".") + "','" + double.Parse(dtrdM["DOVIZTUTARI"].ToString()).ToString().Replace(",", ".") +
                        "','" + SqlMetin(dtrdM["OZELKOD"]) + "','" + SqlMetin(dtrdM["MUHASEBEKODU"]) +
                        "','" + SqlMetin(dtrdM["IPTAL"]) + "','" + SqlMetin(dtrdM["ACIK"]) + "','" + SqlMetin(dtrdM["AKTARILDI"]) + "','" + double.Parse(dtrdM["ISKONTO1TUTAR"].ToString()).ToString().Replace(",", ".") +
                        "','" + double.Parse(dtrdM["ISKONTO2TUTAR"].ToString()).ToString().Replace(",", ".") + "','" + double.Parse(dtrdM["ISKONTO3TUTAR"].ToString()).ToString().Replace(",", ".") +
                        "','" + double.Parse(dtrdM["ISKONTO4TUTAR"].ToString()).ToString().Replace(",", ".") + "','" + double.Parse(dtrdM["ISKONTOMTUTAR"].ToString()).ToString().Replace(",", ".") + "','" + double.Parse(dtrdM["ISKONTOTOPLAMI"].ToString()).ToString().Replace(",", ".") +
                        "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrdM["KAYITZAMANI"]) + "','" + SqlMetin(dtrdM["FATURALASTIMI"]) + "','" + SqlMetin(dtrdM["MAMULMU"]) + "','" + SqlMetin(dtrdM["ANASTOKKODU"]) +
                        "','" + SqlMetin(dtrdM["URETIMKONTROL"]) + "','" + SqlMetin(dtrdM["ADSSTOKIPTAL"]) + 
                        "','" + SqlMetin(dtrdM["KDVDAHILMI"]) + "','" + SqlMetin(dtrdM["YAZDIRMASAYISI"]) + "','" + SqlMetin(dtrdM["EVRAKTIPI"]) +
                        "','" + SqlMetin(dtrdM["ODEMETIPI"]) + "','" + SqlMetin(dtrdM["NORMALIADE"]) + "','" + SqlMetin(dtrdM["ZAMAN"]) + "','" + SqlMetin(dtrdM["SEVKMUSTERIKODU"]) + "','" + SqlMetin(dtrdM["ID"]) +
                        "')";
                    // The remote insert comes before the local delete or update. A row is marked
                    // done only after SubmitSql returned without throwing.
                    rdaM.SubmitSql(sqlStr, frmGiris.connStringSirket);
                    string sqlStr1 = "";
                    // aktarilaniSil chooses between removing the sent row from the device and
                    // keeping it with AKTARILDI=1. Either way the row no longer matches the
                    // AKTARILDI=0 filter.
                    if (aktarilaniSil)
                    {
                        sqlStr1 = "DELETE FROM " + evrakDetay + " WHERE ID=" + dtrdM["ID"].ToString();
                    }
                    else
                    {
                        sqlStr1 = "UPDATE " + evrakDetay + " SET AKTARILDI=1 WHERE ID=" + dtrdM["ID"].ToString();
                    }
                    if (sqlStr1 != "")
                    {
                        SqlCeCommand cmd1 = new SqlCeCommand(sqlStr1, connM);
                        cmd1.ExecuteNonQuery();
                    }
                }
                dtrdM.Close();
                dtrdM.Dispose();
                dtrdM = null;
                rdaM.Dispose();
                rdaM = null;
                connM.Close();
            }
            catch (Exception ex)
            {
                connM.Close();
                // Rows already handled before the failure stay deleted or marked. Only the failing
                // row and those after it remain pending, as the message tells the user.
                MessageBox.Show(evrakDetay + " aktarılırken hata oluştu, aktarılmayan satırlar cihazda kaldı!\n" + ex.Message.ToString(), "Hata");
            }
            connM.Dispose();
            connM = null;
        }
        /// <summary>
        /// Sends pending invoice movements to the server's CARIHAREKETLER2 table in groups of five.
        /// It uses Remote Data Access or the web service depending on
        /// PlasiyerBilgileri.aktarimTipi. The outer do loop re-counts after each round and repeats
        /// until nothing is pending or a group has failed.
        /// </summary>
        public void cariHareketAktarSadeceFatura(bool aktarilaniSil)
        {
            int AktarilacakKayitSayisi;
            bool hataOlustu = false;
            do
            {
                AktarilacakKayitSayisi = AktarilmamisKayitSayisiFatura();
                // Integer division sets the pass count. For 12 pending rows, 12/5 is 2, so there
                // are 3 passes. For 0 rows there is still 1 pass, which reads nothing. Each pass
                // re-queries TOP (5), and rows handled in earlier passes no longer match the
                // filter, so each pass takes the next rows.
                for (int i = 0; i < Math.Abs(AktarilacakKayitSayisi / 5) + 1; i++)
                {
                    // The service URL is assigned on every pass before any call through mbtws.
                    mbtws.Url = frmGiris.kullanilacalWS;
                    SqlCeConnection connCARIHAREKET = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    try
                    {
                        connCARIHAREKET.Open();
                        // The filter must stay the same as in AktarilmamisKayitSayisiFatura.
                        // Otherwise the pass count and the rows actually read would not match.
                        string query = "SELECT TOP (5) * FROM CARIHAREKETLER WHERE GELENMI<>'E' AND AKTARILDI=0 AND EVRAKTIPI='FATURA'";
                        SqlCeCommand cmdCARIHAREKET = new SqlCeCommand(query, connCARIHAREKET);
                        SqlCeDataReader dtrdCARIHAREKET = cmdCARIHAREKET.ExecuteReader();
                        SqlCeRemoteDataAccess rdaCARIHAREKET;
                        rdaCARIHAREKET = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                        while (dtrdCARIHAREKET.Read())
                        {
                            // Money fields are formatted with four decimals and MIKTAR with two,
                            // then commas become dots. For example, 1234,5 under a comma-decimal
                            // culture becomes 1234.5000. VADETARIHI and VADE keep only the date
                            // part. KESIDEEDEN and CEKNO also have commas replaced by dots.
                            string sqlStr = "SET DATEFORMAT ymd INSERT INTO CARIHAREKETLER2(MUSTERIKODU,TARIH,VADETARIHI,FISNO,EVRAKSERI" +
                                ",EVRAKSIRANO,ACIKLAMA,ACIKLAMA2,BORC,ALACAK,BAKIYE,HAREKETTURU,MIKTAR" +
                                ",PLASIYERKODU,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,KASAKODU,KAYITZAMANI" +
                                ",GUNCELLEMEZAMANI,PORTFOYNO,IPTAL,AKTARILDI,KARSIMUSTERIKODU,OZELKOD" +
                                ",KARSIREF,KESIDEEDEN,BANKA,SUBE,CEKNO,VADE,KEFIL,KREDIKARTNO,EVRAKTIPI,TERMINALID)" +
                                "VALUES('" + SqlMetin(dtrdCARIHAREKET["MUSTERIKODU"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrdCARIHAREKET["TARIH"]) + "','" + String.Format("{0:yyyy-MM-dd}", dtrdCARIHAREKET["VADETARIHI"]) + "','" + SqlMetin(dtrdCARIHAREKET["FISNO"]) + "','" + SqlMetin(dtrdCARIHAREKET["EVRAKSERI"]).Trim() +
                                "','" + SqlMetin(dtrdCARIHAREKET["EVRAKSIRANO"]) + "','" + SqlMetin(dtrdCARIHAREKET["ACIKLAMA"]) + "','" + SqlMetin(dtrdCARIHAREKET["ACIKLAMA2"]) + "','" + string.Format("{0:0.0000}", dtrdCARIHAREKET["BORC"]).Replace(",", ".") +
                                "','" + string.Format("{0:0.0000}", dtrdCARIHAREKET["ALACAK"]).Replace(",", ".") + "','" + string.Format("{0:0.0000}", dtrdCARIHAREKET["BAKIYE"]).Replace(",", ".") + "','" + SqlMetin(dtrdCARIHAREKET["HAREKETTURU"]) + "','" + string.Format("{0:0.00}", dtrdCARIHAREKET["MIKTAR"]).Replace(",", ".") +
                                "','" + SqlMetin(dtrdCARIHAREKET["PLASIYERKODU"]) + "','" + SqlMetin(dtrdCARIHAREKET["DOVIZTIPI"]) + "','" + string.Format("{0:0.0000}", dtrdCARIHAREKET["DOVIZKURU"]).Replace(",", ".") + "','" + string.Format("{0:0.0000}", dtrdCARIHAREKET["DOVIZTUTARI"]).Replace(",", ".") +
                                "','" + SqlMetin(dtrdCARIHAREKET["KASAKODU"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrdCARIHAREKET["KAYITZAMANI"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrdCARIHAREKET["GUNCELLEMEZAMANI"]) + "','" + SqlMetin(dtrdCARIHAREKET["PORTFOYNO"]) + "','" + SqlMetin(dtrdCARIHAREKET["IPTAL"]) +
                                "','" + SqlMetin(dtrdCARIHAREKET["AKTARILDI"]) + "','" + SqlMetin(dtrdCARIHAREKET["KARSIMUSTERIKODU"]) + "','" + SqlMetin(dtrdCARIHAREKET["OZELKOD"]) +
                                "','" + SqlMetin(dtrdCARIHAREKET["KARSIREF"]) + "','" + SqlMetin(dtrdCARIHAREKET["KESIDEEDEN"]).Replace(",", ".") + "','" + SqlMetin(dtrdCARIHAREKET["BANKA"]) + "','" + SqlMetin(dtrdCARIHAREKET["SUBE"]) + "','" + SqlMetin(dtrdCARIHAREKET["CEKNO"]).Replace(",", ".") +
                                "','" + String.Format("{0:yyyy-MM-dd}", dtrdCARIHAREKET["VADE"]) + "','" + SqlMetin(dtrdCARIHAREKET["KEFIL"]) + "','" + SqlMetin(dtrdCARIHAREKET["KREDIKARTNO"]) + "','" + SqlMetin(dtrdCARIHAREKET["EVRAKTIPI"]) + "','" + SqlMetin(dtrdCARIHAREKET["ID"]) +
                                "')";
                            // AktarimBasarili decides whether the local row is deleted or marked.
                            // It stays false unless the chosen transfer path reports success.
                            bool AktarimBasarili=false;
                            if (PlasiyerBilgileri.aktarimTipi == "RDA")
                            {
                                // On the RDA path, success is assumed once SubmitSql returns. A
                                // failure surfaces as an exception caught below.
                                rdaCARIHAREKET.SubmitSql(sqlStr, frmGiris.connStringSirket);
                                AktarimBasarili = true;
                            }
                            else
                            {
                                do
                                {
                                    try
                                    {
                                        // The service receives the statement, the target table
                                        // name and identifying fields of the row, and returns
                                        // whether it was accepted. An exception from the call is
                                        // swallowed, which leaves AktarimBasarili false.
                                        AktarimBasarili = mbtws.kontrolluAktar("YOUR_SERVICE_KEY", sqlStr, "CARIHAREKETLER2", dtrdCARIHAREKET["ID"].ToString(), dtrdCARIHAREKET["EVRAKSERI"].ToString(), dtrdCARIHAREKET["EVRAKSIRANO"].ToString(), dtrdCARIHAREKET["PLASIYERKODU"].ToString());
                                    }
                                    catch
                                    {
                                        
                                    }
                                } while (false);
                                // A rejected or failed web service call is turned into an
                                // exception. This skips the local delete or update and aborts the
                                // rest of this group.
                                if (!AktarimBasarili)
                                    throw new Exception("Aktarim basarisiz");
                            }
                            string sqlStr1 = "";
                            // Local cleanup happens only after confirmed success, so an unsent row
                            // keeps AKTARILDI=0 and is read again later.
                            if (aktarilaniSil)
                            {
                                if (AktarimBasarili)
                                {
                                    sqlStr1 = "DELETE FROM CARIHAREKETLER WHERE ID=" + dtrdCARIHAREKET["ID"].ToString();
                                }
                            }
                            else
                            {
                                if (AktarimBasarili)
                                {
                                    sqlStr1 = "UPDATE CARIHAREKETLER SET AKTARILDI=1 WHERE ID=" + dtrdCARIHAREKET["ID"].ToString();
                                }
                            }
                            if (sqlStr1 != "")
                            {
                                SqlCeCommand cmd1 = new SqlCeCommand(sqlStr1, connCARIHAREKET);
                                cmd1.ExecuteNonQuery();
                            }
                        }
                        dtrdCARIHAREKET.Close();
                        dtrdCARIHAREKET.Dispose();
                        dtrdCARIHAREKET = null;
                        rdaCARIHAREKET.Dispose();
                        rdaCARIHAREKET = null;
                        connCARIHAREKET.Close();
                    }
                    catch
                    {
                        // The flag only stops the outer do loop. The remaining passes of the
                        // current for loop still run, each opening a new connection and trying
                        // again. No message is shown; rows simply stay pending.
                        hataOlustu = true;
                        connCARIHAREKET.Close();
                    }
                    connCARIHAREKET.Dispose();
                    connCARIHAREKET = null;
                }
                
                // The count is taken again after the passes because other rows may have been added
                // or left behind. A failed count returns 0 and ends the loop.
                AktarilacakKayitSayisi = AktarilmamisKayitSayisiFatura();
            } while (AktarilacakKayitSayisi > 0 && !hataOlustu);
      }
        /// <summary>
        /// Sends every pending invoice movement in one pass over a single reader, always through
        /// Remote Data Access. The target is the server's CARIHAREKETLER table rather than
        /// CARIHAREKETLER2. Errors are reported to the user in a message box instead of through a
        /// flag.
        /// </summary>
        public void cariHareketAktarSadeceFaturaSirkete(bool aktarilaniSil)
        {
            SqlCeConnection connCARIHAREKET = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                connCARIHAREKET.Open();
                // The selection is the same as in the batched method, but without TOP, so all
                // matching rows are read in one go.
                string query = "SELECT * FROM CARIHAREKETLER WHERE GELENMI<>'E' AND AKTARILDI=0 AND EVRAKTIPI='FATURA'";
                SqlCeCommand cmdCARIHAREKET = new SqlCeCommand(query, connCARIHAREKET);
                SqlCeDataReader dtrdCARIHAREKET = cmdCARIHAREKET.ExecuteReader();
                SqlCeRemoteDataAccess rdaCARIHAREKET;
                rdaCARIHAREKET = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);
                while (dtrdCARIHAREKET.Read())
                {
                    // The statement uses the same column list and formatting as the batched
                    // method, except that KESIDEEDEN and CEKNO are passed through SqlMetin without
                    // turning commas into dots.
                    string sqlStr = "SET DATEFORMAT ymd INSERT INTO CARIHAREKETLER (MUSTERIKODU,TARIH,VADETARIHI,FISNO,EVRAKSERI" +
                        ",EVRAKSIRANO,ACIKLAMA,ACIKLAMA2,BORC,ALACAK,BAKIYE,HAREKETTURU,MIKTAR" +
                        ",PLASIYERKODU,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,KASAKODU,KAYITZAMANI" +
                        ",GUNCELLEMEZAMANI,PORTFOYNO,IPTAL,AKTARILDI,KARSIMUSTERIKODU,OZELKOD" +
                        ",KARSIREF,KESIDEEDEN,BANKA,SUBE,CEKNO,VADE,KEFIL,KREDIKARTNO,EVRAKTIPI,TERMINALID)" +
                        "VALUES('" + SqlMetin(dtrdCARIHAREKET["MUSTERIKODU"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrdCARIHAREKET["TARIH"]) + "','" + String.Format("{0:yyyy-MM-dd}", dtrdCARIHAREKET["VADETARIHI"]) + "','" + SqlMetin(dtrdCARIHAREKET["FISNO"]) + "','" + SqlMetin(dtrdCARIHAREKET["EVRAKSERI"]).Trim() +
                        "','" + SqlMetin(dtrdCARIHAREKET["EVRAKSIRANO"]) + "','" + SqlMetin(dtrdCARIHAREKET["ACIKLAMA"]) + "','" + SqlMetin(dtrdCARIHAREKET["ACIKLAMA2"]) + "','" + string.Format("{0:0.0000}", dtrdCARIHAREKET["BORC"]).Replace(",", ".") +
                        "','" + string.Format("{0:0.0000}", dtrdCARIHAREKET["ALACAK"]).Replace(",", ".") + "','" + string.Format("{0:0.0000}", dtrdCARIHAREKET["BAKIYE"]).Replace(",", ".") + "','" + SqlMetin(dtrdCARIHAREKET["HAREKETTURU"]) + "','" + string.Format("{0:0.00}", dtrdCARIHAREKET["MIKTAR"]).Replace(",", ".") +
                        "','" + SqlMetin(dtrdCARIHAREKET["PLASIYERKODU"]) + "','" + SqlMetin(dtrdCARIHAREKET["DOVIZTIPI"]) + "','" + string.Format("{0:0.0000}", dtrdCARIHAREKET["DOVIZKURU"]).Replace(",", ".") + "','" + string.Format("{0:0.0000}", dtrdCARIHAREKET["DOVIZTUTARI"]).Replace(",", ".") +
                        "','" + SqlMetin(dtrdCARIHAREKET["KASAKODU"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrdCARIHAREKET["KAYITZAMANI"]) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", dtrdCARIHAREKET["GUNCELLEMEZAMANI"]) + "','" + SqlMetin(dtrdCARIHAREKET["PORTFOYNO"]) + "','" + SqlMetin(dtrdCARIHAREKET["IPTAL"]) +
                        "','" + SqlMetin(dtrdCARIHAREKET["AKTARILDI"]) + "','" + SqlMetin(dtrdCARIHAREKET["KARSIMUSTERIKODU"]) + "','" + SqlMetin(dtrdCARIHAREKET["OZELKOD"]) +
                        "','" + SqlMetin(dtrdCARIHAREKET["KARSIREF"]) + "','"+SqlMetin(dtrdCARIHAREKET["KESIDEEDEN"])+ "','" + SqlMetin(dtrdCARIHAREKET["BANKA"]) + "','" + SqlMetin(dtrdCARIHAREKET["SUBE"]) + "','" + SqlMetin(dtrdCARIHAREKET["CEKNO"]) +
                        "','" + String.Format("{0:yyyy-MM-dd}", dtrdCARIHAREKET["VADE"]) + "','" + SqlMetin(dtrdCARIHAREKET["KEFIL"]) + "','" + SqlMetin(dtrdCARIHAREKET["KREDIKARTNO"]) + "','" + SqlMetin(dtrdCARIHAREKET["EVRAKTIPI"]) + "','" + SqlMetin(dtrdCARIHAREKET["ID"]) +
                         "')";
                    // A throw here skips the delete or update for this row and jumps to the catch,
                    // so this row and all later ones remain pending on the device.
                    rdaCARIHAREKET.SubmitSql(sqlStr, frmGiris.connStringSirket);
                    string sqlStr1 = "";
                    if (aktarilaniSil)
                    {
                        sqlStr1 = "DELETE FROM CARIHAREKETLER WHERE ID=" + dtrdCARIHAREKET["ID"].ToString();
                    }
                    else
                    {
                        sqlStr1 = "UPDATE CARIHAREKETLER SET AKTARILDI=1 WHERE ID=" + dtrdCARIHAREKET["ID"].ToString();
                    }
                    if (sqlStr1 != "")
                    {
                        SqlCeCommand cmd1 = new SqlCeCommand(sqlStr1, connCARIHAREKET);
                        cmd1.ExecuteNonQuery();
                    }
                }
                dtrdCARIHAREKET.Close();
                dtrdCARIHAREKET.Dispose();
                dtrdCARIHAREKET = null;
                rdaCARIHAREKET.Dispose();
                rdaCARIHAREKET = null;
                connCARIHAREKET.Close();
            }
            catch (Exception ex)
            {
                connCARIHAREKET.Close();
                // Rows processed before the error have already been deleted or marked locally.
                // Running the method again continues with the rows that remain.
                MessageBox.Show("Fatura cari hareketleri aktarılırken hata oluştu, aktarılmayan satırlar cihazda kaldı!\n" + ex.Message.ToString(), "Hata");
            }
            connCARIHAREKET.Dispose();
            connCARIHAREKET = null;
        }
    }
}
