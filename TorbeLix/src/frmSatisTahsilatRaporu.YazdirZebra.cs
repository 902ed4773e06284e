/*
 * Builds one of three end-of-day text reports (STOK, ZIYARET or SATIS, chosen by tipi) in a text
 * file under frmGiris.evrakDizin, then hands that file to a clsYazdir print routine. Each branch
 * writes a fixed header and opens a SqlCeConnection on frmGiris.ceConnStringSirket. It then runs
 * one or more parameterised queries and writes every row as two fixed-width lines, built by
 * padding with bosluk and cutting with Substring. The writer is closed before printing, because
 * the print routines receive only the file name. frmGiris.yazdirmaTipi decides which print routine
 * runs.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.IO;

namespace TorbeLix
{
    public partial class frmSatisTahsilatRaporu : Form
    {
        private void evrakYazdirZebraMZ320(string tipi, int yazdirmaTipi)
        {
            // The connection, command and reader are set up separately inside each branch. A tipi
            // that matches none of the three branches still creates an empty file and sends it to
            // the printer.
            SqlCeConnection baglan;
            SqlCeCommand komut;
            SqlCeDataReader dr;
            String sql;

            string dizin = frmGiris.evrakDizin;
            // The file name is dizin, TIPI and ".txt" joined directly, with no separator inserted
            // here.
            string dosyaAdi = dizin + TIPI + ".txt";

            if (!Directory.Exists(dizin + "\\Sablonlar"))
            {
                Directory.CreateDirectory(dizin + "\\Sablonlar");
            }

            // Deleting any earlier report with the same name means each run starts from an empty
            // file. The writer below also opens with append set to false.
            if (File.Exists(dosyaAdi))
            {
                File.Delete(dosyaAdi);
            }

            // Encoding.Default writes the text in the device's default code page, not UTF-8.
            TextWriter txtYaz = new StreamWriter(dosyaAdi, false, System.Text.Encoding.Default);

            if (tipi == "STOK")
            {
                txtYaz.WriteLine(bosluk(47));
                // The header shows the current date and time. The ZIYARET and SATIS queries
                // instead filter on dtpTarih.Value, so the printed date can differ from the
                // reported day.
                txtYaz.WriteLine(bosluk(23) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                txtYaz.WriteLine(bosluk(23) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(23) + "GUN SONU RAPORU" + bosluk(9));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine("------------------STOK RAPORU------------------");
                txtYaz.WriteLine(" ST KOD  ST ADI   Y.MK     S.MK     K.MK BIRIM ");
                txtYaz.WriteLine("-----------------------------------------------");
                baglan = new SqlCeConnection(frmGiris.ceConnStringSirket);
                baglan.Open();

                // Reads the stock rows of the salesperson's exit depot. SATILAN is loaded minus
                // remaining, so loaded 20 with 5 left prints 15. Rows with both loaded and
                // remaining at zero are dropped, and so is stock code '0'.
                sql = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depo AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";//satış
                komut = new SqlCeCommand(sql, baglan);
                komut.Parameters.AddWithValue("@depo", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                dr = komut.ExecuteReader();

                while (dr.Read())
                {
                    // First line of an item: the stock code is padded then cut to exactly 7
                    // characters, and the name to 38, so long names are truncated.
                    txtYaz.WriteLine(" " + (dr["STOKKODU"].ToString() + bosluk(7)).Substring(0, 7) + " " +
                    (dr["STOKADI"].ToString() + bosluk(38)).Substring(0, 38));
                    // Each quantity is right-aligned in 8 characters by putting bosluk(8 - length)
                    // in front and cutting to 8. For example, "12.5" gets bosluk(4) before it.
                    txtYaz.WriteLine(" " + (bosluk(8 - dr["YUKLENEN"].ToString().Length) + dr["YUKLENEN"].ToString()).Substring(0, 8) + " " +
                    (bosluk(8 - dr["SATILAN"].ToString().Length) + dr["SATILAN"].ToString()).Substring(0, 8) + " " +
                    (bosluk(8 - dr["KALAN"].ToString().Length) + dr["KALAN"].ToString()).Substring(0, 8) + " " +
                    (dr["USTBIRIMKODU"].ToString() + bosluk(6)).Substring(0, 6));
                }

                // The reader is closed before the same command object runs its second query.
                dr.Close();

                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine("---------------IADE STOK RAPORU-----------------");
                txtYaz.WriteLine(" ST KOD  ST ADI    M.MK     A.MK     T.MK BIRIM ");
                txtYaz.WriteLine("------------------------------------------------");

                // The SQL text is the same as the first block. Only the @depo value changes, to
                // plasiyeriadeDepo, so the same three quantities print under the M.MK/A.MK/T.MK
                // headings.
                komut.CommandText = "SELECT STOKKODU, " +
                "STOKADI, " +
                "YUKLENENMIKTAR AS YUKLENEN, " +
                "(YUKLENENMIKTAR-MIKTAR) AS SATILAN, " +
                "MIKTAR AS KALAN, " +
                "USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depo AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                // Clearing the parameters first stops a second @depo from being added next to the
                // old one.
                komut.Parameters.Clear();
                komut.Parameters.AddWithValue("@depo", PlasiyerBilgileri.plasiyeriadeDepo ?? "");
                dr = komut.ExecuteReader();

                while (dr.Read())
                {
                    txtYaz.WriteLine(" " + (dr["STOKKODU"].ToString() + bosluk(7)).Substring(0, 7) + " " +
                    (dr["STOKADI"].ToString() + bosluk(38)).Substring(0, 38));
                    txtYaz.WriteLine(" " + (bosluk(8 - dr["YUKLENEN"].ToString().Length) + dr["YUKLENEN"].ToString()).Substring(0, 8) + " " +
                    (bosluk(8 - dr["SATILAN"].ToString().Length) + dr["SATILAN"].ToString()).Substring(0, 8) + " " +
                    (bosluk(8 - dr["KALAN"].ToString().Length) + dr["KALAN"].ToString()).Substring(0, 8) + " " +
                    (dr["USTBIRIMKODU"].ToString() + bosluk(6)).Substring(0, 6));
                }

                dr.Close();
                // The connection stays open across both readers and closes only after the return
                // depot section.
                baglan.Close();

                // Trailing padded lines end the report with empty space after the last item.
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
            }
            else if (tipi == "ZIYARET")
            {
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(23) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                txtYaz.WriteLine(bosluk(23) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                txtYaz.WriteLine(bosluk(23));
                txtYaz.WriteLine(bosluk(23) + "GUN SONU RAPORU" + bosluk(9));
                txtYaz.WriteLine(bosluk(23));
                txtYaz.WriteLine("------------------ZIYARET RAPORU---------------");
                txtYaz.WriteLine(" M.KOD ve UNVAN     BELGENO      SAAT       KM.");
                txtYaz.WriteLine("-----------------------------------------------");
                baglan = new SqlCeConnection(frmGiris.ceConnStringSirket);
                baglan.Open();
                // Joins each visit to its customer for this salesperson and day. The date is
                // passed as a yyyy-MM-dd string, and rows are ordered by KM ascending, so visits
                // list in odometer order.
                sql = "SELECT Z.MUSTERIKODU, M.UNVAN, " +
                        "(Z.EVRAKSERI+' '+Z.EVRAKSIRA) AS BELGENO, " +
                        "Z.BASLANGICSAATI, " +
                        "Z.BITISSAATI, " +
                        "Z.KM " +
                        "FROM ZIYARET Z, MUSTERI M " +
                        "WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@plasiyer " +
                        "AND Z.TARIH=@tarih ORDER BY Z.KM ASC";
                komut = new SqlCeCommand(sql, baglan);
                komut.Parameters.AddWithValue("@plasiyer", frmGiris.plasiyerKodu ?? "");
                komut.Parameters.AddWithValue("@tarih", string.Format("{0:yyyy-MM-dd}", dtpTarih.Value));
                dr = komut.ExecuteReader();

                while (dr.Read())
                {
                    // First line of a visit: the customer code is fitted to 8 characters and the
                    // title to 37.
                    txtYaz.WriteLine(" " + (dr["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + " " +
                    (dr["UNVAN"].ToString() + bosluk(37)).Substring(0, 37));
                    // BELGENO is EVRAKSERI and EVRAKSIRA joined with a space, cut to 8 characters.
                    // The end time is formatted HH:mm:ss, and KM is right-aligned in 9 characters.
                    txtYaz.WriteLine(" " + (dr["BELGENO"].ToString() + bosluk(8)).Substring(0, 8) + " " +
                    (string.Format("{0:HH:mm:ss}", dr["BITISSAATI"]) + bosluk(8)).Substring(0, 8) + " " +
                    (bosluk(9 - dr["KM"].ToString().Length) + dr["KM"].ToString()).Substring(0, 9));
                }

                // This closing rule and the blank lines after it are 60 characters wide, wider
                // than the 47-character header.
                txtYaz.WriteLine("------------------------------------------------------------");
                dr.Close();
                baglan.Close();
                txtYaz.WriteLine(bosluk(60));
                txtYaz.WriteLine(bosluk(60));
                txtYaz.WriteLine(bosluk(60));
                txtYaz.WriteLine(bosluk(60));
            }
            else if (tipi == "SATIS")
            {
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(23) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                txtYaz.WriteLine(bosluk(23) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(23) + "GUN SONU RAPORU" + bosluk(9));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine("------------------SATIS RAPORU-----------------");
                txtYaz.WriteLine(" M.KOD ve UNVAN      [N/I]  ARA TOP. GENEL TOP.");
                txtYaz.WriteLine("-----------------------------------------------");
                baglan = new SqlCeConnection(frmGiris.ceConnStringSirket);
                baglan.Open();
                // Sums sales per customer, date and NORMALIADE, so a customer with both normal
                // sales and returns that day produces two rows. IPTAL=0 leaves out cancelled
                // documents.
                sql = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, SH.NORMALIADE FROM STOKHAR SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU " +
                "AND SH.PLASIYERKODU=@plasiyer AND SH.TARIH=@tarih AND SH.IPTAL=0 " +
                "GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SH.NORMALIADE";
                komut = new SqlCeCommand(sql, baglan);
                komut.Parameters.AddWithValue("@plasiyer", frmGiris.plasiyerKodu ?? "");
                komut.Parameters.AddWithValue("@tarih", string.Format("{0:yyyy-MM-dd}", dtpTarih.Value));
                dr = komut.ExecuteReader();
                // The four payment totals stay at zero through the sales loop and are filled only
                // in the collection section further down.
                float nakit = 0, cek = 0, kkarti = 0, senet = 0, aratopSatis = 0, toplamSatis = 0;
                String normalIade = "";
                while (dr.Read())
                {
                    normalIade = "N";
                    // Return rows are subtracted from the running totals and marked "I". Every
                    // other NORMALIADE value counts as a sale marked "N". For example, a 100 sale
                    // and a 30 return leave aratopSatis at 70.
                    if (dr["NORMALIADE"].ToString() == "IADE")
                    {
                        aratopSatis -= float.Parse(dr["ARATOPLAM"].ToString());
                        toplamSatis -= float.Parse(dr["TOPLAM"].ToString());
                        normalIade = "I";
                    }
                    else
                    {
                        aratopSatis += float.Parse(dr["ARATOPLAM"].ToString());
                        toplamSatis += float.Parse(dr["TOPLAM"].ToString());
                        normalIade = "N";
                    }
                    txtYaz.WriteLine(" " + (dr["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + "  " +
                    (dr["UNVAN"].ToString() + bosluk(37)).Substring(0, 37));
                    // Second line of a sale: the N/I marker, then ARATOPLAM right-aligned in 10
                    // characters and TOPLAM in 11, both with two decimals.
                    txtYaz.WriteLine(" " + normalIade + " " +
                    (bosluk(10 - string.Format("{0:0.00}", dr["ARATOPLAM"]).Length) + string.Format("{0:0.00}", dr["ARATOPLAM"])).Substring(0, 10) + "   " +
                    (bosluk(11 - string.Format("{0:0.00}", dr["TOPLAM"]).Length) + string.Format("{0:0.00}", dr["TOPLAM"])).Substring(0, 11));
                }
                txtYaz.WriteLine(bosluk(47));
                // Each total is padded so its digits end at a fixed column. For example, 70
                // formats as "70.00", five characters, so bosluk(7) goes in front of it.
                txtYaz.WriteLine(bosluk(23) + "ARA TOPLAM:" + bosluk(12 - string.Format("{0:0.00}", aratopSatis).Length) + string.Format("{0:0.00}", aratopSatis));
                txtYaz.WriteLine(bosluk(23) + "GENEL TOPLAM:" + bosluk(11 - string.Format("{0:0.00}", toplamSatis).Length) + string.Format("{0:0.00}", toplamSatis));
                dr.Close();
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine("-------------------IADE RAPORU-----------------");
                txtYaz.WriteLine(" M. KOD ve UNVAN      TARIH        TOPLAM TUTAR");
                txtYaz.WriteLine("-----------------------------------------------");
                // Filters on date, IPTAL and NORMALIADE='IADE' only, with no salesperson
                // condition, so it lists returns of every salesperson for that date.
                komut.CommandText = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.GENELTOPLAM) AS TOPLAM FROM STOKHAR SH, MUSTERI M WHERE SH.MUSTERIKODU=M.MUSTERIKODU AND SH.NORMALIADE='IADE' AND SH.TARIH=@tarih AND SH.IPTAL=0 " +
                "GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH";
                komut.Parameters.Clear();
                komut.Parameters.AddWithValue("@tarih", dtpTarih.Value.ToString("yyyy-MM-dd"));
                dr = komut.ExecuteReader();
                while (dr.Read())
                {
                    txtYaz.WriteLine(" " + (dr["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + "  " +
                    (dr["UNVAN"].ToString() + bosluk(37)).Substring(0, 37));
                    // The date is printed as dd.MM.yyyy in 10 characters. TOPLAM uses its raw
                    // ToString, not the 0.00 format, right-aligned in 11.
                    txtYaz.WriteLine(" " + (string.Format("{0:dd.MM.yyyy}", dr["TARIH"]) + bosluk(10)).Substring(0, 10) + "    " +
                    (bosluk(11 - dr["TOPLAM"].ToString().Length) + dr["TOPLAM"].ToString()).Substring(0, 11));
                }
                dr.Close();

                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine("----------------TAHSILAT RAPORU----------------");
                txtYaz.WriteLine(" M.KOD ve UNVAN      SAAT    TIPI       TUTAR  ");
                txtYaz.WriteLine("-----------------------------------------------");
                // Collections are CARIHAREKETLER rows with EVRAKTIPI 'TAHSILAT', HAREKETTURU 'A'
                // and GELENMI not 'E', for this salesperson and date. ACIKLAMA holds the payment
                // type and ALACAK the amount.
                komut.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M " +
                    "WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@plasiyer AND CH.TARIH=@tarih";
                komut.Parameters.Clear();
                komut.Parameters.AddWithValue("@plasiyer", frmGiris.plasiyerKodu ?? "");
                komut.Parameters.AddWithValue("@tarih", dtpTarih.Value.ToString("yyyy-MM-dd"));
                dr = komut.ExecuteReader();

                while (dr.Read())
                {
                    txtYaz.WriteLine(" " + (dr["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + " " +
                    (dr["UNVAN"].ToString() + bosluk(37)).Substring(0, 37));
                    // Record time in a 10-character field, payment type cut to 8, and the amount
                    // right-aligned in 10 with two decimals.
                    txtYaz.WriteLine(" " + (string.Format("{0:HH:mm:ss}", dr["KAYITZAMANI"]) + bosluk(10)).Substring(0, 10) + " " +
                    (dr["ACIKLAMA"].ToString() + bosluk(8)).Substring(0, 8) + " " +
                    (bosluk(10 - string.Format("{0:0.00}", dr["TOPLAM"]).Length) + string.Format("{0:0.00}", dr["TOPLAM"])).Substring(0, 10));

                    // Each row adds to at most one bucket, by exact match on ACIKLAMA. A row with
                    // any other type is printed but counted in no bucket, so it is also missing
                    // from the TOPLAM line.
                    nakit += dr["ACIKLAMA"].ToString() == "NAKIT" ? float.Parse(dr["TOPLAM"].ToString()) : 0;
                    cek += dr["ACIKLAMA"].ToString() == "CEK" ? float.Parse(dr["TOPLAM"].ToString()) : 0;
                    kkarti += dr["ACIKLAMA"].ToString() == "KREDIKARTI" ? float.Parse(dr["TOPLAM"].ToString()) : 0;
                    senet += dr["ACIKLAMA"].ToString() == "SENET" ? float.Parse(dr["TOPLAM"].ToString()) : 0;
                }
                txtYaz.WriteLine("------------------------------------------------------------");
                txtYaz.WriteLine(bosluk(23) + "NAKIT: " + bosluk(11 - string.Format("{0:0.00}", nakit).Length) + string.Format("{0:0.00}", nakit));
                txtYaz.WriteLine(bosluk(23) + "KKARTI: " + bosluk(11 - string.Format("{0:0.00}", kkarti).Length) + string.Format("{0:0.00}", kkarti));
                txtYaz.WriteLine(bosluk(23) + "CEK: " + bosluk(11 - string.Format("{0:0.00}", cek).Length) + string.Format("{0:0.00}", cek));
                txtYaz.WriteLine(bosluk(23) + "SENET: " + bosluk(11 - string.Format("{0:0.00}", senet).Length) + string.Format("{0:0.00}", senet));
                // TOPLAM is recomputed as the sum of the four buckets rather than kept separately.
                txtYaz.WriteLine(bosluk(23) + "TOPLAM: " + bosluk(11 - string.Format("{0:0.00}", nakit + kkarti + cek + senet).Length) + string.Format("{0:0.00}", nakit + kkarti + cek + senet));
                dr.Close();
                // One connection serves all three SATIS queries and is closed only after the last
                // reader.
                baglan.Close();
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
                txtYaz.WriteLine(bosluk(47));
            }

            // Closing flushes the buffered text to disk before the file is passed on by name.
            txtYaz.Close();

            clsYazdir clsY = new clsYazdir();

            // yazdirmaTipi values "0" to "3" each pick one clsYazdir routine on
            // frmGiris.blueToothPort2. Any other value leaves the report on disk without printing
            // it.
            if (frmGiris.yazdirmaTipi == "0")
            {
                clsY.direkYazdir0(frmGiris.blueToothPort2, dosyaAdi, 60);
            }
            else if (frmGiris.yazdirmaTipi == "1")
            {
                clsY.direkYazdir1(frmGiris.blueToothPort2, dosyaAdi, 60);
            }
            else if (frmGiris.yazdirmaTipi == "2")
            {
                clsY.direkYazdir2(frmGiris.blueToothPort2, dosyaAdi, 60);
            }
            else if (frmGiris.yazdirmaTipi == "3")
            {
                // The YazdirCasio variant takes the file name first and the port second, and
                // receives no third argument.
                clsY.YazdirCasio(dosyaAdi, frmGiris.blueToothPort2);
            }
        }
    }
}
