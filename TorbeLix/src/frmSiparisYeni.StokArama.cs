/*
 * Searches the in-memory URUNLER product table from the txtStokAra box and loads stock, price and
 * discount details into the order form. On Enter, txtStokAra_KeyDown sorts the text into a weighed
 * barcode, a serial-read barcode or a free-text search. It sets txtMiktar and the ustuneEkle and
 * miktarBarkodumu flags, and turns the text into a RowFilter on ds.Tables["URUNLER"]. A single
 * match is passed on through a synthesized Enter to dgUrunListesi_KeyDown and then to
 * barkodIseBirimSec; when nothing matches, the search is retried with the stock code that
 * barkoddanStokBul returns. stokBilgileriniYukle fills the shared stokBilgileri array, whose VAT
 * slot fiyatBul reads, so it must run first for the same stock; iskontoListele fills the discount
 * boxes through a four-step chain of fallback queries.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmSiparisYeni : Form
    {
        /// <summary>
        /// Adds the grid's column layout for the product list, guarded by dgSablonYuklendimi so
        /// that a second call does not add a second style for the same table.
        /// </summary>
        private void dgSablonYukle()
        {

            if (!dgSablonYuklendimi)
            {
                DataGridTableStyle ts = new DataGridTableStyle();
                // The style applies only when the grid is bound to a table whose name equals this
                // MappingName, which is why the grid is later bound to ds.Tables["URUNLER"].
                ts.MappingName = "URUNLER";
                DataGridTextBoxColumn colStokKodu = new DataGridTextBoxColumn();
                DataGridTextBoxColumn colStokAdi = new DataGridTextBoxColumn();
                DataGridTextBoxColumn colMiktar = new DataGridTextBoxColumn();
                DataGridTextBoxColumn colBirim = new DataGridTextBoxColumn();
                DataGridTextBoxColumn colBarkod = new DataGridTextBoxColumn();

                // Each column's MappingName must match a column name in URUNLER, or that column is
                // left out of the grid.
                colStokKodu.MappingName = "STOKKODU";
                colStokAdi.MappingName = "STOKADI";

                colStokKodu.HeaderText = "ST KOD";
                colStokAdi.HeaderText = "STOK ADI";
                colMiktar.HeaderText = "MIKTAR";
                colMiktar.MappingName = "MIKTAR";
                colBirim.HeaderText = "BIRIM";
                // The BIRIM column shows the USTBIRIMKODU field, not a field named BIRIM.
                colBirim.MappingName = "USTBIRIMKODU";
                colBarkod.HeaderText = "BARKOD";
                colBarkod.MappingName = "BARKOD";

                // A DBNull MIKTAR is shown as 0 instead of the grid's default null text.
                colMiktar.NullText = "0";

                colMiktar.Width = 60;
                colStokKodu.Width = 40;
                colStokAdi.Width = 200;
                colBirim.Width = 60;
                colBarkod.Width = 80;

                // Columns appear in the order they are added: code, name, quantity, unit, barcode.
                ts.GridColumnStyles.Add(colStokKodu);
                ts.GridColumnStyles.Add(colStokAdi);
                ts.GridColumnStyles.Add(colMiktar);
                ts.GridColumnStyles.Add(colBirim);
                ts.GridColumnStyles.Add(colBarkod);

                dgUrunListesi.TableStyles.Add(ts);
            }
        }

        /// <summary>
        /// Returns true when the first two characters of txtStokAra are one of "20" through "29".
        /// Substring(0, 2) throws on text shorter than two characters, so the only caller checks
        /// Length &gt; 5 first.
        /// </summary>
        private bool miktarBarkodumuOkutuldu()
        {
            bool sonuc = false;
            if (txtStokAra.Text.Substring(0, 2) == "29" || txtStokAra.Text.Substring(0, 2) == "28" || txtStokAra.Text.Substring(0, 2) == "27" || txtStokAra.Text.Substring(0, 2) == "26" || txtStokAra.Text.Substring(0, 2) == "25" || txtStokAra.Text.Substring(0, 2) == "24" || txtStokAra.Text.Substring(0, 2) == "23" || txtStokAra.Text.Substring(0, 2) == "22" || txtStokAra.Text.Substring(0, 2) == "21" || txtStokAra.Text.Substring(0, 2) == "20")
            {
                sonuc = true;
            }
            else
            {
                sonuc = false;
            }
            return sonuc;
        }

        /// <summary>
        /// Escapes text for a DataView LIKE filter: '*', '%', '[' and ']' are each wrapped in
        /// brackets so they match literally, and a single quote is doubled. For example, 50%'A
        /// becomes 50[%]''A. The result is built one character at a time.
        /// </summary>
        private static string likeKacis(string deger)
        {
            string sonuc = "";
            foreach (char c in deger)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                {
                    sonuc += "[" + c + "]";
                }
                else if (c == '\'')
                {
                    sonuc += "''";
                }
                else
                {
                    sonuc += c;
                }
            }
            return sonuc;
        }

        /// <summary>
        /// Handles keys in the search box. Every key press makes txtMiktar editable again and
        /// clears ustuneEkle; the search itself runs only on Enter.
        /// </summary>
        private void txtStokAra_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            string barkod = "";
            txtMiktar.ReadOnly = false;
            ustuneEkle = false;

            //Enter basildimi?
            if (e.KeyCode == Keys.Enter)
            {
                miktarBarkodumu = false;
                // With "name starts with" search on, an empty box does nothing except reselect the
                // text; with it off, an empty box goes on to a LIKE '%%' filter that matches every
                // row.
                if (txtStokAra.Text.Length == 0 && chkSadeceAdiIleBaslayanAra.Checked)
                {
                    txtStokAra.SelectAll();
                    txtStokAra.Focus();
                    return;
                }

                String barkodHam = "";
                string[] seriNoDoneminSpit;
                // Input of the form A;B;C is cut down to its first part A, and that part replaces
                // the box text. Text with any other number of ';'-separated parts is searched
                // unchanged.
                if (txtStokAra.Text.Contains(";"))
                {
                    seriNoDoneminSpit = txtStokAra.Text.Split(';');
                    if (seriNoDoneminSpit.Length == 3)
                    {
                        barkodHam = seriNoDoneminSpit[0];
                        txtStokAra.Text = barkodHam;
                    }
                }
                String arananMetin = txtStokAra.Text;
                string negatif = "";
                string barkodHamAl = "";
                float birimFiyati = 0;
                try
                {
                    //bos bir deger aratilmissa negatif var mý yok mu bakmaya
                    if (!PlasiyerBilgileri.negatifSatis && normalIade == "NORMAL")
                    {
                        negatif = " AND MIKTAR>(-" + PlasiyerBilgileri.negatifMiktar.ToString().Replace(",", ".") + ")";
                    }
                    else if (normalIade == "IADE")
                    {
                        negatif = "";
                    }
                    if (txtStokAra.Text == "")
                    {
                        if (!PlasiyerBilgileri.negatifSatis && normalIade == "NORMAL")
                        {
                            negatif = " AND MIKTAR>(-" + PlasiyerBilgileri.negatifMiktar.ToString().Replace(",", ".") + ")";
                        }
                    }
                    else if (txtStokAra.Text.Length > 5 && miktarBarkodumuOkutuldu()) //miktarlý barkod görürse
                    {
                        miktarBarkodumu = true;
                        miktarOtomatikBirOlsunmu = false;
                        // The first 7 characters are the code that is looked up, and characters 7
                        // to 11 are read as a number with three implied decimals. For
                        // 2712345012500, barkod is 2712345 and 01250 gives 1.25; this is then
                        // divided by the factor cevrimCarpaniBul returns for that code, so a
                        // factor of 1 puts 1.25 in txtMiktar. Text shorter than 12 characters, or
                        // a non-numeric digit block, throws here and goes to the catch below.
                        barkodHamAl = txtStokAra.Text.Substring(0, 7);
                        barkod = barkodHamAl;

                        // float.Parse uses the current culture.
                        birimFiyati = float.Parse(txtStokAra.Text.Substring(7, 5));
                        birimFiyati = birimFiyati / 1000;
                        float cevirmeSayisi = cevrimCarpaniBul(barkod);
                        float miktar = birimFiyati / cevirmeSayisi;
                        this.txtMiktar.Text = miktar.ToString();
                        ustuneEkle = true;
                        // ustuneEkle is set together with the chkUzerineEklensin box for this
                        // branch only; both other branches leave ustuneEkle false.
                        this.chkUzerineEklensin.Checked = true;
                    }
                    else
                    {
                        // Plain searches start with a quantity of 1. With serial reading on, that
                        // 1 is divided by the factor for the whole text, so a factor of 4 gives
                        // 0.25.
                        miktarOtomatikBirOlsunmu = true;
                        birimFiyati = 1;
                        txtMiktar.Text = "1";
                        if (cbSeriOkuma.Checked)
                        {
                            float cevirmeSayisi = cevrimCarpaniBul(arananMetin);
                            float miktar = birimFiyati / cevirmeSayisi;
                            txtMiktar.Text = miktar.ToString();
                        }

                        barkodHamAl = txtStokAra.Text;

                        if (!PlasiyerBilgileri.negatifSatis && normalIade == "NORMAL")
                        {
                            // Normal text searches need positive stock. miktarBarkodumu is
                            // cleared at the start of each Enter.
                            if (!miktarBarkodumu)
                            {
                                negatif = " AND MIKTAR>0";
                            }
                            else
                            {
                                negatif = " AND MIKTAR>(-" + PlasiyerBilgileri.negatifMiktar.ToString().Replace(",", ".") + ")";
                            }
                        }
                        else if (normalIade == "IADE")
                        {
                            negatif = "";
                        }
                        ustuneEkle = false;
                    }
                }
                catch
                {
                    //miktarlý barkod görürse
                    miktarBarkodumu = false;
                    birimFiyati = 1;
                    txtMiktar.Text = birimFiyati.ToString();

                    float cevirmeSayisi = cevrimCarpaniBul(arananMetin);
                    float miktar = birimFiyati / cevirmeSayisi;

                    txtMiktar.Text = miktar.ToString();
                    barkodHamAl = txtStokAra.Text;
                    // In this path the stock clause also lets through rows with NEGATIFSATIS=1,
                    // unlike the same check in the try.
                    if (!PlasiyerBilgileri.negatifSatis && normalIade == "NORMAL")
                    {
                        if (!miktarBarkodumu)
                        {
                            negatif = " AND (MIKTAR>0 OR NEGATIFSATIS=1)";
                        }
                        else
                        {
                            negatif = " AND (MIKTAR>(-" + PlasiyerBilgileri.negatifMiktar.ToString().Replace(",", ".") + ") OR NEGATIFSATIS=1)";
                        }
                    }
                    ustuneEkle = false;
                }
                //kutucuga yazilani ve barkod numarasi hafizaya alinir
                String barkodVeyaAranan = barkodHamAl;

                // Barcode filters compare BARKOD exactly and add no negatif clause, so stock
                // levels do not limit them; only the text searches append negatif.
                if (!chkSadeceAdiIleBaslayanAra.Checked)
                {//aranan metin stok kodu ve stok adinda aranir
                    //metin barkoddan okunmus ise sadece barkoda bakilir
                    if (miktarBarkodumu)
                    {
                        // The weighed barcode is matched by its 7-character prefix alone, not by
                        // the full scanned text.
                        ds.Tables["URUNLER"].DefaultView.RowFilter = "(BARKOD='" + tirnakKacir(barkod) + "')";
                    }
                    else if (cbSeriOkuma.Checked && !miktarBarkodumu)//metin barkoddan okunmus ise sadece barkoda bakilir
                    {
                        // tirnakKacir is used for exact comparisons, while the LIKE searches use
                        // likeKacis.
                        ds.Tables["URUNLER"].DefaultView.RowFilter = "(BARKOD='" + tirnakKacir(txtStokAra.Text) + "')";
                    }
                    else
                    {
                        ds.Tables["URUNLER"].DefaultView.RowFilter = "(STOKKODU LIKE '%" + likeKacis(txtStokAra.Text) + "%' OR STOKADI LIKE '%" + likeKacis(txtStokAra.Text) + "%')" + negatif;
                    }
                }
                else//stok adinda bas harfinden aranir
                {
                    // A starts-with search on STOKADI only: the pattern has a trailing % but no
                    // leading one.
                    ds.Tables["URUNLER"].DefaultView.RowFilter = "(STOKADI LIKE '" + likeKacis(txtStokAra.Text) + "%')" + negatif;
                }
                // Mono's DataGrid does not redraw a view whose filter went from no rows to some
                // rows, so the grid is unbound before it is bound again.
                dgUrunListesi.DataSource = null;
                // Rebinding applies the new RowFilter to the grid; the branches below then pick a
                // course by how many rows the grid shows.
                dgUrunListesi.DataSource = ds.Tables["URUNLER"];
                // Several rows move focus to the grid with the first row selected and leave the
                // choice to the user, returning before miktarBarkodumu is cleared.
                if (this.dgUrunListesi.VisibleRowCount > 1)
                {//arama sonucuna uygun birden fazla kayit varsa arama kutucugundan arama sonuclari kutucuguna gidilir
                    //SEÇÝM yapilir
                    this.dgUrunListesi.Focus();
                    this.dgUrunListesi.Select(0);
                    return;
                }
                else if (this.dgUrunListesi.VisibleRowCount == 1)
                {
                    //arama sonucuna uygun tek kayit varsa bu satir dogrudan secilir ve ürün bilgilerinin gitrilmesi olayý çalýþýr
                    this.dgUrunListesi.Focus();
                    this.dgUrunListesi.Select(0);
                    // A single row is accepted at once by sending a synthesized Enter to the grid
                    // handler, which forwards it to dgUrunListesi_Click. barkodIseBirimSec then
                    // gets the remembered scan or search text.
                    this.dgUrunListesi_KeyDown(sender, new System.Windows.Forms.KeyEventArgs(Keys.Enter));
                    barkodIseBirimSec(barkodVeyaAranan);
                    return;
                }
                else
                {
                    //bulunamazsa.                    
                    string stokRFile = "";
                    // Nothing matched, so the remembered text is handed to barkoddanStokBul, and
                    // the stock code it returns is matched exactly against STOKKODU with the same
                    // negatif clause.
                    stokRFile = barkoddanStokBul(barkodVeyaAranan);
                    ds.Tables["URUNLER"].DefaultView.RowFilter = "STOKKODU='" + stokRFile + "'" + negatif;
                    dgUrunListesi.DataSource = null;
                    dgUrunListesi.DataSource = ds.Tables["URUNLER"];
                    // This retry uses the same multiple, single and none handling as the first
                    // search, except that these branches fall through instead of returning.
                    if (this.dgUrunListesi.VisibleRowCount > 1)
                    {//arama sonucuna uygun birden fazla kayit varsa arama kutucugundan arama sonuclari kutucuguna gidilir
                        //SEÇÝM yapilir
                        this.dgUrunListesi.Focus();
                        this.dgUrunListesi.Select(0);
                    }
                    else if (this.dgUrunListesi.VisibleRowCount == 1)
                    {
                        //arama sonucuna uygun tek kayit varsa bu satir dogrudan secilir ve ürün bilgilerinin gitrilmesi olayý çalýþýr
                        this.dgUrunListesi.Focus();
                        this.dgUrunListesi.Select(0);
                        this.dgUrunListesi_KeyDown(sender, new System.Windows.Forms.KeyEventArgs(Keys.Enter));
                        barkodIseBirimSec(barkodVeyaAranan);
                    }
                    else
                    {
                        // With no match in either pass, the box is cleared and refocused for the
                        // next scan.
                        txtStokAra.Text = "";
                        txtStokAra.Focus();
                    }
                    //bulunamazsa.
                }
                // This is cleared on completed Enter paths; the early returns above leave it set
                // until the next Enter clears it.
                miktarBarkodumu = false;
            }
        }

        private void dgUrunListesi_DoubleClick(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Enter in the grid runs the grid's click handler. txtStokAra_KeyDown also calls this
        /// method with a synthesized Enter to accept a single match.
        /// </summary>
        private void dgUrunListesi_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                dgUrunListesi_Click(sender, e);
            }
        }
        /// <summary>
        /// Returns the unit price without VAT, converted by parite. If no price row is found the
        /// price is 0, and any failure also returns 0. A customer-specific row and the general row
        /// (MUSTERIKODU '0') can both match; the descending sort on MUSTERIKODU puts the
        /// customer-specific row first.
        /// </summary>
        private float fiyatBul(string stokKodu, string birimKodu, string musteriKodu)
        {
            string kSql = "";
            float fiyat = 0;
            bool kdvDahilmi = false;

            // fiyatListesiTipi is placed into the SQL text directly, while the stock, unit and
            // customer codes are passed as parameters; null codes are sent as empty strings.
            kSql = "SELECT TOP(1) FIYAT, KDVDAHIL FROM STOK_FIYAT_LISTELERI WHERE STOKKODU=@stokKodu AND BIRIMLER=@birimKodu AND TIPI='" + fiyatListesiTipi + "' AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) ORDER BY MUSTERIKODU DESC";
            SqlCeConnection conn1 = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn1.Open();
                SqlCeCommand comm1 = new SqlCeCommand(kSql, conn1);
                comm1.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                comm1.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                comm1.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                SqlCeDataReader reader1 = comm1.ExecuteReader();

                if (reader1.Read())
                {
                    // Both fields go through ToString and Parse, so a DBNull FIYAT or KDVDAHIL
                    // throws and the catch returns 0.
                    fiyat = float.Parse(reader1["FIYAT"].ToString());
                    kdvDahilmi = bool.Parse(reader1["KDVDAHIL"].ToString());
                }
                reader1.Close();
                conn1.Close();

                // A VAT-inclusive price is divided by 1 plus the rate in stokBilgileri[10] over
                // 100. A price of 118 with a rate of "18" gives 118 / 1.18 = 100, times parite.
                // This needs stokBilgileriniYukle to have filled stokBilgileri for the same stock
                // first.
                if (kdvDahilmi)
                {
                    fiyat = (fiyat / (1 + float.Parse(stokBilgileri[10]) / 100)) * parite;
                }
                else
                {
                    fiyat = fiyat * parite;
                }
            }
            catch
            {
                conn1.Close();
                fiyat = 0;
            }
            return fiyat;
        }
        /// <summary>
        /// Loads one stock's row for the seller's exit depot into the shared stokBilgileri array
        /// and the fields renkTakibiVarmi, renkKodu and karmaKolimi, and sets txtKDV.
        /// </summary>
        private void stokBilgileriniYukle(string stokKodu)
        {
            SqlCeConnection conn1 = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn1.Open();
                String kSql = "";
                if (evrakTipi == "SIPARIS")
                {
                    // The inner join with BARKODLAR means a stock with no barcode row is not
                    // found. A stock with several barcodes returns one of them, since TOP(1) has
                    // no ORDER BY.
                    kSql = "SELECT TOP(1) ARACSTOK.*,BARKODLAR.BARKOD FROM ARACSTOK, BARKODLAR WHERE ARACSTOK.STOKKODU=BARKODLAR.STOKKODU AND ARACSTOK.STOKKODU=@stokKodu AND ARACSTOK.DEPOKODU=@depoKodu";
                }
                else
                {
                    kSql = "SELECT TOP(1) ARACSTOK.*,BARKODLAR.BARKOD FROM ARACSTOK, BARKODLAR WHERE ARACSTOK.STOKKODU=BARKODLAR.STOKKODU AND ARACSTOK.STOKKODU=@stokKodu AND ARACSTOK.DEPOKODU=@depoKodu";
                }
                SqlCeCommand comm1 = new SqlCeCommand(kSql, conn1);
                comm1.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                comm1.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader reader1 = comm1.ExecuteReader();
                if (reader1.Read())
                {
                    // Slots 0 to 11 hold code, name, barcode, upper unit, depot, main category,
                    // quantity and five VAT rates. Slot 10 (SATISKDV) is the rate that fiyatBul
                    // divides out, and txtKDV shows slot 7 (PKDV).
                    stokBilgileri[0] = reader1["STOKKODU"].ToString();
                    stokBilgileri[1] = reader1["STOKADI"].ToString();
                    stokBilgileri[2] = reader1["BARKOD"].ToString();
                    stokBilgileri[3] = reader1["USTBIRIMKODU"].ToString();
                    stokBilgileri[4] = reader1["DEPOKODU"].ToString();
                    stokBilgileri[5] = reader1["ANAKATEGORIKODU"].ToString();
                    stokBilgileri[6] = reader1["MIKTAR"].ToString();
                    stokBilgileri[7] = reader1["PKDV"].ToString();
                    stokBilgileri[8] = reader1["PIADEKDV"].ToString();
                    stokBilgileri[9] = reader1["ALISKDV"].ToString();

                    if (resmiGayriResmi == "1")
                    {
                        stokBilgileri[10] = reader1["SATISKDV"].ToString();
                        txtKDV.Text = stokBilgileri[7];
                    }
                    else
                    {
                        stokBilgileri[10] = reader1["SATISKDV"].ToString();
                        txtKDV.Text = stokBilgileri[7];
                    }
                    stokBilgileri[11] = reader1["IADEKDV"].ToString();
                    stokBilgileri[12] = "0";
                    String stokVade = "0";
                    String dipFiyat = "0";

                    // If any of these four columns is missing or does not parse, all four go back
                    // to defaults, including values already read. For example, a bad RENKTAKIP
                    // also resets stokVade and dipFiyat to "0".
                    try
                    {
                        stokVade = reader1["STOKVADE"].ToString();
                        dipFiyat = reader1["DIPFIYAT"].ToString();
                        renkTakibiVarmi = Int32.Parse(reader1["RENKTAKIP"].ToString());
                        karmaKolimi = Boolean.Parse(reader1["KARMAKOLI"].ToString());
                    }
                    catch
                    {
                        stokVade = "0";
                        dipFiyat = "0";
                        renkTakibiVarmi = 0;
                        karmaKolimi = false;
                    }

                    // Slots 13 and 14 hold stokVade and dipFiyat; slot 12 is always "0".
                    stokBilgileri[13] = stokVade;
                    stokBilgileri[14] = dipFiyat;

                    renkKodu = reader1["RENKKODU"].ToString();
                }
                else
                {
                    // When no row is found, text slots become empty and numeric slots become "0",
                    // so later float.Parse calls on slots such as 10 still get a number.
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
                }

                reader1.Close();
                conn1.Close();
            }
            catch (SqlCeException exx)
            {
                MessageBox.Show("stok bilgileri yukle " + exx.Message.ToString());
            }
        }
        /// <summary>
        /// Finds the discount for a stock and customer in ISKONTOLAR through four queries, each run
        /// only if the ones before found nothing: stock plus the customer's discount code, stock
        /// with any code, category plus discount code, then category with any code. The first row
        /// found fills cmbBirim, the four discount boxes and uygulamaIskontoKodu. If none is found,
        /// uygulamaIskontoKodu becomes "" and the unit and discount boxes keep their earlier
        /// values.
        /// </summary>
        private void iskontoListele(string stokKodu, string musteriKodu)
        {
            //iskonto araniyor.
            bool iskontoBulundumu = false;
            string anaKategoriKodu = "";
            string kelAraSql = "";
            string iskontoKodu = "";

            // The category used for the category steps is the stock card's ALTKATEGORIKODU2 field,
            // read through clsEvrakTek.stokKartindanBul.
            anaKategoriKodu = clsEvrakTek.stokKartindanBul(stokKodu, "ALTKATEGORIKODU2");
            iskontoKodu = musteriIskontoKodu;

            // An empty customer discount code is swapped for a placeholder, which makes the first
            // query skip. The third query still sends the placeholder, so it matches only rows
            // whose ISKONTOKODU equals that literal.
            if (iskontoKodu == "")
            {
                iskontoKodu = "xxxxxxxxxxxxxxx";
            }

            // kelAraSql is the category condition for steps three and four. Without a category it
            // compares KATEGORIKODU with a literal, and no @kategoriKodu parameter is added,
            // because the parameter is added only when the SQL contains it.
            if (anaKategoriKodu != "")
            {
                kelAraSql = " AND KATEGORIKODU=@kategoriKodu";
            }
            else
            {
                kelAraSql = " AND KATEGORIKODU='xxxxxxxxxxxxxxxxxxxxx'";
            }

            SqlCeConnection conn1 = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                conn1.Open();
                //ÖNCE STOÐUN ÝSKONTO KODUNDAN BAKILIYOR
                if (iskontoKodu != "xxxxxxxxxxxxxxx")
                {
                    // Rows are ordered by MUSTERIKODU DESC, the same ordering fiyatBul uses to put
                    // a customer-specific row before the general '0' row.
                    string kSql1 = "SELECT TOP(1) * FROM ISKONTOLAR WHERE STOKKODU=@stokKodu AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND ISKONTOKODU=@iskontoKodu ORDER BY MUSTERIKODU DESC,STOKKODU DESC";
                    SqlCeCommand comm1 = new SqlCeCommand(kSql1, conn1);
                    comm1.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                    comm1.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                    comm1.Parameters.AddWithValue("@iskontoKodu", iskontoKodu ?? "");
                    SqlCeDataReader reader1 = comm1.ExecuteReader();

                    if (reader1.Read())
                    {
                        //KODU VERÝLEN STOÐUN REFERANSLARI VERÝTABANINDA EÞLEÞTÝRLÝYOR
                        cmbBirim.Text = reader1["BIRIM"].ToString();
                        txtIskonto1.Text = reader1["ISKONTO1"].ToString();
                        txtIskonto2.Text = reader1["ISKONTO2"].ToString();
                        txtIskonto3.Text = reader1["ISKONTO3"].ToString();
                        txtIskonto4.Text = reader1["ISKONTO4"].ToString();
                        uygulamaIskontoKodu = reader1["ISKONTOKODU"].ToString();
                        iskontoBulundumu = true;
                    }
                    else
                    {
                        iskontoBulundumu = false;
                        uygulamaIskontoKodu = "";
                    }
                    reader1.Close();
                }
                //ÜRÜNÜN ÝSKONTO KODU ÝÇÝNDE ÝSKONTO BULUNMAZSA
                if (!iskontoBulundumu)
                {
                    //1. STOÐUN ISKONTO KODUNDAN HERHANGÝ BÝR ÝSKONTO KODU ÇEKÝLÝYOR.
                    string kSql1 = "SELECT TOP(1) * FROM ISKONTOLAR WHERE STOKKODU=@stokKodu AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) ORDER BY MUSTERIKODU DESC,STOKKODU DESC";

                    SqlCeCommand comm1 = new SqlCeCommand(kSql1, conn1);
                    comm1.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                    comm1.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                    SqlCeDataReader reader1 = comm1.ExecuteReader();

                    if (reader1.Read())
                    {
                        //KODU VERÝLEN STOÐUN REFERANSLARI VERÝTABANINDA EÞLEÞTÝRLÝYOR
                        cmbBirim.Text = reader1["BIRIM"].ToString();
                        txtIskonto1.Text = reader1["ISKONTO1"].ToString();
                        txtIskonto2.Text = reader1["ISKONTO2"].ToString();
                        txtIskonto3.Text = reader1["ISKONTO3"].ToString();
                        txtIskonto4.Text = reader1["ISKONTO4"].ToString();
                        uygulamaIskontoKodu = reader1["ISKONTOKODU"].ToString();
                        iskontoBulundumu = true;

                    }
                    else
                    {
                        uygulamaIskontoKodu = "";
                        iskontoBulundumu = false;
                    }
                    reader1.Close();

                }
                //ÜRÜNÜN ÝSKONTO KODU ÝÇÝNE ÝSKONTO ÝÇÝN ÝÞLEM YAPILIR.
                if (!iskontoBulundumu)
                {
                    //1. STOÐUN , ANAKATEGORÝSÝNDEN, ISKONTO KODUNDAN HERHANGÝ BÝR ÝSKONTO KODU ÇEKÝLÝYOR.
                    string kSql1 = "SELECT TOP(1) * FROM ISKONTOLAR WHERE (1=1 " + kelAraSql + ") AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND ISKONTOKODU=@iskontoKodu ORDER BY MUSTERIKODU DESC,KATEGORIKODU DESC";

                    SqlCeCommand comm1 = new SqlCeCommand(kSql1, conn1);
                    if (anaKategoriKodu != "")
                    {
                        comm1.Parameters.AddWithValue("@kategoriKodu", anaKategoriKodu ?? "");
                    }
                    comm1.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                    comm1.Parameters.AddWithValue("@iskontoKodu", iskontoKodu ?? "");
                    SqlCeDataReader reader1 = comm1.ExecuteReader();

                    if (reader1.Read())
                    {
                        //KODU VERÝLEN STOÐUN REFERANSLARI VERÝTABANINDA EÞLEÞTÝRLÝYOR
                        cmbBirim.Text = reader1["BIRIM"].ToString();
                        txtIskonto1.Text = reader1["ISKONTO1"].ToString();
                        txtIskonto2.Text = reader1["ISKONTO2"].ToString();
                        txtIskonto3.Text = reader1["ISKONTO3"].ToString();
                        txtIskonto4.Text = reader1["ISKONTO4"].ToString();
                        uygulamaIskontoKodu = reader1["ISKONTOKODU"].ToString();
                        iskontoBulundumu = true;
                    }
                    else
                    {
                        uygulamaIskontoKodu = "";
                        iskontoBulundumu = false;
                    }
                    reader1.Close();
                }
                //ÜRÜNÜN ÝSKONTO KODU ÝÇÝNDE ÝSKONTO BULUNMAZSA
                if (!iskontoBulundumu)
                {
                    //1. STOÐUN , ANAKATEGORÝSÝNDEN, KODUN, ISKONTO KODUNDAN HERHANGÝ BÝR ÝSKONTO KODU ÇEKÝLÝYOR.
                    string kSql1 = "SELECT TOP(1) * FROM ISKONTOLAR WHERE (1=1 " + kelAraSql + ") AND AKTIF=1 AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) ORDER BY MUSTERIKODU DESC,KATEGORIKODU DESC";

                    SqlCeCommand comm1 = new SqlCeCommand(kSql1, conn1);
                    if (anaKategoriKodu != "")
                    {
                        comm1.Parameters.AddWithValue("@kategoriKodu", anaKategoriKodu ?? "");
                    }
                    comm1.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                    SqlCeDataReader reader1 = comm1.ExecuteReader();

                    if (reader1.Read())
                    {
                        //KODU VERÝLEN STOÐUN REFERANSLARI VERÝTABANINDA EÞLEÞTÝRLÝYOR
                        cmbBirim.Text = reader1["BIRIM"].ToString();
                        txtIskonto1.Text = reader1["ISKONTO1"].ToString();
                        txtIskonto2.Text = reader1["ISKONTO2"].ToString();
                        txtIskonto3.Text = reader1["ISKONTO3"].ToString();
                        txtIskonto4.Text = reader1["ISKONTO4"].ToString();
                        uygulamaIskontoKodu = reader1["ISKONTOKODU"].ToString();
                        iskontoBulundumu = true;
                    }
                    else
                    {
                        uygulamaIskontoKodu = "";
                        iskontoBulundumu = false;
                    }
                    reader1.Close();
                }
                conn1.Close();
            }
            catch (SqlCeException ex)
            {
                conn1.Close();
                MessageBox.Show("İskontolar yüklenmeye çalışırken hata oluştu: Teknik Bilgi: " + ex.Message.ToString());
            }
        }
    }
}
