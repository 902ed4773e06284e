/*
 * Writes an end-of-day report of one of three kinds, STOK, ZIYARET or SATIS, into a text file and
 * then sends that file to a print routine. evrakYazdirJolimark builds the file path from
 * frmGiris.evrakDizin and rewrites the file from scratch. It fills the file with fixed-width lines
 * whose rows come from SQL Server CE queries on the company database named by
 * frmGiris.ceConnStringSirket. Each section opens its own connection and reuses one command and
 * one reader variable across several queries, closing each reader before the next one runs. After
 * the writer is closed, frmGiris.yazdirmaTipi picks which clsYazdir method receives the file
 * together with frmGiris.blueToothPort2.
 */
using System;
using System.Data.SqlServerCe;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Text;

namespace TorbeLix
{
    /// <summary>
    /// Satış raporunun gösterildiği sınıftır.
    /// </summary>
    public partial class frmSatisTahsilatRaporu : System.Windows.Forms.Form
    {
        

        
        /// <summary>
        /// tipi selects the report body. Any value other than STOK, ZIYARET or SATIS leaves the
        /// file empty, yet the file is still created and handed to the print routine.
        /// </summary>
        private void evrakYazdirJolimark (String tipi, int yazdirmaTipi) {
            String dizin = frmGiris.evrakDizin;
            String filePath = dizin + TIPI + ".txt";
            // Ensures a Sablonlar subfolder exists under the document folder. The report file
            // itself is written directly in dizin, not in that subfolder.
            if (!System.IO.Directory.Exists(dizin + "\\Sablonlar")) {
               System.IO.Directory.CreateDirectory(dizin + "\\Sablonlar");
            }
            // Any previous report at the same path is removed, so each call starts from an empty
            // file.
            if (System.IO.File.Exists(filePath)) {
                System.IO.File.Delete(filePath);
            }
            System.IO.TextWriter tw = null;
            // Encoding.Default writes the text in the system's default code page rather than
            // UTF-8.
            tw = new System.IO.StreamWriter(filePath, false, System.Text.Encoding.Default);
            if (tipi == "STOK") {                
                // The header shows today's date and the current time, while the queries below use
                // the date picked in dtpTarih, so the two can differ.
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(42)+"TARIH : "+String.Format ("{0:dd.MM.yyyy}", DateTime.Today));
                tw.WriteLine(bosluk(42)+"SAAT  : "+String.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(23)+"GUN SONU RAPORU" + bosluk(22));
                tw.WriteLine(bosluk(60));
                tw.WriteLine("------------------------STOK RAPORU-------------------------");
                tw.WriteLine(@" ST KOD  ST ADI                Y.MK     S.MK     K.MK BIRIM ");
                tw.WriteLine(@"------------------------------------------------------------");
                SqlCeConnection objConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                objConn.Open();
                // Rows where both the loaded and the remaining quantity are zero are skipped, as
                // is stock code '0'. SATILAN is loaded minus remaining: loaded 10 and remaining 3
                // gives 7.
                String strSQL = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depo AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                SqlCeCommand objCmd = new SqlCeCommand(strSQL, objConn);
                objCmd.Parameters.AddWithValue("@depo", PlasiyerBilgileri.plasiyerCikisDepo ?? String.Empty);
                SqlCeDataReader objRd = objCmd.ExecuteReader();
                while (objRd.Read())
                {
                    // Each text column is the value followed by bosluk filler and then cut by
                    // Substring to a fixed width, so a stock name longer than 17 characters is
                    // truncated. Numeric columns put the filler first, which right-aligns the
                    // quantity inside 8 characters.
                    tw.WriteLine (" "+(objRd["STOKKODU"].ToString()+bosluk(12)).Substring(0,12)+" "+(objRd["STOKADI"].ToString()+bosluk(17)).Substring(0,17)+
                        " "+(bosluk(8-objRd["YUKLENEN"].ToString().Length)+objRd["YUKLENEN"].ToString()).Substring(0,8)+" "+
                        (bosluk(8-objRd["SATILAN"].ToString().Length)+objRd["SATILAN"].ToString()).Substring(0,8)+" "+
                        (bosluk(8-objRd["KALAN"].ToString().Length)+objRd["KALAN"].ToString()).Substring(0,8)+" "+
                        (objRd["USTBIRIMKODU"].ToString() + bosluk(6)).Substring(0,6));
                }
                // The reader is closed here because the same command is executed again below.
                objRd.Close();
                tw.WriteLine (bosluk(60));
                tw.WriteLine(@"---------------------IADE STOK RAPORU-----------------------");
                tw.WriteLine(@" ST KOD  ST ADI                M.MK     A.MK     T.MK BIRIM ");
                tw.WriteLine(@"------------------------------------------------------------");
                // The query text is the same as in the first section and only the @depo value
                // changes, to the return depot. The columns therefore keep their meanings even
                // though the header labels differ.
                objCmd.CommandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depo AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                // The existing parameter object is reused by name instead of adding a second
                // @depo.
                objCmd.Parameters["@depo"].Value = PlasiyerBilgileri.plasiyeriadeDepo ?? String.Empty;
                objRd = objCmd.ExecuteReader();
                while (objRd.Read())
                {
                    tw.WriteLine (" "+(objRd["STOKKODU"].ToString()+bosluk(12)).Substring(0,12)+" "+(objRd["STOKADI"].ToString()+bosluk(17)).Substring(0,17)+
                        " "+(bosluk(8-objRd["YUKLENEN"].ToString().Length)+objRd["YUKLENEN"].ToString()).Substring(0,8)+" "+
                        (bosluk(8-objRd["SATILAN"].ToString().Length)+objRd["SATILAN"].ToString()).Substring(0,8)+" "+
                        (bosluk(8-objRd["KALAN"].ToString().Length) + objRd["KALAN"].ToString()).Substring(0, 8) + " " +
                        (objRd["USTBIRIMKODU"].ToString() + bosluk(6)).Substring(0,6));
                }
                objRd.Close();
                objConn.Close();
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
            }
            else if (tipi == "ZIYARET") {
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(42)+"TARIH : "+String.Format ("{0:dd.MM.yyyy}", DateTime.Today));
                tw.WriteLine(bosluk(42)+"SAAT  : "+String.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(23)+"GUN SONU RAPORU" + bosluk(22));
                tw.WriteLine(bosluk(60));
                tw.WriteLine("------------------------ZIYARET RAPORU----------------------");
                tw.WriteLine(@" M.KOD ve MUSTERIADI             BELGENO      SAAT       KM.");
                tw.WriteLine(@"------------------------------------------------------------");
                SqlCeConnection objConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                objConn.Open();
                // The selected date is inlined as a yyyy-MM-dd string literal, while the
                // salesperson code is passed as a parameter. Visits come out in increasing KM
                // order.
                String strSQL = "SELECT Z.MUSTERIKODU, M.UNVAN, (Z.EVRAKSERI+' '+Z.EVRAKSIRA) AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@plasiyer AND Z.TARIH='"+String.Format ("{0:yyyy-MM-dd}", dtpTarih.Value) + "' ORDER BY Z.KM ASC";
                SqlCeCommand objCmd = new SqlCeCommand(strSQL, objConn);
                objCmd.Parameters.AddWithValue("@plasiyer", frmGiris.plasiyerKodu ?? String.Empty);
                SqlCeDataReader objRd = objCmd.ExecuteReader();
                while (objRd.Read())
                {
                    // Only BITISSAATI is printed under SAAT, formatted as HH:mm:ss. BELGENO is the
                    // series and the sequence joined by a space and cut to 8 characters, and KM is
                    // right-aligned in 9.
                    tw.WriteLine (" "+(objRd["MUSTERIKODU"].ToString()+bosluk(8)).Substring(0,8)+" "+(objRd["UNVAN"].ToString()+bosluk(22)).Substring(0,22)+
                        " "+(objRd["BELGENO"].ToString()+bosluk(8)).Substring(0,8)+" "+
                        (String.Format("{0:HH:mm:ss}", objRd["BITISSAATI"])+bosluk(8)).Substring(0,8)+" "+
                        (bosluk(9-objRd["KM"].ToString().Length)+objRd["KM"].ToString()).Substring(0,9));
                }
                tw.WriteLine (@"------------------------------------------------------------");
                objRd.Close();
                objConn.Close();
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
            } else if (tipi == "SATIS") {
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(42)+"TARIH : "+String.Format ("{0:dd.MM.yyyy}", DateTime.Today));
                tw.WriteLine(bosluk(42)+"SAAT  : "+String.Format("{0:HH:mm}", DateTime.Now) + bosluk(5));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(23)+"GUN SONU RAPORU" + bosluk(22));
                tw.WriteLine(bosluk(60));
                tw.WriteLine("-----------------------------SATIS RAPORU-----------------------------");
                tw.WriteLine(@" M.KOD ve MUSTERIADI                        [N/I]  ARA TOP. GENEL TOP.");
                tw.WriteLine(@"----------------------------------------------------------------------");
                SqlCeConnection objConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                objConn.Open();
                // Sales lines for the salesperson and the chosen date, excluding cancelled ones
                // (IPTAL=0), are summed per customer, date and NORMALIADE. A customer with both
                // sales and returns therefore appears on two rows.
                String strSQL = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, SH.NORMALIADE FROM STOKHAR SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@plasiyer AND SH.TARIH='"+String.Format ("{0:yyyy-MM-dd}", dtpTarih.Value)+"' AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SH.NORMALIADE,SH.TARIH";
                SqlCeCommand objCmd = new SqlCeCommand(strSQL, objConn);
                objCmd.Parameters.AddWithValue("@plasiyer", frmGiris.plasiyerKodu ?? String.Empty);
                SqlCeDataReader objRd = objCmd.ExecuteReader();
                // nakitToplam, cekToplam, kreditKartiToplam and toplamOdenen are filled later by
                // the TAHSILAT loop, and toplamOdenen holds the SENET total.
                float nakitToplam = 0, cekToplam = 0, kreditKartiToplam = 0, toplamOdenen = 0;
                // These are running totals of the sales rows, in which returns count negatively.
                float aratoplammik = 0, gnltplammik = 0;
                String normalIade;
                while (objRd.Read())
                {
                    normalIade = "N";
                    // A group marked IADE is subtracted and flagged I, and every other value
                    // counts as a sale. For example, a 100.00 sale row and a 30.00 return row give
                    // an ARA TOPLAM of 70.00.
                    if (objRd["NORMALIADE"].ToString() == "IADE") {
                        aratoplammik -= float.Parse (objRd["ARATOPLAM"].ToString());
                        gnltplammik -= float.Parse(objRd["TOPLAM"].ToString());
                        normalIade = "I";
                    }else {
                        aratoplammik += float.Parse (objRd["ARATOPLAM"].ToString());
                        gnltplammik += float.Parse(objRd["TOPLAM"].ToString());
                        normalIade = "N";
                    }
                    tw.WriteLine(" "+(objRd["MUSTERIKODU"].ToString()+bosluk(18)).Substring(0,18)+"  "+(objRd["UNVAN"].ToString()+bosluk(22)).Substring(0,22)+" "+normalIade+" "+(bosluk(10-String.Format ("{0:0.00}", objRd["ARATOPLAM"]).Length)+String.Format ("{0:0.00}",objRd["ARATOPLAM"])).Substring(0,10)+"   "+(bosluk(11-String.Format ("{0:0.00}", objRd["TOPLAM"]).Length)+String.Format ("{0:0.00}",objRd["TOPLAM"])).Substring(0,11));
                }
                tw.WriteLine (bosluk(60));
                // The 37 filler characters, the 11-character label and the 12-character amount
                // field add up to 60 columns. The other total lines below also add up to 60, for
                // example 42 + 7 + 11 for NAKIT.
                tw.WriteLine(bosluk(37)+"ARA TOPLAM:"+bosluk(12-String.Format ("{0:0.00}", aratoplammik).Length)+String.Format ("{0:0.00}",aratoplammik));
                tw.WriteLine(bosluk(35)+"GENEL TOPLAM: "+bosluk(11-String.Format ("{0:0.00}", gnltplammik).Length)+String.Format ("{0:0.00}",gnltplammik));
                objRd.Close();
                tw.WriteLine(bosluk(60));
                tw.WriteLine(bosluk(60));
                tw.WriteLine(@"-------------------------IADE RAPORU------------------------");
                tw.WriteLine(@" M. KOD ve MUSTERI ADI             TARIH        TOPLAM TUTAR");
                tw.WriteLine(@"------------------------------------------------------------");
                // This query filters only by IADE, the chosen date and IPTAL=0, with no
                // salesperson condition. It groups returns per customer and date.
                objCmd.CommandText = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.GENELTOPLAM) AS TOPLAM FROM STOKHAR SH, MUSTERI M WHERE SH.MUSTERIKODU=M.MUSTERIKODU AND SH.NORMALIADE='IADE' AND SH.TARIH='" + dtpTarih.Value.ToString ("yyyy-MM-dd") + "' AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN,SH.TARIH";
                // The parameter list is cleared so the command carries no @plasiyer for a query
                // that uses none. The parameter is added back for the TAHSILAT query.
                objCmd.Parameters.Clear();
                objRd = objCmd.ExecuteReader();
                while (objRd.Read()) {
                    // TARIH is printed twice: once as a date column and once, after the total, as
                    // a time cut to 10 characters.
                    tw.WriteLine (" "+(objRd["MUSTERIKODU"].ToString()+bosluk(18)).Substring(0,18)+"  "+(objRd["UNVAN"].ToString()+bosluk(21)).Substring(0,21)+"   "+(String.Format ("{0:dd.MM.yyyy}", objRd["TARIH"])+bosluk(10)).Substring(0,10)+"    "+(bosluk(11-objRd["TOPLAM"].ToString().Length)+objRd["TOPLAM"].ToString()).Substring(0,11)+(String.Format ("{0:HH:mm:ss}", objRd["TARIH"])+bosluk(10)).Substring(0,10));
                }
                objRd.Close();
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
                tw.WriteLine(@"----------------------TAHSILAT RAPORU-----------------------");
                tw.WriteLine(@" M.KOD ve MUSTERIADI              SAAT    TIPI       TUTAR  ");
                tw.WriteLine("------------------------------------------------------------");
                // Collections are CARIHAREKETLER rows of document type TAHSILAT with movement type
                // A and GELENMI not equal to E, for the salesperson and the chosen date.
                objCmd.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@plasiyer AND CH.TARIH='" + dtpTarih.Value.ToString("yyyy-MM-dd") + "'";
                objCmd.Parameters.AddWithValue("@plasiyer", frmGiris.plasiyerKodu ?? String.Empty);
                objRd = objCmd.ExecuteReader();
                while (objRd.Read()) {
                    tw.WriteLine(" " + (objRd["MUSTERIKODU"].ToString() + bosluk(8)).Substring(0, 8) + " " + (objRd["UNVAN"].ToString() + bosluk(19)).Substring(0, 19) + " " +
                        (String.Format ("{0:HH:mm:ss}", objRd["KAYITZAMANI"]) + bosluk(10)).Substring(0, 10) + " " +
                        (objRd["ACIKLAMA"].ToString() + bosluk(8)).Substring(0, 8) + " " +
                        (bosluk(10 - String.Format ("{0:0.00}", objRd["TOPLAM"]).Length) + String.Format ("{0:0.00}", objRd["TOPLAM"])).Substring(0, 10));
                    // ACIKLAMA decides which total a payment joins: NAKIT, CEK, KREDIKARTI or
                    // SENET. A row with any other value is printed but added to no total.
                    nakitToplam += objRd["ACIKLAMA"].ToString() == "NAKIT" ? float.Parse (objRd["TOPLAM"].ToString()) : 0;
                    cekToplam += objRd["ACIKLAMA"].ToString() == "CEK" ? float.Parse(objRd["TOPLAM"].ToString()) : 0;
                    kreditKartiToplam += objRd["ACIKLAMA"].ToString() == "KREDIKARTI" ? float.Parse(objRd["TOPLAM"].ToString()) : 0;
                    toplamOdenen += objRd["ACIKLAMA"].ToString() == "SENET" ? float.Parse(objRd["TOPLAM"].ToString()) : 0;
                }
                tw.WriteLine("------------------------------------------------------------");
                tw.WriteLine(bosluk(42) + "NAKIT: " + bosluk(11 - String.Format ("{0:0.00}", nakitToplam).Length) + String.Format ("{0:0.00}", nakitToplam));
                tw.WriteLine(bosluk(41) + "KKARTI: " + bosluk(11 - String.Format ("{0:0.00}", kreditKartiToplam).Length) + String.Format ("{0:0.00}", kreditKartiToplam));
                tw.WriteLine(bosluk(44) + "CEK: " + bosluk(11 - String.Format ("{0:0.00}", cekToplam).Length) + String.Format ("{0:0.00}", cekToplam));
                tw.WriteLine(bosluk(42) + "SENET: " + bosluk(11 - String.Format ("{0:0.00}", toplamOdenen).Length) + String.Format ("{0:0.00}", toplamOdenen));
                // TOPLAM is the sum of the four type totals, so NAKIT 50.00 and CEK 20.00 give
                // 70.00.
                tw.WriteLine(bosluk(41) + "TOPLAM: " + bosluk(11 - String.Format ("{0:0.00}", (nakitToplam + kreditKartiToplam + cekToplam + toplamOdenen)).Length) + String.Format ("{0:0.00}", (nakitToplam + kreditKartiToplam + cekToplam + toplamOdenen)));
                objRd.Close();                
                objConn.Close();
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
                tw.WriteLine (bosluk(60));
            }
            // Closing the writer flushes the buffered text to the file before its path is handed
            // to a print routine.
            tw.Close();
            clsYazdir obj = new clsYazdir();
            // The print route comes from frmGiris.yazdirmaTipi. Values 0 to 3 each pick one
            // clsYazdir method, and any other value leaves the report only as a file.
            if (frmGiris.yazdirmaTipi == "0")
            {
                obj.direkYazdir0 (frmGiris.blueToothPort2, filePath, 60);
            }
            else if (frmGiris.yazdirmaTipi == "1") {
                obj.direkYazdir1(frmGiris.blueToothPort2, filePath, 60);
            } else if (frmGiris.yazdirmaTipi == "2") {
                obj.direkYazdir2(frmGiris.blueToothPort2, filePath, 80);
            } else if (frmGiris.yazdirmaTipi == "3") {
                // YazdirCasio takes the path first and the port second, the reverse of the order
                // used in the direkYazdir calls.
                obj.YazdirCasio(filePath, frmGiris.blueToothPort2);
            }
        }
    }
}
