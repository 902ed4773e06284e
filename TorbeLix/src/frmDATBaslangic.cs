/*
 * Lists the DAT-type rows of DATMASTER that have AKTARILDI 0, newest ID first, and opens frmDat
 * modally for a new transfer. listele runs on Load and again after that dialog closes, so the list
 * reflects whatever frmDat changed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    /// <summary>
    /// Start of a depot transfer: the transfers not yet sent, and a new one opened in frmDat with
    /// the transfer tables and document type, as the warehouse menu's tile opens it.
    /// </summary>
    public class frmDATBaslangic : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ListView lvEvraklar;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnYeni;
        private System.Windows.Forms.Button btnKapat;

        public frmDATBaslangic()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.lvEvraklar = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnYeni = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(225, 16);
            this.label1.Text = "Gönderilmemiş Transferler";
            // 
            // lvEvraklar
            // 
            this.lvEvraklar.Columns.Add(this.columnHeader1);
            this.lvEvraklar.Columns.Add(this.columnHeader2);
            this.lvEvraklar.Columns.Add(this.columnHeader3);
            this.lvEvraklar.Columns.Add(this.columnHeader4);
            this.lvEvraklar.Columns.Add(this.columnHeader5);
            this.lvEvraklar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvEvraklar.FullRowSelect = true;
            this.lvEvraklar.Location = new System.Drawing.Point(2, 24);
            this.lvEvraklar.Name = "lvEvraklar";
            this.lvEvraklar.Size = new System.Drawing.Size(226, 212);
            this.lvEvraklar.TabIndex = 0;
            this.lvEvraklar.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Seri";
            this.columnHeader1.Width = 40;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Sıra";
            this.columnHeader2.Width = 40;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "K.Dp";
            this.columnHeader3.Width = 40;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "H.Dp";
            this.columnHeader4.Width = 40;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Kalem";
            this.columnHeader5.Width = 45;
            // 
            // btnYeni
            // 
            this.btnYeni.Location = new System.Drawing.Point(3, 242);
            this.btnYeni.Name = "btnYeni";
            this.btnYeni.Size = new System.Drawing.Size(110, 26);
            this.btnYeni.TabIndex = 1;
            this.btnYeni.Text = "Yeni Transfer";
            this.btnYeni.Click += new System.EventHandler(this.btnYeni_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(118, 242);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(110, 26);
            this.btnKapat.TabIndex = 2;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmDATBaslangic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.Orange;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.btnYeni);
            this.Controls.Add(this.lvEvraklar);
            this.Controls.Add(this.label1);
            this.Name = "frmDATBaslangic";
            this.Text = "DEPO TRANSFER";
            this.Load += new System.EventHandler(this.frmDATBaslangic_Load);
            this.ResumeLayout(false);
        }
        #endregion

        private void frmDATBaslangic_Load(object sender, EventArgs e)
        {
            listele();
        }

        /// <summary>
        /// Clears the list first so repeated calls do not duplicate rows. Subitems follow the
        /// column order Seri, Sıra, K.Dp, H.Dp, Kalem.
        /// </summary>
        private void listele()
        {
            lvEvraklar.Items.Clear();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeDataReader dr = new SqlCeCommand("SELECT EVRAKSERI,EVRAKSIRA,CIKISDEPO,GIRISDEPO,KALEMADEDI FROM DATMASTER WHERE TIPI='DAT' AND AKTARILDI=0 ORDER BY ID DESC", conn).ExecuteReader();
                while (dr.Read())
                {
                    ListViewItem lvi = new ListViewItem(dr["EVRAKSERI"].ToString());
                    lvi.SubItems.Add(dr["EVRAKSIRA"].ToString());
                    lvi.SubItems.Add(dr["CIKISDEPO"].ToString());
                    lvi.SubItems.Add(dr["GIRISDEPO"].ToString());
                    lvi.SubItems.Add(dr["KALEMADEDI"].ToString());
                    lvEvraklar.Items.Add(lvi);
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                // Only SqlCeException is caught. The list then keeps the rows added before the
                // failure, and no error is shown.
                conn.Close();
            }
        }

        private void btnYeni_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            // These static fields are set before frmDat is constructed, so the new form sees the
            // DAT tables and types from its constructor on.
            frmDat.gelenTabloMaster = "DATMASTER";
            frmDat.gelenTabloDetay = "DATDETAY";
            frmDat.gelenEvrakTipi = "DEPOTRANSFER";
            frmDat.alisSatisTipi_ = "DAT";
            frmDat _frm = new frmDat();
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            // ShowDialog blocks until frmDat closes, so listele below runs only afterwards.
            _frm.ShowDialog();
            _frm = null;
            listele();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
