/*
 * Supports printing documents from text templates. It looks up warehouse names and unit conversion
 * factors in the company SQL Server Compact database, turns a digit string into words, pads values
 * into template lines, and loads each template's field widths from a second database. Each
 * database method opens its own connection for the call and falls back to a default value when any
 * step throws. ParaOku cuts a number into three-digit groups and hands each group to YuzlukOku,
 * and both read word tables shared with clsIrsaliyeYaz. evrakUzunluklariYukle sorts width rows
 * into three groups of length fields on a SablonDegerleri, while birDefaDonenler substitutes one
 * variable in one template line.
 */
using System;
using System.Collections;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    partial class clsYazdir
    {
        /// <summary>
        /// Both are array references taken from clsIrsaliyeYaz when the class is first used, so the
        /// two classes read the same arrays. sayilar is indexed as [position inside a three-digit
        /// group, digit], and basamaklar by group number counted from the right, starting at 1.
        /// </summary>
        static String[,] sayilar = clsIrsaliyeYaz.sayilar;
        static string[] basamaklar = clsIrsaliyeYaz.basamaklar;

        /// <summary>
        /// Public static state holds one value for the whole process, shared by every instance and
        /// every caller.
        /// </summary>
        public static bool sablonDegerleriYuklendimi=false;
        public static string yuklenenSablonAdi;

        /// <summary>
        /// Static counter, shared across all instances like the fields above.
        /// </summary>
        public static int pidionYazdirmaDenemeSayisi = 0;

        /// <summary>
        /// Exposed only through the read-only TabloAdi property, so only code inside the class can
        /// change it.
        /// </summary>
        private string tabloAdi;

        public string TabloAdi
        {
            get { return tabloAdi; }
        }

        /// <summary>
        /// Returns the DEPOADI of the first DEPOLAR row whose DEPOKODU matches. It returns an empty
        /// string when no row matches or any step throws. A null code is sent as an empty string
        /// rather than as DBNull.
        /// </summary>
        public string depoAdiBul(string depoKodu)
        {
            string sqlString = "SELECT DEPOADI FROM DEPOLAR WHERE DEPOKODU=@depoKodu";
            SqlCeConnection ConnSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string depoAdi = "";
            try
            {
                ConnSirket.Open();
                SqlCeCommand OCmd0 = new SqlCeCommand(sqlString, ConnSirket);
                OCmd0.Parameters.AddWithValue("@depoKodu", depoKodu ?? "");
                SqlCeDataReader oDr0 = OCmd0.ExecuteReader();

                // Only the first matching row is read, and any duplicate codes in DEPOLAR are
                // ignored.
                if (oDr0.Read())
                {
                    depoAdi = oDr0["DEPOADI"].ToString();
                }
                oDr0.Close();
                ConnSirket.Close();
                return depoAdi;
            }
            catch
            {
                // Any failure in open, query or read ends here and is swallowed, so the caller
                // gets the empty string and cannot tell a missing name from a database error.
                ConnSirket.Close();
                return depoAdi;
            }
        }
        /// <summary>
        /// Returns PAY/PAYDA for the BIRIMLER row matched by stock code and SIRANO. Example: PAY 1
        /// and PAYDA 12 give about 0.0833, and PAY 12 and PAYDA 1 give 12.
        /// </summary>
        public float anaBirimCarpani(string stokKodu, string birimNo)
        {
            // The default factor of 1 is returned when no row matches or anything throws, so the
            // unit is then treated as one-to-one.
            float carpan = 1;
            string sqlString = "SELECT PAY,PAYDA FROM BIRIMLER WHERE STOKKODU=@stokKodu AND SIRANO=@birimNo";
            
            SqlCeConnection ConnSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                // A fresh connection is opened and closed on every call.
                ConnSirket.Open();
                SqlCeCommand OCmd0 = new SqlCeCommand(sqlString, ConnSirket);
                OCmd0.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                OCmd0.Parameters.AddWithValue("@birimNo", birimNo ?? "");
                SqlCeDataReader oDr0 = OCmd0.ExecuteReader();

                if (oDr0.Read())
                {
                    string tempPay, tempPayda;
                    float payda, pay;
                    tempPay = oDr0["PAY"].ToString();
                    tempPayda = oDr0["PAYDA"].ToString();
                    // float.Parse follows the current culture's decimal separator. A DBNull column
                    // becomes an empty string here and fails to parse, which drops into the catch
                    // and returns 1.
                    pay = float.Parse(tempPay);
                    payda = float.Parse(tempPayda);
                    // Float division does not throw: a PAYDA of 0 yields Infinity, or NaN for 0/0,
                    // and that value is returned as is.
                    carpan = pay / payda;
                }

                oDr0.Close();
                ConnSirket.Close();
                return carpan;
            }
            catch
            {
                ConnSirket.Close();
                return carpan;
            }
        }
        /// <summary>
        /// Works like anaBirimCarpani but selects the unit by BIRIMKODU instead of SIRANO. The same
        /// default of 1, first-row-only rule and parsing behaviour apply.
        /// </summary>
        public float BirimKendiCarpani(string stokKodu, string birimKodu)
        {
            float carpan = 1;
            string sqlString = "SELECT PAY,PAYDA FROM BIRIMLER WHERE STOKKODU=@stokKodu AND BIRIMKODU=@birimKodu";

            SqlCeConnection ConnSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                ConnSirket.Open();
                SqlCeCommand OCmd0 = new SqlCeCommand(sqlString, ConnSirket);
                OCmd0.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                OCmd0.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                SqlCeDataReader oDr0 = OCmd0.ExecuteReader();

                if (oDr0.Read())
                {
                    string tempPay, tempPayda;
                    float payda, pay;
                    tempPay = oDr0["PAY"].ToString();
                    tempPayda = oDr0["PAYDA"].ToString();
                    pay = float.Parse(tempPay);
                    payda = float.Parse(tempPayda);
                    carpan = pay / payda;
                }

                oDr0.Close();
                ConnSirket.Close();
                return carpan;
            }
            catch
            {
                ConnSirket.Close();
                return carpan;
            }
        }
        /// <summary>
        /// Builds the word form of a digit string by joining table entries, and a null argument
        /// throws. The input is left-padded with zeros to a multiple of three and read in
        /// three-digit groups from the left. Example "1500": it is padded to "001500" and x starts
        /// at 2. Group "001" with x 2 adds only basamaklar[2], then group "500" adds
        /// YuzlukOku("500") + basamaklar[1].
        /// </summary>
        public static String ParaOku(string veri)
        {
            // After this step both '.' and ',' count toward the length and the grouping, and
            // YuzlukOku skips them when it reads digits.
            veri = veri.Replace(".", ",");
            String sayi = "";
            int i = 0;
            ArrayList dizi = new ArrayList();
            // Lengths of 1 and 2 modulo 3 get two zeros and one zero in front, so every
            // Substring(a, 3) below stays in range.
            if (veri.Length % 3 != 0)
            {
                if (veri.Length % 3 == 1) veri = "00" + veri;
                else if (veri.Length % 3 == 2) veri = "0" + veri;
            }
            // x counts the groups still to be read, including the current one, so x == 2 marks the
            // group just before the last.
            int x = veri.Length / 3;
            for (int a = 0; a < veri.Length; a += 3)
            {
                // An all-zero group adds YuzlukOku's empty result and no basamaklar entry. In
                // "001000500" the middle group therefore contributes nothing, not even its scale
                // word.
                if (veri.Substring(a, 3) == "000")
                {
                    dizi.Add(YuzlukOku(veri.Substring(a, 3)));
                }
                else if (veri.Substring(a, 3) == "001" && x == 2)
                {
                    // A lone one in the group before the last is written as the scale word only,
                    // without the word for one. A "001" group in any other position still goes
                    // through YuzlukOku.
                    dizi.Add(basamaklar[veri.Length / 3 - i]);
                }
                else
                {
                    // veri.Length / 3 - i runs from the group count down to 1, so the leftmost
                    // group takes the highest basamaklar index and the last group takes index 1.
                    dizi.Add(YuzlukOku(veri.Substring(a, 3)) + basamaklar[veri.Length / 3 - i]);
                }
                // i and x move together, one step per group.
                i++; x--;
            }
            // The pieces are joined with no separator between them.
            for (int a = 0; a < dizi.Count; a++)
            {
                sayi = sayi + dizi[a];
            }
            return sayi;
        }

        /// <summary>
        /// Turns up to three characters into words by reading them from right to left. i cycles 0,
        /// 1, 2, so the rightmost digit is looked up in row 0 of sayilar, the middle one in row 1
        /// and the leftmost in row 2. Zero digits add nothing, so "000" gives an empty string and
        /// "500" gives only sayilar[2, 5]. Any character that is not a digit, '.' or ',' makes
        /// Convert.ToInt32 throw.
        /// </summary>
        private static String YuzlukOku(string pYuzluk)
        {
            int i = 0;
            String yuzluk = "";
            int sayi;
            ArrayList dizi = new ArrayList();
            for (int a = pYuzluk.Length; a >= 1; a--)
            {
                // The modulo keeps the row index within 0..2 even for a string longer than three
                // characters.
                i = i % 3;
                // Separators are skipped, but i still advances, so a separator uses up a position
                // in the row cycle.
                if (pYuzluk[a - 1].ToString() != ",")
                {
                    if (pYuzluk[a - 1].ToString() != ".")
                    {
                        sayi = Convert.ToInt32(pYuzluk[a - 1].ToString());
                        if (sayi != 0)
                        {
                            dizi.Add(sayilar[i, sayi]);
                        }
                    }
                }
                i++;
            }
            // Words were collected from the right, so walking the list backwards restores
            // left-to-right order.
            for (int x = dizi.Count - 1; x >= 0; x--)
            {
                yuzluk = yuzluk + dizi[x];
            }
            return yuzluk;
        }
        public void diziDene(string sablonadi, int maxSatir)
        {
            string dosyaYol = frmGiris.ceSirketDbYol + "\\Sablonlar\\" + sablonadi + ".txt";
            string[] satirlar = new string[maxSatir];
            string text = "";
            TextReader tr = new StreamReader(dosyaYol);
            // Exactly maxSatir reads happen even if the file is shorter, because past the end
            // ReadLine returns null.
            for (int i = 0; i < maxSatir; i++)
            {
                string text1 = "";
                text1 = tr.ReadLine();
                // Every line gets a '^' in front, so the joined text starts with '^'. A null line
                // adds just "^", because concatenating null gives an empty string.
                text = text + "^" + text1;
                // For a missing line, satirlar holds a row of asterisks padded to width 30. The
                // output file is built from text, not from satirlar.
                if (text1 == null)
                {
                    text1 = soldanOkuSolaDayali("**********", 30);
                }
                satirlar[i] = text1;
            }
            tr.Close();
            // The output file is created, or overwritten if it already exists.
            TextWriter tw = new StreamWriter(frmGiris.ceSirketDbYol + "\\Sablonlar\\" + sablonadi + "ST.txt");
            // Replace is ordinal and case-sensitive, so placeholders spelled any other way stay in
            // the output.
            text = text.Replace("@unvan1", "sssssssssssssssssss");
            text = text.Replace("@StokAdi", "lkkkkkkkkkkkkkkkkkk");

            // Splitting on '^' gives maxSatir + 1 pieces. The leading '^' makes the first piece
            // empty, so the written file starts with a blank line, and lines past the end of the
            // template come out blank. A '^' inside a template line would split that line in two.
            string[] gonder = text.Split(new char[] { '^' });

            for (int i = 0; i < gonder.Length; i++)
            {
                tw.WriteLine(gonder[i]);
            }
            tw.Close();
        }
        /// <summary>
        /// Yazdırmaya dağıtacağımız şablon satırındaki değişkeni, değeri sola ya da sağa dayalı olarak verilen uzunlukta yazıp değiştirir
        /// </summary>
        public string birDefaDonenler(string gelenDegisken, string gelenDeger, string sablondaYazanSatir, string evrakSablonAdi, bool sagaDayali, int kacKarakter)
        {
            int uzunluk = kacKarakter;
            string satirYeni = "";
            // When sagaDayali is false the value goes through soldanOkuSolaDayali, and when it is
            // true through soldanOkuSagaDayali, both at width kacKarakter.
            if (!sagaDayali)
            {
                // Every occurrence of gelenDegisken in the line is replaced, case-sensitively,
                // with the same padded value, and a line without the variable comes back
                // unchanged. A null or empty variable name makes Replace throw.
                satirYeni = sablondaYazanSatir.Replace(gelenDegisken, soldanOkuSolaDayali(gelenDeger, uzunluk));
            }
            else
            {
                satirYeni = sablondaYazanSatir.Replace(gelenDegisken, soldanOkuSagaDayali(gelenDeger, uzunluk));
            }
            return satirYeni;
        }
        /// <summary>
        /// Reads the SABLONDETAY rows for the given template and the current company
        /// (frmGiris.sirketAdi) from the second database. Each row's UZUNLUK is written into the
        /// length field of deger named by its DEGISKEN. Header variables go to ustBilgiUzunluk,
        /// totals and footer values to altBilgiUzunluk, and per-line item values to dinamikUzunluk.
        /// Any field with no matching row keeps the value it had before the call.
        /// </summary>
        public void evrakUzunluklariYukle(SablonDegerleri deger, string sablon)
        {
            SqlCeConnection ConnNorvelia = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            int gelenUzunluk = 10;
            try
            {
                ConnNorvelia.Open();
                string sqlString1;
                // All columns are selected, but only UZUNLUK and DEGISKEN are read.
                sqlString1 = "SELECT  * FROM SABLONDETAY WHERE SABLON=@sablon AND SIRKET=@sirket";
                SqlCeCommand OCmd1 = new SqlCeCommand(sqlString1, ConnNorvelia);
                OCmd1.Parameters.AddWithValue("@sablon", sablon ?? "");
                OCmd1.Parameters.AddWithValue("@sirket", frmGiris.sirketAdi ?? "");
                SqlCeDataReader oDr1 = OCmd1.ExecuteReader();

                // If two rows share a DEGISKEN, the one read later wins.
                while (oDr1.Read())
                {

                    // UZUNLUK is parsed before the name is checked. A non-integer width in any
                    // row, even one with an unrecognised name, therefore throws and stops the
                    // loop: fields already set stay set, and the rest are left as they were.
                    gelenUzunluk = int.Parse(oDr1["UZUNLUK"].ToString());
                    // Matching is exact and case-sensitive, and a DEGISKEN that matches no branch
                    // is silently ignored.
                    if (oDr1["DEGISKEN"].ToString() == "unvan1")
                    {
                        deger.ustBilgiUzunluk.unvan1Length = gelenUzunluk;

                    }
                    else if (oDr1["DEGISKEN"].ToString() == "unvan2")
                    {
                        deger.ustBilgiUzunluk.unvan2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "adres1")
                    {
                        deger.ustBilgiUzunluk.adres1Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "adres2")
                    {
                        deger.ustBilgiUzunluk.adres2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "telefon")
                    {
                        deger.ustBilgiUzunluk.telefonLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "ili")
                    {
                        deger.ustBilgiUzunluk.iliLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "ilce")
                    {
                        deger.ustBilgiUzunluk.ilceLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "sevkAdres1")
                    {
                        deger.ustBilgiUzunluk.sevkAdres1Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "sevkAdres2")
                    {
                        deger.ustBilgiUzunluk.sevkAdres2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "sevkIli")
                    {
                        deger.ustBilgiUzunluk.sevkIliLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "sevkIlce")
                    {
                        deger.ustBilgiUzunluk.sevkIlceLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "vergiDairesi")
                    {
                        deger.ustBilgiUzunluk.vergiDairesiLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "vergiNo")
                    {
                        deger.ustBilgiUzunluk.vergiNoLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "fisNo")
                    {
                        deger.ustBilgiUzunluk.fisNoLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "evrakSeri")
                    {
                        deger.ustBilgiUzunluk.evrakSeriLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "evrakSira")
                    {
                        deger.ustBilgiUzunluk.evrakSiraLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "duzenlemeSaati")
                    {
                        deger.ustBilgiUzunluk.duzenlemeSaatiLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "duzenlemeTarihi")
                    {
                        deger.ustBilgiUzunluk.duzenlemeTarihiLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "fiiliSevkTarihi")
                    {
                        deger.ustBilgiUzunluk.fiiliSevkTarihiLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "yaziileTutar")
                    {
                        deger.ustBilgiUzunluk.yaziileTutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "dovizTipi")
                    {
                        deger.ustBilgiUzunluk.dovizTipiLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "dovizKuru")
                    {
                        deger.ustBilgiUzunluk.dovizKuruLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "stokKodu")
                    {
                        // Lowercase "stokKodu" sets a header width, while "StokKodu" with a
                        // capital S further down sets the per-line width.
                        deger.ustBilgiUzunluk.stokKoduLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "eskiBorcBakiye")
                    {
                        deger.ustBilgiUzunluk.eskiBorcBakiyeLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "sonBorcBakiye")
                    {
                        deger.ustBilgiUzunluk.sonBorcBakiyeLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "MusteriKodu")
                    {
                        deger.ustBilgiUzunluk.MusteriKoduLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "KaynakDepo")
                    {
                        deger.ustBilgiUzunluk.kaynakDepoLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "HedefDepo")
                    {
                        deger.ustBilgiUzunluk.hedefDepoLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "ozelKod")
                    {
                        deger.ustBilgiUzunluk.ozelKodLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "musteriOzelKodu")
                    {
                        deger.ustBilgiUzunluk.musteriOzelKoduLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "musteriOzelKod1")
                    {
                        deger.ustBilgiUzunluk.musteriOzelKod1Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "musteriOzelKod2")
                    {
                        deger.ustBilgiUzunluk.musteriOzelKod2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "musteriUnvan2")
                    {
                        deger.ustBilgiUzunluk.musteriUnvan2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "ozelKodAciklama")
                    {
                        deger.ustBilgiUzunluk.ozelKodAciklamaLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "2ozelKodAciklama")
                    {
                        // Several keys begin with a digit ("2ozelKodAciklama", "2Miktar",
                        // "1NetFiyat" and others), and SABLONDETAY must spell them exactly that
                        // way.
                        deger.ustBilgiUzunluk.ozelKodAciklama2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "Aciklama")
                    {
                        deger.ustBilgiUzunluk.faturaUstBilgiAciklamaLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "BrutToplam")
                    {
                        // From this key on, widths go to the footer and totals group in
                        // altBilgiUzunluk.
                        deger.altBilgiUzunluk.BrutToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "SatirIskToplam")
                    {
                        deger.altBilgiUzunluk.SatirIskToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "SipIsk1")
                    {
                        deger.altBilgiUzunluk.SipIsk1Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "SipIsk2")
                    {
                        deger.altBilgiUzunluk.SipIsk2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "SipIsk3")
                    {
                        deger.altBilgiUzunluk.SipIsk3Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "SipIsk1Toplam")
                    {
                        deger.altBilgiUzunluk.SipIsk1ToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "SipIsk2Toplam")
                    {
                        deger.altBilgiUzunluk.SipIsk2ToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "SipIsk3Toplam")
                    {
                        deger.altBilgiUzunluk.SipIsk3ToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "AraToplam")
                    {
                        deger.altBilgiUzunluk.AraToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "KdvToplam")
                    {
                        deger.altBilgiUzunluk.KdvToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "GenelToplam")
                    {
                        deger.altBilgiUzunluk.GenelToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "Kdv1Toplam")
                    {
                        deger.altBilgiUzunluk.Kdv1ToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "Kdv8Toplam")
                    {
                        deger.altBilgiUzunluk.Kdv8ToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "Kdv18Toplam")
                    {
                        deger.altBilgiUzunluk.Kdv18ToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "musteriIskToplam")
                    {
                        deger.altBilgiUzunluk.MusteriIskontoToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "SipIskToplam")
                    {
                        deger.altBilgiUzunluk.SiparisAltiIskontoToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "KoliAdedi")
                    {
                        deger.altBilgiUzunluk.KoliAdediLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "ToplamMiktar")
                    {
                        deger.altBilgiUzunluk.ToplamMiktarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "OdemeTipi")
                    {
                        deger.altBilgiUzunluk.OdemeTipiLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "PlasiyerKodu")
                    {
                        deger.altBilgiUzunluk.PlasiyerKoduLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "PlasiyerAdi")
                    {
                        deger.altBilgiUzunluk.PlasiyerAdiLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "StokKodu")
                    {
                        // From this key on, widths go to the line-item group in dinamikUzunluk.
                        deger.dinamikUzunluk.StokKoduLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "StokAdi")
                    {
                        deger.dinamikUzunluk.StokAdiLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "Miktar")
                    {
                        deger.dinamikUzunluk.MiktarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "2Miktar")
                    {
                        deger.dinamikUzunluk.Miktar2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "Fiyat")
                    {
                        deger.dinamikUzunluk.FiyatLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "1NetFiyat")
                    {
                        deger.dinamikUzunluk.NetFiyat1Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "2NetFiyat")
                    {
                        deger.dinamikUzunluk.NetFiyat2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "3NetFiyat")
                    {
                        deger.dinamikUzunluk.NetFiyat3Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "birimFiyat")
                    {
                        deger.dinamikUzunluk.BirimFiyatLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "SatirTutar")
                    {
                        deger.dinamikUzunluk.SatirTutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "IskontosuzTutar")
                    {
                        deger.dinamikUzunluk.IskontosuzSatirTutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "IskontosuzAraToplam")
                    {
                        deger.dinamikUzunluk.IskontosuzAraToplamLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "BirimAdi")
                    {
                        deger.dinamikUzunluk.BirimAdiLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "2BirimAdi")
                    {
                        deger.dinamikUzunluk.BirimAdi2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "2BirimKodu")
                    {
                        deger.dinamikUzunluk.BirimKodu2Length = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "isk1Tutar")
                    {
                        deger.dinamikUzunluk.isk1TutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "isk2Tutar")
                    {
                        deger.dinamikUzunluk.isk2TutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "isk3Tutar")
                    {
                        deger.dinamikUzunluk.isk3TutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "isk4Tutar")
                    {
                        deger.dinamikUzunluk.isk4TutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "iskM")
                    {
                        deger.dinamikUzunluk.iskMLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "iskonto1Tutar")
                    {
                        deger.dinamikUzunluk.iskonto1TutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "iskonto2Tutar")
                    {
                        deger.dinamikUzunluk.iskonto2TutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "iskonto3Tutar")
                    {
                        deger.dinamikUzunluk.iskonto3TutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "iskonto4Tutar")
                    {
                        deger.dinamikUzunluk.iskonto4TutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "iskontoMTutar")
                    {
                        deger.dinamikUzunluk.iskontoMTutarLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "iskontoToplami")
                    {
                        deger.dinamikUzunluk.iskontoToplamiLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "urunKdvOrani")
                    {
                        deger.dinamikUzunluk.urunKdvOraniLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "satirAciklama")
                    {
                        deger.dinamikUzunluk.satirAciklamaLength = gelenUzunluk;
                    }
                    else if (oDr1["DEGISKEN"].ToString() == "stokOzelKod1")
                    {
                        deger.dinamikUzunluk.stokOzelKod1 = gelenUzunluk;
                    }
                }

                // The reader is closed before the connection that carries it.
                oDr1.Close();
                ConnNorvelia.Close();
            }
            catch
            {
                // Errors from open, query or parsing are swallowed once the connection is closed,
                // so the caller cannot tell a partial load from a complete one.
                ConnNorvelia.Close();
            }
        }

    }
}
