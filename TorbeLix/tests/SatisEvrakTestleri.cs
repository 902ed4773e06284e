/*
 * These tests drive the sales-point screens end to end against a copied company database. Each
 * test calls Hazirla, then opens the customer list, selects a customer and opens the document
 * screen through one of the list's buttons. It enters lines with helpers that set controls and run
 * handlers by name through Ekran. The checks then read the company database with SQL through Oku
 * and look at the message texts collected in MesajKutusu. The handler given to Ekran.Acilinca has
 * to be registered before the click that opens that screen.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    /// <summary>
    /// Every class in the "Sunucu" collection shares one Sunucu instance, and xUnit does not run
    /// the tests of one collection in parallel.
    /// </summary>
    [Collection("Sunucu")]
    public class SatisEvrakTestleri
    {
        /// <summary>
        /// Static because xUnit builds a new instance for each test. It holds the folder of .sdf
        /// files left by the first full pull and stays null until the first Hazirla.
        /// </summary>
        private static string cekilmisVeri;
        private readonly Sunucu sunucu;

        /// <summary>
        /// xUnit supplies the shared server fixture declared by the collection.
        /// </summary>
        public SatisEvrakTestleri(Sunucu sunucu)
        {
            this.sunucu = sunucu;
        }

        /// P01 logged in on a company database made by setup and a full pull from the server
        /// stand-in (pulled once, then copied for each test).
        private void Hazirla()
        {
            // Set before anything else, since the setup steps below may already raise message
            // boxes.
            MesajKutusu.Yanitla(true);
            // Runs on every call, before any login, so the program's URLs point at this fixture's
            // port.
            sunucu.AyarlariYukle();
            // Only the first test in the process runs the setup and the bulk pull. Later tests
            // reuse the folder that pull left behind.
            if (cekilmisVeri == null)
            {
                cekilmisVeri = TestVeritabani.Kur("ORNEK");
                new clsIslemler().TabloCekSirket("PLASIYERLER", "SELECT * FROM PLASIYERLER");
                new clsIslemler().TabloCekSirket("KDVORANLARI", "SELECT * FROM KDVORANLARI");
                Assert.True(new frmGiris().girisKontrol("ORNEK", "P01", "1234", false));
                frmGiris.ayarlariYukle();
                frmAktarma aktarma = new frmAktarma();
                // Clears chkSadeceGerekliler before the bulk pull, so that box does not narrow
                // what is pulled.
                Ekran.Kontrol<CheckBox>(aktarma, "chkSadeceGerekliler").Checked = false;
                Ekran.Tikla(aktarma, "btnTopluVeriCek_Click");
            }
            string dizin = TestVeritabani.Klasor();
            // Copies every pulled .sdf file into the current test database folder. File.Copy
            // without overwrite throws if a file of that name is already there.
            foreach (string dosya in Directory.GetFiles(cekilmisVeri, "*.sdf"))
            {
                File.Copy(dosya, dizin + Path.GetFileName(dosya));
            }
            // Logs in again after the copy, so the program works on the copied files rather than
            // those of the pull.
            Assert.True(new frmGiris().girisKontrol("ORNEK", "P01", "1234", false));
            frmGiris.ayarlariYukle();
        }

        private static string Oku(string sql)
        {
            // The invariant culture keeps decimals with a dot, for example "388.9566", whatever
            // the machine's culture.
            return Convert.ToString(TestVeritabani.Oku(frmGiris.ceConnStringSirket, sql), System.Globalization.CultureInfo.InvariantCulture);
        }

        /// Lists the customers on the sales-point customer list and selects one.
        private static frmMusteriler MusteriSec(string musteriKodu)
        {
            frmMusteriler liste = new frmMusteriler();
            liste.Show();
            MusteriSec(liste, musteriKodu);
            return liste;
        }

        /// <summary>
        /// Matches on the second column of the list. Single throws, and so fails the test, when no
        /// row or more than one row has that code.
        /// </summary>
        private static void MusteriSec(frmMusteriler liste, string musteriKodu)
        {
            Ekran.Tikla(liste, "btnListele_Click");
            ListView lv = Ekran.Kontrol<ListView>(liste, "lvListe");
            lv.Items.Cast<ListViewItem>().Single(i => i.SubItems[1].Text == musteriKodu).Selected = true;
        }

        /// Opens the document screen by the list's button, runs the entry on it, then closes the list.
        private static void Evrak(frmMusteriler liste, string dugme, Action<frmSiparisYeni> giris)
        {
            // The entry runs when the document screen opens from the click. The check fails the
            // test if Ekran.Hata holds anything afterwards.
            Ekran.Acilinca<frmSiparisYeni>(giris);
            Ekran.Tikla(liste, dugme);
            liste.Dispose();
            Assert.Null(Ekran.Hata);
        }

        /// Finds a product (Enter in the search box), enters the quantity and discount (null keeps
        /// what the screen found) and adds the line.
        private static void Satir(frmSiparisYeni f, string aranan, string miktar, string iskonto1)
        {
            // Moves tcAna to tab 1 before searching. Passing null keeps what the search filled in,
            // so a weighed barcode keeps its 1.25 quantity.
            Ekran.Kontrol<TabControl>(f, "tcAna").SelectedIndex = 1;
            Ekran.Kontrol<TextBox>(f, "txtStokAra").Text = aranan;
            Ekran.Tus(f, "txtStokAra_KeyDown", Keys.Enter);
            if (miktar != null)
            {
                Ekran.Kontrol<TextBox>(f, "txtMiktar").Text = miktar;
            }
            if (iskonto1 != null)
            {
                Ekran.Kontrol<TextBox>(f, "txtIskonto1").Text = iskonto1;
            }
            Ekran.Tikla(f, "btnEkle_Click");
        }

        /// Selects a basket line on the basket tab and runs one of its buttons.
        private static void SepetteSec(frmSiparisYeni f, int satir, string dugme)
        {
            Ekran.Kontrol<TabControl>(f, "tcUrun").SelectedIndex = 1;
            // The row index starts at zero, so SepetteSec(f, 2, ...) acts on the third basket
            // line.
            Ekran.Kontrol<DataGrid>(f, "dgSepet").CurrentCell = new DataGridCell(satir, 0);
            Ekran.Tikla(f, dugme);
        }

        private static string Toplamlar(frmSiparisYeni f)
        {
            // Several tests call this only to switch tcAna to tab 2 before saving, and throw away
            // the text.
            Ekran.Kontrol<TabControl>(f, "tcAna").SelectedIndex = 2;
            return Ekran.Kontrol<TextBox>(f, "txtGenelToplam").Text;
        }

        [Fact]
        public void MenudenMusteriListesiAcilirSecilenMusteriyleEvrakAcilir()
        {
            Hazirla();
            frmSatisNoktasiIslemleri menu = new frmSatisNoktasiIslemleri();
            menu.Show();
            string secilen = null;
            // The handler for the document screen is registered inside the list's handler, before
            // btnSiparisAl is clicked. Both halves of secilen must then show the same customer.
            Ekran.Acilinca<frmMusteriler>(liste =>
            {
                MusteriSec(liste, "C002");
                secilen = frmMusteriler.musteriKodu + " " + Ekran.Kontrol<Label>(liste, "lblMusteriUnvan").Text;
                Ekran.Acilinca<frmSiparisYeni>(f => secilen += "/" + Ekran.Kontrol<TextBox>(f, "txtMusteriKodu").Text + " " + Ekran.Kontrol<Label>(f, "lblMusteriUnvan").Text);
                Ekran.Tikla(liste, "btnSiparisAl_Click");
            });
            // The menu control keyed "MUSTERI SIPARISI" is handed to Ekran.Tikla as an extra
            // argument for imgOnClick.
            Ekran.Tikla(menu, "imgOnClick", menu.Controls["MUSTERI SIPARISI"]);
            menu.Dispose();

            Assert.Null(Ekran.Hata);
            Assert.Equal("C002 GUNES BAKKALIYESI/C002 GUNES BAKKALIYESI", secilen);
        }

        [Fact]
        public void SatirlariYuklenemeyenEvrakHataSoyleyerekAcilir()
        {
            Hazirla();
            // The line query reads a van stock column that is gone, so loading the lines fails.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "ALTER TABLE ARACSTOK DROP COLUMN NEGATIFSATIS");
            bool acildi = false;
            // acildi proves that the screen still opens even though its lines failed to load.
            Evrak(MusteriSec("C001"), "btnSatisYap_Click", f => acildi = true);

            Assert.True(acildi);
            Assert.Contains(MesajKutusu.Metinler, m => m.StartsWith("Evrak satırları yüklenirken hata oluştu!"));
        }

        [Fact]
        public void SatisFaturasiKaydedilinceBaslikSatirlarCariVeAracStoguYazilir()
        {
            Hazirla();
            string[] toplam = new string[2];
            Evrak(MusteriSec("C001"), "btnSatisYap_Click", f =>
            {
                Satir(f, "8690000001001", "3", "10");
                Satir(f, "SUTLU", "2", null);
                Ekran.Kontrol<CheckBox>(f, "chkSadeceAdiIleBaslayanAra").Checked = false;
                Satir(f, "S004", "1", null);
                Satir(f, "2700006012500", null, null);
                // Deletes the third line (S004), then loads the first line (S001) back for editing
                // and re-adds it with quantity 4.
                SepetteSec(f, 2, "btnSil2_Click");
                SepetteSec(f, 0, "btnDuzenle2_Click");
                Ekran.Kontrol<TextBox>(f, "txtMiktar").Text = "4";
                Ekran.Tikla(f, "btnEkle_Click");
                // toplam[0] is read before the document discount and toplam[1] after it.
                toplam[0] = Toplamlar(f);
                Ekran.Kontrol<TextBox>(f, "txtGenelIskontoYuzde1").Text = "5";
                Ekran.Tikla(f, "btnEvrakIskontoHesapla_Click");
                toplam[1] = Ekran.Kontrol<TextBox>(f, "txtGenelToplam").Text;
                Ekran.Tikla(f, "btnEvrakKaydet_Click");
                Ekran.Tikla(f, "btnEvrakGonder_Click");
            });

            // S001: 4 x 23.5 (C001's own price before the general 25) less 10%; S003: 2 x 30 less the 5% listed for it; S006: 1.250 kg from the
            // weighed barcode x 200 less the same 5% listed for its category; all with 8% VAT; then
            // 5% off the document.
            Assert.Equal(new[] { "409.4280", "388.9566" }, toplam);
            Assert.Equal("388.9566 ACIK 1", Oku("SELECT GENELTOPLAM||' '||ODEMETIPI||' '||AKTARILDI FROM FATURAMASTER WHERE MUSTERIKODU='C001' AND NORMALIADE='NORMAL'"));
            // Line totals come back rounded to two decimals, so 91.368 reads 91.37, while the
            // header keeps 388.9566.
            Assert.Equal("S001 4.0 91.37;S003 2.0 61.56;S006 1.25 256.5", Oku("SELECT GROUP_CONCAT(STOKKODU||' '||MIKTAR||' '||GENELTOPLAM,';') FROM (SELECT * FROM STOKHAR ORDER BY STOKKODU)"));
            Assert.Equal("388.9566", Oku("SELECT BORC FROM CARIHAREKETLER WHERE EVRAKTIPI='FATURA' AND MUSTERIKODU='C001'"));
            // S001 starts at 52 in A01, as the close-without-save test shows, so selling 4 leaves
            // 48. S004 is in the list even though its line was deleted before saving.
            Assert.Equal("48.0 68.0 76.0 18.75", Oku("SELECT GROUP_CONCAT(MIKTAR,' ') FROM (SELECT MIKTAR FROM ARACSTOK WHERE DEPOKODU='A01' AND STOKKODU IN ('S001','S003','S004','S006') ORDER BY STOKKODU)"));
        }

        [Fact]
        public void TartiliBarkoddanSonraAdParcasiylaArananUrunlerBulunur()
        {
            Hazirla();
            Evrak(MusteriSec("C001"), "btnSatisYap_Click", f =>
            {
                Ekran.Kontrol<CheckBox>(f, "chkSadeceAdiIleBaslayanAra").Checked = false;
                Satir(f, "2700006012500", null, null);
                // The weighed barcode is entered first, so the name searches that follow must
                // still work after it.
                Satir(f, "SUTLU", "2", null);
                // "200 ML" is part of a name and starts with digits, yet it finds S002 rather than
                // being read as a barcode.
                Satir(f, "200 ML", "3", null);
                // An emptied quantity box with Enter is no crash.
                Ekran.Kontrol<TextBox>(f, "txtMiktar").Text = "";
                Ekran.Tus(f, "txtMiktar_KeyDown", Keys.Enter);
                Toplamlar(f);
                Ekran.Tikla(f, "btnEvrakKaydet_Click");
            });

            // A weighed barcode, then a name part, then a name part starting with 20: each finds its product.
            Assert.Equal("S002 3.0;S003 2.0;S006 1.25", Oku("SELECT GROUP_CONCAT(STOKKODU||' '||MIKTAR,';') FROM (SELECT * FROM STOKHAR ORDER BY STOKKODU)"));
        }

        [Fact]
        public void SiparisteBedelsizKampanyaUygulanirSiparisTablolarinaYazilir()
        {
            Hazirla();
            Evrak(MusteriSec("C001"), "btnSiparisAl_Click", f =>
            {
                // Ten units of S001 trigger the campaign. The line is 10 x 23.5 = 235, x 1.08 =
                // 253.8.
                Satir(f, "8690000001001", "10", null);
                Toplamlar(f);
                Ekran.Tikla(f, "btnEvrakKaydet_Click");
            });

            // K1: 10 COLA bought at C001's own 23.5, 2 MADEN SUYU free (100% off).
            Assert.Contains(MesajKutusu.Metinler, m => m.Contains("MADEN SUYU 200 ML URUNUNDEN 2"));
            // An ordinary line carries KAMPANYAID -1, while the free campaign line carries 1 and a
            // total of 0.
            Assert.Equal("S001 10.0 -1 253.8;S002 2.0 1 0.0", Oku("SELECT GROUP_CONCAT(STOKKODU||' '||MIKTAR||' '||KAMPANYAID||' '||GENELTOPLAM,';') FROM (SELECT * FROM SIPARISDETAY ORDER BY STOKKODU)"));
            // An order writes one SIPARISMASTER row and no invoice header.
            Assert.Equal("1 0", Oku("SELECT (SELECT COUNT(*) FROM SIPARISMASTER)||' '||(SELECT COUNT(*) FROM FATURAMASTER)"));
            // A van stock of 52, the same as before, shows that saving the order leaves the van
            // stock untouched.
            Assert.Equal("52", Oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S001' AND DEPOKODU='A01'"));
        }

        [Fact]
        public void IadeSebepsizEklenmezKaydedilinceAlacakVeAracStoguYazilir()
        {
            Hazirla();
            Evrak(MusteriSec("C001"), "btnIade_Click", f =>
            {
                // The first add is tried before a return reason is chosen, so it must be refused
                // with the message checked below.
                Satir(f, "8690000002001", "2", null);
                Ekran.Kontrol<ComboBox>(f, "cmbIadeSebebi").SelectedItem = "KIRIK";
                Ekran.Tikla(f, "btnEkle_Click");
                Toplamlar(f);
                Ekran.Tikla(f, "btnEvrakKaydet_Click");
            });

            // Contains on the list needs this exact text as one of the collected messages.
            Assert.Contains("Iade Alış sebebini mutlaka seçmelisiniz", MesajKutusu.Metinler);
            Assert.Equal("ALIS GIRIS 2.0 KIRIK", Oku("SELECT TIPI||' '||GIRISCIKISTIPI||' '||MIKTAR||' '||ACIKLAMA FROM STOKHAR WHERE NORMALIADE='IADE'"));
            // The return takes its own series, not the salesperson code.
            Assert.NotEqual("P01", Oku("SELECT EVRAKSERI FROM STOKHAR WHERE NORMALIADE='IADE'"));
            Assert.Equal("12.96", Oku("SELECT ALACAK FROM CARIHAREKETLER WHERE EVRAKTIPI='FATURA' AND MUSTERIKODU='C001'"));
            // A return (not one-for-one) adds to the van's returned quantity (2 pulled), not its stock.
            Assert.Equal("62.0 4.0", Oku("SELECT MIKTAR||' '||IADEMIKTAR FROM ARACSTOK WHERE STOKKODU='S002' AND DEPOKODU='A01'"));
        }

        [Fact]
        public void KaydetmedenKapatilanFaturaYazilmaz()
        {
            Hazirla();
            Evrak(MusteriSec("C001"), "btnSatisYap_Click", f =>
            {
                Satir(f, "8690000001001", "1", null);
                Ekran.Tikla(f, "btnEvrakKapat_Click");
            });

            // Closing an unsaved invoice shows this confirmation. Afterwards no header or line
            // exists and S001 stays at 52.
            Assert.Contains("Kaydedilmiş evrak tamamen silinecektir.", MesajKutusu.Metinler);
            Assert.Equal("0 0 52.0", Oku("SELECT (SELECT COUNT(*) FROM FATURAMASTER)||' '||(SELECT COUNT(*) FROM STOKHAR)||' '||(SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S001' AND DEPOKODU='A01')"));
        }

        [Fact]
        public void KapatirkenSilinemeyenFaturaAcikKalirYenidenKapatincaSilinir()
        {
            Hazirla();
            Evrak(MusteriSec("C001"), "btnSatisYap_Click", f =>
            {
                Satir(f, "8690000001001", "1", null);
                Toplamlar(f);
                Ekran.Tikla(f, "btnEvrakKaydet_Click");
                Satir(f, "8690000002001", "1", null);
                // The trigger is created after the save, so saving succeeds but the delete on
                // close aborts on STOKHAR. It is dropped before the handler returns.
                TestVeritabani.SqliteCalistir(frmGiris.ceConnStringSirket, "CREATE TRIGGER silinmez BEFORE DELETE ON STOKHAR BEGIN SELECT RAISE(ABORT, 'kilitli'); END");
                Ekran.Tikla(f, "btnEvrakKapat_Click");
                TestVeritabani.SqliteCalistir(frmGiris.ceConnStringSirket, "DROP TRIGGER silinmez");
            });

            // The failed delete is told and the screen stays open; the second close deletes the document
            // and gives the saved line's stock back to the van.
            Assert.Contains(MesajKutusu.Metinler, m => m.StartsWith("Evrak silinirken hata oluştu"));
            Assert.Equal("0 0 52.0", Oku("SELECT (SELECT COUNT(*) FROM FATURAMASTER)||' '||(SELECT COUNT(*) FROM STOKHAR)||' '||(SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S001' AND DEPOKODU='A01')"));
        }

        [Fact]
        public void SilinemeyenFaturaninStoguGeriVerilmezBasligiSilinmez()
        {
            Hazirla();
            Evrak(MusteriSec("C001"), "btnSatisYap_Click", f =>
            {
                Satir(f, "8690000001001", "1", null);
                Toplamlar(f);
                Ekran.Tikla(f, "btnEvrakKaydet_Click");
                // The trigger makes the line delete abort while btnEvrakSil runs.
                TestVeritabani.SqliteCalistir(frmGiris.ceConnStringSirket, "CREATE TRIGGER silinmez BEFORE DELETE ON STOKHAR BEGIN SELECT RAISE(ABORT, 'kilitli'); END");
                Ekran.Tikla(f, "btnEvrakSil_Click");
                TestVeritabani.SqliteCalistir(frmGiris.ceConnStringSirket, "DROP TRIGGER silinmez");
            });

            // The line could not be deleted: the error is told, the invoice stays whole and the van keeps the sold stock.
            Assert.Contains(MesajKutusu.Metinler, m => m.StartsWith("Evrak silinirken hata oluştu"));
            // 51.0 is 52 less the one unit sold. The stock is not given back, because the line was
            // not deleted.
            Assert.Equal("1 1 51.0", Oku("SELECT (SELECT COUNT(*) FROM FATURAMASTER)||' '||(SELECT COUNT(*) FROM STOKHAR)||' '||(SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S001' AND DEPOKODU='A01')"));
        }
    }
}
