/*
 * Shows one customer from the local SQL Server CE database and lets the user edit and upload its
 * master data, keyed throughout by the static musteriKodu. On Load, MusteriDoldur fills the Detay
 * header labels and the Güncelleme edit boxes from MUSTERI, then the address list and the route
 * list are filled. The CH Ekstre tab queries CARIHAREKETLER between the two picked dates and
 * appends borç, alacak and net total rows. The print button passes the same customer and dates to
 * a printer-specific method. Kaydet writes the edited fields back to MUSTERI and flags the row,
 * and Sunucuya Gönder pushes flagged customers once a connection check passes.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

#endregion

namespace TorbeLix
{
    public class frmMusteriDetay : Form
    {
        private System.ComponentModel.IContainer components;
        private TabControl tcMusteri;
        private TabPage tabPage2;
        private Label lblMusteriKodu;
        private Label lblKalanRisk;
        private Label lblRisk;
        private Label lblBakiye;
        private TabPage tabPage3;
        private ListView lvListeCariHareket;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Label lblTelefon;
        private Label lblAdres;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader12;
        private Label lblUnvan;
        private Label lblDovizTipi;
        private DateTimePicker dtpSonTarih;
        private DateTimePicker dtpilkTarih;
        private Label label8;
        private Label label7;
        private Button btnSorgula;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ListView lvRotalar;
        private ColumnHeader chID;
        private ColumnHeader chFrekans;
        private ColumnHeader chSira;
        private ColumnHeader chZiyaretGunleri;
        private ColumnHeader chAdresTanimi;
        private ColumnHeader chBaslangicTarihi;
        private TabPage tpAdresler;
        private ListView lvAdresler;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private Label lblUnvanAdres;
        private TabPage tabPage1;
        private TextBox txtAdres;
        private Label label2;
        private TextBox txtUnvan;
        private Label label1;
        private TextBox txtIlce;
        private Label label12;
        private TextBox txtIl;
        private Label label11;
        private TextBox txtVergiNumarasi;
        private Label label10;
        private TextBox txtVergiDairesi;
        private Label label9;
        private Button btnGuncelle;
        private CheckBox chkBaglantiDurumu;
        private Button btnSunucuyaGonder;
        private Microsoft.WindowsCE.Forms.InputPanel klavye;
        private TextBox txtPostaKodu;
        private Label label13;
        private Button btnYazdir;
        private Button btnKapat;
        private TextBox txtEposta1;
        private TextBox txtEposta2;
        private Label label14;
        private Label label15;
        private TextBox txtTelefon;
        private Label label16;
        private CheckBox chkKoordinat;

        /// <summary>
        /// Shared by every instance and read by every query here, so it must hold the customer code
        /// before the form loads; a null value is passed to the queries as an empty string.
        /// </summary>
        public static string musteriKodu = "";
        /// <summary>
        /// Used here only for the connection check before uploading customer updates.
        /// </summary>
        private readonly clsIslemler _clsIslemler = new clsIslemler();

        /// <summary>
        /// Receives the customer's SATISDURSUN flag when MusteriDoldur finds the row.
        /// </summary>
        private readonly StokBilgisi _stokBilgisi = new StokBilgisi();


        public frmMusteriDetay()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four tabs: Detay, Adresler, CH Ekstre and Güncelleme. The route list's ID column
        /// has width 0, so the route ID is stored in each row but not visible. The InputPanel is
        /// created with the components container, so Dispose releases it. Most edit boxes toggle
        /// the soft keyboard on GotFocus and LostFocus.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tcMusteri = new TabControl();
            tabPage2 = new TabPage();
            btnKapat = new Button();
            lvRotalar = new ListView();
            chID = new ColumnHeader();
            chSira = new ColumnHeader();
            chFrekans = new ColumnHeader();
            chZiyaretGunleri = new ColumnHeader();
            chAdresTanimi = new ColumnHeader();
            chBaslangicTarihi = new ColumnHeader();
            lblDovizTipi = new Label();
            lblUnvan = new Label();
            label3 = new Label();
            label4 = new Label();
            label5 = new Label();
            label6 = new Label();
            lblTelefon = new Label();
            lblAdres = new Label();
            lblKalanRisk = new Label();
            lblRisk = new Label();
            lblBakiye = new Label();
            lblMusteriKodu = new Label();
            tpAdresler = new TabPage();
            lblUnvanAdres = new Label();
            lvAdresler = new ListView();
            columnHeader7 = new ColumnHeader();
            columnHeader11 = new ColumnHeader();
            columnHeader13 = new ColumnHeader();
            columnHeader14 = new ColumnHeader();
            columnHeader15 = new ColumnHeader();
            tabPage3 = new TabPage();
            btnYazdir = new Button();
            btnSorgula = new Button();
            label8 = new Label();
            label7 = new Label();
            dtpSonTarih = new DateTimePicker();
            dtpilkTarih = new DateTimePicker();
            lvListeCariHareket = new ListView();
            columnHeader4 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            columnHeader6 = new ColumnHeader();
            columnHeader8 = new ColumnHeader();
            columnHeader9 = new ColumnHeader();
            columnHeader10 = new ColumnHeader();
            columnHeader12 = new ColumnHeader();
            tabPage1 = new TabPage();
            txtTelefon = new TextBox();
            label16 = new Label();
            txtPostaKodu = new TextBox();
            txtEposta1 = new TextBox();
            txtEposta2 = new TextBox();
            label14 = new Label();
            label15 = new Label();
            txtIlce = new TextBox();
            label13 = new Label();
            btnSunucuyaGonder = new Button();
            btnGuncelle = new Button();
            label12 = new Label();
            txtIl = new TextBox();
            label11 = new Label();
            txtVergiNumarasi = new TextBox();
            label10 = new Label();
            txtVergiDairesi = new TextBox();
            label9 = new Label();
            txtAdres = new TextBox();
            label2 = new Label();
            txtUnvan = new TextBox();
            label1 = new Label();
            chkBaglantiDurumu = new CheckBox();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            klavye = new Microsoft.WindowsCE.Forms.InputPanel(components);
            chkKoordinat = new CheckBox();
            tcMusteri.SuspendLayout();
            tabPage2.SuspendLayout();
            tpAdresler.SuspendLayout();
            tabPage3.SuspendLayout();
            tabPage1.SuspendLayout();
            SuspendLayout();
            // 
            // tcMusteri
            // 
            tcMusteri.Controls.Add(tabPage2);
            tcMusteri.Controls.Add(tpAdresler);
            tcMusteri.Controls.Add(tabPage3);
            tcMusteri.Controls.Add(tabPage1);
            tcMusteri.Location = new Point(0, 0);
            tcMusteri.Name = "tcMusteri";
            tcMusteri.SelectedIndex = 0;
            tcMusteri.Size = new Size(238, 272);
            tcMusteri.TabIndex = 0;
            // 
            // tabPage2
            // 
            tabPage2.BackColor = Color.White;
            tabPage2.Controls.Add(btnKapat);
            tabPage2.Controls.Add(lvRotalar);
            tabPage2.Controls.Add(lblDovizTipi);
            tabPage2.Controls.Add(lblUnvan);
            tabPage2.Controls.Add(label3);
            tabPage2.Controls.Add(label4);
            tabPage2.Controls.Add(label5);
            tabPage2.Controls.Add(label6);
            tabPage2.Controls.Add(lblTelefon);
            tabPage2.Controls.Add(lblAdres);
            tabPage2.Controls.Add(lblKalanRisk);
            tabPage2.Controls.Add(lblRisk);
            tabPage2.Controls.Add(lblBakiye);
            tabPage2.Controls.Add(lblMusteriKodu);
            tabPage2.Location = new Point(4, 25);
            tabPage2.Name = "tabPage2";
            tabPage2.Size = new Size(230, 243);
            tabPage2.Text = "Detay";
            // 
            // btnKapat
            // 
            btnKapat.Location = new Point(210, -1);
            btnKapat.Name = "btnKapat";
            btnKapat.Size = new Size(21, 20);
            btnKapat.TabIndex = 26;
            btnKapat.Text = "x";
            btnKapat.Click += new EventHandler(btnKapat_Click);
            // 
            // lvRotalar
            // 
            lvRotalar.Columns.Add(chID);
            lvRotalar.Columns.Add(chSira);
            lvRotalar.Columns.Add(chFrekans);
            lvRotalar.Columns.Add(chZiyaretGunleri);
            lvRotalar.Columns.Add(chAdresTanimi);
            lvRotalar.Columns.Add(chBaslangicTarihi);
            lvRotalar.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lvRotalar.FullRowSelect = true;
            lvRotalar.Location = new Point(0, 162);
            lvRotalar.Name = "lvRotalar";
            lvRotalar.Size = new Size(230, 80);
            lvRotalar.TabIndex = 13;
            lvRotalar.View = View.Details;
            // 
            // chID
            // 
            chID.Text = "ID";
            chID.Width = 0;
            // 
            // chSira
            // 
            chSira.Text = "Sıra";
            chSira.Width = 40;
            // 
            // chFrekans
            // 
            chFrekans.Text = "Frekans";
            chFrekans.Width = 100;
            // 
            // chZiyaretGunleri
            // 
            chZiyaretGunleri.Text = "Ziyaret Günleri";
            chZiyaretGunleri.Width = 150;
            // 
            // chAdresTanimi
            // 
            chAdresTanimi.Text = "Adres Adı";
            chAdresTanimi.Width = 100;
            // 
            // chBaslangicTarihi
            // 
            chBaslangicTarihi.Text = "Başlangıç Tarihi";
            chBaslangicTarihi.Width = 120;
            // 
            // lblDovizTipi
            // 
            lblDovizTipi.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblDovizTipi.Location = new Point(159, 3);
            lblDovizTipi.Name = "lblDovizTipi";
            lblDovizTipi.Size = new Size(48, 14);
            lblDovizTipi.Text = "DovizTipi";
            // 
            // lblUnvan
            // 
            lblUnvan.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblUnvan.Location = new Point(4, 22);
            lblUnvan.Name = "lblUnvan";
            lblUnvan.Size = new Size(223, 31);
            lblUnvan.Text = "M.Unvan";
            // 
            // label3
            // 
            label3.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            label3.Location = new Point(3, 93);
            label3.Name = "label3";
            label3.Size = new Size(76, 15);
            label3.Text = "Telefon     :";
            // 
            // label4
            // 
            label4.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            label4.Location = new Point(3, 145);
            label4.Name = "label4";
            label4.Size = new Size(76, 15);
            label4.Text = "Kalan Risk :";
            // 
            // label5
            // 
            label5.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            label5.Location = new Point(2, 128);
            label5.Name = "label5";
            label5.Size = new Size(77, 15);
            label5.Text = "Risk          :";
            // 
            // label6
            // 
            label6.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            label6.Location = new Point(3, 111);
            label6.Name = "label6";
            label6.Size = new Size(76, 15);
            label6.Text = "Bakiye      :";
            // 
            // lblTelefon
            // 
            lblTelefon.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblTelefon.Location = new Point(85, 93);
            lblTelefon.Name = "lblTelefon";
            lblTelefon.Size = new Size(122, 15);
            lblTelefon.Text = "Telefon";
            // 
            // lblAdres
            // 
            lblAdres.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblAdres.Location = new Point(4, 56);
            lblAdres.Name = "lblAdres";
            lblAdres.Size = new Size(223, 32);
            lblAdres.Text = "Adres";
            // 
            // lblKalanRisk
            // 
            lblKalanRisk.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblKalanRisk.Location = new Point(85, 145);
            lblKalanRisk.Name = "lblKalanRisk";
            lblKalanRisk.Size = new Size(122, 15);
            lblKalanRisk.Text = "Kalan Risk";
            lblKalanRisk.TextAlign = ContentAlignment.TopRight;
            // 
            // lblRisk
            // 
            lblRisk.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblRisk.Location = new Point(85, 128);
            lblRisk.Name = "lblRisk";
            lblRisk.Size = new Size(122, 15);
            lblRisk.Text = "Risk";
            lblRisk.TextAlign = ContentAlignment.TopRight;
            // 
            // lblBakiye
            // 
            lblBakiye.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblBakiye.Location = new Point(85, 111);
            lblBakiye.Name = "lblBakiye";
            lblBakiye.Size = new Size(122, 15);
            lblBakiye.Text = "Bakiye";
            lblBakiye.TextAlign = ContentAlignment.TopRight;
            // 
            // lblMusteriKodu
            // 
            lblMusteriKodu.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblMusteriKodu.Location = new Point(4, 3);
            lblMusteriKodu.Name = "lblMusteriKodu";
            lblMusteriKodu.Size = new Size(152, 15);
            lblMusteriKodu.Text = "M.Kodu";
            // 
            // tpAdresler
            // 
            tpAdresler.Controls.Add(lblUnvanAdres);
            tpAdresler.Controls.Add(lvAdresler);
            tpAdresler.Location = new Point(4, 25);
            tpAdresler.Name = "tpAdresler";
            tpAdresler.Size = new Size(230, 243);
            tpAdresler.Text = "Adresler ";
            // 
            // lblUnvanAdres
            // 
            lblUnvanAdres.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lblUnvanAdres.Location = new Point(2, 4);
            lblUnvanAdres.Name = "lblUnvanAdres";
            lblUnvanAdres.Size = new Size(223, 16);
            lblUnvanAdres.Text = "M.Unvan";
            // 
            // lvAdresler
            // 
            lvAdresler.Activation = ItemActivation.TwoClick;
            lvAdresler.Columns.Add(columnHeader7);
            lvAdresler.Columns.Add(columnHeader11);
            lvAdresler.Columns.Add(columnHeader13);
            lvAdresler.Columns.Add(columnHeader14);
            lvAdresler.Columns.Add(columnHeader15);
            lvAdresler.Location = new Point(2, 25);
            lvAdresler.Name = "lvAdresler";
            lvAdresler.Size = new Size(226, 215);
            lvAdresler.TabIndex = 0;
            lvAdresler.View = View.Details;
            // 
            // columnHeader7
            // 
            columnHeader7.Text = "Adı";
            columnHeader7.Width = 60;
            // 
            // columnHeader11
            // 
            columnHeader11.Text = "Adresi";
            columnHeader11.Width = 200;
            // 
            // columnHeader13
            // 
            columnHeader13.Text = "Telefon";
            columnHeader13.Width = 75;
            // 
            // columnHeader14
            // 
            columnHeader14.Text = "Faks";
            columnHeader14.Width = 75;
            // 
            // columnHeader15
            // 
            columnHeader15.Text = "Gsm";
            columnHeader15.Width = 75;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(btnYazdir);
            tabPage3.Controls.Add(btnSorgula);
            tabPage3.Controls.Add(label8);
            tabPage3.Controls.Add(label7);
            tabPage3.Controls.Add(dtpSonTarih);
            tabPage3.Controls.Add(dtpilkTarih);
            tabPage3.Controls.Add(lvListeCariHareket);
            tabPage3.Location = new Point(4, 25);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(230, 243);
            tabPage3.Text = "CH Ekstre";
            // 
            // btnYazdir
            // 
            btnYazdir.Location = new Point(168, 24);
            btnYazdir.Name = "btnYazdir";
            btnYazdir.Size = new Size(59, 20);
            btnYazdir.TabIndex = 21;
            btnYazdir.Text = "Yazdir";
            btnYazdir.Click += new EventHandler(btnYazdir_Click);
            // 
            // btnSorgula
            // 
            btnSorgula.Location = new Point(168, 3);
            btnSorgula.Name = "btnSorgula";
            btnSorgula.Size = new Size(59, 20);
            btnSorgula.TabIndex = 18;
            btnSorgula.Text = "Sorgula";
            btnSorgula.Click += new EventHandler(btnSorgula_Click);
            // 
            // label8
            // 
            label8.Location = new Point(3, 23);
            label8.Name = "label8";
            label8.Size = new Size(69, 20);
            label8.Text = "Son Tarih";
            // 
            // label7
            // 
            label7.Location = new Point(3, 3);
            label7.Name = "label7";
            label7.Size = new Size(69, 20);
            label7.Text = "İlk Tarih";
            // 
            // dtpSonTarih
            // 
            dtpSonTarih.CalendarFont = new Font("Arial", 6F, FontStyle.Regular);
            dtpSonTarih.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            dtpSonTarih.Format = DateTimePickerFormat.Short;
            dtpSonTarih.Location = new Point(78, 24);
            dtpSonTarih.Name = "dtpSonTarih";
            dtpSonTarih.Size = new Size(87, 20);
            dtpSonTarih.TabIndex = 14;
            // 
            // dtpilkTarih
            // 
            dtpilkTarih.CalendarFont = new Font("Tahoma", 8F, FontStyle.Regular);
            dtpilkTarih.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            dtpilkTarih.Format = DateTimePickerFormat.Short;
            dtpilkTarih.Location = new Point(78, 3);
            dtpilkTarih.Name = "dtpilkTarih";
            dtpilkTarih.Size = new Size(87, 20);
            dtpilkTarih.TabIndex = 13;
            // 
            // lvListeCariHareket
            // 
            lvListeCariHareket.Columns.Add(columnHeader4);
            lvListeCariHareket.Columns.Add(columnHeader5);
            lvListeCariHareket.Columns.Add(columnHeader6);
            lvListeCariHareket.Columns.Add(columnHeader8);
            lvListeCariHareket.Columns.Add(columnHeader9);
            lvListeCariHareket.Columns.Add(columnHeader10);
            lvListeCariHareket.Columns.Add(columnHeader12);
            lvListeCariHareket.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            lvListeCariHareket.FullRowSelect = true;
            lvListeCariHareket.Location = new Point(-1, 46);
            lvListeCariHareket.Name = "lvListeCariHareket";
            lvListeCariHareket.Size = new Size(228, 194);
            lvListeCariHareket.TabIndex = 12;
            lvListeCariHareket.View = View.Details;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "Seri";
            columnHeader4.Width = 34;
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "Sıra";
            columnHeader5.Width = 55;
            // 
            // columnHeader6
            // 
            columnHeader6.Text = "Tarih";
            columnHeader6.Width = 82;
            // 
            // columnHeader8
            // 
            columnHeader8.Text = "Alacak";
            columnHeader8.TextAlign = HorizontalAlignment.Right;
            columnHeader8.Width = 75;
            // 
            // columnHeader9
            // 
            columnHeader9.Text = "Borc";
            columnHeader9.TextAlign = HorizontalAlignment.Right;
            columnHeader9.Width = 75;
            // 
            // columnHeader10
            // 
            columnHeader10.Text = "Açıklama";
            columnHeader10.Width = 115;
            // 
            // columnHeader12
            // 
            columnHeader12.Text = "A/B";
            columnHeader12.Width = 40;
            // 
            // tabPage1
            // 
            tabPage1.BackColor = Color.DarkOrange;
            tabPage1.Controls.Add(txtTelefon);
            tabPage1.Controls.Add(txtPostaKodu);
            tabPage1.Controls.Add(txtEposta1);
            tabPage1.Controls.Add(txtEposta2);
            tabPage1.Controls.Add(label14);
            tabPage1.Controls.Add(label15);
            tabPage1.Controls.Add(txtIlce);
            tabPage1.Controls.Add(label13);
            tabPage1.Controls.Add(btnSunucuyaGonder);
            tabPage1.Controls.Add(btnGuncelle);
            tabPage1.Controls.Add(label12);
            tabPage1.Controls.Add(txtIl);
            tabPage1.Controls.Add(label11);
            tabPage1.Controls.Add(txtVergiNumarasi);
            tabPage1.Controls.Add(label10);
            tabPage1.Controls.Add(txtVergiDairesi);
            tabPage1.Controls.Add(label9);
            tabPage1.Controls.Add(txtAdres);
            tabPage1.Controls.Add(label2);
            tabPage1.Controls.Add(txtUnvan);
            tabPage1.Controls.Add(label1);
            tabPage1.Controls.Add(chkBaglantiDurumu);
            tabPage1.Controls.Add(chkKoordinat);
            tabPage1.Controls.Add(label16);
            tabPage1.Location = new Point(4, 25);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(230, 243);
            tabPage1.Text = "Güncelleme";
            // 
            // txtTelefon
            // 
            txtTelefon.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtTelefon.Location = new Point(46, 164);
            txtTelefon.Name = "txtTelefon";
            txtTelefon.Size = new Size(91, 18);
            txtTelefon.TabIndex = 50;
            // 
            // label16
            // 
            label16.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            label16.Location = new Point(3, 167);
            label16.Name = "label16";
            label16.Size = new Size(37, 20);
            label16.Text = "TLF:";
            // 
            // txtPostaKodu
            // 
            txtPostaKodu.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtPostaKodu.Location = new Point(143, 124);
            txtPostaKodu.Name = "txtPostaKodu";
            txtPostaKodu.Size = new Size(87, 18);
            txtPostaKodu.TabIndex = 27;
            // 
            // txtEposta1
            // 
            txtEposta1.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtEposta1.Location = new Point(46, 144);
            txtEposta1.Name = "txtEposta1";
            txtEposta1.Size = new Size(71, 18);
            txtEposta1.TabIndex = 37;
            txtEposta1.GotFocus += new EventHandler(klavyeAc);
            txtEposta1.LostFocus += new EventHandler(klavyeKapat);
            // 
            // txtEposta2
            // 
            txtEposta2.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtEposta2.Location = new Point(143, 144);
            txtEposta2.Name = "txtEposta2";
            txtEposta2.Size = new Size(87, 18);
            txtEposta2.TabIndex = 38;
            txtEposta2.TextChanged += new EventHandler(txtEposta2_TextChanged);
            txtEposta2.GotFocus += new EventHandler(klavyeAc);
            txtEposta2.LostFocus += new EventHandler(klavyeKapat);
            // 
            // label14
            // 
            label14.Font = new Font("Tahoma", 12F, FontStyle.Regular);
            label14.Location = new Point(116, 141);
            label14.Name = "label14";
            label14.Size = new Size(37, 20);
            label14.Text = "@";
            // 
            // label15
            // 
            label15.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            label15.Location = new Point(3, 147);
            label15.Name = "label15";
            label15.Size = new Size(37, 20);
            label15.Text = "EMAIL:";
            // 
            // txtIlce
            // 
            txtIlce.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtIlce.Location = new Point(46, 124);
            txtIlce.Name = "txtIlce";
            txtIlce.Size = new Size(71, 18);
            txtIlce.TabIndex = 15;
            txtIlce.GotFocus += new EventHandler(klavyeAc);
            txtIlce.LostFocus += new EventHandler(klavyeKapat);
            // 
            // label13
            // 
            label13.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            label13.Location = new Point(118, 127);
            label13.Name = "label13";
            label13.Size = new Size(37, 20);
            label13.Text = "PK:";
            // 
            // btnSunucuyaGonder
            // 
            btnSunucuyaGonder.Location = new Point(106, 203);
            btnSunucuyaGonder.Name = "btnSunucuyaGonder";
            btnSunucuyaGonder.Size = new Size(121, 20);
            btnSunucuyaGonder.TabIndex = 18;
            btnSunucuyaGonder.Text = "Sunucuya Gönder";
            btnSunucuyaGonder.Click += new EventHandler(btnSunucuyaGonder_Click);
            // 
            // btnGuncelle
            // 
            btnGuncelle.Location = new Point(143, 164);
            btnGuncelle.Name = "btnGuncelle";
            btnGuncelle.Size = new Size(84, 20);
            btnGuncelle.TabIndex = 17;
            btnGuncelle.Text = "Kaydet";
            btnGuncelle.Click += new EventHandler(btnGuncelle_Click);
            // 
            // label12
            // 
            label12.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            label12.Location = new Point(3, 127);
            label12.Name = "label12";
            label12.Size = new Size(37, 20);
            label12.Text = "İLÇE:";
            // 
            // txtIl
            // 
            txtIl.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtIl.Location = new Point(46, 104);
            txtIl.Name = "txtIl";
            txtIl.Size = new Size(184, 18);
            txtIl.TabIndex = 12;
            txtIl.GotFocus += new EventHandler(klavyeAc);
            txtIl.LostFocus += new EventHandler(klavyeKapat);
            // 
            // label11
            // 
            label11.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            label11.Location = new Point(3, 106);
            label11.Name = "label11";
            label11.Size = new Size(37, 20);
            label11.Text = "İL:";
            // 
            // txtVergiNumarasi
            // 
            txtVergiNumarasi.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtVergiNumarasi.Location = new Point(46, 85);
            txtVergiNumarasi.Name = "txtVergiNumarasi";
            txtVergiNumarasi.Size = new Size(184, 18);
            txtVergiNumarasi.TabIndex = 9;
            txtVergiNumarasi.GotFocus += new EventHandler(klavyeAc);
            txtVergiNumarasi.LostFocus += new EventHandler(klavyeKapat);
            // 
            // label10
            // 
            label10.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            label10.Location = new Point(3, 89);
            label10.Name = "label10";
            label10.Size = new Size(37, 20);
            label10.Text = "VN:";
            // 
            // txtVergiDairesi
            // 
            txtVergiDairesi.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtVergiDairesi.Location = new Point(46, 65);
            txtVergiDairesi.Name = "txtVergiDairesi";
            txtVergiDairesi.Size = new Size(184, 18);
            txtVergiDairesi.TabIndex = 6;
            txtVergiDairesi.GotFocus += new EventHandler(klavyeAc);
            txtVergiDairesi.LostFocus += new EventHandler(klavyeKapat);
            // 
            // label9
            // 
            label9.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            label9.Location = new Point(3, 67);
            label9.Name = "label9";
            label9.Size = new Size(37, 20);
            label9.Text = "VD:";
            // 
            // txtAdres
            // 
            txtAdres.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtAdres.Location = new Point(46, 21);
            txtAdres.Multiline = true;
            txtAdres.Name = "txtAdres";
            txtAdres.Size = new Size(184, 42);
            txtAdres.TabIndex = 3;
            txtAdres.GotFocus += new EventHandler(klavyeAc);
            txtAdres.LostFocus += new EventHandler(klavyeKapat);
            // 
            // label2
            // 
            label2.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            label2.Location = new Point(3, 22);
            label2.Name = "label2";
            label2.Size = new Size(37, 20);
            label2.Text = "Adres:";
            // 
            // txtUnvan
            // 
            txtUnvan.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            txtUnvan.Location = new Point(46, 2);
            txtUnvan.Name = "txtUnvan";
            txtUnvan.Size = new Size(184, 18);
            txtUnvan.TabIndex = 1;
            txtUnvan.GotFocus += new EventHandler(klavyeAc);
            txtUnvan.LostFocus += new EventHandler(klavyeKapat);
            // 
            // label1
            // 
            label1.Font = new Font("Tahoma", 7F, FontStyle.Regular);
            label1.Location = new Point(3, 4);
            label1.Name = "label1";
            label1.Size = new Size(100, 20);
            label1.Text = "Unvan:";
            // 
            // chkBaglantiDurumu
            // 
            chkBaglantiDurumu.Font = new Font("Tahoma", 8F, FontStyle.Regular);
            chkBaglantiDurumu.Location = new Point(0, 203);
            chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            chkBaglantiDurumu.Size = new Size(117, 20);
            chkBaglantiDurumu.TabIndex = 19;
            chkBaglantiDurumu.Text = "Uzak Bağlantı";
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Musteri Kodu";
            columnHeader1.Width = 70;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Musteri Adı";
            columnHeader2.Width = 158;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Adres";
            columnHeader3.Width = 60;
            // 
            // chkKoordinat
            // 
            chkKoordinat.Location = new Point(-1, 182);
            chkKoordinat.Name = "chkKoordinat";
            chkKoordinat.Size = new Size(179, 20);
            chkKoordinat.TabIndex = 61;
            chkKoordinat.Text = "Koordinat Güncellensin";
            // 
            // frmMusteriDetay
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            ClientSize = new Size(238, 275);
            Controls.Add(tcMusteri);
            Name = "frmMusteriDetay";
            Text = "Müşteri Detay";
            Load += new EventHandler(frmMusteriDetay_Load);
            tcMusteri.ResumeLayout(false);
            tabPage2.ResumeLayout(false);
            tpAdresler.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// Reads the first matching MUSTERI row and copies it into both the read-only labels and
        /// the edit boxes. Any exception, including a parse failure, is swallowed, and fields
        /// already set before the failure keep their new values.
        /// </summary>
        private void MusteriDoldur()
        {
            var conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                var sqltxt = "SELECT * FROM MUSTERI WHERE MUSTERIKODU=@musteriKodu";
                var cmd = new SqlCeCommand(sqltxt, conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                var reader = cmd.ExecuteReader();
                // When no row matches, every control keeps its designer placeholder text.
                if (reader.Read())
                {
                    bool flag = false;
                    lblMusteriKodu.Text = reader["MUSTERIKODU"].ToString();
                    lblUnvan.Text = reader["UNVAN"].ToString();
                    txtUnvan.Text = reader["UNVAN"].ToString();
                    lblUnvanAdres.Text = reader["UNVAN"].ToString();
                    lblAdres.Text = reader["ADRES"].ToString();
                    txtAdres.Text = reader["ADRES"].ToString();
                    txtVergiDairesi.Text = reader["VERGIDAIRESI"].ToString();
                    txtVergiNumarasi.Text = reader["VERGINUMARASI"].ToString();
                    txtIl.Text = reader["IL"].ToString();
                    txtIlce.Text = reader["ILCE"].ToString();
                    txtPostaKodu.Text = reader["POSTAKODU"].ToString();
                    txtTelefon.Text = reader["TELEFON"].ToString();
                    var eposta = reader["EMAIL"].ToString().Split('@');
                    txtEposta1.Text = eposta[0];
                    txtEposta2.Text = eposta.Length > 1 ? eposta[1] : "";
                    lblTelefon.Text = reader["TELEFON"].ToString();
                    // f is the risk limit, parsed with the current culture. g is the balance from
                    // clsEvrakTek.bakiyeHesapla, converted to a string and parsed back to float.
                    var f = float.Parse(reader["RISKSINIRI"].ToString());
                    var g = float.Parse(clsEvrakTek.bakiyeHesapla(musteriKodu).ToString());
                    // The "#,###.##" pattern renders zero as an empty string, so a limit of 0
                    // falls back to the literal "0.00"; a limit of 5000 renders as "5,000" with
                    // the current culture's separators.
                    lblRisk.Text = $"{f:#,###.##}" != ""
                        ? $"{f:#,###.##}" + " " + reader["DOVIZTURU"]
                        : "0.00 " + reader["DOVIZTURU"];
                    lblBakiye.Text = $"{g:#,###.##}" + " " + reader["DOVIZTURU"];
                    // Remaining risk is limit minus balance, e.g. balance 2,000 and limit 5,000
                    // give 3000.
                    lblKalanRisk.Text = $"{f - g:#,###.##}" + " " + reader["DOVIZTURU"];
                    lblDovizTipi.Text = reader["DOVIZTURU"].ToString();
                    // bool.Parse accepts only "True" or "False" text; any other value throws into
                    // the empty catch after all labels are already filled.
                    flag = bool.Parse(reader["SATISDURSUN"].ToString());
                    _stokBilgisi.satisDursun = flag;
                }
                conn.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Turns a route frequency code into its display text: "1" weekly, "2" and "3" every two or
        /// three weeks, "4" monthly. A null or any other code gives an empty string.
        /// </summary>
        private string frekansAdiBul(string frekansKodu)
        {
            var str = "";
            string str2;
            if ((str2 = frekansKodu) != null)
            {
                switch (str2)
                {
                    case "1":
                        str = "Her Hafta";
                        break;

                    case "2":
                        str = "Her 2 Haftada";
                        break;

                    case "3":
                        str = "Her 3 Haftada";
                        break;

                    case "4":
                        str = "Her Ay";
                        break;
                }
            }
            return str;
        }

        /// <summary>
        /// Returns the ADI of the customer address with the given sequence number, or an empty
        /// string if there is no such row or the query fails. It opens its own connection on every
        /// call and is called once per route row while rotalariniListele still has its reader open.
        /// </summary>
        private string adresTanimiBul(string musteriKodu, string adresSiraNo)
        {
            var str = "";
            var conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeDataReader reader;
                var cmd = new SqlCeCommand("SELECT ADI FROM MUSTERIADRESLERI WHERE MUSTERIKODU=@musteriKodu AND SIRA=@sira", conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                cmd.Parameters.AddWithValue("@sira", adresSiraNo ?? "");
                reader = cmd.ExecuteReader();
                if (reader.Read())
                {
                    str = reader["ADI"].ToString();
                }
                reader.Close();
                conn.Close();
            }
            catch (Exception)
            {
                conn.Close();
                str = "";
            }
            return str;
        }

        /// <summary>
        /// Each character of the visit-day string is a day digit; '0' is skipped. A comma goes
        /// before every non-zero character after the first. For example, "1030500" gives "Pazartesi
        /// ,Çarşamba ,Cuma ". A non-zero character other than '1' to '7' adds a comma but no name.
        /// </summary>
        private string ziyaretGunleriniListele(string rotaListe)
        {
            var chArray = rotaListe.ToCharArray();
            var num = 0;
            var str = "";
            for (var i = 0; i < chArray.Length; i++)
            {
                if (chArray[i] != '0')
                {
                    if (num != 0) str += ",";
                    switch (chArray[i])
                    {
                        case '1':
                            str += "Pazartesi ";
                            break;

                        case '2':
                            str += "Salı ";
                            break;

                        case '3':
                            str += "Çarşamba ";
                            break;

                        case '4':
                            str += "Perşembe ";
                            break;

                        case '5':
                            str += "Cuma ";
                            break;

                        case '6':
                            str += "Cumartesi ";
                            break;

                        case '7':
                            str += "Pazar ";
                            break;
                    }
                    num++;
                }
            }
            return str;
        }

        /// <summary>
        /// Rebuilds the route list with one row per ROTA row: hidden ID, sequence, frequency text,
        /// visit days, address name and start date. On failure, rows added before the error stay
        /// and a message box shows the error.
        /// </summary>
        private void rotalariniListele()
        {
            lvRotalar.Items.Clear();
            var conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                var cmd = new SqlCeCommand("SELECT * FROM ROTA WHERE MUSTERIKODU=@musteriKodu", conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    var item = new ListViewItem
                    {
                        Text = reader["ID"].ToString()
                    };
                    item.SubItems.Add(reader["SIRANO"].ToString());
                    item.SubItems.Add(frekansAdiBul(reader["FREKANS"].ToString()));
                    item.SubItems.Add(ziyaretGunleriniListele(reader["ZIYARETGUNLERI"].ToString()));
                    item.SubItems.Add(adresTanimiBul(musteriKodu, reader["ADRESKODU"].ToString()));
                    // Formatting the field object with dd.MM.yyyy gives, for example, "05.03.2024"
                    // for a DateTime; a DBNull value renders as an empty string.
                    item.SubItems.Add(string.Format("{0:dd.MM.yyyy}", reader["BASLANGICTARIHI"]));
                    lvRotalar.Items.Add(item);
                }
                reader.Close();
                conn.Close();
            }
            catch (Exception exception1)
            {
                conn.Close();
                MessageBox.Show("Rota listeleme hatası : " + exception1.Message, "Hata", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnSorgula_Click(object sender, EventArgs e)
        {
            ChListele(lvListeCariHareket);
        }

        /// <summary>
        /// Fills the given list with the account movements in the picked date range, then appends a
        /// spacer row and three summary rows. The button is disabled and the wait cursor is shown
        /// for the duration; both are restored after the try/catch on the success and failure
        /// paths.
        /// </summary>
        private void ChListele(ListView lv)
        {
            btnSorgula.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            float num = 0;
            float num2 = 0;
            var conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // The dates are inlined as yyyy-MM-dd text. ALACAK and BORC are cast to MONEY and
                // then to NVARCHAR style 1, so 12345.6 arrives as "12,345.60".
                var sqltxt = "SELECT EVRAKSERI, EVRAKSIRANO, TARIH, CONVERT(NVARCHAR,CONVERT(MONEY, ALACAK),1) AS ALACAK, CONVERT(NVARCHAR,CONVERT(MONEY, BORC),1) AS BORC, ACIKLAMA, HAREKETTURU FROM CARIHAREKETLER WHERE MUSTERIKODU=@musteriKodu AND TARIH BETWEEN '" + string.Format("{0:yyyy-MM-dd}", dtpilkTarih.Value) + "' AND '" + string.Format("{0:yyyy-MM-dd}", dtpSonTarih.Value) + "' ORDER BY TARIH ASC";
                var cmd = new SqlCeCommand(sqltxt, conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                var reader = cmd.ExecuteReader();
                // The list is cleared only after the reader opens, so a failure while opening the
                // connection or running the query leaves the previous results on screen.
                lv.Items.Clear();
                while (reader.Read())
                {
                    // ALACAK and BORC arrive as text formatted by CONVERT style 1, with thousands
                    // separators, and are parsed back with the invariant culture. Any parse failure
                    // lands in the catch, which shows the error; the list keeps the rows read
                    // before it and gets no totals.
                    num += float.Parse(reader["ALACAK"].ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture);
                    num2 += float.Parse(reader["BORC"].ToString(), System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture);
                    var item = new ListViewItem
                    {
                        Text = reader["EVRAKSERI"].ToString()
                    };
                    item.SubItems.Add(reader["EVRAKSIRANO"].ToString());
                    item.SubItems.Add(string.Format("{0:dd.MM.yyyy}", reader["TARIH"]));
                    item.SubItems.Add(reader["ALACAK"].ToString());
                    item.SubItems.Add(reader["BORC"].ToString());
                    item.SubItems.Add(reader["ACIKLAMA"].ToString());
                    item.SubItems.Add(reader["HAREKETTURU"].ToString());
                    lv.Items.Add(item);
                }
                reader.Close();
                conn.Close();
                // The blank row separates the movements from the totals. In each summary row, the
                // label sits under the Alacak header, the amount under Borc and the currency from
                // lblDovizTipi under Açıklama.
                var listItem = new ListViewItem
                {
                    Text = ""
                };
                listItem.SubItems.Add("");
                listItem.SubItems.Add("");
                listItem.SubItems.Add("");
                listItem.SubItems.Add("");
                listItem.SubItems.Add("");
                listItem.SubItems.Add("");
                lv.Items.Add(listItem);
                var item2 = new ListViewItem
                {
                    Text = ""
                };
                item2.SubItems.Add("");
                item2.SubItems.Add("");
                item2.SubItems.Add("Borç : ");
                item2.SubItems.Add($"{num2:#,##0.00}");
                item2.SubItems.Add(lblDovizTipi.Text);
                item2.SubItems.Add("");
                lv.Items.Add(item2);
                var item3 = new ListViewItem
                {
                    Text = " "
                };
                item3.SubItems.Add("");
                item3.SubItems.Add("");
                item3.SubItems.Add("Alacak : ");
                item3.SubItems.Add($"{num:#,##0.00}");
                item3.SubItems.Add(lblDovizTipi.Text);
                item3.SubItems.Add("");
                lv.Items.Add(item3);
                var item4 = new ListViewItem
                {
                    Text = ""
                };
                item4.SubItems.Add("");
                item4.SubItems.Add("");
                item4.SubItems.Add("Toplam : ");
                // The net total is borç minus alacak: borç 1,500.00 and alacak 400.00 give
                // 1,100.00.
                item4.SubItems.Add($"{num2 - num:#,##0.00}");
                item4.SubItems.Add(lblDovizTipi.Text);
                item4.SubItems.Add("");
                lv.Items.Add(item4);
            }
            catch (Exception exception1)
            {
                conn.Close();
                MessageBox.Show("Cari hareket listeleme hatası, liste eksik olabilir : " + exception1.Message, "Hata", MessageBoxButtons.OK,
                    MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            Cursor.Current = Cursors.Default;
            btnSorgula.Enabled = true;
        }

        /// <summary>
        /// MusteriDoldur runs first because it sets lblDovizTipi and lblUnvan, which the statement
        /// totals and printing read later.
        /// </summary>
        private void frmMusteriDetay_Load(object sender, EventArgs e)
        {
            MusteriDoldur();
            musteriAdresleriniDoldur();
            rotalariniListele();
        }

        /// <summary>
        /// Appends one row per stored address without clearing the list first, which relies on Load
        /// running once per form. Errors are swallowed and leave any rows already added.
        /// </summary>
        private void musteriAdresleriniDoldur()
        {
            var conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                var sqltxt = "SELECT * FROM MUSTERIADRESLERI WHERE MUSTERIKODU=@musteriKodu";
                conn.Open();
                var cmd = new SqlCeCommand(sqltxt, conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                var reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    var item = new ListViewItem
                    {
                        Text = reader["ADI"].ToString()
                    };
                    item.SubItems.Add(reader["ADRES"].ToString());
                    item.SubItems.Add(reader["TELEFON1"].ToString());
                    item.SubItems.Add(reader["FAKS1"].ToString());
                    item.SubItems.Add(reader["GSM1"].ToString());
                    lvAdresler.Items.Add(item);
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Shows the soft keyboard only when frmGiris.klavyeDurumu enables keyboard handling.
        /// </summary>
        private void klavyeAc(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = true;
            }
        }

        /// <summary>
        /// Hides the soft keyboard under the same frmGiris.klavyeDurumu condition, paired with
        /// klavyeAc on each box.
        /// </summary>
        private void klavyeKapat(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = false;
            }
        }

        /// <summary>
        /// Both e-mail parts must be non-empty: the first empty one gets focus and nothing is
        /// saved. The update sets GUNCELLENDIMI to 'E', which marks the row as edited. No try/catch
        /// surrounds the database calls, so their exceptions leave this handler.
        /// </summary>
        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            if (txtEposta1.Text == "")
            {
                txtEposta1.Focus();
                return;
            }
            if (txtEposta2.Text == "")
            {
                txtEposta2.Focus();
                return;
            }
            string str = txtEposta1.Text + "@" + txtEposta2.Text;
            var str2 = "";
            // Coordinates are written only when the box is ticked and frmGiris.navigasyonVarmi is
            // exactly "Evet". The same flag both appends the ENLEM and BOYLAM assignments and adds
            // their parameters, so the SQL and the parameters stay in step.
            var koordinatGuncellensin = chkKoordinat.Checked && frmGiris.navigasyonVarmi == "Evet";
            if (koordinatGuncellensin)
            {
                str2 = ",ENLEM=@enlem,BOYLAM=@boylam";
            }
            var conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            conn.Open();
            var cmd =
                new SqlCeCommand(
                    "UPDATE MUSTERI SET GUNCELLENDIMI='E',UNVAN=@unvan,ADRES=@adres,VERGIDAIRESI=@vergiDairesi" +
                    ",VERGINUMARASI=@vergiNumarasi,IL=@il,ILCE=@ilce,POSTAKODU=@postaKodu,EMAIL=@email" +
                    ",TELEFON=@telefon" + str2 + " WHERE MUSTERIKODU=@musteriKodu", conn);
            // Commas in the free-text fields are replaced with dots before saving. The postal
            // code, e-mail and phone are stored as typed.
            cmd.Parameters.AddWithValue("@unvan", txtUnvan.Text.Replace(",", "."));
            cmd.Parameters.AddWithValue("@adres", txtAdres.Text.Replace(",", "."));
            cmd.Parameters.AddWithValue("@vergiDairesi", txtVergiDairesi.Text.Replace(",", "."));
            cmd.Parameters.AddWithValue("@vergiNumarasi", txtVergiNumarasi.Text.Replace(",", "."));
            cmd.Parameters.AddWithValue("@il", txtIl.Text.Replace(",", "."));
            cmd.Parameters.AddWithValue("@ilce", txtIlce.Text.Replace(",", "."));
            cmd.Parameters.AddWithValue("@postaKodu", txtPostaKodu.Text);
            cmd.Parameters.AddWithValue("@email", str);
            cmd.Parameters.AddWithValue("@telefon", txtTelefon.Text);
            if (koordinatGuncellensin)
            {
                // Latitude and longitude come from frmGiris as strings, with a decimal comma
                // turned into a dot.
                cmd.Parameters.AddWithValue("@enlem", frmGiris.enlem.Replace(",", "."));
                cmd.Parameters.AddWithValue("@boylam", frmGiris.boylam.Replace(",", "."));
            }
            cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
            cmd.ExecuteNonQuery();
            conn.Close();
            MessageBox.Show("Kayıt Güncellendi İşlem Yapabilirsiniz....");
        }

        /// <summary>
        /// Uploads only if baglantiVarmi approves the connection for the Uzak Bağlantı choice.
        /// After a normal return from musteriGuncellemeAktar, the button is hidden for the rest of
        /// this form's life; if the check fails, nothing changes.
        /// </summary>
        private void btnSunucuyaGonder_Click(object sender, EventArgs e)
        {
            if (_clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked))
            {
                Cursor.Current = Cursors.WaitCursor;
                btnSunucuyaGonder.Enabled = false;
                clsIslemler.musteriGuncellemeAktar();
                Cursor.Current = Cursors.Default;
                btnSunucuyaGonder.Visible = false;
            }
        }

        /// <summary>
        /// Picks the print routine from PlasiyerBilgileri.yazici2: 0 and JOLIMARK use the generic
        /// method, while ARGOX3230B and WOOSIM have their own. Any other value prints nothing. The
        /// printout is driven by the customer code and picker dates, not by the rows in the list.
        /// </summary>
        private void btnYazdir_Click(object sender, EventArgs e)
        {
            var printer = new clsYazdir();
            if (PlasiyerBilgileri.yazici2 == 0)
            {
                printer.cariHareketYazdir(musteriKodu, lblUnvan.Text, lblDovizTipi.Text, frmGiris.yazdirmaTipi, dtpilkTarih.Value, dtpSonTarih.Value);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.ARGOX3230B)
            {
                printer.cariHareketYazdirArgox(musteriKodu, lblUnvan.Text, lblDovizTipi.Text, frmGiris.yazdirmaTipi, dtpilkTarih.Value, dtpSonTarih.Value);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.JOLIMARK)
            {
                printer.cariHareketYazdir(musteriKodu, lblUnvan.Text, lblDovizTipi.Text, frmGiris.yazdirmaTipi, dtpilkTarih.Value, dtpSonTarih.Value);
            }
            else if (PlasiyerBilgileri.yazici2 == PlasiyerBilgileri.yaziciTipleri.WOOSIM)
            {
                printer.cariHareketYazdirWOOSIM(musteriKodu, lblUnvan.Text, lblDovizTipi.Text, frmGiris.yazdirmaTipi, dtpilkTarih.Value, dtpSonTarih.Value);
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void txtEposta2_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
