/*
 * Shows a one-day report for the date in dtpTarih, read from a local SQL Server Compact database
 * opened with frmGiris.ceConnStringSirket. The static TIPI picks the kind of report in three
 * places: Load fills cmbRaporTipi from it, the Listele button passes control to one listing method
 * based on it, and each listing writes it back. A listing sets TIPI to its own kind on success, or
 * to an empty string when it catches a SqlCeException, after which Listele does nothing until TIPI
 * is set again. Each listing rebuilds the list view columns with its ...ColumnAdd method and
 * builds SQL text from the day and both combo boxes. It then adds one row per record and, for
 * sales, orders and collections, spacer and total rows.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlServerCe;
#endregion
namespace TorbeLix
{
    public partial class frmSatisTahsilatRaporu : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The five designer columns only last until the first listing, because every listing
        /// method clears and rebuilds the columns.
        /// </summary>
        private ListView lvListeGunSonu;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader29;
        private Button btnGunSonuSatis;
        private DateTimePicker dtpTarih;
        private PictureBox pictureBox1;
        private Button btnYazdir;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Button btnKapat;
        /// <summary>
        /// Its items come from frmSatisTahsilatRaporu_Load. The listing methods compare its Text to
        /// those exact captions to choose their filters.
        /// </summary>
        private ComboBox cmbRaporTipi;
        /// <summary>
        /// Holds TUMU, R and G. TUMU keeps rows whose OZELKOD is empty, R or G. Rows with any other
        /// code, or with NULL, never appear.
        /// </summary>
        private ComboBox cmbOzelKod;
        /// <summary>
        /// Static, so every instance of this form shares one value. It is read in Load and in
        /// btnGunSonuSatis_Click and rewritten by each listing method.
        /// </summary>
        public static string TIPI;
        SmartDevicePrintEngine SDPE = new SmartDevicePrintEngine();
        public frmSatisTahsilatRaporu()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes the count straight to clsEvrakTek.bosluk and returns its result unchanged.
        /// </summary>
        private string bosluk(int sayi)
        {
            return clsEvrakTek.bosluk(sayi);
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Lays the controls out on a 238 by 275 client area and wires the Listele, Yazdır, Kapat
        /// and Load handlers. Load depends on this wiring, so the constructor must call this method
        /// first.
        /// </summary>
        private void InitializeComponent()
        {
            this.lvListeGunSonu = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader23 = new ColumnHeader();
            this.columnHeader29 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.btnGunSonuSatis = new Button();
            this.dtpTarih = new DateTimePicker();
            this.pictureBox1 = new PictureBox();
            this.btnYazdir = new Button();
            this.btnKapat = new Button();
            this.cmbRaporTipi = new ComboBox();
            this.cmbOzelKod = new ComboBox();
            this.SuspendLayout();
            this.lvListeGunSonu.Columns.Add(this.columnHeader1);
            this.lvListeGunSonu.Columns.Add(this.columnHeader8);
            this.lvListeGunSonu.Columns.Add(this.columnHeader23);
            this.lvListeGunSonu.Columns.Add(this.columnHeader29);
            this.lvListeGunSonu.Columns.Add(this.columnHeader2);
            this.lvListeGunSonu.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.lvListeGunSonu.FullRowSelect = true;
            this.lvListeGunSonu.Location = new System.Drawing.Point(3, 76);
            this.lvListeGunSonu.Name = "lvListeGunSonu";
            this.lvListeGunSonu.Size = new System.Drawing.Size(232, 193);
            this.lvListeGunSonu.TabIndex = 16;
            this.lvListeGunSonu.View = View.Details;
            this.columnHeader1.Text = "M.KODU";
            this.columnHeader1.Width = 50;
            this.columnHeader8.Text = "UNVAN";
            this.columnHeader8.Width = 100;
            this.columnHeader23.Text = "TUTAR";
            this.columnHeader23.Width = 65;
            this.columnHeader29.Text = "TIPI";
            this.columnHeader29.Width = 74;
            this.columnHeader2.Text = "EVRAK";
            this.columnHeader2.Width = 70;
            this.btnGunSonuSatis.Location = new System.Drawing.Point(141, 4);
            this.btnGunSonuSatis.Name = "btnGunSonuSatis";
            this.btnGunSonuSatis.Size = new System.Drawing.Size(93, 24);
            this.btnGunSonuSatis.TabIndex = 17;
            this.btnGunSonuSatis.Text = "Listele";
            this.btnGunSonuSatis.Click += new EventHandler(this.btnGunSonuSatis_Click);
            this.dtpTarih.CalendarFont = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.dtpTarih.Format = DateTimePickerFormat.Short;
            this.dtpTarih.Location = new System.Drawing.Point(3, 3);
            this.dtpTarih.Name = "dtpTarih";
            this.dtpTarih.Size = new System.Drawing.Size(112, 24);
            this.dtpTarih.TabIndex = 18;
            this.pictureBox1.Location = new System.Drawing.Point(116, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(23, 23);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.cmbRaporTipi.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.cmbRaporTipi.Location = new System.Drawing.Point(3, 29);
            this.cmbRaporTipi.Name = "cmbRaporTipi";
            this.cmbRaporTipi.Size = new System.Drawing.Size(134, 19);
            this.cmbRaporTipi.TabIndex = 19;
            this.cmbOzelKod.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.cmbOzelKod.Items.Add("TUMU");
            this.cmbOzelKod.Items.Add("R");
            this.cmbOzelKod.Items.Add("G");
            this.cmbOzelKod.Location = new System.Drawing.Point(141, 29);
            this.cmbOzelKod.Name = "cmbOzelKod";
            this.cmbOzelKod.Size = new System.Drawing.Size(93, 19);
            this.cmbOzelKod.TabIndex = 20;
            this.btnYazdir.Font = new System.Drawing.Font("Tahoma", 8f, System.Drawing.FontStyle.Regular);
            this.btnYazdir.Location = new System.Drawing.Point(3, 51);
            this.btnYazdir.Name = "btnYazdir";
            this.btnYazdir.Size = new System.Drawing.Size(60, 22);
            this.btnYazdir.TabIndex = 21;
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Click += new EventHandler(this.btnYazdir_Click);
            this.btnKapat.Location = new System.Drawing.Point(184, 51);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(50, 22);
            this.btnKapat.TabIndex = 22;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new EventHandler(this.btnKapat_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.btnYazdir);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.cmbOzelKod);
            this.Controls.Add(this.cmbRaporTipi);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dtpTarih);
            this.Controls.Add(this.btnGunSonuSatis);
            this.Controls.Add(this.lvListeGunSonu);
            this.Name = "frmSatisTahsilatRaporu";
            this.Text = "GÜN SONU RAPORU";
            this.Load += new EventHandler(this.frmSatisTahsilatRaporu_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Fills the report-type list from TIPI and then selects the first entry of both combo
        /// boxes. A listing can therefore run with no user choice: it defaults to the first type
        /// and to TUMU.
        /// </summary>
        private void frmSatisTahsilatRaporu_Load(object sender, EventArgs e)
        {
            // The list is cleared first so that loading the form again does not duplicate
            // captions.
            cmbRaporTipi.Items.Clear();
            // With TIPI "SATIS", the six captions match branches in gunSonuSatisListele, where
            // "Fat.ve Irsaliye" selects invoices and waybills of either direction.
            if (TIPI == "SATIS")
            {
                cmbRaporTipi.Items.Add("Fat.ve Irsaliye");
                cmbRaporTipi.Items.Add("Fat.Irs.Iade");

                cmbRaporTipi.Items.Add("Fatura");
                cmbRaporTipi.Items.Add("Irsaliye");
                cmbRaporTipi.Items.Add("Fatura Iade");
                cmbRaporTipi.Items.Add("Irsaliye Iade");
            }
            else if (TIPI == "SIPARIS")
            {
                // Both captions are tested by exact text in gunSonuSiparisListele. Renaming one
                // here without renaming it there makes that listing fall back to its defaults.
                cmbRaporTipi.Items.Add("Satis Siparis");
                cmbRaporTipi.Items.Add("Depo Siparis");
            }
            else
            {
                // Any other kind shows only its own name. For TIPI "IADE" the single entry "IADE"
                // matches no caption in gunSonuSatisListele, so that method keeps its defaults:
                // SATIS, FATURA and IRSALIYE, NORMAL and IADE.
                cmbRaporTipi.Items.Add(TIPI);
            }
            
            // SelectedIndex 0 requires each list to have at least one item, and every branch above
            // adds at least one.
            cmbOzelKod.SelectedIndex = 0;
            cmbRaporTipi.SelectedIndex = 0;
            
        }
        #region gunSonuSatisColumnAdd()

        /// <summary>
        /// Rebuilds the columns in the order the sales and collection rows fill their cells. The
        /// sixth cell, under EVRAK, receives the OZELKOD value.
        /// </summary>
        private void gunSonuSatisColumnAdd(ListView lv)
        {
            lv.Columns.Clear();
            ColumnHeader columnHeader_6 = new ColumnHeader();
            columnHeader_6.Text = "M.KODU";
            columnHeader_6.Width = 79;
            lv.Columns.Add(columnHeader_6);

            ColumnHeader columnHeader_7 = new ColumnHeader();
            columnHeader_7.Text = "UNVAN";
            columnHeader_7.Width = 150;
            lv.Columns.Add(columnHeader_7);

            ColumnHeader columnHeader_8 = new ColumnHeader();
            columnHeader_8.Text = "TUTAR";
            columnHeader_8.Width = 74;
            lv.Columns.Add(columnHeader_8);

            ColumnHeader columnHeader_9 = new ColumnHeader();
            columnHeader_9.Text = "TIPI";
            columnHeader_9.Width = 74;
            lv.Columns.Add(columnHeader_9);

            ColumnHeader columnHeader_10 = new ColumnHeader();
            columnHeader_10.Text = "NORMAL/IADE";
            columnHeader_10.Width = 75;
            lv.Columns.Add(columnHeader_10);

            ColumnHeader columnHeader_11 = new ColumnHeader();
            columnHeader_11.Text = "EVRAK";
            columnHeader_11.Width = 74;
            lv.Columns.Add(columnHeader_11);
        }

        #endregion
        #region gunSonuSiparisColumnAdd()

        /// <summary>
        /// Same six captions and widths as gunSonuSatisColumnAdd, so order rows line up the same
        /// way as sales rows.
        /// </summary>
        private void gunSonuSiparisColumnAdd(ListView lv)
        {
            lv.Columns.Clear();
            ColumnHeader columnHeader_6 = new ColumnHeader();
            columnHeader_6.Text = "M.KODU";
            columnHeader_6.Width = 79;
            lv.Columns.Add(columnHeader_6);

            ColumnHeader columnHeader_7 = new ColumnHeader();
            columnHeader_7.Text = "UNVAN";
            columnHeader_7.Width = 150;
            lv.Columns.Add(columnHeader_7);

            ColumnHeader columnHeader_8 = new ColumnHeader();
            columnHeader_8.Text = "TUTAR";
            columnHeader_8.Width = 74;
            lv.Columns.Add(columnHeader_8);

            ColumnHeader columnHeader_9 = new ColumnHeader();
            columnHeader_9.Text = "TIPI";
            columnHeader_9.Width = 74;
            lv.Columns.Add(columnHeader_9);

            ColumnHeader columnHeader_10 = new ColumnHeader();
            columnHeader_10.Text = "NORMAL/IADE";
            columnHeader_10.Width = 75;
            lv.Columns.Add(columnHeader_10);

            ColumnHeader columnHeader_11 = new ColumnHeader();
            columnHeader_11.Text = "EVRAK";
            columnHeader_11.Width = 74;
            lv.Columns.Add(columnHeader_11);
        }

        #endregion
        #region gunSonuStokColumnAdd()

        /// <summary>
        /// Column set for the vehicle stock listing: code, name, loaded, sold, remaining and unit.
        /// </summary>
        private void gunSonuStokColumnAdd(ListView lv)
        {
            lv.Columns.Clear();
            ColumnHeader columnHeader_6 = new ColumnHeader();
            columnHeader_6.Text = "KODU";
            columnHeader_6.Width = 79;
            lv.Columns.Add(columnHeader_6);

            ColumnHeader columnHeader_7 = new ColumnHeader();
            columnHeader_7.Text = "ADI";
            columnHeader_7.Width = 150;
            lv.Columns.Add(columnHeader_7);

            ColumnHeader columnHeader_8 = new ColumnHeader();
            columnHeader_8.Text = "YUKLENEN";
            columnHeader_8.Width = 74;
            lv.Columns.Add(columnHeader_8);

            ColumnHeader columnHeader_9 = new ColumnHeader();
            columnHeader_9.Text = "SATILAN";
            columnHeader_9.Width = 74;
            lv.Columns.Add(columnHeader_9);

            ColumnHeader columnHeader_10 = new ColumnHeader();
            columnHeader_10.Text = "KALAN";
            columnHeader_10.Width = 74;
            lv.Columns.Add(columnHeader_10);

            ColumnHeader columnHeader_11 = new ColumnHeader();
            columnHeader_11.Text = "BIRIM";
            columnHeader_11.Width = 74;
            lv.Columns.Add(columnHeader_11);
        }

        #endregion
        #region gunSonuZiyaretColumnAdd()

        /// <summary>
        /// Seven columns, matching the seven cells gunSonuZiyaretListele adds per visit, with the
        /// start and end times as text.
        /// </summary>
        private void gunSonuZiyaretColumnAdd(ListView lv)
        {
            lv.Columns.Clear();
            ColumnHeader columnHeader_6 = new ColumnHeader();
            columnHeader_6.Text = "M.KODU";
            columnHeader_6.Width = 79;
            lv.Columns.Add(columnHeader_6);

            ColumnHeader columnHeader_7 = new ColumnHeader();
            columnHeader_7.Text = "UNVAN";
            columnHeader_7.Width = 150;
            lv.Columns.Add(columnHeader_7);

            ColumnHeader columnHeader_8 = new ColumnHeader();
            columnHeader_8.Text = "ACIKLAMA";
            columnHeader_8.Width = 74;
            lv.Columns.Add(columnHeader_8);

            ColumnHeader columnHeader_9 = new ColumnHeader();
            columnHeader_9.Text = "BELGENO";
            columnHeader_9.Width = 74;
            lv.Columns.Add(columnHeader_9);

            ColumnHeader columnHeader_10 = new ColumnHeader();
            columnHeader_10.Text = "BASLANGIC";
            columnHeader_10.Width = 74;
            lv.Columns.Add(columnHeader_10);

            ColumnHeader columnHeader_11 = new ColumnHeader();
            columnHeader_11.Text = "BITIS";
            columnHeader_11.Width = 74;
            lv.Columns.Add(columnHeader_11);

            ColumnHeader columnHeader_12 = new ColumnHeader();
            columnHeader_12.Text = "KM";
            columnHeader_12.Width = 50;
            lv.Columns.Add(columnHeader_12);
        }

        #endregion
        /// <summary>
        /// Runs the order listing directly, without checking TIPI.
        /// </summary>
        private void btnGunSonuSiparis_Click(object sender, EventArgs e)
        {
            gunSonuSiparisListele();
        }
        /// <summary>
        /// Dispatches on TIPI with separate ifs. Each listing leaves TIPI either as a value no
        /// later test matches or as "", so one click runs at most one listing.
        /// </summary>
        private void btnGunSonuSatis_Click(object sender, EventArgs e)
        {
            if (TIPI == "SATIS") { gunSonuSatisListele(); }
            // For "IADE" the sales listing runs and sets TIPI to "SATIS", so the next click
            // follows the first test instead.
            if (TIPI == "IADE") { gunSonuSatisListele(); }
            if (TIPI == "TAHSILAT") { gunSonuTahsilatListele(); }  
            if (TIPI == "SIPARIS") { gunSonuSiparisListele(); }  
            if (TIPI == "ZIYARET") { gunSonuZiyaretListele(); }  
            if (TIPI == "STOK") { gunSonuAracStoguListele(); }  
        }
        #region gunSonuSiparisListele()
        /// <summary>
        /// Lists the selected day's order headers from SIPARISMASTER joined to MUSTERI and sums
        /// GENELTOPLAM into a single order total row.
        /// </summary>
        private void gunSonuSiparisListele()
        {
            gunSonuSiparisColumnAdd(lvListeGunSonu);
            // A new connection is made per listing, opened inside the try, and closed once the
            // reader has been read.
            SqlCeConnection LocalConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // A single-precision float holds the running total. Each row's GENELTOPLAM is parsed
            // from its string form and added to it.
            float tutar = 0;
            try
            {

                LocalConn.Open();
                // These defaults equal the "Satis Siparis" filters: sales-side orders with NORMAL
                // status and an OZELKOD of empty, R or G.
                string TIPIWhere = " AND FM.TIPI IN ('SATIS')";
                string EVRAKTIPIWhere = " AND FM.EVRAKTIPI IN ('SIPARIS')";
                string NORMALIADEWhere = " AND FM.NORMALIADE IN ('NORMAL')";
                string OZELKODWhere = " AND (FM.OZELKOD='' OR FM.OZELKOD='R' OR FM.OZELKOD='G')";

                if (cmbRaporTipi.Text == "Satis Siparis")
                {
                    EVRAKTIPIWhere = " AND FM.EVRAKTIPI IN ('SIPARIS')";
                    TIPIWhere = " AND FM.TIPI IN ('SATIS')";
                }
                else if (cmbRaporTipi.Text == "Depo Siparis")
                {
                    // "Depo Siparis" switches to ALIS orders and limits them to the customer code
                    // equal to the logged-in plasiyer code, through a named parameter.
                    EVRAKTIPIWhere = " AND FM.EVRAKTIPI IN ('SIPARIS') AND FM.MUSTERIKODU=@plasiyerKodu";
                    TIPIWhere = " AND FM.TIPI IN ('ALIS')";
                }

                // Only the exact texts R and G narrow the code filter. TUMU, or any other text,
                // keeps all three codes.
                if (cmbOzelKod.Text == "R")
                {
                    OZELKODWhere = " AND (FM.OZELKOD='R')";
                }
                else if (cmbOzelKod.Text == "G")
                {
                    OZELKODWhere = " AND (FM.OZELKOD='G')";
                }
                // The day becomes a closed range from 00:00:00 to 23:59:59 of the picked date,
                // written as text. The filters are appended after it in the order EVRAKTIPI,
                // NORMALIADE, OZELKOD, TIPI, and rows are sorted by series and then sequence.
                string rapor = "SELECT FM.MUSTERIKODU, M.UNVAN,FM.GENELTOPLAM,FM.ODEMETIPI,'NORMAL' AS NORMALIADE,(FM.EVRAKSERI+'-'+FM.EVRAKSIRA) AS BELGENO,FM.OZELKOD,FM.TIPI FROM SIPARISMASTER FM, MUSTERI M WHERE FM.MUSTERIKODU=M.MUSTERIKODU AND FM.TARIH BETWEEN '" + string.Format("{0:yyyy-MM-dd 00:00:00}", dtpTarih.Value) + "' AND '" + string.Format("{0:yyyy-MM-dd 23:59:59}", dtpTarih.Value) + "'" + EVRAKTIPIWhere + NORMALIADEWhere + OZELKODWhere + TIPIWhere + " ORDER BY EVRAKSERI,EVRAKSIRA";
                SqlCeCommand IrsaliyeMasterCmd = new SqlCeCommand(rapor, LocalConn);
                // The parameter is added only when the SQL text contains @plasiyerKodu. A null
                // plasiyer code is sent as an empty string, which matches only an empty customer
                // code.
                if (cmbRaporTipi.Text == "Depo Siparis")
                {
                    IrsaliyeMasterCmd.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                }
                SqlCeDataReader IrsaliyeMasterReader = IrsaliyeMasterCmd.ExecuteReader();
                // Old rows are cleared only after the query has run, so when ExecuteReader throws,
                // the previous rows stay on screen under the new columns.
                lvListeGunSonu.Items.Clear();
                while (IrsaliyeMasterReader.Read())
                {
                    ListViewItem Irsaliyem = new ListViewItem();
                    Irsaliyem.Text = IrsaliyeMasterReader["MUSTERIKODU"].ToString();
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["UNVAN"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["GENELTOPLAM"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["ODEMETIPI"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["NORMALIADE"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["OZELKOD"].ToString());
                    // For example, rows of 100 and 250.5 give a total of 350.5. If GENELTOPLAM is
                    // NULL or is not a number in the current culture, float.Parse throws a
                    // FormatException, which the catch below does not handle.
                    tutar = tutar + float.Parse(IrsaliyeMasterReader["GENELTOPLAM"].ToString());

                    lvListeGunSonu.Items.Add(Irsaliyem);
                }
                // The reader and the connection are closed before the footer is built, because the
                // footer rows use only tutar.
                IrsaliyeMasterReader.Close();
                LocalConn.Close();
                // The footer is two spacer rows, a TOPLAMLAR separator, one more spacer, and then
                // the total row. Each has six cells, to match the six columns.
                ListViewItem lvI = new ListViewItem();

                lvI.Text = "     ";
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvListeGunSonu.Items.Add(lvI);

                lvI = new ListViewItem();
                lvI.Text = "     ";
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvListeGunSonu.Items.Add(lvI);

                lvI = new ListViewItem();
                lvI.Text = "--------------";
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("TOPLAMLAR");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvListeGunSonu.Items.Add(lvI);

                lvI = new ListViewItem();
                lvI.Text = "     ";
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvListeGunSonu.Items.Add(lvI);

                // The total goes in the TUTAR column under the label "SİPARİŞ TOPLAM : ",
                // formatted with pattern 0.0000 by _String.Format, with TL appended.
                lvI = new ListViewItem();
                lvI.Text = "--------------";
                lvI.SubItems.Add("SİPARİŞ TOPLAM : ");
                lvI.SubItems.Add(_String.Format("{0:0.0000}", tutar) + "TL");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvListeGunSonu.Items.Add(lvI);

                // TIPI is set back to SIPARIS on success, so Listele keeps running this method.
                TIPI = "SIPARIS";
            }
            catch (SqlCeException ex)
            {
                // After the message, TIPI is emptied, so the Listele button does nothing until
                // TIPI is assigned again.
                MessageBox.Show("Listeleme Hatası " + ex.Message.ToString());
                TIPI = "";
            }
        }
        #endregion
        #region gunSonuSatisListele()
        /// <summary>
        /// Lists the selected day's invoice and waybill headers from IRSALIYEMASTER joined to
        /// MUSTERI. Amounts are summed into separate SATIS and ALIS totals according to each row's
        /// TIPI.
        /// </summary>
        private void gunSonuSatisListele()
        {
            gunSonuSatisColumnAdd(lvListeGunSonu);
            SqlCeConnection LocalConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // Rows whose TIPI is SATIS add to tutar. Every other TIPI adds to tutarAlis.
            float tutar = 0;
            float tutarAlis = 0;
            try
            {

                LocalConn.Open();

                // The defaults are SATIS, both document types and both NORMAL and IADE. They apply
                // unchanged for "Fat.ve Irsaliye", for "Fatura" and "Irsaliye" apart from the
                // document type, and for any caption not listed, such as "IADE".
                string TIPIWhere = " AND FM.TIPI IN ('SATIS')";
                string EVRAKTIPIWhere = " AND FM.EVRAKTIPI IN ('FATURA','IRSALIYE')";
                string NORMALIADEWhere = " AND FM.NORMALIADE IN ('NORMAL','IADE')";
                string OZELKODWhere = " AND (FM.OZELKOD='' OR FM.OZELKOD='R' OR FM.OZELKOD='G')";

                if (cmbRaporTipi.Text == "Fat.ve Irsaliye")
                {
                    EVRAKTIPIWhere = " AND FM.EVRAKTIPI IN ('FATURA','IRSALIYE')";
                }
                else if (cmbRaporTipi.Text == "Fat.Irs.Iade")
                {
                    // "Fat.Irs.Iade" is the only choice that admits both ALIS and SATIS rows, so
                    // it is the only one where both footer totals can be non-zero.
                    EVRAKTIPIWhere = " AND FM.EVRAKTIPI IN ('FATURA','IRSALIYE')";
                    NORMALIADEWhere = " AND FM.NORMALIADE IN ('IADE','NORMAL')";
                    TIPIWhere = " AND FM.TIPI IN ('ALIS','SATIS')";
                }
                else if (cmbRaporTipi.Text == "Fatura")
                {
                    // The plain Fatura and Irsaliye choices narrow only the document type. They
                    // keep both NORMAL and IADE rows and stay on SATIS.
                    EVRAKTIPIWhere = " AND FM.EVRAKTIPI IN ('FATURA')";
                }
                else if (cmbRaporTipi.Text == "Irsaliye")
                {
                    EVRAKTIPIWhere = " AND FM.EVRAKTIPI IN ('IRSALIYE')";
                }
                else if (cmbRaporTipi.Text == "Fatura Iade")
                {
                    // Both return choices switch to ALIS and IADE, so their amounts go only into
                    // the ALIŞ total.
                    EVRAKTIPIWhere = " AND FM.EVRAKTIPI IN ('FATURA')";
                    NORMALIADEWhere = " AND FM.NORMALIADE IN ('IADE')";
                    TIPIWhere = " AND FM.TIPI IN ('ALIS')";
                }
                else if (cmbRaporTipi.Text == "Irsaliye Iade")
                {
                    EVRAKTIPIWhere = " AND FM.EVRAKTIPI IN ('IRSALIYE')";
                    NORMALIADEWhere = " AND FM.NORMALIADE IN ('IADE')";
                    TIPIWhere = " AND FM.TIPI IN ('ALIS')";
                }
                // Same code filter as the order listing: only the exact texts R and G narrow it.
                if (cmbOzelKod.Text == "R")
                {
                    OZELKODWhere = " AND (FM.OZELKOD='R')";
                }
                else if (cmbOzelKod.Text == "G")
                {
                    OZELKODWhere = " AND (FM.OZELKOD='G')";
                }
                // Same 00:00:00 to 23:59:59 text range as the order listing. The filters are
                // appended in the order TIPI, OZELKOD, NORMALIADE, EVRAKTIPI.
                string rapor = "SELECT FM.MUSTERIKODU, M.UNVAN,FM.GENELTOPLAM,FM.ODEMETIPI,FM.NORMALIADE,(FM.EVRAKSERI+'-'+FM.EVRAKSIRA) AS BELGENO,FM.OZELKOD,FM.NORMALIADE,FM.EVRAKTIPI,FM.TIPI,FM.OZELKOD FROM IRSALIYEMASTER FM, MUSTERI M WHERE FM.MUSTERIKODU=M.MUSTERIKODU AND FM.TARIH BETWEEN '" + string.Format("{0:yyyy-MM-dd 00:00:00}", dtpTarih.Value) + "' AND '" + string.Format("{0:yyyy-MM-dd 23:59:59}", dtpTarih.Value) + "'" + TIPIWhere + OZELKODWhere + NORMALIADEWhere + EVRAKTIPIWhere + " ORDER BY EVRAKSERI,EVRAKSIRA";
                SqlCeCommand IrsaliyeMasterCmd = new SqlCeCommand(rapor, LocalConn);
                SqlCeDataReader IrsaliyeMasterReader = IrsaliyeMasterCmd.ExecuteReader();
                // The list is cleared after the query runs, so a query error leaves the previous
                // rows visible.
                lvListeGunSonu.Items.Clear();
                while (IrsaliyeMasterReader.Read())
                {
                    ListViewItem Irsaliyem = new ListViewItem();
                    Irsaliyem.Text = IrsaliyeMasterReader["MUSTERIKODU"].ToString();
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["UNVAN"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["GENELTOPLAM"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["ODEMETIPI"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["NORMALIADE"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["OZELKOD"].ToString());
                    // The TIPI test is exact and case-sensitive. For "Fat.Irs.Iade" rows of SATIS
                    // 200 and ALIS 50, the totals are 200 and 50.
                    if (IrsaliyeMasterReader["TIPI"].ToString() == "SATIS")
                    {
                        tutar = tutar + float.Parse(IrsaliyeMasterReader["GENELTOPLAM"].ToString());
                    }
                    else
                    {
                        // An unparsable GENELTOPLAM throws a FormatException here or in the SATIS
                        // branch, which the SqlCeException catch does not handle.
                        tutarAlis = tutarAlis + float.Parse(IrsaliyeMasterReader["GENELTOPLAM"].ToString());
                    }

                    lvListeGunSonu.Items.Add(Irsaliyem);
                }
                // The reader and the connection are closed before the footer, which needs only the
                // two totals.
                IrsaliyeMasterReader.Close();
                LocalConn.Close();
                ListViewItem lvI = new ListViewItem();

                lvI.Text = "     ";
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvListeGunSonu.Items.Add(lvI);

                lvI = new ListViewItem();
                lvI.Text = "     ";
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvListeGunSonu.Items.Add(lvI);

                // The footer layout matches the order listing, but it ends with two total rows
                // instead of one.
                lvI = new ListViewItem();
                lvI.Text = "--------------";
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("TOPLAMLAR");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvListeGunSonu.Items.Add(lvI);

                lvI = new ListViewItem();
                lvI.Text = "     ";
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvListeGunSonu.Items.Add(lvI);

                // The SATIŞ total sits in the TUTAR column. With the default filters only SATIS
                // rows are read, so the ALIŞ row below shows zero.
                lvI = new ListViewItem();
                lvI.Text = "--------------";
                lvI.SubItems.Add("SATIŞ TOPLAM : ");
                lvI.SubItems.Add(_String.Format("{0:0.0000}", tutar) + "TL");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvListeGunSonu.Items.Add(lvI);

                // The ALIŞ total collects every non-SATIS row, which, under the filters above,
                // means ALIS rows.
                lvI = new ListViewItem();
                lvI.Text = "--------------";
                lvI.SubItems.Add("ALIŞ TOPLAM : ");
                lvI.SubItems.Add(_String.Format("{0:0.0000}", tutarAlis) + "TL");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvListeGunSonu.Items.Add(lvI);

                // TIPI becomes SATIS even when the form was opened as IADE. From then on, Listele
                // runs this method under the SATIS test.
                TIPI = "SATIS";
            }
            catch (SqlCeException ex)
            {
                // After the message, TIPI is emptied, so the Listele button does nothing until
                // TIPI is assigned again.
                MessageBox.Show("Listeleme Hatası " + ex.Message.ToString());
                TIPI = "";
            }
        }
        #endregion
        #region gunSonuTahsilatListele()
        /// <summary>
        /// Lists the day's collection movements from CARIHAREKETLER under a TAHSILATLAR header,
        /// using the sales column layout, and sums their ALACAK amounts.
        /// </summary>
        private void gunSonuTahsilatListele()
        {
            // The sales columns are reused because the query renames its fields to GENELTOPLAM,
            // ODEMETIPI and NORMALIADE, so the same cell-filling code applies.
            gunSonuSatisColumnAdd(lvListeGunSonu);
            SqlCeConnection LocalConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            float tutar = 0;
            try
            {
                // The list is cleared before the connection opens, so the header rows below stay
                // even if the query then fails.
                lvListeGunSonu.Items.Clear();
                ListViewItem lvI = new ListViewItem();
                lvI.Text = "     ";
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvListeGunSonu.Items.Add(lvI);                

                // This separator, between two spacer rows, is written before any data row, so
                // collections always appear under the TAHSILATLAR heading.
                lvI = new ListViewItem();
                lvI.Text = "--------------";
                lvI.SubItems.Add("-----------");
                lvI.SubItems.Add("-----------");
                lvI.SubItems.Add("TAHSILATLAR");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvListeGunSonu.Items.Add(lvI);

                lvI = new ListViewItem();
                lvI.Text = "           ";
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvListeGunSonu.Items.Add(lvI);

                // Unlike the other listings, the code filter here is chosen fully in an if/else.
                // Any text other than R or G gets the three-code filter.
                string OzelKotWhere = "";

                if (cmbOzelKod.Text=="R")
                {
                    OzelKotWhere = " AND (CH.OZELKOD='R')";
                }
                else if (cmbOzelKod.Text=="G")
                {
                    OzelKotWhere =  " AND (CH.OZELKOD='G')";
                }
                else
                {
                    OzelKotWhere = " AND (CH.OZELKOD='' OR CH.OZELKOD='R' OR CH.OZELKOD='G')";
                }

                // The connection opens only now, after the header rows are in the list.
                LocalConn.Open();
                // Only TAHSILAT movements with GELENMI equal to 'H' are read. TARIH must equal the
                // yyyy-MM-dd text exactly rather than fall in a range, so a stored value with a
                // non-zero time of day does not match.
                string rapor = "SELECT CH.MUSTERIKODU, M.UNVAN,CH.ALACAK AS GENELTOPLAM, CH.ACIKLAMA AS ODEMETIPI, CH.EVRAKTIPI AS NORMALIADE,(CH.EVRAKSERI+'-'+CH.EVRAKSIRANO) AS BELGENO,CH.OZELKOD FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.EVRAKTIPI='TAHSILAT' AND CH.GELENMI='H' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", dtpTarih.Value) + "'"+OzelKotWhere+" ORDER BY CH.EVRAKSERI,CH.EVRAKSIRANO";
                SqlCeCommand IrsaliyeMasterCmd = new SqlCeCommand(rapor, LocalConn);
                SqlCeDataReader IrsaliyeMasterReader = IrsaliyeMasterCmd.ExecuteReader();
                // Each row shows ALACAK under TUTAR, ACIKLAMA under TIPI, EVRAKTIPI under
                // NORMAL/IADE, and OZELKOD in the last cell.
                while (IrsaliyeMasterReader.Read())
                {
                    ListViewItem Irsaliyem = new ListViewItem();
                    Irsaliyem.Text = IrsaliyeMasterReader["MUSTERIKODU"].ToString();
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["UNVAN"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["GENELTOPLAM"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["ODEMETIPI"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["NORMALIADE"].ToString());
                    Irsaliyem.SubItems.Add(IrsaliyeMasterReader["OZELKOD"].ToString());
                    
                    // As in the other listings, a NULL or non-numeric ALACAK makes float.Parse
                    // throw an exception this catch does not handle.
                    tutar = tutar + float.Parse(IrsaliyeMasterReader["GENELTOPLAM"].ToString());
                    lvListeGunSonu.Items.Add(Irsaliyem);
                }

                // The reader and the connection are closed before the footer, which needs only
                // tutar.
                IrsaliyeMasterReader.Close();
                LocalConn.Close();

                // The footer is a spacer, a TOPLAMLAR separator, another spacer, and then the
                // TAHS. TOPLAM row.
                lvI = new ListViewItem();
                lvI.Text = "     ";
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvListeGunSonu.Items.Add(lvI);

                lvI = new ListViewItem();
                lvI.Text = "--------------";
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("TOPLAMLAR");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvListeGunSonu.Items.Add(lvI);

                lvI = new ListViewItem();
                lvI.Text = "     ";
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvI.SubItems.Add("     ");
                lvListeGunSonu.Items.Add(lvI);

                lvI = new ListViewItem();
                lvI.Text = "--------------";
                lvI.SubItems.Add("TAHS. TOPLAM : ");
                lvI.SubItems.Add(_String.Format("{0:0.0000}", tutar) + "TL");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvI.SubItems.Add("------------");
                lvListeGunSonu.Items.Add(lvI);

                // TIPI is set back to TAHSILAT on success, so Listele keeps running this method.
                TIPI = "TAHSILAT";
            }
            catch (SqlCeException ex)
            {
                // On a database error the message is shown and TIPI is emptied. The header rows
                // added earlier stay in the list.
                MessageBox.Show("Listeleme Hatası " + ex.Message.ToString());
                TIPI = "";
            }
        }
        #endregion

        /// <summary>
        /// Runs the visit listing directly, without checking TIPI.
        /// </summary>
        private void btnZiyaret_Click(object sender, EventArgs e)
        {
            gunSonuZiyaretListele();
        }
        #region gunSonuZiyaretListele()
        /// <summary>
        /// Lists the logged-in plasiyer's visits for the picked day with customer, note, document
        /// number, start and end times, and distance. No totals are added.
        /// </summary>
        private void gunSonuZiyaretListele()
        {
            // Seven columns are rebuilt to match the seven cells added per visit below.
            gunSonuZiyaretColumnAdd(lvListeGunSonu);
            SqlCeConnection LocalConn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                LocalConn.Open();
                // The range runs from 00:00:00 to 23:59:00 of the picked day, so a visit stamped
                // later than 23:59:00 is left out. BELGENO joins series and sequence with a space,
                // not the dash used in the other listings.
                string rapor = "SELECT Z.MUSTERIKODU, M.UNVAN, Z.ACIKLAMA, Z.EVRAKSERI+' '+Z.EVRAKSIRA AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@plasiyerKodu AND (Z.TARIH>='" + string.Format("{0:yyyy-MM-dd 00:00:00}", dtpTarih.Value) + "' AND Z.TARIH<='" + string.Format("{0:yyyy-MM-dd 23:59:00}", dtpTarih.Value) + "')";
                SqlCeCommand ZiyaretCmd = new SqlCeCommand(rapor, LocalConn);
                // A null plasiyer code is sent as an empty string, so only visits stored with an
                // empty code would match.
                ZiyaretCmd.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                SqlCeDataReader ZiyaretReader = ZiyaretCmd.ExecuteReader();
                // The list is cleared only after the query has run. A failure leaves the previous
                // rows under the new visit columns.
                lvListeGunSonu.Items.Clear();
                while (ZiyaretReader.Read())
                {
                    ListViewItem Ziyaretim = new ListViewItem();
                    Ziyaretim.Text = ZiyaretReader["MUSTERIKODU"].ToString();
                    Ziyaretim.SubItems.Add(ZiyaretReader["UNVAN"].ToString());
                    Ziyaretim.SubItems.Add(ZiyaretReader["ACIKLAMA"].ToString());
                    Ziyaretim.SubItems.Add(ZiyaretReader["BELGENO"].ToString());
                    // Start and end times are formatted with the HH:mm:ss pattern, so only the
                    // time of day is shown.
                    Ziyaretim.SubItems.Add(string.Format("{0:HH:mm:ss}", ZiyaretReader["BASLANGICSAATI"]));
                    Ziyaretim.SubItems.Add(string.Format("{0:HH:mm:ss}", ZiyaretReader["BITISSAATI"]));
                    Ziyaretim.SubItems.Add(ZiyaretReader["KM"].ToString());
                    lvListeGunSonu.Items.Add(Ziyaretim);
                }
                // The reader and the connection are closed after the loop, because there is no
                // footer to compute.
                ZiyaretReader.Close();
                LocalConn.Close();

                // TIPI is set back to ZIYARET on success, so Listele keeps running this method.
                TIPI = "ZIYARET";
            }
            catch (SqlCeException ex)
            {
                // After the message, TIPI is emptied, so the Listele button does nothing until
                // TIPI is assigned again.
                MessageBox.Show("Listeleme Hatası " + ex.Message.ToString());
                TIPI = "";
            }
        }
        #endregion

        /// <summary>
        /// Runs the vehicle stock listing directly, without checking TIPI.
        /// </summary>
        private void btnAracStogu_Click(object sender, EventArgs e)
        {
            gunSonuAracStoguListele();
        }

    }
}
