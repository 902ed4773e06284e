/*
 * Adds one product line to the document being entered on this form. btnEkle_Click_1 checks the
 * inputs, enforces the salesperson's discount limits, chains the five discounts, and works out the
 * VAT and currency amounts. It may then fold the line into an existing basket row of
 * ds.Tables["STOKHAR"], checks the available stock and hands everything to
 * evrakDetayKaydetDataTable. Before saving, kampanyaKontrol looks for a qualifying free-goods
 * campaign in the local SQL CE database, and kampanyaAdiBul turns that campaign into readable text
 * for a confirmation prompt. The field uygulamaKampanyaKodu is shared: both campaign readers set
 * or clear it, and the handler passes it to the save call. verileriTemizle resets the entry fields
 * after a line is saved or rejected.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;
using Microsoft.WindowsCE.Forms;



namespace TorbeLix
{
    public partial class frmUrunEkle : System.Windows.Forms.Form
    {
        /// <summary>
        /// Returns the ID of the first campaign that qualifies, or 0 when none does or a
        /// SqlCeException is shown through clsSistem.sqlExceptionGoster. The query finds active
        /// 'BEDELSIZ' campaigns for this stock code that are valid today, for everyone (MUSTERIKODU
        /// '0') or for this document's customer. Each campaign is then tested against every basket
        /// row in ds.Tables["STOKHAR"]. When one qualifies, its code is stored in
        /// uygulamaKampanyaKodu.
        /// </summary>
        private int kampanyaKontrol(string stokKodu, double miktar, string evrakSeri, string evrakSira, string tipi, string evrakTipi, string normalIade)
        {
            int kampanyaID = 0;
            // Cleared first, so a 0 result never leaves an earlier campaign code in the field.
            uygulamaKampanyaKodu = "";

            SqlCeConnection conn1 = new SqlCeConnection(frmGiris.ceConnStringSirket);

            string sqlStringKampanya = "SELECT ID, STOKKODUURUN AS STOKKODU, MIKTARURUN AS MIKTAR, BIRIMURUNADI AS BIRIMKODU, KATEGORIKODU, STOKKODUHEDIYE, BIRIMHEDIYEADI AS BIRIMKODUHEDIYE, MIKTARHEDIYE, ISKONTO,KAMPANYAKODU FROM KAMPANYALAR WHERE AKTIF=1 AND BASLANGICTARIHI<=GETDATE() AND BITISTARIHI>=GETDATE() AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND KAMPANYATIPI='BEDELSIZ' AND STOKKODUURUN=@stokKodu";
            try
            {
                conn1.Open();

                SqlCeCommand cmdKampanya = new SqlCeCommand(sqlStringKampanya, conn1);
                // The `?? ""` sends a null customer or stock code as an empty string, which
                // matches only campaigns stored with an empty value.
                cmdKampanya.Parameters.AddWithValue("@musteriKodu", EvrakBilgileri.musteriKodu ?? "");
                cmdKampanya.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");

                SqlCeDataReader rdr1 = cmdKampanya.ExecuteReader();

                while (rdr1.Read())
                {
                    // Keeps the form responsive while the nested campaign-by-row loops run.
                    Application.DoEvents();

                    // Every campaign row is compared with every basket row, so
                    // clsStok.stokKartindanBul runs once per pair. With 3 campaigns and 20 lines,
                    // that is 60 lookups.
                    foreach (DataRow drSepet in ds.Tables["STOKHAR"].Rows)
                    {

                        string depodakiListeKampanyaID = drSepet["KAMPANYAID"].ToString();
                        string dtStokKodu = drSepet["STOKKODU"].ToString();
                        // This is the KAMPANYAKODU from the basket line's stock card, which is
                        // compared with the campaign's category code below.
                        string KampanyaUrunKodu = clsStok.stokKartindanBul((drSepet["STOKKODU"]).ToString(), "KAMPANYAKODU");

                        string stokKodu1 = rdr1["STOKKODU"].ToString();
                        string kategoriKodu = rdr1["KATEGORIKODU"].ToString();
                        // Code of the campaign row being tested; it is stored in the field only
                        // when this campaign qualifies.
                        string kampanyaKodu = rdr1["KAMPANYAKODU"].ToString();

                        // Only basket lines whose KAMPANYAID text is exactly "0" are counted.
                        // Lines already tied to a campaign cannot qualify another one.
                        if (depodakiListeKampanyaID == "0")
                        {
                            // A line matches either by the same stock code or when its stock
                            // card's KAMPANYAKODU equals the campaign's non-empty category code.
                            if (((dtStokKodu == stokKodu1) || (kategoriKodu != "" && KampanyaUrunKodu == kategoriKodu)))
                            {
                                // Both quantities are parsed as float text and then widened to
                                // double.
                                double kampanyaMiktar = float.Parse(rdr1["MIKTAR"].ToString());

                                double bulunanMiktar = float.Parse(drSepet["MIKTAR"].ToString());


                                // The decision uses the amount stoktanKactaneAlmis reports for
                                // this basket line's stock code, not the quantity being added now.
                                // For example, if the campaign's MIKTAR is 10, a result of 12
                                // qualifies, while a result of 8 moves on to the next row or
                                // campaign.
                                float stoktanAlinanMiktar = stoktanKactaneAlmis(dtStokKodu);

                                float stoktanAlinanMiktarHediye = stoktanKactaneAlmisKampanyadan(rdr1["STOKKODUHEDIYE"].ToString(), kampanyaKodu);
                                                                
                                // The comparison is inclusive: reaching the campaign quantity
                                // exactly is enough.
                                if (stoktanAlinanMiktar >= kampanyaMiktar)
                                {
                                    kampanyaID = int.Parse(rdr1["ID"].ToString());
                                    uygulamaKampanyaKodu = kampanyaKodu;
                                    // The first qualifying pair ends the search. The order in
                                    // which the reader returns campaign rows therefore decides
                                    // which campaign wins when several apply.
                                    return kampanyaID;
                                }

                            }
                        }

                    }
                }

                conn1.Close();
            }
            catch (SqlCeException sqlCeEx1)
            {
                conn1.Close();
                clsSistem.sqlExceptionGoster(sqlCeEx1, sqlStringKampanya, "Kampanya verilerini alırken hata oluştu", this.Name);
            }

            // 0 is the "no campaign" value that btnEkle_Click_1 tests for.
            return kampanyaID;

        }

        /// <summary>
        /// Loads one campaign into eight slots: [0] product stock code, [1] quantity, [2] unit, [3]
        /// category, [4] gift stock code, [5] gift quantity, [6] gift unit, [7] discount. It also
        /// sets uygulamaKampanyaKodu. A missing row or any exception gives eight empty strings and
        /// an empty code, so callers can test slot 0 for "".
        /// </summary>
        private string[] kampanyaBilgileriniYukle(int kampanyaID)
        {
            string[] kampanyaBilgileri = new string[8];

            SqlCeConnection conn2 = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn2.Open();

                // The integer ID is written into the text as a quoted literal, so ID 17 becomes
                // WHERE ID='17'.
                string sqlStringKampanya = "SELECT ID, STOKKODUURUN AS STOKKODU, MIKTARURUN AS MIKTAR, BIRIMURUNADI AS BIRIMKODU, KATEGORIKODU, STOKKODUHEDIYE, BIRIMHEDIYEADI AS BIRIMKODUHEDIYE, MIKTARHEDIYE, ISKONTO,KAMPANYAKODU FROM KAMPANYALAR WHERE ID='" + kampanyaID + "'";

                SqlCeDataReader rdr1 = new SqlCeCommand(sqlStringKampanya, conn2).ExecuteReader();

                // Only the first returned row is used.
                if (rdr1.Read())
                {
                    kampanyaBilgileri[0] = rdr1["STOKKODU"].ToString();
                    kampanyaBilgileri[1] = rdr1["MIKTAR"].ToString();
                    kampanyaBilgileri[2] = rdr1["BIRIMKODU"].ToString();
                    kampanyaBilgileri[3] = rdr1["KATEGORIKODU"].ToString();
                    kampanyaBilgileri[4] = rdr1["STOKKODUHEDIYE"].ToString();
                    kampanyaBilgileri[5] = rdr1["MIKTARHEDIYE"].ToString();
                    kampanyaBilgileri[6] = rdr1["BIRIMKODUHEDIYE"].ToString();
                    kampanyaBilgileri[7] = rdr1["ISKONTO"].ToString();
                    uygulamaKampanyaKodu = rdr1["KAMPANYAKODU"].ToString();
                }
                else
                {
                    kampanyaBilgileri[0] = "";
                    kampanyaBilgileri[1] = "";
                    kampanyaBilgileri[2] = "";
                    kampanyaBilgileri[3] = "";
                    kampanyaBilgileri[4] = "";
                    kampanyaBilgileri[5] = "";
                    kampanyaBilgileri[6] = "";
                    kampanyaBilgileri[7] = "";
                    uygulamaKampanyaKodu = "";

                }

                conn2.Close();
            }
            catch
            {
                conn2.Close();
                kampanyaBilgileri[0] = "";
                kampanyaBilgileri[1] = "";
                kampanyaBilgileri[2] = "";
                kampanyaBilgileri[3] = "";
                kampanyaBilgileri[4] = "";
                kampanyaBilgileri[5] = "";
                kampanyaBilgileri[6] = "";
                kampanyaBilgileri[7] = "";
                uygulamaKampanyaKodu = "";
            }

            return kampanyaBilgileri;
        }

        /// <summary>
        /// Builds an uppercase Turkish description of a campaign for the prompt in btnEkle_Click_1.
        /// It returns "" when the ID is not found or any error occurs, so the prompt then shows an
        /// empty name.
        /// </summary>
        private string kampanyaAdiBul(int kampanyaID)
        {
            string kampanyaAdi = "";

            string sqlString = "SELECT * FROM KAMPANYALAR WHERE ID='" + kampanyaID + "'";

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();

                SqlCeDataReader rdr = new SqlCeCommand(sqlString, conn).ExecuteReader();

                if (rdr.Read())
                {
                    // A non-empty category code selects the category wording. For example,
                    // category "X", MIKTARURUN 5, gift "Y", MIKTARHEDIYE 1, unit "ADET" and
                    // ISKONTO 100 give "X ADLI KATEGORIDEN 5 URUN ALANA Y URUNUNDEN 1 ADET %100
                    // INDIRIMLI".
                    if (rdr["KATEGORIKODU"].ToString() != "")
                    {
                        kampanyaAdi = rdr["KATEGORIKODU"].ToString() + " ADLI KATEGORIDEN " + rdr["MIKTARURUN"].ToString() + " URUN ALANA " + rdr["STOKADIHEDIYE"].ToString() + " URUNUNDEN " + rdr["MIKTARHEDIYE"].ToString() + " " + rdr["BIRIMHEDIYEADI"].ToString() + " %" + rdr["ISKONTO"].ToString() + " INDIRIMLI";
                    }
                    else
                    {
                        // Without a category, the text names the product and its unit instead.
                        kampanyaAdi = rdr["STOKADIURUN"].ToString() + " URUNUNDEN " + rdr["MIKTARURUN"].ToString() + " " + rdr["BIRIMURUNADI"].ToString() + " ALANA " + rdr["STOKADIHEDIYE"].ToString() + " URUNUNDEN " + rdr["MIKTARHEDIYE"].ToString() + " " + rdr["BIRIMHEDIYEADI"].ToString() + " %" + rdr["ISKONTO"].ToString() + " INDIRIMLI";
                    }

                }
                rdr.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }

            return kampanyaAdi;
        }

        /// <summary>
        /// Returns the entry area to a blank state for the next product: prices and discounts
        /// become "0", the second quantity becomes "1", and quantity editing is allowed again.
        /// </summary>
        private void verileriTemizle()
        {
            // An empty row ID makes the next save a new row. btnEkle_Click_1 fills it only when
            // merging into an existing basket row.
            dataTableSatirID = "";
            txtStokAra.Text = "";
            txtStokKodu.Text = "";
            
            txtFiyatKdvSizHesaplanan.Text = "0";

            txtFiyat.Text = "0";
            txtMiktar.Text = "0";
            txtMiktar.ReadOnly = false;
            txtIskonto1.Text = "0";
            txtIskonto2.Text = "0";
            txtIskonto3.Text = "0";
            txtIskonto4.Text = "0";
            txtIskonto5.Text = "0";
            txtMiktar2.Text = "1";
            // Emptying the unit list means a product has to be chosen again to reload its units
            // before another add.
            cmbBirim.Items.Clear();

            // Drops the unit remembered from the last barcode scan so it cannot carry over to the
            // next product.
            barkodOkutuluncaBulunanBirimKodu = "";
        }

        /// <summary>
        /// The steps run in a fixed order: input checks, price and discount limits, return reason,
        /// merge flags, totals, campaign check, merge into an existing row, stock check, then save
        /// and follow-up campaign processing. Every rejection returns before
        /// evrakDetayKaydetDataTable is reached.
        /// </summary>
        private void btnEkle_Click_1(object sender, EventArgs e)
        {
            // A missing unit, quantity or price returns silently, with no message.
            if (cmbBirim.Text == "" || txtMiktar.Text == "" || txtFiyat.Text == "")
            {
                return;
            }


            if (txtMiktar.Text == "")
            {
                txtMiktar.Focus();
                return;
            }

            // float.Parse throws on non-numeric text. A zero or negative quantity only moves focus
            // back to the field.
            if (float.Parse(txtMiktar.Text) <= 0)
            {
                txtMiktar.Focus();
                return;
            }

            float dovizKuru = 0;
            // An empty stokBilgileri[14] becomes "0", which turns the next check off. When the
            // value is positive and below the typed price, any discount field strictly between 0
            // and 99 blocks the add. For example, with 10 in stokBilgileri[14], a price of 12 and
            // iskonto1 of 5, the message is shown; if every discount is 0 or at least 99, the add
            // passes.
            dovizKuru = float.Parse(clsEvraklar.degerBosIse(stokBilgileri[14], "0"));

            if (dovizKuru > 0 && dovizKuru < float.Parse(txtFiyat.Text))
            {
                // The else-if chain stops at the first offending field, so only one message
                // appears.
                if (float.Parse(txtIskonto1.Text) < 99 && float.Parse(txtIskonto1.Text) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Bu Ürün Bu Fiyattan Satılamaz.");
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    return;
                }
                else if (float.Parse(txtIskonto2.Text) < 99 && float.Parse(txtIskonto2.Text) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Bu Ürün Bu Fiyattan Satılamaz.");
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    return;
                }
                else if (float.Parse(txtIskonto3.Text) < 99 && float.Parse(txtIskonto3.Text) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Bu Ürün Bu Fiyattan Satılamaz.");
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    return;
                }
                else if (float.Parse(txtIskonto4.Text) < 99 && float.Parse(txtIskonto4.Text) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Bu Ürün Bu Fiyattan Satılamaz.");
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    return;
                }
                else if (float.Parse(txtIskonto5.Text) < 99 && float.Parse(txtIskonto5.Text) > 0)
                {
                    System.Windows.Forms.MessageBox.Show("Bu Ürün Bu Fiyattan Satılamaz.");
                    txtFiyat.SelectAll();
                    txtFiyat.Focus();
                    return;
                }
            }

            if (EvrakBilgileri.normalIade == "IADE")
            {
                // Return documents need a reason other than the "SECINIZ" placeholder.
                if (cmbIadeSebebi.Text == "SECINIZ" || cmbIadeSebebi.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Iade Alış sebebini mutlaka seçmelisiniz");
                    cmbIadeSebebi.Focus();
                    return;
                }
            }

            int depoKodu = 0;
            // An empty stokBilgileri[13] becomes depot 0. The value is passed through unchanged to
            // the save call.
            depoKodu = int.Parse(clsEvraklar.degerBosIse(stokBilgileri[13], "0"));

            if (chkUzerineEklensin.Checked == true)
            {
                ustuneEkle = true;
            }

            // These later assignments take precedence over the checkbox. An UPDATE or a one-to-one
            // exchange product turns merging off even when "add on top" is checked.
            if (insertUpdate == "UPDATE")
            {
                ustuneEkle = false;
            }

            if (bireBirDegisimUrunumu == 1)
            {
                ustuneEkle = false;
            }

            bool fiyatGir = false;
            // A price counts as entered when it is typed, or when the salesperson is allowed to
            // intervene on prices.
            if (txtFiyat.Text != "")
            {
                fiyatGir = true;
            }
            else if (PlasiyerBilgileri.fiyataMudahale)
            {
                fiyatGir = true;
            }
            else
            {
                fiyatGir = false;
            }

            // All of these must hold to compute and save. Otherwise the else branch below reports
            // the first missing item.
            if (EvrakBilgileri.evrakSeri != "" && EvrakBilgileri.evrakSira != "" && txtMiktar.Text != "" && _float.Parse(txtMiktar.Text) != 0 && txtStokKodu.Text != "" && cmbBirim.Text != "" && fiyatGir != false)
            {

                double iskonto1Tutar = 0, iskonto2Tutar = 0, iskonto3Tutar = 0;
                double iskonto4Tutar = 0, iskonto5Tutar = 0, toplamIskontoTutari = 0;
                double iskontoSizTutar = 0, aratoplam = 0, kdvsizTutar = 0, kdvliTutar = 0;
                double netTutar = 0, miktar = 0, miktar2 = 0;
                double iskonto1 = 0, iskonto2 = 0, iskonto3 = 0;
                double iskonto4 = 0, iskonto5 = 0;
                double iskontosuzTutarFiyat = 0;
                double iskontoKdvTutarPotansiyel = 0;
                double iskontoArtiFiyat = 0;
                double txtmiktarsontutar = 0;

                // Both branches store the value of txtFiyatKdvSizHesaplanan in stokBilgileri[12],
                // the unit price that every total below multiplies by.
                if (_float.Parse(txtFiyatKdvSizHesaplanan.Text) > _float.Parse(stokBilgileri[12]))
                {
                    stokBilgileri[12] = txtFiyatKdvSizHesaplanan.Text;
                }
                else
                {
                    stokBilgileri[12] = txtFiyatKdvSizHesaplanan.Text;
                }

                double stokMiktari = 0;

                miktar = float.Parse(txtMiktar.Text);
                miktar2 = (float.Parse(txtMiktar2.Text));

                // A purchase document (ALIS) records a GIRIS account movement; anything else
                // records CIKIS.
                string cariHareketTipi = EvrakBilgileri.alisSatisTipi == "ALIS" ? "GIRIS" : "CIKIS";
                string satirAciklamasi = txtSatirAciklama.Text;

                string birimTipi = "";
                string birimTipi2 = cmbBirim.Text;
                string secilenBirim = cmbBirim.Text;

                string stokBirimi = stokBilgileri[3];

                string cikisDepoKodu = "";
                // On returns, a "SAGLAM IADE" note uses plasiyerCikisDepo, and every other note,
                // including "BIREBIR DEGISIM", uses plasiyeriadeDepo. Non-return documents use
                // plasiyerCikisDepo. The result is passed as both depot arguments of the save.
                if (EvrakBilgileri.normalIade == "IADE")
                {
                    if (satirAciklamasi == "SAGLAM IADE")
                    {
                        cikisDepoKodu = PlasiyerBilgileri.plasiyerCikisDepo;
                    }
                    else if (satirAciklamasi == "BIREBIR DEGISIM")
                    {
                        cikisDepoKodu = PlasiyerBilgileri.plasiyeriadeDepo;
                    }
                    else
                    {
                        cikisDepoKodu = PlasiyerBilgileri.plasiyeriadeDepo;
                    }
                }
                else
                {
                    cikisDepoKodu = PlasiyerBilgileri.plasiyerCikisDepo;
                }




                if (this.chkAnaBirim.Checked == true)
                {
                    // Converts the quantity to the stock's base unit as quantity × floatValue2 /
                    // floatValue1 of the selected unit item, and records the base unit name. For
                    // example, 3 with floatValue2 12 and floatValue1 1 becomes 36.
                    miktar = (miktar * ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue2) / ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue1;
                    birimTipi2 = stokBirimi;
                }

                // The KOLI/ADET choice matters only when a second unit is in use. Otherwise
                // birimTipi is replaced by the unit name further down.
                if (cbKoliAdet.Checked == true)
                {
                    birimTipi = "KOLI";
                }
                else
                {
                    birimTipi = "ADET";
                }

                iskonto1 = _float.Parse(txtIskonto1.Text);
                iskonto2 = _float.Parse(txtIskonto2.Text);
                iskonto3 = _float.Parse(txtIskonto3.Text);
                iskonto4 = _float.Parse(txtIskonto4.Text);
                iskonto5 = _float.Parse(txtIskonto5.Text);

                // Each discount above the salesperson's limit is lowered in the local variable,
                // and any such case shows the warning and ends the add without saving. The text
                // fields keep what was typed, so the user must lower them and press again.
                if (PlasiyerBilgileri.satirIskontoLimiti == true)
                {
                    bool iskontosDegistirildiMi1 = false;
                    bool iskontosDegistirildiMi2 = false;
                    bool iskontosDegistirildiMi3 = false;
                    bool iskontosDegistirildiMi4 = false;
                    bool iskontosDegistirildiMi5 = false;

                    if (PlasiyerBilgileri.satirIsk1Limiti < iskonto1)
                    {
                        iskonto1 = PlasiyerBilgileri.satirIsk1Limiti;
                        iskontosDegistirildiMi1 = true;
                    }

                    if (PlasiyerBilgileri.satirIsk2Limiti < iskonto2)
                    {
                        iskonto2 = PlasiyerBilgileri.satirIsk2Limiti;
                        iskontosDegistirildiMi2 = true;
                    }

                    if (PlasiyerBilgileri.satirIsk3Limiti < iskonto3)
                    {
                        iskonto3 = PlasiyerBilgileri.satirIsk3Limiti;
                        iskontosDegistirildiMi3 = true;
                    }

                    if (PlasiyerBilgileri.satirIsk4Limiti < iskonto4)
                    {
                        iskonto4 = PlasiyerBilgileri.satirIsk4Limiti;
                        iskontosDegistirildiMi4 = true;
                    }

                    if (PlasiyerBilgileri.satirIsk5Limiti < iskonto5)
                    {
                        iskonto5 = PlasiyerBilgileri.satirIsk5Limiti;
                        iskontosDegistirildiMi5 = true;
                    }

                    if (iskontosDegistirildiMi1 || iskontosDegistirildiMi2 || iskontosDegistirildiMi3 || iskontosDegistirildiMi4 || iskontosDegistirildiMi5)
                    {
                        System.Windows.Forms.MessageBox.Show("İzin verilen değerler üzerinde iskonto uygulayamazsınız!\nEn fazla verilebilecek iskonto ile sınırlandı", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        return;
                    }

                }

                //toplam tutar
                txtmiktarsontutar = _float.Parse(stokBilgileri[12]) * _float.Parse(txtMiktar.Text);

                // The discounts are chained, each taking its percentage of what remains after the
                // previous one. For example, 100 with 10% and then 5% loses 10 and then 4.5,
                // leaving 85.5 with a total discount of 14.5.
                aratoplam = txtmiktarsontutar;

                //iskonto1 i hesapla
                iskonto1Tutar = aratoplam * iskonto1 / 100;
                aratoplam -= iskonto1Tutar;
                //iskonto2 i hesapla
                iskonto2Tutar = aratoplam * iskonto2 / 100;
                aratoplam -= iskonto2Tutar;
                //iskonto3 i hesapla
                iskonto3Tutar = aratoplam * iskonto3 / 100;
                aratoplam -= iskonto3Tutar;
                //iskonto4 i hesapla
                iskonto4Tutar = aratoplam * iskonto4 / 100;
                aratoplam -= iskonto4Tutar;
                //iskonto5 i hesapla
                iskonto5Tutar = aratoplam * iskonto5 / 100;
                aratoplam -= iskonto5Tutar;

                //toplamiskontoları
                toplamIskontoTutari = iskonto1Tutar + iskonto2Tutar + iskonto3Tutar + iskonto4Tutar + iskonto5Tutar;

                //satır toplamı
                iskontoSizTutar = txtmiktarsontutar;

                kdvsizTutar = aratoplam;
                // kdvliTutar holds only the VAT amount, at the txtKDV rate. For example, 85.5 at
                // 18 gives 15.39, and netTutar is 100.89.
                kdvliTutar = kdvsizTutar * _float.Parse(txtKDV.Text) / 100;
                netTutar = kdvsizTutar + kdvliTutar;

                // This VAT is computed on the undiscounted amount using stokBilgileri[10] as the
                // rate, not txtKDV. iskontosuzTutarFiyat adds the two together.
                iskontoKdvTutarPotansiyel = iskontoSizTutar * _float.Parse((stokBilgileri[10])) / 100;
                iskontosuzTutarFiyat = iskontoSizTutar + iskontoKdvTutarPotansiyel;

                // Subtracts the per-unit share of the line's discount from the unit price.
                iskontoArtiFiyat = _float.Parse(stokBilgileri[12]) - toplamIskontoTutari / _float.Parse(txtMiktar.Text);

                // The net amount is multiplied by dovizBilgileri[1]. When merging, the existing
                // row's DOVIZTUTARI is combined with this value.
                double dolarTutar = netTutar * double.Parse(dovizBilgileri[1]);

                // The campaign check runs before the merge. The ID it returns and
                // uygulamaKampanyaKodu both go into the save call, with 0 meaning no campaign.
                int kampanyaID = kampanyaKontrol(stokBilgileri[0], float.Parse(txtMiktar.Text), EvrakBilgileri.evrakSeri, EvrakBilgileri.evrakSira, EvrakBilgileri.alisSatisTipi, EvrakBilgileri.evrakTipi, EvrakBilgileri.normalIade);
                if (kampanyaID != 0)
                {
                    string kampanyaAdi = kampanyaAdiBul(kampanyaID);
                    bool kampanyaSorula = false;

                    // When frmGiris.kampanyayaMudahale is false, a found campaign is applied
                    // without asking.
                    if (frmGiris.kampanyayaMudahale)
                    {
                        if (System.Windows.Forms.MessageBox.Show("Bu ürün eklenirken " + kampanyaAdi + " adlı kampanyaya uygun olduğu bulundu.\nUygulansın mı ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                        {
                            kampanyaSorula = true;
                        }
                    }
                    else
                    {
                        kampanyaSorula = true;
                    }

                    // Declining the prompt throws away the entire line entry, not just the
                    // campaign.
                    if (kampanyaSorula == false)
                    {
                        verileriTemizle();
                        txtStokAra.Focus();
                        return;
                    }
                }

                // idNo is increased before the merge and the stock check, so a line rejected below
                // still uses up a number. The value is both the line number passed to the save and
                // the key passed to stokBazliKampanya.
                idNo++;

                // The first basket row with the same stock code, and the same KOLI/ADET type when
                // a second unit is in use, takes the new line. Its ID goes into dataTableSatirID
                // so the save targets that row. For example, with an existing row of 10 and a new
                // line of 3, adding gives 13 and chkEksilt gives 10 − 3 = 7.
                if (ustuneEkle == true)
                {
                    foreach (DataRow drSepet in ds.Tables["STOKHAR"].Rows)
                    {
                        if (drSepet["STOKKODU"].ToString() == stokBilgileri[0].ToString())
                        {
                            if (drSepet["BIRIMTIPI"].ToString() == birimTipi.ToString() || PlasiyerBilgileri.ikinciBirim == false)
                            {
                                if (chkEksilt.Checked == false)
                                {
                                    dataTableSatirID = drSepet["ID"].ToString();

                                    // Quantities are rounded to frmGiris.miktarVirgulSonrasi
                                    // decimals, and money amounts to 2 decimals.
                                    miktar += Math.Round(double.Parse(drSepet["MIKTAR"].ToString()), frmGiris.miktarVirgulSonrasi);
                                    miktar2 += Math.Round(double.Parse(drSepet["MIKTAR2"].ToString()), frmGiris.miktarVirgulSonrasi);
                                    kdvliTutar += Math.Round(double.Parse(drSepet["KDVTOPLAMI"].ToString()), 2);
                                    kdvsizTutar += Math.Round(double.Parse(drSepet["ARATOPLAM"].ToString()), 2);
                                    iskontoSizTutar += Math.Round(double.Parse(drSepet["ISKONTOSUZARATOPLAM"].ToString()), 2);
                                    iskontoKdvTutarPotansiyel += Math.Round(double.Parse(drSepet["ISKONTOSUZKDVTOPLAMI"].ToString()), 2);
                                    dolarTutar += Math.Round(double.Parse(drSepet["DOVIZTUTARI"].ToString()), 2);
                                    break;
                                }
                                else if (chkEksilt.Checked == true)
                                {
                                    dataTableSatirID = drSepet["ID"].ToString();

                                    // When subtracting, each variable becomes the existing row's
                                    // value minus the new line's value, not the other way round.
                                    miktar = Math.Round(double.Parse(drSepet["MIKTAR"].ToString()) - miktar, frmGiris.miktarVirgulSonrasi);
                                    miktar2 = Math.Round(double.Parse(drSepet["MIKTAR2"].ToString()) - miktar2, frmGiris.miktarVirgulSonrasi);
                                    kdvliTutar = Math.Round(double.Parse(drSepet["KDVTOPLAMI"].ToString()) - kdvliTutar, 2);
                                    kdvsizTutar = Math.Round(double.Parse(drSepet["ARATOPLAM"].ToString()) - kdvsizTutar, 2);
                                    iskontoSizTutar = Math.Round(double.Parse(drSepet["ISKONTOSUZARATOPLAM"].ToString()) - iskontoSizTutar, 2);
                                    iskontoKdvTutarPotansiyel = Math.Round(double.Parse(drSepet["ISKONTOSUZKDVTOPLAMI"].ToString()) - iskontoKdvTutarPotansiyel, 2);
                                    dolarTutar = Math.Round(double.Parse(drSepet["DOVIZTUTARI"].ToString()) - dolarTutar, 2);
                                    break;
                                }
                            }
                        }
                    }
                }

                // A subtraction that leaves zero or less is refused, and the row has to be deleted
                // by hand. For example, removing 2 from a row of 2 gives 0 and is refused. The
                // checkbox is also cleared.
                if (miktar <= 0 && chkEksilt.Checked == true)
                {
                    chkEksilt.Checked = false;
                    System.Windows.Forms.MessageBox.Show(stokBilgileri[0] + " Stoğu Listeden El ile manuel silmelisiniz!!!!", "Depo Miktarı Yetersiz!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    dataTableSatirID = "";
                    verileriTemizle();
                    txtStokAra.Focus();
                    return;
                }

                // Without a second unit, the second quantity mirrors the main quantity and the
                // unit type becomes the chosen unit name.
                if (PlasiyerBilgileri.ikinciBirim == false)
                {
                    miktar2 = miktar;
                    birimTipi = birimTipi2;
                }

                // This flag is cleared here, before the stock check, so it stays false even if the
                // line is then rejected.
                evrakKaydedildiMi = false;


                // Stock is read for the document's cikisDepoKodu, not the line depot chosen above.
                // A positive negatifMiktar is added as an allowance, so stock of 5 with an
                // allowance of 2 counts as 7.
                stokMiktari = aracStokMiktari(stokBilgileri[0], birimTipi2, EvrakBilgileri.cikisDepoKodu);
                if (PlasiyerBilgileri.negatifMiktar > 0)
                {
                    stokMiktari = stokMiktari + PlasiyerBilgileri.negatifMiktar;
                }


                // The block applies only to sales into STOKHAR with negative sales off, compared
                // at 3 decimals. After a merge, miktar is the whole row's quantity. The message's
                // document figure is miktar minus the typed quantity, which is what the row held
                // before. For example, with stock 7, an existing row of 5 and 4 typed, 9 > 7, and
                // the message shows 5.
                if (Math.Round(stokMiktari, 3) < Math.Round(miktar, 3) && PlasiyerBilgileri.negatifSatis == false && EvrakBilgileri.tabloDetay == "STOKHAR" && EvrakBilgileri.alisSatisTipi == "SATIS")
                {
                    System.Windows.Forms.MessageBox.Show(stokBilgileri[0] + " stok miktarı yetersiz.\n Depodaki Miktar = " + Math.Round(stokMiktari, 3) + "\nEvraktaki Miktar =" + Math.Round(miktar - (double.Parse(txtMiktar.Text)), 3), " \nDepo Miktar Yetersiz!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    verileriTemizle();
                    txtStokAra.Focus();
                    return;
                }
                else
                {
                    string karmaKoliSakla = "";
                    // For a mixed carton, the stock code is also sent in the karmaKoliSakla
                    // argument; otherwise that argument is "".
                    if (karmaKolimi)
                    {
                        karmaKoliSakla = stokBilgileri[0];
                    }

                    string stokKodu = stokBilgileri[0];
                    string stokAdi = stokBilgileri[1];
                    string KdvliFy = stokBilgileri[12];
                    string KdvliFyAz = stokBilgileri[10];
                    // An empty dataTableSatirID adds a new row, while a row ID from the merge
                    // above targets that row. The rounded unit price, the line depot and the three
                    // totals are each passed twice. The raw typed price goes in through txtFiyat.
                    // DateTime.Parse on irsaliyeBugun[2] throws if that text is not a date.
                    evrakDetayKaydetDataTable(dataTableSatirID, "STOK", EvrakBilgileri.evrakSeri, EvrakBilgileri.evrakSira, stokKodu, stokAdi, EvrakBilgileri.musteriKodu, EvrakBilgileri.tarih,
                        EvrakBilgileri.teslimTarihi, EvrakBilgileri.odemeTarihi, miktar, Math.Round(double.Parse(KdvliFy), frmGiris.fiyatVirgulSonrasi), Math.Round(double.Parse(KdvliFy), frmGiris.fiyatVirgulSonrasi), birimTipi2, iskonto1, iskonto2, iskonto3, iskonto4,
                        iskonto5, cikisDepoKodu, cikisDepoKodu, frmGiris.plasiyerKodu, idNo, EvrakBilgileri.alisSatisTipi, cariHareketTipi, iskontoArtiFiyat, float.Parse(KdvliFyAz), kdvsizTutar, kdvliTutar,
                        netTutar, iskontoSizTutar, iskontoKdvTutarPotansiyel, iskontosuzTutarFiyat, satirAciklamasi, irsaliyeBugun[0], irsaliyeBugun[1], DateTime.Parse(irsaliyeBugun[2]), 
                        dovizBilgileri[0], float.Parse(dovizBilgileri[1]), dolarTutar, EvrakBilgileri.musteriOzelKodu, "", false, true, false, iskonto1Tutar, iskonto2Tutar, iskonto3Tutar, 
                        iskonto4Tutar, iskonto5Tutar, toplamIskontoTutari, DateTime.Now, DateTime.Now, false, true, 
                        stokBilgileri[0], false, false, false, 0, EvrakBilgileri.odemeTipi, kampanyaID, EvrakBilgileri.normalIade, float.Parse(txtFiyat.Text), float.Parse(stokBilgileri[12]), kdvsizTutar, kdvliTutar, netTutar, 
                        EvrakBilgileri.musteriKodu, miktar2, birimTipi, ustuneEkle, insertUpdate, uygulamaKampanyaKodu, uygulamaIskontoKodu, depoKodu, karmaKoliSakla, bireBirDegisimUrunumu, secilenBirim);

                        // Stock-based campaign processing runs after the save, only for lines that
                        // are not one-to-one exchanges, and is keyed by this line's idNo.
                        if (bireBirDegisimUrunumu == 0)
                        {
                            stokBazliKampanya(stokBilgileri[0], birimTipi2, miktar, idNo.ToString());
                        }

                        verileriTemizle();
                        txtStokAra.Focus();
                    }

            }
            else
            {
                // Reports the first missing item in the order series, sequence, stock, quantity,
                // unit. When the unit is empty but units exist, focus moves to the list; with no
                // units at all, the sale is refused.
                if (EvrakBilgileri.evrakSeri == "")
                {
                    System.Windows.Forms.MessageBox.Show("Evrak seri giriniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (EvrakBilgileri.evrakSira == "")
                {
                    System.Windows.Forms.MessageBox.Show("Evrak sıra giriniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }

                if (txtStokKodu.Text == "")
                {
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
                    if (cmbBirim.Items.Count > 0)
                    {
                        cmbBirim.Focus();
                        return;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Bu ürün için birim tanımlanmamış!\nSatış yapılamaz");
                        return;
                    }
                }

            }

            // Reached after a saved line, or when the else branch found none of its listed gaps.
            // The visible basket row count decides the argument.
            if (dgSepet.VisibleRowCount > 0)
            {
                ustBilgiKilitDurumu(true);
            }
            else
            {
                ustBilgiKilitDurumu(false);
            }

            // Resets subtract mode and the line note so the next add starts as a plain addition.
            chkEksilt.Checked = false;
            txtSatirAciklama.Text = "";
            txtStokAra.Focus();
        }
        /// <summary>
        /// Enables the save-document button whenever the document has a series; this method never
        /// disables it, whatever argument is passed.
        /// </summary>
        private void ustBilgiKilitDurumu(bool durum)
        {
            durum = durum ? false : true;

            if (EvrakBilgileri.evrakSeri != "")
            {
                btnEvrakKaydet.Enabled = true;
            }
        }
    }
}
