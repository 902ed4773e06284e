/*
 * Builds a sale or purchase document on a Windows CE device and stores it in the local SQL Server
 * CE company database. On load it reads the customer, the lookup lists, the next document number
 * and the van stock. The user then searches the stock list, picks a unit and price, and
 * btnEkle_Click turns each choice into a row of the in-memory STOKHAR table shown in the basket
 * grid. Opening the last tab totals that table and applies up to three general discounts, one
 * after another. Saving first deletes the lines already saved under the same number and gives
 * their quantities back to van stock, then inserts each line, lowers stock and writes the master
 * row and the number tracker. The static fields tipi, evrakTipi, normalIade, tabloMaster and
 * tabloDetay choose the kind of document and are read from Load onward.
 */
using Microsoft.WindowsCE.Forms;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeLix
{
    /// <summary>
    /// Keeps one document per open form in ds, where table URUNLER holds the van stock used for
    /// searching and table STOKHAR holds the basket lines. The tab pages tpUst, tpUrun and tpKaydet
    /// carry the header, line entry, and totals with save. tcAna_SelectedIndexChanged moves focus
    /// and recalculates totals as the user moves between them.
    /// </summary>
    public class frmPerakendeSatis : Form
    {
        private Button btnAra;
        /// <summary>
        /// When checked, picking a product in dgUrunListesi adds it at once at the looked-up price
        /// with the quantity already in txtMiktar, skipping the quantity and unit steps.
        /// yetkileriYukle checks it on load.
        /// </summary>
        private CheckBox cbSeriOkuma;
        /// <summary>
        /// Bound to URUNLER. The table style from dgSablonYukle puts STOKKODU in column 0, which
        /// dgUrunListesi_DoubleClick reads.
        /// </summary>
        private DataGrid dgUrunListesi;
        private TextBox txtStokAra;
        private TabControl tcAna;
        private TabPage tpUrun;
        private TabPage tpKaydet;
        private ComboBox cmbOdemeTipi;
        private Label label1;
        /// <summary>
        /// Bound to STOKHAR through dgsSepet, whose first column is ID. btnDuzenle and btnSil read
        /// that column to find the row.
        /// </summary>
        private DataGrid dgSepet;
        private DataGridTableStyle dgsSepet;
        private Label label2;
        /// <summary>
        /// A change of selection looks up the sale and purchase prices for the chosen unit. Its
        /// text also becomes the BIRIMKODU and BIRIMTIPI of the line.
        /// </summary>
        private ComboBox cmbBirim;
        private txtFloatTextBox txtMiktar;
        private Label label3;
        private txtFloatTextBox txtFiyat;
        private Button btnDuzenle;
        private Button btnSil;
        private Button btnEkle;
        /// <summary>
        /// The soft input panel. klavyeAc and klavyeKapat toggle it only when frmGiris.klavyeDurumu
        /// is set.
        /// </summary>
        private InputPanel klavye;
        /// <summary>
        /// Name and code combos are kept aligned by index: item n of each describes the same
        /// category. Index 0 is the all-categories entry, whose code is empty.
        /// </summary>
        private ComboBox cmbStokKategori;
        private ComboBox cmbStokKategoriKodu;
        private Label label7;
        private TextBox txtStokKodu;
        private intTextBox txtEvrakSira;
        private Label lblEvrakSeriSiraText;
        private TextBox txtEvrakSeri;
        private TabPage tpUst;
        private Label label4;
        private txtFloatTextBox txtAlisFiyat;
        private DataGridTextBoxColumn dgtID;
        private DataGridTextBoxColumn dgtStokKodu;
        private DataGridTextBoxColumn dgtStokAdi;
        private DataGridTextBoxColumn dgtMiktar;
        private DataGridTextBoxColumn dgtBirimKodu;
        private DataGridTextBoxColumn dgtSira;
        private DataGridTextBoxColumn dgtFiyat;
        private DataGridTextBoxColumn dgtGenelToplam;
        /// <summary>
        /// Code and description lists filled in parallel by ozelKodlariYukle. The code text is what
        /// the lines and the master row store as OZELKOD.
        /// </summary>
        private ComboBox cmbOzelKodKodu;
        private ComboBox cmbOzelKod;
        private Label label5;
        private Panel panel3;
        /// <summary>
        /// Totals before the general discount, filled by siparisToplamlariHesapla.
        /// btnEvrakIskontoHesapla reads them as its base.
        /// </summary>
        private txtFloatTextBox txtIskontoluGenelToplam;
        private Label label50;
        private txtFloatTextBox txtIskontoluAraToplam;
        private Label label49;
        private txtFloatTextBox txtIskontoluKdvToplam;
        private Label label15;
        private Button btnEvrakIskontoHesapla;
        private Label label45;
        private Label label46;
        private Label label47;
        /// <summary>
        /// The three general discount percentages. They start from the customer's rates and are
        /// applied one after another.
        /// </summary>
        private txtFloatTextBox txtGenelIskontoYuzde3;
        private txtFloatTextBox txtGenelIskontoYuzde2;
        private txtFloatTextBox txtGenelIskontoYuzde1;
        private Label label48;
        private Label label35;
        private Label label40;
        private Label label43;
        private Label label41;
        private Label label42;
        private Label label44;
        private txtFloatTextBox txtGenelIskontoToplam;
        /// <summary>
        /// Final gross total after the general discounts. btnEvrakKaydet refuses to save unless it
        /// is above zero.
        /// </summary>
        private txtFloatTextBox txtEvrakIskontoluGenelToplam;
        private txtFloatTextBox txtEvrakIskontoluKdvToplam;
        private txtFloatTextBox txtEvrakIskontoluAraToplam;
        private txtFloatTextBox txtGenelIskonto3;
        private txtFloatTextBox txtGenelIskonto2;
        private txtFloatTextBox txtGenelIskonto1;
        private Button btnEvrakKapat;
        private Button btnEvrakIptal;
        private Button btnEvrakKaydet;
        private Button btnGonder;
        private Panel panel1;
        private Label label6;
        /// <summary>
        /// Code and name lists filled in parallel by plasiyerDoldur. Their SelectedIndexChanged
        /// handlers keep the two on the same index.
        /// </summary>
        private ComboBox cmbPlasiyerKodu;
        private ComboBox cmbPlasiyer;
        /// <summary>
        /// An amount off the total. When it is above zero, btnEvrakIskontoHesapla turns it into
        /// percentage 1 and zeroes the other two.
        /// </summary>
        private txtFloatTextBox txtTutardanIndirim;
        private Label label8;
        private Label lblVergiNo;
        private Label lblVergiNoText;
        private Label lblVergiDairesi;
        private Label lblVergiDairesiText;
        private TextBox txtMusteriKodu;
        private Label lblMusteriKoduText;
        private Label lblMusteriUnvan;
        private IContainer components = null;

        private clsEvraklar clsEvraklar;
        private clsIslemler clsIslemler;
        private DataSet ds;
        /// <summary>
        /// Customer code handed in before construction. An empty value falls back to "PA".
        /// </summary>
        public static string gelenMusteriKodu = "";
        /// <summary>
        /// Static, so every instance and every later opening share the customer chosen by the last
        /// constructor. Lines, price lookups and the master row all use it.
        /// </summary>
        public static string musteriKodu = "PA";
        /// <summary>
        /// Document kind selectors shared with the rest of the program. tipi is compared with
        /// "SATIS" and "ALIS", evrakTipi with "FATURA", and normalIade with "NORMAL". Nothing in
        /// this form assigns them.
        /// </summary>
        public static string evrakTipi = "";
        public static string tipi = "";
        public static string normalIade = "";
        /// <summary>
        /// Names of the master and detail tables the save writes to. They are joined into SQL text,
        /// because a parameter can't name a table.
        /// </summary>
        public static string tabloMaster = "";
        public static string tabloDetay = "";
        /// <summary>
        /// Document number used by save, cancel and the master lookups. It is filled by
        /// evrakNumarasiYukle and by the LostFocus handlers of the two boxes, so it can differ from
        /// the boxes until focus leaves them.
        /// </summary>
        private string evrakSeri;
        private string evrakSira;
        /// <summary>
        /// Counter for basket rows. btnEkle increments it before each line, so the first line of a
        /// fresh form gets 1, and the value becomes both ID and SIRANO of the row.
        /// </summary>
        private int idNo;
        /// <summary>
        /// Passed to the master insert as the transferred and cancelled flags. Nothing in this form
        /// changes them from false.
        /// </summary>
        private static bool aktarildi = false;
        private static bool iptal = false;
        /// <summary>
        /// Static, so it keeps its value between instances of the form. It turns true only after
        /// the master insert succeeds, and false when a line is added or the saved document is
        /// cancelled; the close and cancel buttons check it.
        /// </summary>
        private static bool evrakKaydedildiMi = false;
        /// <summary>
        /// When true and a row ID is set, btnEkle merges the new quantity and totals into the
        /// existing line with the same stock and unit instead of adding a row.
        /// </summary>
        private bool ustuneEkle;
        /// <summary>
        /// Either empty or "UPDATE". btnDuzenle sets "UPDATE" so that the next add rewrites the row
        /// named in dataTableSatirID. evrakDetayKaydetDataTable resets it.
        /// </summary>
        private string insertUpdate;
        /// <summary>
        /// ID of the basket row to rewrite or merge into, as text. An empty value makes the next
        /// add a new row.
        /// </summary>
        private string dataTableSatirID;
        /// <summary>
        /// Thirteen slots for the selected stock: 0 is the code, 1 the name, 10 the KDV rate in
        /// percent and 12 the unit sale price as text. The other slots hold blanks or "0". Prices
        /// and line totals are parsed from these strings.
        /// </summary>
        private string[] stokBilgileri;
        /// <summary>
        /// Delivery note series, number and date text from irsaliyeBilgileriniYukle. Slot 2 is
        /// later passed to DateTime.Parse.
        /// </summary>
        private string[] irsaliyeBugun;
        /// <summary>
        /// Currency code and rate as text. With rate "1", every foreign currency amount equals the
        /// TL total.
        /// </summary>
        private string[] dovizBilgileri;

        /// <summary>
        /// Picks the customer before InitializeComponent, then creates the helpers and empty state.
        /// The controls are filled later, in frmPerakendeSatis_Load.
        /// </summary>
        public frmPerakendeSatis()
        {
            if (gelenMusteriKodu != "")
            {
                musteriKodu = gelenMusteriKodu;
            }
            else
            {
                musteriKodu = "PA";
            }
            this.InitializeComponent();
            this.clsEvraklar = new clsEvraklar();
            this.clsIslemler = new clsIslemler();
            this.ds = new DataSet();
            this.evrakSeri = "";
            this.evrakSira = "";
            this.idNo = 0;
            this.ustuneEkle = false;
            this.insertUpdate = "";
            this.dataTableSatirID = "";
            this.stokBilgileri = new string[13];
            this.irsaliyeBugun = new string[3];
            this.dovizBilgileri = new string[]
            {
                "TL",
                "1"
            };
        }

        /// <summary>
        /// Disposes the designer container, which owns the InputPanel, and then lets the base class
        /// dispose the form's controls.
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
        /// Builds the three tab pages and wires the event chain the form depends on. Enter keys on
        /// the search box, product grid, quantity, unit and price fields lead step by step to
        /// btnEkle_Click, and tab changes drive the totals. Layout and texts come from the form's
        /// resources.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPerakendeSatis));
            this.btnAra = new Button();
            this.cbSeriOkuma = new CheckBox();
            this.dgUrunListesi = new DataGrid();
            this.txtStokAra = new TextBox();
            this.tcAna = new TabControl();
            this.tpUst = new TabPage();
            this.lblMusteriUnvan = new Label();
            this.lblVergiNo = new Label();
            this.lblVergiNoText = new Label();
            this.lblVergiDairesi = new Label();
            this.lblVergiDairesiText = new Label();
            this.txtMusteriKodu = new TextBox();
            this.lblMusteriKoduText = new Label();
            this.panel1 = new Panel();
            this.cmbPlasiyerKodu = new ComboBox();
            this.cmbPlasiyer = new ComboBox();
            this.label6 = new Label();
            this.label5 = new Label();
            this.cmbOzelKodKodu = new ComboBox();
            this.txtEvrakSeri = new TextBox();
            this.cmbOzelKod = new ComboBox();
            this.label1 = new Label();
            this.cmbOdemeTipi = new ComboBox();
            this.lblEvrakSeriSiraText = new Label();
            this.txtEvrakSira = new intTextBox();
            this.tpUrun = new TabPage();
            this.label4 = new Label();
            this.label7 = new Label();
            this.txtStokKodu = new TextBox();
            this.btnDuzenle = new Button();
            this.btnSil = new Button();
            this.btnEkle = new Button();
            this.label3 = new Label();
            this.label2 = new Label();
            this.cmbBirim = new ComboBox();
            this.dgSepet = new DataGrid();
            this.dgsSepet = new DataGridTableStyle();
            this.dgtID = new DataGridTextBoxColumn();
            this.dgtStokKodu = new DataGridTextBoxColumn();
            this.dgtStokAdi = new DataGridTextBoxColumn();
            this.dgtMiktar = new DataGridTextBoxColumn();
            this.dgtBirimKodu = new DataGridTextBoxColumn();
            this.dgtSira = new DataGridTextBoxColumn();
            this.dgtFiyat = new DataGridTextBoxColumn();
            this.dgtGenelToplam = new DataGridTextBoxColumn();
            this.cmbStokKategori = new ComboBox();
            this.cmbStokKategoriKodu = new ComboBox();
            this.txtAlisFiyat = new txtFloatTextBox();
            this.txtFiyat = new txtFloatTextBox();
            this.txtMiktar = new txtFloatTextBox();
            this.tpKaydet = new TabPage();
            this.txtTutardanIndirim = new txtFloatTextBox();
            this.label8 = new Label();
            this.btnGonder = new Button();
            this.btnEvrakKapat = new Button();
            this.btnEvrakIptal = new Button();
            this.btnEvrakKaydet = new Button();
            this.label48 = new Label();
            this.label35 = new Label();
            this.label40 = new Label();
            this.label43 = new Label();
            this.label41 = new Label();
            this.label42 = new Label();
            this.label44 = new Label();
            this.txtGenelIskontoToplam = new txtFloatTextBox();
            this.txtEvrakIskontoluGenelToplam = new txtFloatTextBox();
            this.txtEvrakIskontoluKdvToplam = new txtFloatTextBox();
            this.txtEvrakIskontoluAraToplam = new txtFloatTextBox();
            this.txtGenelIskonto3 = new txtFloatTextBox();
            this.txtGenelIskonto2 = new txtFloatTextBox();
            this.txtGenelIskonto1 = new txtFloatTextBox();
            this.panel3 = new Panel();
            this.txtIskontoluGenelToplam = new txtFloatTextBox();
            this.label50 = new Label();
            this.txtIskontoluAraToplam = new txtFloatTextBox();
            this.label49 = new Label();
            this.txtIskontoluKdvToplam = new txtFloatTextBox();
            this.label15 = new Label();
            this.btnEvrakIskontoHesapla = new Button();
            this.label45 = new Label();
            this.label46 = new Label();
            this.label47 = new Label();
            this.txtGenelIskontoYuzde3 = new txtFloatTextBox();
            this.txtGenelIskontoYuzde2 = new txtFloatTextBox();
            this.txtGenelIskontoYuzde1 = new txtFloatTextBox();
            this.klavye = new InputPanel(this.components);
            this.tcAna.SuspendLayout();
            this.tpUst.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tpUrun.SuspendLayout();
            this.tpKaydet.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAra
            // 
            resources.ApplyResources(this.btnAra, "btnAra");
            this.btnAra.Name = "btnAra";
            // 
            // cbSeriOkuma
            // 
            resources.ApplyResources(this.cbSeriOkuma, "cbSeriOkuma");
            this.cbSeriOkuma.Name = "cbSeriOkuma";
            this.cbSeriOkuma.CheckStateChanged += new EventHandler(this.cbSeriOkuma_CheckStateChanged);
            // 
            // dgUrunListesi
            // 
            this.dgUrunListesi.BackgroundColor = Color.White;
            resources.ApplyResources(this.dgUrunListesi, "dgUrunListesi");
            this.dgUrunListesi.Name = "dgUrunListesi";
            this.dgUrunListesi.DoubleClick += new EventHandler(this.dgUrunListesi_DoubleClick);
            this.dgUrunListesi.KeyDown += new KeyEventHandler(this.dgUrunListesi_KeyDown);
            this.dgUrunListesi.Click += new EventHandler(this.dgUrunListesi_Click);
            // 
            // txtStokAra
            // 
            resources.ApplyResources(this.txtStokAra, "txtStokAra");
            this.txtStokAra.Name = "txtStokAra";
            this.txtStokAra.GotFocus += new EventHandler(this.klavyeAc);
            this.txtStokAra.KeyPress += new KeyPressEventHandler(this.txtStokAra_KeyPress);
            this.txtStokAra.LostFocus += new EventHandler(this.klavyeKapat);
            // 
            // tcAna
            // 
            resources.ApplyResources(this.tcAna, "tcAna");
            this.tcAna.Controls.Add(this.tpUst);
            this.tcAna.Controls.Add(this.tpUrun);
            this.tcAna.Controls.Add(this.tpKaydet);
            this.tcAna.Name = "tcAna";
            this.tcAna.SelectedIndex = 0;
            this.tcAna.SelectedIndexChanged += new EventHandler(this.tcAna_SelectedIndexChanged);
            // 
            // tpUst
            // 
            this.tpUst.BackColor = Color.Gold;
            this.tpUst.Controls.Add(this.lblMusteriUnvan);
            this.tpUst.Controls.Add(this.lblVergiNo);
            this.tpUst.Controls.Add(this.lblVergiNoText);
            this.tpUst.Controls.Add(this.lblVergiDairesi);
            this.tpUst.Controls.Add(this.lblVergiDairesiText);
            this.tpUst.Controls.Add(this.txtMusteriKodu);
            this.tpUst.Controls.Add(this.lblMusteriKoduText);
            this.tpUst.Controls.Add(this.panel1);
            resources.ApplyResources(this.tpUst, "tpUst");
            this.tpUst.Name = "tpUst";
            // 
            // lblMusteriUnvan
            // 
            resources.ApplyResources(this.lblMusteriUnvan, "lblMusteriUnvan");
            this.lblMusteriUnvan.Name = "lblMusteriUnvan";
            // 
            // lblVergiNo
            // 
            resources.ApplyResources(this.lblVergiNo, "lblVergiNo");
            this.lblVergiNo.Name = "lblVergiNo";
            // 
            // lblVergiNoText
            // 
            resources.ApplyResources(this.lblVergiNoText, "lblVergiNoText");
            this.lblVergiNoText.Name = "lblVergiNoText";
            // 
            // lblVergiDairesi
            // 
            resources.ApplyResources(this.lblVergiDairesi, "lblVergiDairesi");
            this.lblVergiDairesi.Name = "lblVergiDairesi";
            // 
            // lblVergiDairesiText
            // 
            resources.ApplyResources(this.lblVergiDairesiText, "lblVergiDairesiText");
            this.lblVergiDairesiText.Name = "lblVergiDairesiText";
            // 
            // txtMusteriKodu
            // 
            resources.ApplyResources(this.txtMusteriKodu, "txtMusteriKodu");
            this.txtMusteriKodu.Name = "txtMusteriKodu";
            this.txtMusteriKodu.ReadOnly = true;
            // 
            // lblMusteriKoduText
            // 
            resources.ApplyResources(this.lblMusteriKoduText, "lblMusteriKoduText");
            this.lblMusteriKoduText.Name = "lblMusteriKoduText";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.Orange;
            this.panel1.Controls.Add(this.cmbPlasiyerKodu);
            this.panel1.Controls.Add(this.cmbPlasiyer);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.cmbOzelKodKodu);
            this.panel1.Controls.Add(this.txtEvrakSeri);
            this.panel1.Controls.Add(this.cmbOzelKod);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbOdemeTipi);
            this.panel1.Controls.Add(this.lblEvrakSeriSiraText);
            this.panel1.Controls.Add(this.txtEvrakSira);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // cmbPlasiyerKodu
            // 
            resources.ApplyResources(this.cmbPlasiyerKodu, "cmbPlasiyerKodu");
            this.cmbPlasiyerKodu.Name = "cmbPlasiyerKodu";
            this.cmbPlasiyerKodu.SelectedIndexChanged += new EventHandler(this.cmbPlasiyerKodu_SelectedIndexChanged);
            // 
            // cmbPlasiyer
            // 
            resources.ApplyResources(this.cmbPlasiyer, "cmbPlasiyer");
            this.cmbPlasiyer.Name = "cmbPlasiyer";
            this.cmbPlasiyer.SelectedIndexChanged += new EventHandler(this.cmbPlasiyer_SelectedIndexChanged);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // cmbOzelKodKodu
            // 
            resources.ApplyResources(this.cmbOzelKodKodu, "cmbOzelKodKodu");
            this.cmbOzelKodKodu.Name = "cmbOzelKodKodu";
            // 
            // txtEvrakSeri
            // 
            resources.ApplyResources(this.txtEvrakSeri, "txtEvrakSeri");
            this.txtEvrakSeri.Name = "txtEvrakSeri";
            this.txtEvrakSeri.LostFocus += new EventHandler(this.txtEvrakSeri_LostFocus);
            // 
            // cmbOzelKod
            // 
            resources.ApplyResources(this.cmbOzelKod, "cmbOzelKod");
            this.cmbOzelKod.Name = "cmbOzelKod";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // cmbOdemeTipi
            // 
            resources.ApplyResources(this.cmbOdemeTipi, "cmbOdemeTipi");
            this.cmbOdemeTipi.Name = "cmbOdemeTipi";
            // 
            // lblEvrakSeriSiraText
            // 
            resources.ApplyResources(this.lblEvrakSeriSiraText, "lblEvrakSeriSiraText");
            this.lblEvrakSeriSiraText.Name = "lblEvrakSeriSiraText";
            // 
            // txtEvrakSira
            // 
            resources.ApplyResources(this.txtEvrakSira, "txtEvrakSira");
            this.txtEvrakSira.Name = "txtEvrakSira";
            this.txtEvrakSira.LostFocus += new EventHandler(this.txtEvrakSira_LostFocus);
            // 
            // tpUrun
            // 
            this.tpUrun.BackColor = Color.FromArgb(128, 128, 255);
            this.tpUrun.Controls.Add(this.label4);
            this.tpUrun.Controls.Add(this.label7);
            this.tpUrun.Controls.Add(this.txtStokKodu);
            this.tpUrun.Controls.Add(this.btnDuzenle);
            this.tpUrun.Controls.Add(this.btnSil);
            this.tpUrun.Controls.Add(this.btnEkle);
            this.tpUrun.Controls.Add(this.label3);
            this.tpUrun.Controls.Add(this.label2);
            this.tpUrun.Controls.Add(this.cmbBirim);
            this.tpUrun.Controls.Add(this.dgSepet);
            this.tpUrun.Controls.Add(this.txtStokAra);
            this.tpUrun.Controls.Add(this.btnAra);
            this.tpUrun.Controls.Add(this.dgUrunListesi);
            this.tpUrun.Controls.Add(this.cbSeriOkuma);
            this.tpUrun.Controls.Add(this.cmbStokKategori);
            this.tpUrun.Controls.Add(this.cmbStokKategoriKodu);
            this.tpUrun.Controls.Add(this.txtAlisFiyat);
            this.tpUrun.Controls.Add(this.txtFiyat);
            this.tpUrun.Controls.Add(this.txtMiktar);
            resources.ApplyResources(this.tpUrun, "tpUrun");
            this.tpUrun.Name = "tpUrun";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // txtStokKodu
            // 
            this.txtStokKodu.BackColor = Color.White;
            resources.ApplyResources(this.txtStokKodu, "txtStokKodu");
            this.txtStokKodu.Name = "txtStokKodu";
            this.txtStokKodu.ReadOnly = true;
            // 
            // btnDuzenle
            // 
            resources.ApplyResources(this.btnDuzenle, "btnDuzenle");
            this.btnDuzenle.Name = "btnDuzenle";
            this.btnDuzenle.Click += new EventHandler(this.btnDuzenle_Click);
            // 
            // btnSil
            // 
            resources.ApplyResources(this.btnSil, "btnSil");
            this.btnSil.Name = "btnSil";
            this.btnSil.Click += new EventHandler(this.btnSil_Click);
            // 
            // btnEkle
            // 
            resources.ApplyResources(this.btnEkle, "btnEkle");
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Click += new EventHandler(this.btnEkle_Click);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // cmbBirim
            // 
            resources.ApplyResources(this.cmbBirim, "cmbBirim");
            this.cmbBirim.Name = "cmbBirim";
            this.cmbBirim.SelectedIndexChanged += new EventHandler(this.cmbBirim_SelectedIndexChanged);
            this.cmbBirim.KeyDown += new KeyEventHandler(this.cmbBirim_KeyDown);
            // 
            // dgSepet
            // 
            this.dgSepet.BackgroundColor = Color.White;
            resources.ApplyResources(this.dgSepet, "dgSepet");
            this.dgSepet.Name = "dgSepet";
            this.dgSepet.PreferredRowHeight = 13;
            this.dgSepet.TableStyles.Add(this.dgsSepet);
            // 
            // dgsSepet
            // 
            this.dgsSepet.GridColumnStyles.Add(this.dgtID);
            this.dgsSepet.GridColumnStyles.Add(this.dgtStokKodu);
            this.dgsSepet.GridColumnStyles.Add(this.dgtStokAdi);
            this.dgsSepet.GridColumnStyles.Add(this.dgtMiktar);
            this.dgsSepet.GridColumnStyles.Add(this.dgtBirimKodu);
            this.dgsSepet.GridColumnStyles.Add(this.dgtSira);
            this.dgsSepet.GridColumnStyles.Add(this.dgtFiyat);
            this.dgsSepet.GridColumnStyles.Add(this.dgtGenelToplam);
            this.dgsSepet.MappingName = "STOKHAR";
            // 
            // dgtID
            // 
            this.dgtID.Format = "";
            this.dgtID.FormatInfo = null;
            resources.ApplyResources(this.dgtID, "dgtID");
            // 
            // dgtStokKodu
            // 
            this.dgtStokKodu.Format = "";
            this.dgtStokKodu.FormatInfo = null;
            resources.ApplyResources(this.dgtStokKodu, "dgtStokKodu");
            // 
            // dgtStokAdi
            // 
            this.dgtStokAdi.Format = "";
            this.dgtStokAdi.FormatInfo = null;
            resources.ApplyResources(this.dgtStokAdi, "dgtStokAdi");
            // 
            // dgtMiktar
            // 
            this.dgtMiktar.Format = "#,##0.00";
            this.dgtMiktar.FormatInfo = null;
            resources.ApplyResources(this.dgtMiktar, "dgtMiktar");
            // 
            // dgtBirimKodu
            // 
            this.dgtBirimKodu.Format = "";
            this.dgtBirimKodu.FormatInfo = null;
            resources.ApplyResources(this.dgtBirimKodu, "dgtBirimKodu");
            // 
            // dgtSira
            // 
            this.dgtSira.Format = "";
            this.dgtSira.FormatInfo = null;
            resources.ApplyResources(this.dgtSira, "dgtSira");
            // 
            // dgtFiyat
            // 
            this.dgtFiyat.Format = "#,##0.00";
            this.dgtFiyat.FormatInfo = null;
            resources.ApplyResources(this.dgtFiyat, "dgtFiyat");
            // 
            // dgtGenelToplam
            // 
            this.dgtGenelToplam.Format = "#,##0.00";
            this.dgtGenelToplam.FormatInfo = null;
            resources.ApplyResources(this.dgtGenelToplam, "dgtGenelToplam");
            // 
            // cmbStokKategori
            // 
            resources.ApplyResources(this.cmbStokKategori, "cmbStokKategori");
            this.cmbStokKategori.Name = "cmbStokKategori";
            this.cmbStokKategori.SelectedIndexChanged += new EventHandler(this.cmbStokKategori_SelectedIndexChanged);
            // 
            // cmbStokKategoriKodu
            // 
            resources.ApplyResources(this.cmbStokKategoriKodu, "cmbStokKategoriKodu");
            this.cmbStokKategoriKodu.Name = "cmbStokKategoriKodu";
            this.cmbStokKategoriKodu.SelectedIndexChanged += new EventHandler(this.cmbStokKategoriKodu_SelectedIndexChanged);
            // 
            // txtAlisFiyat
            // 
            resources.ApplyResources(this.txtAlisFiyat, "txtAlisFiyat");
            this.txtAlisFiyat.Name = "txtAlisFiyat";
            this.txtAlisFiyat.ReadOnly = true;
            // 
            // txtFiyat
            // 
            resources.ApplyResources(this.txtFiyat, "txtFiyat");
            this.txtFiyat.Name = "txtFiyat";
            this.txtFiyat.KeyDown += new KeyEventHandler(this.txtFiyat_KeyDown);
            // 
            // txtMiktar
            // 
            resources.ApplyResources(this.txtMiktar, "txtMiktar");
            this.txtMiktar.Name = "txtMiktar";
            this.txtMiktar.GotFocus += new EventHandler(this.klavyeAc);
            this.txtMiktar.LostFocus += new EventHandler(this.klavyeKapat);
            this.txtMiktar.KeyDown += new KeyEventHandler(this.txtMiktar_KeyDown);
            // 
            // tpKaydet
            // 
            this.tpKaydet.BackColor = Color.Khaki;
            this.tpKaydet.Controls.Add(this.txtTutardanIndirim);
            this.tpKaydet.Controls.Add(this.label8);
            this.tpKaydet.Controls.Add(this.btnGonder);
            this.tpKaydet.Controls.Add(this.btnEvrakKapat);
            this.tpKaydet.Controls.Add(this.btnEvrakIptal);
            this.tpKaydet.Controls.Add(this.btnEvrakKaydet);
            this.tpKaydet.Controls.Add(this.label48);
            this.tpKaydet.Controls.Add(this.label35);
            this.tpKaydet.Controls.Add(this.label40);
            this.tpKaydet.Controls.Add(this.label43);
            this.tpKaydet.Controls.Add(this.label41);
            this.tpKaydet.Controls.Add(this.label42);
            this.tpKaydet.Controls.Add(this.label44);
            this.tpKaydet.Controls.Add(this.txtGenelIskontoToplam);
            this.tpKaydet.Controls.Add(this.txtEvrakIskontoluGenelToplam);
            this.tpKaydet.Controls.Add(this.txtEvrakIskontoluKdvToplam);
            this.tpKaydet.Controls.Add(this.txtEvrakIskontoluAraToplam);
            this.tpKaydet.Controls.Add(this.txtGenelIskonto3);
            this.tpKaydet.Controls.Add(this.txtGenelIskonto2);
            this.tpKaydet.Controls.Add(this.txtGenelIskonto1);
            this.tpKaydet.Controls.Add(this.panel3);
            this.tpKaydet.Controls.Add(this.btnEvrakIskontoHesapla);
            this.tpKaydet.Controls.Add(this.label45);
            this.tpKaydet.Controls.Add(this.label46);
            this.tpKaydet.Controls.Add(this.label47);
            this.tpKaydet.Controls.Add(this.txtGenelIskontoYuzde3);
            this.tpKaydet.Controls.Add(this.txtGenelIskontoYuzde2);
            this.tpKaydet.Controls.Add(this.txtGenelIskontoYuzde1);
            resources.ApplyResources(this.tpKaydet, "tpKaydet");
            this.tpKaydet.Name = "tpKaydet";
            // 
            // txtTutardanIndirim
            // 
            resources.ApplyResources(this.txtTutardanIndirim, "txtTutardanIndirim");
            this.txtTutardanIndirim.Name = "txtTutardanIndirim";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btnGonder
            // 
            resources.ApplyResources(this.btnGonder, "btnGonder");
            this.btnGonder.Name = "btnGonder";
            this.btnGonder.Click += new EventHandler(this.btnGonder_Click);
            // 
            // btnEvrakKapat
            // 
            resources.ApplyResources(this.btnEvrakKapat, "btnEvrakKapat");
            this.btnEvrakKapat.Name = "btnEvrakKapat";
            this.btnEvrakKapat.Click += new EventHandler(this.btnEvrakKapat_Click);
            // 
            // btnEvrakIptal
            // 
            resources.ApplyResources(this.btnEvrakIptal, "btnEvrakIptal");
            this.btnEvrakIptal.Name = "btnEvrakIptal";
            this.btnEvrakIptal.Click += new EventHandler(this.btnEvrakIptal_Click);
            // 
            // btnEvrakKaydet
            // 
            resources.ApplyResources(this.btnEvrakKaydet, "btnEvrakKaydet");
            this.btnEvrakKaydet.Name = "btnEvrakKaydet";
            this.btnEvrakKaydet.Click += new EventHandler(this.btnEvrakKaydet_Click);
            // 
            // label48
            // 
            resources.ApplyResources(this.label48, "label48");
            this.label48.Name = "label48";
            // 
            // label35
            // 
            resources.ApplyResources(this.label35, "label35");
            this.label35.Name = "label35";
            // 
            // label40
            // 
            resources.ApplyResources(this.label40, "label40");
            this.label40.Name = "label40";
            // 
            // label43
            // 
            resources.ApplyResources(this.label43, "label43");
            this.label43.Name = "label43";
            // 
            // label41
            // 
            resources.ApplyResources(this.label41, "label41");
            this.label41.Name = "label41";
            // 
            // label42
            // 
            resources.ApplyResources(this.label42, "label42");
            this.label42.Name = "label42";
            // 
            // label44
            // 
            resources.ApplyResources(this.label44, "label44");
            this.label44.Name = "label44";
            // 
            // txtGenelIskontoToplam
            // 
            this.txtGenelIskontoToplam.BackColor = Color.White;
            resources.ApplyResources(this.txtGenelIskontoToplam, "txtGenelIskontoToplam");
            this.txtGenelIskontoToplam.Name = "txtGenelIskontoToplam";
            this.txtGenelIskontoToplam.ReadOnly = true;
            // 
            // txtEvrakIskontoluGenelToplam
            // 
            this.txtEvrakIskontoluGenelToplam.BackColor = Color.White;
            resources.ApplyResources(this.txtEvrakIskontoluGenelToplam, "txtEvrakIskontoluGenelToplam");
            this.txtEvrakIskontoluGenelToplam.Name = "txtEvrakIskontoluGenelToplam";
            this.txtEvrakIskontoluGenelToplam.ReadOnly = true;
            // 
            // txtEvrakIskontoluKdvToplam
            // 
            this.txtEvrakIskontoluKdvToplam.BackColor = Color.White;
            resources.ApplyResources(this.txtEvrakIskontoluKdvToplam, "txtEvrakIskontoluKdvToplam");
            this.txtEvrakIskontoluKdvToplam.Name = "txtEvrakIskontoluKdvToplam";
            this.txtEvrakIskontoluKdvToplam.ReadOnly = true;
            // 
            // txtEvrakIskontoluAraToplam
            // 
            this.txtEvrakIskontoluAraToplam.BackColor = Color.White;
            resources.ApplyResources(this.txtEvrakIskontoluAraToplam, "txtEvrakIskontoluAraToplam");
            this.txtEvrakIskontoluAraToplam.Name = "txtEvrakIskontoluAraToplam";
            this.txtEvrakIskontoluAraToplam.ReadOnly = true;
            // 
            // txtGenelIskonto3
            // 
            this.txtGenelIskonto3.BackColor = Color.White;
            resources.ApplyResources(this.txtGenelIskonto3, "txtGenelIskonto3");
            this.txtGenelIskonto3.Name = "txtGenelIskonto3";
            this.txtGenelIskonto3.ReadOnly = true;
            // 
            // txtGenelIskonto2
            // 
            this.txtGenelIskonto2.BackColor = Color.White;
            resources.ApplyResources(this.txtGenelIskonto2, "txtGenelIskonto2");
            this.txtGenelIskonto2.Name = "txtGenelIskonto2";
            this.txtGenelIskonto2.ReadOnly = true;
            // 
            // txtGenelIskonto1
            // 
            this.txtGenelIskonto1.BackColor = Color.White;
            resources.ApplyResources(this.txtGenelIskonto1, "txtGenelIskonto1");
            this.txtGenelIskonto1.Name = "txtGenelIskonto1";
            this.txtGenelIskonto1.ReadOnly = true;
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.BackColor = SystemColors.ControlLight;
            this.panel3.Controls.Add(this.txtIskontoluGenelToplam);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Controls.Add(this.txtIskontoluAraToplam);
            this.panel3.Controls.Add(this.label49);
            this.panel3.Controls.Add(this.txtIskontoluKdvToplam);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Name = "panel3";
            // 
            // txtIskontoluGenelToplam
            // 
            this.txtIskontoluGenelToplam.BackColor = Color.White;
            resources.ApplyResources(this.txtIskontoluGenelToplam, "txtIskontoluGenelToplam");
            this.txtIskontoluGenelToplam.Name = "txtIskontoluGenelToplam";
            this.txtIskontoluGenelToplam.ReadOnly = true;
            // 
            // label50
            // 
            resources.ApplyResources(this.label50, "label50");
            this.label50.Name = "label50";
            // 
            // txtIskontoluAraToplam
            // 
            this.txtIskontoluAraToplam.BackColor = Color.White;
            resources.ApplyResources(this.txtIskontoluAraToplam, "txtIskontoluAraToplam");
            this.txtIskontoluAraToplam.Name = "txtIskontoluAraToplam";
            this.txtIskontoluAraToplam.ReadOnly = true;
            // 
            // label49
            // 
            resources.ApplyResources(this.label49, "label49");
            this.label49.Name = "label49";
            // 
            // txtIskontoluKdvToplam
            // 
            this.txtIskontoluKdvToplam.BackColor = Color.White;
            resources.ApplyResources(this.txtIskontoluKdvToplam, "txtIskontoluKdvToplam");
            this.txtIskontoluKdvToplam.Name = "txtIskontoluKdvToplam";
            this.txtIskontoluKdvToplam.ReadOnly = true;
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // btnEvrakIskontoHesapla
            // 
            resources.ApplyResources(this.btnEvrakIskontoHesapla, "btnEvrakIskontoHesapla");
            this.btnEvrakIskontoHesapla.Name = "btnEvrakIskontoHesapla";
            this.btnEvrakIskontoHesapla.Click += new EventHandler(this.btnEvrakIskontoHesapla_Click);
            // 
            // label45
            // 
            resources.ApplyResources(this.label45, "label45");
            this.label45.Name = "label45";
            // 
            // label46
            // 
            resources.ApplyResources(this.label46, "label46");
            this.label46.Name = "label46";
            // 
            // label47
            // 
            resources.ApplyResources(this.label47, "label47");
            this.label47.Name = "label47";
            // 
            // txtGenelIskontoYuzde3
            // 
            resources.ApplyResources(this.txtGenelIskontoYuzde3, "txtGenelIskontoYuzde3");
            this.txtGenelIskontoYuzde3.Name = "txtGenelIskontoYuzde3";
            // 
            // txtGenelIskontoYuzde2
            // 
            resources.ApplyResources(this.txtGenelIskontoYuzde2, "txtGenelIskontoYuzde2");
            this.txtGenelIskontoYuzde2.Name = "txtGenelIskontoYuzde2";
            // 
            // txtGenelIskontoYuzde1
            // 
            resources.ApplyResources(this.txtGenelIskontoYuzde1, "txtGenelIskontoYuzde1");
            this.txtGenelIskontoYuzde1.Name = "txtGenelIskontoYuzde1";
            // 
            // frmPerakendeSatis
            // 
            this.AutoScaleDimensions = new SizeF(96f, 96f);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.tcAna);
            this.Name = "frmPerakendeSatis";
            this.Load += new EventHandler(this.frmPerakendeSatis_Load);
            this.Closed += new EventHandler(this.frmPerakendeSatis_Closed);
            this.tcAna.ResumeLayout(false);
            this.tpUst.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tpUrun.ResumeLayout(false);
            this.tpKaydet.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Every key press first checks the payment type. With none chosen, it warns and moves
        /// focus there, so a search can't start. Enter builds a filter on URUNLER and then acts on
        /// how many rows the grid shows.
        /// </summary>
        private void txtStokAra_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.cmbOdemeTipi.Text != "")
            {
                this.ustuneEkle = false;
                if (e.KeyChar == '\r')
                {
                    string text = "";
                    string text2 = "";
                    string text3 = "";
                    if (this.cmbStokKategoriKodu.Text != "")
                    {
                        // Single quotes are doubled because the value sits inside a quoted literal
                        // of the RowFilter expression. An empty category code means all
                        // categories.
                        text = " AND ANAKATEGORIKODU='" + this.cmbStokKategoriKodu.Text.Replace("'", "''") + "'";
                    }
                    text3 = this.txtStokAra.Text.Replace("'", "''");
                    // A fresh search starts with quantity 1. A scanned item is added with that
                    // quantity when cbSeriOkuma is checked.
                    this.txtMiktar.Text = "1";
                    // For sales, items with no stock are hidden unless negative selling is
                    // allowed. Other document types show every item.
                    if (frmPerakendeSatis.tipi == "SATIS" && !PlasiyerBilgileri.negatifSatis)
                    {
                        text2 = " AND MIKTAR>0";
                    }
                    this.ustuneEkle = false;
                    // Example: search ab, category 01, and a sale without negative selling give
                    // (STOKKODU LIKE '%ab%' OR STOKADI LIKE '%ab%' OR BARKOD='ab') AND
                    // ANAKATEGORIKODU='01' AND MIKTAR>0. Barcodes must match exactly, while codes
                    // and names match by substring. This filter replaces the one set in
                    // aracStoklariniYukle.
                    this.ds.Tables["URUNLER"].DefaultView.RowFilter = string.Concat(new string[]
                    {
                        "(STOKKODU LIKE '%",
                        text3,
                        "%' OR STOKADI LIKE '%",
                        text3,
                        "%' OR BARKOD='",
                        text3,
                        "')",
                        text,
                        text2
                    });
                    // Mono's DataGrid keeps showing the rows of the old filter unless it is bound
                    // anew.
                    this.dgUrunListesi.DataSource = null;
                    this.dgUrunListesi.DataSource = this.ds.Tables["URUNLER"];
                    // Several rows shown: focus goes to the grid so the user can pick one with the
                    // keys or a tap.
                    if (this.dgUrunListesi.VisibleRowCount > 1)
                    {
                        this.dgUrunListesi.Focus();
                        this.dgUrunListesi.Select(0);
                        return;
                    }
                    // A single match is taken at once. Simulating Enter on the grid runs
                    // dgUrunListesi_DoubleClick for row 0.
                    if (this.dgUrunListesi.VisibleRowCount == 1)
                    {
                        this.dgUrunListesi.Focus();
                        this.dgUrunListesi.Select(0);
                        this.dgUrunListesi_KeyDown(sender, new KeyEventArgs(Keys.Return));
                        return;
                    }
                    // No match clears the entry fields and returns to the search box.
                    this.verileriTemizle();
                    this.txtStokAra.Focus();
                    return;
                }
            }
            else
            {
                MessageBox.Show("Lütfen ödeme tipi seçiniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                this.cmbOdemeTipi.Focus();
            }
        }

        /// <summary>
        /// Enter in the product grid selects the current row the same way a double tap does.
        /// </summary>
        private void dgUrunListesi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.dgUrunListesi_DoubleClick(sender, e);
            }
        }

        /// <summary>
        /// Enter in the price field adds the line to the basket when the price is at most 100000.
        /// </summary>
        private void txtFiyat_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                // A price above 100000 is left selected in the box, and no line is added.
                if (float.Parse(this.txtFiyat.Text) <= 100000f)
                {
                    this.btnEkle_Click(sender, e);
                    return;
                }
                MessageBox.Show("Fiyat kabul edilemez değerde büyük! Lütfen kontrol ediniz.", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                this.txtFiyat.SelectAll();
                this.txtFiyat.Focus();
            }
        }

        /// <summary>
        /// Lists the units that have a sale price row (TIPI '1') for this stock, either general
        /// (MUSTERIKODU '0') or for the current customer. DISTINCT lists a unit once when both
        /// kinds of row exist.
        /// </summary>
        private void birimYukle(string stokKodu)
        {
            this.cmbBirim.Items.Clear();
            string sql = "SELECT DISTINCT(BIRIMLER) AS BIRIMLER FROM STOK_FIYAT_LISTELERI WHERE STOKKODU=@stokKodu AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND TIPI='1'";
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            sqlCeConnection.Open();
            SqlCeCommand sqlCeCommand = new SqlCeCommand(sql, sqlCeConnection);
            sqlCeCommand.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
            sqlCeCommand.Parameters.AddWithValue("@musteriKodu", frmPerakendeSatis.musteriKodu ?? "");
            SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
            while (sqlCeDataReader.Read())
            {
                this.cmbBirim.Items.Add(sqlCeDataReader["BIRIMLER"].ToString());
            }
            sqlCeDataReader.Close();
            sqlCeConnection.Close();
            // Selecting the first unit fires cmbBirim_SelectedIndexChanged, which fills the sale
            // and purchase prices. With no units the combo stays empty, and btnEkle later refuses
            // the line.
            if (this.cmbBirim.Items.Count > 0)
            {
                this.cmbBirim.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Fills stokBilgileri for one stock in the van's exit depot. Because of the join with
        /// BARKODLAR, a stock with no barcode row counts as not found. With several barcodes, only
        /// the first row read is used.
        /// </summary>
        private void stokBilgileriniYukle(string stokKodu)
        {
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                string cmdText = "SELECT ARACSTOK.STOKKODU, ARACSTOK.STOKADI, ARACSTOK.USTBIRIMKODU, ARACSTOK.ANAKATEGORIKODU, ARACSTOK.SATISKDV,BARKODLAR.BARKOD FROM ARACSTOK, BARKODLAR WHERE ARACSTOK.STOKKODU=BARKODLAR.STOKKODU AND ARACSTOK.STOKKODU=@stokKodu AND ARACSTOK.DEPOKODU=@depoKodu";
                SqlCeCommand sqlCeCommand = new SqlCeCommand(cmdText, sqlCeConnection);
                sqlCeCommand.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                sqlCeCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                if (sqlCeDataReader.Read())
                {
                    this.stokBilgileri[0] = sqlCeDataReader["STOKKODU"].ToString();
                    this.stokBilgileri[1] = sqlCeDataReader["STOKADI"].ToString();
                    // Slot 12, the sale price, starts at "0". fiyatYaz fills it once a unit is
                    // selected.
                    this.stokBilgileri[2] = "";
                    this.stokBilgileri[3] = "";
                    this.stokBilgileri[4] = "";
                    this.stokBilgileri[5] = "";
                    this.stokBilgileri[6] = "";
                    this.stokBilgileri[7] = "";
                    this.stokBilgileri[8] = "";
                    this.stokBilgileri[9] = "";
                    this.stokBilgileri[10] = sqlCeDataReader["SATISKDV"].ToString();
                    this.stokBilgileri[11] = "";
                    this.stokBilgileri[12] = "0";
                }
                else
                {
                    // Not found: the code and name become empty and every numeric slot "0", so
                    // later parses of the KDV rate and price still succeed.
                    this.stokBilgileri[0] = "";
                    this.stokBilgileri[1] = "";
                    this.stokBilgileri[2] = "";
                    this.stokBilgileri[3] = "";
                    this.stokBilgileri[4] = "";
                    this.stokBilgileri[5] = "";
                    this.stokBilgileri[6] = "0";
                    this.stokBilgileri[7] = "0";
                    this.stokBilgileri[8] = "0";
                    this.stokBilgileri[9] = "0";
                    this.stokBilgileri[10] = "0";
                    this.stokBilgileri[11] = "0";
                    this.stokBilgileri[12] = "0";
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
            }
            catch (SqlCeException ex)
            {
                // On a database error the message is shown, and stokBilgileri keeps whatever the
                // previous stock left in it.
                MessageBox.Show("stok miktar " + ex.Message);
            }
        }

        /// <summary>
        /// Writes the price of a stock and unit into the given box. tipi 1 is the sale price, which
        /// is also kept in stokBilgileri[12]; tipi 0 goes to the read-only txtAlisFiyat. The
        /// customer's own row comes before the general one ('0'), and with no match the price is 0.
        /// </summary>
        private void fiyatYaz(string odemeTipi, string stokKodu, string birimKodu, TextBox txtFiyat, int tipi)
        {
            string text = "";
            // Only the MAGAZACILIK program type, with a payment type other than ACIK, narrows the
            // price to rows of that payment type.
            if (odemeTipi != "ACIK" && frmGiris.programTipi == "MAGAZACILIK")
            {
                text = " AND ODEMETIPI=@odemeTipi";
            }
            string cmdText = "SELECT * FROM STOK_FIYAT_LISTELERI WHERE STOKKODU=@stokKodu AND BIRIMLER=@birimKodu AND (MUSTERIKODU='0' OR MUSTERIKODU=@musteriKodu) AND TIPI=@tipi" + text + " ORDER BY MUSTERIKODU DESC";
            float num = 0f;
            bool rIcret = false;
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                SqlCeCommand sqlCeCommand = new SqlCeCommand(cmdText, sqlCeConnection);
                sqlCeCommand.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                sqlCeCommand.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                sqlCeCommand.Parameters.AddWithValue("@musteriKodu", frmPerakendeSatis.musteriKodu ?? "");
                sqlCeCommand.Parameters.AddWithValue("@tipi", tipi.ToString());
                if (text != "")
                {
                    sqlCeCommand.Parameters.AddWithValue("@odemeTipi", odemeTipi ?? "");
                }
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                // Only the first row is read. With no row, the price stays 0 and KDVDAHIL stays
                // false.
                if (sqlCeDataReader.Read())
                {
                    num = float.Parse(sqlCeDataReader["FIYAT"].ToString());
                    rIcret = bool.Parse(sqlCeDataReader["KDVDAHIL"].ToString());
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                // A stored price without KDV gets it added. Example: FIYAT 100, KDVDAHIL false and
                // SATISKDV 18 give 100 * 1.18 = 118.0000; with KDVDAHIL true the box shows
                // 100.0000.
                if (rIcret)
                {
                    txtFiyat.Text = _String.Format("{0:0.0000}", num);
                }
                else
                {
                    // The rate comes from stokBilgileri[10], so the stock info must be loaded
                    // first. dgUrunListesi_DoubleClick and btnDuzenle both do that before
                    // birimYukle triggers this lookup.
                    txtFiyat.Text = _String.Format("{0:0.0000}", num * (1f + float.Parse(this.stokBilgileri[10]) / 100f));
                }
                // Only the sale price is kept for btnEkle. The purchase price is for display.
                if (tipi == 1)
                {
                    this.stokBilgileri[12] = txtFiyat.Text;
                }
            }
            catch
            {
                // Any failure, including a FIYAT or KDVDAHIL value that can't be parsed, shows
                // 0.0000. It also sets the stored sale price to 0, whichever tipi was asked for.
                sqlCeConnection.Close();
                txtFiyat.Text = _String.Format("{0:0.0000}", 0f);
                this.stokBilgileri[12] = txtFiyat.Text;
            }
        }

        /// <summary>
        /// Fills the category code and name combos in parallel from KATEGORILER. An extra first
        /// entry stands for all categories. A database error leaves the lists with whatever was
        /// read.
        /// </summary>
        private void kategorileriYukle()
        {
            string sql = "SELECT * FROM KATEGORILER";
            this.cmbStokKategoriKodu.Items.Clear();
            this.cmbStokKategori.Items.Clear();
            this.cmbStokKategoriKodu.Items.Add("");
            this.cmbStokKategori.Items.Add("TÜM KATEGORİLER");
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                SqlCeDataReader sqlCeDataReader = new SqlCeCommand(sql, sqlCeConnection).ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    this.cmbStokKategoriKodu.Items.Add(sqlCeDataReader["KATEGORIKODU"].ToString());
                    this.cmbStokKategori.Items.Add(sqlCeDataReader["KATEGORIADI"].ToString());
                }
                sqlCeConnection.Close();
            }
            catch
            {
                sqlCeConnection.Close();
            }
            // Selecting index 0 fires cmbStokKategoriKodu_SelectedIndexChanged, which moves the
            // name combo to "TÜM KATEGORİLER".
            this.cmbStokKategoriKodu.SelectedIndex = 0;
        }

        /// <summary>
        /// Takes the stock code from column 0 of the current grid row and loads its details and
        /// units, which also loads the prices. It then either adds the line at once or hands focus
        /// to the quantity box.
        /// </summary>
        private void dgUrunListesi_DoubleClick(object sender, EventArgs e)
        {
            // A pick from the product list starts a new line, even if btnDuzenle had set update
            // mode.
            this.insertUpdate = "";
            this.txtStokKodu.Text = this.dgUrunListesi[this.dgUrunListesi.CurrentCell.RowNumber, 0].ToString();
            this.stokBilgileriniYukle(this.txtStokKodu.Text);
            this.birimYukle(this.txtStokKodu.Text);
            if (this.cbSeriOkuma.Checked)
            {
                // Scanning mode: Enter on the price runs the 100000 check and then btnEkle, using
                // the quantity of 1 set by the search.
                this.txtFiyat_KeyDown(sender, new KeyEventArgs(Keys.Return));
                return;
            }
            this.txtMiktar.SelectAll();
            this.txtMiktar.Focus();
        }

        /// <summary>
        /// Shows the soft keyboard when an input box gains focus, if the keyboard option is on.
        /// </summary>
        private void klavyeAc(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                this.klavye.Enabled = true;
            }
        }

        /// <summary>
        /// Hides the soft keyboard when an input box loses focus, if the keyboard option is on.
        /// </summary>
        private void klavyeKapat(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                this.klavye.Enabled = false;
            }
        }

        /// <summary>
        /// The two handlers mirror each other. Setting the other combo to the index it already has
        /// does not raise its event again, so the pair stops after one round.
        /// </summary>
        private void cmbStokKategori_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbStokKategoriKodu.SelectedIndex = this.cmbStokKategori.SelectedIndex;
        }

        private void cmbStokKategoriKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbStokKategori.SelectedIndex = this.cmbStokKategoriKodu.SelectedIndex;
        }

        /// <summary>
        /// Reads the first row of IRSALIYEBUGUN as today's delivery note number and date. Without a
        /// row, the document's own series and number and the current time are used instead. It runs
        /// on load and again before each line is stored.
        /// </summary>
        private void irsaliyeBilgileriniYukle()
        {
            string cmdText = "SELECT * FROM IRSALIYEBUGUN";
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            sqlCeConnection.Open();
            SqlCeDataReader sqlCeDataReader = new SqlCeCommand(cmdText, sqlCeConnection).ExecuteReader();
            if (sqlCeDataReader.Read())
            {
                this.irsaliyeBugun[0] = sqlCeDataReader["IRSALIYESERI"].ToString();
                this.irsaliyeBugun[1] = sqlCeDataReader["IRSALIYENO"].ToString();
                this.irsaliyeBugun[2] = sqlCeDataReader["IRSALIYETARIHI"].ToString();
            }
            else
            {
                this.irsaliyeBugun[0] = this.txtEvrakSeri.Text;
                this.irsaliyeBugun[1] = this.txtEvrakSira.Text;
                this.irsaliyeBugun[2] = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);
            }
            sqlCeDataReader.Close();
            sqlCeConnection.Close();
        }

        /// <summary>
        /// Writes one basket line into the in-memory STOKHAR table along one of three paths. With
        /// an id and ustuneEkle it merges into an existing row; with an id and insertUpdate
        /// "UPDATE" it rewrites an existing row; otherwise it adds a new row. Nothing reaches the
        /// database here, because btnEvrakKaydet later copies every row. Both flags are cleared at
        /// the end, so the next line defaults to a new row.
        /// </summary>
        private void evrakDetayKaydetDataTable(string id, string satirTipi, string evrakSeri, string evrakSira, string stokKodu, string stokAdi, string musteriKodu, DateTime tarih, DateTime teslimTarihi, DateTime odemeTarihi, float miktar, float fiyat, float birimFiyat, string birimKodu, float iskonto1, float iskonto2, float iskonto3, float iskonto4, float iskonto5, string depoKodu, string hedefDepo, string plasiyerKodu, int siraNo, string tipi, string girisCikisTipi, float iadeFiyat, float kdvOrani, float araToplam, float kdvToplami, float genelToplam, float iskontosuzAraToplam, float iskontosuzKdvToplami, float iskontosuzGenelToplam, string aciklama, string irsaliyeSeri, string irsaliyeSira, DateTime irsaliyeTarihi, string dovizTipi, float dovizKuru, float dovizTutari, string ozelKod, string muhasebeKodu, bool iptal, bool acik, bool aktarildi, float iskonto1Tutar, float iskonto2Tutar, float iskonto3Tutar, float iskonto4Tutar, float iskonto5Tutar, float iskontoToplami, DateTime kayitZamani, DateTime guncellemeZamani, bool faturalastiMi, bool mamulMu, string anaStokKodu, bool uretimKontrol, bool adsStokIptal, bool kdvDahilMi, int yazdirmaSayisi, string odemeTipi, int kampanyaID, string normalIade, float aktarilacakFiyat, float aktarilacakBirimFiyat, float aktarilacakAraToplam, float aktarilacakKdvTutar, float aktarilacakGenelToplam, string sevkMusteriKodu, float miktar2, string birimTipi, bool ustuneEkle, string insertUpdate)
        {
            // This refreshes irsaliyeBugun, but the row's delivery fields take the irsaliyeSeri,
            // irsaliyeSira and irsaliyeTarihi arguments, which btnEkle read before this call.
            this.irsaliyeBilgileriniYukle();
            DataTable dataTable = this.ds.Tables["STOKHAR"];
            if (id != "" && ustuneEkle)
            {
                // Merge path: only quantities and totals change. The caller has already added the
                // old row's values to the new ones, so these are the combined amounts. Rows.Find
                // relies on the ID primary key set in siparisTablosuOlustur.
                DataRow dataRow = dataTable.Rows.Find(id);
                dataRow["FIYAT"] = fiyat;
                dataRow["BIRIMFIYAT"] = birimFiyat;
                dataRow["MIKTAR"] = miktar;
                dataRow["KDVTOPLAMI"] = kdvToplami;
                dataRow["ARATOPLAM"] = araToplam;
                dataRow["GENELTOPLAM"] = araToplam + kdvToplami;
                dataRow["ISKONTOSUZARATOPLAM"] = iskontosuzAraToplam;
                dataRow["ISKONTOSUZKDVTOPLAMI"] = iskontosuzKdvToplami;
                dataRow["ISKONTOSUZGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
                dataRow["DOVIZTUTARI"] = (araToplam + kdvToplami) * dovizKuru;
                dataRow["AKTARILACAKARATOPLAM"] = iskontosuzAraToplam;
                dataRow["AKTARILACAKKDVTUTAR"] = kdvToplami;
                dataRow["AKTARILACAKGENELTOPLAM"] = iskontosuzAraToplam + iskontosuzKdvToplami;
                dataRow["MIKTAR2"] = miktar2;
                // AcceptChanges marks the edit as committed in the table. Saving does not look at
                // row states; it copies every row.
                dataRow.AcceptChanges();
                this.dataTableSatirID = "";
            }
            else
            {
                DataRow dataRow;
                if (id != "" && insertUpdate == "UPDATE")
                {
                    dataRow = dataTable.Rows.Find(id);
                    dataRow.BeginEdit();
                }
                else
                {
                    dataRow = dataTable.NewRow();
                }
                // ID and SIRANO both take idNo as btnEkle just incremented it. This also happens
                // on the update path, so an edited line gets a new ID.
                dataRow["ID"] = this.idNo;
                dataRow["SATIRTIPI"] = "STOK";
                dataRow["FISNO"] = evrakSeri + "-" + evrakSira;
                dataRow["EVRAKSERI"] = evrakSeri;
                dataRow["EVRAKSIRA"] = evrakSira;
                dataRow["STOKKODU"] = stokKodu;
                dataRow["STOKADI"] = stokAdi;
                dataRow["MUSTERIKODU"] = musteriKodu;
                // Dates are stored as yyyy-MM-dd text, and btnEvrakKaydet parses them back with
                // DateTime.Parse.
                dataRow["TARIH"] = string.Format("{0:yyyy-MM-dd}", tarih);
                dataRow["TESLIMTARIHI"] = string.Format("{0:yyyy-MM-dd}", teslimTarihi);
                dataRow["ODEMETARIHI"] = string.Format("{0:yyyy-MM-dd}", odemeTarihi);
                dataRow["MIKTAR"] = miktar;
                dataRow["FIYAT"] = fiyat;
                dataRow["BIRIMFIYAT"] = birimFiyat;
                dataRow["BIRIMKODU"] = birimKodu;
                dataRow["ISKONTO1"] = iskonto1;
                dataRow["ISKONTO2"] = iskonto2;
                dataRow["ISKONTO3"] = iskonto3;
                dataRow["ISKONTO4"] = iskonto4;
                dataRow["ISKONTOM"] = iskonto5;
                dataRow["DEPOKODU"] = depoKodu;
                dataRow["HEDEFDEPO"] = hedefDepo;
                dataRow["PLASIYERKODU"] = plasiyerKodu;
                dataRow["SIRANO"] = this.idNo;
                dataRow["TIPI"] = tipi;
                dataRow["GIRISCIKISTIPI"] = girisCikisTipi;
                // Money fields are stored as four-decimal text. GENELTOPLAM is recomputed as
                // araToplam plus kdvToplami rather than taken from genelToplam.
                dataRow["IADEFIYAT"] = _String.Format("{0:0.0000}", iadeFiyat);
                dataRow["KDVORANI"] = kdvOrani;
                dataRow["KDVTOPLAMI"] = _String.Format("{0:0.0000}", kdvToplami);
                dataRow["ARATOPLAM"] = _String.Format("{0:0.0000}", araToplam);
                dataRow["GENELTOPLAM"] = _String.Format("{0:0.0000}", araToplam + kdvToplami);
                dataRow["ISKONTOSUZARATOPLAM"] = _String.Format("{0:0.0000}", iskontosuzAraToplam);
                dataRow["ISKONTOSUZKDVTOPLAMI"] = _String.Format("{0:0.0000}", iskontosuzKdvToplami);
                dataRow["ISKONTOSUZGENELTOPLAM"] = _String.Format("{0:0.0000}", iskontosuzAraToplam + iskontosuzKdvToplami);
                dataRow["ACIKLAMA"] = aciklama;
                dataRow["IRSALIYESERI"] = irsaliyeSeri;
                dataRow["IRSALIYENO"] = irsaliyeSira;
                dataRow["IRSALIYETARIHI"] = string.Format("{0:yyyy-MM-dd}", irsaliyeTarihi);
                dataRow["DOVIZTIPI"] = dovizTipi;
                dataRow["DOVIZKURU"] = dovizKuru;
                dataRow["DOVIZTUTARI"] = _String.Format("{0:0.0000}", (araToplam + kdvToplami) * dovizKuru);
                // OZELKOD, ODEMETIPI and EVRAKTIPI come from the form's current controls and
                // static field, not from the arguments.
                dataRow["OZELKOD"] = this.cmbOzelKodKodu.Text;
                dataRow["MUHASEBEKODU"] = "";
                dataRow["IPTAL"] = false;
                dataRow["ACIK"] = false;
                dataRow["AKTARILDI"] = false;
                dataRow["ISKONTO1TUTAR"] = iskonto1Tutar;
                dataRow["ISKONTO2TUTAR"] = iskonto2Tutar;
                dataRow["ISKONTO3TUTAR"] = iskonto3Tutar;
                dataRow["ISKONTO4TUTAR"] = iskonto4Tutar;
                dataRow["ISKONTOMTUTAR"] = iskonto5Tutar;
                dataRow["ISKONTOTOPLAMI"] = iskontoToplami;
                dataRow["KAYITZAMANI"] = DateTime.Now;
                dataRow["GUNCELLEMEZAMANI"] = DateTime.Now;
                dataRow["FATURALASTIMI"] = false;
                dataRow["MAMULMU"] = true;
                dataRow["ANASTOKKODU"] = stokKodu;
                dataRow["URETIMKONTROL"] = false;
                dataRow["ADSSTOKIPTAL"] = false;
                dataRow["KDVDAHILMI"] = kdvDahilMi;
                dataRow["YAZDIRMASAYISI"] = 0;
                dataRow["EVRAKTIPI"] = frmPerakendeSatis.evrakTipi;
                dataRow["ODEMETIPI"] = this.cmbOdemeTipi.Text;
                dataRow["KAMPANYAID"] = kampanyaID;
                dataRow["NORMALIADE"] = normalIade;
                dataRow["AKTARILACAKFIYAT"] = _String.Format("{0:0.0000}", aktarilacakFiyat);
                dataRow["AKTARILACAKBIRIMFIYAT"] = _String.Format("{0:0.0000}", aktarilacakBirimFiyat);
                dataRow["AKTARILACAKARATOPLAM"] = _String.Format("{0:0.0000}", iskontosuzAraToplam);
                dataRow["AKTARILACAKKDVTUTAR"] = _String.Format("{0:0.0000}", kdvToplami);
                dataRow["AKTARILACAKGENELTOPLAM"] = _String.Format("{0:0.0000}", iskontosuzAraToplam + kdvToplami);
                dataRow["ZAMAN"] = clsIslemler.timeStamp(tarih);
                dataRow["SEVKMUSTERIKODU"] = musteriKodu;
                dataRow["MIKTAR2"] = miktar2;
                dataRow["BIRIMTIPI"] = birimTipi;
                if (insertUpdate == "UPDATE")
                {
                    dataRow.EndEdit();
                    dataRow.AcceptChanges();
                    this.dataTableSatirID = "";
                }
                else
                {
                    // Only new rows are added; rows found through Rows.Find are already in the
                    // table.
                    // Mono's grid moves to the first row of an empty table before that row is in its
                    // row list, fails there and then takes no other row; that row is added unbound.
                    bool bosMu = dataTable.Rows.Count == 0;
                    if (bosMu)
                    {
                        this.dgSepet.DataSource = null;
                    }
                    dataTable.Rows.Add(dataRow);
                    if (bosMu)
                    {
                        this.dgSepet.DataSource = dataTable;
                    }
                }
            }
            this.insertUpdate = "";
            this.ustuneEkle = false;
        }

        /// <summary>
        /// Turns the entry fields into a line. It validates the header number, stock, unit, price
        /// and quantity, derives net prices and totals from the KDV-included price, and passes them
        /// to evrakDetayKaydetDataTable. Missing input moves focus to the first field at fault
        /// instead. Afterwards the header fields are locked while the basket shows rows.
        /// </summary>
        private void btnEkle_Click(object sender, EventArgs e)
        {
            // An edit does not merge into another row.
            if (this.insertUpdate == "UPDATE")
            {
                this.ustuneEkle = false;
            }
            if (this.txtEvrakSeri.Text != "" && this.txtEvrakSira.Text != "" && this.txtFiyat.Text != "" && _float.Parse(this.txtFiyat.Text) != 0f && this.txtMiktar.Text != "" && _float.Parse(this.txtMiktar.Text) != 0f && this.txtStokKodu.Text != "" && this.cmbBirim.Text != "")
            {
                float genelIskonto = 0f;
                float iskonto = 0f;
                float iskonto2 = 0f;
                float iskonto3 = 0f;
                float iskonto4 = 0f;
                float iskonto5 = 0f;
                float iskonto6 = 0f;
                float iskonto7 = 0f;
                float iskonto8 = 0f;
                // Both branches make the typed price the stored sale price. A price changed by the
                // user is therefore what BIRIMFIYAT and the totals use.
                if (_float.Parse(this.txtFiyat.Text) > _float.Parse(this.stokBilgileri[12]))
                {
                    this.stokBilgileri[12] = this.txtFiyat.Text;
                }
                else
                {
                    this.stokBilgileri[12] = this.txtFiyat.Text;
                }
                // Net prices without KDV. Example: price 118.0000 with KDV 18 gives 118 / 1.18 =
                // 100.
                float num = float.Parse(this.txtFiyat.Text) / (1f + float.Parse(this.stokBilgileri[10]) / 100f);
                float num2 = float.Parse(this.stokBilgileri[12]) / (1f + float.Parse(this.stokBilgileri[10]) / 100f);
                float num3 = float.Parse(this.txtMiktar.Text);
                float miktar = float.Parse(this.txtMiktar.Text);
                // Purchases move stock in (GIRIS) and every other tipi moves it out (CIKIS).
                // Normal documents use the exit depot and returns use the return depot, both for
                // the depot code and for the target depot.
                string girisCikisTipi = (frmPerakendeSatis.tipi == "ALIS") ? "GIRIS" : "CIKIS";
                string plasiyerKodu = (frmPerakendeSatis.normalIade == "NORMAL") ? PlasiyerBilgileri.plasiyerCikisDepo : PlasiyerBilgileri.plasiyeriadeDepo;
                string hedefDepo = (frmPerakendeSatis.normalIade == "NORMAL") ? PlasiyerBilgileri.plasiyerCikisDepo : PlasiyerBilgileri.plasiyeriadeDepo;
                string aciklama = "";
                string birimKodu = this.cmbBirim.Text;
                // Net line total, price times quantity without KDV: with 118 and quantity 2 it is
                // 200. The discount amounts below are all set to 0, so the discounted total equals
                // this one.
                iskonto8 = _float.Parse(this.stokBilgileri[12]) * _float.Parse(this.txtMiktar.Text) / (1f + _float.Parse(this.stokBilgileri[10]) / 100f);
                iskonto6 = iskonto8;
                iskonto5 = 0f;
                iskonto6 -= iskonto5;
                iskonto4 = 0f;
                iskonto6 -= iskonto4;
                iskonto3 = 0f;
                iskonto6 -= iskonto3;
                iskonto2 = 0f;
                iskonto6 -= iskonto2;
                iskonto = 0f;
                iskonto6 -= iskonto;
                genelIskonto = iskonto5 + iskonto4 + iskonto3 + iskonto2 + iskonto;
                iskonto7 = iskonto6;
                // KDV and gross totals: with 200 and KDV 18, num4 is 36 and num5 is 236. num6 and
                // num7 are the same figures before discount.
                float num4 = iskonto7 * _float.Parse(this.stokBilgileri[10]) / 100f;
                float num5 = iskonto7 + num4;
                float num6 = iskonto8 * _float.Parse(this.stokBilgileri[10]) / 100f;
                float num7 = iskonto8 + num6;
                // IADEFIYAT is the sale price less the sum of the discounts, which here leaves the
                // price itself.
                float num8 = _float.Parse(this.stokBilgileri[12]) - genelIskonto;
                // The currency amount is the gross total times the rate. At rate 1 it equals num5.
                float iskontoM = num5 * float.Parse(this.dovizBilgileri[1]);
                string stokAdi = this.stokBilgileri[1];
                this.idNo++;
                // Merge: the loop finds the first basket row with the same stock code and unit
                // (BIRIMTIPI holds the unit) and adds its quantity and totals to the new ones.
                // With 2 already in the basket and 3 now, that row ends with MIKTAR 5.
                if (this.ustuneEkle)
                {
                    foreach (DataRow rsIsland in this.ds.Tables["STOKHAR"].Rows)
                    {
                        if (rsIsland["STOKKODU"].ToString() == this.stokBilgileri[0].ToString() && rsIsland["BIRIMTIPI"].ToString() == birimKodu.ToString())
                        {
                            this.dataTableSatirID = rsIsland["ID"].ToString();
                            num3 += float.Parse(rsIsland["MIKTAR"].ToString());
                            miktar += float.Parse(rsIsland["MIKTAR2"].ToString());
                            num4 += float.Parse(rsIsland["KDVTOPLAMI"].ToString());
                            iskonto7 += float.Parse(rsIsland["ARATOPLAM"].ToString());
                            iskonto8 += float.Parse(rsIsland["ISKONTOSUZARATOPLAM"].ToString());
                            num6 += float.Parse(rsIsland["ISKONTOSUZKDVTOPLAMI"].ToString());
                            iskontoM += float.Parse(rsIsland["DOVIZTUTARI"].ToString());
                            break;
                        }
                    }
                }
                // Any new or changed line makes the document unsaved again.
                frmPerakendeSatis.evrakKaydedildiMi = false;
                this.evrakDetayKaydetDataTable(this.dataTableSatirID, "STOK", this.txtEvrakSeri.Text, this.txtEvrakSira.Text, this.stokBilgileri[0], stokAdi, frmPerakendeSatis.musteriKodu, DateTime.Now, DateTime.Now, DateTime.Now, num3, float.Parse(this.txtFiyat.Text), float.Parse(this.stokBilgileri[12]), this.cmbBirim.Text, 0f, 0f, 0f, 0f, 0f, plasiyerKodu, hedefDepo, frmGiris.plasiyerKodu, this.idNo, frmPerakendeSatis.tipi, girisCikisTipi, num8, float.Parse(this.stokBilgileri[10]), iskonto7, num4, num5, iskonto8, num6, num7, aciklama, this.irsaliyeBugun[0], this.irsaliyeBugun[1], DateTime.Parse(this.irsaliyeBugun[2]), this.dovizBilgileri[0], float.Parse(this.dovizBilgileri[1]), iskontoM, this.cmbOzelKodKodu.Text, "", false, true, false, iskonto5, iskonto4, iskonto3, iskonto2, iskonto, genelIskonto, DateTime.Now, DateTime.Now, false, true, this.stokBilgileri[0], false, false, true, 0, this.cmbOdemeTipi.Text, 0, frmPerakendeSatis.normalIade, num, num2, iskonto7, num4, num5, frmPerakendeSatis.musteriKodu, miktar, birimKodu, this.ustuneEkle, this.insertUpdate);
                this.verileriTemizle();
                this.txtStokAra.Focus();
            }
            else
            {
                // The checks run in the same order as the combined condition above and stop at the
                // first failure. For a missing series or number, the form moves back to the header
                // tab.
                if (this.txtEvrakSeri.Text == "")
                {
                    this.tcAna.SelectedIndex = 0;
                    MessageBox.Show("Evrak seri giriniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    this.txtEvrakSeri.Focus();
                    return;
                }
                if (this.txtEvrakSira.Text == "")
                {
                    this.tcAna.SelectedIndex = 0;
                    MessageBox.Show("Evrak sıra giriniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    this.txtEvrakSira.Focus();
                    return;
                }
                if (this.txtStokKodu.Text == "")
                {
                    this.txtStokAra.SelectAll();
                    this.txtStokAra.Focus();
                    return;
                }
                if (this.txtFiyat.Text == "" || _float.Parse(this.txtFiyat.Text) == 0f)
                {
                    this.txtFiyat.SelectAll();
                    this.txtFiyat.Focus();
                    return;
                }
                if (this.txtMiktar.Text == "" || _float.Parse(this.txtMiktar.Text) == 0f)
                {
                    this.txtMiktar.SelectAll();
                    this.txtMiktar.Focus();
                    return;
                }
                if (this.cmbBirim.Text == "")
                {
                    // An empty unit list means birimYukle found no price row for this stock.
                    if (this.cmbBirim.Items.Count > 0)
                    {
                        this.cmbBirim.Focus();
                    }
                    else
                    {
                        MessageBox.Show("Bu ürün için birim tanımlanmamış!\nSatış yapılamaz");
                    }
                    return;
                }
            }
            // The header lock follows the basket, and this also runs after a failed validation.
            if (this.dgSepet.VisibleRowCount > 0)
            {
                this.ustBilgiKilitDurumu(true);
                return;
            }
            this.ustBilgiKilitDurumu(false);
        }

        /// <summary>
        /// An argument of true means lock. It is inverted into Enabled, so true disables the
        /// series, number, sales rep and special code while lines exist.
        /// </summary>
        private void ustBilgiKilitDurumu(bool durum)
        {
            durum = ((!durum) ? true : false);
            this.txtEvrakSeri.Enabled = durum;
            this.txtEvrakSira.Enabled = durum;
            this.cmbPlasiyer.Enabled = durum;
            this.cmbOzelKod.Enabled = durum;
        }

        /// <summary>
        /// Clears the line entry fields for the next item. The quantity becomes 0, and the next
        /// search sets it back to 1. Clearing cmbBirim empties its text, so btnEkle accepts no line
        /// until a product is picked.
        /// </summary>
        private void verileriTemizle()
        {
            this.txtStokAra.Text = "";
            this.txtStokKodu.Text = "";
            this.txtFiyat.Text = "0.0000";
            this.txtAlisFiyat.Text = "0.0000";
            this.txtMiktar.Text = "0";
            this.cmbBirim.Items.Clear();
            this.txtStokAra.Focus();
        }

        /// <summary>
        /// Loads the lines already saved under the current series and number into STOKHAR and binds
        /// the basket to it. Reopening a number therefore shows its saved lines.
        /// </summary>
        private void siparisTablosuOlustur()
        {
            // On the first call STOKHAR is not yet in the DataSet and the lookup yields null. The
            // empty catch lets that pass.
            try
            {
                this.ds.Tables["STOKHAR"].Clear();
            }
            catch
            {
            }
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            sqlCeConnection.Open();
            // Stock names come from the van stock (the device has no STOK table), one row per line.
            string selectCommandText = "SELECT SH.*, STOK.STOKADI AS STOKADI FROM STOKHAR SH, ARACSTOK STOK WHERE STOK.STOKKODU=SH.STOKKODU AND STOK.DEPOKODU=SH.DEPOKODU AND SH.EVRAKSERI=@evrakSeri AND SH.EVRAKSIRA=@evrakSira AND SH.TIPI=@tipi AND SH.EVRAKTIPI=@evrakTipi AND SH.NORMALIADE=@normalIade";
            SqlCeDataAdapter sqlCeDataAdapter = new SqlCeDataAdapter(selectCommandText, sqlCeConnection);
            sqlCeDataAdapter.SelectCommand.Parameters.AddWithValue("@evrakSeri", this.txtEvrakSeri.Text);
            sqlCeDataAdapter.SelectCommand.Parameters.AddWithValue("@evrakSira", this.txtEvrakSira.Text);
            sqlCeDataAdapter.SelectCommand.Parameters.AddWithValue("@tipi", frmPerakendeSatis.tipi ?? "");
            sqlCeDataAdapter.SelectCommand.Parameters.AddWithValue("@evrakTipi", frmPerakendeSatis.evrakTipi ?? "");
            sqlCeDataAdapter.SelectCommand.Parameters.AddWithValue("@normalIade", frmPerakendeSatis.normalIade ?? "");
            // FillSchema brings the column types from the database. Even an empty result gives the
            // table every column that evrakDetayKaydetDataTable writes.
            sqlCeDataAdapter.FillSchema(this.ds, SchemaType.Source, "STOKHAR");
            sqlCeDataAdapter.Fill(this.ds, "STOKHAR");
            // Rows.Find in btnDuzenle and evrakDetayKaydetDataTable relies on ID being the primary
            // key. Adding a row whose ID is already present throws a constraint error.
            this.ds.Tables["STOKHAR"].PrimaryKey = new DataColumn[]
            {
                this.ds.Tables["STOKHAR"].Columns["ID"]
            };
            // Schema columns, such as an identity column, can arrive read-only. Rows here are
            // written field by field, ID included.
            foreach (DataColumn dataColumn in this.ds.Tables["STOKHAR"].Columns)
            {
                dataColumn.ReadOnly = false;
            }
            this.dgSepet.DataSource = this.ds.Tables["STOKHAR"];
        }

        /// <summary>
        /// Builds the product grid's table style; MappingName URUNLER makes it apply whenever the
        /// grid shows that table. STOKKODU must stay the first column, because
        /// dgUrunListesi_DoubleClick reads column 0. A null MIKTAR is shown as 0.
        /// </summary>
        private void dgSablonYukle()
        {
            DataGridTableStyle dataGridTableStyle = new DataGridTableStyle();
            dataGridTableStyle.MappingName = "URUNLER";
            DataGridTextBoxColumn dataGridTextBoxColumn = new DataGridTextBoxColumn();
            DataGridTextBoxColumn dataGridTextBoxColumn2 = new DataGridTextBoxColumn();
            DataGridTextBoxColumn dataGridTextBoxColumn3 = new DataGridTextBoxColumn();
            DataGridTextBoxColumn dataGridTextBoxColumn4 = new DataGridTextBoxColumn();
            DataGridTextBoxColumn dataGridTextBoxColumn5 = new DataGridTextBoxColumn();
            dataGridTextBoxColumn.MappingName = "STOKKODU";
            dataGridTextBoxColumn2.MappingName = "STOKADI";
            dataGridTextBoxColumn.HeaderText = "ST KOD";
            dataGridTextBoxColumn2.HeaderText = "STOK ADI";
            dataGridTextBoxColumn3.HeaderText = "MIKTAR";
            dataGridTextBoxColumn3.MappingName = "MIKTAR";
            dataGridTextBoxColumn4.HeaderText = "BIRIM";
            dataGridTextBoxColumn4.MappingName = "USTBIRIMKODU";
            dataGridTextBoxColumn5.HeaderText = "BARKOD";
            dataGridTextBoxColumn5.MappingName = "BARKOD";
            dataGridTextBoxColumn3.NullText = "0";
            dataGridTextBoxColumn3.Width = 60;
            dataGridTextBoxColumn.Width = 40;
            dataGridTextBoxColumn2.Width = 150;
            dataGridTextBoxColumn4.Width = 60;
            dataGridTextBoxColumn5.Width = 80;
            dataGridTableStyle.GridColumnStyles.Add(dataGridTextBoxColumn);
            dataGridTableStyle.GridColumnStyles.Add(dataGridTextBoxColumn2);
            dataGridTableStyle.GridColumnStyles.Add(dataGridTextBoxColumn3);
            dataGridTableStyle.GridColumnStyles.Add(dataGridTextBoxColumn4);
            dataGridTableStyle.GridColumnStyles.Add(dataGridTextBoxColumn5);
            this.dgUrunListesi.TableStyles.Add(dataGridTableStyle);
        }

        /// <summary>
        /// The price box is editable only with price-change permission. Scanning mode starts on.
        /// </summary>
        private void yetkileriYukle()
        {
            this.txtFiyat.ReadOnly = (!PlasiyerBilgileri.fiyataMudahale);
            this.cbSeriOkuma.Checked = true;
        }

        /// <summary>
        /// Proposes the next document number only when the form has none yet. It takes the tracker
        /// row with OZELKOD 'R' and the highest ID for this tipi, document type and normal/return
        /// value, keeps its series and adds one to the number: series A with 41 gives A and 42.
        /// With no row, the boxes keep their text.
        /// </summary>
        private void evrakNumarasiYukle()
        {
            if (this.evrakSeri == "" && this.evrakSira == "")
            {
                SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                sqlCeConnection.Open();
                SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade AND OZELKOD='R' ORDER BY ID DESC", sqlCeConnection);
                sqlCeCommand.Parameters.AddWithValue("@tipi", frmPerakendeSatis.tipi ?? "");
                sqlCeCommand.Parameters.AddWithValue("@evrakTipi", frmPerakendeSatis.evrakTipi ?? "");
                sqlCeCommand.Parameters.AddWithValue("@normalIade", frmPerakendeSatis.normalIade ?? "");
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                if (sqlCeDataReader.Read())
                {
                    this.txtEvrakSeri.Text = sqlCeDataReader["EVRAKSERI"].ToString();
                    this.txtEvrakSira.Text = (int.Parse(sqlCeDataReader["EVRAKSIRA"].ToString()) + 1).ToString();
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                // The fields are copied even when nothing was read, so the save uses whatever the
                // boxes show.
                this.evrakSeri = this.txtEvrakSeri.Text;
                this.evrakSira = this.txtEvrakSira.Text;
            }
        }

        /// <summary>
        /// Fills URUNLER with the stock of the sales rep's exit depot. Without negative-sale
        /// permission, items at zero or below are hidden. txtStokAra_KeyPress later replaces this
        /// filter with its own.
        /// </summary>
        private void aracStoklariniYukle()
        {
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            sqlCeConnection.Open();
            SqlCeDataAdapter sqlCeDataAdapter = new SqlCeDataAdapter("SELECT STOKKODU,STOKADI,MIKTAR,USTBIRIMKODU,BARKOD,ANAKATEGORIKODU FROM ARACSTOK WHERE DEPOKODU=@depoKodu", sqlCeConnection);
            sqlCeDataAdapter.SelectCommand.Parameters.AddWithValue("@depoKodu", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
            sqlCeDataAdapter.Fill(this.ds, "URUNLER");
            if (!PlasiyerBilgileri.negatifSatis)
            {
                this.ds.Tables["URUNLER"].DefaultView.RowFilter = " MIKTAR>0";
            }
            this.dgUrunListesi.DataSource = this.ds.Tables["URUNLER"];
            sqlCeConnection.Close();
        }

        /// <summary>
        /// Puts the current basket line back into the entry fields for editing. It sets
        /// insertUpdate and dataTableSatirID so that the next btnEkle rewrites that row.
        /// </summary>
        private void btnDuzenle_Click(object sender, EventArgs e)
        {
            if (this.dgSepet.VisibleRowCount > 0)
            {
                this.insertUpdate = "UPDATE";
                int currentRowIndex = this.dgSepet.CurrentCell.RowNumber;
                string key = this.dgSepet[currentRowIndex, 0].ToString();
                DataRow dataRow = this.ds.Tables["STOKHAR"].Rows.Find(key);
                this.dataTableSatirID = key;
                this.stokBilgileriniYukle(dataRow["STOKKODU"].ToString());
                this.txtStokKodu.Text = dataRow["STOKKODU"].ToString();
                // birimYukle selects the first unit, which loads a list price into txtFiyat. The
                // row's own quantity and price are written after it, so they win. The unit shown
                // is the first one, not necessarily the row's BIRIMKODU.
                this.birimYukle(dataRow["STOKKODU"].ToString());
                this.txtMiktar.Text = string.Format("{0:0.0000}", dataRow["MIKTAR"]);
                this.txtFiyat.Text = string.Format("{0:0.0000}", dataRow["FIYAT"]);
                // The purchase price is shown for reference and is looked up with the unit now
                // selected.
                this.fiyatYaz(this.cmbOdemeTipi.Text, dataRow["STOKKODU"].ToString(), this.cmbBirim.Text, this.txtAlisFiyat, 0);
                this.txtMiktar.SelectAll();
                this.txtMiktar.Focus();
            }
        }

        /// <summary>
        /// The order matters. evrakNumarasiYukle fills the series and number before
        /// siparisTablosuOlustur queries lines by them, and dgSablonYukle and the category list are
        /// in place before URUNLER is bound and filtered. On Windows Mobile an empty MainMenu is
        /// attached.
        /// </summary>
        private void frmPerakendeSatis_Load(object sender, EventArgs e)
        {
            this.txtMusteriKodu.Text = frmPerakendeSatis.musteriKodu;
            this.musteriBilgileriniYukle(frmPerakendeSatis.musteriKodu);
            this.dgSablonYukle();
            this.ozelKodlariYukle();
            this.odemeTipleriniDoldur();
            this.plasiyerDoldur();
            this.kategorileriYukle();
            this.evrakNumarasiYukle();
            this.irsaliyeBilgileriniYukle();
            this.siparisTablosuOlustur();
            this.aracStoklariniYukle();
            this.yetkileriYukle();
            if (frmGiris.isletimSistemi == "WM")
            {
                MainMenu value = new MainMenu();
                base.Menu = value;
            }
        }

        /// <summary>
        /// Shows the customer's name and tax details and copies the customer's three discount rates
        /// into the general discount boxes. Empty rates become "0" so that later float parses
        /// succeed. If no customer matches, the fields stay as they were.
        /// </summary>
        private void musteriBilgileriniYukle(string musteriKodu)
        {
            string cmdText = "SELECT MUSTERIKODU, UNVAN, VERGIDAIRESI, VERGINUMARASI, ADRES, TELEFON, OZELKOD1, CONVERT(NVARCHAR,CONVERT(MONEY, RISKSINIRI),1) AS RISKSINIRI, ISKONTOORANI, ISKONTOORANI2, ISKONTOORANI3, ACIKLAMA, ORTALAMAVADE FROM MUSTERI WHERE MUSTERIKODU=@musteriKodu";
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            sqlCeConnection.Open();
            SqlCeCommand sqlCeCommand = new SqlCeCommand(cmdText, sqlCeConnection);
            sqlCeCommand.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
            SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
            if (sqlCeDataReader.Read())
            {
                this.txtMusteriKodu.Text = sqlCeDataReader["MUSTERIKODU"].ToString();
                this.lblMusteriUnvan.Text = sqlCeDataReader["UNVAN"].ToString();
                this.lblVergiDairesi.Text = sqlCeDataReader["VERGIDAIRESI"].ToString();
                this.lblVergiNo.Text = sqlCeDataReader["VERGINUMARASI"].ToString();
                this.txtGenelIskontoYuzde1.Text = ((sqlCeDataReader["ISKONTOORANI"].ToString() != "") ? sqlCeDataReader["ISKONTOORANI"].ToString() : "0");
                this.txtGenelIskontoYuzde2.Text = ((sqlCeDataReader["ISKONTOORANI2"].ToString() != "") ? sqlCeDataReader["ISKONTOORANI2"].ToString() : "0");
                this.txtGenelIskontoYuzde3.Text = ((sqlCeDataReader["ISKONTOORANI3"].ToString() != "") ? sqlCeDataReader["ISKONTOORANI3"].ToString() : "0");
            }
            sqlCeDataReader.Close();
            sqlCeConnection.Close();
        }

        /// <summary>
        /// Fills the payment types in SIRANO order as items with ADI as text and KODU as value, and
        /// selects the first. That selection lets txtStokAra_KeyPress search. cmbOdemeTipi.Text is
        /// what lines, price lookups and the master row store. A database error leaves the list
        /// empty or partial.
        /// </summary>
        private void odemeTipleriniDoldur()
        {
            this.cmbOdemeTipi.Items.Clear();
            string sql = "SELECT * FROM ODEMETIPLERI ORDER BY SIRANO";
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                SqlCeDataReader sqlCeDataReader = new SqlCeCommand(sql, sqlCeConnection).ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    MyComboItem myComboItem = new MyComboItem();
                    myComboItem.Text = sqlCeDataReader["ADI"].ToString();
                    myComboItem.Value1 = sqlCeDataReader["KODU"].ToString();
                    this.cmbOdemeTipi.Items.Add(myComboItem);
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                if (this.cmbOdemeTipi.Items.Count > 0)
                {
                    this.cmbOdemeTipi.SelectedIndex = 0;
                }
            }
            catch
            {
                sqlCeConnection.Close();
            }
        }

        /// <summary>
        /// Fills the active sales rep codes and names in parallel, so that the same index in both
        /// combos means the same rep. A database error leaves the lists as far as they were read.
        /// </summary>
        private void plasiyerDoldur()
        {
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                string cmdText = "SELECT PLASIYERKODU, PLASIYERADI FROM PLASIYERLER WHERE AKTIF=1";
                SqlCeCommand sqlCeCommand = new SqlCeCommand(cmdText, sqlCeConnection);
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                this.cmbPlasiyer.Items.Clear();
                this.cmbPlasiyerKodu.Items.Clear();
                while (sqlCeDataReader.Read())
                {
                    this.cmbPlasiyerKodu.Items.Add(sqlCeDataReader["PLASIYERKODU"].ToString());
                    this.cmbPlasiyer.Items.Add(sqlCeDataReader["PLASIYERADI"].ToString());
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
                // Shows the logged-in sales rep's code in the code combo.
                this.cmbPlasiyerKodu.Text = frmGiris.plasiyerKodu;
            }
            catch
            {
                sqlCeConnection.Close();
            }
        }

        /// <summary>
        /// Highlights the whole row under the current cell, so the pick is visible.
        /// </summary>
        private void dgUrunListesi_Click(object sender, EventArgs e)
        {
            if (this.dgUrunListesi.VisibleRowCount > 0)
            {
                this.dgUrunListesi.Select(this.dgUrunListesi.CurrentCell.RowNumber);
            }
        }

        /// <summary>
        /// Deletes the current basket line after confirmation, finding it by the ID in grid column
        /// 0, then recalculates the header lock. Only the in-memory table changes. A saved document
        /// loses the line in the database at the next save, which deletes and rewrites all its
        /// lines.
        /// </summary>
        private void btnSil_Click(object sender, EventArgs e)
        {
            if (this.dgSepet.VisibleRowCount > 0)
            {
                int currentRowIndex = this.dgSepet.CurrentCell.RowNumber;
                string text = this.dgSepet[currentRowIndex, 1].ToString();
                string a = this.dgSepet[currentRowIndex, 0].ToString();
                if (MessageBox.Show("Seçili ürünü silmek istediğinizden eminmisiniz ?", "Ürün Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    foreach (DataRow dataRow in this.ds.Tables["STOKHAR"].Rows)
                    {
                        if (dataRow["ID"].ToString() == a)
                        {
                            // Delete followed by AcceptChanges removes the row from the table, so
                            // the grid and later totals no longer see it. The loop stops at the
                            // first match.
                            dataRow.Delete();
                            break;
                        }
                    }
                    this.ds.Tables["STOKHAR"].AcceptChanges();
                    if (this.dgSepet.VisibleRowCount > 0)
                    {
                        this.ustBilgiKilitDurumu(true);
                    }
                    else
                    {
                        this.ustBilgiKilitDurumu(false);
                    }
                }
            }
            this.txtStokAra.Focus();
        }

        /// <summary>
        /// Enter moves from the quantity box to the unit combo. Handled keeps the key from reaching
        /// the box.
        /// </summary>
        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                this.cmbBirim.Focus();
                e.Handled = true;
            }
        }

        /// <summary>
        /// Loads the special codes of the FATURA module into the code and description combos in
        /// parallel. A database error leaves them as far as they were read.
        /// </summary>
        private void ozelKodlariYukle()
        {
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                string cmdText = "SELECT * FROM OZELKODLAR WHERE MODULKODU='FATURA'";
                SqlCeCommand sqlCeCommand = new SqlCeCommand(cmdText, sqlCeConnection);
                SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                this.cmbOzelKod.Items.Clear();
                this.cmbOzelKodKodu.Items.Clear();
                while (sqlCeDataReader.Read())
                {
                    this.cmbOzelKodKodu.Items.Add(sqlCeDataReader["KOD"].ToString());
                    this.cmbOzelKod.Items.Add(sqlCeDataReader["ACIKLAMA"].ToString());
                }
                sqlCeDataReader.Close();
                sqlCeConnection.Close();
            }
            catch
            {
                sqlCeConnection.Close();
            }
        }

        /// <summary>
        /// Enter on the unit goes to the price box when the user may change prices. Otherwise it
        /// adds the line at once with the looked-up price.
        /// </summary>
        private void cmbBirim_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
            {
                if (PlasiyerBilgileri.fiyataMudahale)
                {
                    this.txtFiyat.SelectAll();
                    this.txtFiyat.Focus();
                }
                else
                {
                    this.btnEkle_Click(sender, e);
                }
                e.Handled = true;
            }
        }

        private void evrakDetayKaydet(string tabloDetay, string satirTipi, string evrakSeri, string evrakSira, string stokKodu, string musteriKodu, DateTime tarih, DateTime teslimTarihi, DateTime odemeTarihi, float miktar, float fiyat, float birimFiyat, string birimKodu, float iskonto1, float iskonto2, float iskonto3, float iskonto4, float iskontoM, string depoKodu, string hedefDepo, string plasiyerKodu, int siraNo, string tipi, string girisCikisTipi, float iadeFiyat, float kdvOrani, float araToplam, float kdvToplami, float genelToplam, float iskontosuzAraToplam, float iskontosuzKdvToplami, float iskontosuzGenelToplam, string aciklama, string irsaliyeSeri, string irsaliyeSira, DateTime irsaliyeTarihi, string dovizTipi, float dovizKuru, float dovizTutari, string ozelKod, string muhasebeKodu, bool iptal, bool acik, bool aktarildi, float iskonto1Tutar, float iskonto2Tutar, float iskonto3Tutar, float iskonto4Tutar, float iskontoMTutar, float iskontoToplami, DateTime kayitZamani, DateTime guncellemeZamani, bool faturalastiMi, bool mamulMu, string anaStokKodu, bool uretimKontrol, bool adsStokIptal, bool kdvDahilMi, int yazdirmaSayisi, string odemeTipi, int kampanyaID, string normalIade, float aktarilacakFiyat, float aktarilacakBirimFiyat, float aktarilacakAraToplam, float aktarilacakKdvTutar, float aktarilacakGenelToplam, string sevkMusteriKodu, int zaman, float miktar2, string birimTipi)
        {
            // The table name is joined into the SQL text, because a parameter can't name a table.
            string text = "INSERT INTO " + tabloDetay + " (SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA,STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI,ODEMETARIHI,MIKTAR,FIYAT,BIRIMFIYAT,AKTARILACAKFIYAT,AKTARILACAKBIRIMFIYAT,BIRIMKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4,ISKONTOM,DEPOKODU,HEDEFDEPO,PLASIYERKODU,SIRANO,TIPI,GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,AKTARILACAKKDVTUTAR,ARATOPLAM,AKTARILACAKARATOPLAM,GENELTOPLAM,AKTARILACAKGENELTOPLAM,ACIKLAMA,IRSALIYESERI,IRSALIYENO,IRSALIYETARIHI,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,OZELKOD,MUHASEBEKODU,IPTAL,ACIK,AKTARILDI,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI,KAYITZAMANI,GUNCELLEMEZAMANI,FATURALASTIMI,MAMULMU,ANASTOKKODU,URETIMKONTROL,ADSSTOKIPTAL,KDVDAHILMI,YAZDIRMASAYISI,EVRAKTIPI,ODEMETIPI,KAMPANYAID,NORMALIADE,ZAMAN,SEVKMUSTERIKODU,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTOPLAMI,ISKONTOSUZGENELTOPLAM,MIKTAR2,BIRIMTIPI) VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23,@p24,@p25,@p26,@p27,@p28,@p29,@p30,@p31,@p32,@p33,@p34,@p35,@p36,@p37,@p38,@p39,@p40,@p41,@p42,@p43,@p44,@p45,@p46,@p47,@p48,@p49,@p50,@p51,@p52,@p53,@p54,@p55,@p56,@p57,@p58,@p59,@p60,@p61,@p62,@p63,@p64,@p65,@p66,@p67,@p68,@p69,@p70,@p71)";
            frmPerakendeSatis.parametreliCalistir(text, new object[]
            {
                satirTipi,
                evrakSeri + "-" + evrakSira,
                evrakSeri,
                evrakSira,
                stokKodu,
                musteriKodu,
                _String.Format("{0:yyyy-MM-dd HH:mm:ss}", tarih),
                _String.Format("{0:yyyy-MM-dd HH:mm:ss}", teslimTarihi),
                _String.Format("{0:yyyy-MM-dd HH:mm:ss}", odemeTarihi),
                _String.Format("{0:0.00}", miktar),
                _String.Format("{0:0.0000}", fiyat),
                _String.Format("{0:0.0000}", birimFiyat),
                _String.Format("{0:0.0000}", aktarilacakFiyat),
                _String.Format("{0:0.0000}", aktarilacakBirimFiyat),
                birimKodu,
                _String.Format("{0:0.00}", iskonto1),
                _String.Format("{0:0.00}", iskonto2),
                _String.Format("{0:0.00}", iskonto3),
                _String.Format("{0:0.00}", iskonto4),
                _String.Format("{0:0.00}", iskontoM),
                depoKodu,
                hedefDepo,
                plasiyerKodu,
                siraNo.ToString(),
                tipi,
                girisCikisTipi,
                _String.Format("{0:0.0000}", iadeFiyat),
                _String.Format("{0:0.00}", kdvOrani),
                _String.Format("{0:0.0000}", kdvToplami),
                _String.Format("{0:0.0000}", aktarilacakKdvTutar),
                _String.Format("{0:0.0000}", araToplam),
                _String.Format("{0:0.0000}", aktarilacakAraToplam),
                _String.Format("{0:0.0000}", genelToplam),
                _String.Format("{0:0.0000}", aktarilacakGenelToplam),
                aciklama,
                irsaliyeSeri,
                irsaliyeSira,
                _String.Format("{0:yyyy-MM-dd}", irsaliyeTarihi),
                dovizTipi,
                _String.Format("{0:0.0000}", dovizKuru),
                _String.Format("{0:0.0000}", dovizTutari),
                ozelKod,
                muhasebeKodu,
                iptal.ToString(),
                acik.ToString(),
                aktarildi.ToString(),
                _String.Format("{0:0.0000}", iskonto1Tutar),
                _String.Format("{0:0.0000}", iskonto2Tutar),
                _String.Format("{0:0.0000}", iskonto3Tutar),
                _String.Format("{0:0.0000}", iskonto4Tutar),
                _String.Format("{0:0.0000}", iskontoMTutar),
                _String.Format("{0:0.0000}", iskontoToplami),
                _String.Format("{0:yyyy-MM-dd HH:mm:ss}", kayitZamani),
                _String.Format("{0:yyyy-MM-dd HH:mm:ss}", guncellemeZamani),
                faturalastiMi.ToString(),
                mamulMu.ToString(),
                anaStokKodu,
                uretimKontrol.ToString(),
                adsStokIptal.ToString(),
                kdvDahilMi.ToString(),
                yazdirmaSayisi.ToString(),
                frmPerakendeSatis.evrakTipi,
                odemeTipi,
                kampanyaID.ToString(),
                normalIade,
                zaman.ToString(),
                sevkMusteriKodu,
                iskontosuzAraToplam.ToString(),
                iskontosuzKdvToplami.ToString(),
                iskontosuzGenelToplam.ToString(),
                string.Format("{0:0.0000}", miktar2),
                birimTipi
            });
            // The new stock is the current amount minus this line: 10 on hand and a line of 3
            // leave 7.
            clsStok.aracStokgundanDus(stokKodu, clsEvraklar.aracStokMiktari(stokKodu, depoKodu) - miktar, depoKodu);
        }

        /// <summary>
        /// Saves the document in three stages. It removes every line already saved under this
        /// number and returns their quantities to van stock. It inserts each basket row again while
        /// summing totals by KDV rate. It then writes the master row, plus the delivery note master
        /// and the account movement for FATURA documents. Rewriting everything brings edits and
        /// deletions made in the basket into the database. The number used is evrakSeri and
        /// evrakSira, not the text boxes.
        /// </summary>
        private void btnEvrakKaydet_Click(object sender, EventArgs e)
        {
            // txtEvrakIskontoluGenelToplam is filled when the totals tab is opened. An empty
            // basket gives 0 there, and nothing is saved.
            if (_float.Parse(this.txtEvrakIskontoluGenelToplam.Text) > 0f)
            {
                string aciklama = "";
                string text = "";
                string plasiyerKodu = (frmPerakendeSatis.normalIade == "NORMAL") ? PlasiyerBilgileri.plasiyerCikisDepo : PlasiyerBilgileri.plasiyeriadeDepo;
                int siraNo = 1;
                int num = 0;
                int num2 = 0;
                int num3 = 0;
                float num4 = 0f;
                float num5 = 0f;
                float num6 = 0f;
                float num7 = 0f;
                float num8 = 0f;
                float num9 = 0f;
                float num10 = 0f;
                float num11 = 0f;
                float num12 = 0f;
                float num13 = 0f;
                float num14 = 0f;
                float num15 = 0f;
                float num16 = 0f;
                float num17 = 0f;
                float num18 = 0f;
                float num19 = 0f;
                float num20 = 0f;
                float num21 = 0f;
                float num22 = 0f;
                float num23 = 0f;
                float num24 = 0f;
                float num25 = 0f;
                float malFazlasiKdv = 0f;
                float musteriIskontoToplami = 0f;
                // One timestamp is shared by every line and the master row of this save.
                num3 = clsIslemler.timeStamp(DateTime.Now);
                SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                try
                {
                    sqlCeConnection.Open();
                    SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT * FROM STOKHAR WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade", sqlCeConnection);
                    sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.evrakSeri ?? "");
                    sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.evrakSira ?? "");
                    sqlCeCommand.Parameters.AddWithValue("@tipi", frmPerakendeSatis.tipi ?? "");
                    sqlCeCommand.Parameters.AddWithValue("@evrakTipi", frmPerakendeSatis.evrakTipi ?? "");
                    sqlCeCommand.Parameters.AddWithValue("@normalIade", frmPerakendeSatis.normalIade ?? "");
                    SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                    while (sqlCeDataReader.Read())
                    {
                        // Each old line is deleted on its own connection while the reader stays
                        // open, and its quantity is added back. With 7 on hand and an old line of
                        // 3, stock is 10 again before the new lines subtract.
                        frmPerakendeSatis.parametreliCalistir("DELETE FROM STOKHAR WHERE ID=@p0", new object[] { sqlCeDataReader["ID"].ToString() });
                        clsStok.aracStokgundanDus(sqlCeDataReader["STOKKODU"].ToString(), clsEvraklar.aracStokMiktari(sqlCeDataReader["STOKKODU"].ToString(), sqlCeDataReader["DEPOKODU"].ToString()) + float.Parse(sqlCeDataReader["MIKTAR"].ToString()), sqlCeDataReader["DEPOKODU"].ToString());
                    }
                    sqlCeDataReader.Close();
                    sqlCeConnection.Close();
                }
                catch
                {
                    // A failure here ends the clean-up quietly, and the insert loop below still
                    // runs.
                    sqlCeConnection.Close();
                }
                foreach (DataRow dataRow in this.ds.Tables["STOKHAR"].Rows)
                {
                    // Rows with stock code "0" are still written, but they add nothing to the
                    // totals or to the line count num2.
                    if (dataRow["STOKKODU"].ToString() != "0")
                    {
                        num13 += float.Parse(dataRow["ISKONTOSUZARATOPLAM"].ToString());
                        // KDV is bucketed by the rate text 1, 8, 18, 20 and 0, which the master
                        // stores as KDV1 to KDV5. A line with another rate counts in the
                        // undiscounted KDV sum num16 but in no bucket.
                        num15 += ((dataRow["KDVORANI"].ToString() == "1") ? float.Parse(dataRow["KDVTOPLAMI"].ToString()) : 0f);
                        num14 += ((dataRow["KDVORANI"].ToString() == "8") ? float.Parse(dataRow["KDVTOPLAMI"].ToString()) : 0f);
                        num18 += ((dataRow["KDVORANI"].ToString() == "18") ? float.Parse(dataRow["KDVTOPLAMI"].ToString()) : 0f);
                        num19 += ((dataRow["KDVORANI"].ToString() == "20") ? float.Parse(dataRow["KDVTOPLAMI"].ToString()) : 0f);
                        num17 += ((dataRow["KDVORANI"].ToString() == "0") ? float.Parse(dataRow["KDVTOPLAMI"].ToString()) : 0f);
                        num16 += float.Parse(dataRow["ISKONTOSUZKDVTOPLAMI"].ToString());
                        num8 += float.Parse(dataRow["ISKONTO1TUTAR"].ToString()) + float.Parse(dataRow["ISKONTO2TUTAR"].ToString()) + float.Parse(dataRow["ISKONTO3TUTAR"].ToString()) + float.Parse(dataRow["ISKONTO4TUTAR"].ToString()) + float.Parse(dataRow["ISKONTOMTUTAR"].ToString());
                        num2++;
                    }
                    this.evrakDetayKaydet(frmPerakendeSatis.tabloDetay, dataRow["SATIRTIPI"].ToString(), this.evrakSeri, this.evrakSira, dataRow["STOKKODU"].ToString(), frmPerakendeSatis.musteriKodu, DateTime.Parse(dataRow["TARIH"].ToString()), DateTime.Parse(dataRow["TESLIMTARIHI"].ToString()), DateTime.Parse(dataRow["ODEMETARIHI"].ToString()), float.Parse(dataRow["MIKTAR"].ToString()), float.Parse(dataRow["FIYAT"].ToString()), float.Parse(dataRow["BIRIMFIYAT"].ToString()), dataRow["BIRIMKODU"].ToString(), float.Parse(dataRow["ISKONTO1"].ToString()), float.Parse(dataRow["ISKONTO2"].ToString()), float.Parse(dataRow["ISKONTO3"].ToString()), float.Parse(dataRow["ISKONTO4"].ToString()), float.Parse(dataRow["ISKONTOM"].ToString()), dataRow["DEPOKODU"].ToString(), dataRow["HEDEFDEPO"].ToString(), frmGiris.plasiyerKodu, int.Parse(dataRow["SIRANO"].ToString()), frmPerakendeSatis.tipi, dataRow["GIRISCIKISTIPI"].ToString(), float.Parse(dataRow["IADEFIYAT"].ToString()), float.Parse(dataRow["KDVORANI"].ToString()), float.Parse(dataRow["ARATOPLAM"].ToString()), float.Parse(dataRow["KDVTOPLAMI"].ToString()), float.Parse(dataRow["GENELTOPLAM"].ToString()), float.Parse(dataRow["ISKONTOSUZARATOPLAM"].ToString()), float.Parse(dataRow["ISKONTOSUZKDVTOPLAMI"].ToString()), float.Parse(dataRow["ISKONTOSUZGENELTOPLAM"].ToString()), dataRow["ACIKLAMA"].ToString(), dataRow["IRSALIYESERI"].ToString(), dataRow["IRSALIYENO"].ToString(), DateTime.Parse(dataRow["IRSALIYETARIHI"].ToString()), dataRow["DOVIZTIPI"].ToString(), float.Parse(dataRow["DOVIZKURU"].ToString()), float.Parse(dataRow["DOVIZTUTARI"].ToString()), this.cmbOzelKodKodu.Text, "", false, true, false, float.Parse(dataRow["ISKONTO1TUTAR"].ToString()), float.Parse(dataRow["ISKONTO2TUTAR"].ToString()), float.Parse(dataRow["ISKONTO3TUTAR"].ToString()), float.Parse(dataRow["ISKONTO4TUTAR"].ToString()), float.Parse(dataRow["ISKONTOMTUTAR"].ToString()), float.Parse(dataRow["ISKONTOTOPLAMI"].ToString()), DateTime.Now, DateTime.Now, true, true, dataRow["STOKKODU"].ToString(), false, false, true, 0, this.cmbOdemeTipi.Text, int.Parse(dataRow["KAMPANYAID"].ToString()), frmPerakendeSatis.normalIade, float.Parse(dataRow["AKTARILACAKFIYAT"].ToString()), float.Parse(dataRow["AKTARILACAKBIRIMFIYAT"].ToString()), float.Parse(dataRow["ARATOPLAM"].ToString()), float.Parse(dataRow["KDVTOPLAMI"].ToString()), float.Parse(dataRow["GENELTOPLAM"].ToString()), frmPerakendeSatis.musteriKodu, num3, float.Parse(dataRow["MIKTAR2"].ToString()), dataRow["BIRIMTIPI"].ToString());
                }
                // The general discounts apply one after another to the net total less line
                // discounts. Example: net 1000 with rates 10, 5 and 0 gives 100, then 45 on 900,
                // then 0. So num24 is 145 and 855 is left.
                num10 = float.Parse(this.txtGenelIskontoYuzde1.Text);
                num11 = float.Parse(this.txtGenelIskontoYuzde2.Text);
                num12 = float.Parse(this.txtGenelIskontoYuzde3.Text);
                num21 = _float.Parse(num13 - num8);
                num20 = num21 * num10 / 100f;
                num21 -= num20;
                num22 = num21 * num11 / 100f;
                num21 -= num22;
                num23 = num21 * num12 / 100f;
                num21 -= num23;
                num24 = num20 + num22 + num23;
                num6 = num15 + num14 + num18 + num19 + num17;
                num4 = num13 - num8;
                num5 = num13 + num16;
                num7 = num4 + num6;
                // num25 is the share left after the general discounts, 855 / 1000 = 0.855, and
                // every KDV figure is scaled by it. KDV 180 becomes 153.9 and the gross 1180
                // becomes 1008.9.
                float num26 = num4 - num24;
                num25 = num26 / num4;
                num9 = num6 * num25;
                float num27 = num7 * num25;
                num15 *= num25;
                num14 *= num25;
                num18 *= num25;
                num19 *= num25;
                num17 *= num25;
                // When navigation is on, fisTipi and tipi2 receive the latitude and longitude from
                // the GPS form that matches gpsTipi. Otherwise they stay "0". They are passed to
                // chKaydet.
                string fisTipi = "0";
                string tipi2 = "0";
                if (frmGiris.navigasyonVarmi.ToUpper() == "EVET")
                {
                    if (PlasiyerBilgileri.gpsTipi == PlasiyerBilgileri.gpsTipleri.PIDION1300)
                    {
                        fisTipi = frmPidionGPS.Latitude;
                        tipi2 = frmPidionGPS.Longitude;
                    }
                    else
                    {
                        if (PlasiyerBilgileri.gpsTipi == PlasiyerBilgileri.gpsTipleri.PIDION6000)
                        {
                            fisTipi = frmPidionGPS.Latitude;
                            tipi2 = frmPidionGPS.Longitude;
                        }
                        else
                        {
                            if (PlasiyerBilgileri.gpsTipi == PlasiyerBilgileri.gpsTipleri.STANDART)
                            {
                                fisTipi = frmGPS.okunanEnlem;
                                tipi2 = frmGPS.okunanBoylam;
                            }
                        }
                    }
                }
                // The movement code passed as hareketTuru is A for purchases and B for every other
                // tipi.
                if (frmPerakendeSatis.tipi == "ALIS")
                {
                    text = "A";
                }
                else
                {
                    text = "B";
                }
                // FATURA documents also get an IRSALIYEMASTER row with faturalastimi 1 and an
                // account movement for the discounted gross num27. The master for tabloMaster is
                // written in every case, with faturalastimi 0 for other document types.
                if (frmPerakendeSatis.evrakTipi == "FATURA")
                {
                    num = 1;
                    this.evrakMasterKaydet("IRSALIYEMASTER", "STOKHAR", this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, text, frmPerakendeSatis.evrakTipi, malFazlasiKdv, frmPerakendeSatis.musteriKodu, frmPerakendeSatis.normalIade, num13, num16, num5, num4, num6, num7, num26, num9, num27, float.Parse(this.txtGenelIskontoYuzde1.Text), float.Parse(this.txtGenelIskontoYuzde2.Text), float.Parse(this.txtGenelIskontoYuzde3.Text), num20, num22, num23, num8, musteriIskontoToplami, num24, this.dovizBilgileri[0], _float.Parse(this.dovizBilgileri[1]), DateTime.Parse(string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now)), DateTime.Now, DateTime.Now, aciklama, num15, num14, num18, num19, num17, frmGiris.plasiyerKodu, plasiyerKodu, this.cmbOdemeTipi.Text, this.cmbOzelKodKodu.Text, this.irsaliyeBugun[0], this.irsaliyeBugun[1], DateTime.Parse(this.irsaliyeBugun[2]), aktarildi, iptal, num3, siraNo, num2, num);
                    clsEvrakTek.chKaydet(frmPerakendeSatis.musteriKodu, DateTime.Now, DateTime.Now, this.evrakSeri + "-" + this.evrakSira, frmPerakendeSatis.tipi, num27, 0f, 0f, text, 1f, frmGiris.plasiyerKodu, this.dovizBilgileri[0], float.Parse(this.dovizBilgileri[1]), num27 * float.Parse(this.dovizBilgileri[1]), 0, 0, this.evrakSeri, this.evrakSira, "", "", 0, this.cmbOzelKod.Text, "", "", "", "", DateTime.Now, "", "", 0, frmPerakendeSatis.evrakTipi, fisTipi, tipi2, this.txtEvrakSeri.Text, this.txtEvrakSira.Text, frmPerakendeSatis.normalIade);
                }
                else
                {
                    num = 0;
                }
                this.evrakMasterKaydet(frmPerakendeSatis.tabloMaster, frmPerakendeSatis.tabloDetay, this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, text, frmPerakendeSatis.evrakTipi, malFazlasiKdv, frmPerakendeSatis.musteriKodu, frmPerakendeSatis.normalIade, num13, num16, num5, num4, num6, num7, num26, num9, num27, float.Parse(this.txtGenelIskontoYuzde1.Text), float.Parse(this.txtGenelIskontoYuzde2.Text), float.Parse(this.txtGenelIskontoYuzde3.Text), num20, num22, num23, num8, musteriIskontoToplami, num24, this.dovizBilgileri[0], _float.Parse(this.dovizBilgileri[1]), DateTime.Parse(string.Format("{0:yyyy-MM-dd}", DateTime.Now) + " " + string.Format("{0:HH:mm:ss}", DateTime.Now)), DateTime.Now, DateTime.Now, aciklama, num15, num14, num18, num19, num17, frmGiris.plasiyerKodu, plasiyerKodu, this.cmbOdemeTipi.Text, this.cmbOzelKodKodu.Text, this.irsaliyeBugun[0], this.irsaliyeBugun[1], DateTime.Parse(this.irsaliyeBugun[2]), aktarildi, iptal, num3, siraNo, num2, num);
                MessageBox.Show("Evrak Kaydedildi!");
            }
            else
            {
                MessageBox.Show("Evrakta ürün olmadığı için kaydedilemez!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Replaces the master row of one document. An existing row with the same series, number,
        /// tipi, document type and normal/return value is deleted, the number tracker is rewritten,
        /// and a new row is inserted. evrakKaydedildiMi turns true only when that last insert
        /// succeeds.
        /// </summary>
        private void evrakMasterKaydet(string tabloMaster, string tabloDetay, string evrakSeri, string evrakSira, string tipi, string hareketTuru, string evrakTipi, float malFazlasiKdv, string musteriKodu, string normalIade, float iskontosuzAraToplam, float iskontosuzKdvToplam, float iskontosuzGenelToplam, float araToplam, float kdvToplam, float genelToplam, float araToplamSiparisAlti, float kdvToplamSiparisAlti, float genelToplamSiparisAlti, float genelIskontoYuzde1, float genelIskontoYuzde2, float genelIskontoYuzde3, float genelIskonto1, float genelIskonto2, float genelIskonto3, float iskontoToplami, float musteriIskontoToplami, float genelIskontoToplami, string dovizTipi, float dovizKuru, DateTime tarih, DateTime vadeTarihi, DateTime sevkiyatTarihi, string aciklama, float kdv1Toplam, float kdv2Toplam, float kdv3Toplam, float kdv4Toplam, float kdv5Toplam, string plasiyerKodu, string depoKodu, string odemeTipi, string ozelKod, string irsaliyeSeri, string irsaliyeSira, DateTime irsaliyeTarihi, bool aktarildi, bool iptal, int zaman, int kdvDahilmi, int kalemAdedi, int faturalastimi)
        {
            string text = "";
            if (clsEvrakTek.evrakMasterVarmi(evrakSeri, evrakSira, musteriKodu, evrakTipi, tipi, tabloMaster, tabloDetay))
            {
                frmPerakendeSatis.parametreliCalistir("DELETE FROM " + tabloMaster + " WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND TIPI=@p2 AND EVRAKTIPI=@p3 AND NORMALIADE=@p4", new object[]
                {
                    evrakSeri,
                    evrakSira,
                    tipi,
                    evrakTipi,
                    normalIade
                });
            }
            // The KDV rate columns take the literal values 1, 8, 18, 20 and 0, and YAZDIRILDIMI
            // takes '0'. So only @p0 to @p50 come from degerler, and its order must follow the
            // remaining columns. TESLIMTARIHI gets sevkiyatTarihi and ODEMETARIHI gets vadeTarihi.
            text = "INSERT INTO " + tabloMaster + " (EVRAKSERI, EVRAKSIRA, IRSALIYESERI, IRSALIYESIRA, MUSTERIKODU, TIPI, FISNO, TARIH, TESLIMTARIHI, ODEMETARIHI, MALFAZLASIKDV, MUSTERIISKONTOTOPLAMI, EVRAKISKONTOTOPLAMI, URUNISKONTOSUTOPLAMI, SHARATOPLAM, SHKDVTUTARI, SHGENELTOPLAM, ISKONTOSUZARATOPLAM, ISKONTOSUZKDVTUTARI, ISKONTOSUZGENELTOPLAM, ACIKLAMA, DOVIZTIPI, DOVIZKURU, DOVIZTUTARI, AKTARILDI, IPTAL, KDV1, KDV1TOPLAM, KDV2, KDV2TOPLAM, KDV3, KDV3TOPLAM, KDV4, KDV4TOPLAM, KDV5, KDV5TOPLAM, EVRAKTIPI, ODEMETIPI, PLASIYERKODU, NORMALIADE, YAZDIRILDIMI, SEVKMUSTERIKODU, ISKONTO1, ISKONTO2, ISKONTO3, ISKONTO1TOPLAM, ISKONTO2TOPLAM, ISKONTO3TOPLAM, DEPOKODU, OZELKOD, ARATOPLAM, KDVTUTARI, GENELTOPLAM, ZAMAN, KDVDAHILMI, KALEMADEDI, FATURALASTIMI)  VALUES (@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7,@p8,@p9,@p10,@p11,@p12,@p13,@p14,@p15,@p16,@p17,@p18,@p19,@p20,@p21,@p22,@p23,@p24,@p25,1,@p26,8,@p27,18,@p28,20,@p29,0,@p30,@p31,@p32,@p33,@p34,'0',@p35,@p36,@p37,@p38,@p39,@p40,@p41,@p42,@p43,@p44,@p45,@p46,@p47,@p48,@p49,@p50)";
            object[] degerler = new object[]
            {
                evrakSeri,
                evrakSira,
                irsaliyeSeri,
                irsaliyeSira,
                musteriKodu,
                tipi,
                evrakSeri + "-" + evrakSira,
                _String.Format("{0:yyyy-MM-dd HH:mm:ss}", tarih),
                _String.Format("{0:yyyy-MM-dd HH:mm:ss}", sevkiyatTarihi),
                _String.Format("{0:yyyy-MM-dd HH:mm:ss}", vadeTarihi),
                _String.Format("{0:0.0000}", malFazlasiKdv),
                _String.Format("{0:0.0000}", musteriIskontoToplami),
                _String.Format("{0:0.0000}", genelIskontoToplami),
                _String.Format("{0:0.0000}", iskontoToplami),
                _String.Format("{0:0.0000}", araToplam),
                _String.Format("{0:0.0000}", kdvToplam),
                _String.Format("{0:0.0000}", genelToplam),
                _String.Format("{0:0.0000}", iskontosuzAraToplam),
                _String.Format("{0:0.0000}", iskontosuzKdvToplam),
                _String.Format("{0:0.0000}", iskontosuzGenelToplam),
                aciklama,
                dovizTipi,
                dovizKuru.ToString(),
                _String.Format("{0:0.0000}", genelToplam * dovizKuru),
                aktarildi.ToString(),
                iptal.ToString(),
                _String.Format("{0:0.0000}", kdv1Toplam),
                _String.Format("{0:0.0000}", kdv2Toplam),
                _String.Format("{0:0.0000}", kdv3Toplam),
                _String.Format("{0:0.0000}", kdv4Toplam),
                _String.Format("{0:0.0000}", kdv5Toplam),
                evrakTipi,
                odemeTipi,
                plasiyerKodu,
                normalIade,
                musteriKodu,
                string.Format("{0:0.0000}", genelIskontoYuzde1),
                string.Format("{0:0.0000}", genelIskontoYuzde2),
                string.Format("{0:0.0000}", genelIskontoYuzde3),
                string.Format("{0:0.0000}", genelIskonto1),
                string.Format("{0:0.0000}", genelIskonto2),
                string.Format("{0:0.0000}", genelIskonto3),
                depoKodu,
                ozelKod,
                string.Format("{0:0.0000}", araToplamSiparisAlti),
                string.Format("{0:0.0000}", kdvToplamSiparisAlti),
                string.Format("{0:0.0000}", genelToplamSiparisAlti),
                zaman,
                kdvDahilmi,
                kalemAdedi,
                faturalastimi
            };
            // The tracker keeps one row per type, document type, normal/return value and OZELKOD. The
            // row with OZELKOD 'R', the one evrakNumarasiYukle reads, holds the last saved number, and
            // evrakNumarasiYukle adds one to it on the next document.
            frmPerakendeSatis.parametreliCalistir("DELETE FROM EVRAKSERITAKIP WHERE TIPI=@p0 AND EVRAKTIPI=@p1 AND NORMALIADE=@p2 AND OZELKOD=@p3", new object[]
            {
                tipi,
                evrakTipi,
                normalIade,
                "R"
            });
            frmPerakendeSatis.parametreliCalistir("INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA,OZELKOD) VALUES (@p0,@p1,@p2,@p3,@p4,@p5)", new object[]
            {
                tipi,
                evrakTipi,
                normalIade,
                evrakSeri,
                evrakSira,
                "R"
            });
            // The master insert runs on its own connection, so its SqlCeException can be reported
            // with the native error code.
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                frmPerakendeSatis.komutHazirla(text, sqlCeConnection, degerler).ExecuteNonQuery();
                sqlCeConnection.Close();
                frmPerakendeSatis.evrakKaydedildiMi = true;
            }
            catch (SqlCeException ex)
            {
                sqlCeConnection.Close();
                MessageBox.Show("Evrak Kaydedilirken teknik bir hata oluştu!\nDetay : " + ex.Message + "\nHata Kodu : " + ex.NativeError.ToString());
            }
        }

        private static SqlCeCommand komutHazirla(string sql, SqlCeConnection baglanti, object[] degerler)
        {
            SqlCeCommand sqlCeCommand = new SqlCeCommand(sql, baglanti);
            for (int i = 0; i < degerler.Length; i++)
            {
                sqlCeCommand.Parameters.AddWithValue("@p" + i.ToString(), degerler[i] ?? "");
            }
            return sqlCeCommand;
        }

        /// <summary>
        /// Runs one non-query on a fresh connection. A database error only shows its message, and
        /// the caller carries on with its next step.
        /// </summary>
        private static void parametreliCalistir(string sql, object[] degerler)
        {
            SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                frmPerakendeSatis.komutHazirla(sql, sqlCeConnection, degerler).ExecuteNonQuery();
                sqlCeConnection.Close();
            }
            catch (SqlCeException ex)
            {
                sqlCeConnection.Close();
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Asks for confirmation only when the basket shows lines that haven't been saved since the
        /// last change. Otherwise the form closes at once, and the in-memory lines are dropped.
        /// </summary>
        private void btnEvrakKapat_Click(object sender, EventArgs e)
        {
            if (this.dgSepet.VisibleRowCount > 0 && !frmPerakendeSatis.evrakKaydedildiMi)
            {
                if (MessageBox.Show("Evrağın içerisine ürün eklediniz. Eğer kapatırsanız ürünler silinecek.\nOnaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    base.Close();
                }
            }
            else
            {
                base.Close();
            }
        }

        /// <summary>
        /// Recomputes the totals tab from the basket rows and takes any general discount saved in
        /// the master row of this number. It then runs btnEvrakIskontoHesapla so that the final
        /// totals follow.
        /// </summary>
        private void siparisToplamlariHesapla()
        {
            float num = 0f;
            float num2 = 0f;
            float num3 = 0f;
            float num4 = 0f;
            float num5 = 0f;
            float num6 = 0f;
            float num7 = 0f;
            float num8 = 0f;
            float num9 = 0f;
            float num10 = 0f;
            float num11 = 0f;
            float num12 = 0f;
            float num13 = 0f;
            float num14 = 0f;
            float num15 = 0f;
            float num16 = 0f;
            float num17 = 0f;
            float num18 = 0f;
            foreach (DataRow rsIsland in this.ds.Tables["STOKHAR"].Rows)
            {
                // Stock rows add to the totals before discount. Rows with stock code "0" are
                // summed apart into num4, which the boxes below don't show.
                if (rsIsland["STOKKODU"].ToString() != "0")
                {
                    num5 += float.Parse(rsIsland["ISKONTOSUZARATOPLAM"].ToString());
                    num18 += float.Parse(rsIsland["ISKONTOSUZKDVTOPLAMI"].ToString());
                    num2 += float.Parse(rsIsland["KDVTOPLAMI"].ToString());
                    num3 += float.Parse(rsIsland["GENELTOPLAM"].ToString());
                    num7 += float.Parse(rsIsland["ISKONTO1TUTAR"].ToString()) + float.Parse(rsIsland["ISKONTO2TUTAR"].ToString()) + float.Parse(rsIsland["ISKONTO3TUTAR"].ToString()) + float.Parse(rsIsland["ISKONTO4TUTAR"].ToString()) + float.Parse(rsIsland["ISKONTOMTUTAR"].ToString());
                }
                else
                {
                    num4 += float.Parse(rsIsland["GENELTOPLAM"].ToString());
                }
            }
            // The net total after line discounts. With no line discounts, which is how btnEkle
            // writes the lines, it equals the undiscounted net.
            num = num5 - (num7 + num6);
            // Saved master values. A percentage or amount replaces its box only when it is
            // non-zero; otherwise the box keeps its current value, such as the customer's rate.
            num8 = clsEvraklar.evrakMasterOkuFl(this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.tabloMaster, "ARATOPLAM");
            num9 = clsEvraklar.evrakMasterOkuFl(this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.tabloMaster, "KDVTUTARI");
            num10 = clsEvraklar.evrakMasterOkuFl(this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.tabloMaster, "GENELTOPLAM");
            num11 = clsEvraklar.evrakMasterOkuFl(this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.tabloMaster, "ISKONTO1");
            num12 = clsEvraklar.evrakMasterOkuFl(this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.tabloMaster, "ISKONTO2");
            num13 = clsEvraklar.evrakMasterOkuFl(this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.tabloMaster, "ISKONTO3");
            num14 = clsEvraklar.evrakMasterOkuFl(this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.tabloMaster, "ISKONTO1TOPLAM");
            num15 = clsEvraklar.evrakMasterOkuFl(this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.tabloMaster, "ISKONTO2TOPLAM");
            num16 = clsEvraklar.evrakMasterOkuFl(this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.tabloMaster, "ISKONTO3TOPLAM");
            num17 = clsEvraklar.evrakMasterOkuFl(this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.tabloMaster, "EVRAKISKONTOTOPLAMI");
            if (num11 != 0f)
            {
                this.txtGenelIskontoYuzde1.Text = num11.ToString();
            }
            if (num12 != 0f)
            {
                this.txtGenelIskontoYuzde2.Text = num12.ToString();
            }
            if (num13 != 0f)
            {
                this.txtGenelIskontoYuzde3.Text = num13.ToString();
            }
            if (num14 != 0f)
            {
                this.txtGenelIskonto1.Text = _String.Format("{0:0.0000}", num14);
            }
            if (num15 != 0f)
            {
                this.txtGenelIskonto2.Text = _String.Format("{0:0.0000}", num15);
            }
            if (num16 != 0f)
            {
                this.txtGenelIskonto3.Text = _String.Format("{0:0.0000}", num16);
            }
            // The discount total shown here is overwritten by btnEvrakIskontoHesapla right after.
            this.txtGenelIskontoToplam.Text = _String.Format("{0:0.0000}", num14 + num15 + num16);
            this.txtIskontoluAraToplam.Text = _String.Format("{0:0.0000}", num);
            this.txtIskontoluKdvToplam.Text = _String.Format("{0:0.0000}", num2);
            this.txtIskontoluGenelToplam.Text = _String.Format("{0:0.0000}", num3);
            this.btnEvrakIskontoHesapla_Click(this.btnEvrakIskontoHesapla, EventArgs.Empty);
        }

        /// <summary>
        /// Sets focus for the tab just opened. Opening the totals tab also recalculates everything,
        /// which gives the save button's check a fresh total.
        /// </summary>
        private void tcAna_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tcAna.SelectedIndex == 0)
            {
                if (this.txtEvrakSeri.Enabled)
                {
                    this.txtEvrakSeri.SelectAll();
                    this.txtEvrakSeri.Focus();
                    return;
                }
                this.cmbOdemeTipi.Focus();
                return;
            }
            else
            {
                if (this.tcAna.SelectedIndex == 1)
                {
                    this.txtStokAra.Focus();
                    return;
                }
                if (this.tcAna.SelectedIndex == 2)
                {
                    this.siparisToplamlariHesapla();
                    this.btnEvrakKaydet.Focus();
                }
                return;
            }
        }

        /// <summary>
        /// Applies the three general discount percentages one after another to the discounted net
        /// total, then scales KDV and gross by the share that is left.
        /// </summary>
        private void btnEvrakIskontoHesapla_Click(object sender, EventArgs e)
        {
            float num = 0f;
            float num2 = 0f;
            float num3 = 0f;
            float num4 = 0f;
            float num5 = 0f;
            float num6 = 0f;
            float num7 = 0f;
            float num8 = 1f;
            // An amount off the total becomes percentage 1 of the gross, and the other two are
            // zeroed: 50 off a gross of 1180 gives about 4.2373 percent. The same share then
            // scales the gross, so the final gross is 1180 - 50 = 1130.
            if (float.Parse(this.txtTutardanIndirim.Text) > 0f)
            {
                num5 = _float.Parse(this.txtTutardanIndirim.Text) / _float.Parse(this.txtIskontoluGenelToplam.Text) * 100f;
                num6 = 0f;
                num7 = 0f;
                this.txtGenelIskontoYuzde1.Text = num5.ToString();
                this.txtGenelIskontoYuzde2.Text = num6.ToString();
                this.txtGenelIskontoYuzde3.Text = num7.ToString();
            }
            num5 = _float.Parse(this.txtGenelIskontoYuzde1.Text) / 100f;
            num6 = _float.Parse(this.txtGenelIskontoYuzde2.Text) / 100f;
            num7 = _float.Parse(this.txtGenelIskontoYuzde3.Text) / 100f;
            num4 = _float.Parse(this.txtIskontoluAraToplam.Text);
            // Example: net 1000, KDV 180, gross 1180 and rates 10, 0 and 0 give a discount of 100,
            // a net of 900, a share of 0.9, KDV 162 and a gross of 1062.
            num = num4 * num5;
            num4 -= num;
            num2 = num4 * num6;
            num4 -= num2;
            num3 = num4 * num7;
            num4 -= num3;
            this.txtGenelIskonto1.Text = _String.Format("{0:0.0000}", num);
            this.txtGenelIskonto2.Text = _String.Format("{0:0.0000}", num2);
            this.txtGenelIskonto3.Text = _String.Format("{0:0.0000}", num3);
            this.txtGenelIskontoToplam.Text = _String.Format("{0:0.0000}", num + num2 + num3);
            num8 = num4 / _float.Parse(this.txtIskontoluAraToplam.Text);
            this.txtEvrakIskontoluAraToplam.Text = _String.Format("{0:0.0000}", num4);
            this.txtEvrakIskontoluKdvToplam.Text = _String.Format("{0:0.0000}", _float.Parse(this.txtIskontoluKdvToplam.Text) * num8);
            this.txtEvrakIskontoluGenelToplam.Text = _String.Format("{0:0.0000}", _float.Parse(this.txtIskontoluGenelToplam.Text) * num8);
        }

        /// <summary>
        /// For a saved document, users with cancel rights can delete it: its saved detail rows, each
        /// row's quantity put back into van stock, its master rows and its account movement; the
        /// basket is emptied. For an unsaved one, only the in-memory basket is cleared.
        /// </summary>
        private void btnEvrakIptal_Click(object sender, EventArgs e)
        {
            if (frmPerakendeSatis.evrakKaydedildiMi)
            {
                if (PlasiyerBilgileri.satisIptal)
                {
                    if (MessageBox.Show("Evrağı silmek istediğinizden eminmisiniz ?\nKaydedilmiş evrak tamamen silinecektir.", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        SqlCeConnection sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
                        try
                        {
                            sqlCeConnection.Open();
                            SqlCeCommand sqlCeCommand = new SqlCeCommand("SELECT * FROM STOKHAR WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade", sqlCeConnection);
                            sqlCeCommand.Parameters.AddWithValue("@evrakSeri", this.evrakSeri ?? "");
                            sqlCeCommand.Parameters.AddWithValue("@evrakSira", this.evrakSira ?? "");
                            sqlCeCommand.Parameters.AddWithValue("@tipi", frmPerakendeSatis.tipi ?? "");
                            sqlCeCommand.Parameters.AddWithValue("@evrakTipi", frmPerakendeSatis.evrakTipi ?? "");
                            sqlCeCommand.Parameters.AddWithValue("@normalIade", frmPerakendeSatis.normalIade ?? "");
                            SqlCeDataReader sqlCeDataReader = sqlCeCommand.ExecuteReader();
                            while (sqlCeDataReader.Read())
                            {
                                // The same clean-up as at save: each saved line is deleted, and
                                // its quantity is added back to the van stock of its depot.
                                frmPerakendeSatis.parametreliCalistir("DELETE FROM STOKHAR WHERE ID=@p0", new object[] { sqlCeDataReader["ID"].ToString() });
                                clsStok.aracStokgundanDus(sqlCeDataReader["STOKKODU"].ToString(), clsEvraklar.aracStokMiktari(sqlCeDataReader["STOKKODU"].ToString(), sqlCeDataReader["DEPOKODU"].ToString()) + float.Parse(sqlCeDataReader["MIKTAR"].ToString()), sqlCeDataReader["DEPOKODU"].ToString());
                            }
                            sqlCeDataReader.Close();
                            sqlCeConnection.Close();
                            // Both master tables are cleared, since FATURA documents also have an
                            // IRSALIYEMASTER row.
                            foreach (string master in new string[] { frmPerakendeSatis.tabloMaster, "IRSALIYEMASTER" })
                            {
                                frmPerakendeSatis.parametreliCalistir("DELETE FROM " + master + " WHERE EVRAKSERI=@p0 AND EVRAKSIRA=@p1 AND TIPI=@p2 AND EVRAKTIPI=@p3 AND NORMALIADE=@p4", new object[] { this.evrakSeri, this.evrakSira, frmPerakendeSatis.tipi, frmPerakendeSatis.evrakTipi, frmPerakendeSatis.normalIade });
                            }
                            clsEvrakTek.chSil(this.evrakSeri, this.evrakSira, frmPerakendeSatis.evrakTipi, "");
                            // After the delete, the form treats the document as unsaved and
                            // empties the totals.
                            frmPerakendeSatis.evrakKaydedildiMi = false;
                            this.ds.Tables["STOKHAR"].Clear();
                            this.siparisToplamlariHesapla();
                            return;
                        }
                        catch
                        {
                            // A failure closes the connection and leaves the basket and the saved
                            // flag as they were.
                            sqlCeConnection.Close();
                            return;
                        }
                    }
                }
                else
                {
                    MessageBox.Show("Üzgünüm.. evrak silmek için yetkiniz yok.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    return;
                }
            }
            else
            {
                // An unsaved document exists only in memory, so clearing the table and the totals
                // is all that is needed.
                if (MessageBox.Show("Evrak temizlensin mi ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                {
                    this.ds.Tables["STOKHAR"].Clear();
                    this.dgSepet.DataSource = this.ds.Tables["STOKHAR"];
                    this.siparisToplamlariHesapla();
                }
            }
        }

        /// <summary>
        /// Copies the series into the field that save, cancel and the master lookups use.
        /// </summary>
        private void txtEvrakSeri_LostFocus(object sender, EventArgs e)
        {
            this.klavyeKapat(sender, e);
            this.evrakSeri = this.txtEvrakSeri.Text;
        }

        /// <summary>
        /// Copies the number into the field that save, cancel and the master lookups use.
        /// </summary>
        private void txtEvrakSira_LostFocus(object sender, EventArgs e)
        {
            this.klavyeKapat(sender, e);
            this.evrakSira = this.txtEvrakSira.Text;
        }

        /// <summary>
        /// Changes the active sales rep for the whole program through frmGiris.plasiyerKodu and
        /// mirrors the name combo. It then reloads the rep settings through clsIslemler, passing
        /// this form's Name.
        /// </summary>
        private void cmbPlasiyerKodu_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbPlasiyer.SelectedIndex = this.cmbPlasiyerKodu.SelectedIndex;
            frmGiris.plasiyerKodu = this.cmbPlasiyerKodu.Text;
            clsIslemler.plasiyerBilgileriYukle(base.Name);
        }

        /// <summary>
        /// The sale price is looked up first and the purchase price second. Only the sale lookup
        /// stores its result in stokBilgileri[12] when it succeeds.
        /// </summary>
        private void cmbBirim_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.fiyatYaz(this.cmbOdemeTipi.Text, this.txtStokKodu.Text, this.cmbBirim.Text, this.txtFiyat, 1);
            this.fiyatYaz(this.cmbOdemeTipi.Text, this.txtStokKodu.Text, this.cmbBirim.Text, this.txtAlisFiyat, 0);
        }

        /// <summary>
        /// Keeps the code combo on the same index as the chosen name, which in turn switches the
        /// active sales rep.
        /// </summary>
        private void cmbPlasiyer_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.cmbPlasiyerKodu.SelectedIndex = this.cmbPlasiyer.SelectedIndex;
        }

        /// <summary>
        /// Returns focus to the search box after the scan mode changes, including when
        /// yetkileriYukle sets it on load.
        /// </summary>
        private void cbSeriOkuma_CheckStateChanged(object sender, EventArgs e)
        {
            this.txtStokAra.Focus();
        }

        /// <summary>
        /// When clsIslemler finds a connection, it sends the STOKHAR, FATURAMASTER and
        /// IRSALIYEMASTER tables through it and then hides the button. Without a connection nothing
        /// happens.
        /// </summary>
        private void btnGonder_Click(object sender, EventArgs e)
        {
            if (this.clsIslemler.baglantiVarmi(false))
            {
                Cursor.Current = Cursors.WaitCursor;
                this.btnGonder.Enabled = false;
                this.clsIslemler.evrakDetayAktarHepsi("STOKHAR", true);
                this.clsIslemler.evrakMasterAktarHepsi("FATURAMASTER", "FATURA", true);
                this.clsIslemler.evrakMasterAktarHepsi("IRSALIYEMASTER", "FATURA", true);
                Cursor.Current = Cursors.Default;
                this.btnGonder.Visible = false;
            }
        }

        /// <summary>
        /// Clears the customer code held by frmSatisNoktasiIslemleri when the form closes. This
        /// form's own static musteriKodu and gelenMusteriKodu keep their values.
        /// </summary>
        private void frmPerakendeSatis_Closed(object sender, EventArgs e)
        {
            frmSatisNoktasiIslemleri.musteriKodu = "";
        }
    }
}
