/*
 * Handles the price-entry side of adding a product line to a document on a Windows CE form.
 * Picking a product from the product grid, or changing the unit, calls fiyatYaz. fiyatYaz looks up
 * a price in the local SQL CE company database through up to three progressively looser queries
 * and writes VAT-adjusted prices into txtFiyat and txtFiyatKdvSizHesaplanan. Enter-key handlers
 * move focus through quantity, unit, price, line note or discounts, and finally call
 * btnEkle_Click_1. btnDuzenle_Click_1 loads an existing basket row from ds back into the same
 * fields for editing. stokBilgileri must be filled by stokBilgileriniYukle and cmbBirim by a unit
 * loader before fiyatYaz runs, because it reads both.
 */
#region using directives

using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;
using Microsoft.WindowsCE.Forms;

#endregion

namespace TorbeLix
{
    public partial class frmUrunEkle : Form
    {
        #region Variable Declaration
        private TextBox txtStokAra;
        /// <summary>
        /// Holds the VAT-exclusive form of the price shown in txtFiyat. fiyatYaz,
        /// txtFiyat_TextChanged_1 and btnDuzenle_Click_1 all write it.
        /// </summary>
        private txtFloatTextBox txtFiyatKdvSizHesaplanan;
        private TextBox txtKDV;
        private TextBox txtSatirAciklama;
        private txtFloatTextBox txtIskonto5;
        private txtFloatTextBox txtMiktar2;
        private TextBox txtStokKodu;
        private ComboBox cmbBirim;
        private Button btnEkle;
        private txtFloatTextBox txtIskonto1;
        private txtFloatTextBox txtIskonto2;
        private txtFloatTextBox txtIskonto3;
        private txtFloatTextBox txtIskonto4;
        private txtFloatTextBox txtMiktar;
        private txtFloatTextBox txtFiyat;
        private DataGrid dgUrunListesi;
        private CheckBox chkAnaBirim;
        private CheckBox cbKoliAdet;
        private CheckBox cbSeriOkuma;
        private DataGrid dgSepet;
        private InputPanel klavye;
        
        /// <summary>
        /// When true, a product-grid click loads units with birimYukle by stock code instead of
        /// birimYukleBarkod.
        /// </summary>
        bool miktarBarkodumu = false;
        /// <summary>
        /// Set to true by fiyatYaz only when the third, base-unit query supplies the price;
        /// fiyatYaz itself never sets it back to false.
        /// </summary>
        public bool anaBirimFiyatListesiUygulandimi = false;
        /// <summary>
        /// Cleared to "" when a product is picked from the grid and set to "UPDATE" when a basket
        /// row is opened for editing, so it tells a new line from an edit.
        /// </summary>
        string insertUpdate = "" ;
        /// <summary>
        /// Key of the basket row being edited, taken from column 0 of dgSepet.
        /// </summary>
        string dataTableSatirID = "";
        public string evrakTipi;
        public string musteriKodu;
        /// <summary>
        /// Positional stock record: fiyatYaz reads indices 7 and 10 as VAT percentages and writes
        /// the final price text into index 12; btnDuzenle_Click_1 reads index 7.
        /// </summary>
        string[] stokBilgileri;
        /// <summary>
        /// Holds at least the STOKHAR basket table, searched by key with Rows.Find, and the
        /// STOKHAR_KAMPANYA table.
        /// </summary>
        DataSet ds;
        /// <summary>
        /// Unit code that fiyatYaz puts into cmbBirim when the base-unit price is applied outside
        /// serial-read mode.
        /// </summary>
        public string barkodOkutuluncaBulunanBirimKodu;
        /// <summary>
        /// Currency of the last price row fiyatYaz read; a lookup that finds nothing leaves the
        /// previous value in place.
        /// </summary>
        public string fiyatListesiDovizKodu = "";
        #endregion

        #region Functions
        /// <summary>
        /// Sends every parameter as text: null becomes "" and any other value its ToString(), so an
        /// integer 5 is bound as "5".
        /// </summary>
        void parametreEkle(SqlCeCommand komut, string ad, object deger)
        {
            komut.Parameters.AddWithValue(ad, deger == null ? "" : deger.ToString());
        }

        /// <summary>
        /// Folds empty and unparsable quantity text into 0, so callers can test a single "greater
        /// than zero" condition.
        /// </summary>
        private float miktarOku()
        {
            try
            {
                return float.Parse(txtMiktar.Text);
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Finds a price for a stock code, or for a barcode when barkod is not empty, in the
        /// selected unit. It then shows the price in txtFiyat and txtFiyatKdvSizHesaplanan
        /// according to the document's VAT mode. It runs up to three queries, and each one runs
        /// only if the one before it found no row.
        /// </summary>
        void fiyatYaz(string stokKodu, string barkod, string birimKodu, string cariOzelKodu)
        {
            string sqlStmt = "";
            float fiyat = 0;
            bool evrakUzerindeKdvDahil = EvrakBilgileri.kdvDahilmi;
            bool fiyatiKdhil = false;
            bool fiyatBulundu = false;

            // Factor for converting a base-unit price to the selected unit. It stays 1 when there
            // is no selection or the item is not a MyComboItem; e.g. floatValue2 = 12 and
            // floatValue1 = 1 give 12.
            float anaBirimeCevrim = 1;

            try
            {
                anaBirimeCevrim = ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue2 / ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue1;
            }
            catch
            {
            }

            // Value1 of the selected unit item, used later as @anaBirimKodu in the third query; it
            // stays empty if reading it fails.
            string anaBirimKodu = "";

            try
            {
                anaBirimKodu = ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).Value1;
            }
            catch
            {
            }

            // The stock-code filter is the default; a non-empty barcode replaces both the filter
            // column and the searched value.
            string whereClouse = " SF.STOKKODU=@aranan";
            string aranan = stokKodu;

            if (barkod != "")
            {
                whereClouse = " B.BARKOD=@aranan";
                aranan = barkod;
            }

            // First pass: exact unit, customer-specific or '0' customer rows, matching price-list
            // type, exact special code, and a payment type that is empty or matches. Only the
            // first row of the sorted result is used.
            sqlStmt = "SELECT SF.* FROM STOK_FIYAT_LISTELERI SF,BIRIMLER B WHERE SF.STOKKODU=B.STOKKODU AND B.BIRIMKODU=SF.BIRIMLER AND " + whereClouse + " AND SF.BIRIMLER=@birimKodu AND (SF.MUSTERIKODU='0' OR SF.MUSTERIKODU=@musteriKodu) AND SF.TIPI=@fiyatListesiTipi AND SF.OZELKOD=@cariOzelKodu AND (SF.ODEMETIPI='' OR SF.ODEMETIPI=@odemeTipi) ORDER BY SF.MUSTERIKODU DESC";

            // One connection serves all three passes and is closed before the method ends,
            // including the early return in the third pass.
            SqlCeConnection myCeConn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                myCeConn.Open();
                SqlCeCommand selectCeCommand = new SqlCeCommand(sqlStmt, myCeConn);
                parametreEkle(selectCeCommand, "@aranan", aranan);
                parametreEkle(selectCeCommand, "@birimKodu", birimKodu);
                parametreEkle(selectCeCommand, "@musteriKodu", EvrakBilgileri.musteriKodu);
                parametreEkle(selectCeCommand, "@fiyatListesiTipi", EvrakBilgileri.fiyatListesiTipi);
                parametreEkle(selectCeCommand, "@cariOzelKodu", cariOzelKodu);
                parametreEkle(selectCeCommand, "@odemeTipi", EvrakBilgileri.odemeTipi);
                SqlCeDataReader srdr = selectCeCommand.ExecuteReader();
                if (srdr.Read())
                {
                    // KDVDAHIL goes through bool.Parse, so the column text must read as True or
                    // False. A parse failure in this first pass jumps to the outer catch, which
                    // shows a price of 0.0000.
                    fiyat = float.Parse(srdr["FIYAT"].ToString());
                    fiyatiKdhil = bool.Parse(srdr["KDVDAHIL"].ToString());
                    fiyatListesiDovizKodu = srdr["DOVIZTIPI"].ToString();
                    fiyatBulundu = true;
                }
                else
                {
                    fiyatBulundu = false;
                }
                srdr.Close();
                //Müþteri Baðýmsýz Fiyat Listesi
                if (!fiyatBulundu)
                {
                    // The second pass drops the special code and payment type conditions. It also
                    // sorts MUSTERIKODU descending like the first pass, so a customer row is read
                    // before a '0' row.
                    sqlStmt = "SELECT SF.* FROM STOK_FIYAT_LISTELERI SF,BIRIMLER B WHERE SF.STOKKODU=B.STOKKODU AND B.BIRIMKODU=SF.BIRIMLER AND " + whereClouse + " AND SF.BIRIMLER=@birimKodu AND (SF.MUSTERIKODU='0' OR SF.MUSTERIKODU=@musteriKodu) AND SF.TIPI=@fiyatListesiTipi ORDER BY SF.MUSTERIKODU DESC";

                    selectCeCommand = new SqlCeCommand(sqlStmt, myCeConn);
                    parametreEkle(selectCeCommand, "@aranan", aranan);
                    parametreEkle(selectCeCommand, "@birimKodu", birimKodu);
                    parametreEkle(selectCeCommand, "@musteriKodu", EvrakBilgileri.musteriKodu);
                    parametreEkle(selectCeCommand, "@fiyatListesiTipi", EvrakBilgileri.fiyatListesiTipi);
                    // Failures in the second or third pass are caught here or below with price 0
                    // and not included in VAT. The method then still reaches the VAT formatting,
                    // so 0.0000 is displayed.
                    try
                    {
                        srdr = selectCeCommand.ExecuteReader();
                        bool fiyatBulundu2 = false;
                        if (srdr.Read())
                        {
                            fiyat = float.Parse(srdr["FIYAT"].ToString());
                            fiyatiKdhil = bool.Parse(srdr["KDVDAHIL"].ToString());
                            fiyatListesiDovizKodu = srdr["DOVIZTIPI"].ToString();
                            fiyatBulundu2 = true;
                        }
                        srdr.Close();


                        //Ana Birim üzerinden Müþteriye Özel Fiyat Bakýlýyor
                        if (!fiyatBulundu2)
                        {
                            // Third pass: joins ARACSTOK so the row carries the stock's base unit
                            // in STOKSEVIYESIBIRIMI. It compares SF.STOKKODU with @anaBirimKodu
                            // and accepts an empty or matching special code, with no unit filter
                            // and no ordering.
                            sqlStmt = "SELECT SF.*,S.STOKSEVIYESIBIRIMI FROM STOK_FIYAT_LISTELERI SF,BIRIMLER B,ARACSTOK S WHERE S.STOKKODU=B.STOKKODU AND S.STOKSEVIYESIBIRIMI=B.BIRIMKODU AND SF.STOKKODU=S.STOKKODU AND SF.STOKKODU=B.STOKKODU AND SF.STOKKODU=@anaBirimKodu AND (SF.MUSTERIKODU='0' OR SF.MUSTERIKODU=@musteriKodu) AND SF.TIPI=@fiyatListesiTipi AND (SF.OZELKOD='' OR SF.OZELKOD=@cariOzelKodu)";

                            selectCeCommand = new SqlCeCommand(sqlStmt, myCeConn);
                            parametreEkle(selectCeCommand, "@anaBirimKodu", anaBirimKodu);
                            parametreEkle(selectCeCommand, "@musteriKodu", EvrakBilgileri.musteriKodu);
                            parametreEkle(selectCeCommand, "@fiyatListesiTipi", EvrakBilgileri.fiyatListesiTipi);
                            parametreEkle(selectCeCommand, "@cariOzelKodu", cariOzelKodu);
                            try
                            {
                                srdr = selectCeCommand.ExecuteReader();
                                if (srdr.Read())
                                {
                                    // A base-unit price is scaled to the selected unit; e.g. 2.50
                                    // per piece with a factor of 12 gives 30.00.
                                    fiyat = float.Parse(srdr["FIYAT"].ToString()) * anaBirimeCevrim;
                                    fiyatiKdhil = bool.Parse(srdr["KDVDAHIL"].ToString());
                                    fiyatListesiDovizKodu = srdr["DOVIZTIPI"].ToString();
                                    anaBirimFiyatListesiUygulandimi = true;

                                    // Serial-read mode switches the combo to the stock's base
                                    // unit; otherwise it uses the unit found when the barcode was
                                    // read.
                                    if (cbSeriOkuma.Checked)
                                    {
                                        cmbBirim.Text = srdr["STOKSEVIYESIBIRIMI"].ToString();
                                    }
                                    else
                                    {
                                        cmbBirim.Text = barkodOkutuluncaBulunanBirimKodu;
                                    }
                                    // When the combo now shows a different, non-empty unit, the
                                    // method returns without writing any price, so the price boxes
                                    // keep whatever they held before this call.
                                    if (cmbBirim.Text != birimKodu && cmbBirim.Text != "")
                                    {
                                        srdr.Close();
                                        myCeConn.Close();
                                        return;
                                    }
                                }
                                srdr.Close();

                            }
                            catch
                            {
                                fiyat = 0;
                                fiyatiKdhil = false;
                            }
                        }
                    }
                    catch
                    {
                        fiyat = 0;
                        fiyatiKdhil = false;
                    }
                }
                myCeConn.Close();
                // Four VAT cases. An exclusive document with an inclusive price strips VAT using
                // stokBilgileri[10]; e.g. 118 at 18 gives 100.0000. An exclusive document with an
                // exclusive price is shown as it is.
                if (!evrakUzerindeKdvDahil)
                {
                    if (fiyatiKdhil)
                    {
                        // Setting txtFiyat raises txtFiyat_TextChanged_1, which fills the
                        // VAT-exclusive box. The next line then overwrites that box with the value
                        // computed here, so fiyatYaz's result wins.
                        txtFiyat.Text = String.Format("{0:0.0000}", fiyat / (1 + float.Parse(stokBilgileri[10]) / 100));//0.0000 KDV düþülebilmesi için eklendi.
                        txtFiyatKdvSizHesaplanan.Text = String.Format("{0:0.0000}", fiyat / (1 + float.Parse(stokBilgileri[10]) / 100));//0.0000 KDV düþülebilmesi için eklendi.

                    }
                    else
                    {
                        string kdv = stokBilgileri[7];
                        txtFiyat.Text = String.Format("{0:0.0000}", fiyat);
                        txtFiyatKdvSizHesaplanan.Text = String.Format("{0:0.0000}", fiyat);
                    }
                    // The formatted text, with four decimals, becomes the stock record's price
                    // entry.
                    stokBilgileri[12] = txtFiyat.Text;
                }
                else
                {
                    // An inclusive document with an exclusive price adds VAT from
                    // stokBilgileri[7]; e.g. 100 at 18 shows 118.0000 and keeps 100.0000 as the
                    // VAT-exclusive value. An inclusive price is shown as it is, with VAT removed
                    // for the second box.
                    if (!fiyatiKdhil)
                    {
                        txtFiyat.Text = String.Format("{0:0.0000}", fiyat * (1 + float.Parse(stokBilgileri[7]) / 100));
                        txtFiyatKdvSizHesaplanan.Text = String.Format("{0:0.0000}", fiyat);
                    }
                    else
                    {
                        string kdv = stokBilgileri[7];
                        txtFiyat.Text = String.Format("{0:0.0000}", fiyat);
                        txtFiyatKdvSizHesaplanan.Text = String.Format("{0:0.0000}", fiyat / (1 + float.Parse(stokBilgileri[7]) / 100));
                    }

                    stokBilgileri[12] = txtFiyat.Text;
                }
            }
            catch
            {
                myCeConn.Close();
                // On any failure outside the inner passes, the price shown and stored in
                // stokBilgileri[12] becomes 0.0000.
                txtFiyat.Text = String.Format("{0:0.0000}", 0);
                stokBilgileri[12] = txtFiyat.Text;
            }
        }
        #endregion

        // DataGrid Stoklar GriddeBir ürüne týklanýnca
        #region dgUrunListesi_Click_1
        private void dgUrunListesi_Click_1(object sender, EventArgs e)
        {
            // Does nothing when the grid shows no rows, because CurrentCell would have no
            // meaningful row to read.
            if (dgUrunListesi.VisibleRowCount > 0)
            {
                dgUrunListesi.Select(dgUrunListesi.CurrentCell.RowNumber);
                // Column 0 of the product grid is the stock code; it fills both the code box and
                // the search box, and the search box later acts as the barcode.
                txtStokKodu.Text = dgUrunListesi[dgUrunListesi.CurrentCell.RowNumber, 0].ToString();
                txtStokAra.Text = dgUrunListesi[dgUrunListesi.CurrentCell.RowNumber, 0].ToString();

                insertUpdate = "";

                // Order matters: stock details load first and units second, because fiyatYaz reads
                // stokBilgileri and the cmbBirim selection.
                stokBilgileriniYukle(txtStokKodu.Text);
               
                // Units come from birimYukleBarkod in serial mode, or when the base-unit box is
                // checked outside serial mode. In both cases miktarBarkodumu must be false;
                // otherwise birimYukle is used.
                if (cbSeriOkuma.Checked && !this.miktarBarkodumu)
                {
                    birimYukleBarkod(txtStokAra.Text);
                }
                else if (!cbSeriOkuma.Checked && !this.miktarBarkodumu && chkAnaBirim.Checked)
                {
                    birimYukleBarkod(txtStokAra.Text);
                }
                else
                {
                    birimYukle(txtStokKodu.Text);
                }

                iskontoListele(txtStokKodu.Text, EvrakBilgileri.musteriKodu);
                if (cbSeriOkuma.Checked)
                {
                    // In serial mode the price is looked up by the search text as a barcode. A
                    // synthetic Return on the price box then adds the line straight away when the
                    // quantity is positive.
                    fiyatYaz("", txtStokAra.Text, cmbBirim.Text, EvrakBilgileri.musteriOzelKoduFiyatListesiIcin);                    
                    txtFiyat_KeyDown_1(sender, new KeyEventArgs(Keys.Return));
                }
                else
                {
                    // Outside serial mode the price comes from the stock code, and the user
                    // continues by entering a quantity.
                    fiyatYaz(txtStokKodu.Text, "", cmbBirim.Text, EvrakBilgileri.musteriOzelKoduFiyatListesiIcin);                    
                    
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
            }
        }
        #endregion

        #region cbKoliAdet_CheckStateChanged_1
        private void cbKoliAdet_CheckStateChanged_1(object sender, EventArgs e)
        {
            if (cbKoliAdet.Checked)
            {
                // The box caption shows the chosen quantity kind, KL or AD, and focus goes back to
                // the search box for the next scan.
                cbKoliAdet.Text = "KL";
            }
            else
            {
                cbKoliAdet.Text = "AD";
            }
           
            txtStokAra.Focus();
        }
        #endregion

        //Miktar textbox Oddan Aldýðýnda
        #region txtMiktar_GotFocus_1
        private void txtMiktar_GotFocus_1(object sender, EventArgs e)
        {
            // Re-enables the search box each time the quantity box gets focus.
            txtStokAra.Enabled = true;
        }
        #endregion

        //Miktar textbox - Enter a Basýlýnca
        #region txtMiktar_KeyDown_1
        private void txtMiktar_KeyDown_1(object sender, KeyEventArgs e)
        {

            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // An empty or non-numeric quantity counts as 0. Zero and negatives are
                // refused with a message.
                if (miktarOku() > 0)
                {
                    // A valid quantity moves focus on to unit selection.
                    cmbBirim.Focus();
                }
                else
                {
                    MessageBox.Show("Miktar kabul edilemez değerde büyük! Lütfen kontrol ediniz. Muhtemelen Miktar Alanına Barkod Okutuyorsunuz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
            }
        }
        #endregion

        //Miktar textbox - Oddan alýndýðýnda
        #region txtMiktar_LostFocus_1
        private void txtMiktar_LostFocus_1(object sender, EventArgs e)
        {
            // Leaving the quantity box with no stock chosen sends focus back to the product grid.
            if (txtStokKodu.Text == "")
            {
                dgUrunListesi.Focus();
            }
        }
        #endregion

        //cmbBirim - Enter a Basýlýnca
        #region cmbBirim_KeyDown_1

        private void cmbBirim_KeyDown_1(object sender, KeyEventArgs e)
        {
            // Enter with a unit chosen opens the price for editing when price changes are allowed;
            // otherwise the line is added right away.
            if (e.KeyCode == Keys.Enter && cmbBirim.Text != "")
            {
                if (PlasiyerBilgileri.fiyataMudahale)
                {
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                }
                else
                {
                    btnEkle_Click_1(sender, e);
                }
            }
            // Handled is set for every key that reaches this handler, not only Enter.
            e.Handled = true;
        }
        #endregion

        //SelectedIndexChanged
        #region cmbBirim_SelectedIndexChanged_1
        private void cmbBirim_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Re-prices the line whenever the unit changes, by barcode in serial mode and by stock
            // code otherwise; any exception is swallowed.
            try
            {
                if (cbSeriOkuma.Checked)
                {
                    fiyatYaz("", txtStokAra.Text, cmbBirim.Text, EvrakBilgileri.musteriOzelKoduFiyatListesiIcin);
                }
                else
                {
                    fiyatYaz(txtStokKodu.Text, "", cmbBirim.Text, EvrakBilgileri.musteriOzelKoduFiyatListesiIcin);
                }
            }
            catch { }
        }
        #endregion

        // Fiyat textbox - Enter a Basýlýnca
        #region txtFiyat_KeyDown_1
        private void txtFiyat_KeyDown_1(object sender, KeyEventArgs e)
        {
            // With a positive quantity, non-serial mode goes to the line note for SIPARIS
            // documents and to the add button for other types. Serial mode adds the line at once;
            // a zero quantity keeps focus on the price.
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (float.Parse(txtMiktar.Text) > 0)
                {
                    if (!cbSeriOkuma.Checked)
                    {
                        if (EvrakBilgileri.evrakTipi == "SIPARIS")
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
                    else
                    {
                        btnEkle_Click_1(sender, e);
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
        #endregion

        //Klavye
        #region txtFiyat_LostFocus
        private void txtFiyat_LostFocus(object sender, EventArgs e)
        {
            // Hides the on-screen keyboard on leaving the price box, but only when the keyboard
            // option is on.
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = false;
            }
        }
        #endregion

        //KDV Kontrolü
        #region txtFiyat_TextChanged_1
        private void txtFiyat_TextChanged_1(object sender, EventArgs e)
        {
            // Keeps the VAT-exclusive box in step with typed prices using the rate in txtKDV; e.g.
            // 118 at 18 in an inclusive document gives 100. If parsing fails, the raw text is
            // copied unchanged.
            try
            {
                if (EvrakBilgileri.kdvDahilmi)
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
        #endregion

        //txtIskonto1 Fokus Gelince
        #region txtIskonto1_GotFocus_1
        private void txtIskonto1_GotFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
            // Each discount box selects its text and shows the on-screen keyboard on focus when
            // the keyboard option is on; the LostFocus handlers hide it again.
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = true;
            }
        }
        #endregion

        //txtIskonto1 - Enter a Basýlýnca
        #region txtIskonto1_KeyDown_1
        private void txtIskonto1_KeyDown_1(object sender, KeyEventArgs e)
        {
            // Enter moves through discounts 1 to 5 in order; Enter in the fifth box adds the line.
            if (e.KeyCode == Keys.Enter)
            {
                txtIskonto2.SelectAll();
                txtIskonto2.Focus();
            }
        }
        #endregion

        //txtIskonto1 Fokus Gidince
        #region txtIskonto1_LostFocus
        private void txtIskonto1_LostFocus(object sender, EventArgs e)
        {
            // Hides the on-screen keyboard when the first discount box loses focus, if the
            // keyboard option is on.
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = false;
            }
        }
        #endregion

        //Ýskonto2 Fokus Gelince
        #region txtIskonto2_GotFocus_1
        private void txtIskonto2_GotFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = true;
            }
        }
        #endregion

        //Ýskonto2 enter a basýlýnca
        #region txtIskonto2_KeyDown_1
        private void txtIskonto2_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtIskonto3.SelectAll();
                txtIskonto3.Focus();
            }
        }
        #endregion

        //Ýskonto2 Fokus Gidince
        #region txtIskonto2_LostFocus
        private void txtIskonto2_LostFocus(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = false;
            }
        }
        #endregion

        //Ýskonto 3 Focus gelince
        #region txtIskonto3_GotFocus_1
        private void txtIskonto3_GotFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = true;
            }
        }
        #endregion

        //Ýskonto 3  - enter a Basýlýnca
        #region txtIskonto3_KeyDown_1
        private void txtIskonto3_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtIskonto4.SelectAll();
                txtIskonto4.Focus();
            }
        }
        #endregion

        //Ýskonto3 Focus gidince
        #region txtIskonto3_LostFocus
        private void txtIskonto3_LostFocus(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = false;
            }
        }
        #endregion

        //Ýskonto4 textbox Fokus gelince
        #region txtIskonto4_GotFocus_1
        private void txtIskonto4_GotFocus(object sender, EventArgs e)
        {
            ((TextBox)sender).SelectAll();

            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = true;
            }
        }
        #endregion

        //Ýskonto 4 - Enter a Basýlýnca
        #region txtIskonto4_KeyDown_1
        private void txtIskonto4_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtIskonto5.SelectAll();
                txtIskonto5.Focus();
            }
        }
        #endregion

        //Ýskonto4
        #region txtIskonto4_LostFocus
        private void txtIskonto4_LostFocus(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = false;
            }
        }
        #endregion

        //Ýskonto 5
        #region txtIskonto5_KeyDown_1
        private void txtIskonto5_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the last discount box adds the line directly, with no further
                // validation step in this handler.
                btnEkle_Click_1(sender, e);

            }
        }
        #endregion


        //Ana birimi Kullan Checkbox
        #region chkAnaBirim_CheckStateChanged_1
        private void chkAnaBirim_CheckStateChanged_1(object sender, EventArgs e)
        {
            // The messages are skipped while EvrakBilgileri.ilkAcilismi is true; in every case
            // focus returns to the search box.
            if (!EvrakBilgileri.ilkAcilismi)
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
        #endregion

        #region Birdirim

        /// <summary>
        /// Enter in the line note adds the line when the quantity is positive; otherwise focus goes
        /// back to the price box.
        /// </summary>
        private void txtSatirAciklama_KeyDown_1(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                if (float.Parse(txtMiktar.Text) > 0)
                {
                    btnEkle_Click_1(sender, e);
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

        /// <summary>
        /// For the LOGO system with a chosen stock, this asks the web service for the quantity held
        /// in the exit warehouse. EvrakBilgileri.baglantiDurumu picks the external or internal
        /// service address, and a failed connection test shows a message instead.
        /// </summary>
        private void btnDP_Click_1(object sender, EventArgs e)
        {
            if (frmGiris.ticariSistem == "LOGO" && txtStokKodu.Text != "")
            {
                if (EvrakBilgileri.baglantiDurumu)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    TorbeLix.WS.Service1 ws = new TorbeLix.WS.Service1();
                    ws.Url = frmGiris.WebServisUrlDis;

                    if (ws.baglantiTesti())
                    {
                        //Logoda Sisteminde Miktar Alýnýyor
                        float depodakiMiktar = ws.logoDepodakiMiktar(
                            TicariSistem.db,
                            TicariSistem.sirketDonemi,
                            TicariSistem.calismaDonemi,
                            EvrakBilgileri.cikisDepoKodu, 
                            txtStokKodu.Text);

                        string depodakiMiktarý = depodakiMiktar.ToString();
                        // Formats with grouping and five decimals; e.g. 1234.5 becomes
                        // 1,234.50000, with separators depending on the current culture.
                        depodakiMiktarý = String.Format("{0:#,##0.00000}", depodakiMiktar);

                        MessageBox.Show("Depodaki Miktar: " + depodakiMiktarý);
                        ws = null;
                    }
                    else
                    {
                        MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                    }
                    Cursor.Current = Cursors.Default;
                }

                else if (!EvrakBilgileri.baglantiDurumu)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    TorbeLix.WS.Service1 ws = new TorbeLix.WS.Service1();
                    ws.Url = frmGiris.WebServisUrlIc;

                    if (ws.baglantiTesti())
                    {
                        //Logoda Ýç Sistemde Miktar Alýnýyor
                        float depodakiMiktar = ws.logoDepodakiMiktar(
                            TicariSistem.db,
                            TicariSistem.sirketDonemi,
                            TicariSistem.calismaDonemi,
                            EvrakBilgileri.cikisDepoKodu,
                            txtStokKodu.Text);

                        string depodakiMiktarý = String.Format("{0:#,##0.00000}", depodakiMiktar);

                        MessageBox.Show("Depodaki Miktar: " + depodakiMiktarý);
                    }
                    else
                    {
                        MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Repeats the stock-quantity query of btnDP_Click_1 for any key press on the button,
        /// without checking which key it was.
        /// </summary>
        private void btnDP_KeyDown(object sender, KeyEventArgs e)
        {
            if (frmGiris.ticariSistem == "LOGO" && txtStokKodu.Text != "")
            {
                if (EvrakBilgileri.baglantiDurumu)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    TorbeLix.WS.Service1 ws = new TorbeLix.WS.Service1();
                    ws.Url = frmGiris.WebServisUrlDis;

                    if (ws.baglantiTesti())
                    {
                        //Logoda Sisteminde Miktar Alýnýyor
                        float depodakiMiktar = ws.logoDepodakiMiktar(
                            TicariSistem.db,
                            TicariSistem.sirketDonemi,
                            TicariSistem.calismaDonemi,
                            EvrakBilgileri.cikisDepoKodu,
                            txtStokKodu.Text);

                        string depodakiMiktarý = depodakiMiktar.ToString();
                        depodakiMiktarý = String.Format("{0:#,##0.00000}", depodakiMiktar);

                        MessageBox.Show("Depodaki Miktar: " + depodakiMiktarý);
                        ws = null;
                    }
                    else
                    {
                        MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                    }
                    Cursor.Current = Cursors.Default;
                }

                else if (!EvrakBilgileri.baglantiDurumu)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    TorbeLix.WS.Service1 ws = new TorbeLix.WS.Service1();
                    ws.Url = frmGiris.WebServisUrlIc;

                    if (ws.baglantiTesti())
                    {
                        //Logoda Ýç Sistemde Miktar Alýnýyor
                        float depodakiMiktar = ws.logoDepodakiMiktar(
                            TicariSistem.db,
                            TicariSistem.sirketDonemi,
                            TicariSistem.calismaDonemi,
                            EvrakBilgileri.cikisDepoKodu,
                            txtStokKodu.Text);

                        string depodakiMiktarý = String.Format("{0:#,##0.00000}", depodakiMiktar);

                        MessageBox.Show("Depodaki Miktar: " + depodakiMiktarý);
                    }
                    else
                    {
                        MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                    }
                    Cursor.Current = Cursors.Default;
                }
            }
        }
        #endregion

        #region butonlar

        #region btnDuzenle_Click_1
        /// <summary>
        /// Reloads the selected basket row into the entry fields so it can be changed; nothing
        /// happens when the basket grid is empty.
        /// </summary>
        private void btnDuzenle_Click_1(object sender, EventArgs e)
        {
            if (dgSepet.VisibleRowCount > 0)
            {
                this.insertUpdate = "UPDATE";
                int selectedRow;
                selectedRow = dgSepet.CurrentCell.RowNumber;

                string habersira = dgSepet[selectedRow, 0].ToString();

                // Rows.Find searches by primary key, so the STOKHAR table needs a key on the
                // column shown in dgSepet column 0.
                DataRow drow = ds.Tables["STOKHAR"].Rows.Find(habersira);

                dataTableSatirID = habersira;

                // Stock details load before the price block because that block reads the VAT rate
                // from stokBilgileri[7].
                stokBilgileriniYukle(drow["STOKKODU"].ToString());
                txtStokKodu.Text = drow["STOKKODU"].ToString();
                txtSatirAciklama.Text = drow["ACIKLAMA"].ToString();

                // Units are loaded before the stored unit code is put into the combo, so that code
                // can match one of the loaded items.
                birimYukle(drow["STOKKODU"].ToString());
                cmbBirim.Text = drow["BIRIMKODU"].ToString();

                txtMiktar.Text = String.Format("{0:0.0000}", drow["MIKTAR"]);

                // The stored FIYAT is treated as VAT-exclusive. In an inclusive document it is
                // shown with VAT added; e.g. 100 at 18 gives 118.0000, while the second box keeps
                // 100.0000.
                if (!EvrakBilgileri.kdvDahilmi)
                {
                    txtFiyat.Text = String.Format("{0:0.0000}", drow["FIYAT"]);
                    txtFiyatKdvSizHesaplanan.Text = String.Format("{0:0.0000}", drow["FIYAT"]);
                }
                else
                {
                    float oran = 1 + ((float.Parse(stokBilgileri[7])) / 100);
                    float fiyat = float.Parse(drow["FIYAT"].ToString()) * oran;

                    txtFiyat.Text = String.Format("{0:0.0000}", fiyat);
                    txtFiyatKdvSizHesaplanan.Text = String.Format("{0:0.0000}", drow["FIYAT"]);
                }

                txtIskonto1.Text = String.Format("{0:0.00}", drow["ISKONTO1"]);
                txtIskonto2.Text = String.Format("{0:0.00}", drow["ISKONTO2"]);
                txtIskonto3.Text = String.Format("{0:0.00}", drow["ISKONTO3"]);
                txtIskonto4.Text = String.Format("{0:0.00}", drow["ISKONTO4"]);
                txtIskonto5.Text = String.Format("{0:0.00}", drow["ISKONTOM"]);

                // Box-or-piece state and the second quantity are restored only when the
                // second-unit option is enabled.
                if (PlasiyerBilgileri.ikinciBirim)
                {
                    if (drow["BIRIMTIPI"].ToString() == "KOLI")
                    {
                        cbKoliAdet.Checked = true;
                    }
                    else
                    {
                        cbKoliAdet.Checked = false;
                    }

                    txtMiktar2.Text = String.Format("{0:0.0000}", drow["MIKTAR2"]);
                }

                // Focus goes to the first discount when discounts may be edited; otherwise it goes
                // to the quantity.
                if (PlasiyerBilgileri.iskontoyaMudahale)
                {
                    txtIskonto1.SelectAll();
                    txtIskonto1.Focus();
                }
                else
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
            }
        }
        #endregion

      
        #endregion

        #region stoktan kactaneAlmis
        /// <summary>
        /// Totals MIKTAR of the basket rows for the stock whose BIREBIR text is "0"; e.g. rows of 2
        /// and 3 give 5, and no match gives 0.
        /// </summary>
        private float stoktanKactaneAlmis(string stokKodu_)
        {
            float miktar = 0;

            foreach (DataRow drow in ds.Tables["STOKHAR"].Rows)
            {
                if (drow["STOKKODU"].ToString() == stokKodu_ && drow["BIREBIR"].ToString() == "0")
                {
                    miktar += float.Parse(drow["MIKTAR"].ToString());
                }
            }

            return miktar;
        }
        #endregion

        #region stoktan kactaneAlmis kampanyadan
        /// <summary>
        /// Totals MIKTAR of every STOKHAR_KAMPANYA row whose STOKKODU matches; with no match the
        /// result is 0.
        /// </summary>
        private float stoktanKactaneAlmisKampanyadan(string stokKodu_,string kampanyaKodu_)
        {
            float miktar = 0;

            foreach (DataRow drow in ds.Tables["STOKHAR_KAMPANYA"].Rows)
            {
                if (drow["STOKKODU"].ToString() == stokKodu_ )
                {
                    miktar += float.Parse(drow["MIKTAR"].ToString());
                }
            }

            return miktar;
        }
        #endregion

    }
}
