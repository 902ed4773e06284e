/*
 * Looks up a scanned barcode or typed stock code in the local SQL Server CE company database and
 * fills the order-shipping form with the matching stock, its units and the quantity still to ship.
 * stokAra drives the lookup: it reads a BIRIMLER row, then calls stokBilgileriniYukle to fill the
 * shared stokBilgileri array and birimYukle to refill the unit combo. It then checks the newest
 * matching row of the table named by tabloKontrolDetay to compute ordered and remaining
 * quantities. stokBilgileriniYukle must run before any stokBilgileri index is read, and birimYukle
 * before cmbBirim.Text is set, or the selection is overwritten.
 */
using System;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmBekleyenSiparisListesiBaslangic : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles the two lookup modes selected by tipi, "BARKOD" or "STOKKODU"; any other value
        /// just opens and closes the connection. Results go into form fields (okutulanBirim,
        /// okutulanPay, okutulanPayda, kontrolMiktar, eskiSevkEdilenMiktar, miktar2, satirID,
        /// sevkBirimKodu) and controls rather than a return value.
        /// </summary>
        void stokAra(string kod, string tipi)
        {
            // An empty code does nothing at all: no connection, no sound, no field changes.
            if (kod != "")
            {
                SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);

                string araSQL = "";

                try
                {
                    baglanti.Open();
                    // Barcode mode matches BIRIMLER.BARKOD, so a barcode printed for a specific
                    // packaging unit selects that unit directly.
                    if (tipi == "BARKOD")
                    {
                        // Defaults to 1 so an ordinary barcode puts quantity 1 in txtMiktar.
                        float kilo = 1;
                        try
                        {
                            // Taken before kiloBarkoduMu so the "29" prefix can later skip the
                            // division; a code shorter than two characters throws here and lands
                            // in the catch, leaving kilo at 1 and kod unchanged.
                            string kiloKiks=kod.Substring(0,2);

                            // Weighed-item barcodes start with 20 to 29; characters 7 to 11 carry
                            // the weight and the first seven identify the product.
                            if (kiloBarkoduMu(kod))
                            {
                                // Example: "2712345002500" gives Substring(7, 5) = "00250", parsed
                                // as 250, divided by 1000 below to 0.25.
                                kilo = float.Parse(kod.Substring(7, 5));
                                // Prefix "29" keeps the five digits as they are, so "00250" stays
                                // 250 instead of 0.25.
                                if(kiloKiks!="29"){
                                kilo = kilo / 1000;
								}
                                // Only the seven-character product part is searched in BIRIMLER;
                                // this runs after the weight is parsed, so a failed parse leaves
                                // kod at full length.
                                kod = kod.Substring(0, 7);
                                // With the second-unit option checked, a weight of 3.5 or more
                                // puts 1 in the second-unit quantity and anything lighter puts 0;
                                // ordinary barcodes leave that box untouched.
                                if (kilo >= 3.5 && chkIkinciBirim.Checked)
                                {
                                    this.txtMiktarIkinciBirim.Text = "1";
                                }
                                else
                                {
                                    this.txtMiktarIkinciBirim.Text = "0";
                                }
                            }
                        }
                        catch
                        {
                            // Any parse or length failure falls back to quantity 1 instead of
                            // aborting the lookup.
                            kilo = 1;
                        }
                        // Only the first row returned is used; USTBIRIMKODU is selected but not
                        // read in this method.
                        araSQL = "SELECT STOKKODU, BIRIMADI,PAY,PAYDA,USTBIRIMKODU FROM BIRIMLER WHERE BARKOD=@kod";
                        SqlCeCommand komut = new SqlCeCommand(araSQL, baglanti);
                        komut.Parameters.AddWithValue("@kod", kod);
                        SqlCeDataReader veriOku = komut.ExecuteReader();

                        // No row means the barcode is unknown: the form is cleared and the warning
                        // sound plays, with no message box.
                        if (veriOku.Read())
                        {
                            // Must run before stokBilgileri is read on the next lines, since those
                            // indexes hold the values for this stock only after this call.
                            stokBilgileriniYukle(veriOku["STOKKODU"].ToString());
                            birimYukle(veriOku["STOKKODU"].ToString(), veriOku["BIRIMADI"].ToString());
                            okutulanBirim = veriOku["BIRIMADI"].ToString();

                            // Index 3 is the stock's USTBIRIMKODU from ARACSTOK, shown in the
                            // summary label as the base unit.
                            stokAnaBirimi = stokBilgileri[3];
                            this.cmbBirim.Text = okutulanBirim;

                            this.lblCevrim.Text = veriOku["PAY"].ToString() + "/" + veriOku["PAYDA"].ToString();

                            // These two factors convert between the scanned unit and the order
                            // row's unit further down; a non-numeric PAY or PAYDA throws into the
                            // outer catch.
                            okutulanPay = float.Parse(veriOku["PAY"].ToString());
                            okutulanPayda = float.Parse(veriOku["PAYDA"].ToString());

                            // Index 12 is SERITAKIP; stokBilgileriniYukle stores "0" when the
                            // stock is missing, so this parse does not fail in that case.
                            serinoTakibiVarmi = int.Parse(stokBilgileri[12]);
                            // Empty index 0 means the barcode exists in BIRIMLER but the stock is
                            // not in ARACSTOK; reader and connection are closed before the modal
                            // message so nothing stays open while it waits.
                            if (stokBilgileri[0] == "")
                            {
                                veriOku.Close();
                                baglanti.Close();
                                MessageBox.Show("Sevk edeceğiniz Ürün Listede bulunmuyor", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                stokBilgileriniYukle("");
                                birimYukle("", "");
                                this.txtBarkod.Text = "";
                                this.txtBarkod.Focus();
                                clsSistem.SesCalUyari();
                                return;
                            }
                            this.txtStokKodu.Text = stokBilgileri[0];
                            this.lblStokAdi.Text = stokBilgileri[1];
                            // The parsed weight or 1 is written through clsFormat.miktarCevir for
                            // display.
                            this.txtMiktar.Text = clsFormat.miktarCevir(kilo);




                            string sqlKontrol = "";
                            // With no islemTipi only rows not yet fully delivered (ANABIRIMMIKTAR
                            // greater than TESLIMANABIRIMMIKTAR) qualify; otherwise any row for
                            // the stock does. ORDER BY ID DESC makes the highest ID the one read.
                            if (islemTipi == "")
                            {
                                sqlKontrol = "SELECT * FROM " + tabloKontrolDetay + " WHERE STOKKODU=@stokKodu AND ANABIRIMMIKTAR>TESLIMANABIRIMMIKTAR ORDER BY ID DESC";
                            }
                            else
                            {
                                sqlKontrol = "SELECT * FROM " + tabloKontrolDetay + " WHERE STOKKODU=@stokKodu  ORDER BY ID DESC";
                            }

                            // This second reader runs on the same open connection while veriOku is
                            // still open.
                            SqlCeCommand komutKontrol = new SqlCeCommand(sqlKontrol, baglanti);
                            komutKontrol.Parameters.AddWithValue("@stokKodu", stokBilgileri[0]);
                            SqlCeDataReader veriOkuKontrol = komutKontrol.ExecuteReader();

                            // Stays 0 when no order row matches, so the summary shows a remaining
                            // quantity of 0.
                            float kalanMiktar = 0;
                            //Belge içinde var mı kontrol
                            if (veriOkuKontrol.Read())
                            {
                                // satirID and sevkBirimKodu record which order row and unit this
                                // scan applies to, for use by the add step.
                                satirID = veriOkuKontrol["ID"].ToString();
                                sevkBirimKodu = veriOkuKontrol["BIRIMKODU"].ToString();



                                // When the order row's unit differs from the scanned unit, both
                                // quantities are scaled by PAY/PAYDA. Example: ANABIRIMMIKTAR 24,
                                // TESLIMANABIRIMMIKTAR 6, PAY 1, PAYDA 12 give 2 and 0.5.
                                if (sevkBirimKodu != okutulanBirim)
                                {
                                    kontrolMiktar = float.Parse(veriOkuKontrol["ANABIRIMMIKTAR"].ToString()) * okutulanPay / okutulanPayda;
                                    eskiSevkEdilenMiktar = float.Parse(veriOkuKontrol["TESLIMANABIRIMMIKTAR"].ToString()) * okutulanPay / okutulanPayda;
                                    // miktar2 is added to rather than assigned, so it accumulates
                                    // over successive scans.
                                    miktar2 += float.Parse(veriOkuKontrol["MIKTAR2"].ToString());
                                }
                                else
                                {
                                    kontrolMiktar = float.Parse(veriOkuKontrol["ANABIRIMMIKTAR"].ToString());
                                    eskiSevkEdilenMiktar = float.Parse(veriOkuKontrol["TESLIMANABIRIMMIKTAR"].ToString());
                                    miktar2 += float.Parse(veriOkuKontrol["MIKTAR2"].ToString());
                                }

                                // Continuing the example, 2 - 0.5 leaves 1.5 still to ship.
                                kalanMiktar = kontrolMiktar - eskiSevkEdilenMiktar;
                            }
                            veriOkuKontrol.Close();
                            veriOkuKontrol.Dispose();
                            // Example text: "Miktar:2- Birim:KG- > Kalan:1.5".
                            this.lblSevkMiktarOzet.Text = "Miktar:" + kontrolMiktar + "- Birim:" + stokAnaBirimi + "- > Kalan:" + kalanMiktar;

                            // A zero ordered quantity is treated as the product not being on the
                            // order, with the same cleanup as the missing-stock case.
                            if (kontrolMiktar == 0)
                            {
                                veriOku.Close();
                                baglanti.Close();
                                MessageBox.Show("Sevk edeceğiniz Ürün Listede bulunmuyor", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                                stokBilgileriniYukle("");
                                birimYukle("", "");
                                this.txtBarkod.Text = "";
                                this.txtBarkod.Focus();
                                clsSistem.SesCalUyari();
                                return;
                            }


                            // With continuous reading checked the add handler runs at once, so
                            // each scan is added without further input.
                            if (cbSeriOkuma.Checked)
                            {
                                btnEkle_Click(this.btnEkle, EventArgs.Empty);
                            }
                            else
                            {
                                // Items without serial tracking go to the quantity box with its
                                // text selected; tracked items open tab index 6 with an empty
                                // serial box.
                                if(serinoTakibiVarmi==0){
                                    this.txtMiktar.Focus();
                                    this.txtMiktar.SelectAll();
                                }
                                else
                                {
                                    this.tabControl1.SelectedIndex = 6;
                                    this.txtSeriNo.Text = "";
                                    this.txtSeriNo.Focus();
                                }
                             

                                // In barcode mode the user may change the unit only when
                                // PlasiyerBilgileri.depoBirimDegistirme allows it.
                                if (!PlasiyerBilgileri.depoBirimDegistirme)
                                {
                                    this.cmbBirim.Enabled = false;
                                }
                                else
                                {
                                    this.cmbBirim.Enabled = true;
                                }                                
                            }
                        }
                        else
                        {
                            // Passing empty strings clears stokBilgileri, the stock code and name
                            // fields and reloads the unit list for an empty stock code.
                            stokBilgileriniYukle("");
                            birimYukle("", "");







                            this.txtBarkod.Text = "";
                            this.txtBarkod.Focus();
                            clsSistem.SesCalUyari();
                        }
                        // Not reached on the early returns above, which close veriOku themselves.
                        veriOku.Close();
                    }
                    else if (tipi == "STOKKODU")
                    {
                        #region ToplaSevk STOK KODU ile BAŞLIYOR
                        // Stock-code mode still accepts a weighed barcode typed into the code
                        // field.
                        float kilo = 1;
                        try
                        {
                            if (kiloBarkoduMu(kod))
                            {
                                // Unlike barcode mode, the weight is always divided by 1000 here,
                                // including for prefix "29", and the second-unit quantity is not
                                // set.
                                kilo = float.Parse(kod.Substring(7, 5)) / 1000;
                                kod = kod.Substring(0, 7);
                            }
                        }
                        catch
                        {
                            kilo = 1;
                        }




                        // Matches on STOKKODU, so the first unit row returned for that stock
                        // becomes the scanned unit.
                        araSQL = "SELECT STOKKODU, BIRIMADI,PAY,PAYDA,USTBIRIMKODU FROM BIRIMLER WHERE STOKKODU=@kod";
                        SqlCeCommand komut = new SqlCeCommand(araSQL, baglanti);
                        komut.Parameters.AddWithValue("@kod", kod);
                        SqlCeDataReader veriOku = komut.ExecuteReader();

                        if (veriOku.Read())
                        {
                            //Stok adi ve kodu bilgilerini  burada dolduruyorum
                            stokBilgileriniYukle(veriOku["STOKKODU"].ToString());
                            birimYukle(veriOku["STOKKODU"].ToString(), veriOku["BIRIMADI"].ToString());

                            // In stock-code mode the unit combo is always enabled, regardless of
                            // PlasiyerBilgileri.
                            this.cmbBirim.Enabled = true;

                            okutulanBirim = veriOku["BIRIMADI"].ToString();
                            stokAnaBirimi = stokBilgileri[3];
                            this.cmbBirim.Text = okutulanBirim;

                            this.lblCevrim.Text = veriOku["PAY"].ToString() + "/" + veriOku["PAYDA"].ToString();

                            okutulanPay = float.Parse(veriOku["PAY"].ToString());
                            okutulanPayda = float.Parse(veriOku["PAYDA"].ToString());

                            serinoTakibiVarmi = int.Parse(stokBilgileri[12]);

                            // Same missing-stock cleanup as barcode mode; this branch also
                            // disposes the reader.
                            if (stokBilgileri[0] == "")
                            {
                                veriOku.Close();
                                veriOku.Dispose();
                                baglanti.Close();
                                MessageBox.Show("Sevk edeceğiniz Ürün Listede bulunmuyor", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                                stokBilgileriniYukle("");
                                birimYukle("", "");
                                this.txtBarkod.Text = "";
                                this.txtBarkod.Focus();
                                clsSistem.SesCalUyari();
                                return;
                            }

                            //Fatura içinde yer alan Stok bilgilerini sevk et Ekranını doldurma...
                            this.txtStokKodu.Text = stokBilgileri[0];
                            this.lblStokAdi.Text = stokBilgileri[1];
                            this.txtMiktar.Text = clsFormat.miktarCevir(kilo);

                            string sqlKontrol = "";
                            // Same order-row selection rule as barcode mode.
                            if (islemTipi == "")
                            {
                                sqlKontrol = "SELECT * FROM " + tabloKontrolDetay + " WHERE STOKKODU=@stokKodu AND ANABIRIMMIKTAR>TESLIMANABIRIMMIKTAR  ORDER BY ID DESC";
                            }
                            else
                            {
                                sqlKontrol = "SELECT * FROM " + tabloKontrolDetay + " WHERE STOKKODU=@stokKodu  ORDER BY ID DESC";
                            }

                            SqlCeCommand komutKontrol = new SqlCeCommand(sqlKontrol, baglanti);
                            komutKontrol.Parameters.AddWithValue("@stokKodu", stokBilgileri[0]);
                            SqlCeDataReader veriOkuKontrol = komutKontrol.ExecuteReader();

                            float kalanMiktar = 0;

                            //Belge içinde var mı kontrol
                            if (veriOkuKontrol.Read())
                            {
                                satirID = veriOkuKontrol["ID"].ToString();
                                sevkBirimKodu = veriOkuKontrol["BIRIMKODU"].ToString();



                                // Same unit scaling by PAY/PAYDA as in barcode mode.
                                if (sevkBirimKodu != okutulanBirim)
                                {
                                    kontrolMiktar = float.Parse(veriOkuKontrol["ANABIRIMMIKTAR"].ToString()) * okutulanPay / okutulanPayda;
                                    eskiSevkEdilenMiktar = float.Parse(veriOkuKontrol["TESLIMANABIRIMMIKTAR"].ToString()) * okutulanPay / okutulanPayda;
                                    miktar2 += float.Parse(veriOkuKontrol["MIKTAR2"].ToString());
                                }
                                else
                                {
                                    kontrolMiktar = float.Parse(veriOkuKontrol["ANABIRIMMIKTAR"].ToString());
                                    eskiSevkEdilenMiktar = float.Parse(veriOkuKontrol["TESLIMANABIRIMMIKTAR"].ToString());
                                    miktar2 += float.Parse(veriOkuKontrol["MIKTAR2"].ToString());
                                }
                                kalanMiktar = kontrolMiktar - eskiSevkEdilenMiktar;
                            }
                            veriOkuKontrol.Close();
                            veriOkuKontrol.Dispose();

                            this.lblSevkMiktarOzet.Text = "Miktar:" + kontrolMiktar + "- Birim:" + stokAnaBirimi + "- > Kalan:" + kalanMiktar;

                            // Zero ordered quantity again means the product is not on the order.
                            if (kontrolMiktar == 0)
                            {
                                veriOku.Close();
                                veriOku.Dispose();
                                baglanti.Close();
                                MessageBox.Show("Sevk edeceğiniz Ürün Listede bulunmuyor", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);

                                stokBilgileriniYukle("");
                                birimYukle("", "");
                                this.txtBarkod.Text = "";
                                this.txtBarkod.Focus();
                                clsSistem.SesCalUyari();
                                return;
                            }


                            // Same routing as barcode mode, except the unit combo stays enabled.
                            if (cbSeriOkuma.Checked)
                            {
                                btnEkle_Click(this.btnEkle, EventArgs.Empty);
                            }
                            else
                            {
                                 if(serinoTakibiVarmi==0) {
                                    this.txtMiktar.Focus();
                                    this.txtMiktar.SelectAll();
                            }
                                else
                                {
                                    this.tabControl1.SelectedIndex = 6;
                                    this.txtSeriNo.Text = "";
                                    this.txtSeriNo.Focus();
                                }
                            }
                            

                        }
                        else
                        {
                            // Unknown stock code: clears the form and plays the warning sound
                            // without a message box.
                            stokBilgileriniYukle("");
                            birimYukle("", "");
                            this.txtBarkod.Text = "";
                            this.txtBarkod.Focus();
                            clsSistem.SesCalUyari();
                        }
                        veriOku.Close();
                        veriOku.Dispose();
                        #endregion ToplaSevk STOK KODU ile bitiyor
                    }
                    // Normal exit closes the connection after either branch.
                    baglanti.Close();
                }
                catch
                {
                    // Any failure in the lookup, including parse errors in stokAra, birimYukle and
                    // stokBilgileriniYukle, is swallowed here: only the connection is closed and a
                    // warning sound plays, so form fields may stay partly filled.
                    baglanti.Close();
                    clsSistem.SesCalUyari();
                }
            }
        }

        /// <summary>
        /// Refills cmbBirim with every unit row of the stock, storing PAY in floatValue1 and PAYDA
        /// in floatValue2 on each MyComboItem. It has no try block, so database or parse errors
        /// propagate to the caller.
        /// </summary>
        void birimYukle(string stokKodu, string birimKodu)
        {
            #region ToplaSevk BiRİM YÜKLE FONKSİYONU
            // Clearing first keeps units of a previous stock from staying in the list.
            this.cmbBirim.Items.Clear();


            string araSQL = "SELECT BIRIMKODU, PAY, PAYDA FROM BIRIMLER WHERE STOKKODU=@stokKodu";
            SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);
            baglanti.Open();
            SqlCeCommand komut = new SqlCeCommand(araSQL, baglanti);
            komut.Parameters.AddWithValue("@stokKodu", stokKodu);
            SqlCeDataReader veriOku = komut.ExecuteReader();

            // Each BIRIMLER row becomes one combo item; a non-numeric PAY or PAYDA throws and
            // leaves the list partly filled.
            while (veriOku.Read())
            {
                MyComboItem item = new MyComboItem();
                item.Text = veriOku["BIRIMKODU"].ToString();
                item.floatValue1 = float.Parse(veriOku["PAY"].ToString());
                item.floatValue2 = float.Parse(veriOku["PAYDA"].ToString());

                this.cmbBirim.Items.Add(item);
            }
            veriOku.Close();
            veriOku.Dispose();
            baglanti.Close();
            // Selects the first unit by default so the combo is never left without a selection
            // when units exist.
            if (this.cmbBirim.Items.Count > 0)
            {
                this.cmbBirim.SelectedIndex = 0;
            }
            // A non-empty birimKodu overrides the default by setting Text after the list is
            // filled.
            if (birimKodu != "")
            {
                this.cmbBirim.Text = birimKodu;
            }
            #endregion ToplaSevk BiRİM YÜKLE FONKSİYONU

        }

        /// <summary>
        /// Loads one ARACSTOK row into stokBilgileri indexes 0 to 12 and shows the code and name; a
        /// missing stock clears the text slots and sets the numeric slots to "0".
        /// </summary>
        void stokBilgileriniYukle(string stokKodu)
        {
            #region ToplaSevk STOK BİLGİLERİNİ YÜKLEME FONKSİYONU
            SqlCeConnection baglanti = new
                SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                baglanti.Open();
                string ara = "SELECT * FROM ARACSTOK WHERE STOKKODU=@stokKodu";

                SqlCeCommand komut = new SqlCeCommand(ara, baglanti);
                komut.Parameters.AddWithValue("@stokKodu", stokKodu);
                SqlCeDataReader veriOku = komut.ExecuteReader();
                // Index order is fixed: 0 code, 1 name, 2 barcode, 3 USTBIRIMKODU, 4 DEPOKODU, 5
                // category, 6 MIKTAR, 7 to 11 the KDV columns, 12 SERITAKIP; stokAra depends on
                // indexes 0, 1, 3 and 12.
                if (veriOku.Read())
                {
                    stokBilgileri[0] = veriOku["STOKKODU"].ToString();
                    stokBilgileri[1] = veriOku["STOKADI"].ToString();
                    stokBilgileri[2] = veriOku["BARKOD"].ToString();
                    stokBilgileri[3] = veriOku["USTBIRIMKODU"].ToString();
                    stokBilgileri[4] = veriOku["DEPOKODU"].ToString();
                    stokBilgileri[5] = veriOku["ANAKATEGORIKODU"].ToString();
                    stokBilgileri[6] = veriOku["MIKTAR"].ToString();
                    stokBilgileri[7] = veriOku["PKDV"].ToString();
                    stokBilgileri[8] = veriOku["PIADEKDV"].ToString();
                    stokBilgileri[9] = veriOku["ALISKDV"].ToString();
                    stokBilgileri[10] = veriOku["SATISKDV"].ToString();
                    stokBilgileri[11] = veriOku["IADEKDV"].ToString();
                    stokBilgileri[12] = veriOku["SERITAKIP"].ToString();
                }
                else
                {
                    // Text slots become empty so stokAra's empty-code check detects a missing
                    // stock; numeric slots become "0" so later int.Parse calls succeed.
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
                }

                veriOku.Close();
                veriOku.Dispose();
                baglanti.Close();



                // Writes the result straight to the form, so a call with an empty code also blanks
                // the stock code and name.
                this.txtStokKodu.Text = stokBilgileri[0];
                this.lblStokAdi.Text = stokBilgileri[1];

            }
            catch (SqlCeException x)
            {
                // Only SqlCeException is caught and shown with a message box; other exceptions
                // reach the caller.
                MessageBox.Show("Stok miktar " + x.Message.ToString());

            }
            #endregion ToplaSevk STOK BİLGİLERİNİ YÜKLEME FONKSİYONU
        }

        /// <summary>
        /// Returns true when the first two characters of barkod are one of "20" to "29", the
        /// weighed-item prefixes stokAra relies on.
        /// </summary>
        bool kiloBarkoduMu(string barkod)
        {
            bool createkiloBarkoduMu = false;


            // Prefix list covering every two-digit value from 20 to 29.
            string[] inList = new string[10] { "29", "28", "27", "26", "25", "24", "23", "22", "21", "20" };

            try
            {
                // Stops at the first match; a code like "2512345" returns true, "8691234" returns
                // false.
                for (int i = 0; i <= inList.Length - 1; i++)
                {
                    if (inList[i].ToString() == barkod.Substring(0, 2))
                    {
                        createkiloBarkoduMu = true;
                        break;
                    }
                    else
                    {
                        createkiloBarkoduMu = false;
                    }
                }
            }
            catch
            {
                // A code shorter than two characters, or null, throws in Substring and is reported
                // as not a weighed barcode.
                createkiloBarkoduMu = false;
            }

            return createkiloBarkoduMu;
        }

    }
}
