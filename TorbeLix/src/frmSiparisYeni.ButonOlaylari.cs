/*
 * Event handlers for the buttons and controls of the frmSiparisYeni form. Other forms get their
 * input through static fields that are set before the form is created and shown as a modal dialog.
 * Secondary buttons forward to the primary handlers. A web service is asked for the quantity of a
 * stock item in a warehouse. Receipt printing is sent to the print routine that matches the
 * configured printer type.
 */
namespace TorbeLix
{
    using System;
    using System.Net.Sockets;
    using System.Web.Services.Protocols;
    using System.Windows.Forms;

    public partial class frmSiparisYeni
    {
        #region Genel Ödemeler
        private void tcUst_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The collection form gets its values through static fields, so they are set before the
        /// instance is created. The grand total is read with double.Parse, which throws if
        /// txtGenelToplam is empty or not a number in the current culture.
        /// </summary>
        private void btnTahsilatAl_Click(object sender, EventArgs e)
        {
            TorbeLix.frmTahsilat.ozelKodKullan = ozelKodKullan;
            TorbeLix.frmTahsilat.evrakTipi = "TAHSILAT";
            TorbeLix.frmTahsilat.tipi = "ALIS";
            TorbeLix.frmTahsilat.musteriKodu = musteriKodu;
            TorbeLix.frmTahsilat.faturaTutari = double.Parse(this.txtGenelToplam.Text);
            TorbeLix.frmTahsilat f = new TorbeLix.frmTahsilat();
            f.ShowDialog();
            f = null;
        }

        /// <summary>
        /// The customer code goes through a static field of the detail form before that form is
        /// shown modally.
        /// </summary>
        void btnEkstre_Click(object sender, System.EventArgs e)
        {

            TorbeLix.frmMusteriDetay.musteriKodu = musteriKodu;
            TorbeLix.frmMusteriDetay f = new TorbeLix.frmMusteriDetay();
            f.ShowDialog();
        }


        /// <summary>
        /// Runs the same logic as the main close button.
        /// </summary>
        private void btnKapat2_Click(object sender, System.EventArgs e)
        {
            btnEvrakKapat_Click(sender, e);
        }

        /// <summary>
        /// Selects the first tab of tcUrun and then runs the primary edit handler.
        /// </summary>
        private void btnDuzenle2_Click(object sender, System.EventArgs e)
        {
            tcUrun.SelectedIndex = 0;
            btnDuzenle_Click(sender, e);
        }

        /// <summary>
        /// Selects the first tab of tcUrun and then runs the primary delete handler.
        /// </summary>
        private void btnSil2_Click(object sender, System.EventArgs e)
        {
            tcUrun.SelectedIndex = 0;
            btnSil_Click(sender, e);
        }
        #endregion
        #region Yardımcı Fonksiyonlar

        /// <summary>
        /// When no stock code has been entered, focus moves to the product grid instead of staying
        /// on the quantity field.
        /// </summary>
        private void txtMiktar_LostFocus(object sender, EventArgs e)
        {
            if (this.txtStokKodu.Text == "")
            {
                this.dgUrunListesi.Focus();
            }
        }

        /// <summary>
        /// Works only when the trade system is LOGO and a stock code is filled in; in every other
        /// case the click does nothing. The connection checkbox picks the external web service URL
        /// when checked and the internal one when unchecked. Both branches test the connection
        /// before they ask for the quantity in kullanilacakDepoKodu.
        /// </summary>
        private void btnDP_Click(object sender, System.EventArgs e)
        {
            if (frmGiris.ticariSistem == "LOGO")
            {
                if (this.txtStokKodu.Text != "")
                {
                    if (this.chkBaglantiDurumu.Checked == true)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        TorbeLix.WS.Service1 ws = new TorbeLix.WS.Service1();
                        ws.Url = frmGiris.WebServisUrlDis;

                        // A failed connection test or a failed web call only shows a message,
                        // and the cursor is reset in every case.
                        try
                        {
                            if (ws.baglantiTesti() == true)
                            {
                                float miktar = ws.logoDepodakiMiktar(TicariSistem.db, TicariSistem.sirketDonemi, TicariSistem.calismaDonemi, kullanilacakDepoKodu, this.txtStokKodu.Text);
                                string sMiktar = miktar.ToString();
                                // Replaces the plain ToString result with five fixed decimals and
                                // group separators. For example, 1234.5 is shown as 1,234.50000,
                                // with separators from the current culture.
                                sMiktar = String.Format("{0:#,##0.00000}", miktar);
                                MessageBox.Show("Depodaki Miktar: " + sMiktar);
                                ws = null;
                            }
                            else
                            {
                                MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        finally
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }
                    }
                    else if (this.chkBaglantiDurumu.Checked == false)
                    {
                        System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                        TorbeLix.WS.Service1 ws = new TorbeLix.WS.Service1();
                        ws.Url = frmGiris.WebServisUrlIc;

                        try
                        {
                            if (ws.baglantiTesti() == true)
                            {
                                // Turns the float returned by the service into a string, and the
                                // next line parses it back with float.Parse before formatting.
                                // Both steps use the current culture.
                                string sMiktar = ws.logoDepodakiMiktar(TicariSistem.db, TicariSistem.sirketDonemi, TicariSistem.calismaDonemi, kullanilacakDepoKodu, this.txtStokKodu.Text).ToString();
                                sMiktar = String.Format("{0:#,##0.00000}", float.Parse(sMiktar));
                                MessageBox.Show("Depodaki Miktar: " + sMiktar);
                            }
                            else
                            {
                                MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                            }
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                        finally
                        {
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                        }
                    }
                }
            }
        }
        #endregion

        private void txtStokAra_TextChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Entering the quantity field turns stock search back on.
        /// </summary>
        private void txtMiktar_GotFocus(object sender, EventArgs e)
        {
            this.txtStokAra.Enabled = true;
        }

        private void cmbSablon_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        #region Fisi Yazdırma
        /// <summary>
        /// The button stays disabled while the print call runs, so a second tap cannot start
        /// another print. ZEBRAMZ320 and any printer type not listed here use the same FisYazdir
        /// routine.
        /// </summary>
        private void btnFisYazdir_Click(object sender, System.EventArgs e)
        {
            btnFisYazdir.Enabled = false;

            if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ZEBRAMZ320)
            {
                clsYazdir.FisYazdir(tabloMaster, tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.WOOSIM)
            {
                clsYazdir.FisYazdirWoosim(tabloMaster, tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.QSPRINTER)
            {
                clsYazdir.FisYazdirQRPrinter(tabloMaster, tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);
            }
            else
            {
                clsYazdir.FisYazdir(tabloMaster, tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);
            }


            btnFisYazdir.Enabled = true;
        }
        #endregion

        /// <summary>
        /// Every toggle shows a message that tells whether search now matches names that start with
        /// the typed text or names that contain it.
        /// </summary>
        private void chkSadeceAdiIleBaslayanAra_CheckStateChanged(object sender, EventArgs e)
        {
            if(this.chkSadeceAdiIleBaslayanAra.Checked)
            {
                MessageBox.Show("Arama Yazdığınız kelime ile başlayan şeklinde olacaktır.");
            }
            else
            {
                MessageBox.Show("Arama içinde geçen şeklinde olacaktır.");
            }
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then passes the call to
        /// the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
