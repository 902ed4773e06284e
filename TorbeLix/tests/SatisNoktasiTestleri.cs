/*
 * Walks through the day-opening screen and the sales menu it leads to, on a company database built
 * here rather than pulled from a server. The test seeds the version, the last van km, three menu
 * entries and one barcoded customer. It then opens the opening screen through frmGiris's private
 * acilisEkraniniAc and checks which km values are refused before one is saved. Saving the km opens
 * the menu, and its ZIYARET tile is followed through the barcode opening to a saved visit.
 */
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
            // 1000 is the last km, the value every new opening km is measured against.
            TestVeritabani.Calistir(sirket, "INSERT INTO ARACKM (KM) VALUES (1000)");
            // SIRA, not the order of insertion, decides the tile order asserted below.
            TestVeritabani.Calistir(sirket, "INSERT INTO MENU (MENUADI,SIRA) VALUES ('GUN SONU',2)");
            TestVeritabani.Calistir(sirket, "INSERT INTO MENU (MENUADI,SIRA) VALUES ('SATIS FATURASI',1)");
            TestVeritabani.Calistir(sirket, "INSERT INTO MENU (MENUADI,SIRA) VALUES ('ZIYARET',3)");
            // BARKOD comes with the pulled customers.
            TestVeritabani.Calistir(sirket, "ALTER TABLE MUSTERI ADD BARKOD NVARCHAR(50)");
            TestVeritabani.Calistir(sirket, "INSERT INTO MUSTERI (MUSTERIKODU,UNVAN,BARKOD) VALUES ('C001','YILDIZ MARKET','C00000001')");
            PlasiyerBilgileri.ziyaretBarkod = true;
            frmGiris giris = new frmGiris();

            // The method is private, so it is called by reflection. The screen it opens is then
            // found among Application.OpenForms, and Single requires exactly one.
            typeof(frmGiris).GetMethod("acilisEkraniniAc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(giris, null);
            frmAcilis acilis = Application.OpenForms.OfType<frmAcilis>().Single();
            TextBox km = Ekran.Kontrol<TextBox>(acilis, "txtAracKm");
            // With no GPS position, "Git" leaves the screen open; an emptied km box is refused.
            Ekran.Tikla(acilis, "btnGit_Click");
            Assert.False(acilis.IsDisposed);
            km.Text = "";
            Ekran.Tikla(acilis, "btnKaydet_Click");
            Assert.Contains("Km Değeri Geçersiz", MesajKutusu.Metinler);
            km.Text = "1000";
            Ekran.Tikla(acilis, "btnKaydet_Click");
            // 1000 equals the last km and is still refused, so only a larger km gets through.
            Assert.Contains("Yeni Km Son Km Den Küçük Olamaz", MesajKutusu.Metinler);
            // Neither refused value wrote a visit.
            Assert.Equal(0, Convert.ToInt32(TestVeritabani.Oku(sirket, "SELECT COUNT(*) FROM ZIYARET")));

            km.Text = "1500";
            Ekran.Tikla(acilis, "btnKaydet_Click");
            // ORDER BY ID DESC makes the scalar the newest row, the 1500 just saved.
            Assert.Equal(1500, Convert.ToInt32(TestVeritabani.Oku(sirket, "SELECT KM FROM ARACKM ORDER BY ID DESC")));
            Assert.Equal("TERMINAL ACILISI", TestVeritabani.Oku(sirket, "SELECT ZIYARETACIKLAMA FROM ZIYARET"));
            frmSatisNoktasiIslemleri menu = Application.OpenForms.OfType<frmSatisNoktasiIslemleri>().Single();
            // AKTARMA is not among the seeded rows, yet it comes last, after the three seeded
            // entries in SIRA order.
            Assert.Equal(new[] { "SATIS FATURASI", "GUN SONU", "ZIYARET", "AKTARMA" }, menu.Controls.OfType<PictureBox>().Select(c => c.Name).ToArray());

            // The ZIYARET tile opens the barcode opening: the customer's barcode, then its visit.
            Ekran.Acilinca<frmBarkodAcilis>(barkodAcilis =>
            {
                Ekran.Kontrol<TextBox>(barkodAcilis, "txtMusteriBarkodu").Text = "C00000001";
                Ekran.Tus(barkodAcilis, "txtMusteriBarkodu_KeyDown_1", Keys.Enter);
                Ekran.Acilinca<frmZiyaret>(ziyaret =>
                {
                    Ekran.Kontrol<TextBox>(ziyaret, "txtAracKm").Text = "1520";
                    Ekran.Kontrol<TextBox>(ziyaret, "txtAciklama").Text = "DUKKAN KAPALI";
                    Ekran.Kontrol<TextBox>(ziyaret, "txtMusteriBarkodu").Text = "C00000001";
                    Ekran.Tikla(ziyaret, "btnKaydet_Click");
                });
                Ekran.Tikla(barkodAcilis, "btnZiyaret_Click");
            });
            // The handler above must be registered before this click, which opens frmBarkodAcilis.
            Ekran.Tikla(menu, "imgOnClick", menu.Controls["ZIYARET"]);
            Assert.Null(Ekran.Hata);
            // The visit is picked out by customer, km 1520 and TIPI ZIYARET, apart from the
            // TERMINAL ACILISI row written at the opening.
            Assert.Equal("DUKKAN KAPALI", TestVeritabani.Oku(sirket, "SELECT ZIYARETACIKLAMA FROM ZIYARET WHERE MUSTERIKODU='C001' AND KM=1520 AND TIPI='ZIYARET'"));
            menu.Dispose();
            giris.Dispose();
        }
    }
}
