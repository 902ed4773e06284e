/*
 * Builds the layout of a handheld order-checking form: a gold panel covering the whole 238×270
 * client area holds two navigation buttons, a "Sevkiyat Listem" button and a seven-page tab
 * control. Every control is created first. Layout is then suspended on each container while
 * properties are set and children nested, and resumed at the end. Behaviour lives in handler
 * methods of this partial class, wired here to clicks, key presses, focus, selection and
 * check-state changes. The main entry points are the form's Load and Closed events and the tab
 * control's SelectedIndexChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using Microsoft.WindowsCE.Forms;

namespace TorbeLix
{
    public partial class frmBekleyenSiparisListesiBaslangic : System.Windows.Forms.Form
    {
        /// <summary>
        /// Docked Fill and the only control added directly to the form, so every other control sits
        /// inside it; its GotFocus event has a handler.
        /// </summary>
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// Created disabled while btnIleri starts enabled, so only the forward button is usable
        /// when the form first appears.
        /// </summary>
        private System.Windows.Forms.Button btnGeri;
        private System.Windows.Forms.Button btnIleri;
        /// <summary>
        /// Page indexes follow the order of the Add calls: 0 Sip, 1 Evrak, 2 Kontrol, 3 Rapor, 4
        /// Kayıt, 5 Stoklar, 6 Seriler. Reordering those calls changes which page each
        /// SelectedIndex value means.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabEvrakSec;
        /// <summary>
        /// Items are day counts held as strings, from "1" up to "120". Nothing is preselected, so
        /// SelectedIndex stays -1 until a value is chosen or set.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbGun;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Has eleven columns. The first, "ID", has width 0, so each item can carry a value in its
        /// first column without showing it.
        /// </summary>
        private System.Windows.Forms.ListView lvListe;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ComboBox cmbEvrakTipi;
        private System.Windows.Forms.Button btnSipCagir;
        private System.Windows.Forms.CheckBox chkBaglantiDurumu;
        private System.Windows.Forms.TabPage tabEvraklar;
        private System.Windows.Forms.ListView lvEvrakDetay;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ListView lvEvraklar;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.Button btnEvrakDetay;
        private System.Windows.Forms.Button btnTumu;
        private System.Windows.Forms.Button btnEvraklariCek;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ComboBox cmbAlisSatisTipi;
        private System.Windows.Forms.TabPage tabRapor;
        private System.Windows.Forms.TabPage tabKayit;
        private System.Windows.Forms.Button btnKaydetDahaSonraDevam;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnEvrakKaydet;
        private System.Windows.Forms.Button btnGonder;
        private System.Windows.Forms.TabPage tabKontrol;
        /// <summary>
        /// Has eighteen columns, starting with a hidden zero-width "ID", followed by quantity,
        /// price and total columns and three columns for a second unit. Its SelectedIndexChanged
        /// event has a handler.
        /// </summary>
        private System.Windows.Forms.ListView lvListeKontrol;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader22;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.ColumnHeader columnHeader25;
        private System.Windows.Forms.ComboBox cmbBirim;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox cbSeriOkuma;
        private System.Windows.Forms.TextBox txtStokKodu;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnUrunAra;
        /// <summary>
        /// Has both KeyDown and KeyPress handlers; for a single keystroke, KeyDown runs before
        /// KeyPress.
        /// </summary>
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblStokAdi;
        private System.Windows.Forms.Label label4;
        private txtFloatTextBox txtMiktar;
        private System.Windows.Forms.Button btnGuncelle;
        private System.Windows.Forms.Button btnSil;
        private System.Windows.Forms.Button btnEkle;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader30;
        private System.Windows.Forms.ColumnHeader columnHeader31;
        private System.Windows.Forms.ColumnHeader columnHeader32;
        private System.Windows.Forms.ColumnHeader columnHeader33;
        private System.Windows.Forms.Button btnYeni;
        private System.Windows.Forms.ColumnHeader columnHeader34;
        private System.Windows.Forms.ColumnHeader columnHeader35;
        private System.Windows.Forms.ColumnHeader columnHeader36;
        private System.Windows.Forms.ColumnHeader columnHeader37;
        private System.Windows.Forms.ComboBox cmbSehirler;
        private System.Windows.Forms.ListView lvRapor;
        private System.Windows.Forms.ColumnHeader columnHeader26;
        private System.Windows.Forms.ColumnHeader columnHeader27;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ComboBox cmbDonusecekEvrakTipi;
        /// <summary>
        /// AcceptsTab is true here and on txtEvrakSira, so Tab is captured by the box instead of
        /// moving focus.
        /// </summary>
        private System.Windows.Forms.TextBox txtEvrakSeri;
        private System.Windows.Forms.Label label10;
        /// <summary>
        /// This box and the other two totals boxes are ReadOnly and start at "0", so their values
        /// can only come from code.
        /// </summary>
        private txtFloatTextBox txtGenelToplam;
        private txtFloatTextBox txtKdvToplami;
        private txtFloatTextBox txtAraToplam;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private intTextBox txtEvrakSira;
        /// <summary>
        /// Because it is static, it is assigned without "this". Each new form instance replaces the
        /// single shared reference, and the SelectedIndexChanged handler is bound to the instance
        /// that created it.
        /// </summary>
        public static System.Windows.Forms.ComboBox cmbAdresler;
        private System.Windows.Forms.Panel pnlEtiketBas;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Starts at "1".
        /// </summary>
        private intTextBox txtEtiketSayisi;
        private System.Windows.Forms.Button btnEtiketYazdir;
        private System.Windows.Forms.TabPage tabStokArama;
        /// <summary>
        /// Anchored to all four sides, like tabControl1, so it grows and shrinks with its page.
        /// </summary>
        private System.Windows.Forms.DataGrid dgUrunListesi;
        private System.Windows.Forms.Button btnSevkAdresiGoster;
        private System.Windows.Forms.TextBox txtCariUnvan;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lblSevkMiktarOzet;
        private System.Windows.Forms.CheckBox chkEtiket;
        private System.Windows.Forms.ColumnHeader clmSevkTarihi;
        private System.Windows.Forms.ColumnHeader clmProjeKodu;
        private System.Windows.Forms.ColumnHeader clmSevkAdresi;
        private System.Windows.Forms.ColumnHeader clmBos;
        private System.Windows.Forms.ComboBox cmbStokKategori;
        private System.Windows.Forms.Button btnStokKoduAra;
        private System.Windows.Forms.Label lblOzelKod;
        /// <summary>
        /// Starts hidden, as do btnGonder, btnKapat and cmbSablon on the Kayıt page; they appear
        /// only when code sets Visible.
        /// </summary>
        private System.Windows.Forms.Button btnYazdir;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.ColumnHeader columnHeader42;
        private System.Windows.Forms.ColumnHeader columnHeader43;
        private System.Windows.Forms.ColumnHeader columnHeader44;
        private System.Windows.Forms.Label lblCevrim;
        private System.Windows.Forms.CheckBox chkSevkTarihi;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.ComboBox cmbStokKategoriKodu;
        private System.Windows.Forms.ComboBox cmbSablon;
        private System.Windows.Forms.CheckBox chkIkinciBirim;
        private System.Windows.Forms.TabPage tabSeriler;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label lblSeriMesaj;
        private System.Windows.Forms.TextBox txtSeriNo;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ListView lvListeSeri;
        private System.Windows.Forms.Button btnSecileniEkle;
        private System.Windows.Forms.Button btnSiparisEtiketleriniBas;
        /// <summary>
        /// Starts at "0", beside lblCevrim, which starts at "1/1".
        /// </summary>
        private txtFloatTextBox txtMiktarIkinciBirim;
        private System.Windows.Forms.Button btnSeciliSeriyiSiliniz;
        /// <summary>
        /// Constructed with the components container, so disposing that container also disposes the
        /// input panel. txtCariUnvan's GotFocus and LostFocus events call klavyeAc and klavyeKapat.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel klavye;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DateTimePicker dtpSevkTarihi;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtStokAra;
        private System.Windows.Forms.TextBox txtStokAdiAra;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox cmbStokKategoriKod;
        private System.Windows.Forms.Button btnStokAdiAra;
        /// <summary>
        /// Public, unlike most controls here. The two radio buttons share tabEvrakSec, so checking
        /// one unchecks the other; radioIcinde starts checked.
        /// </summary>
        public System.Windows.Forms.RadioButton radioIleBaslayan;
        public System.Windows.Forms.RadioButton radioIcinde;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox txtKdvDahil;
        /// <summary>
        /// Checked is set before the CheckStateChanged handler is attached, so the default checked
        /// state does not run the handler during construction.
        /// </summary>
        private System.Windows.Forms.CheckBox chkKdvDahil;
        private System.Windows.Forms.Button btnKapat2;
        private System.Windows.Forms.DateTimePicker dtpFaturaTarihi;
        private System.Windows.Forms.Label lblStokGuncellemeMesaj;
        /// <summary>
        /// Interval is 1000 ms. Enabled keeps its false default, so Tick fires only after code
        /// starts the timer.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        /// <summary>
        /// Collects components that need disposal; klavye is the only one registered with it here.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Creates every control before configuring any of them, then suspends layout on each
        /// panel, tab page and the form. Properties, children and handlers are set while layout is
        /// suspended. ResumeLayout(false) then lifts each suspension without forcing an immediate
        /// layout pass. Hidden at start are btnEvrakDetay, btnTumu and cmbStokKategoriKodu, along
        /// with the Kayıt page buttons.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnGeri = new System.Windows.Forms.Button();
            this.btnIleri = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabEvrakSec = new System.Windows.Forms.TabPage();
            this.chkKdvDahil = new System.Windows.Forms.CheckBox();
            this.btnKapat2 = new System.Windows.Forms.Button();
            this.btnSecileniEkle = new System.Windows.Forms.Button();
            this.chkIkinciBirim = new System.Windows.Forms.CheckBox();
            this.dtpSevkTarihi = new System.Windows.Forms.DateTimePicker();
            this.txtCariUnvan = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbSehirler = new System.Windows.Forms.ComboBox();
            this.btnYeni = new System.Windows.Forms.Button();
            this.cmbAlisSatisTipi = new System.Windows.Forms.ComboBox();
            this.cmbEvrakTipi = new System.Windows.Forms.ComboBox();
            this.btnSipCagir = new System.Windows.Forms.Button();
            this.cmbGun = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkSevkTarihi = new System.Windows.Forms.CheckBox();
            this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
            this.btnSevkAdresiGoster = new System.Windows.Forms.Button();
            this.lvListe = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.clmSevkTarihi = new System.Windows.Forms.ColumnHeader();
            this.clmProjeKodu = new System.Windows.Forms.ColumnHeader();
            this.clmSevkAdresi = new System.Windows.Forms.ColumnHeader();
            this.clmBos = new System.Windows.Forms.ColumnHeader();
            this.radioIleBaslayan = new System.Windows.Forms.RadioButton();
            this.radioIcinde = new System.Windows.Forms.RadioButton();
            this.tabEvraklar = new System.Windows.Forms.TabPage();
            this.btnSiparisEtiketleriniBas = new System.Windows.Forms.Button();
            this.chkEtiket = new System.Windows.Forms.CheckBox();
            this.btnEvraklariCek = new System.Windows.Forms.Button();
            this.lvEvrakDetay = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader34 = new System.Windows.Forms.ColumnHeader();
            this.lvEvraklar = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.btnEvrakDetay = new System.Windows.Forms.Button();
            this.btnTumu = new System.Windows.Forms.Button();
            this.tabKontrol = new System.Windows.Forms.TabPage();
            this.txtMiktarIkinciBirim = new TorbeLix.txtFloatTextBox();
            this.lblCevrim = new System.Windows.Forms.Label();
            this.lblOzelKod = new System.Windows.Forms.Label();
            this.btnGuncelle = new System.Windows.Forms.Button();
            this.btnSil = new System.Windows.Forms.Button();
            this.btnEkle = new System.Windows.Forms.Button();
            this.lvListeKontrol = new System.Windows.Forms.ListView();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader22 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader30 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader31 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader32 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader33 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader35 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader36 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader37 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader42 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader43 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader44 = new System.Windows.Forms.ColumnHeader();
            this.lblSevkMiktarOzet = new System.Windows.Forms.Label();
            this.cmbBirim = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cbSeriOkuma = new System.Windows.Forms.CheckBox();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnUrunAra = new System.Windows.Forms.Button();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblStokAdi = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtMiktar = new TorbeLix.txtFloatTextBox();
            this.tabRapor = new System.Windows.Forms.TabPage();
            this.lvRapor = new System.Windows.Forms.ListView();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.tabKayit = new System.Windows.Forms.TabPage();
            this.dtpFaturaTarihi = new System.Windows.Forms.DateTimePicker();
            this.btnKapat = new System.Windows.Forms.Button();
            this.cmbSablon = new System.Windows.Forms.ComboBox();
            this.btnYazdir = new System.Windows.Forms.Button();
            this.btnKaydetDahaSonraDevam = new System.Windows.Forms.Button();
            this.btnGonder = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtGenelToplam = new TorbeLix.txtFloatTextBox();
            this.txtKdvToplami = new TorbeLix.txtFloatTextBox();
            this.txtAraToplam = new TorbeLix.txtFloatTextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.pnlEtiketBas = new System.Windows.Forms.Panel();
            cmbAdresler = new System.Windows.Forms.ComboBox();
            this.txtEtiketSayisi = new TorbeLix.intTextBox();
            this.btnEtiketYazdir = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbDonusecekEvrakTipi = new System.Windows.Forms.ComboBox();
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnEvrakKaydet = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.txtEvrakSira = new TorbeLix.intTextBox();
            this.tabStokArama = new System.Windows.Forms.TabPage();
            this.btnStokAdiAra = new System.Windows.Forms.Button();
            this.txtStokAdiAra = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtStokAra = new System.Windows.Forms.TextBox();
            this.btnStokKoduAra = new System.Windows.Forms.Button();
            this.cmbStokKategori = new System.Windows.Forms.ComboBox();
            this.dgUrunListesi = new System.Windows.Forms.DataGrid();
            this.cmbStokKategoriKodu = new System.Windows.Forms.ComboBox();
            this.tabSeriler = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnSeciliSeriyiSiliniz = new System.Windows.Forms.Button();
            this.lblSeriMesaj = new System.Windows.Forms.Label();
            this.txtSeriNo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lvListeSeri = new System.Windows.Forms.ListView();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.klavye = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.timer1 = new System.Windows.Forms.Timer();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabEvrakSec.SuspendLayout();
            this.tabEvraklar.SuspendLayout();
            this.tabKontrol.SuspendLayout();
            this.tabRapor.SuspendLayout();
            this.tabKayit.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnlEtiketBas.SuspendLayout();
            this.tabStokArama.SuspendLayout();
            this.tabSeriler.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gold;
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnGeri);
            this.panel1.Controls.Add(this.btnIleri);
            this.panel1.Controls.Add(this.tabControl1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 270);
            this.panel1.GotFocus += new System.EventHandler(this.panel1_GotFocus);
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.button1.Location = new System.Drawing.Point(70, 2);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(101, 20);
            this.button1.TabIndex = 21;
            this.button1.Text = "Sevkiyat Listem";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnGeri
            // 
            this.btnGeri.Enabled = false;
            this.btnGeri.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnGeri.Location = new System.Drawing.Point(6, 3);
            this.btnGeri.Name = "btnGeri";
            this.btnGeri.Size = new System.Drawing.Size(56, 17);
            this.btnGeri.TabIndex = 20;
            this.btnGeri.Text = "« Geri";
            this.btnGeri.Click += new System.EventHandler(this.btnGeri_Click);
            // 
            // btnIleri
            // 
            this.btnIleri.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnIleri.Location = new System.Drawing.Point(177, 3);
            this.btnIleri.Name = "btnIleri";
            this.btnIleri.Size = new System.Drawing.Size(56, 17);
            this.btnIleri.TabIndex = 19;
            this.btnIleri.Text = "İleri »";
            this.btnIleri.Click += new System.EventHandler(this.btnIleri_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabEvrakSec);
            this.tabControl1.Controls.Add(this.tabEvraklar);
            this.tabControl1.Controls.Add(this.tabKontrol);
            this.tabControl1.Controls.Add(this.tabRapor);
            this.tabControl1.Controls.Add(this.tabKayit);
            this.tabControl1.Controls.Add(this.tabStokArama);
            this.tabControl1.Controls.Add(this.tabSeriler);
            this.tabControl1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tabControl1.Location = new System.Drawing.Point(-1, 22);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(240, 249);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabEvrakSec
            // 
            this.tabEvrakSec.Controls.Add(this.chkKdvDahil);
            this.tabEvrakSec.Controls.Add(this.btnKapat2);
            this.tabEvrakSec.Controls.Add(this.btnSecileniEkle);
            this.tabEvrakSec.Controls.Add(this.chkIkinciBirim);
            this.tabEvrakSec.Controls.Add(this.dtpSevkTarihi);
            this.tabEvrakSec.Controls.Add(this.txtCariUnvan);
            this.tabEvrakSec.Controls.Add(this.label16);
            this.tabEvrakSec.Controls.Add(this.cmbSehirler);
            this.tabEvrakSec.Controls.Add(this.btnYeni);
            this.tabEvrakSec.Controls.Add(this.cmbAlisSatisTipi);
            this.tabEvrakSec.Controls.Add(this.cmbEvrakTipi);
            this.tabEvrakSec.Controls.Add(this.btnSipCagir);
            this.tabEvrakSec.Controls.Add(this.cmbGun);
            this.tabEvrakSec.Controls.Add(this.label1);
            this.tabEvrakSec.Controls.Add(this.label6);
            this.tabEvrakSec.Controls.Add(this.label7);
            this.tabEvrakSec.Controls.Add(this.chkSevkTarihi);
            this.tabEvrakSec.Controls.Add(this.chkBaglantiDurumu);
            this.tabEvrakSec.Controls.Add(this.btnSevkAdresiGoster);
            this.tabEvrakSec.Controls.Add(this.lvListe);
            this.tabEvrakSec.Controls.Add(this.radioIleBaslayan);
            this.tabEvrakSec.Controls.Add(this.radioIcinde);
            this.tabEvrakSec.Location = new System.Drawing.Point(4, 20);
            this.tabEvrakSec.Name = "tabEvrakSec";
            this.tabEvrakSec.Size = new System.Drawing.Size(232, 225);
            this.tabEvrakSec.Text = "Sip";
            // 
            // chkKdvDahil
            // 
            this.chkKdvDahil.Checked = true;
            this.chkKdvDahil.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKdvDahil.Location = new System.Drawing.Point(95, 19);
            this.chkKdvDahil.Name = "chkKdvDahil";
            this.chkKdvDahil.Size = new System.Drawing.Size(23, 20);
            this.chkKdvDahil.TabIndex = 45;
            this.chkKdvDahil.CheckStateChanged += new System.EventHandler(this.chkKdvDahil_CheckStateChanged);
            // 
            // btnKapat2
            // 
            this.btnKapat2.Location = new System.Drawing.Point(204, 99);
            this.btnKapat2.Name = "btnKapat2";
            this.btnKapat2.Size = new System.Drawing.Size(25, 20);
            this.btnKapat2.TabIndex = 44;
            this.btnKapat2.Text = "x";
            this.btnKapat2.Click += new System.EventHandler(this.btnKapat2_Click);
            // 
            // btnSecileniEkle
            // 
            this.btnSecileniEkle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.btnSecileniEkle.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnSecileniEkle.Location = new System.Drawing.Point(92, 99);
            this.btnSecileniEkle.Name = "btnSecileniEkle";
            this.btnSecileniEkle.Size = new System.Drawing.Size(110, 20);
            this.btnSecileniEkle.TabIndex = 7;
            this.btnSecileniEkle.Text = "Kontrol evrağını seçiniz";
            this.btnSecileniEkle.Click += new System.EventHandler(this.btnSecileniEkle_Click);
            // 
            // chkIkinciBirim
            // 
            this.chkIkinciBirim.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkIkinciBirim.Location = new System.Drawing.Point(2, 99);
            this.chkIkinciBirim.Name = "chkIkinciBirim";
            this.chkIkinciBirim.Size = new System.Drawing.Size(122, 20);
            this.chkIkinciBirim.TabIndex = 39;
            this.chkIkinciBirim.Text = "Trz Brm Kontrol";
            // 
            // dtpSevkTarihi
            // 
            this.dtpSevkTarihi.CalendarFont = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dtpSevkTarihi.CustomFormat = "dd MMMM yyyy";
            this.dtpSevkTarihi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dtpSevkTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpSevkTarihi.Location = new System.Drawing.Point(122, 0);
            this.dtpSevkTarihi.Name = "dtpSevkTarihi";
            this.dtpSevkTarihi.Size = new System.Drawing.Size(103, 19);
            this.dtpSevkTarihi.TabIndex = 33;
            this.dtpSevkTarihi.ValueChanged += new System.EventHandler(this.dtpSevkTarihi_ValueChanged);
            // 
            // txtCariUnvan
            // 
            this.txtCariUnvan.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtCariUnvan.Location = new System.Drawing.Point(29, 60);
            this.txtCariUnvan.Name = "txtCariUnvan";
            this.txtCariUnvan.Size = new System.Drawing.Size(68, 18);
            this.txtCariUnvan.TabIndex = 24;
            this.txtCariUnvan.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtCariUnvan.LostFocus += new System.EventHandler(this.klavyeKapat);
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(2, 64);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(56, 12);
            this.label16.Text = "Cari: ";
            // 
            // cmbSehirler
            // 
            this.cmbSehirler.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbSehirler.Location = new System.Drawing.Point(122, 20);
            this.cmbSehirler.Name = "cmbSehirler";
            this.cmbSehirler.Size = new System.Drawing.Size(104, 19);
            this.cmbSehirler.TabIndex = 18;
            // 
            // btnYeni
            // 
            this.btnYeni.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnYeni.Location = new System.Drawing.Point(6, 78);
            this.btnYeni.Name = "btnYeni";
            this.btnYeni.Size = new System.Drawing.Size(53, 19);
            this.btnYeni.TabIndex = 14;
            this.btnYeni.Text = "Yeni Evrak";
            this.btnYeni.Click += new System.EventHandler(this.btnYeni_Click);
            // 
            // cmbAlisSatisTipi
            // 
            this.cmbAlisSatisTipi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cmbAlisSatisTipi.Items.Add("SATIS");
            this.cmbAlisSatisTipi.Items.Add("ALIS");
            this.cmbAlisSatisTipi.Location = new System.Drawing.Point(162, 40);
            this.cmbAlisSatisTipi.Name = "cmbAlisSatisTipi";
            this.cmbAlisSatisTipi.Size = new System.Drawing.Size(64, 18);
            this.cmbAlisSatisTipi.TabIndex = 10;
            this.cmbAlisSatisTipi.SelectedIndexChanged += new System.EventHandler(this.cmbAlisSatisTipi_SelectedIndexChanged);
            // 
            // cmbEvrakTipi
            // 
            this.cmbEvrakTipi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cmbEvrakTipi.Items.Add("SIPARIS");
            this.cmbEvrakTipi.Items.Add("IRSALIYE");
            this.cmbEvrakTipi.Items.Add("FATURA");
            this.cmbEvrakTipi.Location = new System.Drawing.Point(29, 40);
            this.cmbEvrakTipi.Name = "cmbEvrakTipi";
            this.cmbEvrakTipi.Size = new System.Drawing.Size(68, 18);
            this.cmbEvrakTipi.TabIndex = 5;
            this.cmbEvrakTipi.SelectedIndexChanged += new System.EventHandler(this.cmbEvrakTipi_SelectedIndexChanged);
            // 
            // btnSipCagir
            // 
            this.btnSipCagir.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnSipCagir.Location = new System.Drawing.Point(62, 78);
            this.btnSipCagir.Name = "btnSipCagir";
            this.btnSipCagir.Size = new System.Drawing.Size(53, 19);
            this.btnSipCagir.TabIndex = 2;
            this.btnSipCagir.Text = "Sorgula";
            this.btnSipCagir.Click += new System.EventHandler(this.btnSipCagir_Click);
            // 
            // cmbGun
            // 
            this.cmbGun.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cmbGun.Items.Add("1");
            this.cmbGun.Items.Add("3");
            this.cmbGun.Items.Add("7");
            this.cmbGun.Items.Add("10");
            this.cmbGun.Items.Add("15");
            this.cmbGun.Items.Add("21");
            this.cmbGun.Items.Add("30");
            this.cmbGun.Items.Add("45");
            this.cmbGun.Items.Add("60");
            this.cmbGun.Items.Add("90");
            this.cmbGun.Items.Add("120");
            this.cmbGun.Location = new System.Drawing.Point(29, 20);
            this.cmbGun.Name = "cmbGun";
            this.cmbGun.Size = new System.Drawing.Size(68, 18);
            this.cmbGun.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(3, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(27, 14);
            this.label1.Text = "Gün:";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(101, 44);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(57, 12);
            this.label6.Text = "Giriş / Çıkış :";
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(2, 44);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(57, 12);
            this.label7.Text = "Tipi:";
            // 
            // chkSevkTarihi
            // 
            this.chkSevkTarihi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkSevkTarihi.Location = new System.Drawing.Point(46, 0);
            this.chkSevkTarihi.Name = "chkSevkTarihi";
            this.chkSevkTarihi.Size = new System.Drawing.Size(78, 20);
            this.chkSevkTarihi.TabIndex = 34;
            this.chkSevkTarihi.Text = "Svk Tarihi";
            // 
            // chkBaglantiDurumu
            // 
            this.chkBaglantiDurumu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkBaglantiDurumu.Location = new System.Drawing.Point(0, 0);
            this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            this.chkBaglantiDurumu.Size = new System.Drawing.Size(52, 20);
            this.chkBaglantiDurumu.TabIndex = 4;
            this.chkBaglantiDurumu.Text = "Uzak";
            this.chkBaglantiDurumu.CheckStateChanged += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
            // 
            // btnSevkAdresiGoster
            // 
            this.btnSevkAdresiGoster.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnSevkAdresiGoster.Location = new System.Drawing.Point(119, 78);
            this.btnSevkAdresiGoster.Name = "btnSevkAdresiGoster";
            this.btnSevkAdresiGoster.Size = new System.Drawing.Size(110, 20);
            this.btnSevkAdresiGoster.TabIndex = 38;
            this.btnSevkAdresiGoster.Text = "Sevk Adres Goster";
            this.btnSevkAdresiGoster.Click += new System.EventHandler(this.btnSevkAdresiGoster_Click);
            // 
            // lvListe
            // 
            this.lvListe.Columns.Add(this.columnHeader1);
            this.lvListe.Columns.Add(this.columnHeader2);
            this.lvListe.Columns.Add(this.columnHeader3);
            this.lvListe.Columns.Add(this.columnHeader4);
            this.lvListe.Columns.Add(this.columnHeader5);
            this.lvListe.Columns.Add(this.columnHeader6);
            this.lvListe.Columns.Add(this.columnHeader7);
            this.lvListe.Columns.Add(this.clmSevkTarihi);
            this.lvListe.Columns.Add(this.clmProjeKodu);
            this.lvListe.Columns.Add(this.clmSevkAdresi);
            this.lvListe.Columns.Add(this.clmBos);
            this.lvListe.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvListe.FullRowSelect = true;
            this.lvListe.Location = new System.Drawing.Point(3, 121);
            this.lvListe.Name = "lvListe";
            this.lvListe.Size = new System.Drawing.Size(230, 100);
            this.lvListe.TabIndex = 3;
            this.lvListe.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "ES";
            this.columnHeader2.Width = 31;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Sira";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 50;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Mkod";
            this.columnHeader4.Width = 39;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Unvan";
            this.columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Tarih";
            this.columnHeader6.Width = 60;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Kalem";
            this.columnHeader7.Width = 60;
            // 
            // clmSevkTarihi
            // 
            this.clmSevkTarihi.Text = "S.Tarih";
            this.clmSevkTarihi.Width = 60;
            // 
            // clmProjeKodu
            // 
            this.clmProjeKodu.Text = "Proje";
            this.clmProjeKodu.Width = 60;
            // 
            // clmSevkAdresi
            // 
            this.clmSevkAdresi.Text = "Sevk Adresi";
            this.clmSevkAdresi.Width = 300;
            // 
            // clmBos
            // 
            this.clmBos.Text = ".";
            this.clmBos.Width = 60;
            // 
            // radioIleBaslayan
            // 
            this.radioIleBaslayan.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.radioIleBaslayan.Location = new System.Drawing.Point(170, 59);
            this.radioIleBaslayan.Name = "radioIleBaslayan";
            this.radioIleBaslayan.Size = new System.Drawing.Size(60, 20);
            this.radioIleBaslayan.TabIndex = 26;
            this.radioIleBaslayan.TabStop = false;
            this.radioIleBaslayan.Text = "İle Baş.";
            // 
            // radioIcinde
            // 
            this.radioIcinde.Checked = true;
            this.radioIcinde.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.radioIcinde.Location = new System.Drawing.Point(118, 59);
            this.radioIcinde.Name = "radioIcinde";
            this.radioIcinde.Size = new System.Drawing.Size(60, 20);
            this.radioIcinde.TabIndex = 25;
            this.radioIcinde.Text = "İçinde";
            // 
            // tabEvraklar
            // 
            this.tabEvraklar.Controls.Add(this.btnSiparisEtiketleriniBas);
            this.tabEvraklar.Controls.Add(this.chkEtiket);
            this.tabEvraklar.Controls.Add(this.btnEvraklariCek);
            this.tabEvraklar.Controls.Add(this.lvEvrakDetay);
            this.tabEvraklar.Controls.Add(this.lvEvraklar);
            this.tabEvraklar.Controls.Add(this.btnEvrakDetay);
            this.tabEvraklar.Controls.Add(this.btnTumu);
            this.tabEvraklar.Location = new System.Drawing.Point(4, 20);
            this.tabEvraklar.Name = "tabEvraklar";
            this.tabEvraklar.Size = new System.Drawing.Size(232, 225);
            this.tabEvraklar.Text = "Evrak";
            // 
            // btnSiparisEtiketleriniBas
            // 
            this.btnSiparisEtiketleriniBas.Location = new System.Drawing.Point(87, 86);
            this.btnSiparisEtiketleriniBas.Name = "btnSiparisEtiketleriniBas";
            this.btnSiparisEtiketleriniBas.Size = new System.Drawing.Size(140, 20);
            this.btnSiparisEtiketleriniBas.TabIndex = 6;
            this.btnSiparisEtiketleriniBas.Text = "Etiketlerini Bas";
            this.btnSiparisEtiketleriniBas.Click += new System.EventHandler(this.btnSiparisEtiketleriniBas_Click);
            // 
            // chkEtiket
            // 
            this.chkEtiket.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkEtiket.Location = new System.Drawing.Point(3, 86);
            this.chkEtiket.Name = "chkEtiket";
            this.chkEtiket.Size = new System.Drawing.Size(78, 20);
            this.chkEtiket.TabIndex = 5;
            this.chkEtiket.Text = "Birer Adet";
            // 
            // btnEvraklariCek
            // 
            this.btnEvraklariCek.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnEvraklariCek.Location = new System.Drawing.Point(3, 65);
            this.btnEvraklariCek.Name = "btnEvraklariCek";
            this.btnEvraklariCek.Size = new System.Drawing.Size(225, 20);
            this.btnEvraklariCek.TabIndex = 2;
            this.btnEvraklariCek.Text = "Evrağı Sistemden Yükle";
            this.btnEvraklariCek.Click += new System.EventHandler(this.btnEvraklariCek_Click);
            // 
            // lvEvrakDetay
            // 
            this.lvEvrakDetay.Columns.Add(this.columnHeader14);
            this.lvEvrakDetay.Columns.Add(this.columnHeader18);
            this.lvEvrakDetay.Columns.Add(this.columnHeader19);
            this.lvEvrakDetay.Columns.Add(this.columnHeader20);
            this.lvEvrakDetay.Columns.Add(this.columnHeader21);
            this.lvEvrakDetay.Columns.Add(this.columnHeader13);
            this.lvEvrakDetay.Columns.Add(this.columnHeader34);
            this.lvEvrakDetay.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvEvrakDetay.FullRowSelect = true;
            this.lvEvrakDetay.Location = new System.Drawing.Point(3, 110);
            this.lvEvrakDetay.Name = "lvEvrakDetay";
            this.lvEvrakDetay.Size = new System.Drawing.Size(224, 112);
            this.lvEvrakDetay.TabIndex = 1;
            this.lvEvrakDetay.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "ColumnHeader";
            this.columnHeader14.Width = 0;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "S.Kod";
            this.columnHeader18.Width = 51;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "S.Adi";
            this.columnHeader19.Width = 74;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Mik";
            this.columnHeader20.Width = 36;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "T.Mik.";
            this.columnHeader21.Width = 45;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "B.Kod";
            this.columnHeader13.Width = 60;
            //
            // columnHeader34
            // 
            this.columnHeader34.Text = "Ö.Kod";
            this.columnHeader34.Width = 60;
            // 
            // lvEvraklar
            // 
            this.lvEvraklar.Columns.Add(this.columnHeader8);
            this.lvEvraklar.Columns.Add(this.columnHeader9);
            this.lvEvraklar.Columns.Add(this.columnHeader10);
            this.lvEvraklar.Columns.Add(this.columnHeader11);
            this.lvEvraklar.Columns.Add(this.columnHeader12);
            this.lvEvraklar.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvEvraklar.FullRowSelect = true;
            this.lvEvraklar.Location = new System.Drawing.Point(3, 3);
            this.lvEvraklar.Name = "lvEvraklar";
            this.lvEvraklar.Size = new System.Drawing.Size(225, 60);
            this.lvEvraklar.TabIndex = 0;
            this.lvEvraklar.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "ES";
            this.columnHeader8.Width = 28;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Sira";
            this.columnHeader9.Width = 60;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "MKod";
            this.columnHeader10.Width = 41;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Unvan";
            this.columnHeader11.Width = 122;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Kalem";
            this.columnHeader12.Width = 60;
            // 
            // btnEvrakDetay
            // 
            this.btnEvrakDetay.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnEvrakDetay.Location = new System.Drawing.Point(185, 122);
            this.btnEvrakDetay.Name = "btnEvrakDetay";
            this.btnEvrakDetay.Size = new System.Drawing.Size(29, 20);
            this.btnEvrakDetay.TabIndex = 3;
            this.btnEvrakDetay.Text = "Evrak Detay";
            this.btnEvrakDetay.Visible = false;
            this.btnEvrakDetay.Click += new System.EventHandler(this.btnEvrakDetay_Click);
            // 
            // btnTumu
            // 
            this.btnTumu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnTumu.Location = new System.Drawing.Point(158, 120);
            this.btnTumu.Name = "btnTumu";
            this.btnTumu.Size = new System.Drawing.Size(21, 20);
            this.btnTumu.TabIndex = 4;
            this.btnTumu.Text = "Tümü";
            this.btnTumu.Visible = false;
            this.btnTumu.Click += new System.EventHandler(this.btnTumu_Click);
            // 
            // tabKontrol
            // 
            this.tabKontrol.Controls.Add(this.txtMiktarIkinciBirim);
            this.tabKontrol.Controls.Add(this.lblCevrim);
            this.tabKontrol.Controls.Add(this.lblOzelKod);
            this.tabKontrol.Controls.Add(this.btnGuncelle);
            this.tabKontrol.Controls.Add(this.btnSil);
            this.tabKontrol.Controls.Add(this.btnEkle);
            this.tabKontrol.Controls.Add(this.lvListeKontrol);
            this.tabKontrol.Controls.Add(this.lblSevkMiktarOzet);
            this.tabKontrol.Controls.Add(this.cmbBirim);
            this.tabKontrol.Controls.Add(this.label5);
            this.tabKontrol.Controls.Add(this.cbSeriOkuma);
            this.tabKontrol.Controls.Add(this.txtStokKodu);
            this.tabKontrol.Controls.Add(this.label3);
            this.tabKontrol.Controls.Add(this.btnUrunAra);
            this.tabKontrol.Controls.Add(this.txtBarkod);
            this.tabKontrol.Controls.Add(this.label2);
            this.tabKontrol.Controls.Add(this.lblStokAdi);
            this.tabKontrol.Controls.Add(this.label4);
            this.tabKontrol.Controls.Add(this.txtMiktar);
            this.tabKontrol.Location = new System.Drawing.Point(4, 20);
            this.tabKontrol.Name = "tabKontrol";
            this.tabKontrol.Size = new System.Drawing.Size(232, 225);
            this.tabKontrol.Text = "Kontrol";
            this.tabKontrol.Click += new System.EventHandler(this.tabKontrol_Click);
            // 
            // txtMiktarIkinciBirim
            // 
            this.txtMiktarIkinciBirim.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtMiktarIkinciBirim.Location = new System.Drawing.Point(175, 41);
            this.txtMiktarIkinciBirim.Name = "txtMiktarIkinciBirim";
            this.txtMiktarIkinciBirim.Size = new System.Drawing.Size(52, 20);
            this.txtMiktarIkinciBirim.TabIndex = 27;
            this.txtMiktarIkinciBirim.Text = "0";
            // 
            // lblCevrim
            // 
            this.lblCevrim.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblCevrim.Location = new System.Drawing.Point(189, 67);
            this.lblCevrim.Name = "lblCevrim";
            this.lblCevrim.Size = new System.Drawing.Size(39, 20);
            this.lblCevrim.Text = "1/1";
            // 
            // lblOzelKod
            // 
            this.lblOzelKod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblOzelKod.Location = new System.Drawing.Point(169, 23);
            this.lblOzelKod.Name = "lblOzelKod";
            this.lblOzelKod.Size = new System.Drawing.Size(59, 20);
            this.lblOzelKod.Text = ".....";
            // 
            // btnGuncelle
            // 
            this.btnGuncelle.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnGuncelle.Location = new System.Drawing.Point(169, 89);
            this.btnGuncelle.Name = "btnGuncelle";
            this.btnGuncelle.Size = new System.Drawing.Size(16, 20);
            this.btnGuncelle.TabIndex = 20;
            this.btnGuncelle.Text = "^";
            this.btnGuncelle.Click += new System.EventHandler(this.btnGuncelle_Click);
            // 
            // btnSil
            // 
            this.btnSil.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnSil.Location = new System.Drawing.Point(210, 89);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(16, 20);
            this.btnSil.TabIndex = 19;
            this.btnSil.Text = "-";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btnEkle
            // 
            this.btnEkle.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnEkle.Location = new System.Drawing.Point(190, 89);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(16, 20);
            this.btnEkle.TabIndex = 18;
            this.btnEkle.Text = "+";
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // lvListeKontrol
            // 
            this.lvListeKontrol.Columns.Add(this.columnHeader15);
            this.lvListeKontrol.Columns.Add(this.columnHeader16);
            this.lvListeKontrol.Columns.Add(this.columnHeader17);
            this.lvListeKontrol.Columns.Add(this.columnHeader22);
            this.lvListeKontrol.Columns.Add(this.columnHeader23);
            this.lvListeKontrol.Columns.Add(this.columnHeader24);
            this.lvListeKontrol.Columns.Add(this.columnHeader25);
            this.lvListeKontrol.Columns.Add(this.columnHeader29);
            this.lvListeKontrol.Columns.Add(this.columnHeader30);
            this.lvListeKontrol.Columns.Add(this.columnHeader31);
            this.lvListeKontrol.Columns.Add(this.columnHeader32);
            this.lvListeKontrol.Columns.Add(this.columnHeader33);
            this.lvListeKontrol.Columns.Add(this.columnHeader35);
            this.lvListeKontrol.Columns.Add(this.columnHeader36);
            this.lvListeKontrol.Columns.Add(this.columnHeader37);
            this.lvListeKontrol.Columns.Add(this.columnHeader42);
            this.lvListeKontrol.Columns.Add(this.columnHeader43);
            this.lvListeKontrol.Columns.Add(this.columnHeader44);
            this.lvListeKontrol.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvListeKontrol.FullRowSelect = true;
            this.lvListeKontrol.Location = new System.Drawing.Point(1, 111);
            this.lvListeKontrol.Name = "lvListeKontrol";
            this.lvListeKontrol.Size = new System.Drawing.Size(229, 114);
            this.lvListeKontrol.TabIndex = 17;
            this.lvListeKontrol.View = System.Windows.Forms.View.Details;
            this.lvListeKontrol.SelectedIndexChanged += new System.EventHandler(this.lvListeKontrol_SelectedIndexChanged);
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "ID";
            this.columnHeader15.Width = 0;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "StokKodu";
            this.columnHeader16.Width = 47;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Adı";
            this.columnHeader17.Width = 80;
            // 
            // columnHeader22
            // 
            this.columnHeader22.Text = "Miktar";
            this.columnHeader22.Width = 45;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "Miktar2";
            this.columnHeader23.Width = 60;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "T.Mik.";
            this.columnHeader24.Width = 60;
            // 
            // columnHeader25
            // 
            this.columnHeader25.Text = "Birim";
            this.columnHeader25.Width = 60;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "Fiyat";
            this.columnHeader29.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader29.Width = 70;
            // 
            // columnHeader30
            // 
            this.columnHeader30.Text = "Ara Toplam";
            this.columnHeader30.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader30.Width = 90;
            // 
            // columnHeader31
            // 
            this.columnHeader31.Text = "Kdv Toplam";
            this.columnHeader31.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader31.Width = 90;
            // 
            // columnHeader32
            // 
            this.columnHeader32.Text = "Genel Toplam";
            this.columnHeader32.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader32.Width = 100;
            // 
            // columnHeader33
            // 
            this.columnHeader33.Text = "Ö.Kod";
            this.columnHeader33.Width = 60;
            // 
            // columnHeader35
            // 
            this.columnHeader35.Text = "A.Mik";
            this.columnHeader35.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader35.Width = 60;
            // 
            // columnHeader36
            // 
            this.columnHeader36.Text = "T.A.Miktar";
            this.columnHeader36.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader36.Width = 60;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Text = "K.A.Miktar";
            this.columnHeader37.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader37.Width = 60;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Text = "Brm2Miktar";
            this.columnHeader42.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader42.Width = 60;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Text = "Brm2TMiktar";
            this.columnHeader43.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader43.Width = 60;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Text = "Brm2Kodu";
            this.columnHeader44.Width = 60;
            // 
            // lblSevkMiktarOzet
            // 
            this.lblSevkMiktarOzet.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblSevkMiktarOzet.Location = new System.Drawing.Point(5, 90);
            this.lblSevkMiktarOzet.Name = "lblSevkMiktarOzet";
            this.lblSevkMiktarOzet.Size = new System.Drawing.Size(159, 17);
            this.lblSevkMiktarOzet.Text = "...........................................";
            // 
            // cmbBirim
            // 
            this.cmbBirim.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cmbBirim.Location = new System.Drawing.Point(104, 67);
            this.cmbBirim.Name = "cmbBirim";
            this.cmbBirim.Size = new System.Drawing.Size(83, 18);
            this.cmbBirim.TabIndex = 14;
            this.cmbBirim.SelectedIndexChanged += new System.EventHandler(this.cmbBirim_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(83, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(25, 14);
            this.label5.Text = "Brm";
            // 
            // cbSeriOkuma
            // 
            this.cbSeriOkuma.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cbSeriOkuma.Location = new System.Drawing.Point(205, 1);
            this.cbSeriOkuma.Name = "cbSeriOkuma";
            this.cbSeriOkuma.Size = new System.Drawing.Size(23, 20);
            this.cbSeriOkuma.TabIndex = 11;
            this.cbSeriOkuma.CheckStateChanged += new System.EventHandler(this.cbSeriOkuma_CheckStateChanged);
            // 
            // txtStokKodu
            // 
            this.txtStokKodu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtStokKodu.Location = new System.Drawing.Point(32, 23);
            this.txtStokKodu.Name = "txtStokKodu";
            this.txtStokKodu.Size = new System.Drawing.Size(131, 18);
            this.txtStokKodu.TabIndex = 4;
            this.txtStokKodu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStokKodu_KeyPress);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(0, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(49, 20);
            this.label3.Text = "S.Kodu";
            // 
            // btnUrunAra
            // 
            this.btnUrunAra.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnUrunAra.Location = new System.Drawing.Point(167, 1);
            this.btnUrunAra.Name = "btnUrunAra";
            this.btnUrunAra.Size = new System.Drawing.Size(37, 20);
            this.btnUrunAra.TabIndex = 2;
            this.btnUrunAra.Text = "Ara";
            // 
            // txtBarkod
            // 
            this.txtBarkod.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtBarkod.Location = new System.Drawing.Point(32, 2);
            this.txtBarkod.Name = "txtBarkod";
            this.txtBarkod.Size = new System.Drawing.Size(131, 18);
            this.txtBarkod.TabIndex = 1;
            this.txtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarkod_KeyDown);
            this.txtBarkod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarkod_KeyPress);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(0, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(49, 20);
            this.label2.Text = "Barkod";
            // 
            // lblStokAdi
            // 
            this.lblStokAdi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblStokAdi.Location = new System.Drawing.Point(4, 45);
            this.lblStokAdi.Name = "lblStokAdi";
            this.lblStokAdi.Size = new System.Drawing.Size(164, 16);
            this.lblStokAdi.Text = "......................................................................";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(3, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(18, 13);
            this.label4.Text = "Mik";
            // 
            // txtMiktar
            // 
            this.txtMiktar.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtMiktar.Location = new System.Drawing.Point(31, 66);
            this.txtMiktar.Name = "txtMiktar";
            this.txtMiktar.Size = new System.Drawing.Size(52, 20);
            this.txtMiktar.TabIndex = 8;
            this.txtMiktar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiktar_KeyPress);
            // 
            // tabRapor
            // 
            this.tabRapor.Controls.Add(this.lvRapor);
            this.tabRapor.Location = new System.Drawing.Point(4, 20);
            this.tabRapor.Name = "tabRapor";
            this.tabRapor.Size = new System.Drawing.Size(232, 225);
            this.tabRapor.Text = "Rapor";
            // 
            // lvRapor
            // 
            this.lvRapor.Columns.Add(this.columnHeader26);
            this.lvRapor.Columns.Add(this.columnHeader27);
            this.lvRapor.Columns.Add(this.columnHeader28);
            this.lvRapor.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvRapor.FullRowSelect = true;
            this.lvRapor.Location = new System.Drawing.Point(3, 3);
            this.lvRapor.Name = "lvRapor";
            this.lvRapor.Size = new System.Drawing.Size(226, 217);
            this.lvRapor.TabIndex = 0;
            this.lvRapor.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader26
            // 
            this.columnHeader26.Text = "S.Kod";
            this.columnHeader26.Width = 38;
            // 
            // columnHeader27
            // 
            this.columnHeader27.Text = "S.Ad.";
            this.columnHeader27.Width = 115;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "Açıklama";
            this.columnHeader28.Width = 150;
            // 
            // tabKayit
            // 
            this.tabKayit.Controls.Add(this.dtpFaturaTarihi);
            this.tabKayit.Controls.Add(this.btnKapat);
            this.tabKayit.Controls.Add(this.cmbSablon);
            this.tabKayit.Controls.Add(this.btnYazdir);
            this.tabKayit.Controls.Add(this.btnKaydetDahaSonraDevam);
            this.tabKayit.Controls.Add(this.btnGonder);
            this.tabKayit.Controls.Add(this.panel2);
            this.tabKayit.Controls.Add(this.pnlEtiketBas);
            this.tabKayit.Controls.Add(this.cmbDonusecekEvrakTipi);
            this.tabKayit.Controls.Add(this.txtEvrakSeri);
            this.tabKayit.Controls.Add(this.label10);
            this.tabKayit.Controls.Add(this.btnEvrakKaydet);
            this.tabKayit.Controls.Add(this.label11);
            this.tabKayit.Controls.Add(this.txtEvrakSira);
            this.tabKayit.Location = new System.Drawing.Point(4, 20);
            this.tabKayit.Name = "tabKayit";
            this.tabKayit.Size = new System.Drawing.Size(232, 225);
            this.tabKayit.Text = "Kayıt";
            // 
            // dtpFaturaTarihi
            // 
            this.dtpFaturaTarihi.CalendarFont = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dtpFaturaTarihi.CustomFormat = "dd MMMM yyyy";
            this.dtpFaturaTarihi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dtpFaturaTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFaturaTarihi.Location = new System.Drawing.Point(132, 50);
            this.dtpFaturaTarihi.Name = "dtpFaturaTarihi";
            this.dtpFaturaTarihi.Size = new System.Drawing.Size(93, 19);
            this.dtpFaturaTarihi.TabIndex = 46;
            // 
            // btnKapat
            // 
            this.btnKapat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnKapat.Location = new System.Drawing.Point(174, 183);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(55, 17);
            this.btnKapat.TabIndex = 41;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Visible = false;
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // cmbSablon
            // 
            this.cmbSablon.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbSablon.Items.Add("IRSALIYE");
            this.cmbSablon.Items.Add("FATURA");
            this.cmbSablon.Location = new System.Drawing.Point(8, 204);
            this.cmbSablon.Name = "cmbSablon";
            this.cmbSablon.Size = new System.Drawing.Size(160, 19);
            this.cmbSablon.TabIndex = 36;
            this.cmbSablon.Visible = false;
            this.cmbSablon.SelectedIndexChanged += new System.EventHandler(this.cmbSablon_SelectedIndexChanged);
            // 
            // btnYazdir
            // 
            this.btnYazdir.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnYazdir.Location = new System.Drawing.Point(174, 205);
            this.btnYazdir.Name = "btnYazdir";
            this.btnYazdir.Size = new System.Drawing.Size(55, 17);
            this.btnYazdir.TabIndex = 35;
            this.btnYazdir.Text = "Yazdır";
            this.btnYazdir.Visible = false;
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            // 
            // btnKaydetDahaSonraDevam
            // 
            this.btnKaydetDahaSonraDevam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnKaydetDahaSonraDevam.Location = new System.Drawing.Point(8, 164);
            this.btnKaydetDahaSonraDevam.Name = "btnKaydetDahaSonraDevam";
            this.btnKaydetDahaSonraDevam.Size = new System.Drawing.Size(221, 17);
            this.btnKaydetDahaSonraDevam.TabIndex = 30;
            this.btnKaydetDahaSonraDevam.Text = "Daha Sonra Devam Edeceğim";
            this.btnKaydetDahaSonraDevam.Click += new System.EventHandler(this.btnKaydetDahaSonraDevam_Click);
            // 
            // btnGonder
            // 
            this.btnGonder.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnGonder.Location = new System.Drawing.Point(91, 183);
            this.btnGonder.Name = "btnGonder";
            this.btnGonder.Size = new System.Drawing.Size(77, 17);
            this.btnGonder.TabIndex = 25;
            this.btnGonder.Text = "Gönder";
            this.btnGonder.Visible = false;
            this.btnGonder.Click += new System.EventHandler(this.btnGonder_Click);
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.panel2.Controls.Add(this.txtGenelToplam);
            this.panel2.Controls.Add(this.txtKdvToplami);
            this.panel2.Controls.Add(this.txtAraToplam);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.label12);
            this.panel2.Location = new System.Drawing.Point(3, 72);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(226, 64);
            // 
            // txtGenelToplam
            // 
            this.txtGenelToplam.BackColor = System.Drawing.Color.White;
            this.txtGenelToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelToplam.Location = new System.Drawing.Point(136, 43);
            this.txtGenelToplam.Name = "txtGenelToplam";
            this.txtGenelToplam.ReadOnly = true;
            this.txtGenelToplam.Size = new System.Drawing.Size(84, 17);
            this.txtGenelToplam.TabIndex = 8;
            this.txtGenelToplam.Text = "0";
            this.txtGenelToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKdvToplami
            // 
            this.txtKdvToplami.BackColor = System.Drawing.Color.White;
            this.txtKdvToplami.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtKdvToplami.Location = new System.Drawing.Point(136, 24);
            this.txtKdvToplami.Name = "txtKdvToplami";
            this.txtKdvToplami.ReadOnly = true;
            this.txtKdvToplami.Size = new System.Drawing.Size(84, 17);
            this.txtKdvToplami.TabIndex = 7;
            this.txtKdvToplami.Text = "0";
            this.txtKdvToplami.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAraToplam
            // 
            this.txtAraToplam.BackColor = System.Drawing.Color.White;
            this.txtAraToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtAraToplam.Location = new System.Drawing.Point(136, 5);
            this.txtAraToplam.Name = "txtAraToplam";
            this.txtAraToplam.ReadOnly = true;
            this.txtAraToplam.Size = new System.Drawing.Size(84, 17);
            this.txtAraToplam.TabIndex = 6;
            this.txtAraToplam.Text = "0";
            this.txtAraToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(4, 47);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(82, 13);
            this.label14.Text = "Genel Toplam : ";
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(4, 28);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(82, 13);
            this.label13.Text = "Kdv Toplam : ";
            // 
            // label12
            // 
            this.label12.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label12.Location = new System.Drawing.Point(4, 9);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 13);
            this.label12.Text = "Ara Toplam : ";
            // 
            // pnlEtiketBas
            // 
            this.pnlEtiketBas.Controls.Add(cmbAdresler);
            this.pnlEtiketBas.Controls.Add(this.txtEtiketSayisi);
            this.pnlEtiketBas.Controls.Add(this.btnEtiketYazdir);
            this.pnlEtiketBas.Controls.Add(this.label8);
            this.pnlEtiketBas.Controls.Add(this.label9);
            this.pnlEtiketBas.Location = new System.Drawing.Point(0, 4);
            this.pnlEtiketBas.Name = "pnlEtiketBas";
            this.pnlEtiketBas.Size = new System.Drawing.Size(232, 44);
            // 
            // cmbAdresler
            // 
            cmbAdresler.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            cmbAdresler.Location = new System.Drawing.Point(34, 3);
            cmbAdresler.Name = "cmbAdresler";
            cmbAdresler.Size = new System.Drawing.Size(188, 18);
            cmbAdresler.TabIndex = 11;
            cmbAdresler.SelectedIndexChanged += new System.EventHandler(this.cmbAdresler_SelectedIndexChanged);
            // 
            // txtEtiketSayisi
            // 
            this.txtEtiketSayisi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEtiketSayisi.Location = new System.Drawing.Point(67, 23);
            this.txtEtiketSayisi.Name = "txtEtiketSayisi";
            this.txtEtiketSayisi.Size = new System.Drawing.Size(39, 18);
            this.txtEtiketSayisi.TabIndex = 9;
            this.txtEtiketSayisi.Text = "1";
            this.txtEtiketSayisi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnEtiketYazdir
            // 
            this.btnEtiketYazdir.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnEtiketYazdir.Location = new System.Drawing.Point(112, 23);
            this.btnEtiketYazdir.Name = "btnEtiketYazdir";
            this.btnEtiketYazdir.Size = new System.Drawing.Size(109, 18);
            this.btnEtiketYazdir.TabIndex = 21;
            this.btnEtiketYazdir.Text = "Sevkiyat Etiketi Yazdır";
            this.btnEtiketYazdir.Click += new System.EventHandler(this.btnSevkiyatEtiket_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(2, 26);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 12);
            this.label8.Text = "Etiket Sayısı : ";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(2, 5);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 12);
            this.label9.Text = "Adres:";
            // 
            // cmbDonusecekEvrakTipi
            // 
            this.cmbDonusecekEvrakTipi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbDonusecekEvrakTipi.Items.Add("IRSALIYE");
            this.cmbDonusecekEvrakTipi.Items.Add("FATURA");
            this.cmbDonusecekEvrakTipi.Location = new System.Drawing.Point(143, 141);
            this.cmbDonusecekEvrakTipi.Name = "cmbDonusecekEvrakTipi";
            this.cmbDonusecekEvrakTipi.Size = new System.Drawing.Size(86, 19);
            this.cmbDonusecekEvrakTipi.TabIndex = 17;
            this.cmbDonusecekEvrakTipi.SelectedIndexChanged += new System.EventHandler(this.cmbDonusecekEvrakTipi_SelectedIndexChanged);
            // 
            // txtEvrakSeri
            // 
            this.txtEvrakSeri.AcceptsTab = true;
            this.txtEvrakSeri.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSeri.Location = new System.Drawing.Point(19, 50);
            this.txtEvrakSeri.Name = "txtEvrakSeri";
            this.txtEvrakSeri.Size = new System.Drawing.Size(37, 18);
            this.txtEvrakSeri.TabIndex = 15;
            this.txtEvrakSeri.LostFocus += new System.EventHandler(this.txtEvrakSeri_LostFocus);
            // 
            // label10
            // 
            this.label10.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label10.Location = new System.Drawing.Point(3, 53);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(43, 13);
            this.label10.Text = "Fiş:";
            // 
            // btnEvrakKaydet
            // 
            this.btnEvrakKaydet.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnEvrakKaydet.Location = new System.Drawing.Point(8, 183);
            this.btnEvrakKaydet.Name = "btnEvrakKaydet";
            this.btnEvrakKaydet.Size = new System.Drawing.Size(81, 17);
            this.btnEvrakKaydet.TabIndex = 0;
            this.btnEvrakKaydet.Text = "Evrak Bitti";
            this.btnEvrakKaydet.Click += new System.EventHandler(this.btnEvrakKaydet_Click);
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label11.Location = new System.Drawing.Point(8, 143);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(101, 16);
            this.label11.Text = "Evrak Seçiniz:";
            // 
            // txtEvrakSira
            // 
            this.txtEvrakSira.AcceptsTab = true;
            this.txtEvrakSira.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSira.Location = new System.Drawing.Point(58, 50);
            this.txtEvrakSira.Name = "txtEvrakSira";
            this.txtEvrakSira.Size = new System.Drawing.Size(71, 18);
            this.txtEvrakSira.TabIndex = 22;
            this.txtEvrakSira.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // tabStokArama
            // 
            this.tabStokArama.Controls.Add(this.btnStokAdiAra);
            this.tabStokArama.Controls.Add(this.txtStokAdiAra);
            this.tabStokArama.Controls.Add(this.label20);
            this.tabStokArama.Controls.Add(this.label19);
            this.tabStokArama.Controls.Add(this.txtStokAra);
            this.tabStokArama.Controls.Add(this.btnStokKoduAra);
            this.tabStokArama.Controls.Add(this.cmbStokKategori);
            this.tabStokArama.Controls.Add(this.dgUrunListesi);
            this.tabStokArama.Controls.Add(this.cmbStokKategoriKodu);
            this.tabStokArama.Location = new System.Drawing.Point(4, 20);
            this.tabStokArama.Name = "tabStokArama";
            this.tabStokArama.Size = new System.Drawing.Size(232, 225);
            this.tabStokArama.Text = "Stoklar";
            // 
            // btnStokAdiAra
            // 
            this.btnStokAdiAra.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnStokAdiAra.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnStokAdiAra.Location = new System.Drawing.Point(211, 27);
            this.btnStokAdiAra.Name = "btnStokAdiAra";
            this.btnStokAdiAra.Size = new System.Drawing.Size(20, 17);
            this.btnStokAdiAra.TabIndex = 116;
            this.btnStokAdiAra.Text = "?";
            this.btnStokAdiAra.Click += new System.EventHandler(this.btnStokAdiAra_Click);
            // 
            // txtStokAdiAra
            // 
            this.txtStokAdiAra.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtStokAdiAra.Location = new System.Drawing.Point(32, 27);
            this.txtStokAdiAra.Name = "txtStokAdiAra";
            this.txtStokAdiAra.Size = new System.Drawing.Size(174, 18);
            this.txtStokAdiAra.TabIndex = 115;
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label20.Location = new System.Drawing.Point(10, 31);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(21, 10);
            this.label20.Text = "Ad : ";
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label19.Location = new System.Drawing.Point(5, 11);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(26, 10);
            this.label19.Text = "Kod : ";
            // 
            // txtStokAra
            // 
            this.txtStokAra.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtStokAra.Location = new System.Drawing.Point(32, 6);
            this.txtStokAra.Name = "txtStokAra";
            this.txtStokAra.Size = new System.Drawing.Size(53, 18);
            this.txtStokAra.TabIndex = 114;
            // 
            // btnStokKoduAra
            // 
            this.btnStokKoduAra.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnStokKoduAra.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnStokKoduAra.Location = new System.Drawing.Point(211, 5);
            this.btnStokKoduAra.Name = "btnStokKoduAra";
            this.btnStokKoduAra.Size = new System.Drawing.Size(20, 19);
            this.btnStokKoduAra.TabIndex = 111;
            this.btnStokKoduAra.Text = "?";
            this.btnStokKoduAra.Click += new System.EventHandler(this.btnStokKoduAra_Click);
            // 
            // cmbStokKategori
            // 
            this.cmbStokKategori.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbStokKategori.Location = new System.Drawing.Point(88, 5);
            this.cmbStokKategori.Name = "cmbStokKategori";
            this.cmbStokKategori.Size = new System.Drawing.Size(118, 19);
            this.cmbStokKategori.TabIndex = 113;
            // 
            // dgUrunListesi
            // 
            this.dgUrunListesi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgUrunListesi.BackgroundColor = System.Drawing.Color.White;
            this.dgUrunListesi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dgUrunListesi.Location = new System.Drawing.Point(-5, 50);
            this.dgUrunListesi.Name = "dgUrunListesi";
            this.dgUrunListesi.Size = new System.Drawing.Size(238, 176);
            this.dgUrunListesi.TabIndex = 112;
            this.dgUrunListesi.Click += new System.EventHandler(this.dgUrunListesi_Click_1);
            // 
            // cmbStokKategoriKodu
            // 
            this.cmbStokKategoriKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbStokKategoriKodu.Location = new System.Drawing.Point(149, 5);
            this.cmbStokKategoriKodu.Name = "cmbStokKategoriKodu";
            this.cmbStokKategoriKodu.Size = new System.Drawing.Size(56, 19);
            this.cmbStokKategoriKodu.TabIndex = 119;
            this.cmbStokKategoriKodu.Visible = false;
            // 
            // tabSeriler
            // 
            this.tabSeriler.Controls.Add(this.panel3);
            this.tabSeriler.Location = new System.Drawing.Point(4, 20);
            this.tabSeriler.Name = "tabSeriler";
            this.tabSeriler.Size = new System.Drawing.Size(232, 225);
            this.tabSeriler.Text = "Seriler";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(192)), ((System.Byte)(255)));
            this.panel3.Controls.Add(this.btnSeciliSeriyiSiliniz);
            this.panel3.Controls.Add(this.lblSeriMesaj);
            this.panel3.Controls.Add(this.txtSeriNo);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Controls.Add(this.lvListeSeri);
            this.panel3.Location = new System.Drawing.Point(0, 1);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(231, 221);
            // 
            // btnSeciliSeriyiSiliniz
            // 
            this.btnSeciliSeriyiSiliniz.Location = new System.Drawing.Point(4, 52);
            this.btnSeciliSeriyiSiliniz.Name = "btnSeciliSeriyiSiliniz";
            this.btnSeciliSeriyiSiliniz.Size = new System.Drawing.Size(224, 20);
            this.btnSeciliSeriyiSiliniz.TabIndex = 4;
            this.btnSeciliSeriyiSiliniz.Text = "Seçili Seriyi Siliniz";
            this.btnSeciliSeriyiSiliniz.Click += new System.EventHandler(this.btnSeciliSeriyiSiliniz_Click);
            // 
            // lblSeriMesaj
            // 
            this.lblSeriMesaj.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblSeriMesaj.Location = new System.Drawing.Point(4, 27);
            this.lblSeriMesaj.Name = "lblSeriMesaj";
            this.lblSeriMesaj.Size = new System.Drawing.Size(224, 20);
            this.lblSeriMesaj.Text = "........................";
            // 
            // txtSeriNo
            // 
            this.txtSeriNo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtSeriNo.Location = new System.Drawing.Point(67, 4);
            this.txtSeriNo.Name = "txtSeriNo";
            this.txtSeriNo.Size = new System.Drawing.Size(161, 19);
            this.txtSeriNo.TabIndex = 2;
            this.txtSeriNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeriNo_KeyPress);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(2, 4);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(100, 20);
            this.label15.Text = "Seri No:";
            // 
            // lvListeSeri
            // 
            this.lvListeSeri.Columns.Add(this.columnHeader38);
            this.lvListeSeri.Columns.Add(this.columnHeader39);
            this.lvListeSeri.Columns.Add(this.columnHeader40);
            this.lvListeSeri.Columns.Add(this.columnHeader41);
            this.lvListeSeri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvListeSeri.FullRowSelect = true;
            this.lvListeSeri.Location = new System.Drawing.Point(3, 77);
            this.lvListeSeri.Name = "lvListeSeri";
            this.lvListeSeri.Size = new System.Drawing.Size(225, 141);
            this.lvListeSeri.TabIndex = 0;
            this.lvListeSeri.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Text = "ID";
            this.columnHeader38.Width = 0;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Text = "STOKKODU";
            this.columnHeader39.Width = 60;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Text = "STOKADI";
            this.columnHeader40.Width = 100;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Text = "SERINO";
            this.columnHeader41.Width = 60;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmBekleyenSiparisListesiBaslangic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.Name = "frmBekleyenSiparisListesiBaslangic";
            this.Text = "Sipariş Kontrol";
            this.Load += new System.EventHandler(this.frmBekleyenSiparisListesiBaslangic_Load);
            this.Closed += new System.EventHandler(this.frmBekleyenSiparisListesiBaslangic_Closed);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabEvrakSec.ResumeLayout(false);
            this.tabEvraklar.ResumeLayout(false);
            this.tabKontrol.ResumeLayout(false);
            this.tabRapor.ResumeLayout(false);
            this.tabKayit.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnlEtiketBas.ResumeLayout(false);
            this.tabStokArama.ResumeLayout(false);
            this.tabSeriler.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
