/*
 * Drives the document list screen and the screens it opens against the company database that
 * Yazdirma.SirketKur prepares from the shared Sunucu, and checks what they show, print and store:
 * inspecting, printing and deleting an invoice, the lock on a transferred order, collections and
 * their receipts, and the day-end reports. Modal screens are handled by calling Ekran.Acilinca
 * before the click that opens them, because that click does not return until the screen is closed.
 * Printed text is caught by a SeriYazici whose name is given to the screen or to
 * frmGiris.blueToothPort2 before printing. Static printer settings that a test changes are put
 * back in a finally block.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    /// <summary>
    /// Tests of the "Sunucu" collection run one at a time, never in parallel. This matters because
    /// they change static fields such as frmGiris.blueToothPort2. The shared Sunucu instance comes
    /// in through the constructor.
    /// </summary>
    [Collection("Sunucu")]
    public class EvrakTestleri
    {
        /// <summary>
        /// Every document and query uses this one day, so lists and reports find the test's records
        /// and the collections dated a day earlier fall outside.
        /// </summary>
        private static readonly DateTime gun = new DateTime(2024, 3, 5);
        private readonly Sunucu sunucu;

        public EvrakTestleri(Sunucu sunucu)
        {
            this.sunucu = sunucu;
        }

        /// Lists the day's documents of one kind in frmEvrakListe and selects the first row.
        private static frmEvrakListe listele(string evrakTipi)
        {
            frmEvrakListe liste = new frmEvrakListe();
            // Each call builds a new list screen, so every listing shows the database as it is at
            // that moment; the screen is left open.
            liste.Show();
            Ekran.Kontrol<DateTimePicker>(liste, "dateTimePicker1").Value = gun;
            Ekran.Kontrol<ComboBox>(liste, "cmbEvrakTipi").Text = evrakTipi;
            // If the query finds no document, Items[0] throws ArgumentOutOfRangeException and the
            // test fails here.
            Ekran.Tikla(liste, "btnSorgula_Click");
            Ekran.Kontrol<ListView>(liste, "lvListeEvraklar").Items[0].Selected = true;
            // The handler is run directly after the row is selected, so the screen takes up the
            // chosen document without depending on the selection event.
            Ekran.Tikla(liste, "lvListeEvraklar_SelectedIndexChanged");
            return liste;
        }

        /// A collection of C001 by P01 on the given day.
        private static void tahsilatKaydet(DateTime tarih, string sira, float tutar)
        {
            // The amount goes in as the seventh argument and the date as each date argument. sira
            // gives both the document number ("5" makes "T5") and the sequence in series "T".
            clsEvrakTek.chKaydet("C001", tarih, tarih, "T" + sira, "NAKIT", 0, tutar, 0, "A", 0, "P01", "TL", 1, 0, 0, 0, "T", sira, "", "K01", 0, "", "", "", "", "", tarih, "", "", 0, "TAHSILAT", "0", "0", "T", sira, "NORMAL");
        }

        [Fact]
        public void GununFaturasiIncelenirYazdirilirVeSilinceAracStoguGeriGelir()
        {
            Yazdirma.SirketKur(sunucu);
            // Invoice F 1 with two lines is written to FATURAMASTER and STOKHAR; the list shows
            // its customer in column 6.
            Yazdirma.EvrakKaydet("FATURAMASTER", "STOKHAR", "FATURA", "F", "1", 2);
            frmEvrakListe liste = listele("SATIS FATURASI");
            Assert.Equal("YILDIZ MARKET", Ekran.Kontrol<ListView>(liste, "lvListeEvraklar").Items[0].SubItems[6].Text);
            string kalemler = "", toplamlar = "";
            bool silinceKapandi = false;
            // The printer is disposed only after its text has been read. The handler below is
            // registered before btnincele_Click opens frmEvrakIncele, and it runs inside that
            // screen's modal loop.
            using (SeriYazici yazici = new SeriYazici("com1"))
            {
                Ekran.Acilinca<frmEvrakIncele>(f =>
                {
                    // Each line reads as code, "x" and the quantity from column 2, for example
                    // "S001x2".
                    kalemler = string.Join(" ", Ekran.Kontrol<ListView>(f, "lvListeKalem").Items.Cast<ListViewItem>().Select(s => s.Text + "x" + s.SubItems[2].Text));
                    toplamlar = Ekran.Kontrol<TextBox>(f, "txtAraToplam").Text + " " + Ekran.Kontrol<TextBox>(f, "txtKdvToplam").Text + " " + Ekran.Kontrol<TextBox>(f, "txtGenelToplam").Text;
                    // The port box gets the printer's name so printing goes to it; the button
                    // itself is passed as sender, as a real click would pass it.
                    Ekran.Kontrol<ComboBox>(f, "cmbComPort").Text = yazici.Ad;
                    Ekran.Tikla(f, "btnYazdir_Click", Ekran.Kontrol<Button>(f, "btnYazdir"));
                    Ekran.Tikla(f, "btnSiparisIptal_Click");
                    // Deleting closes the inspection screen by itself, and that is recorded here,
                    // before Close is called.
                    silinceKapandi = !f.Visible;
                    f.Close();
                    return true;
                });
                Ekran.Tikla(liste, "btnincele_Click");
                // 42.00 net plus 5.46 VAT gives the printed 47.46.
                Assert.Contains("GENEL TOPLAM  :       47.46", yazici.Metin());
            }
            Assert.True(silinceKapandi);
            Assert.Equal("S001x2 S004x2", kalemler);
            Assert.Equal("42.00 5.4600 47.4600", toplamlar);
            // The quantities taken from vehicle depot A01 by the invoice are back once it is
            // deleted.
            Assert.Equal(54, clsStok.aracStokMiktari("S001", "A01"));
            Assert.Equal(78, clsStok.aracStokMiktari("S004", "A01"));
            Assert.Equal(0, TestVeritabani.Oku(frmGiris.ceConnStringSirket, "SELECT COUNT(*) FROM STOKHAR"));
            Assert.Equal(0, TestVeritabani.Oku(frmGiris.ceConnStringSirket, "SELECT COUNT(*) FROM FATURAMASTER"));
        }

        [Fact]
        public void AktarilmisEvrakDegistirilemezAktarilmadiYapilincaDuzenlemeyeAcilir()
        {
            Yazdirma.SirketKur(sunucu);
            // Order S 3 is saved and then marked as transferred directly in the database.
            Yazdirma.EvrakKaydet("SIPARISMASTER", "SIPARISDETAY", "SIPARIS", "S", "3", 2);
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "UPDATE SIPARISMASTER SET AKTARILDI=1");
            // Editing a transferred order only shows the message, and no edit screen is opened.
            Ekran.Tikla(listele("MUSTERI SIPARISI"), "btnDegistir_Click");
            Assert.Contains("Bu Evrak Aktarılmıs Değiştiremezsiniz", MesajKutusu.Metinler);
            Assert.Empty(Application.OpenForms.OfType<frmSiparisYeni>());

            Ekran.Acilinca<frmEvrakIncele>(f =>
            {
                // The inspection screen clears the transferred flag; the check below reads it back
                // from SIPARISMASTER.
                Ekran.Tikla(f, "btnAktarilmadiYap_Click");
                f.Close();
                return true;
            });
            Ekran.Tikla(listele("MUSTERI SIPARISI"), "btnincele_Click");
            Assert.Equal(false, TestVeritabani.Oku(frmGiris.ceConnStringSirket, "SELECT AKTARILDI FROM SIPARISMASTER"));
            Ekran.Tikla(listele("MUSTERI SIPARISI"), "btnDegistir_Click");
            // The edit screen is shown non-modally, so it is in OpenForms once the click returns;
            // Single fails if none, or more than one, is open.
            frmSiparisYeni duzenleme = Application.OpenForms.OfType<frmSiparisYeni>().Single();
            // Series "S" and number "3" match the order saved at the start.
            Assert.Equal("S-3", Ekran.Kontrol<TextBox>(duzenleme, "txtEvrakSeri").Text + "-" + Ekran.Kontrol<TextBox>(duzenleme, "txtEvrakSira").Text);
            // Closing re-saves the document, which reads columns this hand-made order leaves empty;
            // the screen's closed handler still clears the number it was opened with.
            Ekran.Tikla(duzenleme, "frmSiparisYeni_Closed");
            // Dispose ends the screen without going through the closing path that re-saves the
            // order.
            duzenleme.Dispose();
        }

        [Fact]
        public void TahsilatIncelenirkenOkunamayanTutarBildirilir()
        {
            Yazdirma.SirketKur(sunucu);
            tahsilatKaydet(gun, "5", 150);
            // Every collection row loses its amount, so the screen cannot read it when it lists
            // the collections.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "UPDATE CARIHAREKETLER SET BORC=NULL");
            string toplam = null;
            Ekran.Acilinca<frmEvrakIncele>(f =>
            {
                // Read inside the modal loop, before the screen is closed.
                toplam = Ekran.Kontrol<Label>(f, "txtTahsilatToplam").Text;
                f.Close();
                return true;
            });
            Ekran.Tikla(listele("TAHSILAT"), "btnincele_Click");

            // An empty amount leaves the total unwritten, and the screen says so.
            Assert.Equal("", toplam);
            // MesajKutusu records the text when the box is shown and answers it.
            Assert.Contains(MesajKutusu.Metinler, m => m.StartsWith("Tahsilatlar okunurken hata oluştu"));
        }

        /// Prints the receipt of the inspected collection with the given printer type and radio
        /// button, and returns what reached the second printer.
        private static string makbuzYazdir(PlasiyerBilgileri.yaziciTipleri yazici, string radyo)
        {
            // yazici2 is static and later tests read it, so it is saved here and put back in
            // finally even if printing fails.
            PlasiyerBilgileri.yaziciTipleri onceki = PlasiyerBilgileri.yazici2;
            PlasiyerBilgileri.yazici2 = yazici;
            try
            {
                using (SeriYazici seri = new SeriYazici("com2"))
                {
                    frmGiris.blueToothPort2 = seri.Ad;
                    Ekran.Acilinca<frmEvrakIncele>(f =>
                    {
                        Ekran.Kontrol<RadioButton>(f, radyo).Checked = true;
                        Ekran.Tikla(f, "btnYazdirTahsilat_Click");
                        f.Close();
                        return true;
                    });
                    Ekran.Tikla(listele("TAHSILAT"), "btnincele_Click");
                    // The text is read before the using block disposes the printer.
                    return seri.Metin();
                }
            }
            finally
            {
                PlasiyerBilgileri.yazici2 = onceki;
            }
        }

        [Fact]
        public void TahsilatMakbuzuYuzBinlikToplamiTamYazar()
        {
            Yazdirma.SirketKur(sunucu);
            // Cash and a cheque of one collection document.
            tahsilatKaydet(gun, "5", 60000.55f);
            // The cheque is in the same document T5 as the cash, with cash code CEK01, bank ZIRAAT
            // and number C-77, so one receipt holds both: 60000.55 + 40000.2 = 100000.75.
            clsEvrakTek.chKaydet("C001", gun, gun, "T5", "CEK", 0, 40000.2f, 0, "A", 0, "P01", "TL", 1, 0, 0, 0, "T", "5", "", "CEK01", 0, "", "", "ZIRAAT", "", "C-77", gun, "", "", 0, "TAHSILAT", "0", "0", "T", "5", "NORMAL");

            // The whole total 100000.75, not its first eight characters (100000.7).
            Assert.Contains("TOPLAM TAHSILAT : 100000.75", makbuzYazdir(PlasiyerBilgileri.yaziciTipleri.JOLIMARK, "radioJolieMark"));
            // The Woosim layout prints the same total with a leading space and a "-TL" suffix.
            Assert.Contains(" TOPLAM TAHSILAT : 100000.75-TL", makbuzYazdir(PlasiyerBilgileri.yaziciTipleri.WOOSIM, "radioWoosimTahsilat"));
        }

        /// Opens the report screen T from frmRaporlar's button, runs islem on it for the day from
        /// inside its modal loop and returns what reached the second printer.
        private static string raporAc<T>(string olay, string dugme, Action<T> islem) where T : Form
        {
            // The menu screen is never shown; its handler is run with the report's own button as
            // sender.
            frmRaporlar raporlar = new frmRaporlar();
            using (SeriYazici yazici = new SeriYazici("com2"))
            {
                frmGiris.blueToothPort2 = yazici.Ad;
                Ekran.Acilinca<T>(f =>
                {
                    // The date is set before islem runs, so every report made by a test covers the
                    // test day.
                    Ekran.Kontrol<DateTimePicker>(f, "dtpTarih").Value = gun;
                    islem(f);
                    f.Close();
                    return true;
                });
                Ekran.Tikla(raporlar, olay, Ekran.Kontrol<Button>(raporlar, dugme));
                return yazici.Metin();
            }
        }

        private static string tutarlar(Form f, Func<ListViewItem, bool> secilen)
        {
            // Takes the column 2 text of the chosen rows and joins it with "|". With one C001 row
            // of 150 and its separator and total rows, the result is
            // "-----------|150|------------|150.0000TL".
            return string.Join("|", Ekran.Kontrol<ListView>(f, "lvListeGunSonu").Items.Cast<ListViewItem>().Where(secilen).Select(s => s.SubItems[2].Text));
        }

        [Fact]
        public void TahsilatRaporuGununTahsilatlariniBirKezListelerVeYazdirir()
        {
            Yazdirma.SirketKur(sunucu);
            tahsilatKaydet(gun, "5", 150);
            // Yesterday's 70 must not show in the day's report.
            tahsilatKaydet(gun.AddDays(-1), "4", 70);
            string liste = "";
            string cikti = raporAc<frmSatisTahsilatRaporu>("btnRapor_Click", "btnTahsilat", f =>
            {
                Ekran.Tikla(f, "btnGunSonuSatis_Click");
                // After a second click the list still holds a single 150 row, so running the query
                // again replaces the rows instead of adding to them.
                Ekran.Tikla(f, "btnGunSonuSatis_Click");
                liste = tutarlar(f, s => s.Text == "C001" || s.Text.StartsWith("--"));
                Ekran.Tikla(f, "btnYazdir_Click");
            });
            Assert.Equal("-----------|150|------------|150.0000TL", liste);
            Assert.Contains(" C001     YILDIZ MARKET", cikti);
            Assert.Contains("NAKIT :      150.00", cikti);
        }

        [Fact]
        public void GunSonuSatislariListelerSiparisRaporunaGununTahsilatiniYazdirir()
        {
            Yazdirma.SirketKur(sunucu);
            // A delivery note of 47.46 is listed next to the day's collection of 150.
            Yazdirma.EvrakKaydet("IRSALIYEMASTER", "STOKHAR", "IRSALIYE", "I", "1", 2);
            tahsilatKaydet(gun, "5", 150);
            tahsilatKaydet(gun.AddDays(-1), "4", 70);
            string satislar = "";
            string cikti = raporAc<frmGunSonu>("btnGunSonu_Click", "btnGunSonu", f =>
            {
                Ekran.Tikla(f, "btnGunSonuSatis_Click");
                satislar = tutarlar(f, s => s.Text == "C001");
                // The Epson layout is chosen before the order report is made and printed.
                Ekran.Kontrol<RadioButton>(f, "radioEpson").Checked = true;
                Ekran.Tikla(f, "btnGunSonuSiparis_Click");
                Ekran.Tikla(f, "btnYazdir_Click");
            });
            Assert.Equal("47.46|150", satislar);
            Assert.Contains("TAHSILAT RAPORU", cikti);
            Assert.Contains("150.00", cikti);
            // The 70 collected the day before is left out of the printed report.
            Assert.DoesNotContain("70.00", cikti);
        }

        [Fact]
        public void GunSonuSatisRaporuIadeyiToplamlardanDuser()
        {
            Yazdirma.SirketKur(sunucu);
            Yazdirma.EvrakKaydet("IRSALIYEMASTER", "STOKHAR", "IRSALIYE", "I", "1", 2);
            // A second delivery note, I 2 with one line, which is marked as a return just below.
            Yazdirma.EvrakKaydet("IRSALIYEMASTER", "STOKHAR", "IRSALIYE", "I", "2", 1);
            // Every STOKHAR row gets salesperson P01 and IPTAL=0 before the report is made.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "UPDATE STOKHAR SET PLASIYERKODU='P01', IPTAL=0");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "UPDATE STOKHAR SET NORMALIADE='IADE' WHERE EVRAKSIRA='2'");
            string cikti = raporAc<frmGunSonu>("btnGunSonu_Click", "btnGunSonu", f =>
            {
                Ekran.Tikla(f, "btnGunSonuSatis_Click");
                Ekran.Kontrol<RadioButton>(f, "radioEpson").Checked = true;
                Ekran.Tikla(f, "btnYazdir_Click");
            });
            // 42.00 and 47.46 sold, 21.00 and 22.68 returned.
            Assert.Contains("ARA TOPLAM:      21.00", cikti);
            // 47.46 − 22.68 = 24.78, just as 42.00 − 21.00 = 21.00 above.
            Assert.Contains("GENEL TOPLAM:      24.78", cikti);
        }
    }
}
