/*
 * Builds a plain-text end-of-day report for the current salesperson and sends it to a printer. The
 * value of tipi selects one of four layouts: STOK, ZIYARET, SATIS or SIPARIS. Each branch opens
 * its own connection to the local SQL CE company database, runs one or two queries and pads each
 * field into fixed-width columns. The form's dtpTarih date limits the query rows, while the
 * printed header shows the device's current date and time. The file is fully written and closed
 * before clsYazdir reads it, and frmGiris.yazdirmaTipi decides which print routine is used.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.IO;
using System.IO.Ports;
using System.Xml.Serialization;
using System.Data.SqlServerCe;
using System.Text;
using Bluebird.Printer;

namespace TorbeLix
{
    public partial class frmSatisTahsilatRaporu : System.Windows.Forms.Form
    {

        /// <summary>
        /// The report file is always deleted and rebuilt, so each call prints only the data read
        /// during that call. All four layouts follow the same order: header, sections, trailing
        /// lines, then the print call.
        /// </summary>
        private void evrakYazdir80Kolon(string tipi, int yazdirmaTipi)
        {
            string sablonDizin = frmGiris.evrakDizin;
            System.IO.TextWriter yaz;
            // The report path is evrakDizin joined directly with TIPI and ".txt", with no
            // separator added, so evrakDizin must already end in a path separator for the file to
            // land inside that directory.
            string sablon = sablonDizin + TIPI + ".txt";
            // The "\Sablonlar" subfolder is created when it is missing, so later file work under
            // that folder does not fail on a fresh install.
            if (!Directory.Exists(sablonDizin + @"\Sablonlar")) Directory.CreateDirectory(sablonDizin + @"\Sablonlar");
            if (File.Exists(sablon)) File.Delete(sablon);
            // Encoding.Default writes the text in the device's default code page rather than
            // UTF-8, which keeps each character to one byte for the printer routines that read
            // this file.
            yaz = new StreamWriter(sablon, false, Encoding.Default);
            if (tipi == "STOK")
            {
                yaz.WriteLine(bosluk(100));
                // Header lines begin after 78 padding characters, so the label and value sit at
                // the right-hand side of the page. The date and time come from the clock at print
                // time, not from dtpTarih.
                yaz.WriteLine(bosluk(78) + "TARIH :  " + string.Format("{0:dd.MM.yyyy}", System.DateTime.Today));
                yaz.WriteLine(bosluk(78) + "SAAT  :  " + string.Format("{0:HH:mm}", System.DateTime.Now) + bosluk(4));
                yaz.WriteLine(bosluk(78) + "PLAS  :  " + frmGiris.plasiyerKodu);
                yaz.WriteLine(bosluk(43) + "GUN SONU RAPORU" + bosluk(42));
                yaz.WriteLine(bosluk(100));
                //STOK
                yaz.WriteLine("---------------------------------------------STOK RAPORU---------------------------------------------------------------");
                yaz.WriteLine(" ST KOD    STOK ADI                                         YUKLENEN  SATILAN    KALAN   BIRIM  IADE MIKTAR       BIREBIR ");
                yaz.WriteLine("-----------------------------------------------------------------------------------------------------------------------------");
                SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                conn.Open();
                // SATILAN is computed as loaded minus remaining; for example, 20 loaded and 5
                // remaining prints 15 sold. Rows where both loaded and remaining are zero are
                // skipped, as is the item with code '0'.
                string query = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU,BIREBIR,IADEMIKTAR FROM ARACSTOK WHERE DEPOKODU=@DEPO AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                SqlCeCommand cmd = new SqlCeCommand(query, conn);
                // A null exit depot code is sent as an empty string, so the parameter always has a
                // value; with no depot set, the query simply matches no ARACSTOK rows.
                cmd.Parameters.AddWithValue("@DEPO", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {

                    // Each field is padded with bosluk and then cut to a fixed width, so long
                    // names are truncated and short ones are filled. The widths are 8 for code, 49
                    // for name, 10 for each quantity and 5 for unit, which makes every stock row
                    // 121 characters wide.
                    yaz.WriteLine(" " + (rd["STOKKODU"].ToString() + bosluk(8)).Substring(0, 8)
                        + "  " + (rd["STOKADI"].ToString() + bosluk(49)).Substring(0, 49)
                        + " " + (rd["YUKLENEN"].ToString() + bosluk(10)).Substring(0, 10)
                        + " " + (rd["SATILAN"].ToString() + bosluk(10)).Substring(0, 10)
                        + " " + (rd["KALAN"].ToString() + bosluk(10)).Substring(0, 10)
                        + " " + (rd["USTBIRIMKODU"].ToString() + bosluk(5)).Substring(0, 5)
                        + " " + (rd["IADEMIKTAR"].ToString() + bosluk(10)).Substring(0, 10)
                        + " " + (rd["BIREBIR"].ToString() + bosluk(10)).Substring(0, 10));
                }
                // The reader must be closed before the same connection and command run the returns
                // query below, since the command is reused rather than recreated.
                rd.Close();
                //STOK
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(60));
                yaz.WriteLine(bosluk(60));
                //IADE
                yaz.WriteLine("---------------------------------------------IADE RAPORU--------------------------------------------");
                yaz.WriteLine(" M. KOD ve MUSTERI ADI                TARIH   TOPLAM TUTAR  ");
                yaz.WriteLine("----------------------------------------------------------------------------------------------------");
                // The same command object is reused here, so the @DEPO parameter added for the
                // stock query stays attached and also limits this returns query to the same depot.
                // Only NORMALIADE='IADE' movements on the chosen date are read.
                cmd.CommandText = "SELECT S.STOKKODU,S.STOKADI,SH.MIKTAR,SH.BIRIMKODU,SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.GENELTOPLAM) AS TOPLAM,SH.BIREBIR FROM STOKHAR SH, MUSTERI M,ARACSTOK S WHERE S.STOKKODU=SH.STOKKODU AND S.DEPOKODU=@DEPO AND SH.MUSTERIKODU=M.MUSTERIKODU AND SH.NORMALIADE='IADE' AND SH.TARIH=@TARIH GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH,S.STOKKODU,S.STOKADI,SH.MIKTAR,SH.BIRIMKODU,SH.BIREBIR";
                // @TARIH is added only now, because the stock query did not use it. The date is
                // sent as text in yyyy-MM-dd form, with no time part.
                cmd.Parameters.AddWithValue("@TARIH", dtpTarih.Value.ToString("yyyy-MM-dd"));
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Each group produces a customer line: code in 8 columns, name in 21, date in
                    // 10 and total in 11. The total is right-aligned by putting bosluk(11 -
                    // length) in front; for example, "125.5" has length 5, so 6 padding characters
                    // go before it.
                    yaz.WriteLine(" " + (rd["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8)
                        + "  " + (rd["UNVAN"].ToString() + bosluk(21)).Substring(0, 21)
                        + "   " + (string.Format("{0:dd.MM.yyyy}", rd["TARIH"]) + bosluk(10)).Substring(0, 10)
                        + "    " + (bosluk(11 - (rd["TOPLAM"].ToString()).Length) + rd["TOPLAM"].ToString()).Substring(0, 11));

                    // The item line pads only the stock code. The name, quantity, unit and BIREBIR
                    // value follow without fixed widths, so the length of this line varies with
                    // the data.
                    yaz.WriteLine(" " + (rd["STOKKODU"].ToString() + bosluk(8)).Substring(0, 8)
                        + "  " + rd["STOKADI"].ToString()
                        + "   " + rd["MIKTAR"].ToString()
                        + " " + rd["BIRIMKODU"].ToString()
                        + " 1E1:" + rd["BIREBIR"].ToString());
                }
                rd.Close();
                // The connection is closed only after both readers have finished, because both
                // queries share it.
                conn.Close();
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
            }
            else if (tipi == "ZIYARET")
            {
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(78) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", System.DateTime.Today));
                yaz.WriteLine(bosluk(78) + "SAAT  : " + string.Format("{0:HH:mm}", System.DateTime.Now) + bosluk(4));
                yaz.WriteLine(bosluk(78) + "PLAS  :  " + frmGiris.plasiyerKodu);
                yaz.WriteLine(bosluk(43) + "GUN SONU RAPORU" + bosluk(42));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine("--------------------------------------------ZIYARET RAPORU------------------------------------------");
                yaz.WriteLine(" MUSTERI KODU ve MUSTERI ADI                               BELGE NO        SAAT            KM.      ");
                yaz.WriteLine("----------------------------------------------------------------------------------------------------");
                SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                conn.Open();
                // Each visit shows series and sequence joined by a space as BELGENO. Rows are
                // ordered by KM, smallest first, so the listing follows the recorded odometer
                // readings.
                string query = "SELECT Z.MUSTERIKODU, M.UNVAN, (Z.EVRAKSERI+' '+Z.EVRAKSIRA) AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@PLASIYER AND Z.TARIH=@TARIH ORDER BY Z.KM ASC";
                SqlCeCommand cmd = new SqlCeCommand(query, conn);
                cmd.Parameters.AddWithValue("@PLASIYER", frmGiris.plasiyerKodu ?? "");
                // The visit date is passed as a yyyy-MM-dd string built from dtpTarih, in the same
                // form the returns query uses.
                cmd.Parameters.AddWithValue("@TARIH", string.Format("{0:yyyy-MM-dd}", dtpTarih.Value));
                SqlCeDataReader rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // The SAAT column is filled from BITISSAATI, formatted as HH:mm:ss. Column
                    // widths are 12, 40, 12, 8 and 9, which with the separators gives exactly 100
                    // characters per row, matching the dashed rules.
                    yaz.WriteLine(" " + (rd["MUSTERIKODU"].ToString() + bosluk(12)).Substring(0, 12)
                        + "    " + (rd["UNVAN"].ToString() + bosluk(40)).Substring(0, 40)
                        + "  " + (rd["BELGENO"].ToString() + bosluk(12)).Substring(0, 12)
                        + "    " + (string.Format("{0:HH:mm:ss}", rd["BITISSAATI"]) + bosluk(8)).Substring(0, 8)
                        + "        " + (rd["KM"].ToString() + bosluk(9)).Substring(0, 9));
                }
                yaz.WriteLine("----------------------------------------------------------------------------------------------------");
                rd.Close();
                conn.Close();
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
            }
            else if (tipi == "SATIS")
            {
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(78) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", System.DateTime.Today));
                yaz.WriteLine(bosluk(78) + "SAAT :  " + string.Format("{0:HH:mm}", System.DateTime.Now) + bosluk(4));
                yaz.WriteLine(bosluk(78) + "PLAS  :  " + frmGiris.plasiyerKodu);
                yaz.WriteLine(bosluk(43) + "GUN SONU RAPORU" + bosluk(42));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine("--------------------------------------------SATIS RAPORU--------------------------------------------");
                yaz.WriteLine(" MUSTERI KODU ve MUSTERI ADI                              [NORMAL/IADE]   ARA TOPLAM    GENEL TOPLAM");
                yaz.WriteLine("----------------------------------------------------------------------------------------------------");
                SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                conn.Open();
                // Grouping includes EVRAKSERI and EVRAKSIRA even though they are not selected, so
                // each invoice or waybill becomes its own row and one customer can appear several
                // times. Cancelled documents (IPTAL other than 0) are left out.
                string query = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, SH.NORMALIADE,SH.EVRAKTIPI FROM STOKHAR SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@PLASIYER AND SH.TARIH=@TARIH AND SH.IPTAL=0 AND SH.EVRAKTIPI IN('FATURA','IRSALIYE') GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SH.NORMALIADE,SH.EVRAKTIPI,SH.EVRAKTIPI,SH.EVRAKSERI,SH.EVRAKSIRA";
                SqlCeCommand cmd = new SqlCeCommand(query, conn);
                cmd.Parameters.AddWithValue("@PLASIYER", frmGiris.plasiyerKodu ?? "");
                // For this sales query, @TARIH carries a midnight time part. The collections query
                // further down overwrites this same parameter with a date-only string.
                cmd.Parameters.AddWithValue("@TARIH", string.Format("{0:yyyy-MM-dd 00:00:00}", dtpTarih.Value));
                SqlCeDataReader rd = cmd.ExecuteReader();
                // These four totals collect collection amounts by payment type in the TAHSILAT
                // section. The tum totals collect the sales rows' subtotal and grand total.
                float satisTutari = 0;
                float cekTutari = 0;
                float kredikartiTutari = 0;
                float senetTutari = 0;
                float tumSatisTutari = 0;
                float tumGenelTutari = 0;
                while (rd.Read())
                {
                    string normaliade = "NORMAL";
                    // "IADE  " carries two trailing characters so it is as wide as "NORMAL" before
                    // both are padded to 13 columns.
                    if (rd["NORMALIADE"].ToString() == "IADE") normaliade = "IADE  ";
                    else normaliade = "NORMAL";
                    yaz.WriteLine(" " + (rd["MUSTERIKODU"].ToString() + bosluk(12)).Substring(0, 12)
                        + "    " + (rd["UNVAN"].ToString() + bosluk(40)).Substring(0, 40)
                        + " " + (normaliade + bosluk(13)).Substring(0, 13)
                        + "   " + (bosluk(10 - string.Format("{0:0.00}", rd["ARATOPLAM"]).Length) + string.Format("{0:0.00}", rd["ARATOPLAM"])).Substring(0, 10)
                        + "    " + (bosluk(11 - string.Format("{0:0.00}", rd["TOPLAM"]).Length) + string.Format("{0:0.00}", rd["TOPLAM"])).Substring(0, 11));
                    // The running totals parse each row's printed sums back from text. Each
                    // ARATOPLAM and TOPLAM must therefore be a non-NULL number that float.Parse
                    // reads under the device's current culture.
                    tumSatisTutari = tumSatisTutari + float.Parse(rd["ARATOPLAM"].ToString());
                    tumGenelTutari = tumGenelTutari + float.Parse(rd["TOPLAM"].ToString());
                }
                yaz.WriteLine(bosluk(100));
                // The label position and pad width are balanced so both summary values end in the
                // same column. For example, 77 + 11 for "ARA TOPLAM:" plus 11 value characters
                // reaches the same edge as 75 + 14 + 10.
                yaz.WriteLine(bosluk(77) + "ARA TOPLAM:" + (bosluk(11 - string.Format("{0:0.00}", tumSatisTutari).Length) + string.Format("{0:0.00}", tumSatisTutari)));
                yaz.WriteLine(bosluk(75) + "GENEL TOPLAM: " + (bosluk(10 - string.Format("{0:0.00}", tumGenelTutari).Length) + string.Format("{0:0.00}", tumGenelTutari)));
                rd.Close();
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                //TAHSILAT
                yaz.WriteLine("------------------------------------------TAHSILAT RAPORU-------------------------------------------");
                yaz.WriteLine(" MUSTERI KODU ve MUSTERI ADI                                    SAAT          TIPI            TUTAR ");
                yaz.WriteLine("----------------------------------------------------------------------------------------------------");
                // The command and its @PLASIYER parameter are reused from the sales query, so
                // collections are limited to the same salesperson. Only account movements marked
                // HAREKETTURU='A', not flagged GELENMI='E' and typed TAHSILAT are listed.
                cmd.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@PLASIYER AND CH.TARIH=@TARIH";
                // The existing @TARIH value is replaced, not re-added, so the parameter collection
                // keeps exactly the two names this query text uses.
                cmd.Parameters["@TARIH"].Value = dtpTarih.Value.ToString("yyyy-MM-dd");
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    // Collection rows use widths 12, 40, 8, 8 and 12, giving 99 characters per
                    // row. The payment type text in ACIKLAMA is cut to 8 characters, so
                    // "KREDIKARTI" prints as "KREDIKAR".
                    yaz.WriteLine(" " + (rd["MUSTERIKODU"].ToString() + bosluk(12)).Substring(0, 12)
                        + "    " + (rd["UNVAN"].ToString() + bosluk(40)).Substring(0, 40)
                        + "       " + (string.Format("{0:HH:mm:ss}", rd["KAYITZAMANI"]) + bosluk(8)).Substring(0, 8)
                        + "      " + (rd["ACIKLAMA"].ToString() + bosluk(8)).Substring(0, 8)
                        + " " + (bosluk(12 - string.Format("{0:0.00}", rd["TOPLAM"]).Length) + string.Format("{0:0.00}", rd["TOPLAM"])).Substring(0, 12));
                    // Each row adds its amount to at most one bucket, chosen by an exact match on
                    // ACIKLAMA. A row with any other text is still printed but added to no bucket;
                    // for example, NAKIT 100, CEK 50 and one other row of 30 print a TOPLAM of
                    // 150.
                    satisTutari = satisTutari + (rd["ACIKLAMA"].ToString() == "NAKIT" ? float.Parse(rd["TOPLAM"].ToString()) : 0);
                    cekTutari = cekTutari + (rd["ACIKLAMA"].ToString() == "CEK" ? float.Parse(rd["TOPLAM"].ToString()) : 0);
                    kredikartiTutari = kredikartiTutari + (rd["ACIKLAMA"].ToString() == "KREDIKARTI" ? float.Parse(rd["TOPLAM"].ToString()) : 0);
                    senetTutari = senetTutari + (rd["ACIKLAMA"].ToString() == "SENET" ? float.Parse(rd["TOPLAM"].ToString()) : 0);
                }
                yaz.WriteLine("----------------------------------------------------------------------------------------------------");
                yaz.WriteLine(bosluk(82) + "NAKIT: " + (bosluk(10 - string.Format("{0:0.00}", satisTutari).Length) + string.Format("{0:0.00}", satisTutari)));
                yaz.WriteLine(bosluk(81) + "KKARTI: " + (bosluk(10 - string.Format("{0:0.00}", kredikartiTutari).Length) + string.Format("{0:0.00}", kredikartiTutari)));
                yaz.WriteLine(bosluk(84) + "CEK: " + (bosluk(10 - string.Format("{0:0.00}", cekTutari).Length) + string.Format("{0:0.00}", cekTutari)));
                yaz.WriteLine(bosluk(82) + "SENET: " + (bosluk(10 - string.Format("{0:0.00}", senetTutari).Length) + string.Format("{0:0.00}", senetTutari)));
                // TOPLAM is the sum of only the four payment buckets, not of every printed
                // collection row.
                yaz.WriteLine(bosluk(81) + "TOPLAM: " + (bosluk(10 - string.Format("{0:0.00}", satisTutari + kredikartiTutari + cekTutari + senetTutari).Length) + string.Format("{0:0.00}", satisTutari + kredikartiTutari + cekTutari + senetTutari)));
                rd.Close();
                conn.Close();
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
            }
            else if (tipi == "SIPARIS")
            {
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(78) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", System.DateTime.Today));
                yaz.WriteLine(bosluk(78) + "SAAT :  " + string.Format("{0:HH:mm}", System.DateTime.Now) + bosluk(4));
                yaz.WriteLine(bosluk(78) + "PLAS  :  " + frmGiris.plasiyerKodu);
                yaz.WriteLine(bosluk(43) + "GUN SONU RAPORU" + bosluk(42));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine("-------------------------------------------SIPARIS RAPORU-------------------------------------------");
                yaz.WriteLine(" MUSTERI KODU ve MUSTERI ADI                              [NORMAL/IADE]   ARA TOPLAM    GENEL TOPLAM");
                yaz.WriteLine("----------------------------------------------------------------------------------------------------");
                SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                conn.Open();
                // Order rows come from SIPARISDETAY and are grouped per customer and date.
                // NORMALIADE is a constant 'NORMAL' here, so every order row prints as NORMAL, and
                // the IADE branch below never matches.
                string query = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, 'NORMAL' AS NORMALIADE FROM SIPARISDETAY SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@PLASIYER AND SH.TARIH BETWEEN @BASLANGIC AND @BITIS AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH";
                SqlCeCommand cmd = new SqlCeCommand(query, conn);
                cmd.Parameters.AddWithValue("@PLASIYER", frmGiris.plasiyerKodu ?? "");
                cmd.Parameters.AddWithValue("@BASLANGIC", string.Format("{0:yyyy-MM-dd 00:00:00}", dtpTarih.Value));
                // The start and end strings cover the whole selected day, from 00:00:00 to
                // 23:59:59, so order rows that carry a time of day are still included.
                cmd.Parameters.AddWithValue("@BITIS", string.Format("{0:yyyy-MM-dd 23:59:59}", dtpTarih.Value));
                SqlCeDataReader rd = cmd.ExecuteReader();
                float satisTutari = 0;
                float cekTutari = 0;
                float kredikartiTutari = 0;
                float senetTutari = 0;
                float tumSatisTutari = 0;
                float tumGenelTutari = 0;
                while (rd.Read())
                {
                    string normaliade = "NORMAL";
                    if (rd["NORMALIADE"].ToString() == "IADE") normaliade = "IADE  ";
                    else normaliade = "NORMAL";
                    yaz.WriteLine(" " + (rd["MUSTERIKODU"].ToString() + bosluk(12)).Substring(0, 12)
                        + "    " + (rd["UNVAN"].ToString() + bosluk(40)).Substring(0, 40)
                        + " " + (normaliade + bosluk(13)).Substring(0, 13)
                        + "   " + (bosluk(10 - string.Format("{0:0.00}", rd["ARATOPLAM"]).Length) + string.Format("{0:0.00}", rd["ARATOPLAM"])).Substring(0, 10)
                        + "    " + (bosluk(11 - string.Format("{0:0.00}", rd["TOPLAM"]).Length) + string.Format("{0:0.00}", rd["TOPLAM"])).Substring(0, 11));
                    // As in the sales layout, the totals re-parse each row's sums, so every
                    // ARATOPLAM and TOPLAM must be a non-NULL number.
                    tumSatisTutari = tumSatisTutari + float.Parse(rd["ARATOPLAM"].ToString());
                    tumGenelTutari = tumGenelTutari + float.Parse(rd["TOPLAM"].ToString());
                }
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(77) + "ARA TOPLAM:" + (bosluk(11 - string.Format("{0:0.00}", tumSatisTutari).Length) + string.Format("{0:0.00}", tumSatisTutari)));
                yaz.WriteLine(bosluk(75) + "GENEL TOPLAM: " + (bosluk(10 - string.Format("{0:0.00}", tumGenelTutari).Length) + string.Format("{0:0.00}", tumGenelTutari)));
                rd.Close();
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                //TAHSILAT
                yaz.WriteLine("------------------------------------------TAHSILAT RAPORU-------------------------------------------");
                yaz.WriteLine(" MUSTERI KODU ve MUSTERI ADI                                    SAAT          TIPI            TUTAR ");
                yaz.WriteLine("----------------------------------------------------------------------------------------------------");
                cmd.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@PLASIYER AND CH.TARIH=@TARIH";
                // The parameters are cleared because this text uses only @PLASIYER and @TARIH.
                // The date range parameters of the order query are not needed.
                cmd.Parameters.Clear();
                // After the clear, both parameters are added again: the salesperson code, with
                // null sent as an empty string, and the date-only string that the collections
                // query compares against CH.TARIH.
                cmd.Parameters.AddWithValue("@PLASIYER", frmGiris.plasiyerKodu ?? "");
                cmd.Parameters.AddWithValue("@TARIH", dtpTarih.Value.ToString("yyyy-MM-dd"));
                rd = cmd.ExecuteReader();
                while (rd.Read())
                {
                    yaz.WriteLine(" " + (rd["MUSTERIKODU"].ToString() + bosluk(12)).Substring(0, 12)
                        + "    " + (rd["UNVAN"].ToString() + bosluk(40)).Substring(0, 40)
                        + "       " + (string.Format("{0:HH:mm:ss}", rd["KAYITZAMANI"]) + bosluk(8)).Substring(0, 8)
                        + "      " + (rd["ACIKLAMA"].ToString() + bosluk(8)).Substring(0, 8)
                        + " " + (bosluk(12 - string.Format("{0:0.00}", rd["TOPLAM"]).Length) + string.Format("{0:0.00}", rd["TOPLAM"])).Substring(0, 12));
                    // The same payment-type buckets as in the sales layout are filled here. The
                    // values accumulate from zero because these locals are declared only in this
                    // branch.
                    satisTutari = satisTutari + (rd["ACIKLAMA"].ToString() == "NAKIT" ? float.Parse(rd["TOPLAM"].ToString()) : 0);
                    cekTutari = cekTutari + (rd["ACIKLAMA"].ToString() == "CEK" ? float.Parse(rd["TOPLAM"].ToString()) : 0);
                    kredikartiTutari = kredikartiTutari + (rd["ACIKLAMA"].ToString() == "KREDIKARTI" ? float.Parse(rd["TOPLAM"].ToString()) : 0);
                    senetTutari = senetTutari + (rd["ACIKLAMA"].ToString() == "SENET" ? float.Parse(rd["TOPLAM"].ToString()) : 0);
                }
                yaz.WriteLine("----------------------------------------------------------------------------------------------------");
                yaz.WriteLine(bosluk(82) + "NAKIT: " + (bosluk(10 - string.Format("{0:0.00}", satisTutari).Length) + string.Format("{0:0.00}", satisTutari)));
                yaz.WriteLine(bosluk(81) + "KKARTI: " + (bosluk(10 - string.Format("{0:0.00}", kredikartiTutari).Length) + string.Format("{0:0.00}", kredikartiTutari)));
                yaz.WriteLine(bosluk(84) + "CEK: " + (bosluk(10 - string.Format("{0:0.00}", cekTutari).Length) + string.Format("{0:0.00}", cekTutari)));
                yaz.WriteLine(bosluk(82) + "SENET: " + (bosluk(10 - string.Format("{0:0.00}", senetTutari).Length) + string.Format("{0:0.00}", senetTutari)));
                yaz.WriteLine(bosluk(81) + "TOPLAM: " + (bosluk(10 - string.Format("{0:0.00}", satisTutari + kredikartiTutari + cekTutari + senetTutari).Length) + string.Format("{0:0.00}", satisTutari + kredikartiTutari + cekTutari + senetTutari)));
                rd.Close();
                conn.Close();
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
                yaz.WriteLine(bosluk(100));
            }
            // These trailing lines and the closing "bitti" marker are written for every tipi. For
            // a tipi matching none of the four branches, the file holds only these lines, and it
            // is still printed.
            yaz.WriteLine(bosluk(100));
            yaz.WriteLine(bosluk(100));
            yaz.WriteLine(bosluk(100));
            yaz.WriteLine(bosluk(100));
            yaz.WriteLine(bosluk(100));
            yaz.WriteLine("bitti");
            // The writer is closed here so all buffered text is flushed to disk and the file is
            // released before the print routine opens it.
            yaz.Close();
            yaz = null;

            // The print routine is chosen by the global frmGiris.yazdirmaTipi text. For any value
            // other than "0" to "3", nothing is printed and the report file stays on disk.
            clsYazdir yazdir = new clsYazdir();
            if (frmGiris.yazdirmaTipi == "0")
            {
                // Routines "0" to "2" receive the port, the report path and 120, in that order.
                yazdir.direkYazdir0(frmGiris.blueToothPort2, sablon, 120);
            }
            else if (frmGiris.yazdirmaTipi == "1")
            {
                yazdir.direkYazdir1(frmGiris.blueToothPort2, sablon, 120);
            }
            else if (frmGiris.yazdirmaTipi == "2")
            {
                yazdir.direkYazdir2(frmGiris.blueToothPort2, sablon, 120);
            }
            else if (frmGiris.yazdirmaTipi == "3")
            {
                // This routine takes the report path first and the port second, the reverse of the
                // three calls above.
                yazdir.YazdirCasio(sablon, frmGiris.blueToothPort2);
            }
        }
    }
}
