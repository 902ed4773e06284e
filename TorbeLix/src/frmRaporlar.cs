using System;
using System.Windows.Forms;

namespace TorbeLix
{
    /// <summary>
    /// Raporlar menüsü (GÜN SONU): gün sonu ekranı ve her rapor tipi için satış/tahsilat raporu.
    /// frmSatisTahsilatRaporu tipini statik TIPI'den okur; düğmenin Tag'i açılmadan önce oraya yazılır.
    /// </summary>
    public class frmRaporlar : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnGunSonu;
        private System.Windows.Forms.Button btnSatis;
        private System.Windows.Forms.Button btnIade;
        private System.Windows.Forms.Button btnTahsilat;
        private System.Windows.Forms.Button btnSiparis;
        private System.Windows.Forms.Button btnZiyaret;
        private System.Windows.Forms.Button btnAracStogu;
        private System.Windows.Forms.Button btnKapat;

        public frmRaporlar()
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

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.btnGunSonu = new System.Windows.Forms.Button();
            this.btnSatis = new System.Windows.Forms.Button();
            this.btnIade = new System.Windows.Forms.Button();
            this.btnTahsilat = new System.Windows.Forms.Button();
            this.btnSiparis = new System.Windows.Forms.Button();
            this.btnZiyaret = new System.Windows.Forms.Button();
            this.btnAracStogu = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnGunSonu
            // 
            this.btnGunSonu.Location = new System.Drawing.Point(14, 8);
            this.btnGunSonu.Name = "btnGunSonu";
            this.btnGunSonu.Size = new System.Drawing.Size(210, 26);
            this.btnGunSonu.TabIndex = 0;
            this.btnGunSonu.Text = "GÜN SONU";
            this.btnGunSonu.Click += new System.EventHandler(this.btnGunSonu_Click);
            // 
            // btnSatis
            // 
            this.btnSatis.Location = new System.Drawing.Point(14, 40);
            this.btnSatis.Name = "btnSatis";
            this.btnSatis.Size = new System.Drawing.Size(210, 26);
            this.btnSatis.TabIndex = 1;
            this.btnSatis.Tag = "SATIS";
            this.btnSatis.Text = "SATIŞ RAPORU";
            this.btnSatis.Click += new System.EventHandler(this.btnRapor_Click);
            // 
            // btnIade
            // 
            this.btnIade.Location = new System.Drawing.Point(14, 70);
            this.btnIade.Name = "btnIade";
            this.btnIade.Size = new System.Drawing.Size(210, 26);
            this.btnIade.TabIndex = 2;
            this.btnIade.Tag = "IADE";
            this.btnIade.Text = "İADE RAPORU";
            this.btnIade.Click += new System.EventHandler(this.btnRapor_Click);
            // 
            // btnTahsilat
            // 
            this.btnTahsilat.Location = new System.Drawing.Point(14, 100);
            this.btnTahsilat.Name = "btnTahsilat";
            this.btnTahsilat.Size = new System.Drawing.Size(210, 26);
            this.btnTahsilat.TabIndex = 3;
            this.btnTahsilat.Tag = "TAHSILAT";
            this.btnTahsilat.Text = "TAHSİLAT RAPORU";
            this.btnTahsilat.Click += new System.EventHandler(this.btnRapor_Click);
            // 
            // btnSiparis
            // 
            this.btnSiparis.Location = new System.Drawing.Point(14, 130);
            this.btnSiparis.Name = "btnSiparis";
            this.btnSiparis.Size = new System.Drawing.Size(210, 26);
            this.btnSiparis.TabIndex = 4;
            this.btnSiparis.Tag = "SIPARIS";
            this.btnSiparis.Text = "SİPARİŞ RAPORU";
            this.btnSiparis.Click += new System.EventHandler(this.btnRapor_Click);
            // 
            // btnZiyaret
            // 
            this.btnZiyaret.Location = new System.Drawing.Point(14, 160);
            this.btnZiyaret.Name = "btnZiyaret";
            this.btnZiyaret.Size = new System.Drawing.Size(210, 26);
            this.btnZiyaret.TabIndex = 5;
            this.btnZiyaret.Tag = "ZIYARET";
            this.btnZiyaret.Text = "ZİYARET RAPORU";
            this.btnZiyaret.Click += new System.EventHandler(this.btnRapor_Click);
            // 
            // btnAracStogu
            // 
            this.btnAracStogu.Location = new System.Drawing.Point(14, 190);
            this.btnAracStogu.Name = "btnAracStogu";
            this.btnAracStogu.Size = new System.Drawing.Size(210, 26);
            this.btnAracStogu.TabIndex = 6;
            this.btnAracStogu.Tag = "STOK";
            this.btnAracStogu.Text = "ARAÇ STOĞU";
            this.btnAracStogu.Click += new System.EventHandler(this.btnRapor_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(14, 236);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(210, 26);
            this.btnKapat.TabIndex = 7;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmRaporlar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.btnAracStogu);
            this.Controls.Add(this.btnZiyaret);
            this.Controls.Add(this.btnSiparis);
            this.Controls.Add(this.btnTahsilat);
            this.Controls.Add(this.btnIade);
            this.Controls.Add(this.btnSatis);
            this.Controls.Add(this.btnGunSonu);
            this.Name = "frmRaporlar";
            this.Text = "RAPORLAR";
            this.ResumeLayout(false);
        }
        #endregion

        private void btnGunSonu_Click(object sender, EventArgs e)
        {
            frmGunSonu frm = new frmGunSonu();
            frm.ShowDialog();
            frm = null;
        }

        private void btnRapor_Click(object sender, EventArgs e)
        {
            frmSatisTahsilatRaporu.TIPI = ((Button)sender).Tag.ToString();
            frmSatisTahsilatRaporu frm = new frmSatisTahsilatRaporu();
            frm.ShowDialog();
            frm = null;
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
