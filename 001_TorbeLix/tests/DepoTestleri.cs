using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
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
            Ekran.Tikla(aktarma, "btnParametreCek_Click");
            Ekran.Tikla(aktarma, "btnStokCek_Click");
            Ekran.Tikla(aktarma, "btnStokCek2_Click");
            MesajKutusu.Yanitla(true);
        }

        private static frmDat datAc()
        {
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
            Ekran.Tikla(form, "btnBarkod_Click");
        }

        [Fact]
        public void DepoTransferiKaydedilirVeSunucuyaGonderilir()
        {
            depocuGirer();
            frmDepoIslemleri menu = new frmDepoIslemleri();
            Ekran.Tikla(menu, "frmDepoIslemleri_Load");
            Assert.Equal(12 + 2, menu.Controls.OfType<PictureBox>().Count());

            double s001 = Convert.ToDouble(oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S001' AND DEPOKODU='D01'"));
            double s003 = Convert.ToDouble(oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S003' AND DEPOKODU='D01'"));
            frmDat dat = datAc();
            Assert.Equal("DDT", Ekran.Kontrol<TextBox>(dat, "txtEvrakSeri").Text);
            ComboBox hedef = Ekran.Kontrol<ComboBox>(dat, "cmbAltDepoKodu");
            hedef.SelectedIndex = hedef.Items.IndexOf("A01");
            barkodOkut(dat, "8690000001002");
            Ekran.Kontrol<TextBox>(dat, "txtKalemStokKodu").Text = "S002";
            Ekran.Tikla(dat, "txtKalemStokKodu_LostFocus");
            Ekran.Kontrol<TextBox>(dat, "txtMiktar").Text = "5";
            Ekran.Tikla(dat, "btnEkle_Click");
            barkodOkut(dat, "8690000003001");
            ListView satirlar = Ekran.Kontrol<ListView>(dat, "lvListeKalem");
            Assert.Equal(3, satirlar.Items.Count);
            Assert.NotEqual(IntPtr.Zero, satirlar.Handle);
            satirlar.Items[0].Selected = true;
            Ekran.Tikla(dat, "kalemSil_Click");
            Ekran.Tikla(dat, "btnToplamKaydet_Click");

            Assert.Equal(2, Convert.ToInt32(oku("SELECT KALEMADEDI FROM DATMASTER WHERE EVRAKSERI='DDT' AND EVRAKSIRA='1' AND TIPI='DAT' AND CIKISDEPO='D01' AND GIRISDEPO='A01'")));
            Assert.Equal("1", oku("SELECT MIKTAR FROM DATDETAY WHERE STOKKODU='S001' AND BIRIMKODU='KOLI' AND EVRAKTIPI='DEPOTRANSFER'").ToString());
            Assert.Equal(0, Convert.ToInt32(oku("SELECT COUNT(*) FROM DATDETAY WHERE STOKKODU='S003'")));
            Assert.Equal(s001 - 12, Convert.ToDouble(oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S001' AND DEPOKODU='D01'")));
            Assert.Equal(s003, Convert.ToDouble(oku("SELECT MIKTAR FROM ARACSTOK WHERE STOKKODU='S003' AND DEPOKODU='D01'")));
            Assert.Equal("1", oku("SELECT EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI='DAT' AND EVRAKTIPI='DEPOTRANSFER'"));

            Ekran.Tikla(dat, "btnToplamGonder_Click");
            Assert.True((bool)oku("SELECT AKTARILDI FROM DATMASTER WHERE EVRAKSERI='DDT'"));
            new clsIslemler().TabloCekSirket("SUNUCUDAT", "SELECT H.STOKKODU,H.MIKTAR,H.DEPOKODU,H.HEDEFDEPO FROM STOKHAR2 H,IRSALIYEMASTER2 M WHERE M.EVRAKSERI='DDT' AND M.HEDEFDEPOKODU='A01' AND H.EVRAKSERI=M.EVRAKSERI AND H.EVRAKTIPI='DEPOTRANSFER'");
            Assert.Equal(2, Convert.ToInt32(oku("SELECT COUNT(*) FROM SUNUCUDAT WHERE DEPOKODU='D01' AND HEDEFDEPO='A01'")));
            Assert.Equal(new[] { "Seçili ürünü silmek istediğinizden eminmisiniz ?" }, MesajKutusu.Metinler);
        }
    }
}
