/*
 * Integration tests for the transfer screen and the helpers behind it. Each test uses Hazirla to
 * build a fresh company database for salesperson P01 at the latest schema. It then seeds local
 * rows, presses a button through Ekran.Tikla or calls a transfer method directly, and checks both
 * sides. Local rows are counted with Say, and server rows with SunucudaSay, which pulls them back
 * through the program's own TabloCekSirket into a local KONTROL table. Messages the program shows
 * are collected in MesajKutusu.Metinler, so a test can assert what was said or that nothing was.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace TorbeLix.Tests
{
    /// <summary>
    /// The xUnit collection means these tests never run in parallel with each other, which they
    /// need because they all rewrite static state such as frmGiris.plasiyerKodu, PlasiyerBilgileri
    /// and the connection strings. They also share one Sunucu instance for the collection.
    /// </summary>
    [Collection("Sunucu")]
    public class AktarmaTestleri
    {
        /// <summary>
        /// Shared server fixture handed in by xUnit. Hazirla uses it to load settings, and the FTP
        /// test uses it to start an FTP endpoint.
        /// </summary>
        private readonly Sunucu sunucu;

        public AktarmaTestleri(Sunucu sunucu)
        {
            this.sunucu = sunucu;
        }

        /// A logged-in salesperson P01 on a new company database at the latest schema, and the transfer screen.
        private frmAktarma Hazirla()
        {
            // Set first, before any step below can raise a prompt, so no prompt blocks the run.
            MesajKutusu.Yanitla(true);
            sunucu.AyarlariYukle();
            TestVeritabani.Kur("ORNEK");
            // The stored version is refreshed before the update runs, and the update only runs
            // after TestVeritabani.Kur has built the database. The transfer code then sees the
            // schema at its latest version.
            clsGuncelle.versiyon = clsGuncelle.versiyonKontrol();
            clsGuncelle.versiyonGuncelle();
            frmGiris.plasiyerKodu = "P01";
            frmGiris.yoneticiModu = false;
            // Salesperson details are loaded only after plasiyerKodu and yoneticiModu are set. The
            // form is constructed last so that it starts from this state.
            clsIslemler.plasiyerBilgileriYukle("frmAktarma");
            return new frmAktarma();
        }

        private static int Say(string sql, params object[] degerler)
        {
            // Runs a counting query on the company database and converts the value read back to
            // int, so callers can compare it with literal counts.
            return Convert.ToInt32(TestVeritabani.Oku(frmGiris.ceConnStringSirket, sql, degerler));
        }

        /// Rows of a server table of the company, read back through the program's own pull.
        private static int SunucudaSay(string tablo, string sart)
        {
            // The table name and condition are pasted into the SQL text, so callers pass literal
            // conditions with their own quotes.
            new clsIslemler().TabloCekSirket("KONTROL", "SELECT * FROM " + tablo + " WHERE " + sart);
            return Say("SELECT COUNT(*) FROM KONTROL");
        }

        [Fact]
        public void HepsiniYukleSunucununVerileriniCeker()
        {
            frmAktarma aktarma = Hazirla();
            // Unticked so the pull covers every table, not only the required ones. The assertions
            // below depend on the full set.
            Ekran.Kontrol<CheckBox>(aktarma, "chkSadeceGerekliler").Checked = false;

            Ekran.Tikla(aktarma, "btnTopluVeriCek_Click");

            // Exactly five customers come from the server for P01.
            // AktarilmamisTahsilatVarkenCariCekilmez relies on this count.
            Assert.Equal(5, Say("SELECT COUNT(*) FROM MUSTERI"));
            Assert.True(Say("SELECT COUNT(*) FROM BIRIMLER WHERE STOKKODU=@p0", "S001") > 0);
            Assert.True(Say("SELECT COUNT(*) FROM ARACSTOK WHERE DEPOKODU=@p0", "A01") > 0);
            Assert.True(Say("SELECT COUNT(*) FROM STOK_FIYAT_LISTELERI") > 0);
            Assert.True(Say("SELECT COUNT(*) FROM PARAMETRELER") > 0);
            Assert.Equal(1, Say("SELECT COUNT(*) FROM FTPPARAMETRELERI"));
            Assert.True(Say("SELECT COUNT(*) FROM EVRAKSERITAKIP") > 0);
            Assert.True(Convert.ToInt32(TestVeritabani.Oku(frmGiris.ceConnStringNorvelia, "SELECT COUNT(*) FROM SABLONMASTER")) > 0);
            // The pull also sets the salesperson's output depot, A01, which matches the ARACSTOK
            // rows checked above.
            Assert.Equal("A01", PlasiyerBilgileri.plasiyerCikisDepo);
            Assert.Empty(MesajKutusu.Metinler);
        }

        [Fact]
        public void SiparisRdaIleGonderilirIkinciGonderimdeTekrarGitmez()
        {
            frmAktarma aktarma = Hazirla();
            // A pending order (AKTARILDI=0) with one detail line, both under series RT and number
            // 701.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO SIPARISMASTER (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,TARIH,AKTARILDI,PLASIYERKODU,EVRAKTIPI) VALUES ('RT',@p0,'C001',GETDATE(),0,'P01','SIPARIS')", "701");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO SIPARISDETAY (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,STOKKODU,MIKTAR,TARIH,AKTARILDI,PLASIYERKODU,EVRAKTIPI) VALUES ('RT',@p0,'C001','S001',3,GETDATE(),0,'P01','SIPARIS')", "701");

            Ekran.Tikla(aktarma, "btnSiparisGonder_Click");
            // A second send from a brand-new form, so no state held by the first form can hide a
            // resend. The server count staying at 1 proves the order went once.
            Ekran.Tikla(new frmAktarma(), "btnSiparisGonder_Click");

            Assert.Equal(1, SunucudaSay("SIPARISMASTER2", "EVRAKSERI='RT' AND EVRAKSIRA='701'"));
            Assert.Equal(1, SunucudaSay("SIPARISDETAY2", "EVRAKSERI='RT' AND EVRAKSIRA='701' AND STOKKODU='S001'"));
            // After the first send the master is marked transferred, so nothing is left pending.
            Assert.Equal(0, Say("SELECT COUNT(*) FROM SIPARISMASTER WHERE AKTARILDI=0"));
        }

        [Fact]
        public void BedenHareketiIsaretlenerekGonderilinceTekrarGitmez()
        {
            Hazirla();
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO STOKHAR_BEDEN_HAREKETLERI (EVRAKSERI,EVRAKSIRA,STOKKODU,MIKTAR,EVRAKTIPI,AKTARILDI) VALUES ('BT','707','S001',2,'FATURA',0)");

            // Both calls must report success. The second has nothing pending, yet still returns
            // true, and the server keeps a single row.
            Assert.True(clsIslemler.stokhar_Beden_hareket_aktar("", "", "", false));
            Assert.True(clsIslemler.stokhar_Beden_hareket_aktar("", "", "", false));

            Assert.Equal(1, SunucudaSay("STOKHAR_BEDEN_HAREKETLERI", "EVRAKSERI='BT' AND EVRAKSIRA='707'"));
        }

        [Fact]
        public void TahsilatKontrolluAktarIleGonderilir()
        {
            frmAktarma aktarma = Hazirla();
            // Switched after Hazirla, so the send below takes the WS path rather than whatever the
            // loaded settings chose.
            PlasiyerBilgileri.aktarimTipi = "WS";
            // Customers are pulled first so customer C002 exists locally before its collection is
            // inserted and sent.
            Ekran.Tikla(aktarma, "btnMusteriCek_Click");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO CARIHAREKETLER (MUSTERIKODU,TARIH,EVRAKSERI,EVRAKSIRANO,ALACAK,PLASIYERKODU,AKTARILDI,GELENMI,EVRAKTIPI) VALUES ('C002',GETDATE(),'WT','702',50,'P01',0,'H','TAHSILAT')");

            Ekran.Tikla(aktarma, "btnTahsilatGonder_Click");

            Assert.Equal(1, SunucudaSay("CARIHAREKETLER2", "EVRAKSERI='WT' AND EVRAKSIRANO='702' AND MUSTERIKODU='C002'"));
            // An outgoing collection (GELENMI='H') must be marked transferred once the server has
            // it.
            Assert.Equal(0, Say("SELECT COUNT(*) FROM CARIHAREKETLER WHERE AKTARILDI=0 AND GELENMI='H'"));
        }

        [Fact]
        public void AktarilmamisTahsilatVarkenCariCekilmez()
        {
            // The first pull succeeds with five customers. Removing C004 leaves four, so a count
            // still at 4 after the second pull shows that the pull was refused.
            Ekran.Tikla(Hazirla(), "btnMusteriCek_Click");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "DELETE FROM MUSTERI WHERE MUSTERIKODU='C004'");
            // A pending outgoing collection is the condition that blocks the next customer pull.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO CARIHAREKETLER (MUSTERIKODU,EVRAKTIPI,AKTARILDI,GELENMI) VALUES ('C001','TAHSILAT',0,'H')");

            Ekran.Tikla(new frmAktarma(), "btnMusteriCek_Click");

            Assert.Contains("Aktarılmamış Evraklarınız Var Veri Çekemezsiniz.", MesajKutusu.Metinler);
            Assert.Equal(4, Say("SELECT COUNT(*) FROM MUSTERI"));
            // The refused pull leaves the pending collection untouched.
            Assert.Equal(1, Say("SELECT COUNT(*) FROM CARIHAREKETLER WHERE AKTARILDI=0 AND GELENMI='H'"));
        }

        [Fact]
        public void HepsiniGonderBekleyenEvraklariSunucuyaYollar()
        {
            frmAktarma aktarma = Hazirla();
            // A separate GPS database in the company folder, holding one point stamped 704 for
            // terminal P01.
            string gpsDb = "Data Source=" + frmGiris.ceSirketDbYol + "GPSDB.sdf";
            new System.Data.SqlServerCe.SqlCeEngine(gpsDb).CreateDatabase();
            TestVeritabani.Calistir(gpsDb, "CREATE TABLE GPSTABLE (ID int IDENTITY(1,1) PRIMARY KEY, ENLEM nvarchar(50), BOYLAM nvarchar(50), TERMINAL nvarchar(50), ZAMAN int)");
            TestVeritabani.Calistir(gpsDb, "INSERT INTO GPSTABLE (ENLEM,BOYLAM,TERMINAL,ZAMAN) VALUES ('40.9','29.1','P01',704)");
            // The form's own clsIslemler member is pointed at this database, so the bulk send
            // picks up the GPS row.
            Ekran.Kontrol<clsIslemler>(aktarma, "clsIslemler").connStrGPS = gpsDb;
            string sirket = frmGiris.ceConnStringSirket;
            TestVeritabani.Calistir(sirket, "INSERT INTO FATURAMASTER (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,TARIH,AKTARILDI,PLASIYERKODU,EVRAKTIPI) VALUES ('TF','704','C003',GETDATE(),0,'P01','FATURA')");
            TestVeritabani.Calistir(sirket, "INSERT INTO STOKHAR (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,STOKKODU,MIKTAR,TARIH,AKTARILDI,PLASIYERKODU,EVRAKTIPI) VALUES ('TF','704','C003','S002',2,GETDATE(),0,'P01','FATURA')");
            TestVeritabani.Calistir(sirket, "INSERT INTO ZIYARET (TARIH,MUSTERIKODU,PLASIYERKODU,KM,EVRAKSERI,EVRAKSIRA,AKTARILDI) VALUES (GETDATE(),'C003','P01',0,'TZ','704',0)");
            TestVeritabani.Calistir(sirket, "INSERT INTO SAYIM (STOKKODU,DEPOKODU,MIKTAR,BIRIMKODU,FISNO,PLASIYERKODU,TARIH,AKTARILDI,EVRAKSERI) VALUES ('S003','A01',5,'ADET','TS-1','P01',GETDATE(),0,'TS')");
            // A depot transfer from D01 to A01. The assertions show it arriving on the server as
            // IRSALIYEMASTER2 and STOKHAR2 rows, not under its local table names.
            TestVeritabani.Calistir(sirket, "INSERT INTO DATMASTER (EVRAKSERI,EVRAKSIRA,GIRISDEPO,CIKISDEPO,TARIH,AKTARILDI,IPTAL,PLASIYERKODU) VALUES ('TD','704','A01','D01',GETDATE(),0,0,'P01')");
            TestVeritabani.Calistir(sirket, "INSERT INTO DATDETAY (EVRAKSERI,EVRAKSIRA,STOKKODU,MIKTAR,KAYNAKDEPO,HEDEFDEPO,PLASIYERKODU) VALUES ('TD','704','S004',1,'D01','A01','P01')");

            // One click sends invoices, stock lines, visits, counts, depot transfers and GPS
            // points. Each must arrive exactly once, with no message shown.
            Ekran.Tikla(aktarma, "btnTumVerileriAktar_Click");

            Assert.Equal(1, SunucudaSay("FATURAMASTER2", "EVRAKSERI='TF' AND EVRAKSIRA='704'"));
            Assert.Equal(1, SunucudaSay("STOKHAR2", "EVRAKSERI='TF' AND EVRAKSIRA='704' AND STOKKODU='S002'"));
            Assert.Equal(1, SunucudaSay("ZIYARET", "EVRAKSERI='TZ' AND EVRAKSIRA='704'"));
            Assert.Equal(1, SunucudaSay("SAYIM", "EVRAKSERI='TS' AND STOKKODU='S003'"));
            Assert.Equal(1, SunucudaSay("IRSALIYEMASTER2", "EVRAKSERI='TD' AND EVRAKSIRA='704'"));
            Assert.Equal(1, SunucudaSay("STOKHAR2", "EVRAKSERI='TD' AND EVRAKSIRA='704' AND STOKKODU='S004'"));
            Assert.Equal(1, SunucudaSay("GPSTABLE", "ZAMAN=704"));
            Assert.Empty(MesajKutusu.Metinler);
        }

        [Fact]
        public void SunucuyaUlasilamayincaGonderimBiterEvrakBekler()
        {
            Hazirla();
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO FATURAMASTER (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,TARIH,AKTARILDI,PLASIYERKODU,EVRAKTIPI) VALUES ('TF','706','C003',GETDATE(),0,'P01','FATURA')");
            // Both the replication URL and the web service URL are redirected to an address where
            // no server answers.
            frmGiris.kullanilacakCesa = "http://127.0.0.1:9/sqlcesa35.dll";
            frmGiris.kullanilacalWS = "http://127.0.0.1:9/ws/service1.asmx";

            // The send gives up on the unreachable server instead of trying again for ever; the invoice waits for the next send.
            Exception hata = null;
            // Runs on a background thread so that a send which never returns cannot hang the test
            // run. An exception thrown on that thread would not reach the assertions, so it is
            // captured here.
            System.Threading.Thread gonderim = new System.Threading.Thread(() =>
            {
                try { new clsIslemler().evrakMasterAktarHepsi("FATURAMASTER", "FATURA", false); }
                catch (Exception e) { hata = e; }
            }) { IsBackground = true };
            gonderim.Start();
            // After a 30-second bound the thread is abandoned and the test fails on bitti, rather
            // than waiting without end.
            bool bitti = gonderim.Join(TimeSpan.FromSeconds(30));
            if (!bitti) gonderim.Abort();
            Assert.True(bitti);
            Assert.Null(hata);
            // The unsent invoice is still marked AKTARILDI=0, ready for the next attempt.
            Assert.Equal(1, Say("SELECT COUNT(*) FROM FATURAMASTER WHERE EVRAKSIRA='706' AND AKTARILDI=0"));
        }

        [Fact]
        public void SirketeSatirAktarimiYarimKalincaHataSoylenir()
        {
            Hazirla();
            string satir = "INSERT INTO STOKHAR (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,STOKKODU,MIKTAR,TARIH,TESLIMTARIHI,ODEMETARIHI,KAYITZAMANI,AKTARILDI,PLASIYERKODU,EVRAKTIPI,ISKONTO4,ISKONTOM,IADEFIYAT,KDVORANI,DOVIZKURU,DOVIZTUTARI,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI)"
                + " VALUES ('TH','708','C003',@p0,1,GETDATE(),GETDATE(),GETDATE(),GETDATE(),0,'P01','FATURA',0,0,0,@p1,1,0,0,0,0,0,0,0)";
            // Two lines of one invoice (TH 708). The first has a VAT rate of 8.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, satir, "S002", 8);
            // The second line's VAT rate was never written.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, satir, "S003", DBNull.Value);

            // Called directly, without the form, to send stock lines to the company server.
            new clsIslemler().evrakDetayAktarHepsiSirkete("STOKHAR", false);

            // The first line went; the transfer stopped at the second, which waits on the device, and says so.
            Assert.Equal(1, SunucudaSay("STOKHAR", "EVRAKSERI='TH' AND EVRAKSIRA='708' AND STOKKODU='S002'"));
            Assert.Equal(1, Say("SELECT COUNT(*) FROM STOKHAR WHERE AKTARILDI=0 AND STOKKODU='S003'"));
            Assert.Contains(MesajKutusu.Metinler, m => m.StartsWith("STOKHAR aktarılırken hata oluştu"));
        }

        [Fact]
        public void SirketeFaturaCariAktarimiSunucuyaUlasamayincaHataSoylenir()
        {
            Ekran.Tikla(Hazirla(), "btnMusteriCek_Click");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO CARIHAREKETLER (MUSTERIKODU,TARIH,EVRAKSERI,EVRAKSIRANO,BORC,PLASIYERKODU,AKTARILDI,GELENMI,EVRAKTIPI) VALUES ('C003',GETDATE(),'TH','709',40,'P01',0,'H','FATURA')");
            // Only the replication URL is redirected. The customer pull above has already happened
            // while the server was reachable.
            frmGiris.kullanilacakCesa = "http://127.0.0.1:9/sqlcesa35.dll";

            new clsIslemler().cariHareketAktarSadeceFaturaSirkete(false);

            // The failed send leaves the invoice's account movement pending and reports the
            // failure by message.
            Assert.Equal(1, Say("SELECT COUNT(*) FROM CARIHAREKETLER WHERE EVRAKSIRANO='709' AND AKTARILDI=0"));
            Assert.Contains(MesajKutusu.Metinler, m => m.StartsWith("Fatura cari hareketleri aktarılırken hata oluştu"));
        }

        [Fact]
        public void ImzaVeFotoFtpIleGonderilir()
        {
            frmAktarma aktarma = Hazirla();
            // Pulling parameters creates the FTP settings row that the next statement rewrites
            // with the port of a local FTP server. That server serves ftpDizin.
            Ekran.Tikla(aktarma, "btnParametreCek_Click");
            string ftpDizin = frmGiris.ceSirketDbYol + "ftp";
            System.IO.Directory.CreateDirectory(ftpDizin);
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "UPDATE FTPPARAMETRELERI SET PORTNUMARASI=@p0", sunucu.FtpBaslat(ftpDizin));
            // Already-sent invoice TF 705, whose signature and photo files are put in the
            // signature folder below.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO FATURAMASTER (EVRAKSERI,EVRAKSIRA,AKTARILDI) VALUES ('TF','705',1)");
            System.IO.Directory.CreateDirectory(frmGiris.norveliaDBDir + "imzalar");
            // Locally the signature is named TF705.gif.GIF. The assertion expects it on the FTP
            // side as TF705.gif, while the photo keeps its name.
            System.IO.File.WriteAllText(frmGiris.norveliaDBDir + "imzalar/TF705.gif.GIF", "imza");
            System.IO.File.WriteAllText(frmGiris.norveliaDBDir + "imzalar/TF705_photo.jpg", "foto");

            // Ticked before the click, since the signature send runs with this box set.
            Ekran.Kontrol<CheckBox>(aktarma, "chkBaglantiDurumu").Checked = true;
            Ekran.Tikla(aktarma, "btnImzaGonder_Click");

            Assert.Equal("imza", System.IO.File.ReadAllText(ftpDizin + "/TF705.gif"));
            Assert.Equal("foto", System.IO.File.ReadAllText(ftpDizin + "/TF705_photo.jpg"));
            // Every sent file is removed from the local folder.
            Assert.Empty(System.IO.Directory.GetFiles(frmGiris.norveliaDBDir + "imzalar"));
        }

        [Fact]
        public void VeritabaniTemizligiSifreyleAcilirAktarilanSiparisleriSiler()
        {
            Ekran.Tikla(Hazirla(), "btnParametreCek_Click");
            // One transferred order (DT 1) and one pending order (DT 2). The delete must keep only
            // the pending one.
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO SIPARISMASTER (EVRAKSERI,EVRAKSIRA,AKTARILDI,EVRAKTIPI) VALUES ('DT','1',1,'SIPARIS')");
            TestVeritabani.Calistir(frmGiris.ceConnStringSirket, "INSERT INTO SIPARISMASTER (EVRAKSERI,EVRAKSIRA,AKTARILDI,EVRAKTIPI) VALUES ('DT','2',0,'SIPARIS')");
            // The "transferred only" box unticked on an earlier opening is ticked again, and so in force.
            frmDbTemizleme onceki = new frmDbTemizleme();
            Ekran.Kontrol<CheckBox>(onceki, "chkAktarmaDurumu").Checked = false;
            Ekran.Tikla(onceki, "checkBox1_CheckStateChanged");
            frmDbTemizleme temizleme = new frmDbTemizleme();
            TextBox sifre = Ekran.Kontrol<TextBox>(temizleme, "txtSifre");
            Button siparisSil = Ekran.Kontrol<Button>(temizleme, "btnSiparisSifirla");

            sifre.Text = "1234";
            // The delete button stays disabled with "1234" and is enabled only once "9999" is
            // entered.
            Assert.False(siparisSil.Enabled);
            sifre.Text = "9999";
            Assert.True(siparisSil.Enabled);
            Ekran.Tikla(temizleme, "btnSiparisSifirla_Click");

            Assert.Equal(1, Say("SELECT COUNT(*) FROM SIPARISMASTER WHERE AKTARILDI=0"));
            Assert.Equal(0, Say("SELECT COUNT(*) FROM SIPARISMASTER WHERE AKTARILDI=1"));
        }

        [Fact]
        public void EvrakSerileriSunucudanCekilirDegistirilirGeriGonderilir()
        {
            Hazirla();
            // Pulls document series from the server. Success is recognised by the "Evrak Bilgileri
            // Yüklendi" message.
            Ekran.Tikla(new frmEvrakSeriCek(), "btnEvrakSeriBilgileriYukle_Click");
            Assert.Contains("Evrak Bilgileri Yüklendi", MesajKutusu.Metinler);
            frmEvrakSerileri seriler = new frmEvrakSerileri();
            // Shown so that the list is filled and the controls respond as they do on screen.
            seriler.Show();
            ListView liste = Ekran.Kontrol<ListView>(seriler, "lvSeriler");
            Assert.True(liste.Items.Count > 0);

            liste.Items[0].Selected = true;
            // The first series gets serial "z" and number 706. The check below matches it as 'Z'.
            Ekran.Kontrol<TextBox>(seriler, "txtEvrakSeri").Text = "z";
            Ekran.Kontrol<TextBox>(seriler, "txtEvrakSira").Text = "706";
            Ekran.Tikla(seriler, "btnKaydet_Click");
            seriler.Close();
            // Sends the changed series back to the server, where it must appear in FISNO under
            // salesperson P01.
            clsIslemler.evrakSerileriGuncelle();

            Assert.Equal(1, Say("SELECT COUNT(*) FROM EVRAKSERITAKIP WHERE EVRAKSERI='Z' AND EVRAKSIRA='706'"));
            Assert.Equal(1, SunucudaSay("FISNO", "EVRAKSERI='Z' AND EVRAKSIRA='706' AND KULLANICIKODU='P01'"));
        }
    }
}
