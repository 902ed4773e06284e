/*
 * Records a customer visit on a Windows CE or Windows Mobile device. Load reads the customer from
 * static fields the caller sets, puts the last odometer value from clsIslemler.sonKmYaz into the
 * label and the text box, and fills the visit-reason combo from OZELKODLAR. Save checks the km
 * and, when barcode mode is on, a scanned customer barcode against MUSTERI. It then saves the
 * visit through ziyaretKaydet and, if online ordering or invoicing is on, switches to the remote
 * connection and sends pending visits. Two timers run alongside: one copies GPS coordinates from
 * frmGiris until a fix arrives, and one logs barcode input not finished with Enter within 2
 * seconds to ZIYARET2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Threading;

namespace TorbeLix
{
    public class frmZiyaret : System.Windows.Forms.Form
    {
        /// <summary>
        /// Static, so the caller must set these before showing the form; they keep their values
        /// after it closes and are read in Load, the barcode check and the photo button.
        /// </summary>
        public static string musteriKodu = "";
        public static string musteriUnvan = "";
        public static bool imzaAtildimi = false;
        /// <summary>
        /// Stay "0" until timer1 copies a position from frmGiris; a visit saved before that stores
        /// whatever they hold at that moment.
        /// </summary>
        public static string strEnlem = "0";
        public static string strBoylam = "0";
        public static string uyduSayisi = "0";
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSonKm;
        private TorbeLix.intTextBox txtAracKm;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cmbZiyaret;
        private System.Windows.Forms.TextBox txtAciklama;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblMusteriKodu;
        private System.Windows.Forms.Label lblUnvan;
        private Microsoft.WindowsCE.Forms.InputPanel klavye;
        private System.Windows.Forms.Label lblMusteriBarkodu;
        private System.Windows.Forms.TextBox txtMusteriBarkodu;
        private System.Windows.Forms.Timer tmBarkodKontrol;
        private System.Windows.Forms.Button btnKamera;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.CheckBox chkBaglantiDurumu;

        public frmZiyaret()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null)
                    components.Dispose();
            base.Dispose(disposing);

        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblSonKm = new System.Windows.Forms.Label();
            this.txtAracKm = new TorbeLix.intTextBox();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbZiyaret = new System.Windows.Forms.ComboBox();
            this.txtAciklama = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblMusteriKodu = new System.Windows.Forms.Label();
            this.lblUnvan = new System.Windows.Forms.Label();
            this.klavye = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.lblMusteriBarkodu = new System.Windows.Forms.Label();
            this.txtMusteriBarkodu = new System.Windows.Forms.TextBox();
            this.tmBarkodKontrol = new System.Windows.Forms.Timer();
            this.btnKamera = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer();
            this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // lblSonKm
            // 
            this.lblSonKm.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
            this.lblSonKm.Location = new System.Drawing.Point(68, 123);
            this.lblSonKm.Name = "lblSonKm";
            this.lblSonKm.Size = new System.Drawing.Size(121, 22);
            this.lblSonKm.Text = "Son km deger";
            // 
            // txtAracKm
            // 
            this.txtAracKm.Location = new System.Drawing.Point(68, 148);
            this.txtAracKm.Name = "txtAracKm";
            this.txtAracKm.Size = new System.Drawing.Size(167, 23);
            this.txtAracKm.TabIndex = 14;
            this.txtAracKm.Text = "0";
            this.txtAracKm.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnKaydet
            // 
            this.btnKaydet.Location = new System.Drawing.Point(161, 97);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(74, 20);
            this.btnKaydet.TabIndex = 13;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(3, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(69, 22);
            this.label4.Text = "Araç Km";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(3, 123);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 22);
            this.label3.Text = "Son km";
            // 
            // cmbZiyaret
            // 
            this.cmbZiyaret.Location = new System.Drawing.Point(3, 174);
            this.cmbZiyaret.Name = "cmbZiyaret";
            this.cmbZiyaret.Size = new System.Drawing.Size(232, 23);
            this.cmbZiyaret.TabIndex = 18;
            this.cmbZiyaret.SelectedIndexChanged += new System.EventHandler(this.cmbZiyaret_SelectedIndexChanged);
            // 
            // txtAciklama
            // 
            this.txtAciklama.Location = new System.Drawing.Point(3, 203);
            this.txtAciklama.MaxLength = 100;
            this.txtAciklama.Multiline = true;
            this.txtAciklama.Name = "txtAciklama";
            this.txtAciklama.Size = new System.Drawing.Size(232, 56);
            this.txtAciklama.TabIndex = 19;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 18);
            this.label1.Text = "Musteri : ";
            this.label1.ParentChanged += new System.EventHandler(this.label1_ParentChanged);
            // 
            // lblMusteriKodu
            // 
            this.lblMusteriKodu.Location = new System.Drawing.Point(78, 4);
            this.lblMusteriKodu.Name = "lblMusteriKodu";
            this.lblMusteriKodu.Size = new System.Drawing.Size(157, 18);
            this.lblMusteriKodu.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblMusteriKodu.ParentChanged += new System.EventHandler(this.lblMusteriKodu_ParentChanged);
            // 
            // lblUnvan
            // 
            this.lblUnvan.Location = new System.Drawing.Point(0, 22);
            this.lblUnvan.Name = "lblUnvan";
            this.lblUnvan.Size = new System.Drawing.Size(235, 44);
            this.lblUnvan.ParentChanged += new System.EventHandler(this.lblUnvan_ParentChanged);
            // 
            // klavye
            // 
            this.klavye.EnabledChanged += new System.EventHandler(this.klavye_EnabledChanged);
            // 
            // lblMusteriBarkodu
            // 
            this.lblMusteriBarkodu.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.lblMusteriBarkodu.Location = new System.Drawing.Point(3, 74);
            this.lblMusteriBarkodu.Name = "lblMusteriBarkodu";
            this.lblMusteriBarkodu.Size = new System.Drawing.Size(59, 16);
            this.lblMusteriBarkodu.Text = "Barkod :";
            this.lblMusteriBarkodu.Visible = false;
            this.lblMusteriBarkodu.ParentChanged += new System.EventHandler(this.lblMusteriBarkodu_ParentChanged);
            // 
            // txtMusteriBarkodu
            // 
            this.txtMusteriBarkodu.Location = new System.Drawing.Point(68, 69);
            this.txtMusteriBarkodu.Name = "txtMusteriBarkodu";
            this.txtMusteriBarkodu.Size = new System.Drawing.Size(167, 23);
            this.txtMusteriBarkodu.TabIndex = 24;
            this.txtMusteriBarkodu.Visible = false;
            this.txtMusteriBarkodu.TextChanged += new System.EventHandler(this.txtMusteriBarkodu_TextChanged);
            this.txtMusteriBarkodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMusteriBarkodu_KeyDown);
            // 
            // tmBarkodKontrol
            // 
            this.tmBarkodKontrol.Interval = 2000;
            this.tmBarkodKontrol.Tick += new System.EventHandler(this.tmBarkodKontrol_Tick);
            // 
            // btnKamera
            // 
            this.btnKamera.Location = new System.Drawing.Point(68, 97);
            this.btnKamera.Name = "btnKamera";
            this.btnKamera.Size = new System.Drawing.Size(87, 20);
            this.btnKamera.TabIndex = 32;
            this.btnKamera.Text = "Foto Cek";
            this.btnKamera.Click += new System.EventHandler(this.btnKamera_Click);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // chkBaglantiDurumu
            // 
            this.chkBaglantiDurumu.Location = new System.Drawing.Point(5, 97);
            this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            this.chkBaglantiDurumu.Size = new System.Drawing.Size(61, 20);
            this.chkBaglantiDurumu.TabIndex = 40;
            this.chkBaglantiDurumu.Text = "uzak";
            this.chkBaglantiDurumu.CheckStateChanged += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
            // 
            // frmZiyaret
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.CadetBlue;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.chkBaglantiDurumu);
            this.Controls.Add(this.btnKamera);
            this.Controls.Add(this.txtMusteriBarkodu);
            this.Controls.Add(this.lblMusteriBarkodu);
            this.Controls.Add(this.lblUnvan);
            this.Controls.Add(this.lblMusteriKodu);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtAciklama);
            this.Controls.Add(this.cmbZiyaret);
            this.Controls.Add(this.lblSonKm);
            this.Controls.Add(this.txtAracKm);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Name = "frmZiyaret";
            this.Text = "MÜŞTERİ ZİYARET";
            this.Load += new System.EventHandler(this.frmZiyaret_Load);
            this.ResumeLayout(false);

        }
        #endregion


        /// <summary>
        /// The field shares its type's name, so every clsIslemler call in this form goes through
        /// this one instance.
        /// </summary>
        private clsIslemler clsIslemler = new clsIslemler();


        /// <summary>
        /// The soft input panel is switched only when frmGiris.klavyeDurumu is set; otherwise its
        /// state is left unchanged.
        /// </summary>
        private void klavyeAc(object sender, System.EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                this.klavye.Enabled = true;
            }
        }

        private void klavyeKapat(object sender, System.EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                this.klavye.Enabled = false;
            }
        }

        /// <summary>
        /// Overwrites the description, including anything already typed, with the chosen reason
        /// plus a trailing space so the user can keep typing details after it.
        /// </summary>
        private void cmbZiyaret_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            this.txtAciklama.Text = this.cmbZiyaret.Text + " ";
            this.txtAciklama.Focus();
        }

        private void frmZiyaret_Load(object sender, System.EventArgs e)
        {

            if (frmGiris.isletimSistemi == "WM")
            {
                MainMenu mnmadres = new MainMenu();
                this.Menu = mnmadres;
            }

            // The barcode box is hidden by the designer, and this flag both shows it and makes
            // Save require a matching barcode.
            if (PlasiyerBilgileri.ziyaretBarkod)
            {
                this.txtMusteriBarkodu.Visible = true;
                this.lblMusteriBarkodu.Visible = true;
            }
            this.lblMusteriKodu.Text = musteriKodu;
            this.lblUnvan.Text = musteriUnvan;

            int sonKm = 0;
            // The label value is the lower bound Save checks against, and the text box value is
            // only a default the user may raise.
            sonKm = clsIslemler.sonKmYaz();
            this.lblSonKm.Text = sonKm.ToString();
            this.txtAracKm.Text = sonKm.ToString();

            ozelkodlariDoldru();
        }

        private void ozelkodlariDoldru()
        {
            // ID DESC lists the newest codes first; each row's ACIKLAMA text becomes one combo
            // item.
            string strSQL = "SELECT * FROM OZELKODLAR WHERE MODULKODU='ZIYARET' ORDER BY ID DESC";

            SqlCeConnection ceTempConn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                ceTempConn.Open();
                SqlCeCommand ceTempComm = new SqlCeCommand(strSQL, ceTempConn);
                SqlCeDataReader ceTempDr = ceTempComm.ExecuteReader();
                cmbZiyaret.Items.Clear();
                while (ceTempDr.Read())
                {
                    cmbZiyaret.Items.Add(ceTempDr["ACIKLAMA"].ToString());
                }
                ceTempDr.Close();
                ceTempConn.Close();
            }
            catch
            {
                ceTempConn.Close();
            }
        }

        private void btnKaydet_Click(object sender, System.EventArgs e)
        {
            int intYeniKm = 0;
            int intOncekiKilometre = 0;
            // lblSonKm always holds a number written in Load, but txtAracKm is free input, so a
            // blank or too-large value is caught here and the save stops.
            intOncekiKilometre = int.Parse(this.lblSonKm.Text);
            try
            {
                intYeniKm = int.Parse(this.txtAracKm.Text);
            }
            catch
            {
                MessageBox.Show("Geçerli Bir Km Giriniz");
                this.txtAracKm.SelectAll();
                return;
            }
            // Equal values pass: with last km 12500, entering 12500 saves, while 12499 is
            // rejected.
            if (intYeniKm < intOncekiKilometre)
            {
                MessageBox.Show("Yeni Km Son Km Den Küçük Olamaz");
                this.txtAracKm.SelectAll();
                return;
            }

            if (PlasiyerBilgileri.ziyaretBarkod)
            {
                // If the barcode check fails, nothing is saved and the form stays open with the
                // barcode box emptied for a new scan.
                if (musteriBarkoduDogruMu())
                {
                    // This call and the one in the else branch are identical, so any change to the
                    // saved fields has to be made in both places.
                    clsIslemler.ziyaretKaydet(DateTime.Today, this.lblMusteriKodu.Text, frmGiris.plasiyerKodu, DateTime.Now, DateTime.Now, intYeniKm, false, "", this.cmbZiyaret.Text, false, strEnlem, strBoylam, "", "", "ZIYARET", "ZIYARET", 0, this.txtAciklama.Text);

                    if (PlasiyerBilgileri.siparisOnline || PlasiyerBilgileri.faturaOnline)
                    {
                        // Setting Checked raises CheckStateChanged, which points
                        // frmGiris.kullanilacakCesa at the remote connection before baglantiVarmi
                        // runs; that choice stays in effect afterwards.
                        this.chkBaglantiDurumu.Checked = true;
                        if (this.clsIslemler.baglantiVarmi(this.chkBaglantiDurumu.Checked))
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            // Both uploads run only when the connection check passes; otherwise
                            // nothing is sent from here and the form still closes.
                            this.clsIslemler.ziyaterAktarHepsi();
                            this.clsIslemler.ziyaret2AktarHepsi();
                            Cursor.Current = Cursors.Default;
                        }
                    }

                    this.Close();
                }
                else
                {
                    MessageBox.Show("Lütfen Barkod Okutunuz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                    this.txtMusteriBarkodu.Text = "";
                    this.txtMusteriBarkodu.Focus();
                }
            }
            else
            {
                clsIslemler.ziyaretKaydet(DateTime.Today, this.lblMusteriKodu.Text, frmGiris.plasiyerKodu, DateTime.Now, DateTime.Now, intYeniKm, false, "", this.cmbZiyaret.Text, false, strEnlem, strBoylam, "", "", "ZIYARET", "ZIYARET", 0, this.txtAciklama.Text);

                if (PlasiyerBilgileri.siparisOnline || PlasiyerBilgileri.faturaOnline)
                {
                    this.chkBaglantiDurumu.Checked = true;
                    if (this.clsIslemler.baglantiVarmi(this.chkBaglantiDurumu.Checked))
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        this.clsIslemler.ziyaterAktarHepsi();
                        this.clsIslemler.ziyaret2AktarHepsi();
                        Cursor.Current = Cursors.Default;
                    }
                }

                this.Close();
            }

        }

        /// <summary>
        /// Returns true only when the first MUSTERI row with the entered barcode belongs to
        /// musteriKodu. No row, another customer's row, or any exception gives false, and further
        /// rows sharing that barcode are never looked at.
        /// </summary>
        private bool musteriBarkoduDogruMu()
        {
            bool dogruMu = false;
            string strSQL = "SELECT * FROM MUSTERI WHERE BARKOD=@BARKOD";

            SqlCeConnection ceTempConn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                ceTempConn.Open();
                SqlCeCommand ceTempComm = new SqlCeCommand(strSQL, ceTempConn);
                ceTempComm.Parameters.Add(new SqlCeParameter("@BARKOD", this.txtMusteriBarkodu.Text));
                SqlCeDataReader ceTempDr = ceTempComm.ExecuteReader();
                if (ceTempDr.Read())
                {
                    if (ceTempDr["MUSTERIKODU"].ToString() == musteriKodu)
                    {
                        dogruMu = true;
                    }
                    else
                    {
                        dogruMu = false;
                    }
                }
                else
                {
                    dogruMu = false;
                }
                ceTempDr.Close();
                ceTempConn.Close();
            }
            catch
            {
                ceTempConn.Close();
                dogruMu = false;
            }

            return dogruMu;
        }

        private void txtMusteriBarkodu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter stops the manual-entry timer before checking, so a barcode completed with
            // Enter within 2 seconds of its first key is never logged.
            if (e.KeyCode == Keys.Enter)
            {
                tmBarkodKontrol.Enabled = false;
                barkodKontrol();
            }
            else
            {
                // KeyDown fires before the key's character reaches the text, so length 0 means the
                // first key into an empty box, which starts the 2-second countdown.
                if ((this.txtMusteriBarkodu.Text.Length == 0) && !(this.tmBarkodKontrol.Enabled))
                {
                    this.tmBarkodKontrol.Enabled = true;
                }
            }
        }

        /// <summary>
        /// A match disables the box to lock in the barcode, and a mismatch clears it for another
        /// try. Save still re-checks through musteriBarkoduDogruMu, so this result is not relied
        /// on.
        /// </summary>
        private void barkodKontrol()
        {
            if (musteriBarkoduDogruMu())
            {
                this.txtMusteriBarkodu.Enabled = false;
            }
            else
            {
                this.txtMusteriBarkodu.Enabled = true;
                this.txtMusteriBarkodu.Text = "";
                this.txtMusteriBarkodu.Focus();
            }
        }

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal; null stays null,
        /// and string concatenation then turns it into an empty string.
        /// </summary>
        private static string sqlMetin(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        private void tmBarkodKontrol_Tick(object sender, System.EventArgs e)
        {
            // The timer is disabled first, so each countdown logs at most one row.
            tmBarkodKontrol.Enabled = false;

            // The row holds the salesperson, the customer, the partial text typed so far, the
            // current time as yyyy-MM-dd HH:mm:ss, and AKTARILDI set to 0.
            clsIslemler.sqlCalistir("INSERT INTO ZIYARET2 (PLASIYERKODU,MUSTERIKODU,GIRILENBARKOD,TARIH,AKTARILDI) VALUES ('" + sqlMetin(frmGiris.plasiyerKodu) + "','" + sqlMetin(musteriKodu) + "','" + sqlMetin(this.txtMusteriBarkodu.Text) + "','" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + "',0)", false);

            MessageBox.Show("El ile barkod girişi tespit edildi!\nRapor olarak kayıt edildi.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            this.txtMusteriBarkodu.Text = "";
            this.txtMusteriBarkodu.Focus();
        }

        private void lblMusteriKodu_ParentChanged(object sender, System.EventArgs e)
        {

        }

        private void lblUnvan_ParentChanged(object sender, System.EventArgs e)
        {

        }

        private void lblMusteriBarkodu_ParentChanged(object sender, System.EventArgs e)
        {

        }

        private void txtMusteriBarkodu_TextChanged(object sender, System.EventArgs e)
        {

        }

        private void label1_ParentChanged(object sender, System.EventArgs e)
        {

        }

        private void klavye_EnabledChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Passes the customer and document context to frmImza through its static fields before it
        /// opens. ShowDialog blocks until that form closes.
        /// </summary>
        private void btnKamera_Click(object sender, System.EventArgs e)
        {
            frmImza.musteriKodu = musteriKodu;
            frmImza.normalIade = "NORMAL";
            frmImza.evrakTipi = "ZIYARET";
            frmImza.evrakSeri = frmGiris.plasiyerKodu;
            // One number per day, e.g. 20240112 (IMZALAR.EVRAKSIRA is an INT).
            frmImza.evrakSira = DateTime.Today.ToString("yyyyMMdd");
            frmImza.formAdi = "frmZiyaret";
            frmImza frmTemp = new frmImza();
            frmTemp.ShowDialog();
        }

        /// <summary>
        /// Polls once a second. Since uyduSayisi is set to "1" each time, the satellite test always
        /// passes, and the timer stops at the first latitude that is neither empty nor "0".
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {
            strEnlem = frmGiris.enlem;
            strBoylam = frmGiris.boylam;
            uyduSayisi = "1";
            if ((strEnlem != "") && (strEnlem != "0") && (int.Parse(uyduSayisi) > 0))
            {
                timer1.Enabled = false;
            }
        }

        /// <summary>
        /// Checked selects the remote connection string and unchecked the local one. The choice is
        /// stored in the shared frmGiris field, so it also applies outside this form.
        /// </summary>
        private void chkBaglantiDurumu_CheckStateChanged(object sender, System.EventArgs e)
        {
            if (chkBaglantiDurumu.Checked)
            {
                frmGiris.kullanilacakCesa = frmGiris.uzakCesa;
            }
            else
            {
                frmGiris.kullanilacakCesa = frmGiris.localCesa;
            }
        }

    }
}
