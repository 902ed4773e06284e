/*
 * Keeps an order form's basket in step with its in-memory dataset `ds` and with the local SQL CE
 * company database. Campaign lines are written into the STOKHAR_KAMPANYA table. Basket lines are
 * deleted from STOKHAR together with the campaign row linked to them. The header fields lock while
 * the basket has lines, and account movements and collection document numbers are handled in the
 * database. Tab handlers load the order table, vehicle stocks and template grid once, guarded by
 * shared flags, and document-number checks must pass before the document's data is loaded.
 * `dataTableSatirID` is cleared whenever an edit finishes or the entry fields reset, so the next
 * entry is treated as a new line.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlServerCe;
using Bluebird;
using System.Data.Common;

namespace TorbeLix
{
    public partial class frmSiparisYeni : Form
    {
        /************************* Fonksiyonlar **********************/

        /***** evrakDetayKaydetDataTable_Kampanya *****/
        private void evrakDetayKaydetDataTable_Kampanya(string id, string satirTipi, string evrakSeri, string evrakSira, string stokKodu, string stokAdi, string musteriKodu, DateTime tarih,
                DateTime teslimTarihi, DateTime odemeTarihi, float miktar, float fiyat, float birimFiyat, string birimKodu, float iskonto1, float iskonto2, float iskonto3, float iskonto4, float iskonto5, string depoKodu,
                string hedefDepo, string plasiyerKodu, int siraNo, string tipi, string girisCikisTipi, float iadeFiyat, float kdvOrani, float araToplam, float kdvToplami, float genelToplam,
                float iskontosuzAraToplam, float iskontosuzKdvToplami, float iskontosuzGenelToplam, string aciklama, string irsaliyeSeri, string irsaliyeSira, DateTime irsaliyeTarihi, string dovizTipi,
                float dovizKuru, float dovizTutari, string ozelKod, string muhasebeKodu, bool iptal, bool acik, bool aktarildi, float iskonto1Tutar, float iskonto2Tutar, float iskonto3Tutar, float iskonto4Tutar, float iskontoMTutar, float iskontoToplami,
                DateTime kayitZamani, DateTime guncellemeZamani, bool faturalastiMi, bool mamulMu, string anaStokKodu, bool uretimKontrol, bool adsStokIptal, bool kdvDahilMi, int yazdirmaSayisi, string odemeTipi,
                int kampanyaID, string normalIade, float aktarilacakFiyat, float aktarilacakBirimFiyat, float aktarilacakAraToplam, float aktarilacakKdvTutar, float aktarilacakGenelToplam, string sevkMusteriKodu,
                float miktar2, string birimTipi, bool ustuneEkle, string insertUpdate, int bagliSatirID, string kampanyaKodu, string iskontoKodu, int stokVade, string karmaKoliKodu, string birimKodu2)
        {
            DataRow drow;
            // Three paths: a non-empty id with ustuneEkle overwrites only the amount and campaign
            // fields of an existing row; a non-empty id with insertUpdate "UPDATE" rewrites every
            // column of that row; anything else builds a new row. Rows.Find needs the table's
            // primary key, and it returns null when id is absent, so id must name an existing row
            // on the first two paths.
            if (id != "" && ustuneEkle == true)
            {
                drow = ds.Tables["STOKHAR_KAMPANYA"].Rows.Find(id);

                drow["FIYAT"] = fiyat;
                drow["BIRIMFIYAT"] = birimFiyat;
                drow["MIKTAR"] = miktar;
                drow["KDVTOPLAMI"] = kdvToplami;
                drow["ARATOPLAM"] = araToplam;
                // The grand total is rebuilt from the subtotal and VAT, e.g. 100 + 18 = 118. This
                // path stores the raw floats, without the clsFormat conversion used on the
                // full-rewrite path.
                drow["GENELTOPLAM"] = araToplam + kdvToplami;
                drow["ISKONTOSUZARATOPLAM"] = iskontosuzAraToplam;
                drow["ISKONTOSUZKDVTOPLAMI"] = iskontosuzKdvToplami;
                drow["ISKONTOSUZGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
                // The currency amount is the grand total times the rate, e.g. (100 + 18) × 2 =
                // 236.
                drow["DOVIZTUTARI"] = (araToplam + kdvToplami) * dovizKuru;
                drow["AKTARILACAKARATOPLAM"] = iskontosuzAraToplam;
                drow["AKTARILACAKKDVTUTAR"] = kdvToplami;
                drow["AKTARILACAKGENELTOPLAM"] = iskontosuzAraToplam + kdvToplami;
                drow["MIKTAR2"] = miktar2;
                drow["KAMPANYAKODU"] = kampanyaKodu;
                drow["ISKONTOKODU"] = iskontoKodu;
                drow["STOKVADE"] = stokVade;
                drow["STOKADI"] = stokAdi;
                drow["KARMAKOLIKODU"] = karmaKoliKodu;
                drow["BIREBIR"] = 0;
                drow["BIRIMKODU2"] = birimKodu2;

                // AcceptChanges leaves the row Unchanged, so the overwrite is not held as a
                // pending edit. Clearing dataTableSatirID afterwards stops the next entry from
                // being treated as an edit of this row.
                drow.AcceptChanges();

                dataTableSatirID = "";
            }
            else
            {
                if (id != "" && insertUpdate == "UPDATE")
                {
                    // BeginEdit holds the column changes as a proposed version until EndEdit on
                    // the UPDATE branch below.
                    drow = ds.Tables["STOKHAR_KAMPANYA"].Rows.Find(id);
                    drow.BeginEdit();
                }
                else
                {
                    // NewRow gives a detached row with the table's schema; it joins the table only
                    // at Rows.Add further down.
                    drow = ds.Tables["STOKHAR_KAMPANYA"].NewRow();
                }

                // detay
                drow["ID"] = idNo;
                // The row type is fixed to "STOK" whatever satirTipi is passed. Likewise OZELKOD,
                // ODEMETIPI and EVRAKTIPI come from form state, not from their parameters.
                drow["SATIRTIPI"] = "STOK";
                // The slip number joins series and sequence with a dash, e.g. "A" and "15" give
                // "A-15".
                drow["FISNO"] = evrakSeri + "-" + evrakSira;
                drow["EVRAKSERI"] = evrakSeri;
                drow["EVRAKSIRA"] = evrakSira;
                drow["STOKKODU"] = stokKodu;
                drow["STOKADI"] = stokAdi;
                drow["MUSTERIKODU"] = musteriKodu;
                // Dates are stored as text in year-month-day form, not as DateTime values.
                drow["TARIH"] = String.Format("{0:yyyy-MM-dd}", tarih);
                drow["TESLIMTARIHI"] = String.Format("{0:yyyy-MM-dd}", teslimTarihi);
                drow["ODEMETARIHI"] = String.Format("{0:yyyy-MM-dd}", odemeTarihi);
                drow["MIKTAR"] = miktar;
                drow["FIYAT"] = fiyat;
                drow["BIRIMFIYAT"] = birimFiyat;
                drow["BIRIMKODU"] = birimKodu;
                drow["ISKONTO1"] = iskonto1;
                drow["ISKONTO2"] = iskonto2;
                drow["ISKONTO3"] = iskonto3;
                drow["ISKONTO4"] = iskonto4;
                // The fifth discount parameter goes into the ISKONTOM column.
                drow["ISKONTOM"] = iskonto5;
                drow["DEPOKODU"] = depoKodu;
                drow["HEDEFDEPO"] = hedefDepo;
                drow["PLASIYERKODU"] = plasiyerKodu;
                // SIRANO takes the same idNo as ID, so the line's order number equals its key.
                // btnSil_Click relies on this value when it finds the campaign row that belongs to
                // a basket line.
                drow["SIRANO"] = idNo;
                drow["TIPI"] = tipi;
                drow["GIRISCIKISTIPI"] = girisCikisTipi;
                // Price-type values pass through clsFormat.fiyatCevir and total-type values
                // through altFiyatCevir before storage.
                drow["IADEFIYAT"] = clsFormat.fiyatCevir(iadeFiyat);
                drow["KDVORANI"] = kdvOrani;
                drow["KDVTOPLAMI"] = clsFormat.altFiyatCevir(kdvToplami);
                drow["ARATOPLAM"] = clsFormat.altFiyatCevir(araToplam);
                drow["GENELTOPLAM"] = clsFormat.altFiyatCevir(araToplam + kdvToplami);
                drow["ISKONTOSUZARATOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam);
                drow["ISKONTOSUZKDVTOPLAMI"] = clsFormat.altFiyatCevir(iskontosuzKdvToplami);
                drow["ISKONTOSUZGENELTOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam + iskontosuzKdvToplami);
                drow["ACIKLAMA"] = aciklama;
                drow["IRSALIYESERI"] = irsaliyeSeri;
                drow["IRSALIYENO"] = irsaliyeSira;
                drow["IRSALIYETARIHI"] = String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi);
                drow["DOVIZTIPI"] = dovizTipi;
                drow["DOVIZKURU"] = dovizKuru;
                // The currency amount is computed from the unconverted totals and is converted
                // once at the end.
                drow["DOVIZTUTARI"] = clsFormat.altFiyatCevir((araToplam + kdvToplami) * dovizKuru);
                drow["OZELKOD"] = lblMusteriOzelKod1.Text;
                drow["MUHASEBEKODU"] = "";
                drow["IPTAL"] = false;
                drow["ACIK"] = false;
                drow["AKTARILDI"] = false;
                drow["ISKONTO1TUTAR"] = iskonto1Tutar;
                drow["ISKONTO2TUTAR"] = iskonto2Tutar;
                drow["ISKONTO3TUTAR"] = iskonto3Tutar;
                drow["ISKONTO4TUTAR"] = iskonto4Tutar;
                drow["ISKONTOMTUTAR"] = iskontoMTutar;
                drow["ISKONTOTOPLAMI"] = iskontoToplami;
                // Both timestamps are set to the current time on the UPDATE branch as well, so a
                // rewritten row loses its earlier record time.
                drow["KAYITZAMANI"] = DateTime.Now;
                drow["GUNCELLEMEZAMANI"] = DateTime.Now;
                drow["FATURALASTIMI"] = false;
                // MAMULMU, ANASTOKKODU and the flags around them are fixed values here; the
                // matching parameters are not read.
                drow["MAMULMU"] = true;
                drow["ANASTOKKODU"] = stokKodu;
                drow["URETIMKONTROL"] = false;
                drow["ADSSTOKIPTAL"] = false;
                drow["KDVDAHILMI"] = false;
                drow["YAZDIRMASAYISI"] = 0;
                drow["EVRAKTIPI"] = evrakTipi;
                drow["ODEMETIPI"] = cmbOdemeTipi.Text;
                drow["KAMPANYAID"] = kampanyaID;
                drow["NORMALIADE"] = normalIade;
                drow["AKTARILACAKFIYAT"] = clsFormat.fiyatCevir(aktarilacakFiyat);
                drow["AKTARILACAKBIRIMFIYAT"] = clsFormat.fiyatCevir(aktarilacakBirimFiyat);
                drow["AKTARILACAKARATOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam);
                drow["AKTARILACAKKDVTUTAR"] = clsFormat.altFiyatCevir(kdvToplami);
                // The transfer grand total here adds the discounted VAT to the undiscounted
                // subtotal. The ustuneEkle path above does the same.
                drow["AKTARILACAKGENELTOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam + kdvToplami);
                // ZAMAN is derived from the document date through clsIslemler.timeStamp, not from
                // the current time.
                drow["ZAMAN"] = clsIslemler.timeStamp(tarih);
                drow["SEVKMUSTERIKODU"] = sevkMusteriKodu;
                drow["MIKTAR2"] = miktar2;
                drow["BIRIMTIPI"] = birimTipi;
                drow["BAGLISATIRID"] = bagliSatirID;
                drow["KAMPANYAKODU"] = kampanyaKodu;
                drow["ISKONTOKODU"] = iskontoKodu;
                drow["STOKVADE"] = stokVade;
                drow["STOKADI"] = stokAdi;
                drow["KARMAKOLIKODU"] = karmaKoliKodu;
                drow["BIREBIR"] = 0;
                drow["BIRIMKODU2"] = birimKodu2;

                // An update is closed with EndEdit and accepted straight away, and
                // dataTableSatirID is cleared to end edit mode. An insert goes through Rows.Add
                // and stays in the Added state. Rows.Add throws a ConstraintException if idNo
                // repeats an existing key.
                if (insertUpdate == "UPDATE")
                {
                    drow.EndEdit();
                    drow.AcceptChanges();

                    dataTableSatirID = "";
                }
                else
                {
                    ds.Tables["STOKHAR_KAMPANYA"].Rows.Add(drow);
                }
            }

            insertUpdate = "";
            ustuneEkle = false;
        }

        /***** ustBilgiKilitDurumu *****/
        void ustBilgiKilitDurumu(bool durum)
        {
            // The flag is inverted, so true locks the header: ustBilgiKilitDurumu(true) disables
            // the series, sequence, both dates and the VAT-inclusive box. This keeps them fixed
            // while the basket holds lines.
            durum = durum == true ? false : true;
            txtEvrakSeri.Enabled = durum;
            txtEvrakSira.Enabled = durum;
            dtpIslemTarihi.Enabled = durum;
            dtpSevkiyatTarihi.Enabled = durum;
            chkKdvDahil.Enabled = durum;

            // When an existing document was opened for editing (gelenEvrakSeri is set), save and
            // send stay enabled whatever the lock state is.
            if (gelenEvrakSeri != "")
            {
                btnEvrakKaydet.Enabled = true;
                btnEvrakGonder.Enabled = true;
            }
        }

        /***** verileriTemizle *****/
        void verileriTemizle()
        {
            // Resets the product entry area for the next line. With dataTableSatirID empty, the
            // next add inserts a row instead of updating one.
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
            // The second quantity defaults to 1, while every other numeric field starts at 0.
            txtMiktar2.Text = "1";
            // Units are cleared so they are reloaded for the next product. The barcode unit is
            // also forgotten, so a later manual entry does not reuse it.
            cmbBirim.Items.Clear();

            barkodOkutuluncaBulunanBirimKodu = "";
        }

        /***** dtpSevkiyatTarihi_ValueChanged *****/
        private void dtpSevkiyatTarihi_ValueChanged(object sender, EventArgs e)
        {
        }

        /***** dtpIslemTarihi_ValueChanged *****/
        private void dtpIslemTarihi_ValueChanged(object sender, EventArgs e)
        {
            // The shipping date follows the transaction date on every change, and it can still be
            // edited separately afterwards.
            dtpSevkiyatTarihi.Value = dtpIslemTarihi.Value;
        }

        /***** btnSil_Click *****/
        private void btnSil_Click(object sender, EventArgs e)
        {
            // Deletes the selected basket line and the campaign row tied to it, after a Yes/No
            // confirmation that defaults to No.
            if (ds.Tables["STOKHAR"].Rows.Count > 0)
            {
                // Grid column 0 holds the row ID and column 1 the stock code of the selected line.
                int seciliSira = dgSepet.CurrentCell.RowNumber;
                string silinecekStokKodu = dgSepet[seciliSira, 1].ToString();
                string silinecekID = dgSepet[seciliSira, 0].ToString();
                if (MessageBox.Show("Seçili ürünü silmek istediğinizden eminmisiniz ?", "Ürün Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    foreach (DataRow dr in ds.Tables["STOKHAR"].Rows)
                    {
                        // SIRANO is read before Delete, because reading a field of a row in the
                        // Deleted state throws DeletedRowInaccessibleException.
                        string drSira = dr["SIRANO"].ToString();
                        if (dr["ID"].ToString() == silinecekID)
                        {
                            // Delete marks an accepted row as Deleted, while a row still in the
                            // Added state is removed from the collection at once. The break below
                            // ends the loop right away, so the enumerator never continues over a
                            // changed collection.
                            dr.Delete();

                            foreach (DataRow dr_kamp in ds.Tables["STOKHAR_KAMPANYA"].Rows)
                            {
                                string aciklama = dr_kamp["ACIKLAMA"].ToString();
                                // Campaign rows point to their basket line through ACIKLAMA as
                                // ';'-separated parts: part 1 is the line's SIRANO and part 2 its
                                // stock code. For example, "K;3;ABC" matches the line with SIRANO
                                // 3 and stock ABC. Only the first matching campaign row is
                                // deleted.
                                if (aciklama.IndexOf(';') != -1)
                                {
                                    string[] aciklamaIlkBolum = aciklama.Split(';');
                                    if (aciklamaIlkBolum[1] == drSira && aciklamaIlkBolum[2] == silinecekStokKodu)
                                    {
                                        dr_kamp.Delete();
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                    }

                    // AcceptChanges physically removes the rows marked Deleted, first in the
                    // campaign table and then in the basket.
                    ds.Tables["STOKHAR_KAMPANYA"].AcceptChanges();

                    ds.Tables["STOKHAR"].AcceptChanges();

                    // The header stays locked while lines remain and unlocks once the basket is
                    // empty.
                    if (ds.Tables["STOKHAR"].Rows.Count > 0)
                    {
                        ustBilgiKilitDurumu(true);
                    }
                    else
                    {
                        ustBilgiKilitDurumu(false);
                    }
                }
            }
            // Focus returns to the stock search box whether or not anything was deleted.
            txtStokAra.Focus();
        }

        /***** btnSil_Click *****/
        private void btnSil_Click_(object sender, EventArgs e)
        {
            // This variant counts the grid's visible rows instead of the table's rows, and it
            // deletes only the STOKHAR row; campaign rows are left in place.
            if (dgSepet.VisibleRowCount > 0)
            {
                int seciliSira = dgSepet.CurrentCell.RowNumber;
                dgSepet[seciliSira, 1].ToString();
                string silinecekID = dgSepet[seciliSira, 0].ToString();
                if (MessageBox.Show("Seçili ürünü silmek istediğinizden eminmisiniz ?", "Ürün Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    foreach (DataRow dr in ds.Tables["STOKHAR"].Rows)
                    {
                        if (dr["ID"].ToString() == silinecekID)
                        {
                            dr.Delete();
                            break;
                        }
                    }

                    ds.Tables["STOKHAR"].AcceptChanges();

                    // The lock state here follows the visible grid rows after the deletion has
                    // been accepted.
                    if (dgSepet.VisibleRowCount > 0)
                    {
                        ustBilgiKilitDurumu(true);
                    }
                    else
                    {
                        ustBilgiKilitDurumu(false);
                    }
                }
            }
        }

        /***** chSil *****/
        void chSil(string evrakSeri, string evrakSira, string tipi, string evrakTipi)
        {
            // Deletes the CARIHAREKETLER rows that match series, sequence, ACIKLAMA and document
            // type. Null arguments become empty strings, so they match only empty stored values.
            SqlCeConnection ceConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                ceConn.Open();

                SqlCeCommand ceCmdSil = new SqlCeCommand("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRANO=@evrakSira AND ACIKLAMA=@tipi AND EVRAKTIPI=@evrakTipi", ceConn);
                ceCmdSil.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                ceCmdSil.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                ceCmdSil.Parameters.AddWithValue("@tipi", tipi ?? "");
                ceCmdSil.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                ceCmdSil.ExecuteNonQuery();

                ceConn.Close();
            }
            catch
            {
                // Any exception closes the connection and returns without a message, so the caller
                // cannot tell whether rows were deleted.
                ceConn.Close();
                return;
            }
        }

        /***** evrakNumarasiYukleTahsilat *****/
        void evrakNumarasiYukleTahsilat(string tahsilatTipi)
        {
            // Fills evrakBilgileriTahsilat, with index 0 as the series and index 1 as the next
            // sequence number for a collection receipt. The source is the latest EVRAKSERITAKIP
            // row by highest ID for DEKONT/TAHSILAT with the form's fisNoOzelkod. For example,
            // stored series "P1" with sequence "41" gives "P1" and "42".
            SqlCeConnection ceConnCari = new SqlCeConnection(frmGiris.ceConnStringSirket);
            ceConnCari.Open();

            string evrakSeriVeSira = "SELECT TOP(1) EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI='DEKONT' AND EVRAKTIPI='TAHSILAT' AND OZELKOD=@ozelKod ORDER BY ID DESC";
            SqlCeCommand ceCmdCariEvrakSeriSira = new SqlCeCommand(evrakSeriVeSira, ceConnCari);
            ceCmdCariEvrakSeriSira.Parameters.AddWithValue("@ozelKod", fisNoOzelkod ?? "");
            SqlCeDataReader ceReaderCariEvrakSeriSira = ceCmdCariEvrakSeriSira.ExecuteReader();
            if (ceReaderCariEvrakSeriSira.Read())
            {
                evrakBilgileriTahsilat[0] = ceReaderCariEvrakSeriSira["EVRAKSERI"].ToString();
                // Convert.ToInt32 throws a FormatException if the stored sequence is not numeric,
                // and the reader and connection are then not closed.
                evrakBilgileriTahsilat[1] = (Convert.ToInt32(ceReaderCariEvrakSeriSira["EVRAKSIRA"].ToString()) + 1).ToString();
            }
            else
            {
                // With no prior record, the sales rep code is the series and numbering starts
                // at 1.
                evrakBilgileriTahsilat[0] = frmGiris.plasiyerKodu;
                evrakBilgileriTahsilat[1] = "1";
            }

            ceReaderCariEvrakSeriSira.Close();
            ceConnCari.Close();
        }

        /***** btnToplamlaraGit_Click *****/
        private void btnToplamlaraGit_Click(object sender, EventArgs e)
        {
            // Setting the index raises tcAna_SelectedIndexChanged only if the index actually
            // changes; on that run the totals are recomputed.
            tcAna.SelectedIndex = 2;
        }

        /***** btnUrunEkle_Click *****/
        private void btnUrunEkle_Click(object sender, EventArgs e)
        {
            // Switching back to the stock sub-tab runs tcUrun_SelectedIndexChanged, which focuses
            // the search box.
            tcUrun.SelectedIndex = 0;
        }

        /***** tcUrun_SelectedIndexChanged *****/
        private void tcUrun_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The order table is built once, the first time any product sub-tab is shown, and the
            // flag prevents it from being rebuilt later.
            if (siparisTablosuYuklendimi == false)
            {
                siparisTablosuOlustur();

                siparisTablosuYuklendimi = true;
            }

            if (tcUrun.SelectedIndex == 0)
            {
                // Vehicle stocks and the template grid load lazily on the first visit to the stock
                // sub-tab. Their flags are set afterwards whether or not loading ran.
                if (aracStoklariYuklendimi == false)
                {
                    aracStoklariniYukle();
                }

                if (dgSablonYuklendimi == false)
                {
                    dgSablonYukle();
                }

                dgSablonYuklendimi = true;

                aracStoklariYuklendimi = true;

                txtStokAra.SelectAll();
                txtStokAra.Focus();

                // The grid is bound to the STOKHAR table when it is not already; binding it again
                // would move Mono's DataGrid back to the first line and lose the selected line.
                if (dgSepet.DataSource != ds.Tables["STOKHAR"])
                    dgSepet.DataSource = ds.Tables["STOKHAR"];
            }
            else if (tcUrun.SelectedIndex == 2)// Kampanyalar
            {
                // The campaign sub-tab recomputes the available campaigns and then the earned ones
                // on every visit, in that order.
                kampanyalar();



                kazanilanKampanyalar();
            }
        }

        /***** tcAna_SelectedIndexChanged *****/
        private void tcAna_SelectedIndexChanged(object sender, EventArgs e)
        {
            // On the header tab, focus goes to the series box if the header is unlocked and to
            // payment type if not. The balance is recalculated on every visit and shown with
            // thousands separators and two decimals, followed by the first entry of
            // dovizBilgileri.
            if (tcAna.SelectedIndex == 0)
            {
                if (txtEvrakSeri.Enabled == true)
                {
                    txtEvrakSeri.SelectAll();
                    txtEvrakSeri.Focus();
                }
                else
                {
                    cmbOdemeTipi.Focus();
                }

                // ALICI BİLGİLERİ TAB
                // bakiye hesapla
                bakiye = clsEvrakTek.bakiyeHesapla(musteriKodu);
                // ekranları doldur
                lblBakiye.Text = String.Format("{0:#,##0.00}", bakiye) + " " + dovizBilgileri[0];
            }
            else if (tcAna.SelectedIndex == 1)// Ürünler
            {
                // The handler is called directly as well, because setting SelectedIndex to its
                // current value raises no event. When the index did change it runs twice, and the
                // load flags keep the second run from reloading.
                tcUrun.SelectedIndex = 0;
                tcUrun_SelectedIndexChanged(tcUrun, EventArgs.Empty);
            }
            else if (tcAna.SelectedIndex == 2)// Toplamlar
            {
                // Totals are recomputed each time the totals tab is shown, so they reflect the
                // latest basket edits.
                siparisToplamlariHesapla();
                btnEvrakKaydet.Focus();
            }
        }


        /***** txtEvrakSira_LostFocus *****/
        private void txtEvrakSira_LostFocus(object sender, EventArgs e)
        {
            // Leaving the sequence box runs the document checks and loading.
            evrakKontrolIslemleri();
        }


        /***** evrakKontrolIslemleri *****/
        void evrakKontrolIslemleri()
        {
            // A sequence longer than six characters only shows a message and nothing else happens.
            // "123456" passes, while "1234567" is rejected.
            if (txtEvrakSira.Text != "" && txtEvrakSira.Text.Length > 6)
            {
                MessageBox.Show("Girmiş Olduğunuz Sayı çok büyük 6 rakamdan küçük olmalıdır.");
            }
            else
            {
                klavyeKapat();

                // The ownership check runs only when the current customer differs from the
                // customer the form was opened with.
                if (musteriKodu != gelenMusteriKodu)
                {
                    DialogResult dr1 = MessageBox.Show(txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " numaralı evrak ile " + lblMusteriUnvan.Text + " carisine " + alisSatisTipi + " işlemi açılacaktır", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    if (dr1 == DialogResult.OK)
                    {
                        bool buEvrakSorunlu = false;
                        //Evrağın müşterisi, açılmaya çalışılan müşteri ile aynı mı?
                        if (evraktakiMusteriKodu(txtEvrakSeri.Text, txtEvrakSira.Text, alisSatisTipi, evrakTipi, normalIade) != musteriKodu)
                        {
                            // The document already stored under this number belongs to another
                            // customer. The method warns, returns to the header tab with the
                            // sequence selected, and skips all the loading below.
                            buEvrakSorunlu = true;
                        }

                        if (buEvrakSorunlu == true)
                        {
                            MessageBox.Show("Bu evrak farklı bir müşteriye ait! Lütfen evrak numarasını değiştiriniz. Bu Uyarıyı Dikkate Almadığınız Zaman Evraklarınızı bastığınız zaman hata oluşacaktır. Bu Israra rağmen devam etmekte direniyorsanız uyarıları okumadığınız yada okuduklarınızı anlamadığınız anlamına gelir.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                            // evrak numarasını değiştir
                            tcAna.SelectedIndex = 0;
                            txtEvrakSira.SelectAll();
                            txtEvrakSira.Focus();
                            return;
                        }
                        else
                        {
                            // For a valid number the header locks if the basket already has lines.
                            if (ds.Tables["STOKHAR"].Rows.Count > 0)
                            {
                                ustBilgiKilitDurumu(true);
                            }
                            else
                            {
                                ustBilgiKilitDurumu(false);
                            }
                        }
                    }
                    else
                    {
                        // evrak numarasını değiştir
                        tcAna.SelectedIndex = 0;
                        txtEvrakSira.Focus();
                    }
                }

                // Short-circuit: the edit confirmation appears only for an opened existing
                // document, and OK re-enables saving.
                if (gelenEvrakSeri != "" && MessageBox.Show(txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " numaralı evrağı düzenlemek için açtınız. Bu Nomalde yapılmaması gereken bir işlemdir. Devam Etmek istiyormuzunuz?", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.OK)
                {
                    btnEvrakKaydet.Enabled = true;
                }

                // The delivery note and document details are loaded only after the checks above.
                // The order table is built here if the flag is still false.
                irsaliyeBilgileriniYukle();

                evrakBilgileriniYukle(txtEvrakSeri.Text, txtEvrakSira.Text, alisSatisTipi, evrakTipi, normalIade);

                if (siparisTablosuYuklendimi == false)
                {
                    siparisTablosuOlustur();
                }


                // A document already transferred to the system becomes read-only: saving, sending
                // and deleting are removed and printing is enabled. Otherwise saving and deleting
                // are offered and printing is disabled. evrakSistemeAktarildimi records this state
                // for the rest of the form.
                if (evrakAktarilmismi(txtEvrakSeri.Text, txtEvrakSira.Text, alisSatisTipi, evrakTipi, normalIade) == true)
                {
                    evrakSistemeAktarildimi = true;
                    btnEvrakGonder.Enabled = false;
                    btnEvrakKaydet.Enabled = false;
                    btnEvrakYazdir.Enabled = true;
                    btnEvrakSil.Visible = false;
                    btnEvrakGonder.Visible = false;
                }
                else
                {
                    evrakSistemeAktarildimi = false;
                    btnEvrakKaydet.Enabled = true;
                    btnEvrakYazdir.Enabled = false;
                    btnEvrakSil.Visible = true;
                }
            }
        }
    }
}
