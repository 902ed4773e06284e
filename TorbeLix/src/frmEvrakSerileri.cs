/*
 * Shows every row of EVRAKSERITAKIP in the list and lets the user overwrite the series and next
 * number of one row. Loading fills the list, and selecting a row copies its series and number into
 * the two boxes. Saving checks those boxes, writes them back under the row's ID kept in the item's
 * Tag, and then reloads the list. Each query opens its own connection from
 * frmGiris.ceConnStringSirket and closes it on both success and SqlCeException.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

#endregion

namespace TorbeLix
{
	/// <summary>
	/// Plasiyerin evrak serileri (EVRAKSERITAKIP): her evrak tipinin serisi ve sıradaki numarası
	/// listelenir, seçilenin serisi ve numarası değiştirilir.
	/// </summary>
	public class frmEvrakSerileri : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ListView lvSeriler;
		private System.Windows.Forms.ColumnHeader clmTipi;
		private System.Windows.Forms.ColumnHeader clmEvrakTipi;
		private System.Windows.Forms.ColumnHeader clmNormalIade;
		private System.Windows.Forms.ColumnHeader clmSeri;
		private System.Windows.Forms.ColumnHeader clmSira;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox txtEvrakSeri;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox txtEvrakSira;
		private System.Windows.Forms.Button btnKaydet;
		private System.Windows.Forms.Button btnKapat;

		public frmEvrakSerileri()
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
			this.lvSeriler = new System.Windows.Forms.ListView();
			this.clmTipi = new System.Windows.Forms.ColumnHeader();
			this.clmEvrakTipi = new System.Windows.Forms.ColumnHeader();
			this.clmNormalIade = new System.Windows.Forms.ColumnHeader();
			this.clmSeri = new System.Windows.Forms.ColumnHeader();
			this.clmSira = new System.Windows.Forms.ColumnHeader();
			this.label1 = new System.Windows.Forms.Label();
			this.txtEvrakSeri = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.txtEvrakSira = new System.Windows.Forms.TextBox();
			this.btnKaydet = new System.Windows.Forms.Button();
			this.btnKapat = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lvSeriler
			// 
			this.lvSeriler.Columns.Add(this.clmTipi);
			this.lvSeriler.Columns.Add(this.clmEvrakTipi);
			this.lvSeriler.Columns.Add(this.clmNormalIade);
			this.lvSeriler.Columns.Add(this.clmSeri);
			this.lvSeriler.Columns.Add(this.clmSira);
			this.lvSeriler.FullRowSelect = true;
			this.lvSeriler.Location = new System.Drawing.Point(3, 3);
			this.lvSeriler.Name = "lvSeriler";
			this.lvSeriler.Size = new System.Drawing.Size(232, 180);
			this.lvSeriler.TabIndex = 0;
			this.lvSeriler.View = System.Windows.Forms.View.Details;
			this.lvSeriler.SelectedIndexChanged += new System.EventHandler(this.lvSeriler_SelectedIndexChanged);
			// 
			// clmTipi
			// 
			this.clmTipi.Text = "Tipi";
			this.clmTipi.Width = 60;
			// 
			// clmEvrakTipi
			// 
			this.clmEvrakTipi.Text = "Evrak";
			this.clmEvrakTipi.Width = 50;
			// 
			// clmNormalIade
			// 
			this.clmNormalIade.Text = "N/İ";
			this.clmNormalIade.Width = 45;
			// 
			// clmSeri
			// 
			this.clmSeri.Text = "Seri";
			this.clmSeri.Width = 35;
			// 
			// clmSira
			// 
			this.clmSira.Text = "Sıra";
			this.clmSira.Width = 40;
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(3, 192);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.Text = "Seri :";
			// 
			// txtEvrakSeri
			// 
			this.txtEvrakSeri.Location = new System.Drawing.Point(45, 189);
			this.txtEvrakSeri.Name = "txtEvrakSeri";
			this.txtEvrakSeri.Size = new System.Drawing.Size(60, 23);
			this.txtEvrakSeri.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(111, 192);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 20);
			this.label2.Text = "Sıra :";
			// 
			// txtEvrakSira
			// 
			this.txtEvrakSira.Location = new System.Drawing.Point(153, 189);
			this.txtEvrakSira.Name = "txtEvrakSira";
			this.txtEvrakSira.Size = new System.Drawing.Size(82, 23);
			this.txtEvrakSira.TabIndex = 2;
			// 
			// btnKaydet
			// 
			this.btnKaydet.Location = new System.Drawing.Point(3, 225);
			this.btnKaydet.Name = "btnKaydet";
			this.btnKaydet.Size = new System.Drawing.Size(110, 30);
			this.btnKaydet.TabIndex = 3;
			this.btnKaydet.Text = "Kaydet";
			this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
			// 
			// btnKapat
			// 
			this.btnKapat.Location = new System.Drawing.Point(125, 225);
			this.btnKapat.Name = "btnKapat";
			this.btnKapat.Size = new System.Drawing.Size(110, 30);
			this.btnKapat.TabIndex = 4;
			this.btnKapat.Text = "Kapat";
			this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
			// 
			// frmEvrakSerileri
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(238, 275);
			this.Controls.Add(this.btnKapat);
			this.Controls.Add(this.btnKaydet);
			this.Controls.Add(this.txtEvrakSira);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.txtEvrakSeri);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lvSeriler);
			this.Name = "frmEvrakSerileri";
			this.Text = "EVRAK SERİLERİ";
			this.Load += new System.EventHandler(this.frmEvrakSerileri_Load);
			this.ResumeLayout(false);
		}

		#endregion

		private void frmEvrakSerileri_Load(object sender, System.EventArgs e)
		{
			serileriListele();
		}

		private void serileriListele()
		{
			// Clearing first lets the reload after a save replace the rows instead of appending
			// them again; if the query fails, the list stays empty.
			lvSeriler.Items.Clear();
			SqlCeConnection cnn = new SqlCeConnection(frmGiris.ceConnStringSirket);
			try
			{
				cnn.Open();
				SqlCeCommand cmd = new SqlCeCommand("SELECT ID,TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP ORDER BY TIPI,EVRAKTIPI,NORMALIADE", cnn);
				SqlCeDataReader rd = cmd.ExecuteReader();
				while (rd.Read())
				{
					// The column order built here is what the selection handler relies on:
					// SubItems[3] holds the series and SubItems[4] the next number.
					ListViewItem satir = new ListViewItem(rd["TIPI"].ToString());
					satir.SubItems.Add(rd["EVRAKTIPI"].ToString());
					satir.SubItems.Add(rd["NORMALIADE"].ToString());
					satir.SubItems.Add(rd["EVRAKSERI"].ToString());
					satir.SubItems.Add(rd["EVRAKSIRA"].ToString());
					// The ID is not shown; it is kept as text so the save can use it as the key of
					// its UPDATE.
					satir.Tag = rd["ID"].ToString();
					lvSeriler.Items.Add(satir);
				}
				rd.Close();
				cnn.Close();
			}
			catch (SqlCeException ex)
			{
				cnn.Close();
				// The error is only reported with a label for the query and form, and is not
				// rethrown.
				clsSistem.sqlExceptionGoster(ex, "SELECT * FROM EVRAKSERITAKIP", "Evrak Serileri", "frmEvrakSerileri");
			}
		}

		private void lvSeriler_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// When nothing is selected, the boxes keep whatever text they had.
			if (lvSeriler.SelectedIndices.Count > 0)
			{
				ListViewItem satir = lvSeriler.Items[lvSeriler.SelectedIndices[0]];
				txtEvrakSeri.Text = satir.SubItems[3].Text;
				txtEvrakSira.Text = satir.SubItems[4].Text;
			}
		}

		private void btnKaydet_Click(object sender, System.EventArgs e)
		{
			if (lvSeriler.SelectedIndices.Count == 0)
			{
				MessageBox.Show("Evrak tipini seçiniz", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			int sira;
			// The series must be non-blank after trimming and the number must parse as an int, so
			// "00125" passes as 125 while "12a" is rejected.
			if (txtEvrakSeri.Text.Trim() == "" || !int.TryParse(txtEvrakSira.Text, out sira))
			{
				MessageBox.Show("Seri ve sıra numarası giriniz", "UYARI", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
				return;
			}
			SqlCeConnection cnn = new SqlCeConnection(frmGiris.ceConnStringSirket);
			try
			{
				cnn.Open();
				SqlCeCommand cmd = new SqlCeCommand("UPDATE EVRAKSERITAKIP SET EVRAKSERI=@EVRAKSERI,EVRAKSIRA=@EVRAKSIRA WHERE ID=@ID", cnn);
				cmd.Parameters.AddWithValue("@EVRAKSERI", txtEvrakSeri.Text.Trim().ToUpper());
				// The parsed value is stored rather than the typed text, so "0042" is saved as
				// "42".
				cmd.Parameters.AddWithValue("@EVRAKSIRA", sira.ToString());
				cmd.Parameters.AddWithValue("@ID", lvSeriler.Items[lvSeriler.SelectedIndices[0]].Tag.ToString());
				cmd.ExecuteNonQuery();
				cnn.Close();
			}
			catch (SqlCeException ex)
			{
				cnn.Close();
				clsSistem.sqlExceptionGoster(ex, "UPDATE EVRAKSERITAKIP", "Evrak Serileri", "frmEvrakSerileri");
			}
			// The reload runs even after a failed UPDATE and clears the selection, so another save
			// needs a row picked again.
			serileriListele();
		}

		private void btnKapat_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
