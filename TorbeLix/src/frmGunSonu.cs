/*
 * Turns the day chosen in dtpTarih into on-screen and printed end-of-day reports, read from the
 * SQL Server Compact database named by frmGiris.ceConnStringSirket. Control always runs in two
 * steps: a listing method rebuilds the one ListView and records its kind in TIPI, and then
 * btnYazdir_Click hands that kind to a layout method picked by the checked printer radio button. A
 * layout method builds the file name from TIPI and opens a new connection for the chosen branch.
 * It writes and closes the whole file, and only then picks a clsYazdir call from the current
 * cmbYazdirmaTipi text. The salesperson code, depot codes, output folder and printer port are read
 * from static members of frmGiris and PlasiyerBilgileri each time they are used, so their values
 * at the moment of the click are what count.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Bluebird.Printer;
using System.IO;

namespace TorbeLix
{
    /// <summary>
    /// End-of-day screen. The Satış, Sipariş, Ziyaret and Araç Stoğu buttons fill the list and
    /// record the report kind in TIPI. Yazdır then writes that kind as a text file in the chosen
    /// printer's layout and passes it to clsYazdir. The print methods run their own queries against
    /// different tables and filters, so the printed report need not match the rows on screen.
    /// </summary>
    public class frmGunSonu : Form
    {
        private IContainer components;
        /// <summary>
        /// The one list that all four listings share. Each listing replaces both its columns and
        /// its items, so only the most recent report is on screen. The print methods never read
        /// this list; they query the database again.
        /// </summary>
        private ListView lvListeGunSonu;
        /// <summary>
        /// Designer header fields. Once a listing calls Columns.Clear, these headers are no longer
        /// in the list, although these fields still refer to them.
        /// </summary>
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader29;
        private Button btnGunSonuSatis;
        /// <summary>
        /// Supplies the day for every listing query and every print query, and Value is formatted
        /// again at each use. If the date is changed after listing, a print covers the new date
        /// while TIPI still names the kind of the old listing.
        /// </summary>
        private DateTimePicker dtpTarih;
        private PictureBox pictureBox1;
        private Button btnYazdir;
        private Button btnAracStogu;
        private Button btnZiyaret;
        /// <summary>
        /// Holds the print send mode as text. btnYazdir_Click runs int.Parse on it and the layout
        /// methods compare the same text with the strings 0 to 3. A text such as " 1" with a space
        /// passes int.Parse, because leading and trailing white space are allowed, but it matches
        /// none of the string tests, so the file is written and not sent.
        /// </summary>
        private ComboBox cmbYazdirmaTipi;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        /// <summary>
        /// The five printer radio buttons sit directly on the form and none is checked by the
        /// designer, so only frmGunSonu_Load or the user selects one.
        /// </summary>
        private RadioButton radioEpson;
        private RadioButton radioAdp;
        private Button btnGunSonuSiparis;
        private Button btnKapat;
        private RadioButton radioArgox;
        private RadioButton radioJoliMark;
        private RadioButton radionPidion;
        private SmartDevicePrintEngine SDPE = new SmartDevicePrintEngine();
        /// <summary>
        /// After a successful listing this holds SATIS, SIPARIS, ZIYARET or STOK, and a failed
        /// listing resets it to empty. Printing is refused while it is empty. Its value also
        /// becomes the output file name, e.g. SATIS.txt.
        /// </summary>
        public string TIPI = "";
        /// <summary>
        /// Only builds the controls. InitializeComponent also wires every click handler and the
        /// Load handler, so no database work happens until a button is pressed.
        /// </summary>
        public frmGunSonu()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Preselects a printer choice from the salesperson's stored printer type. A stored 0, OKI
        /// and any unlisted type fall back to Epson. M3POS and ARGOX3230B both select Argox, and
        /// both Pidion models select Pidion.
        /// </summary>
        private void frmGunSonu_Load(object sender, EventArgs e)
        {
            // The print mode comes from the login form. The print methods later compare this text
            // with 0 to 3.
            this.cmbYazdirmaTipi.Text = frmGiris.yazdirmaTipi;
            // This test runs first, so whichever yaziciTipleri member has the underlying value 0
            // selects Epson before any of the named comparisons below is reached.
            if ((byte)PlasiyerBilgileri.yazici1 == (byte)0)
            {
                // Checking one radio button clears the other four, because all five share the form
                // as their container.
                this.radioEpson.Checked = true;
            }
            else if (PlasiyerBilgileri.yazici1 == PlasiyerBilgileri.yaziciTipleri.ADP400)
            {
                this.radioAdp.Checked = true;
            }
            else if (PlasiyerBilgileri.yazici1 == PlasiyerBilgileri.yaziciTipleri.JOLIMARK)
            {
                this.radioJoliMark.Checked = true;
            }
            else if (PlasiyerBilgileri.yazici1 == PlasiyerBilgileri.yaziciTipleri.OKI)
            {
                // OKI has no radio button of its own, so it prints with the wide layout that the
                // Epson choice leads to in btnYazdir_Click.
                this.radioEpson.Checked = true;
            }
            else if (PlasiyerBilgileri.yazici1 == PlasiyerBilgileri.yaziciTipleri.M3POS)
            {
                // M3POS, like ARGOX3230B below, leads to the 47-character Argox layout at print
                // time.
                this.radioArgox.Checked = true;
            }
            else if (PlasiyerBilgileri.yazici1 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
            {
                this.radioArgox.Checked = true;
            }
            else if (PlasiyerBilgileri.yazici1 == PlasiyerBilgileri.yaziciTipleri.PIDION1300 || PlasiyerBilgileri.yazici1 == PlasiyerBilgileri.yaziciTipleri.PIDION1500)
            {
                this.radionPidion.Checked = true;
            }
            else
            {
                // Falling back to Epson keeps at least one printer choice checked. With all five
                // unchecked, btnYazdir_Click would stop at the printer warning.
                this.radioEpson.Checked = true;
            }
        }

        /// <summary>
        /// Replaces the list columns with six sales headers. Clearing first keeps headers from
        /// piling up when the user switches reports. The header order must follow the order of
        /// sub-items added in gunSonuSatisListele.
        /// </summary>
        private void gunSonuSatisColumnAdd(ListView lv)
        {
            lv.Columns.Clear();
            // Widths are in pixels. The six widths total 526, more than twice the 232-pixel list
            // set in InitializeComponent, so most columns sit to the right of the visible area.
            ColumnHeader columnHeader = new ColumnHeader();
            columnHeader.Text = "M.KODU";
            columnHeader.Width = 79;
            lv.Columns.Add(columnHeader);
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = "UNVAN";
            columnHeader2.Width = 150;
            lv.Columns.Add(columnHeader2);
            ColumnHeader columnHeader3 = new ColumnHeader();
            // TUTAR receives the raw GENELTOPLAM or ALACAK text on data rows. On the two total
            // rows it receives the four-decimal figure followed by TL.
            columnHeader3.Text = "TUTAR";
            columnHeader3.Width = 74;
            lv.Columns.Add(columnHeader3);
            ColumnHeader columnHeader4 = new ColumnHeader();
            // This header shares its text with the TIPI field but is separate from it. It receives
            // ODEMETIPI for order and sales rows and, through the alias in the second query,
            // ACIKLAMA for the TAHSILAT rows.
            columnHeader4.Text = "TIPI";
            columnHeader4.Width = 74;
            lv.Columns.Add(columnHeader4);
            ColumnHeader columnHeader5 = new ColumnHeader();
            // Receives NORMALIADE: the constant NORMAL for orders, the stored value for sales, and
            // EVRAKTIPI for the second block, which the WHERE clause restricts to TAHSILAT.
            columnHeader5.Text = "NORMAL/IADE";
            columnHeader5.Width = 75;
            lv.Columns.Add(columnHeader5);
            ColumnHeader columnHeader6 = new ColumnHeader();
            // EVRAK shows BELGENO, which is series and sequence joined with a dash in both
            // queries.
            columnHeader6.Text = "EVRAK";
            columnHeader6.Width = 74;
            lv.Columns.Add(columnHeader6);
        }

        /// <summary>
        /// These are the same six headers as the sales layout. Their order must follow the
        /// sub-items added in gunSonuSiparisListele.
        /// </summary>
        private void gunSonuSiparisColumnAdd(ListView lv)
        {
            // This is a separate copy of the sales header code, so editing one method leaves the
            // other unchanged.
            lv.Columns.Clear();
            ColumnHeader columnHeader = new ColumnHeader();
            columnHeader.Text = "M.KODU";
            columnHeader.Width = 79;
            lv.Columns.Add(columnHeader);
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = "UNVAN";
            columnHeader2.Width = 150;
            lv.Columns.Add(columnHeader2);
            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = "TUTAR";
            columnHeader3.Width = 74;
            lv.Columns.Add(columnHeader3);
            ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = "TIPI";
            columnHeader4.Width = 74;
            lv.Columns.Add(columnHeader4);
            ColumnHeader columnHeader5 = new ColumnHeader();
            columnHeader5.Text = "NORMAL/IADE";
            columnHeader5.Width = 75;
            lv.Columns.Add(columnHeader5);
            ColumnHeader columnHeader6 = new ColumnHeader();
            columnHeader6.Text = "EVRAK";
            columnHeader6.Width = 74;
            lv.Columns.Add(columnHeader6);
        }

        /// <summary>
        /// Stock headers for loaded, sold and remaining quantities and the unit.
        /// </summary>
        private void gunSonuStokColumnAdd(ListView lv)
        {
            // Six headers, but btnAracStogu_Click adds a seventh sub-item, BIREBIR, after BIRIM,
            // and this layout gives it no header.
            lv.Columns.Clear();
            ColumnHeader columnHeader = new ColumnHeader();
            columnHeader.Text = "KODU";
            columnHeader.Width = 79;
            lv.Columns.Add(columnHeader);
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = "ADI";
            columnHeader2.Width = 150;
            lv.Columns.Add(columnHeader2);
            ColumnHeader columnHeader3 = new ColumnHeader();
            // YUKLENEN, SATILAN and KALAN match the aliases of the stock query. SATILAN is
            // computed in SQL, not in C#.
            columnHeader3.Text = "YUKLENEN";
            columnHeader3.Width = 74;
            lv.Columns.Add(columnHeader3);
            ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = "SATILAN";
            columnHeader4.Width = 74;
            lv.Columns.Add(columnHeader4);
            ColumnHeader columnHeader5 = new ColumnHeader();
            columnHeader5.Text = "KALAN";
            columnHeader5.Width = 74;
            lv.Columns.Add(columnHeader5);
            ColumnHeader columnHeader6 = new ColumnHeader();
            // BIRIM receives USTBIRIMKODU from the stock query.
            columnHeader6.Text = "BIRIM";
            columnHeader6.Width = 74;
            lv.Columns.Add(columnHeader6);
        }

        /// <summary>
        /// Seven headers in the order btnZiyaret_Click adds values: code, name, note, document
        /// number, start time, end time, KM.
        /// </summary>
        private void gunSonuZiyaretColumnAdd(ListView lv)
        {
            // The visit layout is the only one with seven headers. KM is narrower, at 50 pixels.
            lv.Columns.Clear();
            ColumnHeader columnHeader = new ColumnHeader();
            columnHeader.Text = "M.KODU";
            columnHeader.Width = 79;
            lv.Columns.Add(columnHeader);
            ColumnHeader columnHeader2 = new ColumnHeader();
            columnHeader2.Text = "UNVAN";
            columnHeader2.Width = 150;
            lv.Columns.Add(columnHeader2);
            ColumnHeader columnHeader3 = new ColumnHeader();
            columnHeader3.Text = "ACIKLAMA";
            columnHeader3.Width = 74;
            lv.Columns.Add(columnHeader3);
            ColumnHeader columnHeader4 = new ColumnHeader();
            columnHeader4.Text = "BELGENO";
            columnHeader4.Width = 74;
            lv.Columns.Add(columnHeader4);
            ColumnHeader columnHeader5 = new ColumnHeader();
            // BASLANGIC and BITIS receive BASLANGICSAATI and BITISSAATI. The printed visit reports
            // show only the BITIS value, under SAAT.
            columnHeader5.Text = "BASLANGIC";
            columnHeader5.Width = 74;
            lv.Columns.Add(columnHeader5);
            ColumnHeader columnHeader6 = new ColumnHeader();
            columnHeader6.Text = "BITIS";
            columnHeader6.Width = 74;
            lv.Columns.Add(columnHeader6);
            ColumnHeader columnHeader7 = new ColumnHeader();
            columnHeader7.Text = "KM";
            columnHeader7.Width = 50;
            lv.Columns.Add(columnHeader7);
        }
        /// <summary>
        /// Only delegates to gunSonuSiparisListele. InitializeComponent wires it to the Sipariş
        /// button.
        /// </summary>
        private void btnGunSonuSiparis_Click(object sender, EventArgs e)
        {
            this.gunSonuSiparisListele();
        }
        /// <summary>
        /// Only delegates to gunSonuSatisListele. InitializeComponent wires it to the Satış button.
        /// </summary>
        private void btnGunSonuSatis_Click(object sender, EventArgs e)
        {
            this.gunSonuSatisListele();
        }

        /// <summary>
        /// Lists the day's order headers, then the day's collections, then two total rows. num sums
        /// order GENELTOPLAM and num2 sums collection amounts. On a SqlCeException the message is
        /// shown and TIPI is cleared so printing is refused. Rows added before the failure stay in
        /// the list.
        /// </summary>
        private void gunSonuSiparisListele()
        {
            // The columns are switched before any query, so a failed query still leaves the order
            // headers in place.
            this.gunSonuSiparisColumnAdd(this.lvListeGunSonu);
            // Created outside the try block. The same object serves both queries and is opened and
            // closed once for each. The connection string is read from frmGiris on every listing.
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // Both totals are locals, so a second press starts again from zero instead of adding
            // to the previous listing.
            float num = 0f;
            float num2 = 0f;
            // Only SqlCeException is caught. A FormatException from float.Parse, or any other
            // exception, leaves the method without the message box and with TIPI still holding
            // whatever an earlier listing set.
            try
            {
                sqlCeConnection.Open();
                // BETWEEN 00:00:00 and 23:59:59 takes every order stamped within the chosen day,
                // and the format drops the time part of dtpTarih.Value. NORMALIADE is the constant
                // NORMAL, so every order row shows NORMAL.
                string commandText = string.Concat(new string[]
                {
                    "SELECT FM.MUSTERIKODU, M.UNVAN,FM.GENELTOPLAM,FM.ODEMETIPI,'NORMAL' AS NORMALIADE,(FM.EVRAKSERI+'-'+FM.EVRAKSIRA) AS BELGENO FROM SIPARISMASTER FM, MUSTERI M WHERE FM.MUSTERIKODU=M.MUSTERIKODU AND FM.TARIH BETWEEN '",
                    string.Format("{0:yyyy-MM-dd 00:00:00}", this.dtpTarih.Value),
                    "' AND '",
                    string.Format("{0:yyyy-MM-dd 23:59:59}", this.dtpTarih.Value),
                    "' ORDER BY EVRAKSERI,EVRAKSIRA"
                });
                // This command has no parameters; both date bounds are literals inside the SQL
                // text. The colons in the date patterns are the current culture's time separator,
                // not fixed characters.
                SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                // Items are cleared only after the reader has opened. A failure before this point
                // leaves the previous rows showing under the new headers.
                this.lvListeGunSonu.Items.Clear();
                // Each row becomes one ListViewItem: Text fills the first column and five
                // sub-items fill the rest in header order. An empty result leaves only the
                // separator and total rows that are added later.
                while (sqlCeDataReader.Read())
                {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = sqlCeDataReader["MUSTERIKODU"].ToString();
                    listViewItem.SubItems.Add(sqlCeDataReader["UNVAN"].ToString());
                    // GENELTOPLAM is shown through ToString, so its decimals follow the stored
                    // value. The total row further down uses four decimals.
                    listViewItem.SubItems.Add(sqlCeDataReader["GENELTOPLAM"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["ODEMETIPI"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["NORMALIADE"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["BELGENO"].ToString());
                    // ToString and float.Parse both use the current culture, so a comma or point
                    // decimal separator round-trips. A NULL amount becomes an empty string, and
                    // float.Parse then throws FormatException. The catch below only takes
                    // SqlCeException, so it does not handle that case.
                    num += float.Parse(sqlCeDataReader["GENELTOPLAM"].ToString());
                    // The item is added only after its amount has parsed, so a row whose amount
                    // fails to parse is not shown.
                    this.lvListeGunSonu.Items.Add(listViewItem);
                }
                sqlCeDataReader.Close();
                // The reader is closed before the connection, and the same connection object is
                // opened again for the collection query.
                sqlCeConnection.Close();
                // A blank row, a divider with TAHSILATLAR in the fourth column, and another blank
                // row separate orders from collections.
                ListViewItem listViewItem2 = new ListViewItem();
                // Five-space cells give each spacer row the same six cells as a data row.
                listViewItem2.Text = "     ";
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "--------------";
                listViewItem2.SubItems.Add("-----------");
                listViewItem2.SubItems.Add("-----------");
                listViewItem2.SubItems.Add("TAHSILATLAR");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "           ";
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                // A closed SqlCeConnection can be opened again, and the collection query runs on
                // this second opening of the same object.
                sqlCeConnection.Open();
                // The aliases give the collection rows the same column names as the order query,
                // so the loop below builds rows the same way. Only TAHSILAT rows with GELENMI 'H'
                // are listed, and there is no salesperson filter. The date is matched by equality,
                // not by the day range used above. The printed reports instead filter on
                // PLASIYERKODU and GELENMI other than 'E'.
                commandText = "SELECT CH.MUSTERIKODU, M.UNVAN,CH.ALACAK AS GENELTOPLAM, CH.ACIKLAMA AS ODEMETIPI, CH.EVRAKTIPI AS NORMALIADE,(CH.EVRAKSERI+'-'+CH.EVRAKSIRANO) AS BELGENO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.EVRAKTIPI='TAHSILAT' AND CH.GELENMI='H' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", this.dtpTarih.Value) + "' ORDER BY CH.EVRAKSERI,CH.EVRAKSIRANO";
                // A new command is built for the second query. The first reader is already closed
                // and the first command is not used again.
                sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                sqlCeDataReader = sqlCeCommand.ExecuteReader();
                // The aliases make this loop fill the same six cells in the same order as the
                // order loop.
                while (sqlCeDataReader.Read())
                {
                    ListViewItem listViewItem3 = new ListViewItem();
                    listViewItem3.Text = sqlCeDataReader["MUSTERIKODU"].ToString();
                    listViewItem3.SubItems.Add(sqlCeDataReader["UNVAN"].ToString());
                    listViewItem3.SubItems.Add(sqlCeDataReader["GENELTOPLAM"].ToString());
                    listViewItem3.SubItems.Add(sqlCeDataReader["ODEMETIPI"].ToString());
                    listViewItem3.SubItems.Add(sqlCeDataReader["NORMALIADE"].ToString());
                    listViewItem3.SubItems.Add(sqlCeDataReader["BELGENO"].ToString());
                    // ALACAK, under its GENELTOPLAM alias, goes into num2 through the same
                    // current-culture float.Parse, with the same FormatException on a NULL value.
                    num2 += float.Parse(sqlCeDataReader["GENELTOPLAM"].ToString());
                    this.lvListeGunSonu.Items.Add(listViewItem3);
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                // The summary block is a TOPLAMLAR divider followed by one row each for the order
                // total and the collection total.
                listViewItem2 = new ListViewItem();
                // The summary rows are added only after both readers and the connection have
                // closed, so they appear only when both loops have finished.
                listViewItem2.Text = "     ";
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "--------------";
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("TOPLAMLAR");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "     ";
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                // Total rows put the label in the UNVAN column and the figure in TUTAR, so the
                // figure lines up under the amounts.
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "--------------";
                listViewItem2.SubItems.Add("SİPARİŞ TOPLAM : ");
                // Four decimals plus TL, e.g. 1250.5 shows as 1250.5000TL. num is a float, which
                // holds about seven significant digits, so totals in the hundreds of thousands
                // already lose part of the cents.
                listViewItem2.SubItems.Add(string.Format("{0:0.0000}", num) + "TL");
                // The three trailing cells are dashes, so each total row fills all six columns.
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "--------------";
                listViewItem2.SubItems.Add("TAHS. TOPLAM : ");
                // Same four-decimal format as the order total. For example, collections of 100 and
                // 50.25 show as 150.2500TL.
                listViewItem2.SubItems.Add(string.Format("{0:0.0000}", num2) + "TL");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                // TIPI is set only after every query and row has succeeded.
                this.TIPI = "SIPARIS";
            }
            catch (SqlCeException ex)
            {
                // The user sees Listeleme Hatası followed by the database message.
                MessageBox.Show("Listeleme Hatası " + ex.Message.ToString());
                this.TIPI = "";
            }
        }

        /// <summary>
        /// Same flow as the order listing, but the first block reads IRSALIYEMASTER with its own
        /// NORMALIADE, so return documents show as such. The printed sales report reads STOKHAR
        /// instead.
        /// </summary>
        private void gunSonuSatisListele()
        {
            this.gunSonuSatisColumnAdd(this.lvListeGunSonu);
            // A new connection object on each call; as in the order listing, it is reused for both
            // queries.
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // num sums the first block's GENELTOPLAM and num2 the collection amounts. Both restart
            // at zero on each press because they are locals.
            float num = 0f;
            float num2 = 0f;
            // Only SqlCeException is handled. A parse failure leaves TIPI at whatever an earlier
            // listing set.
            try
            {
                sqlCeConnection.Open();
                // The first block covers the whole chosen day from 00:00:00 to 23:59:59, takes
                // NORMALIADE from the table, and has no salesperson condition. The printed sales
                // reports, in contrast, filter on PLASIYERKODU.
                string commandText = string.Concat(new string[]
                {
                    "SELECT FM.MUSTERIKODU, M.UNVAN,FM.GENELTOPLAM,FM.ODEMETIPI,FM.NORMALIADE,(FM.EVRAKSERI+'-'+FM.EVRAKSIRA) AS BELGENO FROM IRSALIYEMASTER FM, MUSTERI M WHERE FM.MUSTERIKODU=M.MUSTERIKODU AND FM.TARIH BETWEEN '",
                    string.Format("{0:yyyy-MM-dd 00:00:00}", this.dtpTarih.Value),
                    "' AND '",
                    string.Format("{0:yyyy-MM-dd 23:59:59}", this.dtpTarih.Value),
                    "' ORDER BY EVRAKSERI,EVRAKSIRA"
                });
                SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                this.lvListeGunSonu.Items.Clear();
                while (sqlCeDataReader.Read())
                {
                    // Each row is built as in the order listing, but the NORMAL/IADE cell can read
                    // IADE here because the value comes from the table.
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = sqlCeDataReader["MUSTERIKODU"].ToString();
                    listViewItem.SubItems.Add(sqlCeDataReader["UNVAN"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["GENELTOPLAM"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["ODEMETIPI"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["NORMALIADE"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["BELGENO"].ToString());
                    // Return rows are summed with the same sign as normal ones, so this total does
                    // not net out IADE amounts.
                    num += float.Parse(sqlCeDataReader["GENELTOPLAM"].ToString());
                    this.lvListeGunSonu.Items.Add(listViewItem);
                }
                sqlCeDataReader.Close();
                // The reader closed before the connection, and the connection is opened again
                // below for the collection query.
                sqlCeConnection.Close();
                // The same blank, TAHSILATLAR and blank separator rows as in the order listing.
                ListViewItem listViewItem2 = new ListViewItem();
                listViewItem2.Text = "     ";
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "--------------";
                listViewItem2.SubItems.Add("-----------");
                listViewItem2.SubItems.Add("-----------");
                listViewItem2.SubItems.Add("TAHSILATLAR");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "           ";
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                sqlCeConnection.Open();
                // This is the same collection query as in the order listing, with the same date
                // and GELENMI conditions.
                commandText = "SELECT CH.MUSTERIKODU, M.UNVAN,CH.ALACAK AS GENELTOPLAM, CH.ACIKLAMA AS ODEMETIPI, CH.EVRAKTIPI AS NORMALIADE,(CH.EVRAKSERI+'-'+CH.EVRAKSIRANO) AS BELGENO FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.EVRAKTIPI='TAHSILAT' AND CH.GELENMI='H' AND CH.TARIH='" + string.Format("{0:yyyy-MM-dd}", this.dtpTarih.Value) + "' ORDER BY CH.EVRAKSERI,CH.EVRAKSIRANO";
                sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                sqlCeDataReader = sqlCeCommand.ExecuteReader();
                // The aliased names let this loop fill the same six cells as the first block.
                while (sqlCeDataReader.Read())
                {
                    ListViewItem listViewItem3 = new ListViewItem();
                    listViewItem3.Text = sqlCeDataReader["MUSTERIKODU"].ToString();
                    listViewItem3.SubItems.Add(sqlCeDataReader["UNVAN"].ToString());
                    listViewItem3.SubItems.Add(sqlCeDataReader["GENELTOPLAM"].ToString());
                    listViewItem3.SubItems.Add(sqlCeDataReader["ODEMETIPI"].ToString());
                    listViewItem3.SubItems.Add(sqlCeDataReader["NORMALIADE"].ToString());
                    listViewItem3.SubItems.Add(sqlCeDataReader["BELGENO"].ToString());
                    num2 += float.Parse(sqlCeDataReader["GENELTOPLAM"].ToString());
                    this.lvListeGunSonu.Items.Add(listViewItem3);
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                // The closing block is a blank row, the TOPLAMLAR divider and another blank row,
                // followed by the two total rows.
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "     ";
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "--------------";
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("TOPLAMLAR");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "     ";
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                listViewItem2.SubItems.Add("     ");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "--------------";
                // The label reads SATIŞ where the order listing reads SİPARİŞ. The figure sits in
                // the TUTAR column.
                listViewItem2.SubItems.Add("SATIŞ TOPLAM : ");
                // For example, a normal delivery of 200 and a return of 50 show as 250.0000TL,
                // because the loop adds returns with a positive sign.
                listViewItem2.SubItems.Add(string.Format("{0:0.0000}", num) + "TL");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                listViewItem2 = new ListViewItem();
                listViewItem2.Text = "--------------";
                listViewItem2.SubItems.Add("TAHS. TOPLAM : ");
                listViewItem2.SubItems.Add(string.Format("{0:0.0000}", num2) + "TL");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                listViewItem2.SubItems.Add("------------");
                this.lvListeGunSonu.Items.Add(listViewItem2);
                // TIPI is set only after both queries succeed; the catch clears it.
                this.TIPI = "SATIS";
            }
            catch (SqlCeException ex)
            {
                // Same message and TIPI reset as in the order listing; rows already added stay in
                // the list.
                MessageBox.Show("Listeleme Hatası " + ex.Message.ToString());
                this.TIPI = "";
            }
        }
        /// <summary>
        /// Lists the salesperson's visits on the chosen day. The salesperson code is bound as a
        /// parameter. The date is written into the SQL text as yyyy-MM-dd and matched by equality.
        /// </summary>
        private void btnZiyaret_Click(object sender, EventArgs e)
        {
            // The visit columns are set first, so a failed query leaves the seven visit headers
            // above whatever rows were showing, because Items.Clear runs only after the reader
            // opens.
            this.gunSonuZiyaretColumnAdd(this.lvListeGunSonu);
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                // The document number joins series and sequence with a space, where the sales and
                // order lists use a dash.
                string commandText = string.Concat(new string[]
                {
                    "SELECT Z.MUSTERIKODU, M.UNVAN, Z.ACIKLAMA, Z.EVRAKSERI+' '+Z.EVRAKSIRA AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@plasiyerKodu AND Z.TARIH='",
                    string.Format("{0:yyyy-MM-dd}", this.dtpTarih.Value),
                    "'"
                });
                // The date is written into the SQL text, while the salesperson code is bound to
                // this command as @plasiyerKodu.
                SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                // The ?? keeps a null salesperson code from reaching AddWithValue.
                sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                this.lvListeGunSonu.Items.Clear();
                // There is no ORDER BY, so rows arrive in whatever order the database returns
                // them. The printed visit reports sort by KM.
                while (sqlCeDataReader.Read())
                {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Text = sqlCeDataReader["MUSTERIKODU"].ToString();
                    listViewItem.SubItems.Add(sqlCeDataReader["UNVAN"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["ACIKLAMA"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["BELGENO"].ToString());
                    // Times are formatted as HH:mm:ss. A NULL time shows as an empty cell, because
                    // DBNull formats as an empty string.
                    listViewItem.SubItems.Add(string.Format("{0:HH:mm:ss}", sqlCeDataReader["BASLANGICSAATI"]));
                    listViewItem.SubItems.Add(string.Format("{0:HH:mm:ss}", sqlCeDataReader["BITISSAATI"]));
                    // KM is shown through ToString with no formatting, so its decimals follow the
                    // stored value.
                    listViewItem.SubItems.Add(sqlCeDataReader["KM"].ToString());
                    this.lvListeGunSonu.Items.Add(listViewItem);
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                // Set only after the reader and connection close. A SqlCeException before this
                // point sends control to the catch, which clears it.
                this.TIPI = "ZIYARET";
            }
            catch (SqlCeException ex)
            {
                MessageBox.Show("Listeleme Hatası " + ex.Message.ToString());
                this.TIPI = "";
            }
        }
        /// <summary>
        /// Lists the van depot's stock. Unlike the other listings, TIPI becomes STOK before the
        /// query and is cleared only if a SqlCeException follows.
        /// </summary>
        private void btnAracStogu_Click(object sender, EventArgs e)
        {
            this.TIPI = "STOK";
            // The columns are switched after TIPI is set and before any query, so even a failed
            // stock query leaves the stock headers in place.
            this.gunSonuStokColumnAdd(this.lvListeGunSonu);
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                // SATILAN is loaded minus remaining, e.g. 24 loaded and 9 left gives 15 sold.
                // Lines with both loaded and remaining at zero are left out, and so is stock code
                // '0'.
                string commandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU,BIREBIR FROM ARACSTOK WHERE DEPOKODU=@depoKodu AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                // Stock is read from the salesperson's exit depot. The print methods use the same
                // depot for their main stock section.
                sqlCeCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                // As in the other listings, old items are cleared only after the reader has
                // opened.
                this.lvListeGunSonu.Items.Clear();
                while (sqlCeDataReader.Read())
                {
                    ListViewItem listViewItem = new ListViewItem();
                    // STOKKODU fills KODU, and the remaining values follow the header order up to
                    // BIRIM.
                    listViewItem.Text = sqlCeDataReader["STOKKODU"].ToString();
                    listViewItem.SubItems.Add(sqlCeDataReader["STOKADI"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["YUKLENEN"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["SATILAN"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["KALAN"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["USTBIRIMKODU"].ToString());
                    listViewItem.SubItems.Add(sqlCeDataReader["BIREBIR"].ToString());
                    this.lvListeGunSonu.Items.Add(listViewItem);
                }
                // No separator or total rows are added for stock; the list holds only the depot
                // lines.
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
            }
            catch (SqlCeException ex)
            {
                MessageBox.Show("Listeleme Hatası " + ex.Message.ToString());
                this.TIPI = "";
            }
        }
        /// <summary>
        /// Requires a printer choice and a prior listing, then writes the TIPI report in the layout
        /// of the checked printer. Only the Epson, ADP, Argox and JoliMark choices pass the first
        /// check. With Pidion checked, the warning appears and nothing is printed.
        /// </summary>
        private void btnYazdir_Click(object sender, EventArgs e)
        {
            // The printer check comes first, so with no printer checked the user sees only the
            // printer warning, even when no listing exists.
            if (!this.radioAdp.Checked && !this.radioEpson.Checked && !this.radioArgox.Checked && !this.radioJoliMark.Checked)
            {
                MessageBox.Show("Lütfen yazıcı tipi seçiniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            // An empty TIPI means no listing has succeeded on this form yet, or the last one
            // failed.
            if (this.TIPI != "")
            {
                if (this.radioAdp.Checked)
                {
                    // int.Parse throws FormatException when the combo text is empty or not a
                    // number, and nothing here catches it; no file has been written at that point.
                    // Each layout method reads the combo text again to choose how the file is
                    // sent.
                    this.evrakYazdir60Kolon(this.TIPI, int.Parse(this.cmbYazdirmaTipi.Text));
                    return;
                }
                // The Argox choice goes to the 47-character layout, in which most records take two
                // lines.
                if (this.radioArgox.Checked)
                {
                    this.evrakYazdirArgox(this.TIPI, int.Parse(this.cmbYazdirmaTipi.Text));
                    return;
                }
                // The Epson choice goes to the wide layout, whose rows are about 100 characters
                // and which sends with width 120 in modes 0 to 2.
                if (this.radioEpson.Checked)
                {
                    this.evrakYazdir80Kolon(this.TIPI, int.Parse(this.cmbYazdirmaTipi.Text));
                    return;
                }
                // The JoliMark choice goes to its layout, which sends with width 60 in modes 0 and
                // 1 and with 80 in mode 2.
                if (this.radioJoliMark.Checked)
                {
                    this.evrakYazdirJolimark(this.TIPI, int.Parse(this.cmbYazdirmaTipi.Text));
                    return;
                }
            }
            else
            {
                // Reached only when one of the four accepted printers is checked and TIPI is
                // empty.
                MessageBox.Show("Lütfen önce listeleme yapınız!", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Wide layout for the Epson choice. The tipi argument picks the section and this.TIPI
        /// builds the file name; btnYazdir_Click passes TIPI for both, so they agree. Every branch
        /// writes a header block, queries on its own connection and adds spacer lines. After the
        /// branch, the shared trailer, the close and the send run for every tipi, including one
        /// with no section.
        /// </summary>
        private void evrakYazdir80Kolon(string tipi, int yazdirmaTipi)
        {
            // The folder is read from frmGiris.evrakDizin on every print.
            string text = frmGiris.evrakDizin;
            // The path is evrakDizin followed directly by TIPI and .txt, with no separator added,
            // so evrakDizin must already end with one. Each print of the same kind replaces the
            // previous file of that name.
            string text2 = text + this.TIPI + ".txt";
            // This creates a Sablonlar folder under evrakDizin if it is missing. The report file
            // itself goes beside that folder, not inside it.
            if (!Directory.Exists(text + "\\Sablonlar"))
            {
                Directory.CreateDirectory(text + "\\Sablonlar");
            }
            // Removes the previous report of the same kind. The StreamWriter below opens with
            // append set to false, which would also start the file empty.
            if (File.Exists(text2))
            {
                File.Delete(text2);
            }
            // Encoding.Default writes the device's ANSI code page, so Turkish letters in customer
            // and stock names are encoded in that code page rather than UTF-8.
            TextWriter textWriter = new StreamWriter(text2, false, Encoding.Default);
            // Only STOK, ZIYARET, SATIS and SIPARIS write a body. Any other tipi produces just the
            // trailing lines.
            if (tipi == "STOK")
            {
                // The header date and time come from DateTime.Today and DateTime.Now, so they show
                // when the report was printed, not the day chosen in dtpTarih. The stock section
                // has no date condition at all.
                textWriter.WriteLine(this.bosluk(100));
                // The TARIH label of nine characters sits after 78 spaces, so with the
                // ten-character date the line is 78 + 9 + 10 = 97 characters.
                textWriter.WriteLine(this.bosluk(78) + "TARIH :  " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                // SAAT line: 78 spaces, the nine-character label, five for HH:mm and four trailing
                // spaces make 96 characters.
                textWriter.WriteLine(this.bosluk(78) + "SAAT  :  " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(4));
                // A null plasiyerKodu concatenates as nothing, leaving only the PLAS label on this
                // line.
                textWriter.WriteLine(this.bosluk(78) + "PLAS  :  " + frmGiris.plasiyerKodu);
                // 43 spaces, the 15-character title and 42 spaces make a centred line of 100
                // characters.
                textWriter.WriteLine(this.bosluk(43) + "GUN SONU RAPORU" + this.bosluk(42));
                textWriter.WriteLine(this.bosluk(100));
                textWriter.WriteLine("---------------------------------------------STOK RAPORU---------------------------------------------------------------");
                textWriter.WriteLine(" ST KOD    STOK ADI                                         YUKLENEN  SATILAN    KALAN   BIRIM  IADE MIKTAR       BIREBIR ");
                textWriter.WriteLine("-----------------------------------------------------------------------------------------------------------------------------");
                // Each section opens its own connection and re-queries the database rather than
                // reading the list on screen.
                SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                // A new connection for the stock branch. It stays open for both the stock query
                // and the return query below.
                sqlCeConnection.Open();
                // The same filters as the on-screen stock listing, with IADEMIKTAR added for the
                // return quantity column.
                string commandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU,BIREBIR,IADEMIKTAR FROM ARACSTOK WHERE DEPOKODU=@depoKodu AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                sqlCeCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    // Every field is padded and cut to its width, so a 60-character stock name
                    // keeps its first 49. The widths 1+8+2+49+1+10+1+10+1+10+1+5+1+10+1+10 give a
                    // 121-character row. The fields follow the header order: loaded, sold,
                    // remaining, unit, return quantity, BIREBIR.
                    textWriter.WriteLine(string.Concat(new string[]
                    {
                        " ",
                        (sqlCeDataReader["STOKKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
                        "  ",
                        (sqlCeDataReader["STOKADI"].ToString() + this.bosluk(49)).Substring(0, 49),
                        " ",
                        (sqlCeDataReader["YUKLENEN"].ToString() + this.bosluk(10)).Substring(0, 10),
                        " ",
                        (sqlCeDataReader["SATILAN"].ToString() + this.bosluk(10)).Substring(0, 10),
                        " ",
                        (sqlCeDataReader["KALAN"].ToString() + this.bosluk(10)).Substring(0, 10),
                        " ",
                        (sqlCeDataReader["USTBIRIMKODU"].ToString() + this.bosluk(5)).Substring(0, 5),
                        " ",
                        (sqlCeDataReader["IADEMIKTAR"].ToString() + this.bosluk(10)).Substring(0, 10),
                        " ",
                        (sqlCeDataReader["BIREBIR"].ToString() + this.bosluk(10)).Substring(0, 10)
                    }));
                }
                // The first reader closes here, after the last stock row. The connection stays
                // open because the shared command runs again for returns.
                sqlCeDataReader.Close();
                // Two 100-space lines and two 60-space lines separate the stock table from the
                // return table.
                textWriter.WriteLine(this.bosluk(100));
                textWriter.WriteLine(this.bosluk(100));
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(60));
                // Each return row below is 1+8+2+21+3+10+4+11 = 60 characters, far narrower than
                // the stock rows.
                textWriter.WriteLine("---------------------------------------------IADE RAPORU--------------------------------------------");
                textWriter.WriteLine(" M. KOD ve MUSTERI ADI                TARIH   TOPLAM TUTAR  ");
                textWriter.WriteLine("----------------------------------------------------------------------------------------------------");
                // The command still holds its @depoKodu parameter from the stock query, and this
                // text reuses it to limit returns to items in the van depot. Rows are grouped down
                // to item, quantity, unit and BIREBIR, so TOPLAM is a sum per such group. A
                // customer with several returned items gets a pair of lines for each item.
                sqlCeCommand.CommandText = "SELECT S.STOKKODU,S.STOKADI,SH.MIKTAR,SH.BIRIMKODU,SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.GENELTOPLAM) AS TOPLAM,SH.BIREBIR FROM STOKHAR SH, MUSTERI M,ARACSTOK S WHERE S.STOKKODU=SH.STOKKODU AND S.DEPOKODU=@depoKodu AND SH.MUSTERIKODU=M.MUSTERIKODU AND SH.NORMALIADE='IADE' AND SH.TARIH='" + this.dtpTarih.Value.ToString("yyyy-MM-dd") + "' GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH,S.STOKKODU,S.STOKADI,SH.MIKTAR,SH.BIRIMKODU,SH.BIREBIR";
                // Runs through the same command on the still-open connection, so the earlier
                // @depoKodu binding applies.
                sqlCeDataReader = sqlCeCommand.ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    // The first line of each pair holds the customer, the return date and TOPLAM
                    // right-aligned in 11. TOPLAM goes through ToString, not a 0.00 format, so it
                    // shows as many decimals as the stored value carries.
                    textWriter.WriteLine(string.Concat(new string[]
                    {
                        " ",
                        (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
                        "  ",
                        (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(21)).Substring(0, 21),
                        "   ",
                        (string.Format("{0:dd.MM.yyyy}", sqlCeDataReader["TARIH"]) + this.bosluk(10)).Substring(0, 10),
                        "    ",
                        (this.bosluk(11 - sqlCeDataReader["TOPLAM"].ToString().Length) + sqlCeDataReader["TOPLAM"].ToString()).Substring(0, 11)
                    }));
                    // The second line holds the item code cut to 8, then the full name, quantity
                    // and unit, then the literal 1E1: before BIREBIR. Only the code is cut to a
                    // width, so long names make this line longer.
                    textWriter.WriteLine(string.Concat(new string[]
                    {
                        " ",
                        (sqlCeDataReader["STOKKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
                        "  ",
                        sqlCeDataReader["STOKADI"].ToString(),
                        "   ",
                        sqlCeDataReader["MIKTAR"].ToString(),
                        " ",
                        sqlCeDataReader["BIRIMKODU"].ToString(),
                        " 1E1:",
                        sqlCeDataReader["BIREBIR"].ToString()
                    }));
                }
                // Both readers in this section share one connection and one command, and the
                // connection is closed only after the second reader.
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                // Six 100-space lines end the stock branch, before the trailer that every branch
                // shares.
                textWriter.WriteLine(this.bosluk(100));
                textWriter.WriteLine(this.bosluk(100));
                textWriter.WriteLine(this.bosluk(100));
                textWriter.WriteLine(this.bosluk(100));
                textWriter.WriteLine(this.bosluk(100));
                textWriter.WriteLine(this.bosluk(100));
            }
            else
            {
                // Visits are printed in ascending KM order, not by time. The SAAT column shows the
                // visit's end time, BITISSAATI.
                if (tipi == "ZIYARET")
                {
                    // The same header block as the stock branch, except that TARIH and SAAT have
                    // one space after the colon, so those lines are one character shorter.
                    textWriter.WriteLine(this.bosluk(100));
                    textWriter.WriteLine(this.bosluk(78) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                    textWriter.WriteLine(this.bosluk(78) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(4));
                    textWriter.WriteLine(this.bosluk(78) + "PLAS  :  " + frmGiris.plasiyerKodu);
                    textWriter.WriteLine(this.bosluk(43) + "GUN SONU RAPORU" + this.bosluk(42));
                    textWriter.WriteLine(this.bosluk(100));
                    textWriter.WriteLine("--------------------------------------------ZIYARET RAPORU------------------------------------------");
                    textWriter.WriteLine(" MUSTERI KODU ve MUSTERI ADI                               BELGE NO        SAAT            KM.      ");
                    textWriter.WriteLine("----------------------------------------------------------------------------------------------------");
                    // A new connection for the visit branch, closed after its single reader.
                    SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    sqlCeConnection.Open();
                    // The same ZIYARET join and salesperson and date filters as the screen query,
                    // but without ACIKLAMA.
                    string commandText = string.Concat(new string[]
                    {
                        "SELECT Z.MUSTERIKODU, M.UNVAN, (Z.EVRAKSERI+' '+Z.EVRAKSIRA) AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@plasiyerKodu AND Z.TARIH='",
                        string.Format("{0:yyyy-MM-dd}", this.dtpTarih.Value),
                        "' ORDER BY Z.KM ASC"
                    });
                    SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                    sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                    SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                    while (sqlCeDataReader.Read())
                    {
                        // The widths 1+12+4+40+2+12+4+8+8+9 add up to 100 characters, the width of
                        // the blank and rule lines.
                        textWriter.WriteLine(string.Concat(new string[]
                        {
                            " ",
                            (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(12)).Substring(0, 12),
                            "    ",
                            (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(40)).Substring(0, 40),
                            "  ",
                            (sqlCeDataReader["BELGENO"].ToString() + this.bosluk(12)).Substring(0, 12),
                            "    ",
                            (string.Format("{0:HH:mm:ss}", sqlCeDataReader["BITISSAATI"]) + this.bosluk(8)).Substring(0, 8),
                            "        ",
                            (sqlCeDataReader["KM"].ToString() + this.bosluk(9)).Substring(0, 9)
                        }));
                    }
                    textWriter.WriteLine("----------------------------------------------------------------------------------------------------");
                    sqlCeDataReader.Close();
                    sqlCeConnection.Close();
                    // Four 100-space lines end the visit branch.
                    textWriter.WriteLine(this.bosluk(100));
                    textWriter.WriteLine(this.bosluk(100));
                    textWriter.WriteLine(this.bosluk(100));
                    textWriter.WriteLine(this.bosluk(100));
                }
                else
                {
                    // Sales section from STOKHAR, followed by collections with totals per payment
                    // type.
                    if (tipi == "SATIS")
                    {
                        textWriter.WriteLine(this.bosluk(100));
                        textWriter.WriteLine(this.bosluk(78) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                        textWriter.WriteLine(this.bosluk(78) + "SAAT :  " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(4));
                        textWriter.WriteLine(this.bosluk(78) + "PLAS  :  " + frmGiris.plasiyerKodu);
                        textWriter.WriteLine(this.bosluk(43) + "GUN SONU RAPORU" + this.bosluk(42));
                        textWriter.WriteLine(this.bosluk(100));
                        textWriter.WriteLine("--------------------------------------------SATIS RAPORU--------------------------------------------");
                        textWriter.WriteLine(" MUSTERI KODU ve MUSTERI ADI                              [NORMAL/IADE]   ARA TOPLAM    GENEL TOPLAM");
                        textWriter.WriteLine("----------------------------------------------------------------------------------------------------");
                        // One connection serves the sales query and then the collection query,
                        // through one shared command.
                        SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                        sqlCeConnection.Open();
                        // TARIH must equal midnight of the chosen day exactly, unlike the BETWEEN
                        // range used for orders. Only uncancelled FATURA and IRSALIYE lines count.
                        // The grouping includes series and sequence, so each document gives its
                        // own row, split again into normal and return.
                        string commandText = string.Concat(new string[]
                        {
                            "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, SH.NORMALIADE,SH.EVRAKTIPI FROM STOKHAR SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@plasiyerKodu AND SH.TARIH='",
                            string.Format("{0:yyyy-MM-dd 00:00:00}", this.dtpTarih.Value),
                            "' AND SH.IPTAL=0 AND SH.EVRAKTIPI IN('FATURA','IRSALIYE') GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SH.NORMALIADE,SH.EVRAKTIPI,SH.EVRAKTIPI,SH.EVRAKSERI,SH.EVRAKSIRA"
                        });
                        SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                        sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                        SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        // num to num4 collect the NAKIT, KREDIKARTI, CEK and SENET collection
                        // totals. num5 and num6 sum the sub totals and grand totals of the sales
                        // rows.
                        float num = 0f;
                        float num2 = 0f;
                        float num3 = 0f;
                        float num4 = 0f;
                        float num5 = 0f;
                        float num6 = 0f;
                        // With no matching rows, num5 and num6 stay 0 and print as 0.00.
                        while (sqlCeDataReader.Read())
                        {
                            // IADE is followed by two spaces so that it fills the same six
                            // characters as NORMAL.
                            string text3 = "NORMAL";
                            // Any NORMALIADE other than the exact text IADE, including NULL, is
                            // printed and added as NORMAL.
                            if (sqlCeDataReader["NORMALIADE"].ToString() == "IADE")
                            {
                                text3 = "IADE  ";
                            }
                            else
                            {
                                text3 = "NORMAL";
                            }
                            // Left-aligned fields are padded with spaces and then cut to width, so
                            // a 45-character name keeps its first 40. Amounts are right-aligned by
                            // prefixing (width - length) spaces and cutting to width. If the text
                            // is longer than the field, no spaces are added and Substring keeps
                            // the leftmost characters. With width 10, the value 12345678.90 prints
                            // as 12345678.9. The row is 1+12+4+40+1+13+3+10+4+11 = 99 characters.
                            // A NULL sum formats as an empty string and prints as a blank field.
                            textWriter.WriteLine(string.Concat(new string[]
                            {
                                " ",
                                (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(12)).Substring(0, 12),
                                "    ",
                                (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(40)).Substring(0, 40),
                                " ",
                                (text3 + this.bosluk(13)).Substring(0, 13),
                                "   ",
                                (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader["ARATOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["ARATOPLAM"])).Substring(0, 10),
                                "    ",
                                (this.bosluk(11 - string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"])).Substring(0, 11)
                            }));
                            // Return rows subtract from both totals, as in the 60-column,
                            // JoliMark and Argox layouts. A NULL sum makes float.Parse throw
                            // FormatException.
                            float isaret = (text3 == "IADE  ") ? -1f : 1f;
                            // For example, a NORMAL document with TOPLAM 300 and an IADE document
                            // with 120 leave num6 at 180, printed as 180.00.
                            num5 += isaret * float.Parse(sqlCeDataReader["ARATOPLAM"].ToString());
                            num6 += isaret * float.Parse(sqlCeDataReader["TOPLAM"].ToString());
                        }
                        textWriter.WriteLine(this.bosluk(100));
                        // The label ends at column 88 and the value is right-aligned to end at 99,
                        // the right edge of the rows (77 + 11 + 11). GENEL TOPLAM also ends at 99
                        // (75 + 14 + 10). A longer value is not cut and pushes the line wider.
                        textWriter.WriteLine(this.bosluk(77) + "ARA TOPLAM:" + this.bosluk(11 - string.Format("{0:0.00}", num5).Length) + string.Format("{0:0.00}", num5));
                        textWriter.WriteLine(this.bosluk(75) + "GENEL TOPLAM: " + this.bosluk(10 - string.Format("{0:0.00}", num6).Length) + string.Format("{0:0.00}", num6));
                        // The reader closes after the totals are written; the totals come from the
                        // locals, not from the reader.
                        sqlCeDataReader.Close();
                        textWriter.WriteLine(this.bosluk(100));
                        textWriter.WriteLine(this.bosluk(100));
                        // Collection section. Its closing figures are the four ACIKLAMA buckets
                        // summed in the loop below.
                        textWriter.WriteLine("------------------------------------------TAHSILAT RAPORU-------------------------------------------");
                        textWriter.WriteLine(" MUSTERI KODU ve MUSTERI ADI                                    SAAT          TIPI            TUTAR ");
                        textWriter.WriteLine("----------------------------------------------------------------------------------------------------");
                        // This selects the salesperson's TAHSILAT rows on the chosen date with
                        // HAREKETTURU 'A' and GELENMI other than 'E'. Under SQL comparison rules,
                        // a NULL GELENMI fails <>'E', so those rows are skipped. The command still
                        // carries @plasiyerKodu from the sales query, and this text reuses it.
                        sqlCeCommand.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@plasiyerKodu AND CH.TARIH='" + this.dtpTarih.Value.ToString("yyyy-MM-dd") + "'";
                        // Runs on the same open connection after the sales reader has closed.
                        sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        while (sqlCeDataReader.Read())
                        {
                            // The widths 1+12+4+40+7+8+6+8+1+12 make 99 characters. ACIKLAMA is
                            // cut to 8, so KREDIKARTI prints as KREDIKAR, while the bucket test
                            // below still compares the full text.
                            textWriter.WriteLine(string.Concat(new string[]
                            {
                                " ",
                                (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(12)).Substring(0, 12),
                                "    ",
                                (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(40)).Substring(0, 40),
                                "       ",
                                (string.Format("{0:HH:mm:ss}", sqlCeDataReader["KAYITZAMANI"]) + this.bosluk(8)).Substring(0, 8),
                                "      ",
                                (sqlCeDataReader["ACIKLAMA"].ToString() + this.bosluk(8)).Substring(0, 8),
                                " ",
                                (this.bosluk(12 - string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"])).Substring(0, 12)
                            }));
                            // Only the exact ACIKLAMA texts NAKIT, CEK, KREDIKARTI and SENET feed
                            // a bucket. A collection with any other text is printed above but
                            // counted in no bucket, so TOPLAM can be less than the sum of the
                            // printed rows.
                            num += ((sqlCeDataReader["ACIKLAMA"].ToString() == "NAKIT") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            // CEK goes to num3 and KREDIKARTI to num2, so the variable order
                            // differs from the print order NAKIT, KKARTI, CEK, SENET.
                            num3 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "CEK") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num2 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "KREDIKARTI") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num4 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "SENET") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                        }
                        textWriter.WriteLine("----------------------------------------------------------------------------------------------------");
                        // Every label ends at column 89 and every value is right-aligned to column
                        // 99. For example, 82 + "NAKIT: " (7) = 89 and 81 + "KKARTI: " (8) = 89.
                        textWriter.WriteLine(this.bosluk(82) + "NAKIT: " + this.bosluk(10 - string.Format("{0:0.00}", num).Length) + string.Format("{0:0.00}", num));
                        textWriter.WriteLine(this.bosluk(81) + "KKARTI: " + this.bosluk(10 - string.Format("{0:0.00}", num2).Length) + string.Format("{0:0.00}", num2));
                        textWriter.WriteLine(this.bosluk(84) + "CEK: " + this.bosluk(10 - string.Format("{0:0.00}", num3).Length) + string.Format("{0:0.00}", num3));
                        textWriter.WriteLine(this.bosluk(82) + "SENET: " + this.bosluk(10 - string.Format("{0:0.00}", num4).Length) + string.Format("{0:0.00}", num4));
                        // TOPLAM is the sum of the four buckets, not a separate query or a sum of
                        // all printed rows.
                        textWriter.WriteLine(this.bosluk(81) + "TOPLAM: " + this.bosluk(10 - string.Format("{0:0.00}", num + num2 + num3 + num4).Length) + string.Format("{0:0.00}", num + num2 + num3 + num4));
                        // The collection reader and then the connection close before the closing
                        // spacer lines.
                        sqlCeDataReader.Close();
                        sqlCeConnection.Close();
                        // Six 100-space lines end the sales branch.
                        textWriter.WriteLine(this.bosluk(100));
                        textWriter.WriteLine(this.bosluk(100));
                        textWriter.WriteLine(this.bosluk(100));
                        textWriter.WriteLine(this.bosluk(100));
                        textWriter.WriteLine(this.bosluk(100));
                        textWriter.WriteLine(this.bosluk(100));
                    }
                    else
                    {
                        // Order section from SIPARISDETAY, followed by the day's collections.
                        if (tipi == "SIPARIS")
                        {
                            textWriter.WriteLine(this.bosluk(100));
                            textWriter.WriteLine(this.bosluk(78) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                            textWriter.WriteLine(this.bosluk(78) + "SAAT :  " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(4));
                            textWriter.WriteLine(this.bosluk(78) + "PLAS  :  " + frmGiris.plasiyerKodu);
                            textWriter.WriteLine(this.bosluk(43) + "GUN SONU RAPORU" + this.bosluk(42));
                            textWriter.WriteLine(this.bosluk(100));
                            textWriter.WriteLine("-------------------------------------------SIPARIS RAPORU-------------------------------------------");
                            textWriter.WriteLine(" MUSTERI KODU ve MUSTERI ADI                              [NORMAL/IADE]   ARA TOPLAM    GENEL TOPLAM");
                            textWriter.WriteLine("----------------------------------------------------------------------------------------------------");
                            // One connection serves both the order query and the collection query.
                            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                            sqlCeConnection.Open();
                            // The BETWEEN range covers the whole day, but TARIH is in the
                            // grouping, so lines with different timestamps give separate rows for
                            // the same customer. NORMALIADE is the constant NORMAL, so the IADE
                            // branch below is never taken.
                            string commandText = string.Concat(new string[]
                            {
                                "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, 'NORMAL' AS NORMALIADE FROM SIPARISDETAY SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@plasiyerKodu AND SH.TARIH BETWEEN '",
                                string.Format("{0:yyyy-MM-dd 00:00:00}", this.dtpTarih.Value),
                                "' AND '",
                                string.Format("{0:yyyy-MM-dd 23:59:59}", this.dtpTarih.Value),
                                "' AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH"
                            });
                            SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                            sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                            SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                            // num7, num8, num9 and num10 are the NAKIT, KREDIKARTI, CEK and SENET
                            // buckets, and num11 and num12 sum the order sub totals and grand
                            // totals.
                            float num7 = 0f;
                            float num8 = 0f;
                            float num9 = 0f;
                            float num10 = 0f;
                            float num11 = 0f;
                            float num12 = 0f;
                            while (sqlCeDataReader.Read())
                            {
                                string text4 = "NORMAL";
                                if (sqlCeDataReader["NORMALIADE"].ToString() == "IADE")
                                {
                                    text4 = "IADE  ";
                                }
                                else
                                {
                                    text4 = "NORMAL";
                                }
                                // Uses the 99-character row layout of the sales branch, with the
                                // same padding, cutting and right alignment.
                                textWriter.WriteLine(string.Concat(new string[]
                                {
                                    " ",
                                    (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(12)).Substring(0, 12),
                                    "    ",
                                    (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(40)).Substring(0, 40),
                                    " ",
                                    (text4 + this.bosluk(13)).Substring(0, 13),
                                    "   ",
                                    (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader["ARATOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["ARATOPLAM"])).Substring(0, 10),
                                    "    ",
                                    (this.bosluk(11 - string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"])).Substring(0, 11)
                                }));
                                num11 += float.Parse(sqlCeDataReader["ARATOPLAM"].ToString());
                                num12 += float.Parse(sqlCeDataReader["TOPLAM"].ToString());
                            }
                            textWriter.WriteLine(this.bosluk(100));
                            // Same right edge, column 99, as the sales totals.
                            textWriter.WriteLine(this.bosluk(77) + "ARA TOPLAM:" + this.bosluk(11 - string.Format("{0:0.00}", num11).Length) + string.Format("{0:0.00}", num11));
                            textWriter.WriteLine(this.bosluk(75) + "GENEL TOPLAM: " + this.bosluk(10 - string.Format("{0:0.00}", num12).Length) + string.Format("{0:0.00}", num12));
                            sqlCeDataReader.Close();
                            textWriter.WriteLine(this.bosluk(100));
                            textWriter.WriteLine(this.bosluk(100));
                            textWriter.WriteLine("------------------------------------------TAHSILAT RAPORU-------------------------------------------");
                            textWriter.WriteLine(" MUSTERI KODU ve MUSTERI ADI                                    SAAT          TIPI            TUTAR ");
                            textWriter.WriteLine("----------------------------------------------------------------------------------------------------");
                            // Same collection filter as the sales branch, but the date is bound as
                            // @tarih instead of being written into the text.
                            sqlCeCommand.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@plasiyerKodu AND CH.TARIH=@tarih";
                            // After this the command carries two parameters: @plasiyerKodu left
                            // from the order query, and @tarih holding the yyyy-MM-dd text.
                            sqlCeCommand.Parameters.AddWithValue("@tarih", this.dtpTarih.Value.ToString("yyyy-MM-dd"));
                            sqlCeDataReader = sqlCeCommand.ExecuteReader();
                            while (sqlCeDataReader.Read())
                            {
                                // Rows use the 99-character collection layout of the sales branch.
                                textWriter.WriteLine(string.Concat(new string[]
                                {
                                    " ",
                                    (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(12)).Substring(0, 12),
                                    "    ",
                                    (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(40)).Substring(0, 40),
                                    "       ",
                                    (string.Format("{0:HH:mm:ss}", sqlCeDataReader["KAYITZAMANI"]) + this.bosluk(8)).Substring(0, 8),
                                    "      ",
                                    (sqlCeDataReader["ACIKLAMA"].ToString() + this.bosluk(8)).Substring(0, 8),
                                    " ",
                                    (this.bosluk(12 - string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"])).Substring(0, 12)
                                }));
                                // Same bucket rule as the sales branch: only the exact texts
                                // NAKIT, CEK, KREDIKARTI and SENET are counted.
                                num7 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "NAKIT") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                                num9 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "CEK") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                                num8 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "KREDIKARTI") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                                num10 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "SENET") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            }
                            textWriter.WriteLine("----------------------------------------------------------------------------------------------------");
                            // Labels end at column 89 and values at 99, as in the sales branch.
                            textWriter.WriteLine(this.bosluk(82) + "NAKIT: " + this.bosluk(10 - string.Format("{0:0.00}", num7).Length) + string.Format("{0:0.00}", num7));
                            textWriter.WriteLine(this.bosluk(81) + "KKARTI: " + this.bosluk(10 - string.Format("{0:0.00}", num8).Length) + string.Format("{0:0.00}", num8));
                            textWriter.WriteLine(this.bosluk(84) + "CEK: " + this.bosluk(10 - string.Format("{0:0.00}", num9).Length) + string.Format("{0:0.00}", num9));
                            textWriter.WriteLine(this.bosluk(82) + "SENET: " + this.bosluk(10 - string.Format("{0:0.00}", num10).Length) + string.Format("{0:0.00}", num10));
                            // TOPLAM adds the four buckets. For example, NAKIT 100, KKARTI 50, CEK
                            // 0 and SENET 25 give 175.00.
                            textWriter.WriteLine(this.bosluk(81) + "TOPLAM: " + this.bosluk(10 - string.Format("{0:0.00}", num7 + num8 + num9 + num10).Length) + string.Format("{0:0.00}", num7 + num8 + num9 + num10));
                            sqlCeDataReader.Close();
                            sqlCeConnection.Close();
                            // Six 100-space lines end the order branch.
                            textWriter.WriteLine(this.bosluk(100));
                            textWriter.WriteLine(this.bosluk(100));
                            textWriter.WriteLine(this.bosluk(100));
                            textWriter.WriteLine(this.bosluk(100));
                            textWriter.WriteLine(this.bosluk(100));
                            textWriter.WriteLine(this.bosluk(100));
                        }
                    }
                }
            }
            // The 80-column file always ends with five 100-space lines and the word bitti. The
            // other layouts end with blank lines only.
            textWriter.WriteLine(this.bosluk(100));
            textWriter.WriteLine(this.bosluk(100));
            textWriter.WriteLine(this.bosluk(100));
            textWriter.WriteLine(this.bosluk(100));
            textWriter.WriteLine(this.bosluk(100));
            textWriter.WriteLine("bitti");
            // The writer must be closed before clsYazdir reads the file, so that all text is
            // flushed to disk.
            textWriter.Close();
            textWriter = null;
            // A new clsYazdir is made for each print. The path and the frmGiris.blueToothPort2
            // value are its only inputs here.
            clsYazdir clsYazdir = new clsYazdir();
            // The send mode is read from the combo text again. Texts 0 to 2 pass the port, the
            // file and the width 120 to clsYazdir, and 3 uses YazdirCasio with no width. Any other
            // text, including the listed 4, leaves the file written but not sent.
            if (this.cmbYazdirmaTipi.Text == "0")
            {
                clsYazdir.direkYazdir0(frmGiris.blueToothPort2, text2, 120);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "1")
            {
                clsYazdir.direkYazdir1(frmGiris.blueToothPort2, text2, 120);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "2")
            {
                clsYazdir.direkYazdir2(frmGiris.blueToothPort2, text2, 120);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "3")
            {
                // Mode 3 passes the path first and the port second, the reverse of the direkYazdir
                // calls.
                clsYazdir.YazdirCasio(text2, frmGiris.blueToothPort2);
            }
        }
        /// <summary>
        /// Report of about 60 columns for the JoliMark choice, with the same file naming as the
        /// wide layout. There is no SIPARIS branch, so an order listing produces an empty file.
        /// </summary>
        private void evrakYazdirJolimark(string tipi, int yazdirmaTipi)
        {
            // The folder is read from frmGiris on every print, and the file name comes from TIPI
            // as in the wide layout.
            string text = frmGiris.evrakDizin;
            string text2 = text + this.TIPI + ".txt";
            if (!Directory.Exists(text + "\\Sablonlar"))
            {
                Directory.CreateDirectory(text + "\\Sablonlar");
            }
            if (File.Exists(text2))
            {
                File.Delete(text2);
            }
            // Same ANSI encoding and same replacement of the previous file as in the wide layout.
            TextWriter textWriter = new StreamWriter(text2, false, Encoding.Default);
            if (tipi == "STOK")
            {
                // Date and time start at column 42, and the title is centred by 23 + 15 + 22 = 60.
                textWriter.WriteLine(this.bosluk(60));
                // TARIH line: 42 + 8 + 10 = 60 characters. The SAAT line below is 42 + 8 + 5 + 5 =
                // 60.
                textWriter.WriteLine(this.bosluk(42) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                textWriter.WriteLine(this.bosluk(42) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(5));
                // Unlike the wide layout, there is no PLAS line, so the salesperson code is not
                // printed.
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(22));
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine("------------------------STOK RAPORU-------------------------");
                textWriter.WriteLine(" ST KOD  ST ADI                Y.MK     S.MK     K.MK BIRIM ");
                textWriter.WriteLine("------------------------------------------------------------");
                // One connection serves both the van depot query and the return depot query.
                SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                sqlCeConnection.Open();
                // The on-screen stock query without BIREBIR; this layout prints no BIREBIR or
                // IADEMIKTAR column.
                string commandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depoKodu AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                // The first table uses plasiyerCikisDepo, the same depot as the screen list.
                sqlCeCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    // The widths 1+12+1+17+1+8+1+8+1+8+1+6 give 65 characters. A quantity longer
                    // than 8 characters keeps its leftmost 8.
                    textWriter.WriteLine(string.Concat(new string[]
                    {
                        " ",
                        (sqlCeDataReader["STOKKODU"].ToString() + this.bosluk(12)).Substring(0, 12),
                        " ",
                        (sqlCeDataReader["STOKADI"].ToString() + this.bosluk(17)).Substring(0, 17),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["YUKLENEN"].ToString().Length) + sqlCeDataReader["YUKLENEN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["SATILAN"].ToString().Length) + sqlCeDataReader["SATILAN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["KALAN"].ToString().Length) + sqlCeDataReader["KALAN"].ToString()).Substring(0, 8),
                        " ",
                        (sqlCeDataReader["USTBIRIMKODU"].ToString() + this.bosluk(6)).Substring(0, 6)
                    }));
                }
                // The reader closes here; the same command runs again below with a different
                // depot.
                sqlCeDataReader.Close();
                textWriter.WriteLine(this.bosluk(60));
                // The return depot table labels its three quantity columns M.MK, A.MK and T.MK,
                // although the values come from the same YUKLENEN, SATILAN and KALAN aliases.
                textWriter.WriteLine("---------------------IADE STOK RAPORU-----------------------");
                textWriter.WriteLine(" ST KOD  ST ADI                M.MK     A.MK     T.MK BIRIM ");
                textWriter.WriteLine("------------------------------------------------------------");
                // This is the same statement as above, run against the return depot.
                sqlCeCommand.CommandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depoKodu AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                // Clearing first makes the return depot value replace the van depot value instead
                // of being added beside it under the same name.
                sqlCeCommand.Parameters.Clear();
                // plasiyeriadeDepo, or an empty string when it is null, becomes the depot filter.
                sqlCeCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyeriadeDepo ?? "");
                sqlCeDataReader = sqlCeCommand.ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    // Same 65-character row as the van depot table.
                    textWriter.WriteLine(string.Concat(new string[]
                    {
                        " ",
                        (sqlCeDataReader["STOKKODU"].ToString() + this.bosluk(12)).Substring(0, 12),
                        " ",
                        (sqlCeDataReader["STOKADI"].ToString() + this.bosluk(17)).Substring(0, 17),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["YUKLENEN"].ToString().Length) + sqlCeDataReader["YUKLENEN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["SATILAN"].ToString().Length) + sqlCeDataReader["SATILAN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["KALAN"].ToString().Length) + sqlCeDataReader["KALAN"].ToString()).Substring(0, 8),
                        " ",
                        (sqlCeDataReader["USTBIRIMKODU"].ToString() + this.bosluk(6)).Substring(0, 6)
                    }));
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                // Five 60-space lines end the stock branch. This layout has no trailer shared by
                // all branches.
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(60));
            }
            else
            {
                if (tipi == "ZIYARET")
                {
                    // Same 60-character header block as the stock branch.
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(42) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                    textWriter.WriteLine(this.bosluk(42) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(5));
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(22));
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine("------------------------ZIYARET RAPORU----------------------");
                    textWriter.WriteLine(" M.KOD ve MUSTERIADI             BELGENO      SAAT       KM.");
                    textWriter.WriteLine("------------------------------------------------------------");
                    // A new connection for the visit branch, closed after its single reader.
                    SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    sqlCeConnection.Open();
                    // Same visit query and ascending KM order as the wide layout.
                    string commandText = string.Concat(new string[]
                    {
                        "SELECT Z.MUSTERIKODU, M.UNVAN, (Z.EVRAKSERI+' '+Z.EVRAKSIRA) AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@plasiyerKodu AND Z.TARIH='",
                        string.Format("{0:yyyy-MM-dd}", this.dtpTarih.Value),
                        "' ORDER BY Z.KM ASC"
                    });
                    SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                    sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                    SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                    while (sqlCeDataReader.Read())
                    {
                        // The widths 1+8+1+22+1+8+1+8+1+9 make 60 characters. KM is right-aligned
                        // in 9 here, while the wide layout left-aligns it.
                        textWriter.WriteLine(string.Concat(new string[]
                        {
                            " ",
                            (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
                            " ",
                            (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(22)).Substring(0, 22),
                            " ",
                            (sqlCeDataReader["BELGENO"].ToString() + this.bosluk(8)).Substring(0, 8),
                            " ",
                            (string.Format("{0:HH:mm:ss}", sqlCeDataReader["BITISSAATI"]) + this.bosluk(8)).Substring(0, 8),
                            " ",
                            (this.bosluk(9 - sqlCeDataReader["KM"].ToString().Length) + sqlCeDataReader["KM"].ToString()).Substring(0, 9)
                        }));
                    }
                    textWriter.WriteLine("------------------------------------------------------------");
                    sqlCeDataReader.Close();
                    sqlCeConnection.Close();
                    // Four 60-space lines end the visit branch.
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(60));
                }
                else
                {
                    if (tipi == "SATIS")
                    {
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(42) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                        textWriter.WriteLine(this.bosluk(42) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(5));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(22));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine("-----------------------------SATIS RAPORU-----------------------------");
                        textWriter.WriteLine(" M.KOD ve MUSTERIADI                        [N/I]  ARA TOP. GENEL TOP.");
                        textWriter.WriteLine("----------------------------------------------------------------------");
                        // One connection serves the sales, return and collection queries in turn.
                        SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                        sqlCeConnection.Open();
                        // The date is matched by equality and there is no document type filter.
                        // Grouping by customer, date and normal/return gives one row per customer
                        // and kind.
                        string commandText = string.Concat(new string[]
                        {
                            "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, SH.NORMALIADE FROM STOKHAR SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@plasiyerKodu AND SH.TARIH='",
                            string.Format("{0:yyyy-MM-dd}", this.dtpTarih.Value),
                            "' AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SH.NORMALIADE,SH.TARIH"
                        });
                        SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                        sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                        SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        // num, num2, num3 and num4 are the NAKIT, KREDIKARTI, CEK and SENET
                        // buckets; num5 and num6 are the signed sub total and grand total.
                        float num = 0f;
                        float num2 = 0f;
                        float num3 = 0f;
                        float num4 = 0f;
                        float num5 = 0f;
                        float num6 = 0f;
                        while (sqlCeDataReader.Read())
                        {
                            // The flag is a single letter here, N or I, and IADE is tested by
                            // exact text as in the wide layout.
                            string text3 = "N";
                            if (sqlCeDataReader["NORMALIADE"].ToString() == "IADE")
                            {
                                // Return sums are subtracted. A customer with NORMAL 500 and IADE
                                // 80 on the day gives two rows and adds 420 to num6.
                                num5 -= float.Parse(sqlCeDataReader["ARATOPLAM"].ToString());
                                num6 -= float.Parse(sqlCeDataReader["TOPLAM"].ToString());
                                text3 = "I";
                            }
                            else
                            {
                                num5 += float.Parse(sqlCeDataReader["ARATOPLAM"].ToString());
                                num6 += float.Parse(sqlCeDataReader["TOPLAM"].ToString());
                                text3 = "N";
                            }
                            // The widths 1+18+2+22+1+1+1+10+3+11 make 70 characters, matching the
                            // 70-dash rule in the header.
                            textWriter.WriteLine(string.Concat(new string[]
                            {
                                " ",
                                (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(18)).Substring(0, 18),
                                "  ",
                                (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(22)).Substring(0, 22),
                                " ",
                                text3,
                                " ",
                                (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader["ARATOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["ARATOPLAM"])).Substring(0, 10),
                                "   ",
                                (this.bosluk(11 - string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"])).Substring(0, 11)
                            }));
                        }
                        textWriter.WriteLine(this.bosluk(60));
                        // Both totals end at column 60: 37 + 11 + 12 and 35 + 14 + 11.
                        textWriter.WriteLine(this.bosluk(37) + "ARA TOPLAM:" + this.bosluk(12 - string.Format("{0:0.00}", num5).Length) + string.Format("{0:0.00}", num5));
                        textWriter.WriteLine(this.bosluk(35) + "GENEL TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", num6).Length) + string.Format("{0:0.00}", num6));
                        sqlCeDataReader.Close();
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        // The return section lists returns from every salesperson, so it can show
                        // customers who are absent from the sales rows above.
                        textWriter.WriteLine("-------------------------IADE RAPORU------------------------");
                        textWriter.WriteLine(" M. KOD ve MUSTERI ADI             TARIH        TOPLAM TUTAR");
                        textWriter.WriteLine("------------------------------------------------------------");
                        // This covers returns for the date from every salesperson, uncancelled and
                        // summed per customer. The leftover @plasiyerKodu is cleared because this
                        // text uses no parameter.
                        sqlCeCommand.CommandText = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.GENELTOPLAM) AS TOPLAM FROM STOKHAR SH, MUSTERI M WHERE SH.MUSTERIKODU=M.MUSTERIKODU AND SH.NORMALIADE='IADE' AND SH.TARIH='" + this.dtpTarih.Value.ToString("yyyy-MM-dd") + "' AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN,SH.TARIH";
                        sqlCeCommand.Parameters.Clear();
                        sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        while (sqlCeDataReader.Read())
                        {
                            // The date is printed first, and the time part of the same TARIH
                            // follows the total with no gap. The widths 1+18+2+21+3+10+4+11+10
                            // make 80 characters.
                            textWriter.WriteLine(string.Concat(new string[]
                            {
                                " ",
                                (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(18)).Substring(0, 18),
                                "  ",
                                (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(21)).Substring(0, 21),
                                "   ",
                                (string.Format("{0:dd.MM.yyyy}", sqlCeDataReader["TARIH"]) + this.bosluk(10)).Substring(0, 10),
                                "    ",
                                (this.bosluk(11 - sqlCeDataReader["TOPLAM"].ToString().Length) + sqlCeDataReader["TOPLAM"].ToString()).Substring(0, 11),
                                (string.Format("{0:HH:mm:ss}", sqlCeDataReader["TARIH"]) + this.bosluk(10)).Substring(0, 10)
                            }));
                        }
                        sqlCeDataReader.Close();
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine("----------------------TAHSILAT RAPORU-----------------------");
                        textWriter.WriteLine(" M.KOD ve MUSTERIADI              SAAT    TIPI       TUTAR  ");
                        textWriter.WriteLine("------------------------------------------------------------");
                        // Same collection filter as the wide layout, with the date written into
                        // the text.
                        sqlCeCommand.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@plasiyerKodu AND CH.TARIH='" + this.dtpTarih.Value.ToString("yyyy-MM-dd") + "'";
                        // The parameters were cleared for the return query, so @plasiyerKodu has
                        // to be added again here.
                        sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                        sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        while (sqlCeDataReader.Read())
                        {
                            // The widths 1+8+1+19+1+10+1+8+1+10 make 60 characters. The time field
                            // is 10 wide for an 8-character HH:mm:ss value.
                            textWriter.WriteLine(string.Concat(new string[]
                            {
                                " ",
                                (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
                                " ",
                                (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(19)).Substring(0, 19),
                                " ",
                                (string.Format("{0:HH:mm:ss}", sqlCeDataReader["KAYITZAMANI"]) + this.bosluk(10)).Substring(0, 10),
                                " ",
                                (sqlCeDataReader["ACIKLAMA"].ToString() + this.bosluk(8)).Substring(0, 8),
                                " ",
                                (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"])).Substring(0, 10)
                            }));
                            // NAKIT, CEK, KREDIKARTI and SENET feed num, num3, num2 and num4 in
                            // that order.
                            num += ((sqlCeDataReader["ACIKLAMA"].ToString() == "NAKIT") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num3 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "CEK") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num2 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "KREDIKARTI") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num4 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "SENET") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                        }
                        textWriter.WriteLine("------------------------------------------------------------");
                        // Each label ends at column 49 and each value is right-aligned to column
                        // 60: 42 + 7 + 11, 41 + 8 + 11 and 44 + 5 + 11.
                        textWriter.WriteLine(this.bosluk(42) + "NAKIT: " + this.bosluk(11 - string.Format("{0:0.00}", num).Length) + string.Format("{0:0.00}", num));
                        textWriter.WriteLine(this.bosluk(41) + "KKARTI: " + this.bosluk(11 - string.Format("{0:0.00}", num2).Length) + string.Format("{0:0.00}", num2));
                        textWriter.WriteLine(this.bosluk(44) + "CEK: " + this.bosluk(11 - string.Format("{0:0.00}", num3).Length) + string.Format("{0:0.00}", num3));
                        textWriter.WriteLine(this.bosluk(42) + "SENET: " + this.bosluk(11 - string.Format("{0:0.00}", num4).Length) + string.Format("{0:0.00}", num4));
                        textWriter.WriteLine(this.bosluk(41) + "TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", num + num2 + num3 + num4).Length) + string.Format("{0:0.00}", num + num2 + num3 + num4));
                        // The reader and the connection close before the six closing 60-space
                        // lines.
                        sqlCeDataReader.Close();
                        sqlCeConnection.Close();
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                    }
                }
            }
            textWriter.Close();
            // A new clsYazdir on each print, as in the other layouts.
            clsYazdir clsYazdir = new clsYazdir();
            // Modes 0 and 1 send with width 60, mode 2 with 80, and 3 uses YazdirCasio. Any other
            // text leaves the file unsent.
            if (this.cmbYazdirmaTipi.Text == "0")
            {
                clsYazdir.direkYazdir0(frmGiris.blueToothPort2, text2, 60);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "1")
            {
                clsYazdir.direkYazdir1(frmGiris.blueToothPort2, text2, 60);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "2")
            {
                clsYazdir.direkYazdir2(frmGiris.blueToothPort2, text2, 80);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "3")
            {
                clsYazdir.YazdirCasio(text2, frmGiris.blueToothPort2);
            }
        }

        /// <summary>
        /// Report of 60 columns for the ADP choice. It has the JoliMark structure, but the stock
        /// code is cut to 7 and sales are counted per document. There is no SIPARIS branch, so an
        /// order listing produces an empty file.
        /// </summary>
        private void evrakYazdir60Kolon(string tipi, int yazdirmaTipi)
        {
            // All four layouts write the same TIPI.txt in the same folder, so a print in one
            // layout replaces the file that another layout wrote for the same kind.
            string text = frmGiris.evrakDizin;
            string text2 = text + this.TIPI + ".txt";
            if (!Directory.Exists(text + "\\Sablonlar"))
            {
                Directory.CreateDirectory(text + "\\Sablonlar");
            }
            if (File.Exists(text2))
            {
                File.Delete(text2);
            }
            TextWriter textWriter = new StreamWriter(text2, false, Encoding.Default);
            if (tipi == "STOK")
            {
                // Header block: a 60-space line, TARIH and SAAT ending at column 60, and the
                // centred title. As in the JoliMark layout, there is no PLAS line.
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(42) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                textWriter.WriteLine(this.bosluk(42) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(5));
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(22));
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine("------------------------STOK RAPORU-------------------------");
                textWriter.WriteLine(" ST KOD  ST ADI                Y.MK     S.MK     K.MK BIRIM ");
                textWriter.WriteLine("------------------------------------------------------------");
                // One connection serves both the van depot query and the return depot query.
                SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                sqlCeConnection.Open();
                // The same stock query as the JoliMark layout, so BIREBIR and IADEMIKTAR are not
                // printed.
                string commandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depoKodu AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                sqlCeCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    // The widths 1+7+1+17+1+8+1+8+1+8+1+6 come to exactly 60 characters.
                    textWriter.WriteLine(string.Concat(new string[]
                    {
                        " ",
                        (sqlCeDataReader["STOKKODU"].ToString() + this.bosluk(7)).Substring(0, 7),
                        " ",
                        (sqlCeDataReader["STOKADI"].ToString() + this.bosluk(17)).Substring(0, 17),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["YUKLENEN"].ToString().Length) + sqlCeDataReader["YUKLENEN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["SATILAN"].ToString().Length) + sqlCeDataReader["SATILAN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["KALAN"].ToString().Length) + sqlCeDataReader["KALAN"].ToString()).Substring(0, 8),
                        " ",
                        (sqlCeDataReader["USTBIRIMKODU"].ToString() + this.bosluk(6)).Substring(0, 6)
                    }));
                }
                sqlCeDataReader.Close();
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine("---------------------IADE STOK RAPORU-----------------------");
                textWriter.WriteLine(" ST KOD  ST ADI                M.MK     A.MK     T.MK BIRIM ");
                textWriter.WriteLine("------------------------------------------------------------");
                // The text is set again unchanged; only the depot parameter differs for the second
                // table.
                sqlCeCommand.CommandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depoKodu AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                // This clears the van depot value so that the return depot is bound in its place.
                sqlCeCommand.Parameters.Clear();
                // Binds plasiyeriadeDepo, or an empty string when it is null.
                sqlCeCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyeriadeDepo ?? "");
                sqlCeDataReader = sqlCeCommand.ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    // Same 60-character row as the van depot table, with the stock code cut to 7.
                    textWriter.WriteLine(string.Concat(new string[]
                    {
                        " ",
                        (sqlCeDataReader["STOKKODU"].ToString() + this.bosluk(7)).Substring(0, 7),
                        " ",
                        (sqlCeDataReader["STOKADI"].ToString() + this.bosluk(17)).Substring(0, 17),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["YUKLENEN"].ToString().Length) + sqlCeDataReader["YUKLENEN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["SATILAN"].ToString().Length) + sqlCeDataReader["SATILAN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["KALAN"].ToString().Length) + sqlCeDataReader["KALAN"].ToString()).Substring(0, 8),
                        " ",
                        (sqlCeDataReader["USTBIRIMKODU"].ToString() + this.bosluk(6)).Substring(0, 6)
                    }));
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                // Five 60-space lines end the stock branch.
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(60));
                textWriter.WriteLine(this.bosluk(60));
            }
            else
            {
                if (tipi == "ZIYARET")
                {
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(42) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                    textWriter.WriteLine(this.bosluk(42) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(5));
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(22));
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine("------------------------ZIYARET RAPORU----------------------");
                    textWriter.WriteLine(" M.KOD ve MUSTERIADI             BELGENO      SAAT       KM.");
                    textWriter.WriteLine("------------------------------------------------------------");
                    // A new connection for the visit branch, closed after its single reader.
                    SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    sqlCeConnection.Open();
                    // Same visit query and ascending KM order as the other layouts.
                    string commandText = string.Concat(new string[]
                    {
                        "SELECT Z.MUSTERIKODU, M.UNVAN, (Z.EVRAKSERI+' '+Z.EVRAKSIRA) AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@plasiyerKodu AND Z.TARIH='",
                        string.Format("{0:yyyy-MM-dd}", this.dtpTarih.Value),
                        "' ORDER BY Z.KM ASC"
                    });
                    SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                    sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                    SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                    while (sqlCeDataReader.Read())
                    {
                        // The widths 1+8+1+22+1+8+1+8+1+9 make 60 characters. A document number
                        // longer than 8 characters is cut.
                        textWriter.WriteLine(string.Concat(new string[]
                        {
                            " ",
                            (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
                            " ",
                            (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(22)).Substring(0, 22),
                            " ",
                            (sqlCeDataReader["BELGENO"].ToString() + this.bosluk(8)).Substring(0, 8),
                            " ",
                            (string.Format("{0:HH:mm:ss}", sqlCeDataReader["BITISSAATI"]) + this.bosluk(8)).Substring(0, 8),
                            " ",
                            (this.bosluk(9 - sqlCeDataReader["KM"].ToString().Length) + sqlCeDataReader["KM"].ToString()).Substring(0, 9)
                        }));
                    }
                    textWriter.WriteLine("------------------------------------------------------------");
                    sqlCeDataReader.Close();
                    sqlCeConnection.Close();
                    // Four 60-space lines end the visit branch.
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(60));
                }
                else
                {
                    if (tipi == "SATIS")
                    {
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(42) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                        textWriter.WriteLine(this.bosluk(42) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(5));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(22));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine("------------------------SATIS RAPORU------------------------");
                        textWriter.WriteLine(" tıpı ve MUSTERIADI              [N/I]  ARA TOP. GENEL TOP.");
                        textWriter.WriteLine("------------------------------------------------------------");
                        // One connection serves the sales, return and collection queries in turn.
                        SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                        sqlCeConnection.Open();
                        // This is the same query as the wide layout: TARIH equal to midnight,
                        // FATURA and IRSALIYE only, and one row per document and kind.
                        string commandText = string.Concat(new string[]
                        {
                            "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, SH.NORMALIADE,SH.EVRAKTIPI FROM STOKHAR SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@plasiyerKodu AND SH.TARIH='",
                            string.Format("{0:yyyy-MM-dd 00:00:00}", this.dtpTarih.Value),
                            "' AND SH.IPTAL=0 AND SH.EVRAKTIPI IN('FATURA','IRSALIYE') GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SH.NORMALIADE,SH.EVRAKTIPI,SH.EVRAKTIPI,SH.EVRAKSERI,SH.EVRAKSIRA"
                        });
                        SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                        sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                        SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        // num to num4 hold the collection buckets and num5 and num6 the signed
                        // sales totals, as in the JoliMark layout.
                        float num = 0f;
                        float num2 = 0f;
                        float num3 = 0f;
                        float num4 = 0f;
                        float num5 = 0f;
                        float num6 = 0f;
                        while (sqlCeDataReader.Read())
                        {
                            // Returns subtract from both totals here.
                            string text3 = "N";
                            // Only the exact text IADE counts as a return; NULL or any other text
                            // prints N and is added.
                            if (sqlCeDataReader["NORMALIADE"].ToString() == "IADE")
                            {
                                // For example, a normal invoice of 200 followed by an IADE one of
                                // 60 leaves num6 at 140, printed as 140.00.
                                num5 -= float.Parse(sqlCeDataReader["ARATOPLAM"].ToString());
                                num6 -= float.Parse(sqlCeDataReader["TOPLAM"].ToString());
                                text3 = "I";
                            }
                            else
                            {
                                num5 += float.Parse(sqlCeDataReader["ARATOPLAM"].ToString());
                                num6 += float.Parse(sqlCeDataReader["TOPLAM"].ToString());
                                text3 = "N";
                            }
                            // The first column carries EVRAKTIPI cut to 8, not the customer code.
                            // The widths 1+8+2+22+1+1+1+10+3+11 make 60 characters.
                            textWriter.WriteLine(string.Concat(new string[]
                            {
                                " ",
                                (sqlCeDataReader["EVRAKTIPI"].ToString() + this.bosluk(8)).Substring(0, 8),
                                "  ",
                                (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(22)).Substring(0, 22),
                                " ",
                                text3,
                                " ",
                                (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader["ARATOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["ARATOPLAM"])).Substring(0, 10),
                                "   ",
                                (this.bosluk(11 - string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"])).Substring(0, 11)
                            }));
                        }
                        textWriter.WriteLine(this.bosluk(60));
                        // Both totals end at column 60: 37 + 11 + 12 and 35 + 14 + 11.
                        textWriter.WriteLine(this.bosluk(37) + "ARA TOPLAM:" + this.bosluk(12 - string.Format("{0:0.00}", num5).Length) + string.Format("{0:0.00}", num5));
                        textWriter.WriteLine(this.bosluk(35) + "GENEL TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", num6).Length) + string.Format("{0:0.00}", num6));
                        sqlCeDataReader.Close();
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        // Unlike the JoliMark return rows, no time is appended after the total, so
                        // each row stays at 60 characters.
                        textWriter.WriteLine("-------------------------IADE RAPORU------------------------");
                        textWriter.WriteLine(" M. KOD ve MUSTERI ADI             TARIH        TOPLAM TUTAR");
                        textWriter.WriteLine("------------------------------------------------------------");
                        // This covers every salesperson's uncancelled returns for the date, summed
                        // per customer. The parameters are cleared because this text needs none.
                        sqlCeCommand.CommandText = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.GENELTOPLAM) AS TOPLAM FROM STOKHAR SH, MUSTERI M WHERE SH.MUSTERIKODU=M.MUSTERIKODU AND SH.NORMALIADE='IADE' AND SH.TARIH='" + this.dtpTarih.Value.ToString("yyyy-MM-dd") + "' AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH";
                        sqlCeCommand.Parameters.Clear();
                        sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        while (sqlCeDataReader.Read())
                        {
                            // The widths 1+8+2+21+3+10+4+11 make 60 characters. TOPLAM uses
                            // ToString, so its decimals follow the stored value.
                            textWriter.WriteLine(string.Concat(new string[]
                            {
                                " ",
                                (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
                                "  ",
                                (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(21)).Substring(0, 21),
                                "   ",
                                (string.Format("{0:dd.MM.yyyy}", sqlCeDataReader["TARIH"]) + this.bosluk(10)).Substring(0, 10),
                                "    ",
                                (this.bosluk(11 - sqlCeDataReader["TOPLAM"].ToString().Length) + sqlCeDataReader["TOPLAM"].ToString()).Substring(0, 11)
                            }));
                        }
                        sqlCeDataReader.Close();
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine("----------------------TAHSILAT RAPORU-----------------------");
                        textWriter.WriteLine(" M.KOD ve MUSTERIADI              SAAT    TIPI       TUTAR  ");
                        textWriter.WriteLine("------------------------------------------------------------");
                        // Same collection query as the JoliMark layout, with the date written into
                        // the text.
                        sqlCeCommand.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@plasiyerKodu AND CH.TARIH='" + this.dtpTarih.Value.ToString("yyyy-MM-dd") + "'";
                        // The parameter is added again after the clear above.
                        sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                        sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        while (sqlCeDataReader.Read())
                        {
                            // Rows use the 60-character collection layout of the JoliMark layout:
                            // 1+8+1+19+1+10+1+8+1+10.
                            textWriter.WriteLine(string.Concat(new string[]
                            {
                                " ",
                                (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8),
                                " ",
                                (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(19)).Substring(0, 19),
                                " ",
                                (string.Format("{0:HH:mm:ss}", sqlCeDataReader["KAYITZAMANI"]) + this.bosluk(10)).Substring(0, 10),
                                " ",
                                (sqlCeDataReader["ACIKLAMA"].ToString() + this.bosluk(8)).Substring(0, 8),
                                " ",
                                (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"])).Substring(0, 10)
                            }));
                            // Same bucket order as the other layouts: num for NAKIT, num2 for
                            // KREDIKARTI, num3 for CEK and num4 for SENET.
                            num += ((sqlCeDataReader["ACIKLAMA"].ToString() == "NAKIT") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num3 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "CEK") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num2 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "KREDIKARTI") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num4 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "SENET") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                        }
                        textWriter.WriteLine("------------------------------------------------------------");
                        // Labels end at column 49 and values at 60, the same positions as the
                        // JoliMark totals.
                        textWriter.WriteLine(this.bosluk(42) + "NAKIT: " + this.bosluk(11 - string.Format("{0:0.00}", num).Length) + string.Format("{0:0.00}", num));
                        textWriter.WriteLine(this.bosluk(41) + "KKARTI: " + this.bosluk(11 - string.Format("{0:0.00}", num2).Length) + string.Format("{0:0.00}", num2));
                        textWriter.WriteLine(this.bosluk(44) + "CEK: " + this.bosluk(11 - string.Format("{0:0.00}", num3).Length) + string.Format("{0:0.00}", num3));
                        textWriter.WriteLine(this.bosluk(42) + "SENET: " + this.bosluk(11 - string.Format("{0:0.00}", num4).Length) + string.Format("{0:0.00}", num4));
                        textWriter.WriteLine(this.bosluk(41) + "TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", num + num2 + num3 + num4).Length) + string.Format("{0:0.00}", num + num2 + num3 + num4));
                        sqlCeDataReader.Close();
                        sqlCeConnection.Close();
                        // Six 60-space lines end the sales branch.
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                        textWriter.WriteLine(this.bosluk(60));
                    }
                }
            }
            textWriter.Close();
            clsYazdir clsYazdir = new clsYazdir();
            // Modes 0 to 2 all send with width 60, and 3 uses YazdirCasio.
            if (this.cmbYazdirmaTipi.Text == "0")
            {
                clsYazdir.direkYazdir0(frmGiris.blueToothPort2, text2, 60);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "1")
            {
                clsYazdir.direkYazdir1(frmGiris.blueToothPort2, text2, 60);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "2")
            {
                clsYazdir.direkYazdir2(frmGiris.blueToothPort2, text2, 60);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "3")
            {
                // Mode 3 passes the path before the port, the reverse of the three direkYazdir
                // calls.
                clsYazdir.YazdirCasio(text2, frmGiris.blueToothPort2);
            }
        }

        /// <summary>
        /// Narrow 47-character report for the Argox choice. Most records take two lines, with names
        /// on the first and figures on the second. There is no SIPARIS branch, so an order listing
        /// produces an empty file.
        /// </summary>
        private void evrakYazdirArgox(string tipi, int yazdirmaTipi)
        {
            // Same folder and TIPI.txt file name as the other layouts.
            string text = frmGiris.evrakDizin;
            string text2 = text + this.TIPI + ".txt";
            if (!Directory.Exists(text + "\\Sablonlar"))
            {
                Directory.CreateDirectory(text + "\\Sablonlar");
            }
            if (File.Exists(text2))
            {
                File.Delete(text2);
            }
            TextWriter textWriter = new StreamWriter(text2, false, Encoding.Default);
            if (tipi == "STOK")
            {
                // Most spacer lines in this layout are 47 spaces wide, the width of its rules and
                // name lines.
                textWriter.WriteLine(this.bosluk(47));
                // TARIH line: 23 + 8 + 10 = 41 characters. The SAAT line below is 23 + 8 + 5 + 5 =
                // 41.
                textWriter.WriteLine(this.bosluk(23) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                textWriter.WriteLine(this.bosluk(23) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(5));
                textWriter.WriteLine(this.bosluk(47));
                // The title line is 23 + 15 + 9 = 47 characters, so the title ends near the right
                // edge instead of being centred.
                textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(9));
                textWriter.WriteLine(this.bosluk(47));
                textWriter.WriteLine("------------------STOK RAPORU------------------");
                textWriter.WriteLine(" ST KOD  ST ADI   Y.MK     S.MK     K.MK BIRIM ");
                textWriter.WriteLine("-----------------------------------------------");
                // One connection serves both the van depot query and the return depot query.
                SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                sqlCeConnection.Open();
                // Same stock query as the 60-column layout.
                string commandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depoKodu AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                sqlCeCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    // The first line is 1+7+1+38 = 47 characters. The next line holds the three
                    // quantities, right-aligned in 8, and the unit in 6.
                    textWriter.WriteLine(" " + (sqlCeDataReader["STOKKODU"].ToString() + this.bosluk(7)).Substring(0, 7) + " " + (sqlCeDataReader["STOKADI"].ToString() + this.bosluk(38)).Substring(0, 38));
                    // The figures line is 1+8+1+8+1+8+1+6 = 34 characters, with the quantities
                    // right-aligned in 8.
                    textWriter.WriteLine(string.Concat(new string[]
                    {
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["YUKLENEN"].ToString().Length) + sqlCeDataReader["YUKLENEN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["SATILAN"].ToString().Length) + sqlCeDataReader["SATILAN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["KALAN"].ToString().Length) + sqlCeDataReader["KALAN"].ToString()).Substring(0, 8),
                        " ",
                        (sqlCeDataReader["USTBIRIMKODU"].ToString() + this.bosluk(6)).Substring(0, 6)
                    }));
                }
                sqlCeDataReader.Close();
                textWriter.WriteLine(this.bosluk(47));
                textWriter.WriteLine("---------------IADE STOK RAPORU-----------------");
                textWriter.WriteLine(" ST KOD  ST ADI    M.MK     A.MK     T.MK BIRIM ");
                textWriter.WriteLine("------------------------------------------------");
                sqlCeCommand.CommandText = "SELECT STOKKODU, STOKADI, YUKLENENMIKTAR AS YUKLENEN, (YUKLENENMIKTAR-MIKTAR) AS SATILAN, MIKTAR AS KALAN, USTBIRIMKODU FROM ARACSTOK WHERE DEPOKODU=@depoKodu AND NOT (YUKLENENMIKTAR=0 AND MIKTAR=0) AND STOKKODU<>'0'";
                // This clears the van depot value so that the return depot is bound in its place.
                sqlCeCommand.Parameters.Clear();
                // Binds plasiyeriadeDepo in place of the van depot after the clear above.
                sqlCeCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyeriadeDepo ?? "");
                sqlCeDataReader = sqlCeCommand.ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    // Each return depot line again takes two printed lines: code and name, then
                    // the figures.
                    textWriter.WriteLine(" " + (sqlCeDataReader["STOKKODU"].ToString() + this.bosluk(7)).Substring(0, 7) + " " + (sqlCeDataReader["STOKADI"].ToString() + this.bosluk(38)).Substring(0, 38));
                    textWriter.WriteLine(string.Concat(new string[]
                    {
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["YUKLENEN"].ToString().Length) + sqlCeDataReader["YUKLENEN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["SATILAN"].ToString().Length) + sqlCeDataReader["SATILAN"].ToString()).Substring(0, 8),
                        " ",
                        (this.bosluk(8 - sqlCeDataReader["KALAN"].ToString().Length) + sqlCeDataReader["KALAN"].ToString()).Substring(0, 8),
                        " ",
                        (sqlCeDataReader["USTBIRIMKODU"].ToString() + this.bosluk(6)).Substring(0, 6)
                    }));
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                // Five 47-space lines end the stock branch.
                textWriter.WriteLine(this.bosluk(47));
                textWriter.WriteLine(this.bosluk(47));
                textWriter.WriteLine(this.bosluk(47));
                textWriter.WriteLine(this.bosluk(47));
                textWriter.WriteLine(this.bosluk(47));
            }
            else
            {
                if (tipi == "ZIYARET")
                {
                    textWriter.WriteLine(this.bosluk(47));
                    textWriter.WriteLine(this.bosluk(23) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                    textWriter.WriteLine(this.bosluk(23) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(5));
                    // These spacer lines are only 23 spaces, where the other branches of this
                    // layout use 47.
                    textWriter.WriteLine(this.bosluk(23));
                    textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(9));
                    textWriter.WriteLine(this.bosluk(23));
                    textWriter.WriteLine("------------------ZIYARET RAPORU---------------");
                    textWriter.WriteLine(" M.KOD ve UNVAN     BELGENO      SAAT       KM.");
                    textWriter.WriteLine("-----------------------------------------------");
                    // A new connection for the visit branch, closed after its single reader.
                    SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                    sqlCeConnection.Open();
                    // Same visit query and ascending KM order as the other layouts.
                    string commandText = string.Concat(new string[]
                    {
                        "SELECT Z.MUSTERIKODU, M.UNVAN, (Z.EVRAKSERI+' '+Z.EVRAKSIRA) AS BELGENO, Z.BASLANGICSAATI, Z.BITISSAATI, Z.KM FROM ZIYARET Z, MUSTERI M WHERE M.MUSTERIKODU=Z.MUSTERIKODU AND Z.PLASIYERKODU=@plasiyerKodu AND Z.TARIH='",
                        string.Format("{0:yyyy-MM-dd}", this.dtpTarih.Value),
                        "' ORDER BY Z.KM ASC"
                    });
                    SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                    sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                    SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                    while (sqlCeDataReader.Read())
                    {
                        // The customer line is 1+8+1+37 = 47 characters. The document number, end
                        // time and KM follow on the next line.
                        textWriter.WriteLine(" " + (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8) + " " + (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(37)).Substring(0, 37));
                        // The second line is 1+8+1+8+1+9 = 28 characters: document number, end
                        // time and right-aligned KM.
                        textWriter.WriteLine(string.Concat(new string[]
                        {
                            " ",
                            (sqlCeDataReader["BELGENO"].ToString() + this.bosluk(8)).Substring(0, 8),
                            " ",
                            (string.Format("{0:HH:mm:ss}", sqlCeDataReader["BITISSAATI"]) + this.bosluk(8)).Substring(0, 8),
                            " ",
                            (this.bosluk(9 - sqlCeDataReader["KM"].ToString().Length) + sqlCeDataReader["KM"].ToString()).Substring(0, 9)
                        }));
                    }
                    textWriter.WriteLine("------------------------------------------------------------");
                    sqlCeDataReader.Close();
                    sqlCeConnection.Close();
                    // These closing spacer lines use 60 spaces, wider than the 47 used in the
                    // other branches of this layout.
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(60));
                    textWriter.WriteLine(this.bosluk(60));
                }
                else
                {
                    if (tipi == "SATIS")
                    {
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(23) + "TARIH : " + string.Format("{0:dd.MM.yyyy}", DateTime.Today));
                        textWriter.WriteLine(this.bosluk(23) + "SAAT  : " + string.Format("{0:HH:mm}", DateTime.Now) + this.bosluk(5));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(23) + "GUN SONU RAPORU" + this.bosluk(9));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine("------------------SATIS RAPORU-----------------");
                        textWriter.WriteLine(" M.KOD ve UNVAN      [N/I]  ARA TOP. GENEL TOP.");
                        textWriter.WriteLine("-----------------------------------------------");
                        // One connection serves the sales, return and collection queries in turn.
                        SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                        sqlCeConnection.Open();
                        // The date is matched by equality and there is no document type filter.
                        // Each row covers one customer and one normal/return kind.
                        string commandText = string.Concat(new string[]
                        {
                            "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.ARATOPLAM) AS ARATOPLAM, SUM(SH.GENELTOPLAM) AS TOPLAM, SH.NORMALIADE FROM STOKHAR SH, MUSTERI M WHERE M.MUSTERIKODU=SH.MUSTERIKODU AND SH.PLASIYERKODU=@plasiyerKodu AND SH.TARIH='",
                            string.Format("{0:yyyy-MM-dd}", this.dtpTarih.Value),
                            "' AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SH.NORMALIADE"
                        });
                        SqlCeCommand sqlCeCommand = new SqlCeCommand(commandText, sqlCeConnection);
                        sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                        SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        // num to num4 are the NAKIT, KREDIKARTI, CEK and SENET buckets, and num5
                        // and num6 are the signed sales totals.
                        float num = 0f;
                        float num2 = 0f;
                        float num3 = 0f;
                        float num4 = 0f;
                        float num5 = 0f;
                        float num6 = 0f;
                        while (sqlCeDataReader.Read())
                        {
                            string text3 = "N";
                            // Returns subtract from both totals.
                            if (sqlCeDataReader["NORMALIADE"].ToString() == "IADE")
                            {
                                // For example, a customer with a NORMAL ARATOPLAM of 90 and an
                                // IADE of 15 raises num5 by 75 in total.
                                num5 -= float.Parse(sqlCeDataReader["ARATOPLAM"].ToString());
                                num6 -= float.Parse(sqlCeDataReader["TOPLAM"].ToString());
                                text3 = "I";
                            }
                            else
                            {
                                num5 += float.Parse(sqlCeDataReader["ARATOPLAM"].ToString());
                                num6 += float.Parse(sqlCeDataReader["TOPLAM"].ToString());
                                text3 = "N";
                            }
                            // The name line is 1+8+2+37 = 48 characters. The N/I flag and both
                            // amounts go on the following line.
                            textWriter.WriteLine(" " + (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8) + "  " + (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(37)).Substring(0, 37));
                            // The figures line is 1+1+1+10+3+11 = 27 characters: flag, sub total
                            // and grand total.
                            textWriter.WriteLine(string.Concat(new string[]
                            {
                                " ",
                                text3,
                                " ",
                                (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader["ARATOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["ARATOPLAM"])).Substring(0, 10),
                                "   ",
                                (this.bosluk(11 - string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"])).Substring(0, 11)
                            }));
                        }
                        textWriter.WriteLine(this.bosluk(47));
                        // The ARA TOPLAM value ends at 23 + 11 + 12 = 46. The GENEL TOPLAM value
                        // below ends at 23 + 13 + 11 = 47.
                        textWriter.WriteLine(this.bosluk(23) + "ARA TOPLAM:" + this.bosluk(12 - string.Format("{0:0.00}", num5).Length) + string.Format("{0:0.00}", num5));
                        textWriter.WriteLine(this.bosluk(23) + "GENEL TOPLAM:" + this.bosluk(11 - string.Format("{0:0.00}", num6).Length) + string.Format("{0:0.00}", num6));
                        sqlCeDataReader.Close();
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine("-------------------IADE RAPORU-----------------");
                        textWriter.WriteLine(" M. KOD ve UNVAN      TARIH        TOPLAM TUTAR");
                        textWriter.WriteLine("-----------------------------------------------");
                        // This covers every salesperson's uncancelled returns for the date, summed
                        // per customer, and needs no parameter.
                        sqlCeCommand.CommandText = "SELECT SH.MUSTERIKODU, M.UNVAN, SH.TARIH, SUM(SH.GENELTOPLAM) AS TOPLAM FROM STOKHAR SH, MUSTERI M WHERE SH.MUSTERIKODU=M.MUSTERIKODU AND SH.NORMALIADE='IADE' AND SH.TARIH='" + this.dtpTarih.Value.ToString("yyyy-MM-dd") + "' AND SH.IPTAL=0 GROUP BY SH.MUSTERIKODU, M.UNVAN, SH.TARIH";
                        sqlCeCommand.Parameters.Clear();
                        sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        while (sqlCeDataReader.Read())
                        {
                            // Each return takes two lines: code and name first, then the date and
                            // the right-aligned total.
                            textWriter.WriteLine(" " + (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8) + "  " + (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(37)).Substring(0, 37));
                            // This line is 1+10+4+11 = 26 characters. TOPLAM goes through
                            // ToString, so its decimals follow the stored value.
                            textWriter.WriteLine(" " + (string.Format("{0:dd.MM.yyyy}", sqlCeDataReader["TARIH"]) + this.bosluk(10)).Substring(0, 10) + "    " + (this.bosluk(11 - sqlCeDataReader["TOPLAM"].ToString().Length) + sqlCeDataReader["TOPLAM"].ToString()).Substring(0, 11));
                        }
                        sqlCeDataReader.Close();
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine("----------------TAHSILAT RAPORU----------------");
                        textWriter.WriteLine(" M.KOD ve UNVAN      SAAT    TIPI       TUTAR  ");
                        textWriter.WriteLine("-----------------------------------------------");
                        // Same collection filter as the other layouts, with the date written into
                        // the text.
                        sqlCeCommand.CommandText = "SELECT CH.MUSTERIKODU, M.UNVAN, CH.ACIKLAMA,CH.ALACAK AS TOPLAM,CH.KAYITZAMANI FROM CARIHAREKETLER CH, MUSTERI M WHERE CH.MUSTERIKODU=M.MUSTERIKODU AND CH.GELENMI<>'E' AND EVRAKTIPI='TAHSILAT' AND CH.HAREKETTURU='A' AND CH.PLASIYERKODU=@plasiyerKodu AND CH.TARIH='" + this.dtpTarih.Value.ToString("yyyy-MM-dd") + "'";
                        // The parameter is added again after the clear for the return query.
                        sqlCeCommand.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                        sqlCeDataReader = sqlCeCommand.ExecuteReader();
                        while (sqlCeDataReader.Read())
                        {
                            // Collection entries also take two lines: code and name, then time,
                            // ACIKLAMA cut to 8 and the amount.
                            textWriter.WriteLine(" " + (sqlCeDataReader["MUSTERIKODU"].ToString() + this.bosluk(8)).Substring(0, 8) + " " + (sqlCeDataReader["UNVAN"].ToString() + this.bosluk(37)).Substring(0, 37));
                            // The second line is 1+10+1+8+1+10 = 31 characters.
                            textWriter.WriteLine(string.Concat(new string[]
                            {
                                " ",
                                (string.Format("{0:HH:mm:ss}", sqlCeDataReader["KAYITZAMANI"]) + this.bosluk(10)).Substring(0, 10),
                                " ",
                                (sqlCeDataReader["ACIKLAMA"].ToString() + this.bosluk(8)).Substring(0, 8),
                                " ",
                                (this.bosluk(10 - string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"]).Length) + string.Format("{0:0.00}", sqlCeDataReader["TOPLAM"])).Substring(0, 10)
                            }));
                            // Same exact-text bucket rule and variable order as the other layouts.
                            num += ((sqlCeDataReader["ACIKLAMA"].ToString() == "NAKIT") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num3 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "CEK") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num2 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "KREDIKARTI") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                            num4 += ((sqlCeDataReader["ACIKLAMA"].ToString() == "SENET") ? float.Parse(sqlCeDataReader["TOPLAM"].ToString()) : 0f);
                        }
                        textWriter.WriteLine("------------------------------------------------------------");
                        // Every label starts after 23 spaces but the labels differ in length, so
                        // the values end at different columns: NAKIT at 41, KKARTI at 42, CEK at
                        // 39, SENET at 41 and TOPLAM at 42.
                        textWriter.WriteLine(this.bosluk(23) + "NAKIT: " + this.bosluk(11 - string.Format("{0:0.00}", num).Length) + string.Format("{0:0.00}", num));
                        textWriter.WriteLine(this.bosluk(23) + "KKARTI: " + this.bosluk(11 - string.Format("{0:0.00}", num2).Length) + string.Format("{0:0.00}", num2));
                        textWriter.WriteLine(this.bosluk(23) + "CEK: " + this.bosluk(11 - string.Format("{0:0.00}", num3).Length) + string.Format("{0:0.00}", num3));
                        textWriter.WriteLine(this.bosluk(23) + "SENET: " + this.bosluk(11 - string.Format("{0:0.00}", num4).Length) + string.Format("{0:0.00}", num4));
                        textWriter.WriteLine(this.bosluk(23) + "TOPLAM: " + this.bosluk(11 - string.Format("{0:0.00}", num + num2 + num3 + num4).Length) + string.Format("{0:0.00}", num + num2 + num3 + num4));
                        sqlCeDataReader.Close();
                        sqlCeConnection.Close();
                        // Twelve 47-space lines end the sales branch, more than in any other
                        // branch or layout.
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                        textWriter.WriteLine(this.bosluk(47));
                    }
                }
            }
            textWriter.Close();
            clsYazdir clsYazdir = new clsYazdir();
            // Modes 0 to 2 all send with width 60, and 3 uses YazdirCasio.
            if (this.cmbYazdirmaTipi.Text == "0")
            {
                clsYazdir.direkYazdir0(frmGiris.blueToothPort2, text2, 60);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "1")
            {
                clsYazdir.direkYazdir1(frmGiris.blueToothPort2, text2, 60);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "2")
            {
                clsYazdir.direkYazdir2(frmGiris.blueToothPort2, text2, 60);
                return;
            }
            if (this.cmbYazdirmaTipi.Text == "3")
            {
                // Mode 3 passes the path before the port.
                clsYazdir.YazdirCasio(text2, frmGiris.blueToothPort2);
            }
        }

        /// <summary>
        /// Returns sayi spaces, e.g. bosluk(3) is three spaces. A zero or negative count returns an
        /// empty string because the loop never runs. Every right-aligned column relies on this when
        /// a value is longer than its field: bosluk(10 - 11) must give "" and not throw. A
        /// replacement such as new string(' ', n) throws on a negative count and would break those
        /// columns.
        /// </summary>
        private string bosluk(int sayi)
        {
            string text = "";
            for (int i = 1; i <= sayi; i++)
            {
                // Each step builds a new string, so bosluk(100) creates 100 intermediate strings,
                // and it runs for every padded field of every row.
                text += " ";
            }
            return text;
        }
        /// <summary>
        /// Closes the form. A new frmGunSonu starts with TIPI empty, so a listing is needed again
        /// before printing.
        /// </summary>
        private void btnKapat_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Disposes the designer container when one exists, then lets the base Form dispose the
        /// form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The five columns set here show only until the first listing replaces
        /// them. The print mode combo offers 0 to 4, but only 0 to 3 lead to a send.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmGunSonu));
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
            this.btnAracStogu = new Button();
            this.btnZiyaret = new Button();
            this.cmbYazdirmaTipi = new ComboBox();
            this.radioEpson = new RadioButton();
            this.radioAdp = new RadioButton();
            this.btnGunSonuSiparis = new Button();
            this.btnKapat = new Button();
            this.radioArgox = new RadioButton();
            this.radioJoliMark = new RadioButton();
            this.radionPidion = new RadioButton();
            this.SuspendLayout();
            this.lvListeGunSonu.Columns.Add(this.columnHeader1);
            this.lvListeGunSonu.Columns.Add(this.columnHeader8);
            this.lvListeGunSonu.Columns.Add(this.columnHeader23);
            this.lvListeGunSonu.Columns.Add(this.columnHeader29);
            this.lvListeGunSonu.Columns.Add(this.columnHeader2);
            this.lvListeGunSonu.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.lvListeGunSonu.FullRowSelect = true;
            this.lvListeGunSonu.Location = new Point(3, 98);
            this.lvListeGunSonu.Name = "lvListeGunSonu";
            this.lvListeGunSonu.Size = new Size(232, 171);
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
            this.btnGunSonuSatis.Location = new Point(141, 4);
            this.btnGunSonuSatis.Name = "btnGunSonuSatis";
            this.btnGunSonuSatis.Size = new Size(37, 24);
            this.btnGunSonuSatis.TabIndex = 17;
            this.btnGunSonuSatis.Text = "Satış";
            this.btnGunSonuSatis.Click += new EventHandler(this.btnGunSonuSatis_Click);
            this.dtpTarih.CalendarFont = new Font("Tahoma", 8f, FontStyle.Regular);
            this.dtpTarih.Format = DateTimePickerFormat.Short;
            this.dtpTarih.Location = new Point(3, 3);
            this.dtpTarih.Name = "dtpTarih";
            this.dtpTarih.Size = new Size(112, 24);
            this.dtpTarih.TabIndex = 18;
            this.pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            this.pictureBox1.Location = new Point(116, 4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(23, 23);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.CenterImage;
            this.btnYazdir.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.btnYazdir.Location = new Point(141, 50);
            this.btnYazdir.Name = "btnYazdir";
            this.btnYazdir.Size = new Size(37, 23);
            this.btnYazdir.TabIndex = 19;
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Click += new EventHandler(this.btnYazdir_Click);
            this.btnAracStogu.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.btnAracStogu.Location = new Point(141, 29);
            this.btnAracStogu.Name = "btnAracStogu";
            this.btnAracStogu.Size = new Size(93, 18);
            this.btnAracStogu.TabIndex = 20;
            this.btnAracStogu.Text = "Araç Stoğu";
            this.btnAracStogu.Click += new EventHandler(this.btnAracStogu_Click);
            this.btnZiyaret.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.btnZiyaret.Location = new Point(55, 29);
            this.btnZiyaret.Name = "btnZiyaret";
            this.btnZiyaret.Size = new Size(82, 18);
            this.btnZiyaret.TabIndex = 21;
            this.btnZiyaret.Text = "Ziyaret";
            this.btnZiyaret.Click += new EventHandler(this.btnZiyaret_Click);
            this.cmbYazdirmaTipi.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.cmbYazdirmaTipi.Items.Add("0");
            this.cmbYazdirmaTipi.Items.Add("1");
            this.cmbYazdirmaTipi.Items.Add("2");
            this.cmbYazdirmaTipi.Items.Add("3");
            this.cmbYazdirmaTipi.Items.Add("4");
            this.cmbYazdirmaTipi.Location = new Point(3, 29);
            this.cmbYazdirmaTipi.Name = "cmbYazdirmaTipi";
            this.cmbYazdirmaTipi.Size = new Size(49, 19);
            this.cmbYazdirmaTipi.TabIndex = 22;
            this.radioEpson.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.radioEpson.Location = new Point(1, 49);
            this.radioEpson.Name = "radioEpson";
            this.radioEpson.Size = new Size(68, 20);
            this.radioEpson.TabIndex = 24;
            this.radioEpson.Text = "Epson";
            this.radioAdp.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.radioAdp.Location = new Point(54, 50);
            this.radioAdp.Name = "radioAdp";
            this.radioAdp.Size = new Size(68, 20);
            this.radioAdp.TabIndex = 25;
            this.radioAdp.Text = "ADP";
            this.btnGunSonuSiparis.Location = new Point(183, 4);
            this.btnGunSonuSiparis.Name = "btnGunSonuSiparis";
            this.btnGunSonuSiparis.Size = new Size(51, 24);
            this.btnGunSonuSiparis.TabIndex = 27;
            this.btnGunSonuSiparis.Text = "Sipariş";
            this.btnGunSonuSiparis.Click += new EventHandler(this.btnGunSonuSiparis_Click);
            this.btnKapat.Location = new Point(184, 51);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new Size(50, 22);
            this.btnKapat.TabIndex = 29;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new EventHandler(this.btnKapat_Click);
            this.radioArgox.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.radioArgox.Location = new Point(55, 72);
            this.radioArgox.Name = "radioArgox";
            this.radioArgox.Size = new Size(68, 20);
            this.radioArgox.TabIndex = 31;
            this.radioArgox.Text = "Argox";
            this.radioJoliMark.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.radioJoliMark.Location = new Point(2, 72);
            this.radioJoliMark.Name = "radioJoliMark";
            this.radioJoliMark.Size = new Size(68, 20);
            this.radioJoliMark.TabIndex = 33;
            this.radioJoliMark.Text = "Jmark";
            this.radionPidion.Font = new Font("Tahoma", 8f, FontStyle.Regular);
            this.radionPidion.Location = new Point(116, 74);
            this.radionPidion.Name = "radionPidion";
            this.radionPidion.Size = new Size(68, 20);
            this.radionPidion.TabIndex = 35;
            this.radionPidion.Text = "Pidion";
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = Color.White;
            this.ClientSize = new Size(238, 275);
            this.Controls.Add(this.radionPidion);
            this.Controls.Add(this.radioArgox);
            this.Controls.Add(this.radioJoliMark);
            this.Controls.Add(this.btnYazdir);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.btnGunSonuSiparis);
            this.Controls.Add(this.radioAdp);
            this.Controls.Add(this.radioEpson);
            this.Controls.Add(this.cmbYazdirmaTipi);
            this.Controls.Add(this.btnZiyaret);
            this.Controls.Add(this.btnAracStogu);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.dtpTarih);
            this.Controls.Add(this.btnGunSonuSatis);
            this.Controls.Add(this.lvListeGunSonu);
            this.Name = "frmGunSonu";
            this.Text = "GÜN SONU RAPORU";
            this.Load += new EventHandler(this.frmGunSonu_Load);
            this.ResumeLayout(false);
        }
    }
}
