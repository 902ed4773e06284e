using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    public class SatisNoktasiTestleri
    {
        [Fact]
        public void GunAcilisiSonKmdenKucukKmyiReddederKaydedinceSatisMenusunuAcar()
        {
            MesajKutusu.Yanitla(true);
            TestVeritabani.Kur("ORNEK");
            string sirket = frmGiris.ceConnStringSirket;
            clsGuncelle.versiyon = clsGuncelle.versiyonKontrol();
            clsGuncelle.versiyonGuncelle();
            TestVeritabani.Calistir(sirket, "INSERT INTO ARACKM (KM) VALUES (1000)");
            TestVeritabani.Calistir(sirket, "INSERT INTO MENU (MENUADI,SIRA) VALUES ('GUN SONU',2)");
            TestVeritabani.Calistir(sirket, "INSERT INTO MENU (MENUADI,SIRA) VALUES ('SATIS FATURASI',1)");
            frmGiris giris = new frmGiris();

            typeof(frmGiris).GetMethod("acilisEkraniniAc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(giris, null);
            frmAcilis acilis = Application.OpenForms.OfType<frmAcilis>().Single();
            TextBox km = Ekran.Kontrol<TextBox>(acilis, "txtAracKm");
            km.Text = "1000";
            Ekran.Tikla(acilis, "btnKaydet_Click");
            Assert.Contains("Yeni Km Son Km Den Küçük Olamaz", MesajKutusu.Metinler);
            Assert.Equal(0, Convert.ToInt32(TestVeritabani.Oku(sirket, "SELECT COUNT(*) FROM ZIYARET")));

            km.Text = "1500";
            Ekran.Tikla(acilis, "btnKaydet_Click");
            Assert.Equal(1500, Convert.ToInt32(TestVeritabani.Oku(sirket, "SELECT KM FROM ARACKM ORDER BY ID DESC")));
            Assert.Equal("TERMINAL ACILISI", TestVeritabani.Oku(sirket, "SELECT ZIYARETACIKLAMA FROM ZIYARET"));
            frmSatisNoktasiIslemleri menu = Application.OpenForms.OfType<frmSatisNoktasiIslemleri>().Single();
            Assert.Equal(new[] { "SATIS FATURASI", "GUN SONU", "AKTARMA" }, menu.Controls.OfType<PictureBox>().Select(c => c.Name).ToArray());
            menu.Dispose();
            giris.Dispose();
        }
    }
}
