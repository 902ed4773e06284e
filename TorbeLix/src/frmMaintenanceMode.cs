/*
 * Runs a password-gated maintenance screen over the local SQL Server Compact databases. From it a
 * user can run typed SQL, update or delete one document's rows across chosen tables, clear whole
 * groups of records, rerun the database update, and copy chosen tables into a newly built
 * Yedek.sdf. All working controls sit in panel1, which btnSifreKontrol_Click reveals on a password
 * match and any edit of txtSifre hides again. The same table checkboxes feed both
 * btnIslemYap_Click and btnNorveliaGonder_Click. Most writes go through clsIslemler.sqlCalistir as
 * concatenated SQL whose text values pass through sqlMetin.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlServerCe;


namespace TorbeLix
{
	/// <summary>
	/// The form holds no state besides its controls and connStr. Every handler reads the checkboxes
	/// and text boxes at the moment it runs, so what is on screen at the click is the whole input.
	/// </summary>
	public class frmMaintenanceMode : System.Windows.Forms.Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Masked with '*'. Pressing Enter here runs the password check and then moves focus to
		/// txtEvrakSeri.
		/// </summary>
		private System.Windows.Forms.TextBox txtSifre;
		/// <summary>
		/// Starts hidden and holds every working control. Its Visible flag is the only gate in
		/// front of the handlers, which do not check the password themselves.
		/// </summary>
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button btnSifreKontrol;
		/// <summary>
		/// The table checkboxes from here to chkSiparisMaster choose tables for btnIslemYap_Click.
		/// btnNorveliaGonder_Click reads all of them except chkDatDetay, chkDatMaster and chkSayim.
		/// </summary>
		private System.Windows.Forms.CheckBox chkFaturaMaster;
		private System.Windows.Forms.CheckBox chkIrsaliyeMaster;
		private System.Windows.Forms.CheckBox chkStokhar;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// txtEvrakSeri and txtEvrakSira supply the document series and number matched in every
		/// WHERE clause of btnIslemYap_Click, after sqlMetin escaping.
		/// </summary>
		private System.Windows.Forms.TextBox txtEvrakSira;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtEvrakSeri;
		private System.Windows.Forms.CheckBox chkCariHar;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// When checked, btnIslemYap_Click deletes instead of updating, and
		/// chkEvrakSil_CheckStateChanged disables the update-only inputs.
		/// </summary>
		private System.Windows.Forms.CheckBox chkEvrakSil;
		private System.Windows.Forms.CheckBox chkYazdirildi;
		/// <summary>
		/// chkAktarildi and chkYazdirildi are written into AKTARILDI and YAZDIRILDIMI as the text
		/// of a bool, 'True' or 'False'.
		/// </summary>
		private System.Windows.Forms.CheckBox chkAktarildi;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// txtYeniSeri and txtYeniSira renumber the matched rows only when both boxes are
		/// non-empty; with either one empty they are ignored.
		/// </summary>
		private System.Windows.Forms.TextBox txtYeniSira;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox txtYeniSeri;
		/// <summary>
		/// Log of the last action. Each handler clears it before adding its lines, except the query
		/// handler, which does not touch it.
		/// </summary>
		private System.Windows.Forms.ListBox lsBilgi;
		/// <summary>
		/// Shows the table from the last query that returned a result set.
		/// </summary>
		private System.Windows.Forms.DataGrid dgSorguCevap;
		private System.Windows.Forms.TextBox txtSorgu;
		private System.Windows.Forms.Button btnSorguCalistir;
		private System.Windows.Forms.Panel panel4;
		private System.Windows.Forms.Button btnIslemYap;
		private System.Windows.Forms.RadioButton rbNorvelia;
		/// <summary>
		/// rbSirket starts checked; the query handler uses connStr[0] when it is checked and
		/// connStr[1] otherwise.
		/// </summary>
		private System.Windows.Forms.RadioButton rbSirket;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button btnTahsilatSifirla;
		private System.Windows.Forms.Button btnFaturaSifirla;
		private System.Windows.Forms.Button btnSiparisSifirla;
		private System.Windows.Forms.Button btnAracKmSifirla;
		private System.Windows.Forms.Button btnZiyaretSifirla;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnHatirlaSifirla;
		private System.Windows.Forms.Button btnVeritabaniGuncellemesiYap;
		/// <summary>
		/// Its MappingName "SONUC" equals the table name the query handler gives to Fill, which is
		/// how the style attaches to each new result.
		/// </summary>
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private System.Windows.Forms.CheckBox chkDatDetay;
		private System.Windows.Forms.CheckBox chkDatMaster;
		private System.Windows.Forms.CheckBox chkSayim;
		private System.Windows.Forms.CheckBox chkSiparisDetay;
		private System.Windows.Forms.CheckBox chkSiparisMaster;
		/// <summary>
		/// Its Text doubles as a progress label while the copy runs and is put back at the end.
		/// </summary>
		private System.Windows.Forms.Button btnNorveliaGonder;
		private System.Windows.Forms.Button btnIniYukle;
		/// <summary>
		/// Index 0 is the company database and index 1 the Norvelia database. The query handler
		/// picks by this order, so keep it matching rbSirket and rbNorvelia.
		/// </summary>
		private string[] connStr = { frmGiris.ceConnStringSirket, frmGiris.ceConnStringNorvelia };

		/// <summary>
		/// The connStr field initializer runs before this body, so the array holds the strings
		/// frmGiris had when this form was built. Assigning new strings to those static fields
		/// later does not change this form's array.
		/// </summary>
		public frmMaintenanceMode()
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
			// Only a disposing call releases managed members. The base call below also disposes
			// the child controls in Controls.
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
			this.txtSifre = new System.Windows.Forms.TextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnIniYukle = new System.Windows.Forms.Button();
			this.btnNorveliaGonder = new System.Windows.Forms.Button();
			this.chkSiparisDetay = new System.Windows.Forms.CheckBox();
			this.chkSiparisMaster = new System.Windows.Forms.CheckBox();
			this.chkSayim = new System.Windows.Forms.CheckBox();
			this.chkDatMaster = new System.Windows.Forms.CheckBox();
			this.chkDatDetay = new System.Windows.Forms.CheckBox();
			this.btnVeritabaniGuncellemesiYap = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.btnHatirlaSifirla = new System.Windows.Forms.Button();
			this.btnAracKmSifirla = new System.Windows.Forms.Button();
			this.btnZiyaretSifirla = new System.Windows.Forms.Button();
			this.btnSiparisSifirla = new System.Windows.Forms.Button();
			this.btnTahsilatSifirla = new System.Windows.Forms.Button();
			this.btnFaturaSifirla = new System.Windows.Forms.Button();
			this.btnIslemYap = new System.Windows.Forms.Button();
			this.panel4 = new System.Windows.Forms.Panel();
			this.rbNorvelia = new System.Windows.Forms.RadioButton();
			this.rbSirket = new System.Windows.Forms.RadioButton();
			this.dgSorguCevap = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.txtSorgu = new System.Windows.Forms.TextBox();
			this.btnSorguCalistir = new System.Windows.Forms.Button();
			this.lsBilgi = new System.Windows.Forms.ListBox();
			this.panel3 = new System.Windows.Forms.Panel();
			this.label5 = new System.Windows.Forms.Label();
			this.txtYeniSira = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.txtYeniSeri = new System.Windows.Forms.TextBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.chkEvrakSil = new System.Windows.Forms.CheckBox();
			this.chkYazdirildi = new System.Windows.Forms.CheckBox();
			this.chkAktarildi = new System.Windows.Forms.CheckBox();
			this.label3 = new System.Windows.Forms.Label();
			this.txtEvrakSira = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtEvrakSeri = new System.Windows.Forms.TextBox();
			this.chkCariHar = new System.Windows.Forms.CheckBox();
			this.chkFaturaMaster = new System.Windows.Forms.CheckBox();
			this.chkIrsaliyeMaster = new System.Windows.Forms.CheckBox();
			this.chkStokhar = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnSifreKontrol = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.panel4.SuspendLayout();
			this.panel3.SuspendLayout();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// 
			// txtSifre
			// 
			this.txtSifre.BackColor = System.Drawing.Color.PaleTurquoise;
			this.txtSifre.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtSifre.Location = new System.Drawing.Point(90, 3);
			this.txtSifre.Name = "txtSifre";
			this.txtSifre.PasswordChar = '*';
			this.txtSifre.Size = new System.Drawing.Size(76, 19);
			this.txtSifre.TabIndex = 0;
			this.txtSifre.TextChanged += new System.EventHandler(this.txtSifre_TextChanged);
			this.txtSifre.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSifre_KeyDown);
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.DarkOliveGreen;
			this.panel1.Controls.Add(this.btnIniYukle);
			this.panel1.Controls.Add(this.btnNorveliaGonder);
			this.panel1.Controls.Add(this.chkSiparisDetay);
			this.panel1.Controls.Add(this.chkSiparisMaster);
			this.panel1.Controls.Add(this.chkSayim);
			this.panel1.Controls.Add(this.chkDatMaster);
			this.panel1.Controls.Add(this.chkDatDetay);
			this.panel1.Controls.Add(this.btnVeritabaniGuncellemesiYap);
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.btnIslemYap);
			this.panel1.Controls.Add(this.panel4);
			this.panel1.Controls.Add(this.lsBilgi);
			this.panel1.Controls.Add(this.panel3);
			this.panel1.Controls.Add(this.panel2);
			this.panel1.Controls.Add(this.label3);
			this.panel1.Controls.Add(this.txtEvrakSira);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.txtEvrakSeri);
			this.panel1.Controls.Add(this.chkCariHar);
			this.panel1.Controls.Add(this.chkFaturaMaster);
			this.panel1.Controls.Add(this.chkIrsaliyeMaster);
			this.panel1.Controls.Add(this.chkStokhar);
			this.panel1.Location = new System.Drawing.Point(3, 25);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(222, 752);
			this.panel1.Visible = false;
			// 
			// btnIniYukle
			// 
			this.btnIniYukle.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnIniYukle.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnIniYukle.Location = new System.Drawing.Point(6, 263);
			this.btnIniYukle.Name = "btnIniYukle";
			this.btnIniYukle.Size = new System.Drawing.Size(209, 20);
			this.btnIniYukle.TabIndex = 61;
			this.btnIniYukle.Text = "Norvelia.ini Yükle";
			this.btnIniYukle.Click += new System.EventHandler(this.btnIniYukle_Click);
			// 
			// btnNorveliaGonder
			// 
			this.btnNorveliaGonder.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnNorveliaGonder.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.btnNorveliaGonder.Location = new System.Drawing.Point(89, 194);
			this.btnNorveliaGonder.Name = "btnNorveliaGonder";
			this.btnNorveliaGonder.Size = new System.Drawing.Size(126, 20);
			this.btnNorveliaGonder.TabIndex = 54;
			this.btnNorveliaGonder.Text = "MBT ye Gönder";
			this.btnNorveliaGonder.Click += new System.EventHandler(this.btnNorveliaGonder_Click);
			// 
			// chkSiparisDetay
			// 
			this.chkSiparisDetay.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkSiparisDetay.ForeColor = System.Drawing.Color.White;
			this.chkSiparisDetay.Location = new System.Drawing.Point(3, 174);
			this.chkSiparisDetay.Name = "chkSiparisDetay";
			this.chkSiparisDetay.Size = new System.Drawing.Size(80, 20);
			this.chkSiparisDetay.TabIndex = 47;
			this.chkSiparisDetay.Text = "SPDETAY";
			// 
			// chkSiparisMaster
			// 
			this.chkSiparisMaster.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkSiparisMaster.ForeColor = System.Drawing.Color.White;
			this.chkSiparisMaster.Location = new System.Drawing.Point(86, 174);
			this.chkSiparisMaster.Name = "chkSiparisMaster";
			this.chkSiparisMaster.Size = new System.Drawing.Size(126, 20);
			this.chkSiparisMaster.TabIndex = 46;
			this.chkSiparisMaster.Text = "SIPARISMASTER";
			// 
			// chkSayim
			// 
			this.chkSayim.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkSayim.ForeColor = System.Drawing.Color.White;
			this.chkSayim.Location = new System.Drawing.Point(3, 194);
			this.chkSayim.Name = "chkSayim";
			this.chkSayim.Size = new System.Drawing.Size(80, 20);
			this.chkSayim.TabIndex = 39;
			this.chkSayim.Text = "SAYIM";
			// 
			// chkDatMaster
			// 
			this.chkDatMaster.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkDatMaster.ForeColor = System.Drawing.Color.White;
			this.chkDatMaster.Location = new System.Drawing.Point(86, 154);
			this.chkDatMaster.Name = "chkDatMaster";
			this.chkDatMaster.Size = new System.Drawing.Size(129, 20);
			this.chkDatMaster.TabIndex = 38;
			this.chkDatMaster.Text = "DATMASTER";
			// 
			// chkDatDetay
			// 
			this.chkDatDetay.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkDatDetay.ForeColor = System.Drawing.Color.White;
			this.chkDatDetay.Location = new System.Drawing.Point(3, 154);
			this.chkDatDetay.Name = "chkDatDetay";
			this.chkDatDetay.Size = new System.Drawing.Size(87, 20);
			this.chkDatDetay.TabIndex = 37;
			this.chkDatDetay.Text = "DTDETAY";
			// 
			// btnVeritabaniGuncellemesiYap
			// 
			this.btnVeritabaniGuncellemesiYap.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnVeritabaniGuncellemesiYap.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnVeritabaniGuncellemesiYap.ForeColor = System.Drawing.Color.Black;
			this.btnVeritabaniGuncellemesiYap.Location = new System.Drawing.Point(6, 241);
			this.btnVeritabaniGuncellemesiYap.Name = "btnVeritabaniGuncellemesiYap";
			this.btnVeritabaniGuncellemesiYap.Size = new System.Drawing.Size(209, 20);
			this.btnVeritabaniGuncellemesiYap.TabIndex = 29;
			this.btnVeritabaniGuncellemesiYap.Text = "Veritabanı Güncellemesi Yap";
			this.btnVeritabaniGuncellemesiYap.Click += new System.EventHandler(this.btnVeritabaniGuncellemesiYap_Click);
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Orange;
			this.panel5.Controls.Add(this.label6);
			this.panel5.Controls.Add(this.btnHatirlaSifirla);
			this.panel5.Controls.Add(this.btnAracKmSifirla);
			this.panel5.Controls.Add(this.btnZiyaretSifirla);
			this.panel5.Controls.Add(this.btnSiparisSifirla);
			this.panel5.Controls.Add(this.btnTahsilatSifirla);
			this.panel5.Controls.Add(this.btnFaturaSifirla);
			this.panel5.Location = new System.Drawing.Point(3, 352);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(217, 105);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Green;
			this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label6.ForeColor = System.Drawing.Color.White;
			this.label6.Location = new System.Drawing.Point(4, 7);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(208, 16);
			this.label6.Text = "Verileri Temizle";
			this.label6.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// btnHatirlaSifirla
			// 
			this.btnHatirlaSifirla.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnHatirlaSifirla.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnHatirlaSifirla.ForeColor = System.Drawing.Color.Black;
			this.btnHatirlaSifirla.Location = new System.Drawing.Point(109, 75);
			this.btnHatirlaSifirla.Name = "btnHatirlaSifirla";
			this.btnHatirlaSifirla.Size = new System.Drawing.Size(103, 22);
			this.btnHatirlaSifirla.TabIndex = 23;
			this.btnHatirlaSifirla.Text = "Beni Hatırla Sil";
			this.btnHatirlaSifirla.Click += new System.EventHandler(this.btnHatirlaSifirla_Click);
			// 
			// btnAracKmSifirla
			// 
			this.btnAracKmSifirla.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnAracKmSifirla.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnAracKmSifirla.ForeColor = System.Drawing.Color.Black;
			this.btnAracKmSifirla.Location = new System.Drawing.Point(3, 75);
			this.btnAracKmSifirla.Name = "btnAracKmSifirla";
			this.btnAracKmSifirla.Size = new System.Drawing.Size(103, 22);
			this.btnAracKmSifirla.TabIndex = 22;
			this.btnAracKmSifirla.Text = "Araç KM Sil";
			this.btnAracKmSifirla.Click += new System.EventHandler(this.btnAracKmSifirla_Click);
			// 
			// btnZiyaretSifirla
			// 
			this.btnZiyaretSifirla.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnZiyaretSifirla.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnZiyaretSifirla.ForeColor = System.Drawing.Color.Black;
			this.btnZiyaretSifirla.Location = new System.Drawing.Point(109, 50);
			this.btnZiyaretSifirla.Name = "btnZiyaretSifirla";
			this.btnZiyaretSifirla.Size = new System.Drawing.Size(103, 22);
			this.btnZiyaretSifirla.TabIndex = 21;
			this.btnZiyaretSifirla.Text = "Ziyaretleri Sil";
			this.btnZiyaretSifirla.Click += new System.EventHandler(this.btnZiyaretSifirla_Click);
			// 
			// btnSiparisSifirla
			// 
			this.btnSiparisSifirla.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnSiparisSifirla.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnSiparisSifirla.ForeColor = System.Drawing.Color.Black;
			this.btnSiparisSifirla.Location = new System.Drawing.Point(3, 50);
			this.btnSiparisSifirla.Name = "btnSiparisSifirla";
			this.btnSiparisSifirla.Size = new System.Drawing.Size(103, 22);
			this.btnSiparisSifirla.TabIndex = 20;
			this.btnSiparisSifirla.Text = "Siparişleri Sil";
			this.btnSiparisSifirla.Click += new System.EventHandler(this.btnSiparisSifirla_Click);
			// 
			// btnTahsilatSifirla
			// 
			this.btnTahsilatSifirla.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnTahsilatSifirla.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnTahsilatSifirla.ForeColor = System.Drawing.Color.Black;
			this.btnTahsilatSifirla.Location = new System.Drawing.Point(109, 25);
			this.btnTahsilatSifirla.Name = "btnTahsilatSifirla";
			this.btnTahsilatSifirla.Size = new System.Drawing.Size(103, 22);
			this.btnTahsilatSifirla.TabIndex = 19;
			this.btnTahsilatSifirla.Text = "Tahsilatları Sil";
			this.btnTahsilatSifirla.Click += new System.EventHandler(this.btnTahsilatSifirla_Click);
			// 
			// btnFaturaSifirla
			// 
			this.btnFaturaSifirla.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnFaturaSifirla.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnFaturaSifirla.ForeColor = System.Drawing.Color.Black;
			this.btnFaturaSifirla.Location = new System.Drawing.Point(3, 25);
			this.btnFaturaSifirla.Name = "btnFaturaSifirla";
			this.btnFaturaSifirla.Size = new System.Drawing.Size(103, 22);
			this.btnFaturaSifirla.TabIndex = 18;
			this.btnFaturaSifirla.Text = "Faturaları Sil";
			this.btnFaturaSifirla.Click += new System.EventHandler(this.btnFaturaSifirla_Click);
			// 
			// btnIslemYap
			// 
			this.btnIslemYap.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnIslemYap.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.btnIslemYap.ForeColor = System.Drawing.Color.Black;
			this.btnIslemYap.Location = new System.Drawing.Point(6, 217);
			this.btnIslemYap.Name = "btnIslemYap";
			this.btnIslemYap.Size = new System.Drawing.Size(209, 22);
			this.btnIslemYap.TabIndex = 23;
			this.btnIslemYap.Text = "İşlem Yap";
			this.btnIslemYap.Click += new System.EventHandler(this.btnIslemYap_Click);
			// 
			// panel4
			// 
			this.panel4.BackColor = System.Drawing.Color.DodgerBlue;
			this.panel4.Controls.Add(this.rbNorvelia);
			this.panel4.Controls.Add(this.rbSirket);
			this.panel4.Controls.Add(this.dgSorguCevap);
			this.panel4.Controls.Add(this.txtSorgu);
			this.panel4.Controls.Add(this.btnSorguCalistir);
			this.panel4.Location = new System.Drawing.Point(2, 464);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(218, 285);
			// 
			// rbNorvelia
			// 
			this.rbNorvelia.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.rbNorvelia.ForeColor = System.Drawing.Color.White;
			this.rbNorvelia.Location = new System.Drawing.Point(72, 28);
			this.rbNorvelia.Name = "rbNorvelia";
			this.rbNorvelia.Size = new System.Drawing.Size(83, 20);
			this.rbNorvelia.TabIndex = 22;
			this.rbNorvelia.TabStop = false;
			this.rbNorvelia.Text = "Norvelia";
			// 
			// rbSirket
			// 
			this.rbSirket.Checked = true;
			this.rbSirket.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.rbSirket.ForeColor = System.Drawing.Color.White;
			this.rbSirket.Location = new System.Drawing.Point(7, 28);
			this.rbSirket.Name = "rbSirket";
			this.rbSirket.Size = new System.Drawing.Size(67, 20);
			this.rbSirket.TabIndex = 21;
			this.rbSirket.Text = "Şirket";
			// 
			// dgSorguCevap
			// 
			this.dgSorguCevap.BackColor = System.Drawing.Color.PeachPuff;
			this.dgSorguCevap.BackgroundColor = System.Drawing.Color.SandyBrown;
			this.dgSorguCevap.HeaderBackColor = System.Drawing.Color.White;
			this.dgSorguCevap.Location = new System.Drawing.Point(4, 54);
			this.dgSorguCevap.Name = "dgSorguCevap";
			this.dgSorguCevap.Size = new System.Drawing.Size(211, 231);
			this.dgSorguCevap.TabIndex = 20;
			this.dgSorguCevap.TableStyles.Add(this.dataGridTableStyle1);
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.MappingName = "SONUC";
			// 
			// txtSorgu
			// 
			this.txtSorgu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtSorgu.Location = new System.Drawing.Point(6, 5);
			this.txtSorgu.Name = "txtSorgu";
			this.txtSorgu.Size = new System.Drawing.Size(208, 19);
			this.txtSorgu.TabIndex = 18;
			this.txtSorgu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSorgu_KeyDown);
			// 
			// btnSorguCalistir
			// 
			this.btnSorguCalistir.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnSorguCalistir.ForeColor = System.Drawing.Color.Black;
			this.btnSorguCalistir.Location = new System.Drawing.Point(155, 28);
			this.btnSorguCalistir.Name = "btnSorguCalistir";
			this.btnSorguCalistir.Size = new System.Drawing.Size(59, 19);
			this.btnSorguCalistir.TabIndex = 17;
			this.btnSorguCalistir.Text = "Sorgu";
			this.btnSorguCalistir.Click += new System.EventHandler(this.btnSorguCalistir_Click);
			// 
			// lsBilgi
			// 
			this.lsBilgi.Location = new System.Drawing.Point(6, 285);
			this.lsBilgi.Name = "lsBilgi";
			this.lsBilgi.Size = new System.Drawing.Size(209, 66);
			this.lsBilgi.TabIndex = 21;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.Color.RoyalBlue;
			this.panel3.Controls.Add(this.label5);
			this.panel3.Controls.Add(this.txtYeniSira);
			this.panel3.Controls.Add(this.label4);
			this.panel3.Controls.Add(this.txtYeniSeri);
			this.panel3.Location = new System.Drawing.Point(3, 85);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(217, 29);
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label5.ForeColor = System.Drawing.Color.White;
			this.label5.Location = new System.Drawing.Point(106, 7);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(33, 14);
			this.label5.Text = "Sıra:";
			// 
			// txtYeniSira
			// 
			this.txtYeniSira.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtYeniSira.Location = new System.Drawing.Point(141, 5);
			this.txtYeniSira.Name = "txtYeniSira";
			this.txtYeniSira.Size = new System.Drawing.Size(66, 19);
			this.txtYeniSira.TabIndex = 8;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label4.ForeColor = System.Drawing.Color.White;
			this.label4.Location = new System.Drawing.Point(3, 7);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(58, 14);
			this.label4.Text = "Yeni Seri:";
			// 
			// txtYeniSeri
			// 
			this.txtYeniSeri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtYeniSeri.Location = new System.Drawing.Point(65, 5);
			this.txtYeniSeri.Name = "txtYeniSeri";
			this.txtYeniSeri.Size = new System.Drawing.Size(41, 19);
			this.txtYeniSeri.TabIndex = 6;
			// 
			// panel2
			// 
			this.panel2.BackColor = System.Drawing.Color.DarkSeaGreen;
			this.panel2.Controls.Add(this.chkEvrakSil);
			this.panel2.Controls.Add(this.chkYazdirildi);
			this.panel2.Controls.Add(this.chkAktarildi);
			this.panel2.Location = new System.Drawing.Point(2, 58);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(218, 26);
			// 
			// chkEvrakSil
			// 
			this.chkEvrakSil.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkEvrakSil.Location = new System.Drawing.Point(82, 2);
			this.chkEvrakSil.Name = "chkEvrakSil";
			this.chkEvrakSil.Size = new System.Drawing.Size(44, 20);
			this.chkEvrakSil.TabIndex = 13;
			this.chkEvrakSil.Text = "Sil";
			this.chkEvrakSil.CheckStateChanged += new System.EventHandler(this.chkEvrakSil_CheckStateChanged);
			// 
			// chkYazdirildi
			// 
			this.chkYazdirildi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkYazdirildi.Location = new System.Drawing.Point(131, 2);
			this.chkYazdirildi.Name = "chkYazdirildi";
			this.chkYazdirildi.Size = new System.Drawing.Size(82, 20);
			this.chkYazdirildi.TabIndex = 12;
			this.chkYazdirildi.Text = "Yazdırıldı";
			// 
			// chkAktarildi
			// 
			this.chkAktarildi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkAktarildi.Location = new System.Drawing.Point(1, 2);
			this.chkAktarildi.Name = "chkAktarildi";
			this.chkAktarildi.Size = new System.Drawing.Size(89, 20);
			this.chkAktarildi.TabIndex = 13;
			this.chkAktarildi.Text = "Aktarıldı";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(106, 38);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(37, 14);
			this.label3.Text = "Sıra :";
			// 
			// txtEvrakSira
			// 
			this.txtEvrakSira.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtEvrakSira.Location = new System.Drawing.Point(143, 35);
			this.txtEvrakSira.Name = "txtEvrakSira";
			this.txtEvrakSira.Size = new System.Drawing.Size(70, 19);
			this.txtEvrakSira.TabIndex = 8;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label2.ForeColor = System.Drawing.Color.White;
			this.label2.Location = new System.Drawing.Point(3, 38);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(34, 14);
			this.label2.Text = "Seri :";
			// 
			// txtEvrakSeri
			// 
			this.txtEvrakSeri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtEvrakSeri.Location = new System.Drawing.Point(39, 35);
			this.txtEvrakSeri.Name = "txtEvrakSeri";
			this.txtEvrakSeri.Size = new System.Drawing.Size(62, 19);
			this.txtEvrakSeri.TabIndex = 4;
			// 
			// chkCariHar
			// 
			this.chkCariHar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkCariHar.ForeColor = System.Drawing.Color.White;
			this.chkCariHar.Location = new System.Drawing.Point(3, 114);
			this.chkCariHar.Name = "chkCariHar";
			this.chkCariHar.Size = new System.Drawing.Size(80, 20);
			this.chkCariHar.TabIndex = 3;
			this.chkCariHar.Text = "CARIHAR";
			// 
			// chkFaturaMaster
			// 
			this.chkFaturaMaster.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkFaturaMaster.ForeColor = System.Drawing.Color.White;
			this.chkFaturaMaster.Location = new System.Drawing.Point(86, 134);
			this.chkFaturaMaster.Name = "chkFaturaMaster";
			this.chkFaturaMaster.Size = new System.Drawing.Size(129, 20);
			this.chkFaturaMaster.TabIndex = 2;
			this.chkFaturaMaster.Text = "FATURAMASTER";
			// 
			// chkIrsaliyeMaster
			// 
			this.chkIrsaliyeMaster.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkIrsaliyeMaster.ForeColor = System.Drawing.Color.White;
			this.chkIrsaliyeMaster.Location = new System.Drawing.Point(86, 114);
			this.chkIrsaliyeMaster.Name = "chkIrsaliyeMaster";
			this.chkIrsaliyeMaster.Size = new System.Drawing.Size(128, 20);
			this.chkIrsaliyeMaster.TabIndex = 1;
			this.chkIrsaliyeMaster.Text = "IRSALIYEMASTER";
			// 
			// chkStokhar
			// 
			this.chkStokhar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.chkStokhar.ForeColor = System.Drawing.Color.White;
			this.chkStokhar.Location = new System.Drawing.Point(3, 134);
			this.chkStokhar.Name = "chkStokhar";
			this.chkStokhar.Size = new System.Drawing.Size(87, 20);
			this.chkStokhar.TabIndex = 0;
			this.chkStokhar.Text = "STOKHAR";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Location = new System.Drawing.Point(2, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(87, 14);
			this.label1.Text = "Şifreyi Giriniz :";
			// 
			// btnSifreKontrol
			// 
			this.btnSifreKontrol.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnSifreKontrol.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnSifreKontrol.ForeColor = System.Drawing.Color.Black;
			this.btnSifreKontrol.Location = new System.Drawing.Point(168, 3);
			this.btnSifreKontrol.Name = "btnSifreKontrol";
			this.btnSifreKontrol.Size = new System.Drawing.Size(55, 19);
			this.btnSifreKontrol.TabIndex = 3;
			this.btnSifreKontrol.Text = "Kontrol";
			this.btnSifreKontrol.Click += new System.EventHandler(this.btnSifreKontrol_Click);
			// 
			// frmMaintenanceMode
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.SandyBrown;
			this.ClientSize = new System.Drawing.Size(242, 296);
			this.Controls.Add(this.btnSifreKontrol);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.txtSifre);
			this.Controls.Add(this.panel1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmMaintenanceMode";
			this.Text = "BAKIM MODU [NORVELIA]";
			this.Load += new System.EventHandler(this.frmMaintenanceMode_Load);
			this.panel1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Doubles every single quote so the value can sit inside a quoted SQL literal; for example
		/// it's becomes it''s. Reader values arrive as object, so ToString runs first: a DBNull
		/// gives an empty string, while a null reference throws.
		/// </summary>
		private static string sqlMetin(object deger)
		{
			return deger.ToString().Replace("'", "''");
		}

		/// <summary>
		/// Shows panel1 only on an exact, case-sensitive match with the literal. A wrong entry
		/// leaves the panel hidden, because the edit that produced the text already hid it.
		/// </summary>
		private void btnSifreKontrol_Click(object sender, System.EventArgs e)
		{
			if (txtSifre.Text == "<MAINTENANCE_PASSWORD>")
			{
				panel1.Visible = true;
			}
		}

		/// <summary>
		/// Any change, even one character, hides the panel again. The panel is therefore visible
		/// only while the box still holds the text that passed the check.
		/// </summary>
		private void txtSifre_TextChanged(object sender, System.EventArgs e)
		{
			panel1.Visible = false;
		}

		/// <summary>
		/// Runs the text in txtSorgu against the database picked by the radio buttons. It first
		/// tries it as a query whose rows fill the grid, and if that fails it resends the text as a
		/// command through clsIslemler.
		/// </summary>
		private void btnSorguCalistir_Click(object sender, System.EventArgs e)
		{
			// The connection is created per click and chosen by connStr index; see the connStr
			// summary for the order.
			SqlCeConnection che = new SqlCeConnection();

			if (rbSirket.Checked)
				che.ConnectionString = connStr[0];
			else
				che.ConnectionString = connStr[1];

			// This outer handler only sees exceptions from the fallback in the inner catch. That
			// catch takes every exception from the first attempt, so it never reaches here.
			try
			{
				try
				{
					// A fresh DataSet per run, so the grid never mixes tables from earlier
					// queries.
					DataSet ds = new DataSet();
					che.Open();
					SqlCeDataAdapter da = new SqlCeDataAdapter(txtSorgu.Text, che);
					// Naming the table "SONUC" ties it to dataGridTableStyle1; with another name
					// the style would not apply to the result.
					da.Fill(ds, "SONUC");
					// When the text returns no result set, Fill adds no table, so a statement such
					// as an UPDATE ends at the information message instead of the grid.
					if (ds.Tables.Count > 0)
						dgSorguCevap.DataSource = ds.Tables[0];
					else
						MessageBox.Show("İşlem Yapıldı.", "...:::Bilgi:::...", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
					// Mono's grid makes a table style's columns only when the style joins a bound
					// grid with none, so the last result's columns are dropped and the style joins again.
					dataGridTableStyle1.GridColumnStyles.Clear();
					dgSorguCevap.TableStyles.Remove(dataGridTableStyle1);
					dgSorguCevap.TableStyles.Add(dataGridTableStyle1);
					// Close is only reached when Fill and the style reset succeeded.
					che.Close();
				}
				catch
				{
					// The second argument is true here, while every other call on this form passes
					// false. The command goes to the same database as the query.
					if (rbSirket.Checked)
						clsIslemler.sqlCalistir(txtSorgu.Text, true);
					else
						clsIslemler.sqlCalistirNorvelia(txtSorgu.Text, true);
				}
			}
			catch (SqlCeException ex)
			{
				// Reports failures from the fallback command path, for example a statement the
				// database rejects as both query and command.
				MessageBox.Show("Bilgi : " + ex.Message.ToString(), "Sorguda Hata", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
			}
		}

		/// <summary>
		/// Applies one action to every checked table for the document whose series and number are
		/// in txtEvrakSeri and txtEvrakSira. With chkEvrakSil checked it deletes those rows.
		/// Otherwise it sets the transfer and print flags and can also renumber the document.
		/// Checked tables run in a fixed order, each as its own command, and an unchecked set does
		/// nothing beyond clearing lsBilgi.
		/// </summary>
		private void btnIslemYap_Click(object sender, System.EventArgs e)
		{
			// Cleared first so the list shows only the tables touched by this click.
			lsBilgi.Items.Clear();

			// The escaped values go into SQL, while the log lines below use the raw box text.
			string evrakSeri = sqlMetin(txtEvrakSeri.Text);
			string evrakSira = sqlMetin(txtEvrakSira.Text);

			// The delete branch ignores the new series, the new number and both flag boxes.
			if (chkEvrakSil.Checked)
			{
				if (chkStokhar.Checked)
				{
					// Each delete is sent whether or not rows match, and the log line is added
					// without checking the outcome.
					clsIslemler.sqlCalistir("DELETE FROM STOKHAR WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("STOKHAR " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " SILINDI");
				}

				if (chkFaturaMaster.Checked)
				{
					clsIslemler.sqlCalistir("DELETE FROM FATURAMASTER WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("FATURAMASTER " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " SILINDI");
				}

				if (chkIrsaliyeMaster.Checked)
				{
					clsIslemler.sqlCalistir("DELETE FROM IRSALIYEMASTER WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("IRSALIYEMASTER " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " SILINDI");
				}

				if (chkCariHar.Checked)
				{
					// CARIHAREKETLER keeps the document number in EVRAKSIRANO, so its WHERE clause
					// differs from the EVRAKSIRA tables.
					clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRANO='" + evrakSira + "'", false);
					lsBilgi.Items.Add("CARIHAREKETLER " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " SILINDI");
				}

				if (chkDatMaster.Checked)
				{
					clsIslemler.sqlCalistir("DELETE FROM DATMASTER WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("DATMASTER " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " SILINDI");
				}
				if (chkDatDetay.Checked)
				{
					clsIslemler.sqlCalistir("DELETE FROM DATDETAY WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("DATDETAY " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " SILINDI");
				}

				if (chkSiparisMaster.Checked)
				{
					clsIslemler.sqlCalistir("DELETE FROM SIPARISMASTER WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("SIPARISMASTER " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " SILINDI");
				}

				if (chkSiparisDetay.Checked)
				{
					clsIslemler.sqlCalistir("DELETE FROM SIPARISDETAY WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("SIPARISDETAY " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " SILINDI");
				}
				if (chkSayim.Checked)
				{
					// SAYIM matches the number against FISNO instead of EVRAKSIRA.
					clsIslemler.sqlCalistir("DELETE FROM SAYIM WHERE EVRAKSERI='" + evrakSeri + "' AND FISNO='" + evrakSira + "'", false);
					lsBilgi.Items.Add("SAYIM " + txtEvrakSeri.Text + "-" + txtEvrakSira.Text + " SILINDI");
				}
			}
			else
			{
				// Left empty, these append nothing to SET, so only the flags change.
				string sqlStokhar = "", sqlCariHar = "", sqlSayim = "";

				// Both boxes must be filled; with only one filled, no renumbering happens for any
				// table.
				if (txtYeniSeri.Text != "" && txtYeniSira.Text != "")
				{
					// STOK HARREKETLERI VE CARI HAREKETLER
					sqlStokhar = ", EVRAKSERI='" + sqlMetin(txtYeniSeri.Text) + "', EVRAKSIRA='" + sqlMetin(txtYeniSira.Text) + "'";
					// Same new values as sqlStokhar, but aimed at EVRAKSIRANO for CARIHAREKETLER.
					sqlCariHar = ", EVRAKSERI='" + sqlMetin(txtYeniSeri.Text) + "', EVRAKSIRANO='" + sqlMetin(txtYeniSira.Text) + "'";
					// SAYIM stores the number in FISNO, so it gets its own fragment.
					sqlSayim = ", EVRAKSERI='" + sqlMetin(txtYeniSeri.Text) + "', FISNO='" + sqlMetin(txtYeniSira.Text) + "'";
				}

				if (chkStokhar.Checked)
				{
					// Example: series A, number 12, new B and 7, Aktarıldı unchecked gives UPDATE
					// STOKHAR SET AKTARILDI='False', EVRAKSERI='B', EVRAKSIRA='7' WHERE
					// EVRAKSERI='A' AND EVRAKSIRA='12'.
					clsIslemler.sqlCalistir("UPDATE STOKHAR SET AKTARILDI='" + chkAktarildi.Checked + "'" + sqlStokhar + " WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("STOKHAR ISLEM YAPILDI");
				}

				if (chkFaturaMaster.Checked)
				{
					// The master tables also receive YAZDIRILDIMI, while the line tables get only
					// AKTARILDI. sqlStokhar is reused because these tables share the EVRAKSERI and
					// EVRAKSIRA columns.
					clsIslemler.sqlCalistir("UPDATE FATURAMASTER SET AKTARILDI='" + chkAktarildi.Checked + "', YAZDIRILDIMI='" + chkYazdirildi.Checked + "'" + sqlStokhar + " WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("FATURAMASTER ISLEM YAPILDI");
				}

				if (chkIrsaliyeMaster.Checked)
				{
					clsIslemler.sqlCalistir("UPDATE IRSALIYEMASTER SET AKTARILDI='" + chkAktarildi.Checked + "', YAZDIRILDIMI='" + chkYazdirildi.Checked + "'" + sqlStokhar + " WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("IRSALIYEMASTER ISLEM YAPILDI");
				}

				if (chkCariHar.Checked)
				{
					// Uses sqlCariHar for the renumbering and matches on EVRAKSIRANO, in step with
					// the delete branch.
					clsIslemler.sqlCalistir("UPDATE CARIHAREKETLER SET AKTARILDI='" + chkAktarildi.Checked + "'" + sqlCariHar + " WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRANO='" + evrakSira + "'", false);
					lsBilgi.Items.Add("CARIHAREKETLER ISLEM YAPILDI");
				}

				if (chkDatMaster.Checked)
				{
					clsIslemler.sqlCalistir("UPDATE DATMASTER SET AKTARILDI='" + chkAktarildi.Checked + "', YAZDIRILDIMI='" + chkYazdirildi.Checked + "'" + sqlStokhar + " WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("DATMASTER ISLEM YAPILDI");
				}

				if (chkDatDetay.Checked)
				{
					clsIslemler.sqlCalistir("UPDATE DATDETAY SET AKTARILDI='" + chkAktarildi.Checked + "'" + sqlStokhar + " WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("DATDETAY ISLEM YAPILDI");
				}

				if (chkSiparisMaster.Checked)
				{
					clsIslemler.sqlCalistir("UPDATE SIPARISMASTER SET AKTARILDI='" + chkAktarildi.Checked + "', YAZDIRILDIMI='" + chkYazdirildi.Checked + "'" + sqlStokhar + " WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("SIPARISMASTER ISLEM YAPILDI");
				}

				if (chkSiparisDetay.Checked)
				{
					clsIslemler.sqlCalistir("UPDATE SIPARISDETAY SET AKTARILDI='" + chkAktarildi.Checked + "'" + sqlStokhar + " WHERE EVRAKSERI='" + evrakSeri + "' AND EVRAKSIRA='" + evrakSira + "'", false);
					lsBilgi.Items.Add("SIPARISDETAY ISLEM YAPILDI");
				}
				if (chkSayim.Checked)
				{
					// Uses sqlSayim and matches FISNO, mirroring the delete branch for SAYIM.
					clsIslemler.sqlCalistir("UPDATE SAYIM SET AKTARILDI='" + chkAktarildi.Checked + "'" + sqlSayim + " WHERE EVRAKSERI='" + evrakSeri + "' AND FISNO='" + evrakSira + "'", false);
					lsBilgi.Items.Add("SAYIM ISLEM YAPILDI");
				}
			}
		}

		/// <summary>
		/// Runs on every change of the check state, including the one from clicking the box.
		/// </summary>
		private void chkEvrakSil_CheckStateChanged(object sender, System.EventArgs e)
		{
			if (chkEvrakSil.Checked)
			{
				// Disables the inputs that the delete branch of btnIslemYap_Click never reads.
				txtYeniSeri.Enabled = false;
				txtYeniSira.Enabled = false;
				chkYazdirildi.Enabled = false;
				chkAktarildi.Enabled = false;

				// Clearing the flags means that when Sil is unchecked again, an update starts from
				// AKTARILDI and YAZDIRILDIMI 'False' unless the user rechecks them.
				chkYazdirildi.Checked = false;
				chkAktarildi.Checked = false;
			}
			else
			{
				// The flags are re-enabled without being restored; they stay unchecked from the
				// step above.
				txtYeniSeri.Enabled = true;
				txtYeniSira.Enabled = true;
				chkYazdirildi.Enabled = true;
				chkAktarildi.Enabled = true;
			}
		}

		/// <summary>
		/// Enter runs the same check as the button. Focus then moves to txtEvrakSeri whatever the
		/// outcome.
		/// </summary>
		private void txtSifre_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				btnSifreKontrol_Click(sender, e);
				txtEvrakSeri.SelectAll();
				txtEvrakSeri.Focus();
			}
		}

		/// <summary>
		/// Offers three choices, and the dialog's default is the second button, No. Yes empties
		/// FATURAMASTER and STOKHAR completely. No removes only rows whose EVRAKTIPI is 'FATURA'.
		/// Cancel does nothing.
		/// </summary>
		private void btnFaturaSifirla_Click(object sender, System.EventArgs e)
		{
			DialogResult sonuc;

			sonuc = MessageBox.Show("Tüm faturalar silinecektir. Yalnızca satış faturaları silmek için hayır tuşuna basınız.", "Soru", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			if (sonuc == DialogResult.Yes)
			{
				// These three statements run in order with no surrounding transaction in this
				// handler, so a failure part way leaves the earlier ones applied.
				clsIslemler.sqlCalistir("DELETE FROM FATURAMASTER", false);
				clsIslemler.sqlCalistir("DELETE FROM STOKHAR", false);
				// GELENMI<>'E' keeps rows marked 'E'. Under SQL comparison rules it also keeps
				// rows whose GELENMI is NULL, because the comparison is not true for them.
				clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE (EVRAKTIPI='FATURA' OR EVRAKTIPI='IRSALIYE' OR EVRAKTIPI='IADE') AND GELENMI<>'E'", false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("TUM FATURALAR SILINDI");
				// The second line is shown after every deletion of invoice data here.
				lsBilgi.Items.Add("ARAC STOGUNU GUNCELLEYINIZ");
			}
			else if (sonuc == DialogResult.No)
			{
				// Each table is filtered on EVRAKTIPI='FATURA', and CARIHAREKETLER keeps its
				// GELENMI rule.
				clsIslemler.sqlCalistir("DELETE FROM FATURAMASTER WHERE EVRAKTIPI='FATURA'", false);
				clsIslemler.sqlCalistir("DELETE FROM STOKHAR WHERE EVRAKTIPI='FATURA'", false);
				clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKTIPI='FATURA' AND GELENMI<>'E'", false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("KESILEN FATURALAR SILINDI");
				lsBilgi.Items.Add("ARAC STOGUNU GUNCELLEYINIZ");
			}
		}

		/// <summary>
		/// Deletes order master and detail rows whose EVRAKTIPI is 'SIPARIS'; rows of other types
		/// remain. The default answer is No.
		/// </summary>
		private void btnSiparisSifirla_Click(object sender, System.EventArgs e)
		{
			DialogResult sonuc;

			sonuc = MessageBox.Show("Tüm siparişler silinecektir. Onaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			if (sonuc == DialogResult.Yes)
			{
				// Master rows go before detail rows.
				clsIslemler.sqlCalistir("DELETE FROM SIPARISMASTER WHERE EVRAKTIPI='SIPARIS'", false);
				clsIslemler.sqlCalistir("DELETE FROM SIPARISDETAY WHERE EVRAKTIPI='SIPARIS'", false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("ALINAN SIPARISLER SILINDI");

			}
		}

		/// <summary>
		/// Removes TAHSILAT entries from CARIHAREKETLER, keeping those with GELENMI equal to 'E' or
		/// NULL.
		/// </summary>
		private void btnTahsilatSifirla_Click(object sender, System.EventArgs e)
		{
			DialogResult sonuc;

			sonuc = MessageBox.Show("Tüm tahsilatlar silinecektir. Onaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			if (sonuc == DialogResult.Yes)
			{
				clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKTIPI='TAHSILAT' AND GELENMI<>'E'", false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("YAPILAN TAHSILATLAR SILINDI");
			}
		}

		/// <summary>
		/// Empties the ZIYARET table after a Yes; the default answer is No.
		/// </summary>
		private void btnZiyaretSifirla_Click(object sender, System.EventArgs e)
		{
			DialogResult sonuc;

			sonuc = MessageBox.Show("Tüm ziyaret kayıtları silinecektir. Onaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			if (sonuc == DialogResult.Yes)
			{
				// This statement has no WHERE clause, so every row goes.
				clsIslemler.sqlCalistir("DELETE FROM ZIYARET", false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("TUM ZIYARET KAYITLARI SILINDI");
			}
		}

		/// <summary>
		/// Empties ARACKM entirely after a Yes.
		/// </summary>
		private void btnAracKmSifirla_Click(object sender, System.EventArgs e)
		{
			DialogResult sonuc;

			sonuc = MessageBox.Show("Açılış kilometresi sıfırlanacaktır. Onaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

			if (sonuc == DialogResult.Yes)
			{
				clsIslemler.sqlCalistir("DELETE FROM ARACKM", false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("ARAC KM SIFIRLANDI");
			}
		}

		/// <summary>
		/// Clears KULLANICIHATIRLA after a Yes, with No as the default.
		/// </summary>
		private void btnHatirlaSifirla_Click(object sender, System.EventArgs e)
		{
			DialogResult sonuc;

			sonuc = MessageBox.Show("Beni hatırla bilgileri sıfırlanacaktır. Onaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			
			if (sonuc == DialogResult.Yes)
			{
				// This goes through sqlCalistirNorvelia, unlike the other clears, because the
				// saved logins are in the Norvelia database.
				clsIslemler.sqlCalistirNorvelia("DELETE FROM KULLANICIHATIRLA", false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("BENI HATIRLA BILGILERI TEMIZLENDI");
			}
		}

		/// <summary>
		/// Enter in the query box runs the query, so no click is needed.
		/// </summary>
		private void txtSorgu_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				btnSorguCalistir_Click(sender, e);
			}
		}

		/// <summary>
		/// Sets clsGuncelle.versiyon to 0 and calls versiyonGuncelle, so the update starts from
		/// that value on every click.
		/// </summary>
		private void btnVeritabaniGuncellemesiYap_Click(object sender, EventArgs e)
		{
			// Pumps pending messages once before the button changes; the update itself runs on the
			// UI thread.
			Application.DoEvents();
			((Button)sender).Enabled = false;
			((Button)sender).Text = "Güncelleme Yapılıyor";
			// Assigned just before versiyonGuncelle on every click; the call reads this shared
			// static.
			clsGuncelle.versiyon = 0;
			clsGuncelle.versiyonGuncelle();
			((Button)sender).Text = "Güncelleme Tamamlandı.";
			MessageBox.Show("Veritabanı Güncellemesi Tamamlandı!");
		}
		/// <summary>
		/// Application.Exit ends the whole application, not just this form.
		/// </summary>
		private void menuItemCikis_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// Adds a menu with a single exit item only when frmGiris.isletimSistemi equals "WM". It
		/// then shows frmGiris.versiyon in the update button's caption.
		/// </summary>
		private void frmMaintenanceMode_Load(object sender, EventArgs e)
		{
			if (frmGiris.isletimSistemi == "WM")
			{
				// The menu exists only in the "WM" case; in every other case this.Menu is left as
				// set.
				MainMenu menu = new MainMenu();
				this.Menu = menu;

				MenuItem mI2 = new MenuItem();
				mI2.Text = "Çıkış";
				mI2.Click += new EventHandler(menuItemCikis_Click);

				this.Menu.MenuItems.Add(mI2);
			}
			// Runs after the designer text was applied, so it replaces the caption set in
			// InitializeComponent.
			btnVeritabaniGuncellemesiYap.Text = "Veritabanı Güncelle (" + frmGiris.versiyon + ")";
		}

		/// <summary>
		/// Builds a fresh Yedek.sdf in the Norvelia folder and copies each checked table into it
		/// from the company database. The target tables are created from the scripts on
		/// clsIslemler, and every row is copied through a literal INSERT.
		/// </summary>
		private void btnNorveliaGonder_Click(object sender, System.EventArgs e)
		{
			// Cleared so the list ends up naming only the tables copied on this run.
			lsBilgi.Items.Clear();
			clsIslemler islem = new clsIslemler();

			// Plain concatenation, so frmGiris.norveliaDBDir must end with a path separator for
			// the file to land inside that folder.
			string backUpYol = frmGiris.norveliaDBDir + "Yedek.sdf";

			// An earlier Yedek.sdf is removed, because CreateDatabase needs the file to be absent.
			// Each run therefore starts from an empty database.
			if (System.IO.File.Exists(backUpYol))
			{
				System.IO.File.Delete(backUpYol);
			}

			SqlCeEngine ce = new SqlCeEngine("DataSource=" + backUpYol);
			// The new file holds no tables; each copy block below creates its own table first.
			ce.CreateDatabase();
			// The engine is released before a connection opens the new file.
			ce.Dispose();

			// mblConn writes to Yedek.sdf and firmaConn reads from the company database. Both are
			// reused across the blocks below.
			SqlCeConnection mblConn = new SqlCeConnection("DataSource=" + backUpYol);
			SqlCeConnection firmaConn = new SqlCeConnection(frmGiris.ceConnStringSirket);

			// Wait cursor and a disabled button for the run; both are restored at the end.
			Cursor.Current = Cursors.WaitCursor;
			Application.DoEvents();

			btnNorveliaGonder.Enabled = false;

			// Each block follows the same order: open mblConn and run the create script from
			// clsIslemler, open firmaConn and read every row, insert rows one by one, then close
			// the reader and both connections. Closing matters because the next block opens them
			// again, and opening an already-open connection throws.
			if (chkSiparisMaster.Checked)
			{
				btnNorveliaGonder.Text = "SPMASTER TBL";
				string fS9 = islem.SIPARISMASTER;
				mblConn.Open();
				// Creates SIPARISMASTER in Yedek.sdf from the script on clsIslemler. The inserts
				// below name its columns, so the two must agree.
				new SqlCeCommand(fS9, mblConn).ExecuteNonQuery();
				firmaConn.Open();
				// Reads the whole table with no filter.
				SqlCeDataReader srR9 = new SqlCeCommand("SELECT * FROM SIPARISMASTER", firmaConn).ExecuteReader();
				btnNorveliaGonder.Text = "SPMASTER VERI";

				while (srR9.Read())
				{
					// The column list and the appended values must stay in the same order and
					// count. Every value, numeric or not, is written as a quoted literal.
					string sqlIns9 = "INSERT INTO SIPARISMASTER (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,TIPI,FISNO,TARIH,ODEMETARIHI,MALFAZLASIKDV,MUSTERIISKONTOTOPLAMI,EVRAKISKONTOTOPLAMI,URUNISKONTOSUTOPLAMI,ARATOPLAM,KDVTUTARI,GENELTOPLAM,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTUTARI,ISKONTOSUZGENELTOPLAM,ACIKLAMA,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,AKTARILDI,IPTAL,KDV1,KDV1TOPLAM,KDV2,KDV2TOPLAM,KDV3,KDV3TOPLAM,KDV4,KDV4TOPLAM,KDV5,KDV5TOPLAM,EVRAKTIPI,PLASIYERKODU,OZELKOD,DEPOKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO1TOPLAM,ISKONTO2TOPLAM,ISKONTO3TOPLAM,SHARATOPLAM,SHKDVTUTARI,SHGENELTOPLAM,ADRESNO,NORMALIADE,SEVKMUSTERIKODU,ODEMETIPI,IRSALIYESERI,IRSALIYESIRA) VALUES ('";
					// EVRAKSERI is the only text value trimmed before insertion, and this holds in
					// every table copied here.
					sqlIns9 += sqlMetin(srR9["EVRAKSERI"]).Trim() + "','";
					sqlIns9 += sqlMetin(srR9["EVRAKSIRA"]) + "','";
					sqlIns9 += sqlMetin(srR9["MUSTERIKODU"]) + "','";
					sqlIns9 += sqlMetin(srR9["TIPI"]) + "','";
					sqlIns9 += sqlMetin(srR9["FISNO"]) + "','";
					// Dates are written as yyyy-MM-dd HH:mm:ss text, for example 2024-03-05
					// 14:07:00.
					sqlIns9 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR9["TARIH"]) + "','";
					sqlIns9 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR9["ODEMETARIHI"]) + "','";
					// Amounts get four decimals, and a comma decimal separator is turned into a
					// point; for example 12,5 becomes 12.5000.
					sqlIns9 += _String.Format("{0:0.0000}", srR9["MALFAZLASIKDV"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["MUSTERIISKONTOTOPLAMI"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["EVRAKISKONTOTOPLAMI"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["URUNISKONTOSUTOPLAMI"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["ARATOPLAM"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["KDVTUTARI"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["GENELTOPLAM"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["ISKONTOSUZARATOPLAM"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["ISKONTOSUZKDVTUTARI"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["ISKONTOSUZGENELTOPLAM"]).Replace(",", ".") + "','";
					sqlIns9 += sqlMetin(srR9["ACIKLAMA"]) + "','";
					sqlIns9 += sqlMetin(srR9["DOVIZTIPI"]) + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["DOVIZKURU"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["DOVIZTUTARI"]).Replace(",", ".") + "','";
					sqlIns9 += sqlMetin(srR9["AKTARILDI"]) + "','";
					sqlIns9 += sqlMetin(srR9["IPTAL"]) + "','";
					// The KDV1 to KDV5 rates go through _float.ParseStr, while the matching totals
					// use the four-decimal format.
					sqlIns9 += _float.ParseStr(srR9["KDV1"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["KDV1TOPLAM"]).Replace(",", ".") + "','";
					sqlIns9 += _float.ParseStr(srR9["KDV2"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["KDV2TOPLAM"]).Replace(",", ".") + "','";
					sqlIns9 += _float.ParseStr(srR9["KDV3"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["KDV3TOPLAM"]).Replace(",", ".") + "','";
					sqlIns9 += _float.ParseStr(srR9["KDV4"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["KDV4TOPLAM"]).Replace(",", ".") + "','";
					sqlIns9 += _float.ParseStr(srR9["KDV5"]).Replace(",", ".") + "','";
					sqlIns9 += _String.Format("{0:0.0000}", srR9["KDV5TOPLAM"]).Replace(",", ".") + "','";
					sqlIns9 += sqlMetin(srR9["EVRAKTIPI"]) + "','";
					sqlIns9 += sqlMetin(srR9["PLASIYERKODU"]) + "','";
					sqlIns9 += sqlMetin(srR9["OZELKOD"]) + "','";
					sqlIns9 += sqlMetin(srR9["DEPOKODU"]) + "','";
					// From ISKONTO1 to the end, the values go through sqlMetin as text with no
					// number formatting, so they keep the reader's ToString form.
					sqlIns9 += sqlMetin(srR9["ISKONTO1"]) + "','";
					sqlIns9 += sqlMetin(srR9["ISKONTO2"]) + "','";
					sqlIns9 += sqlMetin(srR9["ISKONTO3"]) + "','";
					sqlIns9 += sqlMetin(srR9["ISKONTO1TOPLAM"]) + "','";
					sqlIns9 += sqlMetin(srR9["ISKONTO2TOPLAM"]) + "','";
					sqlIns9 += sqlMetin(srR9["ISKONTO3TOPLAM"]) + "','";
					sqlIns9 += sqlMetin(srR9["SHARATOPLAM"]) + "','";
					sqlIns9 += sqlMetin(srR9["SHKDVTUTARI"]) + "','";
					sqlIns9 += sqlMetin(srR9["SHGENELTOPLAM"]) + "','";
					sqlIns9 += sqlMetin(srR9["ADRESNO"]) + "','";
					sqlIns9 += sqlMetin(srR9["NORMALIADE"]) + "','";
					sqlIns9 += sqlMetin(srR9["SEVKMUSTERIKODU"]) + "','";
					sqlIns9 += sqlMetin(srR9["ODEMETIPI"]) + "','";
					sqlIns9 += sqlMetin(srR9["IRSALIYESERI"]) + "','";
					sqlIns9 += sqlMetin(srR9["IRSALIYESIRA"]) + "')";

					// A new command per row, run on the already open mblConn.
					new SqlCeCommand(sqlIns9, mblConn).ExecuteNonQuery();
				}
				// The reader is closed before its connection, then mblConn, ready for the next
				// block.
				srR9.Close();
				firmaConn.Close();
				mblConn.Close();
				lsBilgi.Items.Add("SIPARISMASTER KOPYALANDI");
			}

			// The line-level copy of orders uses the same column layout as STOKHAR.
			if (chkSiparisDetay.Checked)
			{
				btnNorveliaGonder.Text = "SPDETAY TBL";
				string fS10 = islem.SIPARISDETAY;
				mblConn.Open();
				new SqlCeCommand(fS10, mblConn).ExecuteNonQuery();
				firmaConn.Open();
				SqlCeDataReader srR10 = new SqlCeCommand("SELECT * FROM SIPARISDETAY", firmaConn).ExecuteReader();
				btnNorveliaGonder.Text = "SPDETAY VERI";

				while (srR10.Read())
				{
					string sqlIns10 = "INSERT INTO SIPARISDETAY (SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA,STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI,ODEMETARIHI,MIKTAR,FIYAT,BIRIMFIYAT,BIRIMKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4,ISKONTOM,DEPOKODU,HEDEFDEPO,PLASIYERKODU,SIRANO,TIPI,GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,ARATOPLAM,GENELTOPLAM,ACIKLAMA,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,OZELKOD,MUHASEBEKODU,IPTAL,ACIK,AKTARILDI,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI,KAYITZAMANI,FATURALASTIMI,MAMULMU,ANASTOKKODU,URETIMKONTROL,ADSSTOKIPTAL,KDVDAHILMI,YAZDIRMASAYISI,EVRAKTIPI,ODEMETIPI,NORMALIADE,ZAMAN,SEVKMUSTERIKODU) VALUES('";
					sqlIns10 += sqlMetin(srR10["SATIRTIPI"]) + "','";
					sqlIns10 += sqlMetin(srR10["FISNO"]) + "','";
					sqlIns10 += sqlMetin(srR10["EVRAKSERI"]).Trim() + "','";
					sqlIns10 += sqlMetin(srR10["EVRAKSIRA"]) + "','";
					sqlIns10 += sqlMetin(srR10["STOKKODU"]) + "','";
					sqlIns10 += sqlMetin(srR10["MUSTERIKODU"]) + "','";
					sqlIns10 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR10["TARIH"]) + "','";
					sqlIns10 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR10["TESLIMTARIHI"]) + "','";
					sqlIns10 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR10["ODEMETARIHI"]) + "','";
					// Numbers here pass through _float.Parse and back to text with no format
					// string, so they carry no fixed four-decimal scale.
					sqlIns10 += _float.Parse(srR10["MIKTAR"].ToString()).ToString().Replace(",", ".") + "','";
					// FIYAT in the copy is filled from the source column AKTARILACAKFIYAT.
					// Likewise BIRIMFIYAT, KDVTOPLAMI, ARATOPLAM and GENELTOPLAM take the
					// AKTARILACAK columns, so the source table must have them.
					sqlIns10 += _float.Parse(srR10["AKTARILACAKFIYAT"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["AKTARILACAKBIRIMFIYAT"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += sqlMetin(srR10["BIRIMKODU"]) + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTO1"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTO2"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTO3"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTO4"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTOM"].ToString()).ToString().Replace(",", ".") + "','";
					// The comma-to-point replacement also runs on this code column.
					sqlIns10 += sqlMetin(srR10["DEPOKODU"]).Replace(",", ".") + "','";
					sqlIns10 += sqlMetin(srR10["HEDEFDEPO"]) + "','";
					sqlIns10 += sqlMetin(srR10["PLASIYERKODU"]) + "','";
					sqlIns10 += sqlMetin(srR10["SIRANO"]) + "','";
					sqlIns10 += sqlMetin(srR10["TIPI"]) + "','";
					sqlIns10 += sqlMetin(srR10["GIRISCIKISTIPI"]) + "','";
					sqlIns10 += _float.Parse(srR10["IADEFIYAT"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["KDVORANI"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["AKTARILACAKKDVTUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["AKTARILACAKARATOPLAM"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["AKTARILACAKGENELTOPLAM"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += sqlMetin(srR10["ACIKLAMA"]) + "','";
					sqlIns10 += sqlMetin(srR10["DOVIZTIPI"]) + "','";
					sqlIns10 += _float.Parse(srR10["DOVIZKURU"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["DOVIZTUTARI"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += sqlMetin(srR10["OZELKOD"]) + "','";
					sqlIns10 += sqlMetin(srR10["MUHASEBEKODU"]) + "','";
					sqlIns10 += sqlMetin(srR10["IPTAL"]) + "','";
					sqlIns10 += sqlMetin(srR10["ACIK"]) + "','";
					sqlIns10 += sqlMetin(srR10["AKTARILDI"]) + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTO1TUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTO2TUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTO3TUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTO4TUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTOMTUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns10 += _float.Parse(srR10["ISKONTOTOPLAMI"].ToString()).ToString().Replace(",", ".") + "','";
					// KAYITZAMANI is the only time value after the three dates above that gets a
					// date format; ZAMAN further down goes through sqlMetin.
					sqlIns10 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR10["KAYITZAMANI"]) + "','";
					sqlIns10 += sqlMetin(srR10["FATURALASTIMI"]) + "','";
					sqlIns10 += sqlMetin(srR10["MAMULMU"]) + "','";
					sqlIns10 += sqlMetin(srR10["ANASTOKKODU"]) + "','";
					sqlIns10 += sqlMetin(srR10["URETIMKONTROL"]) + "','";
					sqlIns10 += sqlMetin(srR10["ADSSTOKIPTAL"]) + "','";
					sqlIns10 += sqlMetin(srR10["KDVDAHILMI"]) + "','";
					sqlIns10 += sqlMetin(srR10["YAZDIRMASAYISI"]) + "','";
					sqlIns10 += sqlMetin(srR10["EVRAKTIPI"]) + "','";
					sqlIns10 += sqlMetin(srR10["ODEMETIPI"]) + "','";
					sqlIns10 += sqlMetin(srR10["NORMALIADE"]) + "','";
					sqlIns10 += sqlMetin(srR10["ZAMAN"]) + "','";
					sqlIns10 += sqlMetin(srR10["SEVKMUSTERIKODU"]) + "')";

					new SqlCeCommand(sqlIns10, mblConn).ExecuteNonQuery();
				}
				srR10.Close();
				firmaConn.Close();
				mblConn.Close();
				lsBilgi.Items.Add("SIPARISDETAY KOPYALANDI");
			}

			// Same layout, formatting and column list as the SIPARISMASTER block, read from
			// FATURAMASTER.
			if (chkFaturaMaster.Checked)
			{
				btnNorveliaGonder.Text = "FTMASTER TBL";
				string fS7 = islem.FATURAMASTER;
				mblConn.Open();
				// Creates FATURAMASTER from clsIslemler's script before the rows are copied.
				new SqlCeCommand(fS7, mblConn).ExecuteNonQuery();
				firmaConn.Open();
				SqlCeDataReader srR7 = new SqlCeCommand("SELECT * FROM FATURAMASTER", firmaConn).ExecuteReader();
				btnNorveliaGonder.Text = "FTMASTER VERI";

				while (srR7.Read())
				{
					string sqlIns7 = "INSERT INTO FATURAMASTER (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,TIPI,FISNO,TARIH,ODEMETARIHI,MALFAZLASIKDV,MUSTERIISKONTOTOPLAMI,EVRAKISKONTOTOPLAMI,URUNISKONTOSUTOPLAMI,ARATOPLAM,KDVTUTARI,GENELTOPLAM,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTUTARI,ISKONTOSUZGENELTOPLAM,ACIKLAMA,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,AKTARILDI,IPTAL,KDV1,KDV1TOPLAM,KDV2,KDV2TOPLAM,KDV3,KDV3TOPLAM,KDV4,KDV4TOPLAM,KDV5,KDV5TOPLAM,EVRAKTIPI,PLASIYERKODU,OZELKOD,DEPOKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO1TOPLAM,ISKONTO2TOPLAM,ISKONTO3TOPLAM,SHARATOPLAM,SHKDVTUTARI,SHGENELTOPLAM,ADRESNO,NORMALIADE,SEVKMUSTERIKODU,ODEMETIPI,IRSALIYESERI,IRSALIYESIRA) VALUES ('";
					sqlIns7 += sqlMetin(srR7["EVRAKSERI"]).Trim() + "','";
					sqlIns7 += sqlMetin(srR7["EVRAKSIRA"]) + "','";
					sqlIns7 += sqlMetin(srR7["MUSTERIKODU"]) + "','";
					sqlIns7 += sqlMetin(srR7["TIPI"]) + "','";
					sqlIns7 += sqlMetin(srR7["FISNO"]) + "','";
					sqlIns7 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR7["TARIH"]) + "','";
					sqlIns7 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR7["ODEMETARIHI"]) + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["MALFAZLASIKDV"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["MUSTERIISKONTOTOPLAMI"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["EVRAKISKONTOTOPLAMI"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["URUNISKONTOSUTOPLAMI"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["ARATOPLAM"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["KDVTUTARI"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["GENELTOPLAM"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["ISKONTOSUZARATOPLAM"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["ISKONTOSUZKDVTUTARI"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["ISKONTOSUZGENELTOPLAM"]).Replace(",", ".") + "','";
					sqlIns7 += sqlMetin(srR7["ACIKLAMA"]) + "','";
					sqlIns7 += sqlMetin(srR7["DOVIZTIPI"]) + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["DOVIZKURU"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["DOVIZTUTARI"]).Replace(",", ".") + "','";
					sqlIns7 += sqlMetin(srR7["AKTARILDI"]) + "','";
					sqlIns7 += sqlMetin(srR7["IPTAL"]) + "','";
					sqlIns7 += _float.ParseStr(srR7["KDV1"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["KDV1TOPLAM"]).Replace(",", ".") + "','";
					sqlIns7 += _float.ParseStr(srR7["KDV2"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["KDV2TOPLAM"]).Replace(",", ".") + "','";
					sqlIns7 += _float.ParseStr(srR7["KDV3"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["KDV3TOPLAM"]).Replace(",", ".") + "','";
					sqlIns7 += _float.ParseStr(srR7["KDV4"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["KDV4TOPLAM"]).Replace(",", ".") + "','";
					sqlIns7 += _float.ParseStr(srR7["KDV5"]).Replace(",", ".") + "','";
					sqlIns7 += _String.Format("{0:0.0000}", srR7["KDV5TOPLAM"]).Replace(",", ".") + "','";
					sqlIns7 += sqlMetin(srR7["EVRAKTIPI"]) + "','";
					sqlIns7 += sqlMetin(srR7["PLASIYERKODU"]) + "','";
					sqlIns7 += sqlMetin(srR7["OZELKOD"]) + "','";
					sqlIns7 += sqlMetin(srR7["DEPOKODU"]) + "','";
					sqlIns7 += sqlMetin(srR7["ISKONTO1"]) + "','";
					sqlIns7 += sqlMetin(srR7["ISKONTO2"]) + "','";
					sqlIns7 += sqlMetin(srR7["ISKONTO3"]) + "','";
					sqlIns7 += sqlMetin(srR7["ISKONTO1TOPLAM"]) + "','";
					sqlIns7 += sqlMetin(srR7["ISKONTO2TOPLAM"]) + "','";
					sqlIns7 += sqlMetin(srR7["ISKONTO3TOPLAM"]) + "','";
					sqlIns7 += sqlMetin(srR7["SHARATOPLAM"]) + "','";
					sqlIns7 += sqlMetin(srR7["SHKDVTUTARI"]) + "','";
					sqlIns7 += sqlMetin(srR7["SHGENELTOPLAM"]) + "','";
					sqlIns7 += sqlMetin(srR7["ADRESNO"]) + "','";
					sqlIns7 += sqlMetin(srR7["NORMALIADE"]) + "','";
					sqlIns7 += sqlMetin(srR7["SEVKMUSTERIKODU"]) + "','";
					sqlIns7 += sqlMetin(srR7["ODEMETIPI"]) + "','";
					sqlIns7 += sqlMetin(srR7["IRSALIYESERI"]) + "','";
					sqlIns7 += sqlMetin(srR7["IRSALIYESIRA"]) + "')";
					new SqlCeCommand(sqlIns7, mblConn).ExecuteNonQuery();
				}
				srR7.Close();
				firmaConn.Close();
				mblConn.Close();
				lsBilgi.Items.Add("FATURAMASTER KOPYALANDI");
			}

			// Copies account movements, but only some of them; see the filter below.
			if (chkCariHar.Checked)
			{
				btnNorveliaGonder.Text = "CARIHAR TBL";
				string fS3 = islem.CARIHAREKETLER;
				mblConn.Open();
				new SqlCeCommand(fS3, mblConn).ExecuteNonQuery();
				firmaConn.Open();
				// Only rows with GELENMI equal to 'H' are copied; all others stay out of
				// Yedek.sdf.
				SqlCeDataReader srR3 = new SqlCeCommand("SELECT * FROM CARIHAREKETLER WHERE GELENMI='H'", firmaConn).ExecuteReader();
				btnNorveliaGonder.Text = "CARIHAR VERI";

				while (srR3.Read())
				{
					string sqlIns3 = "INSERT INTO CARIHAREKETLER (MUSTERIKODU,TARIH,VADETARIHI,FISNO,EVRAKSERI,EVRAKSIRANO,ACIKLAMA,ACIKLAMA2,BORC,ALACAK,BAKIYE,HAREKETTURU,MIKTAR,PLASIYERKODU,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,KASAKODU,KAYITZAMANI,GUNCELLEMEZAMANI,PORTFOYNO,IPTAL,AKTARILDI,KARSIMUSTERIKODU,OZELKOD,KARSIREF,KESIDEEDEN,BANKA,SUBE,CEKNO,VADE,KEFIL,KREDIKARTNO,EVRAKTIPI)VALUES('";
					sqlIns3 += sqlMetin(srR3["MUSTERIKODU"]) + "','";
					sqlIns3 += _String.Format("{0:yyyy-MM-dd HH:mm:ss}", srR3["TARIH"]) + "','";
					// VADETARIHI and VADE are written as dates only (yyyy-MM-dd), unlike the full
					// timestamps of TARIH and KAYITZAMANI.
					sqlIns3 += _String.Format("{0:yyyy-MM-dd}", srR3["VADETARIHI"]) + "','";
					sqlIns3 += sqlMetin(srR3["FISNO"]) + "','";
					sqlIns3 += sqlMetin(srR3["EVRAKSERI"]).Trim() + "','";
					sqlIns3 += sqlMetin(srR3["EVRAKSIRANO"]) + "','";
					sqlIns3 += sqlMetin(srR3["ACIKLAMA"]) + "','";
					sqlIns3 += sqlMetin(srR3["ACIKLAMA2"]) + "','";
					// BORC, ALACAK and BAKIYE use the four-decimal format with comma-to-point
					// replacement, for example 100 becomes 100.0000.
					sqlIns3 += string.Format("{0:0.0000}", srR3["BORC"]).Replace(",", ".") + "','";
					sqlIns3 += string.Format("{0:0.0000}", srR3["ALACAK"]).Replace(",", ".") + "','";
					sqlIns3 += string.Format("{0:0.0000}", srR3["BAKIYE"]).Replace(",", ".") + "','";
					sqlIns3 += sqlMetin(srR3["HAREKETTURU"]) + "','";
					// MIKTAR keeps two decimals here, so 3 becomes 3.00.
					sqlIns3 += string.Format("{0:0.00}", srR3["MIKTAR"]).Replace(",", ".") + "','";
					sqlIns3 += sqlMetin(srR3["PLASIYERKODU"]) + "','";
					sqlIns3 += sqlMetin(srR3["DOVIZTIPI"]) + "','";
					sqlIns3 += string.Format("{0:0.0000}", srR3["DOVIZKURU"]).Replace(",", ".") + "','";
					sqlIns3 += string.Format("{0:0.0000}", srR3["DOVIZTUTARI"]).Replace(",", ".") + "','";
					sqlIns3 += sqlMetin(srR3["KASAKODU"]) + "','";
					sqlIns3 += String.Format("{0:yyyy-MM-dd HH:mm:ss}", srR3["KAYITZAMANI"]) + "','";
					sqlIns3 += String.Format("{0:yyyy-MM-dd HH:mm:ss}", srR3["GUNCELLEMEZAMANI"]) + "','";
					sqlIns3 += sqlMetin(srR3["PORTFOYNO"]) + "','";
					sqlIns3 += sqlMetin(srR3["IPTAL"]) + "','";
					sqlIns3 += sqlMetin(srR3["AKTARILDI"]) + "','";
					sqlIns3 += sqlMetin(srR3["KARSIMUSTERIKODU"]) + "','";
					sqlIns3 += sqlMetin(srR3["OZELKOD"]) + "','";
					sqlIns3 += sqlMetin(srR3["KARSIREF"]) + "','";
					sqlIns3 += sqlMetin(srR3["KESIDEEDEN"]) + "','";
					sqlIns3 += sqlMetin(srR3["BANKA"]) + "','";
					sqlIns3 += sqlMetin(srR3["SUBE"]) + "','";
					sqlIns3 += sqlMetin(srR3["CEKNO"]) + "','";
					sqlIns3 += String.Format("{0:yyyy-MM-dd}", srR3["VADE"]) + "','";
					sqlIns3 += sqlMetin(srR3["KEFIL"]) + "','";
					sqlIns3 += sqlMetin(srR3["KREDIKARTNO"]) + "','";
					sqlIns3 += sqlMetin(srR3["EVRAKTIPI"]) + "')";

					new SqlCeCommand(sqlIns3, mblConn).ExecuteNonQuery();
				}
				srR3.Close();
				firmaConn.Close();
				mblConn.Close();
				lsBilgi.Items.Add("CARIHAREKETLER KOPYALANDI");
			}

			// Same layout and formatting as the FATURAMASTER and SIPARISMASTER blocks, read from
			// IRSALIYEMASTER.
			if (chkIrsaliyeMaster.Checked)
			{
				btnNorveliaGonder.Text = "IRSMASTER TBL";
				string fS11 = islem.IRSALIYEMASTER;
				mblConn.Open();
				new SqlCeCommand(fS11, mblConn).ExecuteNonQuery();
				firmaConn.Open();
				SqlCeDataReader srR11 = new SqlCeCommand("SELECT * FROM IRSALIYEMASTER", firmaConn).ExecuteReader();
				btnNorveliaGonder.Text = "IRSMASTER VERI";

				while (srR11.Read())
				{
					string sqlIns11 = "INSERT INTO IRSALIYEMASTER (EVRAKSERI,EVRAKSIRA,MUSTERIKODU,TIPI,FISNO,TARIH,ODEMETARIHI,MALFAZLASIKDV,MUSTERIISKONTOTOPLAMI,EVRAKISKONTOTOPLAMI,URUNISKONTOSUTOPLAMI,ARATOPLAM,KDVTUTARI,GENELTOPLAM,ISKONTOSUZARATOPLAM,ISKONTOSUZKDVTUTARI,ISKONTOSUZGENELTOPLAM,ACIKLAMA,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,AKTARILDI,IPTAL,KDV1,KDV1TOPLAM,KDV2,KDV2TOPLAM,KDV3,KDV3TOPLAM,KDV4,KDV4TOPLAM,KDV5,KDV5TOPLAM,EVRAKTIPI,PLASIYERKODU,OZELKOD,DEPOKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO1TOPLAM,ISKONTO2TOPLAM,ISKONTO3TOPLAM,SHARATOPLAM,SHKDVTUTARI,SHGENELTOPLAM,ADRESNO,NORMALIADE,SEVKMUSTERIKODU,ODEMETIPI,IRSALIYESERI,IRSALIYESIRA) VALUES ('";
					sqlIns11 += sqlMetin(srR11["EVRAKSERI"]).Trim() + "','";
					sqlIns11 += sqlMetin(srR11["EVRAKSIRA"]) + "','";
					sqlIns11 += sqlMetin(srR11["MUSTERIKODU"]) + "','";
					sqlIns11 += sqlMetin(srR11["TIPI"]) + "','";
					sqlIns11 += sqlMetin(srR11["FISNO"]) + "','";
					sqlIns11 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR11["TARIH"]) + "','";
					sqlIns11 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR11["ODEMETARIHI"]) + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["MALFAZLASIKDV"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["MUSTERIISKONTOTOPLAMI"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["EVRAKISKONTOTOPLAMI"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["URUNISKONTOSUTOPLAMI"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["ARATOPLAM"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["KDVTUTARI"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["GENELTOPLAM"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["ISKONTOSUZARATOPLAM"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["ISKONTOSUZKDVTUTARI"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["ISKONTOSUZGENELTOPLAM"]).Replace(",", ".") + "','";
					sqlIns11 += sqlMetin(srR11["ACIKLAMA"]) + "','";
					sqlIns11 += sqlMetin(srR11["DOVIZTIPI"]) + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["DOVIZKURU"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["DOVIZTUTARI"]).Replace(",", ".") + "','";
					sqlIns11 += sqlMetin(srR11["AKTARILDI"]) + "','";
					sqlIns11 += sqlMetin(srR11["IPTAL"]) + "','";
					sqlIns11 += _float.ParseStr(srR11["KDV1"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["KDV1TOPLAM"]).Replace(",", ".") + "','";
					sqlIns11 += _float.ParseStr(srR11["KDV2"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["KDV2TOPLAM"]).Replace(",", ".") + "','";
					sqlIns11 += _float.ParseStr(srR11["KDV3"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["KDV3TOPLAM"]).Replace(",", ".") + "','";
					sqlIns11 += _float.ParseStr(srR11["KDV4"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["KDV4TOPLAM"]).Replace(",", ".") + "','";
					sqlIns11 += _float.ParseStr(srR11["KDV5"]).Replace(",", ".") + "','";
					sqlIns11 += _String.Format("{0:0.0000}", srR11["KDV5TOPLAM"]).Replace(",", ".") + "','";
					sqlIns11 += sqlMetin(srR11["EVRAKTIPI"]) + "','";
					sqlIns11 += sqlMetin(srR11["PLASIYERKODU"]) + "','";
					sqlIns11 += sqlMetin(srR11["OZELKOD"]) + "','";
					sqlIns11 += sqlMetin(srR11["DEPOKODU"]) + "','";
					sqlIns11 += sqlMetin(srR11["ISKONTO1"]) + "','";
					sqlIns11 += sqlMetin(srR11["ISKONTO2"]) + "','";
					sqlIns11 += sqlMetin(srR11["ISKONTO3"]) + "','";
					sqlIns11 += sqlMetin(srR11["ISKONTO1TOPLAM"]) + "','";
					sqlIns11 += sqlMetin(srR11["ISKONTO2TOPLAM"]) + "','";
					sqlIns11 += sqlMetin(srR11["ISKONTO3TOPLAM"]) + "','";
					sqlIns11 += sqlMetin(srR11["SHARATOPLAM"]) + "','";
					sqlIns11 += sqlMetin(srR11["SHKDVTUTARI"]) + "','";
					sqlIns11 += sqlMetin(srR11["SHGENELTOPLAM"]) + "','";
					sqlIns11 += sqlMetin(srR11["ADRESNO"]) + "','";
					sqlIns11 += sqlMetin(srR11["NORMALIADE"]) + "','";
					sqlIns11 += sqlMetin(srR11["SEVKMUSTERIKODU"]) + "','";
					sqlIns11 += sqlMetin(srR11["ODEMETIPI"]) + "','";
					sqlIns11 += sqlMetin(srR11["IRSALIYESERI"]) + "','";
					sqlIns11 += sqlMetin(srR11["IRSALIYESIRA"]) + "')";
					new SqlCeCommand(sqlIns11, mblConn).ExecuteNonQuery();
				}
				srR11.Close();
				firmaConn.Close();
				mblConn.Close();
				lsBilgi.Items.Add("IRSALIYEMASTER KOPYALANDI");
			}

			// Runs last and copies every STOKHAR row, mapping the AKTARILACAK source columns onto
			// the price and total columns as in SIPARISDETAY.
			if (chkStokhar.Checked)
			{
				btnNorveliaGonder.Text = "STOKHAR TBL";
				string fS5 = islem.STOKHAR;
				mblConn.Open();
				new SqlCeCommand(fS5, mblConn).ExecuteNonQuery();
				firmaConn.Open();
				SqlCeDataReader srR5 = new SqlCeCommand("SELECT * FROM STOKHAR", firmaConn).ExecuteReader();
				btnNorveliaGonder.Text = "STOKHAR VERI";

				while (srR5.Read())
				{
					string sqlIns5 = "INSERT INTO STOKHAR (SATIRTIPI,FISNO,EVRAKSERI,EVRAKSIRA,STOKKODU,MUSTERIKODU,TARIH,TESLIMTARIHI,ODEMETARIHI,MIKTAR,FIYAT,BIRIMFIYAT,BIRIMKODU,ISKONTO1,ISKONTO2,ISKONTO3,ISKONTO4,ISKONTOM,DEPOKODU,HEDEFDEPO,PLASIYERKODU,SIRANO,TIPI,GIRISCIKISTIPI,IADEFIYAT,KDVORANI,KDVTOPLAMI,ARATOPLAM,GENELTOPLAM,ACIKLAMA,DOVIZTIPI,DOVIZKURU,DOVIZTUTARI,OZELKOD,MUHASEBEKODU,IPTAL,ACIK,AKTARILDI,ISKONTO1TUTAR,ISKONTO2TUTAR,ISKONTO3TUTAR,ISKONTO4TUTAR,ISKONTOMTUTAR,ISKONTOTOPLAMI,KAYITZAMANI,FATURALASTIMI,MAMULMU,ANASTOKKODU,URETIMKONTROL,ADSSTOKIPTAL,KDVDAHILMI,YAZDIRMASAYISI,EVRAKTIPI,ODEMETIPI,NORMALIADE,ZAMAN,SEVKMUSTERIKODU) VALUES('";
					sqlIns5 += sqlMetin(srR5["SATIRTIPI"]) + "','";
					sqlIns5 += sqlMetin(srR5["FISNO"]) + "','";
					sqlIns5 += sqlMetin(srR5["EVRAKSERI"]).Trim() + "','";
					sqlIns5 += sqlMetin(srR5["EVRAKSIRA"]) + "','";
					sqlIns5 += sqlMetin(srR5["STOKKODU"]) + "','";
					sqlIns5 += sqlMetin(srR5["MUSTERIKODU"]) + "','";
					sqlIns5 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR5["TARIH"]) + "','";
					sqlIns5 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR5["TESLIMTARIHI"]) + "','";
					sqlIns5 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR5["ODEMETARIHI"]) + "','";
					sqlIns5 += _float.Parse(srR5["MIKTAR"].ToString()).ToString().Replace(",", ".") + "','";
					// FIYAT again comes from AKTARILACAKFIYAT; the columns must exist in the
					// company STOKHAR.
					sqlIns5 += _float.Parse(srR5["AKTARILACAKFIYAT"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["AKTARILACAKBIRIMFIYAT"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += sqlMetin(srR5["BIRIMKODU"]) + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTO1"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTO2"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTO3"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTO4"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTOM"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += sqlMetin(srR5["DEPOKODU"]).Replace(",", ".") + "','";
					sqlIns5 += sqlMetin(srR5["HEDEFDEPO"]) + "','";
					sqlIns5 += sqlMetin(srR5["PLASIYERKODU"]) + "','";
					sqlIns5 += sqlMetin(srR5["SIRANO"]) + "','";
					sqlIns5 += sqlMetin(srR5["TIPI"]) + "','";
					sqlIns5 += sqlMetin(srR5["GIRISCIKISTIPI"]) + "','";
					sqlIns5 += _float.Parse(srR5["IADEFIYAT"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["KDVORANI"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["AKTARILACAKKDVTUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["AKTARILACAKARATOPLAM"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["AKTARILACAKGENELTOPLAM"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += sqlMetin(srR5["ACIKLAMA"]) + "','";
					sqlIns5 += sqlMetin(srR5["DOVIZTIPI"]) + "','";
					sqlIns5 += _float.Parse(srR5["DOVIZKURU"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["DOVIZTUTARI"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += sqlMetin(srR5["OZELKOD"]) + "','";
					sqlIns5 += sqlMetin(srR5["MUHASEBEKODU"]) + "','";
					sqlIns5 += sqlMetin(srR5["IPTAL"]) + "','";
					sqlIns5 += sqlMetin(srR5["ACIK"]) + "','";
					sqlIns5 += sqlMetin(srR5["AKTARILDI"]) + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTO1TUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTO2TUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTO3TUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTO4TUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTOMTUTAR"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += _float.Parse(srR5["ISKONTOTOPLAMI"].ToString()).ToString().Replace(",", ".") + "','";
					sqlIns5 += string.Format("{0:yyyy-MM-dd HH:mm:ss}", srR5["KAYITZAMANI"]) + "','";
					sqlIns5 += sqlMetin(srR5["FATURALASTIMI"]) + "','";
					sqlIns5 += sqlMetin(srR5["MAMULMU"]) + "','";
					sqlIns5 += sqlMetin(srR5["ANASTOKKODU"]) + "','";
					sqlIns5 += sqlMetin(srR5["URETIMKONTROL"]) + "','";
					sqlIns5 += sqlMetin(srR5["ADSSTOKIPTAL"]) + "','";
					sqlIns5 += sqlMetin(srR5["KDVDAHILMI"]) + "','";
					sqlIns5 += sqlMetin(srR5["YAZDIRMASAYISI"]) + "','";
					sqlIns5 += sqlMetin(srR5["EVRAKTIPI"]) + "','";
					sqlIns5 += sqlMetin(srR5["ODEMETIPI"]) + "','";
					sqlIns5 += sqlMetin(srR5["NORMALIADE"]) + "','";
					sqlIns5 += sqlMetin(srR5["ZAMAN"]) + "','";
					sqlIns5 += sqlMetin(srR5["SEVKMUSTERIKODU"]) + "')";

					new SqlCeCommand(sqlIns5, mblConn).ExecuteNonQuery();
				}
				srR5.Close();
				firmaConn.Close();
				mblConn.Close();
				lsBilgi.Items.Add("STOKHAR KOPYALANDI");
			}

			// Shown even when no supported box was checked; Yedek.sdf is then an empty database.
			MessageBox.Show("Yedek veritabanı oluşturuldu!", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			// Button and cursor are restored only after every block has finished.
			btnNorveliaGonder.Enabled = true;
			btnNorveliaGonder.Text = "MBT ye Gönder";
			Cursor.Current = Cursors.Default;
		}

		/// <summary>
		/// Builds a frmGiris only to call its iniOku, then drops the reference; the form is never
		/// shown.
		/// </summary>
		private void btnIniYukle_Click(object sender, EventArgs e)
		{
			frmGiris frg = new frmGiris();
			frg.iniOku();
			frg = null;
		}
	}
}
