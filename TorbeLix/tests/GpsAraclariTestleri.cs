/*
 * Tests the GPS tools. A bash stub writes receiver sentences to a temporary file that serves as
 * the port, the settings screen saves that port, and the viewer works out position and satellite
 * count from what it reads. It also checks that a device-specific code unlocks the tools, and that
 * the task manager lists a started sleep process and ends it. The stub process and any changed
 * static code are stopped or put back in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ToolHelpApi;
using Xunit;

namespace TorbeLix.Tests
{
    public class GpsAraclariTestleri
    {
        [Fact]
        public void GpsIzleyiciAlicininCumlelerindenKonumHesaplar()
        {
            // A new name on each run keeps runs from sharing one port file.
            string port = Path.Combine(Path.GetTempPath(), "gps-" + Guid.NewGuid().ToString("N"));
            string alici = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/GPS/gps.sh"));
            Process surec = Process.Start(new ProcessStartInfo("bash", "\"" + alici + "\" " + port) { UseShellExecute = false });
            // Waits up to 50 × 100 ms = 5 s for the stub to create the file, and carries on even
            // if it does not appear.
            for (int i = 0; i < 50 && !File.Exists(port); i++)
            {
                Thread.Sleep(100);
            }
            try
            {
                frmGPSGiris giris = new frmGPSGiris();
                giris.Show();
                // 535353 is the value the other test restores to frmGiris.gpsSifre.
                Ekran.Kontrol<TextBox>(giris, "txtSifre").Text = "535353";
                Assert.True(Ekran.Kontrol<Button>(giris, "btnGPSIzleyici").Visible);

                // Returning true only stops the timer, so btnKaydet_Click must close the settings
                // screen itself for the click that opens it to return.
                Ekran.Acilinca<frmGPSAyar>(ayar =>
                {
                    Ekran.Kontrol<ComboBox>(ayar, "cmbGpsTipi").SelectedItem = "STANDART";
                    Ekran.Kontrol<ComboBox>(ayar, "cmbPort").Text = port;
                    Ekran.Tikla(ayar, "btnKaydet_Click");
                    return true;
                });
                Ekran.Tikla(giris, "btnGPSAyar_Click");
                Assert.Equal(port, frmGiris.navigasyonPortNo);

                // The viewer is hidden once it shows a fix; it goes on reading, and a second click brings it back.
                frmGPS izleyici = null;
                Ekran.Acilinca<frmGPS>(gps =>
                {
                    izleyici = gps;
                    // While no satellite is reported it returns false and waits for the next tick.
                    // After 10 s Acilinca closes the viewer instead.
                    if (Ekran.Kontrol<TextBox>(gps, "txtUyduSayisi").Text == "0")
                    {
                        return false;
                    }
                    // Hiding the viewer ends its modal loop, so the click that opened it returns.
                    Ekran.Tikla(gps, "btnGizle_Click");
                    return true;
                });
                Ekran.Tikla(giris, "btnGPSIzleyici_Click");
                Assert.Equal("41.012000", frmGPS.okunanEnlem);
                Assert.Equal("28.980667", frmGPS.okunanBoylam);
                Assert.Equal("8", frmGPS.bulunanUyduSayisi);
                // The flag stays true while the viewer is hidden.
                Assert.True(frmGPS.formAcikmi);
                Ekran.Tikla(giris, "btnGPSIzleyici_Click");
                // Pumps messages for up to 40 × 50 ms = 2 s until the viewer is visible again.
                for (int i = 0; i < 40 && !izleyici.Visible; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                Assert.True(izleyici.Visible);
                izleyici.Close();
                // Closing the viewer clears the flag.
                Assert.False(frmGPS.formAcikmi);
                giris.Close();
            }
            finally
            {
                // The stub is ended even when an assert fails.
                surec.Kill();
            }
        }

        [Fact]
        public void GpsAraclariCihazinKendiKoduylaAcilir()
        {
            // The code is static, so the finally block restores 535353 for other tests.
            frmGiris.gpsSifre = "2468";
            try
            {
                frmGPSGiris giris = new frmGPSGiris();
                giris.Show();
                Ekran.Kontrol<TextBox>(giris, "txtSifre").Text = "2468";
                Assert.True(Ekran.Kontrol<Button>(giris, "btnGPSAyar").Visible);
                giris.Close();
            }
            finally
            {
                frmGiris.gpsSifre = "535353";
            }
        }

        [Fact]
        public void GorevYoneticisiSureciListelerVeSonlandirir()
        {
            Process uyuyan = Process.Start(new ProcessStartInfo("sleep", "60") { UseShellExecute = false });
            frmTaskManager yonetici = new frmTaskManager();
            ListBox liste = Ekran.Kontrol<ListBox>(yonetici, "procList");
            List<ProcEntry> surecler = Ekran.Kontrol<List<ProcEntry>>(yonetici, "list_");
            // The list box and list_ are kept in the same order, so the index into list_ names the
            // row. If the process is not listed the index is -1, and reading Items throws.
            int sira = surecler.FindIndex(p => p.ID == (uint)uyuyan.Id);
            Assert.Equal("sleep", liste.Items[sira]);

            liste.SelectedIndex = sira;
            Ekran.Tikla(yonetici, "btKill_Click");
            Assert.True(uyuyan.WaitForExit(5000));
            Ekran.Tikla(yonetici, "btRefresh_Click");
            // surecler is the list read before the refresh, so this passes only if btRefresh_Click
            // updates that same list.
            Assert.DoesNotContain(surecler, p => p.ID == (uint)uyuyan.Id);
        }
    }
}
