/*
 * Pushes records written to the handheld's local SQL Server CE database up to the central server,
 * then removes or flags them locally. Each uploader reads pending rows and builds a complete
 * INSERT statement as text, with string values quoted through tirnakKacir and dates formatted
 * year-month-day. It submits that statement either through SqlCeRemoteDataAccess.SubmitSql or
 * through the web service's kontrolluAktar, depending on PlasiyerBilgileri.aktarimTipi, and
 * touches the local row only after the submit call returns. Small helpers read a customer's
 * currency and convert strings to and from Base64.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using TorbeLix.WS;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using TorbeLix.WS;

namespace TorbeLix
{
    partial class clsIslemler
    {
        /// <summary>
        /// Uploads CARIHAREKETLER rows whose EVRAKTIPI is TAHSILAT, in batches of five, until no
        /// pending rows remain. aktarilaniSil chooses whether each uploaded row is deleted or only
        /// gets AKTARILDI=1.
        /// </summary>
        public void cariHareketAktarHepsi(bool aktarilaniSil)
        {
            int kayitSayisi = 0;

            do
            {
                // The pending count is taken fresh on every outer pass, so the loop stops only
                // once a recount returns zero.
                kayitSayisi = AktarilmamisKayitSayisiCariHareketler("TAHSILAT");

                // This is the number of five-row batches. For example, 12 rows give 12/5 = 2 by
                // integer division, plus 1, so 3 passes cover 5+5+2. 10 rows also give 3 passes,
                // and the last pass finds nothing. Math.Abs leaves a non-negative count unchanged.
                int donmeMiktari = (Math.Abs(kayitSayisi / 5)) + 1;

                for (int say = 0; say < donmeMiktari; say++)
                {
                    // The URL is reassigned for every batch, so the proxy always uses the current
                    // frmGiris.kullanilacalWS.
                    mbtws.Url = frmGiris.kullanilacalWS;

                    SqlCeConnection PdaBaglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);

                    try
                    {
                        PdaBaglanti.Open();

                        // TOP (5) matches the batch size used for donmeMiktari. Rows already sent
                        // drop out of this filter because they are deleted or get AKTARILDI=1, so
                        // each pass picks up the next five. Rows whose GELENMI is 'E' are never
                        // selected.
                        string SatisSql = "SELECT TOP (5) * FROM CARIHAREKETLER WHERE GELENMI<>'E' AND AKTARILDI=0 AND EVRAKTIPI='TAHSILAT'";
                        SqlCeCommand SatisKomut = new SqlCeCommand(SatisSql, PdaBaglanti);

                        SqlCeDataReader SatisOku = SatisKomut.ExecuteReader();

                        // One RDA object is created per batch against frmGiris.kullanilacakCesa;
                        // it is used only when aktarimTipi is "RDA".
                        SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);

                        while (SatisOku.Read())
                        {
                            // Amounts use four decimals (two for MIKTAR), and commas are replaced
                            // by dots, so a comma-decimal culture still yields 12.5000 rather than
                            // 12,5000. The local ID is written into the server's TERMINALID
                            // column, and EVRAKSERI is trimmed before quoting.
                            string sSql = "SET DATEFORMAT ymd INSERT INTO CARIHAREKETLER2(MUSTERIKODU,TARIH,VADETARIHI,FISNO,EVRAKSERI,EVRAKSIRANO,ACIKLAMA,"
                                      + "ACIKLAMA2,BORC,ALACAK,BAKIYE,HAREKETTURU,MIKTAR,PLASIYERKODU,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,KASAKODU,KAYITZAMANI,"
                                      + "GUNCELLEMEZAMANI,PORTFOYNO,IPTAL,AKTARILDI,KARSIMUSTERIKODU,OZELKOD,KARSIREF,KESIDEEDEN,BANKA,SUBE,CEKNO,VADE,KEFIL,"
                                      + "KREDIKARTNO,EVRAKTIPI,TERMINALID,ENLEM,BOYLAM,FATURAEVRAKSERI,FATURAEVRAKSIRA"
                                      + ") VALUES ('"
                                      + tirnakKacir(SatisOku["MUSTERIKODU"].ToString()) + "','"
                                      + String.Format("{0:yyyy-MM-dd HH:mm:ss}", SatisOku["TARIH"]) + "','"
                                      + String.Format("{0:yyyy-MM-dd}", SatisOku["VADETARIHI"]) + "','"
                                      + tirnakKacir(SatisOku["FISNO"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["EVRAKSERI"].ToString().Trim()) + "','"
                                      + tirnakKacir(SatisOku["EVRAKSIRANO"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["ACIKLAMA"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["ACIKLAMA2"].ToString()) + "','"
                                      + String.Format("{0:0.0000}", SatisOku["BORC"]).Replace(",", ".") + "','"
                                      + String.Format("{0:0.0000}", SatisOku["ALACAK"]).Replace(",", ".") + "','"
                                      + String.Format("{0:0.0000}", SatisOku["BAKIYE"]).Replace(",", ".") + "','"
                                      + tirnakKacir(SatisOku["HAREKETTURU"].ToString()) + "','"
                                      + String.Format("{0:0.00}", SatisOku["MIKTAR"]).Replace(",", ".") + "','"
                                      + tirnakKacir(SatisOku["PLASIYERKODU"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["DOVIZTIPI"].ToString()) + "','"
                                      + String.Format("{0:0.0000}", SatisOku["DOVIZKURU"]).Replace(",", ".") + "','"
                                      + String.Format("{0:0.0000}", SatisOku["DOVIZTUTARI"]).Replace(",", ".") + "','"
                                      + tirnakKacir(SatisOku["KASAKODU"].ToString()) + "','"
                                      + String.Format("{0:yyyy-MM-dd HH:mm:ss}", SatisOku["KAYITZAMANI"]) + "','"
                                      + String.Format("{0:yyyy-MM-dd HH:mm:ss}", SatisOku["GUNCELLEMEZAMANI"]) + "','"
                                      + tirnakKacir(SatisOku["PORTFOYNO"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["IPTAL"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["AKTARILDI"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["KARSIMUSTERIKODU"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["OZELKOD"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["KARSIREF"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["KESIDEEDEN"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["BANKA"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["SUBE"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["CEKNO"].ToString().Replace(",", ".")) + "','"
                                      + String.Format("{0:yyyy-MM-dd}", SatisOku["VADE"]) + "','"
                                      + tirnakKacir(SatisOku["KEFIL"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["KREDIKARTNO"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["EVRAKTIPI"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["ID"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["ENLEM"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["BOYLAM"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["FATURAEVRAKSERI"].ToString()) + "','"
                                      + tirnakKacir(SatisOku["FATURAEVRAKSIRA"].ToString()) + "')";

                            bool cevap = false;

                            // In RDA mode success is assumed once SubmitSql returns; a failure
                            // there surfaces as an exception.
                            if (TorbeLix.PlasiyerBilgileri.aktarimTipi == "RDA")
                            {
                                /// RDA Kullan
                                rda.SubmitSql(sSql, frmGiris.connStringSirket);
                                cevap = true;
                            }
                            else
                            {
                                // A false reply is turned into an exception and rethrown. The
                                // outer catch then closes the connection and returns, so the row
                                // stays pending for a later run.
                                do
                                {
                                    try
                                    {
                                        cevap = mbtws.kontrolluAktar("SERVICE_KEY_PLACEHOLDER", sSql, "CARIHAREKETLER2",
                                                                      SatisOku["ID"].ToString(),
                                                                      SatisOku["EVRAKSERI"].ToString(),
                                                                      SatisOku["EVRAKSIRANO"].ToString(),
                                                                      SatisOku["PLASIYERKODU"].ToString());
                                        if (cevap == false)
                                        {
                                            throw new Exception("Aktarim basarisiz");
                                        }
                                    }
                                    catch
                                    {
                                        throw;
                                    }
                                } while (cevap == false);
                            }

                            string silSql = "";

                            // Only rows confirmed by cevap are deleted or flagged. In both
                            // branches the ID is bound as a parameter taken from the current
                            // reader row.
                            if (aktarilaniSil)
                            {
                                if (cevap == true)
                                {
                                    silSql = "DELETE FROM CARIHAREKETLER WHERE ID=@ID";
                                }
                            }
                            else
                            {
                                if (cevap == true)
                                {
                                    silSql = "UPDATE CARIHAREKETLER SET AKTARILDI=1 WHERE ID=@ID";
                                }
                            }

                            if (silSql != "")
                            {
                                SqlCeCommand SatisSilmeKomut = new SqlCeCommand(silSql, PdaBaglanti);
                                SatisSilmeKomut.Parameters.Add(new SqlCeParameter("@ID", SatisOku["ID"]));
                                SatisSilmeKomut.ExecuteNonQuery();
                            }
                        }

                        // The reader is closed before the RDA object and the connection are
                        // released.
                        SatisOku.Close();
                        SatisOku.Dispose();
                        SatisOku = null;

                        rda.Dispose();
                        rda = null;

                        PdaBaglanti.Close();
                    }
                    catch
                    {
                        // Any error ends the whole method without a message. Rows already handled
                        // in this batch stay deleted or flagged, and the rest stay pending.
                        PdaBaglanti.Close();
                        PdaBaglanti.Dispose();
                        return;
                    }
                    PdaBaglanti.Dispose();
                    PdaBaglanti = null;

                }

                // This recount decides whether another full round of batches runs.
                kayitSayisi = AktarilmamisKayitSayisiCariHareketler("TAHSILAT");

            } while (kayitSayisi > 0);
        }

        /// <summary>
        /// Replaces each of , % ' &amp; ; - + / ^ with a dot and * with X. For example, "A-1/2*3"
        /// becomes "A.1.2X3". It is applied to ZIYARETACIKLAMA before quoting, and a null input
        /// throws on the first Replace.
        /// </summary>
        public string zararliKarakterTemizle(string deger)
        {
            string cikti = "";

            cikti = deger.Replace(",", ".");
            cikti = cikti.Replace("%", ".");
            cikti = cikti.Replace("'", ".");
            cikti = cikti.Replace("&", ".");
            cikti = cikti.Replace(";", ".");
            cikti = cikti.Replace("-", ".");
            cikti = cikti.Replace("+", ".");
            cikti = cikti.Replace("/", ".");
            cikti = cikti.Replace("^", ".");
            cikti = cikti.Replace("*", "X");

            return cikti;
        }

        /// <summary>
        /// Uploads every ZIYARET row with AKTARILDI=0 through RDA, whatever aktarimTipi is. Each
        /// local row is deleted as soon as its SubmitSql returns; this method has no flag-only
        /// mode.
        /// </summary>
        public void ziyaterAktarHepsi()
        {
            SqlCeConnection SatisDB = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                SatisDB.Open();

                string sqlcumle = "SELECT * FROM ZIYARET WHERE AKTARILDI=0";

                SqlCeCommand komut = new SqlCeCommand(sqlcumle, SatisDB);
                SqlCeDataReader oku = komut.ExecuteReader();

                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);

                while (oku.Read())
                {
                    // TUTAR stays 0 when the column reads as an empty string, as a DBNull does.
                    // Otherwise it is parsed with the device's current culture.
                    float tutar = 0;

                    if (oku["TUTAR"].ToString() != "" &&
                        oku["TUTAR"].ToString() != "")
                    {
                        tutar = float.Parse(oku["TUTAR"].ToString());
                    }

                    // KM and TUTAR are inserted unquoted as numbers, while every other value is
                    // quoted. AKTARILDI is copied as read, and the SELECT only returns rows where
                    // it is 0.
                    string kSql = "SET DATEFORMAT ymd "
                                + "INSERT INTO ZIYARET( "
                                + "TARIH,MUSTERIKODU,PLASIYERKODU,BASLANGICSAATI,BITISSAATI,KM,TAMAMLANDIMI,YETKILIISMI,ACIKLAMA,ENLEM,BOYLAM,EVRAKSERI,"
                                + "EVRAKSIRA,TUTAR,TIPI,EVRAKTIPI,AKTARILDI,ZIYARETACIKLAMA)"
                                + "VALUES('"
                                + String.Format("{0:yyyy-MM-dd}", oku["TARIH"]) + "','"
                                + tirnakKacir(oku["MUSTERIKODU"].ToString()) + "','"
                                + tirnakKacir(oku["PLASIYERKODU"].ToString()) + "','"
                                + String.Format("{0:yyyy-MM-dd HH:mm:ss}", oku["BASLANGICSAATI"]) + "','"
                                + String.Format("{0:yyyy-MM-dd HH:mm:ss}", oku["BITISSAATI"]) + "',"
                                + oku["KM"].ToString() + ",'"
                                + tirnakKacir(oku["TAMAMLANDIMI"].ToString()) + "','"
                                + tirnakKacir(oku["YETKILIISMI"].ToString()) + "','"
                                + tirnakKacir(oku["ACIKLAMA"].ToString()) + "','"
                                + tirnakKacir(oku["ENLEM"].ToString().Replace(",", ".")) + "','"
                                + tirnakKacir(oku["BOYLAM"].ToString().Replace(",", ".")) + "','"
                                + tirnakKacir(oku["EVRAKSERI"].ToString().ToUpper().Trim()) + "','"
                                + tirnakKacir(oku["EVRAKSIRA"].ToString().Trim()) + "',"
                                + String.Format("{0:0.0000}", tutar).Replace(",", ".")
                                + ",'"
                                + tirnakKacir(oku["TIPI"].ToString())
                                + "','"
                                + tirnakKacir(oku["EVRAKTIPI"].ToString())
                                + "','"
                                + tirnakKacir(oku["AKTARILDI"].ToString())
                                + "','"
                                + tirnakKacir(zararliKarakterTemizle(oku["ZIYARETACIKLAMA"].ToString()))
                                + "')";

                    // The statement runs on the server connection string
                    // frmGiris.connStringSirket; the local database named in the RDA constructor
                    // is not written to.
                    rda.SubmitSql(kSql, frmGiris.connStringSirket);


                    string sSql = "DELETE FROM ZIYARET WHERE ID=@ID";

                    SqlCeCommand SatisSilmeKomut = new SqlCeCommand(sSql, SatisDB);
                    SatisSilmeKomut.Parameters.Add(new SqlCeParameter("@ID", oku["ID"]));
                    // The delete uses the same open connection while the reader is still
                    // positioned on this row.
                    SatisSilmeKomut.ExecuteNonQuery();
                }

                oku.Close();
                oku.Dispose();
                oku = null;

                rda.Dispose();
                rda = null;

                SatisDB.Close();
            }
            catch (Exception exc)
            {
                // Errors are shown in a message box. Rows sent before the error are already
                // deleted locally, and the remaining rows stay for the next call.
                SatisDB.Close();
                MessageBox.Show(exc.Message.ToString(), "Hata");
            }

            SatisDB.Dispose();
            SatisDB = null;
        }

        /// <summary>
        /// Follows the same pattern as ziyaterAktarHepsi for ZIYARET2. Only four columns are sent,
        /// the server row always gets AKTARILDI 0, and each local row is deleted after its
        /// SubmitSql.
        /// </summary>
        public void ziyaret2AktarHepsi()
        {
            SqlCeConnection SatisDB = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                SatisDB.Open();

                string sqlcumle = "SELECT * FROM ZIYARET2 WHERE AKTARILDI=0";

                SqlCeCommand komut = new SqlCeCommand(sqlcumle, SatisDB);
                SqlCeDataReader oku = komut.ExecuteReader();

                SqlCeRemoteDataAccess rda = new SqlCeRemoteDataAccess(frmGiris.kullanilacakCesa, frmGiris.ceConnStringSirket);

                while (oku.Read())
                {
                    string kSql = "SET DATEFORMAT ymd "
                                + "INSERT INTO ZIYARET2"
                                + "(TARIH,MUSTERIKODU,PLASIYERKODU,GIRILENBARKOD,AKTARILDI)"
                                + "VALUES('"
                                + String.Format("{0:yyyy-MM-dd HH:mm:ss}", oku["TARIH"])
                                + "','"
                                + tirnakKacir(oku["MUSTERIKODU"].ToString())
                                + "','"
                                + tirnakKacir(oku["PLASIYERKODU"].ToString())
                                + "','"
                                + tirnakKacir(oku["GIRILENBARKOD"].ToString())
                                + "',0)";

                    rda.SubmitSql(kSql, frmGiris.connStringSirket);

                    string sSql = "DELETE FROM ZIYARET2 WHERE ID=@ID";

                    SqlCeCommand SatisSilmeKomut = new SqlCeCommand(sSql, SatisDB);
                    SatisSilmeKomut.Parameters.Add(new SqlCeParameter("@ID", oku["ID"]));
                    SatisSilmeKomut.ExecuteNonQuery();
                }

                oku.Close();
                oku.Dispose();
                oku = null;

                rda.Dispose();
                rda = null;

                SatisDB.Close();
            }
            catch (Exception exc)
            {
                SatisDB.Close();
                MessageBox.Show(exc.Message.ToString(), "Hata");
            }

            SatisDB.Dispose();
            SatisDB = null;
        }

        /// <summary>
        /// Returns the DOVIZTURU of the customer, or "TL" when no row matches or any error occurs.
        /// A null code is sent as DBNull, which matches no row in an = comparison. In this program
        /// it is called with "0" from datAktarHepsi.
        /// </summary>
        private static string musteriBilgileriniYukle(string musteriKodu)
        {
            string dovizTuru = "TL";

            string sql = "SELECT DOVIZTURU FROM MUSTERI WHERE MUSTERIKODU=@MUSTERIKODU";

            SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                baglanti.Open();

                SqlCeCommand komut = new SqlCeCommand(sql, baglanti);
                komut.Parameters.Add(new SqlCeParameter("@MUSTERIKODU", (object)musteriKodu ?? DBNull.Value));

                SqlCeDataReader oku = komut.ExecuteReader();

                if (oku.Read())
                {
                    dovizTuru = oku["DOVIZTURU"].ToString();
                }

                oku.Close();
                oku.Dispose();
                baglanti.Close();
            }
            catch
            {
                baglanti.Close();
            }
            baglanti.Dispose();
            baglanti = null;

            return dovizTuru;
        }

        public static string Sifrele(string data)
        {
            // Encoding.ASCII turns characters outside ASCII into '?' before Base64. For example,
            // "ab" becomes "YWI=".
            byte[] btArr = System.Text.Encoding.ASCII.GetBytes(data);
            string encData = System.Convert.ToBase64String(btArr);
            return encData;
        }

        /// <summary>
        /// Reverses Sifrele. Input that is not valid Base64 is returned unchanged, so plain text
        /// passes through as it is.
        /// </summary>
        public static string SifreCoz(string data)
        {
            try
            {
                byte[] btArr = System.Convert.FromBase64String(data);
                string decData = System.Text.Encoding.ASCII.GetString(btArr, 0, btArr.Length);
                return decData;
            }
            catch
            {
                return data;
            }
        }
    }
}
