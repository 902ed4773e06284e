/*
 * A Windows CE / Windows Mobile form that finds a customer from text typed into a barcode box, by
 * looking it up in the local SQL CE MUSTERI table, and then starts sale, order, collection, visit
 * and other screens for that customer. The selected customer is kept in the static fields
 * musteriKodu and musteriUnvan. Action handlers copy these values into other forms' static fields
 * and then open those forms modally. A five-second GPS timer copies coordinates from frmGiris, and
 * a two-second timer handler records a manual-entry report. Closing the form resets the shared
 * customer state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

using System.Data.SqlClient;


namespace TorbeLix
{
    public class frmBarkodAcilis : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Timer tmBarkodKontrol;
        private System.Windows.Forms.TextBox txtMusteriBarkodu;
        private System.Windows.Forms.Label lblMusteriBarkodu;
        private Microsoft.WindowsCE.Forms.InputPanel klavye;
        private System.Windows.Forms.Label lblUnvan;
        private System.Windows.Forms.Label lblMusteriKodu;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSatisYap;
        private System.Windows.Forms.Button btnTahsilat;
        private System.Windows.Forms.Button btnGuncelle;
        private System.Windows.Forms.Button btnAnaMenu;
        private System.Windows.Forms.Timer tmGPS;
        private System.Windows.Forms.Label txtEnlem;
        private System.Windows.Forms.Label txtBoylam;
        private System.Windows.Forms.Label txtStatus;
        private System.Windows.Forms.Button btnEvraklarım;
        private System.Windows.Forms.Button btnAktarma;
        private System.Windows.Forms.Button btnZiyaret;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.Label txtUydu;
        private System.Windows.Forms.Button btnSiparis;
        private System.Windows.Forms.Button btnGunSonu;
        private System.Windows.Forms.Button btnDat;

        /// <summary>
        /// Code of the customer from the last successful lookup. It is static, so other handlers
        /// and later instances see it. An empty string means no customer is selected, and every
        /// customer action checks for that first.
        /// </summary>
        public static string musteriKodu="";
        /// <summary>
        /// Title of the selected customer. If a code is set but this is empty, sale, order and
        /// collection open the customer detail form instead of starting a document.
        /// </summary>
        public static string musteriUnvan="";
        /// <summary>
        /// True from Load until the form closes or the main-menu button is pressed, so other code
        /// can tell whether this form is open.
        /// </summary>
        public static bool formAcikmi = false;

        public frmBarkodAcilis()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tmBarkodKontrol = new System.Windows.Forms.Timer();
            this.txtMusteriBarkodu = new System.Windows.Forms.TextBox();
            this.lblMusteriBarkodu = new System.Windows.Forms.Label();
            this.klavye = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.lblUnvan = new System.Windows.Forms.Label();
            this.lblMusteriKodu = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnSatisYap = new System.Windows.Forms.Button();
            this.btnTahsilat = new System.Windows.Forms.Button();
            this.btnGuncelle = new System.Windows.Forms.Button();
            this.btnAnaMenu = new System.Windows.Forms.Button();
            this.tmGPS = new System.Windows.Forms.Timer();
            this.txtEnlem = new System.Windows.Forms.Label();
            this.txtBoylam = new System.Windows.Forms.Label();
            this.txtStatus = new System.Windows.Forms.Label();
            this.btnEvraklarım = new System.Windows.Forms.Button();
            this.btnAktarma = new System.Windows.Forms.Button();
            this.btnZiyaret = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.txtUydu = new System.Windows.Forms.Label();
            this.btnSiparis = new System.Windows.Forms.Button();
            this.btnGunSonu = new System.Windows.Forms.Button();
            this.btnDat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tmBarkodKontrol
            // 
            this.tmBarkodKontrol.Interval = 2000;
            this.tmBarkodKontrol.Tick += new System.EventHandler(this.tmBarkodKontrol_Tick_1);
            // 
            // txtMusteriBarkodu
            // 
            this.txtMusteriBarkodu.Location = new System.Drawing.Point(43, 53);
            this.txtMusteriBarkodu.Name = "txtMusteriBarkodu";
            this.txtMusteriBarkodu.Size = new System.Drawing.Size(180, 23);
            this.txtMusteriBarkodu.TabIndex = 29;
            this.txtMusteriBarkodu.Visible = false;
            this.txtMusteriBarkodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMusteriBarkodu_KeyDown_1);
            // 
            // lblMusteriBarkodu
            // 
            this.lblMusteriBarkodu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Bold);
            this.lblMusteriBarkodu.Location = new System.Drawing.Point(1, 55);
            this.lblMusteriBarkodu.Name = "lblMusteriBarkodu";
            this.lblMusteriBarkodu.Size = new System.Drawing.Size(58, 16);
            this.lblMusteriBarkodu.Text = "Barkod :";
            this.lblMusteriBarkodu.Visible = false;
            // 
            // lblUnvan
            // 
            this.lblUnvan.Location = new System.Drawing.Point(9, 24);
            this.lblUnvan.Name = "lblUnvan";
            this.lblUnvan.Size = new System.Drawing.Size(228, 26);
            // 
            // lblMusteriKodu
            // 
            this.lblMusteriKodu.Location = new System.Drawing.Point(80, 6);
            this.lblMusteriKodu.Name = "lblMusteriKodu";
            this.lblMusteriKodu.Size = new System.Drawing.Size(157, 18);
            this.lblMusteriKodu.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(0, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 18);
            this.label1.Text = "Musteri : ";
            // 
            // btnSatisYap
            // 
            this.btnSatisYap.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnSatisYap.Location = new System.Drawing.Point(43, 77);
            this.btnSatisYap.Name = "btnSatisYap";
            this.btnSatisYap.Size = new System.Drawing.Size(88, 26);
            this.btnSatisYap.TabIndex = 34;
            this.btnSatisYap.Text = "SATIŞ";
            this.btnSatisYap.Click += new System.EventHandler(this.btnSatisYap_Click);
            // 
            // btnTahsilat
            // 
            this.btnTahsilat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnTahsilat.Location = new System.Drawing.Point(135, 106);
            this.btnTahsilat.Name = "btnTahsilat";
            this.btnTahsilat.Size = new System.Drawing.Size(88, 26);
            this.btnTahsilat.TabIndex = 35;
            this.btnTahsilat.Text = "TAHSILAT";
            this.btnTahsilat.Click += new System.EventHandler(this.btnTahsilat_Click);
            // 
            // btnGuncelle
            // 
            this.btnGuncelle.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnGuncelle.Location = new System.Drawing.Point(135, 158);
            this.btnGuncelle.Name = "btnGuncelle";
            this.btnGuncelle.Size = new System.Drawing.Size(88, 26);
            this.btnGuncelle.TabIndex = 36;
            this.btnGuncelle.Text = "GÜNCELLE";
            this.btnGuncelle.Click += new System.EventHandler(this.btnGuncelle_Click);
            // 
            // btnAnaMenu
            // 
            this.btnAnaMenu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnAnaMenu.Location = new System.Drawing.Point(43, 158);
            this.btnAnaMenu.Name = "btnAnaMenu";
            this.btnAnaMenu.Size = new System.Drawing.Size(88, 26);
            this.btnAnaMenu.TabIndex = 37;
            this.btnAnaMenu.Text = "ANA MENU";
            this.btnAnaMenu.Click += new System.EventHandler(this.btnAnaMenu_Click);
            // 
            // tmGPS
            // 
            this.tmGPS.Interval = 5000;
            this.tmGPS.Tick += new System.EventHandler(this.tmGPS_Tick);
            // 
            // txtEnlem
            // 
            this.txtEnlem.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtEnlem.Location = new System.Drawing.Point(9, 241);
            this.txtEnlem.Name = "txtEnlem";
            this.txtEnlem.Size = new System.Drawing.Size(75, 20);
            this.txtEnlem.Text = "0";
            // 
            // txtBoylam
            // 
            this.txtBoylam.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtBoylam.Location = new System.Drawing.Point(9, 261);
            this.txtBoylam.Name = "txtBoylam";
            this.txtBoylam.Size = new System.Drawing.Size(61, 20);
            this.txtBoylam.Text = "0";
            // 
            // txtStatus
            // 
            this.txtStatus.Location = new System.Drawing.Point(16, 181);
            this.txtStatus.Name = "txtStatus";
            this.txtStatus.Size = new System.Drawing.Size(19, 20);
            this.txtStatus.Text = ",,,,";
            // 
            // btnEvraklarım
            // 
            this.btnEvraklarım.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnEvraklarım.Location = new System.Drawing.Point(43, 187);
            this.btnEvraklarım.Name = "btnEvraklarım";
            this.btnEvraklarım.Size = new System.Drawing.Size(88, 26);
            this.btnEvraklarım.TabIndex = 42;
            this.btnEvraklarım.Text = "EVRAKLARIM";
            this.btnEvraklarım.Click += new System.EventHandler(this.btnEvraklarım_Click);
            // 
            // btnAktarma
            // 
            this.btnAktarma.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnAktarma.Location = new System.Drawing.Point(135, 187);
            this.btnAktarma.Name = "btnAktarma";
            this.btnAktarma.Size = new System.Drawing.Size(88, 26);
            this.btnAktarma.TabIndex = 43;
            this.btnAktarma.Text = "AKTARMA";
            this.btnAktarma.Click += new System.EventHandler(this.btnAktarma_Click);
            // 
            // btnZiyaret
            // 
            this.btnZiyaret.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnZiyaret.Location = new System.Drawing.Point(43, 106);
            this.btnZiyaret.Name = "btnZiyaret";
            this.btnZiyaret.Size = new System.Drawing.Size(88, 26);
            this.btnZiyaret.TabIndex = 51;
            this.btnZiyaret.Text = "ZIYARET";
            this.btnZiyaret.Click += new System.EventHandler(this.btnZiyaret_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnKapat.Location = new System.Drawing.Point(135, 217);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(88, 26);
            this.btnKapat.TabIndex = 59;
            this.btnKapat.Text = "KAPAT";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // txtUydu
            // 
            this.txtUydu.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular);
            this.txtUydu.Location = new System.Drawing.Point(16, 201);
            this.txtUydu.Name = "txtUydu";
            this.txtUydu.Size = new System.Drawing.Size(21, 20);
            this.txtUydu.Text = "0";
            // 
            // btnSiparis
            // 
            this.btnSiparis.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnSiparis.Location = new System.Drawing.Point(135, 77);
            this.btnSiparis.Name = "btnSiparis";
            this.btnSiparis.Size = new System.Drawing.Size(88, 26);
            this.btnSiparis.TabIndex = 67;
            this.btnSiparis.Text = "SİPARİŞ";
            this.btnSiparis.Click += new System.EventHandler(this.btnSiparis_Click);
            // 
            // btnGunSonu
            // 
            this.btnGunSonu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnGunSonu.Location = new System.Drawing.Point(43, 217);
            this.btnGunSonu.Name = "btnGunSonu";
            this.btnGunSonu.Size = new System.Drawing.Size(88, 26);
            this.btnGunSonu.TabIndex = 76;
            this.btnGunSonu.Text = "GÜN SONU";
            this.btnGunSonu.Click += new System.EventHandler(this.btnGunSonu_Click);
            // 
            // btnDat
            // 
            this.btnDat.Location = new System.Drawing.Point(43, 135);
            this.btnDat.Name = "btnDat";
            this.btnDat.Size = new System.Drawing.Size(180, 20);
            this.btnDat.TabIndex = 85;
            this.btnDat.Text = "Depolar Arası Transfer";
            this.btnDat.Click += new System.EventHandler(this.btnDat_Click);
            // 
            // frmBarkodAcilis
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.ControlBox = false;
            this.Controls.Add(this.btnDat);
            this.Controls.Add(this.btnGunSonu);
            this.Controls.Add(this.btnSiparis);
            this.Controls.Add(this.txtUydu);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.btnZiyaret);
            this.Controls.Add(this.btnAktarma);
            this.Controls.Add(this.btnEvraklarım);
            this.Controls.Add(this.txtStatus);
            this.Controls.Add(this.txtBoylam);
            this.Controls.Add(this.txtEnlem);
            this.Controls.Add(this.btnAnaMenu);
            this.Controls.Add(this.btnGuncelle);
            this.Controls.Add(this.btnTahsilat);
            this.Controls.Add(this.btnSatisYap);
            this.Controls.Add(this.txtMusteriBarkodu);
            this.Controls.Add(this.lblMusteriBarkodu);
            this.Controls.Add(this.lblUnvan);
            this.Controls.Add(this.lblMusteriKodu);
            this.Controls.Add(this.label1);
            this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.Name = "frmBarkodAcilis";
            this.Text = "BARKOD";
            this.Load += new System.EventHandler(this.frmBarkodAcilis_Load);
            this.Closed += new System.EventHandler(this.frmBarkodAcilis_Closed);
            this.ResumeLayout(false);

        }
        #endregion


        private void tmBarkodKontrol_Tick(object sender, System.EventArgs e)
        {
        }

        private void txtMusteriBarkodu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
        }

        /// <summary>
        /// Attaches an empty MainMenu only when the OS setting is "WM". The barcode box and its
        /// label are shown only when PlasiyerBilgileri.ziyaretBarkod is set. GPS polling starts
        /// only when the navigation setting equals "EVET" after ToUpper, so "evet" also enables it.
        /// </summary>
        private void frmBarkodAcilis_Load(object sender, System.EventArgs e)
        {
            if (frmGiris.isletimSistemi == "WM") 
            {
                MainMenu mm = new MainMenu();
                this.Menu = mm;
            }


            if (PlasiyerBilgileri.ziyaretBarkod)
            {
                txtMusteriBarkodu.Visible = true;
                lblMusteriBarkodu.Visible = true;
            }

            frmBarkodAcilis.formAcikmi = true;

            if (frmGiris.navigasyonVarmi.ToUpper() == "EVET")
            {
                this.tmGPS.Enabled = true;
            }

        }

        /// <summary>
        /// Matches the typed text against either the barcode or the customer code and reads only
        /// the first row returned. On a match it updates the static fields and both labels. If
        /// nothing matches, or any exception occurs, it returns false and leaves the previous
        /// static values unchanged.
        /// </summary>
        private bool musteriBarkoduDogruMu()
        {
            bool bulunduMu = false;
            string sqlSatir;

            SqlCeConnection conn;
            SqlCeDataReader dr;
            

            // The same text is bound to both parameters, so one input can match either column.
            sqlSatir = "SELECT MUSTERIKODU,UNVAN FROM MUSTERI WHERE (BARKOD=@barkod OR MUSTERIKODU=@kod)";

            conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(sqlSatir, conn);
                cmd.Parameters.AddWithValue("@barkod", txtMusteriBarkodu.Text);
                cmd.Parameters.AddWithValue("@kod", txtMusteriBarkodu.Text);

                dr = cmd.ExecuteReader();

                if (dr.Read())
                {
                    bulunduMu = true;
                    musteriKodu = dr["MUSTERIKODU"].ToString();
                    musteriUnvan = dr["UNVAN"].ToString();

                    lblMusteriKodu.Text = musteriKodu;
                    lblUnvan.Text = musteriUnvan;
                }
                else
                {
                    bulunduMu = false;
                }

                dr.Close();
                conn.Close();

            }
            catch 
            {
                conn.Close();
                bulunduMu = false;
            }

            return bulunduMu;
        }

        /// <summary>
        /// After a match the box is disabled so the chosen customer stays fixed. On failure the box
        /// is cleared and refocused for another try.
        /// </summary>
        private void barkodKontrol() 
        {
            if (musteriBarkoduDogruMu())
            {
                txtMusteriBarkodu.Enabled = false;
            }
            else 
            {
                txtMusteriBarkodu.Enabled = true;
                txtMusteriBarkodu.Text = "";
                txtMusteriBarkodu.Focus();
            }
        }

        private void txtMusteriBarkodu_KeyDown_1(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // KeyValue 13 is Enter. The manual-entry timer is stopped before the lookup so its
            // report handler does not fire for this entry.
            if (e.KeyValue == 13)
            {
                tmBarkodKontrol.Enabled = false;
                barkodKontrol();
            }
        }

        /// <summary>
        /// Needs a selected customer. Without a title it opens the customer detail form. Otherwise
        /// it configures frmSiparisYeni as a normal sales invoice stored in FATURAMASTER/STOKHAR.
        /// In both cases this form closes once the dialog returns.
        /// </summary>
        private void btnSatisYap_Click(object sender, System.EventArgs e)
        {
            if (musteriKodu=="")
            {
                return;
            }

            if (musteriUnvan == "")
            {
                frmMusteriDetay.musteriKodu = musteriKodu;
                frmMusteriDetay frm2 = new frmMusteriDetay();
                frm2.ShowDialog();
            }
            else
            {
                // These static settings are assigned before the dialog is created and shown, so
                // the new form starts with this customer and document type.
                frmSiparisYeni.musteriKodu = musteriKodu;

                frmSiparisYeni.alisSatisTipi = "SATIS";
                frmSiparisYeni.evrakTipi = "FATURA";
                frmSiparisYeni.normalIade = "NORMAL";

                frmSiparisYeni.tabloMaster = "FATURAMASTER";
                frmSiparisYeni.tabloDetay = "STOKHAR";

                frmSiparisYeni frm = new frmSiparisYeni();
                frm.ShowDialog();
                frm = null;
            }

            this.Close();
        }

        /// <summary>
        /// Uses the same checks as the sale handler but opens a collection form typed "ALIS".
        /// Afterwards it clears musteriKodu, while musteriUnvan stays set until the form closes.
        /// </summary>
        private void btnTahsilat_Click(object sender, System.EventArgs e)
        {
            if (musteriKodu=="")
            {
                return;
            }

            if (musteriUnvan == "")
            {
                frmMusteriDetay.musteriKodu = musteriKodu;
                frmMusteriDetay frm2 = new frmMusteriDetay();
                frm2.ShowDialog();
            }
            else
            {
                frmTahsilat.evrakTipi = "TAHSILAT";

                frmTahsilat.tipi = "ALIS";

                frmTahsilat.musteriKodu = musteriKodu;

                frmTahsilat frm = new frmTahsilat();
                frm.ShowDialog();
                frm = null;
                musteriKodu="";
            }

            this.Close();        
        }

        /// <summary>
        /// Opens customer details for the selected code. Unlike the sale and order handlers, this
        /// form stays open afterwards.
        /// </summary>
        private void btnGuncelle_Click(object sender, System.EventArgs e)
        {
                        if (musteriKodu=="")
            {
                return;
            }

            frmMusteriDetay.musteriKodu = musteriKodu;
            frmMusteriDetay frm2 = new frmMusteriDetay();
            frm2.ShowDialog();
        }

        /// <summary>
        /// Disables its own timer first, so each enabling produces only one report row. The row
        /// stores the salesperson, the customer code, the raw typed text, the current time as
        /// yyyy-MM-dd HH:mm:ss and AKTARILDI 0. The customer code and typed text have single quotes
        /// doubled before being placed in the SQL string.
        /// </summary>
        private void tmBarkodKontrol_Tick_1(object sender, System.EventArgs e)
        {
            tmBarkodKontrol.Enabled = false;

            clsIslemler.sqlCalistir("INSERT INTO ZIYARET2 (PLASIYERKODU,MUSTERIKODU,GIRILENBARKOD,TARIH,AKTARILDI) VALUES ('" + frmGiris.plasiyerKodu + "','" + musteriKodu.Replace("'", "''") + "','" + txtMusteriBarkodu.Text.Replace("'", "''") + "','" + String.Format("{0:yyyy-MM-dd HH:mm:ss}",DateTime.Now) + "',0)",false);
            
            MessageBox.Show("El ile barkod girişi tespit edildi!\nRapor olarak kayıt edildi.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);

            txtMusteriBarkodu.Text = "";
            txtMusteriBarkodu.Focus();
        }

        /// <summary>
        /// Clears the open flag and stops GPS polling. It opens the sales-point menu only if that
        /// form reports itself closed, and then closes this form.
        /// </summary>
        private void btnAnaMenu_Click(object sender, System.EventArgs e)
        {
            frmBarkodAcilis.formAcikmi = false;
            this.tmGPS.Enabled = false;

            if (frmSatisNoktasiIslemleri.formAcikmi==false)
            {
                frmSatisNoktasiIslemleri frm = new frmSatisNoktasiIslemleri();
                frm.ShowDialog();
            }

            this.Close();
        }

        /// <summary>
        /// Resets the customer and the open flag, so the next instance starts with no customer
        /// selected.
        /// </summary>
        private void frmBarkodAcilis_Closed(object sender, System.EventArgs e)
        {
            musteriUnvan = "";
            musteriKodu = "";
            frmBarkodAcilis.formAcikmi = false;
            this.tmGPS.Enabled = false;
        }

        /// <summary>
        /// Runs every five seconds while enabled. The status and satellite labels are set to the
        /// fixed values "0" and "1", so the satellite check is always true. The timer therefore
        /// stops as soon as the latitude is neither empty nor "0".
        /// </summary>
        private void tmGPS_Tick(object sender, System.EventArgs e)
        {
            txtEnlem.Text = frmGiris.enlem;
            txtBoylam.Text = frmGiris.boylam;
            txtStatus.Text ="0";
            txtUydu.Text = "1";

            if (txtEnlem.Text != "" && txtEnlem.Text != "0" && int.Parse(txtUydu.Text) > 0)
            {
                tmGPS.Enabled = false;
            }
        }

        /// <summary>
        /// Opens the document list modally. No customer is required.
        /// </summary>
        private void btnEvraklarım_Click(object sender, EventArgs e)
        {
            frmEvrakListe frm = new frmEvrakListe();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the transfer form modally. No customer is required.
        /// </summary>
        private void btnAktarma_Click(object sender, EventArgs e)
        {
            frmAktarma frm = new frmAktarma();
            frm.ShowDialog();
        }

        /// <summary>
        /// Passes both the code and the title to the visit form and clears the code afterwards.
        /// With no customer selected it only shows a warning.
        /// </summary>
        private void btnZiyaret_Click(object sender, EventArgs e)
        {
            if (musteriKodu != "")
            {
                frmZiyaret.musteriKodu = musteriKodu;
                frmZiyaret.musteriUnvan = musteriUnvan;

                frmZiyaret frm = new frmZiyaret();
                frm.ShowDialog();
                frm = null;

                musteriKodu = "";
            }
            else
            {
                MessageBox.Show("Müşteri Secmeniz Gerekli.", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Works the same way as the sale handler, but configures frmSiparisYeni for a normal sales
        /// order stored in SIPARISMASTER/SIPARISDETAY.
        /// </summary>
        private void btnSiparis_Click(object sender, EventArgs e)
        {

            if (musteriKodu == "")
            {
                return;
            }

            if (musteriUnvan == "")
            {
                frmMusteriDetay.musteriKodu = musteriKodu;
                frmMusteriDetay frm2 = new frmMusteriDetay();
                frm2.ShowDialog();
            }
            else
            {
                frmSiparisYeni.musteriKodu = musteriKodu;

                frmSiparisYeni.alisSatisTipi = "SATIS";
                frmSiparisYeni.evrakTipi = "SIPARIS";
                frmSiparisYeni.normalIade = "NORMAL";

                frmSiparisYeni.tabloMaster = "SIPARISMASTER";
                frmSiparisYeni.tabloDetay = "SIPARISDETAY";

                frmSiparisYeni frm = new frmSiparisYeni();
                frm.ShowDialog();
                frm = null;
            }

            this.Close();
        }

        /// <summary>
        /// Opens the reports form as a dialog. Neither customer selection nor this form's state
        /// changes.
        /// </summary>
        private void btnGunSonu_Click(object sender, EventArgs e)
        {
            frmRaporlar frm = new frmRaporlar();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the inter-warehouse transfer start form modally. No customer is required.
        /// </summary>
        private void btnDat_Click(object sender, EventArgs e)
        {
            frmDATBaslangic frm = new frmDATBaslangic();
            frm.ShowDialog();
        }

    }
}
