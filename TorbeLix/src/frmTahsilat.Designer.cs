using TorbeLix;

namespace TorbeLix
{
    public partial class frmTahsilat : System.Windows.Forms.Form
    {

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcUst = new System.Windows.Forms.TabControl();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.btnKapat = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.lblDovizTipi = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpIslemTarihi = new System.Windows.Forms.DateTimePicker();
            this.label42 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbOzelKodKodu = new System.Windows.Forms.ComboBox();
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.cmbOzelKod = new System.Windows.Forms.ComboBox();
            this.txtEvrakSira = new System.Windows.Forms.TextBox();
            this.lblMusteriKodu = new System.Windows.Forms.Label();
            this.lblMusteriUnvan = new System.Windows.Forms.Label();
            this.lblMusteriAdres = new System.Windows.Forms.Label();
            this.lblUstVergiDairesiVergiNo = new System.Windows.Forms.Label();
            this.lblUstBakiye = new System.Windows.Forms.Label();
            this.lblUstRisk = new System.Windows.Forms.Label();
            this.lblUstOdemeVadesi = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lvListeTahsilat = new System.Windows.Forms.ListView();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader25 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader26 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader27 = new System.Windows.Forms.ColumnHeader();
            this.tcTahsilat = new System.Windows.Forms.TabControl();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.btnKapat5 = new System.Windows.Forms.Button();
            this.lblDovizKuru = new System.Windows.Forms.Label();
            this.cmbDovizTipleri = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
            this.btnSil = new System.Windows.Forms.Button();
            this.cmbKasaKodu = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtTahsilatID = new System.Windows.Forms.TextBox();
            this.cmbKasaAdi = new System.Windows.Forms.ComboBox();
            this.label35 = new System.Windows.Forms.Label();
            this.cmbTahsilatTipi = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtTahsilatTutar = new TorbeLix.txtFloatTextBox();
            this.btnTahsilatKaydet = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.btnKaydet3 = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtPortfoyNo = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.txtTahsilatCekNo = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.txtTahsilatHesapNo = new System.Windows.Forms.TextBox();
            this.txtTahsilatSube = new System.Windows.Forms.TextBox();
            this.txtTahsilatBanka = new System.Windows.Forms.TextBox();
            this.tabPage12 = new System.Windows.Forms.TabPage();
            this.btnTahsilatKaydet2 = new System.Windows.Forms.Button();
            this.dtpTahsilatVadeTarihi = new System.Windows.Forms.DateTimePicker();
            this.txtKesideEden = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtTahsilatAciklama = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.txtTahsilatDovizKuru = new TorbeLix.txtFloatTextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnKapat6 = new System.Windows.Forms.Button();
            this.radioWoosim = new System.Windows.Forms.RadioButton();
            this.radioButtonZebraMZ320 = new System.Windows.Forms.RadioButton();
            this.chkAlmanca = new System.Windows.Forms.CheckBox();
            this.btnTahsilatYazdir = new System.Windows.Forms.Button();
            this.btnSenetYazdir = new System.Windows.Forms.Button();
            this.radioAdp400 = new System.Windows.Forms.RadioButton();
            this.radioEpson = new System.Windows.Forms.RadioButton();
            this.radioArgox = new System.Windows.Forms.RadioButton();
            this.chkCiftNusha = new System.Windows.Forms.CheckBox();
            this.radioPidion = new System.Windows.Forms.RadioButton();
            this.radioJoliMark = new System.Windows.Forms.RadioButton();
            this.radioEPSONTMU295 = new System.Windows.Forms.RadioButton();
            this.klavye = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.timer1 = new System.Windows.Forms.Timer();
            this.radioQSPRINTER = new System.Windows.Forms.RadioButton();
            this.tcUst.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tcTahsilat.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.tabPage11.SuspendLayout();
            this.tabPage12.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            //
            // tcUst
            //
            this.tcUst.Controls.Add(this.tabPage6);
            this.tcUst.Controls.Add(this.tabPage1);
            this.tcUst.Controls.Add(this.tabPage2);
            this.tcUst.Location = new System.Drawing.Point(0, 0);
            this.tcUst.Name = "tcUst";
            this.tcUst.SelectedIndex = 0;
            this.tcUst.Size = new System.Drawing.Size(237, 272);
            this.tcUst.TabIndex = 1;
            //
            // tabPage6
            //
            this.tabPage6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
            this.tabPage6.Controls.Add(this.btnKapat);
            this.tabPage6.Controls.Add(this.label2);
            this.tabPage6.Controls.Add(this.label44);
            this.tabPage6.Controls.Add(this.lblDovizTipi);
            this.tabPage6.Controls.Add(this.label4);
            this.tabPage6.Controls.Add(this.dtpIslemTarihi);
            this.tabPage6.Controls.Add(this.label42);
            this.tabPage6.Controls.Add(this.label40);
            this.tabPage6.Controls.Add(this.label41);
            this.tabPage6.Controls.Add(this.panel1);
            this.tabPage6.Controls.Add(this.lblMusteriKodu);
            this.tabPage6.Controls.Add(this.lblMusteriUnvan);
            this.tabPage6.Controls.Add(this.lblMusteriAdres);
            this.tabPage6.Controls.Add(this.lblUstVergiDairesiVergiNo);
            this.tabPage6.Controls.Add(this.lblUstBakiye);
            this.tabPage6.Controls.Add(this.lblUstRisk);
            this.tabPage6.Controls.Add(this.lblUstOdemeVadesi);
            this.tabPage6.Location = new System.Drawing.Point(4, 25);
            this.tabPage6.Name = "tabPage6";
            this.tabPage6.Size = new System.Drawing.Size(229, 243);
            this.tabPage6.Text = "Üst";
            //
            // btnKapat
            //
            this.btnKapat.Location = new System.Drawing.Point(161, 223);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(61, 20);
            this.btnKapat.TabIndex = 35;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            //
            // label2
            //
            this.label2.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(1, 52);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 14);
            this.label2.Text = "M. Kodu:";
            //
            // label44
            //
            this.label44.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.label44.Location = new System.Drawing.Point(-1, 225);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(100, 15);
            this.label44.Text = "Döviz Tipi :";
            //
            // lblDovizTipi
            //
            this.lblDovizTipi.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblDovizTipi.Location = new System.Drawing.Point(103, 225);
            this.lblDovizTipi.Name = "lblDovizTipi";
            this.lblDovizTipi.Size = new System.Drawing.Size(67, 15);
            this.lblDovizTipi.Text = "Döviz Tipi";
            //
            // label4
            //
            this.label4.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.label4.Location = new System.Drawing.Point(-1, 204);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 15);
            this.label4.Text = "Tarih    :";
            //
            // dtpIslemTarihi
            //
            this.dtpIslemTarihi.CustomFormat = "dd.MM.yyyy";
            this.dtpIslemTarihi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.dtpIslemTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpIslemTarihi.Location = new System.Drawing.Point(105, 202);
            this.dtpIslemTarihi.Name = "dtpIslemTarihi";
            this.dtpIslemTarihi.Size = new System.Drawing.Size(118, 20);
            this.dtpIslemTarihi.TabIndex = 23;
            //
            // label42
            //
            this.label42.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.label42.Location = new System.Drawing.Point(-1, 185);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(100, 15);
            this.label42.Text = "Ödeme Vadesi:";
            //
            // label40
            //
            this.label40.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.label40.Location = new System.Drawing.Point(-1, 154);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(100, 15);
            this.label40.Text = "Bakiye:";
            //
            // label41
            //
            this.label41.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.label41.Location = new System.Drawing.Point(-1, 169);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(100, 15);
            this.label41.Text = "Risk:";
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(128)));
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmbOzelKodKodu);
            this.panel1.Controls.Add(this.txtEvrakSeri);
            this.panel1.Controls.Add(this.cmbOzelKod);
            this.panel1.Controls.Add(this.txtEvrakSira);
            this.panel1.Location = new System.Drawing.Point(-5, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(231, 49);
            //
            // label1
            //
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(3, 2);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 19);
            this.label1.Text = "Evrak Seri /Sıra :";
            //
            // label3
            //
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(4, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 19);
            this.label3.Text = "Özel Kod           :";
            //
            // cmbOzelKodKodu
            //
            this.cmbOzelKodKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbOzelKodKodu.Location = new System.Drawing.Point(94, 23);
            this.cmbOzelKodKodu.Name = "cmbOzelKodKodu";
            this.cmbOzelKodKodu.Size = new System.Drawing.Size(18, 19);
            this.cmbOzelKodKodu.TabIndex = 26;
            this.cmbOzelKodKodu.Visible = false;
            this.cmbOzelKodKodu.SelectedIndexChanged += new System.EventHandler(this.cmbOzelKodKodu_SelectedIndexChanged);
            //
            // txtEvrakSeri
            //
            this.txtEvrakSeri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSeri.Location = new System.Drawing.Point(113, 2);
            this.txtEvrakSeri.Name = "txtEvrakSeri";
            this.txtEvrakSeri.Size = new System.Drawing.Size(43, 19);
            this.txtEvrakSeri.TabIndex = 0;
            this.txtEvrakSeri.TextChanged += new System.EventHandler(this.txtEvrakSeri_TextChanged);
            this.txtEvrakSeri.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtEvrakSeri.LostFocus += new System.EventHandler(this.klavyeKapat);
            //
            // cmbOzelKod
            //
            this.cmbOzelKod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbOzelKod.Location = new System.Drawing.Point(113, 23);
            this.cmbOzelKod.Name = "cmbOzelKod";
            this.cmbOzelKod.Size = new System.Drawing.Size(114, 19);
            this.cmbOzelKod.TabIndex = 2;
            this.cmbOzelKod.SelectedIndexChanged += new System.EventHandler(this.cmbOzelKod_SelectedIndexChanged);
            //
            // txtEvrakSira
            //
            this.txtEvrakSira.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSira.Location = new System.Drawing.Point(162, 2);
            this.txtEvrakSira.Name = "txtEvrakSira";
            this.txtEvrakSira.Size = new System.Drawing.Size(65, 19);
            this.txtEvrakSira.TabIndex = 1;
            this.txtEvrakSira.TextChanged += new System.EventHandler(this.txtEvrakSira_TextChanged);
            this.txtEvrakSira.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtEvrakSira.LostFocus += new System.EventHandler(this.klavyeKapat);
            //
            // lblMusteriKodu
            //
            this.lblMusteriKodu.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblMusteriKodu.Location = new System.Drawing.Point(65, 52);
            this.lblMusteriKodu.Name = "lblMusteriKodu";
            this.lblMusteriKodu.Size = new System.Drawing.Size(161, 14);
            //
            // lblMusteriUnvan
            //
            this.lblMusteriUnvan.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblMusteriUnvan.Location = new System.Drawing.Point(1, 71);
            this.lblMusteriUnvan.Name = "lblMusteriUnvan";
            this.lblMusteriUnvan.Size = new System.Drawing.Size(224, 25);
            this.lblMusteriUnvan.Text = "Ünvan:";
            //
            // lblMusteriAdres
            //
            this.lblMusteriAdres.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblMusteriAdres.Location = new System.Drawing.Point(1, 101);
            this.lblMusteriAdres.Name = "lblMusteriAdres";
            this.lblMusteriAdres.Size = new System.Drawing.Size(229, 33);
            this.lblMusteriAdres.Text = "Adres:";
            //
            // lblUstVergiDairesiVergiNo
            //
            this.lblUstVergiDairesiVergiNo.Font = new System.Drawing.Font("Arial", 8F, System.Drawing.FontStyle.Bold);
            this.lblUstVergiDairesiVergiNo.Location = new System.Drawing.Point(-1, 139);
            this.lblUstVergiDairesiVergiNo.Name = "lblUstVergiDairesiVergiNo";
            this.lblUstVergiDairesiVergiNo.Size = new System.Drawing.Size(225, 15);
            this.lblUstVergiDairesiVergiNo.Text = "VD/VN:";
            //
            // lblUstBakiye
            //
            this.lblUstBakiye.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblUstBakiye.Location = new System.Drawing.Point(103, 154);
            this.lblUstBakiye.Name = "lblUstBakiye";
            this.lblUstBakiye.Size = new System.Drawing.Size(121, 15);
            //
            // lblUstRisk
            //
            this.lblUstRisk.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblUstRisk.Location = new System.Drawing.Point(103, 169);
            this.lblUstRisk.Name = "lblUstRisk";
            this.lblUstRisk.Size = new System.Drawing.Size(121, 15);
            //
            // lblUstOdemeVadesi
            //
            this.lblUstOdemeVadesi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblUstOdemeVadesi.Location = new System.Drawing.Point(103, 184);
            this.lblUstOdemeVadesi.Name = "lblUstOdemeVadesi";
            this.lblUstOdemeVadesi.Size = new System.Drawing.Size(122, 14);
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.lvListeTahsilat);
            this.tabPage1.Controls.Add(this.tcTahsilat);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(229, 243);
            this.tabPage1.Text = "Tahsilat";
            //
            // lvListeTahsilat
            //
            this.lvListeTahsilat.Columns.Add(this.columnHeader13);
            this.lvListeTahsilat.Columns.Add(this.columnHeader14);
            this.lvListeTahsilat.Columns.Add(this.columnHeader1);
            this.lvListeTahsilat.Columns.Add(this.columnHeader16);
            this.lvListeTahsilat.Columns.Add(this.columnHeader25);
            this.lvListeTahsilat.Columns.Add(this.columnHeader24);
            this.lvListeTahsilat.Columns.Add(this.columnHeader15);
            this.lvListeTahsilat.Columns.Add(this.columnHeader26);
            this.lvListeTahsilat.Columns.Add(this.columnHeader27);
            this.lvListeTahsilat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvListeTahsilat.FullRowSelect = true;
            this.lvListeTahsilat.Location = new System.Drawing.Point(3, 129);
            this.lvListeTahsilat.Name = "lvListeTahsilat";
            this.lvListeTahsilat.Size = new System.Drawing.Size(227, 116);
            this.lvListeTahsilat.TabIndex = 2;
            this.lvListeTahsilat.View = System.Windows.Forms.View.Details;
            this.lvListeTahsilat.SelectedIndexChanged += new System.EventHandler(this.lvListeTahsilat_SelectedIndexChanged);
            //
            // columnHeader13
            //
            this.columnHeader13.Text = "ID";
            this.columnHeader13.Width = 0;
            //
            // columnHeader14
            //
            this.columnHeader14.Text = "Seri";
            this.columnHeader14.Width = 50;
            //
            // columnHeader1
            //
            this.columnHeader1.Text = "Sira";
            this.columnHeader1.Width = 30;
            //
            // columnHeader16
            //
            this.columnHeader16.Text = "Açıklama";
            this.columnHeader16.Width = 65;
            //
            // columnHeader25
            //
            this.columnHeader25.Text = "Tutar";
            this.columnHeader25.Width = 60;
            //
            // columnHeader24
            //
            this.columnHeader24.Text = "Vade Tarihi";
            this.columnHeader24.Width = 80;
            //
            // columnHeader15
            //
            this.columnHeader15.Text = "M.Kodu";
            this.columnHeader15.Width = 60;
            //
            // columnHeader26
            //
            this.columnHeader26.Text = "Portfoy No";
            this.columnHeader26.Width = 60;
            //
            // columnHeader27
            //
            this.columnHeader27.Text = "HareketTuru";
            this.columnHeader27.Width = 60;
            //
            // tcTahsilat
            //
            this.tcTahsilat.Controls.Add(this.tabPage10);
            this.tcTahsilat.Controls.Add(this.tabPage11);
            this.tcTahsilat.Controls.Add(this.tabPage12);
            this.tcTahsilat.Location = new System.Drawing.Point(0, 0);
            this.tcTahsilat.Name = "tcTahsilat";
            this.tcTahsilat.SelectedIndex = 0;
            this.tcTahsilat.Size = new System.Drawing.Size(230, 129);
            this.tcTahsilat.TabIndex = 3;
            //
            // tabPage10
            //
            this.tabPage10.BackColor = System.Drawing.Color.Gold;
            this.tabPage10.Controls.Add(this.btnKapat5);
            this.tabPage10.Controls.Add(this.lblDovizKuru);
            this.tabPage10.Controls.Add(this.cmbDovizTipleri);
            this.tabPage10.Controls.Add(this.label5);
            this.tabPage10.Controls.Add(this.chkBaglantiDurumu);
            this.tabPage10.Controls.Add(this.btnSil);
            this.tabPage10.Controls.Add(this.cmbKasaKodu);
            this.tabPage10.Controls.Add(this.label43);
            this.tabPage10.Controls.Add(this.txtTahsilatID);
            this.tabPage10.Controls.Add(this.cmbKasaAdi);
            this.tabPage10.Controls.Add(this.label35);
            this.tabPage10.Controls.Add(this.cmbTahsilatTipi);
            this.tabPage10.Controls.Add(this.label21);
            this.tabPage10.Controls.Add(this.txtTahsilatTutar);
            this.tabPage10.Controls.Add(this.btnTahsilatKaydet);
            this.tabPage10.Controls.Add(this.label22);
            this.tabPage10.Location = new System.Drawing.Point(4, 25);
            this.tabPage10.Name = "tabPage10";
            this.tabPage10.Size = new System.Drawing.Size(222, 100);
            this.tabPage10.Text = "Tahsilat";
            //
            // btnKapat5
            //
            this.btnKapat5.Location = new System.Drawing.Point(138, 81);
            this.btnKapat5.Name = "btnKapat5";
            this.btnKapat5.Size = new System.Drawing.Size(81, 20);
            this.btnKapat5.TabIndex = 45;
            this.btnKapat5.Text = "Kapat";
            this.btnKapat5.Click += new System.EventHandler(this.btnKapat5_Click);
            //
            // lblDovizKuru
            //
            this.lblDovizKuru.Location = new System.Drawing.Point(110, 1);
            this.lblDovizKuru.Name = "lblDovizKuru";
            this.lblDovizKuru.Size = new System.Drawing.Size(112, 20);
            this.lblDovizKuru.Text = "1";
            //
            // cmbDovizTipleri
            //
            this.cmbDovizTipleri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbDovizTipleri.Items.Add("NAKIT");
            this.cmbDovizTipleri.Items.Add("KREDIKARTI");
            this.cmbDovizTipleri.Items.Add("CEK");
            this.cmbDovizTipleri.Items.Add("SENET");
            this.cmbDovizTipleri.Location = new System.Drawing.Point(46, 0);
            this.cmbDovizTipleri.Name = "cmbDovizTipleri";
            this.cmbDovizTipleri.Size = new System.Drawing.Size(57, 19);
            this.cmbDovizTipleri.TabIndex = 39;
            this.cmbDovizTipleri.SelectedIndexChanged += new System.EventHandler(this.cmbDovizTipleri_SelectedIndexChanged);
            //
            // label5
            //
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(3, 4);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(49, 14);
            this.label5.Text = "Tipi:";
            //
            // chkBaglantiDurumu
            //
            this.chkBaglantiDurumu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkBaglantiDurumu.Location = new System.Drawing.Point(172, 20);
            this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            this.chkBaglantiDurumu.Size = new System.Drawing.Size(62, 20);
            this.chkBaglantiDurumu.TabIndex = 32;
            this.chkBaglantiDurumu.Text = "Uzak";
            this.chkBaglantiDurumu.CheckStateChanged += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
            //
            // btnSil
            //
            this.btnSil.Location = new System.Drawing.Point(186, 61);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(33, 20);
            this.btnSil.TabIndex = 8;
            this.btnSil.Text = "Sil";
            this.btnSil.Click += new System.EventHandler(this.btnTahsilatSil_Click);
            //
            // cmbKasaKodu
            //
            this.cmbKasaKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbKasaKodu.Location = new System.Drawing.Point(176, 41);
            this.cmbKasaKodu.Name = "cmbKasaKodu";
            this.cmbKasaKodu.Size = new System.Drawing.Size(34, 19);
            this.cmbKasaKodu.TabIndex = 1;
            this.cmbKasaKodu.SelectedIndexChanged += new System.EventHandler(this.cmbKasaKodu_SelectedIndexChanged);
            //
            // label43
            //
            this.label43.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label43.Location = new System.Drawing.Point(213, 26);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(17, 14);
            this.label43.Text = "id";
            this.label43.Visible = false;
            //
            // txtTahsilatID
            //
            this.txtTahsilatID.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTahsilatID.Location = new System.Drawing.Point(213, 42);
            this.txtTahsilatID.Name = "txtTahsilatID";
            this.txtTahsilatID.Size = new System.Drawing.Size(21, 19);
            this.txtTahsilatID.TabIndex = 4;
            this.txtTahsilatID.Text = "0";
            this.txtTahsilatID.Visible = false;
            //
            // cmbKasaAdi
            //
            this.cmbKasaAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbKasaAdi.Location = new System.Drawing.Point(46, 41);
            this.cmbKasaAdi.Name = "cmbKasaAdi";
            this.cmbKasaAdi.Size = new System.Drawing.Size(127, 19);
            this.cmbKasaAdi.TabIndex = 2;
            this.cmbKasaAdi.SelectedIndexChanged += new System.EventHandler(this.cmbKasaAdi_SelectedIndexChanged);
            //
            // label35
            //
            this.label35.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label35.Location = new System.Drawing.Point(2, 45);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(49, 14);
            this.label35.Text = "Kasa";
            //
            // cmbTahsilatTipi
            //
            this.cmbTahsilatTipi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbTahsilatTipi.Items.Add("NAKIT");
            this.cmbTahsilatTipi.Items.Add("KREDIKARTI");
            this.cmbTahsilatTipi.Items.Add("CEK");
            this.cmbTahsilatTipi.Items.Add("SENET");
            this.cmbTahsilatTipi.Location = new System.Drawing.Point(46, 20);
            this.cmbTahsilatTipi.Name = "cmbTahsilatTipi";
            this.cmbTahsilatTipi.Size = new System.Drawing.Size(127, 19);
            this.cmbTahsilatTipi.TabIndex = 0;
            this.cmbTahsilatTipi.SelectedIndexChanged += new System.EventHandler(this.cmbTahsilatTipi_SelectedIndexChanged);
            //
            // label21
            //
            this.label21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label21.Location = new System.Drawing.Point(3, 24);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(49, 14);
            this.label21.Text = "Tipi:";
            //
            // txtTahsilatTutar
            //
            this.txtTahsilatTutar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTahsilatTutar.Location = new System.Drawing.Point(46, 61);
            this.txtTahsilatTutar.Name = "txtTahsilatTutar";
            this.txtTahsilatTutar.Size = new System.Drawing.Size(86, 19);
            this.txtTahsilatTutar.TabIndex = 3;
            this.txtTahsilatTutar.Text = "0";
            this.txtTahsilatTutar.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtTahsilatTutar.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtTahsilatTutar.LostFocus += new System.EventHandler(this.klavyeKapat);
            this.txtTahsilatTutar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtTahsilatTutar_KeyDown);
            //
            // btnTahsilatKaydet
            //
            this.btnTahsilatKaydet.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnTahsilatKaydet.Location = new System.Drawing.Point(138, 61);
            this.btnTahsilatKaydet.Name = "btnTahsilatKaydet";
            this.btnTahsilatKaydet.Size = new System.Drawing.Size(46, 20);
            this.btnTahsilatKaydet.TabIndex = 5;
            this.btnTahsilatKaydet.Text = "Ekle";
            this.btnTahsilatKaydet.Click += new System.EventHandler(this.btnTahsilatKaydet_Click);
            //
            // label22
            //
            this.label22.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label22.Location = new System.Drawing.Point(1, 65);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(49, 14);
            this.label22.Text = "Tutar:";
            //
            // tabPage11
            //
            this.tabPage11.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(192)), ((System.Byte)(0)));
            this.tabPage11.Controls.Add(this.btnKaydet3);
            this.tabPage11.Controls.Add(this.label38);
            this.tabPage11.Controls.Add(this.label24);
            this.tabPage11.Controls.Add(this.txtPortfoyNo);
            this.tabPage11.Controls.Add(this.label26);
            this.tabPage11.Controls.Add(this.label25);
            this.tabPage11.Controls.Add(this.txtTahsilatCekNo);
            this.tabPage11.Controls.Add(this.label27);
            this.tabPage11.Controls.Add(this.txtTahsilatHesapNo);
            this.tabPage11.Controls.Add(this.txtTahsilatSube);
            this.tabPage11.Controls.Add(this.txtTahsilatBanka);
            this.tabPage11.Location = new System.Drawing.Point(4, 25);
            this.tabPage11.Name = "tabPage11";
            this.tabPage11.Size = new System.Drawing.Size(222, 100);
            this.tabPage11.Text = "Detay";
            //
            // btnKaydet3
            //
            this.btnKaydet3.Location = new System.Drawing.Point(158, 78);
            this.btnKaydet3.Name = "btnKaydet3";
            this.btnKaydet3.Size = new System.Drawing.Size(58, 20);
            this.btnKaydet3.TabIndex = 26;
            this.btnKaydet3.Text = "Kaydet";
            this.btnKaydet3.Click += new System.EventHandler(this.btnKaydet3_Click);
            //
            // label38
            //
            this.label38.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label38.Location = new System.Drawing.Point(9, 6);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(60, 14);
            this.label38.Text = "Portföy No";
            //
            // label24
            //
            this.label24.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label24.Location = new System.Drawing.Point(9, 25);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(60, 14);
            this.label24.Text = "Banka";
            //
            // txtPortfoyNo
            //
            this.txtPortfoyNo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtPortfoyNo.Location = new System.Drawing.Point(78, 4);
            this.txtPortfoyNo.Name = "txtPortfoyNo";
            this.txtPortfoyNo.Size = new System.Drawing.Size(139, 19);
            this.txtPortfoyNo.TabIndex = 22;
            this.txtPortfoyNo.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtPortfoyNo.LostFocus += new System.EventHandler(this.klavyeKapat);
            //
            // label26
            //
            this.label26.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label26.Location = new System.Drawing.Point(9, 44);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(60, 13);
            this.label26.Text = "Hsp No:";
            //
            // label25
            //
            this.label25.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label25.Location = new System.Drawing.Point(9, 62);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(47, 13);
            this.label25.Text = "Şube:";
            //
            // txtTahsilatCekNo
            //
            this.txtTahsilatCekNo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTahsilatCekNo.Location = new System.Drawing.Point(78, 77);
            this.txtTahsilatCekNo.Name = "txtTahsilatCekNo";
            this.txtTahsilatCekNo.Size = new System.Drawing.Size(74, 19);
            this.txtTahsilatCekNo.TabIndex = 16;
            this.txtTahsilatCekNo.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtTahsilatCekNo.LostFocus += new System.EventHandler(this.klavyeKapat);
            //
            // label27
            //
            this.label27.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label27.Location = new System.Drawing.Point(9, 79);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(60, 13);
            this.label27.Text = "Çek No:";
            //
            // txtTahsilatHesapNo
            //
            this.txtTahsilatHesapNo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTahsilatHesapNo.Location = new System.Drawing.Point(78, 40);
            this.txtTahsilatHesapNo.Name = "txtTahsilatHesapNo";
            this.txtTahsilatHesapNo.Size = new System.Drawing.Size(139, 19);
            this.txtTahsilatHesapNo.TabIndex = 13;
            this.txtTahsilatHesapNo.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtTahsilatHesapNo.LostFocus += new System.EventHandler(this.klavyeKapat);
            //
            // txtTahsilatSube
            //
            this.txtTahsilatSube.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTahsilatSube.Location = new System.Drawing.Point(78, 58);
            this.txtTahsilatSube.Name = "txtTahsilatSube";
            this.txtTahsilatSube.Size = new System.Drawing.Size(139, 19);
            this.txtTahsilatSube.TabIndex = 10;
            this.txtTahsilatSube.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtTahsilatSube.LostFocus += new System.EventHandler(this.klavyeKapat);
            //
            // txtTahsilatBanka
            //
            this.txtTahsilatBanka.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTahsilatBanka.Location = new System.Drawing.Point(78, 22);
            this.txtTahsilatBanka.Name = "txtTahsilatBanka";
            this.txtTahsilatBanka.Size = new System.Drawing.Size(139, 19);
            this.txtTahsilatBanka.TabIndex = 7;
            this.txtTahsilatBanka.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtTahsilatBanka.LostFocus += new System.EventHandler(this.klavyeKapat);
            //
            // tabPage12
            //
            this.tabPage12.BackColor = System.Drawing.Color.DodgerBlue;
            this.tabPage12.Controls.Add(this.btnTahsilatKaydet2);
            this.tabPage12.Controls.Add(this.dtpTahsilatVadeTarihi);
            this.tabPage12.Controls.Add(this.txtKesideEden);
            this.tabPage12.Controls.Add(this.label23);
            this.tabPage12.Controls.Add(this.label39);
            this.tabPage12.Controls.Add(this.label37);
            this.tabPage12.Controls.Add(this.txtTahsilatAciklama);
            this.tabPage12.Controls.Add(this.label36);
            this.tabPage12.Controls.Add(this.txtTahsilatDovizKuru);
            this.tabPage12.Location = new System.Drawing.Point(4, 25);
            this.tabPage12.Name = "tabPage12";
            this.tabPage12.Size = new System.Drawing.Size(222, 100);
            this.tabPage12.Text = "Diğer";
            //
            // btnTahsilatKaydet2
            //
            this.btnTahsilatKaydet2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnTahsilatKaydet2.Location = new System.Drawing.Point(174, 75);
            this.btnTahsilatKaydet2.Name = "btnTahsilatKaydet2";
            this.btnTahsilatKaydet2.Size = new System.Drawing.Size(46, 20);
            this.btnTahsilatKaydet2.TabIndex = 39;
            this.btnTahsilatKaydet2.Text = "Kaydet";
            this.btnTahsilatKaydet2.Click += new System.EventHandler(this.btnTahsilatKaydet_Click);
            //
            // dtpTahsilatVadeTarihi
            //
            this.dtpTahsilatVadeTarihi.CalendarFont = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dtpTahsilatVadeTarihi.CustomFormat = "dd.MM.yyyy";
            this.dtpTahsilatVadeTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTahsilatVadeTarihi.Location = new System.Drawing.Point(75, 49);
            this.dtpTahsilatVadeTarihi.Name = "dtpTahsilatVadeTarihi";
            this.dtpTahsilatVadeTarihi.Size = new System.Drawing.Size(145, 24);
            this.dtpTahsilatVadeTarihi.TabIndex = 34;
            //
            // txtKesideEden
            //
            this.txtKesideEden.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtKesideEden.Location = new System.Drawing.Point(75, 73);
            this.txtKesideEden.Name = "txtKesideEden";
            this.txtKesideEden.Size = new System.Drawing.Size(93, 19);
            this.txtKesideEden.TabIndex = 24;
            this.txtKesideEden.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtKesideEden.LostFocus += new System.EventHandler(this.klavyeKapat);
            //
            // label23
            //
            this.label23.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label23.Location = new System.Drawing.Point(10, 53);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(61, 14);
            this.label23.Text = "Vade:";
            this.label23.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // label39
            //
            this.label39.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label39.Location = new System.Drawing.Point(10, 75);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(61, 14);
            this.label39.Text = "Keşide Yeri";
            this.label39.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // label37
            //
            this.label37.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label37.Location = new System.Drawing.Point(10, 31);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(61, 14);
            this.label37.Text = "Döviz Kuru";
            this.label37.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // txtTahsilatAciklama
            //
            this.txtTahsilatAciklama.AcceptsReturn = true;
            this.txtTahsilatAciklama.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTahsilatAciklama.Location = new System.Drawing.Point(75, 8);
            this.txtTahsilatAciklama.Name = "txtTahsilatAciklama";
            this.txtTahsilatAciklama.Size = new System.Drawing.Size(145, 19);
            this.txtTahsilatAciklama.TabIndex = 9;
            this.txtTahsilatAciklama.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtTahsilatAciklama.LostFocus += new System.EventHandler(this.klavyeKapat);
            //
            // label36
            //
            this.label36.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label36.Location = new System.Drawing.Point(10, 12);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(61, 14);
            this.label36.Text = "Açıklama";
            this.label36.TextAlign = System.Drawing.ContentAlignment.TopRight;
            //
            // txtTahsilatDovizKuru
            //
            this.txtTahsilatDovizKuru.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtTahsilatDovizKuru.Location = new System.Drawing.Point(75, 28);
            this.txtTahsilatDovizKuru.Name = "txtTahsilatDovizKuru";
            this.txtTahsilatDovizKuru.Size = new System.Drawing.Size(66, 19);
            this.txtTahsilatDovizKuru.TabIndex = 11;
            this.txtTahsilatDovizKuru.Text = "1";
            this.txtTahsilatDovizKuru.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            //
            // tabPage2
            //
            this.tabPage2.BackColor = System.Drawing.Color.Yellow;
            this.tabPage2.Controls.Add(this.radioQSPRINTER);
            this.tabPage2.Controls.Add(this.btnKapat6);
            this.tabPage2.Controls.Add(this.radioWoosim);
            this.tabPage2.Controls.Add(this.radioButtonZebraMZ320);
            this.tabPage2.Controls.Add(this.chkAlmanca);
            this.tabPage2.Controls.Add(this.btnTahsilatYazdir);
            this.tabPage2.Controls.Add(this.btnSenetYazdir);
            this.tabPage2.Controls.Add(this.radioAdp400);
            this.tabPage2.Controls.Add(this.radioEpson);
            this.tabPage2.Controls.Add(this.radioArgox);
            this.tabPage2.Controls.Add(this.chkCiftNusha);
            this.tabPage2.Controls.Add(this.radioPidion);
            this.tabPage2.Controls.Add(this.radioJoliMark);
            this.tabPage2.Controls.Add(this.radioEPSONTMU295);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(229, 243);
            this.tabPage2.Text = "Yazdırma";
            //
            // btnKapat6
            //
            this.btnKapat6.Location = new System.Drawing.Point(154, 220);
            this.btnKapat6.Name = "btnKapat6";
            this.btnKapat6.Size = new System.Drawing.Size(72, 20);
            this.btnKapat6.TabIndex = 49;
            this.btnKapat6.Text = "Kapat";
            this.btnKapat6.Click += new System.EventHandler(this.btnKapat6_Click);
            //
            // radioWoosim
            //
            this.radioWoosim.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.radioWoosim.Location = new System.Drawing.Point(62, 55);
            this.radioWoosim.Name = "radioWoosim";
            this.radioWoosim.Size = new System.Drawing.Size(100, 20);
            this.radioWoosim.TabIndex = 48;
            this.radioWoosim.Text = "Woosim";
            //
            // radioButtonZebraMZ320
            //
            this.radioButtonZebraMZ320.Checked = true;
            this.radioButtonZebraMZ320.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular);
            this.radioButtonZebraMZ320.Location = new System.Drawing.Point(3, 55);
            this.radioButtonZebraMZ320.Name = "radioButtonZebraMZ320";
            this.radioButtonZebraMZ320.Size = new System.Drawing.Size(57, 20);
            this.radioButtonZebraMZ320.TabIndex = 47;
            this.radioButtonZebraMZ320.Text = "MZ320";
            //
            // chkAlmanca
            //
            this.chkAlmanca.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkAlmanca.Location = new System.Drawing.Point(122, 91);
            this.chkAlmanca.Name = "chkAlmanca";
            this.chkAlmanca.Size = new System.Drawing.Size(104, 20);
            this.chkAlmanca.TabIndex = 46;
            this.chkAlmanca.Text = "Almanca";
            //
            // btnTahsilatYazdir
            //
            this.btnTahsilatYazdir.Location = new System.Drawing.Point(3, 117);
            this.btnTahsilatYazdir.Name = "btnTahsilatYazdir";
            this.btnTahsilatYazdir.Size = new System.Drawing.Size(223, 24);
            this.btnTahsilatYazdir.TabIndex = 6;
            this.btnTahsilatYazdir.Text = "Yazdır";
            this.btnTahsilatYazdir.Click += new System.EventHandler(this.btnTahsilatYazdir_Click);
            //
            // btnSenetYazdir
            //
            this.btnSenetYazdir.Location = new System.Drawing.Point(3, 143);
            this.btnSenetYazdir.Name = "btnSenetYazdir";
            this.btnSenetYazdir.Size = new System.Drawing.Size(223, 24);
            this.btnSenetYazdir.TabIndex = 13;
            this.btnSenetYazdir.Text = "Senet Yazdır";
            this.btnSenetYazdir.Visible = false;
            this.btnSenetYazdir.Click += new System.EventHandler(this.btnSenetYazdir_Click);
            //
            // radioAdp400
            //
            this.radioAdp400.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular);
            this.radioAdp400.Location = new System.Drawing.Point(3, 3);
            this.radioAdp400.Name = "radioAdp400";
            this.radioAdp400.Size = new System.Drawing.Size(53, 20);
            this.radioAdp400.TabIndex = 18;
            this.radioAdp400.TabStop = false;
            this.radioAdp400.Text = "Adp";
            //
            // radioEpson
            //
            this.radioEpson.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular);
            this.radioEpson.Location = new System.Drawing.Point(62, 3);
            this.radioEpson.Name = "radioEpson";
            this.radioEpson.Size = new System.Drawing.Size(76, 20);
            this.radioEpson.TabIndex = 19;
            this.radioEpson.TabStop = false;
            this.radioEpson.Text = "Epson";
            //
            // radioArgox
            //
            this.radioArgox.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular);
            this.radioArgox.Location = new System.Drawing.Point(144, 3);
            this.radioArgox.Name = "radioArgox";
            this.radioArgox.Size = new System.Drawing.Size(66, 20);
            this.radioArgox.TabIndex = 27;
            this.radioArgox.Text = "Argox";
            //
            // chkCiftNusha
            //
            this.chkCiftNusha.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkCiftNusha.Location = new System.Drawing.Point(3, 91);
            this.chkCiftNusha.Name = "chkCiftNusha";
            this.chkCiftNusha.Size = new System.Drawing.Size(96, 20);
            this.chkCiftNusha.TabIndex = 25;
            this.chkCiftNusha.Text = "2 Nüsha";
            //
            // radioPidion
            //
            this.radioPidion.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular);
            this.radioPidion.Location = new System.Drawing.Point(144, 29);
            this.radioPidion.Name = "radioPidion";
            this.radioPidion.Size = new System.Drawing.Size(61, 20);
            this.radioPidion.TabIndex = 26;
            this.radioPidion.Text = "Pidion";
            //
            // radioJoliMark
            //
            this.radioJoliMark.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular);
            this.radioJoliMark.Location = new System.Drawing.Point(62, 29);
            this.radioJoliMark.Name = "radioJoliMark";
            this.radioJoliMark.Size = new System.Drawing.Size(53, 20);
            this.radioJoliMark.TabIndex = 20;
            this.radioJoliMark.TabStop = false;
            this.radioJoliMark.Text = "JMark";
            //
            // radioEPSONTMU295
            //
            this.radioEPSONTMU295.Font = new System.Drawing.Font("Arial", 6F, System.Drawing.FontStyle.Regular);
            this.radioEPSONTMU295.Location = new System.Drawing.Point(3, 29);
            this.radioEPSONTMU295.Name = "radioEPSONTMU295";
            this.radioEPSONTMU295.Size = new System.Drawing.Size(57, 20);
            this.radioEPSONTMU295.TabIndex = 45;
            this.radioEPSONTMU295.TabStop = false;
            this.radioEPSONTMU295.Text = "295";
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // radioQSPRINTER
            //
            this.radioQSPRINTER.Location = new System.Drawing.Point(144, 55);
            this.radioQSPRINTER.Name = "radioQSPRINTER";
            this.radioQSPRINTER.Size = new System.Drawing.Size(59, 20);
            this.radioQSPRINTER.TabIndex = 50;
            this.radioQSPRINTER.Text = "QS";
            //
            // frmTahsilat
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 274);
            this.Controls.Add(this.tcUst);
            this.Name = "frmTahsilat";
            this.Text = "...:::TAHSILAT:::...";
            this.Load += new System.EventHandler(this.frmTahsilat_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmTahsilat_Closing);
            this.tcUst.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tcTahsilat.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.tabPage11.ResumeLayout(false);
            this.tabPage12.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
