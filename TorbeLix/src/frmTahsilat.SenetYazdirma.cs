/*
 * Builds the collection form's printouts and handles several of its smaller events. The two print
 * buttons query CARIHAREKETLER joined to MUSTERI for a document series and number, write a
 * fixed-width text file in the Evraklar folder under the company database path, close it, and then
 * pass the path to a clsYazdir routine chosen by frmGiris.yazdirmaTipi. The promissory-note
 * printout takes its series and number from the list-view selection rather than from the text
 * boxes. It spells the amount in words through ParaOku and YuzlukOku. When a collection was taken,
 * closing the form records the series and number in EVRAKSERITAKIP.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Text;
using System.IO;
using Microsoft.Win32;
using Bluebird.Printer;

namespace TorbeLix
{
    public partial class frmTahsilat : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes a collection receipt for the series and number typed in the text boxes and prints
        /// it. Radio buttons pick the layout: Pidion or Argox get a narrow 32-character layout with
        /// Dutch labels, and any other choice gets a wide Turkish layout. Both layouts list each
        /// matching credit line, sum the amounts, and end with the balance label and blank lines.
        /// </summary>
        private void btnTahsilatYazdir_Click_(object sender, System.EventArgs e)
        {
            // Width value passed to the direkYazdir routines. It starts at 120 and each checked
            // printer radio overrides it; if more than one were checked, the last test wins.
            int yazdirmaBirimi = 120;
            if (radioAdp400.Checked)
            {
                yazdirmaBirimi = 60;
            }
            if (radioJoliMark.Checked)
            {
                yazdirmaBirimi = 80;
            }
            if (radioArgox.Checked)
            {
                yazdirmaBirimi = 47;
            }

            // The connection stays open while the reader is consumed. It is closed inside each
            // layout branch, after the reader.
            SqlCeConnection connection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            connection.Open();


            // The file name is fixed, so each print replaces the previous receipt. The folder is
            // created on first use.
            string dosyaYolu = frmGiris.ceSirketDbYol + @"\Evraklar\";
            if (!Directory.Exists(dosyaYolu)) Directory.CreateDirectory(dosyaYolu);
            dosyaYolu += @"\Tahsilat.txt";

            if (File.Exists(dosyaYolu)) File.Delete(dosyaYolu);
            // Encoding.Default writes text in the system's default ANSI code page.
            TextWriter toplananEvraklar = new StreamWriter(dosyaYolu, false, Encoding.Default);


            // Narrow layout, with lines sized to 32 characters.
            if (radioPidion.Checked || radioArgox.Checked)
            {

                toplananEvraklar.WriteLine(bosluk(32));
                toplananEvraklar.WriteLine("--------------------------------");
                toplananEvraklar.WriteLine("     BEWIJS VAN BETALING        ");
                toplananEvraklar.WriteLine("--------------------------------");
                toplananEvraklar.WriteLine("Datum : " + DateTime.Now.ToString("dd.MM.yyyy"));
                toplananEvraklar.WriteLine("Uur   : " + DateTime.Now.ToString("HH:mm"));
                toplananEvraklar.WriteLine("Nummer:" + txtEvrakSeri.Text + "-" + txtEvrakSira.Text);
                toplananEvraklar.WriteLine("Klant Nummer:" + lblMusteriKodu.Text);
                toplananEvraklar.WriteLine("Naam  :" + lblMusteriUnvan.Text);
                toplananEvraklar.WriteLine(bosluk(32));
                // Selects only credit lines (HAREKETTURU 'A') of type TAHSILAT for this series and
                // number whose GELENMI is not 'E'. Parameters keep the typed text out of the SQL
                // string.
                SqlCeCommand komut = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.EVRAKSERI=@seri AND CH.EVRAKSIRANO=@sira", connection);
                komut.Parameters.AddWithValue("@seri", txtEvrakSeri.Text);
                komut.Parameters.AddWithValue("@sira", txtEvrakSira.Text);
                decimal toplam = 0;
                SqlCeDataReader dr = komut.ExecuteReader();
                toplananEvraklar.WriteLine("--------------------------------");
                toplananEvraklar.WriteLine("BETALING                   TOTAL");
                toplananEvraklar.WriteLine("--------------------------------");
                while (dr.Read())
                {
                    // The description first goes through a width-10 clsYazdir helper, and only
                    // then are the Turkish payment names swapped for Dutch ones. The amount is
                    // formatted to two decimals and passed to a width-10 helper as well.
                    toplananEvraklar.WriteLine(clsYazdir.soldanOkuSolaDayali(dr["ACIKLAMA"].ToString(), 10).Replace("NAKIT", "CONTANT").Replace("KREDIKARTI", "PINBETALING").Replace("CEK", "PERBANK") + "            " + clsYazdir.soldanOkuSagaDayali(clsYazdir.sayiCevir(dr["TOPLAM"].ToString(), 2), 10));

                    // The total is summed from the column's text form, so parsing follows the
                    // current culture's number format.
                    toplam += decimal.Parse(dr["TOPLAM"].ToString());
                }
                dr.Close();
                connection.Close();
                toplananEvraklar.WriteLine(bosluk(32));
                // "TOTAAL : " is 9 characters and the value field is 23, so the line fills the
                // 32-character width exactly (9 + 23 = 32).
                toplananEvraklar.WriteLine("TOTAAL : " + clsYazdir.soldanOkuSolaDayali(clsYazdir.sayiCevir(toplam.ToString(), 2), 23));
                toplananEvraklar.WriteLine("--------------------------------");
                toplananEvraklar.WriteLine("TOTAAL OPENSTAANDE POSTEN       ");
                // The balance label text is appended directly after the date, with no separator.
                toplananEvraklar.WriteLine("PER :" + DateTime.Now.ToString("dd.MM.yyyy") + lblUstBakiye.Text);
                // Trailing blank lines advance the paper after the last printed line.
                toplananEvraklar.WriteLine(bosluk(32));
                toplananEvraklar.WriteLine(bosluk(32));
                toplananEvraklar.WriteLine(bosluk(32));
                toplananEvraklar.WriteLine(bosluk(32));
                toplananEvraklar.WriteLine(bosluk(32));

            }
            else
            {
                // Wide layout. Header values start after bosluk(53), and customer lines are forced
                // to exactly 60 characters.
                toplananEvraklar.WriteLine(bosluk(60));
                toplananEvraklar.WriteLine("                  TAHSILAT MAKBUZU                              ");
                toplananEvraklar.WriteLine(bosluk(53) + "THS. TARIH: " + DateTime.Now.ToString("dd.MM.yyyy"));
                toplananEvraklar.WriteLine(bosluk(53) + "THS. SAATI: " + DateTime.Now.ToString("HH:mm"));
                toplananEvraklar.WriteLine(bosluk(53) + "EVRAK NO: " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text);
                // The label prefix is stripped, then bosluk(60) is appended and Substring(0, 60)
                // keeps the first 60 characters. A short code is padded and a long one is cut
                // without throwing.
                toplananEvraklar.WriteLine((lblMusteriKodu.Text.Replace("KODU: ", "") + bosluk(60)).Substring(0, 60));
                toplananEvraklar.WriteLine((lblMusteriUnvan.Text.Replace("UNVAN: ", "") + bosluk(60)).ToString().Substring(0, 60));
                toplananEvraklar.WriteLine(lblUstVergiDairesiVergiNo.Text + bosluk(30));
                toplananEvraklar.WriteLine(bosluk(60));

                SqlCeCommand komut = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.EVRAKSERI=@seri AND CH.EVRAKSIRANO=@sira", connection);
                komut.Parameters.AddWithValue("@seri", txtEvrakSeri.Text);
                komut.Parameters.AddWithValue("@sira", txtEvrakSira.Text);
                decimal toplam = 0;
                SqlCeDataReader dr = komut.ExecuteReader();
                toplananEvraklar.WriteLine("======================================================================");
                toplananEvraklar.WriteLine("TIPI                 TUTAR        BANKA           CEKNO               ");
                toplananEvraklar.WriteLine("======================================================================");
                while (dr.Read())
                {
                    // The description is padded and cut to 10 characters. The amount is prefixed
                    // with bosluk(10 minus its length) and cut to 10, so it ends right-aligned.
                    // Bank and cheque number follow without padding.
                    toplananEvraklar.WriteLine(" " + (dr["ACIKLAMA"].ToString() + bosluk(10)).Substring(0, 10) + "     " + (bosluk(10 - dr["TOPLAM"].ToString().Length) + dr["TOPLAM"].ToString()).Substring(0, 10) + "       " + dr["BANKA"].ToString() + "        " + dr["CEKNO"].ToString());

                    toplam += decimal.Parse(dr["TOPLAM"].ToString());
                }
                dr.Close();
                connection.Close();
                toplananEvraklar.WriteLine(bosluk(60));
                // The total is prefixed with bosluk(8 minus the length of its text), which
                // right-aligns totals of up to 8 characters.
                toplananEvraklar.WriteLine("TOPLAM TAHSILAT : " + (bosluk(8 - toplam.ToString().Length) + toplam.ToString()));
                // The balance line is forced to 60 characters the same way as the customer lines.
                toplananEvraklar.WriteLine(("BAKIYENIZ       :   " + lblUstBakiye.Text + bosluk(60)).Substring(0, 60));
                toplananEvraklar.WriteLine(bosluk(60));
                toplananEvraklar.WriteLine(bosluk(60));
                toplananEvraklar.WriteLine(bosluk(60));
                toplananEvraklar.WriteLine(bosluk(60));
                toplananEvraklar.WriteLine(bosluk(60));

            }
            // Closing flushes the writer before a print routine reads the file by its path.
            toplananEvraklar.Close();

            // yazdirmaTipi selects the print routine. "0" to "2" send the file with the width
            // value, "3" uses the Casio routine, and "4" uses the Pidion 1300 routine with the
            // series and number. Any other value prints nothing. When chkCiftNusha is checked, the
            // same routine runs a second time.
            if (frmGiris.yazdirmaTipi == "0")
            {
                clsYazdir.direkYazdir0(frmGiris.blueToothPort2, dosyaYolu, yazdirmaBirimi);
                if (chkCiftNusha.Checked) clsYazdir.direkYazdir0(frmGiris.blueToothPort2, dosyaYolu, yazdirmaBirimi);
            }
            else if (frmGiris.yazdirmaTipi == "1")
            {
                clsYazdir.direkYazdir1(frmGiris.blueToothPort2, dosyaYolu, yazdirmaBirimi);
                if (chkCiftNusha.Checked) clsYazdir.direkYazdir1(frmGiris.blueToothPort2, dosyaYolu, yazdirmaBirimi);
            }
            else if (frmGiris.yazdirmaTipi == "2")
            {
                clsYazdir.direkYazdir2(frmGiris.blueToothPort2, dosyaYolu, yazdirmaBirimi);
                if (chkCiftNusha.Checked) clsYazdir.direkYazdir2(frmGiris.blueToothPort2, dosyaYolu, yazdirmaBirimi);
            }
            else if (frmGiris.yazdirmaTipi == "3")
            {
                clsYazdir.YazdirCasio(dosyaYolu, frmGiris.blueToothPort2);
                if (chkCiftNusha.Checked) clsYazdir.YazdirCasio(dosyaYolu, frmGiris.blueToothPort2);
            }
            else if (frmGiris.yazdirmaTipi == "4")
            {
                clsYazdir.YazdirPidion1300(dosyaYolu, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
                if (chkCiftNusha.Checked) clsYazdir.YazdirPidion1300(dosyaYolu, txtEvrakSeri.Text, txtEvrakSira.Text, 0, 0);
            }
        }

        /// <summary>
        /// Keeps evrakBilgileriTahsilat[1] in step with the number box and refreshes the collection
        /// list for musteriKodu on every text change.
        /// </summary>
        private void txtEvrakSira_TextChanged(object sender, System.EventArgs e)
        {
            evrakBilgileriTahsilat[1] = txtEvrakSira.Text;
            tahsilatListele(musteriKodu);
        }

        /// <summary>
        /// Maps Turkish-specific letters to plain ASCII letters with successive Replace calls; for
        /// example "Ş" becomes "S" and "ı" becomes "i". Other characters pass through unchanged. A
        /// null Buffer throws inside the try, the exception is swallowed, and null is returned.
        /// </summary>
        public string turkcelestir(string Buffer)
        {
            try
            {
                Buffer = Buffer.Replace("İ", "I");
                Buffer = Buffer.Replace("ş", "s");
                Buffer = Buffer.Replace("ı", "i");
                Buffer = Buffer.Replace("Ş", "S");
                Buffer = Buffer.Replace("Ü", "U");
                Buffer = Buffer.Replace("ü", "u");
                Buffer = Buffer.Replace("Ü", "U");
                Buffer = Buffer.Replace("ç", "c");
                Buffer = Buffer.Replace("Ğ", "G");
                Buffer = Buffer.Replace("ğ", "g");
                Buffer = Buffer.Replace("Ç", "C");
                Buffer = Buffer.Replace("Ö", "O");
                Buffer = Buffer.Replace("ö", "o");
            }
            catch (Exception e)
            {


            }
            return Buffer;
        }

        /// <summary>
        /// Prints one promissory note for each SENET line of the collection selected in
        /// lvListeTahsilat. It shows a wait caption on the button, writes every note into one file,
        /// prints that file once, and then restores the caption.
        /// </summary>
        private void btnSenetYazdir_Click(object sender, System.EventArgs e)
        {
            btnSenetYazdir.Text = "..Bekleyiniz..";
            // Here only the Adp400 radio changes the width value.
            int yazdirmaBirimi = 120;
            if (radioAdp400.Checked)
            {
                yazdirmaBirimi = 60;
            }

            SqlCeConnection connection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            connection.Open();


            string dosyaYolu = frmGiris.ceSirketDbYol + @"\Evraklar\";
            if (!Directory.Exists(dosyaYolu)) Directory.CreateDirectory(dosyaYolu);
            dosyaYolu += @"\SenetEvrak.txt";

            if (File.Exists(dosyaYolu)) File.Delete(dosyaYolu);
            TextWriter toplananEvraklar = new StreamWriter(dosyaYolu, false, Encoding.Default);


            // Same filter as the receipt, plus ACIKLAMA='SENET'. It also fetches the customer's
            // phone, address and tax fields, and each line's date, due date and portfolio number.
            string sorgu = "SELECT CH.MUSTERIKODU, M.UNVAN,M.TELEFON,M.ADRES,M.IL,M.ILCE,M.VERGIDAIRESI,M.VERGINUMARASI, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.PORTFOYNO,CH.VADETARIHI,CH.TARIH FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.EVRAKSERI=@seri AND CH.EVRAKSIRANO=@sira AND CH.ACIKLAMA='SENET'";


            SqlCeCommand komut = new SqlCeCommand(sorgu, connection);
            // Series and number come from the list-view selection. With nothing selected they are
            // null and are sent as empty strings.
            komut.Parameters.AddWithValue("@seri", _guncellenecekSeri ?? "");
            komut.Parameters.AddWithValue("@sira", _guncellenecekSira ?? "");
            SqlCeDataReader dr = komut.ExecuteReader();

            // Each SENET row writes one full note page. With no rows, the file is left empty but
            // is still sent to the printer.
            while (dr.Read())
            {
                String vadeTarihi = "";
                String duzenlemeTarihi = "";
                String bedel = "";
                String portfoyNo = "";
                // A fixed dotted placeholder is written for the place of payment.
                String odemeYeri = " .................................................. ";
                String yaziylaBedelEtiket = "";
                String yaziylaBedel = "";
                String borclu = "";
                String adresi = "";
                String telefon = "";
                String vergiDairesi = "";
                String vergiNumarasi = "";

                duzenlemeTarihi = String.Format("{0:dd/MM/yyyy}", dr["TARIH"]);
                vadeTarihi = String.Format("{0:dd/MM/yyyy}", dr["VADETARIHI"]);
                // The "0.00" format always gives two fraction digits, using the current culture's
                // decimal separator.
                bedel = String.Format("{0:0.00}", dr["TOPLAM"]);
                portfoyNo = dr["PORTFOYNO"].ToString();

                yaziylaBedel = "";
                // Splits the amount on frmGiris.clsDecimalDegeri. With a '.' separator, "1250.50"
                // becomes "1250" and "50", giving ParaOku("1250") + " TL " + ParaOku("50") + "
                // Kurus ". If the separator differs from the one the format used, the split gives
                // one part and no fraction is written.
                string[] krstoplamlar = bedel.Split(System.Convert.ToChar(frmGiris.clsDecimalDegeri));
                yaziylaBedel += ParaOku(krstoplamlar[0]) + " TL ";
                if (krstoplamlar.Length > 1)
                {
                    // Pads a one-digit fraction so that "5" is read as "50".
                    if (krstoplamlar[1].Length == 1) krstoplamlar[1] += "0";
                    // A zero fraction such as "00" adds nothing.
                    if (float.Parse(krstoplamlar[1].ToString()) > 0) yaziylaBedel += ParaOku(krstoplamlar[1]) + " Kurus ";
                }
                // Removes Turkish letters from the spelled-out amount before it is placed on the
                // note.
                yaziylaBedel = turkcelestir(yaziylaBedel);

                yaziylaBedelEtiket = "#" + yaziylaBedel + "#";

                borclu = dr["UNVAN"].ToString();
                adresi = dr["ADRES"].ToString() + " " + dr["ILCE"].ToString() + " " + dr["IL"].ToString();
                telefon = dr["TELEFON"].ToString();
                vergiDairesi = dr["VERGIDAIRESI"].ToString();
                vergiNumarasi = dr["VERGINUMARASI"].ToString();

                toplananEvraklar.WriteLine("------------------------------------------------------------------------------------------------------------------------");
                toplananEvraklar.WriteLine(".              DUZENLEME TARİHİ     ODEME GUNU        TURK LIRASI               SIRANO                                 .");
                toplananEvraklar.WriteLine("------------------------------------------------------------------------------------------------------------------------");
                // yazBak places each value into a field of the given width. The row is 1 + 28 + 18
                // + 20 + 20 + 32 + 1 = 120 characters, the same width as the rule lines.
                toplananEvraklar.WriteLine("." + yazBak(duzenlemeTarihi, 28, "basina") + yazBak(vadeTarihi, 18, "basina") + yazBak("#" + bedel + "#", 20, "basina") + yazBak(portfoyNo, 20, "basina") + bosluk(32) + ".");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(".               Is bu emre muharrer senedimi mukabilinde " + yazBak(vadeTarihi, 10, "basina") + "  tarihinde " + yazBak(odemeYeri, 40, "sonuna") + ".");
                toplananEvraklar.WriteLine(". veyahut emruhavaleile yukarida yazili yalniz " + yazBak(yaziylaBedelEtiket, 62, "sonuna") + "odeyecegim.");
                toplananEvraklar.WriteLine(". bedeli MALEN ahzolunmuştur...........Is bu bono vadesinde odenmedigi takdirde muteakip bonolarin'da muacceliyet      .");
                toplananEvraklar.WriteLine(". kesbedecegini ihtilaf vukuunda TC       mahkemelerinin  Selahiyetini simdiden kabul eylerim.............               .");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(". BORCLU =     " + yazBak(borclu, 104, "sonuna") + ".");
                toplananEvraklar.WriteLine(". ADRES  =     " + yazBak(adresi, 104, "sonuna") + ".");
                toplananEvraklar.WriteLine(". KEFİL  =                                                                                                             .");
                toplananEvraklar.WriteLine(". TELEFON=     " + yazBak(telefon, 104, "sonuna") + ".");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(".               VERGİ DAİRESİ         VERGİ NUMARASI        DUZENLEME TARİHİ                                           .");
                toplananEvraklar.WriteLine(".              ---------------       ----------------      ------------------                                          .");
                // Same 120-character row: 1 + 27 + 25 + 22 + 44 + 1.
                toplananEvraklar.WriteLine("." + yazBak(vergiDairesi, 27, "basina") + yazBak(vergiNumarasi, 25, "basina") + yazBak(duzenlemeTarihi, 22, "basina") + bosluk(44) + ".");
                toplananEvraklar.WriteLine(".                                                                                       Yukaridaki bilgilerin bana ait .");
                toplananEvraklar.WriteLine(".                                                                                       oldugunu onaylarim.            .");
                toplananEvraklar.WriteLine("------------------------------------------------------------------------------------------------------------------------");
                toplananEvraklar.WriteLine(".                                                                                                                      .");
                toplananEvraklar.WriteLine(". SENETIN SON SAHIBININ DIKKATINE SENETIN TAHSIL TARIHINDEN 45 GUN ONCE BANKAYA TAHSILE VERINIZ.                       .");
                toplananEvraklar.WriteLine("------------------------------------------------------------------------------------------------------------------------");
                toplananEvraklar.WriteLine("------------------------------------------------------------------------------------------------------------------------");
            }

            // The reader, connection and file are closed before printing, so the print routine
            // reads the finished file.
            dr.Close();
            connection.Close();
            toplananEvraklar.Close();

            // Unlike the receipt, this uses a clsYazdir instance, handles only types "0" to "3",
            // and prints a single copy.
            clsYazdir yazdir = new clsYazdir();
            if (frmGiris.yazdirmaTipi == "0")
            {
                yazdir.direkYazdir0(frmGiris.blueToothPort2, dosyaYolu, yazdirmaBirimi);
            }
            else if (frmGiris.yazdirmaTipi == "1")
            {
                yazdir.direkYazdir1(frmGiris.blueToothPort2, dosyaYolu, yazdirmaBirimi);
            }
            else if (frmGiris.yazdirmaTipi == "2")
            {
                yazdir.direkYazdir2(frmGiris.blueToothPort2, dosyaYolu, yazdirmaBirimi);
            }
            else if (frmGiris.yazdirmaTipi == "3")
            {
                yazdir.YazdirCasio(dosyaYolu, frmGiris.blueToothPort2);
            }
            btnSenetYazdir.Text = "Senet Yazdir";
        }

        /// <summary>
        /// Spells out a digit string in groups of three from the right. The string is left-padded
        /// with zeros to a multiple of three, and each group is read by YuzlukOku and followed by
        /// the basamaklar entry indexed by the groups remaining. Example "1500": it becomes
        /// "001500", two groups. The first group, "001" with exactly two groups, adds only
        /// basamaklar[2]. The second adds YuzlukOku("500") + basamaklar[1].
        /// </summary>
        public static string ParaOku(String veri){
            veri = veri.Replace(".", ",");
            StringBuilder builder = new StringBuilder();
            int sayac = 0;

            ArrayList result = new ArrayList();

            if (veri.Length % 3 != 0)
            {
                if (veri.Length % 3 == 1)
                {
                    veri = "00" + veri;

                }
                else if (veri.Length % 3 == 2)
                {
                    veri = "0" + veri;
                }
            }

            // Counts the groups still to read and drops by one per group, so the "001" case
            // applies only to the first of exactly two groups.
            int rakamlarintoplami = veri.Length / 3;


            // Okunacak var olan sayýnýn uzunluðu kadar  mod 3 alýmak suretiyle bir donguye sokulmak suretiyle
            // Sayýnýn formattýna göre althrarýn seçilmesi saðlanmýþtýr.
            for (int i = 0; i < veri.Length; i += 3)
            {
                // An all-zero group adds YuzlukOku("000"), which is empty, and no basamaklar
                // entry, so zero groups add nothing.
                if (veri.Substring(i, 3) == "000")
                    result.Add(YuzlukOku(veri.Substring(i, 3)));
                else
                    if (veri.Substring(i, 3) == "001" && rakamlarintoplami == 2)
                    result.Add(basamaklar[veri.Length / 3 - sayac]);
                else
                    result.Add(YuzlukOku(veri.Substring(i, 3)) + basamaklar[veri.Length / 3 - sayac]);

                ++sayac;
                rakamlarintoplami--;
            }

            for (int i = 0; i < result.Count; ++i)
                builder.Append(result[i]);

            return builder.ToString();
        }
        /// <summary>
        /// Reads up to three characters from right to left, with sayac cycling 0, 1, 2 for
        /// position. Each non-zero digit adds sayilar[position, digit], and the parts are then
        /// appended in reverse, back in reading order. Example "205": '5' gives sayilar[0,5], '0'
        /// is skipped, '2' gives sayilar[2,2]; the result is sayilar[2,2] then sayilar[0,5]. Commas
        /// and dots are skipped but still advance sayac. Any other non-digit makes Convert.ToInt32
        /// throw.
        /// </summary>
        private static String YuzlukOku(String pYuzluk)
        {
            int sayac = 0;
            StringBuilder sb = new StringBuilder();
            ArrayList deger = new ArrayList();


            // Sayýlarýn okunma formatýnýn gösterilmesi için
            for (int i = pYuzluk.Length; i >= 1; --i)
            {
                sayac %= 3;

                if (pYuzluk[i - 1].ToString() != ",")
                    if (pYuzluk[i - 1].ToString() != ".")
                    {
                        int sayi = Convert.ToInt32(pYuzluk[i - 1].ToString());

                        if (sayi != 0)
                        {
                            deger.Add(sayilar[sayac, sayi]);
                        }
                    }
                ++sayac;
            }

            for (int z = deger.Count - 1; z >= 0; z--)
            {
                sb.Append(deger[z]);  // arraylistte dizilen deðerlerin çýktýya aktarýlmasý
            }
            return sb.ToString();
        }
        /// <summary>
        /// Prints the fixed file G77.txt from the STOKHAR subfolder with width value 80, and only
        /// when yazdirmaTipi is "0". A checked chkCiftNusha prints a second copy.
        /// </summary>
        private void button1_Click(object sender, System.EventArgs e)
        {

            if (frmGiris.yazdirmaTipi == "0")
            {
                string dosyaYolu = frmGiris.ceSirketDbYol + @"\Evraklar\STOKHAR\G77.txt";
                clsYazdir.direkYazdir0(frmGiris.blueToothPort2, dosyaYolu, 80);
                if (chkCiftNusha.Checked) clsYazdir.direkYazdir0(frmGiris.blueToothPort2, dosyaYolu, 80);
            }
        }

        private void btnKapat_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs only when a collection was taken. It deletes the DEKONT/TAHSILAT rows whose OZELKOD
        /// equals fisNoOzelKodu. It then inserts the current series and number with OZELKOD 'G'
        /// when ozelKodKullan is set, and 'R' otherwise. Single quotes are doubled because the
        /// values are placed directly in SQL literals. Closing is never cancelled here.
        /// </summary>
        private void frmTahsilat_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (tahsilatAlindimi)
            {
                clsIslemler.sqlCalistir("DELETE FROM EVRAKSERITAKIP WHERE EVRAKTIPI='TAHSILAT' AND TIPI='DEKONT' AND OZELKOD='" + (fisNoOzelKodu ?? "").Replace("'", "''") + "'", false);
                if (ozelKodKullan)
                {
                    clsIslemler.sqlCalistir("INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA,OZELKOD) VALUES ('DEKONT','TAHSILAT','NORMAL','" + txtEvrakSeri.Text.Replace("'", "''") + "','" + txtEvrakSira.Text.Replace("'", "''") + "','G')", false);
                }
                else
                {
                    clsIslemler.sqlCalistir("INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA,OZELKOD) VALUES ('DEKONT','TAHSILAT','NORMAL','" + txtEvrakSeri.Text.Replace("'", "''") + "','" + txtEvrakSira.Text.Replace("'", "''") + "','R')", false);
                }
                // Resets the invoice amount and the special-code flag after the record is written.
                faturaTutari = 0;
                ozelKodKullan = false;
            }
        }

        /// <summary>
        /// Copies the latest coordinates from frmGiris on each tick. uyduSayisi is set to "1" here,
        /// so the stop test depends only on strEnlem: once it is neither empty nor "0", the timer
        /// is disabled.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            strEnlem = frmGiris.enlem;
            strBoylam = frmGiris.boylam;
            uyduSayisi = "1";
            if (strEnlem != "" && strEnlem != "0" && int.Parse(uyduSayisi) > 0)
            {
                timer1.Enabled = false;

            }
        }

        /// <summary>
        /// Walks every item. If several are selected, the last one sets txtTahsilatID and the
        /// series and number that btnSenetYazdir_Click reads.
        /// </summary>
        private void lvListeTahsilat_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            for (int i = 0; i < lvListeTahsilat.Items.Count; i++)
            {
                if (lvListeTahsilat.Items[i].Selected)
                {
                    String TAHSILATID = lvListeTahsilat.Items[i].SubItems[0].Text;
                    String SERI = lvListeTahsilat.Items[i].SubItems[1].Text;
                    String SIRA = lvListeTahsilat.Items[i].SubItems[2].Text;
                    String TUTAR = lvListeTahsilat.Items[i].SubItems[3].Text;
                    String ACIKLAMA = lvListeTahsilat.Items[i].SubItems[4].Text;
                    txtTahsilatID.Text = TAHSILATID;
                    _guncellenecekSeri = SERI;
                    _guncellenecekSira = SIRA;

                }
            }
        }

        /// <summary>
        /// Checked points both the database target and the web service URL held in frmGiris to the
        /// remote pair; unchecked points them to the local pair.
        /// </summary>
        private void chkBaglantiDurumu_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (chkBaglantiDurumu.Checked)
            {
                frmGiris.kullanilacakCesa = frmGiris.uzakCesa;
                frmGiris.kullanilacalWS = frmGiris.WebServisUrlDis;
            }
            else
            {
                frmGiris.kullanilacakCesa = frmGiris.localCesa;
                frmGiris.kullanilacalWS = frmGiris.WebServisUrlIc;
            }
        }

        /// <summary>
        /// Enter in the amount box runs the same save handler as the save button.
        /// </summary>
        private void txtTahsilatTutar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) btnTahsilatKaydet_Click(sender, e);
        }

        /// <summary>
        /// Changing the currency refills the cash-account codes for it and shows its rate from
        /// clsIslemler.dovizKuruBul.
        /// </summary>
        private void cmbDovizTipleri_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            tahsilatKasaKoduDoldur(cmbDovizTipleri.Text);
            lblDovizKuru.Text = clsIslemler.dovizKuruBul(cmbDovizTipleri.Text).ToString();
        }

        /// <summary>
        /// Another save button that delegates to the same handler.
        /// </summary>
        private void btnKaydet3_Click(object sender, System.EventArgs e)
        {
            btnTahsilatKaydet_Click(sender, e);
        }

        /// <summary>
        /// Each close button closes the form, which raises frmTahsilat_Closing.
        /// </summary>
        private void btnKapat5_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void btnKapat6_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container's components are disposed only on an explicit Dispose call, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
