using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace TorbeLix.Tests
{
    [Collection("Sunucu")]
    public class YazdirmaTestleri
    {
        private readonly Sunucu sunucu;

        public YazdirmaTestleri(Sunucu sunucu)
        {
            this.sunucu = sunucu;
        }

        private static int kacKez(string metin, string aranan)
        {
            return Regex.Matches(metin, Regex.Escape(aranan)).Count;
        }

        private static bool faturaYazdir(string sira, string port, string yazdirmaTipi)
        {
            return new clsYazdir().evrakOlustur(46, 80, 20, 30, 10, "F", sira, "SATIS", "FATURA", "NORMAL", "C001", "STOKHAR", "FATURA", 0, "FATURAMASTER", port, false, 0, yazdirmaTipi, 0, 0, "FATURA");
        }

        [Theory]
        [InlineData("FATURAMASTER", "STOKHAR", "FATURA")]
        [InlineData("SIPARISMASTER", "SIPARISDETAY", "SIPARIS")]
        [InlineData("IRSALIYEMASTER", "STOKHAR", "IRSALIYE")]
        public void EvrakSablonundanSayfaSayfaYazdirilir(string master, string detay, string evrakTipi)
        {
            Yazdirma.SirketKur(sunucu);
            Yazdirma.EvrakKaydet(master, detay, evrakTipi, "F", "7", 25);
            using (SeriYazici yazici = new SeriYazici("COM1"))
            {
                Assert.True(new clsYazdir().evrakOlustur(46, 80, 20, 30, 10, "F", "7", "SATIS", evrakTipi, "NORMAL", "C001", detay, evrakTipi, 0, master, yazici.Ad, false, 0, "1", 0, 0, evrakTipi));
                string cikti = yazici.Metin();
                // Two pages of 46 template lines and 20 item rows, every one of them delivered.
                Assert.Equal(2 * 66, kacKez(cikti, "\n"));
                Assert.Equal(2, kacKez(cikti, "SAYIN     : YILDIZ MARKET"));
                Assert.Equal(13, kacKez(cikti, "S001        COLA 1 LT                        2.00 ADET       10.50       21.00"));
                Assert.Equal(12, kacKez(cikti, "S004        TOZ DETERJAN 3 KG                2.00 ADET       10.50       21.00"));
                Assert.Contains("DEVREDEN : 420.00 TL", cikti);
                Assert.Equal(1, kacKez(cikti, "GENEL TOPLAM  :      592.20"));
                Assert.Contains("SON BAKIYE    :    680.00 B", cikti);
                Assert.Contains("YALNIZ:BesYuzDoksanIki TL Yirmi Kurus", cikti);
                Assert.DoesNotContain("@", cikti);
            }
        }

        [Fact]
        public void TutarYaziyaCevrilir()
        {
            clsYazdir yaz = new clsYazdir();
            Assert.Equal("BinYuzSeksen", yaz.turkcelestir(clsYazdir.ParaOku("1180")));
            Assert.Equal("IkiMilyonBin", yaz.turkcelestir(clsYazdir.ParaOku("2001000")));
            Assert.Equal("KirkBes", yaz.turkcelestir(clsYazdir.ParaOku("45")));
        }

        [Theory]
        [InlineData("0", 132)]
        [InlineData("2", 3 * 65)]
        [InlineData("3", 132)]
        [InlineData("4", 0)]
        public void HerYazdirmaTipiKendiYazicisinaUlasir(string yazdirmaTipi, int satirSayisi)
        {
            Yazdirma.SirketKur(sunucu);
            Yazdirma.EvrakKaydet("FATURAMASTER", "STOKHAR", "FATURA", "F", "8", 25);
            string calismaDizini = Environment.CurrentDirectory;
            using (SeriYazici yazici = new SeriYazici("COM6"))
            {
                // Route "3" finds the Bluetooth printer by its address and writes to COM6 of the
                // working folder; route "4" prints into the printer folder.
                string dizin = Path.GetDirectoryName(yazici.Ad);
                Environment.CurrentDirectory = dizin;
                Environment.SetEnvironmentVariable("TORBELIX_YAZICI_DIZINI", dizin);
                try
                {
                    faturaYazdir("8", yazdirmaTipi == "3" ? "00:00:00:00:00:00" : yazici.Ad, yazdirmaTipi);
                }
                finally
                {
                    Environment.CurrentDirectory = calismaDizini;
                    Environment.SetEnvironmentVariable("TORBELIX_YAZICI_DIZINI", null);
                }
                string cikti = yazdirmaTipi == "4" ? File.ReadAllText(Path.Combine(dizin, "Bluebird.txt")) : yazici.Metin();
                // Pages of 65 rows on route "2", the file's 132 lines on "0" and "3"; the built-in
                // printer of "4" leaves out blank lines.
                if (satirSayisi > 0)
                {
                    Assert.Equal(satirSayisi, kacKez(cikti, "\n"));
                }
                Assert.Equal(13, kacKez(cikti, "COLA 1 LT"));
                Assert.Equal(12, kacKez(cikti, "TOZ DETERJAN 3 KG"));
                Assert.Contains("592.20", cikti);
                Assert.Contains("BesYuzDoksanIki TL Yirmi Kurus", cikti);
            }
        }

        [Fact]
        public void SablonYoksaEvrakYazdirilmaz()
        {
            string dizin = Yazdirma.SirketKur(sunucu);
            Yazdirma.EvrakKaydet("FATURAMASTER", "STOKHAR", "FATURA", "F", "7", 1);
            File.Delete(dizin + "Sablonlar/FATURA.txt");

            Assert.False(faturaYazdir("7", "/dev/null", "1"));
            Assert.Contains("Şablon Bulunamadı!!!", MesajKutusu.Metinler);
        }

        [Theory]
        [InlineData("2")]
        [InlineData("5")]
        [InlineData("0")]
        [InlineData("1")]
        public void YaziciAcilamazsaHataGosterilir(string yazdirmaTipi)
        {
            Yazdirma.SirketKur(sunucu);
            Yazdirma.EvrakKaydet("FATURAMASTER", "STOKHAR", "FATURA", "F", "7", 2);
            // A printer port in a folder that does not exist, which cannot be opened.
            faturaYazdir("7", Path.Combine(Path.GetTempPath(), "yazici-yok", "COM1"), yazdirmaTipi);

            Assert.Contains("Evrak Yazdırılamadı", MesajKutusu.Metinler);
            Assert.DoesNotContain("Evrak Yazdırılıyor.", MesajKutusu.Metinler);
        }

        [Fact]
        public void ArgoxVeZebraYaziciAcilamazsaYazdiriliyorDenmez()
        {
            Yazdirma.SirketKur(sunucu);
            Yazdirma.EvrakKaydet("FATURAMASTER", "STOKHAR", "FATURA", "F", "7", 2);
            string port = Path.Combine(Path.GetTempPath(), "yazici-yok", "COM1");
            PlasiyerBilgileri.yaziciTipleri onceki = PlasiyerBilgileri.yazici1;
            try
            {
                // Route "0" with the salesperson's Argox or Zebra: the page engine cannot open the port.
                foreach (PlasiyerBilgileri.yaziciTipleri yazici in new[] { PlasiyerBilgileri.yaziciTipleri.ARGOX3230B, PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320 })
                {
                    PlasiyerBilgileri.yazici1 = yazici;
                    faturaYazdir("7", port, "0");
                }
            }
            finally
            {
                PlasiyerBilgileri.yazici1 = onceki;
            }
            // The Argox's whole-text print: the port's failure is told, and no success after it.
            string dosya = Path.GetTempFileName();
            File.WriteAllText(dosya, "SATIR\n");
            Assert.False(new clsYazdir().YazdirArgox3230B_topluString(dosya, port, 32, "F", "7", 0, 0));
            Assert.Contains("Evrak Yazdırılamadı", MesajKutusu.Metinler);
            Assert.DoesNotContain("Evrak Yazdırılıyor.", MesajKutusu.Metinler);
        }

        [Fact]
        public void BilgiFisiYaziciAcilamazsaHataGosterilir()
        {
            Yazdirma.SirketKur(sunucu);
            Yazdirma.EvrakKaydet("FATURAMASTER", "STOKHAR", "FATURA", "F", "9", 3);
            frmGiris.blueToothPort2 = Path.Combine(Path.GetTempPath(), "yazici-yok", "COM2");
            new clsYazdir().FisYazdir("FATURAMASTER", "STOKHAR", "F", "9", "FATURA", "SATIS", "NORMAL");

            Assert.Contains("Evrak Yazdırılamadı", MesajKutusu.Metinler);
        }

        [Fact]
        public void SablondakiKisaSatirlarlaEvrakYazdirilir()
        {
            string dizin = Yazdirma.SirketKur(sunucu);
            Yazdirma.EvrakKaydet("FATURAMASTER", "STOKHAR", "FATURA", "F", "7", 2);
            string sablon = dizin + "Sablonlar/FATURA.txt";
            // An empty first line and a bare @Dinamik marker, both shorter than nine characters.
            string[] satirlar = File.ReadAllLines(sablon);
            satirlar[0] = "";
            File.WriteAllLines(sablon, satirlar.Select(s => s == "@Dinamik**" ? "@Dinamik" : s));
            using (SeriYazici yazici = new SeriYazici("COM1"))
            {
                Assert.True(faturaYazdir("7", yazici.Ad, "1"));
                string cikti = yazici.Metin();
                Assert.Contains("S004        TOZ DETERJAN 3 KG                2.00 ADET       10.50       21.00", cikti);
                Assert.Contains("GENEL TOPLAM  :       47.46", cikti);
            }
        }

        [Fact]
        public void BilgiFisiTahsilatMakbuzuVeEkstreIkinciYaziciyaYazdirilir()
        {
            Yazdirma.SirketKur(sunucu);
            Yazdirma.EvrakKaydet("FATURAMASTER", "STOKHAR", "FATURA", "F", "9", 3);
            clsEvrakTek.chKaydet("C001", DateTime.Today, DateTime.Today, "T5", "NAKIT", 0, 150, 0, "A", 0, "P01", "TL", 1, 0, 0, 0, "T", "5", "", "K01", 0, "", "", "", "", "", DateTime.Today, "", "", 0, "TAHSILAT", "0", "0", "", "", "NORMAL");
            using (SeriYazici yazici = new SeriYazici("COM2"))
            {
                frmGiris.blueToothPort2 = yazici.Ad;
                clsYazdir yaz = new clsYazdir();
                yaz.FisYazdir("FATURAMASTER", "STOKHAR", "F", "9", "FATURA", "SATIS", "NORMAL");
                clsEvrakTek.chYazdir("T", "5", "TAHSILAT", "C001", 60, yazici.Ad, "ADP400", "1");
                // A collection of 70 dated before the statement's period stays out of it; a
                // statement of December 2023 holds only that one, in each of the three layouts.
                clsEvrakTek.chKaydet("C001", new DateTime(2023, 12, 20), new DateTime(2023, 12, 20), "T6", "NAKIT", 0, 70, 0, "A", 0, "P01", "TL", 1, 0, 0, 0, "T", "6", "", "K01", 0, "", "", "", "", "", new DateTime(2023, 12, 20), "", "", 0, "TAHSILAT", "0", "0", "", "", "NORMAL");
                yaz.cariHareketYazdir("C001", "YILDIZ MARKET", "TL", "1", new DateTime(2024, 1, 1), DateTime.Today);
                yaz.cariHareketYazdir("C001", "YILDIZ MARKET", "TL", "1", new DateTime(2023, 12, 1), new DateTime(2023, 12, 31));
                yaz.cariHareketYazdirWOOSIM("C001", "YILDIZ MARKET", "TL", "1", new DateTime(2023, 12, 1), new DateTime(2023, 12, 31));
                yaz.cariHareketYazdirArgox("C001", "YILDIZ MARKET", "TL", "1", new DateTime(2023, 12, 1), new DateTime(2023, 12, 31));
                string cikti = yazici.Metin();

                Assert.Equal(2, kacKez(cikti, "COLA 1 LT                  2 ADE11.34   22.68"));
                Assert.Contains("TOZ DETERJAN 3 KG          2 ADE12.39   24.78", cikti);
                Assert.Contains("Genel Toplam:     70.14", cikti);
                Assert.Equal(2, kacKez(cikti, " NAKIT             150"));
                Assert.Equal(2, kacKez(cikti, "TOPLAM TAHSILAT :     150"));
                Assert.Contains("T5              NAKIT            0.00             150.00", cikti);
                Assert.Contains("Bakiye:530.00TL", cikti);
                Assert.Equal(3, kacKez(cikti, "01.12.2023  -31.12.2023"));
                Assert.Equal(2, kacKez(cikti, "Bakiye:-70.00TL"));
                Assert.Contains("Bakiye:   -70.00TL", cikti);
            }
        }

        [Fact]
        public void AracIrsaliyesiAracStogunuYazdirir()
        {
            Yazdirma.SirketKur(sunucu);
            using (SeriYazici yazici = new SeriYazici("COM1"))
            {
                new clsIrsaliyeYaz().evrakOlustur(36, 80, 30, 30, 10, "AI", "1", "ARACIRSALIYESI", "", "ARACSTOK", "ARACIRSALIYESI", 0, "IRSALIYEMASTER", yazici.Ad, "1");
                string cikti = yazici.Metin();

                Assert.Equal(66, kacKez(cikti, "\n"));
                Assert.Contains("S001        COLA 1 LT                       52,00 ADET", cikti);
                Assert.Contains("S004        TOZ DETERJAN 3 KG               76,00 ADET", cikti);
                Assert.Contains("TOPLAM    : 350 ADET", cikti);
            }
        }
    }
}
