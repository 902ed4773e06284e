/*
 * Builds order lines in the in-memory STOKHAR table and in the database, and adds reward lines for
 * stock-based campaigns. stokBazliKampanya finds a campaign for the entered stock and asks or
 * tells the user about it. It then works out how many reward units the purchased quantity earns
 * and prices them. It marks the trigger line with KAMPANYAID -1 in both the database and ds, and
 * passes a new line to evrakDetayKaydetDataTable_Kampanya. evrakDetayKaydetDataTable deletes,
 * overwrites or adds a row in ds.Tables["STOKHAR"], chosen by quantity, id and the two mode
 * arguments. evrakDetayKaydet writes one line with a concatenated INSERT and, for invoices and
 * waybills, adjusts vehicle stock; all of them lean on form state such as idNo, dataTableSatirID,
 * evrakTipi and the document key fields.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data;

using Bluebird.Printer;






namespace TorbeLix
{
    public partial class frmSiparisYeni : System.Windows.Forms.Form
    {
        /// <summary>
        /// siraNo is the SIRANO of the line that triggered the campaign. The miktar argument is not
        /// used for the reward count: it is replaced below by the total quantity of this stock
        /// already on the document.
        /// </summary>
        private void stokBazliKampanya(string stokKodu, string birimKodu, double miktar, string siraNo)
        {
            // kampanyaKontrol is given the stock, quantity and the document key (series, sequence,
            // buy/sell type, document type, normal/return); a result of 0 means no campaign, and
            // the method does nothing.
            int kampanyaID = kampanyaKontrol(stokKodu, miktar, evrakSeri,
                        evrakSira, alisSatisTipi, evrakTipi, normalIade);
            if (kampanyaID == 0) return;
            string kampanyaAdi = kampanyaAdiBul(kampanyaID);

            bool kampanya = false;
            // When PlasiyerBilgileri.kampanyayaMudahale is set, the user may decline the campaign
            // with No. Otherwise it is always applied, and the dialog only informs.
            if (PlasiyerBilgileri.kampanyayaMudahale)
            {
                if (MessageBox.Show(kampanyaAdi + "\nUygulansın mı ?", "Soru",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    kampanya = true;
                }
            }
            else
            {
                kampanya = true;
                MessageBox.Show(kampanyaAdi, "Kampanya Bilgisi",
                    MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
            }

            if (kampanya == false) return;

            int idNoo = 0;
            string dovizTip = anaDovizTipi;
            // As used here, dizi[0..2] describe the trigger (stock, quantity, unit) and are
            // written into aciklama. dizi[1] is the divisor for earned multiples, dizi[4] and
            // dizi[6] are the reward stock and unit, dizi[5] is reward units per multiple, and
            // dizi[7] is a discount percentage.
            string[] dizi = kampanyaBilgileriniYukle(kampanyaID);
            string alisSat = alisSatisTipi == "ALIS" ? "GIRIS" : "CIKIS";
            string sevkMusteriKodu = "";
            try
            {
                // Any exception here, including no selection where SelectedIndex is -1, falls back
                // to the document customer as the shipping customer.
                sevkMusteriKodu = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value1;
            }
            catch
            {
                sevkMusteriKodu = musteriKodu;
            }
            float fiyat = 0f;
            float birimFiyat = 0f;
            float aktarilacakFiyat = 0f;
            float aktarilacakBirimFiyat = 0f;
            float iadeFiyat = 0f;
            float dovizKuru = 0f;
            float araToplam = 0f;
            float kdvToplami = 0f;
            float genelToplam = 0f;
            float iskonto1Tutar = 0f;
            float iskontosuzAraToplam = 0f;
            float iskontosuzKdvToplami = 0f;
            float iskontosuzGenelToplam = 0f;
            float dovizTutari = 0f;
            float kampanyaMiktari = 0f;
            float kdvOrani = 0f;
            string aciklama;
            #region
            // The VAT rate comes from the reward stock's SATISKDV card field. An empty value is
            // read as 0.
            if (dizi[4] != "")
            {
                string kdvStr = clsStok.stokKartindanBul(dizi[4], "SATISKDV");
                kdvOrani = float.Parse(kdvStr == "" ? "0" : kdvStr);
            }
            else
            {
                // With no reward stock set, the campaign gives more of the same product. Both the
                // trigger fields and the reward fields are filled from the current stock and unit.
                // An empty SATISKDV value here is also read as 0.
                dizi[0] = stokKodu;
                dizi[2] = birimKodu;
                dizi[4] = stokKodu;
                dizi[6] = birimKodu;
                string kdvStrAyni = clsStok.stokKartindanBul(dizi[4], "SATISKDV");
                kdvOrani = float.Parse(kdvStrAyni == "" ? "0" : kdvStrAyni);
            }
            // Total quantity of the entered stock already on the document. It overwrites the
            // miktar parameter on the next line.
            float miktarr = stoktanKactaneAlmis(stokKodu);
            // Counts campaign units of the reward stock already on the document under
            // uygulamaKampanyaKodu, so the same reward is not granted twice.
            float kampanyadaMiktarr = stoktanKactaneAlmisKampanyadan(dizi[4], uygulamaKampanyaKodu);
            miktar = miktarr;
            // Worked example: 25 bought with dizi[1] = 10 gives carpan 2.5. The value goes through
            // clsFormat.sayiCevir with 3 and is floored to 2, so only complete multiples count.
            // With dizi[5] = 2 that is 4 reward units, and if 1 is already granted,
            // kampanyaMiktari becomes 3.
            float carpan = float.Parse(miktar.ToString()) / float.Parse(dizi[1]);
            double tamMiktar = System.Math.Floor(Convert.ToDouble(clsFormat.sayiCevir(carpan, 3).ToString()));
            kampanyaMiktari = float.Parse(tamMiktar.ToString()) * float.Parse(dizi[5]);
            // The result can be zero or negative when earlier rewards cover the earned amount. In
            // that case no line is added further down, but the trigger line is still marked and
            // idNo still advances.
            kampanyaMiktari -= kampanyadaMiktarr;
            // The reward is priced by fiyatBul for the reward stock and unit for this customer.
            // The same figure feeds the price, unit price, return price and transfer prices.
            fiyat = fiyatBul(dizi[4], dizi[6], musteriKodu);
            birimFiyat = fiyat;
            #endregion

            #region
            aktarilacakFiyat = fiyat;
            aktarilacakBirimFiyat = fiyat;
            iadeFiyat = fiyat;
            // The exchange rate is parsed from dovizBilgileri[1]. dovizTutari below is the grand
            // total multiplied by it.
            dovizKuru = float.Parse(dovizBilgileri[1]);
            iskontosuzAraToplam = fiyat * kampanyaMiktari;
            // The undiscounted totals carry VAT on the gross amount. The discounted totals take
            // dizi[7] percent off the gross amount and recompute VAT on what remains.
            iskontosuzKdvToplami = iskontosuzAraToplam * (kdvOrani / 100.0f);
            iskontosuzGenelToplam = iskontosuzAraToplam + iskontosuzKdvToplami;

            // Example: price 10, 4 units, VAT 18, dizi[7] = 50. Gross is 40 and undiscounted VAT
            // is 7.2. The discount is 20, which leaves araToplam 20, VAT 3.6 and genelToplam 23.6.
            iskonto1Tutar = iskontosuzAraToplam * (float.Parse(dizi[7]) / 100.0f);
            araToplam = iskontosuzAraToplam - iskonto1Tutar;
            kdvToplami = araToplam * (kdvOrani / 100.0f);
            genelToplam = araToplam + kdvToplami;
            dovizTutari = genelToplam * dovizKuru;
            #endregion

            // The description holds the campaign id, trigger line number, trigger stock, trigger
            // quantity and trigger unit, separated by semicolons, behind a fixed prefix.
            aciklama = "KAMPANYALI URUN : " + kampanyaID + ";" + siraNo + ";" + dizi[0] + ";" + dizi[1] + ";" + dizi[2];
            // idNoo keeps the line number from before the increment below. It is passed to the
            // campaign line writer alongside the new idNo.
            idNoo = idNo;

            //UPDATE STOK HAREKETLERI TABLOSU KAMPANYAID = -1
            clsIslemler.sqlCalistir("UPDATE STOKHAR SET KAMPANYAID='-1' " +
                " WHERE EVRAKSERI='" + sqlTirnak(evrakSeri) + "' AND " +
                " EVRAKSIRA='" + sqlTirnak(evrakSira) + "' AND " +
                " TIPI='" + sqlTirnak(alisSatisTipi) + "' AND " +
                " EVRAKTIPI='" + sqlTirnak(evrakTipi) + "' AND " +
                " NORMALIADE='" + sqlTirnak(normalIade) + "' AND " +
                " SIRANO='" + sqlTirnak(siraNo) + "'", false);

            // The KAMPANYAID -1 mark just written to the database is mirrored on the matching
            // in-memory row, found by SIRANO. The loop stops at the first match.
            foreach (DataRow dr in ds.Tables["STOKHAR"].Rows)
            {
                if (dr["SIRANO"].ToString() == siraNo)
                {
                    dr["KAMPANYAID"] = -1;
                    break;
                }
            }
            // AcceptChanges makes the in-memory edit the row's current, unchanged state, so the
            // table does not see it as a pending change.
            ds.Tables["STOKHAR"].AcceptChanges();


            // The reward line takes the next line number. idNo advances even when kampanyaMiktari
            // turns out not to be positive.
            idNo++;

            #region

            // A line is added only for a positive reward count, so zero or negative results from
            // the subtraction above add nothing.
            if (kampanyaMiktari > 0)
            {
                string karmaKoliKodu = "";
                // KARMAKOLIKODU is set to the reward stock's own code only when its KARMAKOLI card
                // field reads exactly "True"; otherwise it stays empty.
                if (clsStok.stokKartindanBul(dizi[4], "KARMAKOLI") == "True")
                {
                    karmaKoliKodu = dizi[4];
                }
                // dataTableSatirID is passed as the id. The reward quantity per multiple (dizi[5])
                // and reward unit go in as the second quantity and unit type, with "INSERT" as the
                // mode and uygulamaKampanyaKodu and uygulamaIskontoKodu as the campaign and
                // discount codes.
                evrakDetayKaydetDataTable_Kampanya(dataTableSatirID,
                "STOK",
                evrakSeri,
                evrakSira,
                dizi[4],
                clsStok.stokKartindanBul(dizi[4], "STOKADI"),
                musteriKodu,
                dtpIslemTarihi.Value,
                dtpSevkiyatTarihi.Value,
                dtpVadeTarihi.Value,
                kampanyaMiktari,
                fiyat,
                birimFiyat,
                dizi[6],
                float.Parse(dizi[7]),
                0,
                0,
                0,
                0,
                kullanilacakDepoKodu,
                kullanilacakDepoKodu,
                frmGiris.plasiyerKodu,
                idNo,
                alisSatisTipi,
                alisSat,
                iadeFiyat,
                kdvOrani,
                araToplam,
                kdvToplami,
                genelToplam,
                iskontosuzAraToplam,
                iskontosuzKdvToplami,
                iskontosuzGenelToplam,
                aciklama,
                irsaliyeBugun[0],
                irsaliyeBugun[1],
                DateTime.Parse(irsaliyeBugun[2]),
                dovizTip,
                dovizKuru,
                dovizTutari,
                lblMusteriOzelKod1.Text,
                "",
                false,
                true,
                false,
                iskonto1Tutar,
                0,
                0,
                0,
                0,
                iskonto1Tutar,
                DateTime.Now,
                DateTime.Now,
                false,
                true,
                dizi[4],
                false,
                false,
                false,
                0,
                cmbOdemeTipi.Text,
                kampanyaID,
                normalIade,
                aktarilacakFiyat,
                aktarilacakBirimFiyat,
                araToplam,
                kdvToplami,
                genelToplam,
                sevkMusteriKodu,
                float.Parse(dizi[5]),
                dizi[6],
                false,
                "INSERT",
                idNoo,
                uygulamaKampanyaKodu,
                uygulamaIskontoKodu,
                0,
                karmaKoliKodu,
                birimKodu);
            }

            #endregion

        }


        #region

        /// <summary>
        /// Writes one line into ds.Tables["STOKHAR"] only, with no database call. A non-zero
        /// quantity with an id and ustuneEkle overwrites the row's amounts, and "UPDATE" with an id
        /// rewrites the whole row in place. Otherwise a new row is added. Many parameters are not
        /// read, and fixed values or form fields are stored in their place.
        /// </summary>
        private void evrakDetayKaydetDataTable(
            string id,
            string satirTipi,
            string evrakSeri,
            string evrakSira,
            string stokKodu,
            string stokAdi,
            string musteriKodu,
            DateTime tarih,
            DateTime teslimTarihi,
            DateTime odemeTarihi,
            double miktar,
            double fiyat,
            double birimFiyat,
            string birimKodu,
            double iskonto1,
            double iskonto2,
            double iskonto3,
            double iskonto4,
            double iskonto5,
            string depoKodu,
            string hedefDepo,
            string plasiyerKodu,
            int siraNo,
            string tipi,
            string girisCikisTipi,
            double iadeFiyat,
            double kdvOrani,
            double araToplam,
            double kdvToplami,
            double genelToplam,
            double iskontosuzAraToplam,
            double iskontosuzKdvToplami,
            double iskontosuzGenelToplam,
            string aciklama,
            string irsaliyeSeri,
            string irsaliyeSira,
            DateTime irsaliyeTarihi,
            string dovizTipi,
            double dovizKuru,
            double dovizTutari,
            string ozelKod,
            string muhasebeKodu,
            bool iptal,
            bool acik,
            bool aktarildi,
            double iskonto1Tutar,
            double iskonto2Tutar,
            double iskonto3Tutar,
            double iskonto4Tutar,
            double iskontoMTutar,
            double iskontoToplami,
            DateTime kayitZamani,
            DateTime guncellemeZamani,
            bool faturalastiMi,
            bool mamulMu,
            string anaStokKodu,
            bool uretimKontrol,
            bool adsStokIptal,
            bool kdvDahilMi,
            int yazdirmaSayisi,
            string odemeTipi,
            int kampanyaID,
            string normalIade,
            double aktarilacakFiyat,
            double aktarilacakBirimFiyat,
            double aktarilacakAraToplam,
            double aktarilacakKdvTutar,
            double aktarilacakGenelToplam,
            string sevkMusteriKodu,
            double miktar2,
            string birimTipi,
            bool ustuneEkle,
            string insertUpdate,
            string kampanyaKodu,
            string iskontoKodu,
            int stokVade,
            string karmaKoliKodu,
            int bireBir,
            string birimKodu2
            )
        {
            // Quantity and prices are rounded to the decimal counts in frmGiris before any check.
            // A quantity that rounds to 0 is therefore handled as zero.
            miktar = Math.Round(miktar, frmGiris.miktarVirgulSonrasi);
            fiyat = Math.Round(fiyat, frmGiris.fiyatVirgulSonrasi);
            birimFiyat = Math.Round(birimFiyat, frmGiris.fiyatVirgulSonrasi);

            // For bireBir == 1, every discount is cleared, the price is forced to 0.01 and the
            // totals are rebuilt from it. Example: 3 units at VAT 18 give araToplam 0.03, KDV
            // 0.0054 and genelToplam 0.0354.
            if (bireBir == 1)
            {
                fiyat = 0.01;
                birimFiyat = 0.01;
                iskonto1 = 0;
                iskonto1Tutar = 0;
                iskonto2 = 0;
                iskonto2Tutar = 0;
                iskonto3 = 0;
                iskonto3Tutar = 0;
                iskonto4 = 0;
                iskonto4Tutar = 0;
                iskonto5 = 0;
                iskontoMTutar = 0;
                iskontosuzAraToplam = 0f;
                iskontosuzGenelToplam = 0;
                iskontosuzKdvToplami = 0;
                iskontoToplami = 0;
                kdvToplami = miktar * fiyat * kdvOrani / 100;
                araToplam = miktar * fiyat;
                genelToplam = araToplam + kdvToplami;
            }

            // A zero quantity changes nothing. Focus returns to the quantity box.
            if (miktar == 0)
            {
                txtMiktar.Focus();
                return;
            }
            // Zero already returned, so this branch only runs for a negative quantity with an id.
            // A negative quantity with an empty id falls through to the insert branch.
            if ((miktar <= 0 && id != "")) //SİLME İŞLEMİ
            {
                foreach (DataRow dr in ds.Tables["STOKHAR"].Rows)
                {
                    if (dr["ID"].ToString() == id)
                    {
                        // Delete followed by the table's AcceptChanges removes the row from the
                        // table outright, instead of leaving it marked for deletion.
                        dr.Delete();
                        break;
                    }
                }
                ds.Tables["STOKHAR"].AcceptChanges();
                dataTableSatirID = "";
                chkEksilt.Checked = false;

            }

            else if ((id != "" && ustuneEkle != false)) //ÜSTÜNE EKLEME
            {
                // This branch rewrites only the price, quantity, total and code columns of an
                // existing row. Other columns keep their earlier values.
                DataTable dt = ds.Tables["STOKHAR"];
                // Rows.Find needs a primary key on the STOKHAR table and a row with this key.
                DataRow dr = dt.Rows.Find(id);
                dr["FIYAT"] = Math.Round(fiyat, frmGiris.fiyatVirgulSonrasi);
                dr["BIRIMFIYAT"] = Math.Round(birimFiyat, frmGiris.fiyatVirgulSonrasi);
                dr["MIKTAR"] = Math.Round(miktar, frmGiris.miktarVirgulSonrasi);
                dr["KDVTOPLAMI"] = kdvToplami;
                dr["ARATOPLAM"] = araToplam;
                // GENELTOPLAM is recomputed from araToplam plus kdvToplami. The genelToplam
                // argument is not used here.
                dr["GENELTOPLAM"] = araToplam + kdvToplami;
                dr["ISKONTOSUZARATOPLAM"] = iskontosuzAraToplam;
                dr["ISKONTOSUZKDVTOPLAMI"] = iskontosuzKdvToplami;
                dr["ISKONTOSUZGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
                dr["DOVIZTUTARI"] = ((araToplam + kdvToplami) * dovizKuru);
                // The transfer totals here are built from the undiscounted subtotal and the
                // discounted VAT, not from the aktarilacak arguments. The insert branch does the
                // same.
                dr["AKTARILACAKARATOPLAM"] = iskontosuzAraToplam;
                dr["AKTARILACAKKDVTUTAR"] = kdvToplami;
                dr["AKTARILACAKGENELTOPLAM"] = iskontosuzAraToplam + kdvToplami;
                dr["MIKTAR2"] = Math.Round(miktar2, frmGiris.miktarVirgulSonrasi);
                dr["KAMPANYAKODU"] = kampanyaKodu;
                dr["ISKONTOKODU"] = iskontoKodu;
                dr["STOKVADE"] = stokVade;
                dr["KARMAKOLIKODU"] = karmaKoliKodu;
                // BIREBIR is taken from the form field bireBirDegisimUrunumu, not from the bireBir
                // parameter. The insert branch does the same.
                dr["BIREBIR"] = bireBirDegisimUrunumu;
                dr["BIRIMKODU2"] = birimKodu2;
                dr.AcceptChanges();
                dataTableSatirID = "";

            }

            else //DİĞER
            {
                DataTable dt = ds.Tables["STOKHAR"];
                DataRow newRow;
                // With an id and "UPDATE", the existing row is edited in place inside
                // BeginEdit/EndEdit. Every other case builds a detached new row.
                if ((id != "" && insertUpdate == "UPDATE"))
                {
                    DataRow dr = dt.Rows.Find(id);
                    dr.BeginEdit();
                    newRow = dr;
                }
                else
                {
                    newRow = dt.NewRow();
                }
                // ID and SIRANO both come from the form field idNo. On the update path this also
                // overwrites the row's existing ID with the current idNo.
                newRow["ID"] = idNo;
                newRow["SATIRTIPI"] = "STOK";
                newRow["FISNO"] = evrakSeri + "-" + evrakSira;
                newRow["EVRAKSERI"] = evrakSeri;
                newRow["EVRAKSIRA"] = evrakSira;
                newRow["STOKKODU"] = stokKodu;
                newRow["STOKADI"] = stokAdi;
                newRow["MUSTERIKODU"] = musteriKodu;
                // Dates are stored as yyyy-MM-dd text. Amounts below go through String.Format with
                // 0.0000, so their decimal separator follows the current culture.
                newRow["TARIH"] = String.Format("{0:yyyy-MM-dd}", tarih);
                newRow["TESLIMTARIHI"] = String.Format("{0:yyyy-MM-dd}", teslimTarihi);
                newRow["ODEMETARIHI"] = String.Format("{0:yyyy-MM-dd}", odemeTarihi);
                newRow["MIKTAR"] = Math.Round(miktar, frmGiris.miktarVirgulSonrasi);
                newRow["FIYAT"] = Math.Round(fiyat, frmGiris.fiyatVirgulSonrasi);
                newRow["BIRIMFIYAT"] = Math.Round(birimFiyat, frmGiris.fiyatVirgulSonrasi);
                newRow["BIRIMKODU"] = birimKodu;
                newRow["ISKONTO1"] = iskonto1;
                newRow["ISKONTO2"] = iskonto2;
                newRow["ISKONTO3"] = iskonto3;
                newRow["ISKONTO4"] = iskonto4;
                newRow["ISKONTOM"] = iskonto5;
                newRow["DEPOKODU"] = depoKodu;
                newRow["HEDEFDEPO"] = hedefDepo;
                newRow["PLASIYERKODU"] = plasiyerKodu;
                newRow["SIRANO"] = idNo;
                newRow["TIPI"] = tipi;
                newRow["GIRISCIKISTIPI"] = girisCikisTipi;
                newRow["IADEFIYAT"] = String.Format("{0:0.0000}", iadeFiyat);
                newRow["KDVORANI"] = kdvOrani;
                newRow["KDVTOPLAMI"] = String.Format("{0:0.0000}", kdvToplami);
                newRow["ARATOPLAM"] = String.Format("{0:0.0000}", araToplam);
                newRow["GENELTOPLAM"] = String.Format("{0:0.0000}", araToplam + kdvToplami);
                newRow["ISKONTOSUZARATOPLAM"] = String.Format("{0:0.0000}", iskontosuzAraToplam);
                newRow["ISKONTOSUZKDVTOPLAMI"] = String.Format("{0:0.0000}", iskontosuzKdvToplami);
                newRow["ISKONTOSUZGENELTOPLAM"] = String.Format("{0:0.0000}", iskontosuzAraToplam + iskontosuzKdvToplami);
                newRow["ACIKLAMA"] = aciklama;
                newRow["IRSALIYESERI"] = irsaliyeSeri;
                newRow["IRSALIYENO"] = irsaliyeSira;
                newRow["IRSALIYETARIHI"] = String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi);
                newRow["DOVIZTIPI"] = dovizTipi;
                newRow["DOVIZKURU"] = dovizKuru;
                newRow["DOVIZTUTARI"] = String.Format("{0:0.0000}", ((araToplam + kdvToplami) * dovizKuru));
                // These columns come from form controls, fields or constants rather than from the
                // matching parameters: OZELKOD, MUHASEBEKODU, the flags, timestamps, EVRAKTIPI and
                // ODEMETIPI.
                newRow["OZELKOD"] = lblMusteriOzelKod1.Text;
                newRow["MUHASEBEKODU"] = "";
                newRow["IPTAL"] = false;
                newRow["ACIK"] = false;
                newRow["AKTARILDI"] = false;
                newRow["ISKONTO1TUTAR"] = iskonto1Tutar;
                newRow["ISKONTO2TUTAR"] = iskonto2Tutar;
                newRow["ISKONTO3TUTAR"] = iskonto3Tutar;
                newRow["ISKONTO4TUTAR"] = iskonto4Tutar;
                newRow["ISKONTOMTUTAR"] = iskontoMTutar;
                newRow["ISKONTOTOPLAMI"] = iskontoToplami;
                newRow["KAYITZAMANI"] = DateTime.Now;
                newRow["GUNCELLEMEZAMANI"] = DateTime.Now;
                newRow["FATURALASTIMI"] = false;
                newRow["MAMULMU"] = true;
                newRow["ANASTOKKODU"] = stokKodu;
                newRow["URETIMKONTROL"] = false;
                newRow["ADSSTOKIPTAL"] = false;
                newRow["KDVDAHILMI"] = false;
                newRow["YAZDIRMASAYISI"] = 0;
                newRow["EVRAKTIPI"] = evrakTipi;
                newRow["ODEMETIPI"] = cmbOdemeTipi.Text;
                newRow["KAMPANYAID"] = kampanyaID;
                newRow["NORMALIADE"] = normalIade;
                newRow["AKTARILACAKFIYAT"] = String.Format("{0:0.0000}", aktarilacakFiyat);
                newRow["AKTARILACAKBIRIMFIYAT"] = String.Format("{0:0.0000}", aktarilacakBirimFiyat);
                newRow["AKTARILACAKARATOPLAM"] = String.Format("{0:0.0000}", iskontosuzAraToplam);
                newRow["AKTARILACAKKDVTUTAR"] = String.Format("{0:0.0000}", kdvToplami);
                newRow["AKTARILACAKGENELTOPLAM"] = String.Format("{0:0.0000}", iskontosuzAraToplam + kdvToplami);
                // ZAMAN is whatever clsIslemler.timeStamp returns for the line date.
                newRow["ZAMAN"] = clsIslemler.timeStamp(tarih);
                newRow["SEVKMUSTERIKODU"] = sevkMusteriKodu;
                newRow["MIKTAR2"] = Math.Round(miktar2, frmGiris.miktarVirgulSonrasi);
                newRow["BIRIMTIPI"] = birimTipi;
                newRow["KAMPANYAKODU"] = kampanyaKodu;
                newRow["ISKONTOKODU"] = iskontoKodu;
                newRow["STOKVADE"] = stokVade;
                newRow["KARMAKOLIKODU"] = karmaKoliKodu;
                newRow["BIREBIR"] = bireBirDegisimUrunumu;
                newRow["BIRIMKODU2"] = birimKodu2;

                // An update commits the edit at once and clears dataTableSatirID. An insert leaves
                // the new row in the Added state and does not clear dataTableSatirID.
                if (insertUpdate == "UPDATE")
                {
                    newRow.EndEdit();
                    newRow.AcceptChanges();
                    dataTableSatirID = "";
                }
                else
                {

                    dt.Rows.Add(newRow);
                }
            }
            insertUpdate = "";
            ustuneEkle = false;
        }


        /// <summary>
        /// Inserts one detail line directly into the table named by tabloDetay. For FATURA and
        /// IRSALIYE documents it then moves the vehicle stock balance by the line quantity. Several
        /// parameters, such as genelToplam and zaman, are written as given, unlike the in-memory
        /// writer, which recomputes them.
        /// </summary>
        private void evrakDetayKaydet(
        string tabloDetay,
        string satirTipi,
        string evrakSeri,
        string evrakSira,
        string stokKodu,
        string musteriKodu,
        DateTime tarih,
        DateTime teslimTarihi,
        DateTime odemeTarihi,
        double miktar,
        double fiyat,
        double birimFiyat,
        string birimKodu,
        double iskonto1,
        double iskonto2,
        double iskonto3,
        float iskonto4,
        float iskontoM,
        string depoKodu,
        string hedefDepo,
        string plasiyerKodu,
        int siraNo,
        string tipi,
        string girisCikisTipi,
        double iadeFiyat,
        double kdvOrani,
        double araToplam,
        double kdvToplami,
        double genelToplam,
        double iskontosuzAraToplam,
        double iskontosuzKdvToplami,
        double iskontosuzGenelToplam,
        string aciklama,
        string irsaliyeSeri,
        string irsaliyeSira,
        DateTime irsaliyeTarihi,
        string dovizTipi,
        double dovizKuru,
        double dovizTutari,
        string ozelKod,
        string muhasebeKodu,
        bool iptal,
        bool acik,
        bool aktarildi,
        float iskonto1Tutar,
        float iskonto2Tutar,
        float iskonto3Tutar,
        float iskonto4Tutar,
        float iskontoMTutar,
        float iskontoToplami,
        DateTime kayitZamani,
        DateTime guncellemeZamani,
        bool faturalastiMi,
        bool mamulMu,
        string anaStokKodu,
        bool uretimKontrol,
        bool adsStokIptal,
        bool kdvDahilMi,
        int yazdirmaSayisi,
        string odemeTipi,
        int kampanyaID,
        string normalIade,
        float aktarilacakFiyat,
        float aktarilacakBirimFiyat,
        float aktarilacakAraToplam,
        float aktarilacakKdvTutar,
        float aktarilacakGenelToplam,
        string sevkMusteriKodu,
        int zaman,
        float miktar2,
        string birimTipi,
        string kampanyaKodu,
        string iskontoKodu,
        int stokVade,
        string stokAdi,
        int bireBir,
        string birimKodu2
        )
        {
            string sorgu;
            // The table name is concatenated as is. Text values pass through sqlTirnak, dates use
            // fixed patterns, and numbers use clsFormat helpers or String.Format. Booleans render
            // as True or False, and the iskontosuz totals use plain culture-dependent ToString.
            sorgu = "INSERT INTO " + tabloDetay + " " +
                    "(SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA,STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI," +
                    "ODEMETARIHI,MIKTAR,FIYAT,BIRIMFIYAT,AKTARILACAKFIYAT,AKTARILACAKBIRIMFIYAT,BIRIMKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4,ISKONTOM,DEPOKODU," +
                    "HEDEFDEPO,PLASIYERKODU,SIRANO,TIPI,GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,AKTARILACAKKDVTUTAR," +
                    "ARATOPLAM,AKTARILACAKARATOPLAM,GENELTOPLAM,AKTARILACAKGENELTOPLAM,ACIKLAMA,IRSALIYESERI,IRSALIYENO,IRSALIYETARIHI,DOVIZTIPI," +
                    "DOVIZKURU,DOVIZTUTARI,OZELKOD,MUHASEBEKODU,IPTAL,ACIK," +
                    "AKTARILDI,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR," +
                    "ISKONTOMTUTAR,ISKONTOTOPLAMI,KAYITZAMANI,GUNCELLEMEZAMANI,FATURALASTIMI," +
                    "MAMULMU,ANASTOKKODU,URETIMKONTROL,ADSSTOKIPTAL,KDVDAHILMI,YAZDIRMASAYISI,EVRAKTIPI,ODEMETIPI,KAMPANYAID,NORMALIADE,ZAMAN,SEVKMUSTERIKODU,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTOPLAMI,ISKONTOSUZGENELTOPLAM,MIKTAR2,BIRIMTIPI,STOKADI,BIRIMKODU2) " +
                    "VALUES ('" + sqlTirnak(satirTipi) + "','" + sqlTirnak(evrakSeri) + "-" + sqlTirnak(evrakSira) + "','" +
                    sqlTirnak(evrakSeri) + "','" + sqlTirnak(evrakSira) + "','" + sqlTirnak(stokKodu) + "','" +
                    sqlTirnak(musteriKodu) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", tarih) +
                    "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", teslimTarihi) +
                    "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", odemeTarihi) + "','" +
                    clsFormat.miktarCevir(miktar) + "','" + clsFormat.fiyatCevir(fiyat) + "','" +
                    clsFormat.fiyatCevir(birimFiyat) + "','" + clsFormat.fiyatCevir(aktarilacakFiyat) + "','" +
                    clsFormat.fiyatCevir(aktarilacakBirimFiyat) + "','" + sqlTirnak(birimKodu) + "','" +
                    String.Format("{0:0.00}", iskonto1) + "','" +
                    String.Format("{0:0.00}", iskonto2) + "','" +
                    String.Format("{0:0.00}", iskonto3) + "','" +
                    String.Format("{0:0.00}", iskonto4) + "','" +
                    String.Format("{0:0.00}", iskontoM) + "','" +
                    sqlTirnak(depoKodu) + "','" + sqlTirnak(hedefDepo) + "','" + sqlTirnak(plasiyerKodu) + "','" + siraNo + "','" +
                    sqlTirnak(tipi) + "','" + sqlTirnak(girisCikisTipi) + "','" + clsFormat.fiyatCevir(iadeFiyat) + "','" +
                    String.Format("{0:0.00}", kdvOrani) + "','" + clsFormat.fiyatCevir(kdvToplami) + "','" +
                    clsFormat.fiyatCevir(aktarilacakKdvTutar) + "','" + String.Format("{0:0.0000}", araToplam) +
                    "','" + String.Format("{0:0.0000}", aktarilacakAraToplam) + "','" +
                    String.Format("{0:0.0000}", genelToplam) + "','" + String.Format("{0:0.0000}", aktarilacakGenelToplam) +
                    "','" + sqlTirnak(aciklama) + "','" + sqlTirnak(irsaliyeSeri) + "','" + sqlTirnak(irsaliyeSira) + "','" + String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi) +
                    "','" + sqlTirnak(dovizTipi) + "','" + String.Format("{0:0.0000}", dovizKuru) + "','" + String.Format("{0:0.0000}", dovizTutari) +
                    "','" + sqlTirnak(ozelKod) + "','" + sqlTirnak(muhasebeKodu) + "','" + iptal + "','" + acik + "','" + aktarildi +
                    "','" + String.Format("{0:0.0000}", iskonto1Tutar) + "','" + String.Format("{0:0.0000}", iskonto2Tutar) +
                    "','" + String.Format("{0:0.0000}", iskonto3Tutar) + "','" + String.Format("{0:0.0000}", iskonto4Tutar) + "','" + String.Format("{0:0.0000}", iskontoMTutar) +
                    "','" + String.Format("{0:0.0000}", iskontoToplami) + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", kayitZamani) +
                    "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}", guncellemeZamani) + "','" + faturalastiMi +
                    "','" + mamulMu + "','" + sqlTirnak(anaStokKodu) + "','" + uretimKontrol + "','" + adsStokIptal +
                    "','" + kdvDahilMi + "','" + yazdirmaSayisi + "','" + sqlTirnak(evrakTipi) + "','" + sqlTirnak(odemeTipi) + "','" + kampanyaID +
                    "','" + sqlTirnak(normalIade) + "','" + zaman + "','" + sqlTirnak(sevkMusteriKodu) + "','" + iskontosuzAraToplam +
                    "','" + iskontosuzKdvToplami + "','" + iskontosuzGenelToplam +
                    "','" + String.Format("{0:0.0000}", miktar2) +
                    "', '" + sqlTirnak(birimTipi) + "','" + sqlTirnak(stokAdi) + "','" + sqlTirnak(birimKodu2) + "')";
            // The stock adjustment below runs only when the INSERT reports success.
            if (!clsIslemler.sqlCalistir(sorgu, false)) return;

            if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
            {
                double aracMiktarKontrol = 0;
                if (tipi == "ALIS")
                {
                    // The new vehicle balance is the current aracStokMiktari for the stock and
                    // depot, plus the quantity for ALIS and minus it otherwise. Example: 50 on
                    // hand and a sale of 8 gives 42.
                    aracMiktarKontrol = TorbeLix.clsEvraklar.aracStokMiktari(stokKodu, depoKodu) + miktar;
                }
                else
                {
                    aracMiktarKontrol = TorbeLix.clsEvraklar.aracStokMiktari(stokKodu, depoKodu) - miktar;
                }
                // The branch above is chosen by the tipi parameter, while the form field
                // alisSatisTipi is what gets passed on here. bireBir is passed as its string form.
                TorbeLix.clsEvrakTek.aracStokgundanDusYadaEkle(stokKodu, aracMiktarKontrol, depoKodu, bireBir.ToString(), normalIade, alisSatisTipi, miktar, miktar, false, miktar, evrakTipi);
            }


        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal. For example,
        /// a'b becomes a''b. Null stays null and, once concatenated, contributes empty text.
        /// </summary>
        private static string sqlTirnak(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }


        #endregion

    }
}
