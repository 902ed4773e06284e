/*
 * Saves a document from the form's in-memory line tables into the local SQL Server CE database,
 * and adds campaign lines to those tables. Saving first checks the customer's risk limit. It then
 * deletes the document's stored detail rows, writes every line again from the STOKHAR and
 * STOKHAR_KAMPANYA tables, and works out header totals with three cascading general discounts.
 * Last, it writes the master record, the customer account entries and a visit record. The campaign
 * routine uses the same document keys, the dataset ds and the idNo counter as the save. It marks
 * the line that triggered the campaign and appends the campaign line through
 * evrakDetayKaydetDataTable_Kampanya.
 */
using System.Web;
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Bluebird.Printer;

namespace TorbeLix.yeni
{
    public partial class frmSiparis : Form
    {
        /// <summary>
        /// Handles the save button. The risk check comes first, so a document over the limit never
        /// reaches the delete-and-rewrite steps below.
        /// </summary>
        private void btnEvrakKaydet_Click(object sender, EventArgs e)
        {
            // Disabling the button stops a second click from starting an overlapping save. Each
            // handled exit path below (risk refusal, failed delete, normal end) enables it again.
            btnEvrakKaydet.Enabled = false;

            Cursor.Current = Cursors.WaitCursor;
            // A riskSiniri of 0 switches the check off. Otherwise the document total plus the
            // current balance must not pass the limit. For example, with a limit of 5000, a
            // balance of 4500 and a total of 600, the sum is 5100, so the save is refused.
            if (riskSiniri != 0 && (float.Parse(txtGenelToplam.Text) + bakiye) > riskSiniri)
            {
                if (MessageBox.Show("Yaptığınız işlemi tamamlayabilmek için önce tahsilat almanız gerekiyor!\nTahsilat almak istermisiniz?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    // Answering yes only moves the tab control to index 3. Nothing is saved on
                    // this path and the user must press save again.
                    tcAna.SelectedIndex = 3;
                }
                else
                {
                    MessageBox.Show("Satışa izin verilemiyor!\nRisk limiti yetersiz. \nLütfen kaydetmeden önce ürün silmeyi veya tahsilat almayı deneyin",
                        "Hata",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1);
                }
                Cursor.Current = Cursors.Default;
                btnEvrakKaydet.Enabled = true;
            }
            else
            {
                // Only documents with at least one visible grid row are saved; otherwise the else
                // branch shows an error and nothing is written.
                if (dgSepet.VisibleRowCount > 0)
                {
                    String chID = "";

                    String musteriAdresKodu = "";
                    String faturaTipi = "";
                    // ziyaretId, irsaliyelendi and chID keep these defaults and are passed
                    // unchanged into both master-record calls.
                    int iadeID = 0;
                    int irsaliyelendi = 0;
                    int faturalandi = 0;
                    int ziyaretId = 0;
                    int timeS;
                    // toplamIskontoRow is never added to, so the master records always receive 0
                    // for it.
                    float toplamAlis = 0, toplamIskonto = 0, toplamIskontoRow = 0;
                    float araToplam1Yuzde = 0, araToplam2Yuzde = 0, araToplam3Yuzde = 0, araToplam4Yuzde = 0, araToplam5Yuzde = 0;
                    float toplamIskontoOran1, toplamIskontoOran2, toplamIskontoOran3;
                    float toplamKDV, fark, iskontoluKDV, iskontoluGenelToplam;
                    float toplamIskontoOrani, iskontoTutari, iskontoTutari1, iskontoTutari2, iskontoTutari3;
                    float stokKartiKdvMiktari1  = 0, stokKartiKdvMiktari2 = 0, stokKartiKdvMiktari3 = 0;
                    float toplamIskontoSuz = 0, toplamIskontoSuzKDV;
                    int toplamSatir = 0;

                    // One timestamp is taken before the loops, so every detail row and both master
                    // records share the same value.
                    timeS = clsIslemler.timeStamp(DateTime.Now);

                    try
                    {
                        // Value1 of the selected address item is the address code and Value2 is
                        // parsed as iadeID. With no selection (index -1) or a non-numeric Value2,
                        // the catch falls back to the customer code and 0.
                        musteriAdresKodu = ((MyComboItem)this.cmbAdresler.Items[this.cmbAdresler.SelectedIndex]).Value1;
                        iadeID = int.Parse(((MyComboItem)this.cmbAdresler.Items[this.cmbAdresler.SelectedIndex]).Value2);
                    }
                    catch
                    {
                        musteriAdresKodu = musteriKodu;
                        iadeID = 0;
                    }

                    SqlCeConnection ceConnDetayTable = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    SqlCeCommand sqlCeReq;
                    SqlCeDataReader ceDrReq;
                    try
                    {
                        ceConnDetayTable.Open();

                        // Selects the rows already stored under this document's five-part key,
                        // with null keys sent as empty strings. Because of this, saving an
                        // existing document again replaces its lines instead of adding duplicates.
                        sqlCeReq = new SqlCeCommand("SELECT * FROM " + tabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade", ceConnDetayTable);
                        sqlCeReq.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                        sqlCeReq.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                        sqlCeReq.Parameters.AddWithValue("@tipi", tipi ?? "");
                        sqlCeReq.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                        sqlCeReq.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                        ceDrReq = sqlCeReq.ExecuteReader();
                        while (ceDrReq.Read())
                        {
                            // Keeps the form responsive while the rows are deleted one at a time.
                            Application.DoEvents();
                            // Each old row is removed by its ID before any new line is written.
                            // The order of these deletes against the inserts below is what keeps
                            // old and new lines from being mixed.
                            clsIslemler.sqlCalistir("DELETE FROM " + tabloDetay + " WHERE ID='" + ceDrReq["ID"].ToString() + "'", false);
                            
                            if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
                            {
                                // For invoice and dispatch documents, the vehicle stock call gets
                                // the depot's current amount plus the deleted line's MIKTAR. For
                                // example, a current amount of 8 and an old line of 2 passes 10.
                                clsStok.aracStokgundanDus(ceDrReq["STOKKODU"].ToString(), clsStok.aracStokMiktari(ceDrReq["STOKKODU"].ToString(), ceDrReq["DEPOKODU"].ToString()) + float.Parse(ceDrReq["MIKTAR"].ToString()), ceDrReq["DEPOKODU"].ToString());
                            }
                        }
                        ceDrReq.Close();
                        ceConnDetayTable.Close();
                    }
                    catch
                    {
                        // If reading or deleting fails partway, the connection is still closed and
                        // the save stops so old and new lines are not mixed.
                        ceConnDetayTable.Close();
                        MessageBox.Show("Evrak kaydedilemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                        Cursor.Current = Cursors.Default;
                        btnEvrakKaydet.Enabled = true;
                        return;
                    }
                   
                    // When the selected address is the customer's own code, including the fallback
                    // set in the catch above, the address code is cleared. Detail rows and masters
                    // then carry an empty address.
                    if (musteriKodu == musteriAdresKodu)
                    {
                        musteriAdresKodu = "";
                    }

                    // Every row is saved, but rows whose STOKKODU is "0" are left out of the
                    // totals and of toplamSatir.
                    foreach (DataRow dr in ds.Tables["STOKHAR"].Rows)
                    {
                        if (dr["STOKKODU"].ToString() != "0")
                        {
                            // toplamAlis collects the line subtotals before any line discount.
                            toplamAlis += float.Parse(dr["ISKONTOSUZARATOPLAM"].ToString());
                            // A row's tax goes into each bucket whose rate matches the row's
                            // KDVORANI as text. A rate that matches none of the five buckets adds
                            // nothing to the buckets or to toplamKDV.
                            araToplam1Yuzde += dr["KDVORANI"].ToString() == kdvOrani1.ToString() ? float.Parse(dr["KDVTOPLAMI"].ToString()) : 0;
                            araToplam2Yuzde += dr["KDVORANI"].ToString() == kdvOrani2.ToString() ? float.Parse(dr["KDVTOPLAMI"].ToString()) : 0;
                            araToplam3Yuzde += dr["KDVORANI"].ToString() == kdvOrani3.ToString() ? float.Parse(dr["KDVTOPLAMI"].ToString()) : 0;
                            araToplam4Yuzde += dr["KDVORANI"].ToString() == kdvOrani4.ToString() ? float.Parse(dr["KDVTOPLAMI"].ToString()) : 0;
                            araToplam5Yuzde += dr["KDVORANI"].ToString() == kdvOrani5.ToString() ? float.Parse(dr["KDVTOPLAMI"].ToString()) : 0;

                            toplamIskontoSuz += float.Parse(dr["ISKONTOSUZKDVTOPLAMI"].ToString());

                            // toplamIskonto sums the four numbered line discount amounts and the
                            // ISKONTOM amount of each counted row.
                            toplamIskonto += float.Parse(dr["ISKONTO1TUTAR"].ToString())
                                           + float.Parse(dr["ISKONTO2TUTAR"].ToString())
                                           + float.Parse(dr["ISKONTO3TUTAR"].ToString())
                                           + float.Parse(dr["ISKONTO4TUTAR"].ToString())
                                           + float.Parse(dr["ISKONTOMTUTAR"].ToString());

                            toplamSatir++;
                        }
                        // Writes the line with cmbDepoKodu.Text as both depot arguments, the
                        // shared timestamp and the address code settled above. Any value that
                        // fails to parse throws here, after the old rows have already been
                        // deleted.
                        clsEvrakTek.evrakDetayKaydet(tabloDetay, evrakTipi, dr["SATIRTIPI"].ToString(), evrakSeri, evrakSira, dr["STOKKODU"].ToString(), musteriKodu, DateTime.Parse(dr["TARIH"].ToString()), DateTime.Parse(dr["TESLIMTARIHI"].ToString()), DateTime.Parse(dr["ODEMETARIHI"].ToString()), float.Parse(dr["MIKTAR"].ToString()), float.Parse(dr["FIYAT"].ToString()), float.Parse(dr["BIRIMFIYAT"].ToString()), dr["BIRIMKODU"].ToString(), float.Parse(dr["ISKONTO1"].ToString()), float.Parse(dr["ISKONTO2"].ToString()), float.Parse(dr["ISKONTO3"].ToString()), float.Parse(dr["ISKONTO4"].ToString()), float.Parse(dr["ISKONTOM"].ToString()), cmbDepoKodu.Text, cmbDepoKodu.Text, frmGiris.plasiyerKodu, int.Parse(dr["SIRANO"].ToString()), tipi, dr["GIRISCIKISTIPI"].ToString(), float.Parse(dr["IADEFIYAT"].ToString()), float.Parse(dr["KDVORANI"].ToString()), float.Parse(dr["ARATOPLAM"].ToString()), float.Parse(dr["KDVTOPLAMI"].ToString()), float.Parse(dr["GENELTOPLAM"].ToString()), float.Parse(dr["ISKONTOSUZARATOPLAM"].ToString()), float.Parse(dr["ISKONTOSUZKDVTOPLAMI"].ToString()), float.Parse(dr["ISKONTOSUZGENELTOPLAM"].ToString()), dr["ACIKLAMA"].ToString(), dr["IRSALIYESERI"].ToString(), dr["IRSALIYENO"].ToString(), DateTime.Parse(dr["IRSALIYETARIHI"].ToString()), dr["DOVIZTIPI"].ToString(), float.Parse(dr["DOVIZKURU"].ToString()), float.Parse(dr["DOVIZTUTARI"].ToString()), cmbOzelKodKodu.Text, "", false, true, false, float.Parse(dr["ISKONTO1TUTAR"].ToString()), float.Parse(dr["ISKONTO2TUTAR"].ToString()), float.Parse(dr["ISKONTO3TUTAR"].ToString()), float.Parse(dr["ISKONTO4TUTAR"].ToString()), float.Parse(dr["ISKONTOMTUTAR"].ToString()), float.Parse(dr["ISKONTOTOPLAMI"].ToString()), DateTime.Now, DateTime.Now, true, true, dr["STOKKODU"].ToString(), false, false, false, 0, cmbOdemeTipi.Text, int.Parse(dr["KAMPANYAID"].ToString()), normalIade, 
                            float.Parse(dr["AKTARILACAKFIYAT"].ToString()), float.Parse(dr["AKTARILACAKBIRIMFIYAT"].ToString()), float.Parse(dr["ARATOPLAM"].ToString()), float.Parse(dr["KDVTOPLAMI"].ToString()), 
                            float.Parse(dr["GENELTOPLAM"].ToString()), musteriAdresKodu, timeS, float.Parse(dr["MIKTAR2"].ToString()), dr["BIRIMTIPI"].ToString(), int.Parse(dr["BAGLISATIRID"].ToString()),
                            dr["HAREKETOZELKODU"].ToString(), "");
                    }
                    // Campaign lines get exactly the same totals and saving as ordinary lines, so
                    // the header figures include them.
                    foreach (DataRow dr in ds.Tables["STOKHAR_KAMPANYA"].Rows)
                    {
                        if (dr["STOKKODU"].ToString() != "0")
                        {
                            toplamAlis += float.Parse(dr["ISKONTOSUZARATOPLAM"].ToString());
                            araToplam1Yuzde += dr["KDVORANI"].ToString() == kdvOrani1.ToString() ? float.Parse(dr["KDVTOPLAMI"].ToString()) : 0;
                            araToplam2Yuzde += dr["KDVORANI"].ToString() == kdvOrani2.ToString() ? float.Parse(dr["KDVTOPLAMI"].ToString()) : 0;
                            araToplam3Yuzde += dr["KDVORANI"].ToString() == kdvOrani3.ToString() ? float.Parse(dr["KDVTOPLAMI"].ToString()) : 0;
                            araToplam4Yuzde += dr["KDVORANI"].ToString() == kdvOrani4.ToString() ? float.Parse(dr["KDVTOPLAMI"].ToString()) : 0;
                            araToplam5Yuzde += dr["KDVORANI"].ToString() == kdvOrani5.ToString() ? float.Parse(dr["KDVTOPLAMI"].ToString()) : 0;

                            toplamIskontoSuz += float.Parse(dr["ISKONTOSUZKDVTOPLAMI"].ToString());

                            toplamIskonto += float.Parse(dr["ISKONTO1TUTAR"].ToString())
                                           + float.Parse(dr["ISKONTO2TUTAR"].ToString())
                                           + float.Parse(dr["ISKONTO3TUTAR"].ToString())
                                           + float.Parse(dr["ISKONTO4TUTAR"].ToString())
                                           + float.Parse(dr["ISKONTOMTUTAR"].ToString());

                            toplamSatir++;
                        }
                        clsEvrakTek.evrakDetayKaydet(tabloDetay, evrakTipi, dr["SATIRTIPI"].ToString(), evrakSeri, evrakSira, dr["STOKKODU"].ToString(), musteriKodu, DateTime.Parse(dr["TARIH"].ToString()), DateTime.Parse(dr["TESLIMTARIHI"].ToString()), DateTime.Parse(dr["ODEMETARIHI"].ToString()), float.Parse(dr["MIKTAR"].ToString()), float.Parse(dr["FIYAT"].ToString()), float.Parse(dr["BIRIMFIYAT"].ToString()), dr["BIRIMKODU"].ToString(), float.Parse(dr["ISKONTO1"].ToString()), float.Parse(dr["ISKONTO2"].ToString()), float.Parse(dr["ISKONTO3"].ToString()), float.Parse(dr["ISKONTO4"].ToString()), float.Parse(dr["ISKONTOM"].ToString()), cmbDepoKodu.Text, cmbDepoKodu.Text, frmGiris.plasiyerKodu, int.Parse(dr["SIRANO"].ToString()), tipi, dr["GIRISCIKISTIPI"].ToString(), float.Parse(dr["IADEFIYAT"].ToString()), float.Parse(dr["KDVORANI"].ToString()), float.Parse(dr["ARATOPLAM"].ToString()), float.Parse(dr["KDVTOPLAMI"].ToString()), float.Parse(dr["GENELTOPLAM"].ToString()), float.Parse(dr["ISKONTOSUZARATOPLAM"].ToString()), float.Parse(dr["ISKONTOSUZKDVTOPLAMI"].ToString()), float.Parse(dr["ISKONTOSUZGENELTOPLAM"].ToString()), dr["ACIKLAMA"].ToString(), dr["IRSALIYESERI"].ToString(), dr["IRSALIYENO"].ToString(), DateTime.Parse(dr["IRSALIYETARIHI"].ToString()), dr["DOVIZTIPI"].ToString(), float.Parse(dr["DOVIZKURU"].ToString()), float.Parse(dr["DOVIZTUTARI"].ToString()), cmbOzelKodKodu.Text, "", false, true, false, float.Parse(dr["ISKONTO1TUTAR"].ToString()), float.Parse(dr["ISKONTO2TUTAR"].ToString()), float.Parse(dr["ISKONTO3TUTAR"].ToString()), float.Parse(dr["ISKONTO4TUTAR"].ToString()), float.Parse(dr["ISKONTOMTUTAR"].ToString()), float.Parse(dr["ISKONTOTOPLAMI"].ToString()), DateTime.Now, DateTime.Now, true, true, dr["STOKKODU"].ToString(), false, false, false, 0, cmbOdemeTipi.Text, int.Parse(dr["KAMPANYAID"].ToString()), normalIade, float.Parse(dr["AKTARILACAKFIYAT"].ToString()), float.Parse(dr["AKTARILACAKBIRIMFIYAT"].ToString()), float.Parse(dr["ARATOPLAM"].ToString()), float.Parse(dr["KDVTOPLAMI"].ToString()), float.Parse(dr["GENELTOPLAM"].ToString()), musteriAdresKodu, timeS, float.Parse(dr["MIKTAR2"].ToString()), dr["BIRIMTIPI"].ToString(), int.Parse(dr["BAGLISATIRID"].ToString()), dr["HAREKETOZELKODU"].ToString(), "");
                    }

                    // These three values are the general discount percentages typed on the form,
                    // not values read from a stock card.
                    stokKartiKdvMiktari1 = float.Parse(txtGenelIskontoYuzde1.Text);
                    stokKartiKdvMiktari2 = float.Parse(txtGenelIskontoYuzde2.Text);
                    stokKartiKdvMiktari3 = float.Parse(txtGenelIskontoYuzde3.Text);
                    // The discounts cascade: each percentage applies to what is left after the
                    // previous one. From a net of 1000 with 10, 5 and 0 percent, the steps are
                    // 100, then 45 (5% of 900), then 0, for a total general discount of 145.
                    toplamIskontoOrani = toplamAlis - toplamIskonto;
                    iskontoTutari1 = toplamIskontoOrani * stokKartiKdvMiktari1 / 100;
                    toplamIskontoOrani -= iskontoTutari1;
                    iskontoTutari2 = toplamIskontoOrani * stokKartiKdvMiktari2 / 100;
                    toplamIskontoOrani -= iskontoTutari2;
                    iskontoTutari3 = toplamIskontoOrani * stokKartiKdvMiktari3 / 100;
                    toplamIskontoOrani -= iskontoTutari3;
                    iskontoTutari = iskontoTutari1 + iskontoTutari2 + iskontoTutari3;
                    // toplamKDV is the sum of the five rate buckets, built from line tax before
                    // the general discounts.
                    toplamKDV = araToplam1Yuzde + araToplam2Yuzde + araToplam3Yuzde + araToplam4Yuzde + araToplam5Yuzde;
                    toplamIskontoOran1 = toplamAlis - toplamIskonto;
                    // Adds the undiscounted subtotal to the undiscounted tax sum, giving the total
                    // before any discount.
                    toplamIskontoSuzKDV = toplamAlis + toplamIskontoSuz;
                    toplamIskontoOran2 = toplamIskontoOran1 + toplamKDV;
                    toplamIskontoOran3 = toplamIskontoOran1 - iskontoTutari;
                    // fark is the share of the net amount kept after the general discounts. In the
                    // example above, it is (1000 - 145) / 1000 = 0.855.
                    fark = toplamIskontoOran3 / toplamIskontoOran1;
                    // Tax and the grand total are scaled by the same ratio. With toplamKDV of 180
                    // and the example above, the tax becomes 153.9 and the grand total becomes
                    // 1180 × 0.855 = 1008.9.
                    iskontoluKDV = toplamKDV * fark;
                    iskontoluGenelToplam = toplamIskontoOran2 * fark;
                    // Each bucket is scaled as well, so the five buckets stored on the master
                    // still add up to iskontoluKDV.
                    araToplam1Yuzde *= fark;
                    araToplam2Yuzde *= fark;
                    araToplam3Yuzde *= fark;
                    araToplam4Yuzde *= fark;
                    araToplam5Yuzde *= fark;

                    // The letter depends on both the direction and the return flag: ALIS with
                    // NORMAL gives A, and ALIS with anything else gives B. Any other tipi reverses
                    // this.
                    if (tipi == "ALIS")
                    {
                        if (normalIade == "NORMAL")
                        {
                            faturaTipi = "A";
                        }
                        else
                        {
                            faturaTipi = "B";
                        }
                    }
                    else
                    {
                        if (normalIade == "NORMAL")
                        {
                            faturaTipi = "B";
                        }
                        else
                        {
                            faturaTipi = "A";
                        }
                    }


                    // Only invoices get the extra master record and the account entries. Other
                    // document types are saved with faturalandi left at 0.
                    if (evrakTipi == "FATURA")
                    {
                        faturalandi = 1;

                        // An invoice is also written as a master in IRSALIYEMASTER, with STOKHAR
                        // as its detail table. Its date is the chosen transaction date joined to
                        // the current time of day.
                        clsEvrakTek.evrakMasterKaydet("IRSALIYEMASTER", "STOKHAR", evrakSeri, evrakSira, tipi, faturaTipi, evrakTipi, ziyaretId, musteriKodu, normalIade, toplamAlis, toplamIskontoSuz, toplamIskontoSuzKDV, toplamIskontoOran1, toplamKDV, toplamIskontoOran2, toplamIskontoOran3, iskontoluKDV, iskontoluGenelToplam, float.Parse(txtGenelIskontoYuzde1.Text), float.Parse(txtGenelIskontoYuzde2.Text), float.Parse(txtGenelIskontoYuzde3.Text), iskontoTutari1, iskontoTutari2, iskontoTutari3, toplamIskonto, toplamIskontoRow, iskontoTutari, dovizBilgileri[0], float.Parse(dovizBilgileri[1]), DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtpIslemTarihi.Value) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now)), dtpVadeTarihi.Value, dtpSevkiyatTarihi.Value, chID, kdvOrani1, araToplam1Yuzde, kdvOrani2, araToplam2Yuzde, kdvOrani3, araToplam3Yuzde, kdvOrani4, araToplam4Yuzde, kdvOrani5, araToplam5Yuzde, frmGiris.plasiyerKodu, cmbDepoKodu.Text, cmbOdemeTipi.Text, cmbOzelKodKodu.Text, irsaliyeBugun[0], irsaliyeBugun[1], DateTime.Parse(irsaliyeBugun[2]), aktarildi, iptal, timeS, irsaliyelendi, toplamSatir, faturalandi, musteriAdresKodu, iadeID, "", "", "", strEnlem, strBoylam);
                        evrakKaydedildiMi = true;
                        // Books the discounted grand total on the customer's account. The
                        // foreign-currency amount is the total divided by the rate in
                        // dovizBilgileri[1]; for example, 1180 at a rate of 1 stays 1180.
                        clsMusteri.chKaydet(musteriKodu, dtpIslemTarihi.Value, dtpVadeTarihi.Value, evrakSeri + "-" + evrakSira, tipi, iskontoluGenelToplam, 0, 0, faturaTipi, 1, frmGiris.plasiyerKodu, dovizBilgileri[0], float.Parse(dovizBilgileri[1]), iskontoluGenelToplam / float.Parse(dovizBilgileri[1]), 0, 0, evrakSeri, evrakSira, "", "", 0, cmbOzelKod.Text, "", "", "", "", dtpVadeTarihi.Value, "", "", 0, evrakTipi, normalIade);
                        if (cmbOdemeTipi.Text == "NAKIT" || cmbOdemeTipi.Text == "KREDIKARTI")
                        {
                            // Cash and card invoices also get an entry in the other amount column
                            // with the opposite letter and type TAHSILAT, so the sale is settled
                            // at once.
                            clsMusteri.chKaydet(musteriKodu, dtpIslemTarihi.Value, dtpVadeTarihi.Value, evrakSeri + "-" + evrakSira, cmbOdemeTipi.Text, 0, iskontoluGenelToplam, 0, faturaTipi == "A" ? "B" : "A", 1, frmGiris.plasiyerKodu, dovizBilgileri[0], float.Parse(dovizBilgileri[1]), (iskontoluGenelToplam / float.Parse(dovizBilgileri[1])), 0, 0, evrakSeri, evrakSira, "", "", 0, cmbOzelKod.Text, "", "", "", "", dtpIslemTarihi.Value, "", "", 0, "TAHSILAT", normalIade);
                        }
                    }
                    else
                    {
                        faturalandi = 0;
                    }
                    // The master goes into the form's own tables for every document type. For an
                    // invoice, this is a second master write with the same figures.
                    clsEvrakTek.evrakMasterKaydet(tabloMaster, tabloDetay, evrakSeri, evrakSira, tipi, faturaTipi, evrakTipi, ziyaretId, musteriKodu, normalIade, toplamAlis, toplamIskontoSuz, toplamIskontoSuzKDV, toplamIskontoOran1, toplamKDV, toplamIskontoOran2, toplamIskontoOran3, iskontoluKDV, iskontoluGenelToplam, float.Parse(txtGenelIskontoYuzde1.Text), float.Parse(txtGenelIskontoYuzde2.Text), float.Parse(txtGenelIskontoYuzde3.Text), iskontoTutari1, iskontoTutari2, iskontoTutari3, toplamIskonto, toplamIskontoRow, iskontoTutari, dovizBilgileri[0], float.Parse(dovizBilgileri[1]), DateTime.Parse(string.Format("{0:yyyy-MM-dd}", dtpIslemTarihi.Value) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now)), dtpVadeTarihi.Value, dtpSevkiyatTarihi.Value, chID, kdvOrani1, araToplam1Yuzde, kdvOrani2, araToplam2Yuzde, kdvOrani3, araToplam3Yuzde, kdvOrani4, araToplam4Yuzde, kdvOrani5, araToplam5Yuzde, frmGiris.plasiyerKodu, cmbDepoKodu.Text, cmbOdemeTipi.Text, cmbOzelKodKodu.Text, irsaliyeBugun[0], irsaliyeBugun[1], DateTime.Parse(irsaliyeBugun[2]), aktarildi, iptal, timeS, irsaliyelendi, toplamSatir, faturalandi, musteriAdresKodu, iadeID, "", "", "", strEnlem, strBoylam);

                    // The visit record is stamped with the current time as its end, and its note
                    // is built from the document type and return flag.
                    clsIslemler.ziyaretKaydet(dtpIslemTarihi.Value, txtMusteriKodu.Text, frmGiris.plasiyerKodu, ziyaretBaslangic, DateTime.Now, frmAcilis.sonAracKm, false, "", evrakTipi, false, "0", "0", txtEvrakSeri.Text, txtEvrakSira.Text, tipi,evrakTipi,iskontoluGenelToplam,evrakTipi + " "+ normalIade  + " ALINDI");

                    MessageBox.Show("Evrak Kaydedildi!");
                    evrakKaydedildiMi = true;
                }
                else
                {
                    MessageBox.Show("Evrakta ürün olmadığı için kaydedilemez!",
                        "Hata",
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Exclamation,
                        MessageBoxDefaultButton.Button1);
                }
                // The balance is recomputed from the stored account entries after both the saved
                // and the empty-document paths.
                lblBakiye.Text = clsFormat.altFiyatCevir(clsMusteri.bakiyeHesapla(musteriKodu)) + " " + cariDovizTipi;
                Cursor.Current = Cursors.Default;
                btnEvrakKaydet.Enabled = true;
                btnEvrakYazdir.Enabled = true;
            }
        }
        /// <summary>
        /// Checks whether a campaign applies to the line with the given line number and, if it
        /// does, adds a campaign line for it.
        /// </summary>
        private void stokBazliKampanya(String stokKodu, String birimKodu, float miktar, String siraNo)
        {
            // An id of 0 means no campaign applies, and the method does nothing.
            int id = kampanyaKontrol(stokKodu, miktar, evrakSeri, evrakSira, tipi, evrakTipi, normalIade);
            if (id != 0)
            {
                String kampanyaAdi = kampanyaAdiBul(id);
                bool kampanyayaMudahele = false;
                // Only when the salesperson may intervene in campaigns is the user asked.
                // Otherwise the campaign is applied without a prompt.
                if (PlasiyerBilgileri.kampanyayaMudahale)
                {
                    if (MessageBox.Show(kampanyaAdi + "\nUygulansın mı ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    {
                        kampanyayaMudahele = true;
                    }
                }
                else
                {
                    kampanyayaMudahele = true;
                }
                if (kampanyayaMudahele)
                {
                    int aktarimID = 0;
                    String anaDovizCinsi = anaDovizTipi;
                    // The array is read by index. Index 1 divides the ordered quantity, index 5
                    // multiplies the result, index 4 gives the product written on the new line,
                    // index 6 its unit, and index 7 a discount percentage.
                    string[] kampanyaBilgileri = kampanyaBilgileriniYukle(id);
                    // A purchase gives the new line the GIRIS direction; any other tipi gives
                    // CIKIS.
                    string stokghGcTipi = tipi == "ALIS" ? "GIRIS" : "CIKIS";
                    // As in the save method, the customer's own code is used when no address is
                    // selected.
                    string musteriAdresKodu = this.cmbAdresler.SelectedIndex >= 0 ? ((MyComboItem)this.cmbAdresler.Items[this.cmbAdresler.SelectedIndex]).Value1 : musteriKodu;

                    float stokMiktari, iadeFiyati;
                    float stokAcialisFiyati, stokAcialisFiyati2;
                    float stokAcilisFiyati = 0;
                    float stokAcilisFiyati2 = 0;
                    float kdvTutari, indTutari, satiriskontoftr, indorani, kdvorani, kdv, dvztutari;
                    float dekontyuz, kampanyaKdvOrani, dovizKuru;
                    string kampanyaKdvOranStr;
                    
                    // A non-empty index 4 names the product written on the campaign line. Its
                    // sales tax rate is read from that product's stock card, and an empty value
                    // counts as 0.
                    if (kampanyaBilgileri[4] != "")
                    {
                        kampanyaKdvOranStr = clsStok.stokKartindanBul(kampanyaBilgileri[4], "SATISKDV");
                        kampanyaKdvOrani = float.Parse(kampanyaKdvOranStr == "" ? "0" : kampanyaKdvOranStr);
                    }
                    else
                    {
                        // With no product set, the campaign line uses the ordered product and unit
                        // itself.
                        kampanyaBilgileri[0] = stokKodu;
                        kampanyaBilgileri[2] = birimKodu;

                        kampanyaBilgileri[4] = stokKodu;
                        kampanyaBilgileri[6] = birimKodu;

                        kampanyaKdvOranStr = clsStok.stokKartindanBul(kampanyaBilgileri[4], "SATISKDV");
                        kampanyaKdvOrani = float.Parse(kampanyaKdvOranStr == "" ? "0" : kampanyaKdvOranStr);
                    }

                    // The quantity is the number of whole campaign steps reached, times the amount
                    // per step. For 25 ordered with a step of 10 and 2 per step, 2.5 is floored to
                    // 2, giving 4.
                    stokMiktari = float.Parse(System.Math.Floor(System.Convert.ToDouble(clsFormat.sayiCevir((miktar / float.Parse(kampanyaBilgileri[1])), 2).ToString())).ToString()) * float.Parse(kampanyaBilgileri[5]);

                    // The price for the campaign product, its unit and this customer is used for
                    // every price field on the new line.
                    stokAcilisFiyati = fiyatBul(kampanyaBilgileri[4], kampanyaBilgileri[6], musteriKodu);
                    stokAcilisFiyati2 = stokAcilisFiyati;

                    stokAcialisFiyati = stokAcilisFiyati;
                    stokAcialisFiyati2 = stokAcilisFiyati;
                    iadeFiyati = stokAcilisFiyati;
                    dovizKuru = float.Parse(dovizBilgileri[1]);
                    // kdvTutari is price times quantity and kdv is tax on that amount; kdvorani is
                    // their sum. indTutari is the index 7 percentage of the amount, and
                    // satiriskontoftr is the amount after it. indorani is tax on that net, and
                    // dekontyuz is the net plus tax.
                    kdvTutari = stokAcialisFiyati * stokMiktari;
                    kdv = kdvTutari * (kampanyaKdvOrani / 100);
                    kdvorani = kdvTutari + kdv;
                    indTutari = kdvTutari * (float.Parse(kampanyaBilgileri[7]) / 100);
                    satiriskontoftr = kdvTutari - indTutari;
                    indorani = satiriskontoftr * (kampanyaKdvOrani / 100);
                    // With a price of 10, a quantity of 4, 18% tax and a 100% discount: the amount
                    // is 40, tax 7.2, gross 47.2, discount 40, net 0, and the line total is 0.
                    dekontyuz = satiriskontoftr + indorani;
                    // The currency amount here is the line total multiplied by the rate in
                    // dovizBilgileri[1].
                    dvztutari = dekontyuz * dovizKuru;

                    // Despite its name, strSql is a semicolon-joined text built from the campaign
                    // id, the line number and array entries 0 to 2. It is passed into the line
                    // record and is not run as a query here.
                    String strSql = "KAMPANYALI URUN : " + id + ";" + siraNo + ";" + kampanyaBilgileri[0] + ";" + kampanyaBilgileri[1] + ";" + kampanyaBilgileri[2];

                    // aktarimID keeps the counter value before the increment below. The new line
                    // is numbered with the incremented value: for example, with idNo at 7,
                    // aktarimID is 7 and the line gets 8.
                    aktarimID = idNo;
                    SqlCeConnection ceConnKampanya = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    try
                    {
                        ceConnKampanya.Open();
                        // Marks the triggering line in the stored STOKHAR table with KAMPANYAID
                        // -1. Any failure is ignored, so the in-memory mark and the new line are
                        // still made.
                        SqlCeCommand sqlCeKampanya = new SqlCeCommand("UPDATE STOKHAR SET KAMPANYAID='-1' WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade AND SIRANO=@siraNo", ceConnKampanya);
                        sqlCeKampanya.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                        sqlCeKampanya.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                        sqlCeKampanya.Parameters.AddWithValue("@tipi", tipi ?? "");
                        sqlCeKampanya.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                        sqlCeKampanya.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                        sqlCeKampanya.Parameters.AddWithValue("@siraNo", siraNo ?? "");
                        sqlCeKampanya.ExecuteNonQuery();
                    }
                    catch
                    {
                    }
                    finally
                    {
                        ceConnKampanya.Close();
                    }
                    // Only the first in-memory row with the matching line number is marked.
                    foreach (DataRow dr in ds.Tables["STOKHAR"].Rows)
                    {
                        if (dr["SIRANO"].ToString() == siraNo)
                        {
                            dr["KAMPANYAID"] = -1;
                            break;
                        }
                    }
                    // AcceptChanges marks every row in the in-memory STOKHAR table as unchanged,
                    // not just the row marked here.
                    ds.Tables["STOKHAR"].AcceptChanges();
                    idNo++;
                    
                    // Appends the campaign line with the computed quantity and amounts, the
                    // campaign id, the form's depot and the saved counter value.
                    evrakDetayKaydetDataTable_Kampanya(dataTableSatirID, "STOK", evrakSeri, evrakSira, kampanyaBilgileri[4], clsStok.stokKartindanBul(kampanyaBilgileri[4], "STOKADI"), musteriKodu, dtpIslemTarihi.Value, dtpSevkiyatTarihi.Value, dtpVadeTarihi.Value, stokMiktari, stokAcialisFiyati, stokAcialisFiyati2, kampanyaBilgileri[6], float.Parse(kampanyaBilgileri[7]), 0, 0, 0, 0, cmbDepoKodu.Text, cmbDepoKodu.Text, frmGiris.plasiyerKodu, idNo, tipi, stokghGcTipi, iadeFiyati, kampanyaKdvOrani, satiriskontoftr, indorani, dekontyuz, kdvTutari, kdv, kdvorani, strSql, irsaliyeBugun[0], irsaliyeBugun[1], DateTime.Parse(irsaliyeBugun[2]), anaDovizCinsi, dovizKuru, dvztutari, cmbOzelKodKodu.Text, "", false, true, false, indTutari, 0, 0, 0, 0, indTutari, DateTime.Now, DateTime.Now, false, true, kampanyaBilgileri[4], false, false, false, 0, cmbOdemeTipi.Text, id, normalIade, stokAcilisFiyati, stokAcilisFiyati2, satiriskontoftr, indorani, dekontyuz, musteriAdresKodu, float.Parse(kampanyaBilgileri[5]), kampanyaBilgileri[6], false, "INSERT",aktarimID);
                }
            }
        }
    }
}
