/*
 * Looks up a unit price for the item being entered on the new order form and loads the unit
 * choices from the BIRIMLER table into cmbBirim. The unit loaders fill cmbBirim with MyComboItem
 * entries that carry PAY, PAYDA and a stock code, and fiyatYaz reads those values back from the
 * selected item, so units must be loaded before a price is written. Choosing a unit raises
 * cmbBirim_SelectedIndexChanged, which calls fiyatYaz. fiyatYaz tries up to three price-list
 * queries, converts the price between VAT-included and VAT-excluded forms, and stores the shown
 * text in stokBilgileri[12]. The key handlers move focus from quantity to unit to price and then
 * to the line note or the add action.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmSiparisYeni : System.Windows.Forms.Form
    {
        /// <summary>
        /// Matches by barcode when barkod is not empty and by stock code otherwise. Each later
        /// query runs only when the one before found no row. Form state is changed as a side
        /// effect: fiyatListesiDovizKodu, anaBirimFiyatListesiUygulandimi, stokBilgileri[12], and
        /// possibly cmbBirim.Text. When no query finds a row, fiyat stays 0 and 0.0000 is shown.
        /// </summary>
        void fiyatYaz(string stokKodu, string barkod, string birimKodu, string cariOzelKodu)
        {
            string sqlcum;

            float fiyat = 0;
            bool kdvDahilmi = chkKdvDahil.Checked;
            bool kdvDahilDbden = false;
            bool fiyatlistesindeVarMi = false;
            // The default of 1 leaves the third query's price unscaled when no unit is selected.
            // Float division does not throw, so a PAY of 0 gives an infinite or NaN factor rather
            // than reaching the catch.
            float birimDegisikligiNedeniylegelenPayPayda = 1;
            try
            {
                // The factor is PAYDA divided by PAY of the selected unit. For example, PAY 1 and
                // PAYDA 12 give 12. With SelectedIndex at -1 the indexer throws, and the catch
                // keeps the factor at 1.
                birimDegisikligiNedeniylegelenPayPayda = ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue2 / ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue1;
            }
            catch { }
            string stokKodu2 = "";
            try
            {
                // This is the stock code stored on the selected unit item. Only the third query
                // uses it, and it stays empty when nothing is selected.
                stokKodu2 = ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).Value1;
            }
            catch { }

            bool barkodIle = false;
            string stokBilgi = " SF.STOKKODU=@stokKodu";
            // In barcode mode the barcode is matched against BIRIMLER through the join, and the
            // stokKodu argument is not bound at all.
            if (barkod != "")
            {
                stokBilgi = " B.BARKOD=@barkod";
                barkodIle = true;
            }

            // This first query is the narrowest. It needs the exact unit, the price list type, the
            // special code, and a payment type that is either empty or equal to cmbOdemeTipi.Text.
            // The customer code is either the general '0' or musteriKodu, and TOP(1) with a
            // descending string sort on MUSTERIKODU decides which of the two wins.
            sqlcum = "SELECT TOP(1) SF.* FROM STOK_FIYAT_LISTELERI SF,BIRIMLER B WHERE SF.STOKKODU=B.STOKKODU AND B.BIRIMKODU=SF.BIRIMLER AND " + stokBilgi + " AND SF.BIRIMLER=@birimKodu" + " AND (SF.MUSTERIKODU='0'" + " OR SF.MUSTERIKODU=@musteriKodu) AND SF.TIPI=@tipi" + " AND SF.OZELKOD=@ozelKod AND (SF.ODEMETIPI='' OR SF.ODEMETIPI=@odemeTipi) ORDER BY SF.MUSTERIKODU DESC";

            // The connection is opened inside the outer try, so a failure to open goes to the
            // outer catch and shows a price of 0.
            System.Data.SqlServerCe.SqlCeConnection baglanti = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {

                baglanti.Open();
                SqlCeCommand komut = new SqlCeCommand(sqlcum, baglanti);
                if (barkodIle) komut.Parameters.AddWithValue("@barkod", barkod);
                else komut.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                komut.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                komut.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                komut.Parameters.AddWithValue("@tipi", fiyatListesiTipi.ToString());
                komut.Parameters.AddWithValue("@ozelKod", cariOzelKodu ?? "");
                komut.Parameters.AddWithValue("@odemeTipi", cmbOdemeTipi.Text ?? "");
                SqlCeDataReader okuyucu = komut.ExecuteReader();
                bool ushakLukOlanFiyatVar = false;
                // FIYAT and KDVDAHIL are read back as text and parsed. A value that does not parse
                // throws into the outer catch, so the displayed price becomes 0.
                if (okuyucu.Read() == true)
                {
                    fiyat = float.Parse(okuyucu["FIYAT"].ToString());
                    kdvDahilDbden = bool.Parse(okuyucu["KDVDAHIL"].ToString());
                    this.fiyatListesiDovizKodu = okuyucu["DOVIZTIPI"].ToString();
                    fiyatlistesindeVarMi = true;
                }
                else fiyatlistesindeVarMi = false;

                okuyucu.Close();
                if (!fiyatlistesindeVarMi)
                {

                    // This second try drops the special code and payment type filters. As in the
                    // first try, a row for this customer is taken before the general '0' row.
                    sqlcum = "SELECT TOP(1) SF.* FROM STOK_FIYAT_LISTELERI SF,BIRIMLER B WHERE SF.STOKKODU=B.STOKKODU AND B.BIRIMKODU=SF.BIRIMLER AND " + stokBilgi + " AND SF.BIRIMLER=@birimKodu" + " AND (SF.MUSTERIKODU='0'" + " OR SF.MUSTERIKODU=@musteriKodu) AND SF.TIPI=@tipi ORDER BY SF.MUSTERIKODU DESC";
                    // Failures in the second or third query are caught here. The price becomes 0,
                    // but VAT formatting below still runs, so both price boxes are updated.
                    try
                    {
                        komut = new SqlCeCommand(sqlcum, baglanti);
                        if (barkodIle) komut.Parameters.AddWithValue("@barkod", barkod);
                        else komut.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                        komut.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                        komut.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                        komut.Parameters.AddWithValue("@tipi", fiyatListesiTipi.ToString());
                        okuyucu = komut.ExecuteReader();

                        ushakLukOlanFiyatVar = false;
                        if (okuyucu.Read() == true)
                        {
                            fiyat = float.Parse(okuyucu["FIYAT"].ToString());

                            kdvDahilDbden = bool.Parse(okuyucu["KDVDAHIL"].ToString());
                            this.fiyatListesiDovizKodu = okuyucu["DOVIZTIPI"].ToString();
                            ushakLukOlanFiyatVar = true;
                        }
                        okuyucu.Close();

                        if (!ushakLukOlanFiyatVar)
                        {
                            // This third query no longer filters on the requested unit or on
                            // payment type. It joins ARACSTOK and BIRIMLER, so the stock's
                            // STOKSEVIYESIBIRIMI must have a unit row, and it returns that unit
                            // code with the price. It uses stokKodu2 from the selected unit, and
                            // OZELKOD may be empty or match.
                            sqlcum = "SELECT TOP(1) SF.*,S.STOKSEVIYESIBIRIMI FROM STOK_FIYAT_LISTELERI SF,BIRIMLER B,ARACSTOK S WHERE S.STOKKODU=B.STOKKODU AND S.STOKSEVIYESIBIRIMI=B.BIRIMKODU AND SF.STOKKODU=S.STOKKODU AND SF.STOKKODU=B.STOKKODU AND SF.STOKKODU=@stokKodu2" + " AND (SF.MUSTERIKODU='0'" + " OR SF.MUSTERIKODU=@musteriKodu) AND SF.TIPI=@tipi" + " AND (SF.OZELKOD='' OR SF.OZELKOD=@ozelKod) ORDER BY SF.MUSTERIKODU DESC";

                            try
                            {
                                komut = new SqlCeCommand(sqlcum, baglanti);
                                komut.Parameters.AddWithValue("@stokKodu2", stokKodu2 ?? "");
                                komut.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                                komut.Parameters.AddWithValue("@tipi", fiyatListesiTipi.ToString());
                                komut.Parameters.AddWithValue("@ozelKod", cariOzelKodu ?? "");
                                okuyucu = komut.ExecuteReader();

                                if (okuyucu.Read() == true)
                                {
                                    // The price is scaled by the unit factor. For example, a list
                                    // price of 2.5 with a factor of 12 gives 30.
                                    fiyat = float.Parse(okuyucu["FIYAT"].ToString()) * birimDegisikligiNedeniylegelenPayPayda;
                                    kdvDahilDbden = bool.Parse(okuyucu["KDVDAHIL"].ToString());
                                    this.fiyatListesiDovizKodu = okuyucu["DOVIZTIPI"].ToString();

                                    this.anaBirimFiyatListesiUygulandimi = true;
                                    // In serial reading the combo is switched to the stock-level
                                    // unit. The unscaled FIYAT is used again only when the combo
                                    // actually accepted that unit text.
                                    if (cbSeriOkuma.Checked)
                                    {
                                        string anaBirimKodu = okuyucu["STOKSEVIYESIBIRIMI"].ToString();
                                        cmbBirim.Text = anaBirimKodu;
                                        if (cmbBirim.Text == anaBirimKodu) fiyat = float.Parse(okuyucu["FIYAT"].ToString());
                                    }
                                    else
                                    {
                                        // Outside serial reading the combo is set back to the unit
                                        // that the barcode scan found.
                                        cmbBirim.Text = barkodOkutuluncaBulunanBirimKodu;
                                    }

                                }
                                okuyucu.Close();
                            }
                            catch
                            {
                                fiyat = 0;
                                kdvDahilDbden = false;
                            }

                        }
                    }
                    catch
                    {
                        fiyat = 0;
                        kdvDahilDbden = false;
                    }
                }
                baglanti.Close();

                // The four branches cover the two checkbox states times the two database flag
                // states. For example, a rate of 18 and a database price of 118 marked
                // VAT-included shows 118/1.18 = 100.0000 when the box is unchecked. The unchecked
                // branch reads its rate from stokBilgileri[10], and the checked branch reads it
                // from stokBilgileri[7].
                if (!kdvDahilmi)
                {
                    if (kdvDahilDbden)
                    {
                        txtFiyat.Text = _String.Format("{0:0.0000}", fiyat / (1 + float.Parse(stokBilgileri[10]) / 100));
                        txtFiyatKdvSizHesaplanan.Text = _String.Format("{0:0.0000}", fiyat / (1 + float.Parse(stokBilgileri[10]) / 100));

                    }
                    else
                    {
                        txtFiyat.Text = _String.Format("{0:0.0000}", fiyat);
                        txtFiyatKdvSizHesaplanan.Text = _String.Format("{0:0.0000}", fiyat);


                    }
                    // stokBilgileri[12] keeps the displayed price text, formatted to four
                    // decimals.
                    stokBilgileri[12] = txtFiyat.Text;
                }
                else
                {
                    if (!kdvDahilDbden)
                    {
                        // A VAT-excluded price of 100 at rate 18 shows 118.0000 here, while the
                        // VAT-excluded box keeps 100.0000.
                        txtFiyat.Text = _String.Format("{0:0.0000}", fiyat * (1 + float.Parse(stokBilgileri[7]) / 100));
                        txtFiyatKdvSizHesaplanan.Text = _String.Format("{0:0.0000}", fiyat);
                    }
                    else
                    {
                        txtFiyat.Text = _String.Format("{0:0.0000}", fiyat);
                        txtFiyatKdvSizHesaplanan.Text = _String.Format("{0:0.0000}", fiyat / (1 + float.Parse(stokBilgileri[7]) / 100));
                    }
                    stokBilgileri[12] = txtFiyat.Text;

                }
            }
            catch
            {

                // This catch also covers a rate in stokBilgileri that does not parse. Here only
                // txtFiyat and stokBilgileri[12] are reset to 0, and txtFiyatKdvSizHesaplanan
                // keeps its old text.
                baglanti.Close();
                txtFiyat.Text = _String.Format("{0:0.0000}", 0f);
                stokBilgileri[12] = txtFiyat.Text;
            }

        }
        /// <summary>
        /// Returns PAY divided by PAYDA from the BIRIMLER row with the lowest SIRANO for this
        /// barcode. For example, PAY 6 and PAYDA 1 give 6. It returns 1 when no row matches or when
        /// the query fails before a row is read. This ratio is the inverse of the PAYDA/PAY factor
        /// used in fiyatYaz.
        /// </summary>
        float cevrimCarpaniBul(string barkod)
        {
            float cvrmCarpani = 1;
            float cvrmPaydaSonuc = 1;

            string sqlcum = "SELECT TOP(1) * FROM BIRIMLER WHERE BARKOD=@barkod ORDER BY SIRANO ASC";
            System.Data.SqlServerCe.SqlCeConnection baglanti = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                baglanti.Open();
                SqlCeCommand komut = new SqlCeCommand(sqlcum, baglanti);
                komut.Parameters.AddWithValue("@barkod", barkod ?? "");
                SqlCeDataReader okuyucu = komut.ExecuteReader();
                if (okuyucu.Read() == true)
                {
                    float pay = float.Parse(okuyucu["PAY"].ToString());
                    float payda = float.Parse(okuyucu["PAYDA"].ToString());
                    cvrmPaydaSonuc = pay / payda;
                }
                okuyucu.Close();
                baglanti.Close();
            }
            catch
            {
                baglanti.Close();
                cvrmCarpani = 1;
            }
            // Whatever happened above, the returned value is cvrmPaydaSonuc, which is still 1
            // unless a row was read.
            cvrmCarpani = cvrmPaydaSonuc;

            return cvrmCarpani;
        }
        /// <summary>
        /// Loads at most three unit rows whose BARKOD or STOKKODU equals the scanned text, ordered
        /// by SIRANO. Each item keeps the STOKKODU of its own row. Open and query are not wrapped
        /// in a try, so database errors reach the caller.
        /// </summary>
        void birimYukleBarkod(string barkod)
        {

            // Clearing also resets the selection to -1. With no matching rows the combo stays
            // empty, so fiyatYaz falls back to a factor of 1 and an empty stokKodu2.
            cmbBirim.Items.Clear();

            string sqlcum = "SELECT TOP(3) * FROM BIRIMLER WHERE (BARKOD=@barkod1 OR STOKKODU=@barkod2) ORDER BY SIRANO ASC";
            System.Data.SqlServerCe.SqlCeConnection baglanti = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            baglanti.Open();
            SqlCeCommand komut = new SqlCeCommand(sqlcum, baglanti);
            komut.Parameters.AddWithValue("@barkod1", barkod ?? "");
            komut.Parameters.AddWithValue("@barkod2", barkod ?? "");
            SqlCeDataReader okuyucu = komut.ExecuteReader();

            while (okuyucu.Read() == true)
            {
                MyComboItem temp = new MyComboItem();

                temp.Text = okuyucu["BIRIMKODU"].ToString();
                // fiyatYaz later divides floatValue2 (PAYDA) by floatValue1 (PAY), so this order
                // of assignment matters.
                temp.floatValue1 = _float.Parse(okuyucu["PAY"].ToString());
                temp.floatValue2 = _float.Parse(okuyucu["PAYDA"].ToString());
                temp.Value1 = okuyucu["STOKKODU"].ToString();

                cmbBirim.Items.Add(temp);
            }
            okuyucu.Close();
            baglanti.Close();
            // Changing the index from -1 to 0 raises cmbBirim_SelectedIndexChanged, so a price
            // lookup follows right away.
            if (cmbBirim.Items.Count > 0) cmbBirim.SelectedIndex = 0;

        }



        /// <summary>
        /// Loads up to three units for a stock code in SIRANO order, and each item carries the
        /// given stock code.
        /// </summary>
        void birimYukle(string stokKodu)
        {

            cmbBirim.Items.Clear();

            string sqlcum = "SELECT TOP(3) * FROM BIRIMLER WHERE STOKKODU=@stokKodu ORDER BY SIRANO ASC";
            System.Data.SqlServerCe.SqlCeConnection baglanti = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            baglanti.Open();
            SqlCeCommand komut = new SqlCeCommand(sqlcum, baglanti);
            komut.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
            SqlCeDataReader okuyucu = komut.ExecuteReader();

            while (okuyucu.Read() == true)
            {
                MyComboItem temp = new MyComboItem();
                temp.Text = okuyucu["BIRIMKODU"].ToString();
                temp.floatValue1 = _float.Parse(okuyucu["PAY"].ToString());
                temp.floatValue2 = _float.Parse(okuyucu["PAYDA"].ToString());
                temp.Value1 = stokKodu;
                cmbBirim.Items.Add(temp);
            }
            okuyucu.Close();
            baglanti.Close();
            // When a barcode scan found a unit, the item whose ToString() text matches it is
            // preselected. If none matches, the combo is left with no selection. Otherwise the
            // first unit is selected.
            if (barkodOkutuluncaBulunanBirimKodu != "")
            {

                if (cmbBirim.Items.Count > 0)
                {
                    for (int i = 0; i < cmbBirim.Items.Count; i++)
                    {
                        if (cmbBirim.Items[i].ToString() == barkodOkutuluncaBulunanBirimKodu)
                        {
                            cmbBirim.SelectedIndex = i; break;
                        }
                    }

                }
            }
            else
            {
                if (cmbBirim.Items.Count > 0) cmbBirim.SelectedIndex = 0;
            }

        }


        /// <summary>
        /// This overload has no ORDER BY, so which three rows come back and in what order is not
        /// fixed by the query.
        /// </summary>
        void birimYukle(string stokKodu, string birimKodu)
        {

            cmbBirim.Items.Clear();

            string sqlcum = "SELECT TOP(3) * FROM BIRIMLER WHERE STOKKODU=@stokKodu";
            System.Data.SqlServerCe.SqlCeConnection baglanti = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            baglanti.Open();
            SqlCeCommand komut = new SqlCeCommand(sqlcum, baglanti);
            komut.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
            SqlCeDataReader okuyucu = komut.ExecuteReader();

            while (okuyucu.Read() == true)
            {
                MyComboItem temp = new MyComboItem();
                temp.Text = okuyucu["BIRIMKODU"].ToString();
                temp.floatValue1 = _float.Parse(okuyucu["PAY"].ToString());
                temp.floatValue2 = _float.Parse(okuyucu["PAYDA"].ToString());
                temp.Value1 = stokKodu;
                cmbBirim.Items.Add(temp);
            }
            okuyucu.Close();
            baglanti.Close();
            if (cmbBirim.Items.Count > 0)
            {
                // With chkAnaBirim checked the unit is chosen by setting the combo text to
                // stokBilgileri[3]. Otherwise the item whose ToString() equals birimKodu is
                // selected, and no match leaves the selection as it was after the clear.
                if (chkAnaBirim.Checked)
                {
                    cmbBirim.Text = stokBilgileri[3];
                }
                else
                {
                    for (int i = 0; i < cmbBirim.Items.Count; i++)
                    {
                        if (cmbBirim.Items[i].ToString() == birimKodu)
                        {
                            cmbBirim.SelectedIndex = i; break;
                        }
                    }
                }
            }

        }

        private void txtMiktar_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                // Text that is not a number is treated as a quantity of 0.
                float miktarDegeri = 0;
                try { miktarDegeri = float.Parse(txtMiktar.Text); }
                catch { }
                // Zero and negative quantities also go to the error branch, which keeps focus on
                // the quantity box.
                if (miktarDegeri > 0)
                {
                    cmbBirim.Focus();
                }
                else
                {
                    MessageBox.Show("Miktar kabul edilemez değerde büyük! Lütfen kontrol ediniz. Muhtemelen Miktar Alanına Barkod Okutuyorsunuz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }



            }
        }

        private void cmbBirim_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter does nothing while no unit text is shown. If the salesperson may change
            // prices, focus goes to the price box; otherwise the line is added at once.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter && cmbBirim.Text != "")
            {
                if (PlasiyerBilgileri.fiyataMudahale)
                {
                    this.txtFiyat.SelectAll();
                    this.txtFiyat.Focus();
                }
                else
                {
                    this.btnEkle_Click(sender, e);
                }
            }
            // Every key is marked handled, not just Enter.
            e.Handled = true;
        }

        private void txtFiyat_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // The quantity is checked again here, because the price box can be reached without
            // passing the quantity check.
            if (e.KeyCode == System.Windows.Forms.Keys.Enter || e.KeyCode == System.Windows.Forms.Keys.Return)
            {
                float miktarDegeri = 0;
                try { miktarDegeri = float.Parse(txtMiktar.Text); }
                catch { }
                if (miktarDegeri > 0)
                {
                    // In serial reading the line is added straight from the price box. Otherwise
                    // SIPARIS documents move on to the line note, and other document types move to
                    // the add button.
                    if (cbSeriOkuma.Checked)
                    {
                        this.btnEkle_Click(sender, e);
                    }
                    else
                    {
                        if (evrakTipi == "SIPARIS")
                        {
                            txtSatirAciklama.SelectAll();
                            txtSatirAciklama.Focus();
                        }
                        else
                        {
                            btnEkle.Focus();
                        }
                        e.Handled = true;
                    }
                }
                else
                {
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// When frmGiris.klavyeDurumu is set, the keyboard control is turned on while this box has
        /// focus. textBox_LostFocus below turns it off again.
        /// </summary>
        private void txtIskonto_GotFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();

            if (frmGiris.klavyeDurumu)
            {
                this.klavye.Enabled = true;
            }

        }

        private void textBox_LostFocus(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                this.klavye.Enabled = false;
            }

        }

        private void cmbBirim_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // In serial reading the price is looked up by the barcode typed in txtStokAra;
                // otherwise it is looked up by the stock code. Any exception that escapes fiyatYaz
                // is ignored, so the previous price text can stay on screen.
                if (cbSeriOkuma.Checked)
                {
                    fiyatYaz("", txtStokAra.Text, cmbBirim.Text, musteriOzelKoduFiyatListesiIcin);
                }
                else
                {
                    fiyatYaz(txtStokKodu.Text, "", cmbBirim.Text, musteriOzelKoduFiyatListesiIcin);

                }
            }
            catch
            {
            }
        }


    }



}
