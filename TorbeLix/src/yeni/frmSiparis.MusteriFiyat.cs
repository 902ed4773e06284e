/*
 * Loads an order document's header and lines into the form from the local SQL Server Compact
 * database, and prices the item being entered. Customer details, delivery addresses, the daily
 * waybill header and stock lists are each read over their own short-lived connection, into
 * controls or into the shared DataSet ds. siparisTablosuOlustur splits the document lines into
 * regular rows bound to dgSepet and campaign rows kept in STOKHAR_KAMPANYA, which
 * kazanilanKampanyalar later lists, and it raises idNo to the highest number seen. fiyatYaz reads
 * a list price, removes VAT when the row says so and converts the result with parite, which
 * cmbDovizTipi_SelectedIndexChanged sets from the chosen currency. The remaining handlers keep
 * paired code and name combo boxes in step, switch tabs and run stock searches.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix.yeni
{
    public partial class frmSiparis : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills the header labels and discount boxes from the MUSTERI row with the given code;
        /// when no row matches, the form keeps whatever it showed before. RISKSINIRI is turned into
        /// text in SQL through MONEY with style 1, and that text is both formatted for lblRisk and
        /// parsed into riskSiniri. The currency falls back to anaDovizTipi when the card has none,
        /// and that single value feeds dovizBilgileri[0], cariDovizTipi, cmbDovizTipi and the
        /// suffix on the risk and balance labels.
        /// </summary>
        void musteriBilgileriniYukle(string musteriKodu)
        {
            string cmdText = "SELECT MUSTERIKODU, UNVAN, DOVIZTURU, VERGIDAIRESI, VERGINUMARASI, ADRES, TELEFON, OZELKOD1, ISKONTOKODU, CONVERT(NVARCHAR,CONVERT(MONEY, RISKSINIRI),1) AS RISKSINIRI, ISKONTOORANI, ISKONTOORANI2, ISKONTOORANI3, ACIKLAMA, ORTALAMAVADE FROM MUSTERI WHERE MUSTERIKODU=@musteriKodu";
            SqlCeConnection sqlConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            SqlCeDataReader okuMusteriBilgi = null;
            try
            {
            sqlConn.Open();
            SqlCeCommand cmdMusteriBilgi = new SqlCeCommand(cmdText, sqlConn);
            // A null code is sent as an empty string, which matches no customer unless one is
            // stored with an empty code.
            cmdMusteriBilgi.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
            okuMusteriBilgi = cmdMusteriBilgi.ExecuteReader();
            if (okuMusteriBilgi.Read())
            {
                this.txtMusteriKodu.Text = musteriKodu;
                dovizBilgileri[0] = okuMusteriBilgi["DOVIZTURU"].ToString() != "" ? okuMusteriBilgi["DOVIZTURU"].ToString() : anaDovizTipi;
                this.txtMusteriKodu.Text = okuMusteriBilgi["MUSTERIKODU"].ToString();
                this.lblMusteriUnvan.Text = okuMusteriBilgi["UNVAN"].ToString();
                this.lblVergiDairesi.Text = okuMusteriBilgi["VERGIDAIRESI"].ToString();
                this.lblVergiNo.Text = okuMusteriBilgi["VERGINUMARASI"].ToString();
                this.lblAdres.Text = okuMusteriBilgi["ADRES"].ToString();
                this.lblTelefon.Text = okuMusteriBilgi["TELEFON"].ToString();
                this.cmbOzelKodKodu.Text = okuMusteriBilgi["OZELKOD1"].ToString();
                this.lblRisk.Text = clsFormat.altFiyatCevir(okuMusteriBilgi["RISKSINIRI"].ToString()) + " " + dovizBilgileri[0];
                riskSiniri = float.Parse(okuMusteriBilgi["RISKSINIRI"].ToString());
                // An empty discount rate is shown as "0", so none of the three discount boxes is
                // left blank after a load.
                this.txtGenelIskontoYuzde1.Text = okuMusteriBilgi["ISKONTOORANI"].ToString() != "" ? okuMusteriBilgi["ISKONTOORANI"].ToString() : "0";
                this.txtGenelIskontoYuzde2.Text = okuMusteriBilgi["ISKONTOORANI2"].ToString() != "" ? okuMusteriBilgi["ISKONTOORANI2"].ToString() : "0";
                this.txtGenelIskontoYuzde3.Text = okuMusteriBilgi["ISKONTOORANI3"].ToString() != "" ? okuMusteriBilgi["ISKONTOORANI3"].ToString() : "0";
                this.txtAciklama.Text = okuMusteriBilgi["ACIKLAMA"].ToString();
                // The balance comes from clsMusteri.bakiyeHesapla for the code passed in, not from
                // this query, and is labelled with the card's currency.
                bakiye = clsMusteri.bakiyeHesapla(musteriKodu);
                this.lblBakiye.Text = clsFormat.altFiyatCevir(bakiye) + " " + dovizBilgileri[0];
                this.lblVadeGun.Text = okuMusteriBilgi["ORTALAMAVADE"].ToString();
                this.cmbIskontoKodKodu.Text = okuMusteriBilgi["ISKONTOKODU"].ToString();
                cariDovizTipi = dovizBilgileri[0];
                this.cmbDovizTipi.Text = dovizBilgileri[0];
            }
            }
            finally
            {
                // The reader is null when Open or ExecuteReader threw, so it is closed only if it
                // was created; the connection is closed in every case.
                if (okuMusteriBilgi != null)
                    okuMusteriBilgi.Close();
                sqlConn.Close();
            }
        }
        /// <summary>
        /// Rebuilds cmbAdresler from every MUSTERIADRESLERI row of the customer, showing ADRES and
        /// keeping SEVKMUSTERIKODU in Value1 and SIRA in Value2 of each item. The list is cleared
        /// first, so repeated calls replace the items rather than append to them. Any error is
        /// swallowed after closing the connection, and the items added before it stay in the list.
        /// </summary>
        private void musteriAdresleriDoldur(string musteriKodu)
        {
            cmbAdresler.Items.Clear();
            string cmdText = "SELECT * FROM MUSTERIADRESLERI WHERE MUSTERIKODU=@musteriKodu";
            SqlCeConnection sqlConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlConn.Open();
                SqlCeCommand cmdMusteriAdres = new SqlCeCommand(cmdText, sqlConn);
                cmdMusteriAdres.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                SqlCeDataReader okuMusteriAdres = cmdMusteriAdres.ExecuteReader();
                while (okuMusteriAdres.Read())
                {
                    // DoEvents on each row lets the form repaint and handle input while a long
                    // address list loads.
                    Application.DoEvents();
                    MyComboItem item = new MyComboItem();
                    item.Text = okuMusteriAdres["ADRES"].ToString();
                    item.Value1 = okuMusteriAdres["SEVKMUSTERIKODU"].ToString();
                    item.Value2 = okuMusteriAdres["SIRA"].ToString();
                    this.cmbAdresler.Items.Add(item);
                }
                okuMusteriAdres.Close();
                sqlConn.Close();
                // The first address is selected only when at least one exists, because setting
                // index 0 on an empty list would throw.
                if (cmbAdresler.Items.Count > 0)
                    this.cmbAdresler.SelectedIndex = 0;
            }
            catch
            {
                sqlConn.Close();
            }
        }
        /// <summary>
        /// Loads the open document's lines, matched by series, number, tipi, evrakTipi and
        /// normalIade, from the table named in tabloDetay, joined to ARACSTOK for the item name.
        /// Rows with KAMPANYAID 0 or -1 go to the STOKHAR table bound to dgSepet, and all other
        /// rows go to STOKHAR_KAMPANYA. idNo ends as the largest of its value on entry, the IDs of
        /// the first set and the SIRANO values of the second.
        /// </summary>
        void siparisTablosuOlustur()
        {
            try
            {
                // Clearing drops the old rows but keeps the table and its grid binding. On the
                // first call the table does not exist yet, so the indexer gives null and the
                // resulting exception is ignored.
                ds.Tables["STOKHAR"].Clear();
            }
            catch (Exception) { }
            SqlCeConnection sqlConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlConn.Open();
                string cmdText;
                // tabloDetay is joined into the text as a table name because parameters cannot
                // stand for identifiers; the filter values are passed as parameters.
                cmdText = "SELECT SH.*,ARACSTOK.STOKADI AS STOKADI FROM " + tabloDetay + " SH, ARACSTOK WHERE ARACSTOK.STOKKODU=SH.STOKKODU AND SH.EVRAKSERI=@evrakSeri"
                    + " AND SH.EVRAKSIRA=@evrakSira"
                    + " AND SH.TIPI=@tipi"
                    + " AND SH.EVRAKTIPI=@evrakTipi"
                    + " AND SH.NORMALIADE=@normalIade"
                    + " AND SH.KAMPANYAID IN (0,-1)";
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmdText, sqlConn);
                da.SelectCommand.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                da.SelectCommand.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                da.SelectCommand.Parameters.AddWithValue("@tipi", tipi ?? "");
                da.SelectCommand.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                da.SelectCommand.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                // FillSchema adds the columns and key information before Fill, so a document with
                // no lines still gets a table with its full column set for the grid.
                da.FillSchema(ds, System.Data.SchemaType.Source, "STOKHAR");
                da.Fill(ds, "STOKHAR");
                // Making ID the primary key lets rows be found with Rows.Find and makes the table
                // reject duplicate IDs.
                ds.Tables["STOKHAR"].PrimaryKey = new DataColumn[] { ds.Tables["STOKHAR"].Columns["ID"] };
                foreach (DataColumn col in ds.Tables["STOKHAR"].Columns)
                {
                    // Every column is made writable, whatever the schema set, so the rows can be
                    // edited in memory.
                    col.ReadOnly = false;
                }
                dgSepet.DataSource = ds.Tables["STOKHAR"];
            }
            catch (Exception ex)
            {
                sqlConn.Close();
                MessageBox.Show("Evrak satırları yüklenirken hata oluştu!\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // A failed load has returned above with its error shown, so the table exists here.
            foreach (DataRow satir in ds.Tables["STOKHAR"].Rows)
			{
                // Example: with IDs 3, 7 and 5 and idNo 4 on entry, idNo ends at 7; with no rows
                // it stays at 4.
                if (int.Parse(satir["ID"].ToString()) > idNo)
                {
                    idNo = int.Parse(satir["ID"].ToString());
                }
			}
            try
            {
                // On the first call this table is absent too, and the error from clearing it is
                // ignored in the same way.
                ds.Tables["STOKHAR_KAMPANYA"].Clear();
            }
            catch (Exception)
            {
            }
            // The campaign query reuses the connection that is still open. Any failure here is
            // dropped silently, leaving STOKHAR_KAMPANYA empty or partly filled while the regular
            // lines stay loaded.
            try
            {
                string cmdText;
                cmdText = "SELECT SH.*, ARACSTOK.STOKADI AS STOKADI FROM " + tabloDetay + " SH, ARACSTOK WHERE ARACSTOK.STOKKODU=SH.STOKKODU AND SH.EVRAKSERI=@evrakSeri"
                    + " AND SH.EVRAKSIRA=@evrakSira"
                    + " AND SH.TIPI=@tipi"
                    + " AND SH.EVRAKTIPI=@evrakTipi"
                    + " AND SH.NORMALIADE=@normalIade"
                    + " AND SH.KAMPANYAID NOT IN (0,-1)";
                SqlCeDataAdapter da = new SqlCeDataAdapter(cmdText, sqlConn);
                da.SelectCommand.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                da.SelectCommand.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                da.SelectCommand.Parameters.AddWithValue("@tipi", tipi ?? "");
                da.SelectCommand.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                da.SelectCommand.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                da.FillSchema(ds, System.Data.SchemaType.Source, "STOKHAR_KAMPANYA");
                da.Fill(ds, "STOKHAR_KAMPANYA");
                ds.Tables["STOKHAR_KAMPANYA"].PrimaryKey = new DataColumn[] { ds.Tables["STOKHAR_KAMPANYA"].Columns["ID"] };
                foreach (DataColumn col in ds.Tables["STOKHAR_KAMPANYA"].Columns)
                {
                    col.ReadOnly = false;
                }
                foreach (DataRow satir in ds.Tables["STOKHAR_KAMPANYA"].Rows)
                {
                    // Campaign rows are compared by SIRANO rather than ID, against the same idNo,
                    // so the counter covers both numbering columns.
                    if (int.Parse(satir["SIRANO"].ToString()) > idNo)
                    {
                        idNo = int.Parse(satir["SIRANO"].ToString());
                    }
                }
            }
            catch (Exception)
            {
            }
            // The connection stays open across both fills because an adapter leaves an
            // already-open connection open; it is closed once, here.
            sqlConn.Close();
        }
        /// <summary>
        /// Fills irsaliyeBugun with the series, number and date from the first IRSALIYEBUGUN row.
        /// When that table is empty, it uses the document's own series and number and the chosen
        /// transaction date, written in the yyyy-MM-dd HH:mm:ss pattern.
        /// </summary>
        private void irsaliyeBilgileriniYukle()
        {
            string sqlText = "SELECT * FROM IRSALIYEBUGUN";
            SqlCeConnection sqlConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            sqlConn.Open();
            SqlCeCommand cmdIrsaliyeBugun = new SqlCeCommand(sqlText, sqlConn);
            SqlCeDataReader okuIrsaliyeBugun = cmdIrsaliyeBugun.ExecuteReader();
            if (okuIrsaliyeBugun.Read())
            {
                irsaliyeBugun[0] = okuIrsaliyeBugun["IRSALIYESERI"].ToString();
                irsaliyeBugun[1] = okuIrsaliyeBugun["IRSALIYENO"].ToString();
                irsaliyeBugun[2] = okuIrsaliyeBugun["IRSALIYETARIHI"].ToString();
            }
            else
            {
                irsaliyeBugun[0] = this.txtEvrakSeri.Text;
                irsaliyeBugun[1] = this.txtEvrakSira.Text;
                irsaliyeBugun[2] = string.Format("{0:yyyy-MM-dd HH:mm:ss}", dtpIslemTarihi.Value);
            }
            okuIrsaliyeBugun.Close();
            sqlConn.Close();
        }
        /// <summary>
        /// Rebinds dgUrunListesi to at most 100 ARACSTOK rows of the selected warehouse and adds
        /// the caller's fragment sqlEk as extra conditions. The fragment is pasted into the SQL
        /// text as it is, so callers double the single quotes in user input before passing it.
        /// </summary>
        private void aracStoklariniYukle(string sqlEk)
        {
            try
            {
                ds.Tables["URUNLER"].Clear();
            }
            catch (Exception)
            {
            }
            SqlCeConnection sqlConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            sqlConn.Open();
            string negatifSatis = "";
            // Items with no stock are hidden unless the salesperson may sell into negative stock
            // or the document is a purchase (tipi ALIS).
            if (!PlasiyerBilgileri.negatifSatis && tipi != "ALIS")
            {
                negatifSatis = " AND MIKTAR>0 ";
            }
            string cmdText = "SELECT TOP(100) STOKKODU,STOKADI,MIKTAR,USTBIRIMKODU,BARKOD,ANAKATEGORIKODU FROM ARACSTOK WHERE DEPOKODU=@depoKodu " + negatifSatis + sqlEk;
            SqlCeDataAdapter da = new SqlCeDataAdapter(cmdText, sqlConn);
            da.SelectCommand.Parameters.AddWithValue("@depoKodu", this.cmbDepoKodu.Text);
            // Fill on the cleared table keeps its existing columns, so the grid binding made on an
            // earlier call still holds.
            da.Fill(ds, "URUNLER");
            this.dgUrunListesi.DataSource = ds.Tables["URUNLER"];
            sqlConn.Close();
        }
        /// <summary>
        /// Lists the campaign lines in lvKazanilanKampanyalar with ID, code, name, formatted
        /// quantity and unit. STOKHAR_KAMPANYA must already exist, as siparisTablosuOlustur creates
        /// it; otherwise the indexer gives null and the loop throws.
        /// </summary>
        private void kazanilanKampanyalar()
        {
            lvKazanilanKampanyalar.Items.Clear();
            foreach (DataRow stok in ds.Tables["STOKHAR_KAMPANYA"].Rows)
            {
                ListViewItem satir = new ListViewItem();
                satir.Text = stok["ID"].ToString();
                satir.SubItems.Add(stok["STOKKODU"].ToString());
                satir.SubItems.Add(stok["STOKADI"].ToString());
                satir.SubItems.Add(clsFormat.miktarCevir(stok["MIKTAR"].ToString()));
                satir.SubItems.Add(stok["BIRIMKODU"].ToString());
                lvKazanilanKampanyalar.Items.Add(satir);
            }
        }
        /// <summary>
        /// durum is inverted, so passing true locks the header fields by disabling them and passing
        /// false unlocks them.
        /// </summary>
        private void ustBilgiKilitDurumu(bool durum)
        {
            durum = !durum;
            txtEvrakSeri.Enabled = durum;
            txtEvrakSira.Enabled = durum;
            cmbOzelKod.Enabled = durum;
            cmbDovizTipi.Enabled = durum;
            cmbIskontoKodu.Enabled = durum;
            dtpIslemTarihi.Enabled = durum;
            dtpSevkiyatTarihi.Enabled = durum;
        }
        /// <summary>
        /// Returns the customer code stored on the document lines that match series, number, tipi
        /// and evrakTipi, taking the first row when several distinct codes exist. NORMALIADE is
        /// added to the filter only when tabloDetay is STOKHAR. When no line matches or the query
        /// fails, gelenMusteriKodu is returned instead.
        /// </summary>
        private string evraktakiMusteriKodu(string evrakSeri, string evrakSira, string tipi, string evrakTipi, string normalIade)
        {
            string musteriKodu = "";
            SqlCeConnection sqlConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlConn.Open();
                string sqlText = "SELECT DISTINCT(MUSTERIKODU) AS MUSTERIKODU FROM " + tabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi";
                if (tabloDetay == "STOKHAR")
                    sqlText += " AND NORMALIADE=@normalIade";
                SqlCeCommand sqlCmd = new SqlCeCommand(sqlText, sqlConn);
                sqlCmd.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                sqlCmd.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                sqlCmd.Parameters.AddWithValue("@tipi", tipi ?? "");
                sqlCmd.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                if (tabloDetay == "STOKHAR")
                    sqlCmd.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                SqlCeDataReader okuMusteri = sqlCmd.ExecuteReader();
                if (okuMusteri.Read())
                {
                    musteriKodu = okuMusteri["MUSTERIKODU"].ToString();
                }
                else
                {
                    musteriKodu = gelenMusteriKodu;
                }
                sqlConn.Close();
            }
            catch
            {
                sqlConn.Close();
                musteriKodu = gelenMusteriKodu;
            }
            return musteriKodu;
        }
        /// <summary>
        /// Writes the list price of stokKodu in birimKodu into txtFiyat and stokBilgileri[12],
        /// trying rows with the customer's special code first and then rows with any special code.
        /// When KDVDAHIL reads true, VAT at the rate in stokBilgileri[10] is removed, and the
        /// result is then multiplied by parite. Example: price 118, KDVDAHIL true, rate 18 and
        /// parite 1 give 118 / 1.18 = 100. Any error outside the fallback lookup writes a price of
        /// 0.
        /// </summary>
        private void fiyatYaz(string stokKodu, string birimKodu, string cariOzelKodu)
        {
            string sqlText = "";
            float stokFiyat = 0;
            bool KDVHaricMi = false;
            bool fiyatVar = false;
            // The first lookup must match the customer's special code, and rows priced for every
            // customer carry MUSTERIKODU '0'. If more than one row matches, the customer's own row
            // is read before the general one.
            sqlText = "SELECT FIYAT, KDVDAHIL FROM STOK_FIYAT_LISTELERI WHERE STOKKODU=@stokKodu AND BIRIMLER=@birimKodu AND TIPI=@fiyatListesiTipi AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND OZELKOD=@cariOzelKodu ORDER BY MUSTERIKODU DESC";
            SqlCeConnection sqlConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlConn.Open();
                SqlCeCommand sqlCmd = new SqlCeCommand(sqlText, sqlConn);
                sqlCmd.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                sqlCmd.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                sqlCmd.Parameters.AddWithValue("@fiyatListesiTipi", fiyatListesiTipi ?? "");
                sqlCmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                sqlCmd.Parameters.AddWithValue("@cariOzelKodu", cariOzelKodu ?? "");
                SqlCeDataReader okuFiyat = sqlCmd.ExecuteReader();
                if (okuFiyat.Read())
                {
                    // float.Parse and bool.Parse read the text form of the column values with the
                    // current culture, so FIYAT must print as a number and KDVDAHIL as True or
                    // False.
                    stokFiyat = float.Parse(okuFiyat["FIYAT"].ToString());
                    KDVHaricMi = bool.Parse(okuFiyat["KDVDAHIL"].ToString());
                    fiyatVar = true;
                }
                else
                {
                    fiyatVar = false;
                }
                okuFiyat.Close();
                // The second lookup drops the OZELKOD condition and reads all columns, still
                // ordered so the customer's own row comes first.
                if (!fiyatVar)
                {
                    sqlText = "SELECT * FROM STOK_FIYAT_LISTELERI WHERE STOKKODU=@stokKodu AND BIRIMLER=@birimKodu AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND TIPI=@fiyatListesiTipi ORDER BY MUSTERIKODU DESC";
                    try
                    {
                        SqlCeCommand sqlCmdGenel = new SqlCeCommand(sqlText, sqlConn);
                        sqlCmdGenel.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                        sqlCmdGenel.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                        sqlCmdGenel.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                        sqlCmdGenel.Parameters.AddWithValue("@fiyatListesiTipi", fiyatListesiTipi ?? "");
                        okuFiyat = sqlCmdGenel.ExecuteReader();
                        if (okuFiyat.Read())
                        {
                            stokFiyat = float.Parse(okuFiyat["FIYAT"].ToString());
                            KDVHaricMi = bool.Parse(okuFiyat["KDVDAHIL"].ToString());
                        }
                        okuFiyat.Close();
                    }
                    catch
                    {
                        // If only the fallback query fails, the price becomes 0 with no VAT
                        // removal, and the method goes on to write it.
                        stokFiyat = 0;
                        KDVHaricMi = false;
                    }
                }
                sqlConn.Close();
                // When no row was found at all, stokFiyat is still 0 and the box shows a formatted
                // zero.
                if (KDVHaricMi)
                {
                    this.txtFiyat.Text = clsFormat.fiyatCevir(stokFiyat / (1 + (float.Parse(stokBilgileri[10]) / 100)) * parite);
                }
                else
                {
                    this.txtFiyat.Text = clsFormat.fiyatCevir(stokFiyat * parite);
                }
                // stokBilgileri[12] receives the formatted text of the box; the error path below
                // stores a plain "0" instead.
                stokBilgileri[12] = this.txtFiyat.Text;
            }
            catch
            {
                sqlConn.Close();
                this.txtFiyat.Text = clsFormat.fiyatCevir(0);
                stokBilgileri[12] = "0";
            }
        }
        /// <summary>
        /// Uses the same special-code lookup as the other overload but has no fallback without
        /// OZELKOD. It multiplies the price by birimKat to turn a price for one unit into a price
        /// for another. Example: price 10, birimKat 12, no VAT removal and parite 1 give 120. When
        /// no row matches, the result is 0.
        /// </summary>
        private void fiyatYaz(string stokKodu, string birimKodu, string cariOzelKodu, float birimKat)
        {
            string sqlText = "";
            float stokFiyat = 0;
            bool KDVHaricMi = false;
            sqlText = "SELECT FIYAT, KDVDAHIL FROM STOK_FIYAT_LISTELERI WHERE STOKKODU=@stokKodu AND BIRIMLER=@birimKodu AND TIPI=@fiyatListesiTipi AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND OZELKOD=@cariOzelKodu ORDER BY MUSTERIKODU DESC";
            SqlCeConnection sqlConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlConn.Open();
                SqlCeCommand sqlCmd = new SqlCeCommand(sqlText, sqlConn);
                sqlCmd.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                sqlCmd.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                sqlCmd.Parameters.AddWithValue("@fiyatListesiTipi", fiyatListesiTipi ?? "");
                sqlCmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                sqlCmd.Parameters.AddWithValue("@cariOzelKodu", cariOzelKodu ?? "");
                SqlCeDataReader okuFiyat = sqlCmd.ExecuteReader();
                if (okuFiyat.Read())
                {
                    stokFiyat = float.Parse(okuFiyat["FIYAT"].ToString());
                    KDVHaricMi = bool.Parse(okuFiyat["KDVDAHIL"].ToString());
                }
                okuFiyat.Close();
                sqlConn.Close();
                if (KDVHaricMi)
                {
                    this.txtFiyat.Text = clsFormat.fiyatCevir(stokFiyat * birimKat / (1 + (float.Parse(stokBilgileri[10]) / 100)) * parite);
                }
                else
                {
                    this.txtFiyat.Text = clsFormat.fiyatCevir(stokFiyat * birimKat * parite);
                }
                stokBilgileri[12] = this.txtFiyat.Text;
            }
            catch
            {
                sqlConn.Close();
                this.txtFiyat.Text = clsFormat.fiyatCevir(0);
                stokBilgileri[12] = "0";
            }
        }

        /// <summary>
        /// Each code combo box and its name combo box hold items in the same order, so copying the
        /// index makes both show the same entry; the same applies to every pair below.
        /// </summary>
        private void cmbDepoKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbDepoAdi.SelectedIndex = cmbDepoKodu.SelectedIndex;
        }

        private void cmbDepoAdi_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbDepoKodu.SelectedIndex = cmbDepoAdi.SelectedIndex;
        }

        private void cmbOzelKodKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbOzelKod.SelectedIndex = cmbOzelKodKodu.SelectedIndex;
        }

        private void cmbOzelKod_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbOzelKodKodu.SelectedIndex = cmbOzelKod.SelectedIndex;
        }

        private void cmbIskontoKodKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbIskontoKodu.SelectedIndex = cmbIskontoKodKodu.SelectedIndex;
        }

        private void cmbIskontoKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbIskontoKodKodu.SelectedIndex = cmbIskontoKodu.SelectedIndex;
        }
        /// <summary>
        /// Both branches set parite to the reciprocal of the chosen item's floatValue1, so a rate
        /// of 30 gives parite 1/30 and a list price of 300 becomes 10. They differ only in the rate
        /// shown: purchases (tipi ALIS) show floatValue1 and other documents show floatValue2.
        /// </summary>
        private void cmbDovizTipi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (tipi == "ALIS")
            {
                parite = 1 / ((MyComboItem)cmbDovizTipi.Items[cmbDovizTipi.SelectedIndex]).floatValue1;
                dovizBilgileri[0] = ((MyComboItem)cmbDovizTipi.Items[cmbDovizTipi.SelectedIndex]).Text;
                dovizBilgileri[1] = clsFormat.fiyatCevir(((MyComboItem)cmbDovizTipi.Items[cmbDovizTipi.SelectedIndex]).floatValue1);
                this.txtDovizKuru.Text = dovizBilgileri[1];
            }
            else
            {
                parite = 1 / ((MyComboItem)cmbDovizTipi.Items[cmbDovizTipi.SelectedIndex]).floatValue1;
                dovizBilgileri[0] = ((MyComboItem)cmbDovizTipi.Items[cmbDovizTipi.SelectedIndex]).Text;
                dovizBilgileri[1] = clsFormat.fiyatCevir(((MyComboItem)cmbDovizTipi.Items[cmbDovizTipi.SelectedIndex]).floatValue2);
                this.txtDovizKuru.Text = dovizBilgileri[1];
            }
        }
        /// <summary>
        /// Reprices the current item when the unit changes, then refreshes its discounts through
        /// iskontoListele. If the chosen unit has no price, the price of the unit in
        /// stokBilgileri[3] is scaled by floatValue2 / floatValue1 of the chosen item; for example,
        /// factors 1 and 12 give twelve times that price. Any failure, including having no unit
        /// selected, shows an error box.
        /// </summary>
        private void cmbBirim_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The special code passed to the price lookup is read from the customer card
                // through musteriKartindanBul on every change.
                fiyatYaz(txtStokKodu.Text, cmbBirim.Text, clsMusteri.musteriKartindanBul(musteriKodu, "OZELKODU"));
                iskontoListele(txtStokKodu.Text, musteriKodu);
                if (_float.Parse(this.txtFiyat.Text) == 0)
                {
                    fiyatYaz(txtStokKodu.Text, stokBilgileri[3], clsMusteri.musteriKartindanBul(musteriKodu, "OZELKODU"), ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue2 / ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue1);
                }
                // The label shows the chosen unit's two factors as "floatValue1 / floatValue2".
                lblCevrimKatsayisi.Text = ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue1 + " / " + ((MyComboItem)cmbBirim.Items[cmbBirim.SelectedIndex]).floatValue2;
            }
            catch
            {
                MessageBox.Show("Fiyat alma işlemi başarılı olamadı", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void cmbStokKategoriKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbStokKategori.SelectedIndex = cmbStokKategoriKodu.SelectedIndex;
        }

        private void cmbStokKategori_SelectedIndexChanged(object sender, EventArgs e)
        {
            cmbStokKategoriKodu.SelectedIndex = cmbStokKategori.SelectedIndex;
        }

        /// <summary>
        /// Switches to tab index 2 and puts the cursor in its stock search box.
        /// </summary>
        private void btnStokAra_Tab_Click(object sender, EventArgs e)
        {
            tcAna.SelectedIndex = 2;
            txtStokAra.Focus();
        }

        private void txtStokKoduAra_KeyDown(object sender, KeyEventArgs e)
        {
            // Pressing Enter runs the same search as the button.
            if (e.KeyCode == Keys.Enter)
            {
                btnStokKoduAra_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Matches stock codes that start with the typed text, so "AB" becomes LIKE 'AB%', narrowed
        /// to the chosen category when one is set. Single quotes are doubled so that an entry such
        /// as O'K stays inside the SQL string literal.
        /// </summary>
        private void btnStokKoduAra_Click(object sender, EventArgs e)
        {
            string ekSql = "";
            if (cmbStokKategoriKodu.Text != "")
            {
                ekSql = " AND ANAKATEGORIKODU='" + cmbStokKategoriKodu.Text.Replace("'", "''") + "'";
            }
            aracStoklariniYukle(" AND STOKKODU LIKE '" + this.txtStokAra.Text.Replace("'", "''") + "%'" + ekSql);
        }

        private void txtStokAdiAra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                btnStokAdiAra_Click(sender, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Matches names that contain the text anywhere ('%text%'), with the same category filter
        /// and quote doubling as the code search.
        /// </summary>
        private void btnStokAdiAra_Click(object sender, EventArgs e)
        {
            string ekSql = "";
            if (cmbStokKategoriKodu.Text != "")
            {
                ekSql = " AND ANAKATEGORIKODU='" + cmbStokKategoriKodu.Text.Replace("'", "''") + "'";
            }
            aracStoklariniYukle(" AND STOKADI LIKE '%" + this.txtStokAdiAra.Text.Replace("'", "''") + "%'" + ekSql);
        }

        /// <summary>
        /// Switches to tab index 1 and selects the barcode text so that the next entry replaces it.
        /// </summary>
        private void btnUrunEkle_Click(object sender, EventArgs e)
        {
            tcAna.SelectedIndex = 1;
            txtBarkod.Focus();
            txtBarkod.SelectAll();
        }

        private void btnToplamlaraGit_Click(object sender, EventArgs e)
        {
            tcAna.SelectedIndex = 5;
        }

        private void btnSorgula_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Fills lvListeCariHareket through chListele.
        /// </summary>
        private void btnCariHareketSorgula_Click(object sender, EventArgs e)
        {
            chListele(lvListeCariHareket);
        }
    }
}
