/*
 * Covers first-time setup and the connection check against the test server held by the Sunucu
 * fixture. Each test first answers message boxes with Yanitla(true) and calls sunucu.AyarlariYukle
 * so the program talks to that server. Setup pulls the main data, lists the companies and builds
 * the chosen one as a local .sdf file, after which a salesperson can log in.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    [Collection("Sunucu")]
    public class KurulumTestleri
    {
        private readonly Sunucu sunucu;

        public KurulumTestleri(Sunucu sunucu)
        {
            this.sunucu = sunucu;
        }

        [Fact]
        public void DemoKurulumuVeriCekerSirketKurulurPlasiyerGirer()
        {
            MesajKutusu.Yanitla(true);
            sunucu.AyarlariYukle();
            string dizin = TestVeritabani.Klasor();

            frmKurulum kurulum = new frmKurulum();
            Ekran.Kontrol<TextBox>(kurulum, "txtSeriNo").Text = "123456";
            Ekran.Tikla(kurulum, "btnKur_Click");
            Assert.Contains("Ana Database İçin Veriler Alındı", MesajKutusu.Metinler);
            ComboBox sirketler = Ekran.Kontrol<ComboBox>(kurulum, "cmbSirketler");
            Assert.Contains("ORNEK", sirketler.Items.Cast<string>());
            // Clearing the selection first makes choosing ORNEK a real change, so the selection
            // events fire.
            sirketler.SelectedIndex = -1;
            sirketler.SelectedItem = "ORNEK";
            Ekran.Tikla(kurulum, "btnSirketiKur_Click");
            // The company database is created as ORNEK.sdf in the test folder and becomes the
            // active company connection.
            Assert.Equal("Data Source=" + dizin + "ORNEK.sdf", frmGiris.ceConnStringSirket);
            Assert.True(File.Exists(dizin + "ORNEK.sdf"));

            frmGiris giris = new frmGiris();
            Assert.False(giris.girisKontrol("ORNEK", "P01", "0000", false));
            Assert.True(giris.girisKontrol("ORNEK", "P01", "1234", false));
            // Loading the settings after login fills the salesperson's opening menu and exit depot
            // from the pulled data.
            frmGiris.ayarlariYukle();
            Assert.Equal("ANA MENU", frmGiris.plasiyerAcilisMenu);
            Assert.Equal("A01", PlasiyerBilgileri.plasiyerCikisDepo);
            Assert.Equal(2146, clsGuncelle.versiyon);
        }

        [Fact]
        public void SunucuyaGonderilenSatirBaglantiTestindeGeriCekilir()
        {
            MesajKutusu.Yanitla(true);
            sunucu.AyarlariYukle();
            TestVeritabani.Kur("ORNEK");

            // Inserts a marker row on the server; baglantiVarmi then brings the TEST table into
            // the local main database, where the marker must appear.
            clsIslemler.sistemeSorguYolla(frmGiris.kullanilacakCesa, "INSERT INTO TEST (TEST) VALUES ('GONDERILDI')", frmGiris.connStringNorvelia);
            Assert.True(new clsIslemler().baglantiVarmi(false));

            Assert.NotEqual(0, Convert.ToInt32(TestVeritabani.Oku(frmGiris.ceConnStringNorvelia, "SELECT COUNT(*) FROM TEST WHERE TEST=@p0", "GONDERILDI")));
        }

        [Fact]
        public void SunucuKapaliykenBaglantiTestiBasarisizOlur()
        {
            MesajKutusu.Yanitla(true);
            sunucu.AyarlariYukle();
            TestVeritabani.Kur("ORNEK");
            TcpListener dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            int kapaliPort = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            // Binding port 0 and stopping again yields a port that no one is listening on, so the
            // connection attempt fails.
            dinleyici.Stop();
            frmGiris.kullanilacakCesa = "http://127.0.0.1:" + kapaliPort + "/sqlcesa35.dll";

            Assert.False(new clsIslemler().baglantiVarmi(false));
            // The failure is reported through a message that is recorded in Metinler.
            Assert.Contains(MesajKutusu.Metinler, m => m.StartsWith("Sunucuyla bağlantı sağlanamadı"));
        }
    }
}
