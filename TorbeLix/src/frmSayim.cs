/*
 * Runs a depot stock count on a phone-sized form. On load it fills the depot lists and proposes
 * the next count number. Each Enter on a barcode or stock code runs stokBul, which sets the shared
 * stokKodu and the unit list. Enter in the quantity field or the Ekle button then writes one SAYIM
 * row at once, and the list shows every row of the current series and number. Kaplan-free ordering
 * aside, Kaydet only writes the number back to EVRAKSERITAKIP, and the evrakOzelKod read on load
 * picks the row it updates.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;

namespace TorbeLix
{
    /// <summary>
    /// Depot stock count: each item counted (by barcode or stock code, with its quantity and unit)
    /// is a SAYIM row of this count's series and number (EVRAKSERI, FISNO) and depot; the transfer
    /// screen's count send (clsIslemler.sayimAktarHepsi) takes the unsent rows to the server.
    /// </summary>
    public class frmSayim : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtEvrakSeri;
        private System.Windows.Forms.TextBox txtFisNo;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cmbDepoKodu;
        private System.Windows.Forms.ComboBox cmbDepoAdi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtBarkod;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtStokKodu;
        private System.Windows.Forms.Label lblStokAdi;
        private System.Windows.Forms.Label label5;
        private txtFloatTextBox txtMiktar;
        private System.Windows.Forms.ComboBox cmbBirim;
        private System.Windows.Forms.Button btnEkle;
        private System.Windows.Forms.ListView lvListe;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnSil;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Button btnKapat;

        /// <summary>
        /// Set only by a stokBul that finds the item, and cleared at the start of stokBul and by
        /// temizle. btnEkle refuses to add while it is empty, so a code typed without Enter is
        /// never added.
        /// </summary>
        string stokKodu = "";
        // OZELKOD of the series row the count number was read from: the save updates that row only.
        string evrakOzelKod = "";

        public frmSayim()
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
            this.txtEvrakSeri = new System.Windows.Forms.TextBox();
            this.txtFisNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDepoKodu = new System.Windows.Forms.ComboBox();
            this.cmbDepoAdi = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtBarkod = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtStokKodu = new System.Windows.Forms.TextBox();
            this.lblStokAdi = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtMiktar = new txtFloatTextBox();
            this.cmbBirim = new System.Windows.Forms.ComboBox();
            this.btnEkle = new System.Windows.Forms.Button();
            this.lvListe = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.btnSil = new System.Windows.Forms.Button();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.btnKapat = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label1.Location = new System.Drawing.Point(3, 5);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 16);
            this.label1.Text = "Seri/Fiş :";
            // 
            // txtEvrakSeri
            // 
            this.txtEvrakSeri.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtEvrakSeri.Location = new System.Drawing.Point(68, 2);
            this.txtEvrakSeri.Name = "txtEvrakSeri";
            this.txtEvrakSeri.Size = new System.Drawing.Size(75, 19);
            this.txtEvrakSeri.TabIndex = 0;
            // 
            // txtFisNo
            // 
            this.txtFisNo.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtFisNo.Location = new System.Drawing.Point(149, 2);
            this.txtFisNo.Name = "txtFisNo";
            this.txtFisNo.Size = new System.Drawing.Size(79, 19);
            this.txtFisNo.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.label2.Location = new System.Drawing.Point(3, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(62, 16);
            this.label2.Text = "Depo :";
            // 
            // cmbDepoKodu
            // 
            this.cmbDepoKodu.Location = new System.Drawing.Point(68, 24);
            this.cmbDepoKodu.Name = "cmbDepoKodu";
            this.cmbDepoKodu.Size = new System.Drawing.Size(32, 19);
            this.cmbDepoKodu.Visible = false;
            // 
            // cmbDepoAdi
            // 
            this.cmbDepoAdi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDepoAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbDepoAdi.Location = new System.Drawing.Point(68, 24);
            this.cmbDepoAdi.Name = "cmbDepoAdi";
            this.cmbDepoAdi.Size = new System.Drawing.Size(160, 19);
            this.cmbDepoAdi.TabIndex = 2;
            this.cmbDepoAdi.SelectedIndexChanged += new System.EventHandler(this.cmbDepoAdi_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label3.Location = new System.Drawing.Point(3, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(62, 16);
            this.label3.Text = "Barkod :";
            // 
            // txtBarkod
            // 
            this.txtBarkod.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtBarkod.Location = new System.Drawing.Point(68, 47);
            this.txtBarkod.Name = "txtBarkod";
            this.txtBarkod.Size = new System.Drawing.Size(160, 19);
            this.txtBarkod.TabIndex = 3;
            this.txtBarkod.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBarkod_KeyDown);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label4.Location = new System.Drawing.Point(3, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 16);
            this.label4.Text = "S.Kodu :";
            // 
            // txtStokKodu
            // 
            this.txtStokKodu.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtStokKodu.Location = new System.Drawing.Point(68, 69);
            this.txtStokKodu.Name = "txtStokKodu";
            this.txtStokKodu.Size = new System.Drawing.Size(160, 19);
            this.txtStokKodu.TabIndex = 4;
            this.txtStokKodu.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStokKodu_KeyDown);
            // 
            // lblStokAdi
            // 
            this.lblStokAdi.BackColor = System.Drawing.Color.RoyalBlue;
            this.lblStokAdi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lblStokAdi.ForeColor = System.Drawing.Color.White;
            this.lblStokAdi.Location = new System.Drawing.Point(3, 91);
            this.lblStokAdi.Name = "lblStokAdi";
            this.lblStokAdi.Size = new System.Drawing.Size(225, 18);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label5.Location = new System.Drawing.Point(3, 115);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 16);
            this.label5.Text = "Miktar:";
            // 
            // txtMiktar
            // 
            this.txtMiktar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.txtMiktar.Location = new System.Drawing.Point(44, 112);
            this.txtMiktar.Name = "txtMiktar";
            this.txtMiktar.Size = new System.Drawing.Size(50, 19);
            this.txtMiktar.TabIndex = 5;
            this.txtMiktar.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtMiktar_KeyDown);
            // 
            // cmbBirim
            // 
            this.cmbBirim.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbBirim.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbBirim.Location = new System.Drawing.Point(98, 112);
            this.cmbBirim.Name = "cmbBirim";
            this.cmbBirim.Size = new System.Drawing.Size(64, 19);
            this.cmbBirim.TabIndex = 6;
            // 
            // btnEkle
            // 
            this.btnEkle.Location = new System.Drawing.Point(166, 111);
            this.btnEkle.Name = "btnEkle";
            this.btnEkle.Size = new System.Drawing.Size(62, 21);
            this.btnEkle.TabIndex = 7;
            this.btnEkle.Text = "Ekle";
            this.btnEkle.Click += new System.EventHandler(this.btnEkle_Click);
            // 
            // lvListe
            // 
            this.lvListe.Columns.Add(this.columnHeader1);
            this.lvListe.Columns.Add(this.columnHeader2);
            this.lvListe.Columns.Add(this.columnHeader3);
            this.lvListe.Columns.Add(this.columnHeader4);
            this.lvListe.Columns.Add(this.columnHeader5);
            this.lvListe.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvListe.FullRowSelect = true;
            this.lvListe.Location = new System.Drawing.Point(2, 136);
            this.lvListe.Name = "lvListe";
            this.lvListe.Size = new System.Drawing.Size(226, 110);
            this.lvListe.TabIndex = 8;
            this.lvListe.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ID";
            this.columnHeader1.Width = 0;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Stok Kodu";
            this.columnHeader2.Width = 50;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Stok Adı";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Miktar";
            this.columnHeader4.Width = 40;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Birim";
            this.columnHeader5.Width = 40;
            // 
            // btnSil
            // 
            this.btnSil.Location = new System.Drawing.Point(3, 250);
            this.btnSil.Name = "btnSil";
            this.btnSil.Size = new System.Drawing.Size(55, 22);
            this.btnSil.TabIndex = 9;
            this.btnSil.Text = "Sil";
            this.btnSil.Click += new System.EventHandler(this.btnSil_Click);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Location = new System.Drawing.Point(62, 250);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(80, 22);
            this.btnKaydet.TabIndex = 10;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(146, 250);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(82, 22);
            this.btnKapat.TabIndex = 11;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // frmSayim
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.FromArgb(128, 192, 255);
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.btnSil);
            this.Controls.Add(this.lvListe);
            this.Controls.Add(this.btnEkle);
            this.Controls.Add(this.cmbBirim);
            this.Controls.Add(this.txtMiktar);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.lblStokAdi);
            this.Controls.Add(this.txtStokKodu);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtBarkod);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cmbDepoAdi);
            this.Controls.Add(this.cmbDepoKodu);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtFisNo);
            this.Controls.Add(this.txtEvrakSeri);
            this.Controls.Add(this.label1);
            this.Name = "frmSayim";
            this.Text = "DEPO SAYIM";
            this.Load += new System.EventHandler(this.frmSayim_Load);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Depots from DEPOLAR (the salesperson's own preselected) and the number after the last
        /// one stored for counts in EVRAKSERITAKIP.
        /// </summary>
        private void frmSayim_Load(object sender, EventArgs e)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // cmbDepoKodu is hidden and filled in step with cmbDepoAdi, so the same index in
                // both combos means the same depot.
                SqlCeDataReader dr = new SqlCeCommand("SELECT * FROM DEPOLAR", conn).ExecuteReader();
                while (dr.Read())
                {
                    cmbDepoKodu.Items.Add(dr["DEPOKODU"].ToString());
                    cmbDepoAdi.Items.Add(dr["DEPOADI"].ToString());
                }
                dr.Close();
                dr = new SqlCeCommand("SELECT EVRAKSERI,EVRAKSIRA,OZELKOD FROM EVRAKSERITAKIP WHERE TIPI='SAYIM' AND EVRAKTIPI='SAYIM' AND NORMALIADE='NORMAL'", conn).ExecuteReader();
                // Only the first matching series row is read.
                if (dr.Read())
                {
                    txtEvrakSeri.Text = dr["EVRAKSERI"].ToString();
                    // EVRAKSIRA holds the last saved number, so a stored 41 shows 42.
                    txtFisNo.Text = (int.Parse(dr["EVRAKSIRA"].ToString()) + 1).ToString();
                    evrakOzelKod = dr["OZELKOD"].ToString();
                }
                else
                {
                    // With no series row the series box stays empty and btnEkle refuses to add
                    // until the user types a series.
                    txtFisNo.Text = "1";
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            // Selects the depot whose code equals the salesperson's exit depot. When there is no
            // match, or the depot is null and searched as "", IndexOf gives -1 and no depot is
            // selected. A change of index runs cmbDepoAdi_SelectedIndexChanged, which moves the
            // hidden code combo to match.
            cmbDepoAdi.SelectedIndex = cmbDepoKodu.Items.IndexOf(PlasiyerBilgileri.plasiyerCikisDepo ?? "");
            // Rows are inserted on Ekle but the number is stored only on Kaydet. If the form is
            // closed with Kapat and reopened, it gets the same number and lists those earlier rows
            // again.
            listele();
            txtBarkod.Focus();
        }

        private void cmbDepoAdi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // btnEkle reads the depot code from the hidden combo, so it must follow the visible
            // name combo index for index.
            cmbDepoKodu.SelectedIndex = cmbDepoAdi.SelectedIndex;
        }

        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                stokBul("BARKOD", txtBarkod.Text);
            }
        }

        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                stokBul("STOKKODU", txtStokKodu.Text);
            }
        }

        /// <summary>
        /// The stock of a unit's barcode or of a stock code, with its units; the barcode's unit (or
        /// the first unit) is selected and one is proposed as the quantity.
        /// </summary>
        private void stokBul(string kolon, string aranan)
        {
            stokKodu = "";
            string birimKodu = "";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // kolon is joined into the SQL text and not passed as a parameter. In this form it
                // is only the literal BARKOD or STOKKODU. The first row by SIRANO is used: for a
                // barcode that is the unit carrying it, and for a stock code it is the unit with
                // the lowest SIRANO.
                SqlCeCommand cmd = new SqlCeCommand("SELECT STOKKODU,STOKADI,BIRIMKODU FROM BIRIMLER WHERE " + kolon + "=@aranan ORDER BY SIRANO", conn);
                cmd.Parameters.AddWithValue("@aranan", aranan);
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    stokKodu = dr["STOKKODU"].ToString();
                    lblStokAdi.Text = dr["STOKADI"].ToString();
                    birimKodu = dr["BIRIMKODU"].ToString();
                }
                dr.Close();
                cmbBirim.Items.Clear();
                // Lists all units of the found stock. When nothing was found, this searches for an
                // empty stock code.
                cmd = new SqlCeCommand("SELECT BIRIMKODU FROM BIRIMLER WHERE STOKKODU=@stokKodu ORDER BY SIRANO", conn);
                cmd.Parameters.AddWithValue("@stokKodu", stokKodu);
                dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    cmbBirim.Items.Add(dr["BIRIMKODU"].ToString());
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
            // Reached both when no row matched and when a database error left stokKodu empty.
            if (stokKodu == "")
            {
                MessageBox.Show(aranan + " Kodlu ürün sistemde kayitli degildir. Lütfen Güncelleme yapiniz", "KAYITSIZ ÜRÜN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                temizle();
                return;
            }
            txtStokKodu.Text = stokKodu;
            // Preselects the unit from the first query, so a barcode printed on a box selects the
            // box unit.
            cmbBirim.SelectedIndex = cmbBirim.Items.IndexOf(birimKodu);
            // Proposes a quantity of 1 and selects it, so Enter adds one unit at once and typing a
            // digit replaces it.
            txtMiktar.Text = "1";
            txtMiktar.SelectAll();
            txtMiktar.Focus();
        }

        private void temizle()
        {
            stokKodu = "";
            txtBarkod.Text = "";
            txtStokKodu.Text = "";
            lblStokAdi.Text = "";
            cmbBirim.Items.Clear();
            // "0" makes btnEkle reject the next add until a stock is found again, because the
            // quantity must be above zero.
            txtMiktar.Text = "0";
            txtBarkod.Focus();
        }

        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Enter in the quantity field adds through the same checks as the button.
                btnEkle_Click(sender, e);
            }
        }

        private void btnEkle_Click(object sender, EventArgs e)
        {
            // cmbDepoKodu.Text is empty while no depot is chosen.
            if (txtEvrakSeri.Text == "" || txtFisNo.Text == "" || cmbDepoKodu.Text == "")
            {
                MessageBox.Show("Evrak seri, sıra ve depoyu giriniz.", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            float miktar = 0;
            // Parsed with the invariant culture, so '.' is the decimal separator, the same one
            // txtFloatTextBox accepts. Text that does not parse leaves 0, which is rejected below:
            // "2.5" gives 2.5, while "-1" and "" are both refused.
            float.TryParse(txtMiktar.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out miktar);
            if (stokKodu == "" || miktar <= 0 || cmbBirim.Text == "")
            {
                txtMiktar.Focus();
                return;
            }
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // Each item becomes its own row with AKTARILDI 0 at the moment it is added.
                // MUSTERIKODU, SERINO and LOTNO are stored empty.
                SqlCeCommand cmd = new SqlCeCommand("INSERT INTO SAYIM (STOKKODU,STOKADI,DEPOKODU,MIKTAR,BIRIMKODU,FISNO,BARKOD,MUSTERIKODU,PLASIYERKODU,TARIH,AKTARILDI,EVRAKSERI,SERINO,LOTNO) VALUES (@stokKodu,@stokAdi,@depoKodu,@miktar,@birimKodu,@fisNo,@barkod,'',@plasiyerKodu,@tarih,0,@evrakSeri,'','')", conn);
                cmd.Parameters.AddWithValue("@stokKodu", stokKodu);
                cmd.Parameters.AddWithValue("@stokAdi", lblStokAdi.Text);
                cmd.Parameters.AddWithValue("@depoKodu", cmbDepoKodu.Text);
                cmd.Parameters.AddWithValue("@miktar", miktar);
                cmd.Parameters.AddWithValue("@birimKodu", cmbBirim.Text);
                cmd.Parameters.AddWithValue("@fisNo", txtFisNo.Text);
                // Stores the barcode field as it stands, which stays empty when the user searched
                // by stock code after a clear.
                cmd.Parameters.AddWithValue("@barkod", txtBarkod.Text);
                cmd.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu);
                // DateTime.Today carries the date with midnight as its time.
                cmd.Parameters.AddWithValue("@tarih", DateTime.Today);
                cmd.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                cmd.ExecuteNonQuery();
                conn.Close();
            }
            catch (SqlCeException hata)
            {
                conn.Close();
                clsSistem.sqlExceptionGoster(hata, "INSERT INTO SAYIM", "Sayim Kayit", this.Name);
            }
            // Refresh and clear run even after a failed insert, so the list shows what is actually
            // stored.
            listele();
            temizle();
        }

        private void listele()
        {
            lvListe.Items.Clear();
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // Filters by series and number only, not by depot, so rows of this number added
                // under other depots show too. Newest rows come first.
                SqlCeCommand cmd = new SqlCeCommand("SELECT ID,STOKKODU,STOKADI,MIKTAR,BIRIMKODU FROM SAYIM WHERE EVRAKSERI=@evrakSeri AND FISNO=@fisNo ORDER BY ID DESC", conn);
                cmd.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                cmd.Parameters.AddWithValue("@fisNo", txtFisNo.Text);
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    // The SAYIM ID sits in the zero-width first column, and btnSil reads it from
                    // there.
                    ListViewItem lvi = new ListViewItem(dr["ID"].ToString());
                    lvi.SubItems.Add(dr["STOKKODU"].ToString());
                    lvi.SubItems.Add(dr["STOKADI"].ToString());
                    lvi.SubItems.Add(dr["MIKTAR"].ToString());
                    lvi.SubItems.Add(dr["BIRIMKODU"].ToString());
                    lvListe.Items.Add(lvi);
                }
                dr.Close();
                conn.Close();
            }
            catch (SqlCeException)
            {
                conn.Close();
            }
        }

        private void btnSil_Click(object sender, EventArgs e)
        {
            // Needs a selected row and a Yes answer. No is the default button.
            if (lvListe.SelectedItems.Count > 0 && MessageBox.Show("Seçili ürünü silmek istediğinizden eminmisiniz ?", "Ürün Sil", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                try
                {
                    conn.Open();
                    SqlCeCommand cmd = new SqlCeCommand("DELETE FROM SAYIM WHERE ID=@id", conn);
                    // Only the first selected row is deleted, by its ID.
                    cmd.Parameters.AddWithValue("@id", lvListe.SelectedItems[0].Text);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
                catch (SqlCeException)
                {
                    conn.Close();
                }
                listele();
            }
            txtBarkod.Focus();
        }

        /// <summary>Closes the count: its number is stored in EVRAKSERITAKIP for the next count.</summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // A count can be closed only when at least one row is listed for its series and
            // number.
            if (lvListe.Items.Count == 0)
            {
                MessageBox.Show("Evrakta ürün olmadığı için kaydedilemez!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
                return;
            }
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                // Updates only the series row whose OZELKOD was read on load. If the update
                // matches nothing, for example because load found no row and evrakOzelKod stayed
                // "", a new row is inserted. After saving 42, the next opening proposes 43.
                SqlCeCommand cmd = new SqlCeCommand("UPDATE EVRAKSERITAKIP SET EVRAKSERI=@evrakSeri,EVRAKSIRA=@fisNo WHERE TIPI='SAYIM' AND EVRAKTIPI='SAYIM' AND NORMALIADE='NORMAL' AND OZELKOD=@ozelKod", conn);
                cmd.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                cmd.Parameters.AddWithValue("@fisNo", txtFisNo.Text);
                cmd.Parameters.AddWithValue("@ozelKod", evrakOzelKod);
                if (cmd.ExecuteNonQuery() == 0)
                {
                    cmd.CommandText = "INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA,OZELKOD) VALUES ('SAYIM','SAYIM','NORMAL',@evrakSeri,@fisNo,@ozelKod)";
                    cmd.ExecuteNonQuery();
                }
                conn.Close();
            }
            catch (SqlCeException hata)
            {
                conn.Close();
                clsSistem.sqlExceptionGoster(hata, "EVRAKSERITAKIP", "Sayim Kayit", this.Name);
            }
            // The form closes even after a database error.
            this.Close();
        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
