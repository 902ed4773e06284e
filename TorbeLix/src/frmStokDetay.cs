/*
 * Looks up an item in the local SQL Server CE company database and shows its units, prices and
 * per-depot quantities. Each of three buttons passes a fixed WHERE condition and a parameter value
 * to stokAra. Enter in the search box runs the barcode search. stokAra fills lvStoklar with
 * code/name pairs from BIRIMLER. A single match, or the user picking a row, calls kartGoster.
 * kartGoster refills the unit and depot lists over one connection, then prices each unit row it
 * already loaded, so the price loop depends on the unit query running first. A SqlCeException only
 * closes the connection, and whatever rows were read stay listed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    /// <summary>
    /// Stock card: an item found by code, barcode or name (BIRIMLER), its units with conversion,
    /// barcode and sales price (STOK_FIYAT_LISTELERI), and its quantity in each depot of the
    /// salesperson (ARACSTOK: the van and the depots pulled with it).
    /// </summary>
    public class frmStokDetay : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAra;
        private System.Windows.Forms.Button btnKodu;
        private System.Windows.Forms.Button btnBarkod;
        private System.Windows.Forms.Button btnAdi;
        private System.Windows.Forms.ListView lvStoklar;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Label lblStokAdi;
        private System.Windows.Forms.ListView lvBirimler;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ListView lvDepolar;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Button btnKapat;

        public frmStokDetay()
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
            this.txtAra = new System.Windows.Forms.TextBox();
            this.btnKodu = new System.Windows.Forms.Button();
            this.btnBarkod = new System.Windows.Forms.Button();
            this.btnAdi = new System.Windows.Forms.Button();
            this.lvStoklar = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.lblStokAdi = new System.Windows.Forms.Label();
            this.lvBirimler = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.lvDepolar = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 16);
            this.label1.Text = "Ara :";
            // 
            // txtAra
            // 
            this.txtAra.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtAra.Location = new System.Drawing.Point(38, 3);
            this.txtAra.Name = "txtAra";
            this.txtAra.Size = new System.Drawing.Size(190, 19);
            this.txtAra.TabIndex = 0;
            this.txtAra.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAra_KeyDown);
            // 
            // btnKodu
            // 
            this.btnKodu.Location = new System.Drawing.Point(3, 26);
            this.btnKodu.Name = "btnKodu";
            this.btnKodu.Size = new System.Drawing.Size(72, 20);
            this.btnKodu.TabIndex = 1;
            this.btnKodu.Text = "Kodu";
            this.btnKodu.Click += new System.EventHandler(this.btnKodu_Click);
            // 
            // btnBarkod
            // 
            this.btnBarkod.Location = new System.Drawing.Point(79, 26);
            this.btnBarkod.Name = "btnBarkod";
            this.btnBarkod.Size = new System.Drawing.Size(72, 20);
            this.btnBarkod.TabIndex = 2;
            this.btnBarkod.Text = "Barkod";
            this.btnBarkod.Click += new System.EventHandler(this.btnBarkod_Click);
            // 
            // btnAdi
            // 
            this.btnAdi.Location = new System.Drawing.Point(155, 26);
            this.btnAdi.Name = "btnAdi";
            this.btnAdi.Size = new System.Drawing.Size(73, 20);
            this.btnAdi.TabIndex = 3;
            this.btnAdi.Text = "Adı";
            this.btnAdi.Click += new System.EventHandler(this.btnAdi_Click);
            // 
            // lvStoklar
            // 
            this.lvStoklar.Columns.Add(this.columnHeader1);
            this.lvStoklar.Columns.Add(this.columnHeader2);
            this.lvStoklar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvStoklar.FullRowSelect = true;
            this.lvStoklar.Location = new System.Drawing.Point(2, 50);
            this.lvStoklar.Name = "lvStoklar";
            this.lvStoklar.Size = new System.Drawing.Size(226, 60);
            this.lvStoklar.TabIndex = 4;
            this.lvStoklar.View = System.Windows.Forms.View.Details;
            this.lvStoklar.SelectedIndexChanged += new System.EventHandler(this.lvStoklar_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Stok Kodu";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Stok Adı";
            this.columnHeader2.Width = 150;
            // 
            // lblStokAdi
            // 
            this.lblStokAdi.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblStokAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.lblStokAdi.ForeColor = System.Drawing.Color.White;
            this.lblStokAdi.Location = new System.Drawing.Point(2, 113);
            this.lblStokAdi.Name = "lblStokAdi";
            this.lblStokAdi.Size = new System.Drawing.Size(226, 18);
            // 
            // lvBirimler
            // 
            this.lvBirimler.Columns.Add(this.columnHeader3);
            this.lvBirimler.Columns.Add(this.columnHeader4);
            this.lvBirimler.Columns.Add(this.columnHeader5);
            this.lvBirimler.Columns.Add(this.columnHeader6);
            this.lvBirimler.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvBirimler.FullRowSelect = true;
            this.lvBirimler.Location = new System.Drawing.Point(2, 134);
            this.lvBirimler.Name = "lvBirimler";
            this.lvBirimler.Size = new System.Drawing.Size(226, 60);
            this.lvBirimler.TabIndex = 5;
            this.lvBirimler.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Birim";
            this.columnHeader3.Width = 45;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Çevrim";
            this.columnHeader4.Width = 45;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Barkod";
            this.columnHeader5.Width = 85;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Fiyat";
            this.columnHeader6.Width = 45;
            // 
            // lvDepolar
            // 
            this.lvDepolar.Columns.Add(this.columnHeader7);
            this.lvDepolar.Columns.Add(this.columnHeader8);
            this.lvDepolar.Columns.Add(this.columnHeader9);
            this.lvDepolar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvDepolar.FullRowSelect = true;
            this.lvDepolar.Location = new System.Drawing.Point(2, 197);
            this.lvDepolar.Name = "lvDepolar";
            this.lvDepolar.Size = new System.Drawing.Size(226, 52);
            this.lvDepolar.TabIndex = 6;
            this.lvDepolar.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Depo";
            this.columnHeader7.Width = 40;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Depo Adı";
            this.columnHeader8.Width = 120;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Miktar";
            this.columnHeader9.Width = 55;
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(150, 252);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(78, 20);
            this.btnKapat.TabIndex = 7;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmStokDetay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.lvDepolar);
            this.Controls.Add(this.lvBirimler);
            this.Controls.Add(this.lblStokAdi);
            this.Controls.Add(this.lvStoklar);
            this.Controls.Add(this.btnAdi);
            this.Controls.Add(this.btnBarkod);
            this.Controls.Add(this.btnKodu);
            this.Controls.Add(this.txtAra);
            this.Controls.Add(this.label1);
            this.Name = "frmStokDetay";
            this.Text = "STOK BILGISI";
            this.ResumeLayout(false);
        }
        #endregion

        private void btnKodu_Click(object sender, EventArgs e)
        {
            // Only the column condition goes into the SQL text; the typed value travels as the
            // @aranan parameter.
            stokAra("STOKKODU=@aranan", txtAra.Text);
        }

        private void btnBarkod_Click(object sender, EventArgs e)
        {
            stokAra("BARKOD=@aranan", txtAra.Text);
        }

        private void btnAdi_Click(object sender, EventArgs e)
        {
            // Wrapping the text in % lets LIKE match it anywhere in the name: "sut" becomes
            // "%sut%".
            stokAra("STOKADI LIKE @aranan", "%" + txtAra.Text + "%");
        }

        /// <summary>A scanner ends the barcode with Enter.</summary>
        private void txtAra_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter reuses the barcode handler, so a scanned code is searched without touching
                // a button.
                btnBarkod_Click(sender, e);
            }
        }

        /// <summary>Lists the matching items; a single match is shown at once.</summary>
        private void stokAra(string kosul, string aranan)
        {
            // The list is cleared first so that rows from an earlier search never remain, even
            // when the query fails.
            lvStoklar.Items.Clear();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // kosul is spliced into the SQL, so it must stay one of the fixed conditions
                // above. DISTINCT collapses an item's several unit rows in BIRIMLER into one
                // code/name pair.
                SqlCeCommand cmd = new SqlCeCommand("SELECT DISTINCT STOKKODU,STOKADI FROM BIRIMLER WHERE " + kosul + " ORDER BY STOKADI", conn);
                cmd.Parameters.AddWithValue("@aranan", aranan);
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    ListViewItem lvi = new ListViewItem(dr["STOKKODU"].ToString());
                    lvi.SubItems.Add(dr["STOKADI"].ToString());
                    lvStoklar.Items.Add(lvi);
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            // Zero rows also results when the query fails before reading anything. The message
            // quotes the typed text whichever search was used.
            if (lvStoklar.Items.Count == 0)
            {
                MessageBox.Show(txtAra.Text + " Kodlu ürün sistemde kayitli degildir. Lütfen Güncelleme yapiniz", "KAYITSIZ ÜRÜN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                txtAra.SelectAll();
                txtAra.Focus();
            }
            else if (lvStoklar.Items.Count == 1)
            {
                // With one match, the row is selected and its card is shown without the user
                // having to pick it.
                lvStoklar.Items[0].Selected = true;
                kartGoster(lvStoklar.Items[0].Text);
            }
        }

        private void lvStoklar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The event can also fire when a row is deselected, which leaves SelectedItems empty.
            if (lvStoklar.SelectedItems.Count > 0)
            {
                kartGoster(lvStoklar.SelectedItems[0].Text);
            }
        }

        private void kartGoster(string stokKodu)
        {
            // Both lists are cleared up front so that a failing query never leaves the previous
            // item's units or depots showing.
            lvBirimler.Items.Clear();
            lvDepolar.Items.Clear();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand("SELECT STOKADI,BIRIMKODU,PAY,PAYDA,BARKOD FROM BIRIMLER WHERE STOKKODU=@stokKodu ORDER BY SIRANO", conn);
                cmd.Parameters.AddWithValue("@stokKodu", stokKodu);
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // Every unit row repeats STOKADI, so the label is rewritten on each row. If
                    // the item has no unit rows, the label keeps the previous item's text.
                    lblStokAdi.Text = stokKodu + " " + dr["STOKADI"].ToString();
                    ListViewItem lvi = new ListViewItem(dr["BIRIMKODU"].ToString());
                    // The conversion is shown as PAY/PAYDA: PAY 12 and PAYDA 1 give "12/1".
                    lvi.SubItems.Add(dr["PAY"].ToString() + "/" + dr["PAYDA"].ToString());
                    lvi.SubItems.Add(dr["BARKOD"].ToString());
                    // This empty cell reserves SubItems[3], which the price loop below writes
                    // into.
                    lvi.SubItems.Add("");
                    lvBirimler.Items.Add(lvi);
                }
                dr.Close();
                // The open connection is reused after the first reader has been closed.
                cmd = new SqlCeCommand("SELECT DEPOKODU,DEPOADI,MIKTAR FROM ARACSTOK WHERE STOKKODU=@stokKodu ORDER BY DEPOKODU", conn);
                cmd.Parameters.AddWithValue("@stokKodu", stokKodu);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    ListViewItem lvi = new ListViewItem(dr["DEPOKODU"].ToString());
                    lvi.SubItems.Add(dr["DEPOADI"].ToString());
                    lvi.SubItems.Add(dr["MIKTAR"].ToString());
                    lvDepolar.Items.Add(lvi);
                }
                dr.Close();
                // Sales prices (TIPI 1) for every customer ('0'); the list may not have been pulled.
                foreach (ListViewItem birim in lvBirimler.Items)
                {
                    // One query runs per unit row. The unit code comes from that row's first
                    // column.
                    cmd = new SqlCeCommand("SELECT FIYAT FROM STOK_FIYAT_LISTELERI WHERE STOKKODU=@stokKodu AND BIRIMLER=@birim AND TIPI=1 AND MUSTERIKODU='0'", conn);
                    cmd.Parameters.AddWithValue("@stokKodu", stokKodu);
                    cmd.Parameters.AddWithValue("@birim", birim.Text);
                    object fiyat = cmd.ExecuteScalar();
                    // ExecuteScalar gives null when no price row exists, which leaves the cell
                    // blank. A price of 12.5 is shown as "12.50".
                    birim.SubItems[3].Text = fiyat == null ? "" : String.Format("{0:0.00}", fiyat);
                }
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
