/*
 * Lets the user load document series rows for the current salesperson when they are missing. The
 * checkbox switches frmGiris.kullanilacakCesa between uzakCesa and localCesa. The load button
 * passes the checkbox state to clsIslemler.baglantiVarmi, then sends a FISNO query to
 * clsIslemler.TabloCekSirket with EVRAKSERITAKIP as the target table. After that it confirms and
 * closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeLix
{

    public class frmEvrakSeriCek : Form
    {

        #region Windows Form Designer generated code
        /// <summary>
        /// This instance field shares the type's name, so clsIslemler.baglantiVarmi and
        /// clsIslemler.TabloCekSirket below are called on this instance.
        /// </summary>
        private clsIslemler clsIslemler = new clsIslemler();

        public frmEvrakSeriCek()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
       
        

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox chkBaglantiDurumu;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnEvrakSeriBilgileriYukle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnKapat;

        
        //Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnKapat = new System.Windows.Forms.Button();
            this.btnEvrakSeriBilgileriYukle = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkBaglantiDurumu
            // 
            this.chkBaglantiDurumu.Location = new System.Drawing.Point(3, 3);
            this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            this.chkBaglantiDurumu.Size = new System.Drawing.Size(111, 20);
            this.chkBaglantiDurumu.TabIndex = 10;
            this.chkBaglantiDurumu.Text = "Uzak Baglanti";
            this.chkBaglantiDurumu.CheckStateChanged += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gold;
            this.panel1.Controls.Add(this.btnKapat);
            this.panel1.Controls.Add(this.btnEvrakSeriBilgileriYukle);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Location = new System.Drawing.Point(3, 29);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(234, 236);
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(159, 162);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(72, 20);
            this.btnKapat.TabIndex = 2;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // btnEvrakSeriBilgileriYukle
            // 
            this.btnEvrakSeriBilgileriYukle.Location = new System.Drawing.Point(3, 96);
            this.btnEvrakSeriBilgileriYukle.Name = "btnEvrakSeriBilgileriYukle";
            this.btnEvrakSeriBilgileriYukle.Size = new System.Drawing.Size(228, 60);
            this.btnEvrakSeriBilgileriYukle.TabIndex = 1;
            this.btnEvrakSeriBilgileriYukle.Text = "Sistemden Evrak Numaralarini Al";
            this.btnEvrakSeriBilgileriYukle.Click += new System.EventHandler(this.btnEvrakSeriBilgileriYukle_Click);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(228, 83);
            this.label1.Text = "Sizi bu alana yonlendirdiğimize gore evrak seri bilgileriniz tanımlanmamış görünü" +
                "yor. lutfen öce Sunucu Tarafında Evrak Bilgilerinizi Tanımlayınız ve sonra evrak" +
                " seri bilgilerini yükleyiniz.";
            // 
            // frmEvrakSeriCek
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.chkBaglantiDurumu);
            this.Name = "frmEvrakSeriCek";
            this.Text = "Evrak Seri Bilgileri";
            this.Load += new System.EventHandler(this.frmEvrakSeriCek_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The swap runs on every check-state change, so the connection chosen here is the one in
        /// effect when the load button is pressed.
        /// </summary>
        private void chkBaglantiDurumu_CheckStateChanged(object sender, EventArgs e)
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

        private void btnEvrakSeriBilgileriYukle_Click(object sender, EventArgs e)
        {
            // When baglantiVarmi returns false, nothing else happens here: no message is shown and
            // the form stays open.
            if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked))
            {
                Application.DoEvents();
                // The button stays disabled and the wait cursor stays up while the load runs
                // synchronously on the UI thread.
                btnEvrakSeriBilgileriYukle.Enabled = false;
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                
                // A null salesperson code becomes an empty string, and single quotes are doubled
                // so the value stays inside the SQL literal, e.g. AB'C becomes 'AB''C'.
                clsIslemler.TabloCekSirket("EVRAKSERITAKIP", "SELECT ID,TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA,OZELKOD FROM FISNO WHERE KULLANICIKODU='" + (frmGiris.plasiyerKodu ?? "").Replace("'", "''") + "'");
                
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

                btnEvrakSeriBilgileriYukle.Enabled = true;
                MessageBox.Show("Evrak Bilgileri Yüklendi","BİLGİ");
                // Reuses the close handler, so a successful load always ends by closing the form.
                btnKapat_Click(sender, e);
            }
        }

        

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void frmEvrakSeriCek_Load(object sender, EventArgs e)
        {
            // Only the exact value "WM" attaches an empty MainMenu; any other value leaves Menu
            // unset.
            if (frmGiris.isletimSistemi == "WM")
            {
                MainMenu mm;
                mm = new MainMenu();
                this.Menu = mm;

            }
        }
    }
}
