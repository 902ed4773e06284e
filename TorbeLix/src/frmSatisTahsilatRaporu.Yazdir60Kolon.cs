/*
 * Writes a 60-column end-of-day report to a text file and then hands that file to a print routine.
 * The tipi argument picks the report. STOK lists vehicle stock for the salesperson's exit depot
 * and then for the return depot. ZIYARET lists the salesperson's visits on the date chosen in
 * dtpTarih. SATIS lists invoices and waybills with running totals, then returns, then collections
 * summed by payment kind. Each branch opens its own SqlCe connection, and the writer is closed
 * before frmGiris.yazdirmaTipi chooses which clsYazdir method prints the file over
 * frmGiris.blueToothPort2.
 */
namespace TorbeLix
{
    using System;
    using System.Data.SqlServerCe;
    using System.IO;
    using System.Windows.Forms;

    public partial class frmSatisTahsilatRaporu : Form
    {
        private void evrakYazdir60Kolon(string tipi, int yazdirmaTipi)
        {
            string rootpath = frmGiris.evrakDizin;
            // The report path is evrakDizin followed by the member TIPI, not the tipi parameter,
            // so every report kind is written to the same file.
            string path = rootpath + TIPI + ".txt";
            if (!Directory.Exists(rootpath + @"\Sablonlar"))
            {
                Directory.CreateDirectory(rootpath + @"\Sablonlar");
            }
            // Any earlier report at this path is removed so that only the new text gets printed.
            if (File.Exists(path))
            {
                File.Delete(path);
            }
            // Encoding.Default writes in the system's ANSI code page, so characters such as those
            // in the SATIS column header are encoded for that code page.
            TextWriter tw = new StreamWriter(path, false, System.Text.Encoding.Default);
            // A tipi other than STOK, ZIYARET or SATIS writes nothing, yet the empty file is still
            // created and sent to the printer below.
            if (tipi == "STOK")
            {
                tw.WriteLine(bosluk(60));
                // The header uses DateTime.Today and DateTime.Now, not dtpTarih, so it shows when
                // the report was printed. 42 leading characters, "TARIH : " (8) and a 10-character
                // date give 60 columns.
                tw.WriteLine(bosluk(42) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                tw.WriteLine(bosluk(42) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                tw.WriteLine(bosluk(60));
                // 23 + 15 + 22 = 60, which puts the title roughly in the middle of the line.
                tw.WriteLine(bosluk(23) + "GUN SONU RAPORU" + bosluk(22));
                tw.WriteLine(bosluk(60));
                tw.WriteLine("------------------------STOK RAPORU-------------------------");
                tw.WriteLine(" ST KOD  ST ADI                Y.MK     S.MK     K.MK BIRIM ");
                tw.WriteLine("------------------------------------------------------------");
                SqlCeConnection yTcDBEDonemi = new SqlCeConnection(frmGiris.ceConnStringSirket);
                yTcDBEDonemi.Open();
                // SATILAN is derived as loaded minus remaining, so 24 loaded and 6 left prints 18
                // sold. Items with both amounts at zero and the row with stock code '0' are left
                // out.
                string ySorgu = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depo AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                SqlCeCommand yKmtEDonemi = new SqlCeCommand(ySorgu, yTcDBEDonemi);
                // A null depot becomes an empty string, so the query then matches only rows whose
                // DEPOKODU is empty.
                yKmtEDonemi.Parameters.AddWithValue("@depo", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader yDrRaporOku = yKmtEDonemi.ExecuteReader();
                while (yDrRaporOku.Read())
                {
                    // Each text field is padded with bosluk and cut to its width, which truncates
                    // long values. Numbers get bosluk(8 - length) in front so they end at the
                    // column's right edge. The widths 1+7+1+17+1+8+1+8+1+8+1+6 add up to exactly
                    // 60.
                    tw.WriteLine(" " + (yDrRaporOku["STOKKODU"].ToString() + bosluk(7)).Substring(0, 7) + " " + (yDrRaporOku["STOKADI"].ToString() + bosluk(0x11)).Substring(0, 0x11) + " " + (bosluk(8 - yDrRaporOku["YUKLENEN"].ToString().Length) + yDrRaporOku["YUKLENEN"].ToString()).Substring(0, 8) + " " + (bosluk(8 - yDrRaporOku["SATILAN"].ToString().Length) + yDrRaporOku["SATILAN"].ToString()).Substring(0, 8) + " " + (bosluk(8 - yDrRaporOku["KALAN"].ToString().Length) + yDrRaporOku["KALAN"].ToString()).Substring(0, 8) + " " + (yDrRaporOku["USTBIRIMKODU"].ToString() + bosluk(6)).Substring(0, 6));
                }
                // The reader must be closed before the same command runs again below.
                yDrRaporOku.Close();
                tw.WriteLine(bosluk(60));
                tw.WriteLine("---------------------IADE STOK RAPORU-----------------------");
                // The column headings change for the return depot, but the query and the row
                // layout stay the same as in the first table.
                tw.WriteLine(" ST KOD  ST ADI                M.MK     A.MK     T.MK BIRIM ");
                tw.WriteLine("------------------------------------------------------------");
                // The SQL text is the same as above. Only the @depo value changes, to the return
                // depot, so the same command and parameter are reused.
                yKmtEDonemi.CommandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depo AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                yKmtEDonemi.Parameters["@depo"].Value = PlasiyerBilgileri.plasiyeriadeDepo ?? "";
                yDrRaporOku = yKmtEDonemi.ExecuteReader();
                while (yDrRaporOku.Read())
                {
                    tw.WriteLine(" " + (yDrRaporOku["STOKKODU"].ToString() + bosluk(7)).Substring(0, 7) + " " + (yDrRaporOku["STOKADI"].ToString() + bosluk(0x11)).Substring(0, 0x11) + " " + (bosluk(8 - yDrRaporOku["YUKLENEN"].ToString().Length) + yDrRaporOku["YUKLENEN"].ToString()).Substring(0, 8) + " " + (bosluk(8 - yDrRaporOku["SATILAN"].ToString().Length) + yDrRaporOku["SATILAN"].ToString()).Substring(0, 8) + " " + (bosluk(8 - yDrRaporOku["KALAN"].ToString().Length) + yDrRaporOku["KALAN"].ToString()).Substring(0, 8) + " " + (yDrRaporOku["USTBIRIMKODU"].ToString() + bosluk(6)).Substring(0, 6));
                }
                yDrRaporOku.Close();
                // The connection is closed only after both readers are done, because both tables
                // are read through it.
                yTcDBEDonemi.Close();
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
            }
            else if (tipi == "ZIYARET")
            {
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(42) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                tw.WriteLine(bosluk(42) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(23) + "GUN SONU RAPORU" + bosluk(22));
                tw.WriteLine(bosluk(60));
                tw.WriteLine("------------------------ZIYARET RAPORU----------------------");
                tw.WriteLine(" M.KOD ve MUSTERIADI             BELGENO      SAAT       KM.");
                tw.WriteLine("------------------------------------------------------------");
                SqlCeConnection connz = new SqlCeConnection(frmGiris.ceConnStringSirket);
                connz.Open();
                // Rows are filtered by salesperson and by the dtpTarih date, which is put into the
                // SQL as a yyyy-MM-dd literal. They are ordered by KM so the visits print in
                // odometer order.
                object sql = "SELECT Z.MUSTERIKODU, M.UNVAN, (Z.EVRAKSERI+' '+Z.EVRAKSIRA) AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@plasiyer AND Z.TARIH='" + string.Format("{0:yyyy-MM-dd}", this.dtpTarih.Value) + "' ORDER BY Z.KM ASC";
                SqlCeCommand komutz = new SqlCeCommand(Convert.ToString(sql), connz);
                komutz.Parameters.AddWithValue("@plasiyer", frmGiris.plasiyerKodu ?? "");
                SqlCeDataReader rprz = komutz.ExecuteReader();
                while (rprz.Read())
                {
                    // Only BITISSAATI is printed as the visit time, formatted HH:mm:ss. The widths
                    // 1+8+1+22+1+8+1+8+1+9 fill 60 columns, with KM right-aligned in the last 9.
                    tw.WriteLine(" " + (rprz["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + " " + (rprz["UNVAN"].ToString() + bosluk(0x16)).Substring(0, 0x16) + " " + (rprz["BELGENO"].ToString() + bosluk(8)).Substring(0, 8) + " " + (string.Format("{0:HH:mm:ss}", rprz["BITISSAATI"]) + bosluk(8)).Substring(0, 8) + " " + (bosluk(9 - rprz["KM"].ToString().Length) + rprz["KM"].ToString()).Substring(0, 9));
                }
                tw.WriteLine("------------------------------------------------------------");
                rprz.Close();
                connz.Close();
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
            }
            else if (tipi == "SATIS")
            {
                string str5;
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(42) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                tw.WriteLine(bosluk(42) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(23) + "GUN SONU RAPORU" + bosluk(22));
                tw.WriteLine(bosluk(60));
                tw.WriteLine("------------------------SATIS RAPORU------------------------");
                tw.WriteLine(" tıpı ve MUSTERIADI              [N/I]  ARA TOP. GENEL TOP.");
                tw.WriteLine("------------------------------------------------------------");
                SqlCeConnection yTbDBEDonemi = new SqlCeConnection(frmGiris.ceConnStringSirket);
                yTbDBEDonemi.Open();
                // The date is matched as a full 'yyyy-MM-dd 00:00:00' string. Grouping also by
                // EVRAKSERI and EVRAKSIRA yields one summed row per document rather than one per
                // customer.
                string ySorgu = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, SH.NORMALIADE,SH.EVRAKTIPI FROM STOKHAR SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@plasiyer AND SH.TARIH='" + string.Format("{0:yyyy-MM-dd 00:00:00}", this.dtpTarih.Value) + "' AND SH.IPTAL=0 AND SH.EVRAKTIPI IN('FATURA','IRSALIYE') GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SH.NORMALIADE,SH.EVRAKTIPI,SH.EVRAKTIPI,SH.EVRAKSERI,SH.EVRAKSIRA";
                SqlCeCommand yKmtEDonemi = new SqlCeCommand(ySorgu, yTbDBEDonemi);
                yKmtEDonemi.Parameters.AddWithValue("@plasiyer", frmGiris.plasiyerKodu ?? "");
                SqlCeDataReader yDrRaporOku = yKmtEDonemi.ExecuteReader();
                // The four payment totals are declared here but are only filled by the collections
                // query further down.
                float yToplamNakit = 0f;
                float yToplamCek = 0f;
                float yToplamKKarti = 0f;
                float yToplamSenet = 0f;
                float yAraToplam = 0f;
                float yGenelToplam = 0f;
                while (yDrRaporOku.Read())
                {
                    str5 = "N";
                    // Return documents are subtracted from the running totals and marked "I",
                    // while all others are added and marked "N". For example, a 100.00 sale and a
                    // 30.00 return give an ARA TOPLAM of 70.00.
                    if (yDrRaporOku["NORMALIADE"].ToString() == "IADE")
                    {
                        yAraToplam -= float.Parse(yDrRaporOku["ARATOPLAM"].ToString());
                        yGenelToplam -= float.Parse(yDrRaporOku["TOPLAM"].ToString());
                        str5 = "I";
                    }
                    else
                    {
                        yAraToplam += float.Parse(yDrRaporOku["ARATOPLAM"].ToString());
                        yGenelToplam += float.Parse(yDrRaporOku["TOPLAM"].ToString());
                        str5 = "N";
                    }
                    // The layout is 1+8+2+22+1+1+1+10+3+11 = 60. Both amounts use the format 0.00
                    // and are right-aligned in 10 and 11 characters.
                    tw.WriteLine(" " + (yDrRaporOku["EVRAKTIPI"].ToString() + bosluk(8)).Substring(0, 8) + "  " + (yDrRaporOku["UNVAN"].ToString() + bosluk(0x16)).Substring(0, 0x16) + " " + str5 + " " + (bosluk(10 - string.Format("{0:0.00}", yDrRaporOku["ARATOPLAM"]).Length) + string.Format("{0:0.00}", yDrRaporOku["ARATOPLAM"])).Substring(0, 10) + "   " + (bosluk(11 - string.Format("{0:0.00}", yDrRaporOku["TOPLAM"]).Length) + string.Format("{0:0.00}", yDrRaporOku["TOPLAM"])).Substring(0, 11));
                }
                tw.WriteLine(bosluk(60));
                // 37 leading characters, the 11-character label and a 12-character right-aligned
                // amount make 60. The GENEL TOPLAM line reaches the same width with 35 + 14 + 11.
                tw.WriteLine(bosluk(0x25) + "ARA TOPLAM:" + bosluk(12 - string.Format("{0:0.00}", yAraToplam).Length) + string.Format("{0:0.00}", yAraToplam));
                tw.WriteLine(bosluk(0x23) + "GENEL TOPLAM: " + bosluk(11 - string.Format("{0:0.00}", yGenelToplam).Length) + string.Format("{0:0.00}", yGenelToplam));
                yDrRaporOku.Close();
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine("-------------------------IADE RAPORU------------------------");
                tw.WriteLine(" M. KOD ve MUSTERI ADI             TARIH        TOPLAM TUTAR");
                tw.WriteLine("------------------------------------------------------------");
                // Clearing removes @plasiyer, because the returns query below has no parameter.
                // The collections query then adds @plasiyer again without a duplicate name.
                yKmtEDonemi.Parameters.Clear();
                // This returns query has no salesperson filter, so it sums returns for every
                // customer on the chosen date, grouped per customer.
                yKmtEDonemi.CommandText = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.GENELTOPLAM) AS TOPLAM FROM STOKHAR SH, MUSTERI M WHERE SH.MUSTERIKODU=M.MUSTERIKODU AND SH.NORMALIADE='IADE' AND SH.TARIH='" + this.dtpTarih.Value.ToString("yyyy-MM-dd") + "' AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH";
                yDrRaporOku = yKmtEDonemi.ExecuteReader();
                while (yDrRaporOku.Read())
                {
                    // The widths 1+8+2+21+3+10+4+11 give 60 columns, with TARIH printed as
                    // dd.MM.yyyy and the total right-aligned.
                    tw.WriteLine(" " + (yDrRaporOku["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + "  " + (yDrRaporOku["UNVAN"].ToString() + bosluk(0x15)).Substring(0, 0x15) + "   " + (string.Format("{0:dd.MM.yyyy}", yDrRaporOku["TARIH"]) + bosluk(10)).Substring(0, 10) + "    " + (bosluk(11 - yDrRaporOku["TOPLAM"].ToString().Length) + yDrRaporOku["TOPLAM"].ToString()).Substring(0, 11));
                }
                yDrRaporOku.Close();
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine("----------------------TAHSILAT RAPORU-----------------------");
                tw.WriteLine(" M.KOD ve MUSTERIADI              SAAT    TIPI       TUTAR  ");
                tw.WriteLine("------------------------------------------------------------");
                // Only credit movements (HAREKETTURU 'A') of type TAHSILAT with GELENMI not 'E'
                // are read, for this salesperson on the chosen date.
                yKmtEDonemi.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@plasiyer AND CH.TARIH='" + this.dtpTarih.Value.ToString("yyyy-MM-dd") + "'";
                yKmtEDonemi.Parameters.AddWithValue("@plasiyer", frmGiris.plasiyerKodu ?? "");
                yDrRaporOku = yKmtEDonemi.ExecuteReader();
                while (yDrRaporOku.Read())
                {
                    // The layout is 1+8+1+19+1+10+1+8+1+10 = 60. ACIKLAMA is printed as the
                    // payment kind, and KAYITZAMANI is printed as the time.
                    tw.WriteLine(" " + (yDrRaporOku["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + " " + (yDrRaporOku["UNVAN"].ToString() + bosluk(0x13)).Substring(0, 0x13) + " " + (string.Format("{0:HH:mm:ss}", yDrRaporOku["KAYITZAMANI"]) + bosluk(10)).Substring(0, 10) + " " + (yDrRaporOku["ACIKLAMA"].ToString() + bosluk(8)).Substring(0, 8) + " " + (bosluk(10 - string.Format("{0:0.00}", yDrRaporOku["TOPLAM"]).Length) + string.Format("{0:0.00}", yDrRaporOku["TOPLAM"])).Substring(0, 10));
                    // Each row adds to at most one subtotal, chosen by an exact match on ACIKLAMA.
                    // Rows with any other ACIKLAMA are printed but counted in no total.
                    yToplamNakit += (yDrRaporOku["ACIKLAMA"].ToString() == "NAKIT") ? float.Parse(yDrRaporOku["TOPLAM"].ToString()) : 0f;
                    yToplamCek += (yDrRaporOku["ACIKLAMA"].ToString() == "CEK") ? float.Parse(yDrRaporOku["TOPLAM"].ToString()) : 0f;
                    yToplamKKarti += (yDrRaporOku["ACIKLAMA"].ToString() == "KREDIKARTI") ? float.Parse(yDrRaporOku["TOPLAM"].ToString()) : 0f;
                    yToplamSenet += (yDrRaporOku["ACIKLAMA"].ToString() == "SENET") ? float.Parse(yDrRaporOku["TOPLAM"].ToString()) : 0f;
                }
                tw.WriteLine("------------------------------------------------------------");
                // Every summary label ends at column 49 because its leading padding shrinks as the
                // label grows (42+7, 41+8, 44+5), and the 11-character amount then fills the line
                // to 60.
                tw.WriteLine(bosluk(0x2a) + "NAKIT: " + bosluk(11 - string.Format("{0:0.00}", yToplamNakit).Length) + string.Format("{0:0.00}", yToplamNakit));
                tw.WriteLine(bosluk(0x29) + "KKARTI: " + bosluk(11 - string.Format("{0:0.00}", yToplamKKarti).Length) + string.Format("{0:0.00}", yToplamKKarti));
                tw.WriteLine(bosluk(0x2c) + "CEK: " + bosluk(11 - string.Format("{0:0.00}", yToplamCek).Length) + string.Format("{0:0.00}", yToplamCek));
                tw.WriteLine(bosluk(0x2a) + "SENET: " + bosluk(11 - string.Format("{0:0.00}", yToplamSenet).Length) + string.Format("{0:0.00}", yToplamSenet));
                // TOPLAM is the sum of the four subtotals only, so it can be smaller than the sum
                // of the printed rows when other payment kinds appear.
                tw.WriteLine(bosluk(0x29) + "TOPLAM: " + bosluk(11 - string.Format("{0:0.00}", (yToplamNakit + yToplamKKarti) + yToplamCek + yToplamSenet).Length) + string.Format("{0:0.00}", (yToplamNakit + yToplamKKarti) + yToplamCek + yToplamSenet));
                yDrRaporOku.Close();
                yTbDBEDonemi.Close();
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
            }
            // Closing flushes the writer's buffer, so the file on disk is complete before its path
            // is passed to a print method.
            tw.Close();
            clsYazdir ypYazdir = new clsYazdir();
            // The choice comes from frmGiris.yazdirmaTipi, not from the yazdirmaTipi parameter.
            // The values "0" to "2" pass the width 60, "3" uses YazdirCasio without a width, and
            // any other value prints nothing, leaving the file on disk.
            if (frmGiris.yazdirmaTipi == "0")
            {
                ypYazdir.direkYazdir0(frmGiris.blueToothPort2, path, 60);
            }
            else if (frmGiris.yazdirmaTipi == "1")
            {
                ypYazdir.direkYazdir1(frmGiris.blueToothPort2, path, 60);
            }
            else if (frmGiris.yazdirmaTipi == "2")
            {
                ypYazdir.direkYazdir2(frmGiris.blueToothPort2, path, 60);
            }
            else if (frmGiris.yazdirmaTipi == "3")
            {
                ypYazdir.YazdirCasio(path, frmGiris.blueToothPort2);
            }
        }
    }
}
