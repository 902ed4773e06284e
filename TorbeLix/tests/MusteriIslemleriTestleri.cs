/*
 * Runs the customer-facing screens against the company database built from the shared Sunucu. It
 * covers taking, editing and printing collections, the balance rule, the customer card and
 * statement, visits with a photo, the retail basket with discounts, the barcode start screen,
 * reminders and signatures. hazirla starts each test from fresh data with message boxes answered
 * yes and their texts recorded, so MesajKutusu.Metinler holds only that test's messages. Screens
 * are set up through their static fields before they are built and then driven by invoking their
 * handlers. Modal screens are handled with Ekran.Acilinca, registered before the click that opens
 * them.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    /// <summary>
    /// Shares the "Sunucu" collection with the document tests, so the two classes never run at the
    /// same time over the same static fields and database.
    /// </summary>
    [Collection("Sunucu")]
    public class MusteriIslemleriTestleri
    {
        private readonly Sunucu sunucu;

        public MusteriIslemleriTestleri(Sunucu sunucu)
        {
            this.sunucu = sunucu;
        }

        /// P01's company database with the server's data pulled and P01's settings; the messages so
        /// far are forgotten.
        private void hazirla()
        {
            Yazdirma.SirketKur(sunucu);
            clsIslemler.plasiyerBilgileriYukle("frmGiris");
            // Every box is answered Yes or OK, so confirmations such as deletions go ahead.
            MesajKutusu.Yanitla(true);
        }

        private static object oku(string sql)
        {
            return TestVeritabani.Oku(frmGiris.ceConnStringSirket, sql);
        }

        private static void sec(ListView liste, int sira)
        {
            // Reading Handle creates the list's window if it has none yet, so the selection acts
            // on a live control.
            Assert.NotEqual(IntPtr.Zero, liste.Handle);
            liste.Items[sira].Selected = true;
        }

        /// Tahsilat ekranında bir tahsilat girer (tipi, tutarı, çek için banka ve çek no) ve ekler.
        private static void tahsilEt(frmTahsilat f, string tipi, string tutar)
        {
            Ekran.Kontrol<ComboBox>(f, "cmbTahsilatTipi").SelectedItem = tipi;
            // Only a cheque gets a bank and a cheque number.
            if (tipi == "CEK")
            {
                Ekran.Kontrol<TextBox>(f, "txtTahsilatBanka").Text = "ZIRAAT";
                Ekran.Kontrol<TextBox>(f, "txtTahsilatCekNo").Text = "C-77";
            }
            Ekran.Kontrol<TextBox>(f, "txtTahsilatTutar").Text = tutar;
            Ekran.Tikla(f, "btnTahsilatKaydet_Click");
        }

        [Fact]
        public void TahsilatNakitCekVeKrediKartiylaAlinirDuzeltilirSilinirVeMakbuzYazdirilir()
        {
            hazirla();
            // These are set before the screen is built, for a collection from customer C001.
            frmTahsilat.evrakTipi = "TAHSILAT";
            frmTahsilat.tipi = "ALIS";
            frmTahsilat.musteriKodu = "C001";
            frmTahsilat f = new frmTahsilat();
            f.Show();
            // C001 owes 680.00 before any collection, and the series shown is PT.
            Assert.Equal("680.00 TL", Ekran.Kontrol<Label>(f, "lblUstBakiye").Text);
            Assert.Equal("PT", Ekran.Kontrol<TextBox>(f, "txtEvrakSeri").Text);

            tahsilEt(f, "NAKIT", "100");
            tahsilEt(f, "CEK", "200");
            tahsilEt(f, "KREDIKARTI", "50");
            ListView liste = Ekran.Kontrol<ListView>(f, "lvListeTahsilat");
            Assert.Equal(new[] { "NAKIT", "CEK", "KREDIKARTI" }, liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            // 680 − (100 + 200 + 50) = 330.
            Assert.Equal("330.00 TL", Ekran.Kontrol<Label>(f, "lblUstBakiye").Text);
            // The cheque row is filed under cash code CEK01.
            Assert.Equal("CEK01", oku("SELECT KASAKODU FROM CARIHAREKETLER WHERE ACIKLAMA='CEK' AND EVRAKSERI='PT'"));

            sec(liste, 0);
            // Running the handler loads the selected cash line into the inputs, so the next entry
            // of 120 replaces the 100 instead of adding a line.
            Ekran.Tikla(f, "lvListeTahsilat_SelectedIndexChanged");
            tahsilEt(f, "NAKIT", "120");
            sec(liste, 2);
            // The credit-card line is removed, leaving the cash and cheque lines.
            Ekran.Tikla(f, "btnTahsilatSil_Click");
            Assert.Equal(new[] { "NAKIT", "CEK" }, liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            // 120 + 200 = 320 collected under PT 1.
            Assert.Equal(320.0, Convert.ToDouble(oku("SELECT SUM(ALACAK) FROM CARIHAREKETLER WHERE EVRAKSERI='PT' AND EVRAKSIRANO='1'")));
            // 680 − 320 = 360.
            Assert.Equal(360f, clsEvrakTek.bakiyeHesapla("C001"));

            using (SeriYazici yazici = new SeriYazici("com2"))
            {
                frmGiris.blueToothPort2 = yazici.Ad;
                Ekran.Tikla(f, "btnTahsilatYazdir_Click");
                string cikti = yazici.Metin();
                Assert.Contains("TAHSILAT MAKBUZU", cikti);
                Assert.Contains(" NAKIT          120.00", cikti);
                Assert.Contains(" TOPLAM TAHSILAT :   320.00-TL", cikti);
            }
            // A total of more than eight characters is printed whole, not as 100319.5.
            tahsilEt(f, "KREDIKARTI", "99999.55");
            using (SeriYazici yazici = new SeriYazici("com2"))
            {
                frmGiris.blueToothPort2 = yazici.Ad;
                Ekran.Tikla(f, "btnTahsilatYazdir_Click");
                // 320 + 99999.55 = 100319.55.
                Assert.Contains(" TOPLAM TAHSILAT : 100319.55-TL", yazici.Metin());
            }
            // With the German option checked, the ADP400 and the Argox print the German receipt.
            Ekran.Kontrol<CheckBox>(f, "chkAlmanca").Checked = true;
            // yazici2 is static, so it is saved here and restored in finally.
            PlasiyerBilgileri.yaziciTipleri yazici2 = PlasiyerBilgileri.yazici2;
            try
            {
                foreach (PlasiyerBilgileri.yaziciTipleri model in new[] { PlasiyerBilgileri.yaziciTipleri.ADP400, PlasiyerBilgileri.yaziciTipleri.ARGOX3230B })
                {
                    PlasiyerBilgileri.yazici2 = model;
                    using (SeriYazici yazici = new SeriYazici("com2"))
                    {
                        frmGiris.blueToothPort2 = yazici.Ad;
                        Ekran.Tikla(f, "btnTahsilatYazdir_Click");
                        string cikti = yazici.Metin();
                        Assert.Contains("NACHWEIS DER ZAHLUNGS", cikti);
                        // KASSE shows the same total of 100319.55.
                        Assert.Contains("KASSE  : 100319.55", cikti);
                    }
                }
            }
            finally
            {
                PlasiyerBilgileri.yazici2 = yazici2;
            }
            f.Close();
            // After closing, the DEKONT series row with OZELKOD R holds the number used, 1.
            Assert.Equal("1", oku("SELECT EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI='DEKONT' AND OZELKOD='R'"));
        }

        [Fact]
        public void BakiyeIptalEdilmemisHareketlerinBorcEksiAlacagidir()
        {
            hazirla();
            // C002 comes with an opening debit of 2360; a cancelled collection does not count.
            clsEvrakTek.chKaydet("C002", DateTime.Today, DateTime.Today, "PT8", "NAKIT", 0, 360, 0, "A", 1, "P01", "TL", 1, 360, 0, 0, "PT", "8", "", "K01", 0, "R", "", "", "", "", DateTime.Today, "", "", 0, "TAHSILAT", "0", "0", "PT", "8", "NORMAL");
            clsEvrakTek.chKaydet("C002", DateTime.Today, DateTime.Today, "PT9", "NAKIT", 0, 1000, 0, "A", 1, "P01", "TL", 1, 1000, 1, 0, "PT", "9", "", "K01", 0, "R", "", "", "", "", DateTime.Today, "", "", 0, "TAHSILAT", "0", "0", "PT", "9", "NORMAL");
            // 2360 − 360 = 2000; the cancelled 1000 is left out.
            Assert.Equal(2000f, clsEvrakTek.bakiyeHesapla("C002"));
        }

        [Fact]
        public void MusteriKartiBakiyeRiskAdresVeEkstreGosterirGuncellenirVeSunucuyaGider()
        {
            hazirla();
            frmMusteriDetay.musteriKodu = "C001";
            frmMusteriDetay f = new frmMusteriDetay();
            f.Show();
            // Balance 680 against a risk limit of 50,000 leaves 50,000 − 680 = 49,320.
            Assert.Equal("680 TL", Ekran.Kontrol<Label>(f, "lblBakiye").Text);
            Assert.Equal("50,000 TL", Ekran.Kontrol<Label>(f, "lblRisk").Text);
            Assert.Equal("49,320 TL", Ekran.Kontrol<Label>(f, "lblKalanRisk").Text);
            // Single fails unless C001 has exactly one address.
            Assert.Equal("MODA CAD. NO:12", Ekran.Kontrol<ListView>(f, "lvAdresler").Items.Cast<ListViewItem>().Single().SubItems[1].Text);

            // The pull brings one opening row (DEVIR) dated now; a collection of ten days ago falls outside the range.
            clsEvrakTek.chKaydet("C001", DateTime.Today.AddDays(-10), DateTime.Today, "PT9", "NAKIT", 0, 75, 0, "A", 1, "P01", "TL", 1, 75, 0, 0, "PT", "9", "", "K01", 0, "R", "", "", "", "", DateTime.Today, "", "", 0, "TAHSILAT", "0", "0", "PT", "9", "NORMAL");
            Ekran.Kontrol<DateTimePicker>(f, "dtpilkTarih").Value = DateTime.Today.AddDays(-1);
            Ekran.Kontrol<DateTimePicker>(f, "dtpSonTarih").Value = DateTime.Today.AddDays(1);
            Ekran.Tikla(f, "btnSorgula_Click");
            ListView ekstre = Ekran.Kontrol<ListView>(f, "lvListeCariHareket");
            // Five rows: the opening row, then four with an empty or blank first column.
            Assert.Equal(new[] { "DEVIR", "", "", " ", "" }, ekstre.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The opening row's columns 3 and 4 hold 500.00 and 1,180.00, and 1,180 − 500 = 680.
            Assert.Equal(new[] { "500.00", "1,180.00" }, new[] { ekstre.Items[0].SubItems[3].Text, ekstre.Items[0].SubItems[4].Text });
            // The last row ends at the balance of 680.00.
            Assert.Equal("680.00", ekstre.Items[4].SubItems[4].Text);

            Ekran.Kontrol<TextBox>(f, "txtUnvan").Text = "YILDIZ MARKET, MODA";
            Ekran.Tikla(f, "btnGuncelle_Click");
            // After saving, the card still holds postal code 34001.
            Assert.Equal("34001", oku("SELECT POSTAKODU FROM MUSTERI WHERE MUSTERIKODU='C001'"));
            Ekran.Tikla(f, "btnSunucuyaGonder_Click");
            // The server's copy of C001 is pulled into SUNUCUMUSTERI to see what arrived there.
            new clsIslemler().TabloCekSirket("SUNUCUMUSTERI", "SELECT UNVAN,EMAIL FROM MUSTERI WHERE MUSTERIKODU='C001'");
            // The comma in the title arrives as a period.
            Assert.Equal("YILDIZ MARKET. MODA", oku("SELECT UNVAN FROM SUNUCUMUSTERI"));
            Assert.Equal("info@c001.example", oku("SELECT EMAIL FROM SUNUCUMUSTERI"));
            // After sending, the card is marked "H".
            Assert.Equal("H", oku("SELECT GUNCELLENDIMI FROM MUSTERI WHERE MUSTERIKODU='C001'"));

            // An amount that cannot be read stops the statement without totals, and the screen says so.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "UPDATE CARIHAREKETLER SET BORC=NULL WHERE MUSTERIKODU='C001'");
            Ekran.Tikla(f, "btnSorgula_Click");
            // The statement list is left empty.
            Assert.Empty(ekstre.Items);
            Assert.Contains(MesajKutusu.Metinler, m => m.StartsWith("Cari hareket listeleme hatası"));
            f.Close();
        }

        [Fact]
        public void ZiyaretSebebiyleKaydedilirFotografiCekilirKucukKmReddedilir()
        {
            hazirla();
            // The vehicle's last kilometre reading is 1000.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO ARACKM (KM) VALUES (1000)");
            frmZiyaret.musteriKodu = "C002";
            frmZiyaret.musteriUnvan = "GUNES BAKKALIYESI";
            frmZiyaret f = new frmZiyaret();
            f.Show();
            bool cekildi = false;
            Ekran.Acilinca<frmImza>(imza =>
            {
                // The tick comes again inside the camera's own modal loop.
                if (cekildi)
                {
                    return false;
                }
                cekildi = true;
                // Registered before btnKameraAc_Click opens the camera screen inside the signature
                // screen's loop.
                Ekran.Acilinca<frmPidionDSCamera>(kamera =>
                {
                    Ekran.Tikla(kamera, "btnCapture_Click");
                    return true;
                });
                Ekran.Tikla(imza, "btnKameraAc_Click");
                // btnCancel_Click closes the signature screen and ends its loop, so the visit
                // screen's click returns.
                Ekran.Tikla(imza, "btnCancel_Click");
                return true;
            });
            Ekran.Tikla(f, "btnKamera_Click");
            // The photo is named from P01 and today's date.
            Assert.True(System.IO.File.Exists(frmGiris.norveliaDBDir + "imzalar/P01" + DateTime.Today.ToString("yyyyMMdd") + "_photo.jpg"));

            Ekran.Kontrol<ComboBox>(f, "cmbZiyaret").SelectedItem = "MUSTERI YOKTU";
            Ekran.Kontrol<TextBox>(f, "txtAracKm").Text = "900";
            Ekran.Tikla(f, "btnKaydet_Click");
            // 900 is below the last reading of 1000, so saving is refused with exactly this one
            // message.
            Assert.Equal(new[] { "Yeni Km Son Km Den Küçük Olamaz" }, MesajKutusu.Metinler);
            Ekran.Kontrol<TextBox>(f, "txtAracKm").Text = "1050";
            // The customer barcode of C002.
            Ekran.Kontrol<TextBox>(f, "txtMusteriBarkodu").Text = "C00000002";
            Ekran.Tikla(f, "btnKaydet_Click");
            // The reason is stored with a trailing space.
            Assert.Equal("MUSTERI YOKTU ", oku("SELECT ZIYARETACIKLAMA FROM ZIYARET WHERE MUSTERIKODU='C002'"));
            // A successful save hides the visit screen.
            Assert.False(f.Visible);
        }

        private static void olay(object form, string ad, EventArgs e)
        {
            // Only non-public instance handlers are found; the form is passed as sender along with
            // the given event arguments.
            form.GetType().GetMethod(ad, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(form, new object[] { form, e });
        }

        /// Searches a product on the retail sale screen (Enter in the search box); in serial mode the
        /// one match goes into the basket at once, else the quantity is typed and the line added.
        private static void urunEkle(frmPerakendeSatis f, string aranan, string miktar)
        {
            // Serial reading is on only when no quantity is given.
            Ekran.Kontrol<CheckBox>(f, "cbSeriOkuma").Checked = miktar == null;
            Ekran.Kontrol<TextBox>(f, "txtStokAra").Text = aranan;
            // '\r' is the Enter key as a KeyPress.
            olay(f, "txtStokAra_KeyPress", new KeyPressEventArgs('\r'));
            if (miktar != null)
            {
                Ekran.Kontrol<TextBox>(f, "txtMiktar").Text = miktar;
                Ekran.Tikla(f, "btnEkle_Click");
            }
        }

        [Fact]
        public void PerakendeSatisSepetIskontoylaKaydedilirIptalEdilinceGeriAlinir()
        {
            hazirla();
            // The price pull runs on a screen that is never shown.
            Ekran.Tikla(new frmAktarma(), "btnFiyatCek_Click");
            // A price of 5.0 without VAT for S002, for retail customer PA only.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO STOK_FIYAT_LISTELERI (STOKKODU,BIRIMLER,TIPI,FIYAT,KDVDAHIL,MUSTERIKODU) VALUES ('S002','ADET',1,5.0,0,'PA')");
            string stok = "SELECT MIKTAR FROM ARACSTOK WHERE DEPOKODU='A01' AND STOKKODU=";
            // Stock of S001 and S004 in depot A01 before the sale, to compare with after the
            // cancellation.
            double s001 = Convert.ToDouble(oku(stok + "'S001'")), s004 = Convert.ToDouble(oku(stok + "'S004'"));
            frmSatisNoktasiIslemleri menu = new frmSatisNoktasiIslemleri();
            menu.Show();
            // Registered before imgOnClick opens the sale screen modally; the whole sale runs
            // inside this handler.
            Ekran.Acilinca<frmPerakendeSatis>(f =>
            {
                TabControl sekmeler = Ekran.Kontrol<TabControl>(f, "tcAna");
                sekmeler.SelectedIndex = 1;
                // S001 by its barcode at 25 + 8% VAT, three S004 at 180 + 18%.
                urunEkle(f, "8690000001001", null);
                DataGrid sepet = Ekran.Kontrol<DataGrid>(f, "dgSepet");
                Assert.Equal(1, sepet.VisibleRowCount);
                // The retail customer's own S002 price (5 + 8% VAT) comes before the general 6.
                Ekran.Kontrol<CheckBox>(f, "cbSeriOkuma").Checked = false;
                Ekran.Kontrol<TextBox>(f, "txtStokAra").Text = "S002";
                olay(f, "txtStokAra_KeyPress", new KeyPressEventArgs('\r'));
                // 5 × 1.08 = 5.40. S002 is only looked up, never added.
                Assert.Equal("5.4000", Ekran.Kontrol<TextBox>(f, "txtFiyat").Text);
                // Four S005 by barcode between them are chosen in the basket and deleted again.
                urunEkle(f, "8690000005001", "4");
                urunEkle(f, "S004", "3");
                // After the partial code S00, the basket still holds three lines.
                urunEkle(f, "S00", "1");
                Assert.Equal(3, sepet.BindingContext[sepet.DataSource].Count);
                // Row 1 is the S005 line. Deleting it asks for confirmation, which MesajKutusu
                // answers yes.
                sepet.CurrentCell = new DataGridCell(1, 0);
                Ekran.Tikla(f, "btnSil_Click");
                // Column 1 holds the stock code.
                Assert.Equal(new[] { "S001", "S004" }, Enumerable.Range(0, 2).Select(i => sepet[i, 1].ToString()));
                // The chosen second line is scrolled into view above the horizontal scroll bar.
                sepet.CurrentCell = new DataGridCell(1, 0);
                Assert.True(sepet.GetCellBounds(1, 1).Bottom <= sepet.Controls.OfType<HScrollBar>().Single().Top);
                sekmeler.SelectedIndex = 2;
                // 25 × 1.08 + 3 × 180 × 1.18 = 27 + 637.2 = 664.2.
                Assert.Equal("664.2000", Ekran.Kontrol<TextBox>(f, "txtIskontoluGenelToplam").Text);
                Ekran.Kontrol<TextBox>(f, "txtGenelIskontoYuzde1").Text = "10";
                Ekran.Kontrol<TextBox>(f, "txtGenelIskontoYuzde2").Text = "5";
                Ekran.Tikla(f, "btnEvrakIskontoHesapla_Click");
                // 10% of the net 565, then 5% of what is left; VAT and gross fall in the same share.
                double[] iskontolu = new[] { "txtGenelIskonto1", "txtGenelIskonto2", "txtEvrakIskontoluAraToplam", "txtEvrakIskontoluGenelToplam" }.Select(t => double.Parse(Ekran.Kontrol<TextBox>(f, t).Text)).ToArray();
                // 565 × 10% = 56.5 and 508.5 × 5% = 25.425, so 565 − 56.5 − 25.425 = 483.075;
                // likewise 664.2 × 0.9 × 0.95 = 567.891.
                Assert.Equal(new[] { 56.5, 25.425, 483.075, 567.891 }, iskontolu.Select(d => Math.Round(d, 3)));
                // An amount off the gross becomes the first rate alone: 66.42 of 664.20 is 10%.
                Ekran.Kontrol<TextBox>(f, "txtTutardanIndirim").Text = "66.42";
                Ekran.Tikla(f, "btnEvrakIskontoHesapla_Click");
                Assert.Equal(10, double.Parse(Ekran.Kontrol<TextBox>(f, "txtGenelIskontoYuzde1").Text), 3);
                // The second rate is reset to 0.
                Assert.Equal("0", Ekran.Kontrol<TextBox>(f, "txtGenelIskontoYuzde2").Text);
                Ekran.Tikla(f, "btnEvrakKaydet_Click");
                // Saving takes the three S004 off the vehicle stock.
                Assert.Equal(s004 - 3, Convert.ToDouble(oku(stok + "'S004'")));
                // 664.2 less 10% leaves 597.78 owed by PA.
                Assert.Equal(597.78, Convert.ToDouble(oku("SELECT BORC FROM CARIHAREKETLER WHERE MUSTERIKODU='PA' AND EVRAKSERI='PF'")), 2);
                // 565 less 10% is 508.5.
                Assert.Equal(508.5, Convert.ToDouble(oku("SELECT ARATOPLAM FROM FATURAMASTER WHERE EVRAKSERI='PF' AND EVRAKSIRA='1'")), 2);
                // The number is kept in the series row it was read from (PF, OZELKOD R); PFG keeps its own.
                Assert.Equal("PF 1 R;PFG 0 G", oku("SELECT GROUP_CONCAT(EVRAKSERI||' '||EVRAKSIRA||' '||OZELKOD,';') FROM (SELECT * FROM EVRAKSERITAKIP WHERE TIPI='SATIS' AND EVRAKTIPI='FATURA' AND NORMALIADE='NORMAL' ORDER BY EVRAKSERI)"));
                // Cancelling deletes the saved invoice after a further confirmation, and closing
                // then ends the modal loop.
                Ekran.Tikla(f, "btnEvrakIptal_Click");
                Ekran.Tikla(f, "btnEvrakKapat_Click");
                return true;
            });
            // The sender is the menu control found under the key "SATIS FATURASI".
            Ekran.Tikla(menu, "imgOnClick", menu.Controls["SATIS FATURASI"]);
            // The texts in order: delete the line, saved, delete the document.
            Assert.Equal(new[] { "Seçili ürünü silmek istediğinizden eminmisiniz ?", "Evrak Kaydedildi!", "Evrağı silmek istediğinizden eminmisiniz ?\nKaydedilmiş evrak tamamen silinecektir." }, MesajKutusu.Metinler);
            Assert.Equal(s001, Convert.ToDouble(oku(stok + "'S001'")));
            Assert.Equal(s004, Convert.ToDouble(oku(stok + "'S004'")));
            // No PF row remains in any of the four tables.
            foreach (string tablo in new[] { "STOKHAR", "FATURAMASTER", "IRSALIYEMASTER", "CARIHAREKETLER" })
            {
                Assert.Equal(0, Convert.ToInt32(oku("SELECT COUNT(*) FROM " + tablo + " WHERE EVRAKSERI='PF'")));
            }
            // Opened again, the screen goes on from the saved PF 1, as the invoice screen does.
            string numara = null;
            // The lambda's value is a string, not a bool, so the Action overload runs: it reads
            // the number and then closes the screen itself.
            Ekran.Acilinca<frmPerakendeSatis>(f => numara = Ekran.Kontrol<TextBox>(f, "txtEvrakSeri").Text + " " + Ekran.Kontrol<TextBox>(f, "txtEvrakSira").Text);
            Ekran.Tikla(menu, "imgOnClick", menu.Controls["SATIS FATURASI"]);
            menu.Close();
            // Series PF continues at 2.
            Assert.Equal("PF 2", numara);
        }

        [Fact]
        public void BarkodlaAcilanMusteriyeTahsilatGecilirBilinmeyenBarkodSilinir()
        {
            hazirla();
            // With these settings the sale button opens the barcode start screen modally, which
            // the test relies on.
            PlasiyerBilgileri.acilisFormu = "BARKOD OKUMA";
            PlasiyerBilgileri.ziyaretBarkod = true;
            string tahsilatMusterisi = null;
            Ekran.Acilinca<frmBarkodAcilis>(acilis =>
            {
                // Once the collection screen has been read, later ticks do nothing.
                if (tahsilatMusterisi != null)
                {
                    return false;
                }
                TextBox barkod = Ekran.Kontrol<TextBox>(acilis, "txtMusteriBarkodu");
                barkod.Text = "999";
                olay(acilis, "txtMusteriBarkodu_KeyDown_1", new KeyEventArgs(Keys.Enter));
                // An unknown barcode is cleared from the box.
                Assert.Equal("", barkod.Text);
                barkod.Text = "C00000002";
                olay(acilis, "txtMusteriBarkodu_KeyDown_1", new KeyEventArgs(Keys.Enter));
                // The known barcode brings up the customer's title.
                Assert.Equal("GUNES BAKKALIYESI", Ekran.Kontrol<Label>(acilis, "lblUnvan").Text);
                // Registered before btnTahsilat_Click, whose collection screen opens inside the
                // barcode screen's loop.
                Ekran.Acilinca<frmTahsilat>(tahsilat =>
                {
                    tahsilatMusterisi = Ekran.Kontrol<Label>(tahsilat, "lblMusteriUnvan").Text;
                    tahsilat.Close();
                    return true;
                });
                Ekran.Tikla(acilis, "btnTahsilat_Click");
                // The barcode screen is not closed here. The click below returns only after it has
                // closed, and its flag is then checked to be clear.
                return true;
            });
            Ekran.Tikla(new frmMusteriler(), "btnSatisYap_Click");
            Assert.Equal("GUNES BAKKALIYESI", tahsilatMusterisi);
            Assert.False(frmBarkodAcilis.formAcikmi);
        }

        [Fact]
        public void HatirlatmaEklenirListelenirVeSonlandirilir()
        {
            hazirla();
            // Enables the save button for this screen.
            frmHatirlatmaListem.kaydetButonuAktifmi = true;
            frmHatirlatmaListem.musteriKodu = "C001";
            frmHatirlatmaListem f = new frmHatirlatmaListem();
            f.Show();
            Ekran.Kontrol<TextBox>(f, "txtAciklama").Text = "FIYAT LISTESI BIRAKILACAK";
            Ekran.Tikla(f, "btnKaydet_Click");
            ListView liste = Ekran.Kontrol<ListView>(f, "lvListeEvraklar");
            // The existing reminder for C001 is listed before the new one.
            Assert.Equal(new[] { "YENI KATALOG GOTURULECEK", "FIYAT LISTESI BIRAKILACAK" }, liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[4].Text));
            // AKTIF for C001's reminder reads "2".
            Assert.Equal("2", oku("SELECT AKTIF FROM HATIRLATMALAR WHERE MUSTERIKODU='C001'").ToString());

            sec(liste, 1);
            Ekran.Tikla(f, "lvListeEvraklar_SelectedIndexChanged_1");
            Ekran.Kontrol<TextBox>(f, "txtAciklama").Text = "BIRAKILDI";
            // Editing the new reminder stores the text and sets AKTIF to 0, which ends the
            // reminder.
            Ekran.Tikla(f, "btnDegistir_Click_1");
            Assert.Equal("BIRAKILDI", oku("SELECT ACIKLAMA FROM HATIRLATMALAR WHERE MUSTERIKODU='C001' AND AKTIF=0"));
            f.Close();
        }

        [Fact]
        public void HatirlatmaKaydetleDuzenleninceAcikKalir()
        {
            hazirla();
            frmHatirlatmaListem.kaydetButonuAktifmi = true;
            frmHatirlatmaListem.musteriKodu = "C002";
            frmHatirlatmaListem f = new frmHatirlatmaListem();
            f.Show();
            // The query fills the list before its first row is chosen.
            Ekran.Tikla(f, "btnSorgula_Click_1");
            sec(Ekran.Kontrol<ListView>(f, "lvListeEvraklar"), 0);
            Ekran.Tikla(f, "lvListeEvraklar_SelectedIndexChanged_1");
            Ekran.Kontrol<TextBox>(f, "txtAciklama").Text = "KATALOG VE FIYAT LISTESI";
            // Saving an edited reminder keeps it active, with AKTIF 1.
            Ekran.Tikla(f, "btnKaydet_Click");
            Assert.Equal("1", oku("SELECT AKTIF FROM HATIRLATMALAR WHERE ACIKLAMA='KATALOG VE FIYAT LISTESI'").ToString());
            f.Close();
        }

        private static void ciz(Control alan, int x1, int x2)
        {
            System.Reflection.BindingFlags uye = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
            // The protected mouse methods of Control are called by reflection. The call dispatches
            // virtually, so the Signature control's own overrides run: left button down at (x1,
            // 40), moved to (x2, 40), released there.
            typeof(Control).GetMethod("OnMouseDown", uye).Invoke(alan, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x1, 40, 0) });
            typeof(Control).GetMethod("OnMouseMove", uye).Invoke(alan, new object[] { new MouseEventArgs(MouseButtons.Left, 0, x2, 40, 0) });
            typeof(Control).GetMethod("OnMouseUp", uye).Invoke(alan, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x2, 40, 0) });
        }

        [Fact]
        public void ImzaCizilirTemizlenirRenklendirilirVeGifOlarakImzalaraKaydedilir()
        {
            hazirla();
            frmImza.evrakSeri = "F";
            frmImza.evrakSira = "12";
            frmImza.evrakTipi = "FATURA";
            frmImza.normalIade = "NORMAL";
            frmImza.musteriKodu = "C001";
            frmImza.formAdi = "frmSiparisYeni";
            // Cleared first, so a true value at the end comes from this save.
            frmSiparisYeni.imzaAtildimi = false;
            frmImza f = new frmImza();
            f.Show();
            Control alan = f.Controls.OfType<Signature>().Single();
            // A first line from x 10 to x 60, which is then cleared.
            ciz(alan, 10, 60);
            Ekran.Tikla(f, "btnClear_Click");
            // Colour index 1 gives the red checked below.
            Ekran.Kontrol<ComboBox>(f, "cmbColourList").SelectedIndex = 1;
            ciz(alan, 100, 150);
            Ekran.Tikla(f, "btnSave_Click");

            // The file name is series F, then number 12, then ".gif.GIF".
            string dosya = frmGiris.norveliaDBDir + "imzalar/F12.gif.GIF";
            byte[] gif = System.IO.File.ReadAllBytes(dosya);
            using (System.Drawing.Bitmap resim = new System.Drawing.Bitmap(dosya))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Gif, resim.RawFormat);
                // The cleared line is white again, the new one red (GIF keeps a palette colour near them).
                System.Drawing.Color temiz = resim.GetPixel(30, 40), cizgi = resim.GetPixel(120, 40);
                Assert.True(temiz.R > 240 && temiz.G > 240 && temiz.B > 240);
                Assert.True(cizgi.R > 200 && cizgi.G < 60 && cizgi.B < 60);
            }
            // The database holds the same bytes as the file.
            Assert.Equal(gif, (byte[])oku("SELECT IMZA FROM IMZALAR WHERE EVRAKSERI='F' AND EVRAKSIRA=12 AND EVRAKTIPI='FATURA' AND MUSTERIKODU='C001'"));
            Assert.True(frmSiparisYeni.imzaAtildimi);
            // Cancel hides the screen.
            Ekran.Tikla(f, "btnCancel_Click");
            Assert.False(f.Visible);
        }
    }
}
