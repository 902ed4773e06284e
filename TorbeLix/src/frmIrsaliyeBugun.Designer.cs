namespace TorbeLix
{
    partial class frmIrsaliyeBugun
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblSonKm;
        private TorbeLix.intTextBox txtAracKm;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblTarihSaat;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ListView lvListe;
        private System.Windows.Forms.ColumnHeader chTarih;
        private System.Windows.Forms.ColumnHeader chIrsaliyeSeri;
        private System.Windows.Forms.ColumnHeader chIrsaliyeSira;
        private System.Windows.Forms.TextBox txtIrsaliyeSeri;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private TorbeLix.intTextBox txtIrsaliyeSira;
        private System.Windows.Forms.Button btnIrsaliyeKaydet;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpIrsaliyeTarih;
        private System.Windows.Forms.Button btnAcilisYap;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ColumnHeader chID;
        private Microsoft.WindowsCE.Forms.InputPanel klavye;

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
            this.components = new System.ComponentModel.Container();
            this.lblSonKm = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblTarihSaat = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lvListe = new System.Windows.Forms.ListView();
            this.chID = new System.Windows.Forms.ColumnHeader();
            this.chIrsaliyeSeri = new System.Windows.Forms.ColumnHeader();
            this.chIrsaliyeSira = new System.Windows.Forms.ColumnHeader();
            this.chTarih = new System.Windows.Forms.ColumnHeader();
            this.txtIrsaliyeSeri = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btnIrsaliyeKaydet = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.dtpIrsaliyeTarih = new System.Windows.Forms.DateTimePicker();
            this.btnAcilisYap = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.txtIrsaliyeSira = new TorbeLix.intTextBox();
            this.txtAracKm = new TorbeLix.intTextBox();
            this.klavye = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSonKm
            // 
            this.lblSonKm.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSonKm.Location = new System.Drawing.Point(95, 48);
            this.lblSonKm.Name = "lblSonKm";
            this.lblSonKm.Size = new System.Drawing.Size(121, 17);
            this.lblSonKm.Text = "Son km deger";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(18, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 22);
            this.label4.Text = "Araç Km :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(20, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 17);
            this.label3.Text = "Son km :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTarihSaat
            // 
            this.lblTarihSaat.BackColor = System.Drawing.Color.Blue;
            this.lblTarihSaat.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTarihSaat.ForeColor = System.Drawing.Color.White;
            this.lblTarihSaat.Location = new System.Drawing.Point(57, 0);
            this.lblTarihSaat.Name = "lblTarihSaat";
            this.lblTarihSaat.Size = new System.Drawing.Size(182, 18);
            this.lblTarihSaat.Text = "01/01/2011 00:00:00 ";
            this.lblTarihSaat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.Blue;
            this.lblTitle.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(-1, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(89, 18);
            this.lblTitle.Text = "Saat :";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(5, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 14);
            this.label1.Text = "Dikkat :";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(56, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(179, 15);
            this.label2.Text = "Lütfen tarih ve saati kontrol ediniz";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gold;
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(-1, 17);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 26);
            // 
            // lvListe
            // 
            this.lvListe.Columns.Add(this.chID);
            this.lvListe.Columns.Add(this.chIrsaliyeSeri);
            this.lvListe.Columns.Add(this.chIrsaliyeSira);
            this.lvListe.Columns.Add(this.chTarih);
            this.lvListe.FullRowSelect = true;
            this.lvListe.Location = new System.Drawing.Point(4, 178);
            this.lvListe.Name = "lvListe";
            this.lvListe.Size = new System.Drawing.Size(231, 94);
            this.lvListe.TabIndex = 23;
            this.lvListe.View = System.Windows.Forms.View.Details;
            // 
            // chID
            // 
            this.chID.Text = "ID";
            this.chID.Width = 0;
            // 
            // chIrsaliyeSeri
            // 
            this.chIrsaliyeSeri.Text = "Seri";
            this.chIrsaliyeSeri.Width = 64;
            // 
            // chIrsaliyeSira
            // 
            this.chIrsaliyeSira.Text = "Sıra";
            this.chIrsaliyeSira.Width = 66;
            // 
            // chTarih
            // 
            this.chTarih.Text = "Tarih";
            this.chTarih.Width = 98;
            // 
            // txtIrsaliyeSeri
            // 
            this.txtIrsaliyeSeri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtIrsaliyeSeri.Location = new System.Drawing.Point(59, 129);
            this.txtIrsaliyeSeri.Name = "txtIrsaliyeSeri";
            this.txtIrsaliyeSeri.Size = new System.Drawing.Size(34, 19);
            this.txtIrsaliyeSeri.TabIndex = 24;
            this.txtIrsaliyeSeri.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtIrsaliyeSeri.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIrsaliyeSeri_KeyDown);
            this.txtIrsaliyeSeri.LostFocus += new System.EventHandler(this.klavyeKapat);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label5.Location = new System.Drawing.Point(1, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 14);
            this.label5.Text = "İrs. Seri :";
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label6.Location = new System.Drawing.Point(95, 132);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 14);
            this.label6.Text = "İrs. Sıra :";
            // 
            // btnIrsaliyeKaydet
            // 
            this.btnIrsaliyeKaydet.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnIrsaliyeKaydet.Location = new System.Drawing.Point(162, 153);
            this.btnIrsaliyeKaydet.Name = "btnIrsaliyeKaydet";
            this.btnIrsaliyeKaydet.Size = new System.Drawing.Size(72, 20);
            this.btnIrsaliyeKaydet.TabIndex = 30;
            this.btnIrsaliyeKaydet.Text = "Kaydet";
            this.btnIrsaliyeKaydet.Click += new System.EventHandler(this.btnBugunKaydet_Click);
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label7.Location = new System.Drawing.Point(16, 156);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(40, 14);
            this.label7.Text = "Tarih :";
            // 
            // dtpIrsaliyeTarih
            // 
            this.dtpIrsaliyeTarih.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.dtpIrsaliyeTarih.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpIrsaliyeTarih.Location = new System.Drawing.Point(59, 153);
            this.dtpIrsaliyeTarih.Name = "dtpIrsaliyeTarih";
            this.dtpIrsaliyeTarih.Size = new System.Drawing.Size(100, 20);
            this.dtpIrsaliyeTarih.TabIndex = 33;
            // 
            // btnAcilisYap
            // 
            this.btnAcilisYap.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.btnAcilisYap.Location = new System.Drawing.Point(4, 96);
            this.btnAcilisYap.Name = "btnAcilisYap";
            this.btnAcilisYap.Size = new System.Drawing.Size(230, 27);
            this.btnAcilisYap.TabIndex = 34;
            this.btnAcilisYap.Text = "Açılış";
            this.btnAcilisYap.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // txtIrsaliyeSira
            // 
            this.txtIrsaliyeSira.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtIrsaliyeSira.Location = new System.Drawing.Point(153, 129);
            this.txtIrsaliyeSira.Name = "txtIrsaliyeSira";
            this.txtIrsaliyeSira.Size = new System.Drawing.Size(81, 19);
            this.txtIrsaliyeSira.TabIndex = 29;
            this.txtIrsaliyeSira.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtIrsaliyeSira.LostFocus += new System.EventHandler(this.klavyeKapat);
            this.txtIrsaliyeSira.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtIrsaliyeSira_KeyDown);
            // 
            // txtAracKm
            // 
            this.txtAracKm.Location = new System.Drawing.Point(93, 69);
            this.txtAracKm.Name = "txtAracKm";
            this.txtAracKm.Size = new System.Drawing.Size(125, 23);
            this.txtAracKm.TabIndex = 11;
            this.txtAracKm.Text = "0";
            this.txtAracKm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtAracKm.GotFocus += new System.EventHandler(this.klavyeAc);
            this.txtAracKm.LostFocus += new System.EventHandler(this.klavyeKapat);
            this.txtAracKm.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAracKm_KeyDown);
            // 
            // frmIrsaliyeBugun
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.ClientSize = new System.Drawing.Size(238, 300);
            this.ControlBox = false;
            this.Controls.Add(this.btnAcilisYap);
            this.Controls.Add(this.dtpIrsaliyeTarih);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.btnIrsaliyeKaydet);
            this.Controls.Add(this.txtIrsaliyeSira);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtIrsaliyeSeri);
            this.Controls.Add(this.lvListe);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblTarihSaat);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblSonKm);
            this.Controls.Add(this.txtAracKm);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmIrsaliyeBugun";
            this.Text = "İrsaliye Girişi";
            this.Load += new System.EventHandler(this.frmIrsaliyeBugun_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
