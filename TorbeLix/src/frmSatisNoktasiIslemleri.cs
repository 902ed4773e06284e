using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    /// <summary>
    /// Satış noktası menüsü: plasiyerin MENU satırlarından (SIRA sırasıyla) birer kutucuk; her
    /// kutucuk o satırın ekranını açar. frmDepoIslemleri'nin satış tarafındaki karşılığıdır.
    /// </summary>
    public class frmSatisNoktasiIslemleri : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnKapat;

        public static bool formAcikmi = false;
        public static string musteriKodu = "";

        public frmSatisNoktasiIslemleri()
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
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(168, 268);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(60, 26);
            this.btnKapat.TabIndex = 0;
            this.btnKapat.TabStop = false;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmSatisNoktasiIslemleri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.btnKapat);
            this.ForeColor = System.Drawing.Color.Black;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSatisNoktasiIslemleri";
            this.Text = "Satış Noktası İşlemleri";
            this.Load += new System.EventHandler(this.frmSatisNoktasiIslemleri_Load);
            this.Closed += new System.EventHandler(this.frmSatisNoktasiIslemleri_Closed);
            this.ResumeLayout(false);
        }
        #endregion

        private void frmSatisNoktasiIslemleri_Load(object sender, EventArgs e)
        {
            formAcikmi = true;
            menuleriYukle();
            if (frmGiris.isletimSistemi == "WM")
            {
                this.Menu = new MainMenu();
                MenuItem menuItem = new MenuItem();
                menuItem.Text = "Çıkış";
                menuItem.Click += new EventHandler(this.btnKapat_Click);
                this.Menu.MenuItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Her MENU satırı için bir resim ve altında adı, sonra frmDepoIslemleri'ndeki gibi
        /// tablodan gelmeyen sabit AKTARMA kutucuğu (menü satırları aktarmayla çekilir); satırda
        /// üç kutucuk, sığmayanlar alt satıra geçer. Kapat düğmesi son satırın altına gelir (odak
        /// almaz, menü ilk satırından açılır).
        /// </summary>
        private void menuleriYukle()
        {
            const int imgEn = 64;
            const int imgBoy = 48;
            const int captionLBoy = 32;
            const int distMenuX = 10;
            const int distMenuY = 5;
            int tX = 0;
            int tY = 0;

            System.Collections.Generic.List<string> menuler = new System.Collections.Generic.List<string>();
            SqlCeConnection _Cnmenu = new SqlCeConnection(frmGiris.ceConnStringSirket);
            _Cnmenu.Open();
            SqlCeDataReader _rdrmenu = new SqlCeCommand("SELECT MENUADI FROM MENU ORDER BY SIRA", _Cnmenu).ExecuteReader();
            while (_rdrmenu.Read())
            {
                menuler.Add(_rdrmenu["MENUADI"].ToString());
            }
            _rdrmenu.Close();
            _Cnmenu.Close();
            menuler.Add("AKTARMA");

            foreach (string menuAdi in menuler)
            {
                if (tX + imgEn + distMenuX >= this.ClientSize.Width)
                {
                    tX = 0;
                    tY = tY + imgBoy + captionLBoy + distMenuY;
                }

                PictureBox imgMenu = new PictureBox();
                imgMenu.Name = menuAdi;
                imgMenu.Bounds = new Rectangle(distMenuX + tX, distMenuY + tY, imgEn, imgBoy);
                imgMenu.Image = global::TorbeLix.Properties.Resources.menuResmiYok;
                imgMenu.SizeMode = PictureBoxSizeMode.StretchImage;
                imgMenu.Click += new EventHandler(imgOnClick);

                Label lblM = new Label();
                lblM.Bounds = new Rectangle(distMenuX + tX, distMenuY + imgBoy + tY, imgEn, captionLBoy);
                lblM.TextAlign = ContentAlignment.TopCenter;
                lblM.Font = new Font("Tahoma", 7, FontStyle.Regular);
                lblM.Text = menuAdi;
                this.Controls.Add(lblM);
                this.Controls.Add(imgMenu);

                tX = tX + imgEn + distMenuX;
            }

            btnKapat.Top = tY + imgBoy + captionLBoy + 2 * distMenuY;
        }

        /// <summary>
        /// Dokunulan kutucuğun ekranını modal açar. Satış faturası perakende satış ekranıdır;
        /// tahsilat, sipariş ve müşteri detayı müşteri listesinden, ziyaret barkodla açılıştan
        /// yapılır. Ekranı olmayan satırlar bir şey yapmaz.
        /// </summary>
        private void imgOnClick(object sender, EventArgs e)
        {
            Control kutucuk = (Control)sender;
            Form _frm = null;
            switch (kutucuk.Name)
            {
                case "SATIS FATURASI":
                    // Perakende satış faturası; menüde seçili müşteri yoksa perakende müşteri (PA).
                    frmPerakendeSatis.gelenMusteriKodu = musteriKodu;
                    frmPerakendeSatis.tipi = "SATIS";
                    frmPerakendeSatis.evrakTipi = "FATURA";
                    frmPerakendeSatis.normalIade = "NORMAL";
                    frmPerakendeSatis.tabloMaster = "FATURAMASTER";
                    frmPerakendeSatis.tabloDetay = "STOKHAR";
                    _frm = new frmPerakendeSatis();
                    break;
                case "TAHSILAT":
                case "MUSTERI SIPARISI":
                case "MUSTERI DETAY":
                    _frm = new frmMusteriler();
                    break;
                case "AKTARMA":
                    _frm = new frmAktarma();
                    break;
                case "ZIYARET":
                    // Ziyaret girişi: müşteri barkodu okutulur, ZIYARET o müşterinin ziyaretini açar.
                    _frm = new frmBarkodAcilis();
                    break;
                case "DEPOLAR ARASI TRANSFER":
                    frmDat.gelenTabloMaster = "DATMASTER";
                    frmDat.gelenTabloDetay = "DATDETAY";
                    frmDat.gelenEvrakTipi = "DEPOTRANSFER";
                    frmDat.alisSatisTipi_ = "DAT";
                    _frm = new frmDat();
                    break;
                case "DEPO SAYIM":
                    _frm = new frmSayim();
                    break;
                case "VERSIYON GUNCELLE":
                    _frm = new frmGuncelle();
                    break;
                case "ARAC IRSALIYESI":
                    _frm = new frmIrsaliyeBasma();
                    break;
                case "EVRAKLARIM":
                    _frm = new frmEvrakListe();
                    break;
                case "GUN SONU":
                    _frm = new frmRaporlar();
                    break;
            }
            if (_frm != null)
            {
                kutucuk.Enabled = false;
                _frm.ShowDialog();
                kutucuk.Enabled = true;
            }
        }

        private void frmSatisNoktasiIslemleri_Closed(object sender, EventArgs e)
        {
            formAcikmi = false;
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
