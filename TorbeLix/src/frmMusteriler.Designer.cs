namespace TorbeLix
{
    partial class frmMusteriler
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.btnListele = new System.Windows.Forms.Button();
            this.txtUnvan = new System.Windows.Forms.TextBox();
            this.lvListe = new System.Windows.Forms.ListView();
            this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderKODU = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUNVAN = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderADRES = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderIL = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderILCE = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVD = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderVN = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDOVIZ = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderKILIT = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEFATURA = new System.Windows.Forms.ColumnHeader();
            this.chkUnvan = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMusteriDovizTipi = new System.Windows.Forms.Label();
            this.lblRisk = new System.Windows.Forms.Label();
            this.lblRiskText = new System.Windows.Forms.Label();
            this.lblBakiye = new System.Windows.Forms.Label();
            this.lblBakiyeText = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnSatisYap = new System.Windows.Forms.Button();
            this.btnSiparisAl = new System.Windows.Forms.Button();
            this.btnIade = new System.Windows.Forms.Button();
            this.btnTahsilat = new System.Windows.Forms.Button();
            this.btnDetay = new System.Windows.Forms.Button();
            this.btnAnaMenu = new System.Windows.Forms.Button();
            this.lblMusteriUnvan = new System.Windows.Forms.Label();
            this.btnEvraklar = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnListele
            // 
            this.btnListele.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnListele.Location = new System.Drawing.Point(172, 0);
            this.btnListele.Name = "btnListele";
            this.btnListele.Size = new System.Drawing.Size(63, 20);
            this.btnListele.TabIndex = 61;
            this.btnListele.Text = "Listele";
            this.btnListele.Click += new System.EventHandler(this.btnListele_Click);
            // 
            // txtUnvan
            // 
            this.txtUnvan.BackColor = System.Drawing.Color.Yellow;
            this.txtUnvan.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtUnvan.Location = new System.Drawing.Point(52, 1);
            this.txtUnvan.Name = "txtUnvan";
            this.txtUnvan.Size = new System.Drawing.Size(100, 19);
            this.txtUnvan.TabIndex = 63;
            // 
            // lvListe
            // 
            this.lvListe.Columns.Add(this.columnHeaderID);
            this.lvListe.Columns.Add(this.columnHeaderKODU);
            this.lvListe.Columns.Add(this.columnHeaderUNVAN);
            this.lvListe.Columns.Add(this.columnHeaderADRES);
            this.lvListe.Columns.Add(this.columnHeaderIL);
            this.lvListe.Columns.Add(this.columnHeaderILCE);
            this.lvListe.Columns.Add(this.columnHeaderVD);
            this.lvListe.Columns.Add(this.columnHeaderVN);
            this.lvListe.Columns.Add(this.columnHeaderDOVIZ);
            this.lvListe.Columns.Add(this.columnHeaderKILIT);
            this.lvListe.Columns.Add(this.columnHeaderEFATURA);
            this.lvListe.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lvListe.FullRowSelect = true;
            this.lvListe.Location = new System.Drawing.Point(0, 24);
            this.lvListe.Name = "lvListe";
            this.lvListe.Size = new System.Drawing.Size(235, 91);
            this.lvListe.TabIndex = 62;
            this.lvListe.View = System.Windows.Forms.View.Details;
            this.lvListe.SelectedIndexChanged += new System.EventHandler(this.lvListe_SelectedIndexChanged_1);
            // 
            // columnHeaderID
            // 
            this.columnHeaderID.Text = "ID";
            this.columnHeaderID.Width = 0;
            // 
            // columnHeaderKODU
            // 
            this.columnHeaderKODU.Text = "KODU";
            this.columnHeaderKODU.Width = 25;
            // 
            // columnHeaderUNVAN
            // 
            this.columnHeaderUNVAN.Text = "UNVAN";
            this.columnHeaderUNVAN.Width = 208;
            // 
            // columnHeaderADRES
            // 
            this.columnHeaderADRES.Text = "ADRES";
            this.columnHeaderADRES.Width = 150;
            // 
            // columnHeaderIL
            // 
            this.columnHeaderIL.Text = "IL";
            this.columnHeaderIL.Width = 60;
            // 
            // columnHeaderILCE
            // 
            this.columnHeaderILCE.Text = "ILCE";
            this.columnHeaderILCE.Width = 60;
            // 
            // columnHeaderVD
            // 
            this.columnHeaderVD.Text = "VD";
            this.columnHeaderVD.Width = 60;
            // 
            // columnHeaderVN
            // 
            this.columnHeaderVN.Text = "VN";
            this.columnHeaderVN.Width = 60;
            // 
            // columnHeaderDOVIZ
            // 
            this.columnHeaderDOVIZ.Text = "DOVIZ";
            this.columnHeaderDOVIZ.Width = 60;
            // 
            // columnHeaderKILIT
            // 
            this.columnHeaderKILIT.Text = "KİLİT";
            this.columnHeaderKILIT.Width = 60;
            // 
            // columnHeaderEFATURA
            // 
            this.columnHeaderEFATURA.Text = "EFatura";
            this.columnHeaderEFATURA.Width = 60;
            // 
            // chkUnvan
            // 
            this.chkUnvan.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.chkUnvan.Location = new System.Drawing.Point(149, 2);
            this.chkUnvan.Name = "chkUnvan";
            this.chkUnvan.Size = new System.Drawing.Size(29, 16);
            this.chkUnvan.TabIndex = 64;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(4, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(42, 20);
            this.label1.Text = "Müşteri :";
            // 
            // lblMusteriDovizTipi
            // 
            this.lblMusteriDovizTipi.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblMusteriDovizTipi.Location = new System.Drawing.Point(197, 4);
            this.lblMusteriDovizTipi.Name = "lblMusteriDovizTipi";
            this.lblMusteriDovizTipi.Size = new System.Drawing.Size(33, 16);
            this.lblMusteriDovizTipi.Text = "EURO";
            // 
            // lblRisk
            // 
            this.lblRisk.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRisk.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblRisk.Location = new System.Drawing.Point(56, 20);
            this.lblRisk.Name = "lblRisk";
            this.lblRisk.Size = new System.Drawing.Size(58, 11);
            this.lblRisk.Text = "0";
            // 
            // lblRiskText
            // 
            this.lblRiskText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblRiskText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblRiskText.Location = new System.Drawing.Point(2, 20);
            this.lblRiskText.Name = "lblRiskText";
            this.lblRiskText.Size = new System.Drawing.Size(82, 11);
            this.lblRiskText.Text = "Risk Sınırı :";
            // 
            // lblBakiye
            // 
            this.lblBakiye.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBakiye.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblBakiye.Location = new System.Drawing.Point(50, 4);
            this.lblBakiye.Name = "lblBakiye";
            this.lblBakiye.Size = new System.Drawing.Size(69, 11);
            this.lblBakiye.Text = "0";
            // 
            // lblBakiyeText
            // 
            this.lblBakiyeText.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblBakiyeText.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.lblBakiyeText.Location = new System.Drawing.Point(2, 4);
            this.lblBakiyeText.Name = "lblBakiyeText";
            this.lblBakiyeText.Size = new System.Drawing.Size(82, 11);
            this.lblBakiyeText.Text = "Bakiye : ";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Yellow;
            this.panel1.Controls.Add(this.lblBakiye);
            this.panel1.Controls.Add(this.lblMusteriDovizTipi);
            this.panel1.Controls.Add(this.lblBakiyeText);
            this.panel1.Controls.Add(this.lblRisk);
            this.panel1.Controls.Add(this.lblRiskText);
            this.panel1.Location = new System.Drawing.Point(2, 142);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(233, 35);
            // 
            // btnSatisYap
            // 
            this.btnSatisYap.Location = new System.Drawing.Point(4, 181);
            this.btnSatisYap.Name = "btnSatisYap";
            this.btnSatisYap.Size = new System.Drawing.Size(112, 20);
            this.btnSatisYap.TabIndex = 77;
            this.btnSatisYap.Text = "SATIŞ YAP";
            this.btnSatisYap.Click += new System.EventHandler(this.btnSatisYap_Click);
            // 
            // btnSiparisAl
            // 
            this.btnSiparisAl.Location = new System.Drawing.Point(122, 181);
            this.btnSiparisAl.Name = "btnSiparisAl";
            this.btnSiparisAl.Size = new System.Drawing.Size(112, 20);
            this.btnSiparisAl.TabIndex = 78;
            this.btnSiparisAl.Text = "SİPARİŞ AL";
            this.btnSiparisAl.Click += new System.EventHandler(this.btnSiparisAl_Click);
            // 
            // btnIade
            // 
            this.btnIade.Location = new System.Drawing.Point(4, 205);
            this.btnIade.Name = "btnIade";
            this.btnIade.Size = new System.Drawing.Size(112, 20);
            this.btnIade.TabIndex = 79;
            this.btnIade.Text = "İADE AL";
            this.btnIade.Click += new System.EventHandler(this.btnIade_Click);
            // 
            // btnTahsilat
            // 
            this.btnTahsilat.Location = new System.Drawing.Point(122, 205);
            this.btnTahsilat.Name = "btnTahsilat";
            this.btnTahsilat.Size = new System.Drawing.Size(112, 20);
            this.btnTahsilat.TabIndex = 80;
            this.btnTahsilat.Text = "TAHSİLAT AL";
            this.btnTahsilat.Click += new System.EventHandler(this.btnTahsilat_Click);
            // 
            // btnDetay
            // 
            this.btnDetay.Location = new System.Drawing.Point(3, 228);
            this.btnDetay.Name = "btnDetay";
            this.btnDetay.Size = new System.Drawing.Size(113, 20);
            this.btnDetay.TabIndex = 81;
            this.btnDetay.Text = "DETAY GÖR";
            this.btnDetay.Click += new System.EventHandler(this.btnDetay_Click);
            // 
            // btnAnaMenu
            // 
            this.btnAnaMenu.Location = new System.Drawing.Point(3, 251);
            this.btnAnaMenu.Name = "btnAnaMenu";
            this.btnAnaMenu.Size = new System.Drawing.Size(231, 20);
            this.btnAnaMenu.TabIndex = 82;
            this.btnAnaMenu.Text = "ANA MENÜ";
            this.btnAnaMenu.Click += new System.EventHandler(this.btnAnaMenu_Click);
            // 
            // lblMusteriUnvan
            // 
            this.lblMusteriUnvan.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblMusteriUnvan.Location = new System.Drawing.Point(4, 119);
            this.lblMusteriUnvan.Name = "lblMusteriUnvan";
            this.lblMusteriUnvan.Size = new System.Drawing.Size(100, 20);
            this.lblMusteriUnvan.Text = "....";
            // 
            // btnEvraklar
            // 
            this.btnEvraklar.Location = new System.Drawing.Point(122, 228);
            this.btnEvraklar.Name = "btnEvraklar";
            this.btnEvraklar.Size = new System.Drawing.Size(113, 20);
            this.btnEvraklar.TabIndex = 84;
            this.btnEvraklar.Text = "EVRAKLAR";
            this.btnEvraklar.Click += new System.EventHandler(this.btnEvraklar_Click);
            // 
            // frmMusteriler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.btnEvraklar);
            this.Controls.Add(this.lblMusteriUnvan);
            this.Controls.Add(this.btnAnaMenu);
            this.Controls.Add(this.btnDetay);
            this.Controls.Add(this.btnTahsilat);
            this.Controls.Add(this.btnIade);
            this.Controls.Add(this.btnSiparisAl);
            this.Controls.Add(this.btnSatisYap);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnListele);
            this.Controls.Add(this.txtUnvan);
            this.Controls.Add(this.lvListe);
            this.Controls.Add(this.chkUnvan);
            this.Menu = this.mainMenu1;
            this.Name = "frmMusteriler";
            this.Text = "MÜŞTERİLER";
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button btnListele;
        private System.Windows.Forms.TextBox txtUnvan;
        private System.Windows.Forms.ListView lvListe;
        private System.Windows.Forms.ColumnHeader columnHeaderID;
        private System.Windows.Forms.ColumnHeader columnHeaderKODU;
        private System.Windows.Forms.ColumnHeader columnHeaderUNVAN;
        private System.Windows.Forms.ColumnHeader columnHeaderADRES;
        private System.Windows.Forms.ColumnHeader columnHeaderIL;
        private System.Windows.Forms.ColumnHeader columnHeaderILCE;
        private System.Windows.Forms.ColumnHeader columnHeaderVD;
        private System.Windows.Forms.ColumnHeader columnHeaderVN;
        private System.Windows.Forms.ColumnHeader columnHeaderDOVIZ;
        private System.Windows.Forms.ColumnHeader columnHeaderKILIT;
        private System.Windows.Forms.ColumnHeader columnHeaderEFATURA;
        private System.Windows.Forms.CheckBox chkUnvan;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMusteriDovizTipi;
        private System.Windows.Forms.Label lblRisk;
        private System.Windows.Forms.Label lblRiskText;
        private System.Windows.Forms.Label lblBakiye;
        private System.Windows.Forms.Label lblBakiyeText;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnSatisYap;
        private System.Windows.Forms.Button btnSiparisAl;
        private System.Windows.Forms.Button btnIade;
        private System.Windows.Forms.Button btnTahsilat;
        private System.Windows.Forms.Button btnDetay;
        private System.Windows.Forms.Button btnAnaMenu;
        private System.Windows.Forms.Label lblMusteriUnvan;
        private System.Windows.Forms.Button btnEvraklar;
    }
}
