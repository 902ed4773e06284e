/*
 * Handles stock search and selection on the add-product form, then loads the chosen item's stock
 * data, units and discounts. The Enter handler sorts the typed or scanned text into one of three
 * cases: a weighed barcode with the quantity in it, a serial barcode read, or a free-text code or
 * name search. It builds a RowFilter on the URUNLER table and picks the next step from the visible
 * row count. Form fields shared across calls carry state between steps, above all miktarBarkodumu,
 * ustuneEkle and stokBilgileri. The other methods read SQL CE tables and fill stokBilgileri,
 * cmbBirim and the discount boxes.
 */
namespace TorbeLix
{
    #region Using directives

    using System;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.Windows.Forms;
    using Bluebird.Printer;
    

    #endregion

    public partial class frmUrunEkle : Form
    {
        #region Olaylar
        /// <summary>
        /// Runs the search on Enter, either from the key itself or from calls made by
        /// txtStokAra_KeyPress_1. With one match it hands off to the grid's Enter handler and
        /// barkodIseBirimSec. When nothing matches, it tries barkoddanStokBul as a fallback.
        /// </summary>
        private void txtStokAra_KeyDown_1(object sender, KeyEventArgs e)
        {
            // These resets run on every key, not only Enter, so the quantity box is unlocked and
            // add-on-top is off before any search starts.
            string barkod="";
            txtMiktar.ReadOnly = false;
            ustuneEkle = false;
            
            if (e.KeyCode == Keys.Enter)
            {
                string stokAra=txtStokAra.Text;
                string filtre = "";
                string okunanBarkod = "";
                float miktar = 0;
                // An empty box reaches the default RowFilter branch unless a flag routes it
                // elsewhere. There the LIKE '%%' patterns match every row, so all products are
                // listed, limited only by filtre.
                if (txtStokAra.Text == "")
                {
                    // The Replace turns a comma decimal into the dot the RowFilter syntax expects.
                    // For example, a negatifMiktar of 2,5 becomes " AND MIKTAR>(-2.5)".
                    if ((!PlasiyerBilgileri.negatifSatis) && (EvrakBilgileri.normalIade == "NORMAL"))
                    {
                        filtre = " AND MIKTAR>(-" + PlasiyerBilgileri.negatifMiktar.ToString().Replace(",", ".") + ")";
                    }
                }
                else
                {
                    try
                    {
                       
                        string enIlk2Rakam = txtStokAra.Text.Substring(0, 2);
                        // A leading 20 to 29 marks a weighed barcode. Text shorter than two
                        // characters, a weighed code shorter than twelve characters, or a
                        // non-numeric quantity part throws here. The catch block below then
                        // handles it as a plain code search.
                        if (txtStokAra.Text.Substring(0, 2) == "29" || txtStokAra.Text.Substring(0, 2) == "28" || txtStokAra.Text.Substring(0, 2) == "27" || txtStokAra.Text.Substring(0, 2) == "26" || txtStokAra.Text.Substring(0, 2) == "25" || txtStokAra.Text.Substring(0, 2) == "24" || txtStokAra.Text.Substring(0, 2) == "23" || txtStokAra.Text.Substring(0, 2) == "22" || txtStokAra.Text.Substring(0, 2) == "21" || txtStokAra.Text.Substring(0, 2) == "20" )
                        {
                            miktarBarkodumu = true;
                            miktarOtomatikBirOlsunmu = false;
                            // The first seven characters identify the product. Only this prefix is
                            // matched against BARKOD later.
                            barkod = txtStokAra.Text.Substring(0, 7);
                            okunanBarkod = barkod;
                            // Characters 8 to 12 hold the quantity in thousandths. For example,
                            // "2712345001500" gives barkod "2712345" and "00150", which becomes
                            // 150 and then 0.15 after the division below.
                            miktar = float.Parse(txtStokAra.Text.Substring(7, 5));

                            miktar /= 1000;

                            // The weight is turned into the unit being added by dividing by the
                            // prefix's conversion factor. With a factor of 2, the 0.15 above shows
                            // as 0.075. Because ustuneEkle and the checkbox are set, the amount is
                            // added onto an existing line.
                            float cevrimCarpani = cevrimCarpaniBul(barkod);
                            float miktarToplan = miktar / cevrimCarpani;
                            txtMiktar.Text = miktarToplan.ToString();
                            ustuneEkle = true;
                            chkUzerineEklensin.Checked = true;
                        }
                        else
                        {
                            miktarOtomatikBirOlsunmu = true;
                            miktar = 1;
                            txtMiktar.Text = "1";
                            
                            // In serial reading mode the quantity of one is divided by the
                            // conversion factor for the whole scanned text.
                            if (cbSeriOkuma.Checked)
                            {
                                float cevrimCarpani = cevrimCarpaniBul(stokAra);
                                float miktarToplan = miktar / cevrimCarpani;
                                txtMiktar.Text = miktarToplan.ToString();
                            }
                            //Stok Kodu veya Barkod ile Arama
                            okunanBarkod = txtStokAra.Text;
                            // Unless negative sales are allowed, only products with stock above
                            // zero are listed. The looser limit of minus negatifMiktar applies
                            // only while miktarBarkodumu is set.
                            if (!PlasiyerBilgileri.negatifSatis)
                            {
                                if (!miktarBarkodumu)
                                {
                                    filtre = " AND MIKTAR>0";
                                }
                                else
                                {
                                    filtre = " AND MIKTAR>(-" + PlasiyerBilgileri.negatifMiktar.ToString().Replace(",", ".") + ")";
                                }
                            }
                            ustuneEkle = false;
                        }

                    }
                    catch
                    {
                        // The fallback path: the quantity defaults to one, divided by the
                        // conversion factor of the raw text.
                        miktar = 1;
                        txtMiktar.Text = miktar.ToString();
                        float cevrimCarpani = cevrimCarpaniBul(stokAra);
                        float miktarToplan = miktar / cevrimCarpani;
                        txtMiktar.Text = miktarToplan.ToString();
                        okunanBarkod = txtStokAra.Text;
                        // This filter also admits rows flagged NEGATIFSATIS=1. It applies only for
                        // NORMAL documents when negative sales are off.
                        if ((!PlasiyerBilgileri.negatifSatis)&&(EvrakBilgileri.normalIade=="NORMAL"))
                        {
                            if (!miktarBarkodumu)
                            {
                                filtre = " AND (MIKTAR>0 OR NEGATIFSATIS=1)";
                            }
                            else
                            {
                                filtre = " AND (MIKTAR>(-" + PlasiyerBilgileri.negatifMiktar.ToString().Replace(",", ".") + ") OR NEGATIFSATIS=1)";
                            }

                        }
                        
                        ustuneEkle = false;
                        miktarBarkodumu = false;
                    }
                }
                // Weighed barcodes match BARKOD exactly on the prefix, with no stock filter.
                if (miktarBarkodumu)
                {
                    ds.Tables["URUNLER"].DefaultView.RowFilter = "(BARKOD='" + barkod.Replace("'", "''") + "')";
                }
                else if (cbSeriOkuma.Checked && (!miktarBarkodumu))
                {
                    // Serial reading matches BARKOD exactly on the whole text and also skips
                    // filtre.
                    ds.Tables["URUNLER"].DefaultView.RowFilter = "(BARKOD='" + txtStokAra.Text.Replace("'", "''") + "')";
                }

                
                else
                {

                    // The default search matches part of the stock code or name, or the full
                    // barcode, and then applies the stock filter. Quotes are doubled so the text
                    // stays inside the RowFilter string literal.
                    ds.Tables["URUNLER"].DefaultView.RowFilter = "(STOKKODU LIKE '%" + txtStokAra.Text.Replace("'", "''") + "%' OR STOKADI LIKE '%" + txtStokAra.Text.Replace("'", "''") + "%' OR BARKOD='" + txtStokAra.Text.Replace("'", "''") + "')" + filtre;
                }

                dgUrunListesi.DataSource = ds.Tables["URUNLER"];
                // With several matches, focus moves to the grid on its first row so the user can
                // pick one.
                if (dgUrunListesi.VisibleRowCount > 1)
                {
                    dgUrunListesi.Focus();
                    dgUrunListesi.Select(0);
                }
                else if (dgUrunListesi.VisibleRowCount == 1)
                {
                    // A single match is taken at once by simulating Enter on the grid, then the
                    // unit is chosen from the scanned text.
                    dgUrunListesi.Focus();
                    dgUrunListesi.Select(0);
                    dgUrunListesi_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                    barkodIseBirimSec(okunanBarkod);
                }
                else
                {
                    string sonuc = "";

                    // When the filter finds nothing, barkoddanStokBul maps the scanned text to a
                    // stock code. A null result becomes an empty code.
                    sonuc = barkoddanStokBul(okunanBarkod);

                    // The same stock filter is added again, so a code found this way can still be
                    // hidden by low stock.
                    ds.Tables["URUNLER"].DefaultView.RowFilter = "STOKKODU='" + (sonuc ?? "").Replace("'", "''") + "'" + filtre;
                    dgUrunListesi.DataSource = ds.Tables["URUNLER"];
                    if (dgUrunListesi.VisibleRowCount > 1)
                    {
                        dgUrunListesi.Focus();
                        dgUrunListesi.Select(0);
                    }
                    else if (dgUrunListesi.VisibleRowCount == 1)
                    {
                        dgUrunListesi.Focus();
                        dgUrunListesi.Select(0);
                        dgUrunListesi_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                        barkodIseBirimSec(okunanBarkod);
                    }
                    else
                    {
                        // With still no match, the box is cleared and refocused, ready for the
                        // next scan.
                        txtStokAra.Text = "";
                        txtStokAra.Focus();


                    }
                    // The weighed-barcode flag is cleared on this no-match path, and after a
                    // match it is cleared once the search has finished.
                    miktarBarkodumu = false;
                }
                // This clear runs after every Enter, so the next search starts from the free-text
                // or serial case unless the weighed prefix sets the flag again.
                miktarBarkodumu = false;
            }
        }
        /// <summary>
        /// Only on the CN50 terminal, a carriage return or a box that already holds 13 characters
        /// starts the search without a separate Enter key event.
        /// </summary>
        private void txtStokAra_KeyPress_1(object sender, KeyPressEventArgs e)
        {
            if (PlasiyerBilgileri.terminalModeli == PlasiyerBilgileri.terminalModelleri.CN50)
            {
                if (e.KeyChar == '\r')
                    txtStokAra_KeyDown_1(sender, new KeyEventArgs(Keys.Enter));
                else if (txtStokAra.Text.Length == 13)
                {
                    txtStokAra_KeyDown_1(sender, new KeyEventArgs(Keys.Enter));
                }
            }
        }
#endregion
        /// <summary>
        /// Fills the fifteen stokBilgileri slots from the first row of ARACSTOK joined with
        /// BARKODLAR, for this stock code and the salesperson's exit depot. When a stock has
        /// several barcodes, only the first row read is used.
        /// </summary>
        private void stokBilgileriniYukle(string stokKodu)
        {
            SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                #region Sql
                baglanti.Open();
                string querystring = "";
                if (EvrakBilgileri.evrakTipi == "SIPARIS")
                {
                    querystring = "SELECT ARACSTOK.*,BARKODLAR.BARKOD FROM ARACSTOK, BARKODLAR WHERE ARACSTOK.STOKKODU=BARKODLAR.STOKKODU AND ARACSTOK.STOKKODU=@stokKodu AND ARACSTOK.DEPOKODU=@depoKodu";
                }
                else
                {
                    querystring = "SELECT ARACSTOK.*,BARKODLAR.BARKOD FROM ARACSTOK, BARKODLAR WHERE ARACSTOK.STOKKODU=BARKODLAR.STOKKODU AND ARACSTOK.STOKKODU=@stokKodu AND ARACSTOK.DEPOKODU=@depoKodu";
                }
                SqlCeCommand myCommand = new SqlCeCommand(querystring, baglanti);
                // A null stock code or depot is sent as an empty string, which matches no row
                // unless one has an empty key.
                myCommand.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                myCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader reader = myCommand.ExecuteReader();

                if (reader.Read())
                {
                    #region Okuma
                    stokBilgileri[0] = reader["STOKKODU"].ToString();
                    stokBilgileri[1] = reader["STOKADI"].ToString();
                    stokBilgileri[2] = reader["BARKOD"].ToString();
                    stokBilgileri[3] = reader["USTBIRIMKODU"].ToString();
                    stokBilgileri[4] = reader["DEPOKODU"].ToString();
                    stokBilgileri[5] = reader["ANAKATEGORIKODU"].ToString();
                    stokBilgileri[6] = reader["MIKTAR"].ToString();
                    stokBilgileri[7] = reader["PKDV"].ToString();
                    stokBilgileri[8] = reader["PIADEKDV"].ToString();
                    stokBilgileri[9] = reader["ALISKDV"].ToString();
                    // For a document flagged "1", slot 10 takes SATISKDV and the KDV box shows
                    // PKDV from slot 7. Otherwise both are zero.
                    if (EvrakBilgileri.resmiGayriResmi == "1")
                    {
                        stokBilgileri[10] = reader["SATISKDV"].ToString();
                        txtKDV.Text = stokBilgileri[7];
                    }
                    else
                    {
                        stokBilgileri[10] = "0";
                        txtKDV.Text = "0";
                    }
                    stokBilgileri[11] = reader["IADEKDV"].ToString();
                    stokBilgileri[12] = "0";
                    string stokVADE = "0";
                    string dipfiyat = "0";
                    // If any of these four columns is missing or fails to parse, all four fall
                    // back to their defaults together, including values already read.
                    try
                    {
                        stokVADE = reader["STOKVADE"].ToString();
                        dipfiyat = reader["DIPFIYAT"].ToString();
                        renkTakibiVarmi = int.Parse(reader["RENKTAKIP"].ToString());
                        karmaKolimi = bool.Parse(reader["KARMAKOLI"].ToString());
                    }
                    catch
                    {
                        stokVADE = "0";
                        dipfiyat = "0";
                        renkTakibiVarmi = 0;
                        karmaKolimi = false;
                    }
                    
                    stokBilgileri[13] = stokVADE; //stokVADE
                    stokBilgileri[14] = dipfiyat; //dipfiyat
                    // RENKKODU is read outside the inner try, so a missing column here goes to the
                    // outer handler, which catches only SqlCeException.
                    renkKodu = reader["RENKKODU"].ToString();
                    #endregion
                }
                else
                {
                    #region EmptyStok
                    // With no row, text slots are blanked and numeric slots set to "0", so later
                    // code never reads values left from an earlier stock.
                    stokBilgileri[0] = "";
                    stokBilgileri[1] = "";
                    stokBilgileri[2] = "";
                    stokBilgileri[3] = "";
                    stokBilgileri[4] = "";
                    stokBilgileri[5] = "";
                    stokBilgileri[6] = "0";
                    stokBilgileri[7] = "0";
                    stokBilgileri[8] = "0";
                    stokBilgileri[9] = "0";
                    stokBilgileri[10] = "0";
                    stokBilgileri[11] = "0";
                    stokBilgileri[12] = "0";
                    stokBilgileri[13] = "0";
                    stokBilgileri[14] = "0";
                    renkTakibiVarmi = 0;
                    renkKodu = "";
                    karmaKolimi = false;
                    #endregion
                }
                reader.Close();
                baglanti.Close();
                #endregion
            }
            catch (SqlCeException hata)
            {
                MessageBox.Show("stok bilgileri yukle " + hata.Message.ToString());
            }
        }

        /// <summary>
        /// Lists units whose BARKOD or STOKKODU equals the given text, in SIRANO order, and selects
        /// the first one.
        /// </summary>
        private void birimYukleBarkod(string barkod)
        {
            cmbBirim.Items.Clear();
            #region sql
            string querystring = "SELECT * FROM BIRIMLER WHERE (BARKOD=@barkod OR STOKKODU=@stokKodu) ORDER BY SIRANO ASC";
            SqlCeConnection baglanti;
            SqlCeDataReader reader;
            #endregion
            baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);
            baglanti.Open();
            SqlCeCommand myCommand = new SqlCeCommand(querystring, baglanti);
            // The same value is bound to both parameters, so a scanned barcode and a typed stock
            // code both match.
            myCommand.Parameters.AddWithValue("@barkod", barkod ?? "");
            myCommand.Parameters.AddWithValue("@stokKodu", barkod ?? "");
            reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                MyComboItem mi = new MyComboItem();
                mi.Text = reader["BIRIMKODU"].ToString();
                mi.floatValue1 = _float.Parse(reader["PAY"].ToString());
                mi.floatValue2 = _float.Parse(reader["PAYDA"].ToString());
                // Value1 takes the row's own STOKKODU, so the caller learns which stock a barcode
                // resolved to.
                mi.Value1 = reader["STOKKODU"].ToString();
                cmbBirim.Items.Add(mi);
            }
            reader.Close();
            baglanti.Close();
            if (cmbBirim.Items.Count > 0)
            {
                cmbBirim.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Lists the stock's units in SIRANO order. Value1 is the passed code rather than a column
        /// value.
        /// </summary>
        void birimYukle(string stokKodu)
        {
            cmbBirim.Items.Clear();
            #region sql
            string querystring = "SELECT * FROM BIRIMLER WHERE STOKKODU=@stokKodu ORDER BY SIRANO ASC";
            SqlCeConnection baglanti;
            SqlCeDataReader reader;
            #endregion
            baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);
            baglanti.Open();
            SqlCeCommand myCommand = new SqlCeCommand(querystring, baglanti);
            myCommand.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
            reader = myCommand.ExecuteReader();
            while (reader.Read())
            {
                MyComboItem mi = new MyComboItem();
                mi.Text = reader["BIRIMKODU"].ToString();
                mi.floatValue1 = _float.Parse(reader["PAY"].ToString());
                mi.floatValue2 = _float.Parse(reader["PAYDA"].ToString());
                mi.Value1 = stokKodu;
                cmbBirim.Items.Add(mi);
            }
            reader.Close();
            baglanti.Close();
            // When a barcode scan found a unit code earlier, the item whose ToString() equals it
            // is selected. If none matches, the cleared combo keeps no selection.
            if (barkodOkutuluncaBulunanBirimKodu != "")
            {
                
                if (cmbBirim.Items.Count > 0)
                {
                    for (int i = 0; i < cmbBirim.Items.Count; i++)
                    {
                        if (cmbBirim.Items[i].ToString() == barkodOkutuluncaBulunanBirimKodu)
                        {
                            cmbBirim.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            else
            {
                if (cmbBirim.Items.Count > 0)
                {
                    cmbBirim.SelectedIndex = 0;
                }
            }
        }

        /// <summary>
        /// Looks up the discount in four steps and stops at the first hit. The steps are: stock
        /// with discount code, stock alone, category with discount code, then category alone. Each
        /// hit fills the unit, four discount boxes and uygulamaIskontoKodu. A miss clears only
        /// uygulamaIskontoKodu and leaves the boxes as they were.
        /// </summary>
        private void iskontoListele(string stokKodu, string musteriKodu)
        {


            bool varmi = false;
            string stokAnaKategori = "";
            string kategoriFiltre = "";
            string iskontoKodu = "";
            // The category used is the stock card's ALTKATEGORIKODU2, passed through as the stored
            // string.
            stokAnaKategori = clsEvrakTek.stokKartindanBul(stokKodu, "ALTKATEGORIKODU2");
            iskontoKodu = EvrakBilgileri.musteriIskontoKodu;
            // An empty code is swapped for a long x string. That way an empty value does not match
            // rows whose code is empty.
            if (iskontoKodu == "")
            {
                iskontoKodu = "xxxxxxxxxxxxxxx";
            }
            if (stokAnaKategori == "")
            {
                stokAnaKategori = "xxxxxxxxxxxxxxxxxxxxx";
            }
            // Only a fixed fragment with a parameter is concatenated into the steps 3 and 4
            // queries. No user text enters the SQL.
            kategoriFiltre = " AND KATEGORIKODU=@kategoriKodu";


            #region 1.Filtreleme(StokKodu,Musteri,Kategori)
            SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                baglanti.Open();
                #region 1.Bulus
                // Rows with MUSTERIKODU '0' apply to every customer. Sorting MUSTERIKODU
                // descending puts the given customer's row first whenever its code compares
                // greater than '0'.
                string querystring = "SELECT * FROM ISKONTOLAR WHERE STOKKODU=@stokKodu AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND ISKONTOKODU=@iskontoKodu ORDER BY MUSTERIKODU DESC,STOKKODU DESC";
                SqlCeCommand myCommand = new SqlCeCommand(querystring, baglanti);
                myCommand.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                myCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                myCommand.Parameters.AddWithValue("@iskontoKodu", iskontoKodu ?? "");
                SqlCeDataReader reader = myCommand.ExecuteReader();

                if (reader.Read())
                {
                    cmbBirim.Text = reader["BIRIM"].ToString();
                    txtIskonto1.Text = reader["ISKONTO1"].ToString();
                    txtIskonto2.Text = reader["ISKONTO2"].ToString();
                    txtIskonto3.Text = reader["ISKONTO3"].ToString();
                    txtIskonto4.Text = reader["ISKONTO4"].ToString();
                    uygulamaIskontoKodu = reader["ISKONTOKODU"].ToString(); 
                    varmi = true;
                }
                else
                {
                    varmi = false;
                    uygulamaIskontoKodu = "";
                }
                reader.Close();
                #endregion
                #region 2.Bulus
                // Step 2 drops the discount-code condition, so any active row for this stock and
                // customer can apply.
                if (!varmi)
                {
                    querystring = "SELECT * FROM ISKONTOLAR WHERE STOKKODU=@stokKodu AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) ORDER BY MUSTERIKODU DESC,STOKKODU DESC";
                    myCommand = new SqlCeCommand(querystring, baglanti);
                    myCommand.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                    myCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                    reader = myCommand.ExecuteReader();

                    if (reader.Read())
                    {
                        cmbBirim.Text = reader["BIRIM"].ToString();
                        txtIskonto1.Text = reader["ISKONTO1"].ToString();
                        txtIskonto2.Text = reader["ISKONTO2"].ToString();
                        txtIskonto3.Text = reader["ISKONTO3"].ToString();
                        txtIskonto4.Text = reader["ISKONTO4"].ToString();
                        uygulamaIskontoKodu = reader["ISKONTOKODU"].ToString();
                        varmi = true;
                    }
                    else
                    {
                        uygulamaIskontoKodu = "";
                        varmi = false;
                    }
                    reader.Close();
                }
                #endregion
                #region 3.Bulus
                if (!varmi)
                {
                    // Step 3 moves from the stock to its category while keeping the discount code.
                    // Ties sort by category code, descending.
                    querystring = "SELECT * FROM ISKONTOLAR WHERE (1=1 " + kategoriFiltre + ") AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND ISKONTOKODU=@iskontoKodu ORDER BY MUSTERIKODU DESC,KATEGORIKODU DESC";
                    myCommand = new SqlCeCommand(querystring, baglanti);
                    myCommand.Parameters.AddWithValue("@kategoriKodu", stokAnaKategori ?? "");
                    myCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                    myCommand.Parameters.AddWithValue("@iskontoKodu", iskontoKodu ?? "");
                    reader = myCommand.ExecuteReader();

                    if (reader.Read())
                    {
                        cmbBirim.Text = reader["BIRIM"].ToString();
                        txtIskonto1.Text = reader["ISKONTO1"].ToString();
                        txtIskonto2.Text = reader["ISKONTO2"].ToString();
                        txtIskonto3.Text = reader["ISKONTO3"].ToString();
                        txtIskonto4.Text = reader["ISKONTO4"].ToString();
                        uygulamaIskontoKodu = reader["ISKONTOKODU"].ToString();
                        varmi = true;
                    }
                    else
                    {
                        uygulamaIskontoKodu = "";
                        varmi = false;
                    }
                    reader.Close();
                }
                #endregion
                #region 4.Bulus
                if (!varmi)
                {
                    // Step 4 is the loosest match: the category and customer only.
                    querystring = "SELECT * FROM ISKONTOLAR WHERE (1=1 " + kategoriFiltre + ") AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) ORDER BY MUSTERIKODU DESC,KATEGORIKODU DESC";
                    myCommand = new SqlCeCommand(querystring, baglanti);
                    myCommand.Parameters.AddWithValue("@kategoriKodu", stokAnaKategori ?? "");
                    myCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                    reader = myCommand.ExecuteReader();

                    if (reader.Read())
                    {
                        cmbBirim.Text = reader["BIRIM"].ToString();
                        txtIskonto1.Text = reader["ISKONTO1"].ToString();
                        txtIskonto2.Text = reader["ISKONTO2"].ToString();
                        txtIskonto3.Text = reader["ISKONTO3"].ToString();
                        txtIskonto4.Text = reader["ISKONTO4"].ToString();
                        uygulamaIskontoKodu = reader["ISKONTOKODU"].ToString();
                        varmi = true;
                    }
                    else
                    {
                        uygulamaIskontoKodu = "";
                        varmi = false;
                    }
                    reader.Close();
                }
                #endregion

                baglanti.Close();
            }
            catch (SqlCeException hata)
            {
                // On a SQL CE error the connection is closed and a message shown. The discount
                // boxes keep whatever the steps had written before the error.
                baglanti.Close();
                MessageBox.Show("İskontolar yüklenmeye çalışırken hata oluştu: Teknik Bilgi: " + hata.Message.ToString());
            }
            #endregion
        }
    }
}
