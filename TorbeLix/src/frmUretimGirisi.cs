/*
 * Records production amounts for the stock item and document held in the static IE fields, in a
 * SQL Server Compact database, and hands them to clsIslemler.uretimAktar. On load the form picks a
 * document series and number, shows the stock name, the target amount and the remaining amount,
 * and lists rows already entered for that document. A scanned barcode or typed stock code must
 * resolve to IEStokKodu before focus moves to the amount box. Ekle inserts a URETIMTERMINAL row
 * through komutCalistir, lowers kalanMiktar and reloads the list. Kaydet stores the document
 * number in EVRAKSERITAKIP, runs the send step if it has not run yet, and closes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
	/// <summary>
	/// Summary description for frmUretimGirisi.
	/// </summary>
	public class frmUretimGirisi : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Button btnStokBul;
		/// <summary>
		/// tipi, evrakTipi and normalIade together select the EVRAKSERITAKIP row holding the last
		/// saved series and number; evrakSeri and evrakSira start empty so that the load step reads
		/// that row.
		/// </summary>
		public string tipi="SATIS";
		public string evrakSeri="";
		public string evrakSira="";
		public string evrakTipi="URETIM";
		public string normalIade="NORMAL";
		private System.Windows.Forms.TextBox txtBarkod;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label lblKalanMiktar;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lblBirimKodu;
		private System.Windows.Forms.Label lblUretilecekMiktar;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblStokAdi;
		private intTextBox txtEvrakSira;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtEvrakSeri;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.CheckBox chkOkumaTipi;
		private clsIslemler clsIslemler=new clsIslemler();
		private System.Windows.Forms.ListView lvListeEvraklar;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.ColumnHeader columnHeader8;
		private System.Windows.Forms.ColumnHeader columnHeader9;
		private System.Windows.Forms.ContextMenu contextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Button btnEkle;
		private txtFloatTextBox txtMiktar;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Becomes true only after a send got past the confirmation and the connection check; while
		/// it is false, Kaydet runs the send step itself.
		/// </summary>
		public bool gonderildimi=false;
		private System.Windows.Forms.Button btnKaydet;
		/// <summary>
		/// These statics are shared by every instance and outlive the form. This class never
		/// assigns the IE strings or uretilecekMiktar, so they must already hold values when the
		/// form loads; only kalanMiktar changes here.
		/// </summary>
		public static string IEEvrakSeri="";
		public static string IEEvrakSira="";
		public static string IEMusteriKodu="";
		public static string IEStokKodu="";
		public static string IEBirimKodu="";
		public static string IEHatNo="";
		public static string IEDepoKodu="";
		public static float uretilecekMiktar=0;
		public static float kalanMiktar=0;
		private System.Windows.Forms.Button btnAktar;
		private System.Windows.Forms.CheckBox chkBaglantiDurumu;
		private System.Windows.Forms.Button btnCik;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public frmUretimGirisi()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


		private void lvListeEvraklar_SelectedIndexChanged_1(object sender, System.EventArgs e)
		{
		}

		private void txtBarkod_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				// Unchecked treats the input as a barcode, checked as a stock code. In both cases
				// the result must equal IEStokKodu, so scanning a different item turns the box red
				// and keeps focus.
				if(chkOkumaTipi.Checked==false)
				{
					if(stokBul("BARKOD",txtBarkod.Text)==IEStokKodu)
					{
						txtBarkod.BackColor=Color.White;
						txtMiktar.SelectAll();
						txtMiktar.Focus();
					}
					else
					{
						txtBarkod.SelectAll();
						txtBarkod.BackColor=Color.Red;
						txtBarkod.Focus();							
					}
				}
				else
				{
					// Unlike the barcode branch, this path neither selects the text nor resets the
					// colour to white.
					if(stokBul("STOKKODU",txtBarkod.Text)==IEStokKodu)
					{
						txtMiktar.Focus();
					}
					else
					{
						txtBarkod.BackColor=Color.Red;
						txtBarkod.Focus();							
					}
				}
			}
		}

		/// <summary>
		/// Returns the STOKKODU of the first matching row, or an empty string when nothing matches
		/// or a SqlCeException is caught.
		/// </summary>
		private string stokBul(string turu,string aranacak)
		{
			string stokKodu="";
			{
				// Each lookup opens and closes its own connection.
				SqlCeConnection ceBaglanti=new SqlCeConnection(frmGiris.ceConnStringSirket);
				string SqlSorgu="";
				try
				{
					ceBaglanti.Open();
					
					if(turu=="STOKKODU")
					{
						// The stock-code query skips items whose STOKSEVIYESIBIRIMI is empty; the
						// barcode query instead joins BARKODLAR on STOKKODU.
						SqlSorgu="SELECT STOKKODU, STOKADI, STOKSEVIYESIBIRIMI AS BIRIMADI, BARKOD,SERITAKIP,LOTTAKIP FROM ARACSTOK WHERE STOKSEVIYESIBIRIMI<>'' AND STOKKODU = @aranacak";
					}
					else
					{
						SqlSorgu="SELECT S.STOKKODU, S.STOKADI, B.BARKOD,S.SERITAKIP,S.LOTTAKIP FROM ARACSTOK S, BARKODLAR B WHERE B.STOKKODU=S.STOKKODU AND B.BARKOD = @aranacak";
					}
					SqlCeCommand ceKomut =new SqlCeCommand(SqlSorgu,ceBaglanti);
					ceKomut.Parameters.Add(new SqlCeParameter("@aranacak",aranacak ?? ""));
					SqlCeDataReader okuyucu=ceKomut.ExecuteReader();
						
					// Only the first row is read, even if several rows match.
					if (okuyucu.Read()==true)
					{
						stokKodu=okuyucu["STOKKODU"].ToString();				
					}
					else
					{
						stokKodu="";
					}
					okuyucu.Close();
					ceBaglanti.Close();
				}
				catch (SqlCeException hata)
				{
					clsSistem.sqlExceptionGoster(hata,SqlSorgu,"URETIM Stok Bilgisi Bul",this.Name);
					ceBaglanti.Close();
					stokKodu="";
				}
			}
			return stokKodu;
		}

		private void btnEkle_Click(object sender, System.EventArgs e)
		{		
			// Empty series, number or amount makes the click do nothing, with no message.
			if(txtEvrakSira.Text=="") return;
			if(txtEvrakSeri.Text=="") return;
			if(txtMiktar.Text=="") return;
			// The list is reloaded only when the insert succeeded.
			if(uretimKaydet()==true)
			{
				uretimListele();
			}
		}

		/// <summary>
		/// Fills the list with every URETIMTERMINAL row for the current IEEvrakSeri and
		/// IEEvrakSira, ordered by ID.
		/// </summary>
		private void uretimListele()
		{
			SqlCeConnection ceBaglanti=new SqlCeConnection(frmGiris.ceConnStringSirket);
			try
			{
				ceBaglanti.Open();
				SqlCeCommand ceKomut=new SqlCeCommand();
				// The list is cleared only after Open succeeds, so a failed open leaves the old
				// rows on screen.
				lvListeEvraklar.Items.Clear();
				ceKomut.Connection =ceBaglanti;
				// The join also requires the item to belong to the plasiyerCikisDepo depot, so
				// rows for items in other depots are not shown.
				ceKomut.CommandText ="SELECT IE.*,AST.STOKADI FROM URETIMTERMINAL IE,ARACSTOK AST WHERE "+
				"IE.STOKKODU=AST.STOKKODU AND AST.DEPOKODU=@depoKodu AND IEEVRAKSERI=@ieEvrakSeri AND IEEVRAKSIRA=@ieEvrakSira"+
				" ORDER BY IE.ID ASC";
				ceKomut.Parameters.Add(new SqlCeParameter("@depoKodu",PlasiyerBilgileri.plasiyerCikisDepo ?? ""));
				ceKomut.Parameters.Add(new SqlCeParameter("@ieEvrakSeri",IEEvrakSeri ?? ""));
				ceKomut.Parameters.Add(new SqlCeParameter("@ieEvrakSira",IEEvrakSira ?? ""));
				
				SqlCeDataReader ceOkuyucu=ceKomut.ExecuteReader();
				
				while(ceOkuyucu.Read()==true)
				{
					ListViewItem eleman=new ListViewItem();
					eleman.Text=ceOkuyucu["ID"].ToString();
					eleman.SubItems.Add(ceOkuyucu["STOKKODU"].ToString());
					eleman.SubItems.Add(ceOkuyucu["STOKADI"].ToString());
					eleman.SubItems.Add(ceOkuyucu["MIKTAR"].ToString());
					eleman.SubItems.Add(ceOkuyucu["BIRIMKODU"].ToString());
					lvListeEvraklar.Items.Add(eleman);
				}
				ceOkuyucu.Close();
				ceBaglanti.Close();
			}
			catch (SqlCeException hata)
			{
				System.Windows.Forms.MessageBox.Show("Açıklama: "+hata.Message.ToString(),"Evrak Listeleme Hatası");
			}
			// Focus returns to the barcode box for the next scan, whether or not listing worked.
			txtBarkod.Focus();
		}

		private bool uretimKaydet()
		{
			bool sonuc=false;
			// KAYITTARIHI receives the current time and TARIH today's date at midnight, both as
			// formatted strings. The amount is sent with its comma replaced by a point, NORMALIADE
			// is fixed to 'NORMAL' and AKTARILDI starts at 0. The series and number come from the
			// fields set at load, not from the text boxes, which are only checked for being
			// non-empty.
			sonuc=komutCalistir("INSERT INTO URETIMTERMINAL "+
				"(IEEVRAKSERI,IEEVRAKSIRA,EVRAKSERI,EVRAKSIRA,NORMALIADE,MUSTERIKODU,KAYITTARIHI,HATNO,TARIH,STOKKODU,BIRIMKODU,MIKTAR,PLASIYERKODU,DEPOKODU,AKTARILDI) "+
				"VALUES (@ieEvrakSeri,@ieEvrakSira,@evrakSeri,@evrakSira,'NORMAL',@musteriKodu,@kayitTarihi,@hatNo,@tarih,@stokKodu,@birimKodu,@miktar,@plasiyerKodu,@depoKodu,0)",
				new SqlCeParameter("@ieEvrakSeri",IEEvrakSeri ?? ""),
				new SqlCeParameter("@ieEvrakSira",IEEvrakSira ?? ""),
				new SqlCeParameter("@evrakSeri",evrakSeri ?? ""),
				new SqlCeParameter("@evrakSira",evrakSira ?? ""),
				new SqlCeParameter("@musteriKodu",IEMusteriKodu ?? ""),
				new SqlCeParameter("@kayitTarihi",string.Format("{0:yyyy-MM-dd HH:mm:ss}",DateTime.Now)),
				new SqlCeParameter("@hatNo",IEHatNo ?? ""),
				new SqlCeParameter("@tarih",string.Format("{0:yyyy-MM-dd 00:00:00}",DateTime.Today)),
				new SqlCeParameter("@stokKodu",IEStokKodu ?? ""),
				new SqlCeParameter("@birimKodu",IEBirimKodu ?? ""),
				new SqlCeParameter("@miktar",txtMiktar.Text.Replace(",",".")),
				new SqlCeParameter("@plasiyerKodu",Convert.ToString((object)frmGiris.plasiyerKodu)),
				new SqlCeParameter("@depoKodu",IEDepoKodu ?? ""));
			// The remaining amount drops only when the row was stored. float.Parse uses the device
			// culture while the stored value had its comma swapped for a point; with a dot-decimal
			// culture "2,5" goes into the table as 2.5 but parses here as 25 or throws.
			if(sonuc)
			{
				kalanMiktar-=float.Parse(txtMiktar.Text);
				lblKalanMiktar.Text=kalanMiktar.ToString();
			}
			return sonuc;
		}

		/// <summary>
		/// Opens a fresh connection for each command and returns true only when ExecuteNonQuery
		/// raises no SqlCeException; errors are reported through clsSistem and give false.
		/// </summary>
		private bool komutCalistir(string SqlSorgu,params SqlCeParameter[] parametreler)
		{
			SqlCeConnection ceBaglanti=new SqlCeConnection(frmGiris.ceConnStringSirket);
			try
			{
				ceBaglanti.Open();
				SqlCeCommand ceKomut=new SqlCeCommand(SqlSorgu,ceBaglanti);
				foreach(SqlCeParameter parametre in parametreler)
					ceKomut.Parameters.Add(parametre);
				ceKomut.ExecuteNonQuery();
				ceBaglanti.Close();
				return true;
			}
			catch (SqlCeException hata)
			{
				clsSistem.sqlExceptionGoster(hata,SqlSorgu,"URETIM Kayit",this.Name);
				ceBaglanti.Close();
				return false;
			}
		}

		/// <summary>
		/// The document number is loaded first, then the stock name and amount labels, and finally
		/// the list of rows already saved for this document.
		/// </summary>
		private void frmUretimGirisi_Load(object sender, System.EventArgs e)
		{
			evrakNumarasiYukle();
			lblStokAdi.Text=clsStok.stokKartindanBul(IEStokKodu,"STOKADI");
			lblUretilecekMiktar.Text=uretilecekMiktar.ToString();
			lblKalanMiktar.Text=kalanMiktar.ToString();
			uretimListele();
		}

		private void evrakNumarasiYukle()
		{
			// Both fields empty means a fresh document: read the last saved pair and propose the
			// next number. For example, a stored UF and 41 shows UF and 42; with no stored row it
			// starts at UF and 1.
			if(evrakSeri=="" && evrakSira=="")
			{
				SqlCeConnection ceBaglanti=new SqlCeConnection(frmGiris.ceConnStringSirket);
				ceBaglanti.Open();
			
				string SqlSorgu="SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP "+
					" WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade";
				SqlCeCommand ceKomut =new SqlCeCommand(SqlSorgu,ceBaglanti);
				ceKomut.Parameters.Add(new SqlCeParameter("@tipi",tipi ?? ""));
				ceKomut.Parameters.Add(new SqlCeParameter("@evrakTipi",evrakTipi ?? ""));
				ceKomut.Parameters.Add(new SqlCeParameter("@normalIade",normalIade ?? ""));
				SqlCeDataReader okuyucu=ceKomut.ExecuteReader();
						
				if (okuyucu.Read()==true)
				{
					txtEvrakSeri.Text=okuyucu["EVRAKSERI"].ToString();					
					// int.Parse expects EVRAKSIRA to hold digits only.
					txtEvrakSira.Text=(int.Parse(okuyucu["EVRAKSIRA"].ToString())+1).ToString();
				}
				else
				{
					txtEvrakSeri.Text="UF";					
					txtEvrakSira.Text="1";
				}
				okuyucu.Close();
				ceBaglanti.Close();
				// The chosen pair is copied back into the fields, which uretimKaydet and
				// btnKaydet_Click use from then on.
				evrakSeri=txtEvrakSeri.Text;
				evrakSira=txtEvrakSira.Text;
			}
			else
			{
				txtEvrakSeri.Text=evrakSeri;
				txtEvrakSira.Text=evrakSira;
			}
		}

		private void btnKaydet_Click(object sender, System.EventArgs e)
		{
			// DELETE followed by INSERT replaces the saved series and number for this tipi,
			// evrakTipi and normalIade, so the next fresh form proposes the number after this one.
			// Neither return value is checked.
			komutCalistir("DELETE FROM EVRAKSERITAKIP WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE=@normalIade",
				new SqlCeParameter("@tipi",tipi ?? ""),
				new SqlCeParameter("@evrakTipi",evrakTipi ?? ""),
				new SqlCeParameter("@normalIade",normalIade ?? ""));
			komutCalistir("INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA) VALUES (@tipi,@evrakTipi,@normalIade,@evrakSeri,@evrakSira)",
				new SqlCeParameter("@tipi",tipi ?? ""),
				new SqlCeParameter("@evrakTipi",evrakTipi ?? ""),
				new SqlCeParameter("@normalIade",normalIade ?? ""),
				new SqlCeParameter("@evrakSeri",evrakSeri ?? ""),
				new SqlCeParameter("@evrakSira",evrakSira ?? ""));
			// btnKaydet is passed as sender, so the Kaydet button, not Gonder, is disabled and
			// re-enabled while the send runs.
			if(gonderildimi==false)
				btnGonder_Click(sender,e);
			this.Close();	
		}

		private void txtMiktar_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if(e.KeyChar=='\r')
			{
				// The && stops float.Parse from seeing an empty string. Zero or a negative amount
				// turns the box red.
				if((txtMiktar.Text!="") && (float.Parse(txtMiktar.Text)>0))
				{
					txtMiktar.BackColor=Color.White;
					btnEkle.Focus();
				}
				else
				{
					txtMiktar.SelectAll();
					txtMiktar.BackColor=Color.Red;
					txtMiktar.Focus();
				}
			}
		}

		private void btnGonder_Click(object sender, System.EventArgs e)
		{
			((System.Windows.Forms.Button)sender).Enabled=false;
			// The send runs only when the list has rows, the user answers Yes, and baglantiVarmi
			// accepts the connection state from the checkbox. Otherwise it just re-enables the
			// sender button.
			if(lvListeEvraklar.Items.Count>0)
				if(System.Windows.Forms.MessageBox.Show("Bu fiş üzerindeki Uretim bilgileri veritabanına aktarılacaktır. Onaylıyormusunuz ?","Soru",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1)==DialogResult.Yes)
					if(clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked)==true)
					{
						Cursor.Current=Cursors.WaitCursor;
						btnAktar.Enabled=false;
						// btnAktar stays disabled for the whole transfer, even when Kaydet started
						// it.
						if(clsIslemler.uretimAktar(true))
						{
							MessageBox.Show("Uretim Aktarım Tamamlandı!\nBekleyiniz","Bilgi",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
						}
						else
						{
							MessageBox.Show("Veriler sisteme aktarılamadı","Hata",MessageBoxButtons.OK,MessageBoxIcon.Information,MessageBoxDefaultButton.Button1);
						}
						Cursor.Current=Cursors.Default;			
						btnAktar.Enabled=true;
						// Set after any transfer attempt, successful or not, so Kaydet will not
						// send again.
						gonderildimi=true;
					}
			((System.Windows.Forms.Button)sender).Enabled=true;
		}

		private void btnCik_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.btnCik = new System.Windows.Forms.Button();
			this.btnAktar = new System.Windows.Forms.Button();
			this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
			this.btnKaydet = new System.Windows.Forms.Button();
			this.btnEkle = new System.Windows.Forms.Button();
			this.txtMiktar = new txtFloatTextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.lvListeEvraklar = new System.Windows.Forms.ListView();
			this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
			this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
			this.contextMenu1 = new System.Windows.Forms.ContextMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.btnStokBul = new System.Windows.Forms.Button();
			this.txtBarkod = new System.Windows.Forms.TextBox();
			this.label6 = new System.Windows.Forms.Label();
			this.lblKalanMiktar = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblBirimKodu = new System.Windows.Forms.Label();
			this.lblUretilecekMiktar = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblStokAdi = new System.Windows.Forms.Label();
			this.txtEvrakSira = new intTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtEvrakSeri = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.chkOkumaTipi = new System.Windows.Forms.CheckBox();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(240, 294);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = System.Drawing.Color.Gold;
			this.tabPage1.Controls.Add(this.btnCik);
			this.tabPage1.Controls.Add(this.btnAktar);
			this.tabPage1.Controls.Add(this.chkBaglantiDurumu);
			this.tabPage1.Controls.Add(this.btnKaydet);
			this.tabPage1.Controls.Add(this.btnEkle);
			this.tabPage1.Controls.Add(this.txtMiktar);
			this.tabPage1.Controls.Add(this.label7);
			this.tabPage1.Controls.Add(this.lvListeEvraklar);
			this.tabPage1.Controls.Add(this.btnStokBul);
			this.tabPage1.Controls.Add(this.txtBarkod);
			this.tabPage1.Controls.Add(this.label6);
			this.tabPage1.Controls.Add(this.lblKalanMiktar);
			this.tabPage1.Controls.Add(this.label5);
			this.tabPage1.Controls.Add(this.lblBirimKodu);
			this.tabPage1.Controls.Add(this.lblUretilecekMiktar);
			this.tabPage1.Controls.Add(this.label3);
			this.tabPage1.Controls.Add(this.lblStokAdi);
			this.tabPage1.Controls.Add(this.txtEvrakSira);
			this.tabPage1.Controls.Add(this.label2);
			this.tabPage1.Controls.Add(this.txtEvrakSeri);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.chkOkumaTipi);
			this.tabPage1.Location = new System.Drawing.Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(232, 265);
			this.tabPage1.Text = "Ust";
			// 
			// btnCik
			// 
			this.btnCik.Location = new System.Drawing.Point(213, 1);
			this.btnCik.Name = "btnCik";
			this.btnCik.Size = new System.Drawing.Size(26, 20);
			this.btnCik.TabIndex = 65;
			this.btnCik.Text = "X";
			this.btnCik.Click += new System.EventHandler(this.btnCik_Click);
			// 
			// btnAktar
			// 
			this.btnAktar.Location = new System.Drawing.Point(26, 127);
			this.btnAktar.Name = "btnAktar";
			this.btnAktar.Size = new System.Drawing.Size(120, 20);
			this.btnAktar.TabIndex = 54;
			this.btnAktar.Text = "Gonder";
			this.btnAktar.Click += new System.EventHandler(this.btnGonder_Click);
			// 
			// chkBaglantiDurumu
			// 
			this.chkBaglantiDurumu.Location = new System.Drawing.Point(0, 127);
			this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
			this.chkBaglantiDurumu.Size = new System.Drawing.Size(100, 20);
			this.chkBaglantiDurumu.TabIndex = 53;
			// 
			// btnKaydet
			// 
			this.btnKaydet.Location = new System.Drawing.Point(152, 127);
			this.btnKaydet.Name = "btnKaydet";
			this.btnKaydet.Size = new System.Drawing.Size(84, 20);
			this.btnKaydet.TabIndex = 52;
			this.btnKaydet.Text = "Kaydet";
			this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
			// 
			// btnEkle
			// 
			this.btnEkle.Location = new System.Drawing.Point(152, 106);
			this.btnEkle.Name = "btnEkle";
			this.btnEkle.Size = new System.Drawing.Size(85, 20);
			this.btnEkle.TabIndex = 41;
			this.btnEkle.Text = "Ekle";
			this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
			// 
			// txtMiktar
			// 
			this.txtMiktar.Location = new System.Drawing.Point(72, 105);
			this.txtMiktar.Name = "txtMiktar";
			this.txtMiktar.Size = new System.Drawing.Size(74, 20);
			this.txtMiktar.TabIndex = 40;
			this.txtMiktar.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMiktar_KeyPress);
			// 
			// label7
			// 
			this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label7.Location = new System.Drawing.Point(8, 105);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(61, 20);
			this.label7.Text = "Miktar:";
			// 
			// lvListeEvraklar
			// 
			this.lvListeEvraklar.Columns.Add(this.columnHeader1);
			this.lvListeEvraklar.Columns.Add(this.columnHeader6);
			this.lvListeEvraklar.Columns.Add(this.columnHeader7);
			this.lvListeEvraklar.Columns.Add(this.columnHeader8);
			this.lvListeEvraklar.Columns.Add(this.columnHeader9);
			this.lvListeEvraklar.ContextMenu = this.contextMenu1;
			this.lvListeEvraklar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lvListeEvraklar.FullRowSelect = true;
			this.lvListeEvraklar.Location = new System.Drawing.Point(4, 148);
			this.lvListeEvraklar.Name = "lvListeEvraklar";
			this.lvListeEvraklar.Size = new System.Drawing.Size(232, 120);
			this.lvListeEvraklar.TabIndex = 38;
			this.lvListeEvraklar.View = System.Windows.Forms.View.Details;
			// 
			// columnHeader1
			// 
			this.columnHeader1.Text = "ID";
			this.columnHeader1.Width = 0;
			// 
			// columnHeader6
			// 
			this.columnHeader6.Text = "StokKodu";
			this.columnHeader6.Width = 15;
			// 
			// columnHeader7
			// 
			this.columnHeader7.Text = "StokAdı";
			this.columnHeader7.Width = 150;
			// 
			// columnHeader8
			// 
			this.columnHeader8.Text = "Miktar";
			this.columnHeader8.Width = 60;
			// 
			// columnHeader9
			// 
			this.columnHeader9.Text = "BirimKodu";
			this.columnHeader9.Width = 60;
			// 
			// contextMenu1
			// 
			this.contextMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Sil";
			// 
			// btnStokBul
			// 
			this.btnStokBul.Location = new System.Drawing.Point(211, 80);
			this.btnStokBul.Name = "btnStokBul";
			this.btnStokBul.Size = new System.Drawing.Size(26, 20);
			this.btnStokBul.TabIndex = 36;
			this.btnStokBul.Text = "?";
			// 
			// txtBarkod
			// 
			this.txtBarkod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtBarkod.Location = new System.Drawing.Point(72, 81);
			this.txtBarkod.Name = "txtBarkod";
			this.txtBarkod.Size = new System.Drawing.Size(133, 19);
			this.txtBarkod.TabIndex = 26;
			this.txtBarkod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtBarkod_KeyPress);
			// 
			// label6
			// 
			this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label6.Location = new System.Drawing.Point(4, 81);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(44, 20);
			this.label6.Text = "Barkod:";
			// 
			// lblKalanMiktar
			// 
			this.lblKalanMiktar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblKalanMiktar.Location = new System.Drawing.Point(115, 61);
			this.lblKalanMiktar.Name = "lblKalanMiktar";
			this.lblKalanMiktar.Size = new System.Drawing.Size(58, 20);
			this.lblKalanMiktar.Text = "0,00";
			this.lblKalanMiktar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label5.Location = new System.Drawing.Point(4, 61);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(94, 20);
			this.label5.Text = "Kalan.Miktar:";
			// 
			// lblBirimKodu
			// 
			this.lblBirimKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblBirimKodu.Location = new System.Drawing.Point(178, 41);
			this.lblBirimKodu.Name = "lblBirimKodu";
			this.lblBirimKodu.Size = new System.Drawing.Size(50, 20);
			this.lblBirimKodu.Text = "Birim";
			// 
			// lblUretilecekMiktar
			// 
			this.lblUretilecekMiktar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblUretilecekMiktar.Location = new System.Drawing.Point(115, 41);
			this.lblUretilecekMiktar.Name = "lblUretilecekMiktar";
			this.lblUretilecekMiktar.Size = new System.Drawing.Size(58, 20);
			this.lblUretilecekMiktar.Text = "0,00";
			this.lblUretilecekMiktar.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label3.Location = new System.Drawing.Point(4, 41);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(94, 20);
			this.label3.Text = "Üretilecek.Mik:";
			// 
			// lblStokAdi
			// 
			this.lblStokAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lblStokAdi.Location = new System.Drawing.Point(5, 21);
			this.lblStokAdi.Name = "lblStokAdi";
			this.lblStokAdi.Size = new System.Drawing.Size(232, 20);
			this.lblStokAdi.Text = "stokAdi....................";
			// 
			// txtEvrakSira
			// 
			this.txtEvrakSira.Location = new System.Drawing.Point(110, 1);
			this.txtEvrakSira.Name = "txtEvrakSira";
			this.txtEvrakSira.Size = new System.Drawing.Size(100, 20);
			this.txtEvrakSira.TabIndex = 25;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label2.Location = new System.Drawing.Point(78, 3);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 20);
			this.label2.Text = "Sıra:";
			// 
			// txtEvrakSeri
			// 
			this.txtEvrakSeri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.txtEvrakSeri.Location = new System.Drawing.Point(37, 1);
			this.txtEvrakSeri.Name = "txtEvrakSeri";
			this.txtEvrakSeri.Size = new System.Drawing.Size(40, 19);
			this.txtEvrakSeri.TabIndex = 24;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label1.Location = new System.Drawing.Point(4, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(36, 20);
			this.label1.Text = "Seri:";
			// 
			// chkOkumaTipi
			// 
			this.chkOkumaTipi.Location = new System.Drawing.Point(48, 80);
			this.chkOkumaTipi.Name = "chkOkumaTipi";
			this.chkOkumaTipi.Size = new System.Drawing.Size(29, 20);
			this.chkOkumaTipi.TabIndex = 37;
			// 
			// frmUretimGirisi
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 294);
			this.ControlBox = false;
			this.Controls.Add(this.tabControl1);
			this.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.KeyPreview = true;
			this.Name = "frmUretimGirisi";
			this.Text = "ÜRETİM GİRİŞİ";
			this.Load += new System.EventHandler(this.frmUretimGirisi_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
