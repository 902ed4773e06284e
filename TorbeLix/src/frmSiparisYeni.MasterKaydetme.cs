/*
 * Saves a finished document's header row, then drives the form's follow-up steps: printing,
 * marking it printed and optionally sending it. evrakMasterKaydet removes any existing header with
 * the same keys, rewrites the EVRAKSERITAKIP tracking row and inserts the new header, with every
 * value passed as a SqlCe parameter. parametreliKomutCalistir runs the smaller statements, each on
 * its own connection. Printing reads the saved header through clsYazdir, subtracts collections
 * linked to the document, then sets YAZDIRILDIMI. The remaining handlers move keyboard focus
 * between fields, load stock, unit and price data for a picked product or barcode, and reload a
 * basket row for editing.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmSiparisYeni : System.Windows.Forms.Form
    {
        /// <summary>
        /// Writes the header as delete-then-insert, so saving again under the same series, number,
        /// type and return flag replaces the row rather than duplicating it. evrakKaydedildiMi is
        /// set only after the insert succeeds, so btnEvrakKapat still asks for confirmation when
        /// the insert failed.
        /// </summary>
        private void evrakMasterKaydet(
            string tabloMaster, string tabloDetay, string evrakSeri, string evrakSira, string tipi, string hareketTuru, string evrakTipi, float malFazlasiKdv, string musteriKodu, string normalIade,
            float iskontosuzAraToplam, float iskontosuzKdvToplam, float iskontosuzGenelToplam, float araToplam, float kdvToplam,
            float genelToplam, float araToplamSiparisAlti, float kdvToplamSiparisAlti, float genelToplamSiparisAlti,
            float genelIskontoYuzde1, float genelIskontoYuzde2, float genelIskontoYuzde3, float genelIskonto1, float genelIskonto2, float genelIskonto3,
            float iskontoToplami, float musteriIskontoToplami, float genelIskontoToplami, string dovizTipi, float dovizKuru,
            DateTime tarih, DateTime vadeTarihi, DateTime sevkiyatTarihi, string aciklama, float kdv1Toplam, float kdv2Toplam, float kdv3Toplam,
            float kdv4Toplam, float kdv5Toplam, string plasiyerKodu, string depoKodu, string odemeTipi, string ozelKod, string irsaliyeSeri, string irsaliyeSira,
            DateTime irsaliyeTarihi, bool aktarildi, bool iptal, int zaman, int kdvDahilmi, int kalemAdedi, int faturalastimi,
            string sevkMusteriKodu, int adresNo, string enlem, string boylam)
        {
            string sql = "";


            // The existence check also passes musteriKodu and tabloDetay, but the DELETE below
            // matches only series, number, TIPI, EVRAKTIPI and NORMALIADE.
            if (clsEvrakTek.evrakMasterVarmi(evrakSeri, evrakSira, musteriKodu, evrakTipi, tipi, tabloMaster, tabloDetay))
            {
                parametreliKomutCalistir("DELETE FROM " + tabloMaster + " WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND TIPI=@TIPI AND EVRAKTIPI=@EVRAKTIPI AND NORMALIADE=@NORMALIADE",
                    new string[] { "@EVRAKSERI", "@EVRAKSIRA", "@TIPI", "@EVRAKTIPI", "@NORMALIADE" },
                    new string[] { evrakSeri, evrakSira, tipi, evrakTipi, normalIade });
            }
           
            // The statement is only built here and runs further down, after the tracking rows are
            // written. YAZDIRILDIMI is fixed to '0' and later set to 1 by btnEvrakYazdir_Click.
            sql = "INSERT INTO " + tabloMaster + " (EVRAKSERI, EVRAKSIRA, IRSALIYESERI, IRSALIYESIRA, MUSTERIKODU, TIPI, FISNO, TARIH, TESLIMTARIHI, ODEMETARIHI, MALFAZLASIKDV, MUSTERIISKONTOTOPLAMI, EVRAKISKONTOTOPLAMI, URUNISKONTOSUTOPLAMI, SHARATOPLAM, SHKDVTUTARI, SHGENELTOPLAM, ISKONTOSUZARATOPLAM, ISKONTOSUZKDVTUTARI, ISKONTOSUZGENELTOPLAM, ACIKLAMA, DOVIZTIPI, DOVIZKURU, DOVIZTUTARI, AKTARILDI, IPTAL, KDV1, KDV1TOPLAM, KDV2, KDV2TOPLAM, KDV3, KDV3TOPLAM, KDV4, KDV4TOPLAM, KDV5, KDV5TOPLAM, EVRAKTIPI, ODEMETIPI, PLASIYERKODU, NORMALIADE, YAZDIRILDIMI, ADRESNO, SEVKMUSTERIKODU, ISKONTO1, ISKONTO2, ISKONTO3, ISKONTO1TOPLAM, ISKONTO2TOPLAM, ISKONTO3TOPLAM, DEPOKODU, OZELKOD, ARATOPLAM, KDVTUTARI, GENELTOPLAM, ZAMAN, KDVDAHILMI, KALEMADEDI, FATURALASTIMI,ENLEM,BOYLAM) " +
                                    "VALUES (@EVRAKSERI, @EVRAKSIRA, @IRSALIYESERI, @IRSALIYESIRA, @MUSTERIKODU, @TIPI, @FISNO, @TARIH, @TESLIMTARIHI, @ODEMETARIHI, @MALFAZLASIKDV, @MUSTERIISKONTOTOPLAMI, @EVRAKISKONTOTOPLAMI, @URUNISKONTOSUTOPLAMI, @SHARATOPLAM, @SHKDVTUTARI, @SHGENELTOPLAM, @ISKONTOSUZARATOPLAM, @ISKONTOSUZKDVTUTARI, @ISKONTOSUZGENELTOPLAM, @ACIKLAMA, @DOVIZTIPI, @DOVIZKURU, @DOVIZTUTARI, @AKTARILDI, @IPTAL, @KDV1, @KDV1TOPLAM, @KDV2, @KDV2TOPLAM, @KDV3, @KDV3TOPLAM, @KDV4, @KDV4TOPLAM, @KDV5, " +
                                    "@KDV5TOPLAM, @EVRAKTIPI, @ODEMETIPI, @PLASIYERKODU, @NORMALIADE, '0', @ADRESNO, " +
                                    "@SEVKMUSTERIKODU, @ISKONTO1, @ISKONTO2, @ISKONTO3, @ISKONTO1TOPLAM, @ISKONTO2TOPLAM, @ISKONTO3TOPLAM, @DEPOKODU, @OZELKOD, " +
                                    "@ARATOPLAM, @KDVTUTARI, @GENELTOPLAM, @ZAMAN, @KDVDAHILMI, @KALEMADEDI, @FATURALASTIMI, @ENLEM, @BOYLAM)";

            // Leaves one tracking row per TIPI, EVRAKTIPI, NORMALIADE and fisNoOzelkod
            // combination: the old row is removed and the next statement stores the current series
            // and number in its place.
            parametreliKomutCalistir("DELETE FROM EVRAKSERITAKIP WHERE TIPI=@TIPI AND EVRAKTIPI=@EVRAKTIPI AND NORMALIADE=@NORMALIADE AND OZELKOD=@OZELKOD",
                new string[] { "@TIPI", "@EVRAKTIPI", "@NORMALIADE", "@OZELKOD" },
                new string[] { tipi, evrakTipi, normalIade, Convert.ToString(fisNoOzelkod) });
            // These tracking writes go through parametreliKomutCalistir, which reports no failure,
            // and they run before the header insert, so the tracking row is written even when the
            // insert fails.
            parametreliKomutCalistir("INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA,OZELKOD) VALUES (@TIPI,@EVRAKTIPI,@NORMALIADE,@EVRAKSERI,@EVRAKSIRA,@OZELKOD)",
                new string[] { "@TIPI", "@EVRAKTIPI", "@NORMALIADE", "@EVRAKSERI", "@EVRAKSIRA", "@OZELKOD" },
                new string[] { tipi, evrakTipi, normalIade, evrakSeri, evrakSira, Convert.ToString(fisNoOzelkod) });
            
            // Uses its own connection rather than parametreliKomutCalistir, because the insert
            // failure must be shown to the user and must leave evrakKaydedildiMi unchanged.
            SqlCeConnection ceConnMaster = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                ceConnMaster.Open();

                SqlCeCommand ceCmd = new SqlCeCommand(sql, ceConnMaster);
                // Null strings are bound as empty strings so that no parameter value is null.
                ceCmd.Parameters.AddWithValue("@EVRAKSERI", evrakSeri ?? "");
                ceCmd.Parameters.AddWithValue("@EVRAKSIRA", evrakSira ?? "");
                ceCmd.Parameters.AddWithValue("@IRSALIYESERI", irsaliyeSeri ?? "");
                ceCmd.Parameters.AddWithValue("@IRSALIYESIRA", irsaliyeSira ?? "");
                ceCmd.Parameters.AddWithValue("@MUSTERIKODU", musteriKodu ?? "");
                ceCmd.Parameters.AddWithValue("@TIPI", tipi ?? "");
                // FISNO joins series and number with a dash, for example "A" and "12" give "A-12".
                // It is not null-coalesced, but string concatenation already turns null into empty
                // text.
                ceCmd.Parameters.AddWithValue("@FISNO", evrakSeri + "-" + evrakSira);
                // Dates are stored as text in year-month-day 24-hour form, for example "2000-01-31
                // 14:05:00".
                ceCmd.Parameters.AddWithValue("@TARIH", String.Format("{0:yyyy-MM-dd HH:mm:ss}", tarih));
                ceCmd.Parameters.AddWithValue("@TESLIMTARIHI", String.Format("{0:yyyy-MM-dd HH:mm:ss}", sevkiyatTarihi));
                ceCmd.Parameters.AddWithValue("@ODEMETARIHI", String.Format("{0:yyyy-MM-dd HH:mm:ss}", vadeTarihi));
                // Amounts are sent as strings with exactly four decimals, for example 12.5 becomes
                // "12.5000". String.Format uses the current culture, so the decimal separator
                // depends on it.
                ceCmd.Parameters.AddWithValue("@MALFAZLASIKDV", String.Format("{0:0.0000}", malFazlasiKdv));
                ceCmd.Parameters.AddWithValue("@MUSTERIISKONTOTOPLAMI", String.Format("{0:0.0000}", musteriIskontoToplami));
                // The document-level discount total goes to EVRAKISKONTOTOPLAMI and the per-line
                // total iskontoToplami goes to URUNISKONTOSUTOPLAMI. The column names do not line
                // up with the argument names.
                ceCmd.Parameters.AddWithValue("@EVRAKISKONTOTOPLAMI", String.Format("{0:0.0000}", genelIskontoToplami));
                ceCmd.Parameters.AddWithValue("@URUNISKONTOSUTOPLAMI", String.Format("{0:0.0000}", iskontoToplami));
                // The SH-prefixed totals take araToplam, kdvToplam and genelToplam. The plain
                // ARATOPLAM, KDVTUTARI and GENELTOPLAM further down take the SiparisAlti variants.
                ceCmd.Parameters.AddWithValue("@SHARATOPLAM", String.Format("{0:0.0000}", araToplam));
                ceCmd.Parameters.AddWithValue("@SHKDVTUTARI", String.Format("{0:0.0000}", kdvToplam));
                ceCmd.Parameters.AddWithValue("@SHGENELTOPLAM", String.Format("{0:0.0000}", genelToplam));
                ceCmd.Parameters.AddWithValue("@ISKONTOSUZARATOPLAM", String.Format("{0:0.0000}", iskontosuzAraToplam));
                ceCmd.Parameters.AddWithValue("@ISKONTOSUZKDVTUTARI", String.Format("{0:0.0000}", iskontosuzKdvToplam));
                ceCmd.Parameters.AddWithValue("@ISKONTOSUZGENELTOPLAM", String.Format("{0:0.0000}", iskontosuzGenelToplam));
                ceCmd.Parameters.AddWithValue("@ACIKLAMA", aciklama ?? "");
                ceCmd.Parameters.AddWithValue("@DOVIZTIPI", dovizTipi ?? "");
                ceCmd.Parameters.AddWithValue("@DOVIZKURU", dovizKuru.ToString());
                // The currency amount is the grand total divided by the rate, for example 236 at a
                // rate of 2 gives "118.0000".
                ceCmd.Parameters.AddWithValue("@DOVIZTUTARI", String.Format("{0:0.0000}", genelToplam / dovizKuru));
                // Booleans are bound through ToString, so they arrive as "True" or "False".
                ceCmd.Parameters.AddWithValue("@AKTARILDI", aktarildi.ToString());
                ceCmd.Parameters.AddWithValue("@IPTAL", iptal.ToString());
                // The five tax rates come from static values on frmGiris, not from the arguments.
                // Only the per-rate totals come from the caller.
                ceCmd.Parameters.AddWithValue("@KDV1", frmGiris.kdvOrani1);
                ceCmd.Parameters.AddWithValue("@KDV1TOPLAM", String.Format("{0:0.0000}", kdv1Toplam));
                ceCmd.Parameters.AddWithValue("@KDV2", frmGiris.kdvOrani2);
                ceCmd.Parameters.AddWithValue("@KDV2TOPLAM", String.Format("{0:0.0000}", kdv2Toplam));
                ceCmd.Parameters.AddWithValue("@KDV3", frmGiris.kdvOrani3);
                ceCmd.Parameters.AddWithValue("@KDV3TOPLAM", String.Format("{0:0.0000}", kdv3Toplam));
                ceCmd.Parameters.AddWithValue("@KDV4", frmGiris.kdvOrani4);
                ceCmd.Parameters.AddWithValue("@KDV4TOPLAM", String.Format("{0:0.0000}", kdv4Toplam));
                ceCmd.Parameters.AddWithValue("@KDV5", frmGiris.kdvOrani5);
                ceCmd.Parameters.AddWithValue("@KDV5TOPLAM", String.Format("{0:0.0000}", kdv5Toplam));
                ceCmd.Parameters.AddWithValue("@EVRAKTIPI", evrakTipi ?? "");
                ceCmd.Parameters.AddWithValue("@ODEMETIPI", odemeTipi ?? "");
                ceCmd.Parameters.AddWithValue("@PLASIYERKODU", plasiyerKodu ?? "");
                ceCmd.Parameters.AddWithValue("@NORMALIADE", normalIade ?? "");
                ceCmd.Parameters.AddWithValue("@ADRESNO", adresNo.ToString());
                ceCmd.Parameters.AddWithValue("@SEVKMUSTERIKODU", sevkMusteriKodu ?? "");
                ceCmd.Parameters.AddWithValue("@ISKONTO1", String.Format("{0:0.0000}", genelIskontoYuzde1));
                ceCmd.Parameters.AddWithValue("@ISKONTO2", String.Format("{0:0.0000}", genelIskontoYuzde2));
                ceCmd.Parameters.AddWithValue("@ISKONTO3", String.Format("{0:0.0000}", genelIskontoYuzde3));
                ceCmd.Parameters.AddWithValue("@ISKONTO1TOPLAM", String.Format("{0:0.0000}", genelIskonto1));
                ceCmd.Parameters.AddWithValue("@ISKONTO2TOPLAM", String.Format("{0:0.0000}", genelIskonto2));
                ceCmd.Parameters.AddWithValue("@ISKONTO3TOPLAM", String.Format("{0:0.0000}", genelIskonto3));
                ceCmd.Parameters.AddWithValue("@DEPOKODU", depoKodu ?? "");
                ceCmd.Parameters.AddWithValue("@OZELKOD", ozelKod ?? "");
                ceCmd.Parameters.AddWithValue("@ARATOPLAM", String.Format("{0:0.0000}", araToplamSiparisAlti));
                ceCmd.Parameters.AddWithValue("@KDVTUTARI", String.Format("{0:0.0000}", kdvToplamSiparisAlti));
                ceCmd.Parameters.AddWithValue("@GENELTOPLAM", String.Format("{0:0.0000}", genelToplamSiparisAlti));
                // These four integers are bound as integers, unlike most numeric values here,
                // which are bound as formatted strings.
                ceCmd.Parameters.AddWithValue("@ZAMAN", zaman);
                ceCmd.Parameters.AddWithValue("@KDVDAHILMI", kdvDahilmi);
                ceCmd.Parameters.AddWithValue("@KALEMADEDI", kalemAdedi);
                ceCmd.Parameters.AddWithValue("@FATURALASTIMI", faturalastimi);
                ceCmd.Parameters.AddWithValue("@ENLEM", enlem ?? "");
                ceCmd.Parameters.AddWithValue("@BOYLAM", boylam ?? "");

                ceCmd.ExecuteNonQuery();
                ceConnMaster.Close();
                evrakKaydedildiMi = true;
            }
            catch (SqlCeException e1)
            {
                // The connection is closed and the SqlCe error text and native code are shown.
                // evrakKaydedildiMi stays as it was.
                ceConnMaster.Close();
                MessageBox.Show("Evrak Kaydedilirken teknik bir hata oluştu!\nDetay : " + e1.Message.ToString() + "\nHata Kodu : " + e1.NativeError.ToString());

            }
            // This runs whether or not the insert succeeded. Focus goes to btnImza when
            // imzaAtacakmi returns true; otherwise the print button is enabled.
            if (imzaAtacakmi())
            {
                btnImza.Focus();
            }
            else
            {
                btnEvrakYazdir.Enabled = true;
            }
            

        }

        /// <summary>
        /// Runs one non-query on a fresh company-database connection, binding adlar[i] to
        /// degerler[i] in order. degerler must be at least as long as adlar. Null values become
        /// empty strings. A SqlCeException is caught and dropped, so the caller gets no signal
        /// either way, and the finally block closes the connection in both outcomes.
        /// </summary>
        private void parametreliKomutCalistir(string sql, string[] adlar, string[] degerler)
        {
            SqlCeConnection ceConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                ceConn.Open();
                SqlCeCommand ceCmd = new SqlCeCommand(sql, ceConn);
                for (int i = 0; i < adlar.Length; i++)
                {
                    ceCmd.Parameters.AddWithValue(adlar[i], degerler[i] ?? "");
                }
                ceCmd.ExecuteNonQuery();
            }
            catch (SqlCeException)
            {
            }
            finally
            {
                ceConn.Close();
            }
        }

        /// <summary>
        /// The Enter key walks the discount boxes 1 to 5 in order, selecting each box's text so
        /// that typing replaces it.
        /// </summary>
        private void txtIskonto1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtIskonto2.SelectAll();
                txtIskonto2.Focus();
            }
        }

        private void txtIskonto2_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtIskonto3.SelectAll();
                txtIskonto3.Focus();
            }
        }

        private void txtIskonto3_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtIskonto4.SelectAll();
                txtIskonto4.Focus();
            }
        }

        private void txtIskonto4_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtIskonto5.SelectAll();
                txtIskonto5.Focus();
            }
        }

        /// <summary>
        /// The check box's caption shows the quantity unit mode, "KL" when checked and "AD"
        /// otherwise, and focus returns to the stock search box.
        /// </summary>
        private void cbKoliAdet_CheckStateChanged(object sender, EventArgs e)
        {
            if (cbKoliAdet.Checked)
            {
                cbKoliAdet.Text = "KL";
            }
            else
            {
                cbKoliAdet.Text = "AD";
            }
            txtStokAra.Focus();
        }

        /// <summary>
        /// Enter in the last discount box adds the line, as if the add button had been clicked.
        /// </summary>
        private void txtIskonto5_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnEkle_Click(sender, e);
            }
        }

        /// <summary>
        /// Selects the whole row under the current cell, but only when the STOKHAR table has rows.
        /// </summary>
        private void dgSepet_Click(object sender, EventArgs e)
        {
            if (ds.Tables["STOKHAR"].Rows.Count > 0)
            {
                dgSepet.Select(dgSepet.CurrentCell.RowNumber);
            }
        }

        /// <summary>
        /// Picking a product copies its first-column value into both the stock code and the search
        /// box. It also clears insertUpdate, so the next add is treated as a new line, not as the
        /// edit that btnDuzenle_Click sets up.
        /// </summary>
        private void dgUrunListesi_Click(object sender, EventArgs e)
        {
            if ((dgUrunListesi.VisibleRowCount > 0))
            {
                dgUrunListesi.Select(dgUrunListesi.CurrentCell.RowNumber);
                txtStokKodu.Text = dgUrunListesi[dgUrunListesi.CurrentCell.RowNumber, 0].ToString();
                txtStokAra.Text = dgUrunListesi[dgUrunListesi.CurrentCell.RowNumber, 0].ToString();
                insertUpdate = "";
                stokBilgileriniYukle(txtStokKodu.Text);

                // Units are loaded by barcode when serial reading is on, or when it is off and the
                // main-unit box is checked, and only when miktarBarkodumu is false. Every other
                // case loads units by stock code.
                if ((cbSeriOkuma.Checked || (!cbSeriOkuma.Checked && chkAnaBirim.Checked)) && miktarBarkodumu == false)
                {
                    birimYukleBarkod(txtStokAra.Text);
                }
                else
                {
                    birimYukle(txtStokKodu.Text);
                }

                iskontoListele(txtStokKodu.Text,  musteriKodu);

                if (cbSeriOkuma.Checked)
                {
                    // In serial mode the price is looked up by the search text and an Enter is
                    // simulated on the price box, moving the entry forward without the user typing
                    // a quantity.
                    fiyatYaz("", txtStokAra.Text, cmbBirim.Text, musteriOzelKoduFiyatListesiIcin);
                    txtFiyat_KeyDown(sender, new KeyEventArgs(Keys.Enter));
                }
                else
                {
                    // Outside serial mode the price is looked up by stock code and focus goes to
                    // the quantity box for manual input.
                    fiyatYaz(txtStokKodu.Text, "", cmbBirim.Text, musteriOzelKoduFiyatListesiIcin);

                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
            }
        }

        /// <summary>
        /// Returns the STOKKODU of the first BIRIMLER row whose BARKOD equals the input. It returns
        /// an empty string when nothing matches or any exception occurs, so callers must treat
        /// empty as not found.
        /// </summary>
        private string barkoddanStokBul(string aranacak)
        {
            string KODU = "";
            SqlCeConnection ceConnMaster = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                ceConnMaster.Open();

                SqlCeCommand ceCmd = new SqlCeCommand("SELECT TOP(1) STOKKODU FROM BIRIMLER WHERE BARKOD=@BARKOD", ceConnMaster);
                ceCmd.Parameters.AddWithValue("@BARKOD", aranacak ?? "");
                SqlCeDataReader ceData = ceCmd.ExecuteReader();

                if (ceData.Read())
                {
                    KODU = ceData["STOKKODU"].ToString();
                }
                ceData.Close();
                ceConnMaster.Close();


            }
            catch
            {
                ceConnMaster.Close();
            }
            return KODU;
        }

        /// <summary>
        /// For the first BIRIMLER row matching the barcode, stores its BIRIMADI in
        /// barkodOkutuluncaBulunanBirimKodu and loads that stock's units with this unit
        /// preselected. With no match, nothing changes, including the stored unit name.
        /// </summary>
        private void barkodIseBirimSec(string aranacak)
        {
            SqlCeConnection ceConnMaster = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                ceConnMaster.Open();

                SqlCeCommand ceCmd = new SqlCeCommand("SELECT TOP(1) * FROM BIRIMLER WHERE BARKOD=@BARKOD", ceConnMaster);
                ceCmd.Parameters.AddWithValue("@BARKOD", aranacak ?? "");
                SqlCeDataReader ceData = ceCmd.ExecuteReader();

                if (ceData.Read())
                {
                    barkodOkutuluncaBulunanBirimKodu = ceData["BIRIMADI"].ToString();
                    birimYukle(ceData["STOKKODU"].ToString(), barkodOkutuluncaBulunanBirimKodu);
                }
                ceData.Close();
                ceConnMaster.Close();


            }
            catch
            {
                ceConnMaster.Close();
            }
        }

        /// <summary>
        /// Asks for confirmation only when the basket has rows and the document has not been saved.
        /// An empty basket or a saved document closes straight away.
        /// </summary>
        private void btnEvrakKapat_Click(object sender, EventArgs e)
        {
            if (ds.Tables["STOKHAR"].Rows.Count > 0 && !evrakKaydedildiMi)
            {
                if (MessageBox.Show("Evrağın içerisine ürün eklediniz. Eğer kapatırsanız ürünler silinecek.\nOnaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Switches the klavye control on or off. Both helpers check the current state first, so
        /// calling them twice has no further effect.
        /// </summary>
        private void klavyeAc()
        {
            if (klavye.Enabled == false)
            {
                klavye.Enabled = true;
            }
        }

        private void klavyeKapat()
        {
            if (klavye.Enabled == true)
            {
                klavye.Enabled = false;
            }
        }

        /// <summary>
        /// Reads the print layout limits for the given template name from the database behind
        /// ceConnStringNorvelia, not the company database. If no row matches, the fields keep their
        /// earlier values. Any exception, such as int.Parse failing on a non-numeric column, is
        /// caught, so fields assigned before the failing one keep the new values.
        /// </summary>
        private void sablonBilgisiYukle(string sablonAdi)
        {

            SqlCeConnection ceConnMaster = new SqlCeConnection(frmGiris.ceConnStringNorvelia);

            try
            {
                ceConnMaster.Open();
                string sql = "SELECT TOP(1) * FROM SABLONMASTER WHERE SABLONADI=@SABLONADI";

                SqlCeCommand ceCmd = new SqlCeCommand(sql, ceConnMaster);
                ceCmd.Parameters.AddWithValue("@SABLONADI", sablonAdi ?? "");
                SqlCeDataReader ceData = ceCmd.ExecuteReader();

                if (ceData.Read())
                {
                    maxSatir = int.Parse(ceData["MAXSATIR"].ToString());
                    maxStun = int.Parse(ceData["MAXSTUN"].ToString());
                    maxKacKalem = int.Parse(ceData["MAXKALEM"].ToString());
                    uzunKarakterSayisi = int.Parse(ceData["ENUZUN"].ToString());
                    kisaKarakterSayisi = int.Parse(ceData["ENKISA"].ToString());
                    ilkSayfaBoslugu = int.Parse(ceData["ILKSAYFABOSLUGU"].ToString());

                }
                ceConnMaster.Close();


            }
            catch
            {
                ceConnMaster.Close();

            }
        }

        /// <summary>
        /// Sums ALACAK over collection rows tied to the series and number currently in txtEvrakSeri
        /// and txtEvrakSira. Rows with GELENMI 'E' are left out, and the join to MUSTERI drops rows
        /// without a matching customer. For example, rows of 50 and 25.5 give 75.5. It returns 0
        /// when there are no rows or on any exception.
        /// </summary>
        private float yapilanTahsilatToplami()
        {
            float toplam = 0;
            SqlCeConnection ceConnSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                ceConnSirket.Open();

                SqlCeCommand ceCmd = new SqlCeCommand("SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI,CH.BANKA,CH.SUBE,CH.CEKNO FROM CARIHAREKETLER CH, MUSTERI M " +
                                                            "WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.FATURAEVRAKSERI=@FATURAEVRAKSERI AND CH.FATURAEVRAKSIRA=@FATURAEVRAKSIRA", ceConnSirket);
                ceCmd.Parameters.AddWithValue("@FATURAEVRAKSERI", txtEvrakSeri.Text);
                ceCmd.Parameters.AddWithValue("@FATURAEVRAKSIRA", txtEvrakSira.Text);

                float ceToplam = 0;
                SqlCeDataReader ceData = ceCmd.ExecuteReader();
                while (ceData.Read())
                {
                    ceToplam += float.Parse(ceData["TOPLAM"].ToString());
                }

                ceData.Close();

                ceConnSirket.Close();
                toplam = ceToplam;

            }
            catch
            {
                ceConnSirket.Close();

            }
            return toplam;
        }

        private void btnEvrakYazdir_Click(object sender, System.EventArgs e)
        {
            // druJnyaz is never changed here, so evrakOlustur always receives false for it.
            bool druJnyaz = false;
            clsYazdir yazdir = new clsYazdir();

            // An empty template name stops printing and sends the user to the template box.
            if (cmbSablon.Text != "")
            {
                // The clicked button is disabled for the whole print-and-send sequence and
                // re-enabled at the end, to stop repeated clicks while it runs.
                Button btn = (Button)sender;
                btn.Enabled = false;
                float tahsilatToplami = yapilanTahsilatToplami();
                // The net amount is the displayed grand total minus collections already made. For
                // example, 200 minus 75.5 gives 124.5. float.Parse throws if txtGenelToplam does
                // not hold a number.
                float netTutar = float.Parse(txtGenelToplam.Text) - tahsilatToplami;

                // The grouped line count is fetched before building the printout, so the layout
                // can size itself to it.
                faturaKacKalemGruplu = clsEvrakTek.evrakKalemSayisiGruplu(tabloDetay, evrakSeri, evrakSira, evrakTipi, alisSatisTipi, normalIade);

                yazdir.evrakOlustur(maxSatir, maxStun, maxKacKalem, uzunKarakterSayisi, kisaKarakterSayisi, evrakSeri, evrakSira, alisSatisTipi, evrakTipi, normalIade, musteriKodu, tabloDetay, cmbSablon.Text,
                    ilkSayfaBoslugu, tabloMaster, yaziciPort1, druJnyaz, faturaKacKalemGruplu, frmGiris.yazdirmaTipi, tahsilatToplami, netTutar, evrakTipi);

                SqlCeConnection ceConnSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
                ceConnSirket.Open();
                // After printing, the header is flagged YAZDIRILDIMI=1 using the same five keys
                // that identify it on save, with alisSatisTipi in place of TIPI.
                SqlCeCommand ceCmd = new SqlCeCommand("UPDATE " + tabloMaster + " SET YAZDIRILDIMI=1 WHERE EVRAKSERI=@EVRAKSERI AND EVRAKSIRA=@EVRAKSIRA AND EVRAKTIPI=@EVRAKTIPI AND TIPI=@TIPI AND NORMALIADE=@NORMALIADE", ceConnSirket);
                ceCmd.Parameters.AddWithValue("@EVRAKSERI", evrakSeri ?? "");
                ceCmd.Parameters.AddWithValue("@EVRAKSIRA", evrakSira ?? "");
                ceCmd.Parameters.AddWithValue("@EVRAKTIPI", evrakTipi ?? "");
                ceCmd.Parameters.AddWithValue("@TIPI", alisSatisTipi ?? "");
                ceCmd.Parameters.AddWithValue("@NORMALIADE", normalIade ?? "");
                ceCmd.ExecuteNonQuery();
                ceConnSirket.Close();
               
                ceConnSirket.Dispose();
              

                // Invoices and dispatch notes are sent automatically when faturaOnline is set, and
                // orders when siparisOnline is set. The close button stays disabled while the send
                // runs.
                if (evrakTipi == "FATURA")
                {
                    btnEvrakKapat.Enabled = false;
                    if (PlasiyerBilgileri.faturaOnline)
                    {
                        chkBaglantiDurumu.Checked = true;
                        btnEvrakGonder_Click(sender, e);
                    }
                    btnEvrakKapat.Enabled = true;
                }
                else if (evrakTipi == "IRSALIYE")
                {
                    btnEvrakKapat.Enabled = false;
                    if (PlasiyerBilgileri.faturaOnline)
                    {
                        chkBaglantiDurumu.Checked = true;
                        btnEvrakGonder_Click(sender, e);
                    }
                    btnEvrakKapat.Enabled = true;

                }
                else if (evrakTipi == "SIPARIS")
                {
                    
                    btnEvrakKapat.Enabled = false;
                    if (PlasiyerBilgileri.siparisOnline)
                    {
                        chkBaglantiDurumu.Checked = true;
                        btnEvrakGonder_Click(sender, e);
                    }
                    btnEvrakKapat.Enabled = true;
                }
                btn.Enabled = true;
            }
            else
            {
                MessageBox.Show("Sablon Seciniz.");
                cmbSablon.Focus();
            }

        }

        /// <summary>
        /// Loads the basket line under the cursor back into the entry fields and sets insertUpdate
        /// to "UPDATE" and dataTableSatirID to the line's id, so the next add updates this line.
        /// </summary>
        private void btnDuzenle_Click(object sender, EventArgs e)
        {
            if (ds.Tables["STOKHAR"].Rows.Count > 0)
            {
                insertUpdate = "UPDATE";
                int satirIndex = dgSepet.CurrentCell.RowNumber;
                string STOKEVRAKDETAYID = dgSepet[satirIndex, 0].ToString();
                // Rows.Find looks the line up by primary key, using the id in the grid's first
                // column, so STOKHAR needs a primary key on that id.
                System.Data.DataRow findRows = ds.Tables["STOKHAR"].Rows.Find(STOKEVRAKDETAYID);
                dataTableSatirID = STOKEVRAKDETAYID;

                stokBilgileriniYukle(findRows["STOKKODU"].ToString());
                txtStokKodu.Text = findRows["STOKKODU"].ToString();
                txtSatirAciklama.Text = findRows["ACIKLAMA"].ToString();
                birimYukle(findRows["STOKKODU"].ToString());
                cmbBirim.Text = findRows["BIRIMKODU"].ToString();
                txtMiktar.Text = String.Format("{0:0.0000}", findRows["MIKTAR"]);
                // When prices are entered tax-exclusive, the stored FIYAT is shown as is.
                // Otherwise, tax is added for display while the hidden field keeps the
                // tax-exclusive price.
                if (chkKdvDahil.Checked == false)
                {
                    txtFiyat.Text = String.Format("{0:0.0000}", findRows["FIYAT"]);
                    txtFiyatKdvSizHesaplanan.Text = String.Format("{0:0.0000}", findRows["FIYAT"]);
                }
                else
                {
                    // The value at index 7 of stokBilgileri is treated as a percentage rate. For
                    // example, "18" gives a factor of 1.18, so a price of 100 shows as "118.0000".
                    float kdv = 1f + float.Parse(stokBilgileri[7]) / 100f;
                    float kdvli = float.Parse(findRows["FIYAT"].ToString()) * kdv;
                    txtFiyat.Text = String.Format("{0:0.0000}", kdvli);
                    txtFiyatKdvSizHesaplanan.Text = String.Format("{0:0.0000}", findRows["FIYAT"]);
                }

                txtIskonto1.Text = String.Format("{0:0.00}", findRows["ISKONTO1"]);
                txtIskonto2.Text = String.Format("{0:0.00}", findRows["ISKONTO2"]);
                txtIskonto3.Text = String.Format("{0:0.00}", findRows["ISKONTO3"]);
                txtIskonto4.Text = String.Format("{0:0.00}", findRows["ISKONTO4"]);
                // The fifth discount box shows the ISKONTOM column, not an ISKONTO5 column.
                txtIskonto5.Text = String.Format("{0:0.00}", findRows["ISKONTOM"]);

                // The second-unit fields are filled only when ikinciBirim is enabled. A BIRIMTIPI
                // of "KOLI" sets the package check box.
                if (PlasiyerBilgileri.ikinciBirim)
                {
                    if (findRows["BIRIMTIPI"].ToString() == "KOLI")
                    {
                        cbKoliAdet.Checked = true;
                    }
                    else
                    {
                        cbKoliAdet.Checked = false;
                    }
                    txtMiktar2.Text = String.Format("{0:0.0000}", findRows["MIKTAR2"]);
                }

                // Focus goes to the first discount box when the user may change discounts, and to
                // the quantity box otherwise.
                if (PlasiyerBilgileri.iskontoyaMudahale)
                {
                    txtIskonto1.SelectAll();
                    txtIskonto1.Focus();
                }
                else
                {
                    txtMiktar.SelectAll();
                    txtMiktar.Focus();
                }
            }
        }
    }
}
