/*
 * Builds a grid of picture tiles with captions when the form loads, and opens a modal sub-form for
 * whichever tile is tapped. menuleriYukle reads tile names from the MENU table of the company SQL
 * CE database. It lays them out row by row against the form width and then appends two fixed
 * tiles. resimBul picks each tile's picture by that name, and imgOnClick dispatches on the same
 * name, so all three must use identical strings. Static fields on frmGiris, frmDat and
 * frmAracYukleme carry shared values between forms. A one-second timer keeps overwriting the
 * window title.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

    namespace TorbeLix
{
    /// <summary>
    /// Summary description for frmDepoIslemleri.
    /// </summary>
    public class frmDepoIslemleri : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Enabled from construction with a 1000 ms interval, so Tick fires about once per second
        /// for as long as the form exists.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button btnKapat;
        /// <summary>
        /// Opens frmDbTemizleme as a modal dialog; it is positioned on the same bottom row as
        /// btnKapat.
        /// </summary>
        private System.Windows.Forms.Button btnVeritabaniTemizleme;

        /// <summary>
        /// Only the designer controls exist after construction; the menu tiles are added later by
        /// the Load handler.
        /// </summary>
        public frmDepoIslemleri()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        #region IDiposable Support
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.timer1 = new System.Windows.Forms.Timer();
            this.btnKapat = new System.Windows.Forms.Button();
            this.btnVeritabaniTemizleme = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(185, 274);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(53, 20);
            this.btnKapat.TabIndex = 0;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnVeritabaniTemizleme
            // 
            this.btnVeritabaniTemizleme.Location = new System.Drawing.Point(3, 274);
            this.btnVeritabaniTemizleme.Name = "btnVeritabaniTemizleme";
            this.btnVeritabaniTemizleme.Size = new System.Drawing.Size(177, 20);
            this.btnVeritabaniTemizleme.TabIndex = 1;
            this.btnVeritabaniTemizleme.Text = "Veritabanı Temizleme";
            this.btnVeritabaniTemizleme.Click += new System.EventHandler(this.btnVeritabaniTemizleme_Click);
            // 
            // frmDepoIslemleri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 295);
            this.Controls.Add(this.btnVeritabaniTemizleme);
            this.Controls.Add(this.btnKapat);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmDepoIslemleri";
            this.Text = "Depo İşlemleri";
            this.Load += new System.EventHandler(this.frmDepoIslemleri_Load);
            this.Closing += new System.ComponentModel.CancelEventHandler(this.frmDepoIslemleri_Closing);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Tiles are built before the optional main menu is attached. The single exit item is added
        /// only when frmGiris.isletimSistemi equals "WM".
        /// </summary>
        private void frmDepoIslemleri_Load(object sender, EventArgs e)
        {
            menuleriYukle();
            if (frmGiris.isletimSistemi == "WM")
            {
                this.Menu = new MainMenu();
                MenuItem menuItem = new MenuItem();
                menuItem.Text = "Çıkış";
                menuItem.Click += new EventHandler(this.menuItemCikis_Click);
                this.Menu.MenuItems.Add(menuItem);
            }
        }

        /// <summary>
        /// Closes the form, the same as btnKapat.
        /// </summary>
        private void menuItemCikis_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Lays tiles out with a cursor (tX, tY). Before each tile it checks whether the tile's
        /// right edge, gap included, would reach this.Width, and if so wraps to a new row. A row is
        /// imgBoy + captionLBoy + distMenuY high, because each caption label sits directly under
        /// its picture.
        /// </summary>
        private void menuleriYukle()
        {
            // The working-area height of the primary screen is used only to choose tile size and
            // the row limit of the query.
            System.Windows.Forms.Screen flclScreen = System.Windows.Forms.Screen.PrimaryScreen;
            int iH;
            iH = flclScreen.WorkingArea.Height;

            string menuSql = "";
            int tY = 0;
            int tX = 0;
            int captionLEn = 64;
            int captionLBoy = 32;
            int imgEn = 64;
            int imgBoy = 48;
            int distMenuX = 10;
            int distMenuY = 5;
            const int fontSizeLabel = 7;

            // A working area taller than 320 pixels gets 75x75 pictures and 75-high captions with
            // no gaps, and up to 90 rows. Otherwise the defaults apply: 64x48 pictures, 64x32
            // captions, 10/5 gaps, and only 7 rows. For a form 240 wide on the small layout, tiles
            // land at left 10, 84 and 158. At tX = 222, 222 + 64 + 10 = 296 >= 240, so the fourth
            // tile wraps with tY = 48 + 32 + 5 = 85.
            if (iH > 320)
            {

                menuSql = "SELECT TOP(90) * FROM MENU ORDER BY SIRA";
                tY = 0;
                tX = 0;
                captionLEn = 75;
                captionLBoy = 75;
                imgEn = 75;
                imgBoy = 75;
                distMenuX = 0;
                distMenuY = 0;

            }
            else
            {
                menuSql = "SELECT TOP(7) * FROM MENU ORDER BY SIRA";
            }

            // The connection string comes from frmGiris.ceConnStringSirket. The reader and the
            // connection are closed explicitly once the loop ends.
            SqlCeConnection _Cnmenu = new SqlCeConnection(frmGiris.ceConnStringSirket);
            _Cnmenu.Open();

            // Rows come back in SIRA order, and each row's MENUADI becomes the tile's text, name
            // and caption. A name with no matching case in resimBul gets the placeholder image,
            // and one with no branch in imgOnClick opens nothing when tapped.
            SqlCeDataReader _rdrmenu = new SqlCeCommand(menuSql, _Cnmenu).ExecuteReader();
            while (_rdrmenu.Read())
            {
                // Wrapping happens before placement, so the first tile never wraps: at tX = 0 the
                // check only fails if a single tile is wider than the form.
                if (tX + imgEn + distMenuX >= this.Width)
                {

                    tX = 0;
                    tY = tY + imgBoy + captionLBoy + distMenuY;
                }

                pBox imgMenu = new pBox();
                imgMenu.Text = _rdrmenu["MENUADI"].ToString();
                imgMenu.Width = imgEn;
                imgMenu.Height = imgBoy;
                imgMenu.Top = distMenuY + tY;
                imgMenu.Left = distMenuX + tX;
                imgMenu.Image = resimBul(imgMenu.Text);
                imgMenu.Name = _rdrmenu["MENUADI"].ToString();
                imgMenu.SizeMode = PictureBoxSizeMode.StretchImage;
                imgMenu.Click += new EventHandler(imgOnClick);

                // The caption shares the picture's left edge and starts imgBoy below its top, with
                // the text bottom-centred.
                Label lblM = new Label();
                lblM.Width = captionLEn;
                lblM.Height = captionLBoy;
                lblM.Left = distMenuX + tX;
                lblM.Top = distMenuY + imgBoy + tY;
                lblM.TextAlign = ContentAlignment.BottomCenter;
                lblM.Font = new Font("Tahoma", fontSizeLabel, FontStyle.Regular);
                lblM.ForeColor = Color.Black;
                lblM.Text = _rdrmenu["MENUADI"].ToString();
                this.Controls.Add(lblM);
                this.Controls.Add(imgMenu);


                // The cursor advances by one tile width plus the gap, which is the same amount the
                // wrap check adds.
                tX = tX + imgEn + distMenuX;
            }
            _rdrmenu.Close();
            _Cnmenu.Close();


            // After the database tiles, AKTARMA is always appended, using the same wrap rule. It
            // appears even when the MENU table is empty. If the table also holds a row named
            // AKTARMA, two such tiles are shown.
            if (tX + imgEn + distMenuX >= this.Width)
            {

                tX = 0;
                tY = tY + imgBoy + captionLBoy + distMenuY;
            }

            pBox imgAktarma = new pBox();
            imgAktarma.Text = "AKTARMA";
            imgAktarma.Width = imgEn;
            imgAktarma.Height = imgBoy;
            imgAktarma.Top = distMenuY + tY;
            imgAktarma.Left = distMenuX + tX;
            imgAktarma.Image = resimBul(imgAktarma.Text);
            imgAktarma.Name = "AKTARMA";
            imgAktarma.SizeMode = PictureBoxSizeMode.StretchImage;
            imgAktarma.Click += new EventHandler(imgOnClick);

            Label lblMAk = new Label();
            lblMAk.Width = captionLEn;
            lblMAk.Height = captionLBoy;
            lblMAk.Left = distMenuX + tX;
            lblMAk.Top = distMenuY + imgBoy + tY;
            lblMAk.TextAlign = ContentAlignment.BottomCenter;
            lblMAk.Font = new Font("Tahoma", fontSizeLabel, FontStyle.Regular);
            lblMAk.ForeColor = Color.Black;
            lblMAk.Text = "AKTARMA";
            this.Controls.Add(lblMAk);
            this.Controls.Add(imgAktarma);
            tX = tX + imgEn + distMenuX;


            if (tX + imgEn + distMenuX >= this.Width)
            {

                tX = 0;
                tY = tY + imgBoy + captionLBoy + distMenuY;
            }

            // SATIS NOKTASI ISLEMLERI is appended last in the same way, whatever the query
            // returned.
            pBox imgMenuCikis = new pBox();
            imgMenuCikis.Text = "SATIS NOKTASI ISLEMLERI";
            imgMenuCikis.Width = imgEn;
            imgMenuCikis.Height = imgBoy;
            imgMenuCikis.Top = distMenuY + tY;
            imgMenuCikis.Left = distMenuX + tX;
            imgMenuCikis.Image = resimBul(imgMenuCikis.Text);
            imgMenuCikis.Name = "SATIS NOKTASI ISLEMLERI";
            imgMenuCikis.SizeMode = PictureBoxSizeMode.StretchImage;
            imgMenuCikis.Click += new EventHandler(imgOnClick);

            Label lblMC = new Label();
            lblMC.Width = captionLEn;
            lblMC.Height = captionLBoy;
            lblMC.Left = distMenuX + tX;
            lblMC.Top = distMenuY + imgBoy + tY;
            lblMC.TextAlign = ContentAlignment.BottomCenter;
            lblMC.Font = new Font("Tahoma", fontSizeLabel, FontStyle.Regular);
            lblMC.ForeColor = Color.Black;
            lblMC.Text = "SATIS NOKTASI ISLEMLERI";
            this.Controls.Add(lblMC);
            this.Controls.Add(imgMenuCikis);
            tX = tX + imgEn + distMenuX;
        }

        #region resmi grayscale yapan fonksiyon
        /// <summary>
        /// resmi grayscale yapa işlemi
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public static System.Drawing.Bitmap MakeGrayscale(System.Drawing.Bitmap original)
        {
            //create a blank bitmap the same size as original 
            System.Drawing.Bitmap newBitmap = new System.Drawing.Bitmap(original.Width, original.Height);

            // Reads and writes every pixel one at a time with GetPixel/SetPixel into a new bitmap
            // of the same size. Color.FromArgb with three arguments gives full opacity, so any
            // transparency in the source is not kept.
            for (int x = 0; x < original.Width; x++)
            {
                for (int y = 0; y < original.Height; y++)
                {
                    System.Drawing.Color originalColor = original.GetPixel(x, y);
                    // The weights 0.3, 0.59 and 0.11 sum to 1.0, so the result stays within
                    // 0..255. For example, (200, 100, 50) gives 60 + 59 + 5.5 = 124.5, which the
                    // cast truncates to 124.
                    int grayScale = (int)((originalColor.R * 0.3) + (originalColor.G * 0.59) + (originalColor.B * 0.11));
                    System.Drawing.Color newColor = System.Drawing.Color.FromArgb(grayScale, grayScale, grayScale);
                    newBitmap.SetPixel(x, y, newColor);
                }
            }
            return newBitmap;
        }
        #endregion

        /// <summary>
        /// The private Text field is visible only inside pBox. Elsewhere in this form, imgMenu.Text
        /// and ((pBox)sender).Text therefore resolve to the inherited Control.Text property. That
        /// property carries the menu name from layout to imgOnClick.
        /// </summary>
        private class pBox : PictureBox
        {
            private string Text = "";
            public pBox()
            {
            }
        }

        /// <summary>
        /// The tapped tile is disabled while its sub-form runs, since ShowDialog blocks until that
        /// form closes, and is re-enabled afterwards. A name that matches no branch just toggles
        /// Enabled off and on. The wait cursor covers only the sub-form's construction and is reset
        /// before ShowDialog.
        /// </summary>
        private void imgOnClick(object sender, EventArgs e)
        {

            ((pBox)sender).Enabled = false;
            if (((pBox)sender).Text == "STOK BILGISI")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmStokDetay _frm = new frmStokDetay();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "EVRAKLARIM")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmEvrakListe _frm = new frmEvrakListe();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "DEPOLAR ARASI TRANSFER")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // The static fields on frmDat are assigned before the instance is created. Being
                // class-wide, these values stay set for any later frmDat in the program.
                frmDat.gelenTabloMaster = "DATMASTER";
                frmDat.gelenTabloDetay = "DATDETAY";
                frmDat.gelenEvrakTipi = "DEPOTRANSFER";
                frmDat.alisSatisTipi_ = "DAT";
                

                frmDat _frm = new frmDat();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "DEPO SAYIM")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmSayim _frm = new frmSayim();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "VERSIYON GUNCELLE")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmGuncelle _frm = new frmGuncelle();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "SIPARIS KONTROL")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmBekleyenSiparisListesiBaslangic _frm = new frmBekleyenSiparisListesiBaslangic();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "ARAC YUKLEME")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // ARAC YUKLEME and SIPARIS TESLIMAT open the same form type. They differ only in
                // the static islemTipi assigned before construction, which persists after the
                // dialog closes.
                frmAracYukleme.islemTipi = "ARAC YUKLEME";
                frmAracYukleme _frm = new frmAracYukleme();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "SIPARIS TESLIMAT")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmAracYukleme.islemTipi = "SIPARIS TESLIMAT";
                frmAracYukleme _frm = new frmAracYukleme();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "SATIS NOKTASI ISLEMLERI")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmSatisNoktasiIslemleri _frm = new frmSatisNoktasiIslemleri();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "ALIS IRSALIYESI")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmSatisNoktasiIslemleri _frm = new frmSatisNoktasiIslemleri();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "ARAC IRSALIYESI")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmIrsaliyeBasma _frm = new frmIrsaliyeBasma();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }
            else if (((pBox)sender).Text == "AKTARMA")
            {
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                frmAktarma _frm = new frmAktarma();
                System.Windows.Forms.Cursor.Current = Cursors.Default;
                _frm.ShowDialog();
                _frm = null;
            }



            ((pBox)sender).Enabled = true;
        }

        /// <summary>
        /// menu için resim bulma fonksiyonu
        /// </summary>
        /// <param name="menuAdi"></param>
        /// <returns></returns>
        private System.Drawing.Image resimBul(string menuAdi)
        {
            // Matches the name exactly and case-sensitively. Anything without a case, including
            // ALIS IRSALIYESI and ARAC IRSALIYESI from imgOnClick, gets Resources.menuResmiYok.
            System.Drawing.Image menuResmi;
            switch (menuAdi)
            {
                case "DEPOLAR ARASI TRANSFER":
                    menuResmi = global::TorbeLix.Properties.Resources.depoTransfer;
                    break;
                case "DEPO SAYIM":
                    menuResmi = global::TorbeLix.Properties.Resources.sayim;
                    break;
                case "STOK BILGISI":
                    menuResmi = global::TorbeLix.Properties.Resources.stokBilgisi;
                    break;
                case "SIPARIS KONTROL":
                    menuResmi = global::TorbeLix.Properties.Resources.siparisKontrol;
                    break;
                case "ARAC YUKLEME":
                    menuResmi = global::TorbeLix.Properties.Resources.aracYukleme;
                    break;
                case "SIPARIS TESLIMAT":
                    menuResmi = global::TorbeLix.Properties.Resources.siparisTeslimat;
                    break;
                case "VERSIYON GUNCELLE":
                    menuResmi = global::TorbeLix.Properties.Resources.versiyonGuncelle;
                    break;
                case "EVRAKLARIM":
                    menuResmi = global::TorbeLix.Properties.Resources.evraklarim;
                    break;
                case "SATIS NOKTASI ISLEMLERI":
                    menuResmi = global::TorbeLix.Properties.Resources.satisNoktasiIslemleri;
                    break;
                case "AKTARMA":
                    menuResmi = global::TorbeLix.Properties.Resources.aktarma;
                    break;
                default:
                    menuResmi = global::TorbeLix.Properties.Resources.menuResmiYok;
                    break;
            }
            return menuResmi;
        }

        private void frmDepoIslemleri_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Clearing Cancel means this handler never blocks a close, whether it comes from the
            // button, the exit menu item or elsewhere.
            e.Cancel = false;
        }


        private void timer1_Tick(object sender, EventArgs e)
        { 
            // Replaces the designer title "Depo İşlemleri" with frmGiris.enlem within about a
            // second of loading, and refreshes it on every tick.
            this.Text = frmGiris.enlem;
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            // Closes the form; the Closing handler lets it proceed.
            this.Close();
        }

        private void btnVeritabaniTemizleme_Click(object sender, EventArgs e)
        {
            // The dialog blocks this form until it closes; nothing is read back from it here.
            frmDbTemizleme _frm = new frmDbTemizleme(); 
            _frm.ShowDialog();
        }

    }
}
