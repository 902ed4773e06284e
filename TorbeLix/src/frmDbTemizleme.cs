/*
 * Wipes data from the device's local SQL Server Compact database. The manager password box shows
 * the panel of delete buttons only while its text matches the stored password. Each button asks
 * for confirmation, disables itself while it runs, deletes through clsIslemler and lists the
 * result in lsBilgi. The checkbox sets the static aktarildi filter, which most deletes append so
 * that only rows with AKTARILDI=1 are removed. One button drops tables chosen by name and shrinks
 * the database file, and another removes the Evraklar folder.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using TorbeLix;
using System.Data.SqlServerCe;
using System.IO;

namespace TorbeLix
{
	public class frmDbTemizleme : System.Windows.Forms.Form
	{
		/// <summary>
		/// Appended to the WHERE clause of every filtered delete, so it must be empty or start with
		/// a space and "AND". It starts out matching the checkbox, which is checked by default.
		/// It is static, and each new instance of this form sets it again to match the checkbox.
		/// </summary>
		public static string aktarildi = " AND AKTARILDI=1";
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkAktarmaDurumu;
		private System.Windows.Forms.Panel panel5;
		private System.Windows.Forms.Button btnDepoIslemleri;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button btnHatirlaSifirla;
		private System.Windows.Forms.Button btnAracKmSifirla;
		private System.Windows.Forms.Button btnZiyaretSifirla;
		private System.Windows.Forms.Button btnSiparisSifirla;
		private System.Windows.Forms.Button btnTahsilatSifirla;
		private System.Windows.Forms.Button btnFaturaSifirla;
		private System.Windows.Forms.ListBox lsBilgi;
		private System.Windows.Forms.Button btnDAT;
		private System.Windows.Forms.TextBox txtSifre;
		private System.Windows.Forms.Button btnKapat;
		private System.Windows.Forms.Button btnTextDosyalariSil;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Yes clears every invoice, irsaliye and return record; No clears only EVRAKTIPI='FATURA'
		/// rows; Cancel deletes nothing. In CARIHAREKETLER, rows with GELENMI='E' are never
		/// matched, so those movements survive either choice.
		/// </summary>
		void btnFaturaSifirla_Click(object sender, System.EventArgs e)
		{
			btnFaturaSifirla.Enabled = false;
			DialogResult dr;
			dr=MessageBox.Show("Tüm faturalar silinecektir. Yalnızca satış faturaları silmek için hayır tuşuna basınız.","Soru",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			if(dr==DialogResult.Yes)
			{
				// "WHERE 1=1" gives the filter a condition to join with AND. With the filter
				// empty, the statement deletes every row in the table.
				clsIslemler.sqlCalistir("DELETE FROM FATURAMASTER WHERE 1=1"+aktarildi,false);
				clsIslemler.sqlCalistir("DELETE FROM STOKHAR WHERE 1=1"+aktarildi,false);
				clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE (EVRAKTIPI='FATURA' OR EVRAKTIPI='IRSALIYE' OR EVRAKTIPI='IADE') AND GELENMI<>'E'"+aktarildi,false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("TUM FATURALAR SILINDI");
				lsBilgi.Items.Add("ARAC STOGUNU GUNCELLEYINIZ");
			}
			else if(dr==DialogResult.No)
			{
				clsIslemler.sqlCalistir("DELETE FROM FATURAMASTER WHERE EVRAKTIPI='FATURA'"+aktarildi,false);
				clsIslemler.sqlCalistir("DELETE FROM STOKHAR WHERE EVRAKTIPI='FATURA'"+aktarildi,false);
				clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKTIPI='FATURA' AND GELENMI<>'E'"+aktarildi,false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("KESILEN FATURALAR SILINDI");
				lsBilgi.Items.Add("ARAC STOGUNU GUNCELLEYINIZ");
			}
			btnFaturaSifirla.Enabled = true;
		}

		void btnSiparisSifirla_Click(object sender, System.EventArgs e)
		{
			btnSiparisSifirla.Enabled = false;
			DialogResult dr;
			dr=MessageBox.Show("Tüm siparişler silinecektir. Onaylıyormusunuz ?","Soru",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			if(dr==DialogResult.Yes)
			{
				// Only rows with EVRAKTIPI='SIPARIS' are removed, in both the master and the
				// detail table.
				clsIslemler.sqlCalistir("DELETE FROM SIPARISMASTER WHERE EVRAKTIPI='SIPARIS'"+aktarildi,false);
				clsIslemler.sqlCalistir("DELETE FROM SIPARISDETAY WHERE EVRAKTIPI='SIPARIS'"+aktarildi,false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("ALINAN SIPARISLER SILINDI");
			}
			btnSiparisSifirla.Enabled = true;
		}

		void btnTahsilatSifirla_Click(object sender, System.EventArgs e)
		{
			btnTahsilatSifirla.Enabled = false;
			DialogResult dr;
			dr=MessageBox.Show("Tüm tahsilatlar silinecektir. Onaylıyormusunuz ?","Soru",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			if(dr==DialogResult.Yes)
			{
				// Only TAHSILAT rows are deleted from CARIHAREKETLER. Other document types in that
				// table are left in place.
				clsIslemler.sqlCalistir("DELETE FROM CARIHAREKETLER WHERE EVRAKTIPI='TAHSILAT' AND GELENMI<>'E'"+aktarildi,false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("YAPILAN TAHSILATLAR SILINDI");
			}
			btnTahsilatSifirla.Enabled = true;
		}

		void btnZiyaretSifirla_Click(object sender, System.EventArgs e)
		{
			btnZiyaretSifirla.Enabled = false;
			DialogResult dr;
			dr=MessageBox.Show("Tüm ziyaret kayıtları silinecektir. Onaylıyormusunuz ?","Soru",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			if(dr==DialogResult.Yes)
			{
				clsIslemler.sqlCalistir("DELETE FROM ZIYARET WHERE 1=1"+aktarildi,false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("TUM ZIYARET KAYITLARI SILINDI");
			}
			btnZiyaretSifirla.Enabled = true;
		}

		void btnAracKmSifirla_Click(object sender, System.EventArgs e)
		{
			btnAracKmSifirla.Enabled = false;
			DialogResult dr;
			dr=MessageBox.Show("Açılış kilometresi sıfırlanacaktır. Onaylıyormusunuz ?","Soru",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			if(dr==DialogResult.Yes)
			{
				// The transfer filter is not appended here, so every kilometre row is removed
				// whatever the checkbox says.
				clsIslemler.sqlCalistir("DELETE FROM ARACKM",false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("ARAC KM SIFIRLANDI");
			}
			btnAracKmSifirla.Enabled = true;
		}

		void btnHatirlaSifirla_Click(object sender, System.EventArgs e)
		{
			btnHatirlaSifirla.Enabled = false;
			DialogResult dr;
			dr=MessageBox.Show("Beni hatırla bilgileri sıfırlanacaktır. Onaylıyormusunuz ?","Soru",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			if(dr==DialogResult.Yes)
			{
				// Runs through sqlCalistirNorvelia rather than sqlCalistir, and ignores the
				// transfer filter.
				clsIslemler.sqlCalistirNorvelia("DELETE FROM KULLANICIHATIRLA",false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("BENI HATIRLA BILGILERI TEMIZLENDI");
			}
			btnHatirlaSifirla.Enabled = true;
		}

		void checkBox1_CheckStateChanged(object sender, System.EventArgs e)
		{
			// Checked gives "DELETE FROM ZIYARET WHERE 1=1 AND AKTARILDI=1". Unchecked gives
			// "DELETE FROM ZIYARET WHERE 1=1", which deletes every row.
			if(chkAktarmaDurumu.Checked)
				aktarildi = " AND AKTARILDI=1";
			else
				aktarildi = "";
		}

		private void btnDepoIslemleri_Click(object sender, System.EventArgs e)
		{
			btnDepoIslemleri.Enabled = false;
			DialogResult dr;
			dr=MessageBox.Show("Depo İşlemleri Silinecektir. Onaylıyormusunuz ?","Soru",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button2);
			if(dr==DialogResult.Yes)
			{
				lsBilgi.Items.Clear();
				// Lists every table whose name contains MASTER or DETAY. These names are read back
				// below and used directly in the DELETE and DROP statements.
				string sqlSil="SELECT TABLE_NAME FROM INFORMATION_SCHEMA.TABLES WHERE TABLE_NAME LIKE '%MASTER%' OR TABLE_NAME LIKE '%DETAY%'";							
				SqlCeConnection ceConnSil = new SqlCeConnection(frmGiris.ceConnStringSirket);
				try
				{
					ceConnSil.Open();
					SqlCeCommand ceCommandSil = new SqlCeCommand(sqlSil,ceConnSil);
					SqlCeDataReader ceDataAlSil;
					string tabloAdi;
					ceDataAlSil=ceCommandSil.ExecuteReader();
					while(ceDataAlSil.Read())
					{
						tabloAdi = ceDataAlSil["TABLE_NAME"].ToString();
						// The six named tables are kept; the invoice, order and DAT buttons clear
						// them row by row instead. Every other matching table is dropped.
						if(tabloAdi != "IRSALIYEMASTER" &&
							tabloAdi != "FATURAMASTER" &&
							tabloAdi != "SIPARISMASTER" &&
							tabloAdi != "SIPARISDETAY" &&
							tabloAdi != "DATMASTER" &&
							tabloAdi != "DATDETAY"
							)
						{
							// Runs through clsIslemler while this reader is still open on its own
							// connection. These statements take no transfer filter, so all rows go
							// before the drop.
							clsIslemler.sqlCalistir("DELETE FROM "+tabloAdi,false);
							clsIslemler.sqlCalistir("DROP TABLE "+tabloAdi,false);
							lsBilgi.Items.Add(tabloAdi + " Silindi");
						}
					}
					// The reader and connection are closed first, then SqlCeEngine.Shrink reclaims
					// space in the database file. Shrink is reached only if no SqlCeException was
					// raised earlier.
					ceDataAlSil.Close();
					ceConnSil.Close();
					SqlCeEngine ceEng = new SqlCeEngine(frmGiris.ceConnStringSirket);
					ceEng.Shrink();
					ceEng.Dispose();
					lsBilgi.Items.Add("DB Shrink edildi");
				}
				catch (SqlCeException ceErr)
				{
					// The exception message goes into the list with " Silindi" appended. Any
					// tables dropped before the exception stay dropped, and the shrink does not
					// run.
					lsBilgi.Items.Add(ceErr.Message.ToString() + " Silindi");
					ceConnSil.Close();
				}
			}
			btnDepoIslemleri.Enabled = true;
		}
		
		private void btnDAT_Click(object sender, System.EventArgs e)
		{
			btnDAT.Enabled = false;
			DialogResult dr;
			dr = MessageBox.Show("Tüm DAT kayıtları silinecektir. Onaylıyormusunuz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
			if(dr == DialogResult.Yes)
			{
				// Applies the same transfer filter to both DAT tables, master first and then
				// detail.
				clsIslemler.sqlCalistir("DELETE FROM DATMASTER WHERE 1=1" + aktarildi, false);
				clsIslemler.sqlCalistir("DELETE FROM DATDETAY WHERE 1=1" + aktarildi, false);
				lsBilgi.Items.Clear();
				lsBilgi.Items.Add("TUM DAT KAYITLARI SILINDI");
			}
			btnDAT.Enabled = true;
		}
		public frmDbTemizleme()
		{
			InitializeComponent();
			// Calls the handler directly so that the static filter matches the checkbox. A
			// previous instance may have left the filter empty.
			checkBox1_CheckStateChanged(this, System.EventArgs.Empty);
		}

		private void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnKapat = new System.Windows.Forms.Button();
			this.txtSifre = new System.Windows.Forms.TextBox();
			this.panel5 = new System.Windows.Forms.Panel();
			this.btnDAT = new System.Windows.Forms.Button();
			this.btnDepoIslemleri = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.btnHatirlaSifirla = new System.Windows.Forms.Button();
			this.btnAracKmSifirla = new System.Windows.Forms.Button();
			this.btnZiyaretSifirla = new System.Windows.Forms.Button();
			this.btnSiparisSifirla = new System.Windows.Forms.Button();
			this.btnTahsilatSifirla = new System.Windows.Forms.Button();
			this.btnFaturaSifirla = new System.Windows.Forms.Button();
			this.lsBilgi = new System.Windows.Forms.ListBox();
			this.chkAktarmaDurumu = new System.Windows.Forms.CheckBox();
			this.label1 = new System.Windows.Forms.Label();
			this.btnTextDosyalariSil = new System.Windows.Forms.Button();
			this.panel1.SuspendLayout();
			this.panel5.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(128)));
			this.panel1.Controls.Add(this.btnKapat);
			this.panel1.Controls.Add(this.txtSifre);
			this.panel1.Controls.Add(this.panel5);
			this.panel1.Controls.Add(this.lsBilgi);
			this.panel1.Controls.Add(this.chkAktarmaDurumu);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Location = new System.Drawing.Point(4, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(235, 289);
			// 
			// btnKapat
			// 
			this.btnKapat.Location = new System.Drawing.Point(179, 32);
			this.btnKapat.Name = "btnKapat";
			this.btnKapat.Size = new System.Drawing.Size(47, 20);
			this.btnKapat.TabIndex = 26;
			this.btnKapat.Text = "Kapat";
			this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
			// 
			// txtSifre
			// 
			this.txtSifre.Location = new System.Drawing.Point(9, 31);
			this.txtSifre.Name = "txtSifre";
			this.txtSifre.PasswordChar = '*';
			this.txtSifre.Size = new System.Drawing.Size(164, 23);
			this.txtSifre.TabIndex = 25;
			this.txtSifre.TextChanged += new System.EventHandler(this.txtSifre_TextChanged);
			// 
			// panel5
			// 
			this.panel5.BackColor = System.Drawing.Color.Orange;
			this.panel5.Controls.Add(this.btnTextDosyalariSil);
			this.panel5.Controls.Add(this.btnDAT);
			this.panel5.Controls.Add(this.btnDepoIslemleri);
			this.panel5.Controls.Add(this.label6);
			this.panel5.Controls.Add(this.btnHatirlaSifirla);
			this.panel5.Controls.Add(this.btnAracKmSifirla);
			this.panel5.Controls.Add(this.btnZiyaretSifirla);
			this.panel5.Controls.Add(this.btnSiparisSifirla);
			this.panel5.Controls.Add(this.btnTahsilatSifirla);
			this.panel5.Controls.Add(this.btnFaturaSifirla);
			this.panel5.Location = new System.Drawing.Point(9, 53);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(217, 145);
			this.panel5.Visible = false;
			// 
			// btnDAT
			// 
			this.btnDAT.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnDAT.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnDAT.ForeColor = System.Drawing.Color.Black;
			this.btnDAT.Location = new System.Drawing.Point(109, 100);
			this.btnDAT.Name = "btnDAT";
			this.btnDAT.Size = new System.Drawing.Size(103, 22);
			this.btnDAT.TabIndex = 26;
			this.btnDAT.Text = "DAT İşlemleri";
			this.btnDAT.Click += new System.EventHandler(this.btnDAT_Click);
			// 
			// btnDepoIslemleri
			// 
			this.btnDepoIslemleri.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnDepoIslemleri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnDepoIslemleri.ForeColor = System.Drawing.Color.Black;
			this.btnDepoIslemleri.Location = new System.Drawing.Point(3, 100);
			this.btnDepoIslemleri.Name = "btnDepoIslemleri";
			this.btnDepoIslemleri.Size = new System.Drawing.Size(103, 22);
			this.btnDepoIslemleri.TabIndex = 24;
			this.btnDepoIslemleri.Text = "Depo İşlemleri";
			this.btnDepoIslemleri.Click += new System.EventHandler(this.btnDepoIslemleri_Click);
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
			// lsBilgi
			// 
			this.lsBilgi.Location = new System.Drawing.Point(9, 202);
			this.lsBilgi.Name = "lsBilgi";
			this.lsBilgi.Size = new System.Drawing.Size(217, 82);
			this.lsBilgi.TabIndex = 23;
			// 
			// chkAktarmaDurumu
			// 
			this.chkAktarmaDurumu.Checked = true;
			this.chkAktarmaDurumu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAktarmaDurumu.ForeColor = System.Drawing.Color.White;
			this.chkAktarmaDurumu.Location = new System.Drawing.Point(5, 13);
			this.chkAktarmaDurumu.Name = "chkAktarmaDurumu";
			this.chkAktarmaDurumu.Size = new System.Drawing.Size(225, 20);
			this.chkAktarmaDurumu.TabIndex = 3;
			this.chkAktarmaDurumu.Text = "Aktarılmamış Evrakları Silme";
			this.chkAktarmaDurumu.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
			// 
			// label1
			// 
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(29, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(192, 20);
			this.label1.Text = "Cihazı İlk Kurulum Haline Getir";
			// 
			// btnTextDosyalariSil
			// 
			this.btnTextDosyalariSil.BackColor = System.Drawing.SystemColors.ControlLight;
			this.btnTextDosyalariSil.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnTextDosyalariSil.ForeColor = System.Drawing.Color.Black;
			this.btnTextDosyalariSil.Location = new System.Drawing.Point(4, 123);
			this.btnTextDosyalariSil.Name = "btnTextDosyalariSil";
			this.btnTextDosyalariSil.Size = new System.Drawing.Size(208, 20);
			this.btnTextDosyalariSil.TabIndex = 28;
			this.btnTextDosyalariSil.Text = "Text Dosyalari Temizle";
			this.btnTextDosyalariSil.Click += new System.EventHandler(this.btnTextDosyalariSil_Click);
			// 
			// frmDbTemizleme
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(242, 296);
			this.Controls.Add(this.panel1);
			this.Name = "frmDbTemizleme";
			this.Text = "DB TEMIZLEME";
			this.Load += new System.EventHandler(this.frmDbTemizleme_Load);
			this.panel1.ResumeLayout(false);
			this.panel5.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		void frmDbTemizleme_Load(object sender, System.EventArgs e)
		{
			// On "WM" the form is given an empty MainMenu. On any other value it keeps its default
			// menu.
			if (frmGiris.isletimSistemi == "WM")
			{
				MainMenu mainMenuFT = new MainMenu();
				this.Menu = mainMenuFT;
			}
		}

		void txtSifre_TextChanged(object sender, System.EventArgs e)
		{
			// Checked on every keystroke with an exact, case-sensitive string comparison. As soon
			// as the text stops matching, the panel is hidden and every delete button is disabled
			// again.
			if(txtSifre.Text == PlasiyerBilgileri.yoneticiSifre)
			{
				this.panel5.Visible=true;
				this.btnAracKmSifirla.Enabled=true;
				this.btnDAT.Enabled = true;
				this.btnDepoIslemleri.Enabled=true;
				this.btnFaturaSifirla.Enabled=true;
				this.btnHatirlaSifirla.Enabled=true;
				this.btnSiparisSifirla.Enabled=true;
				this.btnTahsilatSifirla.Enabled=true;
				this.btnZiyaretSifirla.Enabled=true;
				this.btnTextDosyalariSil.Enabled = true;
			}
			else
			{
				this.panel5.Visible = false;
				this.btnAracKmSifirla.Enabled=false;
				this.btnDAT.Enabled = false;
				this.btnDepoIslemleri.Enabled=false;
				this.btnFaturaSifirla.Enabled=false;
				this.btnHatirlaSifirla.Enabled=false;
				this.btnSiparisSifirla.Enabled=false;
				this.btnTahsilatSifirla.Enabled=false;
				this.btnZiyaretSifirla.Enabled=false;
				this.btnTextDosyalariSil.Enabled = false;
			}
		}

		void btnKapat_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void btnTextDosyalariSil_Click(object sender, System.EventArgs e)
		{
			btnTextDosyalariSil.Enabled = false;
			string target_dir;
			// Built by plain concatenation, so ceSirketDbYol must end with a path separator for
			// Evraklar to sit inside that folder.
			target_dir = frmGiris.ceSirketDbYol + "Evraklar";
			if(System.IO.Directory.Exists(target_dir))
			{
				DeleteDirectory(target_dir);
			}
			btnTextDosyalariSil.Enabled = true;
		}

		/// <summary>
		/// Removes the folder bottom-up: its files first, then each subfolder through recursion,
		/// then the folder itself. Every failure is swallowed. For example, one locked file leaves
		/// that file, its folder and all its parent folders in place, and the caller sees no error.
		/// </summary>
		public static void DeleteDirectory(string target_dir)
		{
			string[] files = System.IO.Directory.GetFiles(target_dir);
			string[] dirs = System.IO.Directory.GetDirectories(target_dir);
			foreach(string file in files)
			{
				try
				{
					System.IO.File.Delete(file);
				}
				catch
				{
				}
			}
			foreach(string dir in dirs)
			{
				try
				{
					DeleteDirectory(dir);
				}
				catch
				{
				}
			}
			try
			{
				// Non-recursive delete, which only succeeds once the steps above have emptied the
				// folder. Otherwise the exception is caught and the folder remains.
				System.IO.Directory.Delete(target_dir, false);
			}
			catch
			{
			}
		}
	}
}
