/*
 * Builds a fixed-width text day-end report for the logged-in salesperson and then sends the
 * resulting file to a printer. evrakYazdirArgox picks one of three layouts by tipi. STOK lists
 * vehicle stock for the exit and return depots, ZIYARET lists the day's visits, and SATIS lists
 * sales, returns and collections with totals. Each branch opens its own SQL CE connection from
 * frmGiris.ceConnStringSirket, reuses one command for its successive queries and writes rows
 * straight from the reader into the file. Once the writer is closed, frmGiris.yazdirmaTipi chooses
 * which clsYazdir routine sends the file over frmGiris.blueToothPort2.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;

namespace TorbeLix
{
    public partial class frmSatisTahsilatRaporu : Form
    {
        /// <summary>
        /// tipi must be exactly STOK, ZIYARET or SATIS in upper case. Any other value leaves the
        /// file empty, but the file is still created and handed to the printer routine below.
        /// </summary>
        private void evrakYazdirArgox(string tipi, int yazdirmaTipi)
        {
            string evrakDiz, evrakDiz2;
            evrakDiz = frmGiris.evrakDizin;
            // The path is a plain concatenation of frmGiris.evrakDizin, TIPI and ".txt" with no
            // separator added, so evrakDizin has to end with one for the file to land inside that
            // folder.
            evrakDiz2 = evrakDiz + TIPI + ".txt";

            // Only the Sablonlar subfolder is ensured here. The report itself is written to
            // evrakDiz2, directly under evrakDiz rather than inside Sablonlar.
            if (!Directory.Exists(evrakDiz + @"\Sablonlar"))
            {
                Directory.CreateDirectory(evrakDiz + @"\Sablonlar");
            }

            // Removing an earlier copy, together with append set to false below, means the printed
            // file holds only this run's text.
            if (File.Exists(evrakDiz2))
            {
                File.Delete(evrakDiz2);
            }

            TextWriter textWriter = new StreamWriter(evrakDiz2, false, System.Text.Encoding.Default);

            if (tipi=="STOK")
            {
                textWriter.WriteLine(bosluk(47));
                // bosluk(23) pushes the date and time into the right half of the line. Both come
                // from the device clock at print time, not from dtpTarih, so they can differ from
                // the day the data is filtered on.
                textWriter.WriteLine(bosluk(23) + "TARIH : " + String.Format("{0:dd.MM.yyyy}", DateTime.Today));
                textWriter.WriteLine(bosluk(23) + "SAAT  : " + String.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                textWriter.WriteLine(bosluk(47));
                textWriter.WriteLine(bosluk(23) + "GUN SONU RAPORU" + bosluk(9));
                textWriter.WriteLine(bosluk(47));
                // Section rules are 47 characters wide, the same width as the first line of every
                // stock row.
                textWriter.WriteLine("------------------STOK RAPORU------------------");
                textWriter.WriteLine(" ST KOD  ST ADI   Y.MK     S.MK     K.MK BIRIM ");
                textWriter.WriteLine("-----------------------------------------------");
                SqlCeConnection ceConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                ceConn.Open();
                // SATILAN is derived as loaded minus remaining: loaded 20 and remaining 8 gives 12
                // sold. Items with both loaded and remaining at zero are dropped, and stock code
                // '0' is excluded.
                string sql = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@DEPOKODU AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                SqlCeCommand cmdSql = new SqlCeCommand(sql, ceConn);
                // A null exit depot is sent as an empty string, so the parameter always carries a
                // value.
                cmdSql.Parameters.AddWithValue("@DEPOKODU", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader rdrSql = cmdSql.ExecuteReader();
                while (rdrSql.Read())
                {
                    // Each item takes two lines. Code and name are left-aligned by appending
                    // bosluk and cutting with Substring(0, 7) and Substring(0, 38), so a
                    // ten-character code prints only its first 7. The widths 1+7+1+38 make 47
                    // characters.
                    textWriter.WriteLine(" " + (rdrSql["STOKKODU"].ToString() + bosluk(7)).Substring(0, 7) + " " + (rdrSql["STOKADI"].ToString() + bosluk(38)).Substring(0, 38));
                    // Quantities are right-aligned in 8-character fields. For a KALAN of "12.5",
                    // bosluk(4) goes in front of the four characters and the result is cut to 8.
                    // The unit code is left-aligned in 6, giving a 34-character line.
                    textWriter.WriteLine(" " + (bosluk(8 - rdrSql["YUKLENEN"].ToString().Length) + rdrSql["YUKLENEN"].ToString()).Substring(0, 8) + " " + (bosluk(8 - rdrSql["SATILAN"].ToString().Length) + rdrSql["SATILAN"].ToString()).Substring(0, 8) + " " + (bosluk(8 - rdrSql["KALAN"].ToString().Length) + rdrSql["KALAN"].ToString()).Substring(0, 8) + " " + (rdrSql["USTBIRIMKODU"].ToString() + bosluk(6)).Substring(0, 6));
                }
                // The first reader is closed before the same command runs again for the return
                // depot.
                rdrSql.Close();
                textWriter.WriteLine(bosluk(47));
                textWriter.WriteLine("---------------IADE STOK RAPORU-----------------");
                textWriter.WriteLine(" ST KOD  ST ADI    M.MK     A.MK     T.MK BIRIM ");
                textWriter.WriteLine("------------------------------------------------");
                // This is the same query as above, now run for the return depot. The M.MK, A.MK
                // and T.MK headings sit over the same YUKLENEN, SATILAN and KALAN values.
                cmdSql.CommandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@DEPOKODU AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                // AddWithValue adds rather than replaces. Without this clear the command would
                // carry two @DEPOKODU parameters.
                cmdSql.Parameters.Clear();
                cmdSql.Parameters.AddWithValue("@DEPOKODU", PlasiyerBilgileri.plasiyeriadeDepo ?? "");
                rdrSql = cmdSql.ExecuteReader();
                while (rdrSql.Read())
                {
                    textWriter.WriteLine(" " + (rdrSql["STOKKODU"].ToString() + bosluk(7)).Substring(0, 7) + " " + (rdrSql["STOKADI"].ToString() + bosluk(38)).Substring(0, 38));
                    textWriter.WriteLine(" " + (bosluk(8 - rdrSql["YUKLENEN"].ToString().Length) + rdrSql["YUKLENEN"].ToString()).Substring(0, 8) + " " + (bosluk(8 - rdrSql["SATILAN"].ToString().Length) + rdrSql["SATILAN"].ToString()).Substring(0, 8) + " " + (bosluk(8 - rdrSql["KALAN"].ToString().Length) + rdrSql["KALAN"].ToString()).Substring(0, 8) + " " + (rdrSql["USTBIRIMKODU"].ToString() + bosluk(6)).Substring(0, 6));
                }
                rdrSql.Close();
                // The connection is closed only after both sections are read. The blank lines that
                // follow extend the output past the last row.
                ceConn.Close();
                textWriter.WriteLine(bosluk(47));
                textWriter.WriteLine(bosluk(47));
                textWriter.WriteLine(bosluk(47));
                textWriter.WriteLine(bosluk(47));
                textWriter.WriteLine(bosluk(47));
            }
            else if (tipi=="ZIYARET")
            {
                textWriter.WriteLine(bosluk(47));
                textWriter.WriteLine(bosluk(23) + "TARIH : " + String.Format("{0:dd.MM.yyyy}", DateTime.Today));
                textWriter.WriteLine(bosluk(23) + "SAAT  : " + String.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                textWriter.WriteLine(bosluk(23));
                textWriter.WriteLine(bosluk(23) + "GUN SONU RAPORU" + bosluk(9));
                textWriter.WriteLine(bosluk(23));
                textWriter.WriteLine("------------------ZIYARET RAPORU---------------");
                textWriter.WriteLine(" M.KOD ve UNVAN     BELGENO      SAAT       KM.");
                textWriter.WriteLine("-----------------------------------------------");

                SqlCeConnection ceConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                ceConn.Open();
                // Visits are inner-joined to customers by code, so a visit whose code has no
                // MUSTERI row is left out. Rows are limited to this salesperson and the selected
                // date, and are ordered by KM ascending.
                string sql = "SELECT Z.MUSTERIKODU, M.UNVAN, (Z.EVRAKSERI+' '+Z.EVRAKSIRA) AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@PLASIYERKODU AND Z.TARIH=@TARIH ORDER BY Z.KM ASC";
                SqlCeCommand cmdSql = new SqlCeCommand(sql, ceConn);
                cmdSql.Parameters.AddWithValue("@PLASIYERKODU", frmGiris.plasiyerKodu ?? "");
                // The selected date is passed as yyyy-MM-dd text for the TARIH comparison.
                cmdSql.Parameters.AddWithValue("@TARIH", String.Format("{0:yyyy-MM-dd}", dtpTarih.Value));
                SqlCeDataReader rdrSql = cmdSql.ExecuteReader();
                while (rdrSql.Read())
                {
                    textWriter.WriteLine(" " + (rdrSql["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + " " + (rdrSql["UNVAN"].ToString() + bosluk(37)).Substring(0, 37));
                    // The document number is cut to 8 characters and the visit end time is
                    // formatted as HH:mm:ss in 8. KM is right-aligned in 9.
                    textWriter.WriteLine(" " + (rdrSql["BELGENO"].ToString() + bosluk(8)).Substring(0, 8) + " " + (String.Format("{0:HH:mm:ss}", rdrSql["BITISSAATI"]) + bosluk(8)).Substring(0, 8) + " " + (bosluk(9 - rdrSql["KM"].ToString().Length) + rdrSql["KM"].ToString()).Substring(0, 9));
                }
                // This closing rule and the blank lines below are 60 characters wide, wider than
                // the 47 used above.
                textWriter.WriteLine("------------------------------------------------------------");
                rdrSql.Close();
                ceConn.Close();
                textWriter.WriteLine(bosluk(60));
                textWriter.WriteLine(bosluk(60));
                textWriter.WriteLine(bosluk(60));
                textWriter.WriteLine(bosluk(60));
            }
            else if (tipi=="SATIS")
            {
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(23) + "TARIH : " + String.Format("{0:dd.MM.yyyy}", DateTime.Today));
                    textWriter.WriteLine(bosluk(23) + "SAAT  : " + String.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(23) + "GUN SONU RAPORU" + bosluk(9));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine("------------------SATIS RAPORU-----------------");
                    textWriter.WriteLine(" M.KOD ve UNVAN      [N/I]  ARA TOP. GENEL TOP.");
                    textWriter.WriteLine("-----------------------------------------------");
                    SqlCeConnection ceConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    ceConn.Open();
                    // Sums are grouped per customer, date and NORMALIADE, so a customer with both
                    // sales and returns on the day appears on two rows, one per kind.
                    string sql = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, SH.NORMALIADE " +
                                                    "FROM STOKHAR SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@PLASIYERKODU AND SH.TARIH=@TARIH AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SH.NORMALIADE";
                    SqlCeCommand cmdSql = new SqlCeCommand(sql, ceConn);
                    cmdSql.Parameters.AddWithValue("@PLASIYERKODU", frmGiris.plasiyerKodu ?? "");
                    cmdSql.Parameters.AddWithValue("@TARIH", String.Format("{0:yyyy-MM-dd}", dtpTarih.Value));
                    SqlCeDataReader rdrSql = cmdSql.ExecuteReader();
                    // The payment-type totals are filled only by the collection loop further down.
                    // The two sale totals are filled by the loop that follows.
                    float toptutarNakit, toptutarCek, toptutarKrediKarti, toptutarSenet, aratoplam, geneltoplam;
                    toptutarNakit = toptutarCek = toptutarKrediKarti = toptutarSenet = aratoplam = geneltoplam = 0;
                    while (rdrSql.Read())
                    {
                        string normal;
                        normal = "N";
                        // Rows whose NORMALIADE is IADE are subtracted and flagged I. Every other
                        // value counts as a sale and is flagged N. For example, a 100.00 sale and
                        // a 30.00 return leave aratoplam at 70.00.
                        if (rdrSql["NORMALIADE"].ToString() == "IADE")
                        {
                            // float.Parse reads back the reader value's own ToString, and both use
                            // the current culture, so the decimal separator matches.
                            aratoplam = aratoplam - float.Parse(rdrSql["ARATOPLAM"].ToString());
                            geneltoplam = geneltoplam - float.Parse(rdrSql["TOPLAM"].ToString());
                            normal = "I";
                        }
                        else
                        {
                            aratoplam = aratoplam + float.Parse(rdrSql["ARATOPLAM"].ToString());
                            geneltoplam = geneltoplam + float.Parse(rdrSql["TOPLAM"].ToString());
                            normal = "N";
                        }
                        textWriter.WriteLine(" " + (rdrSql["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + "  " + (rdrSql["UNVAN"].ToString() + bosluk(37)).Substring(0, 37));
                        // Row amounts are printed with two decimals and right-aligned to 10 and 11
                        // characters. The N/I flag comes first.
                        textWriter.WriteLine(" " + normal + " " + (bosluk(10 - String.Format("{0:0.00}", rdrSql["ARATOPLAM"]).Length) + String.Format("{0:0.00}", rdrSql["ARATOPLAM"])).Substring(0, 10) + "   " + (bosluk(11 - String.Format("{0:0.00}", rdrSql["TOPLAM"]).Length) + String.Format("{0:0.00}", rdrSql["TOPLAM"])).Substring(0, 11));
                    }
                    textWriter.WriteLine(bosluk(47));
                    // The padding is computed as width minus the formatted length, so the figure
                    // is right-aligned after its label. The net totals go negative when returns
                    // exceed sales.
                    textWriter.WriteLine(bosluk(23) + "ARA TOPLAM:" + bosluk(12 - String.Format("{0:0.00}", aratoplam).Length) + String.Format("{0:0.00}", aratoplam));
                    textWriter.WriteLine(bosluk(23) + "GENEL TOPLAM:" + bosluk(11 - String.Format("{0:0.00}", geneltoplam).Length) + String.Format("{0:0.00}", geneltoplam));
                    rdrSql.Close();

                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine("-------------------IADE RAPORU-----------------");
                    textWriter.WriteLine(" M. KOD ve UNVAN      TARIH        TOPLAM TUTAR");
                    textWriter.WriteLine("-----------------------------------------------");
                    // Only the date and the IADE flag limit this list. No salesperson parameter is
                    // set after the clear, and the sums are grouped per customer and date.
                    cmdSql.CommandText = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.GENELTOPLAM) AS TOPLAM FROM STOKHAR SH, MUSTERI M WHERE SH.MUSTERIKODU=M.MUSTERIKODU AND SH.NORMALIADE='IADE' AND SH.TARIH=@TARIH AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH";
                    cmdSql.Parameters.Clear();
                    cmdSql.Parameters.AddWithValue("@TARIH", dtpTarih.Value.ToString("yyyy-MM-dd"));
                    rdrSql = cmdSql.ExecuteReader();
                    while (rdrSql.Read())
                    {
                        textWriter.WriteLine(" " + (rdrSql["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + "  " + (rdrSql["UNVAN"].ToString() + bosluk(37)).Substring(0, 37));
                        // The date is formatted as dd.MM.yyyy in 10 characters. TOPLAM is printed
                        // with its plain ToString rather than the 0.00 format used above, so its
                        // decimals follow the value's default string.
                        textWriter.WriteLine(" " + (String.Format("{0:dd.MM.yyyy}", rdrSql["TARIH"]) + bosluk(10)).Substring(0, 10) + "    " + (bosluk(11 - rdrSql["TOPLAM"].ToString().Length) + rdrSql["TOPLAM"].ToString()).Substring(0, 11));
                    }
                    rdrSql.Close();
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine("----------------TAHSILAT RAPORU----------------");
                    textWriter.WriteLine(" M.KOD ve UNVAN      SAAT    TIPI       TUTAR  ");
                    textWriter.WriteLine("-----------------------------------------------");
                    // Collections are credit (ALACAK) movements with evrak type TAHSILAT and
                    // HAREKETTURU A, excluding those with GELENMI set to E, for this salesperson
                    // and date.
                    cmdSql.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@PLASIYERKODU AND CH.TARIH=@TARIH";
                    cmdSql.Parameters.Clear();
                    cmdSql.Parameters.AddWithValue("@PLASIYERKODU", frmGiris.plasiyerKodu ?? "");
                    cmdSql.Parameters.AddWithValue("@TARIH", dtpTarih.Value.ToString("yyyy-MM-dd"));
                    rdrSql = cmdSql.ExecuteReader();
                    while (rdrSql.Read())
                    {
                        textWriter.WriteLine(" " + (rdrSql["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + " " + (rdrSql["UNVAN"].ToString() + bosluk(37)).Substring(0, 37));
                        // The record time is printed as HH:mm:ss in 10 characters. ACIKLAMA, used
                        // as the payment type, is cut to 8, and the amount is right-aligned in 10
                        // with two decimals.
                        textWriter.WriteLine(" " + (String.Format("{0:HH:mm:ss}", rdrSql["KAYITZAMANI"]) + bosluk(10)).Substring(0, 10) + " " + (rdrSql["ACIKLAMA"].ToString() + bosluk(8)).Substring(0, 8) + " " + (bosluk(10 - String.Format("{0:0.00}", rdrSql["TOPLAM"]).Length) + String.Format("{0:0.00}", rdrSql["TOPLAM"])).Substring(0, 10));
                        // Each row adds its amount to at most one bucket, chosen by an exact
                        // ACIKLAMA match. A row with any other description is printed but counted
                        // in none, so TOPLAM can be less than the printed rows add up to.
                        toptutarNakit = rdrSql["ACIKLAMA"].ToString() == "NAKIT" ? toptutarNakit + float.Parse(rdrSql["TOPLAM"].ToString()) : toptutarNakit + 0;
                        toptutarCek = rdrSql["ACIKLAMA"].ToString() == "CEK" ? toptutarCek + float.Parse(rdrSql["TOPLAM"].ToString()) : toptutarCek + 0;
                        toptutarKrediKarti = rdrSql["ACIKLAMA"].ToString() == "KREDIKARTI" ? toptutarKrediKarti + float.Parse(rdrSql["TOPLAM"].ToString()) : toptutarKrediKarti + 0;
                        toptutarSenet = rdrSql["ACIKLAMA"].ToString() == "SENET" ? toptutarSenet + float.Parse(rdrSql["TOPLAM"].ToString()) : toptutarSenet + 0;
                    }
                    textWriter.WriteLine("------------------------------------------------------------");

                    // For example, NAKIT rows of 50 and 25 and one CEK row of 20 print NAKIT
                    // 75.00, CEK 20.00 and, below, TOPLAM 95.00.
                    textWriter.WriteLine(bosluk(23) + "NAKIT: " + bosluk(11 - String.Format("{0:0.00}", toptutarNakit).Length) + String.Format("{0:0.00}", toptutarNakit));
                    textWriter.WriteLine(bosluk(23) + "KKARTI: " + bosluk(11 - String.Format("{0:0.00}", toptutarKrediKarti).Length) + String.Format("{0:0.00}", toptutarKrediKarti));
                    textWriter.WriteLine(bosluk(23) + "CEK: " + bosluk(11 - String.Format("{0:0.00}", toptutarCek).Length) + String.Format("{0:0.00}", toptutarCek));
                    textWriter.WriteLine(bosluk(23) + "SENET: " + bosluk(11 - String.Format("{0:0.00}", toptutarSenet).Length) + String.Format("{0:0.00}", toptutarSenet));
                    // TOPLAM is recomputed here as the sum of the four buckets, not kept as a
                    // separate running total.
                    textWriter.WriteLine(bosluk(23) + "TOPLAM: " + bosluk(11 - String.Format("{0:0.00}", toptutarNakit + toptutarKrediKarti + toptutarCek + toptutarSenet).Length) + String.Format("{0:0.00}", toptutarNakit + toptutarKrediKarti + toptutarCek + toptutarSenet));
            
                    rdrSql.Close();
                    // The single connection serves all three queries of this branch and is closed
                    // once the last reader is done.
                    ceConn.Close();
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
                    textWriter.WriteLine(bosluk(47));
            }
            // The writer must be closed before printing so that all text is flushed to the file
            // the printer routine opens.
            textWriter.Close();

            clsYazdir yazici = new clsYazdir();
            // The string values "0" to "3" select the routine, and the first three also receive
            // 60. Any other value sends nothing, but the file stays on disk.
            if (frmGiris.yazdirmaTipi == "0")
                yazici.direkYazdir0(frmGiris.blueToothPort2, evrakDiz2, 60);
            else if (frmGiris.yazdirmaTipi == "1")
                yazici.direkYazdir1(frmGiris.blueToothPort2, evrakDiz2, 60);
            else if (frmGiris.yazdirmaTipi == "2")
                yazici.direkYazdir2(frmGiris.blueToothPort2, evrakDiz2, 60);
            else if (frmGiris.yazdirmaTipi == "3")
                yazici.YazdirCasio(evrakDiz2, frmGiris.blueToothPort2);
        }
    }
}
