/*
 * Checks for a newer program build and lets the user download it. The check button first asks
 * clsIslemler.internetVarmi. Download then requests the file at frmGiris.url and compares the
 * response's content length with the size of the local TorbeLix.exe. A different length counts as
 * a new version, and after the user agrees the body is streamed in 2048-byte chunks into
 * TorbeLix_.exe beside the program while the progress bar tracks it. All work runs synchronously
 * on the UI thread.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TorbeLix
{
	/// <summary>
	/// Summary description for frmGuncelle.
	/// </summary>
	public class frmGuncelle : System.Windows.Forms.Form
	{
		clsIslemler					clsIslemler					= new clsIslemler();

		#region Auto Generated Code
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label lblVersiyon;
		private System.Windows.Forms.Button btnKontrol;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblDurumBilgisi;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.Button btnKapat;
		#endregion

		public frmGuncelle()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.SuspendLayout();

			// label1
			this.label1 = new System.Windows.Forms.Label();
			this.label1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label1.ForeColor = System.Drawing.Color.White;
			this.label1.Location = new System.Drawing.Point(16, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(108, 20);
			this.label1.Text = "Versiyonunuz : ";

			// lblVersiyon
			this.lblVersiyon = new System.Windows.Forms.Label();
			this.lblVersiyon.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.lblVersiyon.ForeColor = System.Drawing.Color.White;
			this.lblVersiyon.Location = new System.Drawing.Point(140, 16);
			this.lblVersiyon.Name = "lblVersiyon";
			this.lblVersiyon.Size = new System.Drawing.Size(83, 20);

			// btnKontrol
			this.btnKontrol = new System.Windows.Forms.Button();
			this.btnKontrol.Location = new System.Drawing.Point(16, 46);
			this.btnKontrol.Name = "btnKontrol";
			this.btnKontrol.Size = new System.Drawing.Size(207, 31);
			this.btnKontrol.TabIndex = 3;
			this.btnKontrol.Text = "Versiyon Kontrol";
			this.btnKontrol.Click += new System.EventHandler(this.btnKontrol_Click);

			// label3
			this.label3 = new System.Windows.Forms.Label();
			this.label3.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.label3.ForeColor = System.Drawing.Color.White;
			this.label3.Location = new System.Drawing.Point(16, 93);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(207, 20);
			this.label3.Text = "Durum Bilgisi :";

			// lblDurumBilgisi
			this.lblDurumBilgisi = new System.Windows.Forms.Label();
			this.lblDurumBilgisi.Font = new System.Drawing.Font("Tahoma", (float)10, System.Drawing.FontStyle.Bold);
			this.lblDurumBilgisi.ForeColor = System.Drawing.Color.White;
			this.lblDurumBilgisi.Location = new System.Drawing.Point(16, 122);
			this.lblDurumBilgisi.Name = "lblDurumBilgisi";
			this.lblDurumBilgisi.Size = new System.Drawing.Size(207, 51);

			// progressBar1
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.progressBar1.Location = new System.Drawing.Point(16, 188);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(207, 34);

			// btnKapat
			this.btnKapat = new System.Windows.Forms.Button();
			this.btnKapat.Location = new System.Drawing.Point(151, 243);
			this.btnKapat.Name = "btnKapat";
			this.btnKapat.Size = new System.Drawing.Size(72, 20);
			this.btnKapat.TabIndex = 6;
			this.btnKapat.Text = "Kapat";
			this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);


			// Me
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.BackColor = System.Drawing.Color.DarkSlateGray;
			this.ClientSize = new System.Drawing.Size(238, 275);
			this.Controls.Add(this.btnKapat);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.lblDurumBilgisi);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.btnKontrol);
			this.Controls.Add(this.lblVersiyon);
			this.Controls.Add(this.label1);
			this.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular);
			this.ForeColor = System.Drawing.Color.White;
			this.Name = "frmGuncelle";
			this.Text = "GUNCELLEME";
			this.Load += new System.EventHandler(this.frmGuncelle_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Held as fields rather than locals so that Download's finally block can close whichever
		/// streams were opened before an exception.
		/// </summary>
		System.IO.Stream			strResponse;
		System.IO.FileStream		strLocal;
		System.IO.FileStream		program;
		private void frmGuncelle_Load(object sender, System.EventArgs e)
		{
			// Shows the static version string from frmGiris as soon as the form loads.
			lblVersiyon.Text			= frmGiris.versiyon;
		}

		private void btnKontrol_Click(object sender, System.EventArgs e)
		{
			((Button)sender).Enabled	= false;
			// The button stays disabled until Download returns, because the check and the download
			// both run synchronously inside this handler.
			if(clsIslemler.internetVarmi())
			{
				lblDurumBilgisi.Text	= "Sunucuyla bağlantı sağlandı";
				// A start point of 0 requests the file from its first byte, so the whole file is
				// fetched.
				Download(0);
			}
			else
			{
				lblDurumBilgisi.Text	= "İnternet bağlantınız mevcut değil!!";
			}
			((Button)sender).Enabled	= true;
		}

		private void Download(object startPoint)
		{
			try
			{
				// The program's own folder (on the handheld \Program Files\TorbeLix).
				string dest				= AppDomain.CurrentDomain.BaseDirectory;
				string internetPath		= frmGiris.url;
			
				program					= new System.IO.FileStream(dest + @"\TorbeLix.exe", System.IO.FileMode.Open, System.IO.FileAccess.Read);

				// b is the range start offset. It is added to fSize below so that progress is
				// measured against the full file size.
				int b					= System.Convert.ToInt32(startPoint);
				System.Net.HttpWebRequest req = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(internetPath);
				req.AddRange(b);
				req.Credentials			= System.Net.CredentialCache.DefaultCredentials;
				// Network or HTTP failures from here on land in the catch block, which shows the
				// exception message.
				System.Net.HttpWebResponse resp = (System.Net.HttpWebResponse)req.GetResponse();
				long fSize				= resp.ContentLength;
				strResponse				= resp.GetResponseStream();
				strLocal				= new System.IO.FileStream(dest + @"\TorbeLix_.exe", System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite);
				// Equal length is treated as the same version. Any difference, larger or smaller,
				// is offered as an update.
				if(resp.ContentLength != program.Length)
				{
					lblDurumBilgisi.Text			= "Yeni sürüm bulundu";
					if(MessageBox.Show("Yeni sürüm mevcut!\n" + "İndirmek istermisiniz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
					{
						int iReadCounter = 0;
						Byte[] bt			= new Byte[2048];
						while((iReadCounter = strResponse.Read(bt, 0, bt.Length)) > 0)
						{
							strLocal.Write(bt, 0, iReadCounter);
							// Percent of bytes written. For example, 1024 bytes of a 4096-byte
							// response with b = 0 gives 1024*100/4096 = 25. Multiplying before
							// dividing keeps integer precision.
							progressBar1.Value	= (int)(strLocal.Length * 100 / (fSize + b));
						}
						MessageBox.Show(String.Format("{0}{1}", "İndirme Tamamlandı!\n", "Kurulum dizinindeki TorbeLix_.exe dosyası ile şu an kullandığınız programı değiştiriniz"),"Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
						lblDurumBilgisi.Text			= "Güncelleme tamamlandı";
					}
				}
				else
				{
					lblDurumBilgisi.Text		= "Versiyon güncel";
					MessageBox.Show("En güncel versiyonu kullanıyorsunuz. Güncellemeleri kontrol ettiğiniz için teşekkür ederiz.","Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
				}
			}
			catch(Exception ex)
			{
				lblDurumBilgisi.Text		= "Güncelleme kontrolü yapılamadı";
				MessageBox.Show(ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
			}
			finally
			{
				// The null checks skip streams that were never opened because an earlier step
				// threw.
				if(program != null)
					program.Close();
				if(strResponse != null)
					strResponse.Close();
				if(strLocal != null)
					strLocal.Close();
			}
		}

		private void btnKapat_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
