#pragma warning disable 1591

namespace TorbeLix
{
    public partial class frmSiparisYeni
    {
        #region Windows Form Designer generated code


        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tcAna = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btnKapat2 = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblMusteriOzelKod1 = new System.Windows.Forms.Label();
            this.txtEvrakSira = new TorbeLix.intTextBox();
            this.lblOdemeTipiText = new System.Windows.Forms.Label();
            this.cmbOdemeTipi = new System.Windows.Forms.ComboBox();
            this.dtpIslemTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblIslemTarihiText = new System.Windows.Forms.Label();
            this.lblOzelKodText = new System.Windows.Forms.Label();
            this.lblEvrakSeriSiraText = new System.Windows.Forms.Label();
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.lblRisk = new System.Windows.Forms.Label();
            this.dtpVadeTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblRiskText = new System.Windows.Forms.Label();
            this.lblMusteriKoduText = new System.Windows.Forms.Label();
            this.lblBakiye = new System.Windows.Forms.Label();
            this.chkKdvDahil = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblBakiyeText = new System.Windows.Forms.Label();
            this.txtMusteriKodu = new System.Windows.Forms.TextBox();
            this.dtpSevkiyatTarihi = new System.Windows.Forms.DateTimePicker();
            this.lblMusteriDovizTipi = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblSevkAdres = new System.Windows.Forms.Label();
            this.cmbAdresler = new System.Windows.Forms.ComboBox();
            this.lblMusteriUnvan = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tcUrun = new System.Windows.Forms.TabControl();
            this.tabPageUrunEkle = new System.Windows.Forms.TabPage();
            this.chkSadeceAdiIleBaslayanAra = new System.Windows.Forms.CheckBox();
            this.btnDP = new System.Windows.Forms.Button();
            this.txtStokAra = new System.Windows.Forms.TextBox();
            this.txtFiyatKdvSizHesaplanan = new TorbeLix.txtFloatTextBox();
            this.txtKDV = new System.Windows.Forms.TextBox();
            this.txtSatirAciklama = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.btnDuzenle = new System.Windows.Forms.Button();
            this.txtIskonto5 = new TorbeLix.txtFloatTextBox();
            this.txtMiktar2 = new TorbeLix.txtFloatTextBox();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.btnSil = new System.Windows.Forms.Button();
            this.cmbBirim = new System.Windows.Forms.ComboBox();
            this.btnEkle = new System.Windows.Forms.Button();
            this.txtIskonto1 = new TorbeLix.txtFloatTextBox();
            this.txtIskonto2 = new TorbeLix.txtFloatTextBox();
            this.txtIskonto3 = new TorbeLix.txtFloatTextBox();
            this.txtIskonto4 = new TorbeLix.txtFloatTextBox();
            this.txtMiktar = new TorbeLix.txtFloatTextBox();
            this.txtFiyat = new TorbeLix.txtFloatTextBox();
            this.dgUrunListesi = new System.Windows.Forms.DataGrid();
            this.label8 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.chkUzerineEklensin = new System.Windows.Forms.CheckBox();
            this.chkAnaBirim = new System.Windows.Forms.CheckBox();
            this.cbKoliAdet = new System.Windows.Forms.CheckBox();
            this.lblKoliAdet = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.cmbIadeSebebi = new System.Windows.Forms.ComboBox();
            this.chkEksilt = new System.Windows.Forms.CheckBox();
            this.cbSeriOkuma = new System.Windows.Forms.CheckBox();
            this.tabPageSepet = new System.Windows.Forms.TabPage();
            this.btnSil2 = new System.Windows.Forms.Button();
            this.btnDuzenle2 = new System.Windows.Forms.Button();
            this.dgSepet = new System.Windows.Forms.DataGrid();
            this.dgsSepet = new System.Windows.Forms.DataGridTableStyle();
            this.dataGridTextBoxColumn0 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgTxtMiktar = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgTxtBirim = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn5 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgTxtFiyat = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dgTxtGenelToplam = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn31 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn32 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn33 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn34 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.dataGridTextBoxColumn35 = new System.Windows.Forms.DataGridTextBoxColumn();
            this.tabPageKmp = new System.Windows.Forms.TabPage();
            this.lvTumKampanyalar = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.lvKazanilanKampanyalar = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.label28 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tcToplam = new System.Windows.Forms.TabControl();
            this.tabToplam = new System.Windows.Forms.TabPage();
            this.btnFisYazdir = new System.Windows.Forms.Button();
            this.btnEkstre = new System.Windows.Forms.Button();
            this.btnTahsilatAl = new System.Windows.Forms.Button();
            this.btnImza = new System.Windows.Forms.Button();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnEvrakGonder = new System.Windows.Forms.Button();
            this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
            this.label17 = new System.Windows.Forms.Label();
            this.txtiskontosuzToplam = new TorbeLix.txtFloatTextBox();
            this.cmbSablon = new System.Windows.Forms.ComboBox();
            this.txtSatiriskontoToplam = new TorbeLix.txtFloatTextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtAraToplam = new TorbeLix.txtFloatTextBox();
            this.txtKdvToplam = new TorbeLix.txtFloatTextBox();
            this.txtGeciciAraToplam = new TorbeLix.txtFloatTextBox();
            this.btnEvrakKapat = new System.Windows.Forms.Button();
            this.txtSiparisAltiiskontoToplam = new TorbeLix.txtFloatTextBox();
            this.btnEvrakSil = new System.Windows.Forms.Button();
            this.txtGenelToplam = new TorbeLix.txtFloatTextBox();
            this.btnEvrakYazdir = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.btnEvrakKaydet = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.tabMIskonto = new System.Windows.Forms.TabPage();
            this.txtPlsIsk3 = new TorbeLix.txtFloatTextBox();
            this.txtPlsIsk2 = new TorbeLix.txtFloatTextBox();
            this.txtPlsIsk1 = new TorbeLix.txtFloatTextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.txtIskontoluGenelToplam = new TorbeLix.txtFloatTextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtIskontoluAraToplam = new TorbeLix.txtFloatTextBox();
            this.label49 = new System.Windows.Forms.Label();
            this.txtIskontoluKdvToplam = new TorbeLix.txtFloatTextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label48 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.btnEvrakIskontoHesapla = new System.Windows.Forms.Button();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtGenelIskontoToplam = new TorbeLix.txtFloatTextBox();
            this.txtEvrakIskontoluGenelToplam = new TorbeLix.txtFloatTextBox();
            this.txtEvrakIskontoluKdvToplam = new TorbeLix.txtFloatTextBox();
            this.txtEvrakIskontoluAraToplam = new TorbeLix.txtFloatTextBox();
            this.txtGenelIskonto3 = new TorbeLix.txtFloatTextBox();
            this.txtGenelIskonto2 = new TorbeLix.txtFloatTextBox();
            this.txtGenelIskonto1 = new TorbeLix.txtFloatTextBox();
            this.txtGenelIskontoYuzde3 = new TorbeLix.txtFloatTextBox();
            this.txtGenelIskontoYuzde2 = new TorbeLix.txtFloatTextBox();
            this.txtGenelIskontoYuzde1 = new TorbeLix.txtFloatTextBox();
            this.klavye = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.tcAna.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tcUrun.SuspendLayout();
            this.tabPageUrunEkle.SuspendLayout();
            this.tabPageSepet.SuspendLayout();
            this.tabPageKmp.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tcToplam.SuspendLayout();
            this.tabToplam.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabMIskonto.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tcAna
            // 
            this.tcAna.Controls.Add(this.tabPage1);
            this.tcAna.Controls.Add(this.tabPage2);
            this.tcAna.Controls.Add(this.tabPage7);
            this.tcAna.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tcAna.Location = new System.Drawing.Point(0, 0);
            this.tcAna.Name = "tcAna";
            this.tcAna.SelectedIndex = 0;
            this.tcAna.Size = new System.Drawing.Size(238, 272);
            this.tcAna.TabIndex = 0;
            this.tcAna.SelectedIndexChanged += new System.EventHandler(this.tcAna_SelectedIndexChanged);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Gold;
            this.tabPage1.Controls.Add(this.btnKapat2);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Controls.Add(this.lblRisk);
            this.tabPage1.Controls.Add(this.dtpVadeTarihi);
            this.tabPage1.Controls.Add(this.lblRiskText);
            this.tabPage1.Controls.Add(this.lblMusteriKoduText);
            this.tabPage1.Controls.Add(this.lblBakiye);
            this.tabPage1.Controls.Add(this.chkKdvDahil);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.lblBakiyeText);
            this.tabPage1.Controls.Add(this.txtMusteriKodu);
            this.tabPage1.Controls.Add(this.dtpSevkiyatTarihi);
            this.tabPage1.Controls.Add(this.lblMusteriDovizTipi);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.lblSevkAdres);
            this.tabPage1.Controls.Add(this.cmbAdresler);
            this.tabPage1.Controls.Add(this.lblMusteriUnvan);
            this.tabPage1.Location = new System.Drawing.Point(4, 20);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(230, 248);
            this.tabPage1.Text = "UST";
            // 
            // btnKapat2
            // 
            this.btnKapat2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnKapat2.Location = new System.Drawing.Point(150, 224);
            this.btnKapat2.Name = "btnKapat2";
            this.btnKapat2.Size = new System.Drawing.Size(72, 20);
            this.btnKapat2.TabIndex = 49;
            this.btnKapat2.Text = "Kapat";
            this.btnKapat2.Click += new System.EventHandler(this.btnKapat2_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.panel1.BackColor = System.Drawing.Color.Orange;
            this.panel1.Controls.Add(this.lblMusteriOzelKod1);
            this.panel1.Controls.Add(this.txtEvrakSira);
            this.panel1.Controls.Add(this.lblOdemeTipiText);
            this.panel1.Controls.Add(this.cmbOdemeTipi);
            this.panel1.Controls.Add(this.dtpIslemTarihi);
            this.panel1.Controls.Add(this.lblIslemTarihiText);
            this.panel1.Controls.Add(this.lblOzelKodText);
            this.panel1.Controls.Add(this.lblEvrakSeriSiraText);
            this.panel1.Controls.Add(this.txtEvrakSeri);
            this.panel1.Location = new System.Drawing.Point(-2, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(234, 86);
            // 
            // lblMusteriOzelKod1
            // 
            this.lblMusteriOzelKod1.Location = new System.Drawing.Point(102, 22);
            this.lblMusteriOzelKod1.Name = "lblMusteriOzelKod1";
            this.lblMusteriOzelKod1.Size = new System.Drawing.Size(46, 20);
            // 
            // txtEvrakSira
            // 
            this.txtEvrakSira.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSira.Location = new System.Drawing.Point(148, 3);
            this.txtEvrakSira.Name = "txtEvrakSira";
            this.txtEvrakSira.Size = new System.Drawing.Size(75, 18);
            this.txtEvrakSira.TabIndex = 28;
            this.txtEvrakSira.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtEvrakSira.LostFocus += new System.EventHandler(this.txtEvrakSira_LostFocus);
            this.txtEvrakSira.TextChanged += new System.EventHandler(this.txtEvrakSira_TextChanged);
            // 
            // lblOdemeTipiText
            // 
            this.lblOdemeTipiText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblOdemeTipiText.Location = new System.Drawing.Point(4, 68);
            this.lblOdemeTipiText.Name = "lblOdemeTipiText";
            this.lblOdemeTipiText.Size = new System.Drawing.Size(92, 11);
            this.lblOdemeTipiText.Text = "Ödeme Tipi :";
            // 
            // cmbOdemeTipi
            // 
            this.cmbOdemeTipi.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
            this.cmbOdemeTipi.Location = new System.Drawing.Point(101, 61);
            this.cmbOdemeTipi.Name = "cmbOdemeTipi";
            this.cmbOdemeTipi.Size = new System.Drawing.Size(122, 21);
            this.cmbOdemeTipi.TabIndex = 10;
            this.cmbOdemeTipi.SelectedIndexChanged += new System.EventHandler(this.cmbOdemeTipi_SelectedIndexChanged);
            // 
            // dtpIslemTarihi
            // 
            this.dtpIslemTarihi.CustomFormat = "dd.MM.yyyy dddd";
            this.dtpIslemTarihi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dtpIslemTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpIslemTarihi.Location = new System.Drawing.Point(102, 43);
            this.dtpIslemTarihi.Name = "dtpIslemTarihi";
            this.dtpIslemTarihi.Size = new System.Drawing.Size(121, 19);
            this.dtpIslemTarihi.TabIndex = 8;
            this.dtpIslemTarihi.ValueChanged += new System.EventHandler(this.dtpIslemTarihi_ValueChanged);
            // 
            // lblIslemTarihiText
            // 
            this.lblIslemTarihiText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblIslemTarihiText.Location = new System.Drawing.Point(4, 47);
            this.lblIslemTarihiText.Name = "lblIslemTarihiText";
            this.lblIslemTarihiText.Size = new System.Drawing.Size(92, 11);
            this.lblIslemTarihiText.Text = "İşlem Tarihi :";
            // 
            // lblOzelKodText
            // 
            this.lblOzelKodText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblOzelKodText.Location = new System.Drawing.Point(5, 27);
            this.lblOzelKodText.Name = "lblOzelKodText";
            this.lblOzelKodText.Size = new System.Drawing.Size(92, 11);
            this.lblOzelKodText.Text = "Özel Kod :";
            // 
            // lblEvrakSeriSiraText
            // 
            this.lblEvrakSeriSiraText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblEvrakSeriSiraText.Location = new System.Drawing.Point(4, 9);
            this.lblEvrakSeriSiraText.Name = "lblEvrakSeriSiraText";
            this.lblEvrakSeriSiraText.Size = new System.Drawing.Size(92, 11);
            this.lblEvrakSeriSiraText.Text = "Evrak Seri - Sıra :";
            // 
            // txtEvrakSeri
            // 
            this.txtEvrakSeri.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSeri.Location = new System.Drawing.Point(102, 3);
            this.txtEvrakSeri.Name = "txtEvrakSeri";
            this.txtEvrakSeri.Size = new System.Drawing.Size(42, 18);
            this.txtEvrakSeri.TabIndex = 0;
            this.txtEvrakSeri.TextChanged += new System.EventHandler(this.txtEvrakSeri_TextChanged);
            this.txtEvrakSeri.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtEvrakSeri.LostFocus += new System.EventHandler(this.klavyeKapat);
            // 
            // lblRisk
            // 
            this.lblRisk.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRisk.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblRisk.Location = new System.Drawing.Point(101, 201);
            this.lblRisk.Name = "lblRisk";
            this.lblRisk.Size = new System.Drawing.Size(58, 11);
            this.lblRisk.Text = "0";
            // 
            // dtpVadeTarihi
            // 
            this.dtpVadeTarihi.Enabled = false;
            this.dtpVadeTarihi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dtpVadeTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpVadeTarihi.Location = new System.Drawing.Point(100, 160);
            this.dtpVadeTarihi.Name = "dtpVadeTarihi";
            this.dtpVadeTarihi.Size = new System.Drawing.Size(122, 19);
            this.dtpVadeTarihi.TabIndex = 13;
            // 
            // lblRiskText
            // 
            this.lblRiskText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblRiskText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblRiskText.Location = new System.Drawing.Point(-2, 201);
            this.lblRiskText.Name = "lblRiskText";
            this.lblRiskText.Size = new System.Drawing.Size(82, 11);
            this.lblRiskText.Text = "Risk Sınırı :";
            // 
            // lblMusteriKoduText
            // 
            this.lblMusteriKoduText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMusteriKoduText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblMusteriKoduText.Location = new System.Drawing.Point(0, 88);
            this.lblMusteriKoduText.Name = "lblMusteriKoduText";
            this.lblMusteriKoduText.Size = new System.Drawing.Size(82, 11);
            this.lblMusteriKoduText.Text = "Müşteri Kodu : ";
            // 
            // lblBakiye
            // 
            this.lblBakiye.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBakiye.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblBakiye.Location = new System.Drawing.Point(101, 189);
            this.lblBakiye.Name = "lblBakiye";
            this.lblBakiye.Size = new System.Drawing.Size(69, 11);
            this.lblBakiye.Text = "0";
            // 
            // chkKdvDahil
            // 
            this.chkKdvDahil.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkKdvDahil.Location = new System.Drawing.Point(0, 224);
            this.chkKdvDahil.Name = "chkKdvDahil";
            this.chkKdvDahil.Size = new System.Drawing.Size(144, 20);
            this.chkKdvDahil.TabIndex = 36;
            this.chkKdvDahil.Text = "KDV Dahil";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(0, 164);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(92, 15);
            this.label5.Text = "Vade Tarihi :";
            // 
            // lblBakiyeText
            // 
            this.lblBakiyeText.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblBakiyeText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblBakiyeText.Location = new System.Drawing.Point(-2, 189);
            this.lblBakiyeText.Name = "lblBakiyeText";
            this.lblBakiyeText.Size = new System.Drawing.Size(82, 11);
            this.lblBakiyeText.Text = "Bakiye : ";
            // 
            // txtMusteriKodu
            // 
            this.txtMusteriKodu.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txtMusteriKodu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtMusteriKodu.Location = new System.Drawing.Point(100, 87);
            this.txtMusteriKodu.Name = "txtMusteriKodu";
            this.txtMusteriKodu.ReadOnly = true;
            this.txtMusteriKodu.Size = new System.Drawing.Size(92, 18);
            this.txtMusteriKodu.TabIndex = 15;
            // 
            // dtpSevkiyatTarihi
            // 
            this.dtpSevkiyatTarihi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dtpSevkiyatTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpSevkiyatTarihi.Location = new System.Drawing.Point(100, 141);
            this.dtpSevkiyatTarihi.Name = "dtpSevkiyatTarihi";
            this.dtpSevkiyatTarihi.Size = new System.Drawing.Size(122, 19);
            this.dtpSevkiyatTarihi.TabIndex = 10;
            this.dtpSevkiyatTarihi.ValueChanged += new System.EventHandler(this.dtpSevkiyatTarihi_ValueChanged);
            // 
            // lblMusteriDovizTipi
            // 
            this.lblMusteriDovizTipi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblMusteriDovizTipi.Location = new System.Drawing.Point(194, 87);
            this.lblMusteriDovizTipi.Name = "lblMusteriDovizTipi";
            this.lblMusteriDovizTipi.Size = new System.Drawing.Size(33, 16);
            this.lblMusteriDovizTipi.Text = "EURO";
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(0, 148);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(92, 12);
            this.label4.Text = "Sevkiyat Tarihi :";
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(-1, 107);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(22, 11);
            this.label3.Text = "ŞB:";
            // 
            // lblSevkAdres
            // 
            this.lblSevkAdres.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblSevkAdres.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblSevkAdres.Location = new System.Drawing.Point(5, 136);
            this.lblSevkAdres.Name = "lblSevkAdres";
            this.lblSevkAdres.Size = new System.Drawing.Size(222, 12);
            this.lblSevkAdres.Text = "SEVK ADRES";
            // 
            // cmbAdresler
            // 
            this.cmbAdresler.Font = new System.Drawing.Font("Tahoma", 6F, System.Drawing.FontStyle.Regular);
            this.cmbAdresler.Location = new System.Drawing.Point(23, 105);
            this.cmbAdresler.Name = "cmbAdresler";
            this.cmbAdresler.Size = new System.Drawing.Size(204, 16);
            this.cmbAdresler.TabIndex = 24;
            this.cmbAdresler.SelectedIndexChanged += new System.EventHandler(this.cmbAdresler_SelectedIndexChanged);
            // 
            // lblMusteriUnvan
            // 
            this.lblMusteriUnvan.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblMusteriUnvan.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblMusteriUnvan.Location = new System.Drawing.Point(5, 124);
            this.lblMusteriUnvan.Name = "lblMusteriUnvan";
            this.lblMusteriUnvan.Size = new System.Drawing.Size(222, 12);
            this.lblMusteriUnvan.Text = "ÜNVAN";
            this.lblMusteriUnvan.ParentChanged += new System.EventHandler(this.lblMusteriUnvan_ParentChanged);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tcUrun);
            this.tabPage2.Location = new System.Drawing.Point(4, 20);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(230, 248);
            this.tabPage2.Text = "URUN ";
            // 
            // tcUrun
            // 
            this.tcUrun.Controls.Add(this.tabPageUrunEkle);
            this.tcUrun.Controls.Add(this.tabPageSepet);
            this.tcUrun.Controls.Add(this.tabPageKmp);
            this.tcUrun.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.tcUrun.Location = new System.Drawing.Point(0, 0);
            this.tcUrun.Name = "tcUrun";
            this.tcUrun.SelectedIndex = 0;
            this.tcUrun.Size = new System.Drawing.Size(238, 251);
            this.tcUrun.TabIndex = 0;
            this.tcUrun.SelectedIndexChanged += new System.EventHandler(this.tcUrun_SelectedIndexChanged);
            // 
            // tabPageUrunEkle
            // 
            this.tabPageUrunEkle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(255)))));
            this.tabPageUrunEkle.Controls.Add(this.chkSadeceAdiIleBaslayanAra);
            this.tabPageUrunEkle.Controls.Add(this.btnDP);
            this.tabPageUrunEkle.Controls.Add(this.txtStokAra);
            this.tabPageUrunEkle.Controls.Add(this.txtFiyatKdvSizHesaplanan);
            this.tabPageUrunEkle.Controls.Add(this.txtKDV);
            this.tabPageUrunEkle.Controls.Add(this.txtSatirAciklama);
            this.tabPageUrunEkle.Controls.Add(this.label34);
            this.tabPageUrunEkle.Controls.Add(this.btnDuzenle);
            this.tabPageUrunEkle.Controls.Add(this.txtIskonto5);
            this.tabPageUrunEkle.Controls.Add(this.txtMiktar2);
            this.tabPageUrunEkle.Controls.Add(this.txtStokKodu);
            this.tabPageUrunEkle.Controls.Add(this.btnSil);
            this.tabPageUrunEkle.Controls.Add(this.cmbBirim);
            this.tabPageUrunEkle.Controls.Add(this.btnEkle);
            this.tabPageUrunEkle.Controls.Add(this.txtIskonto1);
            this.tabPageUrunEkle.Controls.Add(this.txtIskonto2);
            this.tabPageUrunEkle.Controls.Add(this.txtIskonto3);
            this.tabPageUrunEkle.Controls.Add(this.txtIskonto4);
            this.tabPageUrunEkle.Controls.Add(this.txtMiktar);
            this.tabPageUrunEkle.Controls.Add(this.txtFiyat);
            this.tabPageUrunEkle.Controls.Add(this.dgUrunListesi);
            this.tabPageUrunEkle.Controls.Add(this.label8);
            this.tabPageUrunEkle.Controls.Add(this.label2);
            this.tabPageUrunEkle.Controls.Add(this.label7);
            this.tabPageUrunEkle.Controls.Add(this.chkUzerineEklensin);
            this.tabPageUrunEkle.Controls.Add(this.chkAnaBirim);
            this.tabPageUrunEkle.Controls.Add(this.cbKoliAdet);
            this.tabPageUrunEkle.Controls.Add(this.lblKoliAdet);
            this.tabPageUrunEkle.Controls.Add(this.label1);
            this.tabPageUrunEkle.Controls.Add(this.label18);
            this.tabPageUrunEkle.Controls.Add(this.cmbIadeSebebi);
            this.tabPageUrunEkle.Controls.Add(this.chkEksilt);
            this.tabPageUrunEkle.Controls.Add(this.cbSeriOkuma);
            this.tabPageUrunEkle.Location = new System.Drawing.Point(4, 20);
            this.tabPageUrunEkle.Name = "tabPageUrunEkle";
            this.tabPageUrunEkle.Size = new System.Drawing.Size(230, 227);
            this.tabPageUrunEkle.Text = "Ürün Ekle ";
            this.tabPageUrunEkle.Click += new System.EventHandler(this.tabPage5_Click);
            // 
            // chkSadeceAdiIleBaslayanAra
            // 
            this.chkSadeceAdiIleBaslayanAra.Checked = true;
            this.chkSadeceAdiIleBaslayanAra.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSadeceAdiIleBaslayanAra.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkSadeceAdiIleBaslayanAra.Location = new System.Drawing.Point(86, 1);
            this.chkSadeceAdiIleBaslayanAra.Name = "chkSadeceAdiIleBaslayanAra";
            this.chkSadeceAdiIleBaslayanAra.Size = new System.Drawing.Size(36, 20);
            this.chkSadeceAdiIleBaslayanAra.TabIndex = 117;
            this.chkSadeceAdiIleBaslayanAra.Text = "K";
            this.chkSadeceAdiIleBaslayanAra.CheckStateChanged += new System.EventHandler(this.chkSadeceAdiIleBaslayanAra_CheckStateChanged);
            // 
            // btnDP
            // 
            this.btnDP.Location = new System.Drawing.Point(124, 202);
            this.btnDP.Name = "btnDP";
            this.btnDP.Size = new System.Drawing.Size(21, 19);
            this.btnDP.TabIndex = 109;
            this.btnDP.Text = "?";
            this.btnDP.Click += new System.EventHandler(this.btnDP_Click);
            // 
            // txtStokAra
            // 
            this.txtStokAra.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtStokAra.Location = new System.Drawing.Point(2, 2);
            this.txtStokAra.Name = "txtStokAra";
            this.txtStokAra.Size = new System.Drawing.Size(82, 18);
            this.txtStokAra.TabIndex = 1;
            this.txtStokAra.TextChanged += new System.EventHandler(this.txtStokAra_TextChanged);
            this.txtStokAra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStokAra_KeyDown);
            this.txtStokAra.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtStokAra_KeyPress);
            // 
            // txtFiyatKdvSizHesaplanan
            // 
            this.txtFiyatKdvSizHesaplanan.BackColor = System.Drawing.Color.Yellow;
            this.txtFiyatKdvSizHesaplanan.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtFiyatKdvSizHesaplanan.Location = new System.Drawing.Point(183, 147);
            this.txtFiyatKdvSizHesaplanan.Name = "txtFiyatKdvSizHesaplanan";
            this.txtFiyatKdvSizHesaplanan.ReadOnly = true;
            this.txtFiyatKdvSizHesaplanan.Size = new System.Drawing.Size(38, 16);
            this.txtFiyatKdvSizHesaplanan.TabIndex = 100;
            this.txtFiyatKdvSizHesaplanan.Text = "0";
            // 
            // txtKDV
            // 
            this.txtKDV.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtKDV.Location = new System.Drawing.Point(149, 203);
            this.txtKDV.Name = "txtKDV";
            this.txtKDV.Size = new System.Drawing.Size(25, 18);
            this.txtKDV.TabIndex = 93;
            this.txtKDV.Text = "0";
            // 
            // txtSatirAciklama
            // 
            this.txtSatirAciklama.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtSatirAciklama.Location = new System.Drawing.Point(23, 203);
            this.txtSatirAciklama.Name = "txtSatirAciklama";
            this.txtSatirAciklama.Size = new System.Drawing.Size(99, 18);
            this.txtSatirAciklama.TabIndex = 78;
            this.txtSatirAciklama.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSatirAciklama_KeyDown);
            // 
            // label34
            // 
            this.label34.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label34.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label34.Location = new System.Drawing.Point(1, 207);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(23, 11);
            this.label34.Text = "Açk:";
            // 
            // btnDuzenle
            // 
            this.btnDuzenle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnDuzenle.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnDuzenle.Location = new System.Drawing.Point(176, 204);
            this.btnDuzenle.Name = "btnDuzenle";
            this.btnDuzenle.Size = new System.Drawing.Size(15, 17);
            this.btnDuzenle.TabIndex = 70;
            this.btnDuzenle.Text = "^";
            this.btnDuzenle.Click += new System.EventHandler(this.btnDuzenle_Click);
            // 
            // txtIskonto5
            // 
            this.txtIskonto5.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtIskonto5.Location = new System.Drawing.Point(146, 186);
            this.txtIskonto5.Name = "txtIskonto5";
            this.txtIskonto5.Size = new System.Drawing.Size(30, 16);
            this.txtIskonto5.TabIndex = 64;
            this.txtIskonto5.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIskonto5_KeyDown);
            // 
            // txtMiktar2
            // 
            this.txtMiktar2.Enabled = false;
            this.txtMiktar2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtMiktar2.Location = new System.Drawing.Point(148, 147);
            this.txtMiktar2.Name = "txtMiktar2";
            this.txtMiktar2.Size = new System.Drawing.Size(34, 16);
            this.txtMiktar2.TabIndex = 61;
            this.txtMiktar2.Text = "1";
            // 
            // txtStokKodu
            // 
            this.txtStokKodu.BackColor = System.Drawing.Color.White;
            this.txtStokKodu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtStokKodu.Location = new System.Drawing.Point(24, 145);
            this.txtStokKodu.Name = "txtStokKodu";
            this.txtStokKodu.ReadOnly = true;
            this.txtStokKodu.Size = new System.Drawing.Size(51, 18);
            this.txtStokKodu.TabIndex = 46;
            // 
            // btnSil
            // 
            this.btnSil.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSil.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnSil.Location = new System.Drawing.Point(210, 204);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(15, 17);
            this.btnSil.TabIndex = 41;
            this.btnSil.Text = "-";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // cmbBirim
            // 
            this.cmbBirim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBirim.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cmbBirim.Location = new System.Drawing.Point(80, 165);
            this.cmbBirim.Name = "cmbBirim";
            this.cmbBirim.Size = new System.Drawing.Size(58, 18);
            this.cmbBirim.TabIndex = 27;
            this.cmbBirim.LostFocus += new System.EventHandler(this.cmbBirim_LostFocus);
            this.cmbBirim.SelectedIndexChanged += new System.EventHandler(this.cmbBirim_SelectedIndexChanged);
            this.cmbBirim.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBirim_KeyDown);
            // 
            // btnEkle
            // 
            this.btnEkle.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnEkle.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnEkle.Location = new System.Drawing.Point(194, 204);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(15, 17);
            this.btnEkle.TabIndex = 25;
            this.btnEkle.Text = "+";
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // txtIskonto1
            // 
            this.txtIskonto1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtIskonto1.Location = new System.Drawing.Point(23, 186);
            this.txtIskonto1.Name = "txtIskonto1";
            this.txtIskonto1.Size = new System.Drawing.Size(30, 16);
            this.txtIskonto1.TabIndex = 24;
            this.txtIskonto1.GotFocus += new System.EventHandler(this.txtIskonto_GotFocus);
            this.txtIskonto1.LostFocus += new System.EventHandler(this.textBox_LostFocus);
            this.txtIskonto1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIskonto1_KeyDown);
            // 
            // txtIskonto2
            // 
            this.txtIskonto2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtIskonto2.Location = new System.Drawing.Point(54, 186);
            this.txtIskonto2.Name = "txtIskonto2";
            this.txtIskonto2.Size = new System.Drawing.Size(30, 16);
            this.txtIskonto2.TabIndex = 23;
            this.txtIskonto2.GotFocus += new System.EventHandler(this.txtIskonto_GotFocus);
            this.txtIskonto2.LostFocus += new System.EventHandler(this.textBox_LostFocus);
            this.txtIskonto2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIskonto2_KeyDown);
            // 
            // txtIskonto3
            // 
            this.txtIskonto3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtIskonto3.Location = new System.Drawing.Point(84, 186);
            this.txtIskonto3.Name = "txtIskonto3";
            this.txtIskonto3.Size = new System.Drawing.Size(30, 16);
            this.txtIskonto3.TabIndex = 22;
            this.txtIskonto3.GotFocus += new System.EventHandler(this.txtIskonto_GotFocus);
            this.txtIskonto3.LostFocus += new System.EventHandler(this.textBox_LostFocus);
            this.txtIskonto3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIskonto3_KeyDown);
            // 
            // txtIskonto4
            // 
            this.txtIskonto4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtIskonto4.Location = new System.Drawing.Point(115, 186);
            this.txtIskonto4.Name = "txtIskonto4";
            this.txtIskonto4.Size = new System.Drawing.Size(30, 16);
            this.txtIskonto4.TabIndex = 21;
            this.txtIskonto4.GotFocus += new System.EventHandler(this.txtIskonto_GotFocus);
            this.txtIskonto4.LostFocus += new System.EventHandler(this.textBox_LostFocus);
            this.txtIskonto4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIskonto4_KeyDown);
            // 
            // txtMiktar
            // 
            this.txtMiktar.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtMiktar.Location = new System.Drawing.Point(24, 166);
            this.txtMiktar.Name = "txtMiktar";
            this.txtMiktar.Size = new System.Drawing.Size(50, 16);
            this.txtMiktar.TabIndex = 20;
            this.txtMiktar.GotFocus += new System.EventHandler(this.txtMiktar_GotFocus);
            this.txtMiktar.LostFocus += new System.EventHandler(this.txtMiktar_LostFocus);
            this.txtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMiktar_KeyDown);
            // 
            // txtFiyat
            // 
            this.txtFiyat.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtFiyat.Location = new System.Drawing.Point(165, 166);
            this.txtFiyat.Name = "txtFiyat";
            this.txtFiyat.Size = new System.Drawing.Size(56, 16);
            this.txtFiyat.TabIndex = 19;
            this.txtFiyat.LostFocus += new System.EventHandler(this.textBox_LostFocus);
            this.txtFiyat.TextChanged += new System.EventHandler(this.txtFiyat_TextChanged);
            this.txtFiyat.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtFiyat_KeyDown);
            this.txtFiyat.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtFiyat_KeyPress);
            // 
            // dgUrunListesi
            // 
            this.dgUrunListesi.BackgroundColor = System.Drawing.Color.White;
            this.dgUrunListesi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dgUrunListesi.Location = new System.Drawing.Point(-12, 21);
            this.dgUrunListesi.Name = "dgUrunListesi";
            this.dgUrunListesi.ReadOnly = true;
            this.dgUrunListesi.Size = new System.Drawing.Size(238, 120);
            this.dgUrunListesi.TabIndex = 18;
            this.dgUrunListesi.DoubleClick += new System.EventHandler(this.dgUrunListesi_DoubleClick);
            this.dgUrunListesi.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgUrunListesi_KeyDown);
            this.dgUrunListesi.Click += new System.EventHandler(this.dgUrunListesi_Click);
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label8.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(0, 188);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(23, 11);
            this.label8.Text = "Isk:";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(0, 168);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(23, 11);
            this.label2.Text = "Mik:";
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label7.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(0, 147);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(23, 11);
            this.label7.Text = "Kod:";
            // 
            // chkUzerineEklensin
            // 
            this.chkUzerineEklensin.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkUzerineEklensin.Location = new System.Drawing.Point(186, 0);
            this.chkUzerineEklensin.Name = "chkUzerineEklensin";
            this.chkUzerineEklensin.Size = new System.Drawing.Size(40, 20);
            this.chkUzerineEklensin.TabIndex = 92;
            this.chkUzerineEklensin.Text = "ÜE";
            this.chkUzerineEklensin.CheckStateChanged += new System.EventHandler(this.chkUzerineEklensin_CheckStateChanged);
            // 
            // chkAnaBirim
            // 
            this.chkAnaBirim.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkAnaBirim.Location = new System.Drawing.Point(175, 184);
            this.chkAnaBirim.Name = "chkAnaBirim";
            this.chkAnaBirim.Size = new System.Drawing.Size(49, 20);
            this.chkAnaBirim.TabIndex = 85;
            this.chkAnaBirim.Text = "Ana Birimden Ekle";
            this.chkAnaBirim.CheckStateChanged += new System.EventHandler(this.chkAnaBirim_CheckStateChanged);
            // 
            // cbKoliAdet
            // 
            this.cbKoliAdet.Enabled = false;
            this.cbKoliAdet.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cbKoliAdet.Location = new System.Drawing.Point(108, 146);
            this.cbKoliAdet.Name = "cbKoliAdet";
            this.cbKoliAdet.Size = new System.Drawing.Size(41, 17);
            this.cbKoliAdet.TabIndex = 63;
            this.cbKoliAdet.Text = "AD";
            this.cbKoliAdet.CheckStateChanged += new System.EventHandler(this.cbKoliAdet_CheckStateChanged);
            // 
            // lblKoliAdet
            // 
            this.lblKoliAdet.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lblKoliAdet.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblKoliAdet.Location = new System.Drawing.Point(80, 148);
            this.lblKoliAdet.Name = "lblKoliAdet";
            this.lblKoliAdet.Size = new System.Drawing.Size(42, 11);
            this.lblKoliAdet.Text = "KL/AD:";
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(139, 168);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 11);
            this.label1.Text = "Fyt:";
            this.label1.ParentChanged += new System.EventHandler(this.label1_ParentChanged);
            // 
            // label18
            // 
            this.label18.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label18.Location = new System.Drawing.Point(0, 4);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(41, 20);
            this.label18.Text = ":";
            // 
            // cmbIadeSebebi
            // 
            this.cmbIadeSebebi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cmbIadeSebebi.Items.Add("SECINIZ");
            this.cmbIadeSebebi.Items.Add("BIREBIR DEGISIM");
            this.cmbIadeSebebi.Items.Add("SON KULLANIM TARIHI GECMIS");
            this.cmbIadeSebebi.Items.Add("AMBALAJ HATASI");
            this.cmbIadeSebebi.Items.Add("URETIM HATASI");
            this.cmbIadeSebebi.Items.Add("KIRIK");
            this.cmbIadeSebebi.Location = new System.Drawing.Point(23, 203);
            this.cmbIadeSebebi.Name = "cmbIadeSebebi";
            this.cmbIadeSebebi.Size = new System.Drawing.Size(83, 18);
            this.cmbIadeSebebi.TabIndex = 84;
            this.cmbIadeSebebi.Visible = false;
            this.cmbIadeSebebi.SelectedIndexChanged += new System.EventHandler(this.cmbIadeSebebi_SelectedIndexChanged_1);
            // 
            // chkEksilt
            // 
            this.chkEksilt.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkEksilt.Location = new System.Drawing.Point(154, 0);
            this.chkEksilt.Name = "chkEksilt";
            this.chkEksilt.Size = new System.Drawing.Size(36, 20);
            this.chkEksilt.TabIndex = 108;
            this.chkEksilt.Text = "E";
            this.chkEksilt.CheckStateChanged += new System.EventHandler(this.chkEksilt_CheckStateChanged);
            // 
            // cbSeriOkuma
            // 
            this.cbSeriOkuma.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cbSeriOkuma.Location = new System.Drawing.Point(123, 0);
            this.cbSeriOkuma.Name = "cbSeriOkuma";
            this.cbSeriOkuma.Size = new System.Drawing.Size(40, 20);
            this.cbSeriOkuma.TabIndex = 55;
            this.cbSeriOkuma.Text = "S";
            this.cbSeriOkuma.CheckStateChanged += new System.EventHandler(this.cbSeriOkuma_CheckStateChanged);
            // 
            // tabPageSepet
            // 
            this.tabPageSepet.Controls.Add(this.btnSil2);
            this.tabPageSepet.Controls.Add(this.btnDuzenle2);
            this.tabPageSepet.Controls.Add(this.dgSepet);
            this.tabPageSepet.Location = new System.Drawing.Point(4, 20);
            this.tabPageSepet.Name = "tabPageSepet";
            this.tabPageSepet.Size = new System.Drawing.Size(230, 227);
            this.tabPageSepet.Text = "Sepet";
            // 
            // btnSil2
            // 
            this.btnSil2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSil2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnSil2.Location = new System.Drawing.Point(186, 207);
            this.btnSil2.Name = "btnSil2";
            this.btnSil2.Size = new System.Drawing.Size(37, 17);
            this.btnSil2.TabIndex = 102;
            this.btnSil2.Text = "Sil";
            this.btnSil2.Click += new System.EventHandler(this.btnSil2_Click);
            // 
            // btnDuzenle2
            // 
            this.btnDuzenle2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnDuzenle2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnDuzenle2.Location = new System.Drawing.Point(140, 207);
            this.btnDuzenle2.Name = "btnDuzenle2";
            this.btnDuzenle2.Size = new System.Drawing.Size(40, 17);
            this.btnDuzenle2.TabIndex = 78;
            this.btnDuzenle2.Text = "Değiştir";
            this.btnDuzenle2.Click += new System.EventHandler(this.btnDuzenle2_Click);
            // 
            // dgSepet
            // 
            this.dgSepet.BackgroundColor = System.Drawing.Color.White;
            this.dgSepet.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.dgSepet.Location = new System.Drawing.Point(-13, 1);
            this.dgSepet.Name = "dgSepet";
            this.dgSepet.PreferredRowHeight = 13;
            this.dgSepet.Size = new System.Drawing.Size(237, 200);
            this.dgSepet.TabIndex = 36;
            this.dgSepet.TableStyles.Add(this.dgsSepet);
            this.dgSepet.Click += new System.EventHandler(this.dgSepet_Click);
            // 
            // dgsSepet
            // 
            this.dgsSepet.GridColumnStyles.Add(this.dataGridTextBoxColumn0);
            this.dgsSepet.GridColumnStyles.Add(this.dataGridTextBoxColumn1);
            this.dgsSepet.GridColumnStyles.Add(this.dataGridTextBoxColumn2);
            this.dgsSepet.GridColumnStyles.Add(this.dgTxtMiktar);
            this.dgsSepet.GridColumnStyles.Add(this.dgTxtBirim);
            this.dgsSepet.GridColumnStyles.Add(this.dataGridTextBoxColumn5);
            this.dgsSepet.GridColumnStyles.Add(this.dgTxtFiyat);
            this.dgsSepet.GridColumnStyles.Add(this.dgTxtGenelToplam);
            this.dgsSepet.GridColumnStyles.Add(this.dataGridTextBoxColumn31);
            this.dgsSepet.GridColumnStyles.Add(this.dataGridTextBoxColumn32);
            this.dgsSepet.GridColumnStyles.Add(this.dataGridTextBoxColumn33);
            this.dgsSepet.GridColumnStyles.Add(this.dataGridTextBoxColumn34);
            this.dgsSepet.GridColumnStyles.Add(this.dataGridTextBoxColumn35);
            this.dgsSepet.MappingName = "STOKHAR";
            // 
            // dataGridTextBoxColumn0
            // 
            this.dataGridTextBoxColumn0.Format = "";
            this.dataGridTextBoxColumn0.FormatInfo = null;
            this.dataGridTextBoxColumn0.HeaderText = "ID";
            this.dataGridTextBoxColumn0.MappingName = "ID";
            this.dataGridTextBoxColumn0.Width = 0;
            // 
            // dataGridTextBoxColumn1
            // 
            this.dataGridTextBoxColumn1.Format = "";
            this.dataGridTextBoxColumn1.FormatInfo = null;
            this.dataGridTextBoxColumn1.HeaderText = "ST KOD";
            this.dataGridTextBoxColumn1.MappingName = "STOKKODU";
            this.dataGridTextBoxColumn1.Width = 0;
            // 
            // dataGridTextBoxColumn2
            // 
            this.dataGridTextBoxColumn2.Format = "";
            this.dataGridTextBoxColumn2.FormatInfo = null;
            this.dataGridTextBoxColumn2.HeaderText = "STOK ADI";
            this.dataGridTextBoxColumn2.MappingName = "STOKADI";
            this.dataGridTextBoxColumn2.Width = 150;
            // 
            // dgTxtMiktar
            // 
            this.dgTxtMiktar.Format = "#,###.###";
            this.dgTxtMiktar.FormatInfo = null;
            this.dgTxtMiktar.HeaderText = "MIKTAR";
            this.dgTxtMiktar.MappingName = "MIKTAR";
            // 
            // dgTxtBirim
            // 
            this.dgTxtBirim.Format = "";
            this.dgTxtBirim.FormatInfo = null;
            this.dgTxtBirim.HeaderText = "BIRIM";
            this.dgTxtBirim.MappingName = "BIRIMKODU";
            // 
            // dataGridTextBoxColumn5
            // 
            this.dataGridTextBoxColumn5.Format = "";
            this.dataGridTextBoxColumn5.FormatInfo = null;
            this.dataGridTextBoxColumn5.HeaderText = "SIRA";
            this.dataGridTextBoxColumn5.MappingName = "SIRA";
            this.dataGridTextBoxColumn5.Width = 30;
            // 
            // dgTxtFiyat
            // 
            this.dgTxtFiyat.Format = "#,##0.00";
            this.dgTxtFiyat.FormatInfo = null;
            this.dgTxtFiyat.HeaderText = "FIYAT";
            this.dgTxtFiyat.MappingName = "FIYAT";
            // 
            // dgTxtGenelToplam
            // 
            this.dgTxtGenelToplam.Format = "#,##0.00";
            this.dgTxtGenelToplam.FormatInfo = null;
            this.dgTxtGenelToplam.HeaderText = "SATIR TOP.";
            this.dgTxtGenelToplam.MappingName = "GENELTOPLAM";
            this.dgTxtGenelToplam.Width = 70;
            // 
            // dataGridTextBoxColumn31
            // 
            this.dataGridTextBoxColumn31.Format = "";
            this.dataGridTextBoxColumn31.FormatInfo = null;
            this.dataGridTextBoxColumn31.HeaderText = "ISK1";
            this.dataGridTextBoxColumn31.MappingName = "ISKONTO1";
            this.dataGridTextBoxColumn31.Width = 40;
            // 
            // dataGridTextBoxColumn32
            // 
            this.dataGridTextBoxColumn32.Format = "";
            this.dataGridTextBoxColumn32.FormatInfo = null;
            this.dataGridTextBoxColumn32.HeaderText = "ISK2";
            this.dataGridTextBoxColumn32.MappingName = "ISKONTO2";
            this.dataGridTextBoxColumn32.Width = 40;
            // 
            // dataGridTextBoxColumn33
            // 
            this.dataGridTextBoxColumn33.Format = "";
            this.dataGridTextBoxColumn33.FormatInfo = null;
            this.dataGridTextBoxColumn33.HeaderText = "ISK3";
            this.dataGridTextBoxColumn33.MappingName = "ISKONTO3";
            this.dataGridTextBoxColumn33.Width = 40;
            // 
            // dataGridTextBoxColumn34
            // 
            this.dataGridTextBoxColumn34.Format = "";
            this.dataGridTextBoxColumn34.FormatInfo = null;
            this.dataGridTextBoxColumn34.HeaderText = "ISK4";
            this.dataGridTextBoxColumn34.MappingName = "ISKONTO4";
            this.dataGridTextBoxColumn34.Width = 40;
            // 
            // dataGridTextBoxColumn35
            // 
            this.dataGridTextBoxColumn35.Format = "";
            this.dataGridTextBoxColumn35.FormatInfo = null;
            this.dataGridTextBoxColumn35.HeaderText = "ISK5";
            this.dataGridTextBoxColumn35.MappingName = "ISKONTOM";
            this.dataGridTextBoxColumn35.Width = 40;
            // 
            // tabPageKmp
            // 
            this.tabPageKmp.BackColor = System.Drawing.Color.White;
            this.tabPageKmp.Controls.Add(this.lvTumKampanyalar);
            this.tabPageKmp.Controls.Add(this.lvKazanilanKampanyalar);
            this.tabPageKmp.Controls.Add(this.label28);
            this.tabPageKmp.Controls.Add(this.label22);
            this.tabPageKmp.Location = new System.Drawing.Point(4, 20);
            this.tabPageKmp.Name = "tabPageKmp";
            this.tabPageKmp.Size = new System.Drawing.Size(230, 227);
            this.tabPageKmp.Text = "Kampanya ";
            // 
            // lvTumKampanyalar
            // 
            this.lvTumKampanyalar.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lvTumKampanyalar.Columns.Add(this.columnHeader5);
            this.lvTumKampanyalar.Columns.Add(this.columnHeader6);
            this.lvTumKampanyalar.Columns.Add(this.columnHeader7);
            this.lvTumKampanyalar.Columns.Add(this.columnHeader8);
            this.lvTumKampanyalar.Columns.Add(this.columnHeader9);
            this.lvTumKampanyalar.Columns.Add(this.columnHeader10);
            this.lvTumKampanyalar.Columns.Add(this.columnHeader11);
            this.lvTumKampanyalar.Columns.Add(this.columnHeader12);
            this.lvTumKampanyalar.Columns.Add(this.columnHeader13);
            this.lvTumKampanyalar.Columns.Add(this.columnHeader14);
            this.lvTumKampanyalar.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvTumKampanyalar.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvTumKampanyalar.Location = new System.Drawing.Point(2, 115);
            this.lvTumKampanyalar.Name = "lvTumKampanyalar";
            this.lvTumKampanyalar.Size = new System.Drawing.Size(226, 100);
            this.lvTumKampanyalar.TabIndex = 5;
            this.lvTumKampanyalar.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "ID";
            this.columnHeader5.Width = 0;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "U.Kodu";
            this.columnHeader6.Width = 46;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "U.Adı";
            this.columnHeader7.Width = 135;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Brm";
            this.columnHeader8.Width = 23;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Mik";
            this.columnHeader9.Width = 20;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "H.U.Kodu";
            this.columnHeader10.Width = 45;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "H.U.Adı";
            this.columnHeader11.Width = 87;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Brm";
            this.columnHeader12.Width = 60;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Mik";
            this.columnHeader13.Width = 60;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "İsk";
            this.columnHeader14.Width = 60;
            // 
            // lvKazanilanKampanyalar
            // 
            this.lvKazanilanKampanyalar.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lvKazanilanKampanyalar.Columns.Add(this.columnHeader1);
            this.lvKazanilanKampanyalar.Columns.Add(this.columnHeader2);
            this.lvKazanilanKampanyalar.Columns.Add(this.columnHeader3);
            this.lvKazanilanKampanyalar.Columns.Add(this.columnHeader15);
            this.lvKazanilanKampanyalar.Columns.Add(this.columnHeader16);
            this.lvKazanilanKampanyalar.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvKazanilanKampanyalar.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvKazanilanKampanyalar.Location = new System.Drawing.Point(2, 16);
            this.lvKazanilanKampanyalar.Name = "lvKazanilanKampanyalar";
            this.lvKazanilanKampanyalar.Size = new System.Drawing.Size(226, 81);
            this.lvKazanilanKampanyalar.TabIndex = 4;
            this.lvKazanilanKampanyalar.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "KAMPANYA ADI";
            this.columnHeader2.Width = 140;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ST KOD";
            this.columnHeader3.Width = 50;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "MIKTAR";
            this.columnHeader15.Width = 60;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "BİRİM";
            this.columnHeader16.Width = 60;
            // 
            // label28
            // 
            this.label28.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label28.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label28.Location = new System.Drawing.Point(-1, 101);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(225, 11);
            this.label28.Text = "Tüm Kampanyalar";
            // 
            // label22
            // 
            this.label22.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label22.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.label22.Location = new System.Drawing.Point(-1, 3);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(225, 11);
            this.label22.Text = "Kazanılan Kampanyalar";
            // 
            // tabPage7
            // 
            this.tabPage7.BackColor = System.Drawing.Color.LightSteelBlue;
            this.tabPage7.Controls.Add(this.tcToplam);
            this.tabPage7.Location = new System.Drawing.Point(4, 20);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Size = new System.Drawing.Size(230, 248);
            this.tabPage7.Text = "TOPLAM ";
            // 
            // tcToplam
            // 
            this.tcToplam.Controls.Add(this.tabToplam);
            this.tcToplam.Controls.Add(this.tabMIskonto);
            this.tcToplam.Location = new System.Drawing.Point(0, 0);
            this.tcToplam.Name = "tcToplam";
            this.tcToplam.SelectedIndex = 0;
            this.tcToplam.Size = new System.Drawing.Size(230, 248);
            this.tcToplam.TabIndex = 86;
            // 
            // tabToplam
            // 
            this.tabToplam.BackColor = System.Drawing.Color.Khaki;
            this.tabToplam.Controls.Add(this.btnFisYazdir);
            this.tabToplam.Controls.Add(this.btnEkstre);
            this.tabToplam.Controls.Add(this.btnTahsilatAl);
            this.tabToplam.Controls.Add(this.btnImza);
            this.tabToplam.Controls.Add(this.panel4);
            this.tabToplam.Controls.Add(this.label17);
            this.tabToplam.Controls.Add(this.txtiskontosuzToplam);
            this.tabToplam.Controls.Add(this.cmbSablon);
            this.tabToplam.Controls.Add(this.txtSatiriskontoToplam);
            this.tabToplam.Controls.Add(this.label21);
            this.tabToplam.Controls.Add(this.txtAraToplam);
            this.tabToplam.Controls.Add(this.txtKdvToplam);
            this.tabToplam.Controls.Add(this.txtGeciciAraToplam);
            this.tabToplam.Controls.Add(this.btnEvrakKapat);
            this.tabToplam.Controls.Add(this.txtSiparisAltiiskontoToplam);
            this.tabToplam.Controls.Add(this.btnEvrakSil);
            this.tabToplam.Controls.Add(this.txtGenelToplam);
            this.tabToplam.Controls.Add(this.btnEvrakYazdir);
            this.tabToplam.Controls.Add(this.label14);
            this.tabToplam.Controls.Add(this.label16);
            this.tabToplam.Controls.Add(this.btnEvrakKaydet);
            this.tabToplam.Controls.Add(this.label19);
            this.tabToplam.Controls.Add(this.label33);
            this.tabToplam.Controls.Add(this.label20);
            this.tabToplam.Controls.Add(this.label32);
            this.tabToplam.Location = new System.Drawing.Point(4, 25);
            this.tabToplam.Name = "tabToplam";
            this.tabToplam.Size = new System.Drawing.Size(222, 219);
            this.tabToplam.Text = "Toplam";
            // 
            // btnFisYazdir
            // 
            this.btnFisYazdir.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.btnFisYazdir.Enabled = false;
            this.btnFisYazdir.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnFisYazdir.Location = new System.Drawing.Point(92, 200);
            this.btnFisYazdir.Name = "btnFisYazdir";
            this.btnFisYazdir.Size = new System.Drawing.Size(127, 19);
            this.btnFisYazdir.TabIndex = 114;
            this.btnFisYazdir.Text = "BİLGİ FİŞİ YAZDIR";
            this.btnFisYazdir.Click += new System.EventHandler(this.btnFisYazdir_Click);
            // 
            // btnEkstre
            // 
            this.btnEkstre.BackColor = System.Drawing.Color.White;
            this.btnEkstre.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic);
            this.btnEkstre.Location = new System.Drawing.Point(2, 180);
            this.btnEkstre.Name = "btnEkstre";
            this.btnEkstre.Size = new System.Drawing.Size(89, 19);
            this.btnEkstre.TabIndex = 104;
            this.btnEkstre.Text = "EKSTRE";
            this.btnEkstre.Click += new System.EventHandler(this.btnEkstre_Click);
            // 
            // btnTahsilatAl
            // 
            this.btnTahsilatAl.BackColor = System.Drawing.Color.Green;
            this.btnTahsilatAl.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnTahsilatAl.Location = new System.Drawing.Point(3, 200);
            this.btnTahsilatAl.Name = "btnTahsilatAl";
            this.btnTahsilatAl.Size = new System.Drawing.Size(88, 19);
            this.btnTahsilatAl.TabIndex = 94;
            this.btnTahsilatAl.Text = "TAHSİLAT AL";
            this.btnTahsilatAl.Click += new System.EventHandler(this.btnTahsilatAl_Click);
            // 
            // btnImza
            // 
            this.btnImza.BackColor = System.Drawing.Color.White;
            this.btnImza.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnImza.Location = new System.Drawing.Point(169, 160);
            this.btnImza.Name = "btnImza";
            this.btnImza.Size = new System.Drawing.Size(50, 19);
            this.btnImza.TabIndex = 84;
            this.btnImza.Text = "İmza";
            this.btnImza.Click += new System.EventHandler(this.btnImza_Click);
            // 
            // panel4
            // 
            this.panel4.BackColor = System.Drawing.Color.Silver;
            this.panel4.Controls.Add(this.btnEvrakGonder);
            this.panel4.Controls.Add(this.chkBaglantiDurumu);
            this.panel4.Location = new System.Drawing.Point(92, 139);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(74, 20);
            // 
            // btnEvrakGonder
            // 
            this.btnEvrakGonder.BackColor = System.Drawing.Color.Yellow;
            this.btnEvrakGonder.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnEvrakGonder.Location = new System.Drawing.Point(25, 1);
            this.btnEvrakGonder.Name = "btnEvrakGonder";
            this.btnEvrakGonder.Size = new System.Drawing.Size(49, 19);
            this.btnEvrakGonder.TabIndex = 84;
            this.btnEvrakGonder.Text = "GÖNDER";
            this.btnEvrakGonder.Click += new System.EventHandler(this.btnEvrakGonder_Click);
            // 
            // chkBaglantiDurumu
            // 
            this.chkBaglantiDurumu.BackColor = System.Drawing.Color.Transparent;
            this.chkBaglantiDurumu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chkBaglantiDurumu.Location = new System.Drawing.Point(1, 1);
            this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            this.chkBaglantiDurumu.Size = new System.Drawing.Size(22, 20);
            this.chkBaglantiDurumu.TabIndex = 85;
            this.chkBaglantiDurumu.CheckStateChanged += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label17.Location = new System.Drawing.Point(3, 4);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(132, 14);
            this.label17.Text = "İskontosuz Toplam:";
            // 
            // txtiskontosuzToplam
            // 
            this.txtiskontosuzToplam.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtiskontosuzToplam.Location = new System.Drawing.Point(147, 0);
            this.txtiskontosuzToplam.Name = "txtiskontosuzToplam";
            this.txtiskontosuzToplam.ReadOnly = true;
            this.txtiskontosuzToplam.Size = new System.Drawing.Size(72, 19);
            this.txtiskontosuzToplam.TabIndex = 47;
            this.txtiskontosuzToplam.Text = "0";
            this.txtiskontosuzToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // cmbSablon
            // 
            this.cmbSablon.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbSablon.Location = new System.Drawing.Point(45, 160);
            this.cmbSablon.Name = "cmbSablon";
            this.cmbSablon.Size = new System.Drawing.Size(121, 19);
            this.cmbSablon.TabIndex = 64;
            this.cmbSablon.SelectedIndexChanged += new System.EventHandler(this.cmbSablon_SelectedIndexChanged);
            // 
            // txtSatiriskontoToplam
            // 
            this.txtSatiriskontoToplam.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtSatiriskontoToplam.Location = new System.Drawing.Point(147, 20);
            this.txtSatiriskontoToplam.Name = "txtSatiriskontoToplam";
            this.txtSatiriskontoToplam.ReadOnly = true;
            this.txtSatiriskontoToplam.Size = new System.Drawing.Size(72, 19);
            this.txtSatiriskontoToplam.TabIndex = 48;
            this.txtSatiriskontoToplam.Text = "0";
            this.txtSatiriskontoToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label21
            // 
            this.label21.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label21.Location = new System.Drawing.Point(5, 164);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(39, 13);
            this.label21.Text = "Şablon :";
            // 
            // txtAraToplam
            // 
            this.txtAraToplam.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtAraToplam.Location = new System.Drawing.Point(147, 80);
            this.txtAraToplam.Name = "txtAraToplam";
            this.txtAraToplam.ReadOnly = true;
            this.txtAraToplam.Size = new System.Drawing.Size(72, 19);
            this.txtAraToplam.TabIndex = 50;
            this.txtAraToplam.Text = "0";
            this.txtAraToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtKdvToplam
            // 
            this.txtKdvToplam.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtKdvToplam.Location = new System.Drawing.Point(147, 100);
            this.txtKdvToplam.Name = "txtKdvToplam";
            this.txtKdvToplam.ReadOnly = true;
            this.txtKdvToplam.Size = new System.Drawing.Size(72, 19);
            this.txtKdvToplam.TabIndex = 51;
            this.txtKdvToplam.Text = "0";
            this.txtKdvToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGeciciAraToplam
            // 
            this.txtGeciciAraToplam.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtGeciciAraToplam.Location = new System.Drawing.Point(147, 40);
            this.txtGeciciAraToplam.Name = "txtGeciciAraToplam";
            this.txtGeciciAraToplam.ReadOnly = true;
            this.txtGeciciAraToplam.Size = new System.Drawing.Size(72, 19);
            this.txtGeciciAraToplam.TabIndex = 54;
            this.txtGeciciAraToplam.Text = "0";
            this.txtGeciciAraToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnEvrakKapat
            // 
            this.btnEvrakKapat.BackColor = System.Drawing.Color.Tomato;
            this.btnEvrakKapat.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnEvrakKapat.Location = new System.Drawing.Point(169, 140);
            this.btnEvrakKapat.Name = "btnEvrakKapat";
            this.btnEvrakKapat.Size = new System.Drawing.Size(51, 19);
            this.btnEvrakKapat.TabIndex = 59;
            this.btnEvrakKapat.Text = "KAPAT";
            this.btnEvrakKapat.Click += new System.EventHandler(this.btnEvrakKapat_Click);
            // 
            // txtSiparisAltiiskontoToplam
            // 
            this.txtSiparisAltiiskontoToplam.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtSiparisAltiiskontoToplam.Location = new System.Drawing.Point(147, 60);
            this.txtSiparisAltiiskontoToplam.Name = "txtSiparisAltiiskontoToplam";
            this.txtSiparisAltiiskontoToplam.ReadOnly = true;
            this.txtSiparisAltiiskontoToplam.Size = new System.Drawing.Size(72, 19);
            this.txtSiparisAltiiskontoToplam.TabIndex = 53;
            this.txtSiparisAltiiskontoToplam.Text = "0";
            this.txtSiparisAltiiskontoToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnEvrakSil
            // 
            this.btnEvrakSil.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.btnEvrakSil.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.btnEvrakSil.ForeColor = System.Drawing.Color.Black;
            this.btnEvrakSil.Location = new System.Drawing.Point(2, 140);
            this.btnEvrakSil.Name = "btnEvrakSil";
            this.btnEvrakSil.Size = new System.Drawing.Size(39, 19);
            this.btnEvrakSil.TabIndex = 58;
            this.btnEvrakSil.Text = "SİL";
            this.btnEvrakSil.Click += new System.EventHandler(this.btnEvrakSil_Click);
            // 
            // txtGenelToplam
            // 
            this.txtGenelToplam.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtGenelToplam.Location = new System.Drawing.Point(147, 120);
            this.txtGenelToplam.Name = "txtGenelToplam";
            this.txtGenelToplam.ReadOnly = true;
            this.txtGenelToplam.Size = new System.Drawing.Size(72, 19);
            this.txtGenelToplam.TabIndex = 52;
            this.txtGenelToplam.Text = "0";
            this.txtGenelToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnEvrakYazdir
            // 
            this.btnEvrakYazdir.BackColor = System.Drawing.Color.SandyBrown;
            this.btnEvrakYazdir.Enabled = false;
            this.btnEvrakYazdir.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnEvrakYazdir.Location = new System.Drawing.Point(92, 180);
            this.btnEvrakYazdir.Name = "btnEvrakYazdir";
            this.btnEvrakYazdir.Size = new System.Drawing.Size(127, 19);
            this.btnEvrakYazdir.TabIndex = 57;
            this.btnEvrakYazdir.Text = "RESMİ EVRAK YAZDIR";
            this.btnEvrakYazdir.Click += new System.EventHandler(this.btnEvrakYazdir_Click);
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(3, 24);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(132, 14);
            this.label14.Text = "Satır İskonto Toplam:";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(3, 84);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(132, 13);
            this.label16.Text = "Ara Toplam:";
            // 
            // btnEvrakKaydet
            // 
            this.btnEvrakKaydet.BackColor = System.Drawing.Color.OliveDrab;
            this.btnEvrakKaydet.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.btnEvrakKaydet.Location = new System.Drawing.Point(45, 140);
            this.btnEvrakKaydet.Name = "btnEvrakKaydet";
            this.btnEvrakKaydet.Size = new System.Drawing.Size(46, 19);
            this.btnEvrakKaydet.TabIndex = 55;
            this.btnEvrakKaydet.Text = "KAYDET";
            this.btnEvrakKaydet.Click += new System.EventHandler(this.btnEvrakKaydet_Click);
            // 
            // label19
            // 
            this.label19.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label19.Location = new System.Drawing.Point(3, 103);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(132, 14);
            this.label19.Text = "Kdv Toplam:";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label33.Location = new System.Drawing.Point(2, 123);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(132, 14);
            this.label33.Text = "Genel Toplam :";
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label20.Location = new System.Drawing.Point(3, 43);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(132, 14);
            this.label20.Text = "İskontolu Ara Toplam:";
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label32.Location = new System.Drawing.Point(3, 63);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(132, 14);
            this.label32.Text = "Siparis Altı İskonto:";
            // 
            // tabMIskonto
            // 
            this.tabMIskonto.BackColor = System.Drawing.Color.Gold;
            this.tabMIskonto.Controls.Add(this.txtPlsIsk3);
            this.tabMIskonto.Controls.Add(this.txtPlsIsk2);
            this.tabMIskonto.Controls.Add(this.txtPlsIsk1);
            this.tabMIskonto.Controls.Add(this.label51);
            this.tabMIskonto.Controls.Add(this.panel3);
            this.tabMIskonto.Controls.Add(this.label48);
            this.tabMIskonto.Controls.Add(this.label35);
            this.tabMIskonto.Controls.Add(this.label40);
            this.tabMIskonto.Controls.Add(this.label43);
            this.tabMIskonto.Controls.Add(this.label41);
            this.tabMIskonto.Controls.Add(this.label42);
            this.tabMIskonto.Controls.Add(this.label44);
            this.tabMIskonto.Controls.Add(this.btnEvrakIskontoHesapla);
            this.tabMIskonto.Controls.Add(this.label45);
            this.tabMIskonto.Controls.Add(this.label46);
            this.tabMIskonto.Controls.Add(this.label47);
            this.tabMIskonto.Controls.Add(this.txtGenelIskontoToplam);
            this.tabMIskonto.Controls.Add(this.txtEvrakIskontoluGenelToplam);
            this.tabMIskonto.Controls.Add(this.txtEvrakIskontoluKdvToplam);
            this.tabMIskonto.Controls.Add(this.txtEvrakIskontoluAraToplam);
            this.tabMIskonto.Controls.Add(this.txtGenelIskonto3);
            this.tabMIskonto.Controls.Add(this.txtGenelIskonto2);
            this.tabMIskonto.Controls.Add(this.txtGenelIskonto1);
            this.tabMIskonto.Controls.Add(this.txtGenelIskontoYuzde3);
            this.tabMIskonto.Controls.Add(this.txtGenelIskontoYuzde2);
            this.tabMIskonto.Controls.Add(this.txtGenelIskontoYuzde1);
            this.tabMIskonto.Location = new System.Drawing.Point(4, 25);
            this.tabMIskonto.Name = "tabMIskonto";
            this.tabMIskonto.Size = new System.Drawing.Size(222, 219);
            this.tabMIskonto.Text = "M.Isk. ";
            // 
            // txtPlsIsk3
            // 
            this.txtPlsIsk3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtPlsIsk3.Location = new System.Drawing.Point(110, 27);
            this.txtPlsIsk3.Name = "txtPlsIsk3";
            this.txtPlsIsk3.Size = new System.Drawing.Size(26, 19);
            this.txtPlsIsk3.TabIndex = 82;
            this.txtPlsIsk3.Text = "0";
            this.txtPlsIsk3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPlsIsk3.Visible = false;
            // 
            // txtPlsIsk2
            // 
            this.txtPlsIsk2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtPlsIsk2.Location = new System.Drawing.Point(80, 27);
            this.txtPlsIsk2.Name = "txtPlsIsk2";
            this.txtPlsIsk2.Size = new System.Drawing.Size(26, 19);
            this.txtPlsIsk2.TabIndex = 81;
            this.txtPlsIsk2.Text = "0";
            this.txtPlsIsk2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtPlsIsk2.Visible = false;
            // 
            // txtPlsIsk1
            // 
            this.txtPlsIsk1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtPlsIsk1.Location = new System.Drawing.Point(48, 27);
            this.txtPlsIsk1.Name = "txtPlsIsk1";
            this.txtPlsIsk1.Size = new System.Drawing.Size(26, 19);
            this.txtPlsIsk1.TabIndex = 80;
            this.txtPlsIsk1.Text = "0";
            this.txtPlsIsk1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label51
            // 
            this.label51.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label51.Location = new System.Drawing.Point(2, 28);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(67, 13);
            this.label51.Text = "Pls. Isk:";
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panel3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.panel3.Controls.Add(this.txtIskontoluGenelToplam);
            this.panel3.Controls.Add(this.label50);
            this.panel3.Controls.Add(this.txtIskontoluAraToplam);
            this.panel3.Controls.Add(this.label49);
            this.panel3.Controls.Add(this.txtIskontoluKdvToplam);
            this.panel3.Controls.Add(this.label15);
            this.panel3.Location = new System.Drawing.Point(0, 49);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(219, 24);
            // 
            // txtIskontoluGenelToplam
            // 
            this.txtIskontoluGenelToplam.BackColor = System.Drawing.Color.White;
            this.txtIskontoluGenelToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtIskontoluGenelToplam.Location = new System.Drawing.Point(166, 3);
            this.txtIskontoluGenelToplam.Name = "txtIskontoluGenelToplam";
            this.txtIskontoluGenelToplam.ReadOnly = true;
            this.txtIskontoluGenelToplam.Size = new System.Drawing.Size(46, 19);
            this.txtIskontoluGenelToplam.TabIndex = 66;
            this.txtIskontoluGenelToplam.Text = "0.00";
            this.txtIskontoluGenelToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label50
            // 
            this.label50.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label50.Location = new System.Drawing.Point(145, 6);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(19, 13);
            this.label50.Text = "G :";
            // 
            // txtIskontoluAraToplam
            // 
            this.txtIskontoluAraToplam.BackColor = System.Drawing.Color.White;
            this.txtIskontoluAraToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtIskontoluAraToplam.Location = new System.Drawing.Point(18, 3);
            this.txtIskontoluAraToplam.Name = "txtIskontoluAraToplam";
            this.txtIskontoluAraToplam.ReadOnly = true;
            this.txtIskontoluAraToplam.Size = new System.Drawing.Size(52, 19);
            this.txtIskontoluAraToplam.TabIndex = 18;
            this.txtIskontoluAraToplam.Text = "0.00";
            this.txtIskontoluAraToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label49
            // 
            this.label49.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label49.Location = new System.Drawing.Point(71, 6);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(18, 13);
            this.label49.Text = "K :";
            // 
            // txtIskontoluKdvToplam
            // 
            this.txtIskontoluKdvToplam.BackColor = System.Drawing.Color.White;
            this.txtIskontoluKdvToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtIskontoluKdvToplam.Location = new System.Drawing.Point(91, 3);
            this.txtIskontoluKdvToplam.Name = "txtIskontoluKdvToplam";
            this.txtIskontoluKdvToplam.ReadOnly = true;
            this.txtIskontoluKdvToplam.Size = new System.Drawing.Size(53, 19);
            this.txtIskontoluKdvToplam.TabIndex = 65;
            this.txtIskontoluKdvToplam.Text = "0.00";
            this.txtIskontoluKdvToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label15.Location = new System.Drawing.Point(1, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(18, 13);
            this.label15.Text = "A :";
            // 
            // label48
            // 
            this.label48.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label48.Location = new System.Drawing.Point(4, 139);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(132, 13);
            this.label48.Text = "Evrak İskonto Toplam";
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label35.Location = new System.Drawing.Point(4, 201);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(132, 13);
            this.label35.Text = "Evrak Genel Toplam:";
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label40.Location = new System.Drawing.Point(4, 181);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(132, 13);
            this.label40.Text = "Evrak Kdv Toplam:";
            // 
            // label43
            // 
            this.label43.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label43.Location = new System.Drawing.Point(4, 161);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(132, 13);
            this.label43.Text = "Evrak Ara Toplam:";
            // 
            // label41
            // 
            this.label41.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label41.Location = new System.Drawing.Point(4, 119);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(132, 13);
            this.label41.Text = "Evrak İskonto 3 Toplam:";
            // 
            // label42
            // 
            this.label42.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label42.Location = new System.Drawing.Point(4, 99);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(132, 13);
            this.label42.Text = "Evrak İskonto 2 Toplam:";
            // 
            // label44
            // 
            this.label44.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label44.Location = new System.Drawing.Point(4, 79);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(132, 13);
            this.label44.Text = "Evrak İskonto 1 Toplam:";
            // 
            // btnEvrakIskontoHesapla
            // 
            this.btnEvrakIskontoHesapla.Location = new System.Drawing.Point(142, 26);
            this.btnEvrakIskontoHesapla.Name = "btnEvrakIskontoHesapla";
            this.btnEvrakIskontoHesapla.Size = new System.Drawing.Size(76, 20);
            this.btnEvrakIskontoHesapla.TabIndex = 67;
            this.btnEvrakIskontoHesapla.Text = "Hesapla";
            this.btnEvrakIskontoHesapla.Click += new System.EventHandler(this.btnEvrakIskontoHesapla_Click);
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label45.Location = new System.Drawing.Point(154, 6);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(43, 13);
            this.label45.Text = "Isk3 :%";
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label46.Location = new System.Drawing.Point(80, 6);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(43, 13);
            this.label46.Text = "Isk2 :%";
            // 
            // label47
            // 
            this.label47.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label47.Location = new System.Drawing.Point(4, 6);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(43, 13);
            this.label47.Text = "Isk1 :%";
            // 
            // txtGenelIskontoToplam
            // 
            this.txtGenelIskontoToplam.BackColor = System.Drawing.Color.White;
            this.txtGenelIskontoToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskontoToplam.Location = new System.Drawing.Point(141, 135);
            this.txtGenelIskontoToplam.Name = "txtGenelIskontoToplam";
            this.txtGenelIskontoToplam.ReadOnly = true;
            this.txtGenelIskontoToplam.Size = new System.Drawing.Size(72, 19);
            this.txtGenelIskontoToplam.TabIndex = 77;
            this.txtGenelIskontoToplam.Text = "0.00";
            this.txtGenelIskontoToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtEvrakIskontoluGenelToplam
            // 
            this.txtEvrakIskontoluGenelToplam.BackColor = System.Drawing.Color.White;
            this.txtEvrakIskontoluGenelToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakIskontoluGenelToplam.Location = new System.Drawing.Point(141, 197);
            this.txtEvrakIskontoluGenelToplam.Name = "txtEvrakIskontoluGenelToplam";
            this.txtEvrakIskontoluGenelToplam.ReadOnly = true;
            this.txtEvrakIskontoluGenelToplam.Size = new System.Drawing.Size(72, 19);
            this.txtEvrakIskontoluGenelToplam.TabIndex = 76;
            this.txtEvrakIskontoluGenelToplam.Text = "0.00";
            this.txtEvrakIskontoluGenelToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtEvrakIskontoluKdvToplam
            // 
            this.txtEvrakIskontoluKdvToplam.BackColor = System.Drawing.Color.White;
            this.txtEvrakIskontoluKdvToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakIskontoluKdvToplam.Location = new System.Drawing.Point(141, 177);
            this.txtEvrakIskontoluKdvToplam.Name = "txtEvrakIskontoluKdvToplam";
            this.txtEvrakIskontoluKdvToplam.ReadOnly = true;
            this.txtEvrakIskontoluKdvToplam.Size = new System.Drawing.Size(72, 19);
            this.txtEvrakIskontoluKdvToplam.TabIndex = 75;
            this.txtEvrakIskontoluKdvToplam.Text = "0.00";
            this.txtEvrakIskontoluKdvToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtEvrakIskontoluAraToplam
            // 
            this.txtEvrakIskontoluAraToplam.BackColor = System.Drawing.Color.White;
            this.txtEvrakIskontoluAraToplam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakIskontoluAraToplam.Location = new System.Drawing.Point(141, 157);
            this.txtEvrakIskontoluAraToplam.Name = "txtEvrakIskontoluAraToplam";
            this.txtEvrakIskontoluAraToplam.ReadOnly = true;
            this.txtEvrakIskontoluAraToplam.Size = new System.Drawing.Size(72, 19);
            this.txtEvrakIskontoluAraToplam.TabIndex = 74;
            this.txtEvrakIskontoluAraToplam.Text = "0.00";
            this.txtEvrakIskontoluAraToplam.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGenelIskonto3
            // 
            this.txtGenelIskonto3.BackColor = System.Drawing.Color.White;
            this.txtGenelIskonto3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskonto3.Location = new System.Drawing.Point(141, 115);
            this.txtGenelIskonto3.Name = "txtGenelIskonto3";
            this.txtGenelIskonto3.ReadOnly = true;
            this.txtGenelIskonto3.Size = new System.Drawing.Size(72, 19);
            this.txtGenelIskonto3.TabIndex = 73;
            this.txtGenelIskonto3.Text = "0.00";
            this.txtGenelIskonto3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGenelIskonto2
            // 
            this.txtGenelIskonto2.BackColor = System.Drawing.Color.White;
            this.txtGenelIskonto2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskonto2.Location = new System.Drawing.Point(141, 95);
            this.txtGenelIskonto2.Name = "txtGenelIskonto2";
            this.txtGenelIskonto2.ReadOnly = true;
            this.txtGenelIskonto2.Size = new System.Drawing.Size(72, 19);
            this.txtGenelIskonto2.TabIndex = 72;
            this.txtGenelIskonto2.Text = "0.00";
            this.txtGenelIskonto2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGenelIskonto1
            // 
            this.txtGenelIskonto1.BackColor = System.Drawing.Color.White;
            this.txtGenelIskonto1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskonto1.Location = new System.Drawing.Point(141, 75);
            this.txtGenelIskonto1.Name = "txtGenelIskonto1";
            this.txtGenelIskonto1.ReadOnly = true;
            this.txtGenelIskonto1.Size = new System.Drawing.Size(72, 19);
            this.txtGenelIskonto1.TabIndex = 70;
            this.txtGenelIskonto1.Text = "0.00";
            this.txtGenelIskonto1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGenelIskontoYuzde3
            // 
            this.txtGenelIskontoYuzde3.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskontoYuzde3.Location = new System.Drawing.Point(198, 3);
            this.txtGenelIskontoYuzde3.Name = "txtGenelIskontoYuzde3";
            this.txtGenelIskontoYuzde3.Size = new System.Drawing.Size(26, 19);
            this.txtGenelIskontoYuzde3.TabIndex = 66;
            this.txtGenelIskontoYuzde3.Text = "0";
            this.txtGenelIskontoYuzde3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGenelIskontoYuzde2
            // 
            this.txtGenelIskontoYuzde2.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskontoYuzde2.Location = new System.Drawing.Point(124, 3);
            this.txtGenelIskontoYuzde2.Name = "txtGenelIskontoYuzde2";
            this.txtGenelIskontoYuzde2.Size = new System.Drawing.Size(26, 19);
            this.txtGenelIskontoYuzde2.TabIndex = 65;
            this.txtGenelIskontoYuzde2.Text = "0";
            this.txtGenelIskontoYuzde2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtGenelIskontoYuzde1
            // 
            this.txtGenelIskontoYuzde1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtGenelIskontoYuzde1.Location = new System.Drawing.Point(48, 3);
            this.txtGenelIskontoYuzde1.Name = "txtGenelIskontoYuzde1";
            this.txtGenelIskontoYuzde1.Size = new System.Drawing.Size(26, 19);
            this.txtGenelIskontoYuzde1.TabIndex = 64;
            this.txtGenelIskontoYuzde1.Text = "0";
            this.txtGenelIskontoYuzde1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // frmSiparisYeni
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.ControlBox = false;
            this.Controls.Add(this.tcAna);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSiparisYeni";
            this.Text = "Sipariş";
            this.Load += new System.EventHandler(this.frmSiparisYeni_Load);
            this.Closed += new System.EventHandler(this.frmSiparisYeni_Closed);
            this.Activated += new System.EventHandler(this.frmSiparisYeni_Activated);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmSiparisYeni_Closing);
            this.tcAna.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tcUrun.ResumeLayout(false);
            this.tabPageUrunEkle.ResumeLayout(false);
            this.tabPageSepet.ResumeLayout(false);
            this.tabPageKmp.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tcToplam.ResumeLayout(false);
            this.tabToplam.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.tabMIskonto.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

#pragma warning restore 1591
