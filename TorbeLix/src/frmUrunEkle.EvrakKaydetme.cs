/*
 * Saves the document being edited on this form once it passes the plasiyer discount rules, the
 * risk limit and a non-empty basket check. Existing detail rows for the same series, number, type
 * and return mode are deleted first, and for FATURA or IRSALIYE their quantities go back through
 * the vehicle stock helpers. Rows from the STOKHAR and STOKHAR_KAMPANYA tables of ds are then
 * written again while per-rate KDV and discount totals accumulate. Those totals drive three
 * cascading general discounts and a scaling ratio that feed the master record, the current-account
 * entries for invoices and the visit log.
 */
using System;

namespace TorbeLix
{
    public partial class frmUrunEkle : System.Windows.Forms.Form
    {
        /// <summary>
        /// Runs the checks in a fixed order: the three discount rule sets, then the risk limit,
        /// then the basket row count; only the last path writes anything to the database.
        /// </summary>
        private void btnEvrakKaydet_Click_1(object sender, System.EventArgs e)
        {
            // Rule set 1 applies only when it is switched on (iskontoZorunlu == 1), the sale is
            // SATIS and NORMAL, no plasiyer discount has been applied yet, and the payment type
            // equals the rule's iskontoSarti. For example, a general total of 300 plus a balance
            // of 100 gives 400, which is below a limit of 500, so the save is replaced by a tab
            // switch.
            if (PlasiyerBilgileri.iskontoZorunlu == 1 && float.Parse(((System.Windows.Forms.Control) this.txtGenelToplam).Text) + EvrakBilgileri.bakiye < PlasiyerBilgileri.iskontoBakiyeLimiti && !this.plasiyerIskontosuUygulandimi && PlasiyerBilgileri.iskontoSarti == EvrakBilgileri.odemeTipi && !this.plasiyerIskontosuUygulandimi && this.alisSatisTipi == "SATIS" && this.normalIade == "NORMAL")
            {
                // Moving tcToplam to page 1 is the only action on this path: nothing is saved, the
                // button stays enabled and the cursor is unchanged.
                this.tcToplam.SelectedIndex = 1;
            }
            else if (PlasiyerBilgileri.iskontoZorunlu2 == 1 && float.Parse(((System.Windows.Forms.Control) this.txtGenelToplam).Text) + EvrakBilgileri.bakiye < PlasiyerBilgileri.iskontoBakiyeLimiti2 && !this.plasiyerIskontosuUygulandimi && PlasiyerBilgileri.iskontoSarti2 == EvrakBilgileri.odemeTipi && !this.plasiyerIskontosuUygulandimi && this.alisSatisTipi == "SATIS" && this.normalIade == "NORMAL")
            {
                // Rule set 2 uses the same test with its own flag, limit and payment condition,
                // and it is checked only when rule set 1 did not match.
                this.tcToplam.SelectedIndex = 1;
            }
            else if (PlasiyerBilgileri.iskontoZorunlu3 == 1 && float.Parse(((System.Windows.Forms.Control) this.txtGenelToplam).Text) + EvrakBilgileri.bakiye < PlasiyerBilgileri.iskontoBakiyeLimiti3 && !this.plasiyerIskontosuUygulandimi && PlasiyerBilgileri.iskontoSarti3 == EvrakBilgileri.odemeTipi && !this.plasiyerIskontosuUygulandimi && this.alisSatisTipi == "SATIS" && this.normalIade == "NORMAL")
            {
                // Rule set 3 is the last discount test. If it also fails, control falls through to
                // the save path.
                this.tcToplam.SelectedIndex = 1;
            }
            else
            {
                ((System.Windows.Forms.Control) this.btnEvrakKaydet).Enabled = false;
                // The button is disabled and the wait cursor shown before any work starts. The
                // risk, error and completion paths below restore both.
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                // A riskSiniri of zero turns the risk check off. Otherwise the form total plus the
                // current balance must not exceed it: with a limit of 1000, a total of 400 and a
                // balance of 700, the sum 1100 blocks the save.
                if (EvrakBilgileri.riskSiniri != 0.0f && float.Parse(((System.Windows.Forms.Control) this.txtGenelToplam).Text) + EvrakBilgileri.bakiye > EvrakBilgileri.riskSiniri)
                {
                    // A Yes answer moves tcUrun to page 4 and a No answer only shows an error
                    // message. In both cases the document is left unsaved.
                    if (System.Windows.Forms.MessageBox.Show("Yaptığınız işlemi tamamlayabilmek için önce tahsilat almanız gerekiyor!\nTahsilat almak istermisiniz?", "", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                        this.tcUrun.SelectedIndex = 4;
                    else
                        System.Windows.Forms.MessageBox.Show("Satışa izin verilemiyor!\nRisk limiti yetersiz. \nLütfen kaydetmeden önce ürün silmeyi veya tahsilat almayı deneyin", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    ((System.Windows.Forms.Control) this.btnEvrakKaydet).Enabled = true;
                }
                else
                {
                    // Without visible basket rows the method skips all database work and goes
                    // straight to the error message and the UI reset below.
                    if (this.dgSepet.VisibleRowCount > 0)
                    {
                        // Stays empty unless a separate shipping customer is found below; it is
                        // cleared again when that customer equals the document's own customer.
                        string sevkMusteriKodu = "";
                        // Passed empty to both the master saves and karmaKoliAc.
                        string evrakAciklama = "";
                        // Set below to "A" or "B" from the buy/sell type and the return mode.
                        string masterTipi = "";
                        int adresNo = 0;
                        // ekAlan stays zero and is passed as-is to both master saves.
                        int ekAlan = 0;
                        // Counted in both row loops, but the value the master saves receive is
                        // reassigned from clsEvrakTek.kalemAdedi after the loops.
                        int kalemSayisi = 0;
                        // Set to 1 only for FATURA documents before the first master save.
                        int faturaMi = 0;
                        int zamanDamgasi = 0;
                        // Sum of the five per-row discount amounts (ISKONTO1..4TUTAR and
                        // ISKONTOMTUTAR) over the counted rows, in both tables.
                        float satirIskontoToplami = 0.0f;
                        // digerIskonto stays zero and is passed to both master saves.
                        float digerIskonto = 0.0f;
                        float iskontosuzAraToplam = 0.0f;
                        float iskontosuzKdvToplami = 0.0f;
                        // The five KDV buckets follow frmGiris.kdvOrani1..5 in order. A row whose
                        // rate matches none of them adds to no bucket.
                        float kdvToplami1 = 0.0f;
                        float kdvToplami2 = 0.0f;
                        float kdvToplami3 = 0.0f;
                        float kdvToplami4 = 0.0f;
                        float kdvToplami5 = 0.0f;

                        // One timestamp is taken before any writes and passed to every detail row,
                        // to the current-account entries and to the master records.
                        zamanDamgasi = clsIslemler.timeStamp(DateTime.Now);
                        // If reading the shipping customer or address from EvrakBilgileri throws,
                        // the document's own customer and address 0 are used instead.
                        try
                        {
                            sevkMusteriKodu = EvrakBilgileri.sevkMusteriKodu;
                            adresNo = EvrakBilgileri.adresNo;
                        }
                        catch
                        {
                            sevkMusteriKodu = this.musteriKodu;
                            adresNo = 0;
                        }

                        // The connection serves only the read of the existing detail rows. The
                        // deletes and stock updates inside the loop go through other helpers.
                        System.Data.SqlServerCe.SqlCeConnection sqlCeConnection = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
                        try
                        {
                            sqlCeConnection.Open();
                            // Selects the detail rows already stored for this document under the
                            // same series, number, buy/sell type, document type and return mode,
                            // so that saving again replaces them instead of adding to them. Null
                            // fields are bound as empty strings.
                            System.Data.SqlServerCe.SqlCeCommand sqlCeCommand = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM " + this.tabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade", sqlCeConnection);
                            sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.evrakSeri ?? "");
                            sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.evrakSira ?? "");
                            sqlCeCommand.Parameters.AddWithValue("@tipi", this.alisSatisTipi ?? "");
                            sqlCeCommand.Parameters.AddWithValue("@evrakTipi", this.evrakTipi ?? "");
                            sqlCeCommand.Parameters.AddWithValue("@normalIade", this.normalIade ?? "");
                            System.Data.SqlServerCe.SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                            while (sqlCeDataReader.Read())
                            {
                                // Each old detail row is removed by its ID before the basket rows
                                // are written back below.
                                clsIslemler.sqlCalistir("DELETE FROM " + this.tabloDetay + " WHERE ID='" + sqlCeDataReader["ID"].ToString() + "'", false);
                                // Only FATURA and IRSALIYE rows moved vehicle stock, so only their
                                // quantities are reversed here.
                                if (this.evrakTipi == "FATURA" || this.evrakTipi == "IRSALIYE")
                                {
                                    double yeniStokMiktari = 0.0;
                                    // A sale had taken stock out, so its MIKTAR is added back to
                                    // the current vehicle stock; for other types it is subtracted.
                                    // For example, a current stock of 20 and a SATIS row of 5 give
                                    // 25.
                                    if (this.alisSatisTipi == "SATIS")
                                        yeniStokMiktari = TorbeLix.clsEvraklar.aracStokMiktari(sqlCeDataReader["STOKKODU"].ToString(), sqlCeDataReader["DEPOKODU"].ToString()) + double.Parse(sqlCeDataReader["MIKTAR"].ToString());
                                    else
                                        yeniStokMiktari = TorbeLix.clsEvraklar.aracStokMiktari(sqlCeDataReader["STOKKODU"].ToString(), sqlCeDataReader["DEPOKODU"].ToString()) - double.Parse(sqlCeDataReader["MIKTAR"].ToString());
                                    // The new stock figure is written with the row's stock code
                                    // and depot, its BIREBIR value and the same MIKTAR in three of
                                    // the quantity slots.
                                    TorbeLix.clsEvrakTek.aracStokgundanDusYadaEkle(sqlCeDataReader["STOKKODU"].ToString(), yeniStokMiktari, sqlCeDataReader["DEPOKODU"].ToString(), sqlCeDataReader["BIREBIR"].ToString(), this.normalIade, this.alisSatisTipi, double.Parse(sqlCeDataReader["MIKTAR"].ToString()), double.Parse(sqlCeDataReader["MIKTAR"].ToString()), false, double.Parse(sqlCeDataReader["MIKTAR"].ToString()), this.evrakTipi);
                                }
                            }
                            // The reader and connection are closed only after the last old row has
                            // been handled.
                            sqlCeDataReader.Close();
                            sqlCeConnection.Close();
                        }
                        catch (Exception ex)
                        {
                            // Any failure while reading, deleting or restoring stock ends the
                            // method here, after resetting the UI. Rows already deleted in earlier
                            // iterations stay deleted.
                            sqlCeConnection.Close();
                            System.Windows.Forms.MessageBox.Show(ex.Message, "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                            ((System.Windows.Forms.Control) this.btnEvrakKaydet).Enabled = true;
                            return;
                        }
                        // The shipping customer is stored only when it differs from the document's
                        // customer; otherwise an empty value is written.
                        if (this.musteriKodu == sevkMusteriKodu)
                            sevkMusteriKodu = "";
                        // First pass over the ordinary basket rows: it adds to the document totals
                        // and writes each row back to tabloDetay.
                        foreach (System.Data.DataRow row in (System.Data.InternalDataCollectionBase) this.ds.Tables["STOKHAR"].Rows)
                        {
                            // Rows whose STOKKODU is "0" are left out of the totals and the count,
                            // but they are still saved by the call below.
                            if (row["STOKKODU"].ToString() != "0")
                            {
                                iskontosuzAraToplam += float.Parse(row["ISKONTOSUZARATOPLAM"].ToString());
                                // Rates are compared as strings. If KDVORANI reads "18" and
                                // kdvOrani2.ToString() is also "18", that row's KDVTOPLAMI goes
                                // into bucket 2.
                                kdvToplami1 += row["KDVORANI"].ToString() == frmGiris.kdvOrani1.ToString() ? float.Parse(row["KDVTOPLAMI"].ToString()) : 0.0f;
                                kdvToplami2 += row["KDVORANI"].ToString() == frmGiris.kdvOrani2.ToString() ? float.Parse(row["KDVTOPLAMI"].ToString()) : 0.0f;
                                kdvToplami3 += row["KDVORANI"].ToString() == frmGiris.kdvOrani3.ToString() ? float.Parse(row["KDVTOPLAMI"].ToString()) : 0.0f;
                                kdvToplami4 += row["KDVORANI"].ToString() == frmGiris.kdvOrani4.ToString() ? float.Parse(row["KDVTOPLAMI"].ToString()) : 0.0f;
                                kdvToplami5 += row["KDVORANI"].ToString() == frmGiris.kdvOrani5.ToString() ? float.Parse(row["KDVTOPLAMI"].ToString()) : 0.0f;
                                iskontosuzKdvToplami += float.Parse(row["ISKONTOSUZKDVTOPLAMI"].ToString());
                                // The five per-row discount amounts are added together, so the sum
                                // later subtracted from the undiscounted subtotal covers all of
                                // them.
                                satirIskontoToplami += float.Parse(row["ISKONTO1TUTAR"].ToString()) + float.Parse(row["ISKONTO2TUTAR"].ToString()) + float.Parse(row["ISKONTO3TUTAR"].ToString()) + float.Parse(row["ISKONTO4TUTAR"].ToString()) + float.Parse(row["ISKONTOMTUTAR"].ToString());
                                ++kalemSayisi;
                            }
                            string kampanyaKodu = row["KAMPANYAKODU"].ToString();
                            string iskontoKodu = row["ISKONTOKODU"].ToString();
                            // degerBosIse is given "0" for STOKVADE and BIREBIR, and BIRIMKODU as
                            // the fallback for BIRIMKODU2, before these values are parsed or
                            // passed on.
                            int stokVade = int.Parse(this.clsEvraklar.degerBosIse(row["STOKVADE"].ToString(), "0"));
                            int birebir = int.Parse(this.clsEvraklar.degerBosIse(row["BIREBIR"].ToString(), "0"));
                            string birimKodu2 = this.clsEvraklar.degerBosIse(row["BIRIMKODU2"].ToString(), row["BIRIMKODU"].ToString());
                            // The row is written through the form's own evrakDetayKaydet. MIKTAR
                            // is rounded to frmGiris.miktarVirgulSonrasi digits, FIYAT and
                            // BIRIMFIYAT to fiyatVirgulSonrasi, and the money totals to 2 digits.
                            // The entry and exit depots are both cikisDepoKodu.
                            this.evrakDetayKaydet(this.tabloDetay, row["SATIRTIPI"].ToString(), this.evrakSeri, this.evrakSira, row["STOKKODU"].ToString(), this.musteriKodu, DateTime.Parse(row["TARIH"].ToString()), DateTime.Parse(row["TESLIMTARIHI"].ToString()), DateTime.Parse(row["ODEMETARIHI"].ToString()), System.Math.Round(double.Parse(row["MIKTAR"].ToString()), frmGiris.miktarVirgulSonrasi), System.Math.Round(double.Parse(row["FIYAT"].ToString()), frmGiris.fiyatVirgulSonrasi), System.Math.Round(double.Parse(row["BIRIMFIYAT"].ToString()), frmGiris.fiyatVirgulSonrasi), row["BIRIMKODU"].ToString(), float.Parse(row["ISKONTO1"].ToString()), float.Parse(row["ISKONTO2"].ToString()), float.Parse(row["ISKONTO3"].ToString()), float.Parse(row["ISKONTO4"].ToString()), float.Parse(row["ISKONTOM"].ToString()), EvrakBilgileri.cikisDepoKodu, EvrakBilgileri.cikisDepoKodu, frmGiris.plasiyerKodu, int.Parse(row["SIRANO"].ToString()), this.alisSatisTipi, row["GIRISCIKISTIPI"].ToString(), float.Parse(row["IADEFIYAT"].ToString()), float.Parse(row["KDVORANI"].ToString()), System.Math.Round(double.Parse(row["ARATOPLAM"].ToString()), 2), System.Math.Round(double.Parse(row["KDVTOPLAMI"].ToString()), 2), System.Math.Round(double.Parse(row["GENELTOPLAM"].ToString()), 2), System.Math.Round(double.Parse(row["ISKONTOSUZARATOPLAM"].ToString()), 2), System.Math.Round(double.Parse(row["ISKONTOSUZKDVTOPLAMI"].ToString()), 2), System.Math.Round(double.Parse(row["ISKONTOSUZGENELTOPLAM"].ToString()), 2), row["ACIKLAMA"].ToString(), row["IRSALIYESERI"].ToString(), row["IRSALIYENO"].ToString(), DateTime.Parse(row["IRSALIYETARIHI"].ToString()), row["DOVIZTIPI"].ToString(), float.Parse(row["DOVIZKURU"].ToString()), System.Math.Round(double.Parse(row["DOVIZTUTARI"].ToString()), 2), EvrakBilgileri.musteriOzelKodu, "", false, true, false, float.Parse(row["ISKONTO1TUTAR"].ToString()), float.Parse(row["ISKONTO2TUTAR"].ToString()), float.Parse(row["ISKONTO3TUTAR"].ToString()), float.Parse(row["ISKONTO4TUTAR"].ToString()), float.Parse(row["ISKONTOMTUTAR"].ToString()), float.Parse(row["ISKONTOTOPLAMI"].ToString()), DateTime.Now, DateTime.Now, true, true, row["STOKKODU"].ToString(), false, false, false, 0, EvrakBilgileri.odemeTipi, int.Parse(row["KAMPANYAID"].ToString()), this.normalIade, float.Parse(row["AKTARILACAKFIYAT"].ToString()), float.Parse(row["AKTARILACAKBIRIMFIYAT"].ToString()), float.Parse(row["ARATOPLAM"].ToString()), float.Parse(row["KDVTOPLAMI"].ToString()), float.Parse(row["GENELTOPLAM"].ToString()), sevkMusteriKodu, zamanDamgasi, float.Parse(row["MIKTAR2"].ToString()), row["BIRIMTIPI"].ToString(), kampanyaKodu, iskontoKodu, stokVade, row["STOKADI"].ToString(), birebir, birimKodu2);
                            // A row with a KARMAKOLIKODU is also opened as a mixed parcel through
                            // karmaKoliAc, with PlasiyerBilgileri.plasiyerCikisDepo as its depot.
                            if (row["KARMAKOLIKODU"].ToString() != "")
                            {
                                string koliTipi = "KOLI";
                                bool kdvDahil = EvrakBilgileri.kdvDahilmi;
                                // The parcel amount is AKTARILACAKFIYAT times MIKTAR; for example,
                                // 12.5 × 4 = 50. The series and number are passed again, both
                                // separately and joined without a separator.
                                this.clsEvraklar.karmaKoliAc(row["SATIRTIPI"].ToString(), this.evrakSeri, this.evrakSira, this.musteriKodu, PlasiyerBilgileri.plasiyerCikisDepo, frmGiris.plasiyerKodu, int.Parse(row["SIRANO"].ToString()), float.Parse(row["GENELTOPLAM"].ToString()), this.girisCikisTipi, this.alisSatisTipi, row["DOVIZTIPI"].ToString(), float.Parse(row["DOVIZKURU"].ToString()), float.Parse(row["DOVIZTUTARI"].ToString()), 0, "", row["STOKKODU"].ToString(), row["STOKADI"].ToString(), row["BIRIMKODU"].ToString(), float.Parse(row["MIKTAR"].ToString()), float.Parse(row["FIYAT"].ToString()), float.Parse(row["BIRIMFIYAT"].ToString()), float.Parse(row["AKTARILACAKFIYAT"].ToString()) * float.Parse(row["MIKTAR"].ToString()), float.Parse(row["ISKONTO1"].ToString()), float.Parse(row["ISKONTO2"].ToString()), float.Parse(row["ISKONTO3"].ToString()), float.Parse(row["ISKONTO4"].ToString()), float.Parse(row["ISKONTOM"].ToString()), DateTime.Parse(row["TARIH"].ToString()), DateTime.Parse(row["TESLIMTARIHI"].ToString()), float.Parse(row["ISKONTO1TUTAR"].ToString()), float.Parse(row["ISKONTO2TUTAR"].ToString()), float.Parse(row["ISKONTO3TUTAR"].ToString()), float.Parse(row["ISKONTO4TUTAR"].ToString()), float.Parse(row["ISKONTOMTUTAR"].ToString()), float.Parse(row["KDVTOPLAMI"].ToString()), float.Parse(row["ISKONTOTOPLAMI"].ToString()), float.Parse(row["ARATOPLAM"].ToString()), float.Parse(row["KDVORANI"].ToString()), this.evrakSeri, this.evrakSira, DateTime.Parse(row["IRSALIYETARIHI"].ToString()), this.evrakTipi, "", kdvDahil, this.evrakSeri + this.evrakSira, DateTime.Parse(row["ODEMETARIHI"].ToString()), PlasiyerBilgileri.plasiyerCikisDepo, 0.0f, evrakAciklama, "", false, false, false, true, row["STOKKODU"].ToString(), false, false, 0, this.tabloDetay, this.tabloMaster, EvrakBilgileri.odemeTipi, this.normalIade, koliTipi, 0.0f, stokVade);
                            }
                        }
                        // Second pass over the STOKHAR_KAMPANYA rows. It adds to the same totals
                        // and count as the first pass, so the master totals cover both tables.
                        foreach (System.Data.DataRow row in (System.Data.InternalDataCollectionBase) this.ds.Tables["STOKHAR_KAMPANYA"].Rows)
                        {
                            // STOKVADE is read before the STOKKODU test, so the karmaKoliAc call
                            // below gets it even for rows with code "0".
                            int stokVade = int.Parse(this.clsEvraklar.degerBosIse(row["STOKVADE"].ToString(), "0"));
                            if (row["STOKKODU"].ToString() != "0")
                            {
                                iskontosuzAraToplam += float.Parse(row["ISKONTOSUZARATOPLAM"].ToString());
                                kdvToplami1 += row["KDVORANI"].ToString() == frmGiris.kdvOrani1.ToString() ? float.Parse(row["KDVTOPLAMI"].ToString()) : 0.0f;
                                kdvToplami2 += row["KDVORANI"].ToString() == frmGiris.kdvOrani2.ToString() ? float.Parse(row["KDVTOPLAMI"].ToString()) : 0.0f;
                                kdvToplami3 += row["KDVORANI"].ToString() == frmGiris.kdvOrani3.ToString() ? float.Parse(row["KDVTOPLAMI"].ToString()) : 0.0f;
                                kdvToplami4 += row["KDVORANI"].ToString() == frmGiris.kdvOrani4.ToString() ? float.Parse(row["KDVTOPLAMI"].ToString()) : 0.0f;
                                kdvToplami5 += row["KDVORANI"].ToString() == frmGiris.kdvOrani5.ToString() ? float.Parse(row["KDVTOPLAMI"].ToString()) : 0.0f;
                                iskontosuzKdvToplami += float.Parse(row["ISKONTOSUZKDVTOPLAMI"].ToString());
                                satirIskontoToplami += float.Parse(row["ISKONTO1TUTAR"].ToString()) + float.Parse(row["ISKONTO2TUTAR"].ToString()) + float.Parse(row["ISKONTO3TUTAR"].ToString()) + float.Parse(row["ISKONTO4TUTAR"].ToString()) + float.Parse(row["ISKONTOMTUTAR"].ToString());
                                ++kalemSayisi;
                            }
                            string koliTipi = "KOLI";
                            // Unlike the first pass, these rows are written by the static
                            // clsEvrakTek.evrakDetayKaydet without rounding. It receives the
                            // document type, koliTipi "KOLI", BAGLISATIRID and HAREKETOZELKODU.
                            clsEvrakTek.evrakDetayKaydet(this.tabloDetay, this.evrakTipi, row["SATIRTIPI"].ToString(), this.evrakSeri, this.evrakSira, row["STOKKODU"].ToString(), this.musteriKodu, DateTime.Parse(row["TARIH"].ToString()), DateTime.Parse(row["TESLIMTARIHI"].ToString()), DateTime.Parse(row["ODEMETARIHI"].ToString()), float.Parse(row["MIKTAR"].ToString()), float.Parse(row["FIYAT"].ToString()), float.Parse(row["BIRIMFIYAT"].ToString()), row["BIRIMKODU"].ToString(), float.Parse(row["ISKONTO1"].ToString()), float.Parse(row["ISKONTO2"].ToString()), float.Parse(row["ISKONTO3"].ToString()), float.Parse(row["ISKONTO4"].ToString()), float.Parse(row["ISKONTOM"].ToString()), EvrakBilgileri.cikisDepoKodu, EvrakBilgileri.cikisDepoKodu, frmGiris.plasiyerKodu, int.Parse(row["SIRANO"].ToString()), this.alisSatisTipi, row["GIRISCIKISTIPI"].ToString(), float.Parse(row["IADEFIYAT"].ToString()), float.Parse(row["KDVORANI"].ToString()), float.Parse(row["ARATOPLAM"].ToString()), float.Parse(row["KDVTOPLAMI"].ToString()), float.Parse(row["GENELTOPLAM"].ToString()), float.Parse(row["ISKONTOSUZARATOPLAM"].ToString()), float.Parse(row["ISKONTOSUZKDVTOPLAMI"].ToString()), float.Parse(row["ISKONTOSUZGENELTOPLAM"].ToString()), row["ACIKLAMA"].ToString(), row["IRSALIYESERI"].ToString(), row["IRSALIYENO"].ToString(), DateTime.Parse(row["IRSALIYETARIHI"].ToString()), row["DOVIZTIPI"].ToString(), float.Parse(row["DOVIZKURU"].ToString()), float.Parse(row["DOVIZTUTARI"].ToString()), EvrakBilgileri.musteriOzelKodu, "", false, true, false, float.Parse(row["ISKONTO1TUTAR"].ToString()), float.Parse(row["ISKONTO2TUTAR"].ToString()), float.Parse(row["ISKONTO3TUTAR"].ToString()), float.Parse(row["ISKONTO4TUTAR"].ToString()), float.Parse(row["ISKONTOMTUTAR"].ToString()), float.Parse(row["ISKONTOTOPLAMI"].ToString()), DateTime.Now, DateTime.Now, true, true, row["STOKKODU"].ToString(), false, false, false, 0, EvrakBilgileri.odemeTipi, int.Parse(row["KAMPANYAID"].ToString()), this.normalIade, float.Parse(row["AKTARILACAKFIYAT"].ToString()), float.Parse(row["AKTARILACAKBIRIMFIYAT"].ToString()), float.Parse(row["ARATOPLAM"].ToString()), float.Parse(row["KDVTOPLAMI"].ToString()), float.Parse(row["GENELTOPLAM"].ToString()), sevkMusteriKodu, zamanDamgasi, float.Parse(row["MIKTAR2"].ToString()), koliTipi, int.Parse(row["BAGLISATIRID"].ToString()), row["HAREKETOZELKODU"].ToString(), "", row["STOKADI"].ToString());
                            // Mixed-parcel handling for these rows is the same as in the first
                            // pass.
                            if (row["KARMAKOLIKODU"].ToString() != "")
                            {
                                koliTipi = "KOLI";
                                bool kdvDahil = EvrakBilgileri.kdvDahilmi;
                                this.clsEvraklar.karmaKoliAc(row["SATIRTIPI"].ToString(), this.evrakSeri, this.evrakSira, this.musteriKodu, PlasiyerBilgileri.plasiyerCikisDepo, frmGiris.plasiyerKodu, int.Parse(row["SIRANO"].ToString()), float.Parse(row["GENELTOPLAM"].ToString()), this.girisCikisTipi, this.alisSatisTipi, row["DOVIZTIPI"].ToString(), float.Parse(row["DOVIZKURU"].ToString()), float.Parse(row["DOVIZTUTARI"].ToString()), 0, "", row["STOKKODU"].ToString(), row["STOKADI"].ToString(), row["BIRIMKODU"].ToString(), float.Parse(row["MIKTAR"].ToString()), float.Parse(row["FIYAT"].ToString()), float.Parse(row["BIRIMFIYAT"].ToString()), float.Parse(row["AKTARILACAKFIYAT"].ToString()) * float.Parse(row["MIKTAR"].ToString()), float.Parse(row["ISKONTO1"].ToString()), float.Parse(row["ISKONTO2"].ToString()), float.Parse(row["ISKONTO3"].ToString()), float.Parse(row["ISKONTO4"].ToString()), float.Parse(row["ISKONTOM"].ToString()), DateTime.Parse(row["TARIH"].ToString()), DateTime.Parse(row["TESLIMTARIHI"].ToString()), float.Parse(row["ISKONTO1TUTAR"].ToString()), float.Parse(row["ISKONTO2TUTAR"].ToString()), float.Parse(row["ISKONTO3TUTAR"].ToString()), float.Parse(row["ISKONTO4TUTAR"].ToString()), float.Parse(row["ISKONTOMTUTAR"].ToString()), float.Parse(row["KDVTOPLAMI"].ToString()), float.Parse(row["ISKONTOTOPLAMI"].ToString()), float.Parse(row["ARATOPLAM"].ToString()), float.Parse(row["KDVORANI"].ToString()), this.evrakSeri, this.evrakSira, DateTime.Parse(row["IRSALIYETARIHI"].ToString()), this.evrakTipi, "", kdvDahil, this.evrakSeri + this.evrakSira, DateTime.Parse(row["ODEMETARIHI"].ToString()), PlasiyerBilgileri.plasiyerCikisDepo, 0.0f, evrakAciklama, "", false, false, false, true, row["STOKKODU"].ToString(), false, false, 0, this.tabloDetay, this.tabloMaster, EvrakBilgileri.odemeTipi, this.normalIade, koliTipi, 0.0f, stokVade);
                            }
                        }

                        // The three general discount percentages are read from the form's text
                        // boxes; text that does not parse as a number throws at this point.
                        float genelIskontoYuzde1 = float.Parse(((System.Windows.Forms.Control) this.txtGenelIskontoYuzde1).Text);
                        float genelIskontoYuzde2 = float.Parse(((System.Windows.Forms.Control) this.txtGenelIskontoYuzde2).Text);
                        float genelIskontoYuzde3 = float.Parse(((System.Windows.Forms.Control) this.txtGenelIskontoYuzde3).Text);
                        // The base for the first general discount is the undiscounted subtotal
                        // minus all per-row discounts, read through _float.Parse.
                        float iskontoMatrahi = _float.Parse((iskontosuzAraToplam - satirIskontoToplami));
                        // The discounts cascade, each applied to what the previous one left. With
                        // a base of 900 and rates of 10, 5 and 0: tutar1 is 90, base 2 is 810,
                        // tutar2 is 40.5, base 3 is 769.5, tutar3 is 0, and the total is 130.5.
                        float genelIskontoTutar1 = iskontoMatrahi * genelIskontoYuzde1 / 100f;
                        float iskontoMatrahi2 = iskontoMatrahi - genelIskontoTutar1;
                        float genelIskontoTutar2 = iskontoMatrahi2 * genelIskontoYuzde2 / 100f;
                        float iskontoMatrahi3 = iskontoMatrahi2 - genelIskontoTutar2;
                        float genelIskontoTutar3 = iskontoMatrahi3 * genelIskontoYuzde3 / 100f;
                        float genelIskontoToplami = genelIskontoTutar1 + genelIskontoTutar2 + genelIskontoTutar3;
                        // The total KDV is the sum of the five buckets, so KDV from rows whose
                        // rate matched no bucket is not included.
                        float kdvToplami = kdvToplami1 + kdvToplami2 + kdvToplami3 + kdvToplami4 + kdvToplami5;
                        float araToplam = iskontosuzAraToplam - satirIskontoToplami;
                        // The undiscounted grand total adds the undiscounted subtotal and the
                        // undiscounted KDV, ignoring every discount.
                        float iskontosuzGenelToplam = iskontosuzAraToplam + iskontosuzKdvToplami;
                        float genelToplam = araToplam + kdvToplami;
                        // The subtotal after general discounts. In the example, 900 minus 130.5 is
                        // 769.5.
                        float iskontoluAraToplam = araToplam - genelIskontoToplami;
                        // oran is the share of the subtotal that survives the general discounts,
                        // here 769.5 / 900 = 0.855. KDV and the grand total are scaled by it
                        // instead of being recalculated per row.
                        float oran = iskontoluAraToplam / araToplam;
                        // When both values are zero, the float division 0/0 would give NaN.
                        // Forcing oran to 1 keeps the scaled totals equal to the unscaled ones
                        // (all zero).
                        if ((double) iskontoluAraToplam == 0.0 && (double) araToplam == 0.0)
                            oran = 1f;
                        // For example, 162 of KDV scaled by 0.855 becomes 138.51. The same factor
                        // is applied below to the grand total and to each of the five buckets.
                        float oranliKdvToplami = kdvToplami * oran;
                        float oranliGenelToplam = genelToplam * oran;
                        float oranliKdv1 = kdvToplami1 * oran;
                        float oranliKdv2 = kdvToplami2 * oran;
                        float oranliKdv3 = kdvToplami3 * oran;
                        float oranliKdv4 = kdvToplami4 * oran;
                        float oranliKdv5 = kdvToplami5 * oran;

                        // Both extra codes are passed as "0" to each current-account entry.
                        string ekKod1 = "0";
                        string ekKod2 = "0";
                        // ALIS NORMAL and SATIS returns map to "A", while SATIS NORMAL and ALIS
                        // returns map to "B". The flipped value is used for the payment entries
                        // below.
                        if (this.alisSatisTipi == "ALIS")
                            masterTipi = this.normalIade == "NORMAL" ? "A" : "B";
                        else
                            masterTipi = this.normalIade == "NORMAL" ? "B" : "A";
                        // The line count given to the master records comes from the detail table
                        // via kalemAdedi, after the rows above have been written.
                        kalemSayisi = TorbeLix.clsEvrakTek.kalemAdedi(this.tabloDetay, this.evrakSeri, this.evrakSira, this.alisSatisTipi, this.girisCikisTipi, this.normalIade, this.evrakTipi);
                        if (this.evrakTipi == "FATURA")
                        {
                            faturaMi = 1;
                            // A FATURA is also saved as a master in IRSALIYEMASTER, linked to
                            // STOKHAR, before the regular master save below. Its date joins
                            // EvrakBilgileri.tarih with the current clock time through a formatted
                            // string that is parsed back.
                            this.evrakMasterKaydet("IRSALIYEMASTER", "STOKHAR", this.evrakSeri, this.evrakSira, this.alisSatisTipi, masterTipi, this.evrakTipi, 0.0f, this.musteriKodu, this.normalIade, iskontosuzAraToplam, iskontosuzKdvToplami, iskontosuzGenelToplam, araToplam, kdvToplami, genelToplam, iskontoluAraToplam, oranliKdvToplami, oranliGenelToplam, float.Parse(((System.Windows.Forms.Control) this.txtGenelIskontoYuzde1).Text), float.Parse(((System.Windows.Forms.Control) this.txtGenelIskontoYuzde2).Text), float.Parse(((System.Windows.Forms.Control) this.txtGenelIskontoYuzde3).Text), genelIskontoTutar1, genelIskontoTutar2, genelIskontoTutar3, satirIskontoToplami, digerIskonto, genelIskontoToplami, this.dovizBilgileri[0], _float.Parse(this.dovizBilgileri[1]), DateTime.Parse(string.Format("{0:yyyy-MM-dd}", EvrakBilgileri.tarih) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now)), EvrakBilgileri.odemeTarihi, EvrakBilgileri.teslimTarihi, evrakAciklama, oranliKdv1, oranliKdv2, oranliKdv3, oranliKdv4, oranliKdv5, frmGiris.plasiyerKodu, EvrakBilgileri.cikisDepoKodu, EvrakBilgileri.odemeTipi, EvrakBilgileri.musteriOzelKodu, this.irsaliyeBugun[0], this.irsaliyeBugun[1], DateTime.Parse(this.irsaliyeBugun[2]), this.aktarildi, this.iptal, zamanDamgasi, ekAlan, kalemSayisi, faturaMi, sevkMusteriKodu, adresNo, frmGiris.enlem, frmGiris.boylam);
                            // For invoices, the current-account entries put the total in the first
                            // amount slot for NORMAL documents and in the second slot for returns.
                            if (this.normalIade == "NORMAL")
                            {
                                // The document entry is keyed as series "-" number and carries the
                                // document type. The foreign-currency amount is oranliGenelToplam
                                // times the rate in dovizBilgileri[1].
                                TorbeLix.clsEvrakTek.chKaydet(this.musteriKodu, EvrakBilgileri.tarih, EvrakBilgileri.odemeTarihi, this.evrakSeri + "-" + this.evrakSira, this.alisSatisTipi, oranliGenelToplam, 0.0f, 0.0f, masterTipi, 1f, frmGiris.plasiyerKodu, this.dovizBilgileri[0], float.Parse(this.dovizBilgileri[1]), oranliGenelToplam * float.Parse(this.dovizBilgileri[1]), 0, 0, this.evrakSeri, this.evrakSira, "", "", 0, EvrakBilgileri.musteriOzelKodu, "", "", "", "", EvrakBilgileri.odemeTarihi, "", "", 0, this.evrakTipi, ekKod1, ekKod2, this.evrakSeri, this.evrakSira, this.normalIade);
                                // NAKIT and KREDIKARTI payments add an offsetting TAHSILAT entry,
                                // with the amount in the opposite slot and the flipped master
                                // type. It is always marked NORMAL and dated with the document
                                // date instead of the payment date.
                                if (EvrakBilgileri.odemeTipi == "NAKIT" || EvrakBilgileri.odemeTipi == "KREDIKARTI")
                                    TorbeLix.clsEvrakTek.chKaydet(this.musteriKodu, EvrakBilgileri.tarih, EvrakBilgileri.odemeTarihi, this.evrakSeri + "-" + this.evrakSira, EvrakBilgileri.odemeTipi, 0.0f, oranliGenelToplam, 0.0f, masterTipi == "A" ? "B" : "A", 1f, frmGiris.plasiyerKodu, this.dovizBilgileri[0], float.Parse(this.dovizBilgileri[1]), oranliGenelToplam * float.Parse(this.dovizBilgileri[1]), 0, 0, this.evrakSeri, this.evrakSira, "", "", 0, EvrakBilgileri.musteriOzelKodu, "", "", "", "", EvrakBilgileri.tarih, "", "", 0, "TAHSILAT", ekKod1, ekKod2, this.evrakSeri, this.evrakSira, "NORMAL");
                            }
                            else
                            {
                                // For a return, the amount moves to the second slot, and the
                                // offsetting payment entry below uses the first slot.
                                TorbeLix.clsEvrakTek.chKaydet(this.musteriKodu, EvrakBilgileri.tarih, EvrakBilgileri.odemeTarihi, this.evrakSeri + "-" + this.evrakSira, this.alisSatisTipi, 0.0f, oranliGenelToplam, 0.0f, masterTipi, 1f, frmGiris.plasiyerKodu, this.dovizBilgileri[0], float.Parse(this.dovizBilgileri[1]), oranliGenelToplam * float.Parse(this.dovizBilgileri[1]), 0, 0, this.evrakSeri, this.evrakSira, "", "", 0, EvrakBilgileri.musteriOzelKodu, "", "", "", "", EvrakBilgileri.odemeTarihi, "", "", 0, this.evrakTipi, ekKod1, ekKod2, this.evrakSeri, this.evrakSira, this.normalIade);
                                if (EvrakBilgileri.odemeTipi == "NAKIT" || EvrakBilgileri.odemeTipi == "KREDIKARTI")
                                    TorbeLix.clsEvrakTek.chKaydet(this.musteriKodu, EvrakBilgileri.tarih, EvrakBilgileri.odemeTarihi, this.evrakSeri + "-" + this.evrakSira, EvrakBilgileri.odemeTipi, oranliGenelToplam, 0.0f, 0.0f, masterTipi == "A" ? "B" : "A", 1f, frmGiris.plasiyerKodu, this.dovizBilgileri[0], float.Parse(this.dovizBilgileri[1]), oranliGenelToplam * float.Parse(this.dovizBilgileri[1]), 0, 0, this.evrakSeri, this.evrakSira, "", "", 0, EvrakBilgileri.musteriOzelKodu, "", "", "", "", EvrakBilgileri.tarih, "", "", 0, "TAHSILAT", ekKod1, ekKod2, this.evrakSeri, this.evrakSira, "NORMAL");
                            }
                        }
                        else
                            faturaMi = 0;
                        // Every document type is saved to tabloMaster with the same totals. Only
                        // faturaMi and the table names differ from the IRSALIYEMASTER save above.
                        this.evrakMasterKaydet(this.tabloMaster, this.tabloDetay, this.evrakSeri, this.evrakSira, this.alisSatisTipi, masterTipi, this.evrakTipi, 0.0f, this.musteriKodu, this.normalIade, iskontosuzAraToplam, iskontosuzKdvToplami, iskontosuzGenelToplam, araToplam, kdvToplami, genelToplam, iskontoluAraToplam, oranliKdvToplami, oranliGenelToplam, float.Parse(((System.Windows.Forms.Control) this.txtGenelIskontoYuzde1).Text), float.Parse(((System.Windows.Forms.Control) this.txtGenelIskontoYuzde2).Text), float.Parse(((System.Windows.Forms.Control) this.txtGenelIskontoYuzde3).Text), genelIskontoTutar1, genelIskontoTutar2, genelIskontoTutar3, satirIskontoToplami, digerIskonto, genelIskontoToplami, this.dovizBilgileri[0], _float.Parse(this.dovizBilgileri[1]), DateTime.Parse(string.Format("{0:yyyy-MM-dd}", EvrakBilgileri.tarih) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now)), EvrakBilgileri.odemeTarihi, EvrakBilgileri.teslimTarihi, evrakAciklama, oranliKdv1, oranliKdv2, oranliKdv3, oranliKdv4, oranliKdv5, frmGiris.plasiyerKodu, EvrakBilgileri.cikisDepoKodu, EvrakBilgileri.odemeTipi, EvrakBilgileri.musteriOzelKodu, this.irsaliyeBugun[0], this.irsaliyeBugun[1], DateTime.Parse(this.irsaliyeBugun[2]), this.aktarildi, this.iptal, zamanDamgasi, ekAlan, kalemSayisi, faturaMi, sevkMusteriKodu, adresNo, frmGiris.enlem, frmGiris.boylam);
                        // A visit record is logged from ziyaretBaslangic to now, carrying the
                        // scaled grand total and a description built from the document type and
                        // return mode.
                        clsIslemler.ziyaretKaydet(EvrakBilgileri.tarih, this.musteriKodu, frmGiris.plasiyerKodu, this.ziyaretBaslangic, DateTime.Now, 0, false, "", this.evrakTipi, false, frmGiris.enlem, frmGiris.boylam, this.evrakSeri, this.evrakSira, this.alisSatisTipi, this.evrakTipi, oranliGenelToplam, this.evrakTipi + " " + this.normalIade + " ALINDI");
                        // The confirmation appears only after all writes above have returned
                        // without throwing.
                        System.Windows.Forms.MessageBox.Show("Evrak Kaydedildi!");
                        // Printer settings are loaded and printing is enabled only after a
                        // successful save.
                        this.yaziciBilgileriniYukle();
                        ((System.Windows.Forms.Control) this.btnEvrakYazdir).Enabled = true;
                    }
                    else
                        System.Windows.Forms.MessageBox.Show("Evrakta ürün olmadığı için kaydedilemez!", "Hata", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                    // The cursor and button are reset here for both the saved and the empty-basket
                    // outcomes.
                    System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                    ((System.Windows.Forms.Control) this.btnEvrakKaydet).Enabled = true;
                }
            }
        }
    }
}
