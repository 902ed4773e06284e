/*
 * Login form. At load it reads the ini file next to the program into static fields and opens setup
 * when the main database file is missing. It then lists the active companies and fills in a
 * remembered user. On login it checks that the company's .sdf exists, validates the user through
 * `clsLogin`, stores or clears the remembered user, and loads settings from the company database.
 * Its public static fields hold settings other forms read, such as `ceConnStringSirket`,
 * `ceSirketDbYol`, `yazdirmaTipi` and `blueToothPort2`, so `sirketSec` and `ayarlariYukle` must
 * run before those forms use them.
 */
#region Using Directives

using System;
using System.IO;
using System.Windows.Forms;
using System.Data.SqlServerCe;

#endregion

namespace TorbeLix
{
	/// <summary>
	/// Giriş ekranı: Norvelia.ini ayarlarını okur, ana veritabanı yoksa kurulumu açar, şirket ve
	/// plasiyer girişini denetler, ayarları yükler ve plasiyerin açılış ekranını açar. Diğer
	/// formların okuduğu program ayarları bu formun statik alanlarındadır.
	/// </summary>
	public class frmGiris : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox cmbSirket;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtKullaniciAdi;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TextBox txtSifre;
		private System.Windows.Forms.CheckBox chkBeniHatirla;
		private System.Windows.Forms.CheckBox chkSifremiHatirla;
		private System.Windows.Forms.CheckBox chkYonetici;
		private System.Windows.Forms.CheckBox chkInternet;
		private System.Windows.Forms.Button btnGiris;
		private System.Windows.Forms.Button btnCikis;
		private System.Windows.Forms.Button btnBakim;
		private System.Windows.Forms.Label lblVersiyon;

		/// <summary>
		/// The field has the same name as its type, so the calls in `girisKontrol` go to this
		/// instance.
		/// </summary>
		clsLogin clsLogin = new clsLogin();

		#region Program Ayarlari

		public static string versiyon = "2.1.4.6";
		public static string clsDecimalDegeri = ".";
		public static string clsSeparatorDegeri = ",";

		// Norvelia.ini
		public static string norveliaDBDir = "";
		public static string norveliaDBPath = "";
		public static string ceSirketDbYol = "";
		public static string evrakDizin = "";
		public static string connStringNorvelia = "";
		public static string connStringSirket = "";
		public static string uzakCesa = "";
		public static string localCesa = "";
		public static string url = "";
		public static string isletimSistemi = "WM";
		public static bool klavyeDurumu = false;
		/// <summary>
		/// Kept as a string; the receipt code compares it to "0" through "4" to choose the print
		/// routine.
		/// </summary>
		public static string yazdirmaTipi = "0";
		public static string blueToothPort = "COM1";
		/// <summary>
		/// The port passed to the receipt print routines.
		/// </summary>
		public static string blueToothPort2 = "COM1";
		public static string navigasyonVarmi = "Hayır";
		public static string navigasyonPortNo = "";
		public static string gpsSifre = "535353";
		public static string faturaSablon = "";
		public static string irsaliyeSablon = "";
		public static string siparisSablon = "";
		public static string tahsilatSablon = "";
		public static int miktarVirgulSonrasi = 2;
		public static int fiyatVirgulSonrasi = 2;
		public static int altFiyatVirgulSonrasi = 2;

		// Seçilen şirket ve bağlantılar
		public static string ceConnStringNorvelia = "";
		public static string ceConnStringSirket = "";
		public static string ceSirket = "";
		public static string sirketAdi = "";
		/// <summary>
		/// Set to `localCesa` after the ini file is read, then switched between `uzakCesa` and
		/// `localCesa` by the İnternet box.
		/// </summary>
		public static string kullanilacakCesa = "";
		public static string connStringSirketTicariSistem = "";

		// PARAMETRELERIMIZ ve TICARISISTEM (parametreleriYukle, ticariSistemYukle)
		public static string WebServisUrlDis = "http://localhost/ws/service1.asmx";
		public static string WebServisUrlIc = "http://localhost/ws/service1.asmx";
		public static string kullanilacalWS = "http://localhost/ws/service1.asmx";
		public static string programTipi = "";
		public static string irsaliyeCariyeIslensin = "0";
		public static string ticariSistem = "";
		public static string sirketDonemi = "";
		public static string calismaDonemi = "";

		// Giriş yapan plasiyer
		public static string plasiyerKodu = "";
		public static string plasiyerAcilisMenu = "ANA MENU";
		public static bool yoneticiModu = false;
		public static bool kampanyayaMudahale = false;
		public static float kdvOrani1 = 1;
		public static float kdvOrani2 = 8;
		public static float kdvOrani3 = 18;
		public static float kdvOrani4 = 20;
		public static float kdvOrani5 = 0;

		// Son konum
		public static string enlem = "0";
		public static string boylam = "0";
		public static string Latitude = "0";
		public static string Longitude = "0";

		#endregion

		public frmGiris()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.cmbSirket = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtKullaniciAdi = new System.Windows.Forms.TextBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtSifre = new System.Windows.Forms.TextBox();
			this.chkBeniHatirla = new System.Windows.Forms.CheckBox();
			this.chkSifremiHatirla = new System.Windows.Forms.CheckBox();
			this.chkYonetici = new System.Windows.Forms.CheckBox();
			this.chkInternet = new System.Windows.Forms.CheckBox();
			this.btnGiris = new System.Windows.Forms.Button();
			this.btnCikis = new System.Windows.Forms.Button();
			this.btnBakim = new System.Windows.Forms.Button();
			this.lblVersiyon = new System.Windows.Forms.Label();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.White;
			this.panel1.Controls.Add(this.lblVersiyon);
			this.panel1.Controls.Add(this.btnBakim);
			this.panel1.Controls.Add(this.btnCikis);
			this.panel1.Controls.Add(this.btnGiris);
			this.panel1.Controls.Add(this.chkInternet);
			this.panel1.Controls.Add(this.chkYonetici);
			this.panel1.Controls.Add(this.chkSifremiHatirla);
			this.panel1.Controls.Add(this.chkBeniHatirla);
			this.panel1.Controls.Add(this.txtSifre);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.txtKullaniciAdi);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cmbSirket);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(3, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(232, 272);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(70, 20);
			this.label1.Text = "Şirket :";
			// 
			// cmbSirket
			// 
			this.cmbSirket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbSirket.Location = new System.Drawing.Point(79, 9);
			this.cmbSirket.Name = "cmbSirket";
			this.cmbSirket.Size = new System.Drawing.Size(150, 22);
			this.cmbSirket.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(3, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(70, 20);
			this.label2.Text = "Kullanıcı :";
			// 
			// txtKullaniciAdi
			// 
			this.txtKullaniciAdi.Location = new System.Drawing.Point(79, 39);
			this.txtKullaniciAdi.Name = "txtKullaniciAdi";
			this.txtKullaniciAdi.Size = new System.Drawing.Size(150, 23);
			this.txtKullaniciAdi.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(3, 72);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(70, 20);
			this.label3.Text = "Şifre :";
			// 
			// txtSifre
			// 
			this.txtSifre.Location = new System.Drawing.Point(79, 69);
			this.txtSifre.Name = "txtSifre";
			this.txtSifre.PasswordChar = '*';
			this.txtSifre.Size = new System.Drawing.Size(150, 23);
			this.txtSifre.TabIndex = 2;
			this.txtSifre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSifre_KeyDown);
			// 
			// chkBeniHatirla
			// 
			this.chkBeniHatirla.Location = new System.Drawing.Point(3, 100);
			this.chkBeniHatirla.Name = "chkBeniHatirla";
			this.chkBeniHatirla.Size = new System.Drawing.Size(110, 20);
			this.chkBeniHatirla.TabIndex = 3;
			this.chkBeniHatirla.Text = "Beni Hatırla";
			// 
			// chkSifremiHatirla
			// 
			this.chkSifremiHatirla.Location = new System.Drawing.Point(116, 100);
			this.chkSifremiHatirla.Name = "chkSifremiHatirla";
			this.chkSifremiHatirla.Size = new System.Drawing.Size(113, 20);
			this.chkSifremiHatirla.TabIndex = 4;
			this.chkSifremiHatirla.Text = "Şifremi Hatırla";
			// 
			// chkYonetici
			// 
			this.chkYonetici.Location = new System.Drawing.Point(3, 124);
			this.chkYonetici.Name = "chkYonetici";
			this.chkYonetici.Size = new System.Drawing.Size(110, 20);
			this.chkYonetici.TabIndex = 5;
			this.chkYonetici.Text = "Yönetici Girişi";
			// 
			// chkInternet
			// 
			this.chkInternet.Location = new System.Drawing.Point(116, 124);
			this.chkInternet.Name = "chkInternet";
			this.chkInternet.Size = new System.Drawing.Size(113, 20);
			this.chkInternet.TabIndex = 6;
			this.chkInternet.Text = "İnternet";
			this.chkInternet.CheckStateChanged += new System.EventHandler(this.chkInternet_CheckStateChanged);
			// 
			// btnGiris
			// 
			this.btnGiris.Location = new System.Drawing.Point(79, 154);
			this.btnGiris.Name = "btnGiris";
			this.btnGiris.Size = new System.Drawing.Size(150, 30);
			this.btnGiris.TabIndex = 7;
			this.btnGiris.Text = "Giriş";
			this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
			// 
			// btnCikis
			// 
			this.btnCikis.Location = new System.Drawing.Point(79, 190);
			this.btnCikis.Name = "btnCikis";
			this.btnCikis.Size = new System.Drawing.Size(150, 30);
			this.btnCikis.TabIndex = 8;
			this.btnCikis.Text = "Çıkış";
			this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
			// 
			// btnBakim
			// 
			this.btnBakim.Location = new System.Drawing.Point(3, 190);
			this.btnBakim.Name = "btnBakim";
			this.btnBakim.Size = new System.Drawing.Size(70, 30);
			this.btnBakim.TabIndex = 9;
			this.btnBakim.Text = "Bakım";
			this.btnBakim.Click += new System.EventHandler(this.btnBakim_Click);
			// 
			// lblVersiyon
			// 
			this.lblVersiyon.Location = new System.Drawing.Point(3, 240);
			this.lblVersiyon.Name = "lblVersiyon";
			this.lblVersiyon.Size = new System.Drawing.Size(226, 20);
			this.lblVersiyon.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// frmGiris
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(238, 275);
			this.Controls.Add(this.panel1);
			this.Name = "frmGiris";
			this.Text = "GİRİŞ";
			this.Load += new System.EventHandler(this.frmGiris_Load);
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Norvelia.ini dosyasını (programın yanında, her satırda AYAR=değer) okur. Klasör ve
		/// dosya ayarları programın klasörüne göredir.
		/// </summary>
		public void iniOku()
		{
			// Path settings are combined with this folder. `Path.Combine` returns the ini value
			// unchanged when it is already rooted.
			string programDizini = AppDomain.CurrentDomain.BaseDirectory;
			// A missing ini file makes `File.ReadAllLines` throw `FileNotFoundException`, which
			// leaves `frmGiris_Load` unfinished.
			foreach (string satir in File.ReadAllLines(Path.Combine(programDizini, "Norvelia.ini")))
			{
				int esittir = satir.IndexOf('=');
				// Skips comment lines starting with ';' and lines whose '=' is missing or first,
				// such as "=x" with `esittir` 0. Splitting at the first '=' lets values such as
				// connection strings contain '='.
				if (satir.StartsWith(";") || esittir < 1)
				{
					continue;
				}
				string deger = satir.Substring(esittir + 1).Trim();
				// Unknown keys are ignored, and a repeated key keeps its last value. `bool.Parse`
				// and `int.Parse` throw on a malformed value.
				switch (satir.Substring(0, esittir).Trim())
				{
					case "norveliaDBDir": norveliaDBDir = Path.Combine(programDizini, deger); break;
					case "norveliaDBPath": norveliaDBPath = Path.Combine(programDizini, deger); break;
					// Later code appends file names to this value directly, so the ini value must
					// end with a path separator.
					case "ceSirketDbYol": ceSirketDbYol = Path.Combine(programDizini, deger); break;
					case "evrakDizin": evrakDizin = Path.Combine(programDizini, deger); break;
					case "connStringNorvelia": connStringNorvelia = deger; break;
					case "connStringSirket": connStringSirket = deger; break;
					case "uzakCesa": uzakCesa = deger; break;
					case "localCesa": localCesa = deger; break;
					case "url": url = deger; break;
					case "isletimSistemi": isletimSistemi = deger; break;
					case "klavyeDurumu": klavyeDurumu = bool.Parse(deger); break;
					case "yazdirmaTipi": yazdirmaTipi = deger; break;
					case "blueToothPort": blueToothPort = deger; break;
					case "blueToothPort2": blueToothPort2 = deger; break;
					case "navigasyonVarmi": navigasyonVarmi = deger; break;
					case "gpsSifre": gpsSifre = deger; break;
					case "faturaSablon": faturaSablon = deger; break;
					case "irsaliyeSablon": irsaliyeSablon = deger; break;
					case "siparisSablon": siparisSablon = deger; break;
					case "tahsilatSablon": tahsilatSablon = deger; break;
					case "miktarVirgulSonrasi": miktarVirgulSonrasi = int.Parse(deger); break;
					case "fiyatVirgulSonrasi": fiyatVirgulSonrasi = int.Parse(deger); break;
					case "altFiyatVirgulSonrasi": altFiyatVirgulSonrasi = int.Parse(deger); break;
				}
			}
			// `kullanilacakCesa` is reset to the local value each time the ini file is read.
			ceConnStringNorvelia = "Data Source=" + norveliaDBPath;
			kullanilacakCesa = localCesa;
		}

		private void frmGiris_Load(object sender, System.EventArgs e)
		{
			iniOku();
			lblVersiyon.Text = "Versiyon " + versiyon;
			// If the main database file is missing, setup is shown modally. If the file is still
			// missing afterwards, the program is asked to exit.
			if (!File.Exists(norveliaDBPath))
			{
				frmKurulum frmKurulum = new frmKurulum();
				frmKurulum.ShowDialog();
				if (!File.Exists(norveliaDBPath))
				{
					Application.Exit();
				}
				programKapandiysaCik();
			}
			sirketleriListele();
			hatirlananKullaniciyiYukle();
		}

		/// <summary>
		/// Açılan bir ekran Application.Exit ile programı kapattıysa (bu form da kapanmıştır)
		/// süreci bitirir: Mono, iç içe açılmış bir pencereden çağrılan Application.Exit ile ana
		/// döngüyü bitirmez.
		/// </summary>
		private void programKapandiysaCik()
		{
			if (this.IsDisposed)
			{
				Environment.Exit(0);
			}
		}

		private void sirketleriListele()
		{
			SqlCeConnection cnn = new SqlCeConnection(ceConnStringNorvelia);
			try
			{
				cnn.Open();
				// Newest companies come first, and the first one is selected by default.
				SqlCeCommand cmd = new SqlCeCommand("SELECT SIRKETADI FROM SIRKETLER WHERE AKTIF=1 ORDER BY ID DESC", cnn);
				SqlCeDataReader rd = cmd.ExecuteReader();
				cmbSirket.Items.Clear();
				while (rd.Read())
				{
					cmbSirket.Items.Add(rd["SIRKETADI"].ToString());
				}
				rd.Close();
				cnn.Close();
				if (cmbSirket.Items.Count > 0)
				{
					cmbSirket.SelectedIndex = 0;
				}
			}
			catch (SqlCeException ex)
			{
				cnn.Close();
				// The error is shown through `clsSistem.sqlExceptionGoster`, and any items already
				// added stay in the list.
				clsSistem.sqlExceptionGoster(ex, "SELECT SIRKETADI FROM SIRKETLER", "Giriş", "frmGiris");
			}
		}

		private void hatirlananKullaniciyiYukle()
		{
			SqlCeConnection cnn = new SqlCeConnection(ceConnStringNorvelia);
			try
			{
				cnn.Open();
				SqlCeCommand cmd = new SqlCeCommand("SELECT TOP(1) * FROM KULLANICIHATIRLA WHERE BENIHATIRLA=1", cnn);
				SqlCeDataReader rd = cmd.ExecuteReader();
				if (rd.Read())
				{
					txtKullaniciAdi.Text = rd["KULLANICIADI"].ToString();
					chkBeniHatirla.Checked = true;
					// A bit column read through `ToString` gives "True" or "False", hence the
					// string comparison.
					if (rd["SIFREMIHATIRLA"].ToString() == "True")
					{
						txtSifre.Text = rd["SIFRE"].ToString();
						chkSifremiHatirla.Checked = true;
					}
					// The remembered company is selected only while it is still in the active
					// list.
					if (cmbSirket.Items.Contains(rd["SIRKET"].ToString()))
					{
						cmbSirket.SelectedItem = rd["SIRKET"].ToString();
					}
				}
				rd.Close();
				cnn.Close();
			}
			catch
			{
				cnn.Close();
			}
		}

		private void hatirlananKullaniciyiKaydet()
		{
			SqlCeConnection cnn = new SqlCeConnection(ceConnStringNorvelia);
			try
			{
				cnn.Open();
				// The table holds at most one row. It is emptied on every successful login and
				// refilled only when Beni Hatırla is checked. The password is stored only with
				// Şifremi Hatırla; otherwise an empty string is stored.
				SqlCeCommand cmd = new SqlCeCommand("DELETE FROM KULLANICIHATIRLA", cnn);
				cmd.ExecuteNonQuery();
				if (chkBeniHatirla.Checked)
				{
					cmd = new SqlCeCommand("INSERT INTO KULLANICIHATIRLA (KULLANICIADI,SIFRE,BENIHATIRLA,SIFREMIHATIRLA,OTOMATIKOTURUM,SIRKET) VALUES (@KULLANICIADI,@SIFRE,1,@SIFREMIHATIRLA,0,@SIRKET)", cnn);
					cmd.Parameters.AddWithValue("@KULLANICIADI", txtKullaniciAdi.Text);
					cmd.Parameters.AddWithValue("@SIFRE", chkSifremiHatirla.Checked ? txtSifre.Text : "");
					cmd.Parameters.AddWithValue("@SIFREMIHATIRLA", chkSifremiHatirla.Checked);
					cmd.Parameters.AddWithValue("@SIRKET", sirketAdi);
					cmd.ExecuteNonQuery();
				}
				cnn.Close();
			}
			catch
			{
				cnn.Close();
			}
		}

		/// <summary>
		/// Seçilen şirketin veritabanını bağlantı ayarlarına yazar.
		/// </summary>
		public static void sirketSec(string sirket)
		{
			sirketAdi = sirket;
			ceSirket = sirket + ".sdf";
			// No separator is added. For example, a folder of ...\Data\ and company ABC give Data
			// Source=...\Data\ABC.sdf.
			ceConnStringSirket = "Data Source=" + ceSirketDbYol + ceSirket;
		}

		/// <summary>
		/// Plasiyeri (yönetici girişinde yönetici şifresiyle) seçilen şirketin PLASIYERLER
		/// tablosundan denetler; kabul edilirse plasiyerKodu ve yoneticiModu yazılır.
		/// </summary>
		public bool girisKontrol(string sirket, string kullaniciAdi, string sifre, bool yonetici)
		{
			// Runs before the check, so the company connection string points at the chosen company
			// even when the login fails.
			sirketSec(sirket);
			plasiyerAcilisMenu = "ANA MENU";
			bool durum = yonetici ? clsLogin.yoneticiGirisKontrol(kullaniciAdi, sifre, sirket) : clsLogin.kullaniciGirisKontrol(kullaniciAdi, sifre, sirket);
			if (durum)
			{
				plasiyerKodu = kullaniciAdi;
				yoneticiModu = yonetici;
			}
			return durum;
		}

		/// <summary>
		/// Girişten sonra şirket veritabanını son sürüme getirir ve parametreleri, ticari sistemi,
		/// plasiyer bilgilerini, döviz kurlarını ve KDV oranlarını yükler.
		/// </summary>
		public static void ayarlariYukle()
		{
			// Table and version updates run before the parameters and other settings are loaded
			// from the company database.
			clsIslemler.tablolariGuncelle();
			clsGuncelle.versiyon = clsGuncelle.versiyonKontrol();
			clsGuncelle.versiyonGuncelle();
			clsIslemler.parametreleriYukle();
			clsIslemler.ticariSistemYukle(sirketAdi);
			clsIslemler.plasiyerBilgileriYukle("frmGiris");
			clsIslemler.dovizKurlariYukle();
			// `kdvOraniBul` must return at least five rates; fewer makes the indexing below throw
			// `IndexOutOfRangeException`.
			float[] kdvOranlari = clsSistem.kdvOraniBul();
			kdvOrani1 = kdvOranlari[0];
			kdvOrani2 = kdvOranlari[1];
			kdvOrani3 = kdvOranlari[2];
			kdvOrani4 = kdvOranlari[3];
			kdvOrani5 = kdvOranlari[4];
			kampanyayaMudahale = PlasiyerBilgileri.kampanyayaMudahale;
		}

		private void btnGiris_Click(object sender, System.EventArgs e)
		{
			if (cmbSirket.Text == "")
			{
				MessageBox.Show("Şirket Seçiniz", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			// Uses the same concatenation as `sirketSec`, so this check looks at the file the
			// connection string will open.
			if (!File.Exists(ceSirketDbYol + cmbSirket.Text + ".sdf"))
			{
				MessageBox.Show("Şirket kurulmamış. Kurulumdan şirketi kurunuz.", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			Cursor.Current = Cursors.WaitCursor;
			if (!girisKontrol(cmbSirket.Text, txtKullaniciAdi.Text, txtSifre.Text, chkYonetici.Checked))
			{
				Cursor.Current = Cursors.Default;
				MessageBox.Show("Kullanıcı adı veya şifre hatalı", "HATA", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
				txtSifre.Focus();
				return;
			}
			hatirlananKullaniciyiKaydet();
			ayarlariYukle();
			Cursor.Current = Cursors.Default;
			// Clears the password so it is not still there when this form is shown again after the
			// menu closes.
			if (!chkSifremiHatirla.Checked)
			{
				txtSifre.Text = "";
			}
			acilisEkraniniAc();
		}

		/// <summary>
		/// Plasiyerin açılış menüsünü açar; menü kapanınca giriş ekranına dönülür.
		/// </summary>
		private void acilisEkraniniAc()
		{
			// `girisKontrol` resets this to "ANA MENU". Only "DEPO" takes this modal path; every
			// other value opens the sales point menu.
			if (plasiyerAcilisMenu == "DEPO")
			{
				frmDepoIslemleri frmDepoIslemleri = new frmDepoIslemleri();
				frmDepoIslemleri.ShowDialog();
				programKapandiysaCik();
				return;
			}
			// Satış noktası: gün açılmamışsa önce gün açılışı (km), kaydedince menü gösterilir.
			frmSatisNoktasiIslemleri menu = new frmSatisNoktasiIslemleri();
			// This form is hidden, not closed. Closing the menu shows it again for the next login.
			menu.Closed += delegate { this.Show(); };
			this.Hide();
			if (!clsIslemler.acilisYapilmismi())
			{
				new frmAcilis(menu).Show();
			}
			else
			{
				menu.Show();
			}
		}

		private void txtSifre_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				// Enter in the password box runs the same steps as the login button.
				btnGiris_Click(sender, e);
			}
		}

		private void chkInternet_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (chkInternet.Checked == true)
			{
				kullanilacakCesa = uzakCesa;
			}
			else
			{
				kullanilacakCesa = localCesa;
			}
		}

		private void btnBakim_Click(object sender, System.EventArgs e)
		{
			// With no company selected, maintenance keeps whatever connection settings were set
			// before.
			if (cmbSirket.Text != "")
			{
				sirketSec(cmbSirket.Text);
			}
			frmMaintenanceMode frmMaintenanceMode = new frmMaintenanceMode();
			frmMaintenanceMode.ShowDialog();
			programKapandiysaCik();
		}

		private void btnCikis_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}
	}
}
