/*
 * Fills a plain-text page template with the positive stock of one depot and sends the resulting
 * file to a print routine. evrakOlustur drives the run: it loads per-placeholder field widths from
 * SABLONDETAY into a SablonDegerleri object, counts and reads the depot's ARACSTOK rows, and
 * writes fixed-width lines page after page. Each "@" placeholder is replaced by a value cut or
 * padded with '*' through soldanOkuSolaDayali or soldanOkuSagaDayali, and every '*' left in a
 * finished line becomes a space. ParaOku and YuzlukOku spell digit strings as Turkish words,
 * sayiCevir fixes decimal digits, and turkcelestir maps Turkish letters to ASCII. Paths,
 * connection strings, the user code and the depot code come from static members of frmGiris and
 * PlasiyerBilgileri.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO;
using System.Data;

namespace TorbeLix
{
    /// <summary>
    /// Every database method below creates, opens and closes its own SqlCeConnection. Layout widths
    /// pass between methods through the SablonDegerleri object that evrakOlustur creates, not
    /// through fields of this class.
    /// </summary>
    class clsIrsaliyeYaz
    {
        private clsEvraklar clsCariHareket = new clsEvraklar();
        private SqlCeConnection connCls = new SqlCeConnection(frmGiris.ceConnStringSirket);
        private string tabloAdi;

        public string TabloAdi
        {
            get
            {
                return tabloAdi;
            }
        }
        #region sayıyı yazıya çeviren deyişkenler
        //sayi yazıya cevirmenin tablolarını veren array
        internal static string[,] sayilar = new string[3, 10]
                     {{"", "Bir",    "İki",    "Üç",   "Dört",   "Beş",   "Altı",   "Yedi",   "Sekiz",   "Dokuz"},
                      {"", "On",     "Yirmi",  "Otuz",  "Kırk",   "Elli",  "Altmış",  "Yetmiş",  "Seksen",  "Doksan"},
                      {"", "Yüz", "İkiYüz", "ÜçYüz", "DörtYüz", "BeşYüz", "AltıYüz", "YediYüz", "SekizYüz", "DokuzYüz"}};
        //basamaklar dizini
        internal static string[] basamaklar = { "", "", "Bin", "Milyon", "Milyar", "Trilyon", "Kattrilyon"};
        /// <summary>
        /// Reads a string of decimal digits as Turkish number words, with no spaces between them.
        /// The string is left-padded with zeros to a multiple of three and read one three-digit
        /// group at a time from the left. YuzlukOku spells each group, and the group's scale word
        /// from basamaklar follows it. Empty input gives an empty result. Any character other than
        /// a digit or '.' makes YuzlukOku throw FormatException.
        /// </summary>
        static public string ParaOku(string veri)
        {
            //gelen tutarı "YAZIYLA" kısmının stringine çeviren fonksiyon...
            string strSayi = "";
            int i = 0;
            ArrayList dizi2 = new ArrayList();
            // Example: "1250" has length 4 and remainder 1, so it becomes "001250" and splits into
            // the groups "001" and "250".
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
            // Artir counts the groups still to be read, including the current one, so it is 2
            // exactly while the thousands group is being read.
            int Artir = veri.Length / 3;
            for (int m = 0; m < veri.Length; m += 3)
            {
                // An all-zero group adds an empty string and no scale word. "1000000" pads to
                // "001000000" and reads as "BirMilyon", with nothing for its thousands and units
                // groups.
                if (veri.Substring(m, 3) == "000")
                {
                    dizi2.Add(YuzlukOku(veri.Substring(m, 3)));
                }
                else if (veri.Substring(m, 3) == "001" && Artir == 2)
                {
                    // A lone one in the thousands group is read as just "Bin", so "001250" gives
                    // "BinİkiYüzElli". In any other group "001" falls through to the next branch
                    // and keeps its "Bir", as in "BirMilyon".
                    dizi2.Add(basamaklar[veri.Length / 3 - i]);
                }
                else
                {
                    // basamaklar is indexed by groups left. For the last group veri.Length / 3 - i
                    // is 1, which holds the empty string. The group before it gets 2 ("Bin"), the
                    // one before that 3 ("Milyon"), and so on, so index 0 is never reached.
                    dizi2.Add(YuzlukOku(veri.Substring(m, 3)) + basamaklar[veri.Length / 3 - i]);
                }

                i++;
                Artir--;
            }
            // The groups were collected most significant first, so plain concatenation keeps the
            // spoken order.
            for (int k = 0; k < dizi2.Count; k++)
            {
                strSayi = strSayi + dizi2[k];
            }
            return strSayi;
        }
        /// <summary>
        /// Spells one group of up to three digits. It walks the characters from right to left,
        /// using basamak (0 units, 1 tens, 2 hundreds) as the row of sayilar and the digit as the
        /// column. Zeros add nothing, and a '.' adds no word but still uses up a position. The
        /// words are joined in reverse to restore left-to-right order: "250" collects "Elli" then
        /// "İkiYüz" and returns "İkiYüzElli", while "000" returns an empty string.
        /// </summary>
        private static string YuzlukOku(string pYuzluk)
        {
            int basamak = 0;
            string gelen = "";
            ArrayList dizi = new ArrayList();
            for (int i = pYuzluk.Length; i >= 1; i--)
            {
                // The modulo keeps the row index within 0 to 2 even for input longer than three
                // characters, so a fourth digit from the right would be read as units again.
                basamak = basamak % 3;
                if (pYuzluk[i - 1].ToString() != ".")
                {
                    int rakam = Convert.ToInt32(pYuzluk[i - 1].ToString());
                    if (rakam != 0)
                    {
                        dizi.Add(sayilar[basamak, rakam]);
                    }
                }
                basamak++;
            }
            for (int j = dizi.Count - 1; j >= 0; j--)
            {
                gelen = gelen + dizi[j];
            }
            return gelen;
        }
        #endregion

        public void diziDene(string sablonadi, int maxSatir)
        {
            string yol = frmGiris.ceSirketDbYol + @"\Sablonlar\" + sablonadi + ".txt";
            string[] dizi = new string[maxSatir];

            string s = "";
            
            //dosyanın içindeki bilgileri okuyoruz
            TextReader tr = new StreamReader(yol);
            
            for (int i = 0; i < maxSatir; i++)
            {
                string gelen = "";
                gelen = tr.ReadLine();
                // Lines are joined with '^' as separator and split again below, so a '^' inside a
                // template line would also break it into two output lines. A null read past the
                // end adds only the separator.
                s = s + "^" + gelen;
                if (gelen == null)
                {
                    gelen = soldanOkuSolaDayali("**********", 30);
                }
                dizi[i] = gelen;
            }
            tr.Close();

            // Opening this StreamWriter overwrites any earlier ST file for the same template.
            TextWriter tw = new StreamWriter(frmGiris.ceSirketDbYol + @"\Sablonlar\" + sablonadi + "ST.txt");
            s = s.Replace("@unvan1", "sssssssssssssssssss");
            s = s.Replace("@StokAdi", "lkkkkkkkkkkkkkkkkkk");
            // Because s begins with '^', the first element of arr is empty, so the written file
            // starts with one extra empty line.
            string[] arr = s.Split('^');
            for (int i = 0; i < arr.Length; i++)
            {
                tw.WriteLine(arr[i].ToString());
            }

            tw.Close();
        }

        #region Bir Def'a donenler
        /// <summary>
        /// Burada şablon satırındaki değişkenin yerine verilen değeri istenen uzunlukta yazıyoruz.
        /// </summary>
        /// <param name="gelenDegisken"></param>
        /// <param name="gelenDeger"></param>
        /// <param name="sablondaYazanSatir"></param>
        /// <param name="evrakSablonAdi"></param>
        /// <param name="sagaDayali"></param>
        /// <param name="kacKarakter"></param>
        /// <returns></returns>
        public string birDefaDonenler(string gelenDegisken, string gelenDeger, string sablondaYazanSatir, string evrakSablonAdi, bool sagaDayali, int kacKarakter)
        {
            int kacc = kacKarakter;
            string gelen = "";
            // Every occurrence of gelenDegisken in the line is replaced, not only the first. With
            // sagaDayali false the value is left-aligned and cut to kacKarakter; with true it is
            // right-aligned. For example, "@fisNo" with value "A1" and width 5 becomes "A1***",
            // and evrakOlustur turns the stars into spaces when it finishes the line.
            if (sagaDayali == false)
            {
                gelen = sablondaYazanSatir.Replace(gelenDegisken, soldanOkuSolaDayali(gelenDeger, kacc));
            }
            else
            {
                gelen = sablondaYazanSatir.Replace(gelenDegisken, soldanOkuSagaDayali(gelenDeger, kacc));
            }
            return gelen;
        }
        #endregion

        /// <summary>
        /// Fills the three width groups of deger (ustBilgiUzunluk, altBilgiUzunluk, dinamikUzunluk)
        /// from the SABLONDETAY rows of template sablon and company frmGiris.sirketAdi. Each row
        /// gives a placeholder name in DEGISKEN, without the '@', and its width in UZUNLUK. Names
        /// match case-sensitively, so "stokKodu" sets a header width while "StokKodu" sets an
        /// item-row width, and unknown names are ignored.
        /// </summary>
        public void evrakUzunluklariYukle(SablonDegerleri deger,string sablon)
        {
            SqlCeConnection connCa = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            int uzunluk=10;            
            try
            { 
                connCa.Open();
                string sorgu = "SELECT  * FROM SABLONDETAY WHERE SABLON=@SABLON AND SIRKET=@SIRKET";
                SqlCeCommand cmd = new SqlCeCommand(sorgu, connCa);
                // A null template or company name is sent as an empty string, which matches only
                // rows stored with an empty value.
                cmd.Parameters.AddWithValue("@SABLON", sablon ?? "");
                cmd.Parameters.AddWithValue("@SIRKET", frmGiris.sirketAdi ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {

                    // The width is parsed before the name is checked. An empty or non-numeric
                    // UZUNLUK in any row, even one with an unknown name, jumps to the catch and
                    // stops loading, and widths set by earlier rows keep their values.
                    uzunluk=int.Parse(dr["UZUNLUK"].ToString()); 
                    
                    //Üst Bilgi
                    
                    if(dr["DEGISKEN"].ToString()=="unvan1")
                        deger.ustBilgiUzunluk.unvan1Length = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "unvan2")
                        deger.ustBilgiUzunluk.unvan2Length = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "adres1")
                        deger.ustBilgiUzunluk.adres1Length = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "adres2")
                        deger.ustBilgiUzunluk.adres2Length = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "telefon")
                        deger.ustBilgiUzunluk.telefonLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "ili")
                        deger.ustBilgiUzunluk.iliLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "ilce")
                        deger.ustBilgiUzunluk.ilceLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "sevkAdres1")
                        deger.ustBilgiUzunluk.sevkAdres1Length = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "sevkAdres2")
                        deger.ustBilgiUzunluk.sevkAdres2Length = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "sevkIli")
                        deger.ustBilgiUzunluk.sevkIliLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "sevkIlce")
                        deger.ustBilgiUzunluk.sevkIlceLength = uzunluk; 
                    else if (dr["DEGISKEN"].ToString() == "vergiDairesi")
                        deger.ustBilgiUzunluk.vergiDairesiLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "vergiNo")
                        deger.ustBilgiUzunluk.vergiNoLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "fisNo")
                        deger.ustBilgiUzunluk.fisNoLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "evrakSeri")
                        deger.ustBilgiUzunluk.evrakSeriLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "evrakSira")
                        deger.ustBilgiUzunluk.evrakSiraLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "duzenlemeSaati")
                        deger.ustBilgiUzunluk.duzenlemeSaatiLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "duzenlemeTarihi")
                        deger.ustBilgiUzunluk.duzenlemeTarihiLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "fiiliSevkTarihi")
                        deger.ustBilgiUzunluk.fiiliSevkTarihiLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "yaziileTutar")
                        deger.ustBilgiUzunluk.yaziileTutarLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "dovizTipi")
                        deger.ustBilgiUzunluk.dovizTipiLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "dovizKuru")
                        deger.ustBilgiUzunluk.dovizKuruLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "stokKodu")
                        deger.ustBilgiUzunluk.stokKoduLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "eskiBorcBakiye")
                        deger.ustBilgiUzunluk.eskiBorcBakiyeLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "sonBorcBakiye")
                        deger.ustBilgiUzunluk.sonBorcBakiyeLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "MusteriKodu")
                        deger.ustBilgiUzunluk.MusteriKoduLength = uzunluk;                    
                    else if (dr["DEGISKEN"].ToString() == "KaynakDepo")
                        deger.ustBilgiUzunluk.kaynakDepoLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "HedefDepo")
                        deger.ustBilgiUzunluk.hedefDepoLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "ozelKod")
                        deger.ustBilgiUzunluk.ozelKodLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "musteriOzelKodu")
                        deger.ustBilgiUzunluk.musteriOzelKoduLength = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "musteriOzelKod1")
                        deger.ustBilgiUzunluk.musteriOzelKod1Length = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "musteriOzelKod2")
                        deger.ustBilgiUzunluk.musteriOzelKod2Length = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "musteriUnvan2")
                        deger.ustBilgiUzunluk.musteriUnvan2Length = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "ozelKodAciklama")
                        deger.ustBilgiUzunluk.ozelKodAciklamaLength = uzunluk;                    
                    else if (dr["DEGISKEN"].ToString() == "2ozelKodAciklama")
                        deger.ustBilgiUzunluk.ozelKodAciklama2Length = uzunluk;
                    else if (dr["DEGISKEN"].ToString() == "Aciklama")
                        deger.ustBilgiUzunluk.faturaUstBilgiAciklamaLength = uzunluk;                    
                     
                    //Alt Bilgi
                    
                    if(dr["DEGISKEN"].ToString()=="BrutToplam")
                    {                        
                        // This chain is separate from the header chain above, so each row is
                        // tested against both. The footer and item names below all differ from the
                        // header names (case included), so each row sets at most one width.
                        deger.altBilgiUzunluk.BrutToplamLength=uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="SatirIskToplam")
                    {                        
                        deger.altBilgiUzunluk.SatirIskToplamLength = uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="SipIsk1")
                    {                        
                        deger.altBilgiUzunluk.SipIsk1Length = uzunluk;
                    }
                     
                    else if(dr["DEGISKEN"].ToString()=="SipIsk2")
                    {                        
                        deger.altBilgiUzunluk.SipIsk2Length = uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="SipIsk3")
                    {                        
                        deger.altBilgiUzunluk.SipIsk3Length = uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="SipIsk1Toplam")
                    {                        
                        deger.altBilgiUzunluk.SipIsk1ToplamLength = uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="SipIsk2Toplam")
                    {                        
                        deger.altBilgiUzunluk.SipIsk2ToplamLength = uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="SipIsk3Toplam")
                    {                        
                        deger.altBilgiUzunluk.SipIsk3ToplamLength = uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="AraToplam")
                    {                        
                        deger.altBilgiUzunluk.AraToplamLength = uzunluk;                        
                    }
                    else if(dr["DEGISKEN"].ToString()=="KdvToplam")
                    {                        
                        deger.altBilgiUzunluk.KdvToplamLength = uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="GenelToplam")
                    {                        
                        deger.altBilgiUzunluk.GenelToplamLength = uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="Kdv1Toplam")
                    {                        
                        deger.altBilgiUzunluk.Kdv1ToplamLength = uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="Kdv8Toplam")
                    {                        
                        deger.altBilgiUzunluk.Kdv8ToplamLength = uzunluk;
                    }
                    else if(dr["DEGISKEN"].ToString()=="Kdv18Toplam")
                    {                        
                        deger.altBilgiUzunluk.Kdv18ToplamLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "musteriIskToplam")
                    {
                        deger.altBilgiUzunluk.MusteriIskontoToplamLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "SipIskToplam")
                    {
                        deger.altBilgiUzunluk.SiparisAltiIskontoToplamLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "KoliAdedi")
                    {
                        deger.altBilgiUzunluk.KoliAdediLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "ToplamMiktar")
                    {
                        deger.altBilgiUzunluk.ToplamMiktarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "OdemeTipi")
                    {
                        deger.altBilgiUzunluk.OdemeTipiLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "PlasiyerKodu")
                    {
                        deger.altBilgiUzunluk.PlasiyerKoduLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "PlasiyerAdi")
                    {
                        deger.altBilgiUzunluk.PlasiyerAdiLength = uzunluk;
                    }
                    
                    //Dinamik Alanlar
                    else if (dr["DEGISKEN"].ToString() == "StokKodu")
                    {
                        // Item-row widths; evrakOlustur reads StokKodu, StokAdi, Miktar, Fiyat and
                        // BirimAdi from this group when it fills the line that follows @Dinamik.
                        deger.dinamikUzunluk.StokKoduLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "StokAdi")
                    {
                        deger.dinamikUzunluk.StokAdiLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "Miktar")
                    {
                        deger.dinamikUzunluk.MiktarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "2Miktar")
                    {
                        // Names that start with a digit, such as "2Miktar", "1NetFiyat" or
                        // "2BirimAdi", map to fields with the digit moved to the end of the name.
                        deger.dinamikUzunluk.Miktar2Length = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "Fiyat")
                    {
                        deger.dinamikUzunluk.FiyatLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "1NetFiyat")
                    {
                        deger.dinamikUzunluk.NetFiyat1Length = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "2NetFiyat")
                    {
                        deger.dinamikUzunluk.NetFiyat2Length = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "3NetFiyat")
                    {
                        deger.dinamikUzunluk.NetFiyat3Length = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "birimFiyat")
                    {
                        deger.dinamikUzunluk.BirimFiyatLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "SatirTutar")
                    {
                        deger.dinamikUzunluk.SatirTutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "IskontosuzTutar")
                    {
                        deger.dinamikUzunluk.IskontosuzSatirTutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "IskontosuzAraToplam")
                    {
                        deger.dinamikUzunluk.IskontosuzAraToplamLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "BirimAdi")
                    {
                        deger.dinamikUzunluk.BirimAdiLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "2BirimAdi")
                    {
                        deger.dinamikUzunluk.BirimAdi2Length = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "2BirimKodu")
                    {
                        deger.dinamikUzunluk.BirimKodu2Length = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "isk1Tutar")
                    {
                        deger.dinamikUzunluk.isk1TutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "isk2Tutar")
                    {
                        deger.dinamikUzunluk.isk2TutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "isk3Tutar")
                    {
                        deger.dinamikUzunluk.isk3TutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "isk4Tutar")
                    {
                        deger.dinamikUzunluk.isk4TutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "iskM")
                    {
                        deger.dinamikUzunluk.iskMLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "iskonto1Tutar")
                    {
                        deger.dinamikUzunluk.iskonto1TutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "iskonto2Tutar")
                    {
                        deger.dinamikUzunluk.iskonto2TutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "iskonto3Tutar")
                    {
                        deger.dinamikUzunluk.iskonto3TutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "iskonto4Tutar")
                    {
                        deger.dinamikUzunluk.iskonto4TutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "iskontoMTutar")
                    {
                        deger.dinamikUzunluk.iskontoMTutarLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "iskontoToplami")
                    {
                        deger.dinamikUzunluk.iskontoToplamiLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "urunKdvOrani")
                    {
                        deger.dinamikUzunluk.urunKdvOraniLength = uzunluk;
                    }                    
                    else if (dr["DEGISKEN"].ToString() == "satirAciklama")
                    {
                        deger.dinamikUzunluk.satirAciklamaLength = uzunluk;
                    }
                    else if (dr["DEGISKEN"].ToString() == "stokOzelKod1")
                    {
                        deger.dinamikUzunluk.stokOzelKod1 = uzunluk;
                    }                    
                }
                dr.Close();
                connCa.Close();
            }
            catch
            {
                // On failure the method returns without reporting, so a caller cannot tell a
                // partial load from a full one.
                connCa.Close();
            }
        }
        /// <summary>
        /// Replaces the Turkish letters İ, ı, Ş, ş, Ğ, ğ, Ü, ü, Ç, ç, Ö and ö with plain ASCII
        /// letters, so "İkiYüz" becomes "IkiYuz". A null Buffer makes Replace throw, the empty
        /// catch swallows it, and null is returned.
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
            catch { }
            return Buffer;
        }
        #region evrakOlustur
        /// <summary>
        /// Writes the stock of PlasiyerBilgileri.plasiyerCikisDepo page by page into
        /// Evraklar\&lt;tabloAdi&gt;\AracIrsaliyesi.txt from the template
        /// Sablonlar\&lt;evrakSablonAdi&gt;.txt. It then sends the file according to
        /// yazdirmaTipi. The output file is overwritten on every run.
        /// </summary>
        public void evrakOlustur(int maxSatir, int maxStun, int maxKacKalem, int uzunKarakterSayisi, int kisaKarakterSayisi, string evrakSeri, string evrakSira, string evrakTipi,
            string musteriKodu, string tabloAdi, string evrakSablonAdi, int ilkSayfaBoslugu, string tabloMasterAdi, string comPort,string yazdirmaTipi)
        {
            // The unit totals are built first and cover every ARACSTOK row grouped by unit,
            // without the depot filter that the item count and item rows below use.
            string toplamMiktar1 = toplamMiktar();
            string odemeTipi = "";
            #region Şablon Klosörü Yoksa Oluşturlur
            if (!Directory.Exists(frmGiris.ceSirketDbYol + @"\Sablonlar"))
            {
                Directory.CreateDirectory(frmGiris.ceSirketDbYol + @"\Sablonlar");
            }
            #endregion

            #region Uzunluklar ve sayfa sayisi
            SablonDegerleri degerler = new SablonDegerleri();
            // Widths must be loaded before any placeholder is filled. A width the database does
            // not supply stays at whatever value SablonDegerleri starts with.
            evrakUzunluklariYukle(degerler, evrakSablonAdi);
            int kalemSayisi = evrakKacHane(evrakSeri, evrakSira, evrakTipi, tabloAdi);
            // kacSayfa is kalemSayisi / maxKacKalem rounded up. With 10 items per page, 25 items
            // give 25 / 10 + 1 = 3 pages, while 20 items give 3 and the exact-fit test below
            // lowers it to 2. With no items the same test turns 1 into 0, so no pages are written.
            // A maxKacKalem of 0 throws DivideByZeroException.
            int kacSayfa = kalemSayisi / maxKacKalem + 1;
            if (kalemSayisi == (kacSayfa - 1) * maxKacKalem)
            {
                kacSayfa--;
            }
            // sayac is the running item index shared by all pages, so each page's item block
            // continues from where the previous page stopped.
            int sayac = 0;
            // unvan1 and fisNo are not given values in this method, so their fields print as
            // blanks of the configured width.
            string unvan1 = "";
            string fisNo = "";
            #endregion

            //çıktı alırken kullanılacak özel alanları veren dizidir
            string[] deg ={"@unvan1", "@adres1", "@adres2", "@telefon", "@ili", "@ilce", "@vergiDairesi", "@vergiNo", "@fisNo"
                              ,"@evrakSeri", "@evrakSira", "@duzenlemeSaati", "@duzenlemeTarihi", "@fiiliSevkTarihi", "@yaziileTutar","@dovizTipi","@dovizKuru",
                          "@eskiBorcBakiye", "@sonBorcBakiye", "@MusteriKodu","@unvan2","@ToplamMiktar","@PlasiyerKodu","@PlasiyerAdi","@OdemeTipi"};

            // satirSonu returns six totals in a fixed order: 0 AraToplam, 1 KdvToplam, 2
            // GenelToplam, 3 Kdv1Toplam, 4 Kdv8Toplam, 5 Kdv18Toplam. The last page uses the same
            // indexes.
            string[] arrSatirSonu = satirSonu(evrakSeri, evrakSira, evrakTipi, tabloMasterAdi);
            string yazili = "";

            string GenelToplam = arrSatirSonu[2];

            // The grand total is split on frmGiris.clsDecimalDegeri, which must be exactly one
            // character for Convert.ToChar. With "1250.5" and ".", the integer part reads
            // "BinİkiYüzElli TL ". The one-digit fraction "5" is padded to "50", because it means
            // fifty, and reads "Elli Kurus ". turkcelestir then gives "BinIkiYuzElli TL Elli Kurus
            // ". A zero part reads as an empty string.
            string[] arr = GenelToplam.Split(Convert.ToChar(frmGiris.clsDecimalDegeri));
            yazili = yazili + ParaOku(arr[0]) + " TL ";

            if (arr.Length > 1)
            {
                if (arr[1].Length == 1)
                    arr[1] = arr[1] + "0";
                yazili = yazili + ParaOku(arr[1]) + " Kurus ";
            }
            yazili = turkcelestir(yazili);
            // The time and both dates come from the device clock at the moment the document is
            // built; tarih2 fills @fiiliSevkTarihi with the same date as tarih.
            string saat = DateTime.Now.ToString("HH:mm");
            string tarih = DateTime.Now.ToString("dd.MM.yyyy");
            string tarih2 = DateTime.Now.ToString("dd.MM.yyyy");

            string AlisVeris = "", sablonYol = "", ilk = "";
            #region Dosyalar, Directorry
            AlisVeris = frmGiris.ceSirketDbYol;
            // Sablonlar is checked again together with Evraklar and Evraklar\<tabloAdi>, so the
            // output folder exists before the StreamWriter below opens a file in it.
            if (!Directory.Exists(AlisVeris + @"\Sablonlar"))
            {
                Directory.CreateDirectory(AlisVeris + @"\Sablonlar");
            }
            if (!Directory.Exists(AlisVeris + @"\Evraklar"))
            {
                Directory.CreateDirectory(AlisVeris + @"\Evraklar");
            }
            if (!Directory.Exists(AlisVeris + @"\Evraklar\" + tabloAdi))
            {
                Directory.CreateDirectory(AlisVeris + @"\Evraklar\" + tabloAdi);
            }            
            sablonYol = AlisVeris + @"\Sablonlar\" + evrakSablonAdi + ".txt";

            // The output path does not include the template name, so every template printed under
            // the same tabloAdi writes to, and overwrites, one file.
            ilk = AlisVeris + @"\Evraklar\" + tabloAdi + @"\AracIrsaliyesi.txt";
            #endregion

            #region Bilgilerinin yazilacagi sablon
            // Reading the template, writing the pages and printing all happen only when the
            // template file exists. Otherwise only the warning below is shown, and no output file
            // is written.
            if (File.Exists(sablonYol))  //EvrakBasimiSablonu
            {
                #region Şablon okuması
                //variableları çözümlemek için dosyayı okumamız gerekiyor.
                TextReader tr = new StreamReader(sablonYol); //EvrakBasimiSablonu
                // Exactly maxSatir lines make up one page template. Extra lines in the file are
                // ignored, and missing ones are filled with stars cut to uzunKarakterSayisi, which
                // print as blanks.
                string[] sablon = new string[maxSatir];

                for (int a = 0; a < maxSatir; a++)
                {
                    string line = "";
                    line = tr.ReadLine();
                    if (line == null)
                    {
                        line = soldanOkuSolaDayali("**********", uzunKarakterSayisi);

                    }
                    sablon[a] = line;
                }
                tr.Close();
                tr = null;
                #endregion
                #region ilk tabloya yüklenmesi
                TextWriter tw = new StreamWriter(ilk);
                #endregion
                // The top margin of ilkSayfaBoslugu empty lines is written once for the whole
                // file, not once per page.
                for (int k = 0; k < ilkSayfaBoslugu; k++)
                {
                    //sablonda belirlenen miktar kadar boşluk bırakır daha sonra fatura yazar...
                    tw.WriteLine();
                }

                // Each pass prints the whole template once as one page, refilling the header
                // placeholders on every pass.
                for (int l = 0; l < kacSayfa; l++)
                {
                    #region SablonSayfasi okuma (header ve learderlar ile beraber)
                    //sablonda okunan fatura içindeki variable ları çözümlemek için değişkenin özelliğine göre fonksiyonlara gönderiliyor
                    foreach (string strSablon in sablon)
                    {
                        string line = "";

                        line = strSablon;
                        // Only the entries of deg that have a branch below are substituted. For
                        // any other entry the loop does nothing, and its placeholder text stays in
                        // the line.
                        foreach (string d in deg)
                        {
                            if (d == "@unvan1")
                            {
                                line = birDefaDonenler(d, unvan1, line, evrakSablonAdi, false, degerler.ustBilgiUzunluk.unvan1Length); //unvan1
                            }
                            else if (d == "@fisNo")
                            {
                                line = birDefaDonenler(d, fisNo, line, evrakSablonAdi, false, degerler.ustBilgiUzunluk.fisNoLength); //fisNo
                            }
                            else if (d == "@evrakSeri")
                            {
                                // Of the header fields handled here, only evrakSeri is
                                // right-aligned.
                                line = birDefaDonenler(d, evrakSeri, line, evrakSablonAdi, true, degerler.ustBilgiUzunluk.evrakSeriLength); //evrakSeri
                            }
                                  
                      else if(d=="@evrakSira")
                      {
                        line = birDefaDonenler(d,evrakSira, line, evrakSablonAdi, false, degerler.ustBilgiUzunluk.evrakSiraLength);//evrakSira
                      }
                      else if(d=="@duzenlemeSaati")
                      {
                        line = birDefaDonenler(d, saat, line, evrakSablonAdi, false, degerler.ustBilgiUzunluk.duzenlemeSaatiLength);//duzenlemeSA
                      }
                      else if(d=="@duzenlemeTarihi")
                      {
                        line = birDefaDonenler(d, tarih, line, evrakSablonAdi, false, degerler.ustBilgiUzunluk.duzenlemeTarihiLength);//duzenlemeTA
                      }
                      else if(d=="@fiiliSevkTarihi")
                      {
                        line = birDefaDonenler(d, tarih2, line, evrakSablonAdi, false, degerler.ustBilgiUzunluk.fiiliSevkTarihiLength);//FSTarih
                      }
                      else if(d=="@ToplamMiktar")
                      {
                        // @ToplamMiktar is filled here, before the item placeholders are removed
                        // further down, so removing "@Miktar" cannot cut into it. Pages before the
                        // last get a star run that prints as blanks.
                        if (l + 1 == kacSayfa)
                          line = birDefaDonenler(d, toplamMiktar1, line, evrakSablonAdi, false, degerler.altBilgiUzunluk.ToplamMiktarLength);//Toplam
                        else
                        {
                          line = birDefaDonenler(d, "*************", line, evrakSablonAdi, false, degerler.altBilgiUzunluk.ToplamMiktarLength);
                        }
                      }
                      else if(d=="@OdemeTipi")
                      {
                        if (l + 1 == kacSayfa)
                          line = birDefaDonenler(d, odemeTipi, line, evrakSablonAdi, false, degerler.altBilgiUzunluk.OdemeTipiLength);//Odeme
                        else
                        {
                          line = birDefaDonenler(d, "*************", line, evrakSablonAdi, false, degerler.altBilgiUzunluk.OdemeTipiLength);
                        }
                      }
                      else if(d=="@PlasiyerKodu")
                      {
                        if (l + 1 == kacSayfa)
                          line = birDefaDonenler(d, frmGiris.plasiyerKodu, line, evrakSablonAdi, false, degerler.altBilgiUzunluk.PlasiyerKoduLength);//PlasiyerKodu
                        else
                        {
                          line = birDefaDonenler(d, "*************", line, evrakSablonAdi, false, degerler.altBilgiUzunluk.PlasiyerKoduLength);
                        }
                      }
                      else if(d=="@PlasiyerAdi")
                      {
                        if (l + 1 == kacSayfa)
                          line = birDefaDonenler(d, PlasiyerBilgileri.adi, line, evrakSablonAdi, false, degerler.altBilgiUzunluk.PlasiyerAdiLength);//PlasiyerAdi
                        else
                        {
                          line = birDefaDonenler(d, "*************", line, evrakSablonAdi,false, degerler.altBilgiUzunluk.PlasiyerAdiLength);
                        }                                                                                                                                            
                      }
                      if (line == null)
                      {
                          line = soldanOkuSolaDayali("*******************************************************************************************************************************************************************************************************************************", uzunKarakterSayisi);
                      }
                  }
                
                // Item placeholders in ordinary template lines, including the @Dinamik marker line
                // itself, are removed so they print as nothing; the item rows are written
                // separately below. A removed placeholder leaves no gap, so any text after it on
                // the line moves left.
                line = line.Replace("@Dinamik", "");
                line = line.Replace("@StokKodu", "");
                line = line.Replace("@StokAdi", "");
                line = line.Replace("@Miktar", "");
                line = line.Replace("@Fiyat", "");
                line = line.Replace("@SatirTutar", "");
                line = line.Replace("@BirimAdi", "");
                line = line.Replace("@isk1Tutar", "");
                line = line.Replace("@isk2Tutar", "");
                line = line.Replace("@isk3Tutar", "");
                line = line.Replace("@isk4Tutar", "");
                line = line.Replace("@urunKdvOrani", "");

                // Totals are right-aligned in their configured widths only on the last page.
                // Earlier pages get fixed star runs that become spaces, so the totals area stays
                // blank there.
                if (l + 1 == kacSayfa)
                {
                    line = line.Replace("@AraToplam", soldanOkuSagaDayali(arrSatirSonu[0].ToString(), degerler.altBilgiUzunluk.AraToplamLength));
                    line = line.Replace("@KdvToplam", soldanOkuSagaDayali(arrSatirSonu[1].ToString(), degerler.altBilgiUzunluk.KdvToplamLength));
                    line = line.Replace("@GenelToplam", soldanOkuSagaDayali(arrSatirSonu[2].ToString(), degerler.altBilgiUzunluk.GenelToplamLength));
                    line = line.Replace("@Kdv1Toplam", soldanOkuSagaDayali(arrSatirSonu[3].ToString(), degerler.altBilgiUzunluk.Kdv1ToplamLength));
                    line = line.Replace("@Kdv8Toplam", soldanOkuSagaDayali(arrSatirSonu[4].ToString(), degerler.altBilgiUzunluk.Kdv8ToplamLength));
                    line = line.Replace("@Kdv18Toplam", soldanOkuSagaDayali(arrSatirSonu[5].ToString(), degerler.altBilgiUzunluk.Kdv18ToplamLength));
                }
                else
                {
                    line = line.Replace("@AraToplam", "**********");
                    line = line.Replace("@KdvToplam", "**********");
                    line = line.Replace("@GenelToplam", "************");
                    line = line.Replace("@Kdv1Toplam", "***********");
                    line = line.Replace("@Kdv8Toplam", "**********");
                    line = line.Replace("@Kdv18Toplam", "************");
                }

                // The finished line is cut or padded to maxStun before stars become spaces.
                // Padding comes from a fixed run of stars, so a line much shorter than maxStun can
                // stay shorter than maxStun. Any literal '*' in the template also prints as a
                // space.
                line = soldanOkuSolaDayali(line, maxStun);
                line = line.Replace("*", " ");
                tw.WriteLine(line);
                #endregion
                #region Dinamik Alanlar (mal bilgileri)
                // The item block is written right after the printed marker line, on every page.
                // The test uses the raw template line, so the marker must be at the very start of
                // the line.
                if (strSablon.StartsWith("@Dinamik"))
                {
                    int kayitSayisi = 0, sayac2 = 0;
                    string s1 = "", s2 = "", s3 = "";

                    // The count is taken again with the same depot filter as the read below, so
                    // each array has one slot per row read. If more rows appear between the two
                    // queries, the extra index throws inside the try, and the remaining rows are
                    // dropped without notice.
                    kayitSayisi = evrakKacHane(evrakSeri, evrakSira, evrakTipi, tabloAdi);
                    string[] dizi1 = new string[kayitSayisi];//stok kodu
                    string[] dizi2 = new string[kayitSayisi];//stok adi
                    float[] dizi3 = new float[kayitSayisi];//miktar
                    float[] dizi4 = new float[kayitSayisi];//fiyat
                    float[] dizi5 = new float[kayitSayisi];//satir tutar
                    string[] dizi7 = new string[kayitSayisi];//birim adi
                    float[] dizi8 = new float[kayitSayisi];//isk 1
                    float[] dizi9 = new float[kayitSayisi];//isk 2
                    float[] dizi10 = new float[kayitSayisi];//isk 3
                    float[] dizi11 = new float[kayitSayisi];//isk 4
                    float[] dizi17 = new float[kayitSayisi];//isk müşteri

                    // sayac2 sets how many template lines are scanned when looking for the
                    // item-row pattern below.
                    sayac2 = maxSatir;
                    try
                    {
                        #region Data okuması
                        string sql = "SELECT * FROM ARACSTOK WHERE DEPOKODU=@DEPOKODU AND MIKTAR>0";
                        SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                        conn.Open();
                        SqlCeCommand cmd = new SqlCeCommand(sql, conn);
                        cmd.Parameters.AddWithValue("@DEPOKODU", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                        SqlCeDataReader dr = cmd.ExecuteReader();
                        #endregion
                        int i = 0;
                        while (dr.Read())
                        {
                            dizi1[i] = dr["STOKKODU"].ToString();
                            dizi2[i] = turkcelestir(dr["STOKADI"].ToString());
                            // MIKTAR is parsed from its text form with the current culture. A
                            // value that does not parse stops the read in the same way as the
                            // overflow case above.
                            dizi3[i] = float.Parse(dr["MIKTAR"].ToString());
                            // Price, row total and all discounts are set to zero, so @Fiyat always
                            // prints as "0,00" after sayiCevir.
                            dizi4[i] = 0;
                            dizi5[i] = 0;
                            dizi7[i] = dr["USTBIRIMKODU"].ToString();
                            dizi8[i] = 0;
                            dizi9[i] = 0;
                            dizi10[i] = 0;
                            dizi11[i] = 0;
                            dizi17[i] = 0;
                            i++;
                        }
                        dr.Close();
                        conn.Close();//SqlCe
                    }
                    catch
                    {
                    }
                    if (File.Exists(ilk))
                    {
                        // The template is read a second time to find the line after an @Dinamik
                        // line; that line becomes the item-row pattern s2. If several markers
                        // occur, the line after the last one read wins. If the marker is the
                        // file's last line, s2 is null and the first item row throws.
                        TextReader tr1 = new StreamReader(sablonYol);//EvrakBasimiSablonu
                        for (int x = 0; x < sayac2; x++)
                        {
                            s1 = tr1.ReadLine();
                            if (s1 != null)
                            {
                                if (s1.StartsWith("@Dinamik"))
                                {
                                    s2 = tr1.ReadLine();
                                }
                            }
                        }
                        tr1.Close();
                        tr1 = null;

                        // Each page gets exactly maxKacKalem item lines: real items while sayac <
                        // kalemSayisi, then blank lines maxStun wide, so every page keeps the same
                        // height. With 25 items and 10 per page, the third page prints items 21 to
                        // 25 followed by five blank lines.
                        for (int x = 0; x < maxKacKalem; x++)
                        {
                            if (sayac < kalemSayisi)
                            {
                                s3 = s2;
                                s3 = s3.Replace("@StokKodu", soldanOkuSolaDayali(dizi1[sayac], degerler.dinamikUzunluk.StokKoduLength));
                                s3 = s3.Replace("@StokAdi", soldanOkuSolaDayali(dizi2[sayac], degerler.dinamikUzunluk.StokAdiLength));
                                // Codes, names and unit names are left-aligned. Quantity and price
                                // go through sayiCevir to two decimals and are right-aligned: a
                                // MIKTAR of 12.5 gives "12,50", which becomes "***12,50" at width
                                // 8 and prints right-aligned.
                                s3 = s3.Replace("@Miktar", soldanOkuSagaDayali(sayiCevir(dizi3[sayac].ToString(), 2), degerler.dinamikUzunluk.MiktarLength));
                                s3 = s3.Replace("@Fiyat", soldanOkuSagaDayali(sayiCevir(dizi4[sayac].ToString(), 2), degerler.dinamikUzunluk.FiyatLength));
                                s3 = s3.Replace("@BirimAdi", soldanOkuSolaDayali(dizi7[sayac], degerler.dinamikUzunluk.BirimAdiLength));

                                s3 = soldanOkuSolaDayali(s3, maxStun);
                                s3 = s3.Replace("*", " ");

                                tw.WriteLine(s3);
                                sayac++;
                            }
                            else if (x < maxKacKalem)
                            {
                                // The blank filler is a fixed literal cut to maxStun, so a maxStun
                                // longer than that literal throws ArgumentOutOfRangeException.
                                tw.WriteLine("                                                                                                                                                             ".Substring(0, maxStun));
                                sayac++;
                            }
                        }
                    }
                }
                #endregion
                    }
                }
            // The file is closed before any print routine opens it by path.
            tw.Close();
            tw = null;
            clsYazdir yaz = new clsYazdir();
                
            // Any yazdirmaTipi other than "0" to "6" leaves the file written but not
            // printed.
            if (yazdirmaTipi == "0")
            {
                yaz.direkYazdir0(comPort, ilk, maxStun);
            }
            else if (yazdirmaTipi == "1")
            {
                yaz.direkYazdir1(comPort, ilk,maxStun);                
            }
            else if (yazdirmaTipi == "2")
            {
                yaz.direkYazdir2(comPort,ilk, maxStun, 65);
            }
            else if (yazdirmaTipi == "3")
            {
                // Type 3 passes the path first and the port second, the reverse order of the other
                // calls.
                yaz.YazdirCasio(ilk, comPort);
            }
            else if (yazdirmaTipi == "4")
            {
                yaz.direkYazdirTopluTextGonder(comPort, ilk, maxStun);
            }
            else if (yazdirmaTipi == "5")
            {
                yaz.direkYazdirSatirSatir(comPort, ilk, maxStun);
            }
            else if (yazdirmaTipi == "6")
            {
                // Type 6 passes the file's whole text instead of its path.
                yaz.direkYazdirMetin(comPort, File.ReadAllText(ilk), maxStun);
            }
        }
            
            else
            {
                // Shown when Sablonlar\<evrakSablonAdi>.txt is missing; the folders created above
                // remain.
                MessageBox.Show("Şablon Bulunamadı!!!", "...:::Uyarı:::...");
            }
            #endregion
        }
        #endregion 
        /// <summary>
        /// Builds one summary string of stock totals per unit for all of ARACSTOK. Each total is
        /// written as the quantity, a space, the unit code and three spaces, so groups KOLI 12 and
        /// ADET 0 give "12 KOLI   ". The zero test compares text, so only sums that print exactly
        /// as "0" are skipped. The connection opens outside the try, so an open failure reaches the
        /// caller. A failure during the read returns the text built so far.
        /// </summary>
        private string toplamMiktar()
        {
            string toplam="";
            string sorgu = "";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            conn.Open();
            try
            {
                sorgu = "SELECT USTBIRIMKODU, SUM(MIKTAR) AS MIKTAR FROM ARACSTOK GROUP BY USTBIRIMKODU";

                SqlCeCommand cmd = new SqlCeCommand(sorgu, conn);
                SqlCeDataReader dr = cmd.ExecuteReader();
                
                while (dr.Read())
                {
                    if (dr["MIKTAR"].ToString() != "0")
                    {
                        toplam = toplam + dr["MIKTAR"].ToString() + " " + dr["USTBIRIMKODU"].ToString() + "   ";
                    }
                }
                dr.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            return toplam;
        }
        /// <summary>
        /// Looks up the width of one placeholder, with any '@' removed first, for template sablon.
        /// It returns UZUNLUK from the first matching row, 15 when no row matches, and 10 when the
        /// query or the parse fails. A null degisken throws before the try and reaches the caller.
        /// </summary>
        private int kacKarakterSetEt(string sablon, string degisken)
        {
            SqlCeConnection connCa = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            degisken = degisken.Replace("@", "");
            int uzunluk = 10;
            try
            {
                connCa.Open();                
                string sorgu = "SELECT * FROM SABLONDETAY WHERE SABLON=@SABLON AND SIRKET=@SIRKET AND DEGISKEN=@DEGISKEN";
                SqlCeCommand cmd = new SqlCeCommand(sorgu, connCa);
                cmd.Parameters.AddWithValue("@SABLON", sablon ?? "");
                // The company key is the database file name without ".sdf", unlike
                // evrakUzunluklariYukle, which uses frmGiris.sirketAdi. A null ceSirket throws
                // inside the try and so gives 10.
                cmd.Parameters.AddWithValue("@SIRKET", frmGiris.ceSirket.Replace(".sdf", ""));
                cmd.Parameters.AddWithValue("@DEGISKEN", degisken);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    uzunluk = int.Parse(dr["UZUNLUK"].ToString());
                }
                else
                {
                    uzunluk = 15;
                }
                
                connCa.Close();
            }
            catch
            {
                connCa.Close();
                uzunluk = 10;
            }
            return uzunluk;
        }
        /// <summary>
        /// Same lookup and fallbacks (15 when no row matches, 10 on failure) as kacKarakterSetEt,
        /// except that the row must also have KULLANICIADI equal to frmGiris.plasiyerKodu, which is
        /// sent as an empty string when null.
        /// </summary>
        private int kacKarakterYazicak(string sablon, string degisken)
        {
            SqlCeConnection connCa = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            degisken = degisken.Replace("@", "");
            int uzunluk = 10;
            try
            {
                connCa.Open();
                string sorgu = "SELECT * FROM SABLONDETAY WHERE KULLANICIADI=@KULLANICIADI AND SABLON=@SABLON AND SIRKET=@SIRKET AND DEGISKEN=@DEGISKEN";
                SqlCeCommand cmd = new SqlCeCommand(sorgu, connCa);
                cmd.Parameters.AddWithValue("@KULLANICIADI", frmGiris.plasiyerKodu ?? "");
                cmd.Parameters.AddWithValue("@SABLON", sablon ?? "");
                cmd.Parameters.AddWithValue("@SIRKET", frmGiris.ceSirket.Replace(".sdf", ""));
                cmd.Parameters.AddWithValue("@DEGISKEN", degisken);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    uzunluk = int.Parse(dr["UZUNLUK"].ToString());
                }
                else
                {
                    uzunluk = 15;
                }
                connCa.Close();
            }
            catch
            {
                connCa.Close();
                uzunluk = 10;
            }
                
            return uzunluk;
        }
        /// <summary>
        /// Counts the stock rows with a positive quantity in depot
        /// PlasiyerBilgileri.plasiyerCikisDepo; the result depends only on that depot, not on the
        /// document arguments. evrakOlustur uses the count both for the page count and to size its
        /// item arrays, so this filter must stay the same as the ARACSTOK read there. A
        /// SqlCeException shows a message and normally returns 0, and other exceptions reach the
        /// caller.
        /// </summary>
        private int evrakKacHane(string evrakSeri, string evrakSira, string evrakTipi, string tabloAdi)
        {
            int sayi = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sorgu = "SELECT COUNT(*)AS SONUC FROM ARACSTOK WHERE DEPOKODU=@DEPOKODU AND MIKTAR>0";
                
                SqlCeCommand cmd = new SqlCeCommand(sorgu, conn);
                cmd.Parameters.AddWithValue("@DEPOKODU", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    sayi = int.Parse(dr["SONUC"].ToString());
                }
                conn.Close();
            }
            catch (SqlCeException ex)
            {
                MessageBox.Show("SAYİ Hatası " + ex.Message.ToString());
            }
            return sayi;
        }
        /// <summary>
        /// Left-aligns text in a field. A fixed run of stars is appended and the first
        /// kacKarakterOlucak characters are kept, so "AB" at width 5 gives "AB***" and "ABCDEFG" at
        /// width 5 gives "ABCDE". When the text plus the stars is shorter than the width, the whole
        /// padded text is returned, shorter than requested. A null text acts as empty in the
        /// concatenation, and a negative width throws.
        /// </summary>
        public string soldanOkuSolaDayali(string gelenYazı, int kacKarakterOlucak)
        {
            string yazi = "";
            gelenYazı = gelenYazı + "***********************************************************";
            if (gelenYazı.Length < kacKarakterOlucak)
            {
                yazi = gelenYazı.Substring(0, gelenYazı.Length);
            }
            else
            {
                yazi = gelenYazı.Substring(0, kacKarakterOlucak);
            }
            return yazi;
        }
        /// <summary>
        /// Right-aligns text. A fixed run of stars is put in front and the last kacKarakterOlucak
        /// characters are kept, so "12,50" at width 8 gives "***12,50", and a longer value loses
        /// its leading characters: "123456" at width 4 gives "3456". A width larger than the stars
        /// plus the text, or a negative one, throws ArgumentOutOfRangeException.
        /// </summary>
        public string soldanOkuSagaDayali(string gelenYazı, int kacKarakterOlucak)
        {
            gelenYazı = "**********************************************************************************" + gelenYazı;
            string yazi = gelenYazı.Substring(gelenYazı.Length - kacKarakterOlucak, kacKarakterOlucak);
            return yazi;
        }
        /// <summary>
        /// Returns the six footer totals as "0.00" whatever the arguments, so the last page prints
        /// zero totals and the amount spelled by ParaOku in evrakOlustur is zero.
        /// </summary>
        private string[] satirSonu(string evrakSeri, string evrakSira, string evrakTipi, string tabloMasterAdi)
        {
            string[] donenler = new string[6];
            donenler[0] = "0.00";
            donenler[1] = "0.00";
            donenler[2] = "0.00";
            donenler[3] = "0.00";
            donenler[4] = "0.00";
            donenler[5] = "0.00";
            return donenler;
        }
        /// <summary>
        /// Normalizes a number string to a comma decimal with at most uzunluk fraction digits,
        /// after first turning any '.' into ','. When there is a comma, zeros are appended so the
        /// fraction is long enough, the integer part is reparsed, and the fraction is cut to
        /// uzunluk. For example, "12.5" becomes "12,50000", the integer part is "12", the fraction
        /// is "50", and the result is "12,50". Any failure in that branch returns "0,00".
        /// </summary>
        public string sayiCevir(string sayi, int uzunluk)
        {
            string kismin1 = "0";
            string kismin2 = "0";
            string donenSayi = "0";
            sayi = sayi.Replace('.', ',');
            int virgulIndex = sayi.IndexOf(",");
            int virguldenSonraKacHaneVar = 0;
            if (virgulIndex != -1)
            {
                try
                {
                    sayi = sayi + "0000";
                    // Only the integer part goes through float.Parse, so the culture's decimal
                    // separator does not matter here. If the reparse drops a leading minus, as can
                    // happen with "-0", the next line puts it back.
                    kismin1 = float.Parse(sayi.Substring(0, virgulIndex)).ToString();
                    if (sayi.StartsWith("-") && !kismin1.StartsWith("-")) kismin1 = "-" + kismin1;
                    virguldenSonraKacHaneVar = sayi.Length - kismin1.Length - 1;
                    if (virguldenSonraKacHaneVar <= uzunluk)
                    {
                        kismin2 = sayi.Substring(virgulIndex + 1, virguldenSonraKacHaneVar);
                    }
                    else
                    {
                        kismin2 = sayi.Substring(virgulIndex + 1, uzunluk);
                    }
                    donenSayi = kismin1 + "," + kismin2;
                }
                catch
                {
                    donenSayi = "0,00";
                }
                return donenSayi;
            }
            else
            {                
                if (virgulIndex == -1)
                {
                    // Without a comma the suffix is always exactly ",00", however large uzunluk
                    // is: "3" becomes "3,00". Only a uzunluk of 0 returns the input unchanged.
                    if (uzunluk != 0)
                    {
                        return sayi + ",00";
                    }
                    else
                    {
                        return sayi;
                    }
                }
            }
            return sayi;
        }
        /// <summary>
        /// Reports whether at least one SABLONDETAY row matches the user, template, placeholder and
        /// company, sending null arguments as empty strings. It queries the ceConnStringSirket
        /// database, not the one the width lookups use, and any failure gives false.
        /// </summary>
        private bool sablonDetayVarmi(string kullaniciAdi, string sablon, string degisken, string sirket)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            bool bl = false;
            try
            {
                conn.Open();
                string sorgu = "SELECT COUNT(*)AS SONUC FROM SABLONDETAY WHERE KULLANICIADI=@KULLANICIADI AND SABLON=@SABLON AND DEGISKEN=@DEGISKEN AND SIRKET=@SIRKET";
                SqlCeCommand cmd = new SqlCeCommand(sorgu, conn);
                cmd.Parameters.AddWithValue("@KULLANICIADI", kullaniciAdi ?? "");
                cmd.Parameters.AddWithValue("@SABLON", sablon ?? "");
                cmd.Parameters.AddWithValue("@DEGISKEN", degisken ?? "");
                cmd.Parameters.AddWithValue("@SIRKET", sirket ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    if (int.Parse(dr["SONUC"].ToString()) > 0)
                    {
                        bl = true;
                    }
                    else
                    {
                        bl = false;
                    }
                }
                conn.Close();
            }
            catch
            {
                conn.Close();
                bl = false;
            }
            return bl;
        }
        /// <summary>
        /// Returns true when SABLONMASTER holds at least one row named sablonAdi. A SqlCeException
        /// shows a message and gives false, which sablonMasterKaydet treats as not yet saved; other
        /// exceptions reach the caller.
        /// </summary>
        public bool sablonMasterVarmi(string sablonAdi)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            bool blm=false;
            int i = 0;
            try
            {
                conn.Open();
                string sorgu = "SELECT COUNT(*) AS SAYI FROM SABLONMASTER WHERE SABLONADI=@SABLONADI";

                SqlCeCommand cmd = new SqlCeCommand(sorgu, conn);
                cmd.Parameters.AddWithValue("@SABLONADI", sablonAdi ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    i = int.Parse(dr["SAYI"].ToString());
                }
                if (i > 0)
                    blm = true;
                else
                    blm = false;
                conn.Close();
            }
            catch (SqlCeException ex)
            {
                conn.Close();
                blm = false;
                MessageBox.Show("sablonmaster Varmı Hatası" + ex.Message.ToString());
            }
            return blm;
        }
        /// <summary>
        /// Inserts or updates the SABLONMASTER row for sablonAdi with the page layout numbers that
        /// evrakOlustur takes as arguments. The existence check runs first and again in the else
        /// branch, so if the row disappears between the two calls nothing is written. Only
        /// SqlCeException is caught and reported.
        /// </summary>
        public void sablonMasterKaydet(string sablonAdi, string tabloAdi,string tabloMasterAdi,int maxSatir,int maxStun,int maxKalem,
            int enUzun,int enKisa,int ilkSayfaBoslugu)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                if (!sablonMasterVarmi(sablonAdi))
                {
                    conn.Open();
                    // The insert path loads the whole table to get a DataTable with the right
                    // columns; Update then sends only the one added row, through the INSERT that
                    // SqlCeCommandBuilder generates.
                    SqlCeDataAdapter ada = new SqlCeDataAdapter("SELECT * FROM SABLONMASTER",frmGiris.ceConnStringSirket);
                    DataSet set = new DataSet("Norvelia");
                    ada.FillSchema(set, SchemaType.Source, "SABLONMASTER");
                    ada.Fill(set, "SABLONMASTER");
                    DataTable tableSet = set.Tables["SABLONMASTER"];
                    DataRow drw = tableSet.NewRow();
                    drw["SABLONADI"] = sablonAdi;
                    drw["TABLOADI"] = tabloAdi;
                    drw["TABLOMASTERADI"] = tabloMasterAdi;
                    drw["MAXSATIR"] = maxSatir;
                    drw["MAXSTUN"] = maxStun;
                    drw["MAXKALEM"] = maxKalem;
                    drw["ENUZUN"] = enUzun;
                    drw["ENKISA"] = enKisa;
                    drw["ILKSAYFABOSLUGU"] = ilkSayfaBoslugu;
                    tableSet.Rows.Add(drw);
                    SqlCeCommandBuilder cbuilder = new SqlCeCommandBuilder(ada);
                    ada.Update(set, "SABLONMASTER");
                    MessageBox.Show("Kayıt Tamalandı.", "...:::Bilgilendirme:::...");
                    conn.Close();    
                }
                else if (sablonMasterVarmi(sablonAdi))
                {
                    conn.Open();
                    SqlCeDataAdapter ada = new SqlCeDataAdapter("SELECT * FROM SABLONMASTER WHERE SABLONADI=@SABLONADI",frmGiris.ceConnStringSirket);
                    ada.SelectCommand.Parameters.AddWithValue("@SABLONADI", sablonAdi ?? "");
                    DataSet set = new DataSet("Norvelia");
                    ada.FillSchema(set, SchemaType.Source, "SABLONMASTER");
                    ada.Fill(set, "SABLONMASTER");
                    DataTable tableSet = set.Tables["SABLONMASTER"];
                    // Rows.Find with one value needs the one-column primary key that FillSchema
                    // loaded. If no row is found, Find returns null, and the next line throws an
                    // exception that the SqlCeException catch does not handle.
                    DataRow dr = tableSet.Rows.Find(sablonAdi);
                    dr["TABLOADI"] = tabloAdi;
                    dr["TABLOMASTERADI"] = tabloMasterAdi;
                    dr["MAXSATIR"] = maxSatir;
                    dr["MAXSTUN"] = maxStun;
                    dr["MAXKALEM"] = maxKalem;
                    dr["ENUZUN"] = enUzun;
                    dr["ENKISA"] = enKisa;
                    dr["ILKSAYFABOSLUGU"] = ilkSayfaBoslugu;                    
                    SqlCeCommandBuilder cbuilder = new SqlCeCommandBuilder(ada);
                    ada.Update(set, "SABLONMASTER");
                    MessageBox.Show("Kayıt Güncellendi.", "...:::Bilgilendirme:::...");
                    conn.Close();                
                }
            }
                
            catch (SqlCeException ex)
            {
                conn.Close();
                MessageBox.Show("SABLONMASTER Kaydet" + ex.Message.ToString());
            }            
        }
    }
}
