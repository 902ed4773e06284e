/*
 * Lists work orders stored in a local SQL Server CE company database and passes the chosen one to
 * the production entry form. The load button first checks the connection through clsIslemler,
 * sends it a query for this plasiyer's open orders in table ISEMIRLERI, and then re-reads the
 * local table. isEmirleriListele fills the ListView. Selecting a row copies its cells into static
 * fields. The continue button copies those fields into frmUretimGirisi's static fields before
 * creating and showing that form as a dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using System.Windows.Forms.Design;

namespace TorbeLix
{
    public class frmIsEmirleri : System.Windows.Forms.Form
    {
        /// <summary>
        /// These hold the last selected row and are static, so they outlive this form instance. An
        /// empty eSeri means no row has been picked.
        /// </summary>
        public static string eSeri = "";
        public static string eSira = "";
        public static string stokKodu = "";
        public static string birimKodu = "";
        public static string Hatno = "";
        public static string musteriKodu = "";
        public static string depoKodu="";
        /// <summary>
        /// Parsed from the list's text cells when a row is selected, not read from the database
        /// directly.
        /// </summary>
        public static float uretilecekMiktar = 0;
        public static float kalanMiktar = 0;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnYukle;
        private System.Windows.Forms.ListView lvListeEvraklar;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Button btnDevam;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.CheckBox chkBaglantiDurumu;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button btnKapat;

        /// <summary>
        /// The field has the same name as its type, so calls below go through this instance.
        /// </summary>
        clsIslemler clsIslemler = new clsIslemler();

      

        public frmIsEmirleri()
        {
            InitializeComponent();
        }

        private void lvListeEvraklar_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void btnYukle_Click(object sender, EventArgs e)
        {
            // Continues only when baglantiVarmi accepts the state of the "Uzak" checkbox.
            if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked))
            {
                btnYukle.Enabled = false;
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                // Single quotes in the plasiyer code are doubled, and a null code becomes an empty
                // string. KALANMIKTAR is URETILECEKMIKTAR minus the produced amount, for example
                // 100 - 30 = 70. Only orders with ACIK=1 are requested.
                clsIslemler.TabloCekSirket("ISEMIRLERI", "SELECT *,dbo.UretilenMiktar(EVRAKSERI,EVRAKSIRA) AS UMIKTAR, (URETILECEKMIKTAR-dbo.UretilenMiktar(EVRAKSERI,EVRAKSIRA)) AS KALANMIKTAR FROM ISEMIRLERI WHERE PLASIYERKODU='" + (frmGiris.plasiyerKodu ?? "").Replace("'", "''") + "' AND ACIK=1");
                System.Windows.Forms.Cursor.Current = Cursors.Default;

                // Hiding the button allows one load per form instance.
                btnYukle.Visible = false;
                isEmirleriListele();
            }

        }
        private void isEmirleriListele()
        {
            SqlCeConnection ceConn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                ceConn.Open();
                // The list is cleared before reading, so rows are replaced rather than appended.
                lvListeEvraklar.Items.Clear();
                SqlCeCommand oku = new SqlCeCommand();
                oku.Connection = ceConn;
                // This is an inner join, so orders whose stock code has no ARACSTOK row for the
                // plasiyer's exit depot are not listed. Earliest start date comes first.
                oku.CommandText = "SELECT IE.*,AST.STOKADI FROM ISEMIRLERI IE,ARACSTOK AST WHERE IE.STOKKODU=AST.STOKKODU AND AST.DEPOKODU=@depo ORDER BY IE.BASLANGICTARIHI ASC";
                oku.Parameters.AddWithValue("@depo", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader dr = oku.ExecuteReader();

                while (dr.Read())
                {
                    System.Windows.Forms.ListViewItem itmBarkod = new ListViewItem();
                    // The sub-item order must match the column headers and the indices read in
                    // lvListeEvraklar_SelectedIndexChanged_1. For example, index 5 is the amount
                    // to produce and index 7 is the remaining amount.
                    itmBarkod.Text = dr["ID"].ToString();
                    itmBarkod.SubItems.Add(dr["EVRAKSERI"].ToString());
                    itmBarkod.SubItems.Add(dr["EVRAKSIRA"].ToString());
                    itmBarkod.SubItems.Add(dr["STOKKODU"].ToString());
                    itmBarkod.SubItems.Add(dr["STOKADI"].ToString());
                    itmBarkod.SubItems.Add(dr["URETILECEKMIKTAR"].ToString());
                    itmBarkod.SubItems.Add(dr["BIRIMKODU"].ToString());
                    itmBarkod.SubItems.Add(dr["KALANMIKTAR"].ToString());
                    itmBarkod.SubItems.Add(dr["HATNO"].ToString());
                    itmBarkod.SubItems.Add(dr["MUSTERIKODU"].ToString());
                    itmBarkod.SubItems.Add(dr["DEPOKODU"].ToString());
                    
                    lvListeEvraklar.Items.Add(itmBarkod);
                }

                dr.Close();
               

                ceConn.Close();
            }
            catch (SqlCeException exSql)
            {
               // Only SqlCeException is caught. Any other exception leaves this method unhandled.
               MessageBox.Show("Açıklama: " + exSql.Message.ToString(), "Evrak Listeleme Hatası");
            }
        }

        private void lvListeEvraklar_SelectedIndexChanged_1(object sender, EventArgs e)
        {
           
            // Every item is scanned, and if several are selected the last one overwrites the
            // fields.
            for (int i = 0; i < lvListeEvraklar.Items.Count; i++)
            {
                if (lvListeEvraklar.Items[i].Selected)
                {
                    eSeri = lvListeEvraklar.Items[i].SubItems[1].Text;
                    eSira = lvListeEvraklar.Items[i].SubItems[2].Text;
                    stokKodu = lvListeEvraklar.Items[i].SubItems[3].Text;
                    birimKodu = lvListeEvraklar.Items[i].SubItems[6].Text;
                    // float.Parse uses the current culture, and an empty or non-numeric cell
                    // throws FormatException.
                    uretilecekMiktar = float.Parse(lvListeEvraklar.Items[i].SubItems[5].Text);
                    kalanMiktar = float.Parse(lvListeEvraklar.Items[i].SubItems[7].Text);
                    Hatno = lvListeEvraklar.Items[i].SubItems[8].Text;
                    musteriKodu = lvListeEvraklar.Items[i].SubItems[9].Text;
                    depoKodu = lvListeEvraklar.Items[i].SubItems[10].Text;
                }
            }

        }

        private void btnDevam_Click(object sender, EventArgs e)
        {
            // Because the fields are static, a selection made in an earlier instance of this form
            // also passes this check.
            if (eSeri != "")
            {
                frmUretimGirisi.IEBirimKodu = birimKodu;
                frmUretimGirisi.IEEvrakSeri = eSeri;
                frmUretimGirisi.IEEvrakSira = eSira;
                frmUretimGirisi.IEHatNo = Hatno;
                frmUretimGirisi.IEMusteriKodu = musteriKodu;
                frmUretimGirisi.IEStokKodu = stokKodu;
                frmUretimGirisi.uretilecekMiktar = uretilecekMiktar;
                frmUretimGirisi.kalanMiktar = kalanMiktar;
                frmUretimGirisi.IEDepoKodu = depoKodu;
                // Shown modally, so this form waits until the production form closes. The list is
                // not reloaded afterwards.
                frmUretimGirisi frm = new frmUretimGirisi();
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Opening the form shows only the locally stored orders and does not contact the server.
        /// </summary>
        private void frmIsEmirleri_Load(object sender, EventArgs e)
        {
            isEmirleriListele();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The ID and Miktar columns have width 0, so they are hidden but still hold values that
        /// the selection handler reads.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnYukle = new System.Windows.Forms.Button();
            this.lvListeEvraklar = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.btnDevam = new System.Windows.Forms.Button();
            this.chkBaglantiDurumu = new System.Windows.Forms.CheckBox();
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnYukle
            // 
            this.btnYukle.Location = new System.Drawing.Point(63, 1);
            this.btnYukle.Name = "btnYukle";
            this.btnYukle.Size = new System.Drawing.Size(173, 20);
            this.btnYukle.TabIndex = 0;
            this.btnYukle.Text = "İŞ EMİRLERİNİ YÜKLE";
            this.btnYukle.Click += new System.EventHandler(this.btnYukle_Click);
            // 
            // lvListeEvraklar
            // 
            this.lvListeEvraklar.Columns.Add(this.columnHeader1);
            this.lvListeEvraklar.Columns.Add(this.columnHeader2);
            this.lvListeEvraklar.Columns.Add(this.columnHeader3);
            this.lvListeEvraklar.Columns.Add(this.columnHeader6);
            this.lvListeEvraklar.Columns.Add(this.columnHeader7);
            this.lvListeEvraklar.Columns.Add(this.columnHeader8);
            this.lvListeEvraklar.Columns.Add(this.columnHeader9);
            this.lvListeEvraklar.Columns.Add(this.columnHeader4);
            this.lvListeEvraklar.Columns.Add(this.columnHeader10);
            this.lvListeEvraklar.Columns.Add(this.columnHeader5);
            this.lvListeEvraklar.Columns.Add(this.columnHeader11);
            this.lvListeEvraklar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvListeEvraklar.FullRowSelect = true;
            this.lvListeEvraklar.Location = new System.Drawing.Point(3, 23);
            this.lvListeEvraklar.Name = "lvListeEvraklar";
            this.lvListeEvraklar.Size = new System.Drawing.Size(232, 241);
            this.lvListeEvraklar.TabIndex = 5;
            this.lvListeEvraklar.View = System.Windows.Forms.View.Details;
            this.lvListeEvraklar.SelectedIndexChanged += new System.EventHandler(this.lvListeEvraklar_SelectedIndexChanged_1);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "EvrakSeri";
            this.columnHeader2.Width = 61;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "EvrakSira";
            this.columnHeader3.Width = 61;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "StokKodu";
            this.columnHeader6.Width = 60;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "StokAdı";
            this.columnHeader7.Width = 150;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Miktar";
            this.columnHeader8.Width = 0;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "BirimKodu";
            this.columnHeader9.Width = 60;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "KalanMiktar";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 60;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "HatNo";
            this.columnHeader10.Width = 60;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "MusteriKodu";
            this.columnHeader5.Width = 60;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "DepoKodu";
            this.columnHeader11.Width = 60;
            // 
            // btnDevam
            // 
            this.btnDevam.Location = new System.Drawing.Point(2, 270);
            this.btnDevam.Name = "btnDevam";
            this.btnDevam.Size = new System.Drawing.Size(195, 20);
            this.btnDevam.TabIndex = 6;
            this.btnDevam.Text = "İŞ EMRİNİ SEÇ VE DEVAM ET";
            this.btnDevam.Click += new System.EventHandler(this.btnDevam_Click);
            // 
            // chkBaglantiDurumu
            // 
            this.chkBaglantiDurumu.Location = new System.Drawing.Point(1, 1);
            this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            this.chkBaglantiDurumu.Size = new System.Drawing.Size(61, 20);
            this.chkBaglantiDurumu.TabIndex = 7;
            this.chkBaglantiDurumu.Text = "Uzak";
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(204, 270);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(31, 20);
            this.btnKapat.TabIndex = 8;
            this.btnKapat.Text = "X";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmIsEmirleri
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 294);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.chkBaglantiDurumu);
            this.Controls.Add(this.btnDevam);
            this.Controls.Add(this.lvListeEvraklar);
            this.Controls.Add(this.btnYukle);
            this.Name = "frmIsEmirleri";
            this.Text = "İŞ EMİRLERİMİ";
            this.Load += new System.EventHandler(this.frmIsEmirleri_Load);
            this.ResumeLayout(false);

        }

    }
}
