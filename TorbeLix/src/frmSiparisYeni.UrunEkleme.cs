/*
 * Adds one stock line to the order being edited, with helpers that look up campaigns and show the
 * ones already won. btnEkle_Click validates the entry and computes cascading discounts, VAT and
 * the currency total from stokBilgileri and the text boxes. It then asks kampanyaKontrol and
 * kampanyaAdiBul about a free-goods campaign and, when merging is on, folds the amounts of a
 * matching STOKHAR row into the new ones. After a stock check it hands everything to
 * evrakDetayKaydetDataTable. The methods share form fields: stokBilgileri, the ds tables, idNo,
 * ustuneEkle, dataTableSatirID, musterininOdemeVadesi and uygulamaKampanyaKodu, which
 * kampanyaKontrol and kampanyaBilgileriniYukle overwrite.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmSiparisYeni : System.Windows.Forms.Form
    {
        #region BUTTON

        #region btnEKLE
        /// <summary>
        /// Each guard below ends the handler early and usually moves focus to the field at fault. A
        /// line that passes is written to the STOKHAR table, the entry fields are cleared, and the
        /// header lock at the end is set from whether STOKHAR holds rows.
        /// </summary>
        private void btnEkle_Click(object sender, System.EventArgs e)
        {

            #region HATA TESPIT
            //************************************************
            //HATA TESPIT
            //************************************************
            if (cmbBirim.Text == "" || txtMiktar.Text == "" || txtFiyat.Text == "")
            {
                // An empty unit, quantity or price ends the handler silently, with no message and
                // no focus change.
                return;
            }
            //************************************************
            //HATA TESPIT
            //************************************************
            if (txtMiktar.Text == "")
            {
                txtMiktar.Focus();
                return;
            }
            //************************************************
            //HATA TESPIT
            //************************************************
            if (_float.Parse(txtMiktar.Text) <= 0)
            {
                // A quantity of zero or less sends focus back to the quantity box.
                txtMiktar.Focus();
                return;
            }
            float stoktakiMinFiyat = 0;
            // Index 14 of stokBilgileri goes through clsEvraklar.degerBosIse with a "0" fallback
            // before parsing, so a missing value turns the price rule below off.
            stoktakiMinFiyat = float.Parse(clsEvraklar.degerBosIse(stokBilgileri[14], "0"));
            // The rule applies only when the stock value is positive and below the entered price.
            // In that case any of the five discount rates strictly between 0 and 99 blocks the
            // line. For example, a value of 10 with price 12 and discount 1 at 5 is refused, while
            // discount 0 passes. A price of 8 skips the rule.
            if (stoktakiMinFiyat > 0 && stoktakiMinFiyat < float.Parse(txtFiyat.Text))
            {
                if (float.Parse(txtIskonto1.Text) < 99 && float.Parse(txtIskonto1.Text) > 0)
                {
                    MessageBox.Show("Bu Ürün Bu Fiyattan Satılamaz.");
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    return;
                }
                if (float.Parse(txtIskonto2.Text) < 99 && float.Parse(txtIskonto2.Text) > 0)
                {
                    MessageBox.Show("Bu Ürün Bu Fiyattan Satılamaz.");
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    return;
                }
                if (float.Parse(txtIskonto3.Text) < 99 && float.Parse(txtIskonto3.Text) > 0)
                {
                    MessageBox.Show("Bu Ürün Bu Fiyattan Satılamaz.");
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    return;
                }
                if (float.Parse(txtIskonto4.Text) < 99 && float.Parse(txtIskonto4.Text) > 0)
                {
                    MessageBox.Show("Bu Ürün Bu Fiyattan Satılamaz.");
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    return;
                }
                if (float.Parse(txtIskonto5.Text) < 99 && float.Parse(txtIskonto5.Text) > 0)
                {
                    MessageBox.Show("Bu Ürün Bu Fiyattan Satılamaz.");
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    return;
                }
            }
            if (normalIade == "IADE")
            {
                // On return documents the reason must be chosen; the placeholder "SECINIZ" counts
                // as not chosen.
                if (cmbIadeSebebi.Text == "SECINIZ" || cmbIadeSebebi.Text == "")
                {
                    MessageBox.Show("Iade Alış sebebini mutlaka seçmelisiniz");
                    cmbIadeSebebi.Focus();
                    return;
                }
            }

            int odemeVadesi = 0;
            // The product's payment term comes from index 13 of stokBilgileri, with a "0"
            // fallback. Cash and credit-card payment types switch all term handling off.
            odemeVadesi = int.Parse(clsEvraklar.degerBosIse(stokBilgileri[13], "0"));
            string odemeTipi = cmbOdemeTipi.Text;
            bool odemeVadesiVar = true;
            if (odemeTipi == "NAKIT" || odemeTipi == "KREDIKARTI")
            {
                odemeVadesiVar = false;
            }
            // The first product with a term, on a document whose term is still 0, sets the
            // document term. Example: a term of 30 sets musterininOdemeVadesi to 30 and moves the
            // due date forward 30 days.
            if (odemeVadesi > 0 && musterininOdemeVadesi == 0 && odemeVadesiVar != false)
            {
                musterininOdemeVadesi = odemeVadesi;
                // The days are added to the date picker's current value, not to the transaction
                // date.
                dtpVadeTarihi.Value = dtpVadeTarihi.Value.AddDays(musterininOdemeVadesi);
            }
            else if (odemeVadesi > 0 && musterininOdemeVadesi > 0)
            {

            }
            // Once a term is set, a product with a longer term is refused. With a document term of
            // 30, a 45-day product is blocked and a 15-day product passes.
            if (odemeVadesi > musterininOdemeVadesi && odemeVadesiVar != false)
            {
                MessageBox.Show("Dikkat!!! Bu ürünün Stok Vadesi Diğer Üründen fazla olduğu için bu evrakta bu ürünü satamazsınız. Ancak yeni bir evrakta bu ürünü faturalaştırabilirsiniz."); return;
            }
            #endregion

            if (chkUzerineEklensin.Checked == true)
            {
                // ustuneEkle is a form field, so leaving the box unchecked keeps whatever value it
                // already had.
                ustuneEkle = true;
            }
            if (insertUpdate == "UPDATE")
            {
                // Update mode and one-to-one exchange products always add a separate row instead
                // of merging.
                ustuneEkle = false;
            }
            if (bireBirDegisimUrunumu == 1)
            {
                ustuneEkle = false;
            }

            //************************************************
            //Fiyata Müdahale
            //************************************************
            bool fiyataMudahaleVar = false;
            // Price intervention counts as present when a price is typed. Otherwise it follows the
            // salesperson's fiyataMudahale flag.
            if (txtFiyat.Text != "")
            {
                fiyataMudahaleVar = true;
            }
            else if (PlasiyerBilgileri.fiyataMudahale == true)
            {
                fiyataMudahaleVar = true;
            }
            else
            {
                fiyataMudahaleVar = false;
            }
            //************************************************
            //Fiyata Müdahale
            //************************************************

            if (txtEvrakSeri.Text != "" && txtEvrakSira.Text != "" && txtMiktar.Text != "" && _float.Parse(txtMiktar.Text) != 0 && txtStokKodu.Text != "" && cmbBirim.Text != "" && fiyataMudahaleVar != false)
            {
                // This branch runs only when series, sequence, stock code, unit and a non-zero
                // quantity are all present. Otherwise the else branch below points the user at the
                // first missing field.
                double Iskonto1Tutari = 0;
                double Iskonto2Tutari = 0;
                double Iskonto3Tutari = 0;
                double Iskonto4Tutari = 0;
                double Iskonto5Tutari = 0;
                double toplamIskontoTutari = 0;
                double AraToplam = 0;
                double iskontoSizMikFiyatTutari = 0;
                double iskontoSizAraToplam = 0;
                double iskontoSizKdvTutari = 0;
                double iskontoSizGenelToplam = 0;
                double Iskonto1Orani = 0;
                double Iskonto2Orani = 0;
                double Iskonto3Orani = 0;
                double Iskonto4Orani = 0;
                double Iskonto5Orani = 0;

                double KdvTutari = 0;
                double Toplam = 0;
                double minTisk = 0;

                //************************************************
                //Fiyata Müdahale
                //************************************************
                if (_float.Parse(txtFiyatKdvSizHesaplanan.Text) > _float.Parse(stokBilgileri[12]))
                {
                    // Both branches store txtFiyatKdvSizHesaplanan into index 12, so every amount
                    // below uses that VAT-exclusive unit price.
                    stokBilgileri[12] = txtFiyatKdvSizHesaplanan.Text;
                }
                else
                {
                    stokBilgileri[12] = txtFiyatKdvSizHesaplanan.Text;
                }
                //************************************************
                //Fiyata Müdahale
                //************************************************

                double miktar = float.Parse(txtMiktar.Text);
                // The second quantity is parsed separately and is replaced by miktar at the end
                // when the second unit is not in use.
                double miktar2 = float.Parse(txtMiktar2.Text);
                string islemTipi = "";
                // Purchase documents produce an incoming movement; every other type produces an
                // outgoing one.
                if (alisSatisTipi == "ALIS")
                {
                    islemTipi = "GIRIS";
                }
                else
                {
                    islemTipi = "CIKIS";
                }
                string satirAciklama = txtSatirAciklama.Text;
                string birimSecimi = "";
                string birimi = cmbBirim.Text;
                string birim2 = cmbBirim.Text;
                string anaBirim = stokBilgileri[3];
                string satirDepo = "";
                if (normalIade == "IADE")
                {
                    // Only "SAGLAM IADE" returns go to the salesperson's exit warehouse. "BIREBIR
                    // DEGISIM" and any other return note go to the return warehouse.
                    if (satirAciklama == "SAGLAM IADE")
                    {
                        satirDepo = PlasiyerBilgileri.plasiyerCikisDepo;
                    }
                    else if (satirAciklama == "BIREBIR DEGISIM")
                    {
                        satirDepo = PlasiyerBilgileri.plasiyeriadeDepo;
                    }
                    else
                    {
                        satirDepo = PlasiyerBilgileri.plasiyeriadeDepo;
                    }
                }
                else
                {
                    satirDepo = PlasiyerBilgileri.plasiyerCikisDepo;
                }
                if (chkAnaBirim.Checked == true)
                {
                    // The quantity is scaled by floatValue2 / floatValue1 of the selected unit
                    // item. For example, 3 with values 12 and 1 becomes 36, recorded in the main
                    // unit from index 3. The money amounts below still use the raw quantity text,
                    // so only the stored quantity and unit change.
                    miktar = miktar * ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue2 / ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue1;
                    birimi = anaBirim;
                }
                if (cbKoliAdet.Checked == true)
                {
                    // Unit type follows the box/piece checkbox. When the second unit is off, it is
                    // replaced by the unit name later on.
                    birimSecimi = "KOLI";
                }
                else
                {
                    birimSecimi = "ADET";
                }
                // These rates feed the discount chain below in order, slot 1 first.
                Iskonto1Orani = _float.Parse(txtIskonto1.Text);
                Iskonto2Orani = _float.Parse(txtIskonto2.Text);
                Iskonto3Orani = _float.Parse(txtIskonto3.Text);
                Iskonto4Orani = _float.Parse(txtIskonto4.Text);
                Iskonto5Orani = _float.Parse(txtIskonto5.Text);
                //************IŞKONTO KONTROL

                if (PlasiyerBilgileri.satirIskontoLimiti == true)
                {
                    // When the salesperson has line discount limits, each rate above its slot's
                    // limit is clamped. If any clamp happened, the message is shown and the
                    // handler returns, so nothing is saved. The clamped values are local and are
                    // never written back to the text boxes.
                    bool isk1L = false;
                    bool isk2L = false;
                    bool isk3L = false;
                    bool isk4L = false;
                    bool isk5L = false;
                    if (PlasiyerBilgileri.satirIsk1Limiti < Iskonto1Orani)
                    {
                        Iskonto1Orani = PlasiyerBilgileri.satirIsk1Limiti;
                        isk1L = true;
                    }
                    if (PlasiyerBilgileri.satirIsk2Limiti < Iskonto2Orani)
                    {
                        Iskonto2Orani = PlasiyerBilgileri.satirIsk2Limiti;
                        isk2L = true;
                    }
                    if (PlasiyerBilgileri.satirIsk3Limiti < Iskonto3Orani)
                    {
                        Iskonto3Orani = PlasiyerBilgileri.satirIsk3Limiti;
                        isk3L = true;
                    }
                    if (PlasiyerBilgileri.satirIsk4Limiti < Iskonto4Orani)
                    {
                        Iskonto4Orani = PlasiyerBilgileri.satirIsk4Limiti;
                        isk4L = true;
                    }
                    if (PlasiyerBilgileri.satirIsk5Limiti < Iskonto5Orani)
                    {
                        Iskonto5Orani = PlasiyerBilgileri.satirIsk5Limiti;
                        isk5L = true;
                    }
                    if (isk1L == true || isk2L == true || isk3L == true || isk4L == true || isk5L == true)
                    {
                        MessageBox.Show("İzin verilen değerler üzerinde iskonto uygulayamazsınız!\nEn fazla verilebilecek iskonto ile sınırlandı", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                        return;
                    }
                }
                //************IŞKONTO KONTROL


                //******Oransalması
                iskontoSizMikFiyatTutari = _float.Parse(stokBilgileri[12]) * _float.Parse(txtMiktar.Text);
                iskontoSizAraToplam = iskontoSizMikFiyatTutari;
                Iskonto1Tutari = iskontoSizAraToplam * Iskonto1Orani / 100;
                iskontoSizAraToplam = iskontoSizAraToplam - Iskonto1Tutari;
                Iskonto2Tutari = iskontoSizAraToplam * Iskonto2Orani / 100;
                iskontoSizAraToplam = iskontoSizAraToplam - Iskonto2Tutari;
                Iskonto3Tutari = iskontoSizAraToplam * Iskonto3Orani / 100;
                iskontoSizAraToplam = iskontoSizAraToplam - Iskonto3Tutari;
                Iskonto4Tutari = iskontoSizAraToplam * Iskonto4Orani / 100;
                iskontoSizAraToplam = iskontoSizAraToplam - Iskonto4Tutari;
                Iskonto5Tutari = iskontoSizAraToplam * Iskonto5Orani / 100;
                iskontoSizAraToplam = iskontoSizAraToplam - Iskonto5Tutari;
                //******Oransalmasının SONU

                toplamIskontoTutari = Iskonto1Tutari + Iskonto2Tutari + Iskonto3Tutari + Iskonto4Tutari + Iskonto5Tutari;

                // The net amount is what remains after all five discounts, 171 in the example.
                AraToplam = iskontoSizAraToplam;



                // VAT on the net uses the rate in txtKDV. At 18%, 171 gives 30.78 and a total of
                // 201.78.
                KdvTutari = AraToplam * _float.Parse(txtKDV.Text) / 100;
                Toplam = AraToplam + KdvTutari;

                // The undiscounted VAT uses the rate in index 10 of stokBilgileri on the gross
                // amount. For example, 200 at 18% gives 36 and a gross total of 236.
                iskontoSizKdvTutari = iskontoSizMikFiyatTutari * _float.Parse(stokBilgileri[10]) / 100;
                iskontoSizGenelToplam = iskontoSizMikFiyatTutari + iskontoSizKdvTutari;

                // This is the unit price minus the discount per unit, so the example gives 100 −
                // 29 / 2 = 85.5.
                minTisk = _float.Parse(stokBilgileri[12]) - toplamIskontoTutari / _float.Parse(txtMiktar.Text);

                // The line total is converted with the rate at index 1 of dovizBilgileri. The
                // currency code at index 0 is passed along with it.
                double dovizliToplam = Toplam * double.Parse(dovizBilgileri[1]);

                int kampanyaID = 0;

                // kampanyaKontrol returns 0 when no campaign qualifies. It runs before this line
                // is added to STOKHAR, so only rows already on the document are scanned.
                kampanyaID = kampanyaKontrol(stokBilgileri[0], float.Parse(txtMiktar.Text), evrakSeri, evrakSira, alisSatisTipi, evrakTipi, normalIade);

                if (kampanyaID != 0)
                {
                    string kampanyaDetay = "";
                    kampanyaDetay = kampanyaAdiBul(kampanyaID);
                    bool kampanyayaUygunla = false;
                    // A user allowed to intervene in campaigns is asked, and No discards the
                    // whole entry rather than adding it without the campaign. For any other user
                    // the campaign is applied.
                    if (frmGiris.kampanyayaMudahale == true)
                    {
                        if (MessageBox.Show("Bu ürün eklenirken " + kampanyaDetay + " adlı kampanyaya uygun olduğu bulundu.\nUygulansın mı ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            kampanyayaUygunla = true;
                        }
                    }
                    else
                    {
                        kampanyayaUygunla = true;
                    }
                    if (kampanyayaUygunla == false)
                    {
                        // Discarding clears the entry fields, so the user has to re-enter the
                        // product to add it without the campaign.
                        verileriTemizle();
                        txtStokAra.Focus();
                        return;
                    }
                }
                // idNo advances for every entry that reaches this point, merges included. The new
                // value goes both to the row writer and to stokBazliKampanya.
                idNo = idNo + 1;
                if (ustuneEkle == true)
                {
                    // Only the first STOKHAR row with the same stock code is used. Its unit type
                    // must also match, unless the second unit is off, in which case any unit
                    // matches. Its ID is kept in dataTableSatirID for the row writer.
                    foreach (DataRow dr in ds.Tables["STOKHAR"].Rows)
                    {
                        if (dr["STOKKODU"].ToString() == stokBilgileri[0].ToString())
                        {
                            if (dr["BIRIMTIPI"].ToString() == birimSecimi.ToString() || PlasiyerBilgileri.ikinciBirim == false)
                            {
                                if (chkEksilt.Checked == false)
                                {
                                    dataTableSatirID = dr["ID"].ToString();
                                    // Adding mode sums the existing row into the new amounts.
                                    // Quantities are rounded to frmGiris.miktarVirgulSonrasi
                                    // decimals and money to 2 decimals. Existing 5 plus new 3
                                    // gives 8.
                                    miktar = miktar + System.Math.Round(double.Parse(dr["MIKTAR"].ToString()), frmGiris.miktarVirgulSonrasi);
                                    miktar2 = miktar2 + System.Math.Round(double.Parse(dr["MIKTAR2"].ToString()), frmGiris.miktarVirgulSonrasi);
                                    KdvTutari = KdvTutari + System.Math.Round(double.Parse(dr["KDVTOPLAMI"].ToString()), 2);
                                    AraToplam = AraToplam + System.Math.Round(double.Parse(dr["ARATOPLAM"].ToString()), 2);

                                    iskontoSizMikFiyatTutari = iskontoSizMikFiyatTutari + System.Math.Round(double.Parse(dr["ISKONTOSUZARATOPLAM"].ToString()), 2);
                                    iskontoSizKdvTutari = iskontoSizKdvTutari + System.Math.Round(double.Parse(dr["ISKONTOSUZKDVTOPLAMI"].ToString()), 2);
                                    dovizliToplam = dovizliToplam + System.Math.Round(double.Parse(dr["DOVIZTUTARI"].ToString()), 2);
                                    break;
                                }
                                else
                                {
                                    dataTableSatirID = dr["ID"].ToString();
                                    // Reduce mode subtracts the new amounts from the existing row.
                                    // Existing 10 reduced by 3 leaves 7; existing 3 reduced by 3
                                    // leaves 0 and is caught below.
                                    miktar = System.Math.Round(double.Parse(dr["MIKTAR"].ToString()) - miktar, frmGiris.miktarVirgulSonrasi);
                                    miktar2 = System.Math.Round(double.Parse(dr["MIKTAR2"].ToString()) - miktar2, frmGiris.miktarVirgulSonrasi);
                                    KdvTutari = System.Math.Round(double.Parse(dr["KDVTOPLAMI"].ToString()) - KdvTutari, 2);
                                    AraToplam = System.Math.Round(double.Parse(dr["ARATOPLAM"].ToString()) - AraToplam, 2);

                                    iskontoSizMikFiyatTutari = System.Math.Round(double.Parse(dr["ISKONTOSUZARATOPLAM"].ToString()) - iskontoSizMikFiyatTutari, 2);
                                    iskontoSizKdvTutari = System.Math.Round(double.Parse(dr["ISKONTOSUZKDVTOPLAMI"].ToString()) - iskontoSizKdvTutari, 2);
                                    dovizliToplam = System.Math.Round(double.Parse(dr["DOVIZTUTARI"].ToString()) - dovizliToplam, 2);
                                    break;
                                }
                            }
                        }
                    }

                }
                // A reduction that leaves zero or less is not written. The user is told to delete
                // the row by hand, and the checkbox and merge ID are cleared.
                if (miktar <= 0 && chkEksilt.Checked == true)
                {
                    chkEksilt.Checked = false;
                    MessageBox.Show(stokBilgileri[0] + " Stoğu Listeden El ile manuel silmelisiniz!!!!", "Depo Miktarı Yetersiz!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    dataTableSatirID = "";
                    verileriTemizle();
                    txtStokAra.Focus();
                    return;
                }
                if (PlasiyerBilgileri.ikinciBirim == false)
                {
                    // Without a second unit, both quantities are the same and the unit type
                    // becomes the unit name.
                    miktar2 = miktar;
                    birimSecimi = birimi;
                }
                evrakKaydedildiMi = false;
                // The stock check uses the possibly merged and converted quantity, in the recorded
                // unit and the depot in kullanilacakDepoKodu. A positive negatifMiktar is added to
                // the stock as an allowance.
                double stokMiktari = aracStokMiktari(stokBilgileri[0], birimi, kullanilacakDepoKodu);
                if (PlasiyerBilgileri.negatifMiktar > 0)
                {
                    stokMiktari = stokMiktari + PlasiyerBilgileri.negatifMiktar;
                }
                // Values are compared rounded to 3 decimals. The check applies only to sales
                // written to STOKHAR when negative sales are off. Example: stock 5 plus allowance
                // 2 is 7, and a merged quantity of 8 is refused.
                if (System.Math.Round(stokMiktari, 3) < System.Math.Round(miktar, 3) && PlasiyerBilgileri.negatifSatis == false && tabloDetay == "STOKHAR" && alisSatisTipi == "SATIS")
                {
                    // The message shows miktar minus the typed quantity, which is what the
                    // document held before this entry. For example, 8 − 3 shows 5.
                    MessageBox.Show(stokBilgileri[0] + " stok miktarı yetersiz.\n Depodaki Miktar = " + System.Math.Round(stokMiktari, 3) + "\nEvraktaki Miktar =" + System.Math.Round(miktar - double.Parse(txtMiktar.Text), 3), " \nDepo Miktar Yetersiz!", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    verileriTemizle();
                    txtStokAra.Focus();
                    return;
                }

                string karmaKutuKod = "";
                if (karmaKolimi == true)
                {
                    // Only mixed boxes carry their own stock code as the box code; other lines
                    // pass an empty string.
                    karmaKutuKod = stokBilgileri[0];
                }
                // The argument order must match the writer's signature. The index-12 price goes
                // twice, rounded to frmGiris.fiyatVirgulSonrasi. Then come satirDepo twice and
                // AraToplam, KdvTutari and Toplam a second time. dataTableSatirID, ustuneEkle and
                // insertUpdate decide which row receives the values.
                evrakDetayKaydetDataTable(dataTableSatirID, "STOK", evrakSeri, evrakSira, stokBilgileri[0], stokBilgileri[1], musteriKodu, dtpIslemTarihi.Value, dtpSevkiyatTarihi.Value, dtpVadeTarihi.Value, miktar, System.Math.Round(double.Parse(stokBilgileri[12]), frmGiris.fiyatVirgulSonrasi), System.Math.Round(double.Parse(stokBilgileri[12]), frmGiris.fiyatVirgulSonrasi), birimi, Iskonto1Orani, Iskonto2Orani, Iskonto3Orani, Iskonto4Orani, Iskonto5Orani, satirDepo, satirDepo, frmGiris.plasiyerKodu, idNo, alisSatisTipi, islemTipi, minTisk, float.Parse(stokBilgileri[10]), AraToplam, KdvTutari, Toplam, iskontoSizMikFiyatTutari, iskontoSizKdvTutari, iskontoSizGenelToplam, satirAciklama, irsaliyeBugun[0], irsaliyeBugun[1], DateTime.Parse(irsaliyeBugun[2]), dovizBilgileri[0], float.Parse(dovizBilgileri[1]), dovizliToplam, lblMusteriOzelKod1.Text, "", false, true, false, Iskonto1Tutari, Iskonto2Tutari, Iskonto3Tutari, Iskonto4Tutari, Iskonto5Tutari, toplamIskontoTutari, DateTime.Now, DateTime.Now, false, true, stokBilgileri[0], false, false, false, 0, cmbOdemeTipi.Text, kampanyaID, normalIade, float.Parse(txtFiyat.Text), float.Parse(stokBilgileri[12]), AraToplam, KdvTutari, Toplam, musteriKodu, miktar2, birimSecimi, ustuneEkle, insertUpdate, uygulamaKampanyaKodu, uygulamaIskontoKodu, odemeVadesi, karmaKutuKod, bireBirDegisimUrunumu, birim2);
                if (bireBirDegisimUrunumu == 0)
                {
                    // Stock-based campaigns are checked only after the row is written, and never
                    // for one-to-one exchange lines. They use the converted quantity and the same
                    // idNo as a string.
                    stokBazliKampanya(stokBilgileri[0], birimi, miktar, idNo.ToString());
                }
                // Clearing and refocusing on the search box readies the form for the next product.
                verileriTemizle();
                txtStokAra.Focus();
            }
            else
            {
                if (txtEvrakSeri.Text == "")
                {
                    // A missing series or sequence switches to the first tab so its box can take
                    // focus.
                    tcAna.SelectedIndex = 0;
                    MessageBox.Show("Evrak seri giriniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    txtEvrakSeri.Focus();
                    return;
                }
                if (txtEvrakSira.Text == "")
                {
                    tcAna.SelectedIndex = 0;
                    MessageBox.Show("Evrak sıra giriniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
                    txtEvrakSira.Focus();
                    return;
                }
                if (txtStokKodu.Text == "")
                {

                    // A missing stock code sends the user back to product search.
                    txtStokAra.SelectAll();
                    txtStokAra.Focus();
                    return;
                }
                if (txtMiktar.Text == "" || _float.Parse(txtMiktar.Text) == 0)
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                    return;
                }
                if (cmbBirim.Text == "")
                {
                    // With no unit chosen, focus goes to the unit list when it has items. A
                    // product with no units at all gets a message that it cannot be sold.
                    if (cmbBirim.Items.Count > 0)
                    {
                        cmbBirim.Focus();
                        return;
                    }
                    else
                    {
                        MessageBox.Show("Bu ürün için birim tanımlanmamış!\nSatış yapılamaz");
                        return;
                    }
                }
            }

            // This runs after a successful add and after an else path that did not return. It
            // passes true whenever STOKHAR holds any row and false when it is empty.
            if (ds.Tables["STOKHAR"].Rows.Count > 0)
            {
                ustBilgiKilitDurumu(true);
            }
            else
            {
                ustBilgiKilitDurumu(false);
            }
            // The reduce checkbox and the line note are reset after every pass through this point,
            // so neither carries into the next entry.
            chkEksilt.Checked = false;
            txtSatirAciklama.Text = "";
            txtStokAra.Focus();
        }
        #endregion

        #endregion

        /// <summary>
        /// Builds the readable campaign text shown in the confirmation question. Exceptions are
        /// swallowed and leave the empty string, as does an ID with no record.
        /// </summary>
        private string kampanyaAdiBul(int kampanyaID)
        {
            string KampanyaDetay = "";
            string sqlIsTipi = "SELECT TOP(1) * FROM KAMPANYALAR WHERE ID=@ID";
            SqlCeConnection ceKampanyaConn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                ceKampanyaConn.Open();
                SqlCeCommand cecmdKampanya = new SqlCeCommand(sqlIsTipi, ceKampanyaConn);
                cecmdKampanya.Parameters.AddWithValue("@ID", kampanyaID);
                SqlCeDataReader drKampanya = cecmdKampanya.ExecuteReader();
                if (drKampanya.Read() == true)
                {
                    // A non-empty category code selects the category template, which names the
                    // category instead of the product and omits the product's unit.
                    if (drKampanya["KATEGORIKODU"].ToString() != "")
                    {
                        KampanyaDetay = drKampanya["KATEGORIKODU"].ToString() + " ADLI KATEGORIDEN " + drKampanya["MIKTARURUN"].ToString() + " URUN ALANA " + drKampanya["STOKADIHEDIYE"].ToString() + " URUNUNDEN " + drKampanya["MIKTARHEDIYE"].ToString() + " " + drKampanya["BIRIMHEDIYEADI"].ToString() + " %" + drKampanya["ISKONTO"].ToString() + " INDIRIMLI";
                    }
                    else
                    {
                        KampanyaDetay = drKampanya["STOKADIURUN"].ToString() + " URUNUNDEN " + drKampanya["MIKTARURUN"].ToString() + " " + drKampanya["BIRIMURUNADI"].ToString() + " ALANA " + drKampanya["STOKADIHEDIYE"].ToString() + " URUNUNDEN " + drKampanya["MIKTARHEDIYE"].ToString() + " " + drKampanya["BIRIMHEDIYEADI"].ToString() + " %" + drKampanya["ISKONTO"].ToString() + " INDIRIMLI";
                    }
                }
                // On the success path the reader is closed before the connection; the catch closes
                // only the connection.
                drKampanya.Close();
                ceKampanyaConn.Close();

            }
            catch
            {
                ceKampanyaConn.Close();
            }
            return KampanyaDetay;
        }

        #region kampanyaKontrol EKS
        /// <summary>
        /// Returns the first active free-goods campaign for this product that the document already
        /// qualifies for, or 0. Campaigns are those for all customers ('0') or for the form's
        /// musteriKodu field, within their dates. On a document with no rows, the inner loop has
        /// nothing to scan and the result is 0.
        /// </summary>
        private int kampanyaKontrol(string stokKodu, double miktar, string evrakSeri, string evrakSira, string tipi, string evrakTipi, string normalIade)
        {
            int kampanyaID = 0;
            SqlCeConnection ceKampanyaConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            string sqlKampanya = "SELECT ID, STOKKODUURUN AS STOKKODU, MIKTARURUN AS MIKTAR, BIRIMURUNADI AS BIRIMKODU, KATEGORIKODU, STOKKODUHEDIYE, BIRIMHEDIYEADI AS BIRIMKODUHEDIYE, MIKTARHEDIYE, ISKONTO,KAMPANYAKODU FROM KAMPANYALAR WHERE AKTIF=1 AND BASLANGICTARIHI<=GETDATE() AND BITISTARIHI>=GETDATE() AND (MUSTERIKODU='0' OR MUSTERIKODU=@MUSTERIKODU) AND KAMPANYATIPI='BEDELSIZ' AND STOKKODUURUN=@STOKKODU";
            try
            {
                ceKampanyaConn.Open();
                SqlCeCommand cecmd = new SqlCeCommand(sqlKampanya, ceKampanyaConn);
                cecmd.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");
                cecmd.Parameters.AddWithValue("@STOKKODU", stokKodu ?? "");
                SqlCeDataReader dr = cecmd.ExecuteReader();
                while (dr.Read() == true)
                {
                    // The UI keeps processing messages between campaign records while this loop
                    // runs.
                    System.Windows.Forms.Application.DoEvents();
                    foreach (DataRow tempTableRow in ds.Tables["STOKHAR"].Rows)
                    {
                        string urunNumber = tempTableRow["KAMPANYAID"].ToString();
                        string stokKod = tempTableRow["STOKKODU"].ToString();
                        string stokKodKampanya = clsStok.stokKartindanBul(tempTableRow["STOKKODU"].ToString(), "KAMPANYAKODU");
                        string kampanyaStokKodu = dr["STOKKODU"].ToString();
                        string kampanyaKategoriKodu = dr["KATEGORIKODU"].ToString();
                        // This is assigned once per scanned row, so after the call it holds the
                        // code of the last campaign read. It is left unchanged when STOKHAR is
                        // empty.
                        uygulamaKampanyaKodu = dr["KAMPANYAKODU"].ToString();

                        // Rows that already belong to a campaign are skipped. A row qualifies by
                        // its own stock code, or by the campaign code on its stock card matching a
                        // non-empty campaign category.
                        if (urunNumber == "0")
                        {
                            if ((stokKod == kampanyaStokKodu) || (kampanyaKategoriKodu != "" && stokKodKampanya == kampanyaKategoriKodu))
                            {
                                double kampanyaMiktar = float.Parse(dr["MIKTAR"].ToString());
                                double dataTableMiktar = float.Parse(tempTableRow["MIKTAR"].ToString());
                                double kactaneAlmisiz = stoktanKactaneAlmis(stokKod);
                                stoktanKactaneAlmisKampanyadan(dr["STOKKODUHEDIYE"].ToString(), uygulamaKampanyaKodu);
                                // The count from stoktanKactaneAlmis must reach the campaign
                                // quantity. For example, a campaign of 10 matches at 12 and not at
                                // 8. The connection is closed before the early return.
                                if (kactaneAlmisiz >= kampanyaMiktar)
                                {
                                    kampanyaID = int.Parse(dr["ID"].ToString());
                                    ceKampanyaConn.Close();
                                    return kampanyaID;
                                }
                            }
                        }
                    }
                }
                ceKampanyaConn.Close();

            }
            catch (SqlCeException ex)
            {
                // Only SQL CE errors are caught and reported here. Other exceptions, such as a
                // failed parse, reach the caller.
                ceKampanyaConn.Close();
                clsSistem.sqlExceptionGoster(ex, sqlKampanya, "Kampanya verilerini alırken hata oluştu", this.Name);
            }
            return kampanyaID;
        }
        #endregion

        #region kampanyaBilgileriniYukle
        /// <summary>
        /// Returns eight campaign fields in a fixed order: STOKKODU, MIKTAR, BIRIMKODU,
        /// KATEGORIKODU, STOKKODUHEDIYE, MIKTARHEDIYE, BIRIMKODUHEDIYE, ISKONTO. Callers index by
        /// these positions. Not finding the ID, or any exception, yields eight empty strings and an
        /// empty uygulamaKampanyaKodu.
        /// </summary>
        private string[] kampanyaBilgileriniYukle(int kampanyaID)
        {
            string[] kampanyaBilgi = new string[8];
            SqlCeConnection ceKampanyaConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                ceKampanyaConn.Open();
                // The aliases match the column names used by kampanyaKontrol's query.
                string sqlKampanya = "SELECT TOP(1) ID, STOKKODUURUN AS STOKKODU, MIKTARURUN AS MIKTAR, BIRIMURUNADI AS BIRIMKODU, KATEGORIKODU, STOKKODUHEDIYE, BIRIMHEDIYEADI AS BIRIMKODUHEDIYE, MIKTARHEDIYE, ISKONTO,KAMPANYAKODU FROM KAMPANYALAR WHERE ID=@ID";
                SqlCeCommand cecmdKampanya = new SqlCeCommand(sqlKampanya, ceKampanyaConn);
                cecmdKampanya.Parameters.AddWithValue("@ID", kampanyaID);
                SqlCeDataReader drKampanya = cecmdKampanya.ExecuteReader();
                if (drKampanya.Read() == true)
                {
                    kampanyaBilgi[0] = drKampanya["STOKKODU"].ToString();
                    kampanyaBilgi[1] = drKampanya["MIKTAR"].ToString();
                    kampanyaBilgi[2] = drKampanya["BIRIMKODU"].ToString();
                    kampanyaBilgi[3] = drKampanya["KATEGORIKODU"].ToString();
                    kampanyaBilgi[4] = drKampanya["STOKKODUHEDIYE"].ToString();
                    kampanyaBilgi[5] = drKampanya["MIKTARHEDIYE"].ToString();
                    kampanyaBilgi[6] = drKampanya["BIRIMKODUHEDIYE"].ToString();
                    kampanyaBilgi[7] = drKampanya["ISKONTO"].ToString();

                    // The campaign code is stored in the shared field, replacing any value
                    // kampanyaKontrol left there.
                    uygulamaKampanyaKodu = drKampanya["KAMPANYAKODU"].ToString();
                }
                else
                {
                    kampanyaBilgi[0] = "";
                    kampanyaBilgi[1] = "";
                    kampanyaBilgi[2] = "";
                    kampanyaBilgi[3] = "";
                    kampanyaBilgi[4] = "";
                    kampanyaBilgi[5] = "";
                    kampanyaBilgi[6] = "";
                    kampanyaBilgi[7] = "";
                    uygulamaKampanyaKodu = "";
                }
                ceKampanyaConn.Close();

            }
            catch
            {
                // Every exception is caught here and gives the same blank result as a missing
                // record.
                ceKampanyaConn.Close();
                kampanyaBilgi[0] = "";
                kampanyaBilgi[1] = "";
                kampanyaBilgi[2] = "";
                kampanyaBilgi[3] = "";
                kampanyaBilgi[4] = "";
                kampanyaBilgi[5] = "";
                kampanyaBilgi[6] = "";
                kampanyaBilgi[7] = "";
                uygulamaKampanyaKodu = "";
            }
            return kampanyaBilgi;
        }
        #endregion

        #region kazanilanKampanyalar
        private void kazanilanKampanyalar()
        {
            // The list is cleared first so repeated calls rebuild it without duplicates.
            lvKazanilanKampanyalar.Items.Clear();
            ListViewItem lviKampanya;
            foreach (DataRow drTable in ds.Tables["STOKHAR_KAMPANYA"].Rows)
            {
                lviKampanya = new ListViewItem();
                // The subitems must follow the list view's column order: ID, name, code, quantity,
                // unit.
                lviKampanya.Text = ((drTable["ID"]).ToString());
                lviKampanya.SubItems.Add((drTable["STOKADI"]).ToString());
                lviKampanya.SubItems.Add((drTable["STOKKODU"]).ToString());
                // The quantity is shown through clsFormat.miktarCevir, while the other cells are
                // raw text.
                lviKampanya.SubItems.Add(clsFormat.miktarCevir(drTable["MIKTAR"].ToString()));
                lviKampanya.SubItems.Add((drTable["BIRIMKODU"]).ToString());
                lvKazanilanKampanyalar.Items.Add(lviKampanya);
            }
        }
        #endregion
    }
}
