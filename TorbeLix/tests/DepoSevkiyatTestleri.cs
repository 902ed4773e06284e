using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    /// Warehouse and delivery screens: pending ERP orders, vehicle loading and delivery, van waybill,
    /// shipping label, shelf addressing, work orders with production entry.
    [Collection("Sunucu")]
    public class DepoSevkiyatTestleri
    {
        private readonly Sunucu sunucu;

        public DepoSevkiyatTestleri(Sunucu sunucu)
        {
            this.sunucu = sunucu;
        }

        /// The warehouse user D01 logged in on a new company database after "pull all" from the server.
        private void Hazirla()
        {
            MesajKutusu.Yanitla(true);
            sunucu.AyarlariYukle();
            TestVeritabani.Kur("ORNEK");
            clsGuncelle.versiyon = clsGuncelle.versiyonKontrol();
            clsGuncelle.versiyonGuncelle();
            frmGiris.plasiyerKodu = "D01";
            clsIslemler.plasiyerBilgileriYukle("frmGiris");
            frmAktarma aktarma = new frmAktarma();
            Ekran.Kontrol<CheckBox>(aktarma, "chkSadeceGerekliler").Checked = false;
            Ekran.Tikla(aktarma, "btnTopluVeriCek_Click");
            frmGiris.ayarlariYukle();
            frmGiris.WebServisUrlIc = frmGiris.WebServisUrlDis = frmGiris.kullanilacalWS = "http://127.0.0.1:" + sunucu.Port + "/ws/service1.asmx";
            MesajKutusu.Metinler.Clear();
        }

        /// Types into a box and presses Enter: its KeyDown and KeyPress handlers run, as a key would.
        private static void Enter(object form, string kutu, string metin)
        {
            Ekran.Kontrol<TextBox>(form, kutu).Text = metin;
            foreach (object tus in new object[] { new KeyEventArgs(Keys.Enter), new KeyPressEventArgs('\r') })
            {
                MethodInfo olay = form.GetType().GetMethod(kutu + (tus is KeyEventArgs ? "_KeyDown" : "_KeyPress"), BindingFlags.NonPublic | BindingFlags.Instance);
                if (olay != null) olay.Invoke(form, new object[] { form, tus });
            }
        }

        private static int Say(string sql, params object[] degerler)
        {
            return Convert.ToInt32(TestVeritabani.Oku(frmGiris.ceConnStringSirket, sql, degerler));
        }

        private static double Miktar(string sql)
        {
            return Convert.ToDouble(TestVeritabani.Oku(frmGiris.ceConnStringSirket, sql));
        }

        /// Runs steps as on a device with the Turkish locale, whose decimal mark is a comma (the
        /// program's start finds the comma there).
        private static void Turkce(Action adimlar)
        {
            CultureInfo kultur = System.Threading.Thread.CurrentThread.CurrentCulture;
            string ondalik = frmGiris.clsDecimalDegeri;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
            frmGiris.clsDecimalDegeri = ",";
            try
            {
                adimlar();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = kultur;
                frmGiris.clsDecimalDegeri = ondalik;
            }
        }

        /// Rows of a server table of the company, read back through the program's own pull.
        private static int SunucudaSay(string tablo, string sart)
        {
            new clsIslemler().TabloCekSirket("KONTROL", "SELECT * FROM " + tablo + " WHERE " + sart);
            return Say("SELECT COUNT(*) FROM KONTROL");
        }

        private static void Sec(ListView liste, int kolon, string deger)
        {
            foreach (ListViewItem satir in liste.Items)
            {
                satir.Selected = satir.SubItems[kolon].Text == deger;
            }
        }

        /// SIPARIS KONTROL: lists the open ERP orders, takes order S-sira and turns serial scanning off.
        /// The screen is shown, so closing it clears the chosen document as in the program.
        private static frmBekleyenSiparisListesiBaslangic SiparisAl(string sira)
        {
            frmBekleyenSiparisListesiBaslangic bsl = new frmBekleyenSiparisListesiBaslangic();
            bsl.Show();
            Ekran.Tikla(bsl, "btnSipCagir_Click");
            Sec(Ekran.Kontrol<ListView>(bsl, "lvListe"), 2, sira);
            Ekran.Tikla(bsl, "btnSecileniEkle_Click");
            Ekran.Kontrol<CheckBox>(bsl, "cbSeriOkuma").Checked = false;
            return bsl;
        }

        [Fact]
        public void BekleyenSiparisOkutulurFaturaKaydedilipGonderilir()
        {
            Hazirla();
            frmGiris.navigasyonVarmi = "EVET";
            frmGiris.enlem = "41.01";
            frmBekleyenSiparisListesiBaslangic bsl = SiparisAl("2001");
            // The order's discount line gives S003 its 5%; S001 has none and is pulled all the same.
            Assert.Equal(5, Say("SELECT ISKONTO1 FROM DS2001DETAY WHERE STOKKODU='S003'"));
            Assert.Equal(0, Say("SELECT ISKONTO1 FROM DS2001DETAY WHERE STOKKODU='S001'"));

            // Scanned one by one, a carton of S001 ships 12 pieces; one of S003 (20) is more than its order of 10.
            Ekran.Kontrol<CheckBox>(bsl, "cbSeriOkuma").Checked = true;
            Enter(bsl, "txtBarkod", "8690000001002");
            Assert.Equal(12, Say("SELECT MIKTAR2 FROM DS2001DETAY WHERE STOKKODU='S001'"));
            // Prices include VAT here: S001 has no discount, so no discount amount either.
            Assert.Equal(0, Say("SELECT ISKONTO1TUTAR FROM DS2001DETAY WHERE STOKKODU='S001'"));
            Enter(bsl, "txtBarkod", "8690000003002");
            Assert.Equal(1, Say("SELECT COUNT(*) FROM DS2001DETAY WHERE STOKKODU='S003' AND MIKTAR2=0"));
            Assert.StartsWith("Sevk edebileceğiniz miktar: 10 ADET", MesajKutusu.Metinler.Single());
            Ekran.Kontrol<CheckBox>(bsl, "cbSeriOkuma").Checked = false;
            Enter(bsl, "txtBarkod", "8690000001001");
            Ekran.Kontrol<TextBox>(bsl, "txtMiktar").Text = "30";
            Ekran.Tikla(bsl, "btnEkle_Click");
            Assert.Contains(MesajKutusu.Metinler, m => m.StartsWith("Sevk edebileceğiniz miktar: 12 "));
            Ekran.Kontrol<TextBox>(bsl, "txtMiktar").Text = "8";
            Ekran.Tikla(bsl, "btnEkle_Click");
            Sec(Ekran.Kontrol<ListView>(bsl, "lvListeKontrol"), 1, "S001");
            Ekran.Tikla(bsl, "btnGuncelle_Click");
            // An emptied quantity box is refused with a warning, and the line waits for a quantity.
            Ekran.Kontrol<TextBox>(bsl, "txtMiktar").Text = "";
            Ekran.Tikla(bsl, "btnGuncelle_Click");
            Assert.Equal("Geçersiz miktar", MesajKutusu.Metinler.Last());
            Ekran.Kontrol<TextBox>(bsl, "txtMiktar").Text = "4";
            Ekran.Tikla(bsl, "btnGuncelle_Click");
            Assert.Equal(24, Say("SELECT MIKTAR2 FROM DS2001DETAY WHERE STOKKODU='S001'"));
            Assert.Equal(0, Say("SELECT ISKONTO1TUTAR FROM DS2001DETAY WHERE STOKKODU='S001'"));

            // Under a comma decimal locale a fractional update still reaches the line: 1 piece of
            // S003 and 2,5 more make 3.5.
            ListView satirlar = Ekran.Kontrol<ListView>(bsl, "lvListeKontrol");
            Enter(bsl, "txtBarkod", "8690000003001");
            Ekran.Kontrol<TextBox>(bsl, "txtMiktar").Text = "1";
            Ekran.Tikla(bsl, "btnEkle_Click");
            Turkce(delegate
            {
                Sec(satirlar, 1, "S003");
                Ekran.Tikla(bsl, "btnGuncelle_Click");
                Ekran.Kontrol<TextBox>(bsl, "txtMiktar").Text = "2,5";
                Ekran.Tikla(bsl, "btnGuncelle_Click");
            });
            Assert.Equal(3.5, Miktar("SELECT MIKTAR2 FROM DS2001DETAY WHERE STOKKODU='S003'"));
            // The order holds S003 by the carton too, as a newer line (ID 9). The piece line (ID 2)
            // is then updated in a unit other than the stock's newest line: 0,5 more make 4.
            TestVeritabani.SqliteCalistir(frmGiris.ceConnStringSirket, "INSERT INTO DS2001DETAY SELECT * FROM DS2001DETAY WHERE ID=2");
            TestVeritabani.SqliteCalistir(frmGiris.ceConnStringSirket, "UPDATE DS2001DETAY SET ID=9,BIRIMKODU='KOLI',PAY=1,PAYDA=20,MIKTAR=1,ANABIRIMMIKTAR=20,FIYAT=600,BIRIMFIYAT=600,TESLIMMIKTAR=0,MIKTAR2=0,TESLIMANABIRIMMIKTAR=0,KALANANABIRIMMIKTAR=0,ARATOPLAM=0,KDVTOPLAMI=0,GENELTOPLAM=0 WHERE ROWID=(SELECT MAX(ROWID) FROM DS2001DETAY)");
            Turkce(delegate
            {
                Sec(satirlar, 0, "2");
                Ekran.Tikla(bsl, "btnGuncelle_Click");
                Ekran.Kontrol<TextBox>(bsl, "txtMiktar").Text = "0,5";
                Ekran.Tikla(bsl, "btnGuncelle_Click");
            });
            Assert.Equal(4, Miktar("SELECT MIKTAR2 FROM DS2001DETAY WHERE ID=2"));
            // A carton goes on the carton line; deleting that line leaves the piece line's 4.
            Enter(bsl, "txtBarkod", "8690000003002");
            Ekran.Tikla(bsl, "btnEkle_Click");
            Assert.Equal(1, Miktar("SELECT MIKTAR2 FROM DS2001DETAY WHERE ID=9"));
            Sec(satirlar, 0, "9");
            foreach (string adim in new[] { "btnSil_Click", "btnSil_Click" }) Ekran.Tikla(bsl, adim);
            Assert.Equal(0, Miktar("SELECT MIKTAR2 FROM DS2001DETAY WHERE ID=9"));
            Assert.Equal(4, Miktar("SELECT MIKTAR2 FROM DS2001DETAY WHERE ID=2"));
            // With serial scanning on, loading the piece line for its delete adds no piece, the delete
            // clears it, and scanning is on again after.
            Ekran.Kontrol<CheckBox>(bsl, "cbSeriOkuma").Checked = true;
            Sec(satirlar, 0, "2");
            foreach (string adim in new[] { "btnSil_Click", "btnSil_Click" }) Ekran.Tikla(bsl, adim);
            Assert.Equal(0, Miktar("SELECT MIKTAR2 FROM DS2001DETAY WHERE ID=2"));
            Assert.True(Ekran.Kontrol<CheckBox>(bsl, "cbSeriOkuma").Checked);
            Ekran.Kontrol<CheckBox>(bsl, "cbSeriOkuma").Checked = false;

            // The order's 10% document discount: the account row's currency amount is the discounted
            // amount it debits (rate 1).
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "UPDATE MS2001MASTER SET ISKONTO1=10");
            Ekran.Kontrol<TabControl>(bsl, "tabControl1").SelectedIndex = 4;
            Ekran.Tikla(bsl, "btnEvrakKaydet_Click");
            Assert.Equal(1, Say("SELECT COUNT(*) FROM CARIHAREKETLER WHERE EVRAKSERI='DF' AND EVRAKSIRANO='1' AND BORC>0 AND ABS(BORC-DOVIZTUTARI)<0.01"));
            Assert.Equal(1, Say("SELECT COUNT(*) FROM FATURAMASTER F, IRSALIYEMASTER I WHERE F.EVRAKSERI='DF' AND F.EVRAKSIRA='1' AND F.MUSTERIKODU='C001' AND F.ENLEM='41.01' AND I.EVRAKSERI='DF' AND I.EVRAKSIRA='1' AND I.ENLEM='41.01'"));
            Assert.Equal(24, Say("SELECT SUM(MIKTAR) FROM STOKHAR WHERE EVRAKSERI='DF' AND EVRAKSIRA='1' AND STOKKODU='S001'"));
            Ekran.Kontrol<TextBox>(bsl, "txtEtiketSayisi").Text = "2";
            Ekran.Tikla(bsl, "btnGonder_Click");
            Assert.Equal(1, SunucudaSay("STOKHAR2", "EVRAKSERI='DF' AND EVRAKSIRA='1' AND STOKKODU='S001'"));
            Assert.Equal(1, SunucudaSay("SEVKIYATIZLEME", "FATURAEVRAKSERI='DF' AND FATURAEVRAKSIRA='1' AND KOLISAYISI=2 AND ACIK=0"));
            bsl.Close();
        }

        [Fact]
        public void SiparistenFazlaKoliReddedilir()
        {
            Hazirla();
            // The goods-in excess permission leaves a sales (outgoing) shipment within its order.
            PlasiyerBilgileri.malGirisFazlaIzin = true;
            frmBekleyenSiparisListesiBaslangic bsl = SiparisAl("2002");
            // S004: 6 ordered, a carton is 4; after the first carton only 2 pieces are left.
            Ekran.Kontrol<CheckBox>(bsl, "cbSeriOkuma").Checked = true;
            Enter(bsl, "txtBarkod", "8690000004002");
            Enter(bsl, "txtBarkod", "8690000004002");
            Assert.Equal(4, Say("SELECT MIKTAR2 FROM DS2002DETAY WHERE STOKKODU='S004'"));
            Assert.StartsWith("Sevk edebileceğiniz miktar: 2 ADET", MesajKutusu.Metinler.Single());
            bsl.Close();
        }

        [Fact]
        public void SatirlariOkunamayanEvrakKaydedilmezSevkiyatAcikKalir()
        {
            Hazirla();
            frmBekleyenSiparisListesiBaslangic bsl = SiparisAl("2002");
            Enter(bsl, "txtBarkod", "8690000004001");
            Ekran.Kontrol<TextBox>(bsl, "txtMiktar").Text = "2";
            Ekran.Tikla(bsl, "btnEkle_Click");
            // A database error on reading the lines: their table is gone.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "DROP TABLE DS2002DETAY");
            Ekran.Kontrol<TabControl>(bsl, "tabControl1").SelectedIndex = 4;
            Ekran.Tikla(bsl, "btnEvrakKaydet_Click");
            Assert.DoesNotContain("Evrak Kaydedildi!", MesajKutusu.Metinler);
            Assert.Equal(0, Say("SELECT COUNT(*) FROM FATURAMASTER WHERE EVRAKSERI='DF'"));
            Assert.Equal(1, Say("SELECT COUNT(*) FROM SEVKIYATLARIMIZ WHERE EVRAKSIRA='2002' AND AKTARILDI=0"));
            bsl.Close();
        }

        [Fact]
        public void BekleyenSatisFaturasiListelenir()
        {
            Hazirla();
            frmBekleyenSiparisListesiBaslangic bsl = new frmBekleyenSiparisListesiBaslangic();
            bsl.Show();
            Ekran.Kontrol<ComboBox>(bsl, "cmbEvrakTipi").SelectedIndex = 2;
            Ekran.Tikla(bsl, "btnSipCagir_Click");
            // The ERP's sales invoice F4001 (TRCODE 8) is listed.
            Assert.Contains(Ekran.Kontrol<ListView>(bsl, "lvListe").Items.Cast<ListViewItem>(), s => s.SubItems[2].Text == "4001");
            bsl.Close();
        }

        [Fact]
        public void DahaSonraDevamEdilenSevkiyatKaldigiYerdenSurer()
        {
            Hazirla();
            frmBekleyenSiparisListesiBaslangic bsl = SiparisAl("2002");
            Enter(bsl, "txtBarkod", "8690000004001");
            Ekran.Kontrol<TextBox>(bsl, "txtMiktar").Text = "5";
            Ekran.Tikla(bsl, "btnEkle_Click");
            // An edit left for a delete: the line is cleared and lines can be added again.
            Sec(Ekran.Kontrol<ListView>(bsl, "lvListeKontrol"), 1, "S004");
            foreach (string adim in new[] { "btnGuncelle_Click", "btnSil_Click", "btnSil_Click" }) Ekran.Tikla(bsl, adim);
            Assert.True(Ekran.Kontrol<Button>(bsl, "btnEkle").Enabled);
            Enter(bsl, "txtBarkod", "8690000004001");
            Ekran.Kontrol<TextBox>(bsl, "txtMiktar").Text = "2";
            Ekran.Tikla(bsl, "btnEkle_Click");
            Assert.Equal("SANAYI MAH. DEPO SOK. NO:2", frmBekleyenSiparisListesiBaslangic.cmbAdresler.Text);
            Ekran.Tikla(bsl, "btnKaydetDahaSonraDevam_Click");

            // frmEvrakListe lists the shipment (SEVKIYATLARIMIZ, not sent) and hands it back this way.
            Assert.Equal(1, Say("SELECT COUNT(*) FROM SEVKIYATLARIMIZ WHERE EVRAKSERI='S' AND EVRAKSIRA='2002' AND AKTARILDI=0"));
            frmBekleyenSiparisListesiBaslangic.secilenEvrakSeri = "S";
            frmBekleyenSiparisListesiBaslangic.secilenEvrakSira = "2002";
            frmBekleyenSiparisListesiBaslangic.secilenMusteriKodu = "C003";
            frmBekleyenSiparisListesiBaslangic.secilenEvrakTipi = "SIPARIS";
            frmBekleyenSiparisListesiBaslangic devam = new frmBekleyenSiparisListesiBaslangic();
            devam.Show();

            ListViewItem satir = Ekran.Kontrol<ListView>(devam, "lvListeKontrol").Items.Cast<ListViewItem>().Single();
            Assert.Equal(new[] { "S004", "2" }, new[] { satir.SubItems[1].Text, satir.SubItems[4].Text });
            Assert.Equal("SANAYI MAH. DEPO SOK. NO:2", frmBekleyenSiparisListesiBaslangic.cmbAdresler.Text);
            // Finished with the other four: DF 1 goes into the series row DF R and DFG stays; 1,080.00 is stored as a number.
            Ekran.Kontrol<CheckBox>(devam, "cbSeriOkuma").Checked = false;
            Enter(devam, "txtBarkod", "8690000004001");
            Ekran.Kontrol<TextBox>(devam, "txtMiktar").Text = "4";
            Ekran.Tikla(devam, "btnEkle_Click");
            Ekran.Kontrol<TabControl>(devam, "tabControl1").SelectedIndex = 4;
            Ekran.Tikla(devam, "btnEvrakKaydet_Click");
            Assert.Equal("DF 1 R;DFG 0 G", TestVeritabani.Oku(frmGiris.ceConnStringSirket, "SELECT GROUP_CONCAT(EVRAKSERI||' '||EVRAKSIRA||' '||OZELKOD,';') FROM (SELECT * FROM EVRAKSERITAKIP WHERE TIPI='SATIS' AND EVRAKTIPI='FATURA' AND NORMALIADE='NORMAL' ORDER BY EVRAKSERI)"));
            Assert.Equal(2160, Say("SELECT SUM(GENELTOPLAM) FROM (SELECT GENELTOPLAM FROM FATURAMASTER WHERE EVRAKSERI='DF' UNION ALL SELECT GENELTOPLAM FROM STOKHAR WHERE EVRAKSERI='DF')"));
            devam.Close();
        }

        private static frmAracYukleme AracYuklemeAc(string islemTipi)
        {
            frmAracYukleme.islemTipi = islemTipi;
            frmAracYukleme yukleme = new frmAracYukleme();
            Ekran.Tikla(yukleme, "frmAracYukleme_Load");
            Ekran.Tikla(yukleme, "btnListe_Click");
            Sec(Ekran.Kontrol<ListView>(yukleme, "lvListe"), 7, "99");
            Ekran.Tikla(yukleme, "lvListe_SelectedIndexChanged");
            Ekran.Tikla(yukleme, "btnSecileniYukle_Click");
            return yukleme;
        }

        [Fact]
        public void AracYuklemesiVeTeslimatSunucudakiSevkiyatiIlerletir()
        {
            Hazirla();
            frmAracYukleme yukleme = AracYuklemeAc("ARAC YUKLEME");
            foreach (string koli in new[] { "DI99;1", "DI99;1", "DI98;2", "DI99;2" })
            {
                Enter(yukleme, "txtBarkod", koli);
            }
            Assert.Equal(new[] { "Bu Koliyi Daha Önce Okutmuşsunuz", "Bu evrak Başka Bir Yukleme Listesine Ait", "Yüklemeniz/Teslimatınız Tamamlanmıştır" }, MesajKutusu.Metinler);
            Ekran.Tikla(yukleme, "btnYukelemTamam_Click");
            Assert.Equal(1, SunucudaSay("SEVKIYATIZLEME", "FATURAEVRAKSIRA='99' AND ACIK=1 AND YUKLENENKOLISAYISI=2"));

            frmAracYukleme teslimat = AracYuklemeAc("SIPARIS TESLIMAT");
            Enter(teslimat, "txtBarkod", "DI99;1");
            Enter(teslimat, "txtBarkod", "DI99;2");
            Ekran.Kontrol<TextBox>(teslimat, "txtTeslimAlan").Text = "ALI VELI";
            Ekran.Tikla(teslimat, "btnSiparisiTeslimEt_Click");
            Assert.Equal(1, SunucudaSay("SEVKIYATIZLEME", "FATURAEVRAKSIRA='99' AND ACIK=2 AND TESLIMKOLISAYISI=2 AND TESLIMALAN='ALI VELI' AND TESLIMEDENTERMINAL='D01'"));
        }

        [Fact]
        public void AracIrsaliyesiSablonlaYazdirilir()
        {
            Hazirla();
            Directory.CreateDirectory(frmGiris.ceSirketDbYol + "Sablonlar");
            File.WriteAllLines(frmGiris.ceSirketDbYol + "Sablonlar/ARACIRSALIYESI.txt", new[] { "ARAC IRSALIYESI @PlasiyerKodu", "@Dinamik", "@StokKodu @StokAdi @Miktar @BirimAdi" });
            frmIrsaliyeBasma basma = new frmIrsaliyeBasma();
            // The settings' printer port COM1 lies beside the program, in its working folder.
            string calismaDizini = Environment.CurrentDirectory;
            using (SeriYazici yazici = new SeriYazici("COM1"))
            {
                Environment.CurrentDirectory = Path.GetDirectoryName(yazici.Ad);
                try
                {
                    Ekran.Tikla(basma, "frmIrsaliyeBasma_Load");
                    Ekran.Tikla(basma, "btnListele_Click");
                    Ekran.Tikla(basma, "btnYazdir_Click");
                }
                finally
                {
                    Environment.CurrentDirectory = calismaDizini;
                }
                string basilan = yazici.Metin();
                Assert.StartsWith("ARAC IRSALIYESI D01", basilan);
                ListView stoklar = Ekran.Kontrol<ListView>(basma, "lvListe");
                Assert.Equal(5, stoklar.Items.Count);
                foreach (ListViewItem satir in stoklar.Items)
                {
                    Assert.Contains(satir.Text + "         " + satir.SubItems[1].Text, basilan);
                }
            }
        }

        [Fact]
        public void SevkiyatEtiketiErpIrsaliyesiylaDogrulanipGonderilir()
        {
            Hazirla();
            frmSevkiyatEtiketi etiket = new frmSevkiyatEtiketi();
            Ekran.Kontrol<TextBox>(etiket, "txtEvrakSeri").Text = "I";
            Ekran.Kontrol<TextBox>(etiket, "txtEvrakSira").Text = "3001";
            Ekran.Tikla(etiket, "btnDogrula_Click");
            Assert.Equal("C002", frmSevkiyatEtiketi.secilenMusteriKodu);
            Ekran.Kontrol<ComboBox>(etiket, "cmbAdresler").SelectedIndex = 0;
            Ekran.Kontrol<TextBox>(etiket, "txtEtiketSayisi").Text = "3";
            Ekran.Tikla(etiket, "btnEtiketYazdir_Click");

            Assert.Equal(1, SunucudaSay("SEVKIYATIZLEME", "EVRAKSERI='I' AND EVRAKSIRA='3001' AND MUSTERIKODU='C002' AND KOLISAYISI=3"));
            Assert.Equal(1, SunucudaSay("ETIKET", "TIPI='SEVKIYAT' AND EVRAKSERI='I' AND EVRAKSIRA='3001' AND MIKTAR=3"));
        }

        [Fact]
        public void StokRafAdresineYerlestirilir()
        {
            Hazirla();
            frmAdresle adresle = new frmAdresle();
            Ekran.Tikla(adresle, "frmAdresle_Load");
            Enter(adresle, "txtBarkod", "8690000003001");
            Ekran.Kontrol<TextBox>(adresle, "txtAdres").Text = "A-01-01";
            Ekran.Kontrol<TextBox>(adresle, "txtMiktar").Text = "5";
            Ekran.Tikla(adresle, "btnKaydet_Click");
            Assert.Equal(5, Say("SELECT MIKTAR FROM ADRESYERLESIM WHERE STOKKODU='S003' AND ADRESKODU='A-01-01' AND DEPOKODU='D01' AND TIPI='ADRESLEME' AND EVRAKSERI='A'"));
            Assert.Single(Ekran.Kontrol<ListView>(adresle, "lvListeAdresler").Items.Cast<ListViewItem>());

            // The same stock and address under a second document is stored, and added to, as its own row.
            foreach (string miktar in new[] { "3", "2" })
            {
                Ekran.Kontrol<TextBox>(adresle, "txtEvrakSira").Text = "9";
                Enter(adresle, "txtBarkod", "8690000003001");
                Ekran.Kontrol<TextBox>(adresle, "txtAdres").Text = "A-01-01";
                Ekran.Kontrol<TextBox>(adresle, "txtMiktar").Text = miktar;
                Ekran.Tikla(adresle, "btnKaydet_Click");
            }
            Assert.Equal(5, Say("SELECT MIKTAR FROM ADRESYERLESIM WHERE STOKKODU='S003' AND EVRAKSIRA='9'"));

            // A stock code typed by hand after a save, with no barcode read, is stored as typed.
            Ekran.Kontrol<TextBox>(adresle, "txtStokKodu").Text = "S003";
            Ekran.Kontrol<TextBox>(adresle, "txtAdres").Text = "A-01-02";
            Ekran.Kontrol<TextBox>(adresle, "txtMiktar").Text = "4";
            Ekran.Tikla(adresle, "btnKaydet_Click");
            Assert.Equal(4, Say("SELECT MIKTAR FROM ADRESYERLESIM WHERE STOKKODU='S003' AND ADRESKODU='A-01-02'"));
        }

        [Fact]
        public void IsEmrineUretimGirilipSunucuyaGonderilir()
        {
            Hazirla();
            frmIsEmirleri isEmirleri = new frmIsEmirleri();
            Ekran.Tikla(isEmirleri, "btnYukle_Click");
            Sec(Ekran.Kontrol<ListView>(isEmirleri, "lvListeEvraklar"), 2, "1");
            Ekran.Tikla(isEmirleri, "lvListeEvraklar_SelectedIndexChanged_1");
            Assert.Equal(65, frmIsEmirleri.kalanMiktar);

            // frmUretimGirisi opens modally: a timer works it inside its own loop, as a user would.
            Timer zamanlayici = new Timer { Interval = 50 };
            zamanlayici.Tick += delegate
            {
                frmUretimGirisi uretim = Application.OpenForms.OfType<frmUretimGirisi>().FirstOrDefault(f => f.Visible);
                if (uretim == null) return;
                zamanlayici.Stop();
                Enter(uretim, "txtBarkod", "8690000003001");
                Ekran.Kontrol<TextBox>(uretim, "txtMiktar").Text = "10";
                Ekran.Tikla(uretim, "btnEkle_Click");
                Ekran.Kontrol<Button>(uretim, "btnKaydet").PerformClick();
            };
            zamanlayici.Start();
            Ekran.Tikla(isEmirleri, "btnDevam_Click");

            Assert.Equal(55, frmUretimGirisi.kalanMiktar);
            Assert.Contains("Uretim Aktarım Tamamlandı!\nBekleyiniz", MesajKutusu.Metinler);
            Assert.Equal(1, SunucudaSay("URETIMTERMINAL", "IEEVRAKSERI='IE' AND IEEVRAKSIRA='1' AND MIKTAR=10 AND PLASIYERKODU='D01'"));
            Assert.Equal(0, Say("SELECT COUNT(*) FROM URETIMTERMINAL"));
        }
    }
}
