/*
 * Deletes, sends and closes the current document, and keeps shared form state in step with the
 * controls. kayitliEvragiSil reads the document's detail rows and deletes them one by one, giving
 * stock back to the van for invoices and dispatch notes. It then deletes the header and account
 * rows that match evrakTipi. The delete button and the Closing handler both call it with a new
 * connection and report a partial delete if it throws. The send button pushes lines, headers,
 * signatures, GPS, visits and account movements through clsIslemler, then locks the document
 * against edits. The remaining handlers set flags such as ustuneEkle, miktarOtomatikBirOlsunmu,
 * the discount fields and the frmGiris connection targets from checkboxes and combos.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


using System.Data.SqlServerCe;


namespace TorbeLix
{
    public partial class frmSiparisYeni : Form
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a '...' SQL literal, and turns
        /// null into an empty string. Example: A'B becomes A''B.
        /// </summary>
        static string tirnakKacir(string deger)
        {
            if (deger == null)
            {
                return "";
            }

            return deger.Replace("'", "''");
        }

        /// <summary>
        /// Deletes the saved document: each line, giving its stock back to the van, then its header
        /// and account rows. A failed delete throws, so the caller shows it.
        /// </summary>
        void kayitliEvragiSil(SqlCeConnection ceConn)
        {
            // The connection is open only while the detail rows are read. The header deletes below
            // run through clsIslemler.sqlCalistir after it is closed.
            ceConn.Open();

            // Lines are matched on series, number, buy/sell type, document type and the
            // normal/return flag. Series and number come from the evrakSeri and evrakSira fields
            // here, but the header deletes below read them from the text boxes.
            SqlCeCommand ceComm1 = new SqlCeCommand("SELECT * FROM " + tabloDetay +
                                                                   " WHERE EVRAKSERI='" + tirnakKacir(evrakSeri) + "' AND EVRAKSIRA='" + tirnakKacir(evrakSira) + "'" +
                                                                   " AND TIPI='" + alisSatisTipi + "' AND EVRAKTIPI='" + evrakTipi + "'" +
                                                                   " AND NORMALIADE='" + normalIade + "'", ceConn);
            SqlCeDataReader dr1 = ceComm1.ExecuteReader();
            double miktar;
            while (dr1.Read())
            {
                // sqlCalistir tells a failed delete only by its result; the line's stock goes
                // back to the van only once the line is gone.
                if (!clsIslemler.sqlCalistir("DELETE FROM " + tabloDetay + " WHERE ID='" + tirnakKacir(dr1["ID"].ToString()) + "'", false))
                {
                    throw new Exception("Evrak satırı silinemedi.");
                }

                // Only invoices and dispatch notes move van stock. Order lines are deleted without
                // any stock change.
                if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
                {
                    miktar = 0;
                    // When a header exists, a sale line's quantity is added back to the current
                    // van stock and a purchase line's is taken off. Example: stock 10 and line
                    // quantity 3 give 13 for SATIS and 7 otherwise.
                    if (clsEvrakTek.evrakMasterVarmi(evrakSeri, evrakSira, musteriKodu, evrakTipi, alisSatisTipi, tabloMaster, tabloDetay) == true)
                    {
                        if (alisSatisTipi == "SATIS")
                        {
                            miktar = clsEvraklar.aracStokMiktari(dr1["STOKKODU"].ToString(), dr1["DEPOKODU"].ToString()) + double.Parse(dr1["MIKTAR"].ToString());
                        }
                        else
                        {
                            miktar = clsEvraklar.aracStokMiktari(dr1["STOKKODU"].ToString(), dr1["DEPOKODU"].ToString()) - double.Parse(dr1["MIKTAR"].ToString());
                        }
                    }
                    else
                    {
                        // With no header, miktar is just the current van stock, and the call below
                        // is still made with it.
                        miktar = clsEvraklar.aracStokMiktari(dr1["STOKKODU"].ToString(), dr1["DEPOKODU"].ToString());
                    }

                    // The recomputed total is passed together with the line's own quantity, depot
                    // and BIREBIR value taken from the same row.
                    clsEvrakTek.aracStokgundanDusYadaEkle(dr1["STOKKODU"].ToString(), miktar, dr1["DEPOKODU"].ToString(), dr1["BIREBIR"].ToString(),
                                                normalIade, alisSatisTipi, double.Parse(dr1["MIKTAR"].ToString()), double.Parse(dr1["MIKTAR"].ToString()), true, double.Parse(dr1["MIKTAR"].ToString()), evrakTipi);
                }
            }
            // The reader is closed before the connection, because an open reader keeps the
            // connection busy.
            dr1.Close();

            ceConn.Close();

            // Each result is combined with a non-short-circuit &=, so every delete still runs
            // after an earlier one fails, and a failure is reported once at the end.
            bool silindi = true;
            // A FATURA always removes its account movements. An IRSALIYE removes them only when
            // irsaliyeCariyeIslensin is "1". This branch clears both IRSALIYEMASTER and
            // FATURAMASTER because sending an invoice also writes to IRSALIYEMASTER.
            if (evrakTipi == "FATURA" || (evrakTipi == "IRSALIYE" && frmGiris.irsaliyeCariyeIslensin == "1"))
            {
                silindi &= clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI='" + tirnakKacir(txtEvrakSeri.Text) + "'" +
                                        " AND EVRAKSIRANO='" + tirnakKacir(txtEvrakSira.Text) + "' AND NORMALIADE='" + normalIade + "'" +
                                        " AND EVRAKTIPI='" + evrakTipi + "'", false);


                // Collection movements stored under the same series and number are removed
                // together with the document's own movement.
                silindi &= clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI='" + tirnakKacir(txtEvrakSeri.Text) + "'" +
                                        " AND EVRAKSIRANO='" + tirnakKacir(txtEvrakSira.Text) + "' AND NORMALIADE='" + normalIade + "'" +
                                        " AND EVRAKTIPI='TAHSILAT'", false);

                silindi &= clsIslemler.sqlCalistir("DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI='" + tirnakKacir(txtEvrakSeri.Text) + "'" +
                                        " AND EVRAKSIRA='" + tirnakKacir(txtEvrakSira.Text) + "' AND NORMALIADE='" + normalIade + "'" +
                                        " AND TIPI='" + alisSatisTipi + "' AND EVRAKTIPI='" + evrakTipi + "'", false);
                silindi &= clsIslemler.sqlCalistir("DELETE FROM FATURAMASTER WHERE EVRAKSERI='" + tirnakKacir(txtEvrakSeri.Text) + "'" +
                                        " AND EVRAKSIRA='" + tirnakKacir(txtEvrakSira.Text) + "' AND NORMALIADE='" + normalIade + "'" +
                                        " AND TIPI='" + alisSatisTipi + "' AND EVRAKTIPI='" + evrakTipi + "'", false);
            }
            else if (evrakTipi == "IRSALIYE" && frmGiris.irsaliyeCariyeIslensin == "0")
            {
                silindi &= clsIslemler.sqlCalistir("DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI='" + tirnakKacir(txtEvrakSeri.Text) + "'" +
                                    " AND EVRAKSIRA='" + tirnakKacir(txtEvrakSira.Text) + "' AND NORMALIADE='" + normalIade + "'" +
                                    " AND TIPI='" + alisSatisTipi + "' AND EVRAKTIPI='" + evrakTipi + "'", false);

                silindi &= clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI='" + tirnakKacir(txtEvrakSeri.Text) + "'" +
                                        " AND EVRAKSIRANO='" + tirnakKacir(txtEvrakSira.Text) + "' AND NORMALIADE='" + normalIade + "'" +
                                        " AND EVRAKTIPI='TAHSILAT'", false);
            }
            else if (evrakTipi == "SIPARIS")
            {
                // An order keeps its header in SIPARISMASTER and has no stock or account effect of
                // its own, so only the header and its collections are deleted.
                silindi &= clsIslemler.sqlCalistir("DELETE FROM SIPARISMASTER WHERE EVRAKSERI='" + tirnakKacir(txtEvrakSeri.Text) + "'" +
                                    " AND EVRAKSIRA='" + tirnakKacir(txtEvrakSira.Text) + "' AND NORMALIADE='" + normalIade + "'" +
                                    " AND TIPI='" + alisSatisTipi + "' AND EVRAKTIPI='" + evrakTipi + "'", false);

                silindi &= clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI='" + tirnakKacir(txtEvrakSeri.Text) + "'" +
                                        " AND EVRAKSIRANO='" + tirnakKacir(txtEvrakSira.Text) + "' AND NORMALIADE='" + normalIade + "'" +
                                        " AND EVRAKTIPI='TAHSILAT'", false);
            }
            // If evrakTipi matches no branch, silindi stays true and only the lines are removed.
            if (!silindi)
            {
                // The lines are already gone by this point, which is why callers word their
                // message as a possible partial delete.
                throw new Exception("Evrak başlığı ya da cari hareketleri silinemedi.");
            }
        }

        /// <summary>
        /// A saved document needs the satisIptal permission and a confirmation that defaults to No.
        /// An unsaved one only has its basket cleared.
        /// </summary>
        void btnEvrakSil_Click(object sender, EventArgs e)
        {
            if (evrakKaydedildiMi == true)
            {
                if (PlasiyerBilgileri.satisIptal == true)
                {
                    if (MessageBox.Show("Evrağı silmek istediğinizden eminmisiniz ?\nKaydedilmiş evrak tamamen silinecektir.", "Soru"
                                                , MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // A new connection is created for each delete. The catch block closes it
                        // because the exception may be thrown while it is still open.
                        SqlCeConnection ceConn = new SqlCeConnection(frmGiris.ceConnStringSirket);

                        try
                        {
                            kayitliEvragiSil(ceConn);

                            // evrakKaydedildiMi is still true here, so the Closing handler does
                            // not ask to delete again.
                            Close();

                        }
                        catch (Exception ee)
                        {
                            ceConn.Close();
                            MessageBox.Show("Evrak silinirken hata oluştu, evrak kısmen silinmiş olabilir.\n" + ee.Message, "Hata"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        }

                    }
                }
                else
                {
                    MessageBox.Show("Üzgünüm.. evrak silmek için yetkiniz yok.", "Uyarı"
                                                , MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                if (MessageBox.Show("Evrak temizlensin mi ?", "Soru"
                                                , MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    // The basket table is emptied and bound again, then totals are recalculated
                    // from the now-empty rows.
                    ds.Tables["STOKHAR"].Clear();
                    dgSepet.DataSource = ds.Tables["STOKHAR"];
                    
                    siparisToplamlariHesapla();
                }
            }
        }

        void btnEvrakGonder_Click(object sender, EventArgs e)
        {
            clsIslemler islem = new clsIslemler();

            // baglantiVarmi receives the remote/local checkbox, so the connection check follows
            // the target chosen in chkBaglantiDurumu_CheckStateChanged.
            if (islem.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
            {
                // Only a saved document that has not been sent yet is transferred, so pressing the
                // button twice sends nothing the second time.
                if (evrakSistemeAktarildimi == false && evrakKaydedildiMi == true)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    panel4.Enabled = false;
                    btnEvrakKapat.Enabled = false;
                    // Detail rows are sent before headers. An invoice header is also sent from
                    // IRSALIYEMASTER, matching the two header tables cleared in kayitliEvragiSil.
                    islem.evrakDetayAktarHepsi(tabloDetay, false);
                    islem.evrakMasterAktarHepsi(tabloMaster, evrakTipi, false);
                    if (evrakTipi == "FATURA")
                    {
                        islem.evrakMasterAktarHepsi("IRSALIYEMASTER", evrakTipi, false);
                    }
                    islem.imzalariFtpIleGonder(tabloMaster, chkBaglantiDurumu.Checked);
                    islem.gpsGonder();
                    clsIslemler.evrakSerileriGuncelle();
                    islem.ziyaterAktarHepsi();
                    islem.ziyaret2AktarHepsi();
                    islem.cariHareketAktarHepsi(false);
                    
                    // Once the document is marked as sent, saving and deleting are disabled and
                    // only printing stays available.
                    evrakSistemeAktarildimi = true;

                    btnEvrakKaydet.Enabled = false;
                    btnEvrakYazdir.Enabled = true;
                    btnEvrakSil.Enabled = false;

                    Cursor.Current = Cursors.Default;
                    btnEvrakKapat.Enabled = true;
                    panel4.Visible = false;
                }
            }
        }

        private void tabPage5_Click(object sender, EventArgs e)
        {

        }

        

        /// <summary>
        /// The series is stored on every keystroke. Longer than 6 characters, for example
        /// "ABCDEFG", sends the user back to the first tab with the text selected for retyping.
        /// </summary>
        private void txtEvrakSeri_TextChanged(object sender, EventArgs e)
        {
            evrakSeri = txtEvrakSeri.Text;
            if (evrakSeri.Length > 6)
            {
                tcAna.SelectedIndex = 0;
                txtEvrakSeri.SelectAll();
                txtEvrakSeri.Focus();
            }
        }

        private void chkAnaBirim_CheckStateChanged(object sender, EventArgs e)
        {
            // Messages appear only when ilkAcilismi is false. Focus returns to the search box
            // either way.
            if (ilkAcilismi == false)
            {
                if (chkAnaBirim.Checked)
                {
                    MessageBox.Show("Eklediğiniz Ürünler Ana Birimi Esas alınarak eklenecektir.");
                }
                else
                {
                    MessageBox.Show("Eklediğiniz Ürünler Seçitiğiniz Birim Esas alınarak eklenecektir.");
                }
            }

            txtStokAra.Focus();
        }

        private void chkUzerineEklensin_CheckStateChanged(object sender, EventArgs e)
        {
            if (ilkAcilismi == false)
            {
                if (chkUzerineEklensin.Checked)
                {
                    MessageBox.Show("Eklediğiniz ürünler Üzerine eklenecektir.");
                    // txtStokAra_KeyDown sets ustuneEkle again on every key, so the value set here
                    // lasts only until the next search key.
                    ustuneEkle = true;
                }
                else
                {
                    ustuneEkle = false;
                    MessageBox.Show("Eklediğiniz ürünler tek tek satır satır eklenecektir.");
                }
            }

            txtStokAra.Focus();
        }

        /// <summary>
        /// After the form closes, the document identity and flags are cleared so the next document
        /// starts empty, with resmiGayriResmi back to "1".
        /// </summary>
        private void frmSiparisYeni_Closed(object sender, EventArgs e)
        {
            imzaAtildimi = false;
            ozelKodKullan = false;
            eFaturMusterisimi = 0;
            plasiyerIskontosuUygulandimi = false;
            musteriKodu = "";
            evrakSeri = "";
            evrakSira = "";
            evrakTipi = "";
            resmiGayriResmi = "1";
            gelenEvrakSeri = "";
            gelenEvrakSira = "";
        }

        private void btnImza_Click(object sender, EventArgs e)
        {
            // The signature form reads the document identity from these fields, so they must be
            // set before it is constructed and shown modally.
            frmImza.musteriKodu = musteriKodu;
            frmImza.normalIade = normalIade;
            frmImza.evrakTipi = evrakTipi;
            frmImza.evrakSeri = evrakSeri;
            frmImza.evrakSira = evrakSira;
            frmImza.formAdi = "frmSiparisYeni";
            frmImza frm = new frmImza();
            frm.ShowDialog();
        }

        private void frmSiparisYeni_Activated(object sender, EventArgs e)
        {
            // This runs again when the modal signature dialog returns. Once imzaAtildimi is true,
            // printing is enabled.
            if (imzaAtildimi == true)
            {
                btnEvrakYazdir.Enabled = true;
            }
        }


        /// <summary>
        /// Returns sayi spaces, built one at a time. Zero or a negative count gives "", and 3 gives
        /// "   ".
        /// </summary>
        string bosluk(int sayi)
        {
            string donen = "";

            for (int i = 1; i <= sayi; i++)
            {
                donen = donen + " ";
            }

            return donen;
        }

        private void lblMusteriUnvan_ParentChanged(object sender, EventArgs e)
        {

        }

        private void frmSiparisYeni_Closing(object sender, CancelEventArgs e)
        {
            // A document that came in with a series and is still unsaved is saved first. If that
            // save sets evrakKaydedildiMi, the delete prompt below is skipped.
            if (gelenEvrakSeri != "" && evrakKaydedildiMi == false)
            {
                btnEvrakKaydet_Click(sender, e);
            }
            // Kaydedilmemiş ise silme işlemi uygulansın.
            if (evrakKaydedildiMi == false)
            {
                // OK deletes whatever was stored for the unsaved document. Cancel keeps the form
                // open.
                if (MessageBox.Show("Kaydedilmiş evrak tamamen silinecektir.", "Soru"
                                                , MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    SqlCeConnection ceConn = new SqlCeConnection(frmGiris.ceConnStringSirket);

                    try
                    {
                        kayitliEvragiSil(ceConn);

                        Close();

                    }
                    catch (Exception ee)
                    {
                        ceConn.Close();
                        MessageBox.Show("Evrak silinirken hata oluştu, evrak kısmen silinmiş olabilir.\n" + ee.Message, "Hata"
                                            , MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        // The form stays open with the document's state, so closing it again
                        // retries the delete.
                        e.Cancel = true;
                        return;
                    }

                    evrakKaydedildiMi = false;
                    // The chained assignment sets all six fields to "", so no document identity is
                    // left for the Closed handler or the next form.
                    girisCikisTipi = normalIade = gelenMusteriKodu = evrakTipi = evrakSira = evrakSeri = "";
                    resmiGayriResmi = "1";
                    imzaAtildimi = false;
                    plasiyerIskontosuUygulandimi = false;
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        private void chkBaglantiDurumu_CheckStateChanged(object sender, EventArgs e)
        {
            // The chosen database and web-service address are kept in frmGiris fields, not on this
            // form.
            if (chkBaglantiDurumu.Checked)
            {
                frmGiris.kullanilacakCesa = frmGiris.uzakCesa;
                frmGiris.kullanilacalWS = frmGiris.WebServisUrlDis;
            }
            else
            {
                frmGiris.kullanilacakCesa = frmGiris.localCesa;
                frmGiris.kullanilacalWS = frmGiris.WebServisUrlIc;
            }
        }

        private void cmbBirim_LostFocus(object sender, EventArgs e)
        {
            
        }

        private void label1_ParentChanged(object sender, EventArgs e)
        {

        }

        private void txtFiyat_KeyPress(object sender, KeyPressEventArgs e)
        {

        }

        private void cmbYazdirmaTipi_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void txtFiyat_TextChanged(object sender, EventArgs e)
        {
            try
            {
                // With VAT included, the net price is price / (1 + VAT/100). Example: 118 with VAT
                // 18 gives 100. Any parse failure copies the typed text unchanged.
                if (chkKdvDahil.Checked)
                {
                    txtFiyatKdvSizHesaplanan.Text = (float.Parse(txtFiyat.Text) / (1 + float.Parse(txtKDV.Text) / 100)).ToString();
                }
                else
                {
                    txtFiyatKdvSizHesaplanan.Text = float.Parse(txtFiyat.Text).ToString();
                }
            }
            catch
            {
                txtFiyatKdvSizHesaplanan.Text = txtFiyat.Text;
            }
        }

        private void cbSeriOkuma_CheckStateChanged(object sender, EventArgs e)
        {
            // txtStokAra_KeyDown sets miktarOtomatikBirOlsunmu again on each search: true for
            // normal text, false for weighed barcodes.
            if (cbSeriOkuma.Checked)
            {
                miktarOtomatikBirOlsunmu = true;
                MessageBox.Show("Seri okuma Aktif");
            }
            else
            {
                miktarOtomatikBirOlsunmu = false;
                MessageBox.Show("Seri okuma Kapalı");
            }

            txtStokAra.Focus();
        }

        private void txtSatirAciklama_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Enter)
            {
                // An empty or non-numeric quantity counts as 0, so Enter moves to the price box
                // instead of adding a line.
                double satirMiktar = 0;
                try
                {
                    satirMiktar = double.Parse(txtMiktar.Text);
                }
                catch (FormatException)
                {
                    satirMiktar = 0;
                }

                if (satirMiktar > 0)
                {
                    btnEkle_Click(sender, e);
                    e.Handled = true;
                }
                else
                {
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    e.Handled = true;
                }
            }
        }

        private void txtBireBirBarkod1_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txtBireBirBarkod2_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

      

     
        private void chkEksilt_CheckStateChanged(object sender, EventArgs e)
        {
            // Focus goes back to the search box before the message box opens.
            txtStokAra.Focus();

            if (chkEksilt.Checked)
            {
                MessageBox.Show("Okutulan Ürünler Eksiltilecektir.");
            }
            else
            {
                MessageBox.Show("Okutulan Ürünler Eklenecektir.");
            }
        }

       




        private void cmbOdemeTipi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The applied flag and the customer-loaded flag are cleared on every payment type
            // change, so the discounts are worked out again.
            plasiyerIskontosuUygulandimi = false;

            musteriBilgileriYuklendimi = false;

            // Mandatory salesperson discounts apply only to normal sales. Each payment type has
            // its own flag and three rates: NAKIT uses 1–3, KREDIKARTI uses 4–6 and ALVER uses
            // 7–9. Example: KREDIKARTI with iskontoZorunlu2 set to 1 fills the boxes with iskonto4
            // to iskonto6. A type whose flag is 0 leaves the boxes with their earlier text.
            if ((PlasiyerBilgileri.iskontoZorunlu == 1 || PlasiyerBilgileri.iskontoZorunlu2 == 1 || PlasiyerBilgileri.iskontoZorunlu3 == 1)
                && alisSatisTipi == "SATIS" && normalIade == "NORMAL")
            {
                if (PlasiyerBilgileri.iskontoyaMudahale == true)
                {
                    txtPlsIsk1.ReadOnly = false;
                    txtPlsIsk2.ReadOnly = false;
                    txtPlsIsk3.ReadOnly = false;
                }
                else
                {
                    txtPlsIsk1.ReadOnly = true;
                    txtPlsIsk2.ReadOnly = true;
                    txtPlsIsk3.ReadOnly = true;
                }

                if (cmbOdemeTipi.Text == "NAKIT" && PlasiyerBilgileri.iskontoZorunlu == 1)
                {
                    txtPlsIsk1.Text = PlasiyerBilgileri.iskonto1.ToString();
                    txtPlsIsk2.Text = PlasiyerBilgileri.iskonto2.ToString();
                    txtPlsIsk3.Text = PlasiyerBilgileri.iskonto3.ToString();
                }
                else if (cmbOdemeTipi.Text == "KREDIKARTI" && PlasiyerBilgileri.iskontoZorunlu2 == 1)
                {
                    txtPlsIsk1.Text = PlasiyerBilgileri.iskonto4.ToString();
                    txtPlsIsk2.Text = PlasiyerBilgileri.iskonto5.ToString();
                    txtPlsIsk3.Text = PlasiyerBilgileri.iskonto6.ToString();
                }
                else if (cmbOdemeTipi.Text == "ALVER" && PlasiyerBilgileri.iskontoZorunlu3 == 1)
                {
                    txtPlsIsk1.Text = PlasiyerBilgileri.iskonto7.ToString();
                    txtPlsIsk2.Text = PlasiyerBilgileri.iskonto8.ToString();
                    txtPlsIsk3.Text = PlasiyerBilgileri.iskonto9.ToString();
                }
            }
            else
            {
                // Outside the mandatory case, the three boxes are locked and set to "0".
                plasiyerIskontosuUygulandimi = false;

                    txtPlsIsk1.ReadOnly = true;
                    txtPlsIsk2.ReadOnly = true;
                    txtPlsIsk3.ReadOnly = true;

                    txtPlsIsk1.Text = "0";
                    txtPlsIsk2.Text = "0";
                    txtPlsIsk3.Text = "0";
                
            }

            plasiyerIskontosuUygulandimi = false;
        }

        private void cmbAdresler_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The address of the selected MyComboItem is shown from its Value3.
            lblSevkAdres.Text = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value3;
        }

        private void cmbIadeSebebi_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The return reason becomes the line note unless the "SECINIZ" placeholder or nothing
            // is chosen.
            if (cmbIadeSebebi.Text != "SECINIZ" && cmbIadeSebebi.Text != "")
            {
                txtSatirAciklama.Text = cmbIadeSebebi.Text;
            }
        }

        private void txtStokAra_KeyPress(object sender, KeyPressEventArgs e)
        {
            // On the CN50 terminal model, a carriage return typed in the search box is passed on
            // to txtStokAra_KeyDown as an Enter key, so the same search runs.
            if (PlasiyerBilgileri.terminalModeli == PlasiyerBilgileri.terminalModelleri.CN50)
            {
                if (e.KeyChar == 13)
                {
                    txtStokAra_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                }
            }
        }
    }
}
