/*
 * Runs the setup screen that installs a package chosen by the serial number typed into txtSeriNo.
 * The user confirms, and clsIslemler builds the main database for that package. sirketleriListele
 * then reads active company names from the main database into cmbSirketler, and picking one writes
 * the company file name and connection string into static fields on frmGiris. Installing the
 * chosen company calls sirketDatabaseKur and then TabloOlustur on the same clsIslemler instance.
 * The remote-connection check box decides which frmGiris value goes into kullanilacakCesa, and the
 * expected order is Kontrol, Kur, company install, exit.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

#endregion

namespace TorbeLix
{
	/// <summary>
	/// Setup form whose controls start hidden and are revealed step by step, so later steps are
	/// only reachable after earlier ones have run.
	/// </summary>
	public class frmKurulum : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox txtSeriNo;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnKontrol;
		private System.Windows.Forms.Button btnKur;
		private System.Windows.Forms.CheckBox chkBaglantiDurumu;
		private System.Windows.Forms.ComboBox cmbSirketler;
		private System.Windows.Forms.Button btnSirketiKur;
		private System.Windows.Forms.Button btnCikis;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.PictureBox pictureBox5;
		private System.Windows.Forms.TextBox txtLisansNumarasi;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtIP;
		private System.Windows.Forms.Label label3;

		/// <summary>
		/// One helper instance shared by every step: it decrypts replies in the license checks and
		/// creates the databases in kur and btnSirketiKur_Click.
		/// </summary>
		clsIslemler clsIslemler = new clsIslemler();
		/// <summary>
		/// The serial fields are compared by exact string equality against txtSeriNo.Text in
		/// btnKontrol_Click and kur, and text matching none of standart, depo, gold or pro falls
		/// through to the demo package. demoSeriNo is not compared in this form, but txtSeriNo
		/// starts with the same text, so an untouched box leads to demo.
		/// </summary>
		public static string demoSeriNo = "000000";
		public static string standartSeriNo = "535353";
		public static string depoSeriNo = "1478963";
        public static string goldSeriNo = "7412369";
        public static string proSeriNo = "159753";
	
		public frmKurulum()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the designer container only when disposing is true, then lets the base form
		/// release the rest.
		/// </summary>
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
		/// Designer layout: every control sits on panel1, and the license and IP rows, btnKur,
		/// cmbSirketler and btnSirketiKur start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmKurulum));
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtIP = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtLisansNumarasi = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox5 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnCikis = new System.Windows.Forms.Button();
			this.btnSirketiKur = new System.Windows.Forms.Button();
			this.cmbSirketler = new System.Windows.Forms.ComboBox();
			this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
			this.btnKur = new System.Windows.Forms.Button();
			this.btnKontrol = new System.Windows.Forms.Button();
			this.txtSeriNo = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.txtIP);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.txtLisansNumarasi);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.pictureBox5);
			this.panel1.Controls.Add(this.pictureBox4);
			this.panel1.Controls.Add(this.pictureBox3);
			this.panel1.Controls.Add(this.pictureBox2);
			this.panel1.Controls.Add(this.pictureBox1);
			this.panel1.Controls.Add(this.btnCikis);
			this.panel1.Controls.Add(this.btnSirketiKur);
			this.panel1.Controls.Add(this.cmbSirketler);
			this.panel1.Controls.Add(this.chkBaglantiDurumu);
			this.panel1.Controls.Add(this.btnKur);
			this.panel1.Controls.Add(this.btnKontrol);
			this.panel1.Controls.Add(this.txtSeriNo);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(3, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 272);
			// 
			// txtIP
			// 
			this.txtIP.Location = new System.Drawing.Point(56, 60);
			this.txtIP.Name = "txtIP";
			this.txtIP.Size = new System.Drawing.Size(173, 23);
			this.txtIP.TabIndex = 18;
			this.txtIP.Visible = false;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(3, 62);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(47, 20);
			this.label3.Text = "IP :";
			this.label3.Visible = false;
			// 
			// txtLisansNumarasi
			// 
			this.txtLisansNumarasi.Location = new System.Drawing.Point(56, 35);
			this.txtLisansNumarasi.Name = "txtLisansNumarasi";
			this.txtLisansNumarasi.Size = new System.Drawing.Size(173, 23);
			this.txtLisansNumarasi.TabIndex = 15;
			this.txtLisansNumarasi.Visible = false;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(69, 20);
			this.label2.Text = "Lisans:";
			this.label2.Visible = false;
			// 
			// pictureBox5
			// 
			this.pictureBox5.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox5.Image")));
			this.pictureBox5.Location = new System.Drawing.Point(23, 87);
			this.pictureBox5.Name = "pictureBox5";
			this.pictureBox5.Size = new System.Drawing.Size(27, 20);
			this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pictureBox4
			// 
			this.pictureBox4.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox4.Image")));
			this.pictureBox4.Location = new System.Drawing.Point(23, 214);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(27, 20);
			this.pictureBox4.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pictureBox3
			// 
			this.pictureBox3.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox3.Image")));
			this.pictureBox3.Location = new System.Drawing.Point(23, 188);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(27, 20);
			this.pictureBox3.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(23, 162);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(27, 20);
			this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(23, 133);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(27, 20);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// btnCikis
			// 
			this.btnCikis.Location = new System.Drawing.Point(56, 214);
			this.btnCikis.Name = "btnCikis";
			this.btnCikis.Size = new System.Drawing.Size(164, 20);
			this.btnCikis.TabIndex = 12;
			this.btnCikis.Text = "Çıkış";
			this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
			// 
			// btnSirketiKur
			// 
			this.btnSirketiKur.Location = new System.Drawing.Point(56, 188);
			this.btnSirketiKur.Name = "btnSirketiKur";
			this.btnSirketiKur.Size = new System.Drawing.Size(164, 20);
			this.btnSirketiKur.TabIndex = 11;
			this.btnSirketiKur.Text = "Seçili Şirketi Kur";
			this.btnSirketiKur.Visible = false;
			this.btnSirketiKur.Click += new System.EventHandler(this.btnSirketiKur_Click);
			// 
			// cmbSirketler
			// 
			this.cmbSirketler.Location = new System.Drawing.Point(56, 159);
			this.cmbSirketler.Name = "cmbSirketler";
			this.cmbSirketler.Size = new System.Drawing.Size(164, 23);
			this.cmbSirketler.TabIndex = 10;
			this.cmbSirketler.Visible = false;
			this.cmbSirketler.SelectedIndexChanged += new System.EventHandler(this.cmbSirketler_SelectedIndexChanged);
			// 
			// chkBaglantiDurumu
			// 
			this.chkBaglantiDurumu.Location = new System.Drawing.Point(56, 87);
			this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
			this.chkBaglantiDurumu.Size = new System.Drawing.Size(120, 20);
			this.chkBaglantiDurumu.TabIndex = 8;
			this.chkBaglantiDurumu.Text = "Uzak Baglanti";
			this.chkBaglantiDurumu.CheckStateChanged += new System.EventHandler(this.chkBaglantiDurumu_CheckStateChanged);
			// 
			// btnKur
			// 
			this.btnKur.Location = new System.Drawing.Point(56, 133);
			this.btnKur.Name = "btnKur";
			this.btnKur.Size = new System.Drawing.Size(164, 20);
			this.btnKur.TabIndex = 6;
			this.btnKur.Text = "Kuruluma Basla";
			this.btnKur.Visible = false;
			this.btnKur.Click += new System.EventHandler(this.btnKur_Click);
			// 
			// btnKontrol
			// 
			this.btnKontrol.Location = new System.Drawing.Point(175, 6);
			this.btnKontrol.Name = "btnKontrol";
			this.btnKontrol.Size = new System.Drawing.Size(54, 23);
			this.btnKontrol.TabIndex = 2;
			this.btnKontrol.Text = "Kontrol";
			this.btnKontrol.Click += new System.EventHandler(this.btnKontrol_Click);
			// 
			// txtSeriNo
			// 
			this.txtSeriNo.Location = new System.Drawing.Point(56, 6);
			this.txtSeriNo.Name = "txtSeriNo";
			this.txtSeriNo.Size = new System.Drawing.Size(113, 23);
			this.txtSeriNo.TabIndex = 1;
			this.txtSeriNo.Text = "000000";
			this.txtSeriNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSeriNo_KeyDown);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(69, 20);
			this.label1.Text = "Seri No:";
			// 
			// frmKurulum
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(238, 275);
			this.Controls.Add(this.panel1);
			this.Name = "frmKurulum";
			this.Text = "KURULUM";
			this.Load += new System.EventHandler(this.frmKurulum_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Only labels and reveals btnKur and installs nothing; kur re-checks the serial itself, so
		/// the labels here must stay in step with kur's branches. The check order differs from
		/// kur's, which makes no difference while all serials are distinct.
		/// </summary>
		private void btnKontrol_Click(object sender, System.EventArgs e)
		{
			if (txtSeriNo.Text == standartSeriNo)
			{
				btnKur.Visible = true;
				btnKur.Text = "Standart Paket Kur";
				return;
			}
			if (txtSeriNo.Text == depoSeriNo)
			{
				btnKur.Visible = true;
				btnKur.Text = "Depo Paket Kur";
				return;
			}
            if (txtSeriNo.Text == goldSeriNo)
            {
                btnKur.Visible = true;
                btnKur.Text = "Gold Paket Kur";
                return;
            }
            if (txtSeriNo.Text == proSeriNo)
            {
                btnKur.Visible = true;
                btnKur.Text = "Pro Paket Kur";
                return;
            }

			// Any other text, including an empty box, still shows the button, labelled for the
			// demo package.
			btnKur.Visible = true;
			btnKur.Text = "Demo paket kur";
						
		}

        /// <summary>
        /// Asks the web service for the license at ipAdresi, decrypts the reply with SifreCoz and
        /// splits it on '|'. Returns true only when index 17 is "1", index 2 equals lisansNumarasi
        /// and index 18 is "1"; for example 17 = "1", 2 matching, 18 = "0" gives false. A decrypted
        /// reply shorter than 10 characters is a rejection, and every exception yields false.
        /// </summary>
        private bool telderenWSLisansKontrol(string plasiyerKodu, string ipAdresi, string lisansNumarasi)
        {
            bool deger = false;
            try
            {
                TorbeLix.alestaws.Service1 ws = new TorbeLix.alestaws.Service1();

                string a = ws.androidLisansiBilgileriSirket(lisansNumarasi, ipAdresi);
                a = clsIslemler.SifreCoz(a);
                if (a.Length < 10)
                {
                    deger = false;
                }
                else
                {
                    // Fields are positional and indexes 0 to 18 are all read, so a reply with
                    // fewer than 19 parts throws IndexOutOfRangeException, which the catch turns
                    // into false.
                    string[] capsTest = a.Split(Convert.ToChar('|'));

                    string db = capsTest[0];
                    string KulAdi = capsTest[1];
                    string lisansNo = capsTest[2];
                    string programa = capsTest[3];
                    string VTyeri = capsTest[4];
                    string VTKullanci = capsTest[5];
                    string VTkullaniciSifre = capsTest[6];
                    string sistem = capsTest[7];
                    string Cesa = capsTest[8];
                    string Netsis = capsTest[9];
                    string kasiyerkodu = capsTest[10];
                    string webadresi = capsTest[11];
                    string androidyoneticikodu = capsTest[12];
                    string sqlserverosql = capsTest[13];
                    string sunucu = capsTest[14];
                    string lisansvarmi = capsTest[15];
                    string ozelNumara = capsTest[16];
                    string lisansikontrolet = capsTest[17];
                    string kurulum = capsTest[18];

                    if (lisansikontrolet == "1" && lisansNumarasi == lisansNo && kurulum == "1")
                    {
                        deger = true;
                    }
                    else
                    {
                        deger = false;
                    }
                }
            }
            catch
            {
                deger = false;
            }
            return deger;
        }

        /// <summary>
        /// Takes the license number from txtLisansNumarasi instead of a parameter and accepts as
        /// soon as index 17 is "1", with no license-number or install-flag comparison. It still
        /// needs 19 parts, since every index is read.
        /// </summary>
        private bool telderenWSLisansKontrol(string plasiyerKodu, string ipAdresi)
        {
            bool deger = false;
            try
            {
                TorbeLix.alestaws.Service1 ws = new TorbeLix.alestaws.Service1();
                
                  string a = ws.androidLisansiBilgileriSirket(txtLisansNumarasi.Text, ipAdresi);
                  a = clsIslemler.SifreCoz(a);
                  if (a.Length < 10)
                  {
                      deger = false;
                  }
                  else
                  {
                      string[] capsTest = a.Split(Convert.ToChar('|'));

                      string db = capsTest[0];
                      string KulAdi = capsTest[1];
                      string lisansNo = capsTest[2];
                      string programa = capsTest[3];
                      string VTyeri = capsTest[4];
                      string VTKullanci = capsTest[5];
                      string VTkullaniciSifre = capsTest[6];
                      string sistem = capsTest[7];
                      string Cesa = capsTest[8];
                      string Netsis = capsTest[9];
                      string kasiyerkodu = capsTest[10];
                      string webadresi = capsTest[11];
                      string androidyoneticikodu = capsTest[12];
                      string sqlserverosql = capsTest[13];
                      string sunucu = capsTest[14];
                      string lisansvarmi = capsTest[15];
                      string ozelNumara = capsTest[16];
                      string lisansikontrolet = capsTest[17];
                      string kurulum = capsTest[18];
                      
                      if (lisansikontrolet == "1")
                      {
                          deger = true;
                      }
                      else
                      {
                          deger = false;
                      }
                  }
            }
            catch
            {
                deger = false;
            }
            return deger;
        }

		/// <summary>
		/// kur runs synchronously on the UI thread; the wait cursor and the disabled button cover
		/// that span, so a second click cannot start another install while one is running.
		/// </summary>
		private void btnKur_Click(object sender, System.EventArgs e)
		{
				
			Cursor.Current = Cursors.WaitCursor;
			btnKur.Enabled = false;
			
			kur();
						
			btnKur.Enabled = true;
			Cursor.Current = Cursors.Default;
		}
		/// <summary>
		/// Each package branch asks for confirmation, warning that existing data will be deleted.
		/// On Yes it calls anaDatabaseKur with the package name and the remote flag, then lists
		/// companies and moves focus to btnSirketiKur. On No it shows a cancel message and returns
		/// focus to the serial box without touching any database.
		/// </summary>
		private void kur()
		{
			if (txtSeriNo.Text == standartSeriNo)
			{
				if (MessageBox.Show("Standart paket seri numarası girdiniz.\nEğer Daha Önceden Kurulum yapılmışsa Tüm veriler Silinecektir.\nKurulumu Onaylıyormusunuz?", "BILGI", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					clsIslemler.anaDatabaseKur("STANDART", chkBaglantiDurumu.Checked);
					sirketleriListele();
                    btnSirketiKur.Focus();
					return;
				}
				
				MessageBox.Show("Kurulum İptal edildi!!!", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				txtSeriNo.Focus();				
				return;
			}
            if (txtSeriNo.Text == goldSeriNo)
            {
                if (MessageBox.Show("Gold paket seri numarası girdiniz.\nEğer Daha Önceden Kurulum yapılmışsa Tüm veriler Silinecektir.\nKurulumu Onaylıyormusunuz?", "BILGI", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    clsIslemler.anaDatabaseKur("GOLD", chkBaglantiDurumu.Checked);
                    sirketleriListele();
                    btnSirketiKur.Focus();
                    return;
                }

                MessageBox.Show("Kurulum İptal edildi!!!", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtSeriNo.Focus();
                return;
            }
			if (txtSeriNo.Text == depoSeriNo)
			{
				if (MessageBox.Show("Depo paket seri numarası girdiniz.\nEğer Daha Önceden Kurulum yapılmışsa Tüm veriler Silinecektir.\nKurulumu Onaylıyormusunuz?", "BILGI", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
				{
					clsIslemler.anaDatabaseKur("DEPO", chkBaglantiDurumu.Checked);
					sirketleriListele();
                    btnSirketiKur.Focus();
					return;
				}
				MessageBox.Show("Kurulum İptal edildi!!!", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				txtSeriNo.Focus();				
				return;
			}
            if (txtSeriNo.Text == proSeriNo)
            {
                if (MessageBox.Show("Pro paket seri numarası girdiniz.\nEğer Daha Önceden Kurulum yapılmışsa Tüm veriler Silinecektir.\nKurulumu Onaylıyormusunuz?", "BILGI", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    clsIslemler.anaDatabaseKur("PRO", chkBaglantiDurumu.Checked);
                    sirketleriListele();
                    btnSirketiKur.Focus();
                    return;
                }
                MessageBox.Show("Kurulum İptal edildi!!!", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                txtSeriNo.Focus();
                return;
            }
            
			// Fallback for unmatched serials: the same confirm flow, installing the demo package.
			if (MessageBox.Show("Seri numarası kabul edilmediğinden DEMO sürüm kurulacaktır.\nEğer Daha Önceden Kurulum yapılmışsa Tüm veriler Silinecektir.\nKurulumu Onaylıyormusunuz?", "BILGI", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
			{
				clsIslemler.anaDatabaseKur("DEMO", chkBaglantiDurumu.Checked);
				sirketleriListele();
                btnSirketiKur.Focus();
				return;
			}

            MessageBox.Show("Kurulum İptal edildi!!!", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
            txtSeriNo.Focus();
		}

		/// <summary>
		/// Opens the main database through frmGiris.ceConnStringNorvelia and lists active company
		/// names with the highest ID first. The combo is cleared before reading so a repeated
		/// install does not duplicate entries. On any failure the connection is closed, nothing is
		/// reported, and the combo and button keep their previous visibility.
		/// </summary>
		private void sirketleriListele()
		{
			SqlCeConnection cnn = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
			try
			{
				cnn.Open();
				SqlCeCommand cmd = new SqlCeCommand("SELECT SIRKETADI FROM SIRKETLER WHERE AKTIF=1 ORDER BY ID DESC", cnn);
				SqlCeDataReader rd;
				rd = cmd.ExecuteReader();
				cmbSirketler.Items.Clear();
				while(rd.Read())
				{
					cmbSirketler.Items.Add(rd["SIRKETADI"].ToString());				
				}
				rd.Close();
				cnn.Close();
				// Setting SelectedIndex raises cmbSirketler_SelectedIndexChanged, so the first
				// company becomes the target without user action. With zero rows the combo stays
				// empty and btnSirketiKur_Click will refuse to install.
				if (cmbSirketler.Items.Count > 0)
				{
					cmbSirketler.SelectedIndex = 0;
				}
				cmbSirketler.Visible = true;
				btnSirketiKur.Visible = true;
			}
			catch 
			{
				cnn.Close();
			}
		}

		/// <summary>
		/// Remote checked copies uzakCesa, unchecked copies localCesa; later code reads only
		/// kullanilacakCesa.
		/// </summary>
		private void chkBaglantiDurumu_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (chkBaglantiDurumu.Checked == true)
			{
                frmGiris.kullanilacakCesa = frmGiris.uzakCesa;
				
			}
			else
			{
                frmGiris.kullanilacakCesa = frmGiris.localCesa;
				
			}
		}

		/// <summary>
		/// Needs non-empty combo text. sirketDatabaseKur runs before TabloOlustur, so the database
		/// exists before its tables are created. Neither call takes arguments, so the chosen
		/// company is recorded only in the frmGiris fields set when the selection changed.
		/// </summary>
		private void btnSirketiKur_Click(object sender, System.EventArgs e)
		{
			if (cmbSirketler.Text != "")
			{
                Cursor.Current = Cursors.WaitCursor;
                
                clsIslemler.sirketDatabaseKur();
                clsIslemler.TabloOlustur();
                
				btnSirketiKur.Enabled = true;
				btnSirketiKur.Visible = true;
				btnCikis.Text = "Kurulum Ok. Çıkış";
				btnCikis.Focus();

                Cursor.Current = Cursors.Default;
			}
			else
			{
				MessageBox.Show("Şirket Seçiniz", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Appends ".sdf" to the company name, so "ABC" becomes ABC.sdf. The connection string is
		/// plain concatenation of "Data Source=", ceSirketDbYol and the file name, so ceSirketDbYol
		/// must end with a path separator.
		/// </summary>
		private void cmbSirketler_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			frmGiris.ceSirket = cmbSirketler.Text + ".sdf";
			frmGiris.ceConnStringSirket = "Data Source=" + frmGiris.ceSirketDbYol + frmGiris.ceSirket;
		}

		/// <summary>
		/// Comparing the enum's text with "OK" is equivalent to checking DialogResult.OK; Cancel
		/// leaves the form open.
		/// </summary>
		private void btnCikis_Click(object sender, System.EventArgs e)
		{
			DialogResult sonuc = MessageBox.Show("Programdan Çıkmak İstediğinizden Eminmisniz", "DIKKAT", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
			if (sonuc.ToString() == "OK")
			{
				Application.Exit();
			}
		}

		/// <summary>
		/// Applies the same check-box mapping at load, so kullanilacakCesa is set even if the box
		/// is never touched.
		/// </summary>
		private void frmKurulum_Load(object sender, System.EventArgs e)
		{
			if (chkBaglantiDurumu.Checked == true)
			{
                frmGiris.kullanilacakCesa = frmGiris.uzakCesa;
				
			}
			else
			{
                frmGiris.kullanilacakCesa = frmGiris.localCesa;
				
			}		
		}

		/// <summary>
		/// Enter acts as a Kontrol click and then moves focus to btnKur, which Kontrol always makes
		/// visible.
		/// </summary>
		private void txtSeriNo_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
                btnKontrol_Click(sender, e);
				btnKur.Focus();
			}
		}
	}
}
