/*
 * Checks logging in against the PLASIYERLER table, the schema upgrade of a fresh company database,
 * reading settings from the ini file and refusing a second running copy. Each test that needs a
 * database starts from TestVeritabani.Kur("ORNEK"). Results are read from static fields of
 * frmGiris and clsGuncelle.
 */
using System;
using System.IO;
using Xunit;

namespace TorbeLix.Tests
{
    public class GirisTestleri
    {
        [Fact]
        public void PlasiyerDogruSifreyleGirerYanlisSifreyleGiremez()
        {
            TestVeritabani.Kur("ORNEK");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO PLASIYERLER (PLASIYERKODU,PLASIYERADI,PLASIYERSIFRE,YONETICISIFRE,AKTIF) VALUES (@p0,@p1,@p2,@p3,1)", "P01", "Plasiyer", "1234", "9999");
            frmGiris giris = new frmGiris();

            // The wrong password is tried first and returns false; the right one then fills
            // plasiyerKodu and the other static login fields.
            Assert.False(giris.girisKontrol("ORNEK", "P01", "4321", false));
            Assert.True(giris.girisKontrol("ORNEK", "P01", "1234", false));
            Assert.Equal("P01", frmGiris.plasiyerKodu);
            Assert.False(frmGiris.yoneticiModu);
            Assert.Equal("ANA MENU", frmGiris.plasiyerAcilisMenu);
        }

        [Fact]
        public void YoneticiGirisiYoneticiSifresiIster()
        {
            TestVeritabani.Kur("ORNEK");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO PLASIYERLER (PLASIYERKODU,PLASIYERSIFRE,YONETICISIFRE) VALUES (@p0,@p1,@p2)", "P01", "1234", "9999");
            frmGiris giris = new frmGiris();

            // With the manager flag set, the salesperson's own password 1234 is refused and only
            // YONETICISIFRE 9999 passes.
            Assert.False(giris.girisKontrol("ORNEK", "P01", "1234", true));
            Assert.True(giris.girisKontrol("ORNEK", "P01", "9999", true));
            Assert.True(frmGiris.yoneticiModu);
        }

        [Fact]
        public void SemaGuncellemesiSirketVeritabaniniSonSurumeGetirir()
        {
            TestVeritabani.Kur("ORNEK");

            // A fresh database reports version 2102. versiyonGuncelle runs the steps up to 2146
            // and writes that number to VERSIYON.
            clsGuncelle.versiyon = clsGuncelle.versiyonKontrol();
            Assert.Equal(2102, clsGuncelle.versiyon);
            clsGuncelle.versiyonGuncelle();

            Assert.Equal(2146, clsGuncelle.versiyon);
            Assert.Equal("2146", TestVeritabani.Oku(frmGiris.ceConnStringSirket, "SELECT VERSIYON FROM VERSIYON").ToString());
            Assert.True(clsIslemler.tabloKolonVarMi("SIPARISDETAY", "BIRIMKODU2"));
            Assert.True(clsIslemler.tabloVarMi("ACILISKAPANIS"));
            Assert.True(clsIslemler.tabloKolonVarMi("URETIMTERMINAL", "IEEVRAKSERI"));
            Assert.True(clsIslemler.tabloKolonVarMi("DATDETAY", "KDVTOPLAMI"));
            // SAYIM is made with SERINO and LOTNO; ETIKET gets SERINO in step 2110 and LOTNO in 2111.
            Assert.True(clsIslemler.tabloKolonVarMi("ETIKET", "LOTNO"));
        }

        [Fact]
        public void AyarlarProgramKlasorundekiIniDosyasindanOkunur()
        {
            // The form is only built, never shown; iniOku alone fills the static paths and
            // connection strings.
            new frmGiris().iniOku();

            string programDizini = AppDomain.CurrentDomain.BaseDirectory;
            Assert.Equal("Data Source=" + Path.Combine(programDizini, "Veri\\Norvelia.sdf"), frmGiris.ceConnStringNorvelia);
            Assert.Equal(Path.Combine(programDizini, "Veri\\"), frmGiris.ceSirketDbYol);
            Assert.Equal(frmGiris.localCesa, frmGiris.kullanilacakCesa);
            Assert.Contains("Initial Catalog=ORNEK", frmGiris.connStringSirket);
        }

        [Fact]
        public void IkinciKopyaCalistirilamaz()
        {
            // The first call in the process finds no other copy. After it, the same process counts
            // as a running copy, so the second call returns true.
            Assert.False(Program.IsInstanceRunning());
            Assert.True(Program.IsInstanceRunning());
        }
    }
}
