/*
 * Tests for the maintenance screen frmMaintenanceMode. Each test opens a new company database,
 * sets fields and check boxes on the form, clicks handlers through Ekran.Tikla and then checks the
 * databases. The tests cover the password gate of the tool panel, moving or deleting a document
 * across the ticked tables, running free queries on either database, bulk resets that keep pulled
 * account movements, the schema update, the backup copy and reloading the settings file. Unlike
 * the transfer tests, they share no fixture.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    public class BakimModuTestleri
    {
        /// <summary>
        /// Unlike Say in the transfer tests, this version takes the connection as a parameter,
        /// because these tests read the company database, the second database and the backup.
        /// </summary>
        private static int Say(string baglanti, string sql, params object[] degerler)
        {
            return Convert.ToInt32(TestVeritabani.Oku(baglanti, sql, degerler));
        }

        private static frmMaintenanceMode Ac()
        {
            // Ac never runs versiyonGuncelle, so the database keeps its initial schema. That is
            // why the column is added by hand and why the schema-update test can start from the
            // beginning.
            TestVeritabani.Kur("ORNEK");
            // GELENMI comes with the pulled account movements.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "ALTER TABLE CARIHAREKETLER ADD GELENMI NVARCHAR(5)");
            return new frmMaintenanceMode();
        }

        [Fact]
        public void SifreYalnizcaKoddakiMetinleAcar()
        {
            frmMaintenanceMode bakim = Ac();
            bakim.Show();
            TextBox sifre = Ekran.Kontrol<TextBox>(bakim, "txtSifre");
            Panel araclar = Ekran.Kontrol<Panel>(bakim, "panel1");

            // One extra character after the expected text keeps the panel hidden, and only the
            // exact text shows it. The check is therefore equality of the whole text, not a prefix
            // match.
            sifre.Text = "<MAINTENANCE_PASSWORD>x";
            Ekran.Tikla(bakim, "btnSifreKontrol_Click");
            Assert.False(araclar.Visible);
            sifre.Text = "<MAINTENANCE_PASSWORD>";
            Ekran.Tikla(bakim, "btnSifreKontrol_Click");
            Assert.True(araclar.Visible);
            bakim.Close();
        }

        /// <summary>
        /// Moves document A-1 to B-5 in the three ticked tables. The invoice master, its stock line
        /// and its account movement move, and each becomes unsent (AKTARILDI 0). chkYazdirildi sets
        /// YAZDIRILDIMI to 1, and stock line A-2 is left alone. Ticking delete then disables the
        /// new-number boxes, and deleting B-5 clears it from all three tables, leaving only A-2 and
        /// a log line in lsBilgi.
        /// </summary>
        [Fact]
        public void EvrakYeniNumarayaTasinirIsaretlenirSonraSilinir()
        {
            frmMaintenanceMode bakim = Ac();
            string sirket = frmGiris.ceConnStringSirket;
            TestVeritabani.Calistir(sirket, "INSERT INTO FATURAMASTER (EVRAKSERI,EVRAKSIRA,AKTARILDI,YAZDIRILDIMI) VALUES ('A','1',1,0)");
            TestVeritabani.Calistir(sirket, "INSERT INTO STOKHAR (EVRAKSERI,EVRAKSIRA,AKTARILDI) VALUES ('A','1',1)");
            TestVeritabani.Calistir(sirket, "INSERT INTO STOKHAR (EVRAKSERI,EVRAKSIRA,AKTARILDI) VALUES ('A','2',1)");
            TestVeritabani.Calistir(sirket, "INSERT INTO CARIHAREKETLER (MUSTERIKODU,EVRAKSERI,EVRAKSIRANO,AKTARILDI) VALUES ('C001','A','1',1)");
            Ekran.Kontrol<TextBox>(bakim, "txtEvrakSeri").Text = "A";
            Ekran.Kontrol<TextBox>(bakim, "txtEvrakSira").Text = "1";
            Ekran.Kontrol<TextBox>(bakim, "txtYeniSeri").Text = "B";
            Ekran.Kontrol<TextBox>(bakim, "txtYeniSira").Text = "5";
            Ekran.Kontrol<CheckBox>(bakim, "chkYazdirildi").Checked = true;
            foreach (string tablo in new string[] { "chkFaturaMaster", "chkStokhar", "chkCariHar" })
            {
                Ekran.Kontrol<CheckBox>(bakim, tablo).Checked = true;
            }

            Ekran.Tikla(bakim, "btnIslemYap_Click");
            Assert.Equal(1, Say(sirket, "SELECT COUNT(*) FROM FATURAMASTER WHERE EVRAKSERI='B' AND EVRAKSIRA='5' AND AKTARILDI=0 AND YAZDIRILDIMI=1"));
            Assert.Equal(1, Say(sirket, "SELECT COUNT(*) FROM STOKHAR WHERE EVRAKSERI='B' AND EVRAKSIRA='5' AND AKTARILDI=0"));
            // Account movements keep the document number in EVRAKSIRANO, not EVRAKSIRA, so the
            // move must use that column for CARIHAREKETLER.
            Assert.Equal(1, Say(sirket, "SELECT COUNT(*) FROM CARIHAREKETLER WHERE EVRAKSERI='B' AND EVRAKSIRANO='5' AND AKTARILDI=0"));

            Ekran.Kontrol<CheckBox>(bakim, "chkEvrakSil").Checked = true;
            Ekran.Tikla(bakim, "chkEvrakSil_CheckStateChanged");
            Assert.False(Ekran.Kontrol<TextBox>(bakim, "txtYeniSeri").Enabled);
            Ekran.Kontrol<TextBox>(bakim, "txtEvrakSeri").Text = "B";
            Ekran.Kontrol<TextBox>(bakim, "txtEvrakSira").Text = "5";
            Ekran.Tikla(bakim, "btnIslemYap_Click");
            Assert.Equal(0, Say(sirket, "SELECT COUNT(*) FROM FATURAMASTER") + Say(sirket, "SELECT COUNT(*) FROM CARIHAREKETLER"));
            Assert.Equal("2", TestVeritabani.Oku(sirket, "SELECT EVRAKSIRA FROM STOKHAR"));
            Assert.Contains("CARIHAREKETLER B-5 SILINDI", Ekran.Kontrol<ListBox>(bakim, "lsBilgi").Items.Cast<string>());
        }

        [Fact]
        public void SorguSecilenVeritabanindaCalisir()
        {
            MesajKutusu.Yanitla(true);
            frmMaintenanceMode bakim = Ac();
            bakim.Show();
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO MUSTERI (MUSTERIKODU,UNVAN) VALUES ('C001','Bir')");
            // NOTLAR is created with one row in both databases, so the later delete shows which
            // database it reached.
            foreach (string baglanti in new string[] { frmGiris.ceConnStringSirket, frmGiris.ceConnStringNorvelia })
            {
                TestVeritabani.Calistir(baglanti, "CREATE TABLE NOTLAR (NOT1 NVARCHAR(10))");
                TestVeritabani.Calistir(baglanti, "INSERT INTO NOTLAR (NOT1) VALUES ('x')");
            }

            Ekran.Kontrol<TextBox>(bakim, "txtSorgu").Text = "SELECT MUSTERIKODU, UNVAN FROM MUSTERI";
            Ekran.Tikla(bakim, "btnSorguCalistir_Click");
            DataGrid izgara = Ekran.Kontrol<DataGrid>(bakim, "dgSorguCevap");
            // izgara[0, 0] is the first column of the first row of the bound result.
            Assert.Equal("C001", izgara[0, 0]);
            // A second query with other columns shows its own rows.
            Ekran.Kontrol<TextBox>(bakim, "txtSorgu").Text = "SELECT NOT1 FROM NOTLAR";
            Ekran.Tikla(bakim, "btnSorguCalistir_Click");
            Assert.Equal("x", izgara[0, 0]);

            // A command fills no table: it runs once, on the Norvelia database, not the company's, and is confirmed.
            Ekran.Kontrol<RadioButton>(bakim, "rbSirket").Checked = false;
            Ekran.Kontrol<RadioButton>(bakim, "rbNorvelia").Checked = true;
            Ekran.Kontrol<TextBox>(bakim, "txtSorgu").Text = "DELETE FROM NOTLAR";
            Ekran.Tikla(bakim, "btnSorguCalistir_Click");
            Assert.Equal(0, Say(frmGiris.ceConnStringNorvelia, "SELECT COUNT(*) FROM NOTLAR"));
            Assert.Equal(1, Say(frmGiris.ceConnStringSirket, "SELECT COUNT(*) FROM NOTLAR"));
            Assert.Contains("İşlem Yapıldı.", MesajKutusu.Metinler);
            // An INSERT also runs as a command. After the delete, the count goes back to one, so
            // it ran exactly once.
            Ekran.Kontrol<TextBox>(bakim, "txtSorgu").Text = "INSERT INTO NOTLAR (NOT1) VALUES ('y')";
            Ekran.Tikla(bakim, "btnSorguCalistir_Click");
            Assert.Equal(1, Say(frmGiris.ceConnStringNorvelia, "SELECT COUNT(*) FROM NOTLAR"));
        }

        /// <summary>
        /// Fills every table that the reset buttons touch, with account movements of three types,
        /// each once with GELENMI 'H' and once with 'E'. After all six resets, the document, visit
        /// and ARACKM tables are empty, only the three 'E' movements remain, and KULLANICIHATIRLA
        /// in the second database is empty.
        /// </summary>
        [Fact]
        public void TopluSilmelerGelenKayitlariBirakir()
        {
            MesajKutusu.Yanitla(true);
            frmMaintenanceMode bakim = Ac();
            string sirket = frmGiris.ceConnStringSirket;
            TestVeritabani.Calistir(sirket, "INSERT INTO FATURAMASTER (EVRAKSERI,EVRAKSIRA,EVRAKTIPI) VALUES ('A','1','FATURA')");
            TestVeritabani.Calistir(sirket, "INSERT INTO STOKHAR (EVRAKSERI,EVRAKSIRA,EVRAKTIPI) VALUES ('A','1','IRSALIYE')");
            TestVeritabani.Calistir(sirket, "INSERT INTO SIPARISMASTER (EVRAKSERI,EVRAKSIRA,EVRAKTIPI) VALUES ('S','1','SIPARIS')");
            TestVeritabani.Calistir(sirket, "INSERT INTO SIPARISDETAY (EVRAKSERI,EVRAKSIRA,EVRAKTIPI) VALUES ('S','1','SIPARIS')");
            foreach (string tipi in new string[] { "FATURA", "IADE", "TAHSILAT" })
            {
                TestVeritabani.Calistir(sirket, "INSERT INTO CARIHAREKETLER (MUSTERIKODU,EVRAKTIPI,GELENMI) VALUES ('C001',@p0,'H')", tipi);
                TestVeritabani.Calistir(sirket, "INSERT INTO CARIHAREKETLER (MUSTERIKODU,EVRAKTIPI,GELENMI) VALUES ('C001',@p0,'E')", tipi);
            }
            TestVeritabani.Calistir(sirket, "INSERT INTO ZIYARET (MUSTERIKODU,PLASIYERKODU) VALUES ('C001','P01')");
            TestVeritabani.Calistir(sirket, "INSERT INTO ARACKM (KM) VALUES (120)");
            TestVeritabani.Calistir(frmGiris.ceConnStringNorvelia, "CREATE TABLE KULLANICIHATIRLA (KULLANICIADI NVARCHAR(50), BENIHATIRLA BIT)");
            TestVeritabani.Calistir(frmGiris.ceConnStringNorvelia, "INSERT INTO KULLANICIHATIRLA (KULLANICIADI,BENIHATIRLA) VALUES ('P01',1)");

            foreach (string dugme in new string[] { "btnFaturaSifirla_Click", "btnSiparisSifirla_Click", "btnTahsilatSifirla_Click", "btnZiyaretSifirla_Click", "btnAracKmSifirla_Click", "btnHatirlaSifirla_Click" })
            {
                Ekran.Tikla(bakim, dugme);
            }
            foreach (string tablo in new string[] { "FATURAMASTER", "STOKHAR", "SIPARISMASTER", "SIPARISDETAY", "ZIYARET", "ARACKM" })
            {
                Assert.Equal(0, Say(sirket, "SELECT COUNT(*) FROM " + tablo));
            }
            Assert.Equal(3, Say(sirket, "SELECT COUNT(*) FROM CARIHAREKETLER WHERE GELENMI='E'"));
            Assert.Equal(0, Say(sirket, "SELECT COUNT(*) FROM CARIHAREKETLER WHERE GELENMI='H'"));
            Assert.Equal(0, Say(frmGiris.ceConnStringNorvelia, "SELECT COUNT(*) FROM KULLANICIHATIRLA"));
        }

        [Fact]
        public void FaturaSifirlamayaHayirYalnizcaSatisFaturalariniSiler()
        {
            // Answering no to the reset prompt narrows the reset: only the STOKHAR line of type
            // FATURA is removed, and the IRSALIYE line stays.
            MesajKutusu.Yanitla(false);
            frmMaintenanceMode bakim = Ac();
            string sirket = frmGiris.ceConnStringSirket;
            TestVeritabani.Calistir(sirket, "INSERT INTO STOKHAR (EVRAKSERI,EVRAKSIRA,EVRAKTIPI) VALUES ('A','1','FATURA')");
            TestVeritabani.Calistir(sirket, "INSERT INTO STOKHAR (EVRAKSERI,EVRAKSIRA,EVRAKTIPI) VALUES ('A','2','IRSALIYE')");

            Ekran.Tikla(bakim, "btnFaturaSifirla_Click");
            Assert.Equal("IRSALIYE", TestVeritabani.Oku(sirket, "SELECT EVRAKTIPI FROM STOKHAR"));
        }

        [Fact]
        public void SemaGuncellemesiBastanCalisir()
        {
            // Runs the schema update on the unupdated database from Ac. Afterwards the VERSIYON
            // row must read 2146, ACILISKAPANIS must exist, the button must be disabled and the
            // completion message must be shown.
            MesajKutusu.Yanitla(true);
            frmMaintenanceMode bakim = Ac();
            Button dugme = Ekran.Kontrol<Button>(bakim, "btnVeritabaniGuncellemesiYap");

            // The button is passed as sender, and the test expects the handler to disable that
            // same button.
            Ekran.Tikla(bakim, "btnVeritabaniGuncellemesiYap_Click", dugme);
            Assert.Equal("2146", TestVeritabani.Oku(frmGiris.ceConnStringSirket, "SELECT VERSIYON FROM VERSIYON").ToString());
            Assert.True(clsIslemler.tabloVarMi("ACILISKAPANIS"));
            Assert.False(dugme.Enabled);
            Assert.Contains("Veritabanı Güncellemesi Tamamlandı!", MesajKutusu.Metinler);
        }

        [Fact]
        public void YedekSecilenTablolariKopyalar()
        {
            // Backs up the ticked FATURAMASTER and CARIHAREKETLER tables into Yedek.sdf in
            // norveliaDBDir. The invoice total must come through as 118.5. Only the GELENMI 'H'
            // movement of series A is copied; the 'E' movement is left out.
            MesajKutusu.Yanitla(true);
            frmMaintenanceMode bakim = Ac();
            string sirket = frmGiris.ceConnStringSirket;
            TestVeritabani.Calistir(sirket, "INSERT INTO FATURAMASTER (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,TARIH,GENELTOPLAM) VALUES ('A','1','C001',@p0,118.5)", DateTime.Today);
            TestVeritabani.Calistir(sirket, "INSERT INTO CARIHAREKETLER (MUSTERIKODU,EVRAKSERI,EVRAKSIRANO,BORC,GELENMI) VALUES ('C001','A','1',118.5,'H')");
            TestVeritabani.Calistir(sirket, "INSERT INTO CARIHAREKETLER (MUSTERIKODU,EVRAKSERI,EVRAKSIRANO,BORC,GELENMI) VALUES ('C001','D','1',50,'E')");
            Ekran.Kontrol<CheckBox>(bakim, "chkFaturaMaster").Checked = true;
            Ekran.Kontrol<CheckBox>(bakim, "chkCariHar").Checked = true;

            Ekran.Tikla(bakim, "btnNorveliaGonder_Click");
            string yedek = "Data Source=" + frmGiris.norveliaDBDir + "Yedek.sdf";
            Assert.Equal(118.5, Convert.ToDouble(TestVeritabani.Oku(yedek, "SELECT GENELTOPLAM FROM FATURAMASTER WHERE EVRAKSERI='A'")));
            Assert.Equal("A", TestVeritabani.Oku(yedek, "SELECT EVRAKSERI FROM CARIHAREKETLER"));
            Assert.Equal(1, Say(yedek, "SELECT COUNT(*) FROM CARIHAREKETLER"));
            Assert.Contains("Yedek veritabanı oluşturuldu!", MesajKutusu.Metinler);
        }

        [Fact]
        public void IniDosyasiYenidenOkunur()
        {
            // Sets blueToothPort to COM9 and expects the reload to bring back COM1, so the value
            // must be read again from the settings file and not kept from memory.
            frmMaintenanceMode bakim = Ac();
            frmGiris.blueToothPort = "COM9";

            Ekran.Tikla(bakim, "btnIniYukle_Click");
            Assert.Equal("COM1", frmGiris.blueToothPort);
        }
    }
}
