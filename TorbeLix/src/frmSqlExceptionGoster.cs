/*
 * Shows a SQL Server CE or web exception together with the form, the operation code and the SQL
 * text where it happened. Each constructor builds the controls, adds the native error code or the
 * web status to the exception message, and passes the result to hataYaz. hataYaz fills the
 * read-only box.
 */
#region Using Directives

using System;
using System.Net;
using System.Windows.Forms;
using System.Data.SqlServerCe;

#endregion

namespace TorbeLix
{
	/// <summary>
	/// Bir veritabanı ya da web servis hatasını, oluştuğu sorgu, işlem ve formla birlikte gösterir.
	/// </summary>
	public class frmSqlExceptionGoster : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.TextBox txtHata;
		private System.Windows.Forms.Button btnKapat;

		public frmSqlExceptionGoster(SqlCeException ex, string sql, string modulKodu, string gelenForm)
		{
			// This call must come first, because hataYaz writes into txtHata, which is created
			// here.
			InitializeComponent();
			hataYaz(ex.Message + "\r\nHata Kodu : " + ex.NativeError.ToString(), sql, modulKodu, gelenForm);
		}

		public frmSqlExceptionGoster(WebException ex, string sql, string modulKodu, string gelenForm)
		{
			InitializeComponent();
			hataYaz(ex.Message + "\r\nDurum : " + ex.Status.ToString(), sql, modulKodu, gelenForm);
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
			this.txtHata = new System.Windows.Forms.TextBox();
			this.btnKapat = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtHata
			// 
			this.txtHata.Location = new System.Drawing.Point(3, 3);
			this.txtHata.Multiline = true;
			this.txtHata.Name = "txtHata";
			this.txtHata.ReadOnly = true;
			this.txtHata.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtHata.Size = new System.Drawing.Size(232, 232);
			this.txtHata.TabIndex = 0;
			// 
			// btnKapat
			// 
			this.btnKapat.Location = new System.Drawing.Point(155, 241);
			this.btnKapat.Name = "btnKapat";
			this.btnKapat.Size = new System.Drawing.Size(80, 30);
			this.btnKapat.TabIndex = 1;
			this.btnKapat.Text = "Kapat";
			this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
			// 
			// frmSqlExceptionGoster
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(238, 275);
			this.Controls.Add(this.btnKapat);
			this.Controls.Add(this.txtHata);
			this.Name = "frmSqlExceptionGoster";
			this.Text = "HATA";
			this.ResumeLayout(false);
		}

		#endregion

		private void hataYaz(string hata, string sql, string modulKodu, string gelenForm)
		{
			// The parts are joined with \r\n because a multiline TextBox breaks lines only on that
			// pair; a null sql or gelenForm shows up as empty text.
			txtHata.Text = "Form : " + gelenForm + "\r\nİşlem : " + modulKodu + "\r\nHata : " + hata + "\r\nSorgu : " + sql;
		}

		private void btnKapat_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
