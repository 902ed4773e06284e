using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlClient;

namespace TorbeLix
{
    public partial class frmDat : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// This input panel is created with the components container and is released along with it.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel klavye;
        private System.Windows.Forms.TabControl tcAna;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TextBox txtEvrakSeri;
        private System.Windows.Forms.Label label1;
        /// <summary>
        /// This code combo, cmbAltDepoKodu and cmbOzelKodKodu start hidden. Each sits beside a
        /// visible name combo and has its own SelectedIndexChanged handler, so the visible and
        /// hidden lists must be filled in the same item order.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbUstDepoKodu;
        private System.Windows.Forms.TextBox txtDepoBarkod2;
        private System.Windows.Forms.TextBox txtDepoBarkod1;
        private System.Windows.Forms.ComboBox cmbAltDepoAdi;
        private System.Windows.Forms.ComboBox cmbUstDepoAdi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbOzelKod;
        private System.Windows.Forms.CheckBox chkFaturaGruplu;
        private System.Windows.Forms.Label lblKaynakDepo;
        private System.Windows.Forms.Label lblHedefDepo;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpTarih;
        private System.Windows.Forms.TextBox txtEvrakSira;
        private System.Windows.Forms.ComboBox cmbOzelKodKodu;
        private System.Windows.Forms.ComboBox cmbAltDepoKodu;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.CheckBox chkEksilt;
        private System.Windows.Forms.Button btnSil;
        /// <summary>
        /// Column order here fixes the subitem indexes. ID, Barkod and Stok Kodu have zero width,
        /// so they are hidden but still carry values. Reordering or removing any column shifts
        /// every index after it.
        /// </summary>
        private System.Windows.Forms.ListView lvListeKalem;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader29;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        /// <summary>
        /// Both menuItem1 and btnSil are wired to kalemSil_Click. A change to that handler affects
        /// both the context menu and the button.
        /// </summary>
        private System.Windows.Forms.ContextMenu cmUrunSil;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem menuItem2;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.TextBox txtKalemStokKodu;
        private System.Windows.Forms.ComboBox cmbBirim;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.Label lblKalemStokAdi;
        /// <summary>
        /// The quantity box starts with the text "0" and is right-aligned.
        /// </summary>
        private txtFloatTextBox txtMiktar;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnBarkod;
        private System.Windows.Forms.Button btnEkle;
        private System.Windows.Forms.CheckBox cbSeriOkuma;
        private System.Windows.Forms.Label lblUrunSayisi;
        private System.Windows.Forms.CheckBox chkAnaBirim;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnSanalKlavye;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// The SERI TAKIBI column is zero width, so it is hidden but still fills the last subitem
        /// of each row.
        /// </summary>
        private System.Windows.Forms.ListView lvListeStok;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader28;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnStokKodu;
        private System.Windows.Forms.Button btnStokAdi;
        private System.Windows.Forms.TextBox txtStokKodu;
        private System.Windows.Forms.TextBox txtStokAdi;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.Button btnMevcutStoklariBosalt;
        private System.Windows.Forms.Button btnImza;
        private System.Windows.Forms.Button btnRuloYazdir;
        private System.Windows.Forms.CheckBox chkBaglantiDurumu;
        /// <summary>
        /// The items are the strings "0" through "4", not numbers. Any code reading the selection
        /// gets text.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbYazdirmaTipi;
        private System.Windows.Forms.Button btnEvrakSil;
        /// <summary>
        /// The list holds COM1 to COM9 and then BSP1 to BSP4. A selected index above 8 is a BSP
        /// entry, not a COM port.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbComPort;
        private System.Windows.Forms.ComboBox cmbSablon;
        /// <summary>
        /// Send starts disabled, as do Şab.Yaz, Rulo Yaz and Evrak Sil. They stay off until code
        /// elsewhere enables them.
        /// </summary>
        private System.Windows.Forms.Button btnToplamGonder;
        private System.Windows.Forms.Button btnToplamKapat;
        private System.Windows.Forms.Button btnToplamYazdir;
        private System.Windows.Forms.Button btnToplamKaydet;
        private System.Windows.Forms.ListView lvListeKalemUzun;
        private System.Windows.Forms.ColumnHeader columnHeader45;
        private System.Windows.Forms.ColumnHeader columnHeader46;
        private System.Windows.Forms.ColumnHeader columnHeader47;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.CheckBox chkSilinsin;
        private System.Windows.Forms.TabPage tabPage5;
        private System.Windows.Forms.Button btnSeciliSeriyiSiliniz;
        private System.Windows.Forms.Label lblSeriMesaj;
        private System.Windows.Forms.TextBox txtSeriNo;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// The ID column is zero width, so it is hidden but still present. Its subitem order
        /// follows the columns added below.
        /// </summary>
        private System.Windows.Forms.ListView lvListeSeri;
        private System.Windows.Forms.ColumnHeader columnHeader38;
        private System.Windows.Forms.ColumnHeader columnHeader39;
        private System.Windows.Forms.ColumnHeader columnHeader40;
        private System.Windows.Forms.ColumnHeader columnHeader41;
        private System.Windows.Forms.TabPage tabPage6;
        private System.Windows.Forms.Button btnHizlidanEvrakOlustur;
        private System.Windows.Forms.Button btnHizlidanSil;
        private System.Windows.Forms.Button btnTemizle;
        private System.Windows.Forms.ListBox listeHizli;
        private System.Windows.Forms.TextBox txtBarkodHizli;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.RadioButton radioUzunKoli;
        private System.Windows.Forms.RadioButton radioTabak;
        private System.Windows.Forms.Label lblOkutulanEtiket;
        private System.Windows.Forms.Panel panel1;
        /// <summary>
        /// This is the only radio button that starts checked, so the form opens in transfer mode.
        /// Its CheckedChanged handler can run during InitializeComponent.
        /// </summary>
        private System.Windows.Forms.RadioButton radioDat;
        private System.Windows.Forms.RadioButton radioSarfGirisi;
        private System.Windows.Forms.RadioButton radioSarfCikisi;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;

        /// <summary>
        /// Every container is suspended first and resumed last, so the controls are laid out only
        /// once. Adding a panel without its own matching Suspend and Resume calls loses that.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcAna = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioDat = new System.Windows.Forms.RadioButton();
            this.radioSarfGirisi = new System.Windows.Forms.RadioButton();
            this.radioSarfCikisi = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbUstDepoKodu = new System.Windows.Forms.ComboBox();
            this.txtDepoBarkod2 = new System.Windows.Forms.TextBox();
            this.txtDepoBarkod1 = new System.Windows.Forms.TextBox();
            this.cmbAltDepoAdi = new System.Windows.Forms.ComboBox();
            this.cmbUstDepoAdi = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbOzelKod = new System.Windows.Forms.ComboBox();
            this.chkFaturaGruplu = new System.Windows.Forms.CheckBox();
            this.lblKaynakDepo = new System.Windows.Forms.Label();
            this.lblHedefDepo = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpTarih = new System.Windows.Forms.DateTimePicker();
            this.txtEvrakSira = new System.Windows.Forms.TextBox();
            this.cmbOzelKodKodu = new System.Windows.Forms.ComboBox();
            this.cmbAltDepoKodu = new System.Windows.Forms.ComboBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.chkEksilt = new System.Windows.Forms.CheckBox();
            this.btnSil = new System.Windows.Forms.Button();
            this.lvListeKalem = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader29 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.cmUrunSil = new System.Windows.Forms.ContextMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.label45 = new System.Windows.Forms.Label();
            this.txtKalemStokKodu = new System.Windows.Forms.TextBox();
            this.cmbBirim = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.lblKalemStokAdi = new System.Windows.Forms.Label();
            this.txtMiktar = new txtFloatTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnBarkod = new System.Windows.Forms.Button();
            this.btnEkle = new System.Windows.Forms.Button();
            this.cbSeriOkuma = new System.Windows.Forms.CheckBox();
            this.lblUrunSayisi = new System.Windows.Forms.Label();
            this.chkAnaBirim = new System.Windows.Forms.CheckBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSanalKlavye = new System.Windows.Forms.Button();
            this.button6 = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.label17 = new System.Windows.Forms.Label();
            this.lvListeStok = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader28 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnStokKodu = new System.Windows.Forms.Button();
            this.btnStokAdi = new System.Windows.Forms.Button();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.txtStokAdi = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.btnMevcutStoklariBosalt = new System.Windows.Forms.Button();
            this.btnImza = new System.Windows.Forms.Button();
            this.btnRuloYazdir = new System.Windows.Forms.Button();
            this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
            this.cmbYazdirmaTipi = new System.Windows.Forms.ComboBox();
            this.btnEvrakSil = new System.Windows.Forms.Button();
            this.cmbComPort = new System.Windows.Forms.ComboBox();
            this.cmbSablon = new System.Windows.Forms.ComboBox();
            this.btnToplamGonder = new System.Windows.Forms.Button();
            this.btnToplamKapat = new System.Windows.Forms.Button();
            this.btnToplamYazdir = new System.Windows.Forms.Button();
            this.btnToplamKaydet = new System.Windows.Forms.Button();
            this.lvListeKalemUzun = new System.Windows.Forms.ListView();
            this.columnHeader45 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader47 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.chkSilinsin = new System.Windows.Forms.CheckBox();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.btnSeciliSeriyiSiliniz = new System.Windows.Forms.Button();
            this.lblSeriMesaj = new System.Windows.Forms.Label();
            this.txtSeriNo = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lvListeSeri = new System.Windows.Forms.ListView();
            this.columnHeader38 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader39 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader40 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader41 = new System.Windows.Forms.ColumnHeader();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.btnHizlidanEvrakOlustur = new System.Windows.Forms.Button();
            this.btnHizlidanSil = new System.Windows.Forms.Button();
            this.btnTemizle = new System.Windows.Forms.Button();
            this.listeHizli = new System.Windows.Forms.ListBox();
            this.txtBarkodHizli = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.radioUzunKoli = new System.Windows.Forms.RadioButton();
            this.radioTabak = new System.Windows.Forms.RadioButton();
            this.lblOkutulanEtiket = new System.Windows.Forms.Label();
            this.klavye = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.tcAna.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcAna
            // 
            this.tcAna.Controls.Add(this.tabPage1);
            this.tcAna.Controls.Add(this.tabPage2);
            this.tcAna.Controls.Add(this.tabPage3);
            this.tcAna.Controls.Add(this.tabPage4);
            this.tcAna.Controls.Add(this.tabPage5);
            this.tcAna.Controls.Add(this.tabPage6);
            this.tcAna.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcAna.Location = new System.Drawing.Point(0, 0);
            this.tcAna.Name = "tcAna";
            this.tcAna.SelectedIndex = 0;
            this.tcAna.Size = new System.Drawing.Size(240, 275);
            this.tcAna.TabIndex = 0;
            this.tcAna.SelectedIndexChanged += new System.EventHandler(this.tcAna_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(232, 246);
            this.tabPage1.Text = "Ust";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Gold;
            this.panel2.Controls.Add(this.radioDat);
            this.panel2.Controls.Add(this.radioSarfGirisi);
            this.panel2.Controls.Add(this.radioSarfCikisi);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 169);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(232, 77);
            // 
            // radioDat
            // 
            this.radioDat.Checked = true;
            this.radioDat.Location = new System.Drawing.Point(5, 7);
            this.radioDat.Name = "radioDat";
            this.radioDat.Size = new System.Drawing.Size(125, 20);
            this.radioDat.TabIndex = 2;
            this.radioDat.Text = "Depo Transfer";
            this.radioDat.CheckedChanged += new System.EventHandler(this.radioDat_CheckedChanged);
            // 
            // radioSarfGirisi
            // 
            this.radioSarfGirisi.Location = new System.Drawing.Point(5, 52);
            this.radioSarfGirisi.Name = "radioSarfGirisi";
            this.radioSarfGirisi.Size = new System.Drawing.Size(125, 20);
            this.radioSarfGirisi.TabIndex = 1;
            this.radioSarfGirisi.TabStop = false;
            this.radioSarfGirisi.Text = "Sarf Girişi";
            this.radioSarfGirisi.CheckedChanged += new System.EventHandler(this.radioSarfGirisi_CheckedChanged);
            // 
            // radioSarfCikisi
            // 
            this.radioSarfCikisi.Location = new System.Drawing.Point(5, 29);
            this.radioSarfCikisi.Name = "radioSarfCikisi";
            this.radioSarfCikisi.Size = new System.Drawing.Size(125, 20);
            this.radioSarfCikisi.TabIndex = 0;
            this.radioSarfCikisi.TabStop = false;
            this.radioSarfCikisi.Text = "Sarf Cıkışı";
            this.radioSarfCikisi.CheckedChanged += new System.EventHandler(this.radioSarfCikisi_CheckedChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Orange;
            this.panel1.Controls.Add(this.txtEvrakSeri);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.cmbUstDepoKodu);
            this.panel1.Controls.Add(this.txtDepoBarkod2);
            this.panel1.Controls.Add(this.txtDepoBarkod1);
            this.panel1.Controls.Add(this.cmbAltDepoAdi);
            this.panel1.Controls.Add(this.cmbUstDepoAdi);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbOzelKod);
            this.panel1.Controls.Add(this.chkFaturaGruplu);
            this.panel1.Controls.Add(this.lblKaynakDepo);
            this.panel1.Controls.Add(this.lblHedefDepo);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.dtpTarih);
            this.panel1.Controls.Add(this.txtEvrakSira);
            this.panel1.Controls.Add(this.cmbOzelKodKodu);
            this.panel1.Controls.Add(this.cmbAltDepoKodu);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(232, 246);
            // 
            // txtEvrakSeri
            // 
            this.txtEvrakSeri.BackColor = System.Drawing.Color.White;
            this.txtEvrakSeri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSeri.Location = new System.Drawing.Point(68, 2);
            this.txtEvrakSeri.Name = "txtEvrakSeri";
            this.txtEvrakSeri.Size = new System.Drawing.Size(75, 19);
            this.txtEvrakSeri.TabIndex = 0;
            this.txtEvrakSeri.TextChanged += new System.EventHandler(this.txtEvrakSeri_TextChanged);
            this.txtEvrakSeri.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtEvrakSeri.LostFocus += new System.EventHandler(this.klavyeKapat);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 14);
            this.label1.Text = "Seri /Sıra :";
            // 
            // cmbUstDepoKodu
            // 
            this.cmbUstDepoKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbUstDepoKodu.Location = new System.Drawing.Point(68, 43);
            this.cmbUstDepoKodu.Name = "cmbUstDepoKodu";
            this.cmbUstDepoKodu.Size = new System.Drawing.Size(32, 19);
            this.cmbUstDepoKodu.TabIndex = 30;
            this.cmbUstDepoKodu.Visible = false;
            this.cmbUstDepoKodu.SelectedIndexChanged += new System.EventHandler(this.cmbUstDepoKodu_SelectedIndexChanged);
            // 
            // txtDepoBarkod2
            // 
            this.txtDepoBarkod2.Location = new System.Drawing.Point(55, 95);
            this.txtDepoBarkod2.Name = "txtDepoBarkod2";
            this.txtDepoBarkod2.Size = new System.Drawing.Size(52, 23);
            this.txtDepoBarkod2.TabIndex = 84;
            this.txtDepoBarkod2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDepoBarkod2_KeyDown);
            // 
            // txtDepoBarkod1
            // 
            this.txtDepoBarkod1.Location = new System.Drawing.Point(55, 66);
            this.txtDepoBarkod1.Name = "txtDepoBarkod1";
            this.txtDepoBarkod1.Size = new System.Drawing.Size(52, 23);
            this.txtDepoBarkod1.TabIndex = 83;
            this.txtDepoBarkod1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtDepoBarkod1_KeyDown);
            // 
            // cmbAltDepoAdi
            // 
            this.cmbAltDepoAdi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cmbAltDepoAdi.Location = new System.Drawing.Point(111, 93);
            this.cmbAltDepoAdi.Name = "cmbAltDepoAdi";
            this.cmbAltDepoAdi.Size = new System.Drawing.Size(117, 26);
            this.cmbAltDepoAdi.TabIndex = 33;
            this.cmbAltDepoAdi.SelectedIndexChanged += new System.EventHandler(this.cmbAltDepoAdi_SelectedIndexChanged);
            // 
            // cmbUstDepoAdi
            // 
            this.cmbUstDepoAdi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.cmbUstDepoAdi.Location = new System.Drawing.Point(111, 64);
            this.cmbUstDepoAdi.Name = "cmbUstDepoAdi";
            this.cmbUstDepoAdi.Size = new System.Drawing.Size(117, 26);
            this.cmbUstDepoAdi.TabIndex = 29;
            this.cmbUstDepoAdi.SelectedIndexChanged += new System.EventHandler(this.cmbUstDepoAdi_SelectedIndexChanged);
            this.cmbUstDepoAdi.TextChanged += new System.EventHandler(this.cmbUstDepoAdi_TextChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.label3.Location = new System.Drawing.Point(2, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.Text = "Özel Kod   :";
            // 
            // cmbOzelKod
            // 
            this.cmbOzelKod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbOzelKod.Location = new System.Drawing.Point(111, 43);
            this.cmbOzelKod.Name = "cmbOzelKod";
            this.cmbOzelKod.Size = new System.Drawing.Size(118, 19);
            this.cmbOzelKod.TabIndex = 78;
            this.cmbOzelKod.SelectedIndexChanged += new System.EventHandler(this.cmbOzelKod_SelectedIndexChanged);
            // 
            // chkFaturaGruplu
            // 
            this.chkFaturaGruplu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.chkFaturaGruplu.Location = new System.Drawing.Point(2, 138);
            this.chkFaturaGruplu.Name = "chkFaturaGruplu";
            this.chkFaturaGruplu.Size = new System.Drawing.Size(213, 16);
            this.chkFaturaGruplu.TabIndex = 72;
            this.chkFaturaGruplu.Text = "Evrak Gruplu Basılsın";
            // 
            // lblKaynakDepo
            // 
            this.lblKaynakDepo.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblKaynakDepo.Location = new System.Drawing.Point(3, 69);
            this.lblKaynakDepo.Name = "lblKaynakDepo";
            this.lblKaynakDepo.Size = new System.Drawing.Size(46, 15);
            this.lblKaynakDepo.Text = "K.Dp:";
            // 
            // lblHedefDepo
            // 
            this.lblHedefDepo.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblHedefDepo.Location = new System.Drawing.Point(2, 103);
            this.lblHedefDepo.Name = "lblHedefDepo";
            this.lblHedefDepo.Size = new System.Drawing.Size(46, 15);
            this.lblHedefDepo.Text = "H.Dp:";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(2, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 15);
            this.label4.Text = "Tarih    :";
            // 
            // dtpTarih
            // 
            this.dtpTarih.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.dtpTarih.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpTarih.Location = new System.Drawing.Point(111, 22);
            this.dtpTarih.Name = "dtpTarih";
            this.dtpTarih.Size = new System.Drawing.Size(117, 20);
            this.dtpTarih.TabIndex = 28;
            // 
            // txtEvrakSira
            // 
            this.txtEvrakSira.BackColor = System.Drawing.Color.White;
            this.txtEvrakSira.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSira.Location = new System.Drawing.Point(149, 2);
            this.txtEvrakSira.Name = "txtEvrakSira";
            this.txtEvrakSira.Size = new System.Drawing.Size(79, 19);
            this.txtEvrakSira.TabIndex = 1;
            this.txtEvrakSira.TextChanged += new System.EventHandler(this.txtEvrakSira_TextChanged);
            this.txtEvrakSira.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtEvrakSira.LostFocus += new System.EventHandler(this.txtEvrakSira_LostFocus);
            // 
            // cmbOzelKodKodu
            // 
            this.cmbOzelKodKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbOzelKodKodu.Location = new System.Drawing.Point(111, 42);
            this.cmbOzelKodKodu.Name = "cmbOzelKodKodu";
            this.cmbOzelKodKodu.Size = new System.Drawing.Size(32, 19);
            this.cmbOzelKodKodu.TabIndex = 79;
            this.cmbOzelKodKodu.Visible = false;
            this.cmbOzelKodKodu.SelectedIndexChanged += new System.EventHandler(this.cmbOzelKodKodu_SelectedIndexChanged);
            // 
            // cmbAltDepoKodu
            // 
            this.cmbAltDepoKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbAltDepoKodu.Location = new System.Drawing.Point(68, 23);
            this.cmbAltDepoKodu.Name = "cmbAltDepoKodu";
            this.cmbAltDepoKodu.Size = new System.Drawing.Size(32, 19);
            this.cmbAltDepoKodu.TabIndex = 34;
            this.cmbAltDepoKodu.Visible = false;
            this.cmbAltDepoKodu.SelectedIndexChanged += new System.EventHandler(this.cmbAltDepoKodu_SelectedIndexChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.panel3);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(232, 246);
            this.tabPage2.Text = "Ürünler";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
            this.panel3.Controls.Add(this.chkEksilt);
            this.panel3.Controls.Add(this.btnSil);
            this.panel3.Controls.Add(this.lvListeKalem);
            this.panel3.Controls.Add(this.label45);
            this.panel3.Controls.Add(this.txtKalemStokKodu);
            this.panel3.Controls.Add(this.cmbBirim);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.txtBarkod);
            this.panel3.Controls.Add(this.lblKalemStokAdi);
            this.panel3.Controls.Add(this.txtMiktar);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.btnBarkod);
            this.panel3.Controls.Add(this.btnEkle);
            this.panel3.Controls.Add(this.cbSeriOkuma);
            this.panel3.Controls.Add(this.lblUrunSayisi);
            this.panel3.Controls.Add(this.chkAnaBirim);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(232, 246);
            // 
            // chkEksilt
            // 
            this.chkEksilt.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkEksilt.Location = new System.Drawing.Point(175, 23);
            this.chkEksilt.Name = "chkEksilt";
            this.chkEksilt.Size = new System.Drawing.Size(68, 20);
            this.chkEksilt.TabIndex = 91;
            this.chkEksilt.Text = "Eksilt";
            this.chkEksilt.CheckStateChanged += new System.EventHandler(this.chkEksilt_CheckStateChanged);
            // 
            // btnSil
            // 
            this.btnSil.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnSil.Location = new System.Drawing.Point(195, 88);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(32, 20);
            this.btnSil.TabIndex = 85;
            this.btnSil.Text = "Sil";
            this.btnSil.Click += new System.EventHandler(this.kalemSil_Click);
            // 
            // lvListeKalem
            // 
            this.lvListeKalem.Columns.Add(this.columnHeader9);
            this.lvListeKalem.Columns.Add(this.columnHeader10);
            this.lvListeKalem.Columns.Add(this.columnHeader11);
            this.lvListeKalem.Columns.Add(this.columnHeader12);
            this.lvListeKalem.Columns.Add(this.columnHeader17);
            this.lvListeKalem.Columns.Add(this.columnHeader7);
            this.lvListeKalem.Columns.Add(this.columnHeader6);
            this.lvListeKalem.Columns.Add(this.columnHeader18);
            this.lvListeKalem.Columns.Add(this.columnHeader29);
            this.lvListeKalem.Columns.Add(this.columnHeader13);
            this.lvListeKalem.Columns.Add(this.columnHeader14);
            this.lvListeKalem.ContextMenu = this.cmUrunSil;
            this.lvListeKalem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvListeKalem.FullRowSelect = true;
            this.lvListeKalem.Location = new System.Drawing.Point(2, 109);
            this.lvListeKalem.Name = "lvListeKalem";
            this.lvListeKalem.Size = new System.Drawing.Size(226, 135);
            this.lvListeKalem.TabIndex = 80;
            this.lvListeKalem.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "ID";
            this.columnHeader9.Width = 0;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Barkod";
            this.columnHeader10.Width = 0;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Stok Kodu";
            this.columnHeader11.Width = 0;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Stok Adı";
            this.columnHeader12.Width = 110;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Miktar";
            this.columnHeader17.Width = 60;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Kasa";
            this.columnHeader7.Width = 60;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "E.Mk.";
            this.columnHeader6.Width = 60;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Birim";
            this.columnHeader18.Width = 60;
            // 
            // columnHeader29
            // 
            this.columnHeader29.Text = "DepoKodu";
            this.columnHeader29.Width = 60;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Hedef Depo Kodu";
            this.columnHeader13.Width = 60;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Tarih";
            this.columnHeader14.Width = 60;
            // 
            // cmUrunSil
            // 
            this.cmUrunSil.MenuItems.Add(this.menuItem1);
            this.cmUrunSil.MenuItems.Add(this.menuItem2);
            this.cmUrunSil.Popup += new System.EventHandler(this.cmUrunSil_Popup);
            // 
            // menuItem1
            // 
            this.menuItem1.Checked = true;
            this.menuItem1.Text = "Sil";
            this.menuItem1.Click += new System.EventHandler(this.kalemSil_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Kapat";
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label45.Location = new System.Drawing.Point(3, 25);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(45, 16);
            this.label45.Text = "S.Kodu:";
            // 
            // txtKalemStokKodu
            // 
            this.txtKalemStokKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtKalemStokKodu.Location = new System.Drawing.Point(48, 23);
            this.txtKalemStokKodu.Name = "txtKalemStokKodu";
            this.txtKalemStokKodu.Size = new System.Drawing.Size(90, 19);
            this.txtKalemStokKodu.TabIndex = 75;
            this.txtKalemStokKodu.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtKalemStokKodu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtKalemStokKodu_KeyPress);
            this.txtKalemStokKodu.LostFocus += new System.EventHandler(this.txtKalemStokKodu_LostFocus);
            // 
            // cmbBirim
            // 
            this.cmbBirim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBirim.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbBirim.Location = new System.Drawing.Point(89, 88);
            this.cmbBirim.Name = "cmbBirim";
            this.cmbBirim.Size = new System.Drawing.Size(60, 19);
            this.cmbBirim.TabIndex = 74;
            this.cmbBirim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBirim_KeyDown);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(3, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 16);
            this.label8.Text = "Barkod:";
            // 
            // txtBarkod
            // 
            this.txtBarkod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtBarkod.Location = new System.Drawing.Point(48, 3);
            this.txtBarkod.Name = "txtBarkod";
            this.txtBarkod.Size = new System.Drawing.Size(90, 19);
            this.txtBarkod.TabIndex = 70;
            this.txtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarkod_KeyDown);
            this.txtBarkod.LostFocus += new System.EventHandler(this.klavyeKapat);
            // 
            // lblKalemStokAdi
            // 
            this.lblKalemStokAdi.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblKalemStokAdi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblKalemStokAdi.ForeColor = System.Drawing.Color.White;
            this.lblKalemStokAdi.Location = new System.Drawing.Point(3, 45);
            this.lblKalemStokAdi.Name = "lblKalemStokAdi";
            this.lblKalemStokAdi.Size = new System.Drawing.Size(225, 24);
            // 
            // txtMiktar
            // 
            this.txtMiktar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtMiktar.Location = new System.Drawing.Point(44, 88);
            this.txtMiktar.Name = "txtMiktar";
            this.txtMiktar.Size = new System.Drawing.Size(44, 19);
            this.txtMiktar.TabIndex = 73;
            this.txtMiktar.Text = "0";
            this.txtMiktar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMiktar.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtMiktar.LostFocus += new System.EventHandler(this.klavyeKapat);
            this.txtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMiktar_KeyDown);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(4, 91);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(39, 15);
            this.label6.Text = "Miktar:";
            // 
            // btnBarkod
            // 
            this.btnBarkod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnBarkod.Location = new System.Drawing.Point(141, 3);
            this.btnBarkod.Name = "btnBarkod";
            this.btnBarkod.Size = new System.Drawing.Size(37, 20);
            this.btnBarkod.TabIndex = 72;
            this.btnBarkod.Text = "Ara";
            this.btnBarkod.Click += new System.EventHandler(this.btnBarkod_Click);
            // 
            // btnEkle
            // 
            this.btnEkle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnEkle.Location = new System.Drawing.Point(152, 88);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(40, 20);
            this.btnEkle.TabIndex = 71;
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // cbSeriOkuma
            // 
            this.cbSeriOkuma.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cbSeriOkuma.Location = new System.Drawing.Point(136, 22);
            this.cbSeriOkuma.Name = "cbSeriOkuma";
            this.cbSeriOkuma.Size = new System.Drawing.Size(56, 20);
            this.cbSeriOkuma.TabIndex = 79;
            this.cbSeriOkuma.Text = "Seri";
            this.cbSeriOkuma.CheckStateChanged += new System.EventHandler(this.cbSeriOkuma_CheckStateChanged);
            // 
            // lblUrunSayisi
            // 
            this.lblUrunSayisi.BackColor = System.Drawing.Color.Blue;
            this.lblUrunSayisi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblUrunSayisi.ForeColor = System.Drawing.Color.White;
            this.lblUrunSayisi.Location = new System.Drawing.Point(4, 71);
            this.lblUrunSayisi.Name = "lblUrunSayisi";
            this.lblUrunSayisi.Size = new System.Drawing.Size(223, 17);
            this.lblUrunSayisi.Text = "Okutulan Ürün Sayısı: 0";
            // 
            // chkAnaBirim
            // 
            this.chkAnaBirim.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkAnaBirim.Location = new System.Drawing.Point(175, 3);
            this.chkAnaBirim.Name = "chkAnaBirim";
            this.chkAnaBirim.Size = new System.Drawing.Size(56, 20);
            this.chkAnaBirim.TabIndex = 97;
            this.chkAnaBirim.Text = "Ana Birim";
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.panel4);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(232, 246);
            this.tabPage3.Text = "Stok";
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
            this.panel4.Controls.Add(this.btnSanalKlavye);
            this.panel4.Controls.Add(this.button6);
            this.panel4.Controls.Add(this.button5);
            this.panel4.Controls.Add(this.button4);
            this.panel4.Controls.Add(this.button3);
            this.panel4.Controls.Add(this.button2);
            this.panel4.Controls.Add(this.button1);
            this.panel4.Controls.Add(this.label17);
            this.panel4.Controls.Add(this.lvListeStok);
            this.panel4.Controls.Add(this.btnStokKodu);
            this.panel4.Controls.Add(this.btnStokAdi);
            this.panel4.Controls.Add(this.txtStokKodu);
            this.panel4.Controls.Add(this.txtStokAdi);
            this.panel4.Controls.Add(this.label18);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(232, 246);
            // 
            // btnSanalKlavye
            // 
            this.btnSanalKlavye.Location = new System.Drawing.Point(173, 49);
            this.btnSanalKlavye.Name = "btnSanalKlavye";
            this.btnSanalKlavye.Size = new System.Drawing.Size(55, 20);
            this.btnSanalKlavye.TabIndex = 56;
            this.btnSanalKlavye.Text = "Klavye";
            this.btnSanalKlavye.Click += new System.EventHandler(this.btnSanalKlavye_Click);
            // 
            // button6
            // 
            this.button6.Location = new System.Drawing.Point(145, 49);
            this.button6.Name = "button6";
            this.button6.Size = new System.Drawing.Size(22, 20);
            this.button6.TabIndex = 55;
            this.button6.Text = "Ü";
            this.button6.Click += new System.EventHandler(this.button6_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(117, 49);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(22, 20);
            this.button5.TabIndex = 54;
            this.button5.Text = "Ş";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(89, 49);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(22, 20);
            this.button4.TabIndex = 53;
            this.button4.Text = "Ö";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(61, 49);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(22, 20);
            this.button3.TabIndex = 52;
            this.button3.Text = "İ";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(33, 49);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(22, 20);
            this.button2.TabIndex = 51;
            this.button2.Text = "Ğ";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(5, 49);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(22, 20);
            this.button1.TabIndex = 50;
            this.button1.Text = "Ç";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label17.Location = new System.Drawing.Point(3, 5);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(32, 20);
            this.label17.Text = "Adı";
            // 
            // lvListeStok
            // 
            this.lvListeStok.Columns.Add(this.columnHeader1);
            this.lvListeStok.Columns.Add(this.columnHeader2);
            this.lvListeStok.Columns.Add(this.columnHeader28);
            this.lvListeStok.Columns.Add(this.columnHeader3);
            this.lvListeStok.Columns.Add(this.columnHeader5);
            this.lvListeStok.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvListeStok.FullRowSelect = true;
            this.lvListeStok.Location = new System.Drawing.Point(2, 74);
            this.lvListeStok.Name = "lvListeStok";
            this.lvListeStok.Size = new System.Drawing.Size(227, 165);
            this.lvListeStok.TabIndex = 17;
            this.lvListeStok.View = System.Windows.Forms.View.Details;
            this.lvListeStok.SelectedIndexChanged += new System.EventHandler(this.lvListeStok_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Stok Kodu";
            this.columnHeader1.Width = 85;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Stok Adı";
            this.columnHeader2.Width = 89;
            // 
            // columnHeader28
            // 
            this.columnHeader28.Text = "Miktar";
            this.columnHeader28.Width = 41;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "BARKOD";
            this.columnHeader3.Width = 60;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "SERI TAKIBI";
            this.columnHeader5.Width = 0;
            // 
            // btnStokKodu
            // 
            this.btnStokKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnStokKodu.Location = new System.Drawing.Point(205, 25);
            this.btnStokKodu.Name = "btnStokKodu";
            this.btnStokKodu.Size = new System.Drawing.Size(18, 20);
            this.btnStokKodu.TabIndex = 16;
            this.btnStokKodu.Text = "?";
            this.btnStokKodu.Click += new System.EventHandler(this.btnStokKodu_Click);
            // 
            // btnStokAdi
            // 
            this.btnStokAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnStokAdi.Location = new System.Drawing.Point(205, 5);
            this.btnStokAdi.Name = "btnStokAdi";
            this.btnStokAdi.Size = new System.Drawing.Size(18, 20);
            this.btnStokAdi.TabIndex = 15;
            this.btnStokAdi.Text = "?";
            this.btnStokAdi.Click += new System.EventHandler(this.btnStokAdi_Click);
            // 
            // txtStokKodu
            // 
            this.txtStokKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtStokKodu.Location = new System.Drawing.Point(41, 25);
            this.txtStokKodu.Name = "txtStokKodu";
            this.txtStokKodu.Size = new System.Drawing.Size(158, 19);
            this.txtStokKodu.TabIndex = 14;
            this.txtStokKodu.GotFocus += new System.EventHandler(this.txtStokKodu_GotFocus);
            this.txtStokKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStokKodu_KeyDown);
            this.txtStokKodu.LostFocus += new System.EventHandler(this.klavyeKapat);
            // 
            // txtStokAdi
            // 
            this.txtStokAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtStokAdi.Location = new System.Drawing.Point(41, 5);
            this.txtStokAdi.Name = "txtStokAdi";
            this.txtStokAdi.Size = new System.Drawing.Size(158, 19);
            this.txtStokAdi.TabIndex = 13;
            this.txtStokAdi.GotFocus += new System.EventHandler(this.txtStokAdi_GotFocus);
            this.txtStokAdi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStokAdi_KeyDown);
            this.txtStokAdi.LostFocus += new System.EventHandler(this.klavyeKapat);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label18.Location = new System.Drawing.Point(3, 25);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(44, 20);
            this.label18.Text = "Kodu";
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.DodgerBlue;
            this.tabPage4.Controls.Add(this.btnMevcutStoklariBosalt);
            this.tabPage4.Controls.Add(this.btnImza);
            this.tabPage4.Controls.Add(this.btnRuloYazdir);
            this.tabPage4.Controls.Add(this.chkBaglantiDurumu);
            this.tabPage4.Controls.Add(this.cmbYazdirmaTipi);
            this.tabPage4.Controls.Add(this.btnEvrakSil);
            this.tabPage4.Controls.Add(this.cmbComPort);
            this.tabPage4.Controls.Add(this.cmbSablon);
            this.tabPage4.Controls.Add(this.btnToplamGonder);
            this.tabPage4.Controls.Add(this.btnToplamKapat);
            this.tabPage4.Controls.Add(this.btnToplamYazdir);
            this.tabPage4.Controls.Add(this.btnToplamKaydet);
            this.tabPage4.Controls.Add(this.lvListeKalemUzun);
            this.tabPage4.Controls.Add(this.chkSilinsin);
            this.tabPage4.Location = new System.Drawing.Point(4, 25);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(232, 246);
            this.tabPage4.Text = "Bitir";
            // 
            // btnMevcutStoklariBosalt
            // 
            this.btnMevcutStoklariBosalt.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnMevcutStoklariBosalt.Location = new System.Drawing.Point(6, 150);
            this.btnMevcutStoklariBosalt.Name = "btnMevcutStoklariBosalt";
            this.btnMevcutStoklariBosalt.Size = new System.Drawing.Size(221, 20);
            this.btnMevcutStoklariBosalt.TabIndex = 73;
            this.btnMevcutStoklariBosalt.Text = "Mevcut Stoğu Depoya ver";
            this.btnMevcutStoklariBosalt.Click += new System.EventHandler(this.btnMevcutStoklariBosalt_Click);
            // 
            // btnImza
            // 
            this.btnImza.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.btnImza.Location = new System.Drawing.Point(185, 174);
            this.btnImza.Name = "btnImza";
            this.btnImza.Size = new System.Drawing.Size(43, 20);
            this.btnImza.TabIndex = 71;
            this.btnImza.Text = "İmza";
            this.btnImza.Click += new System.EventHandler(this.btnImza_Click);
            // 
            // btnRuloYazdir
            // 
            this.btnRuloYazdir.Enabled = false;
            this.btnRuloYazdir.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnRuloYazdir.Location = new System.Drawing.Point(117, 197);
            this.btnRuloYazdir.Name = "btnRuloYazdir";
            this.btnRuloYazdir.Size = new System.Drawing.Size(67, 20);
            this.btnRuloYazdir.TabIndex = 70;
            this.btnRuloYazdir.Text = "Rulo Yaz";
            this.btnRuloYazdir.Click += new System.EventHandler(this.btnRuloYazdir_Click);
            // 
            // chkBaglantiDurumu
            // 
            this.chkBaglantiDurumu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkBaglantiDurumu.Location = new System.Drawing.Point(3, 219);
            this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            this.chkBaglantiDurumu.Size = new System.Drawing.Size(51, 20);
            this.chkBaglantiDurumu.TabIndex = 69;
            this.chkBaglantiDurumu.Text = "Uzak";
            this.chkBaglantiDurumu.CheckStateChanged += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
            // 
            // cmbYazdirmaTipi
            // 
            this.cmbYazdirmaTipi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbYazdirmaTipi.Items.Add("0");
            this.cmbYazdirmaTipi.Items.Add("1");
            this.cmbYazdirmaTipi.Items.Add("2");
            this.cmbYazdirmaTipi.Items.Add("3");
            this.cmbYazdirmaTipi.Items.Add("4");
            this.cmbYazdirmaTipi.Location = new System.Drawing.Point(6, 174);
            this.cmbYazdirmaTipi.Name = "cmbYazdirmaTipi";
            this.cmbYazdirmaTipi.Size = new System.Drawing.Size(33, 19);
            this.cmbYazdirmaTipi.TabIndex = 68;
            // 
            // btnEvrakSil
            // 
            this.btnEvrakSil.Enabled = false;
            this.btnEvrakSil.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnEvrakSil.Location = new System.Drawing.Point(117, 219);
            this.btnEvrakSil.Name = "btnEvrakSil";
            this.btnEvrakSil.Size = new System.Drawing.Size(67, 20);
            this.btnEvrakSil.TabIndex = 67;
            this.btnEvrakSil.Text = "Evrak Sil";
            this.btnEvrakSil.Click += new System.EventHandler(this.btnEvrakSil_Click);
            // 
            // cmbComPort
            // 
            this.cmbComPort.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbComPort.Items.Add("COM1");
            this.cmbComPort.Items.Add("COM2");
            this.cmbComPort.Items.Add("COM3");
            this.cmbComPort.Items.Add("COM4");
            this.cmbComPort.Items.Add("COM5");
            this.cmbComPort.Items.Add("COM6");
            this.cmbComPort.Items.Add("COM7");
            this.cmbComPort.Items.Add("COM8");
            this.cmbComPort.Items.Add("COM9");
            this.cmbComPort.Items.Add("BSP1");
            this.cmbComPort.Items.Add("BSP2");
            this.cmbComPort.Items.Add("BSP3");
            this.cmbComPort.Items.Add("BSP4");
            this.cmbComPort.Location = new System.Drawing.Point(42, 174);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new System.Drawing.Size(59, 19);
            this.cmbComPort.TabIndex = 66;
            // 
            // cmbSablon
            // 
            this.cmbSablon.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbSablon.Location = new System.Drawing.Point(102, 174);
            this.cmbSablon.Name = "cmbSablon";
            this.cmbSablon.Size = new System.Drawing.Size(82, 19);
            this.cmbSablon.TabIndex = 65;
            this.cmbSablon.SelectedIndexChanged += new System.EventHandler(this.cmbSablon_SelectedIndexChanged);
            // 
            // btnToplamGonder
            // 
            this.btnToplamGonder.Enabled = false;
            this.btnToplamGonder.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnToplamGonder.Location = new System.Drawing.Point(60, 219);
            this.btnToplamGonder.Name = "btnToplamGonder";
            this.btnToplamGonder.Size = new System.Drawing.Size(56, 20);
            this.btnToplamGonder.TabIndex = 64;
            this.btnToplamGonder.Text = "Gönder";
            this.btnToplamGonder.Click += new System.EventHandler(this.btnToplamGonder_Click);
            // 
            // btnToplamKapat
            // 
            this.btnToplamKapat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnToplamKapat.Location = new System.Drawing.Point(185, 219);
            this.btnToplamKapat.Name = "btnToplamKapat";
            this.btnToplamKapat.Size = new System.Drawing.Size(44, 20);
            this.btnToplamKapat.TabIndex = 63;
            this.btnToplamKapat.Text = "Kapat";
            this.btnToplamKapat.Click += new System.EventHandler(this.btnToplamKapat_Click);
            // 
            // btnToplamYazdir
            // 
            this.btnToplamYazdir.Enabled = false;
            this.btnToplamYazdir.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnToplamYazdir.Location = new System.Drawing.Point(185, 197);
            this.btnToplamYazdir.Name = "btnToplamYazdir";
            this.btnToplamYazdir.Size = new System.Drawing.Size(44, 20);
            this.btnToplamYazdir.TabIndex = 62;
            this.btnToplamYazdir.Text = "Şab.Yaz";
            this.btnToplamYazdir.Click += new System.EventHandler(this.btnToplamYazdir_Click);
            // 
            // btnToplamKaydet
            // 
            this.btnToplamKaydet.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnToplamKaydet.Location = new System.Drawing.Point(60, 197);
            this.btnToplamKaydet.Name = "btnToplamKaydet";
            this.btnToplamKaydet.Size = new System.Drawing.Size(56, 20);
            this.btnToplamKaydet.TabIndex = 61;
            this.btnToplamKaydet.Text = "Kaydet";
            this.btnToplamKaydet.Click += new System.EventHandler(this.btnToplamKaydet_Click);
            // 
            // lvListeKalemUzun
            // 
            this.lvListeKalemUzun.Columns.Add(this.columnHeader45);
            this.lvListeKalemUzun.Columns.Add(this.columnHeader46);
            this.lvListeKalemUzun.Columns.Add(this.columnHeader47);
            this.lvListeKalemUzun.Columns.Add(this.columnHeader15);
            this.lvListeKalemUzun.Columns.Add(this.columnHeader8);
            this.lvListeKalemUzun.Columns.Add(this.columnHeader4);
            this.lvListeKalemUzun.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvListeKalemUzun.FullRowSelect = true;
            this.lvListeKalemUzun.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvListeKalemUzun.Location = new System.Drawing.Point(4, 3);
            this.lvListeKalemUzun.Name = "lvListeKalemUzun";
            this.lvListeKalemUzun.Size = new System.Drawing.Size(223, 142);
            this.lvListeKalemUzun.TabIndex = 17;
            this.lvListeKalemUzun.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Text = "STOKKODU";
            this.columnHeader45.Width = 50;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Text = "STOKADI";
            this.columnHeader46.Width = 109;
            // 
            // columnHeader47
            // 
            this.columnHeader47.Text = "MIKTAR";
            this.columnHeader47.Width = 60;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Kasa";
            this.columnHeader15.Width = 60;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "E.Mik";
            this.columnHeader8.Width = 60;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "BIRIM";
            this.columnHeader4.Width = 60;
            // 
            // chkSilinsin
            // 
            this.chkSilinsin.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkSilinsin.Location = new System.Drawing.Point(3, 199);
            this.chkSilinsin.Name = "chkSilinsin";
            this.chkSilinsin.Size = new System.Drawing.Size(63, 20);
            this.chkSilinsin.TabIndex = 72;
            this.chkSilinsin.Text = "Silinsin";
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.Coral;
            this.tabPage5.Controls.Add(this.btnSeciliSeriyiSiliniz);
            this.tabPage5.Controls.Add(this.lblSeriMesaj);
            this.tabPage5.Controls.Add(this.txtSeriNo);
            this.tabPage5.Controls.Add(this.label15);
            this.tabPage5.Controls.Add(this.lvListeSeri);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(232, 246);
            this.tabPage5.Text = "Seri";
            // 
            // btnSeciliSeriyiSiliniz
            // 
            this.btnSeciliSeriyiSiliniz.Location = new System.Drawing.Point(6, 52);
            this.btnSeciliSeriyiSiliniz.Name = "btnSeciliSeriyiSiliniz";
            this.btnSeciliSeriyiSiliniz.Size = new System.Drawing.Size(224, 20);
            this.btnSeciliSeriyiSiliniz.TabIndex = 9;
            this.btnSeciliSeriyiSiliniz.Text = "Seçili Seriyi Siliniz";
            this.btnSeciliSeriyiSiliniz.Click += new System.EventHandler(this.btnSeciliSeriyiSiliniz_Click);
            // 
            // lblSeriMesaj
            // 
            this.lblSeriMesaj.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Regular);
            this.lblSeriMesaj.Location = new System.Drawing.Point(6, 27);
            this.lblSeriMesaj.Name = "lblSeriMesaj";
            this.lblSeriMesaj.Size = new System.Drawing.Size(224, 20);
            this.lblSeriMesaj.Text = "........................";
            // 
            // txtSeriNo
            // 
            this.txtSeriNo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtSeriNo.Location = new System.Drawing.Point(69, 4);
            this.txtSeriNo.Name = "txtSeriNo";
            this.txtSeriNo.Size = new System.Drawing.Size(161, 19);
            this.txtSeriNo.TabIndex = 8;
            this.txtSeriNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeriNo_KeyDown);
            this.txtSeriNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSeriNo_KeyPress);
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(4, 3);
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
            this.lvListeSeri.Location = new System.Drawing.Point(5, 77);
            this.lvListeSeri.Name = "lvListeSeri";
            this.lvListeSeri.Size = new System.Drawing.Size(225, 166);
            this.lvListeSeri.TabIndex = 7;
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
            // tabPage6
            // 
            this.tabPage6.Controls.Add(this.btnHizlidanEvrakOlustur);
            this.tabPage6.Controls.Add(this.btnHizlidanSil);
            this.tabPage6.Controls.Add(this.btnTemizle);
            this.tabPage6.Controls.Add(this.listeHizli);
            this.tabPage6.Controls.Add(this.txtBarkodHizli);
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.radioUzunKoli);
            this.tabPage6.Controls.Add(this.radioTabak);
            this.tabPage6.Controls.Add(this.lblOkutulanEtiket);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(232, 246);
            this.tabPage6.Text = "Hızlı Oku";
            // 
            // btnHizlidanEvrakOlustur
            // 
            this.btnHizlidanEvrakOlustur.Location = new System.Drawing.Point(3, 206);
            this.btnHizlidanEvrakOlustur.Name = "btnHizlidanEvrakOlustur";
            this.btnHizlidanEvrakOlustur.Size = new System.Drawing.Size(226, 21);
            this.btnHizlidanEvrakOlustur.TabIndex = 7;
            this.btnHizlidanEvrakOlustur.Text = "Evrak Oluştur";
            this.btnHizlidanEvrakOlustur.Click += new System.EventHandler(this.btnHizlidanEvrakOlustur_Click);
            // 
            // btnHizlidanSil
            // 
            this.btnHizlidanSil.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnHizlidanSil.Location = new System.Drawing.Point(197, 5);
            this.btnHizlidanSil.Name = "btnHizlidanSil";
            this.btnHizlidanSil.Size = new System.Drawing.Size(32, 20);
            this.btnHizlidanSil.TabIndex = 5;
            this.btnHizlidanSil.Text = "Sil";
            this.btnHizlidanSil.Click += new System.EventHandler(this.btnHizlidanSil_Click);
            // 
            // btnTemizle
            // 
            this.btnTemizle.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnTemizle.Location = new System.Drawing.Point(145, 4);
            this.btnTemizle.Name = "btnTemizle";
            this.btnTemizle.Size = new System.Drawing.Size(46, 20);
            this.btnTemizle.TabIndex = 3;
            this.btnTemizle.Text = "Temizle";
            this.btnTemizle.Click += new System.EventHandler(this.btnTemizle_Click);
            // 
            // listeHizli
            // 
            this.listeHizli.Location = new System.Drawing.Point(3, 26);
            this.listeHizli.Name = "listeHizli";
            this.listeHizli.Size = new System.Drawing.Size(226, 162);
            this.listeHizli.TabIndex = 2;
            // 
            // txtBarkodHizli
            // 
            this.txtBarkodHizli.Location = new System.Drawing.Point(35, 3);
            this.txtBarkodHizli.Name = "txtBarkodHizli";
            this.txtBarkodHizli.Size = new System.Drawing.Size(106, 23);
            this.txtBarkodHizli.TabIndex = 1;
            this.txtBarkodHizli.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarkodHizli_KeyDown);
            this.txtBarkodHizli.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarkodHizli_KeyPress);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(2, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(46, 20);
            this.label2.Text = "Barkod";
            // 
            // radioUzunKoli
            // 
            this.radioUzunKoli.Checked = true;
            this.radioUzunKoli.Location = new System.Drawing.Point(35, 188);
            this.radioUzunKoli.Name = "radioUzunKoli";
            this.radioUzunKoli.Size = new System.Drawing.Size(57, 20);
            this.radioUzunKoli.TabIndex = 9;
            this.radioUzunKoli.TabStop = false;
            this.radioUzunKoli.Text = "Koli";
            this.radioUzunKoli.CheckedChanged += new System.EventHandler(this.radioUzunKoli_CheckedChanged);
            // 
            // radioTabak
            // 
            this.radioTabak.Location = new System.Drawing.Point(108, 188);
            this.radioTabak.Name = "radioTabak";
            this.radioTabak.Size = new System.Drawing.Size(67, 20);
            this.radioTabak.TabIndex = 10;
            this.radioTabak.TabStop = false;
            this.radioTabak.Text = "Tabak";
            this.radioTabak.CheckedChanged += new System.EventHandler(this.radioTabak_CheckedChanged);
            // 
            // lblOkutulanEtiket
            // 
            this.lblOkutulanEtiket.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblOkutulanEtiket.ForeColor = System.Drawing.Color.Red;
            this.lblOkutulanEtiket.Location = new System.Drawing.Point(3, 225);
            this.lblOkutulanEtiket.Name = "lblOkutulanEtiket";
            this.lblOkutulanEtiket.Size = new System.Drawing.Size(226, 20);
            this.lblOkutulanEtiket.Text = ".";
            // 
            // frmDat
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(240, 275);
            this.Controls.Add(this.tcAna);
            this.Name = "frmDat";
            this.Text = " DEPO TRANSFER";
            this.Load += new System.EventHandler(this.frmDat_Load);
            this.Closed += new System.EventHandler(this.frmDat_Closed);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDat_Closing);
            this.tcAna.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
