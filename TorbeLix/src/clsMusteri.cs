/*
 * Reads and writes customer data in the database named by frmGiris.ceConnStringSirket: single
 * MUSTERI columns, balances, and rows of the CARIHAREKETLER movement table. Each method opens its
 * own connection, runs one command and closes it, and most of them turn errors into "", 0 or false
 * instead of throwing. Movement rows are keyed by EVRAKSERI, EVRAKSIRANO, ACIKLAMA and EVRAKTIPI.
 * chVarmi tests that key, chKaydet uses it to choose between INSERT and UPDATE, and chSil deletes
 * by it.
 */
using System;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public class clsMusteri
    {
        /// <summary>
        /// Binds every value as its ToString() text and null as "". Numbers therefore reach the
        /// database as strings; a float follows the current culture, so under a comma culture 2.5
        /// becomes "2,5".
        /// </summary>
        private static void parametreEkle(SqlCeCommand cmd, string ad, object deger)
        {
            cmd.Parameters.AddWithValue(ad, deger == null ? "" : deger.ToString());
        }

        /// <summary>
        /// kolon is pasted into the SQL text and also used as the reader's column key, so it must
        /// be a plain column name of MUSTERI. Only the first matching row is read; no row or any
        /// error returns "".
        /// </summary>
        public static string musteriKartindanBul(string musteriKodu,string kolon)
        {
            string cmdText = "SELECT " + kolon + " FROM MUSTERI WHERE MUSTERIKODU=@MUSTERIKODU";
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string returnValue = "";

            try
            {
                cn.Open();
                SqlCeCommand cmd = new SqlCeCommand(cmdText, cn);
                parametreEkle(cmd, "@MUSTERIKODU", musteriKodu);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    returnValue = dr[kolon].ToString();
                }
                // The reader is closed before the connection. A NULL column value comes back as ""
                // through ToString.
                dr.Close();
                cn.Close();
                return returnValue;
            }
            catch
            {
                cn.Close();
                return returnValue;
            }
        }

        /// <summary>
        /// Sums BORC-ALACAK over the customer's rows whose IPTAL is '0'. For example, rows (BORC
        /// 100, ALACAK 30) and (0, 50) give 70 - 50 = 20.
        /// </summary>
        public static float bakiyeHesapla(string musteriKodu)
        {
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                cn.Open();
                string sql = "SELECT SUM(BORC-ALACAK) AS TOPLAM FROM CARIHAREKETLER WHERE MUSTERIKODU=@MUSTERIKODU AND IPTAL='0'";
                SqlCeCommand cmd = new SqlCeCommand(sql, cn);
                parametreEkle(cmd, "@MUSTERIKODU", musteriKodu);
                SqlCeDataReader dr = cmd.ExecuteReader();
                // The total is parsed from the SUM's text form with float.Parse in the current
                // culture.
                float _sonuc = 0f;
                if (dr.Read())
                {
                    // SUM over no matching rows yields NULL, which reads as "", so a customer with
                    // no movements gets 0.
                    if (dr["TOPLAM"].ToString() == "") _sonuc = 0;
                    else _sonuc = float.Parse(dr["TOPLAM"].ToString());
                }
                else
                    _sonuc = 0f;

                dr.Close();
                cn.Close();

                return _sonuc;
            }
            catch
            {
                // Any failure, including a parse error, also returns 0, which the caller cannot
                // tell apart from a zero balance.
                cn.Close();
                return 0f;
            }
        }

        public static bool aktarilmamisCariHareketVarmi()
        {
            bool result = false;
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                cn.Open();
                // Counts rows still marked AKTARILDI=0 with GELENMI='H'. chKaydet always inserts
                // GELENMI='H', so every row it saves with aktarildi 0 is counted here.
                String komut = "SELECT COUNT(*) AS SONUC FROM CARIHAREKETLER WHERE AKTARILDI=0 AND GELENMI='H'";

                SqlCeCommand cmd = new SqlCeCommand(komut, cn);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    // The count is compared as text, so any value other than "0" means true; on an
                    // error, result stays false.
                    if (dr["SONUC"].ToString() != "0")
                    {
                        result = true;
                    }
                }
                dr.Close();
                cn.Close();

            }
            catch
            {
                cn.Close();
            }

            return result;
        }

        /// <summary>
        /// A match needs all four key values to be equal. A database error returns false, which
        /// chKaydet reads as no such row and answers with an insert.
        /// </summary>
        public static bool chVarmi(string evrakSeri, string evrakSira, string aciklama, string evrakTipi)
        {
            bool result = false;
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                cn.Open();
                String komut = "SELECT COUNT(*) AS SONUC FROM CARIHAREKETLER WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRANO=@EVRAKSIRANO AND ACIKLAMA=@ACIKLAMA AND EVRAKTIPI=@EVRAKTIPI ";
                SqlCeCommand cmd = new SqlCeCommand(komut, cn);
                // Each key value is bound as text, so a null argument matches only rows that hold
                // an empty string.
                parametreEkle(cmd, "@EVRAKSERI", evrakSeri);
                parametreEkle(cmd, "@EVRAKSIRANO", evrakSira);
                parametreEkle(cmd, "@ACIKLAMA", aciklama);
                parametreEkle(cmd, "@EVRAKTIPI", evrakTipi);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (dr["SONUC"].ToString() != "0")
                    {
                        result = true;
                    }
                }
                dr.Close();
                cn.Close();

            }
            catch
            {
                cn.Close();
            }

            return result;
        }

        /// <summary>
        /// Saves one movement row. It inserts the row when chVarmi finds no row with the same four
        /// key values, and otherwise updates the matching rows. Returns true when the command ran
        /// without a SqlCeException; other exception types are not caught and reach the caller.
        /// </summary>
        public static bool chKaydet(string musteriKodu, DateTime tarih, DateTime vadetarihi, string fisno, string aciklama, float borc, float alacak, float bakiye, string hareketturu, float miktar, string plasiyerkodu, string doviztipi, float dovizkuru, float doviztutari, int iptal, int aktarildi, string evrakseri, string evraksira, string aciklama2, string kasaKodu, int portFoyNumarasi, string ozelKod, string kesideYeri, string banka, string sube, string cekNo, DateTime vade, string kefil, string krediKartNo, int id, string evrakTipi, string normalIade)
        {
            bool result = false;
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            // chVarmi uses its own connection and finishes before cn is opened, so the check and
            // the write are two separate steps.
            if (!chVarmi(evrakseri, evraksira, aciklama, evrakTipi)) // Eğer varolan bir evrakı tekrar kaydetmeye kalkışırsa update ettir.
            {
                try
                {
                    cn.Open();

                    // GELENMI is fixed to 'H' in the SQL text rather than passed as a parameter.
                    String komut = "INSERT INTO CARIHAREKETLER (MUSTERIKODU, TARIH, VADETARIHI, FISNO, ACIKLAMA, ACIKLAMA2, BORC, ALACAK, EVRAKSERI, EVRAKSIRANO, HAREKETTURU, MIKTAR, PLASIYERKODU, DOVIZTIPI, DOVIZKURU, DOVIZTUTARI, KASAKODU, KAYITZAMANI, GUNCELLEMEZAMANI, PORTFOYNO, OZELKOD, IPTAL, AKTARILDI, KESIDEEDEN, BANKA, SUBE, CEKNO, VADE, KEFIL, KREDIKARTNO, EVRAKTIPI, GELENMI,NORMALIADE) VALUES (" +
                                 "@MUSTERIKODU, @TARIH, @VADETARIHI, @FISNO, @ACIKLAMA, @ACIKLAMA2, @BORC, @ALACAK, @EVRAKSERI, @EVRAKSIRANO, @HAREKETTURU, @MIKTAR, @PLASIYERKODU, @DOVIZTIPI, @DOVIZKURU, @DOVIZTUTARI, @KASAKODU, @KAYITZAMANI, @GUNCELLEMEZAMANI, @PORTFOYNO, @OZELKOD, @IPTAL, @AKTARILDI, @KESIDEEDEN, @BANKA, @SUBE, @CEKNO, @VADE, @KEFIL, @KREDIKARTNO, @EVRAKTIPI, 'H', @NORMALIADE" +
                                 ")";

                    SqlCeCommand cmd = new SqlCeCommand(komut, cn);
                    parametreEkle(cmd, "@MUSTERIKODU", musteriKodu);
                    // Dates are bound as yyyy-MM-dd text, without a time part.
                    parametreEkle(cmd, "@TARIH", String.Format("{0:yyyy-MM-dd}", tarih));
                    parametreEkle(cmd, "@VADETARIHI", String.Format("{0:yyyy-MM-dd}", vadetarihi));
                    parametreEkle(cmd, "@FISNO", fisno);
                    parametreEkle(cmd, "@ACIKLAMA", aciklama);
                    parametreEkle(cmd, "@ACIKLAMA2", aciklama2);
                    // Money amounts pass through clsFormat.altFiyatCevir and the exchange rate
                    // through clsFormat.fiyatCevir before binding. miktar is bound directly, so it
                    // takes the culture-dependent ToString form.
                    parametreEkle(cmd, "@BORC", clsFormat.altFiyatCevir(borc));
                    parametreEkle(cmd, "@ALACAK", clsFormat.altFiyatCevir(alacak));
                    parametreEkle(cmd, "@EVRAKSERI", evrakseri);
                    parametreEkle(cmd, "@EVRAKSIRANO", evraksira);
                    parametreEkle(cmd, "@HAREKETTURU", hareketturu);
                    parametreEkle(cmd, "@MIKTAR", miktar);
                    parametreEkle(cmd, "@PLASIYERKODU", frmGiris.plasiyerKodu);
                    parametreEkle(cmd, "@DOVIZTIPI", doviztipi);
                    parametreEkle(cmd, "@DOVIZKURU", clsFormat.fiyatCevir(dovizkuru));
                    parametreEkle(cmd, "@DOVIZTUTARI", clsFormat.altFiyatCevir(doviztutari));
                    parametreEkle(cmd, "@KASAKODU", kasaKodu);
                    // Both timestamps take DateTime.Now at binding time, formatted to the second.
                    parametreEkle(cmd, "@KAYITZAMANI", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    parametreEkle(cmd, "@GUNCELLEMEZAMANI", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    parametreEkle(cmd, "@PORTFOYNO", portFoyNumarasi);
                    parametreEkle(cmd, "@OZELKOD", ozelKod);
                    // iptal and aktarildi are bound as text, so 0 becomes "0", which matches the
                    // IPTAL='0' test in bakiyeHesapla.
                    parametreEkle(cmd, "@IPTAL", iptal);
                    parametreEkle(cmd, "@AKTARILDI", aktarildi);
                    parametreEkle(cmd, "@KESIDEEDEN", kesideYeri);
                    parametreEkle(cmd, "@BANKA", banka);
                    parametreEkle(cmd, "@SUBE", sube);
                    parametreEkle(cmd, "@CEKNO", cekNo);
                    parametreEkle(cmd, "@VADE", String.Format("{0:yyyy-MM-dd}", vade));
                    parametreEkle(cmd, "@KEFIL", kefil);
                    parametreEkle(cmd, "@KREDIKARTNO", krediKartNo);
                    parametreEkle(cmd, "@EVRAKTIPI", evrakTipi);
                    parametreEkle(cmd, "@NORMALIADE", normalIade);
                    // Any SqlCeException from the insert ends in the catch below and gives false.
                    cmd.ExecuteNonQuery();
                    cn.Close();
                    result = true;
                }
                catch (SqlCeException)
                {
                    cn.Close();
                    result = false;
                }
            }
            else
            {
                try
                {
                    cn.Open();
                    // The four key columns appear only in WHERE, and GELENMI and NORMALIADE are
                    // not in the SET list, so an update keeps their stored values. Every row that
                    // matches the key is overwritten.
                    String komut = "UPDATE CARIHAREKETLER SET MUSTERIKODU=@MUSTERIKODU" +
                 ", TARIH=@TARIH" +
                 ", VADETARIHI=@VADETARIHI" +
                 ", FISNO=@FISNO" +
                 ", ACIKLAMA2=@ACIKLAMA2" +
                 ", BORC=@BORC" +
                 ", ALACAK=@ALACAK" +
                 ", HAREKETTURU=@HAREKETTURU" +
                 ", MIKTAR=@MIKTAR" +
                 ", PLASIYERKODU=@PLASIYERKODU" +
                 ", DOVIZTIPI=@DOVIZTIPI" +
                 ", DOVIZKURU=@DOVIZKURU" +
                 ", DOVIZTUTARI=@DOVIZTUTARI" +
                 ", KASAKODU=@KASAKODU" +
                 ", KAYITZAMANI=@KAYITZAMANI" +
                 ", GUNCELLEMEZAMANI=@GUNCELLEMEZAMANI" +
                 ", PORTFOYNO=@PORTFOYNO" +
                 ", OZELKOD=@OZELKOD" +
                 ", IPTAL=@IPTAL" +
                 ", AKTARILDI=@AKTARILDI" +
                 ", KESIDEEDEN=@KESIDEEDEN" +
                 ", BANKA=@BANKA" +
                 ", SUBE=@SUBE" +
                 ", CEKNO=@CEKNO" +
                 ", VADE=@VADE" +
                 ", KEFIL=@KEFIL" +
                 ", KREDIKARTNO=@KREDIKARTNO" +
                 " WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRANO=@EVRAKSIRANO AND ACIKLAMA=@ACIKLAMA AND EVRAKTIPI=@EVRAKTIPI";
                    SqlCeCommand cmd = new SqlCeCommand(komut, cn);
                    parametreEkle(cmd, "@MUSTERIKODU", musteriKodu);
                    parametreEkle(cmd, "@TARIH", String.Format("{0:yyyy-MM-dd}", tarih));
                    parametreEkle(cmd, "@VADETARIHI", String.Format("{0:yyyy-MM-dd}", vadetarihi));
                    parametreEkle(cmd, "@FISNO", fisno);
                    parametreEkle(cmd, "@ACIKLAMA2", aciklama2);
                    parametreEkle(cmd, "@BORC", clsFormat.altFiyatCevir(borc));
                    parametreEkle(cmd, "@ALACAK", clsFormat.altFiyatCevir(alacak));
                    parametreEkle(cmd, "@HAREKETTURU", hareketturu);
                    parametreEkle(cmd, "@MIKTAR", miktar);
                    parametreEkle(cmd, "@PLASIYERKODU", plasiyerkodu);
                    parametreEkle(cmd, "@DOVIZTIPI", doviztipi);
                    parametreEkle(cmd, "@DOVIZKURU", clsFormat.fiyatCevir(dovizkuru));
                    parametreEkle(cmd, "@DOVIZTUTARI", clsFormat.altFiyatCevir(doviztutari));
                    parametreEkle(cmd, "@KASAKODU", kasaKodu);
                    parametreEkle(cmd, "@KAYITZAMANI", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    parametreEkle(cmd, "@GUNCELLEMEZAMANI", String.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now));
                    parametreEkle(cmd, "@PORTFOYNO", portFoyNumarasi);
                    parametreEkle(cmd, "@OZELKOD", ozelKod);
                    parametreEkle(cmd, "@IPTAL", iptal);
                    parametreEkle(cmd, "@AKTARILDI", aktarildi);
                    parametreEkle(cmd, "@KESIDEEDEN", kesideYeri);
                    parametreEkle(cmd, "@BANKA", banka);
                    parametreEkle(cmd, "@SUBE", sube);
                    parametreEkle(cmd, "@CEKNO", cekNo);
                    parametreEkle(cmd, "@VADE", String.Format("{0:yyyy-MM-dd}", vade));
                    parametreEkle(cmd, "@KEFIL", kefil);
                    parametreEkle(cmd, "@KREDIKARTNO", krediKartNo);
                    parametreEkle(cmd, "@EVRAKSERI", evrakseri);
                    parametreEkle(cmd, "@EVRAKSIRANO", evraksira);
                    parametreEkle(cmd, "@ACIKLAMA", aciklama);
                    parametreEkle(cmd, "@EVRAKTIPI", evrakTipi);
                    cmd.ExecuteNonQuery();
                    cn.Close();
                    result = true;

                }
                catch (SqlCeException)
                {
                    cn.Close();
                    result = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Here evrakTipi comes before aciklama, the reverse of chVarmi, so callers must pass
        /// arguments in this order. Deletes every row that matches the four-column key.
        /// </summary>
        public static bool chSil(String evrakSeri, string evrakSira, String evrakTipi, string aciklama)
        {
            bool result = false;
            SqlCeConnection cn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                cn.Open();
                String komut = "DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRANO=@EVRAKSIRANO AND ACIKLAMA=@ACIKLAMA AND EVRAKTIPI=@EVRAKTIPI";

                SqlCeCommand cmd = new SqlCeCommand(komut, cn);
                parametreEkle(cmd, "@EVRAKSERI", evrakSeri);
                parametreEkle(cmd, "@EVRAKSIRANO", evrakSira);
                parametreEkle(cmd, "@ACIKLAMA", aciklama);
                parametreEkle(cmd, "@EVRAKTIPI", evrakTipi);
                // The affected-row count is not checked, so deleting a key that has no rows still
                // returns true; only an exception gives false.
                cmd.ExecuteNonQuery();
                cn.Close();
                result = true;
            }
            catch
            {
                cn.Close();
                result = false;
            }

            return result;
        }
    }
}
