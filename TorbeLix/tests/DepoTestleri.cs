/*
 * Tests depot slips, stock count, stock card lookup and the update download against the shared
 * Sunucu server. depocuGirer gives each test a fresh ORNEK database for user D01 with parameters
 * and stock pulled from the server. The tests then drive forms through their handlers, read the
 * company database with oku, and check server rows copied back by TabloCekSirket. frmDat takes its
 * tables and types from static fields, so datAc sets them before building the form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    /// <summary>
    /// In the Sunucu collection these tests share one server instance and do not run in parallel
    /// with other tests of that collection.
    /// </summary>
    [Collection("Sunucu")]
    public class DepoTestleri
    {
        private readonly Sunucu sunucu;

        public DepoTestleri(Sunucu sunucu)
        {
            this.sunucu = sunucu;
        }

        /// Depo plasiyeri D01 girer; parametreler, stok kartları ve depo stoğu aktarma ekranından çekilir.
        private void depocuGirer()
        {
            MesajKutusu.Yanitla(true);
            sunucu.AyarlariYukle();
            TestVeritabani.Kur("ORNEK");
            frmGiris.plasiyerKodu = "D01";
            frmGiris.ayarlariYukle();
            frmAktarma aktarma = new frmAktarma();
            // The ARACSTOK quantities of D01 that the tests read before and after come from these
            // pulls.
            Ekran.Tikla(aktarma, "btnParametreCek_Click");
            Ekran.Tikla(aktarma, "btnStokCek_Click");
            Ekran.Tikla(aktarma, "btnStokCek2_Click");
            // The answer is set to true again after the pulls, before the test's own prompts.
            MesajKutusu.Yanitla(true);
        }

        private static frmDat datAc()
        {
            // frmDat reads these statics, so they must be set before the constructor and Load run.
            frmDat.gelenTabloMaster = "DATMASTER";
            frmDat.gelenTabloDetay = "DATDETAY";
            frmDat.gelenEvrakTipi = "DEPOTRANSFER";
            frmDat.alisSatisTipi_ = "DAT";
            frmDat dat = new frmDat();
            Ekran.Tikla(dat, "frmDat_Load");
            return dat;
        }

        private static object oku(string sql, params object[] degerler)
        {
            return TestVeritabani.Oku(frmGiris.ceConnStringSirket, sql, degerler);
        }

        private static void barkodOkut(Form form, string barkod)
        {
            Ekran.Kontrol<TextBox>(form, "txtBarkod").Text = barkod;
            // The barcode goes through the same handler as the scan button.
            Ekran.Tikla(form, "btnBarkod_Click");
        }

        /// Presses a key on the control that holds the focus, as the keyboard does (key down, character, key up).
        private static void tusaBas(Control kap, Keys tus)
        {
            // Recurses into the child that contains the focus, down to the focused control, so the
            // key reaches what a real keypress would; focus exists only on a shown form.
            foreach (Control icerdeki in kap.Controls)
            {
                if (icerdeki.ContainsFocus)
                {
                    tusaBas(icerdeki, tus);
                    return;
                }
            }
            // WndProc is called directly with key-down, char and key-up messages, wParam carrying
            // the Keys value; reading Handle creates the window if it has none.
            MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);
            foreach (int mesaj in new[] { 0x100, 0x102, 0x101 })
            {
                wndProc.Invoke(kap, new object[] { Message.Create(kap.Handle, mesaj, (IntPtr)(int)tus, IntPtr.Zero) });
            }
        }

        [Fact]
        public void DepoTransferiKaydedilirVeSunucuyaGonderilir()
        {
            depocuGirer();
            frmDepoIslemleri menu = new frmDepoIslemleri();
            Ekran.Tikla(menu, "frmDepoIslemleri_Load");
            // After Load the menu holds 12 + 2 PictureBox controls.
            Assert.Equal(12 + 2, menu.Controls.OfType<PictureBox>().Count());

            // Stock before the slip, compared after saving.
            double s001 = Convert.ToDouble(oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S001' AND DEPOKODU='D01'"));
            double s003 = Convert.ToDouble(oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S003' AND DEPOKODU='D01'"));
            frmDat dat = datAc();
            Assert.Equal("DDT", Ekran.Kontrol<TextBox>(dat, "txtEvrakSeri").Text);
            ComboBox hedef = Ekran.Kontrol<ComboBox>(dat, "cmbAltDepoKodu");
            hedef.SelectedIndex = hedef.Items.IndexOf("A01");
            // A carton scan of S001, then S002 typed with its LostFocus handler called and 5
            // added.
            barkodOkut(dat, "8690000001002");
            Ekran.Kontrol<TextBox>(dat, "txtKalemStokKodu").Text = "S002";
            Ekran.Tikla(dat, "txtKalemStokKodu_LostFocus");
            Ekran.Kontrol<TextBox>(dat, "txtMiktar").Text = "5";
            Ekran.Tikla(dat, "btnEkle_Click");
            // Without serial scanning: a quantity above the depot's stock is refused, the corrected
            // one is added in the unit the scan chose (Enter in the quantity and in the unit box).
            dat.Show();
            Ekran.Kontrol<TabControl>(dat, "tcAna").SelectedIndex = 1;
            Ekran.Kontrol<CheckBox>(dat, "cbSeriOkuma").Checked = false;
            barkodOkut(dat, "8690000004001");
            // Each pass sends Enter twice; 5000 is refused with the first message, and 6 is added.
            foreach (string miktar in new[] { "5000", "6" })
            {
                Ekran.Kontrol<TextBox>(dat, "txtMiktar").Text = miktar;
                tusaBas(dat, Keys.Enter);
                tusaBas(dat, Keys.Enter);
            }
            Ekran.Kontrol<CheckBox>(dat, "cbSeriOkuma").Checked = true;
            barkodOkut(dat, "8690000003001");
            ListView satirlar = Ekran.Kontrol<ListView>(dat, "lvListeKalem");
            Assert.Equal(4, satirlar.Items.Count);
            // Reading Handle creates the list's window before row 0, the last scanned S003, is
            // selected and deleted after the confirmation.
            Assert.NotEqual(IntPtr.Zero, satirlar.Handle);
            satirlar.Items[0].Selected = true;
            Ekran.Tikla(dat, "kalemSil_Click");
            Ekran.Tikla(dat, "btnToplamKaydet_Click");

            // Trace after the delete: 3 lines, S001 stored as 1 KOLI, D01's S001 down by 12, S003
            // unchanged, S004 as 6.0 ADET, and the DAT series at 1.
            Assert.Equal(3, Convert.ToInt32(oku("SELECT KALEMADEDI FROM DATMASTER WHERE EVRAKSERI='DDT' AND EVRAKSIRA='1' AND TIPI='DAT' AND CIKISDEPO='D01' AND GIRISDEPO='A01'")));
            Assert.Equal("1", oku("SELECT MIKTAR FROM DATDETAY WHERE STOKKODU='S001' AND BIRIMKODU='KOLI' AND EVRAKTIPI='DEPOTRANSFER'").ToString());
            Assert.Equal(0, Convert.ToInt32(oku("SELECT COUNT(*) FROM DATDETAY WHERE STOKKODU='S003'")));
            Assert.Equal(s001 - 12, Convert.ToDouble(oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S001' AND DEPOKODU='D01'")));
            Assert.Equal(s003, Convert.ToDouble(oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S003' AND DEPOKODU='D01'")));
            Assert.Equal("6.0 ADET", oku("SELECT MIKTAR||' '||BIRIMKODU FROM DATDETAY WHERE STOKKODU='S004'"));
            Assert.Equal("1", oku("SELECT EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI='DAT' AND EVRAKTIPI='DEPOTRANSFER'"));

            // Sending sets AKTARILDI; the server then holds the 3 lines from D01 to A01.
            Ekran.Tikla(dat, "btnToplamGonder_Click");
            Assert.True((bool)oku("SELECT AKTARILDI FROM DATMASTER WHERE EVRAKSERI='DDT'"));
            new clsIslemler().TabloCekSirket("SUNUCUDAT", "SELECT H.STOKKODU,H.MIKTAR,H.DEPOKODU,H.HEDEFDEPO FROM STOKHAR2 H,IRSALIYEMASTER2 M WHERE M.EVRAKSERI='DDT' AND M.HEDEFDEPOKODU='A01' AND H.EVRAKSERI=M.EVRAKSERI AND H.EVRAKTIPI='DEPOTRANSFER'");
            Assert.Equal(3, Convert.ToInt32(oku("SELECT COUNT(*) FROM SUNUCUDAT WHERE DEPOKODU='D01' AND HEDEFDEPO='A01'")));
            Assert.Equal(new[] { "Kaynak depoda yeterli stok yok!", "Seçili ürünü silmek istediğinizden eminmisiniz ?" }, MesajKutusu.Metinler);
            dat.Close();
        }

        [Fact]
        public void SarfCikisiYalnizKaynakDepodanDuserBosEvrakVeBilinmeyenBarkodReddedilir()
        {
            depocuGirer();
            double s002 = Convert.ToDouble(oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S002' AND DEPOKODU='D01'"));
            frmDat dat = datAc();
            // Consumption-out under series SC: saving empty is refused, barcode 123 is unknown,
            // then an S002 scan is saved.
            Ekran.Kontrol<RadioButton>(dat, "radioSarfCikisi").Checked = true;
            Ekran.Kontrol<TextBox>(dat, "txtEvrakSeri").Text = "SC";
            Ekran.Tikla(dat, "btnToplamKaydet_Click");
            barkodOkut(dat, "123");
            barkodOkut(dat, "8690000002002");
            Ekran.Tikla(dat, "btnToplamKaydet_Click");

            Assert.Equal(new[] { "Evrakta ürün olmadığı için kaydedilemez!", "123 Kodlu ürün sistemde kayitli degildir. Lütfen Güncelleme yapiniz" }, MesajKutusu.Metinler);
            // No target depot for consumption, so GIRISDEPO is empty; only D01's S002 drops, by
            // 24.
            Assert.Equal("", oku("SELECT GIRISDEPO FROM DATMASTER WHERE EVRAKSERI='SC' AND EVRAKTIPI='SARFCIKISI' AND CIKISDEPO='D01'"));
            Assert.Equal(s002 - 24, Convert.ToDouble(oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S002' AND DEPOKODU='D01'")));
        }

        [Fact]
        public void SayimKaydedilirVeAktarmaIleSunucuyaGider()
        {
            depocuGirer();
            frmSayim sayim = new frmSayim();
            Ekran.Tikla(sayim, "frmSayim_Load");
            Assert.Equal("DSY", Ekran.Kontrol<TextBox>(sayim, "txtEvrakSeri").Text);
            foreach (string barkod in new[] { "8690000001001", "8690000004002", "8690000005001" })
            {
                Ekran.Kontrol<TextBox>(sayim, "txtBarkod").Text = barkod;
                // Only KeyDown is invoked here, with Enter, to look up the barcode before quantity
                // 7 is added.
                typeof(frmSayim).GetMethod("txtBarkod_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(sayim, new object[] { sayim, new KeyEventArgs(Keys.Enter) });
                Ekran.Kontrol<TextBox>(sayim, "txtMiktar").Text = "7";
                Ekran.Tikla(sayim, "btnEkle_Click");
            }
            // Only DSY, the series the count was numbered from, moves to 1.
            Ekran.Tikla(sayim, "btnKaydet_Click");
            // Only the series row the count was numbered from moves on.
            Assert.Equal("DSY 1;DSYG 0", oku("SELECT GROUP_CONCAT(EVRAKSERI||' '||EVRAKSIRA,';') FROM (SELECT * FROM EVRAKSERITAKIP WHERE TIPI='SAYIM' ORDER BY EVRAKSERI)"));

            // btnSayimGonder sends the count; the three rows come back from server SAYIM, with
            // S004 in KOLI as its barcode chose.
            Ekran.Tikla(new frmAktarma(), "btnSayimGonder_Click");
            new clsIslemler().TabloCekSirket("SUNUCUSAYIM", "SELECT * FROM SAYIM WHERE EVRAKSERI='DSY' AND FISNO='1' AND DEPOKODU='D01' AND MIKTAR=7");
            Assert.Equal(3, Convert.ToInt32(oku("SELECT COUNT(*) FROM SUNUCUSAYIM")));
            Assert.Equal("KOLI", oku("SELECT BIRIMKODU FROM SUNUCUSAYIM WHERE STOKKODU='S004'"));
        }

        [Fact]
        public void StokKartiBarkodVeAdlaBulunur()
        {
            depocuGirer();
            frmStokDetay kart = new frmStokDetay();
            TextBox ara = Ekran.Kontrol<TextBox>(kart, "txtAra");
            // A barcode finds S003 with its units ADET and KOLI, KOLI shown as 1/20, and depot D01
            // listed first.
            ara.Text = "8690000003002";
            Ekran.Tikla(kart, "btnBarkod_Click");
            Assert.Equal("S003 SUTLU CIKOLATA 80 GR", Ekran.Kontrol<Label>(kart, "lblStokAdi").Text);
            ListView birimler = Ekran.Kontrol<ListView>(kart, "lvBirimler");
            Assert.Equal(new[] { "ADET", "KOLI" }, birimler.Items.Cast<ListViewItem>().Select(b => b.Text));
            Assert.Equal("1/20", birimler.Items[1].SubItems[1].Text);
            Assert.Equal("D01", Ekran.Kontrol<ListView>(kart, "lvDepolar").Items[0].Text);

            // A lowercase part of the name finds S004 through btnAdi_Click.
            ara.Text = "deterjan";
            Ekran.Tikla(kart, "btnAdi_Click");
            Assert.Equal("S004 TOZ DETERJAN 3 KG", Ekran.Kontrol<Label>(kart, "lblStokAdi").Text);
        }

        [Fact]
        public void YeniSurumIndirilirAyniSurumIndirilmez()
        {
            MesajKutusu.Yanitla(true);
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TorbeLix.exe");
            // Publish folder of this server port; the update URL points at the exe in it.
            string yayin = Path.Combine(Path.GetTempPath(), "torbelix-server-" + sunucu.Port, "guncelleme");
            frmGiris.url = "http://127.0.0.1:" + sunucu.Port + "/guncelleme/TorbeLix.exe";
            MethodInfo indir = typeof(frmGuncelle).GetMethod("Download", BindingFlags.NonPublic | BindingFlags.Instance);

            // The server holds the current release from its start.
            indir.Invoke(new frmGuncelle(), new object[] { 0 });
            Assert.StartsWith("En güncel versiyonu kullanıyorsunuz", MesajKutusu.Metinler.Single());

            // Three extra bytes make the server copy differ; it is downloaded byte for byte as
            // TorbeLix_.exe beside the program, then deleted.
            byte[] yeni = File.ReadAllBytes(program).Concat(new byte[] { 1, 2, 3 }).ToArray();
            File.WriteAllBytes(Path.Combine(yayin, "TorbeLix.exe"), yeni);
            indir.Invoke(new frmGuncelle(), new object[] { 0 });
            Assert.Equal(yeni, File.ReadAllBytes(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TorbeLix_.exe")));
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "TorbeLix_.exe"));
        }
    }
}
