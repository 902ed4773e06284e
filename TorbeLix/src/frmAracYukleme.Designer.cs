namespace TorbeLix
{
    partial class frmAracYukleme
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnEtiketiniYaz = new System.Windows.Forms.Button();
            this.chkDurumBilgisi = new System.Windows.Forms.CheckBox();
            this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
            this.btnSecileniYukle = new System.Windows.Forms.Button();
            this.lvListe = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.btnListe = new System.Windows.Forms.Button();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.Baslangic = new System.Windows.Forms.TabPage();
            this.Kontrol = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.txtDepodanTeslimAlan = new System.Windows.Forms.TextBox();
            this.cmbTeslimTuru = new System.Windows.Forms.ComboBox();
            this.lblUnvan = new System.Windows.Forms.Label();
            this.btnYuklemeTamam = new System.Windows.Forms.Button();
            this.btnTemizle = new System.Windows.Forms.Button();
            this.txtKoliSayisi = new intTextBox();
            this.lvListeKontrol = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabTeslimat = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.txtUydu = new System.Windows.Forms.TextBox();
            this.txtStatus = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBoylam = new System.Windows.Forms.TextBox();
            this.txtEnlem = new System.Windows.Forms.TextBox();
            this.btnSiparisiTeslimEt = new System.Windows.Forms.Button();
            this.txtAciklama = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtTeslimAlan = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tabEtiket = new System.Windows.Forms.TabPage();
            this.btnKapat = new System.Windows.Forms.Button();
            this.lblFaturaNumarasi = new System.Windows.Forms.Label();
            this.lblAdres = new System.Windows.Forms.Label();
            this.txtEtiketSayisi = new intTextBox();
            this.btnEtiketYazdir = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.klavye = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.timer1 = new System.Windows.Forms.Timer();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.Baslangic.SuspendLayout();
            this.Kontrol.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabTeslimat.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tabEtiket.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.GhostWhite;
            this.panel1.Controls.Add(this.btnEtiketiniYaz);
            this.panel1.Controls.Add(this.chkDurumBilgisi);
            this.panel1.Controls.Add(this.chkBaglantiDurumu);
            this.panel1.Controls.Add(this.btnSecileniYukle);
            this.panel1.Controls.Add(this.lvListe);
            this.panel1.Controls.Add(this.btnListe);
            this.panel1.Controls.Add(this.dateTimePicker2);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Location = new System.Drawing.Point(-1, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(228, 239);
            // 
            // btnEtiketiniYaz
            // 
            this.btnEtiketiniYaz.Location = new System.Drawing.Point(118, 49);
            this.btnEtiketiniYaz.Name = "btnEtiketiniYaz";
            this.btnEtiketiniYaz.Size = new System.Drawing.Size(105, 20);
            this.btnEtiketiniYaz.TabIndex = 11;
            this.btnEtiketiniYaz.Text = "Etiketini Yaz";
            this.btnEtiketiniYaz.Click += new System.EventHandler(this.btnEtiketiniYaz_Click);
            // 
            // chkDurumBilgisi
            // 
            this.chkDurumBilgisi.Location = new System.Drawing.Point(103, 29);
            this.chkDurumBilgisi.Name = "chkDurumBilgisi";
            this.chkDurumBilgisi.Size = new System.Drawing.Size(121, 20);
            this.chkDurumBilgisi.TabIndex = 10;
            this.chkDurumBilgisi.Text = "...........";
            // 
            // chkBaglantiDurumu
            // 
            this.chkBaglantiDurumu.Location = new System.Drawing.Point(5, 29);
            this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            this.chkBaglantiDurumu.Size = new System.Drawing.Size(103, 20);
            this.chkBaglantiDurumu.TabIndex = 9;
            this.chkBaglantiDurumu.Text = "Dış Bağlantı";
            this.chkBaglantiDurumu.CheckStateChanged += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
            this.chkBaglantiDurumu.Validated += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
            // 
            // btnSecileniYukle
            // 
            this.btnSecileniYukle.Location = new System.Drawing.Point(3, 49);
            this.btnSecileniYukle.Name = "btnSecileniYukle";
            this.btnSecileniYukle.Size = new System.Drawing.Size(105, 20);
            this.btnSecileniYukle.TabIndex = 4;
            this.btnSecileniYukle.Text = "Seçileni Yükle";
            this.btnSecileniYukle.Click += new System.EventHandler(this.btnSecileniYukle_Click);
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
            this.lvListe.Columns.Add(this.columnHeader8);
            this.lvListe.Columns.Add(this.columnHeader12);
            this.lvListe.Columns.Add(this.columnHeader13);
            this.lvListe.FullRowSelect = true;
            this.lvListe.Location = new System.Drawing.Point(2, 75);
            this.lvListe.Name = "lvListe";
            this.lvListe.Size = new System.Drawing.Size(221, 157);
            this.lvListe.TabIndex = 3;
            this.lvListe.View = System.Windows.Forms.View.Details;
            this.lvListe.SelectedIndexChanged += new System.EventHandler(this.lvListe_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "MUSTERIKODU";
            this.columnHeader2.Width = 35;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "UNVAN";
            this.columnHeader3.Width = 150;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "KOLI";
            this.columnHeader4.Width = 60;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "S.SERI";
            this.columnHeader5.Width = 60;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "S.SIRA";
            this.columnHeader6.Width = 60;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "F.SERI";
            this.columnHeader7.Width = 60;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "F.SIRA";
            this.columnHeader8.Width = 60;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "ADR.NO";
            this.columnHeader12.Width = 60;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "ADR.KODU";
            this.columnHeader13.Width = 60;
            // 
            // btnListe
            // 
            this.btnListe.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnListe.Location = new System.Drawing.Point(182, 6);
            this.btnListe.Name = "btnListe";
            this.btnListe.Size = new System.Drawing.Size(42, 20);
            this.btnListe.TabIndex = 2;
            this.btnListe.Text = "Liste";
            this.btnListe.Click += new System.EventHandler(this.btnListe_Click);
            // 
            // dateTimePicker2
            // 
            this.dateTimePicker2.CalendarFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(95, 4);
            this.dateTimePicker2.Name = "dateTimePicker2";
            this.dateTimePicker2.Size = new System.Drawing.Size(82, 24);
            this.dateTimePicker2.TabIndex = 1;
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.CalendarFont = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(3, 4);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(87, 24);
            this.dateTimePicker1.TabIndex = 0;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.Baslangic);
            this.tabControl1.Controls.Add(this.Kontrol);
            this.tabControl1.Controls.Add(this.tabTeslimat);
            this.tabControl1.Controls.Add(this.tabEtiket);
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(238, 267);
            this.tabControl1.TabIndex = 1;
            // 
            // Baslangic
            // 
            this.Baslangic.Controls.Add(this.panel1);
            this.Baslangic.Location = new System.Drawing.Point(4, 25);
            this.Baslangic.Name = "Baslangic";
            this.Baslangic.Size = new System.Drawing.Size(230, 238);
            this.Baslangic.Text = "Liste";
            // 
            // Kontrol
            // 
            this.Kontrol.Controls.Add(this.panel2);
            this.Kontrol.Location = new System.Drawing.Point(4, 25);
            this.Kontrol.Name = "Kontrol";
            this.Kontrol.Size = new System.Drawing.Size(230, 238);
            this.Kontrol.Text = "Kontrol";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.FromArgb(192, 224, 255);
            this.panel2.Controls.Add(this.txtDepodanTeslimAlan);
            this.panel2.Controls.Add(this.cmbTeslimTuru);
            this.panel2.Controls.Add(this.lblUnvan);
            this.panel2.Controls.Add(this.btnYuklemeTamam);
            this.panel2.Controls.Add(this.btnTemizle);
            this.panel2.Controls.Add(this.txtKoliSayisi);
            this.panel2.Controls.Add(this.lvListeKontrol);
            this.panel2.Controls.Add(this.txtBarkod);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.label10);
            this.panel2.Location = new System.Drawing.Point(-1, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(231, 242);
            // 
            // txtDepodanTeslimAlan
            // 
            this.txtDepodanTeslimAlan.Location = new System.Drawing.Point(55, 74);
            this.txtDepodanTeslimAlan.Name = "txtDepodanTeslimAlan";
            this.txtDepodanTeslimAlan.Size = new System.Drawing.Size(173, 23);
            this.txtDepodanTeslimAlan.TabIndex = 13;
            // 
            // cmbTeslimTuru
            // 
            this.cmbTeslimTuru.Items.Add("SEVKIYAT");
            this.cmbTeslimTuru.Items.Add("DEPO");
            this.cmbTeslimTuru.Items.Add("KARGO");
            this.cmbTeslimTuru.Items.Add("MONTAJ");
            this.cmbTeslimTuru.Items.Add("PLASIYER");
            this.cmbTeslimTuru.Items.Add("");
            this.cmbTeslimTuru.Location = new System.Drawing.Point(5, 28);
            this.cmbTeslimTuru.Name = "cmbTeslimTuru";
            this.cmbTeslimTuru.Size = new System.Drawing.Size(114, 23);
            this.cmbTeslimTuru.TabIndex = 9;
            // 
            // lblUnvan
            // 
            this.lblUnvan.Font = new System.Drawing.Font("Tahoma", 14F, System.Drawing.FontStyle.Bold);
            this.lblUnvan.Location = new System.Drawing.Point(5, 51);
            this.lblUnvan.Name = "lblUnvan";
            this.lblUnvan.Size = new System.Drawing.Size(223, 20);
            this.lblUnvan.Text = "...................................";
            // 
            // btnYuklemeTamam
            // 
            this.btnYuklemeTamam.Location = new System.Drawing.Point(3, 214);
            this.btnYuklemeTamam.Name = "btnYuklemeTamam";
            this.btnYuklemeTamam.Size = new System.Drawing.Size(225, 20);
            this.btnYuklemeTamam.TabIndex = 6;
            this.btnYuklemeTamam.Text = "Yukleme Tamamlandı";
            this.btnYuklemeTamam.Visible = false;
            this.btnYuklemeTamam.Click += new System.EventHandler(this.btnYukelemTamam_Click);
            // 
            // btnTemizle
            // 
            this.btnTemizle.Location = new System.Drawing.Point(125, 29);
            this.btnTemizle.Name = "btnTemizle";
            this.btnTemizle.Size = new System.Drawing.Size(103, 20);
            this.btnTemizle.TabIndex = 5;
            this.btnTemizle.Text = "Temizle";
            this.btnTemizle.Click += new System.EventHandler(this.button1_Click);
            // 
            // txtKoliSayisi
            // 
            this.txtKoliSayisi.Location = new System.Drawing.Point(55, 4);
            this.txtKoliSayisi.Name = "txtKoliSayisi";
            this.txtKoliSayisi.ReadOnly = true;
            this.txtKoliSayisi.Size = new System.Drawing.Size(25, 20);
            this.txtKoliSayisi.TabIndex = 4;
            // 
            // lvListeKontrol
            // 
            this.lvListeKontrol.Columns.Add(this.columnHeader9);
            this.lvListeKontrol.Columns.Add(this.columnHeader10);
            this.lvListeKontrol.Columns.Add(this.columnHeader11);
            this.lvListeKontrol.Location = new System.Drawing.Point(1, 103);
            this.lvListeKontrol.Name = "lvListeKontrol";
            this.lvListeKontrol.Size = new System.Drawing.Size(228, 105);
            this.lvListeKontrol.TabIndex = 2;
            this.lvListeKontrol.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "ID";
            this.columnHeader9.Width = 0;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "FISNO";
            this.columnHeader10.Width = 100;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "SIRA";
            this.columnHeader11.Width = 110;
            // 
            // txtBarkod
            // 
            this.txtBarkod.Location = new System.Drawing.Point(125, 4);
            this.txtBarkod.Name = "txtBarkod";
            this.txtBarkod.Size = new System.Drawing.Size(103, 23);
            this.txtBarkod.TabIndex = 1;
            this.txtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarkod_KeyDown);
            this.txtBarkod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarkod_KeyPress);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(79, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 20);
            this.label1.Text = "Barkod";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(0, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(100, 20);
            this.label2.Text = "Yuk.Koli:";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(5, 75);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(100, 20);
            this.label10.Text = "T.Alan:";
            // 
            // tabTeslimat
            // 
            this.tabTeslimat.Controls.Add(this.panel3);
            this.tabTeslimat.Location = new System.Drawing.Point(4, 25);
            this.tabTeslimat.Name = "tabTeslimat";
            this.tabTeslimat.Size = new System.Drawing.Size(230, 238);
            this.tabTeslimat.Text = "Teslimat";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.LightYellow;
            this.panel3.Controls.Add(this.label7);
            this.panel3.Controls.Add(this.txtUydu);
            this.panel3.Controls.Add(this.txtStatus);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.txtBoylam);
            this.panel3.Controls.Add(this.txtEnlem);
            this.panel3.Controls.Add(this.btnSiparisiTeslimEt);
            this.panel3.Controls.Add(this.txtAciklama);
            this.panel3.Controls.Add(this.label4);
            this.panel3.Controls.Add(this.txtTeslimAlan);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Controls.Add(this.label5);
            this.panel3.Location = new System.Drawing.Point(2, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(228, 235);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(5, 159);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 12);
            this.label7.Text = "Bulunan Uydu";
            // 
            // txtUydu
            // 
            this.txtUydu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtUydu.Location = new System.Drawing.Point(76, 155);
            this.txtUydu.Name = "txtUydu";
            this.txtUydu.ReadOnly = true;
            this.txtUydu.Size = new System.Drawing.Size(148, 19);
            this.txtUydu.TabIndex = 32;
            this.txtUydu.Text = "0";
            // 
            // txtStatus
            // 
            this.txtStatus.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtStatus.Location = new System.Drawing.Point(5, 176);
            this.txtStatus.Multiline = true;
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.ReadOnly = true;
            this.txtStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtStatus.Size = new System.Drawing.Size(219, 56);
            this.txtStatus.TabIndex = 27;
            this.txtStatus.Text = "Uydu Bilgileri Alınıyor...........";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(5, 136);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(65, 13);
            this.label6.Text = "Boylam";
            // 
            // txtBoylam
            // 
            this.txtBoylam.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtBoylam.Location = new System.Drawing.Point(76, 134);
            this.txtBoylam.Name = "txtBoylam";
            this.txtBoylam.ReadOnly = true;
            this.txtBoylam.Size = new System.Drawing.Size(148, 19);
            this.txtBoylam.TabIndex = 22;
            this.txtBoylam.Text = "00.0000";
            // 
            // txtEnlem
            // 
            this.txtEnlem.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtEnlem.Location = new System.Drawing.Point(76, 113);
            this.txtEnlem.Name = "txtEnlem";
            this.txtEnlem.ReadOnly = true;
            this.txtEnlem.Size = new System.Drawing.Size(148, 19);
            this.txtEnlem.TabIndex = 21;
            this.txtEnlem.Text = "00.0000";
            // 
            // btnSiparisiTeslimEt
            // 
            this.btnSiparisiTeslimEt.Location = new System.Drawing.Point(5, 89);
            this.btnSiparisiTeslimEt.Name = "btnSiparisiTeslimEt";
            this.btnSiparisiTeslimEt.Size = new System.Drawing.Size(219, 20);
            this.btnSiparisiTeslimEt.TabIndex = 18;
            this.btnSiparisiTeslimEt.Text = "Siparişi Teslim Et";
            this.btnSiparisiTeslimEt.Click += new System.EventHandler(this.btnSiparisiTeslimEt_Click);
            // 
            // txtAciklama
            // 
            this.txtAciklama.Location = new System.Drawing.Point(76, 3);
            this.txtAciklama.Multiline = true;
            this.txtAciklama.Name = "txtAciklama";
            this.txtAciklama.Size = new System.Drawing.Size(149, 53);
            this.txtAciklama.TabIndex = 15;
            this.txtAciklama.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtAciklama.LostFocus += new System.EventHandler(this.klavyeKapat);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(-2, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(77, 20);
            this.label4.Text = "Açıklama:";
            // 
            // txtTeslimAlan
            // 
            this.txtTeslimAlan.Location = new System.Drawing.Point(76, 62);
            this.txtTeslimAlan.Name = "txtTeslimAlan";
            this.txtTeslimAlan.Size = new System.Drawing.Size(149, 23);
            this.txtTeslimAlan.TabIndex = 14;
            this.txtTeslimAlan.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtTeslimAlan.LostFocus += new System.EventHandler(this.klavyeKapat);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(1, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 20);
            this.label3.Text = "Teslim Alan:";
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(5, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.Text = "Enlem";
            // 
            // tabEtiket
            // 
            this.tabEtiket.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
            this.tabEtiket.Controls.Add(this.btnKapat);
            this.tabEtiket.Controls.Add(this.lblFaturaNumarasi);
            this.tabEtiket.Controls.Add(this.lblAdres);
            this.tabEtiket.Controls.Add(this.txtEtiketSayisi);
            this.tabEtiket.Controls.Add(this.btnEtiketYazdir);
            this.tabEtiket.Controls.Add(this.label8);
            this.tabEtiket.Controls.Add(this.label9);
            this.tabEtiket.Location = new System.Drawing.Point(4, 25);
            this.tabEtiket.Name = "tabEtiket";
            this.tabEtiket.Size = new System.Drawing.Size(230, 238);
            this.tabEtiket.Text = "Etiket";
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(185, 215);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(42, 20);
            this.btnKapat.TabIndex = 31;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // lblFaturaNumarasi
            // 
            this.lblFaturaNumarasi.Location = new System.Drawing.Point(6, 128);
            this.lblFaturaNumarasi.Name = "lblFaturaNumarasi";
            this.lblFaturaNumarasi.Size = new System.Drawing.Size(221, 20);
            this.lblFaturaNumarasi.Text = "...................................";
            // 
            // lblAdres
            // 
            this.lblAdres.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            this.lblAdres.Location = new System.Drawing.Point(52, 1);
            this.lblAdres.Name = "lblAdres";
            this.lblAdres.Size = new System.Drawing.Size(175, 69);
            this.lblAdres.Text = "................................................";
            // 
            // txtEtiketSayisi
            // 
            this.txtEtiketSayisi.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.txtEtiketSayisi.Location = new System.Drawing.Point(110, 70);
            this.txtEtiketSayisi.Name = "txtEtiketSayisi";
            this.txtEtiketSayisi.Size = new System.Drawing.Size(39, 40);
            this.txtEtiketSayisi.TabIndex = 26;
            this.txtEtiketSayisi.Text = "1";
            this.txtEtiketSayisi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnEtiketYazdir
            // 
            this.btnEtiketYazdir.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.btnEtiketYazdir.Location = new System.Drawing.Point(3, 151);
            this.btnEtiketYazdir.Name = "btnEtiketYazdir";
            this.btnEtiketYazdir.Size = new System.Drawing.Size(224, 49);
            this.btnEtiketYazdir.TabIndex = 28;
            this.btnEtiketYazdir.Text = "Sevkiyat Etiketi Yazdır";
            this.btnEtiketYazdir.Click += new System.EventHandler(this.btnEtiketYazdir_Click);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(3, 70);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(87, 56);
            this.label8.Text = "Yadıracağınız Etiket Sayısı : ";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(0, 2);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(52, 38);
            this.label9.Text = "Adres:";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // frmAracYukleme
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 270);
            this.Controls.Add(this.tabControl1);
            this.Name = "frmAracYukleme";
            this.Text = "ARAC YUKLEME";
            this.Load += new System.EventHandler(this.frmAracYukleme_Load);
            this.Closed += new System.EventHandler(this.frmAracYukleme_Closed);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.Baslangic.ResumeLayout(false);
            this.Kontrol.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabTeslimat.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.tabEtiket.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSecileniYukle;
        private System.Windows.Forms.ListView lvListe;
        private System.Windows.Forms.Button btnListe;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage Baslangic;
        private System.Windows.Forms.TabPage Kontrol;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView lvListeKontrol;
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private intTextBox txtKoliSayisi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button btnTemizle;
        private System.Windows.Forms.Button btnYuklemeTamam;
        private System.Windows.Forms.Label lblUnvan;
        private System.Windows.Forms.CheckBox chkBaglantiDurumu;
        private System.Windows.Forms.TabPage tabTeslimat;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSiparisiTeslimEt;
        private System.Windows.Forms.TextBox txtAciklama;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtTeslimAlan;
        private System.Windows.Forms.Label label3;
        private Microsoft.WindowsCE.Forms.InputPanel klavye;
        private System.Windows.Forms.TextBox txtBoylam;
        private System.Windows.Forms.TextBox txtEnlem;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtStatus;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtUydu;
        private System.Windows.Forms.CheckBox chkDurumBilgisi;
        private System.Windows.Forms.TabPage tabEtiket;
        private intTextBox txtEtiketSayisi;
        private System.Windows.Forms.Button btnEtiketYazdir;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnEtiketiniYaz;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Label lblAdres;
        private System.Windows.Forms.Label lblFaturaNumarasi;
        private System.Windows.Forms.ComboBox cmbTeslimTuru;
        private System.Windows.Forms.TextBox txtDepodanTeslimAlan;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Button btnKapat;
    }
}
