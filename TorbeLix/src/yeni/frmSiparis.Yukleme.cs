/*
 * Sets up an order-entry form. The constructor records the master and detail table names, the
 * document series and number, the transaction kind, the document kind and a keyboard flag. The
 * Load handler then fills every lookup list, grid style and permission from local SQL Server
 * Compact databases in a fixed sequence. Most loaders open their own connection, read rows with a
 * data reader into combo boxes or a list view, and close the connection afterwards. Earlier steps
 * feed later ones: the price list kind comes from tipi and normalIade, the chosen print template
 * decides which layout limits are read, and the next document number is fetched only when none was
 * passed in.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TorbeLix.yeni
{
    public partial class frmSiparis : Form
    {
        private System.ComponentModel.IContainer components = null;
        DataSet ds = new DataSet();
        string evrakSeri = "";
        string evrakSira = "";
        /// <summary>
        /// Set again at the end of Load, so it ends up holding the moment the form finished loading
        /// rather than when the object was built.
        /// </summary>
        DateTime ziyaretBaslangic = System.DateTime.Now;
        int idNo = 0;
        int tahsilatID = 0;
        /// <summary>
        /// Starts at 1 and is replaced in Load by fiyatListesiTipiBul's result.
        /// </summary>
        int fiyatListesiTipi = 1;
        bool ustuneEkle = false;
        string insertUpdate = "";
        string dataTableSatirID = "";
        float bakiye = 0;
        float riskSiniri = 0;
        float parite = 1;
        string[] stokBilgileri = new string[13];
        string[] irsaliyeBugun = new string[3];
        /// <summary>
        /// anaDovizTipi is read in a field initializer, so the language requires it to be static or
        /// const; the second slot starts as "1".
        /// </summary>
        string[] dovizBilgileri = new string[] { anaDovizTipi, "1" };

        /// <summary>
        /// Only builds the controls; tabloMaster, evrakTipi, tipi and the other values the Load
        /// handler relies on keep whatever they held before.
        /// </summary>
        public frmSiparis()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Passing empty eSeri and eSira makes evrakNumarasiYukle propose the next number from
        /// EVRAKSERITAKIP during Load; non-empty values are kept as given.
        /// </summary>
        public frmSiparis(string gelenTabloMaster, string gelenTabloDetay, string eSeri, string eSira, string gelenTipi, string gelenEvrakTipi, bool gelenKlavyeDurumu)
        {
            InitializeComponent();
            tabloMaster = gelenTabloMaster;
            tabloDetay = gelenTabloDetay;
            this.evrakSeri = eSeri;
            this.evrakSira = eSira;
            tipi = gelenTipi;
            evrakTipi = gelenEvrakTipi;
            klavyeDurumu = gelenKlavyeDurumu;
        }
        #region Form Metotları
        /// <summary>
        /// Loads the form in an order that matters: the price list kind needs tipi and normalIade,
        /// the printer step selects a template before reading its layout, depots are defaulted from
        /// evrakTipi, and the grid style is added after the order table is created.
        /// </summary>
        private void frmSiparis_Load(object sender, EventArgs e)
        {
            // This snapshot of musteriKodu is what txtEvrakSira_LostFocus compares against; only a
            // later change of musteriKodu makes it ask for confirmation.
            gelenMusteriKodu=musteriKodu;
            this.Text = evrakTipi;
            kdvOranlariniYukle();
            fiyatListesiTipi = fiyatListesiTipiBul(tipi, normalIade);
            yaziciBilgileriniYukle();
            odemeTipleriniDoldur();
            iskontoKodlariniYukle();
            gelenMusteriKodu = musteriKodu;
            ozelKodlariYukle();
            ozelHareketKodlariYukle();
            depolariYukle();
            dovizleriYukle();
            musteriBilgileriniYukle(musteriKodu);
            musteriAdresleriDoldur(musteriKodu);
            tahsilatListele(evrakSeri, evrakSira);
            kategorileriYukle();
            evrakNumarasiYukle();
            siparisTablosuOlustur();
            irsaliyeBilgileriniYukle();
            dgSablonYukle();
            yetkileriYukle();
            kampanyalar();

            ziyaretBaslangic = System.DateTime.Now;
            // Replaces the keyboard flag given to the constructor with the global value from
            // frmGiris.
            klavyeDurumu = frmGiris.klavyeDurumu;
        }

        /// <summary>
        /// Fills the campaign list view, newest end date first, with the row ID as item text
        /// followed by nine sub-items in the column order of the query. A SqlCeException is shown
        /// to the user under the heading "Kampanyalar Hatası".
        /// </summary>
        private void kampanyalar()
        {
            SqlCeConnection conn_sqlCeSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn_sqlCeSirket.Open();
                lvTumKampanyalar.Items.Clear();
                SqlCeCommand cmd;
                cmd = conn_sqlCeSirket.CreateCommand();
                cmd.CommandText = "SELECT ID,STOKKODUURUN,STOKADIURUN,BIRIMURUNADI,MIKTARURUN,STOKKODUHEDIYE,STOKADIHEDIYE,BIRIMHEDIYEADI,MIKTARHEDIYE,ISKONTO FROM KAMPANYALAR ORDER BY BITISTARIHI DESC";
                SqlCeDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = rdr["ID"].ToString();
                    item.SubItems.Add(rdr["STOKKODUURUN"].ToString());
                    item.SubItems.Add(rdr["STOKADIURUN"].ToString());
                    item.SubItems.Add(rdr["BIRIMURUNADI"].ToString());
                    item.SubItems.Add(rdr["MIKTARURUN"].ToString());
                    item.SubItems.Add(rdr["STOKKODUHEDIYE"].ToString());
                    item.SubItems.Add(rdr["STOKADIHEDIYE"].ToString());
                    item.SubItems.Add(rdr["BIRIMHEDIYEADI"].ToString());
                    item.SubItems.Add(rdr["MIKTARHEDIYE"].ToString());
                    item.SubItems.Add(rdr["ISKONTO"].ToString());
                    lvTumKampanyalar.Items.Add(item);
                }
                rdr.Close();
                conn_sqlCeSirket.Close();


            }
            catch (SqlCeException ex)
            {
                MessageBox.Show("Açıklama: " + ex.Message.ToString(), "Kampanyalar Hatası");

            }
        }

        /// <summary>
        /// Copies the first five entries of clsSistem.kdvOraniBul's array into the five rate
        /// fields; an array shorter than five would throw an IndexOutOfRangeException here, outside
        /// any try.
        /// </summary>
        private void kdvOranlariniYukle()
        {
            float[] kdvOranlari = clsSistem.kdvOraniBul();
            kdvOrani1 = kdvOranlari[0];
            kdvOrani2 = kdvOranlari[1];
            kdvOrani3 = kdvOranlari[2];
            kdvOrani4 = kdvOranlari[3];
            kdvOrani5 = kdvOranlari[4];
        }
        /// <summary>
        /// Applies the salesperson's rights: without fiyataMudahale the price box is read-only, and
        /// iskontoyaMudahale governs all five discount boxes together. seriOkuma can only tick the
        /// two check boxes, never clear them, and a false ikinciBirim hides the second-quantity
        /// label, box and check box.
        /// </summary>
        private void yetkileriYukle()
        {
            txtFiyat.ReadOnly = !PlasiyerBilgileri.fiyataMudahale;
            txtIskonto1.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtIskonto2.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtIskonto3.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtIskonto4.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtIskonto5.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            if (PlasiyerBilgileri.seriOkuma)
            {
                cbSeriOkuma.Checked = true;
                cbKoliAdet.Checked = true;
            }
            if (PlasiyerBilgileri.ikinciBirim == false)
            {
                lblMiktar2.Visible = false;
                cbKoliAdet.Visible = false;
                txtMiktar2.Visible = false;
            }
        }
        /// <summary>
        /// Returns 0 for an ALIS with NORMAL, or for any other tipi with anything but NORMAL, and 1
        /// in the remaining cases. Example: tipi SATIS with normalIade IADE gives 0, ALIS with IADE
        /// gives 1. Any tipi other than exactly "ALIS", null included, takes the else branch. The
        /// local variable hides the field of the same name.
        /// </summary>
        private int fiyatListesiTipiBul(string tipi, string normalIade)
        {
            int fiyatListesiTipi = 1;
            if (tipi == "ALIS")
            {
                if (normalIade == "NORMAL")
                {
                    fiyatListesiTipi = 0;
                }
                else
                {
                    fiyatListesiTipi = 1;
                }
            }
            else
            {
                if (normalIade == "NORMAL")
                {
                    fiyatListesiTipi = 1;
                }
                else
                {
                    fiyatListesiTipi = 0;
                }
            }
            return fiyatListesiTipi;
        }
        /// <summary>
        /// Builds a DataGrid table style for dgUrunListesi with five columns: stock code, name,
        /// quantity, unit and barcode. A DataGrid only applies a table style whose MappingName
        /// equals the bound table's name, so the table must be called URUNLER.
        /// </summary>
        private void dgSablonYukle()
        {
            DataGridTableStyle dgSablon = new DataGridTableStyle();
            dgSablon.MappingName = "URUNLER";

            DataGridTextBoxColumn comboColumn = new DataGridTextBoxColumn();
            DataGridTextBoxColumn descrColumn = new DataGridTextBoxColumn();
            DataGridTextBoxColumn descrColumn1 = new DataGridTextBoxColumn();
            DataGridTextBoxColumn descrColumn2 = new DataGridTextBoxColumn();
            DataGridTextBoxColumn descrColumn3 = new DataGridTextBoxColumn();

            comboColumn.MappingName = "STOKKODU";
            descrColumn.MappingName = "STOKADI";
            comboColumn.HeaderText = "ST KOD";
            descrColumn.HeaderText = "STOK ADI";
            descrColumn1.HeaderText = "MIKTAR";
            descrColumn1.MappingName = "MIKTAR";
            descrColumn2.HeaderText = "BIRIM";
            // The column headed BIRIM shows the USTBIRIMKODU field.
            descrColumn2.MappingName = "USTBIRIMKODU";

            descrColumn3.HeaderText = "BARKOD";
            descrColumn3.MappingName = "BARKOD";

            // A null MIKTAR is displayed as 0.
            descrColumn1.NullText = "0";
            comboColumn.Width = 55;
            descrColumn.Width = 190;
            descrColumn1.Width = 60;

            descrColumn2.Width = 60;
            descrColumn3.Width = 80;

            dgSablon.GridColumnStyles.Add(comboColumn);
            dgSablon.GridColumnStyles.Add(descrColumn);
            dgSablon.GridColumnStyles.Add(descrColumn1);
            dgSablon.GridColumnStyles.Add(descrColumn2);
            dgSablon.GridColumnStyles.Add(descrColumn3);

            dgUrunListesi.TableStyles.Add(dgSablon);
        }
        /// <summary>
        /// Shows the on-screen keyboard on focus only when klavyeDurumu is set; otherwise the
        /// keyboard is left as it is.
        /// </summary>
        private void klavyeAc(object sender, EventArgs e)
        {
            if (klavyeDurumu)
            {
                klavye.Enabled = true;
            }
        }
        /// <summary>
        /// Counterpart of klavyeAc, disabling the keyboard under the same condition.
        /// </summary>
        private void klavyeKapat(object sender, EventArgs e)
        {
            if (klavyeDurumu)
            {
                klavye.Enabled = false;
            }
        }
        /// <summary>
        /// When the document number field loses focus, the keyboard is closed. If the customer has
        /// changed since Load, the user must confirm opening the document for that customer; the
        /// default button is No. Confirming with a document stored under another customer sends the
        /// user back to the number and returns early, so the waybill details are not reloaded on
        /// that path.
        /// </summary>
        private void txtEvrakSira_LostFocus(object sender, EventArgs e)
        {
            klavyeKapat(sender, e);
            if (musteriKodu != gelenMusteriKodu)
            {
                if (MessageBox.Show(this.txtEvrakSeri.Text + "-" + this.txtEvrakSira.Text + " numaralı evrak ile " +
                        this.lblMusteriUnvan.Text + " carisine " + tipi + " işlemi açılacaktır", "Bilgi",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                        MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    bool isNull = false;
                    if (evraktakiMusteriKodu(txtEvrakSeri.Text, txtEvrakSira.Text, tipi, evrakTipi, normalIade) != musteriKodu)
                    {
                        isNull = true;
                    }
                    if (isNull)
                    {
                        MessageBox.Show("Bu evrak farklı bir müşteriye ait! Lütfen evrak numarasını değiştiriniz", "Uyarı",
                            MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                        tcUst.SelectedIndex = 0;
                        txtEvrakSira.SelectAll();
                        txtEvrakSira.Focus();
                        return;
                    }
                    else
                    {
                        // Header fields are locked once the cart or the collections grid shows any
                        // row, and unlocked when both are empty.
                        if (dgSepet.VisibleRowCount > 0 || dgTahsilat.VisibleRowCount > 0)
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
                    // Declining returns both tab controls to their first page and refocuses the
                    // number box, and execution then falls through to the waybill reload.
                    tcAna.SelectedIndex = 0;
                    tcUst.SelectedIndex = 0;
                    txtEvrakSira.Focus();
                }
            }
            irsaliyeBilgileriniYukle();
        }

        /// <summary>
        /// Fills the given combo with the names of templates registered for this master and detail
        /// table pair; null table names are sent as empty strings. The first entry is selected, and
        /// the template remembered in frmGiris for the current document kind then overrides
        /// cmbSablon's text. Any exception is swallowed after closing the connection, leaving the
        /// list as far as it was filled.
        /// </summary>
        private void sablonListele(ComboBox cmbSablon_comboBox, string gelenTabloMaster, string gelenTabloDetay)
        {
            SqlCeConnection conn_sqlCeNorvelia = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                conn_sqlCeNorvelia.Open();

                string SQLString = "SELECT * FROM SABLONMASTER WHERE TABLOMASTERADI=@tabloMaster AND TABLOADI=@tabloDetay";
                SqlCeCommand cmd = new SqlCeCommand(SQLString, conn_sqlCeNorvelia);
                cmd.Parameters.AddWithValue("@tabloMaster", gelenTabloMaster ?? "");
                cmd.Parameters.AddWithValue("@tabloDetay", gelenTabloDetay ?? "");
                SqlCeDataReader rdr = cmd.ExecuteReader();

                cmbSablon_comboBox.Items.Clear();

                while (rdr.Read())
                {
                    // DoEvents keeps the form responsive between rows while the list fills.
                    Application.DoEvents();
                    cmbSablon_comboBox.Items.Add(rdr["SABLONADI"].ToString());
                }
                //defualt ilk degere atama
                if (cmbSablon_comboBox.Items.Count > 0) cmbSablon_comboBox.SelectedIndex = 0;
                rdr.Close();
                conn_sqlCeNorvelia.Close();
                if (evrakTipi == "FATURA")
                {
                    cmbSablon.Text = frmGiris.faturaSablon;
                }
                else if (evrakTipi == "IRSALIYE")
                {
                    cmbSablon.Text = frmGiris.irsaliyeSablon;
                }
                else if (evrakTipi == "SIPARIS")
                {
                    cmbSablon.Text = frmGiris.siparisSablon;
                }
                else if (evrakTipi == "TAHSILAT")
                {
                    cmbSablon.Text = frmGiris.tahsilatSablon;
                }
            }
            catch
            {
                conn_sqlCeNorvelia.Close();
            }
        }
        /// <summary>
        /// Reads the layout limits of the named template from its first matching row. With no match
        /// the six fields keep their earlier values. A value that int.Parse rejects throws into the
        /// catch, and the fields assigned before it keep their new values.
        /// </summary>
        private void sablonBilgisiYukle(string sablonAdi)
        {
            SqlCeConnection conn_sqlCeNorvelia = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                conn_sqlCeNorvelia.Open();
                string SQLString = "SELECT * FROM SABLONMASTER WHERE SABLONADI=@sablonAdi";
                SqlCeCommand cmd = new SqlCeCommand(SQLString, conn_sqlCeNorvelia);
                cmd.Parameters.AddWithValue("@sablonAdi", sablonAdi ?? "");
                SqlCeDataReader rdr = cmd.ExecuteReader();
                if (rdr.Read())
                {
                    maxSatir = int.Parse(rdr["MAXSATIR"].ToString());
                    maxStun = int.Parse(rdr["MAXSTUN"].ToString());
                    maxKacKalem = int.Parse(rdr["MAXKALEM"].ToString());
                    uzunKarakterSayisi = int.Parse(rdr["ENUZUN"].ToString());
                    kisaKarakterSayisi = int.Parse(rdr["ENKISA"].ToString());
                    ilkSayfaBoslugu = int.Parse(rdr["ILKSAYFABOSLUGU"].ToString());
                }
                conn_sqlCeNorvelia.Close();
            }
            catch
            {
                conn_sqlCeNorvelia.Close();
            }
        }
        /// <summary>
        /// Offers both Bluetooth ports in each printer combo. The document printer uses the first
        /// port only for a normal SATIS FATURA or IRSALIYE and the second port in all other cases;
        /// the collection printer always uses the second. The template list is loaded before its
        /// layout because sablonBilgisiYukle reads the name that sablonListele leaves in cmbSablon.
        /// </summary>
        private void yaziciBilgileriniYukle()
        {
            cmbYazdirmaTipi.Text = frmGiris.yazdirmaTipi;
            cmbTahsilatYazdirmaTipi.Text = frmGiris.yazdirmaTipi;

            cmbComPort.Items.Add(frmGiris.blueToothPort);
            cmbComPort.Items.Add(frmGiris.blueToothPort2);
            cmbTahsilatComPort.Items.Add(frmGiris.blueToothPort);
            cmbTahsilatComPort.Items.Add(frmGiris.blueToothPort2);

            if (tipi == "SATIS" && normalIade == "NORMAL")
            {
                if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
                {
                    cmbComPort.Text = frmGiris.blueToothPort;
                }
                else
                {
                    cmbComPort.Text = frmGiris.blueToothPort2;
                }
            }
            else
            {
                cmbComPort.Text = frmGiris.blueToothPort2;
            }
            cmbTahsilatComPort.Text = frmGiris.blueToothPort2;
            sablonListele(cmbSablon, tabloMaster, tabloDetay);
            sablonBilgisiYukle(cmbSablon.Text);
        }
        /// <summary>
        /// Lists payment types in SIRANO order as MyComboItem entries, ADI as text and KODU in
        /// Value1, then selects the first if any were read.
        /// </summary>
        private void odemeTipleriniDoldur()
        {
            cmbOdemeTipi.Items.Clear();
            string SQLString = "SELECT * FROM ODEMETIPLERI ORDER BY SIRANO";
            SqlCeConnection conn_sqlCeSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                conn_sqlCeSirket.Open();
                SqlCeCommand cmd = new SqlCeCommand(SQLString, conn_sqlCeSirket);
                SqlCeDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    Application.DoEvents();
                    MyComboItem item = new MyComboItem();
                    item.Text = rdr["ADI"].ToString();
                    item.Value1 = rdr["KODU"].ToString();

                    cmbOdemeTipi.Items.Add(item);
                }
                rdr.Close();
                conn_sqlCeSirket.Close();
                if (cmbOdemeTipi.Items.Count > 0) cmbOdemeTipi.SelectedIndex = 0;
            }
            catch
            {
                conn_sqlCeSirket.Close();
            }
        }
        /// <summary>
        /// Loads currencies as MyComboItem entries whose two float values both hold DOVIZKURU
        /// multiplied by parite. parite starts at 1, so a rate of 32.5 is stored as 32.5 unless
        /// parite was changed before this runs. A row whose rate fails float.Parse is dropped by
        /// the inner catch while the loop goes on.
        /// </summary>
        private void dovizleriYukle()
        {

            SqlCeConnection conn_sqlCeSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                cmbDovizTipi.Items.Clear();
                conn_sqlCeSirket.Open();
                string SQLString = "SELECT KODU AS DOVIZKODU, DOVIZKURU FROM DOVIZLER";
                SqlCeCommand cmd = new SqlCeCommand(SQLString, conn_sqlCeSirket);
                SqlCeDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    Application.DoEvents();
                    try
                    {
                        MyComboItem item = new MyComboItem();
                        item.Text = rdr["DOVIZKODU"].ToString();
                        item.floatValue1 = float.Parse(rdr["DOVIZKURU"].ToString()) * parite;
                        item.floatValue2 = float.Parse(rdr["DOVIZKURU"].ToString()) * parite;
                        cmbDovizTipi.Items.Add(item);
                    }
                    catch
                    {
                    }
                }
                rdr.Close();
                conn_sqlCeSirket.Close();
            }
            catch
            {
                conn_sqlCeSirket.Close();
            }
            // This runs outside the try, and selects the first currency when one was loaded.
            if (cmbDovizTipi.Items.Count > 0) cmbDovizTipi.SelectedIndex = 0;
        }
        /// <summary>
        /// Adds FATURA-module special codes and their descriptions in step, so the same index pairs
        /// a code with its description across the two combos.
        /// </summary>
        private void ozelKodlariYukle()
        {
            SqlCeConnection conn_sqlCeSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn_sqlCeSirket.Open();
                string SQLString = "SELECT * FROM OZELKODLAR WHERE MODULKODU='FATURA'";
                SqlCeCommand cmd = new SqlCeCommand(SQLString, conn_sqlCeSirket);
                SqlCeDataReader rdr = cmd.ExecuteReader();
                cmbOzelKod.Items.Clear();
                cmbOzelKodKodu.Items.Clear();
                while (rdr.Read())
                {
                    Application.DoEvents();
                    cmbOzelKodKodu.Items.Add(rdr["KOD"].ToString());
                    cmbOzelKod.Items.Add(rdr["ACIKLAMA"].ToString());
                }
                rdr.Close();
                conn_sqlCeSirket.Close();
            }
            catch
            {
                conn_sqlCeSirket.Close();
            }
        }
        /// <summary>
        /// Lists only the descriptions of HAREKET-module codes, after an empty first entry that
        /// allows choosing no code.
        /// </summary>
        private void ozelHareketKodlariYukle()
        {
            SqlCeConnection conn_sqlCeSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn_sqlCeSirket.Open();
                string SQLString = "SELECT * FROM OZELKODLAR WHERE MODULKODU='HAREKET'";
                SqlCeCommand cmd = new SqlCeCommand(SQLString, conn_sqlCeSirket);
                SqlCeDataReader rdr = cmd.ExecuteReader();
                cmbOzelKodHareket.Items.Clear();
                cmbOzelKodHareket.Items.Add("");
                while (rdr.Read())
                {
                    Application.DoEvents();
                    cmbOzelKodHareket.Items.Add(rdr["ACIKLAMA"].ToString());
                }
                rdr.Close();
                conn_sqlCeSirket.Close();
            }
            catch
            {
                conn_sqlCeSirket.Close();
            }
        }
        /// <summary>
        /// Fills parallel depot code and name combos, then picks the default depot code. SIPARIS
        /// uses the salesperson's exit depot, and FATURA or IRSALIYE use the return depot for IADE
        /// and the exit depot otherwise. Any other kind leaves the default empty. If no code
        /// matches, nothing is selected. Both combos are then disabled, so the user cannot change
        /// the depot.
        /// </summary>
        private void depolariYukle()
        {
            SqlCeConnection conn_sqlCeSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn_sqlCeSirket.Open();
                string SQLString = "SELECT * FROM DEPOLAR";
                SqlCeCommand cmd = new SqlCeCommand(SQLString, conn_sqlCeSirket);
                SqlCeDataReader rdr = cmd.ExecuteReader();
                cmbDepoAdi.Items.Clear();
                cmbDepoKodu.Items.Clear();

                while (rdr.Read())
                {
                    Application.DoEvents();
                    cmbDepoKodu.Items.Add(rdr["DEPOKODU"].ToString());
                    cmbDepoAdi.Items.Add(rdr["DEPOADI"].ToString());
                }
                rdr.Close();
                string varsayilanDeger = "";
                if (evrakTipi == "SIPARIS")
                {
                    varsayilanDeger = PlasiyerBilgileri.plasiyerCikisDepo;
                }
                else if (evrakTipi == "FATURA" || evrakTipi == "IRSALIYE")
                {
                    if (normalIade == "IADE")
                    {
                        varsayilanDeger = PlasiyerBilgileri.plasiyeriadeDepo;
                    }
                    else
                    {
                        varsayilanDeger = PlasiyerBilgileri.plasiyerCikisDepo;
                    }
                }
                conn_sqlCeSirket.Close();

                for (int i = 0; i < cmbDepoKodu.Items.Count; i++)
                {
                    if (cmbDepoKodu.Items[i].ToString() == varsayilanDeger)
                    {
                        cmbDepoKodu.SelectedIndex = i;
                        break;
                    }
                }
                cmbDepoKodu.Enabled = false;
                cmbDepoAdi.Enabled = false;

            }
            catch
            {
                conn_sqlCeSirket.Close();
            }
        }
        /// <summary>
        /// Adds MUSTERI-module codes and descriptions in step to two combos, so one index pairs a
        /// code with its description.
        /// </summary>
        private void iskontoKodlariniYukle()
        {
            string SQLString = "SELECT * FROM OZELKODLAR WHERE MODULKODU='MUSTERI'";
            cmbIskontoKodu.Items.Clear();
            SqlCeConnection conn_sqlCeSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn_sqlCeSirket.Open();
                SqlCeCommand cmd = new SqlCeCommand(SQLString, conn_sqlCeSirket);
                SqlCeDataReader rdr = cmd.ExecuteReader();

                while (rdr.Read())
                {
                    Application.DoEvents();
                    cmbIskontoKodKodu.Items.Add(rdr["KOD"].ToString());
                    cmbIskontoKodu.Items.Add(rdr["ACIKLAMA"].ToString());
                }
                rdr.Close();
                conn_sqlCeSirket.Close();
            }
            catch
            {
                conn_sqlCeSirket.Close();
            }
        }
        /// <summary>
        /// Runs only when both series and number are empty. It reads the last used series and
        /// number for this tipi, evrakTipi and normalIade and proposes the number plus one, so a
        /// stored EVRAKSIRA of 41 gives 42. If no row matches, the text boxes keep their contents,
        /// and those are still copied into evrakSeri and evrakSira. A non-numeric EVRAKSIRA throws
        /// here, since there is no try block.
        /// </summary>
        private void evrakNumarasiYukle()
        {
            if (evrakSeri == "" && evrakSira == "")
            {
                SqlCeConnection conn_sqlCeSirket = new SqlCeConnection(frmGiris.ceConnStringSirket);
                conn_sqlCeSirket.Open();
                SqlCeDataReader rd;
                SqlCeCommand cmd = new SqlCeCommand("SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade", conn_sqlCeSirket);
                cmd.Parameters.AddWithValue("@tipi", tipi ?? "");
                cmd.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                cmd.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    txtEvrakSeri.Text = rd["EVRAKSERI"].ToString();
                    txtEvrakSira.Text = (int.Parse(rd["EVRAKSIRA"].ToString()) + 1).ToString();
                }
                rd.Close();
                conn_sqlCeSirket.Close();
                evrakSeri = txtEvrakSeri.Text;
                evrakSira = txtEvrakSira.Text;
            }
        }
        /// <summary>
        /// Lists stock categories as parallel code and name combos behind a first entry pairing an
        /// empty code with "TÜM KATEGORİLER". That entry is added before the query, so selecting
        /// index 0 at the end succeeds even when the query fails.
        /// </summary>
        private void kategorileriYukle()
        {
            string SQLString = "SELECT * FROM KATEGORILER";
            cmbStokKategoriKodu.Items.Clear();
            cmbStokKategori.Items.Clear();
            cmbStokKategoriKodu.Items.Add("");
            cmbStokKategori.Items.Add("TÜM KATEGORİLER");

            SqlCeConnection conn_sqlCe = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn_sqlCe.Open();
                SqlCeCommand cmd = new SqlCeCommand(SQLString, conn_sqlCe);
                SqlCeDataReader rdr = cmd.ExecuteReader();
                while (rdr.Read())
                {
                    Application.DoEvents();
                    cmbStokKategoriKodu.Items.Add(rdr["KATEGORIKODU"].ToString());
                    cmbStokKategori.Items.Add(rdr["KATEGORIADI"].ToString());
                }
                conn_sqlCe.Close();
            }
            catch
            {
                conn_sqlCe.Close();
            }
            cmbStokKategoriKodu.SelectedIndex = 0;
        }
        #endregion
    }
}
