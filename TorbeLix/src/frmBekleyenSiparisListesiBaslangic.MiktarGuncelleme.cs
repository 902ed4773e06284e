/*
 * Loads a selected list row into the entry fields with two-click buttons, then either adds a new
 * quantity to that row or zeroes it, recalculating the line's discounts and totals in the local
 * SQL Server Compact database. Each button's own text ("^"/"_" for update, "-"/"--" for delete)
 * records which click is next. The handlers share form fields with the rest of the class: satirID,
 * islemTipi, kontrolMiktar, eskiSevkEdilenMiktar, okutulanBirim and seriOkumaDurumu. After each
 * write, Listele3 refreshes the list and the fields are reset for the next barcode. Tab changes
 * enable or disable the paging buttons and can build a document summary from the detail rows and
 * the master's cascading discounts. Other helpers fill the address combo, propose the next
 * document number, queue a label row and switch target tables when the destination document type
 * changes.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmBekleyenSiparisListesiBaslangic : Form
    {
        #region Miktar Güncelle
        /// <summary>
        /// A two-click toggle keyed on its own text. With "^" it loads the selected row into the
        /// entry fields and changes to "_". With "_" it checks the new quantity, writes it and
        /// changes back to "^". btnEkle stays disabled between the two clicks, so no add can happen
        /// while an update is pending.
        /// </summary>
        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            if (btnGuncelle.Text == "^")
            {
                islemTipi = "GUNCELLE";
                // Every row is visited, so if several rows are selected the last one wins. satirID
                // and both quantities are set even when the stock code is empty, but in that case
                // the button stays at "^".
                for (int i = 0; i < lvListeKontrol.Items.Count; i++)
                {
                    if (lvListeKontrol.Items[i].Selected)
                    {
                        // Columns read from the row: 0 is the row ID, 1 the stock code, 4 the
                        // shipped quantity, 6 the unit, 12 the control quantity and 13 the amount
                        // already shipped. Both numeric columns must parse, or float.Parse throws.
                        satirID = lvListeKontrol.Items[i].SubItems[0].Text;
                        string stokKodu = lvListeKontrol.Items[i].SubItems[1].Text;
                        string sevkMiktar = lvListeKontrol.Items[i].SubItems[4].Text;
                        string birim = lvListeKontrol.Items[i].SubItems[6].Text;
                        kontrolMiktar = float.Parse(lvListeKontrol.Items[i].SubItems[12].Text);
                        eskiSevkEdilenMiktar = float.Parse(lvListeKontrol.Items[i].SubItems[13].Text);
                        if (stokKodu != "")
                        {
                            // Remembers whether serial scanning was on, so the second click can
                            // switch it back on after the write.
                            if (cbSeriOkuma.Checked == true)
                            {
                                seriOkumaDurumu = true;
                            }
                            else
                            {
                                seriOkumaDurumu = false;
                            }
                            cbSeriOkuma.Checked = false;//seri okuma durumunu pasif yapıyoruz
                            txtStokKodu.Text = stokKodu;
                            // The lookups run before cmbBirim.Text, the barcode and lblStokAdi are
                            // filled. okutulanBirim records the row's unit for the limit check on
                            // the second click.
                            stokAra(stokKodu, "STOKKODU");
                            stokBilgileriniYukle(txtStokKodu.Text);
                            birimYukle(txtStokKodu.Text, birim);
                            okutulanBirim = birim;
                            cmbBirim.Text = birim;
                            txtBarkod.Text = clsStok.barkodBul(txtStokKodu.Text, birim);
                            lblStokAdi.Text = stokBilgileri[1];
                            txtMiktar.Text = sevkMiktar;
                            txtMiktar.SelectAll();
                            // Changing the text to "_" arms the second click. The quantity is left
                            // selected so that typing replaces it.
                            btnGuncelle.Text = "_";
                            btnEkle.Enabled = false;
                        }
                    }
                }

            }
            else if (btnGuncelle.Text == "_")
            {
                // The selection is read again here. The row written is whatever is selected at the
                // second click, which need not be the row loaded by the first.
                islemTipi = "GUNCELLE2";
                int i;
                for (i = 0; i < lvListeKontrol.Items.Count; i++)
                {
                    if (lvListeKontrol.Items[i].Selected)
                    {
                        satirID = lvListeKontrol.Items[i].SubItems[0].Text;
                        string stokKodu = lvListeKontrol.Items[i].SubItems[1].Text;
                        string sevkMiktar = lvListeKontrol.Items[i].SubItems[4].Text;
                        string birim = lvListeKontrol.Items[i].SubItems[6].Text;
                        kontrolMiktar = float.Parse(lvListeKontrol.Items[i].SubItems[12].Text);
                        eskiSevkEdilenMiktar = float.Parse(lvListeKontrol.Items[i].SubItems[13].Text);
                    }
                }

                //****Güncelleme miktarının kontrol edilmesi
                float pay, payda,satirBirimCarpimi,anaBirimCarpimi;
                float gidebilecekMiktar = 0, alinanMiktar;
                //Yeni gelen miktarı çarpanına böl
                pay = ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue1;
                // The selected unit's two factors convert between that unit and the row's base
                // quantity. satirBirimCarpimi is payda / pay, so with pay 1 and payda 12 one
                // entered unit counts as 12.
                payda = ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue2;

                satirBirimCarpimi = payda / pay;

                // The amount already shipped is subtracted here, so only the rest may still go.
                anaBirimCarpimi = eskiSevkEdilenMiktar;
                // When the scanned unit equals sevkBirimKodu, the control quantity is used as it
                // stands. Otherwise it is first multiplied by the unit factor: with kontrolMiktar
                // 5, factor 12 and 10 already shipped, 5 × 12 − 10 = 50 may still go.
                if (okutulanBirim == sevkBirimKodu)//Tırdaki ürün kontrolü yapılıyor
                {
                    gidebilecekMiktar = kontrolMiktar - anaBirimCarpimi;
                }
                else//tırda farklı olarak sipariş oluşturulmuşsa
                {
                    gidebilecekMiktar = kontrolMiktar * satirBirimCarpimi - anaBirimCarpimi;
                }
                //alınan miktar
                float girilenMiktar;
                try
                {
                    girilenMiktar = float.Parse(txtMiktar.Text);
                }
                catch (FormatException)
                {
                    // As in btnEkle_Click: an empty box (Enter leaves it empty) or a lone "-" is
                    // refused, and the line stays open for a quantity.
                    islemTipi = "";
                    MessageBox.Show("Geçersiz miktar", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    txtMiktar.Focus();
                    return;
                }
                // Converts the entry with the same factors: 2 entered with pay 1 and payda 12
                // gives alinanMiktar 24, which is then compared with gidebilecekMiktar.
                alinanMiktar = (girilenMiktar * payda / pay);

                // The new quantity must not exceed what may still go, as in btnEkle_Click.
                // Otherwise nothing is written and the permitted amount is shown to the user.
                if (alinanMiktar <= gidebilecekMiktar)//alınan miktar, gidebilecek miktarı geçmemeli
                {
                    //****UPDATE Sorgusu
                    float iskonto1 = 0, iskonto2 = 0, iskonto3 = 0, iskonto4 = 0, iskontoM = 0, iskontoToplami;

                    //*** İskonto Hesaplamalar
                    //Iskonto oranlari alinıyor ve tutar para birimi göre kdvyi bulmada kullanılıyor
                    float[] iskontoTutarlari;
                    // iskontoBul returns values for this stock and row. Indexes 0 to 4 are the
                    // five discount rates in percent, 5 is the unit price and 7 is the VAT rate.
                    iskontoTutarlari = iskontoBul(tabloKontrolDetay, txtStokKodu.Text, satirID);
                    //birim fiyatlarının belirlenmesi
                    float birimFiyat = iskontoTutarlari[5];
                    float kdvOrani=iskontoTutarlari[7];
                    //kdv dahil ise
                    if (chkKdvDahil.Checked)
                    {
                        // When prices include VAT, the VAT is stripped first so the discounts
                        // apply to, and are measured from, the net price. Example: 118 at 18%
                        // gives 118 / 1.18 = 100.
                        birimFiyat = birimFiyat / (1 + (kdvOrani / 100));
                        iskontoTutarlari[5] = birimFiyat;
                    }

                    //iskontoların hesaplanması
                    birimFiyat = birimFiyat - (birimFiyat * iskontoTutarlari[0] / 100);
                    iskonto1 = (iskontoTutarlari[5] - birimFiyat) * (alinanMiktar + eskiSevkEdilenMiktar);

                    birimFiyat = birimFiyat - (birimFiyat * iskontoTutarlari[1] / 100);
                    iskonto2 = (iskontoTutarlari[5] - birimFiyat) * (alinanMiktar + eskiSevkEdilenMiktar) - iskonto1;

                    birimFiyat = birimFiyat - (birimFiyat * iskontoTutarlari[2] / 100);
                    iskonto3 = (iskontoTutarlari[5] - birimFiyat) * (alinanMiktar + eskiSevkEdilenMiktar) - iskonto2 - iskonto1;

                    birimFiyat = birimFiyat - (birimFiyat * iskontoTutarlari[3] / 100);
                    iskonto4 = (iskontoTutarlari[5] - birimFiyat) * (alinanMiktar + eskiSevkEdilenMiktar) - iskonto3 - iskonto2 - iskonto1;

                    birimFiyat = birimFiyat - (birimFiyat * iskontoTutarlari[4] / 100);
                    iskontoM = (iskontoTutarlari[5] - birimFiyat) * (alinanMiktar + eskiSevkEdilenMiktar) - iskonto4 - iskonto3 - iskonto2 - iskonto1;

                    // Because each step subtracts the earlier amounts, this sum equals (starting
                    // price − final price) × total quantity.
                    iskontoToplami = iskonto1 + iskonto2 + iskonto3 + iskonto4 + iskontoM;

                    //İskonto hesaplama sonu
                    //İrsaliye kabuğunda MIKTAR2,TESLIMANABIRIMMIKTAR VE KALANANABIRIMMIKTAR güncelleniyor
                    string sqlSorgu = "";
                    // Each branch runs two UPDATEs in a fixed order. The first adds alinanMiktar
                    // to the delivered base quantity. The second recomputes ARATOPLAM, KDVTOPLAMI
                    // and GENELTOPLAM from the new TESLIMANABIRIMMIKTAR times the fully discounted
                    // price, so it must run after the first.
                    if (okutulanBirim == sevkBirimKodu)//tırda siparişler oluşturulmuşsa burayı kullanacagız
                    {
                        // SQL SET expressions see the row's values from before the update, so
                        // KALANANABIRIMMIKTAR subtracts alinanMiktar explicitly on top of the old
                        // TESLIMANABIRIMMIKTAR. MIKTAR2 gets the amount back in the scanned unit
                        // by dividing by satirBirimCarpimi. Replace(",", ".") turns a comma
                        // decimal separator into a dot in the SQL text, the stock code has its
                        // quotes doubled and satirID goes through long.Parse.
                        sqlSorgu = "UPDATE " + tabloKontrolDetay + " SET MIKTAR2=(MIKTAR2+" + ((alinanMiktar) / satirBirimCarpimi).ToString().Replace(",", ".") + "),TESLIMANABIRIMMIKTAR=TESLIMANABIRIMMIKTAR+" + alinanMiktar.ToString().Replace(",", ".") + ",KALANANABIRIMMIKTAR=ANABIRIMMIKTAR-TESLIMANABIRIMMIKTAR-" + alinanMiktar.ToString().Replace(",", ".") + " WHERE STOKKODU='" + txtStokKodu.Text.Replace("'", "''") + "' AND ID=" + long.Parse(satirID) + "";
                        TorbeLix.clsIslemler.sqlCalistir(sqlSorgu,false);
                        // ARATOPLAM is the delivered total times the discounted price, KDVTOPLAMI
                        // is that times KDVORANI/100, and GENELTOPLAM is their sum. For example,
                        // 24 × 8.1 = 194.4 plus 18% VAT of 34.992 gives 229.392. The five discount
                        // amounts are stored as computed above.
                        sqlSorgu = "UPDATE " + tabloKontrolDetay + " SET ARATOPLAM=(TESLIMANABIRIMMIKTAR*" + birimFiyat.ToString().Replace(",", ".") + "), KDVTOPLAMI=(TESLIMANABIRIMMIKTAR*" + birimFiyat.ToString().Replace(",", ".") + "*KDVORANI/100), GENELTOPLAM=(TESLIMANABIRIMMIKTAR*" + birimFiyat.ToString().Replace(",", ".") + ")+(TESLIMANABIRIMMIKTAR*" + birimFiyat.ToString().Replace(",", ".") + "*KDVORANI/100), ISKONTO1TUTAR=" + iskonto1.ToString().Replace(",", ".") + ", ISKONTO2TUTAR=" + iskonto2.ToString().Replace(",", ".") + ", ISKONTO3TUTAR=" + iskonto3.ToString().Replace(",", ".") + ", ISKONTO4TUTAR=" + iskonto4.ToString().Replace(",", ".") + ", ISKONTOMTUTAR=" + iskontoM.ToString().Replace(",", ".") + ", ISKONTOTOPLAMI=" + iskontoToplami.ToString().Replace(",", ".") + " WHERE STOKKODU='" + txtStokKodu.Text.Replace("'", "''") + "' AND ID=" + long.Parse(satirID) + "";
                        TorbeLix.clsIslemler.sqlCalistir(sqlSorgu,false);
                        
                    }
                    else//normal sipariş veya eskiste sipariş seçilecek ise burayı kullanıyoruz
                    {
                        // Here MIKTAR2 is converted with the row's own PAY and PAYDA columns
                        // instead of the selected unit's factor. The remaining-quantity and totals
                        // updates match the other branch.
                        sqlSorgu = "UPDATE " + tabloKontrolDetay + " SET MIKTAR2=(MIKTAR2+(" + (alinanMiktar).ToString().Replace(",", ".") + ")*PAY/PAYDA),TESLIMANABIRIMMIKTAR=TESLIMANABIRIMMIKTAR+" + alinanMiktar.ToString().Replace(",", ".") + ",KALANANABIRIMMIKTAR=ANABIRIMMIKTAR-TESLIMANABIRIMMIKTAR-" + alinanMiktar.ToString().Replace(",", ".") + " WHERE STOKKODU='" + txtStokKodu.Text.Replace("'", "''") + "' AND ID=" + long.Parse(satirID) + "";
                        TorbeLix.clsIslemler.sqlCalistir(sqlSorgu,false);
                        sqlSorgu = "UPDATE " + tabloKontrolDetay + " SET ARATOPLAM=(TESLIMANABIRIMMIKTAR*" + birimFiyat.ToString().Replace(",", ".") + "), KDVTOPLAMI=(TESLIMANABIRIMMIKTAR*" + birimFiyat.ToString().Replace(",", ".") + "*KDVORANI/100), GENELTOPLAM=(TESLIMANABIRIMMIKTAR*" + birimFiyat.ToString().Replace(",", ".") + ")+(TESLIMANABIRIMMIKTAR*" + birimFiyat.ToString().Replace(",", ".") + "*KDVORANI/100), ISKONTO1TUTAR=" + iskonto1.ToString().Replace(",", ".") + ", ISKONTO2TUTAR=" + iskonto2.ToString().Replace(",", ".") + ", ISKONTO3TUTAR=" + iskonto3.ToString().Replace(",", ".") + ", ISKONTO4TUTAR=" + iskonto4.ToString().Replace(",", ".") + ", ISKONTOMTUTAR=" + iskontoM.ToString().Replace(",", ".") + ", ISKONTOTOPLAMI=" + iskontoToplami.ToString().Replace(",", ".") + " WHERE STOKKODU='" + txtStokKodu.Text.Replace("'", "''") + "' AND ID=" + long.Parse(satirID) + "";
                        TorbeLix.clsIslemler.sqlCalistir(sqlSorgu,false);
                    }
                    //seri no hareketlerini kaydediyoruz.
                    if (serinoTakibiVarmi == 1)
                    {
                        if (bulunanSeriNo != "")
                        {
                            clsEvrakTek.seriLotHareketKaydet(secilenEvrakSeri, int.Parse(secilenEvrakSira), 1, bulunanSeriNo, txtStokKodu.Text,"","","",1,1, stokAnaBirimi, girisCikisTipi, normalIade, donusecekEvrakTipi,satirID);
                            txtSeriNo.Text = "";
                        }
                    }
                    //***UPDATE Sorgusu Sonu
                    kontrolMiktar = eskiSevkEdilenMiktar=miktar2 = 0;
                    //ListView güncelleniyor
                    Listele3();
                    lblCevrim.Text = "1/1";
                    lblSevkMiktarOzet.Text = "";
                    txtBarkod.Text = "";
                    txtStokKodu.Text = "";
                    stokAra("", "");
                    stokBilgileriniYukle("");
                    txtMiktar.Text = "1";
                    lblOzelKod.Text = "";
                    okutulanBirim = "";
                    okutulanPay = 1;
                    okutulanPayda = 1;
                    bulunanSeriNo = "";
                    serinoTakibiVarmi = 0;
                    txtBarkod.Focus();
                    cmbBirim.Enabled = true;
                    // evrakDegistirildiMi is set only after a successful write. The buttons go
                    // back to "^" and "-", btnEkle is re-enabled and satirID returns to "0", so
                    // the next cycle starts clean.
                    evrakDegistirildiMi = true;
                    satirID = "0";
                    islemTipi = "";
                    btnGuncelle.Text = "^";
                    btnEkle.Enabled = true;
                    btnSil.Text = "-";
                    if (seriOkumaDurumu == true)
                    {
                        cbSeriOkuma.Checked = true;//pasif ise tekrar aktif yapılıyor.
                    }
                }
                else//Eğer girilen miktar olması gereken miktarı geçmiş ise mesaj veriliyor
                {
                    // When the amount is too large, nothing is written and the button stays at
                    // "_", so the same row can be retried with a smaller number.
                    islemTipi = "";
                    // In the scanned-unit case the limit is divided by the unit factor before it
                    // is shown: 24 with factor 12 shows as 2 in sevkBirimKodu. Otherwise the raw
                    // limit is shown in okutulanBirim.
                    if (okutulanBirim == sevkBirimKodu)
                    {
                        MessageBox.Show("Sevk edebileceğiniz miktar: " + (gidebilecekMiktar / satirBirimCarpimi).ToString()+ " " + sevkBirimKodu, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    else
                    {
                        MessageBox.Show("Sevk edebileceğiniz miktar: " + (gidebilecekMiktar).ToString() + " " + okutulanBirim, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    }
                    txtMiktar.Focus();
                    txtMiktar.SelectAll();
                }
            }

        }
        #endregion

        /// <summary>
        /// Sets the paging buttons by position, with index 0 tested first: back is off on the first
        /// tab, forward is off on the last, and both are on in between. Some tabs then trigger work
        /// on entry: tab 2 focuses the barcode box, tab 3 runs Listele4 and tab 4 recomputes the
        /// document totals.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                btnGeri.Enabled = false;
                btnIleri.Enabled = true;
            }
            else if (tabControl1.SelectedIndex == tabControl1.TabPages.Count - 1)
            {
                btnGeri.Enabled = true;
                btnIleri.Enabled = false;
            }
            else
            {
                btnGeri.Enabled = true;
                btnIleri.Enabled = true;
            }
            if (tabControl1.SelectedIndex == 2)
            {
                txtBarkod.Focus();
            }
            else if (tabControl1.SelectedIndex == 3)
            {
                Listele4();
            }
            else if (tabControl1.SelectedIndex == 4)
            {
                siparisHesapToplamlari();
            }
        }
        #region Sipariş Toplamları Göster
        /// <summary>
        /// Builds the totals tab for the selected document. It sums the stored line totals from the
        /// detail table, applies the master's three cascading discounts to the summed subtotal, and
        /// scales VAT and grand total by the same net-to-gross ratio. It needs a chosen document
        /// and both tables to exist; otherwise it warns and sends the user back to the first tab.
        /// </summary>
        void siparisHesapToplamlari()
        {
            if (secilenEvrakSeri != "" && secilenEvrakSira != "" && clsIslemler.tabloVarMi(tabloKontrolDetay) && clsIslemler.tabloVarMi(tabloKontrolMaster))
            {
                SqlCeConnection baglan = new SqlCeConnection(TorbeLix.frmGiris.ceConnStringSirket);
                string sqlSorgu = "";
                float iskonto1 = 0, iskonto2 = 0, iskonto3 = 0, iskontolarToplami = 0, araToplam1 = 0, kdvToplam = 0, genelToplam = 0;
                float anaAraToplam = 0, anaKdvToplam = 0, anaGenelToplam = 0;
                float iskonto1Fak = 0, iskonto2Fak = 0, iskonto3Fak = 0, iskontolarToplamiFak = 0, araToplamFak = 0, kdvToplamFak = 0, genelToplamFak = 0;
                float kdvOran = 1;
                // Rows are matched on document series and number, the two type fields and
                // normalIade, all passed as parameters.
                sqlSorgu = "SELECT * FROM " + tabloKontrolDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade";
                try
                {
                    baglan.Open();
                    System.Data.SqlServerCe.SqlCeCommand komut = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, baglan);
                    komut.Parameters.AddWithValue("@evrakSeri", secilenEvrakSeri ?? "");
                    komut.Parameters.AddWithValue("@evrakSira", secilenEvrakSira ?? "");
                    komut.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
                    komut.Parameters.AddWithValue("@evrakTipi", secilenEvrakTipi ?? "");
                    komut.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                    System.Data.SqlServerCe.SqlCeDataReader okuyucu = komut.ExecuteReader();
                    // Adds up each line's stored totals. The summed discount total is replaced
                    // further down by the master-level discounts.
                    while (okuyucu.Read())
                    {
                        araToplamFak = araToplamFak + _float.Parse(okuyucu["ARATOPLAM"].ToString());
                        iskontolarToplamiFak = iskontolarToplamiFak + _float.Parse(okuyucu["ISKONTOTOPLAMI"].ToString());
                        kdvToplamFak = kdvToplamFak + _float.Parse(okuyucu["KDVTOPLAMI"].ToString());
                        genelToplamFak = genelToplamFak + _float.Parse(okuyucu["GENELTOPLAM"].ToString());
                    }
                    okuyucu.Close();
                    okuyucu.Dispose();
                    //iskonto hesaplamalarini alıyorum
                    komut.CommandText = "SELECT * FROM " + tabloKontrolMaster + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade";
                    okuyucu = komut.ExecuteReader();
                    if (okuyucu.Read())
                    {
                        iskonto1 = _float.Parse(okuyucu["ISKONTO1"].ToString());
                        iskonto2 = _float.Parse(okuyucu["ISKONTO2"].ToString());
                        iskonto3 = _float.Parse(okuyucu["ISKONTO3"].ToString());
                    }
                    okuyucu.Close();
                    okuyucu.Dispose();
                    //Master sayfadaki iskonto hesapları
                    iskonto1Fak = araToplamFak * iskonto1 / 100;
                    iskonto2Fak = (araToplamFak - iskonto1Fak) * iskonto2 / 100;
                    iskonto3Fak = (araToplamFak - iskonto1Fak - iskonto2Fak) * iskonto3 / 100;
                    iskontolarToplamiFak = iskonto1Fak + iskonto2Fak + iskonto3Fak;
                    //Detay sayfadaki iskonto hesapları
                    araToplam1 = anaAraToplam = araToplamFak - iskontolarToplamiFak;
                    // kdvOran is the net-to-gross ratio, 855 / 1000 = 0.855 in the example; it
                    // shrinks VAT and grand total in proportion to the discount. With a zero
                    // subtotal, float division gives NaN (0 / 0), and the Replace calls below turn
                    // any "NaN" text into 0 for display.
                    try
                    {
                        kdvOran = anaAraToplam / araToplamFak;
                    }
                    catch
                    {
                        kdvOran = 1;
                    }
                    kdvToplam = anaKdvToplam = kdvToplamFak * kdvOran;
                    genelToplam = anaGenelToplam = genelToplamFak * kdvOran;

                    txtAraToplam.Text = clsFormat.altFiyatCevir(araToplam1).Replace("NaN", "0");
                    txtKdvToplami.Text = clsFormat.altFiyatCevir(kdvToplam).Replace("NaN", "0");
                    txtGenelToplam.Text = clsFormat.altFiyatCevir(genelToplam).Replace("NaN", "0");
                    baglan.Close();
                }
                catch (SqlCeException err)
                {
                    baglan.Close();
                    clsSistem.sqlExceptionGoster(err, sqlSorgu, "Evrak Toplamları Hesapla", this.Name);
                }
            }
            else
            {
                MessageBox.Show("Lütfen önce kontrol edilecek evrak seçiniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                tabControl1.SelectedIndex = 0;
            }
        }
        #endregion

        #region Listviewden seçilen ürünün miktarını sil
        /// <summary>
        /// The same two-click toggle as the update. "-" loads the selected row and changes to "--".
        /// "--" zeroes that row in the database, refreshes the list and restores both buttons. The
        /// row ID is taken at the first click and not read again at the second.
        /// </summary>
        private void btnSil_Click(object sender, EventArgs e)
        {
            if (btnSil.Text == "-")
            {
                islemTipi = "SIL";
                // As in the update, each selected row overwrites the one before, so the last
                // selected row is loaded. A row with an empty stock code is skipped and the button
                // stays at "-".
                for (int i = 0; i < lvListeKontrol.Items.Count; i++)
                {
                    if (lvListeKontrol.Items[i].Selected)
                    {
                        string stokKodu = lvListeKontrol.Items[i].SubItems[1].Text;
                        string sevkMiktar = lvListeKontrol.Items[i].SubItems[4].Text;
                        if (stokKodu != "")
                        {
                            // Serial scanning is off while the line is loaded, as in the update, so
                            // loading it adds nothing; "--" turns it back on if it was on.
                            seriOkumaDurumu = cbSeriOkuma.Checked;
                            cbSeriOkuma.Checked = false;
                            txtStokKodu.Text = stokKodu;
                            stokAra(stokKodu, "STOKKODU");
                            stokBilgileriniYukle(txtStokKodu.Text);
                            lblStokAdi.Text = stokBilgileri[1];
                            txtMiktar.Text = sevkMiktar;
                            // The selected line is taken after stokAra, which picks the stock's
                            // newest line.
                            satirID = lvListeKontrol.Items[i].SubItems[0].Text;
                            // Changing the text to "--" arms the second click, which writes using
                            // satirID and txtStokKodu as loaded here.
                            btnSil.Text = "--";
                        }
                    }
                }
            }
            else if (btnSil.Text == "--")
            {
                islemTipi = "SIL2";
                // This clears only the selected line (satirID) of this stock code, so other lines
                // of the same stock keep their quantities.
                string sqlSorgu = "UPDATE " + tabloKontrolDetay + " SET MIKTAR2=0,TESLIMANABIRIMMIKTAR=0,KALANANABIRIMMIKTAR=0,ARATOPLAM=0,KDVTOPLAMI=0,GENELTOPLAM=0 WHERE STOKKODU='" + this.txtStokKodu.Text.Replace("'", "''") + "' AND ID=" + long.Parse(satirID) + "";
                TorbeLix.clsIslemler.sqlCalistir(sqlSorgu,false);
                // Resets the shared quantities and refreshes the list. btnGuncelle is also set
                // back to "^" and btnEkle re-enabled, so any update left at "_" is dropped.
                kontrolMiktar = eskiSevkEdilenMiktar = miktar2 = 0;
                //lVstokKodunu buluyor ve miktarini azaltiyor
                Listele3();
                txtBarkod.Text = "";
                txtStokKodu.Text = "";
                stokAra("", "");
                stokBilgileriniYukle("");
                this.txtMiktar.Text = "1";
                this.txtBarkod.Focus();
                btnSil.Text = "-";
                btnGuncelle.Text = "^";
                btnEkle.Enabled = true;
                satirID = "0";
                islemTipi = "";
                if (seriOkumaDurumu == true)
                {
                    cbSeriOkuma.Checked = true;
                }
            }
        }
        #endregion

        #region Stok Kodu Yazarak Stok Arama
        /// <summary>
        /// Enter (character 13) in the stock code box runs stokAra with the typed text in STOKKODU
        /// mode; other keys are not handled here.
        /// </summary>
        private void txtStokKodu_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                string listele = this.txtStokKodu.Text;
                stokAra(listele, "STOKKODU");
            }
        }
        #endregion

        #region Müşteri Adreslerini Yükleme
        /// <summary>
        /// Fills cmbAdresler with the customer's addresses; each item carries the address text,
        /// customer code (Value1), SIRA (Value2) and OZELKODU (Value3). The query is bound to
        /// secilenMusteriKodu. The first address is selected by default; when ticariSistem is
        /// "LOGO", the first item whose Value3 equals adresOzelKodu is selected instead. Any
        /// exception only closes the connection, leaving whatever items were already added.
        /// </summary>
        void musteriAdresleriDoldur(string musteriKodu)
        {
            cmbAdresler.Items.Clear();
            string sqlSorgu = "SELECT * FROM MUSTERIADRESLERI WHERE MUSTERIKODU=@musteriKodu";
            SqlCeConnection baglanti = new SqlCeConnection(TorbeLix.frmGiris.ceConnStringSirket);
            try
            {
                baglanti.Open();
                System.Data.SqlServerCe.SqlCeCommand komut = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, baglanti);
                komut.Parameters.AddWithValue("@musteriKodu", secilenMusteriKodu ?? "");
                System.Data.SqlServerCe.SqlCeDataReader okuyucu = komut.ExecuteReader();
                while (okuyucu.Read())
                {
                    TorbeLix.MyComboItem item = new TorbeLix.MyComboItem();
                    item.Text = okuyucu["ADRES"].ToString();
                    item.Value1 = okuyucu["MUSTERIKODU"].ToString();
                    item.Value2 = okuyucu["SIRA"].ToString();
                    item.Value3 = okuyucu["OZELKODU"].ToString();
                    cmbAdresler.Items.Add(item);
                }
                okuyucu.Close();
                okuyucu.Dispose();
                baglanti.Close();
                if (cmbAdresler.Items.Count > 0)
                {
                    cmbAdresler.SelectedIndex = 0;
                }
                //LOGO entegrasyonu aktif ise özel kodlamalar
                if (TorbeLix.frmGiris.ticariSistem == "LOGO")
                {
                    for (int i = 0; i < (cmbAdresler.Items.Count); i++)
                    {
                        if (((TorbeLix.MyComboItem)cmbAdresler.Items[i]).Value3 == adresOzelKodu)
                        {
                            cmbAdresler.SelectedIndex = i;
                            break;
                        }
                    }
                }
            }
            catch
            {
                baglanti.Close();
            }
        }
        #endregion

        /// <summary>
        /// Fills the same combo but selects the address stored on a given document. It reads
        /// ADRESNO from the table named M + series + number + MASTER, then selects the item whose
        /// SIRA equals that number, keeping the first item when none matches. adresNo stays 0 when
        /// that master has no row.
        /// </summary>
        void musteriAdresleriDoldur(string musteriKodu, string evrakSeri, string evrakSira)
        {
            int adresNo = 0;
            string sqlSorgu;
            SqlCeConnection baglanti = new SqlCeConnection(TorbeLix.frmGiris.ceConnStringSirket);

            cmbAdresler.Items.Clear();
            try
            {
                baglanti.Open();
                // For series "A" and number "12" this reads from [MA12MASTER]. tabloAdiSinirla
                // brackets the built name so it is read as one identifier.
                sqlSorgu = "SELECT ADRESNO FROM " + tabloAdiSinirla("M" + evrakSeri + evrakSira + "MASTER");
                System.Data.SqlServerCe.SqlCeCommand komut = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, baglanti);
                System.Data.SqlServerCe.SqlCeDataReader okuyucu = komut.ExecuteReader();
                if (okuyucu.Read())
                {
                    adresNo = int.Parse(okuyucu["ADRESNO"].ToString());
                }
                okuyucu.Close();
                okuyucu.Dispose();
                sqlSorgu = "SELECT * FROM MUSTERIADRESLERI WHERE MUSTERIKODU=@musteriKodu";
                komut = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, baglanti);
                komut.Parameters.AddWithValue("@musteriKodu", secilenMusteriKodu ?? "");
                okuyucu = komut.ExecuteReader();
                while (okuyucu.Read())
                {
                    TorbeLix.MyComboItem item = new TorbeLix.MyComboItem();
                    item.Text = okuyucu["ADRES"].ToString();
                    item.Value1 = okuyucu["MUSTERIKODU"].ToString();
                    item.Value2 = okuyucu["SIRA"].ToString();
                    item.Value3 = okuyucu["OZELKODU"].ToString();
                    cmbAdresler.Items.Add(item);
                }
                okuyucu.Close();
                okuyucu.Dispose();
                baglanti.Close();
                if (cmbAdresler.Items.Count > 0)
                {
                    cmbAdresler.SelectedIndex = 0;
                }
                for (int i = 0; i < (cmbAdresler.Items.Count); i++)
                {
                    // If a SIRA value is not numeric, int.Parse throws into the catch below, and
                    // the first address stays selected.
                    if (int.Parse(((TorbeLix.MyComboItem)cmbAdresler.Items[i]).Value2) == adresNo)
                    {
                        cmbAdresler.SelectedIndex = i;
                        break;
                    }
                }
            }
            catch
            {
                baglanti.Close();
            }
        }

        /// <summary>
        /// Wraps a name as a bracketed SQL identifier, doubling any ] inside so it cannot close the
        /// brackets early: a]b becomes [a]]b].
        /// </summary>
        private static string tabloAdiSinirla(string tabloAdi)
        {
            return "[" + tabloAdi.Replace("]", "]]") + "]";
        }

        #region Evrak numarası yükle
        /// <summary>
        /// Proposes the next document number. It takes the newest EVRAKSERITAKIP row (highest ID)
        /// with OZELKOD 'R' for the current type, the type chosen in cmbDonusecekEvrakTipi and
        /// normalIade. It shows that row's series and its number plus one, so 41 becomes 42. With
        /// no such row, the series defaults to "F", the number box is left as it was and focus goes
        /// to the series box.
        /// </summary>
        void evrakNumarasiYukle()
        {
            string sqlSorgu;
            SqlCeConnection baglan = new SqlCeConnection(frmGiris.ceConnStringSirket);
            baglan.Open();
            sqlSorgu = "SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade AND OZELKOD='R' ORDER BY ID DESC";
            System.Data.SqlServerCe.SqlCeCommand komut = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, baglan);
            komut.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
            komut.Parameters.AddWithValue("@evrakTipi", cmbDonusecekEvrakTipi.Text);
            komut.Parameters.AddWithValue("@normalIade", normalIade ?? "");
            System.Data.SqlServerCe.SqlCeDataReader okuyucu = komut.ExecuteReader();
            if (okuyucu.Read())
            {
                (this.txtEvrakSeri).Text = okuyucu["EVRAKSERI"].ToString();
                (this.txtEvrakSira).Text = (int.Parse(okuyucu["EVRAKSIRA"].ToString()) + 1).ToString();
            }
            else
            {
                (this.txtEvrakSeri).Text = "F";
                (this.txtEvrakSeri).Focus();
            }
            okuyucu.Close();
            okuyucu.Dispose();
            baglan.Close();
        }
        #endregion

        private void btnEtiketYaz_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Queues a label row of type SEVKIYAT with YAZDIRILDIMI 0, but only once the document has
        /// been saved; otherwise it just warns. The ship-to customer and address number come from
        /// the selected cmbAdresler item, so an address must be selected. The time is stored as
        /// yyyy-MM-dd HH:mm:ss text, the label count is passed as typed, and any failure shows a
        /// generic error.
        /// </summary>
        void etiketEkle()
        {
            if (evrakKaydedildiMi)
            {
                string tarih = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);
                string sevkMusteriKodu = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value1;
                string adresNo = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value2;
                string sqlSorgu = "INSERT INTO ETIKET (TIPI, PLASIYERKODU, MUSTERIKODU, SEVKMUSTERIKODU, ADRESNO, EVRAKSERI, EVRAKSIRA, TARIH, MIKTAR, YAZDIRILDIMI) VALUES ('SEVKIYAT',@plasiyerKodu,@musteriKodu,@sevkMusteriKodu,@adresNo,@evrakSeri,@evrakSira,@tarih,@miktar,0)";
                SqlCeConnection baglan = new SqlCeConnection(frmGiris.ceConnStringSirket);
                try
                {
                    baglan.Open();
                    System.Data.SqlServerCe.SqlCeCommand komut = new System.Data.SqlServerCe.SqlCeCommand(sqlSorgu, baglan);
                    komut.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                    komut.Parameters.AddWithValue("@musteriKodu", secilenMusteriKodu ?? "");
                    komut.Parameters.AddWithValue("@sevkMusteriKodu", sevkMusteriKodu ?? "");
                    komut.Parameters.AddWithValue("@adresNo", adresNo ?? "");
                    komut.Parameters.AddWithValue("@evrakSeri", this.txtEvrakSeri.Text);
                    komut.Parameters.AddWithValue("@evrakSira", this.txtEvrakSira.Text);
                    komut.Parameters.AddWithValue("@tarih", tarih);
                    komut.Parameters.AddWithValue("@miktar", this.txtEtiketSayisi.Text);
                    komut.ExecuteNonQuery();
                    baglan.Close();
                }
                catch
                {
                    baglan.Close();
                    MessageBox.Show("Etiket eklerken hata oluştu!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                }
            }
            else
            {
                MessageBox.Show("Lütfen önce evrağı kaydediniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Evraklar arası dönüşüm işlemi
        /// </summary>
        private void cmbDonusecekEvrakTipi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The next document number is loaded first, using the combo's new text. FATURA and
            // IRSALIYE then each set their own master table, STOKHAR as the detail table, and the
            // matching evrakTipi and donusecekEvrakTipi. Any other text leaves those four fields
            // as they were.
            evrakNumarasiYukle();
            if (cmbDonusecekEvrakTipi.Text == "FATURA")
            {
                tabloMaster = "FATURAMASTER";
                tabloDetay = "STOKHAR";
                evrakTipi = "FATURA";
                donusecekEvrakTipi = "FATURA";
            }
            else if (cmbDonusecekEvrakTipi.Text == "IRSALIYE")
            {
                tabloMaster = "IRSALIYEMASTER";
                tabloDetay = "STOKHAR";
                evrakTipi = "IRSALIYE";
                donusecekEvrakTipi = "IRSALIYE";
            }
        }
    }
}
