using System;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    [Collection("Sunucu")]
    public class AktarmaTestleri
    {
        private readonly Sunucu sunucu;

        public AktarmaTestleri(Sunucu sunucu)
        {
            this.sunucu = sunucu;
        }

        /// A logged-in salesperson P01 on a new company database at the latest schema, and the transfer screen.
        private frmAktarma Hazirla()
        {
            MesajKutusu.Yanitla(true);
            sunucu.AyarlariYukle();
            TestVeritabani.Kur("ORNEK");
            clsGuncelle.versiyon = clsGuncelle.versiyonKontrol();
            clsGuncelle.versiyonGuncelle();
            frmGiris.plasiyerKodu = "P01";
            frmGiris.yoneticiModu = false;
            clsIslemler.plasiyerBilgileriYukle("frmAktarma");
            return new frmAktarma();
        }

        private static int Say(string sql, params object[] degerler)
        {
            return Convert.ToInt32(TestVeritabani.Oku(frmGiris.ceConnStringSirket, sql, degerler));
        }

        /// Rows of a server table of the company, read back through the program's own pull.
        private static int SunucudaSay(string tablo, string sart)
        {
            new clsIslemler().TabloCekSirket("KONTROL", "SELECT * FROM " + tablo + " WHERE " + sart);
            return Say("SELECT COUNT(*) FROM KONTROL");
        }

        [Fact]
        public void HepsiniYukleSunucununVerileriniCeker()
        {
            frmAktarma aktarma = Hazirla();
            Ekran.Kontrol<CheckBox>(aktarma, "chkSadeceGerekliler").Checked = false;

            Ekran.Tikla(aktarma, "btnTopluVeriCek_Click");

            Assert.Equal(4, Say("SELECT COUNT(*) FROM MUSTERI"));
            Assert.True(Say("SELECT COUNT(*) FROM BIRIMLER WHERE STOKKODU=@p0", "S001") > 0);
            Assert.True(Say("SELECT COUNT(*) FROM ARACSTOK WHERE DEPOKODU=@p0", "A01") > 0);
            Assert.True(Say("SELECT COUNT(*) FROM STOK_FIYAT_LISTELERI") > 0);
            Assert.True(Say("SELECT COUNT(*) FROM PARAMETRELER") > 0);
            Assert.Equal(1, Say("SELECT COUNT(*) FROM FTPPARAMETRELERI"));
            Assert.True(Say("SELECT COUNT(*) FROM EVRAKSERITAKIP") > 0);
            Assert.True(Convert.ToInt32(TestVeritabani.Oku(frmGiris.ceConnStringNorvelia, "SELECT COUNT(*) FROM SABLONMASTER")) > 0);
            Assert.Equal("A01", PlasiyerBilgileri.plasiyerCikisDepo);
            Assert.Empty(MesajKutusu.Metinler);
        }

        [Fact]
        public void SiparisRdaIleGonderilirIkinciGonderimdeTekrarGitmez()
        {
            frmAktarma aktarma = Hazirla();
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO SIPARISMASTER (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,TARIH,AKTARILDI,PLASIYERKODU,EVRAKTIPI) VALUES ('RT',@p0,'C001',GETDATE(),0,'P01','SIPARIS')", "701");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO SIPARISDETAY (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,STOKKODU,MIKTAR,TARIH,AKTARILDI,PLASIYERKODU,EVRAKTIPI) VALUES ('RT',@p0,'C001','S001',3,GETDATE(),0,'P01','SIPARIS')", "701");

            Ekran.Tikla(aktarma, "btnSiparisGonder_Click");
            Ekran.Tikla(new frmAktarma(), "btnSiparisGonder_Click");

            Assert.Equal(1, SunucudaSay("SIPARISMASTER2", "EVRAKSERI='RT' AND EVRAKSIRA='701'"));
            Assert.Equal(1, SunucudaSay("SIPARISDETAY2", "EVRAKSERI='RT' AND EVRAKSIRA='701' AND STOKKODU='S001'"));
            Assert.Equal(0, Say("SELECT COUNT(*) FROM SIPARISMASTER WHERE AKTARILDI=0"));
        }

        [Fact]
        public void TahsilatKontrolluAktarIleGonderilir()
        {
            frmAktarma aktarma = Hazirla();
            PlasiyerBilgileri.aktarimTipi = "WS";
            Ekran.Tikla(aktarma, "btnMusteriCek_Click");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO CARIHAREKETLER (MUSTERIKODU,TARIH,EVRAKSERI,EVRAKSIRANO,ALACAK,PLASIYERKODU,AKTARILDI,GELENMI,EVRAKTIPI) VALUES ('C002',GETDATE(),'WT','702',50,'P01',0,'H','TAHSILAT')");

            Ekran.Tikla(aktarma, "btnTahsilatGonder_Click");

            Assert.Equal(1, SunucudaSay("CARIHAREKETLER2", "EVRAKSERI='WT' AND EVRAKSIRANO='702' AND MUSTERIKODU='C002'"));
            Assert.Equal(0, Say("SELECT COUNT(*) FROM CARIHAREKETLER WHERE AKTARILDI=0 AND GELENMI='H'"));
        }

        [Fact]
        public void AktarilmamisTahsilatVarkenCariCekilmez()
        {
            Ekran.Tikla(Hazirla(), "btnMusteriCek_Click");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "DELETE FROM MUSTERI WHERE MUSTERIKODU='C004'");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO CARIHAREKETLER (MUSTERIKODU,EVRAKTIPI,AKTARILDI,GELENMI) VALUES ('C001','TAHSILAT',0,'H')");

            Ekran.Tikla(new frmAktarma(), "btnMusteriCek_Click");

            Assert.Contains("Aktarılmamış Evraklarınız Var Veri Çekemezsiniz.", MesajKutusu.Metinler);
            Assert.Equal(3, Say("SELECT COUNT(*) FROM MUSTERI"));
            Assert.Equal(1, Say("SELECT COUNT(*) FROM CARIHAREKETLER WHERE AKTARILDI=0 AND GELENMI='H'"));
        }
    }
}
