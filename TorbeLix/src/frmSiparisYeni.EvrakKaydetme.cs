/*
 * Saves the document being edited on this form (an order, dispatch note or invoice) into the local
 * SQL Server Compact database, and posts its customer-account entries and a visit record. Two
 * gates run first: the salesman's compulsory-discount rules and the customer's risk limit. Either
 * gate can stop the save before anything is written. The handler then deletes the document's
 * earlier detail rows and, for invoices and dispatch notes, puts their vehicle stock back. Next it
 * writes every line of the STOKHAR and STOKHAR_KAMPANYA tables in ds, along with any mixed-box
 * breakdown, and sums the totals as it goes. Last, it applies the cascading general discounts and
 * writes the master record or records. All steps share the form's fields (evrakSeri, evrakSira,
 * tabloDetay, tabloMaster, alisSatisTipi, normalIade, evrakTipi), and the details must be written
 * before the master so that the line count read back from the detail table is complete.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TorbeLix
{
    public partial class frmSiparisYeni : System.Windows.Forms.Form
    {
        /// <summary>
        /// Yeni evrağı, siparişi veya sevkiyatı veritabanına kaydeden metottur.
        /// </summary>
        private void btnEvrakKaydet_Click(object sender, EventArgs e)
        {
            // Integration flag that is stamped on every detail row, master record and account
            // entry this save writes: "G" when ozelKodKullan is set, otherwise "R".
            string entegrasyon = "";
            if (ozelKodKullan == true)
            {
                entegrasyon = "G";
            }
            else
            {
                entegrasyon = "R";
            }
            // First of three compulsory-discount rules. The save is blocked when the rule is
            // switched on, this is a normal sale, the payment type equals the rule's condition, no
            // salesman discount has been applied yet, and the document total plus the customer
            // balance is still below the rule's limit. Example: with a limit of 5000, a total of
            // 1200 and a balance of 3000, the sum is 4200, which is below 5000, so the save is
            // blocked.
            if (PlasiyerBilgileri.iskontoZorunlu == 1 && float.Parse(txtGenelToplam.Text) + bakiye < PlasiyerBilgileri.iskontoBakiyeLimiti && plasiyerIskontosuUygulandimi==false && PlasiyerBilgileri.iskontoSarti == cmbOdemeTipi.Text && !plasiyerIskontosuUygulandimi && alisSatisTipi == "SATIS" && normalIade== "NORMAL")
            {

                // Moves the user to the tab at index 1 of tcToplam and leaves without saving. The
                // button has not been disabled yet at this point, so there is nothing to restore.
                tcToplam.SelectedIndex = 1;
                return;
            }
            // The same test as above, checked against the salesman's second rule, its second limit
            // and its second payment condition.
            if (PlasiyerBilgileri.iskontoZorunlu2 == 1 && float.Parse(txtGenelToplam.Text) + bakiye < PlasiyerBilgileri.iskontoBakiyeLimiti2 && plasiyerIskontosuUygulandimi == false && PlasiyerBilgileri.iskontoSarti2 == cmbOdemeTipi.Text && !plasiyerIskontosuUygulandimi && alisSatisTipi == "SATIS" && normalIade == "NORMAL")
            {

                tcToplam.SelectedIndex = 1;
                return;
            }
            // The same test again, checked against the third rule. Any one rule that matches is
            // enough to block the save.
            if (PlasiyerBilgileri.iskontoZorunlu3 == 1 && float.Parse(txtGenelToplam.Text) + bakiye < PlasiyerBilgileri.iskontoBakiyeLimiti3 && plasiyerIskontosuUygulandimi == false && PlasiyerBilgileri.iskontoSarti3 == cmbOdemeTipi.Text && !plasiyerIskontosuUygulandimi && alisSatisTipi == "SATIS" && normalIade == "NORMAL")
            {

                tcToplam.SelectedIndex = 1;
                return;
            }
            // The button is disabled and a wait cursor is shown while the save runs. Every later
            // exit path turns both back.
            btnEvrakKaydet.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            // A risk limit of 0 switches the credit check off. Otherwise the new total plus the
            // current balance must not exceed the limit. Example: a limit of 10000, a balance of
            // 9500 and a total of 800 give 10300, so the save is refused.
            if (riskSiniri != 0 )
            {
                if (float.Parse(txtGenelToplam.Text) + bakiye > riskSiniri)
                {
                    // On Yes, the collection screen opens. On No, only the refusal message
                    // appears. Both paths then restore the cursor and the button and return
                    // without writing anything.
                    if (MessageBox.Show("Yaptığınız işlemi tamamlayabilmek için önce tahsilat almanız gerekiyor!\nTahsilat almak istermisiniz?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        // Opens the collection screen so a payment can bring the balance down. The
                        // document itself is not saved.
                        btnTahsilatAl_Click(sender, e);
                    }
                    else
                    {
                        MessageBox.Show("Satışa izin verilemiyor!\nRisk limiti yetersiz. \nLütfen kaydetmeden önce ürün silmeyi veya tahsilat almayı deneyin", "Hata",MessageBoxButtons.OK,	MessageBoxIcon.Asterisk,MessageBoxDefaultButton.Button1);
                    }
                    Cursor.Current = Cursors.Default;
                    btnEvrakKaydet.Enabled = true;
                    return;
                }
            }

            // A document with no STOKHAR rows is refused with the message at the end of the
            // method. The campaign table is not checked here, so campaign rows alone cannot be
            // saved.
            if (ds.Tables["STOKHAR"].Rows.Count > 0)
            {
                #region Evrak Hazırlık
                string teslimmusteri = "";
                string aciklama="";
                string hesapDurumu = "";
                int teslimAdresNo = 0;
                int MikTop = 0;
                int kalemadedi = 0;
                int irsaliyeKaydi = 0;
                int timeStamp = 0;

                float isktoplam = 0;
                float totalkdv = 0;
                float toplam = 0;
                float aractaDurum = 0;
                float iskontoluAraToplam = 0;
                float SplitParent = 0;
                float sonToplam = 0;
                float iskontoToplam = 0;
                float iskonto1Deger = 0;
                float araToplamdeg = 0;
                float kdvArasitoplamdeg = 0;
                float genelToplamdeg = 0;
                float kdvtoplamdeg01 = 0;
                float kdvtoplamdeg02 = 0;
                float kdvtoplamdeg03 = 0;
                float kdvtoplamdeg04 = 0;
                float kdvtoplamdeg05 = 0;
                float iskonto1Yuzdesi = 0;
                float iskonto2Yuzdesi = 0;
                float iskonto3Yuzdesi = 0;
                float iskonto1Miktari = 0;
                float iskonto2Miktari = 0;
                float iskonto3Miktari = 0;
                float iskontoYuzdeTutari = 0;
                float SplitPerm = 0;

                // One timestamp is taken for the whole save and passed to every detail row and
                // master record, so everything written by this click carries the same value.
                timeStamp = clsIslemler.timeStamp(DateTime.Now);

                // Reads the delivery customer and address number from the selected address item.
                try
                {
                    teslimmusteri = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value1;
                    teslimAdresNo = int.Parse(((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value2);
                }
                catch
                {
                    // Falls back to the document's own customer and address 0 when nothing is
                    // selected (index -1 throws) or Value2 does not parse as an integer.
                    teslimmusteri = musteriKodu;
                    teslimAdresNo = 0;
                }

                // These per-line values are assigned again on every pass of the loops below before
                // they are used.
                string teblgyeri;
                string konumado;
                int stokVade;
                int birebir;
                string birimKodu2;
                string CikisEvrak;
                bool kdvvar;
                int kampanyaStokVade;
                string MiktarFiyat_CikisEvrak;
                bool kdvvar1;
                string irsaliyeSeri;
                string irsaliyeNo;
                #endregion

                #region Sipariş Silinsin durumu
                // Re-saving a document that already has the same series, number, type, document
                // type and normal/return flag first deletes its stored detail rows. Without this
                // step the newly written lines would sit beside the old ones.
                SqlCeConnection myConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                try
                {
                    myConnection.Open();
                    // Only the table name is joined into the text. The key values are bound as
                    // parameters, and a null value is bound as an empty string.
                    SqlCeCommand myCommand = new SqlCeCommand("SELECT * FROM " + tabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade", myConnection);
                    myCommand.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                    myCommand.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                    myCommand.Parameters.AddWithValue("@tipi", alisSatisTipi ?? "");
                    myCommand.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                    myCommand.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                    SqlCeDataReader myReader = myCommand.ExecuteReader();
                    while (myReader.Read())
                    {
                        // Each earlier detail row is deleted by its ID through a separate helper
                        // call while this reader keeps moving through the matches.
                        clsIslemler.sqlCalistir("DELETE FROM " + tabloDetay + " WHERE ID='" + myReader["ID"].ToString() + "'", false);

                        // Only invoices and dispatch notes change vehicle stock, so only their old
                        // lines need to be undone. Orders skip this step.
                        if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
                        {
                            double MiktarDegistir = 0;
                            // A sale had taken its quantity out of the vehicle stock, so the
                            // quantity is added back; a purchase is reversed by subtracting it.
                            // Example: the vehicle holds 20 and the old sale row has MIKTAR 5, so
                            // the stock is set to 25.
                            if (alisSatisTipi == "SATIS")
                                MiktarDegistir = TorbeLix.clsEvraklar.aracStokMiktari(myReader["STOKKODU"].ToString(), myReader["DEPOKODU"].ToString()) + double.Parse(myReader["MIKTAR"].ToString());
                            else
                                MiktarDegistir = TorbeLix.clsEvraklar.aracStokMiktari(myReader["STOKKODU"].ToString(), myReader["DEPOKODU"].ToString()) - double.Parse(myReader["MIKTAR"].ToString());

                            // Writes the restored quantity back for this item and warehouse, using
                            // the old row's BIREBIR value and the current document's flags.
                            TorbeLix.clsEvrakTek.aracStokgundanDusYadaEkle(
                                    myReader["STOKKODU"].ToString(), 
                                    MiktarDegistir, 
                                    myReader["DEPOKODU"].ToString(), 
                                    myReader["BIREBIR"].ToString(), 
                                    normalIade, 
                                    alisSatisTipi, 
                                    double.Parse(myReader["MIKTAR"].ToString()), 
                                    double.Parse(myReader["MIKTAR"].ToString()),
                                    false, 
                                    double.Parse(myReader["MIKTAR"].ToString()),
                                    evrakTipi
                                );
                        }
                    }
                    // The reader is closed before its connection. On success the connection is
                    // closed here; on failure the catch closes it.
                    myReader.Close();
                    myConnection.Close();
                }
                catch
                {
                    // Any failure while reading, deleting or restoring stock stops the whole save.
                    // Nothing new is written, and the button is enabled again.
                    myConnection.Close();
                    MessageBox.Show("Evrağın önceki satırları silinemedi, evrak kaydedilemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    Cursor.Current = Cursors.Default;
                    btnEvrakKaydet.Enabled = true;
                    return;
                }
                #endregion

                // A delivery customer that is the same as the document's customer is stored as
                // empty, so a delivery customer is recorded only when it differs. This must happen
                // before the first detail row is written.
                if (musteriKodu == teslimmusteri)
                {
                    teslimmusteri = "";
                }

                #region Detaylara Kayıt İşlemleri
                // Every STOKHAR row is written. Rows whose STOKKODU is "0" are still saved but add
                // nothing to the totals.
                foreach (DataRow satir in ds.Tables["STOKHAR"].Rows)
                {
                    if (satir["STOKKODU"].ToString() != "0")
                    {
                        // araToplamdeg adds up the subtotals before line discounts, and
                        // iskontoToplam adds up the five line-discount amounts. Their difference
                        // later becomes the net subtotal.
                        araToplamdeg += float.Parse(satir["ISKONTOSUZARATOPLAM"].ToString());
                        // VAT is split into five buckets by comparing the row's rate text with the
                        // five configured rates. Example: a row at rate 18 with KDVTOPLAMI 36 adds
                        // 36 to whichever bucket's rate text is "18". A row whose rate text
                        // matches none of them adds to no bucket.
                        kdvtoplamdeg01 += satir["KDVORANI"].ToString() == frmGiris.kdvOrani1.ToString() ? float.Parse(satir["KDVTOPLAMI"].ToString()) : 0;
                        kdvtoplamdeg02 += satir["KDVORANI"].ToString() == frmGiris.kdvOrani2.ToString() ? float.Parse(satir["KDVTOPLAMI"].ToString()) : 0;
                        kdvtoplamdeg03 += satir["KDVORANI"].ToString() == frmGiris.kdvOrani3.ToString() ? float.Parse(satir["KDVTOPLAMI"].ToString()) : 0;
                        kdvtoplamdeg04 += satir["KDVORANI"].ToString() == frmGiris.kdvOrani4.ToString() ? float.Parse(satir["KDVTOPLAMI"].ToString()) : 0;
                        kdvtoplamdeg05 += satir["KDVORANI"].ToString() == frmGiris.kdvOrani5.ToString() ? float.Parse(satir["KDVTOPLAMI"].ToString()) : 0;
                        // This sum of VAT before discounts is used only for genelToplamdeg, the
                        // gross total before any discount.
                        kdvArasitoplamdeg += float.Parse(satir["ISKONTOSUZKDVTOPLAMI"].ToString());
                        iskontoToplam += float.Parse(satir["ISKONTO1TUTAR"].ToString()) + float.Parse(satir["ISKONTO2TUTAR"].ToString()) + float.Parse(satir["ISKONTO3TUTAR"].ToString()) + float.Parse(satir["ISKONTO4TUTAR"].ToString()) + float.Parse(satir["ISKONTOMTUTAR"].ToString());
                        // This in-memory count is later replaced by the count read back from the
                        // detail table.
                        kalemadedi += 1;
                    }

                    // KAMPANYAKODU goes into teblgyeri and ISKONTOKODU into konumado. The detail
                    // writer receives both under those names.
                    teblgyeri = satir["KAMPANYAKODU"].ToString();
                    konumado = satir["ISKONTOKODU"].ToString();
                    // Empty STOKVADE and BIREBIR values are passed with a default of "0" before
                    // int.Parse. An empty second unit code is passed with the row's main unit code
                    // as its fallback.
                    stokVade = int.Parse(this.clsEvraklar.degerBosIse(satir["STOKVADE"].ToString(), "0"));
                    birebir = int.Parse(this.clsEvraklar.degerBosIse(satir["BIREBIR"].ToString(), "0"));
                    birimKodu2 = this.clsEvraklar.degerBosIse(satir["BIRIMKODU2"].ToString(), satir["BIRIMKODU"].ToString());

                    // Writes the line through the form's own detail writer. Quantity is rounded to
                    // miktarVirgulSonrasi decimals, prices to fiyatVirgulSonrasi decimals and the
                    // stored totals to 2 decimals. Example: a quantity of 3.14159 with 2 decimals
                    // is stored as 3.14. The same warehouse code, kullanilacakDepoKodu, is passed
                    // in both warehouse slots.
                    evrakDetayKaydet(
                      tabloDetay,
                      satir["SATIRTIPI"].ToString(),
                      evrakSeri,
                      evrakSira,
                      satir["STOKKODU"].ToString(),
                      musteriKodu,
                      DateTime.Parse(satir["TARIH"].ToString()),
                      DateTime.Parse(satir["TESLIMTARIHI"].ToString()),
                      DateTime.Parse(satir["ODEMETARIHI"].ToString()),
                      Math.Round(double.Parse(satir["MIKTAR"].ToString()), frmGiris.miktarVirgulSonrasi),
                      Math.Round(double.Parse(satir["FIYAT"].ToString()), frmGiris.fiyatVirgulSonrasi),
                      Math.Round(double.Parse(satir["BIRIMFIYAT"].ToString()), frmGiris.fiyatVirgulSonrasi),
                      satir["BIRIMKODU"].ToString(),
                      float.Parse(satir["ISKONTO1"].ToString()),
                      float.Parse(satir["ISKONTO2"].ToString()),
                      float.Parse(satir["ISKONTO3"].ToString()),
                      float.Parse(satir["ISKONTO4"].ToString()),
                      float.Parse(satir["ISKONTOM"].ToString()),
                      kullanilacakDepoKodu,
                      kullanilacakDepoKodu,
                      frmGiris.plasiyerKodu,
                      int.Parse(satir["SIRANO"].ToString()),
                      alisSatisTipi,
                      satir["GIRISCIKISTIPI"].ToString(),
                      float.Parse(satir["IADEFIYAT"].ToString()),
                      float.Parse(satir["KDVORANI"].ToString()),
                      Math.Round(double.Parse(satir["ARATOPLAM"].ToString()), 2),
                      Math.Round(double.Parse(satir["KDVTOPLAMI"].ToString()), 2),
                      Math.Round(double.Parse(satir["GENELTOPLAM"].ToString()), 2),
                      Math.Round(double.Parse(satir["ISKONTOSUZARATOPLAM"].ToString()), 2),
                      Math.Round(double.Parse(satir["ISKONTOSUZKDVTOPLAMI"].ToString()), 2),
                      Math.Round(double.Parse(satir["ISKONTOSUZGENELTOPLAM"].ToString()), 2),
                      satir["ACIKLAMA"].ToString(),
                      satir["IRSALIYESERI"].ToString(),
                      satir["IRSALIYENO"].ToString(),
                      DateTime.Parse(satir["IRSALIYETARIHI"].ToString()),
                      satir["DOVIZTIPI"].ToString(),
                      float.Parse(satir["DOVIZKURU"].ToString()),
                      Math.Round(double.Parse(satir["DOVIZTUTARI"].ToString()), 2),
                      entegrasyon,
                      "",
                      false,
                      true,
                      false,
                      float.Parse(satir["ISKONTO1TUTAR"].ToString()),
                      float.Parse(satir["ISKONTO2TUTAR"].ToString()),
                      float.Parse(satir["ISKONTO3TUTAR"].ToString()),
                      float.Parse(satir["ISKONTO4TUTAR"].ToString()),
                      float.Parse(satir["ISKONTOMTUTAR"].ToString()),
                      float.Parse(satir["ISKONTOTOPLAMI"].ToString()),
                      DateTime.Now,
                      DateTime.Now,
                      true,
                      true,
                      satir["STOKKODU"].ToString(),
                      false,
                      false,
                      false,
                      0,
                       cmbOdemeTipi.Text,
                       int.Parse(satir["KAMPANYAID"].ToString()),
                       normalIade,
                       float.Parse(satir["AKTARILACAKFIYAT"].ToString()),
                       float.Parse(satir["AKTARILACAKBIRIMFIYAT"].ToString()),
                       float.Parse(satir["ARATOPLAM"].ToString()),
                       float.Parse(satir["KDVTOPLAMI"].ToString()),
                       float.Parse(satir["GENELTOPLAM"].ToString()),
                       teslimmusteri,
                       timeStamp,
                       float.Parse(satir["MIKTAR2"].ToString()),
                       satir["BIRIMTIPI"].ToString(),
                       teblgyeri,
                       konumado,
                       stokVade,
                       satir["STOKADI"].ToString(),
                       birebir,
                       birimKodu2
                       );

                    #region Karma Koli Bitiş
                    // A row with a mixed-box code is also passed to karmaKoliAc after its own
                    // detail row has been written. The salesman's exit warehouse is used there,
                    // and the line amount is AKTARILACAKFIYAT times MIKTAR. Example: 12.5 × 4 =
                    // 50.
                    if (satir["KARMAKOLIKODU"].ToString() != "")
                    {
                        // Every mixed-box call from this loop passes "KOLI" as its output type.
                        // The VAT-included setting is taken from the checkbox.
                        CikisEvrak = "KOLI";
                        kdvvar = chkKdvDahil.Checked;
                        this.clsEvraklar.karmaKoliAc(
                            satir["SATIRTIPI"].ToString(),
                            evrakSeri,
                            evrakSira,
                            musteriKodu,
                            PlasiyerBilgileri.plasiyerCikisDepo,
                            frmGiris.plasiyerKodu,
                            int.Parse(satir["SIRANO"].ToString()),
                            float.Parse(satir["GENELTOPLAM"].ToString()),
                            girisCikisTipi,
                            alisSatisTipi,
                            satir["DOVIZTIPI"].ToString(),
                            float.Parse(satir["DOVIZKURU"].ToString()),
                            float.Parse(satir["DOVIZTUTARI"].ToString()),
                            0,
                            "",
                            satir["STOKKODU"].ToString(),
                            satir["STOKADI"].ToString(),
                            satir["BIRIMKODU"].ToString(),
                            float.Parse(satir["MIKTAR"].ToString()),
                            float.Parse(satir["FIYAT"].ToString()),
                            float.Parse(satir["BIRIMFIYAT"].ToString()),
                            float.Parse(satir["AKTARILACAKFIYAT"].ToString()) * float.Parse(satir["MIKTAR"].ToString()),
                            float.Parse(satir["ISKONTO1"].ToString()),
                            float.Parse(satir["ISKONTO2"].ToString()),
                            float.Parse(satir["ISKONTO3"].ToString()),
                            float.Parse(satir["ISKONTO4"].ToString()),
                            float.Parse(satir["ISKONTOM"].ToString()),
                            DateTime.Parse(satir["TARIH"].ToString()),
                            DateTime.Parse(satir["TESLIMTARIHI"].ToString()),
                            float.Parse(satir["ISKONTO1TUTAR"].ToString()),
                            float.Parse(satir["ISKONTO2TUTAR"].ToString()),
                            float.Parse(satir["ISKONTO3TUTAR"].ToString()),
                            float.Parse(satir["ISKONTO4TUTAR"].ToString()),
                            float.Parse(satir["ISKONTOMTUTAR"].ToString()),
                            float.Parse(satir["KDVTOPLAMI"].ToString()),
                            float.Parse(satir["ISKONTOTOPLAMI"].ToString()),
                            float.Parse(satir["ARATOPLAM"].ToString()),
                            float.Parse(satir["KDVORANI"].ToString()),
                            evrakSeri,
                            evrakSira,
                            DateTime.Parse(satir["IRSALIYETARIHI"].ToString()),
                            evrakTipi,
                            "",
                            kdvvar,
                            evrakSeri + evrakSira,
                            DateTime.Parse(satir["ODEMETARIHI"].ToString()),
                            PlasiyerBilgileri.plasiyerCikisDepo,
                            0,
                            aciklama,
                            "",
                            false,
                            false,
                            false,
                            true,
                            satir["STOKKODU"].ToString(),
                            false,
                            false,
                            0,
                            tabloDetay,
                            tabloMaster,
                            cmbOdemeTipi.Text,
                            normalIade,
                            CikisEvrak,
                            0,
                            stokVade
                            );
                    }
                    #endregion
                }

                // Campaign rows add to the totals by the same rules as the main lines above.
                foreach (DataRow kampanyaSatir in ds.Tables["STOKHAR_KAMPANYA"].Rows)
                {
                    // The stock term is parsed before the STOKKODU test, so it is read even for
                    // rows that are left out of the totals.
                    kampanyaStokVade = int.Parse(this.clsEvraklar.degerBosIse(kampanyaSatir["STOKVADE"].ToString(), "0"));
                    // As in the first loop, a STOKKODU of "0" leaves the row out of the totals
                    // only; the row is still written below.
                    if (kampanyaSatir["STOKKODU"].ToString() != "0")
                    {
                        araToplamdeg += float.Parse(kampanyaSatir["ISKONTOSUZARATOPLAM"].ToString());
                        kdvtoplamdeg01 += kampanyaSatir["KDVORANI"].ToString() == frmGiris.kdvOrani1.ToString() ? float.Parse(kampanyaSatir["KDVTOPLAMI"].ToString()) : 0;
                        kdvtoplamdeg02 += kampanyaSatir["KDVORANI"].ToString() == frmGiris.kdvOrani2.ToString() ? float.Parse(kampanyaSatir["KDVTOPLAMI"].ToString()) : 0;
                        kdvtoplamdeg03 += kampanyaSatir["KDVORANI"].ToString() == frmGiris.kdvOrani3.ToString() ? float.Parse(kampanyaSatir["KDVTOPLAMI"].ToString()) : 0;
                        kdvtoplamdeg04 += kampanyaSatir["KDVORANI"].ToString() == frmGiris.kdvOrani4.ToString() ? float.Parse(kampanyaSatir["KDVTOPLAMI"].ToString()) : 0;
                        kdvtoplamdeg05 += kampanyaSatir["KDVORANI"].ToString() == frmGiris.kdvOrani5.ToString() ? float.Parse(kampanyaSatir["KDVTOPLAMI"].ToString()) : 0;
                        kdvArasitoplamdeg += float.Parse(kampanyaSatir["ISKONTOSUZKDVTOPLAMI"].ToString());
                        iskontoToplam += float.Parse(kampanyaSatir["ISKONTO1TUTAR"].ToString()) + float.Parse(kampanyaSatir["ISKONTO2TUTAR"].ToString()) + float.Parse(kampanyaSatir["ISKONTO3TUTAR"].ToString()) + float.Parse(kampanyaSatir["ISKONTO4TUTAR"].ToString()) + float.Parse(kampanyaSatir["ISKONTOMTUTAR"].ToString());
                        kalemadedi += 1;
                    }

                    // Campaign lines go through the shared clsEvrakTek writer instead of the
                    // form's own writer. Values are passed as parsed floats without rounding, and
                    // the document type, linked row ID and movement special code are included. The
                    // constant "KOLI" is passed for every campaign row.
                    MiktarFiyat_CikisEvrak = "KOLI";
                    TorbeLix.clsEvrakTek.evrakDetayKaydet(
                        tabloDetay,
                        evrakTipi,
                        kampanyaSatir["SATIRTIPI"].ToString(),
                        evrakSeri,
                        evrakSira,
                        kampanyaSatir["STOKKODU"].ToString(),
                        musteriKodu,
                        DateTime.Parse(kampanyaSatir["TARIH"].ToString()),
                        DateTime.Parse(kampanyaSatir["TESLIMTARIHI"].ToString()),
                        DateTime.Parse(kampanyaSatir["ODEMETARIHI"].ToString()),
                        float.Parse(kampanyaSatir["MIKTAR"].ToString()),
                        float.Parse(kampanyaSatir["FIYAT"].ToString()),
                        float.Parse(kampanyaSatir["BIRIMFIYAT"].ToString()),
                        kampanyaSatir["BIRIMKODU"].ToString(),
                        float.Parse(kampanyaSatir["ISKONTO1"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTO2"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTO3"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTO4"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTOM"].ToString()),
                        kullanilacakDepoKodu,
                        kullanilacakDepoKodu,
                        frmGiris.plasiyerKodu,
                        int.Parse(kampanyaSatir["SIRANO"].ToString()),
                        alisSatisTipi,
                        kampanyaSatir["GIRISCIKISTIPI"].ToString(),
                        float.Parse(kampanyaSatir["IADEFIYAT"].ToString()),
                        float.Parse(kampanyaSatir["KDVORANI"].ToString()),
                        float.Parse(kampanyaSatir["ARATOPLAM"].ToString()),
                        float.Parse(kampanyaSatir["KDVTOPLAMI"].ToString()),
                        float.Parse(kampanyaSatir["GENELTOPLAM"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTOSUZARATOPLAM"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTOSUZKDVTOPLAMI"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTOSUZGENELTOPLAM"].ToString()),
                        kampanyaSatir["ACIKLAMA"].ToString(),
                        kampanyaSatir["IRSALIYESERI"].ToString(),
                        kampanyaSatir["IRSALIYENO"].ToString(),
                        DateTime.Parse(kampanyaSatir["IRSALIYETARIHI"].ToString()),
                        kampanyaSatir["DOVIZTIPI"].ToString(),
                        float.Parse(kampanyaSatir["DOVIZKURU"].ToString()),
                        float.Parse(kampanyaSatir["DOVIZTUTARI"].ToString()),
                        entegrasyon,
                        "",
                        false,
                        true,
                        false,
                        float.Parse(kampanyaSatir["ISKONTO1TUTAR"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTO2TUTAR"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTO3TUTAR"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTO4TUTAR"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTOMTUTAR"].ToString()),
                        float.Parse(kampanyaSatir["ISKONTOTOPLAMI"].ToString()),
                        DateTime.Now,
                        DateTime.Now,
                        true,
                        true,
                        kampanyaSatir["STOKKODU"].ToString(),
                        false,
                        false,
                        false,
                        0,
                           cmbOdemeTipi.Text,
                           int.Parse(kampanyaSatir["KAMPANYAID"].ToString()),
                           normalIade,
                           float.Parse(kampanyaSatir["AKTARILACAKFIYAT"].ToString()),
                           float.Parse(kampanyaSatir["AKTARILACAKBIRIMFIYAT"].ToString()),
                           float.Parse(kampanyaSatir["ARATOPLAM"].ToString()),
                           float.Parse(kampanyaSatir["KDVTOPLAMI"].ToString()),
                           float.Parse(kampanyaSatir["GENELTOPLAM"].ToString()),
                           teslimmusteri,
                           timeStamp,
                           float.Parse(kampanyaSatir["MIKTAR2"].ToString()),
                           MiktarFiyat_CikisEvrak,
                           int.Parse(kampanyaSatir["BAGLISATIRID"].ToString()),
                           kampanyaSatir["HAREKETOZELKODU"].ToString(),
                           "",
                           kampanyaSatir["STOKADI"].ToString()
                           );

                    #region Karma Koli Bitiş
                    // Campaign rows with a mixed-box code get the same breakdown as the main
                    // lines, using the campaign row's own stock term.
                    if (kampanyaSatir["KARMAKOLIKODU"].ToString() != "")
                    {
                        MiktarFiyat_CikisEvrak = "KOLI";
                        kdvvar1 = chkKdvDahil.Checked;
                        this.clsEvraklar.karmaKoliAc(
                            kampanyaSatir["SATIRTIPI"].ToString(),
                            evrakSeri,
                            evrakSira,
                            musteriKodu,
                            PlasiyerBilgileri.plasiyerCikisDepo,
                            frmGiris.plasiyerKodu,
                            int.Parse(kampanyaSatir["SIRANO"].ToString()),
                            float.Parse(kampanyaSatir["GENELTOPLAM"].ToString()),
                            girisCikisTipi,
                            alisSatisTipi,
                            kampanyaSatir["DOVIZTIPI"].ToString(),
                            float.Parse(kampanyaSatir["DOVIZKURU"].ToString()),
                            float.Parse(kampanyaSatir["DOVIZTUTARI"].ToString()),
                            0,
                            "",
                            kampanyaSatir["STOKKODU"].ToString(),
                            kampanyaSatir["STOKADI"].ToString(),
                            kampanyaSatir["BIRIMKODU"].ToString(),
                            float.Parse(kampanyaSatir["MIKTAR"].ToString()),
                            float.Parse(kampanyaSatir["FIYAT"].ToString()),
                            float.Parse(kampanyaSatir["BIRIMFIYAT"].ToString()),
                            float.Parse(kampanyaSatir["AKTARILACAKFIYAT"].ToString()) * float.Parse(kampanyaSatir["MIKTAR"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTO1"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTO2"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTO3"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTO4"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTOM"].ToString()),
                            DateTime.Parse(kampanyaSatir["TARIH"].ToString()),
                            DateTime.Parse(kampanyaSatir["TESLIMTARIHI"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTO1TUTAR"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTO2TUTAR"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTO3TUTAR"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTO4TUTAR"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTOMTUTAR"].ToString()),
                            float.Parse(kampanyaSatir["KDVTOPLAMI"].ToString()),
                            float.Parse(kampanyaSatir["ISKONTOTOPLAMI"].ToString()),
                            float.Parse(kampanyaSatir["ARATOPLAM"].ToString()),
                            float.Parse(kampanyaSatir["KDVORANI"].ToString()),
                            evrakSeri,
                            evrakSira,
                            DateTime.Parse(kampanyaSatir["IRSALIYETARIHI"].ToString()),
                            evrakTipi,
                            "",
                            kdvvar1,
                            evrakSeri + evrakSira,
                            DateTime.Parse(kampanyaSatir["ODEMETARIHI"].ToString()),
                            PlasiyerBilgileri.plasiyerCikisDepo,
                            0,
                            aciklama,
                            "",
                            false,
                            false,
                            false,
                            true,
                            kampanyaSatir["STOKKODU"].ToString(),
                            false,
                            false,
                            0,
                            tabloDetay,
                            tabloMaster,
                            cmbOdemeTipi.Text,
                            normalIade,
                            MiktarFiyat_CikisEvrak,
                            0,
                            kampanyaStokVade
                            );
                    }
                    #endregion
                }
                #endregion

                #region Hesaplamalar
                // The three general discount percentages are applied one after another, each to
                // what the previous one left. Example: a net subtotal of 900 with 10%, 5% and 0%
                // gives 90, then 40.5 of the remaining 810, then 0. That is 130.5 in all, leaving
                // 769.5. An empty or non-numeric percentage box makes float.Parse throw.
                iskonto1Yuzdesi = float.Parse(txtGenelIskontoYuzde1.Text);
                iskonto2Yuzdesi = float.Parse(txtGenelIskontoYuzde2.Text);
                iskonto3Yuzdesi = float.Parse(txtGenelIskontoYuzde3.Text);
                iskonto1Deger = float.Parse((araToplamdeg - iskontoToplam).ToString());
                iskonto1Miktari = iskonto1Deger * iskonto1Yuzdesi / 100;
                iskonto1Deger = iskonto1Deger - iskonto1Miktari;
                iskonto2Miktari = iskonto1Deger * iskonto2Yuzdesi / 100;
                iskonto1Deger = iskonto1Deger - iskonto2Miktari;
                iskonto3Miktari = iskonto1Deger * iskonto3Yuzdesi / 100;
                iskonto1Deger = iskonto1Deger - iskonto3Miktari;
                iskontoYuzdeTutari = iskonto1Miktari + iskonto2Miktari + iskonto3Miktari;
                // totalkdv holds only the VAT that fell into one of the five rate buckets.
                // isktoplam is the subtotal after line discounts, and toplam is isktoplam plus
                // that VAT.
                totalkdv = (kdvtoplamdeg01 + kdvtoplamdeg02 + kdvtoplamdeg03 + kdvtoplamdeg04 + kdvtoplamdeg05);
                isktoplam = (araToplamdeg - iskontoToplam);
                // genelToplamdeg is the gross figure: the subtotal before discounts plus the VAT
                // before discounts.
                genelToplamdeg = araToplamdeg + kdvArasitoplamdeg;
                toplam = isktoplam + totalkdv;
                iskontoluAraToplam = isktoplam - iskontoYuzdeTutari;
                // SplitPerm is the share left after the general discounts. With the numbers above,
                // 769.5 / 900 = 0.855.
                SplitPerm = iskontoluAraToplam / isktoplam;
                // When the net subtotal is 0, every general discount amount is also 0, and float
                // 0/0 gives NaN. Setting the ratio to 1 keeps the totals below at 0 instead of
                // NaN.
                if (iskontoluAraToplam == 0 && isktoplam == 0)
                {
                    SplitPerm = 1;
                }
                // VAT and the grand total are scaled by the same ratio, because the general
                // discount lowers the taxable base. Example: VAT of 162 becomes 138.51, and the
                // total 900 + 162 = 1062 becomes about 908.01.
                SplitParent = totalkdv * SplitPerm;
                sonToplam = toplam * SplitPerm;
                // The five VAT buckets are scaled the same way, so together they still add up to
                // SplitParent.
                kdvtoplamdeg01 *= SplitPerm;
                kdvtoplamdeg02 *= SplitPerm;
                kdvtoplamdeg03 *= SplitPerm;
                kdvtoplamdeg04 *= SplitPerm;
                kdvtoplamdeg05 *= SplitPerm;
                #endregion

                #region Evrak Master Kaydet
                // The account entries below are posted with "0" as the dispatch series and number.
                irsaliyeSeri = "0";
                irsaliyeNo = "0";
                    // The account side depends on both direction and return flag. A normal
                    // purchase or a sales return gets "A"; a normal sale or a purchase return gets
                    // "B". The payment entries below always take the opposite letter.
                    if (alisSatisTipi == "ALIS")
                    {
                        if (normalIade == "NORMAL")
                        { hesapDurumu = "A"; }
                        else
                        { hesapDurumu = "B"; }
                    }
                    else
                    {
                        if (normalIade == "NORMAL")
                        { hesapDurumu = "B"; }
                        else
                        { hesapDurumu = "A"; }
                    }

                // Counts the lines by reading back the detail table for this document's keys. That
                // is why all detail rows must be written before this call.
                kalemadedi = TorbeLix.clsEvrakTek.kalemAdedi(tabloDetay
                   , evrakSeri
                   , evrakSira
                   , alisSatisTipi
                   , girisCikisTipi
                   , normalIade
                   , evrakTipi
                );
                // && binds tighter than ||, so this branch runs for every invoice, and for a
                // dispatch note only when irsaliyeCariyeIslensin is "1". Any other document gets
                // irsaliyeKaydi 0 and no account entries.
                if (evrakTipi == "FATURA" || evrakTipi== "IRSALIYE" && frmGiris.irsaliyeCariyeIslensin =="1")
                {
                    irsaliyeKaydi = 1;
                        // Writes a dispatch-note master to IRSALIYEMASTER, pointing at STOKHAR. An
                        // invoice therefore gets this record as well as the main master written
                        // below, both with irsaliyeKaydi 1.
                        evrakMasterKaydet("IRSALIYEMASTER",
                        "STOKHAR",
                        evrakSeri,
                        evrakSira,
                        alisSatisTipi,
                        hesapDurumu,
                        evrakTipi,
                        aractaDurum,
                        musteriKodu,
                        normalIade,
                        araToplamdeg,
                        kdvArasitoplamdeg,
                        genelToplamdeg,
                        isktoplam,
                        totalkdv,
                        toplam,
                        iskontoluAraToplam,
                        SplitParent,
                        sonToplam,
                        float.Parse(txtGenelIskontoYuzde1.Text),
                        float.Parse(txtGenelIskontoYuzde2.Text),
                        float.Parse(txtGenelIskontoYuzde3.Text),
                        iskonto1Miktari,
                        iskonto2Miktari,
                        iskonto3Miktari,
                        iskontoToplam,
                        0,
                        iskontoYuzdeTutari,
                        dovizBilgileri[0],
                        float.Parse(dovizBilgileri[1]),
                        DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtpIslemTarihi.Value) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now)),
                        dtpVadeTarihi.Value,
                        dtpSevkiyatTarihi.Value,
                        aciklama,
                        kdvtoplamdeg01,
                        kdvtoplamdeg02,
                        kdvtoplamdeg03,
                        kdvtoplamdeg04,
                        kdvtoplamdeg05,
                        frmGiris.plasiyerKodu,
                        kullanilacakDepoKodu,
                        cmbOdemeTipi.Text,
                        entegrasyon,
                        irsaliyeBugun[0],
                        irsaliyeBugun[1],
                        DateTime.Parse(irsaliyeBugun[2]),
                        aktarildi,
                        iptal,
                        timeStamp,
                        MikTop,
                        kalemadedi,
                        irsaliyeKaydi,
                        teslimmusteri,
                        teslimAdresNo,
                        frmGiris.enlem,
                        frmGiris.boylam
                        );

                    //musteri alisveris bilgileri kaydediliyor
                    if (normalIade == "NORMAL")
                    {
                        // Posts the document amount (sonToplam) in the first amount argument,
                        // under reference series-number, for example "A-15". The foreign-currency
                        // amount is the same total multiplied by the rate parsed from
                        // dovizBilgileri[1].
                        TorbeLix.clsEvrakTek.chKaydet(musteriKodu, dtpIslemTarihi.Value, dtpVadeTarihi.Value, evrakSeri + "-" + evrakSira, alisSatisTipi, sonToplam, 0, 0, hesapDurumu, 1, frmGiris.plasiyerKodu, dovizBilgileri[0], float.Parse(dovizBilgileri[1]), sonToplam * float.Parse(dovizBilgileri[1]), 0, 0, evrakSeri, evrakSira, "", "", 0, entegrasyon, "", "", "", "", dtpVadeTarihi.Value, "", "", 0, evrakTipi, irsaliyeSeri, irsaliyeNo, txtEvrakSeri.Text, txtEvrakSira.Text, normalIade);
                        // A cash or credit-card sale is also settled straight away. A second entry
                        // of type TAHSILAT puts the same amount in the other amount argument, on
                        // the opposite side, and is always flagged NORMAL.
                        if (cmbOdemeTipi.Text == "NAKIT" || cmbOdemeTipi.Text == "KREDIKARTI")
                        {
                            // This entry's due date is the transaction date, not the due-date
                            // picker.
                            TorbeLix.clsEvrakTek.chKaydet(musteriKodu, dtpIslemTarihi.Value, dtpVadeTarihi.Value, evrakSeri + "-" + evrakSira, cmbOdemeTipi.Text, 0, sonToplam, 0, hesapDurumu == "A" ? "B" : "A", 1, frmGiris.plasiyerKodu, dovizBilgileri[0], float.Parse(dovizBilgileri[1]), sonToplam * float.Parse(dovizBilgileri[1]), 0, 0, evrakSeri, evrakSira, "", "", 0, entegrasyon, "", "", "", "", dtpIslemTarihi.Value, "", "", 0, "TAHSILAT", irsaliyeSeri, irsaliyeNo, txtEvrakSeri.Text, txtEvrakSira.Text, "NORMAL");
                        }
                    }
                    else
                    {
                        // For a return, the amounts swap places: the document goes in the second
                        // amount argument and the immediate payment goes in the first.
                        TorbeLix.clsEvrakTek.chKaydet(musteriKodu, dtpIslemTarihi.Value, dtpVadeTarihi.Value, evrakSeri + "-" + evrakSira, alisSatisTipi, 0, sonToplam, 0, hesapDurumu, 1, frmGiris.plasiyerKodu, dovizBilgileri[0], float.Parse(dovizBilgileri[1]), sonToplam * float.Parse(dovizBilgileri[1]), 0, 0, evrakSeri, evrakSira, "", "", 0, entegrasyon, "", "", "", "", dtpVadeTarihi.Value, "", "", 0, evrakTipi, irsaliyeSeri, irsaliyeNo, txtEvrakSeri.Text, txtEvrakSira.Text, normalIade);
                        if (cmbOdemeTipi.Text == "NAKIT" || cmbOdemeTipi.Text == "KREDIKARTI")
                        {
                            TorbeLix.clsEvrakTek.chKaydet(musteriKodu, dtpIslemTarihi.Value, dtpVadeTarihi.Value, evrakSeri + "-" + evrakSira, cmbOdemeTipi.Text, sonToplam, 0, 0, hesapDurumu == "A" ? "B" : "A", 1, frmGiris.plasiyerKodu, dovizBilgileri[0], float.Parse(dovizBilgileri[1]), sonToplam * float.Parse(dovizBilgileri[1]), 0, 0, evrakSeri, evrakSira, "", "", 0, entegrasyon, "", "", "", "", dtpIslemTarihi.Value, "", "", 0, "TAHSILAT", irsaliyeSeri, irsaliyeNo, txtEvrakSeri.Text, txtEvrakSira.Text, "NORMAL");
                        }
                    }
                  }
                  else
                   {

                    irsaliyeKaydi = 0;

                }

                // The main master record is always written to tabloMaster, for every document
                // type, with the same totals. The transaction time is made from the picker's date
                // and the current clock time. irsaliyeKaydi records whether the dispatch branch
                // above ran.
                evrakMasterKaydet(
                    tabloMaster,
                    tabloDetay,
                    evrakSeri,
                    evrakSira,
                    alisSatisTipi,
                    hesapDurumu,
                    evrakTipi,
                    aractaDurum,
                    musteriKodu,
                    normalIade,
                    araToplamdeg,
                    kdvArasitoplamdeg,
                    genelToplamdeg,
                    isktoplam,
                    totalkdv,
                    toplam,
                    iskontoluAraToplam,
                    SplitParent,
                    sonToplam,
                    float.Parse(txtGenelIskontoYuzde1.Text),
                    float.Parse(txtGenelIskontoYuzde2.Text),
                    float.Parse(txtGenelIskontoYuzde3.Text),
                    iskonto1Miktari,
                    iskonto2Miktari,
                    iskonto3Miktari,
                    iskontoToplam,
                    0,
                    iskontoYuzdeTutari,
                    dovizBilgileri[0],
                    float.Parse(dovizBilgileri[1]),
                    DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtpIslemTarihi.Value) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now)),
                    dtpVadeTarihi.Value,
                    dtpSevkiyatTarihi.Value,
                    aciklama,
                    kdvtoplamdeg01,
                    kdvtoplamdeg02,
                    kdvtoplamdeg03,
                    kdvtoplamdeg04,
                    kdvtoplamdeg05,
                    frmGiris.plasiyerKodu,
                    kullanilacakDepoKodu,
                    cmbOdemeTipi.Text,
                    entegrasyon,
                    irsaliyeBugun[0],
                    irsaliyeBugun[1],
                    DateTime.Parse(irsaliyeBugun[2]),
                    aktarildi,
                    iptal,
                    timeStamp,
                    MikTop,
                    kalemadedi,
                    irsaliyeKaydi,
                    teslimmusteri,
                    teslimAdresNo,
                    frmGiris.enlem,
                    frmGiris.boylam
                        );
                #endregion

                // Logs a customer visit from ziyaretBaslangic until now, with the location and
                // amount. Its note reads like "FATURA NORMAL ALINDI".
                clsIslemler.ziyaretKaydet(dtpIslemTarihi.Value, txtMusteriKodu.Text, frmGiris.plasiyerKodu, ziyaretBaslangic, DateTime.Now, 0, false, "", evrakTipi, false, frmGiris.enlem, frmGiris.boylam, txtEvrakSeri.Text, txtEvrakSira.Text, alisSatisTipi, evrakTipi, sonToplam, evrakTipi + " " + normalIade + " ALINDI");
                MessageBox.Show("Evrak Kaydedildi!");
                // Printer settings are loaded and the print buttons are enabled only after a
                // successful save.
                yaziciBilgileriniYukle();
                btnEvrakYazdir.Enabled = true;
                btnFisYazdir.Enabled = true;
            }
            else
            {
                // Reached when the document has no lines. The button was disabled above, and the
                // lines that follow turn it back on.
                MessageBox.Show("Evrakta ürün olmadığı için kaydedilemez!", "Hata",MessageBoxButtons.OK,	MessageBoxIcon.Exclamation,MessageBoxDefaultButton.Button1);
            }
        // Shared exit for both the saved path and the empty-document path: the cursor returns to
        // normal and the save button becomes clickable again.
        Cursor.Current = Cursors.Default;
        btnEvrakKaydet.Enabled = true;
        }
    }
}
