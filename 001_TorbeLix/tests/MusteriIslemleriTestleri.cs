using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    [Collection("Sunucu")]
    public class MusteriIslemleriTestleri
    {
        private readonly Sunucu sunucu;

        public MusteriIslemleriTestleri(Sunucu sunucu)
        {
            this.sunucu = sunucu;
        }

        /// P01's company database with the server's data pulled; the messages so far are forgotten.
        private void hazirla()
        {
            Yazdirma.SirketKur(sunucu);
            MesajKutusu.Yanitla(true);
        }

        private static object oku(string sql)
        {
            return TestVeritabani.Oku(frmGiris.ceConnStringSirket, sql);
        }

        private static void sec(ListView liste, int sira)
        {
            Assert.NotEqual(IntPtr.Zero, liste.Handle);
            liste.Items[sira].Selected = true;
        }

        /// Tahsilat ekranında bir tahsilat girer (tipi, tutarı, çek için banka ve çek no) ve ekler.
        private static void tahsilEt(frmTahsilat f, string tipi, string tutar)
        {
            Ekran.Kontrol<ComboBox>(f, "cmbTahsilatTipi").SelectedItem = tipi;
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
            frmTahsilat.evrakTipi = "TAHSILAT";
            frmTahsilat.tipi = "ALIS";
            frmTahsilat.musteriKodu = "C001";
            frmTahsilat f = new frmTahsilat();
            f.Show();
            Assert.Equal("680.00 TL", Ekran.Kontrol<Label>(f, "lblUstBakiye").Text);
            Assert.Equal("PT", Ekran.Kontrol<TextBox>(f, "txtEvrakSeri").Text);

            tahsilEt(f, "NAKIT", "100");
            tahsilEt(f, "CEK", "200");
            tahsilEt(f, "KREDIKARTI", "50");
            ListView liste = Ekran.Kontrol<ListView>(f, "lvListeTahsilat");
            Assert.Equal(new[] { "NAKIT", "CEK", "KREDIKARTI" }, liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            Assert.Equal("330.00 TL", Ekran.Kontrol<Label>(f, "lblUstBakiye").Text);
            Assert.Equal("CEK01", oku("SELECT KASAKODU FROM CARIHAREKETLER WHERE ACIKLAMA='CEK' AND EVRAKSERI='PT'"));

            sec(liste, 0);
            Ekran.Tikla(f, "lvListeTahsilat_SelectedIndexChanged");
            tahsilEt(f, "NAKIT", "120");
            sec(liste, 2);
            Ekran.Tikla(f, "btnTahsilatSil_Click");
            Assert.Equal(new[] { "NAKIT", "CEK" }, liste.Items.Cast<ListViewItem>().Select(i => i.SubItems[3].Text));
            Assert.Equal(320.0, Convert.ToDouble(oku("SELECT SUM(ALACAK) FROM CARIHAREKETLER WHERE EVRAKSERI='PT' AND EVRAKSIRANO='1'")));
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
            f.Close();
            Assert.Equal("1", oku("SELECT EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI='DEKONT' AND OZELKOD='R'"));
        }

        [Fact]
        public void MusteriKartiBakiyeRiskAdresVeEkstreGosterirGuncellenirVeSunucuyaGider()
        {
            hazirla();
            frmMusteriDetay.musteriKodu = "C001";
            frmMusteriDetay f = new frmMusteriDetay();
            f.Show();
            Assert.Equal("680 TL", Ekran.Kontrol<Label>(f, "lblBakiye").Text);
            Assert.Equal("50,000 TL", Ekran.Kontrol<Label>(f, "lblRisk").Text);
            Assert.Equal("49,320 TL", Ekran.Kontrol<Label>(f, "lblKalanRisk").Text);
            Assert.Equal("MODA CAD. NO:12", Ekran.Kontrol<ListView>(f, "lvAdresler").Items.Cast<ListViewItem>().Single().SubItems[1].Text);

            // The pull brings one opening row (DEVIR) dated now; a collection of ten days ago falls outside the range.
            clsEvrakTek.chKaydet("C001", DateTime.Today.AddDays(-10), DateTime.Today, "PT9", "NAKIT", 0, 75, 0, "A", 1, "P01", "TL", 1, 75, 0, 0, "PT", "9", "", "K01", 0, "R", "", "", "", "", DateTime.Today, "", "", 0, "TAHSILAT", "0", "0", "PT", "9", "NORMAL");
            Ekran.Kontrol<DateTimePicker>(f, "dtpilkTarih").Value = DateTime.Today.AddDays(-1);
            Ekran.Kontrol<DateTimePicker>(f, "dtpSonTarih").Value = DateTime.Today.AddDays(1);
            Ekran.Tikla(f, "btnSorgula_Click");
            ListView ekstre = Ekran.Kontrol<ListView>(f, "lvListeCariHareket");
            Assert.Equal(new[] { "DEVIR", "", "", " ", "" }, ekstre.Items.Cast<ListViewItem>().Select(i => i.Text));
            Assert.Equal(new[] { "500.00", "1,180.00" }, new[] { ekstre.Items[0].SubItems[3].Text, ekstre.Items[0].SubItems[4].Text });
            Assert.Equal("680.00", ekstre.Items[4].SubItems[4].Text);

            Ekran.Kontrol<TextBox>(f, "txtUnvan").Text = "YILDIZ MARKET, MODA";
            Ekran.Tikla(f, "btnGuncelle_Click");
            Assert.Equal("34001", oku("SELECT POSTAKODU FROM MUSTERI WHERE MUSTERIKODU='C001'"));
            Ekran.Tikla(f, "btnSunucuyaGonder_Click");
            new clsIslemler().TabloCekSirket("SUNUCUMUSTERI", "SELECT UNVAN,EMAIL FROM MUSTERI WHERE MUSTERIKODU='C001'");
            Assert.Equal("YILDIZ MARKET. MODA", oku("SELECT UNVAN FROM SUNUCUMUSTERI"));
            Assert.Equal("info@c001.example", oku("SELECT EMAIL FROM SUNUCUMUSTERI"));
            Assert.Equal("H", oku("SELECT GUNCELLENDIMI FROM MUSTERI WHERE MUSTERIKODU='C001'"));
            f.Close();
        }

        [Fact]
        public void ZiyaretSebebiyleKaydedilirFotografiCekilirKucukKmReddedilir()
        {
            hazirla();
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
                Ekran.Acilinca<frmPidionDSCamera>(kamera =>
                {
                    Ekran.Tikla(kamera, "btnCapture_Click");
                    return true;
                });
                Ekran.Tikla(imza, "btnKameraAc_Click");
                Ekran.Tikla(imza, "btnCancel_Click");
                return true;
            });
            Ekran.Tikla(f, "btnKamera_Click");
            Assert.True(System.IO.File.Exists(frmGiris.norveliaDBDir + "imzalar/P01" + DateTime.Today.ToString("yyyyMMdd") + "_photo.jpg"));

            Ekran.Kontrol<ComboBox>(f, "cmbZiyaret").SelectedItem = "MUSTERI YOKTU";
            Ekran.Kontrol<TextBox>(f, "txtAracKm").Text = "900";
            Ekran.Tikla(f, "btnKaydet_Click");
            Assert.Equal(new[] { "Yeni Km Son Km Den Küçük Olamaz" }, MesajKutusu.Metinler);
            Ekran.Kontrol<TextBox>(f, "txtAracKm").Text = "1050";
            Ekran.Tikla(f, "btnKaydet_Click");
            Assert.Equal("MUSTERI YOKTU ", oku("SELECT ZIYARETACIKLAMA FROM ZIYARET WHERE MUSTERIKODU='C002'"));
            Assert.False(f.Visible);
        }

        private static void ciz(Control alan, int x1, int x2)
        {
            System.Reflection.BindingFlags uye = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;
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
            frmSiparisYeni.imzaAtildimi = false;
            frmImza f = new frmImza();
            f.Show();
            Control alan = f.Controls.OfType<Signature>().Single();
            ciz(alan, 10, 60);
            Ekran.Tikla(f, "btnClear_Click");
            Ekran.Kontrol<ComboBox>(f, "cmbColourList").SelectedIndex = 1;
            ciz(alan, 100, 150);
            Ekran.Tikla(f, "btnSave_Click");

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
            Assert.Equal(gif, (byte[])oku("SELECT IMZA FROM IMZALAR WHERE EVRAKSERI='F' AND EVRAKSIRA=12 AND EVRAKTIPI='FATURA' AND MUSTERIKODU='C001'"));
            Assert.True(frmSiparisYeni.imzaAtildimi);
            Ekran.Tikla(f, "btnCancel_Click");
            Assert.False(f.Visible);
        }
    }
}
