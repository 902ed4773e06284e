/*
 * Builds a fixed-column plain-text report from the company SQL Server Compact database and passes
 * the file to a print routine picked by a setting on frmGiris. The tipi argument selects one of
 * four layouts: stock per depot, visits on the dtpTarih day, sales with returns and collections,
 * or collections alone. Each layout writes a shared header, runs its queries one after another on
 * one connection and prints each row as one or two padded lines. The sales and collection layouts
 * also add float totals split by OZELKOD "G" against every other code. The writer must be closed
 * before clsYazdir reads the file.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Windows.Forms;

namespace TorbeLix
{
  public partial class frmSatisTahsilatRaporu : Form
  {
      /// <summary>
      /// Writes the report for tipi into one text file and then prints it. A tipi that matches none
      /// of the four layouts still creates an empty file, and that file is still sent to the
      /// printer.
      /// </summary>
      private void evrakYazdirWoosim(string tipi, int yazdirmaTipi)
      {
          // The report path is evrakDizin followed directly by TIPI and ".txt". No separator is
          // added between them, unlike the Sablonlar path below, which inserts one.
          string str = frmGiris.evrakDizin;
          string sDizin = str + TIPI + ".txt";
          // Makes sure a Sablonlar subfolder exists under evrakDizin. The report itself is not
          // written into that folder.
          if (!Directory.Exists(str + "\\Sablonlar"))
              Directory.CreateDirectory(str + "\\Sablonlar");
          // Removes any earlier report with the same name. The writer below also opens with append
          // set to false, so the file starts empty either way.
          if (File.Exists(sDizin))
              File.Delete(sDizin);
          // Encoding.Default is the system ANSI code page, so the bytes the printer receives
          // follow that code page and not UTF-8.
          TextWriter textWriter = (TextWriter)new StreamWriter(sDizin, false, System.Text.Encoding.Default);
          // The layout is chosen by an exact, case-sensitive match on tipi.
          if (tipi == "STOK")
          {
              // Header shared by the layouts: padding lines, today's date as dd.MM.yyyy and the
              // current time as HH:mm, each indented by bosluk(23), then the title. These show
              // when the report was printed, not the dtpTarih value that the later queries use.
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(23) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", (object)DateTime.Today));
              textWriter.WriteLine(this.bosluk(23) + "SAAT  : " + string.Format("{0:HH:mm}", (object)DateTime.Now) + this.bosluk(5));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(9));
              textWriter.WriteLine(this.bosluk(47));
              // Stock section for the salesperson's outgoing depot. Each item takes two lines:
              // code and name first, then loaded, sold and remaining quantities with the unit.
              textWriter.WriteLine("------------------STOK RAPORU------------------");
              textWriter.WriteLine(" ST KOD  ST ADI   Y.MK     S.MK     K.MK BIRIM ");
              textWriter.WriteLine("-----------------------------------------------");
              SqlCeConnection sqlCeConnection1 = new SqlCeConnection(frmGiris.ceConnStringSirket);
              sqlCeConnection1.Open();
              // SATILAN is computed in SQL as loaded minus remaining. For YUKLENENMIKTAR 20 and
              // MIKTAR 5 it gives 15. Rows where both quantities are zero are skipped, and so is
              // stock code '0'.
              string str1 = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depo AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
              SqlCeCommand sqlCeCommand1 = new SqlCeCommand(str1, sqlCeConnection1);
              // The depot code is converted to a string before it is bound, because DEPOKODU is
              // compared as text.
              sqlCeCommand1.Parameters.AddWithValue("@depo", Convert.ToString((object)PlasiyerBilgileri.plasiyerCikisDepo));
              SqlCeDataReader sqlCeDataReader1 = sqlCeCommand1.ExecuteReader();
              while (sqlCeDataReader1.Read())
              {
                  // Left-justified columns append bosluk(width) and then keep the first width
                  // characters. A code "A12" fills its 7-character column with padding after it,
                  // while a longer code or name is cut to 7 or 38 characters.
                  textWriter.WriteLine(" " + (sqlCeDataReader1["STOKKODU"].ToString() + this.bosluk(7)).Substring(0, 7) + " " + (sqlCeDataReader1["STOKADI"].ToString() + this.bosluk(38)).Substring(0, 38));
                  TextWriter textWriter1 = textWriter;
                  // Right-justified columns put bosluk(8 - length) in front of the value and keep
                  // 8 characters, so "25" ends at the right edge of the column. Quantities are
                  // printed with plain ToString, so decimals follow the current culture's default
                  // format.
                  string[] strArray = new string[8]
                  {
            " ",
            (this.bosluk(8 - sqlCeDataReader1["YUKLENEN"].ToString().Length) + sqlCeDataReader1["YUKLENEN"].ToString()).Substring(0, 8),
            " ",
            (this.bosluk(8 - sqlCeDataReader1["SATILAN"].ToString().Length) + sqlCeDataReader1["SATILAN"].ToString()).Substring(0, 8),
            " ",
            (this.bosluk(8 - sqlCeDataReader1["KALAN"].ToString().Length) + sqlCeDataReader1["KALAN"].ToString()).Substring(0, 8),
            " ",
            (sqlCeDataReader1["USTBIRIMKODU"].ToString() + this.bosluk(6)).Substring(0, 6)
                  };
                  string str2 = string.Concat(strArray);
                  textWriter1.WriteLine(str2);
              }
              // The reader is closed before the same command runs again on this connection.
              sqlCeDataReader1.Close();
              textWriter.WriteLine(this.bosluk(47));
              // Second stock block. It lists the salesperson's return depot using the same column
              // layout.
              textWriter.WriteLine("---------------IADE STOK RAPORU-----------------");
              textWriter.WriteLine(" ST KOD  ST ADI    M.MK     A.MK     T.MK BIRIM ");
              textWriter.WriteLine("------------------------------------------------");
              // The query text is the same as the first block's. Only the @depo value changes, to
              // plasiyeriadeDepo, so the M/A/T columns hold the same loaded, sold and remaining
              // expressions.
              sqlCeCommand1.CommandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depo AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
              // The parameters are cleared before @depo is added again, so the reused command does
              // not carry the parameter twice.
              sqlCeCommand1.Parameters.Clear();
              sqlCeCommand1.Parameters.AddWithValue("@depo", Convert.ToString((object)PlasiyerBilgileri.plasiyeriadeDepo));
              sqlCeDataReader1 = sqlCeCommand1.ExecuteReader();
              while (sqlCeDataReader1.Read())
              {
                  textWriter.WriteLine(" " + (sqlCeDataReader1["STOKKODU"].ToString() + this.bosluk(7)).Substring(0, 7) + " " + (sqlCeDataReader1["STOKADI"].ToString() + this.bosluk(38)).Substring(0, 38));
                  TextWriter textWriter1 = textWriter;
                  string[] strArray = new string[8]
                  {
            " ",
            (this.bosluk(8 - sqlCeDataReader1["YUKLENEN"].ToString().Length) + sqlCeDataReader1["YUKLENEN"].ToString()).Substring(0, 8),
            " ",
            (this.bosluk(8 - sqlCeDataReader1["SATILAN"].ToString().Length) + sqlCeDataReader1["SATILAN"].ToString()).Substring(0, 8),
            " ",
            (this.bosluk(8 - sqlCeDataReader1["KALAN"].ToString().Length) + sqlCeDataReader1["KALAN"].ToString()).Substring(0, 8),
            " ",
            (sqlCeDataReader1["USTBIRIMKODU"].ToString() + this.bosluk(6)).Substring(0, 6)
                  };
                  string str2 = string.Concat(strArray);
                  textWriter1.WriteLine(str2);
              }
              sqlCeDataReader1.Close();
              // Five padding lines end the stock report before the connection closes.
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              sqlCeConnection1.Close();
          }
          else if (tipi == "ZIYARET")
          {
              // The visit header uses bosluk(23) for its blank lines where the other layouts use
              // bosluk(47).
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(23) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", (object)DateTime.Today));
              textWriter.WriteLine(this.bosluk(23) + "SAAT  : " + string.Format("{0:HH:mm}", (object)DateTime.Now) + this.bosluk(5));
              textWriter.WriteLine(this.bosluk(23));
              textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(9));
              textWriter.WriteLine(this.bosluk(23));
              textWriter.WriteLine("------------------ZIYARET RAPORU---------------");
              textWriter.WriteLine(" M.KOD ve UNVAN     BELGENO      SAAT       KM.");
              textWriter.WriteLine("-----------------------------------------------");
              SqlCeConnection sqlCeConnection1 = new SqlCeConnection(frmGiris.ceConnStringSirket);
              sqlCeConnection1.Open();
              // Joins each visit to its customer to get the title. It filters by the logged-in
              // salesperson and the dtpTarih day and sorts by KM ascending. BELGENO is built in
              // SQL as series, a space, then sequence.
              string str1 = "SELECT Z.MUSTERIKODU, M.UNVAN, (Z.EVRAKSERI+' '+Z.EVRAKSIRA) AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@plasiyer AND (Z.TARIH>=@baslangic AND Z.TARIH<=@bitis) ORDER BY Z.KM ASC";
              SqlCeCommand sqlCeCommand1 = new SqlCeCommand(str1, sqlCeConnection1);
              sqlCeCommand1.Parameters.AddWithValue("@plasiyer", Convert.ToString((object)frmGiris.plasiyerKodu));
              // The day range is passed as text, from the chosen date at 00:00:00 to the same date
              // at 23:59:00, using yyyy-MM-dd ordering.
              sqlCeCommand1.Parameters.AddWithValue("@baslangic", string.Format("{0:yyyy-MM-dd 00:00:00}", (object)this.dtpTarih.Value));
              sqlCeCommand1.Parameters.AddWithValue("@bitis", string.Format("{0:yyyy-MM-dd 23:59:00}", (object)this.dtpTarih.Value));
              SqlCeDataReader sqlCeDataReader1 = sqlCeCommand1.ExecuteReader();
              while (sqlCeDataReader1.Read())
              {
                  // First line of a visit: customer code in 8 characters, then the title cut or
                  // padded to 37.
                  textWriter.WriteLine(" " + (sqlCeDataReader1["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8) + " " + (sqlCeDataReader1["UNVAN"].ToString() + this.bosluk(37)).Substring(0, 37));
                  TextWriter textWriter1 = textWriter;
                  // Second line: BELGENO in 8 characters, BITISSAATI as HH:mm:ss under the SAAT
                  // heading, and KM right-aligned in 9. BASLANGICSAATI is selected but not
                  // printed.
                  string[] strArray = new string[6]
                  {
            " ",
            (sqlCeDataReader1["BELGENO"].ToString() + this.bosluk(8)).Substring(0, 8),
            " ",
            (string.Format("{0:HH:mm:ss}", sqlCeDataReader1["BITISSAATI"]) + this.bosluk(8)).Substring(0, 8),
            " ",
            (this.bosluk(9 - sqlCeDataReader1["KM"].ToString().Length) + sqlCeDataReader1["KM"].ToString()).Substring(0, 9)
                  };
                  string str2 = string.Concat(strArray);
                  textWriter1.WriteLine(str2);
              }
              // The closing rule and the padding lines below are 60 characters wide, not the 47
              // used by the header.
              textWriter.WriteLine("------------------------------------------------------------");
              sqlCeDataReader1.Close();
              sqlCeConnection1.Close();
              textWriter.WriteLine(this.bosluk(60));
              textWriter.WriteLine(this.bosluk(60));
              textWriter.WriteLine(this.bosluk(60));
              textWriter.WriteLine(this.bosluk(60));
          }
          else if (tipi == "SATIS")
          {
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(23) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", (object)DateTime.Today));
              textWriter.WriteLine(this.bosluk(23) + "SAAT  : " + string.Format("{0:HH:mm}", (object)DateTime.Now) + this.bosluk(5));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(9));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine("-----------------------------SATIS RAPORU---------------------------------------");
              textWriter.WriteLine(" M.KOD ve UNVAN      [N/I]  ARA TOP. GENEL TOP.---------------------------------");
              textWriter.WriteLine("--------------------------------------------------------------------------------");
              SqlCeConnection sqlCeConnection1 = new SqlCeConnection(frmGiris.ceConnStringSirket);
              sqlCeConnection1.Open();
              // Sums ARATOPLAM and GENELTOPLAM for non-cancelled (IPTAL=0) NORMAL SATIS lines of
              // the salesperson on the chosen date. There is one output row per customer, date,
              // flag, document type and OZELKOD, so a customer with two codes prints twice.
              string str1 = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, SH.NORMALIADE,SH.OZELKOD,SH.EVRAKTIPI FROM STOKHAR SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@plasiyer AND SH.TARIH=@tarih AND SH.IPTAL=0 AND SH.NORMALIADE='NORMAL' AND SH.TIPI='SATIS' GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SH.NORMALIADE,SH.EVRAKTIPI,SH.OZELKOD";
              SqlCeCommand sqlCeCommand1 = new SqlCeCommand(str1, sqlCeConnection1);
              sqlCeCommand1.Parameters.AddWithValue("@plasiyer", Convert.ToString((object)frmGiris.plasiyerKodu));
              // TARIH is matched by equality against the date formatted as yyyy-MM-dd.
              sqlCeCommand1.Parameters.AddWithValue("@tarih", string.Format("{0:yyyy-MM-dd}", (object)this.dtpTarih.Value));
              SqlCeDataReader sqlCeDataReader1 = sqlCeCommand1.ExecuteReader();
              // num1 to num4 are filled only in the collections part further down, as NAKIT, CEK,
              // KREDIKARTI and SENET totals across all codes. num5 and num6 are the signed overall
              // sub and general totals. num7 and num10 hold code G, and num8 and num9 hold every
              // other code.
              float num1 = 0.0f;
              float num2 = 0.0f;
              float num3 = 0.0f;
              float num4 = 0.0f;
              float num5 = 0.0f;
              float num6 = 0.0f;
              float num7 = 0.0f;
              float num8 = 0.0f;
              float num9 = 0.0f;
              float num10 = 0.0f;
              while (sqlCeDataReader1.Read())
              {
                  string str2 = "N";
                  // A row flagged IADE is subtracted from both overall totals and marked "I". Any
                  // other flag is added and marked "N".
                  if (sqlCeDataReader1["NORMALIADE"].ToString() == "IADE")
                  {
                      num5 -= float.Parse(sqlCeDataReader1["ARATOPLAM"].ToString());
                      num6 -= float.Parse(sqlCeDataReader1["TOPLAM"].ToString());
                      str2 = "I";
                  }
                  else
                  {
                      num5 += float.Parse(sqlCeDataReader1["ARATOPLAM"].ToString());
                      num6 += float.Parse(sqlCeDataReader1["TOPLAM"].ToString());
                      str2 = "N";
                  }
                  // Only an exact "G" goes to num7 and num10. Any other OZELKOD, including empty,
                  // goes to num8 and num9, which print under the R heading. These per-code sums
                  // always add, even when the overall sums subtract. Rows of 100 (G) and 50 (R)
                  // give num7 100, num8 50 and num5 150.
                  if (sqlCeDataReader1["OZELKOD"].ToString() == "G")
                  {
                      num7 += float.Parse(sqlCeDataReader1["ARATOPLAM"].ToString());
                      num10 += float.Parse(sqlCeDataReader1["TOPLAM"].ToString());
                  }
                  else
                  {
                      num8 += float.Parse(sqlCeDataReader1["ARATOPLAM"].ToString());
                      num9 += float.Parse(sqlCeDataReader1["TOPLAM"].ToString());
                  }
                  TextWriter textWriter1 = textWriter;
                  // First line of a sale: code in 8 characters, two spaces, title in 30, then
                  // "KOD:" and the unpadded OZELKOD.
                  string[] strArray1 = new string[6]
                  {
            " ",
            (sqlCeDataReader1["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
            "  ",
            (sqlCeDataReader1["UNVAN"].ToString() + this.bosluk(30)).Substring(0, 30),
            " KOD:",
            sqlCeDataReader1["OZELKOD"].ToString()
                  };
                  string str3 = string.Concat(strArray1);
                  textWriter1.WriteLine(str3);
                  TextWriter textWriter2 = textWriter;
                  // Second line: the N/I flag, then ARATOPLAM and TOPLAM formatted as 0.00 and
                  // right-aligned in 10 and 11 characters. An amount of 1234.5 becomes "1234.50"
                  // with three padding characters in front. The decimal separator follows the
                  // current culture.
                  string[] strArray2 = new string[6]
                  {
            " ",
            str2,
            " ",
            (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader1["ARATOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader1["ARATOPLAM"])).Substring(0, 10),
            "   ",
            (this.bosluk(11 - string.Format("{0:0.00}", sqlCeDataReader1["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader1["TOPLAM"])).Substring(0, 11)
                  };
                  string str4 = string.Concat(strArray2);
                  textWriter2.WriteLine(str4);
              }
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine("OZEL KOD R DOKUMU ------------------------------------------------------------");
              // Summary values start at column 23 and are right-aligned. "ARA TOPLAM:" has 11
              // characters and is padded to 12, and "GENEL TOPLAM:" has 13 and is padded to 11, so
              // both numbers end at column 46.
              textWriter.WriteLine(this.bosluk(23) + "ARA TOPLAM:" + this.bosluk(12 - string.Format("{0:0.00}", (object)num8).Length) + string.Format("{0:0.00}", (object)num8));
              textWriter.WriteLine(this.bosluk(23) + "GENEL TOPLAM:" + this.bosluk(11 - string.Format("{0:0.00}", (object)num9).Length) + string.Format("{0:0.00}", (object)num9));
              textWriter.WriteLine("OZEL KOD G DOKUMU ------------------------------------------------------------");
              textWriter.WriteLine(this.bosluk(23) + "ARA TOPLAM:" + this.bosluk(12 - string.Format("{0:0.00}", (object)num7).Length) + string.Format("{0:0.00}", (object)num7));
              textWriter.WriteLine(this.bosluk(23) + "GENEL TOPLAM:" + this.bosluk(11 - string.Format("{0:0.00}", (object)num10).Length) + string.Format("{0:0.00}", (object)num10));
              textWriter.WriteLine("TOPLAM HEPSI -----------------------------------------------------------------");
              textWriter.WriteLine(this.bosluk(23) + "ARA TOPLAM:" + this.bosluk(12 - string.Format("{0:0.00}", (object)num5).Length) + string.Format("{0:0.00}", (object)num5));
              textWriter.WriteLine(this.bosluk(23) + "GENEL TOPLAM:" + this.bosluk(11 - string.Format("{0:0.00}", (object)num6).Length) + string.Format("{0:0.00}", (object)num6));
              // The reader closes only after the summary lines, because those lines use the
              // accumulators, not the reader.
              sqlCeDataReader1.Close();
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine("-------------------------IADE RAPORU----------------------------------------");
              textWriter.WriteLine(" M. KOD ve UNVAN      TARIH        TOPLAM TUTAR");
              textWriter.WriteLine("----------------------------------------------------------------------------");
              // Groups non-cancelled IADE lines for the chosen date by customer, date and OZELKOD.
              // The filter is on date, IPTAL and NORMALIADE only, with no salesperson condition.
              sqlCeCommand1.CommandText = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.GENELTOPLAM) AS TOPLAM,SH.OZELKOD FROM STOKHAR SH, MUSTERI M WHERE SH.MUSTERIKODU=M.MUSTERIKODU AND SH.NORMALIADE='IADE' AND SH.TARIH=@tarih AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH,SH.OZELKOD";
              // Clearing removes the old @plasiyer and @tarih values, because the new text only
              // binds @tarih.
              sqlCeCommand1.Parameters.Clear();
              sqlCeCommand1.Parameters.AddWithValue("@tarih", this.dtpTarih.Value.ToString("yyyy-MM-dd"));
              sqlCeDataReader1 = sqlCeCommand1.ExecuteReader();
              // num11 is the return total across all codes, num12 covers codes other than G, and
              // num13 covers G.
              float num11 = 0.0f;
              float num12 = 0.0f;
              float num13 = 0.0f;
              while (sqlCeDataReader1.Read())
              {
                  TextWriter textWriter1 = textWriter;
                  string[] strArray = new string[6]
                  {
            " ",
            (sqlCeDataReader1["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
            "  ",
            (sqlCeDataReader1["UNVAN"].ToString() + this.bosluk(30)).Substring(0, 30),
            " KOD:",
            sqlCeDataReader1["OZELKOD"].ToString()
                  };
                  string str2 = string.Concat(strArray);
                  textWriter1.WriteLine(str2);
                  // Return detail: TARIH as dd.MM.yyyy in 10 characters, four spaces, then TOPLAM
                  // right-aligned in 11. TOPLAM uses plain ToString here, not the 0.00 format used
                  // for sales.
                  textWriter.WriteLine(" " + (string.Format("{0:dd.MM.yyyy}", sqlCeDataReader1["TARIH"]) + this.bosluk(10)).Substring(0, 10) + "    " + (this.bosluk(11 - sqlCeDataReader1["TOPLAM"].ToString().Length) + sqlCeDataReader1["TOPLAM"].ToString()).Substring(0, 11));
                  // Every return row adds to num11 and to exactly one of num12 or num13, so num11
                  // always equals their sum.
                  num11 += float.Parse(sqlCeDataReader1["TOPLAM"].ToString());
                  if (sqlCeDataReader1["OZELKOD"].ToString() == "G")
                      num13 += float.Parse(sqlCeDataReader1["TOPLAM"].ToString());
                  else
                      num12 += float.Parse(sqlCeDataReader1["TOPLAM"].ToString());
              }
              sqlCeDataReader1.Close();
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine("OZEL KOD R DOKUMU ------------------------------------------------------------");
              // "IADE TOPLAM:" has 12 characters and the amount is padded to 12, so return totals
              // end at column 47.
              textWriter.WriteLine(this.bosluk(23) + "IADE TOPLAM:" + this.bosluk(12 - string.Format("{0:0.00}", (object)num12).Length) + string.Format("{0:0.00}", (object)num12));
              textWriter.WriteLine("OZEL KOD G DOKUMU ------------------------------------------------------------");
              textWriter.WriteLine(this.bosluk(23) + "IADE TOPLAM:" + this.bosluk(12 - string.Format("{0:0.00}", (object)num13).Length) + string.Format("{0:0.00}", (object)num13));
              textWriter.WriteLine("TOPLAM HEPSI -----------------------------------------------------------------");
              textWriter.WriteLine(this.bosluk(47));
              // The grand return total prints after a blank line under the TOPLAM HEPSI rule.
              textWriter.WriteLine(this.bosluk(23) + "IADE TOPLAM:" + this.bosluk(12 - string.Format("{0:0.00}", (object)num11).Length) + string.Format("{0:0.00}", (object)num11));
              textWriter.WriteLine(this.bosluk(47));
              // Collections part of the sales report. It matches the standalone TAHSILAT layout
              // except for variable names.
              textWriter.WriteLine("---------------------------------TAHSILAT RAPORU-----------------------------");
              textWriter.WriteLine(" M.KOD ve UNVAN      SAAT    TIPI       TUTAR  ");
              textWriter.WriteLine("-----------------------------------------------------------------------------");
              // cmd is the same object as sqlCeCommand1, so changing cmd also changes the command
              // executed on the next line.
              SqlCeCommand cmd = sqlCeCommand1;
              // Reads each collection movement with no grouping. ALACAK is returned as TOPLAM, and
              // rows are limited to the salesperson and date, EVRAKTIPI TAHSILAT, HAREKETTURU 'A'
              // and GELENMI not 'E'.
              cmd.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.OZELKOD FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@plasiyer AND CH.TARIH=@tarih";
              cmd.Parameters.Clear();
              cmd.Parameters.AddWithValue("@plasiyer", Convert.ToString((object)frmGiris.plasiyerKodu));
              cmd.Parameters.AddWithValue("@tarih", this.dtpTarih.Value.ToString("yyyy-MM-dd"));
              sqlCeDataReader1 = sqlCeCommand1.ExecuteReader();
              // Per-code buckets. For codes other than G: num14 NAKIT, num19 CEK, num17
              // KREDIKARTI, num15 SENET. For G: num16, num20, num18, num21 in the same order.
              float num14 = 0.0f;
              float num15 = 0.0f;
              float num16 = 0.0f;
              float num17 = 0.0f;
              float num18 = 0.0f;
              float num19 = 0.0f;
              float num20 = 0.0f;
              float num21 = 0.0f;
              while (sqlCeDataReader1.Read())
              {
                  TextWriter textWriter1 = textWriter;
                  // First line: code in 8 characters, one space, title in 30, then "KOD:" and
                  // OZELKOD.
                  string[] strArray1 = new string[6]
                  {
            " ",
            (sqlCeDataReader1["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
            " ",
            (sqlCeDataReader1["UNVAN"].ToString() + this.bosluk(30)).Substring(0, 30),
            " KOD:",
            sqlCeDataReader1["OZELKOD"].ToString()
                  };
                  string str3 = string.Concat(strArray1);
                  textWriter1.WriteLine(str3);
                  TextWriter textWriter2 = textWriter;
                  // Second line: KAYITZAMANI as HH:mm:ss in 10 characters, ACIKLAMA cut to 8 (so
                  // "KREDIKARTI" prints as "KREDIKAR"), and the amount right-aligned in 10.
                  string[] strArray2 = new string[6]
                  {
            " ",
            (string.Format("{0:HH:mm:ss}", sqlCeDataReader1["KAYITZAMANI"]) + this.bosluk(10)).Substring(0, 10),
            " ",
            (sqlCeDataReader1["ACIKLAMA"].ToString() + this.bosluk(8)).Substring(0, 8),
            " ",
            (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader1["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader1["TOPLAM"])).Substring(0, 10)
                  };
                  string str2 = string.Concat(strArray2);
                  textWriter2.WriteLine(str2);
                  // Each row adds to at most one bucket, chosen by an exact ACIKLAMA match. A row
                  // with any other ACIKLAMA is printed but counted in no total. A G row of CEK 200
                  // adds 200 to num20 and to num2.
                  if (sqlCeDataReader1["OZELKOD"].ToString() == "G")
                  {
                      num16 += sqlCeDataReader1["ACIKLAMA"].ToString() == "NAKIT" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num20 += sqlCeDataReader1["ACIKLAMA"].ToString() == "CEK" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num18 += sqlCeDataReader1["ACIKLAMA"].ToString() == "KREDIKARTI" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num21 += sqlCeDataReader1["ACIKLAMA"].ToString() == "SENET" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                  }
                  else
                  {
                      num14 += sqlCeDataReader1["ACIKLAMA"].ToString() == "NAKIT" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num19 += sqlCeDataReader1["ACIKLAMA"].ToString() == "CEK" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num17 += sqlCeDataReader1["ACIKLAMA"].ToString() == "KREDIKARTI" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num15 += sqlCeDataReader1["ACIKLAMA"].ToString() == "SENET" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                  }
                  // The overall totals use the same ACIKLAMA matching regardless of OZELKOD.
                  num1 += sqlCeDataReader1["ACIKLAMA"].ToString() == "NAKIT" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                  num2 += sqlCeDataReader1["ACIKLAMA"].ToString() == "CEK" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                  num3 += sqlCeDataReader1["ACIKLAMA"].ToString() == "KREDIKARTI" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                  num4 += sqlCeDataReader1["ACIKLAMA"].ToString() == "SENET" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
              }
              // Summaries print in the order NAKIT, KKARTI, CEK, SENET, then TOPLAM as the sum of
              // those four. Each label has 8 characters and the value is padded to 11, so values
              // end at column 42.
              textWriter.WriteLine("OZEL KOD R DOKUMU ------------------------------------------------------------");
              textWriter.WriteLine(this.bosluk(23) + "NAKIT : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num14).Length) + string.Format("{0:0.00}", (object)num14));
              textWriter.WriteLine(this.bosluk(23) + "KKARTI: " + this.bosluk(11 - string.Format("{0:0.00}", (object)num17).Length) + string.Format("{0:0.00}", (object)num17));
              textWriter.WriteLine(this.bosluk(23) + "CEK   : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num19).Length) + string.Format("{0:0.00}", (object)num19));
              textWriter.WriteLine(this.bosluk(23) + "SENET : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num15).Length) + string.Format("{0:0.00}", (object)num15));
              textWriter.WriteLine(this.bosluk(23) + "TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", (num14 + num17 + num19 + num15)).Length) + string.Format("{0:0.00}", (num14 + num17 + num19 + num15)));
              textWriter.WriteLine("OZEL KOD G DOKUMU ------------------------------------------------------------");
              textWriter.WriteLine(this.bosluk(23) + "NAKIT : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num16).Length) + string.Format("{0:0.00}", (object)num16));
              textWriter.WriteLine(this.bosluk(23) + "KKARTI: " + this.bosluk(11 - string.Format("{0:0.00}", (object)num18).Length) + string.Format("{0:0.00}", (object)num18));
              textWriter.WriteLine(this.bosluk(23) + "CEK   : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num20).Length) + string.Format("{0:0.00}", (object)num20));
              textWriter.WriteLine(this.bosluk(23) + "SENET : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num21).Length) + string.Format("{0:0.00}", (object)num21));
              textWriter.WriteLine(this.bosluk(23) + "TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", (num16 + num18 + num20 + num21)).Length) + string.Format("{0:0.00}", (num16 + num18 + num20 + num21)));
              // The overall totals num1 to num4 are the sum of the two code groups above, because
              // every counted row goes to one code group and also to the overall.
              textWriter.WriteLine("TOPLAM HEPSI------------------------------------------------------------------");
              textWriter.WriteLine(this.bosluk(23) + "NAKIT : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num1).Length) + string.Format("{0:0.00}", (object)num1));
              textWriter.WriteLine(this.bosluk(23) + "KKARTI: " + this.bosluk(11 - string.Format("{0:0.00}", (object)num3).Length) + string.Format("{0:0.00}", (object)num3));
              textWriter.WriteLine(this.bosluk(23) + "CEK   : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num2).Length) + string.Format("{0:0.00}", (object)num2));
              textWriter.WriteLine(this.bosluk(23) + "SENET : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num4).Length) + string.Format("{0:0.00}", (object)num4));
              textWriter.WriteLine(this.bosluk(23) + "TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", (num1 + num3 + num2 + num4)).Length) + string.Format("{0:0.00}", (num1 + num3 + num2 + num4)));
              // The reader and connection are closed only after all summaries, since those use the
              // accumulators alone.
              sqlCeDataReader1.Close();
              sqlCeConnection1.Close();
              // Twelve padding lines end the sales report.
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
          }
          else if (tipi == "TAHSILAT")
          {
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(23) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", (object)DateTime.Today));
              textWriter.WriteLine(this.bosluk(23) + "SAAT  : " + string.Format("{0:HH:mm}", (object)DateTime.Now) + this.bosluk(5));
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(9));
              textWriter.WriteLine(this.bosluk(47));
              SqlCeConnection sqlCeConnection1 = new SqlCeConnection(frmGiris.ceConnStringSirket);
              sqlCeConnection1.Open();
              // Overall totals for the standalone collection report: num1 NAKIT, num2 CEK, num3
              // KREDIKARTI, num4 SENET.
              float num1 = 0.0f;
              float num2 = 0.0f;
              float num3 = 0.0f;
              float num4 = 0.0f;
              // Same collection query and filters as in the sales report's collection part.
              string str1 = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.OZELKOD FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@plasiyer AND CH.TARIH=@tarih";
              SqlCeCommand sqlCeCommand1 = new SqlCeCommand(str1, sqlCeConnection1);
              sqlCeCommand1.Parameters.AddWithValue("@plasiyer", Convert.ToString((object)frmGiris.plasiyerKodu));
              sqlCeCommand1.Parameters.AddWithValue("@tarih", this.dtpTarih.Value.ToString("yyyy-MM-dd"));
              SqlCeDataReader sqlCeDataReader1 = sqlCeCommand1.ExecuteReader();
              // Per-code buckets. For codes other than G: num5 NAKIT, num9 CEK, num7 KREDIKARTI,
              // num11 SENET. For G: num6, num10, num8, num12.
              float num5 = 0.0f;
              float num6 = 0.0f;
              float num7 = 0.0f;
              float num8 = 0.0f;
              float num9 = 0.0f;
              float num10 = 0.0f;
              float num11 = 0.0f;
              float num12 = 0.0f;
              while (sqlCeDataReader1.Read())
              {
                  TextWriter textWriter1 = textWriter;
                  // Same two-line row layout as the collection rows in the sales report: code,
                  // title and code tag, then time, ACIKLAMA and amount.
                  string[] strArray1 = new string[6]
                  {
            " ",
            (sqlCeDataReader1["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
            " ",
            (sqlCeDataReader1["UNVAN"].ToString() + this.bosluk(30)).Substring(0, 30),
            " KOD:",
            sqlCeDataReader1["OZELKOD"].ToString()
                  };
                  string str2 = string.Concat(strArray1);
                  textWriter1.WriteLine(str2);
                  TextWriter textWriter2 = textWriter;
                  string[] strArray2 = new string[6]
                  {
            " ",
            (string.Format("{0:HH:mm:ss}", sqlCeDataReader1["KAYITZAMANI"]) + this.bosluk(10)).Substring(0, 10),
            " ",
            (sqlCeDataReader1["ACIKLAMA"].ToString() + this.bosluk(8)).Substring(0, 8),
            " ",
            (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader1["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader1["TOPLAM"])).Substring(0, 10)
                  };
                  string str3 = string.Concat(strArray2);
                  textWriter2.WriteLine(str3);
                  // An exact "G" selects the G buckets and any other code selects the R buckets.
                  // Within either group, only the four known ACIKLAMA values are counted.
                  if (sqlCeDataReader1["OZELKOD"].ToString() == "G")
                  {
                      num6 += sqlCeDataReader1["ACIKLAMA"].ToString() == "NAKIT" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num10 += sqlCeDataReader1["ACIKLAMA"].ToString() == "CEK" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num8 += sqlCeDataReader1["ACIKLAMA"].ToString() == "KREDIKARTI" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num12 += sqlCeDataReader1["ACIKLAMA"].ToString() == "SENET" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                  }
                  else
                  {
                      num5 += sqlCeDataReader1["ACIKLAMA"].ToString() == "NAKIT" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num9 += sqlCeDataReader1["ACIKLAMA"].ToString() == "CEK" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num7 += sqlCeDataReader1["ACIKLAMA"].ToString() == "KREDIKARTI" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                      num11 += sqlCeDataReader1["ACIKLAMA"].ToString() == "SENET" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                  }
                  // Overall totals add the amount by ACIKLAMA whatever the code, so they equal the
                  // R and G groups combined.
                  num1 += sqlCeDataReader1["ACIKLAMA"].ToString() == "NAKIT" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                  num2 += sqlCeDataReader1["ACIKLAMA"].ToString() == "CEK" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                  num3 += sqlCeDataReader1["ACIKLAMA"].ToString() == "KREDIKARTI" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
                  num4 += sqlCeDataReader1["ACIKLAMA"].ToString() == "SENET" ? float.Parse(sqlCeDataReader1["TOPLAM"].ToString()) : 0.0f;
              }
              // Summary blocks print in the order R, G, all, with NAKIT, KKARTI, CEK, SENET and
              // their TOPLAM ending at column 42.
              textWriter.WriteLine("OZEL KOD R DOKUMU ------------------------------------------------------------");
              textWriter.WriteLine(this.bosluk(23) + "NAKIT : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num5).Length) + string.Format("{0:0.00}", (object)num5));
              textWriter.WriteLine(this.bosluk(23) + "KKARTI: " + this.bosluk(11 - string.Format("{0:0.00}", (object)num7).Length) + string.Format("{0:0.00}", (object)num7));
              textWriter.WriteLine(this.bosluk(23) + "CEK   : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num9).Length) + string.Format("{0:0.00}", (object)num9));
              textWriter.WriteLine(this.bosluk(23) + "SENET : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num11).Length) + string.Format("{0:0.00}", (object)num11));
              textWriter.WriteLine(this.bosluk(23) + "TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", (num5 + num7 + num9 + num11)).Length) + string.Format("{0:0.00}", (num5 + num7 + num9 + num11)));
              textWriter.WriteLine("OZEL KOD G DOKUMU ------------------------------------------------------------");
              textWriter.WriteLine(this.bosluk(23) + "NAKIT : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num6).Length) + string.Format("{0:0.00}", (object)num6));
              textWriter.WriteLine(this.bosluk(23) + "KKARTI: " + this.bosluk(11 - string.Format("{0:0.00}", (object)num8).Length) + string.Format("{0:0.00}", (object)num8));
              textWriter.WriteLine(this.bosluk(23) + "CEK   : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num10).Length) + string.Format("{0:0.00}", (object)num10));
              textWriter.WriteLine(this.bosluk(23) + "SENET : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num12).Length) + string.Format("{0:0.00}", (object)num12));
              textWriter.WriteLine(this.bosluk(23) + "TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", (num6 + num8 + num10 + num12)).Length) + string.Format("{0:0.00}", (num6 + num8 + num10 + num12)));
              textWriter.WriteLine("TOPLAM HEPSI------------------------------------------------------------------");
              textWriter.WriteLine(this.bosluk(23) + "NAKIT : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num1).Length) + string.Format("{0:0.00}", (object)num1));
              textWriter.WriteLine(this.bosluk(23) + "KKARTI: " + this.bosluk(11 - string.Format("{0:0.00}", (object)num3).Length) + string.Format("{0:0.00}", (object)num3));
              textWriter.WriteLine(this.bosluk(23) + "CEK   : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num2).Length) + string.Format("{0:0.00}", (object)num2));
              textWriter.WriteLine(this.bosluk(23) + "SENET : " + this.bosluk(11 - string.Format("{0:0.00}", (object)num4).Length) + string.Format("{0:0.00}", (object)num4));
              textWriter.WriteLine(this.bosluk(23) + "TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", (num1 + num3 + num2 + num4)).Length) + string.Format("{0:0.00}", (num1 + num3 + num2 + num4)));
              // The reader and connection close after the summaries, then two padding lines finish
              // the report.
              sqlCeDataReader1.Close();
              sqlCeConnection1.Close();
              textWriter.WriteLine(this.bosluk(47));
              textWriter.WriteLine(this.bosluk(47));
          }
          // Closing flushes the writer and releases the file. It has to come before the print call
          // so the printer routine reads the full report.
          textWriter.Close();
          // frmGiris.yazdirmaTipi chooses the print routine. "0", "1" and "2" pass port, path and
          // 60, while "3" calls YazdirCasio with path and port. Any other value prints nothing and
          // leaves the file on disk.
          clsYazdir clsYazdir = new clsYazdir();
          if (frmGiris.yazdirmaTipi == "0")
              clsYazdir.direkYazdir0(frmGiris.blueToothPort2, sDizin, 60);
          else if (frmGiris.yazdirmaTipi == "1")
              clsYazdir.direkYazdir1(frmGiris.blueToothPort2, sDizin, 60);
          else if (frmGiris.yazdirmaTipi == "2")
              clsYazdir.direkYazdir2(frmGiris.blueToothPort2, sDizin, 60);
          else if (frmGiris.yazdirmaTipi == "3")
              clsYazdir.YazdirCasio(sDizin, frmGiris.blueToothPort2);
      }
  }
}
