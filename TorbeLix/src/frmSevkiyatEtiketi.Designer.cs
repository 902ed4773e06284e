namespace TorbeLix
{
    partial class frmSevkiyatEtiketi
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSevkiyatEtiketi));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlEtiketBas = new System.Windows.Forms.Panel();
            this.chkFaturaIrsaliye = new System.Windows.Forms.CheckBox();
            this.btnDogrula = new System.Windows.Forms.Button();
            this.txtEvrakSira = new intTextBox();
            this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbAdresler = new System.Windows.Forms.ComboBox();
            this.txtEtiketSayisi = new intTextBox();
            this.btnEtiketYazdir = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.btnListele = new System.Windows.Forms.Button();
            this.chkUnvan = new System.Windows.Forms.CheckBox();
            this.txtUnvan = new System.Windows.Forms.TextBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.lvListe = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.pnlEtiketBas.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Ivory;
            this.panel1.Controls.Add(this.pnlEtiketBas);
            this.panel1.Controls.Add(this.btnListele);
            this.panel1.Controls.Add(this.chkUnvan);
            this.panel1.Controls.Add(this.txtUnvan);
            this.panel1.Controls.Add(this.pictureBox2);
            this.panel1.Controls.Add(this.lvListe);
            this.panel1.Location = new System.Drawing.Point(1, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(235, 272);
            // 
            // pnlEtiketBas
            // 
            this.pnlEtiketBas.BackColor = System.Drawing.Color.Cornsilk;
            this.pnlEtiketBas.Controls.Add(this.chkFaturaIrsaliye);
            this.pnlEtiketBas.Controls.Add(this.btnDogrula);
            this.pnlEtiketBas.Controls.Add(this.txtEvrakSira);
            this.pnlEtiketBas.Controls.Add(this.chkBaglantiDurumu);
            this.pnlEtiketBas.Controls.Add(this.txtEvrakSeri);
            this.pnlEtiketBas.Controls.Add(this.label1);
            this.pnlEtiketBas.Controls.Add(this.cmbAdresler);
            this.pnlEtiketBas.Controls.Add(this.txtEtiketSayisi);
            this.pnlEtiketBas.Controls.Add(this.btnEtiketYazdir);
            this.pnlEtiketBas.Controls.Add(this.label8);
            this.pnlEtiketBas.Controls.Add(this.label9);
            this.pnlEtiketBas.Location = new System.Drawing.Point(1, 117);
            this.pnlEtiketBas.Name = "pnlEtiketBas";
            this.pnlEtiketBas.Size = new System.Drawing.Size(232, 152);
            // 
            // chkFaturaIrsaliye
            // 
            this.chkFaturaIrsaliye.Location = new System.Drawing.Point(0, 28);
            this.chkFaturaIrsaliye.Name = "chkFaturaIrsaliye";
            this.chkFaturaIrsaliye.Size = new System.Drawing.Size(100, 20);
            this.chkFaturaIrsaliye.TabIndex = 29;
            this.chkFaturaIrsaliye.Text = "Fatura";
            // 
            // btnDogrula
            // 
            this.btnDogrula.Location = new System.Drawing.Point(118, 29);
            this.btnDogrula.Name = "btnDogrula";
            this.btnDogrula.Size = new System.Drawing.Size(109, 20);
            this.btnDogrula.TabIndex = 28;
            this.btnDogrula.Text = "Dogrula";
            this.btnDogrula.Click += new System.EventHandler(this.btnDogrula_Click);
            // 
            // txtEvrakSira
            // 
            this.txtEvrakSira.Location = new System.Drawing.Point(118, 6);
            this.txtEvrakSira.Name = "txtEvrakSira";
            this.txtEvrakSira.Size = new System.Drawing.Size(109, 18);
            this.txtEvrakSira.TabIndex = 27;
            this.txtEvrakSira.Text = "1";
            this.txtEvrakSira.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // chkBaglantiDurumu
            // 
            this.chkBaglantiDurumu.Location = new System.Drawing.Point(1, 129);
            this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            this.chkBaglantiDurumu.Size = new System.Drawing.Size(226, 20);
            this.chkBaglantiDurumu.TabIndex = 26;
            this.chkBaglantiDurumu.Text = "Bağlantı Durumu";
            this.chkBaglantiDurumu.CheckStateChanged += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
            // 
            // txtEvrakSeri
            // 
            this.txtEvrakSeri.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSeri.Location = new System.Drawing.Point(83, 6);
            this.txtEvrakSeri.Name = "txtEvrakSeri";
            this.txtEvrakSeri.Size = new System.Drawing.Size(29, 18);
            this.txtEvrakSeri.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(84, 20);
            this.label1.Text = "Evrak Numarası:";
            // 
            // cmbAdresler
            // 
            this.cmbAdresler.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.cmbAdresler.Location = new System.Drawing.Point(40, 68);
            this.cmbAdresler.Name = "cmbAdresler";
            this.cmbAdresler.Size = new System.Drawing.Size(188, 18);
            this.cmbAdresler.TabIndex = 11;
            // 
            // txtEtiketSayisi
            // 
            this.txtEtiketSayisi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEtiketSayisi.Location = new System.Drawing.Point(73, 94);
            this.txtEtiketSayisi.Name = "txtEtiketSayisi";
            this.txtEtiketSayisi.Size = new System.Drawing.Size(39, 18);
            this.txtEtiketSayisi.TabIndex = 9;
            this.txtEtiketSayisi.Text = "1";
            this.txtEtiketSayisi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnEtiketYazdir
            // 
            this.btnEtiketYazdir.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.btnEtiketYazdir.Location = new System.Drawing.Point(118, 95);
            this.btnEtiketYazdir.Name = "btnEtiketYazdir";
            this.btnEtiketYazdir.Size = new System.Drawing.Size(109, 18);
            this.btnEtiketYazdir.TabIndex = 21;
            this.btnEtiketYazdir.Text = "Sevkiyat Etiketi Yazdır";
            this.btnEtiketYazdir.Click += new System.EventHandler(this.btnEtiketYazdir_Click);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(8, 98);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(62, 12);
            this.label8.Text = "Etiket Sayısı : ";
            // 
            // label9
            // 
            this.label9.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(8, 70);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(44, 12);
            this.label9.Text = "Adres:";
            // 
            // btnListele
            // 
            this.btnListele.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnListele.Location = new System.Drawing.Point(178, 4);
            this.btnListele.Name = "btnListele";
            this.btnListele.Size = new System.Drawing.Size(54, 18);
            this.btnListele.TabIndex = 14;
            this.btnListele.Text = "Listele";
            this.btnListele.Click += new System.EventHandler(this.btnListele_Click_1);
            // 
            // chkUnvan
            // 
            this.chkUnvan.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkUnvan.Location = new System.Drawing.Point(119, 4);
            this.chkUnvan.Name = "chkUnvan";
            this.chkUnvan.Size = new System.Drawing.Size(55, 16);
            this.chkUnvan.TabIndex = 17;
            this.chkUnvan.Text = "Ünvan";
            // 
            // txtUnvan
            // 
            this.txtUnvan.BackColor = System.Drawing.Color.Yellow;
            this.txtUnvan.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtUnvan.Location = new System.Drawing.Point(23, 3);
            this.txtUnvan.Name = "txtUnvan";
            this.txtUnvan.Size = new System.Drawing.Size(93, 19);
            this.txtUnvan.TabIndex = 16;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(2, 3);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(27, 20);
            // 
            // lvListe
            // 
            this.lvListe.Columns.Add(this.columnHeader1);
            this.lvListe.Columns.Add(this.columnHeader2);
            this.lvListe.Columns.Add(this.columnHeader3);
            this.lvListe.Columns.Add(this.columnHeader4);
            this.lvListe.Columns.Add(this.columnHeader6);
            this.lvListe.Columns.Add(this.columnHeader5);
            this.lvListe.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvListe.FullRowSelect = true;
            this.lvListe.Location = new System.Drawing.Point(2, 26);
            this.lvListe.Name = "lvListe";
            this.lvListe.Size = new System.Drawing.Size(232, 88);
            this.lvListe.TabIndex = 15;
            this.lvListe.View = System.Windows.Forms.View.Details;
            this.lvListe.GotFocus += new System.EventHandler(this.lvListe_GotFocus);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "KODU";
            this.columnHeader2.Width = 25;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "UNVAN";
            this.columnHeader3.Width = 208;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "ADRES";
            this.columnHeader4.Width = 150;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "DOVIZ";
            this.columnHeader6.Width = 60;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "KİLİT";
            this.columnHeader5.Width = 60;
            // 
            // frmSevkiyatEtiketi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.panel1);
            this.Name = "frmSevkiyatEtiketi";
            this.Text = "SEVKİYAT ETİKETİ";
            this.panel1.ResumeLayout(false);
            this.pnlEtiketBas.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnListele;
        private System.Windows.Forms.CheckBox chkUnvan;
        private System.Windows.Forms.TextBox txtUnvan;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ListView lvListe;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Panel pnlEtiketBas;
        private System.Windows.Forms.ComboBox cmbAdresler;
        private intTextBox txtEtiketSayisi;
        private System.Windows.Forms.Button btnEtiketYazdir;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEvrakSeri;
        private System.Windows.Forms.CheckBox chkBaglantiDurumu;
        private intTextBox txtEvrakSira;
        private System.Windows.Forms.CheckBox chkFaturaIrsaliye;
        private System.Windows.Forms.Button btnDogrula;
    }
}
