/*
 * Reads campaign data from the company's SQL Server CE database and writes order lines into
 * in-memory tables of the form's DataSet `ds`. `kampanyaAdiBul` turns one KAMPANYALAR row into a
 * readable offer text. `kampanyaKontrol` checks active 'BEDELSIZ' campaigns against lines already
 * in `ds.Tables["STOKHAR"]`, so lines must be stored before they can be matched. The two
 * `evrakDetayKaydetDataTable` methods fill the STOKHAR and STOKHAR_KAMPANYA tables in one of three
 * modes. They share the form state `idNo`, `dataTableSatirID`, `musteriKodu` and two combo boxes.
 * A check box handler switches the quantity label between KOLI and ADET.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data;

namespace TorbeLix.yeni
{
    public partial class frmSiparis : Form
    {
        /// <summary>
        /// Builds the offer text for one campaign ID and returns "" when no row matches or any
        /// exception occurs. Two wordings exist. With KATEGORIKODU "K1", MIKTARURUN 3,
        /// STOKADIHEDIYE "X", MIKTARHEDIYE 1, BIRIMHEDIYEADI "ADET" and ISKONTO 100, the category
        /// form is "K1 ADLI KATEGORIDEN 3 URUN ALANA X URUNUNDEN 1 ADET %100 INDIRIMLI".
        /// </summary>
        string kampanyaAdiBul(int kampanyaID)
        {
            // Starts empty so the caller gets "" when there is no row or the query fails.
            string kampanyaAdi = "";
            // The ID is an int, so the text added to the query holds only digits and perhaps a
            // minus sign.
            string sorgu = "SELECT * FROM KAMPANYALAR WHERE ID='" + kampanyaID + "'";
            SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                baglanti.Open();

                SqlCeDataReader dr = new SqlCeCommand(sorgu, baglanti).ExecuteReader();
                // Only the first returned row is used, so at most one description is built.
                if (dr.Read())
                {
                    // A non-empty category code picks the category wording. An empty one falls
                    // through to the product wording, which also names the purchased product and
                    // its unit.
                    if (dr["KATEGORIKODU"].ToString() != "")
                    {
                        kampanyaAdi = dr["KATEGORIKODU"].ToString() + " ADLI KATEGORIDEN " + dr["MIKTARURUN"].ToString() + " URUN ALANA " + dr["STOKADIHEDIYE"].ToString() + " URUNUNDEN " + dr["MIKTARHEDIYE"].ToString() + " " + dr["BIRIMHEDIYEADI"].ToString() + " %" + dr["ISKONTO"].ToString() + " INDIRIMLI";
                    }
                    else
                    {
                        kampanyaAdi = dr["STOKADIURUN"].ToString() + " URUNUNDEN " + dr["MIKTARURUN"].ToString() + " " + dr["BIRIMURUNADI"].ToString() + " ALANA " + dr["STOKADIHEDIYE"].ToString() + " URUNUNDEN " + dr["MIKTARHEDIYE"].ToString() + " " + dr["BIRIMHEDIYEADI"].ToString() + " %" + dr["ISKONTO"].ToString() + " INDIRIMLI";
                    }
                }

                // The reader is closed before the connection, as in the success path.
                dr.Close();

                baglanti.Close();
            }
            catch
            {
                // Errors are not reported. The method returns whatever `kampanyaAdi` held, which
                // is "" unless the text was already built.
                baglanti.Close();
            }

            return kampanyaAdi;
        }
        /// <summary>
        /// Returns the ID of the first active 'BEDELSIZ' campaign, in reader order, that some
        /// STOKHAR line qualifies for, or 0 if none does. A line qualifies when its KAMPANYAID is
        /// "0" and either its stock code equals the campaign's product or its card's KAMPANYAKODU
        /// equals the campaign's non-empty category. Its quantity must also reach the campaign's.
        /// For example, a campaign with MIKTAR 5 matches a line of 6 but not a line of 4.
        /// </summary>
        int kampanyaKontrol(string stokKodu, float miktar, string evrakSeri, string evrakSira, string tipi, string evrakTipi, string normalIade)
        {
            int kampanyaID = 0;
            SqlCeConnection baglanti = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // The aliases rename columns to STOKKODU, MIKTAR and BIRIMKODU, so the reader uses the
            // same names as STOKHAR. Both date bounds are inclusive against GETDATE(). Campaigns
            // with MUSTERIKODU '0' apply to every customer.
            string sorgu = "SELECT ID, STOKKODUURUN AS STOKKODU, MIKTARURUN AS MIKTAR, BIRIMURUNADI AS BIRIMKODU, KATEGORIKODU, STOKKODUHEDIYE, BIRIMHEDIYEADI AS BIRIMKODUHEDIYE, MIKTARHEDIYE, ISKONTO FROM KAMPANYALAR WHERE AKTIF=1 AND BASLANGICTARIHI<=GETDATE() AND BITISTARIHI>=GETDATE() AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND KAMPANYATIPI='BEDELSIZ'";

            try
            {
                baglanti.Open();

                string[] stokKodlari = new string[0];
                float[] miktarlar = new float[0];

                SqlCeCommand komut = new SqlCeCommand(sorgu, baglanti);
                // A null `musteriKodu` is sent as "", so then only campaigns with MUSTERIKODU '0'
                // or an empty code are returned.
                komut.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");

                SqlCeDataReader dr = komut.ExecuteReader();
                while (dr.Read())
                {
                    // Lets the message loop run during the nested scan, so form events can fire
                    // between campaign rows.
                    Application.DoEvents();

                    // Every campaign row rescans every order line, so the work grows with
                    // campaigns times lines.
                    foreach (DataRow dataRow in ds.Tables["STOKHAR"].Rows)
                    {
                        string dtKampanyaID = dataRow["KAMPANYAID"].ToString();
                        string dtStokKodu = dataRow["STOKKODU"].ToString();
                        // Looks up the line's stock card for its KAMPANYAKODU on every pass, even
                        // when the stock code alone would decide the match.
                        string dtKategoriKodu = clsStok.stokKartindanBul(dataRow["STOKKODU"].ToString(), "KAMPANYAKODU");
                        string stokKodu_kampanya = dr["STOKKODU"].ToString();
                        string kategoriKodu_kampanya = dr["KATEGORIKODU"].ToString();

                        // KAMPANYAID "0" marks a line not yet tied to a campaign. The
                        // `kategoriKodu_kampanya != ""` test stops lines whose card has an empty
                        // KAMPANYAKODU from matching a campaign that has no category.
                        if (dtKampanyaID == "0" && (dtStokKodu == stokKodu_kampanya || (kategoriKodu_kampanya != "" && dtKategoriKodu == kategoriKodu_kampanya)))
                        {
                            // Both quantities are parsed from text with float.Parse. A non-numeric
                            // value raises FormatException, which the SqlCeException handler below
                            // does not catch.
                            if (float.Parse(dr["MIKTAR"].ToString()) <= float.Parse(dataRow["MIKTAR"].ToString()))
                            {
                                kampanyaID = int.Parse(dr["ID"].ToString());
                                // Returning from inside the loop still runs the finally block,
                                // which closes the connection.
                                dr.Close();
                                return kampanyaID;
                            }
                        }
                    }
                }

                // Reached only when the reader ran out of rows without a match, so `kampanyaID` is
                // still 0.
                baglanti.Close();
            }
            catch (SqlCeException ex)
            {
                baglanti.Close();
                // Shows the database error together with the query text. The method then returns
                // 0.
                clsSistem.sqlExceptionGoster(ex, sorgu, "Kampanya verilerini alırken hata oluştu", Name);
            }
            finally
            {
                // Runs on every exit path, including the early return and the error path.
                baglanti.Close();
            }

            return kampanyaID;
        }
        /// <summary>
        /// Writes one order line into `ds.Tables["STOKHAR"]` in one of three modes. With a
        /// non-empty `id` and `ustuneEkle`, it overwrites only quantity, prices and totals of the
        /// existing row. With a non-empty `id` and `insertUpdate` "UPDATE", it rewrites every
        /// column. Otherwise it appends a new row. Rows.Find needs a primary key on the table and
        /// returns null for an unknown id, so `id` must name an existing row in the first two
        /// modes.
        /// </summary>
        void evrakDetayKaydetDataTable(string id, string satirTipi, string evrakSeri, string evrakSira, string stokKodu, string stokAdi, string musteriKodu, DateTime tarih, DateTime teslimTarihi, DateTime odemeTarihi, float miktar, float fiyat, float birimFiyat, string birimKodu, float iskonto1, float iskonto2, float iskonto3, float iskonto4, float iskonto5, string depoKodu, string hedefDepo, string plasiyerKodu, int siraNo, string tipi, string girisCikisTipi, float iadeFiyat, float kdvOrani, float araToplam, float kdvToplami, float genelToplam, float iskontosuzAraToplam, float iskontosuzKdvToplami, float iskontosuzGenelToplam, string aciklama, string irsaliyeSeri, string irsaliyeSira, DateTime irsaliyeTarihi, string dovizTipi, float dovizKuru, float dovizTutari, string ozelKod, string muhasebeKodu, bool iptal, bool acik, bool aktarildi, float iskonto1Tutar, float iskonto2Tutar, float iskonto3Tutar, float iskonto4Tutar, float iskontoMTutar, float iskontoToplami, DateTime kayitZamani, DateTime guncellemeZamani, bool faturalastiMi, bool mamulMu, string anaStokKodu, bool uretimKontrol, bool adsStokIptal, bool kdvDahilMi, int yazdirmaSayisi, string odemeTipi, int kampanyaID, string normalIade, float aktarilacakFiyat, float aktarilacakBirimFiyat, float aktarilacakAraToplam, float aktarilacakKdvTutar, float aktarilacakGenelToplam, string sevkMusteriKodu, float miktar2, string birimTipi, bool ustuneEkle, string insertUpdate, int bagliSatirID, string hareketOzelKodu)
        {
            DataTable dt = ds.Tables["STOKHAR"];

            DataRow dtRow;

            if (id != "" && ustuneEkle == true)
            {
                // Finds the row by its primary key value.
                dtRow = dt.Rows.Find(id);

                dtRow["FIYAT"] = fiyat;
                dtRow["BIRIMFIYAT"] = birimFiyat;
                dtRow["MIKTAR"] = miktar;
                dtRow["KDVTOPLAMI"] = kdvToplami;
                dtRow["ARATOPLAM"] = araToplam;
                // The grand total is derived here and not taken from `genelToplam`. For example,
                // araToplam 100 and kdvToplami 18 give 118, and with dovizKuru 1 DOVIZTUTARI is
                // also 118.
                dtRow["GENELTOPLAM"] = araToplam + kdvToplami;
                dtRow["ISKONTOSUZARATOPLAM"] = iskontosuzAraToplam;
                dtRow["ISKONTOSUZKDVTOPLAMI"] = iskontosuzKdvToplami;
                dtRow["ISKONTOSUZGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
                dtRow["DOVIZTUTARI"] = (araToplam + kdvToplami) * dovizKuru;
                // The transfer totals mix the undiscounted subtotal with the discounted VAT. For
                // example, iskontosuzAraToplam 120 and kdvToplami 18 give AKTARILACAKGENELTOPLAM
                // 138.
                dtRow["AKTARILACAKARATOPLAM"] = iskontosuzAraToplam;
                dtRow["AKTARILACAKKDVTUTAR"] = kdvToplami;
                dtRow["AKTARILACAKGENELTOPLAM"] = iskontosuzAraToplam + kdvToplami;
                dtRow["MIKTAR2"] = miktar2;

                // AcceptChanges marks the row Unchanged, so DataSet change tracking will not list
                // these edits as modifications. In this branch the raw float values are stored
                // without the clsFormat conversions used below.
                dtRow.AcceptChanges();

                // Clears the form field once the row has been written.
                dataTableSatirID = "";
            }
            else
            {
                // "UPDATE" with an id edits the found row in place. Any other combination,
                // including an empty id, creates a new detached row.
                if (id != "" && insertUpdate == "UPDATE")
                {
                    dtRow = dt.Rows.Find(id);
                    dtRow.BeginEdit();
                }
                else
                    dtRow = dt.NewRow();

                // ID and SIRANO both take the form field `idNo`, so on UPDATE the found row's key
                // is rewritten with its value too.
                dtRow["ID"] = idNo;
                dtRow["SATIRTIPI"] = "STOK";
                // FISNO joins series and number with a hyphen, for example "A" and "12" give
                // "A-12".
                dtRow["FISNO"] = evrakSeri + "-" + evrakSira;
                dtRow["EVRAKSERI"] = evrakSeri;
                dtRow["EVRAKSIRA"] = evrakSira;
                dtRow["STOKKODU"] = stokKodu;
                dtRow["STOKADI"] = stokAdi;
                dtRow["MUSTERIKODU"] = musteriKodu;
                // Dates are stored as yyyy-MM-dd text, so their time part is dropped.
                dtRow["TARIH"] = String.Format("{0:yyyy-MM-dd}", tarih);
                dtRow["TESLIMTARIHI"] = String.Format("{0:yyyy-MM-dd}", teslimTarihi);
                dtRow["ODEMETARIHI"] = String.Format("{0:yyyy-MM-dd}", odemeTarihi);
                dtRow["MIKTAR"] = miktar;
                dtRow["FIYAT"] = fiyat;
                dtRow["BIRIMFIYAT"] = birimFiyat;
                dtRow["BIRIMKODU"] = birimKodu;
                dtRow["ISKONTO1"] = iskonto1;
                dtRow["ISKONTO2"] = iskonto2;
                dtRow["ISKONTO3"] = iskonto3;
                dtRow["ISKONTO4"] = iskonto4;
                dtRow["ISKONTOM"] = iskonto5;
                dtRow["DEPOKODU"] = depoKodu;
                dtRow["HEDEFDEPO"] = hedefDepo;
                dtRow["PLASIYERKODU"] = plasiyerKodu;
                dtRow["SIRANO"] = idNo;
                dtRow["TIPI"] = tipi;
                dtRow["GIRISCIKISTIPI"] = girisCikisTipi;
                // Prices go through clsFormat.fiyatCevir, while totals below go through
                // clsFormat.altFiyatCevir.
                dtRow["IADEFIYAT"] = clsFormat.fiyatCevir(iadeFiyat);
                dtRow["KDVORANI"] = kdvOrani;
                dtRow["KDVTOPLAMI"] = clsFormat.altFiyatCevir(kdvToplami);
                dtRow["ARATOPLAM"] = clsFormat.altFiyatCevir(araToplam);
                dtRow["GENELTOPLAM"] = clsFormat.altFiyatCevir(araToplam + kdvToplami);
                dtRow["ISKONTOSUZARATOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam);
                dtRow["ISKONTOSUZKDVTOPLAMI"] = clsFormat.altFiyatCevir(iskontosuzKdvToplami);
                dtRow["ISKONTOSUZGENELTOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam + iskontosuzKdvToplami);
                dtRow["ACIKLAMA"] = aciklama;
                dtRow["IRSALIYESERI"] = irsaliyeSeri;
                dtRow["IRSALIYENO"] = irsaliyeSira;
                dtRow["IRSALIYETARIHI"] = String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi);
                dtRow["DOVIZTIPI"] = dovizTipi;
                dtRow["DOVIZKURU"] = dovizKuru;
                dtRow["DOVIZTUTARI"] = clsFormat.altFiyatCevir((araToplam + kdvToplami) * dovizKuru);
                // OZELKOD is read from the combo box text at call time, not from the `ozelKod`
                // argument.
                dtRow["OZELKOD"] = cmbOzelKodKodu.Text;
                dtRow["MUHASEBEKODU"] = "";
                // These flags and the values down to YAZDIRMASAYISI are fixed constants, whatever
                // the matching arguments hold.
                dtRow["IPTAL"] = false;
                dtRow["ACIK"] = false;
                dtRow["AKTARILDI"] = false;
                dtRow["ISKONTO1TUTAR"] = iskonto1Tutar;
                dtRow["ISKONTO2TUTAR"] = iskonto2Tutar;
                dtRow["ISKONTO3TUTAR"] = iskonto3Tutar;
                dtRow["ISKONTO4TUTAR"] = iskonto4Tutar;
                dtRow["ISKONTOMTUTAR"] = iskontoMTutar;
                dtRow["ISKONTOTOPLAMI"] = iskontoToplami;
                // Both timestamps are set to now, so an UPDATE also replaces KAYITZAMANI.
                dtRow["KAYITZAMANI"] = DateTime.Now;
                dtRow["GUNCELLEMEZAMANI"] = DateTime.Now;
                dtRow["FATURALASTIMI"] = false;
                dtRow["MAMULMU"] = true;
                dtRow["ANASTOKKODU"] = stokKodu;
                dtRow["URETIMKONTROL"] = false;
                dtRow["ADSSTOKIPTAL"] = false;
                dtRow["KDVDAHILMI"] = false;
                dtRow["YAZDIRMASAYISI"] = 0;
                dtRow["EVRAKTIPI"] = evrakTipi;
                // The payment type is likewise read from the combo box text.
                dtRow["ODEMETIPI"] = cmbOdemeTipi.Text;
                dtRow["KAMPANYAID"] = kampanyaID;
                dtRow["NORMALIADE"] = normalIade;
                dtRow["AKTARILACAKFIYAT"] = clsFormat.fiyatCevir(aktarilacakFiyat);
                dtRow["AKTARILACAKBIRIMFIYAT"] = clsFormat.fiyatCevir(aktarilacakBirimFiyat);
                dtRow["AKTARILACAKARATOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam);
                dtRow["AKTARILACAKKDVTUTAR"] = clsFormat.altFiyatCevir(kdvToplami);
                dtRow["AKTARILACAKGENELTOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam + kdvToplami);
                // ZAMAN is derived from the document date by clsIslemler.timeStamp.
                dtRow["ZAMAN"] = clsIslemler.timeStamp(tarih);
                // The shipment customer is set to the same value as MUSTERIKODU.
                dtRow["SEVKMUSTERIKODU"] = musteriKodu;
                dtRow["MIKTAR2"] = miktar2;
                dtRow["BIRIMTIPI"] = birimTipi;
                dtRow["BAGLISATIRID"] = bagliSatirID;
                dtRow["HAREKETOZELKODU"] = hareketOzelKodu;

                // EndEdit commits the values proposed since BeginEdit. AcceptChanges then marks
                // the row Unchanged, as in the first branch.
                if (insertUpdate == "UPDATE")
                {
                    dtRow.EndEdit();
                    dtRow.AcceptChanges();
                    dataTableSatirID = "";
                }
                else
                {
                    // The new row joins the table in the Added state, where `kampanyaKontrol` will
                    // see it on its next scan.
                    dt.Rows.Add(dtRow);
                }
            }

            // These assignments change only the local parameter copies. The caller's variables
            // keep their values.
            insertUpdate = "";
            ustuneEkle = false;
        }
        /// <summary>
        /// Does the same three-mode write as `evrakDetayKaydetDataTable`, but targets
        /// `ds.Tables["STOKHAR_KAMPANYA"]` and takes no `hareketOzelKodu`, so HAREKETOZELKODU is
        /// not set here. The same primary-key requirement holds for Rows.Find.
        /// </summary>
        void evrakDetayKaydetDataTable_Kampanya(string id, string satirTipi, string evrakSeri, string evrakSira, string stokKodu, string stokAdi, string musteriKodu, DateTime tarih, DateTime teslimTarihi, DateTime odemeTarihi, float miktar, float fiyat, float birimFiyat, string birimKodu, float iskonto1, float iskonto2, float iskonto3, float iskonto4, float iskonto5, string depoKodu, string hedefDepo, string plasiyerKodu, int siraNo, string tipi, string girisCikisTipi, float iadeFiyat, float kdvOrani, float araToplam, float kdvToplami, float genelToplam, float iskontosuzAraToplam, float iskontosuzKdvToplami, float iskontosuzGenelToplam, string aciklama, string irsaliyeSeri, string irsaliyeSira, DateTime irsaliyeTarihi, string dovizTipi, float dovizKuru, float dovizTutari, string ozelKod, string muhasebeKodu, bool iptal, bool acik, bool aktarildi, float iskonto1Tutar, float iskonto2Tutar, float iskonto3Tutar, float iskonto4Tutar, float iskontoMTutar, float iskontoToplami, DateTime kayitZamani, DateTime guncellemeZamani, bool faturalastiMi, bool mamulMu, string anaStokKodu, bool uretimKontrol, bool adsStokIptal, bool kdvDahilMi, int yazdirmaSayisi, string odemeTipi, int kampanyaID, string normalIade, float aktarilacakFiyat, float aktarilacakBirimFiyat, float aktarilacakAraToplam, float aktarilacakKdvTutar, float aktarilacakGenelToplam, string sevkMusteriKodu, float miktar2, string birimTipi, bool ustuneEkle, string insertUpdate, int bagliSatirID)
        {
            // Campaign lines are kept in their own table, so `kampanyaKontrol`, which scans only
            // STOKHAR, does not see them.
            DataTable dt = ds.Tables["STOKHAR_KAMPANYA"];

            DataRow dtRow;

            if (id != "" && ustuneEkle == true)
            {
                dtRow = dt.Rows.Find(id);

                dtRow["FIYAT"] = fiyat;
                dtRow["BIRIMFIYAT"] = birimFiyat;
                dtRow["MIKTAR"] = miktar;
                dtRow["KDVTOPLAMI"] = kdvToplami;
                dtRow["ARATOPLAM"] = araToplam;
                dtRow["GENELTOPLAM"] = araToplam + kdvToplami;
                dtRow["ISKONTOSUZARATOPLAM"] = iskontosuzAraToplam;
                dtRow["ISKONTOSUZKDVTOPLAMI"] = iskontosuzKdvToplami;
                dtRow["ISKONTOSUZGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
                dtRow["DOVIZTUTARI"] = (araToplam + kdvToplami) * dovizKuru;
                dtRow["AKTARILACAKARATOPLAM"] = iskontosuzAraToplam;
                dtRow["AKTARILACAKKDVTUTAR"] = kdvToplami;
                // Unlike the STOKHAR method, this total adds the undiscounted VAT to the
                // undiscounted subtotal. For example, 120 and 21.6 give 141.6.
                dtRow["AKTARILACAKGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
                dtRow["MIKTAR2"] = miktar2;

                dtRow.AcceptChanges();

                dataTableSatirID = "";
            }
            else
            {
                if (id != "" && insertUpdate == "UPDATE")
                {
                    dtRow = dt.Rows.Find(id);
                    dtRow.BeginEdit();
                }
                else
                    dtRow = dt.NewRow();

                // ID and SIRANO come from `idNo`, as in the STOKHAR method.
                dtRow["ID"] = idNo;
                dtRow["SATIRTIPI"] = "STOK";
                dtRow["FISNO"] = evrakSeri + "-" + evrakSira;
                dtRow["EVRAKSERI"] = evrakSeri;
                dtRow["EVRAKSIRA"] = evrakSira;
                dtRow["STOKKODU"] = stokKodu;
                dtRow["STOKADI"] = stokAdi;
                dtRow["MUSTERIKODU"] = musteriKodu;
                dtRow["TARIH"] = String.Format("{0:yyyy-MM-dd}", tarih);
                dtRow["TESLIMTARIHI"] = String.Format("{0:yyyy-MM-dd}", teslimTarihi);
                dtRow["ODEMETARIHI"] = String.Format("{0:yyyy-MM-dd}", odemeTarihi);
                dtRow["MIKTAR"] = miktar;
                dtRow["FIYAT"] = fiyat;
                dtRow["BIRIMFIYAT"] = birimFiyat;
                dtRow["BIRIMKODU"] = birimKodu;
                dtRow["ISKONTO1"] = iskonto1;
                dtRow["ISKONTO2"] = iskonto2;
                dtRow["ISKONTO3"] = iskonto3;
                dtRow["ISKONTO4"] = iskonto4;
                dtRow["ISKONTOM"] = iskonto5;
                dtRow["DEPOKODU"] = depoKodu;
                dtRow["HEDEFDEPO"] = hedefDepo;
                dtRow["PLASIYERKODU"] = plasiyerKodu;
                dtRow["SIRANO"] = idNo;
                dtRow["TIPI"] = tipi;
                dtRow["GIRISCIKISTIPI"] = girisCikisTipi;
                dtRow["IADEFIYAT"] = clsFormat.fiyatCevir(iadeFiyat);
                dtRow["KDVORANI"] = kdvOrani;
                dtRow["KDVTOPLAMI"] = clsFormat.altFiyatCevir(kdvToplami);
                dtRow["ARATOPLAM"] = clsFormat.altFiyatCevir(araToplam);
                dtRow["GENELTOPLAM"] = clsFormat.altFiyatCevir(araToplam + kdvToplami);
                dtRow["ISKONTOSUZARATOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam);
                dtRow["ISKONTOSUZKDVTOPLAMI"] = clsFormat.altFiyatCevir(iskontosuzKdvToplami);
                dtRow["ISKONTOSUZGENELTOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam + iskontosuzKdvToplami);
                dtRow["ACIKLAMA"] = aciklama;
                dtRow["IRSALIYESERI"] = irsaliyeSeri;
                dtRow["IRSALIYENO"] = irsaliyeSira;
                dtRow["IRSALIYETARIHI"] = String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi);
                dtRow["DOVIZTIPI"] = dovizTipi;
                dtRow["DOVIZKURU"] = dovizKuru;
                dtRow["DOVIZTUTARI"] = clsFormat.altFiyatCevir((araToplam + kdvToplami) * dovizKuru);
                // The special code and the payment type below are read from the form's combo
                // boxes.
                dtRow["OZELKOD"] = cmbOzelKodKodu.Text;
                dtRow["MUHASEBEKODU"] = "";
                dtRow["IPTAL"] = false;
                dtRow["ACIK"] = false;
                dtRow["AKTARILDI"] = false;
                dtRow["ISKONTO1TUTAR"] = iskonto1Tutar;
                dtRow["ISKONTO2TUTAR"] = iskonto2Tutar;
                dtRow["ISKONTO3TUTAR"] = iskonto3Tutar;
                dtRow["ISKONTO4TUTAR"] = iskonto4Tutar;
                dtRow["ISKONTOMTUTAR"] = iskontoMTutar;
                dtRow["ISKONTOTOPLAMI"] = iskontoToplami;
                dtRow["KAYITZAMANI"] = DateTime.Now;
                dtRow["GUNCELLEMEZAMANI"] = DateTime.Now;
                dtRow["FATURALASTIMI"] = false;
                dtRow["MAMULMU"] = true;
                dtRow["ANASTOKKODU"] = stokKodu;
                dtRow["URETIMKONTROL"] = false;
                dtRow["ADSSTOKIPTAL"] = false;
                dtRow["KDVDAHILMI"] = false;
                dtRow["YAZDIRMASAYISI"] = 0;
                dtRow["EVRAKTIPI"] = evrakTipi;
                dtRow["ODEMETIPI"] = cmbOdemeTipi.Text;
                dtRow["KAMPANYAID"] = kampanyaID;
                dtRow["NORMALIADE"] = normalIade;
                dtRow["AKTARILACAKFIYAT"] = clsFormat.fiyatCevir(aktarilacakFiyat);
                dtRow["AKTARILACAKBIRIMFIYAT"] = clsFormat.fiyatCevir(aktarilacakBirimFiyat);
                dtRow["AKTARILACAKARATOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam);
                dtRow["AKTARILACAKKDVTUTAR"] = clsFormat.altFiyatCevir(kdvToplami);
                dtRow["AKTARILACAKGENELTOPLAM"] = clsFormat.altFiyatCevir(iskontosuzAraToplam + kdvToplami);
                // The time stamp and the date texts are derived from `tarih` in the same way as in
                // the STOKHAR method.
                dtRow["ZAMAN"] = clsIslemler.timeStamp(tarih);
                dtRow["SEVKMUSTERIKODU"] = musteriKodu;
                dtRow["MIKTAR2"] = miktar2;
                dtRow["BIRIMTIPI"] = birimTipi;
                dtRow["BAGLISATIRID"] = bagliSatirID;

                // An UPDATE commits the edit and marks the row Unchanged. A new row is added in
                // the Added state.
                if (insertUpdate == "UPDATE")
                {
                    dtRow.EndEdit();
                    dtRow.AcceptChanges();
                    dataTableSatirID = "";
                }
                else
                {                    
                    dt.Rows.Add(dtRow);
                }
            }
            // Only the local parameter copies are reset here.
            insertUpdate = "";
            ustuneEkle = false;
        }

        #region cbKoliAdet_CheckStateChanged
        /// <summary>
        /// Sets the check box caption to KOLI when checked and ADET when not, then moves the cursor
        /// to the second quantity box.
        /// </summary>
        private void cbKoliAdet_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbKoliAdet.Checked == true)
                cbKoliAdet.Text = "KOLI";
            else
                cbKoliAdet.Text = "ADET";

            // Selecting the text before focusing lets the next keystrokes replace the current
            // quantity instead of adding to it.
            txtMiktar2.SelectAll();
            txtMiktar2.Focus();
        }
        #endregion
    }
}
