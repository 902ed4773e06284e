/*
 * Implements a product-entry form for the current document, whose identity (series, number, type,
 * tables) comes from the static EvrakBilgileri values. On load, the form styles the product grid,
 * fills the STOKHAR table with the document's detail lines and the STOKHAR_KAMPANYA table with its
 * campaign lines, and loads the vehicle stock list once. While loading the lines, it raises idNo
 * to the highest ID or SIRANO found. Tab changes either reload campaigns or recompute totals from
 * the STOKHAR rows and the document master's discount fields. Helper lookups on the BIRIMLER table
 * turn a barcode into a stock code, a unit choice or a PAY/PAYDA conversion factor.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    public partial class frmUrunEkle : Form
    {
        #region Değişken Bildirimi
        private string insertUpdate = "";
        private string dataTableSatirID = "";
        private string renkKodu = "";
        private float parite = 1;

        public string evrakSeri = "";
        public string evrakSira = "";
        public string alisSatisTipi = "";
        public string evrakTipi = "";
        public string tabloMaster = "";
        public string musteriKodu = "";
        public string girisCikisTipi = "";
        public string normalIade = "";
        public string tabloDetay = "";
        DateTime ziyaretBaslangic = DateTime.Now;

        string[] stokBilgileri = new string[15];
        /// <summary>
        /// Starts as the main currency type from EvrakBilgileri paired with the string "1".
        /// </summary>
        string[] dovizBilgileri = new string[2] { EvrakBilgileri.anaDovizTipi, "1" };
        string[] irsaliyeBugun = new string[3];

        /// <summary>
        /// The instance field shadows the class name, so the static calls below are written as
        /// TorbeLix.clsEvraklar to reach the type.
        /// </summary>
        clsEvrakTek clsEvrakTek = new clsEvrakTek();
        clsEvraklar clsEvraklar = new clsEvraklar();

        /// <summary>
        /// Shared store for the STOKHAR, STOKHAR_KAMPANYA and URUNLER tables that the grids and
        /// totals read.
        /// </summary>
        DataSet ds = new DataSet();

        public string barkodOkutuluncaBulunanBirimKodu = "";
        public string fiyatListesiDovizKodu = "";
        public string yaziciPort1 = "";
        public string yaziciPort2 = "";
        #endregion
        public frmUrunEkle()
        {
            InitializeComponent();
        }

        private void irsaliyeBilgileriniYukle()
        {
            // Index 0 is the series, 1 the number, and 2 the document date as text in yyyy-MM-dd
            // HH:mm:ss form.
            irsaliyeBugun[0] = EvrakBilgileri.evrakSeri;
            irsaliyeBugun[1] = EvrakBilgileri.evrakSira;
            irsaliyeBugun[2] = String.Format("{0:yyyy-MM-dd HH:mm:ss}", EvrakBilgileri.tarih);
        }

        /// <summary>
        /// Binds the five document-key parameters that both detail queries in siparisTablosuOlustur
        /// expect; null values become empty strings so that AddWithValue always receives a string.
        /// </summary>
        private void evrakParametreleriEkle(SqlCeCommand cmd)
        {
            cmd.Parameters.AddWithValue("@evrakSeri", EvrakBilgileri.evrakSeri ?? "");
            cmd.Parameters.AddWithValue("@evrakSira", EvrakBilgileri.evrakSira ?? "");
            cmd.Parameters.AddWithValue("@tipi", EvrakBilgileri.alisSatisTipi ?? "");
            cmd.Parameters.AddWithValue("@evrakTipi", EvrakBilgileri.evrakTipi ?? "");
            cmd.Parameters.AddWithValue("@normalIade", EvrakBilgileri.normalIade ?? "");
        }

        private void siparisTablosuOlustur()
        {
            // The table does not exist on the first call, so the exception from Clear is
            // swallowed; on later calls the old rows are removed before the refill.
            try
            {
                ds.Tables["STOKHAR"].Clear();
            }
            catch
            { }
            
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                con.Open();

                // The detail table name is joined into the text because a table name cannot be a
                // parameter, while the key values go through parameters. 'KARMAKOLIKODU' and
                // 'BIRIMKODU2' are quoted literals, so every row gets that constant text in those
                // two columns. Newest lines come first because of ORDER BY ID DESC.
                string myInsertQuery_Stokhar = "SELECT SH.*, ARACSTOK.STOKADI AS STOKADI2," + "'" + "KARMAKOLIKODU" + "'" + " AS KARMAKOLIKODU," + "'" + "BIRIMKODU2" + "'" + " AS BIRIMKODU2 FROM " + EvrakBilgileri.tabloDetay + " SH, ARACSTOK WHERE ARACSTOK.STOKKODU=SH.STOKKODU AND SH.EVRAKSERI=@evrakSeri AND SH.EVRAKSIRA=@evrakSira AND SH.TIPI=@tipi AND SH.EVRAKTIPI=@evrakTipi AND SH.NORMALIADE=@normalIade ORDER BY SH.ID DESC";
                SqlCeDataAdapter adap_Stokhar = new SqlCeDataAdapter(myInsertQuery_Stokhar, con);
                evrakParametreleriEkle(adap_Stokhar.SelectCommand);
                // FillSchema runs before Fill so that the table gets the source column types and
                // the ID column exists before it is made the primary key.
                adap_Stokhar.FillSchema(ds, SchemaType.Source, "STOKHAR");
                adap_Stokhar.Fill(ds, "STOKHAR");
                ds.Tables["STOKHAR"].PrimaryKey = new DataColumn[] { ds.Tables["STOKHAR"].Columns["ID"] };
                // Clears any read-only flags that FillSchema set, so the grid and the code can
                // write to every column, including ID.
                foreach (DataColumn col in ds.Tables["STOKHAR"].Columns)
                    col.ReadOnly = false;
                dgSepet.DataSource = ds.Tables["STOKHAR"];
            }
            catch (Exception ex)
            {
                // On failure the method returns early, so idNo is not recomputed and the campaign
                // table is not refreshed.
                con.Close();
                MessageBox.Show("Evrak satırları yüklenirken hata oluştu!\n" + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }

            // Raises idNo to the largest line ID; if the lines have IDs 3, 7 and 5 and idNo is 4,
            // idNo ends as 7.
            foreach (DataRow row in ds.Tables["STOKHAR"].Rows)
            {
                if (Int32.Parse(row["ID"].ToString()) > idNo)
                {
                    idNo = Int32.Parse(row["ID"].ToString());
                }
            }

            #region Kampanyalardan kazanılanlar
            try
            {
                ds.Tables["STOKHAR_KAMPANYA"].Clear();
            }
            catch
            { }

            try
            {
                // Same join as above, limited to lines whose KAMPANYAID is neither 0 nor -1, which
                // are the lines won from campaigns.
                string myInsertQuery_Stokhar_Kampanya = "SELECT SH.*, ARACSTOK.STOKADI AS STOKADI2," + "'" + "KARMAKOLIKODU" + "'" + " AS KARMAKOLIKODU," + "'" + "BIRIMKODU2" + "'" + " AS BIRIMKODU2 FROM " + EvrakBilgileri.tabloDetay + " SH, ARACSTOK WHERE ARACSTOK.STOKKODU=SH.STOKKODU AND SH.EVRAKSERI=@evrakSeri AND SH.EVRAKSIRA=@evrakSira AND SH.TIPI=@tipi AND SH.EVRAKTIPI=@evrakTipi AND SH.NORMALIADE=@normalIade AND SH.KAMPANYAID NOT IN (0,-1)";
                SqlCeDataAdapter adap_Stokhar_Kampanya = new SqlCeDataAdapter(myInsertQuery_Stokhar_Kampanya, con);
                evrakParametreleriEkle(adap_Stokhar_Kampanya.SelectCommand);
                adap_Stokhar_Kampanya.FillSchema(ds, SchemaType.Source, "STOKHAR_KAMPANYA");
                adap_Stokhar_Kampanya.Fill(ds, "STOKHAR_KAMPANYA");
                ds.Tables["STOKHAR_KAMPANYA"].PrimaryKey = new DataColumn[] { ds.Tables["STOKHAR_KAMPANYA"].Columns["ID"] };
                foreach (DataColumn col in ds.Tables["STOKHAR_KAMPANYA"].Columns)
                    col.ReadOnly = false;
                // For campaign lines, SIRANO rather than ID takes part in the idNo maximum.
                foreach (DataRow row in ds.Tables["STOKHAR_KAMPANYA"].Rows)
                {
                    if (Int32.Parse(row["SIRANO"].ToString()) > idNo)
                    {
                        idNo = Int32.Parse(row["SIRANO"].ToString());
                    }
                }
            }
            catch
            {
            }
            con.Close();
            #endregion

        }

        private void aracStoklariniYukle()
        {
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            con.Open();
            // Fill appends rows to URUNLER, so both callers load the table only while
            // aracStoklariYuklendimi is false.
            string urunListaSql = "SELECT STOKKODU,STOKADI,MIKTAR,USTBIRIMKODU,BARKOD,ANAKATEGORIKODU FROM ARACSTOK WHERE DEPOKODU=@depoKodu";
            // For invoices and dispatch notes, unless the salesperson may sell into negative
            // stock, only items with MIKTAR greater than 0 are listed.
            if (EvrakBilgileri.evrakTipi == "FATURA" || EvrakBilgileri.evrakTipi == "IRSALIYE")
            {
                if (!PlasiyerBilgileri.negatifSatis)
                {
                    urunListaSql = "SELECT STOKKODU,STOKADI,MIKTAR,USTBIRIMKODU,BARKOD,ANAKATEGORIKODU FROM ARACSTOK WHERE DEPOKODU=@depoKodu AND MIKTAR>0";
                }
            }
            SqlCeDataAdapter adap = new SqlCeDataAdapter(urunListaSql, con);
            adap.SelectCommand.Parameters.AddWithValue("@depoKodu", EvrakBilgileri.cikisDepoKodu ?? "");
            adap.Fill(ds, "URUNLER");
            dgUrunListesi.DataSource = ds.Tables["URUNLER"];
            con.Close();
        }

        /// <summary>
        /// Rebuilds the campaign list from KAMPANYALAR, with the latest end date first. The ID goes
        /// in the item text and the nine other columns become sub-items in query order.
        /// </summary>
        private void kampanyalar()
        {
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                con.Open();
                lvTumKampanyalar.Items.Clear();
                SqlCeCommand ca = new SqlCeCommand();
                ca.Connection = con;
                ca.CommandText = "SELECT ID,STOKKODUURUN,STOKADIURUN,BIRIMURUNADI,MIKTARURUN,STOKKODUHEDIYE,STOKADIHEDIYE,BIRIMHEDIYEADI,MIKTARHEDIYE,ISKONTO FROM KAMPANYALAR ORDER BY BITISTARIHI DESC";
                SqlCeDataReader dr = ca.ExecuteReader();

                while (dr.Read())
                {
                    ListViewItem item = new ListViewItem();

                    item.Text = dr["ID"].ToString();
                    item.SubItems.Add(dr["STOKKODUURUN"].ToString());
                    item.SubItems.Add(dr["STOKADIURUN"].ToString());
                    item.SubItems.Add(dr["BIRIMURUNADI"].ToString());
                    item.SubItems.Add(dr["MIKTARURUN"].ToString());
                    item.SubItems.Add(dr["STOKKODUHEDIYE"].ToString());
                    item.SubItems.Add(dr["STOKADIHEDIYE"].ToString());
                    item.SubItems.Add(dr["BIRIMHEDIYEADI"].ToString());
                    item.SubItems.Add(dr["MIKTARHEDIYE"].ToString());
                    item.SubItems.Add(dr["ISKONTO"].ToString());
                    lvTumKampanyalar.Items.Add(item);
                }
                dr.Close();
                con.Close();
            }
            catch (SqlCeException f)
            {
                // Only SqlCeException is caught here and shown to the user; other exceptions
                // propagate to the caller.
                MessageBox.Show("Açıklama: " + f.Message.ToString(), "Kampanyalar Hatası");
            }
        }

        /// <summary>
        /// Lists the rows already loaded into STOKHAR_KAMPANYA by siparisTablosuOlustur, so that
        /// table must exist before this runs.
        /// </summary>
        private void kazanilanKampanyalar()
        {
            lvKazanilanKampanyalar.Items.Clear();
            foreach (DataRow row in ds.Tables["STOKHAR_KAMPANYA"].Rows)
            {
                ListViewItem item = new ListViewItem();

                item.Text = row["ID"].ToString();
                item.SubItems.Add(row["STOKADI"].ToString());
                item.SubItems.Add(row["STOKKODU"].ToString());
                // The quantity is shown through clsFormat.miktarCevir, not as the raw column text.
                item.SubItems.Add(clsFormat.miktarCevir(row["MIKTAR"].ToString()));
                item.SubItems.Add(row["BIRIMKODU"].ToString());
                lvKazanilanKampanyalar.Items.Add(item);
            }
        }

        private void tcUrun_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Tab 0 shows the product list and cart, tab 2 the campaigns, tab 3 the barcode entry
            // and tab 4 the totals; other tabs need no action.
            if (tcUrun.SelectedIndex == 0)
            {
                if (aracStoklariYuklendimi == false)
                {
                    aracStoklariniYukle();
                }
                aracStoklariYuklendimi = true;
                txtStokAra.SelectAll();
                txtStokAra.Focus();
                // Rebinds the cart grid to STOKHAR each time tab 0 is shown.
                dgSepet.DataSource = ds.Tables["STOKHAR"];
            }
            else if (tcUrun.SelectedIndex == 2)
            {
                kampanyalar();
                kazanilanKampanyalar();
            }
            else if (tcUrun.SelectedIndex == 3)
            {
                txtBireBirBarkod1.Focus();
            }
            else if (tcUrun.SelectedIndex == 4)
            {
                siparisToplamlariHesapla();
                btnEvrakKaydet.Focus();
            }
        }

        /// <summary>
        /// Sums the STOKHAR rows into text boxes, then reads the document-level discounts from the
        /// master table through evrakMasterOkuFl using the key fields copied in frmUrunEkle_Load.
        /// Values are parsed with float.Parse under the current culture, and every amount is shown
        /// with four decimals.
        /// </summary>
        private void siparisToplamlariHesapla()
        {
            float araToplam = 0;
            float kdvToplam = 0;
            float genelToplam = 0;

            float iskontoToplam = 0;
            float digerIskonto = 0;
            float iskontosuzAraToplam = 0;
            float iskontosuzKdvToplam = 0;

            float donanHizmetOlmayanToplamı = 0;

            float giderIskonto1 = 0;
            float giderIskonto2 = 0;
            float giderIskonto3 = 0;
            float giderIskonto1Toplam = 0;
            float giderIskonto2Toplam = 0;
            float giderIskonto3Toplam = 0;
            float evrakIskontoToplamı = 0;

            foreach (DataRow satir in ds.Tables["STOKHAR"].Rows)
            {
                // Rows whose STOKKODU is "0" stay out of the item and discount sums; only their
                // GENELTOPLAM is collected separately.
                if (satir["STOKKODU"].ToString() != "0")
                {
                    iskontosuzAraToplam += float.Parse(satir["ISKONTOSUZARATOPLAM"].ToString());
                    iskontosuzKdvToplam += float.Parse(satir["ISKONTOSUZKDVTOPLAMI"].ToString());

                    kdvToplam += float.Parse(satir["KDVTOPLAMI"].ToString());
                    genelToplam += float.Parse(satir["GENELTOPLAM"].ToString());
                    // Adds up the row's five discount amounts: ISKONTO1 to ISKONTO4 and ISKONTOM.
                    iskontoToplam += (float.Parse(satir["ISKONTO1TUTAR"].ToString()) + float.Parse(satir["ISKONTO2TUTAR"].ToString()) + float.Parse(satir["ISKONTO3TUTAR"].ToString()) + float.Parse(satir["ISKONTO4TUTAR"].ToString()) + float.Parse(satir["ISKONTOMTUTAR"].ToString()));
                }
                else
                {
                    donanHizmetOlmayanToplamı += float.Parse(satir["GENELTOPLAM"].ToString());
                }
            }
            // Discounted subtotal = undiscounted subtotal minus the line discounts; for example,
            // 100 minus 15 gives 85.
            araToplam = iskontosuzAraToplam - (iskontoToplam + digerIskonto);
            TorbeLix.clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, tabloMaster, "ARATOPLAM");
            TorbeLix.clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, tabloMaster, "KDVTUTARI");
            TorbeLix.clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, tabloMaster, "GENELTOPLAM");

            txtiskontosuzToplam.Text = string.Format("{0:0.0000}", iskontosuzAraToplam);
            txtAraToplam.Text = string.Format("{0:0.0000}", araToplam);
            txtKdvToplam.Text = string.Format("{0:0.0000}", kdvToplam);
            txtGenelToplam.Text = string.Format("{0:0.0000}", genelToplam);

            // Percent rates and amounts for the three document-level discounts, plus the total
            // document discount, all from the master record.
            giderIskonto1 = TorbeLix.clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, tabloMaster, "ISKONTO1");
            giderIskonto2 = TorbeLix.clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, tabloMaster, "ISKONTO2");
            giderIskonto3 = TorbeLix.clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, tabloMaster, "ISKONTO3");
            giderIskonto1Toplam = TorbeLix.clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, tabloMaster, "ISKONTO1TOPLAM");
            giderIskonto2Toplam = TorbeLix.clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, tabloMaster, "ISKONTO2TOPLAM");
            giderIskonto3Toplam = TorbeLix.clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, tabloMaster, "ISKONTO3TOPLAM");
            evrakIskontoToplamı = TorbeLix.clsEvraklar.evrakMasterOkuFl(evrakSeri, evrakSira, alisSatisTipi, evrakTipi, tabloMaster, "EVRAKISKONTOTOPLAMI");

            // A zero rate or amount leaves the matching text box unchanged, while the sum of the
            // three amounts below is always written.
            if (giderIskonto1 != 0)
            {
                txtGenelIskontoYuzde1.Text = giderIskonto1.ToString();
            }
            if (giderIskonto2 != 0)
            {
                txtGenelIskontoYuzde2.Text = giderIskonto2.ToString();
            }
            if (giderIskonto3 != 0)
            {
                txtGenelIskontoYuzde3.Text = giderIskonto3.ToString();
            }

            if (giderIskonto1Toplam != 0)
            {
                txtGenelIskonto1.Text = string.Format("{0:0.0000}", giderIskonto1Toplam);
            }
            if (giderIskonto2Toplam != 0)
            {
                txtGenelIskonto2.Text = string.Format("{0:0.0000}", giderIskonto2Toplam);
            }
            if (giderIskonto3Toplam != 0)
            {
                txtGenelIskonto3.Text = string.Format("{0:0.0000}", giderIskonto3Toplam);
            }
            txtGenelIskontoToplam.Text = string.Format("{0:0.0000}", (giderIskonto1Toplam + giderIskonto2Toplam + giderIskonto3Toplam));

            txtSatiriskontoToplam.Text = string.Format("{0:0.0000}", iskontoToplam);
            txtSiparisAltiiskontoToplam.Text = string.Format("{0:0.0000}", evrakIskontoToplamı);
            // Temporary subtotal = discounted subtotal minus the GENELTOPLAM of the "0"-coded
            // rows; for example, 85 minus 10 gives 75.
            txtGeciciAraToplam.Text = string.Format("{0:0.0000}", (araToplam - donanHizmetOlmayanToplamı));

            txtIskontoluAraToplam.Text = string.Format("{0:0.0000}", araToplam);
            txtIskontoluKdvToplam.Text = string.Format("{0:0.0000}", kdvToplam);
            txtIskontoluGenelToplam.Text = string.Format("{0:0.0000}", genelToplam);            

            btnEvrakIskontoHesapla_Click(btnEvrakIskontoHesapla, EventArgs.Empty);//evrak İskonto oranlarını hesaplıyor
        }

        private void frmUrunEkle_Load(object sender, EventArgs e)
        {
            // Copies the document key into the form's public fields, which
            // siparisToplamlariHesapla later passes to the master reads.
            evrakSeri = EvrakBilgileri.evrakSeri;
            evrakSira = EvrakBilgileri.evrakSira;
            alisSatisTipi = EvrakBilgileri.alisSatisTipi;
            evrakTipi = EvrakBilgileri.evrakTipi;
            tabloMaster = EvrakBilgileri.tabloMaster;
            musteriKodu = EvrakBilgileri.musteriKodu;
            girisCikisTipi = EvrakBilgileri.girisCikisTipi;
            tabloDetay = EvrakBilgileri.tabloDetay;
            normalIade = EvrakBilgileri.normalIade;

            // The grid style is added before any data is loaded, and the detail lines are loaded
            // only once per form through siparisTablosuYuklendimi.
            dgSablonYukle();
            if (siparisTablosuYuklendimi == false)
            {
                siparisTablosuOlustur();
                siparisTablosuYuklendimi = true;
            }
            if (aracStoklariYuklendimi == false)
            {
                aracStoklariniYukle();
            }

            yetkileriYukle();
            irsaliyeBilgileriniYukle();
            // The flag is set here and not inside the branch above, so it is true after Load
            // whether or not the stock list was loaded on this call.
            aracStoklariYuklendimi = true;
            txtStokAra.SelectAll();
            txtStokAra.Focus();
            dgSepet.DataSource = ds.Tables["STOKHAR"];
        }

        /// <summary>
        /// Defines how dgUrunListesi shows the URUNLER table: five columns with fixed widths and
        /// headers, so ANAKATEGORIKODU is fetched but not displayed.
        /// </summary>
        private void dgSablonYukle()
        {
            if (!dgSablonYuklendimi)
            {
                DataGridTableStyle ts1 = new DataGridTableStyle();
                // MappingName must equal the DataTable name "URUNLER" for the grid to use this
                // style.
                ts1.MappingName = "URUNLER";

                DataGridTextBoxColumn col1 = new DataGridTextBoxColumn();
                DataGridTextBoxColumn col2 = new DataGridTextBoxColumn();
                DataGridTextBoxColumn col3 = new DataGridTextBoxColumn();
                DataGridTextBoxColumn col4 = new DataGridTextBoxColumn();
                DataGridTextBoxColumn col5 = new DataGridTextBoxColumn();

                col1.MappingName = "STOKKODU";
                col2.MappingName = "STOKADI";
                col1.HeaderText = "ST KOD";
                col2.HeaderText = "STOK ADI";

                col3.HeaderText = "MIKTAR";
                col3.MappingName = "MIKTAR";
                col4.HeaderText = "BIRIM";
                col4.MappingName = "USTBIRIMKODU";

                col5.HeaderText = "BARKOD";
                col5.MappingName = "BARKOD";

                // An empty stock quantity is shown as "0".
                col3.NullText = "0";
                col3.Width = 60;
                col1.Width = 40;
                col2.Width = 150;
                col4.Width = 60;
                col5.Width = 80;

                ts1.GridColumnStyles.Add(col1);
                ts1.GridColumnStyles.Add(col2);
                ts1.GridColumnStyles.Add(col3);
                ts1.GridColumnStyles.Add(col4);
                ts1.GridColumnStyles.Add(col5);

                dgUrunListesi.TableStyles.Add(ts1);
            }
        }

        private void cbSeriOkuma_CheckStateChanged_1(object sender, EventArgs e)
        {
            // When serial reading is checked, the quantity does not default to one; when it is
            // unchecked, it does.
            if (cbSeriOkuma.Checked)
                miktarOtomatikBirOlsunmu = false;
            else
            miktarOtomatikBirOlsunmu = true;
            txtStokAra.Focus();
        }

        private void chkEksilt_CheckStateChanged_1(object sender, EventArgs e)
        {
            txtStokAra.Focus();
        }

        private void chkUzerineEklensin_CheckStateChanged_1(object sender, EventArgs e)
        {
            // While EvrakBilgileri.ilkAcilismi is true, neither the message nor the ustuneEkle
            // change happens; only the focus moves.
            if (!EvrakBilgileri.ilkAcilismi)
            {
                if (chkUzerineEklensin.Checked)
                {
                    MessageBox.Show("Eklediğiniz ürünler Üzerine eklenecektir.");
                    ustuneEkle = true;
                }
                else
                {
                    ustuneEkle = false;
                    MessageBox.Show("Eklediğiniz ürünler tek tek satır satır eklenecektir.");
                }
            }
            txtStokAra.Focus();
        }

        /// <summary>
        /// Returns PAY/PAYDA for the first BIRIMLER row with this barcode, ordered by SIRANO; for
        /// example, PAY 12 and PAYDA 1 give 12. With no matching row, the result is 1. Whatever
        /// payday holds after the try or catch is returned, because it overwrites r.
        /// </summary>
        private float cevrimCarpaniBul(string barkod)
        {
            float r = 1;
            float payd = 1, payday = 1;
            string strq = " SELECT * FROM BIRIMLER WHERE BARKOD=@barkod ORDER BY SIRANO ASC ";
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                con.Open();
                SqlCeCommand cmd = new SqlCeCommand(strq, con);
                cmd.Parameters.AddWithValue("@barkod", barkod ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    payd = float.Parse(dr["PAY"].ToString());
                    payday = float.Parse(dr["PAYDA"].ToString());
                    payday = payd / payday;
                }
                dr.Close();
                con.Close();
            }
            catch
            {
                con.Close();
                r = 1;
            }
            r = payday;
            return r;
        }

        /// <summary>
        /// Refills cmbBirim with one item per unit of the stock, each carrying PAY and PAYDA.
        /// Unlike the other lookups, there is no try/catch here, so database errors reach the
        /// caller.
        /// </summary>
        private void birimYukle(string stokKodu, string birimKodu)
        {
            cmbBirim.Items.Clear();

            string strq = " SELECT * FROM BIRIMLER WHERE STOKKODU=@stokKodu";

            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            con.Open();

            SqlCeCommand cmd = new SqlCeCommand(strq, con);
            cmd.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
            SqlCeDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                MyComboItem myComboItem = new MyComboItem() { Text = dr["BIRIMKODU"].ToString(), floatValue1 = _float.Parse(dr["PAY"].ToString()), floatValue2 = _float.Parse(dr["PAYDA"].ToString()), Value1 = stokKodu };
                cmbBirim.Items.Add(myComboItem);
            }

            dr.Close();
            con.Close();

            if (cmbBirim.Items.Count > 0)
            {
                // With chkAnaBirim checked, the combo text becomes stokBilgileri[3]. Otherwise,
                // the first item whose ToString() equals birimKodu is selected, and with no match
                // the selection stays as it was.
                if (chkAnaBirim.Checked == true)
                    cmbBirim.Text = stokBilgileri[3];
                else
                    for (int i = 0; i < cmbBirim.Items.Count; i++)
                    {
                        if (cmbBirim.Items[i].ToString() == birimKodu)
                        {
                            cmbBirim.SelectedIndex = i;
                            break;
                        }
                    }
            }
        }

        /// <summary>
        /// Sets barkodOkutuluncaBulunanBirimKodu from the BIRIMADI of the first BIRIMLER row with
        /// this barcode, then loads that stock's units with the same unit preselected. With no
        /// match or an error, the field keeps its previous value.
        /// </summary>
        private void barkodIseBirimSec(string aranacak)
        {
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                con.Open();
                SqlCeCommand cmdB = new SqlCeCommand("SELECT * FROM BIRIMLER WHERE BARKOD=@barkod", con);
                cmdB.Parameters.AddWithValue("@barkod", aranacak ?? "");
                SqlCeDataReader drB = cmdB.ExecuteReader();

                if (drB.Read())
                {
                    barkodOkutuluncaBulunanBirimKodu = drB["BIRIMADI"].ToString();
                    // birimYukle opens its own connection while this reader is still open.
                    birimYukle(drB["STOKKODU"].ToString(), barkodOkutuluncaBulunanBirimKodu);
                }
                drB.Close();
                con.Close();
            }
            catch
            {
                con.Close();
            }
        }

        /// <summary>
        /// Returns the STOKKODU of the first BIRIMLER row with this barcode, or an empty string
        /// when nothing matches or the query fails.
        /// </summary>
        private string barkoddanStokBul(string aranacak)
        {
            string barkodun_yazildigi_stok = "";
            SqlCeConnection con = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                con.Open();
                SqlCeCommand cmdB = new SqlCeCommand("SELECT STOKKODU FROM BIRIMLER WHERE BARKOD=@barkod", con);
                cmdB.Parameters.AddWithValue("@barkod", aranacak ?? "");
                SqlCeDataReader drB = cmdB.ExecuteReader();

                if (drB.Read())
                {
                    barkodun_yazildigi_stok = drB["STOKKODU"].ToString();
                }
                drB.Close();
                con.Close();
            }
            catch
            {
                con.Close();
            }
            return barkodun_yazildigi_stok;
        }
    }
}
