/*
 * Lists, edits and closes reminders stored in the HATIRLATMALAR table. Liste reads reminders
 * joined to MUSTERI up to a cutoff date into the list view. Selecting a row stores its ID in
 * hatirlatmaID and copies its customer code and note into the text boxes. Görevi Sonlandır writes
 * the note and sets AKTIF to 0 for that ID. Kaydet inserts a new reminder when hatirlatmaID is 0
 * and updates the selected one otherwise. The static fields are copied into the form only in Load.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace TorbeLix
{

    public class frmHatirlatmaListem : Form
    {
        /// <summary>
        /// Read only in Load. After a save, Kaydet is disabled and nothing in this form re-enables
        /// it until the form loads again.
        /// </summary>
        public static bool kaydetButonuAktifmi = false;
        public static string musteriKodu = "";
        

        /// <summary>
        /// A value of 0 means no row is targeted, so Kaydet inserts a new reminder. Any other value
        /// is the ID that Kaydet or Görevi Sonlandır updates. Listing, finishing and saving all
        /// reset it to 0.
        /// </summary>
        public int hatirlatmaID;
        

        #region Windows Form Designer generated code

        public frmHatirlatmaListem()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button btnSorgula;
        private System.Windows.Forms.ListView lvListeEvraklar;
        private System.Windows.Forms.Button btnDegistir;
        private System.Windows.Forms.Button btnCikis;
        private System.Windows.Forms.ColumnHeader columnHeaderID;
        private System.Windows.Forms.ColumnHeader columnHeaderTarih;
        private System.Windows.Forms.ColumnHeader columnHeaderMkod;
        private System.Windows.Forms.ColumnHeader columnHeaderUnvan;
        private System.Windows.Forms.ColumnHeader columnHeaderAciklama;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.TextBox txtAciklama;
        private TextBox txtMusteriKodu;
        private Label label1;

        
        //Form overrides dispose to clean up the component list.
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.txtAciklama = new System.Windows.Forms.TextBox();
            this.txtMusteriKodu = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnCikis = new System.Windows.Forms.Button();
            this.btnDegistir = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnSorgula = new System.Windows.Forms.Button();
            this.lvListeEvraklar = new System.Windows.Forms.ListView();
            this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderTarih = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMkod = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUnvan = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAciklama = new System.Windows.Forms.ColumnHeader();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.btnKaydet);
            this.panel1.Controls.Add(this.txtAciklama);
            this.panel1.Controls.Add(this.txtMusteriKodu);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.btnCikis);
            this.panel1.Controls.Add(this.btnDegistir);
            this.panel1.Controls.Add(this.dateTimePicker1);
            this.panel1.Controls.Add(this.btnSorgula);
            this.panel1.Controls.Add(this.lvListeEvraklar);
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(238, 275);
            // 
            // btnKaydet
            // 
            this.btnKaydet.Location = new System.Drawing.Point(162, 174);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(73, 23);
            this.btnKaydet.TabIndex = 20;
            this.btnKaydet.Text = "Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // txtAciklama
            // 
            this.txtAciklama.Location = new System.Drawing.Point(3, 198);
            this.txtAciklama.Multiline = true;
            this.txtAciklama.Name = "txtAciklama";
            this.txtAciklama.Size = new System.Drawing.Size(232, 44);
            this.txtAciklama.TabIndex = 19;
            // 
            // txtMusteriKodu
            // 
            this.txtMusteriKodu.Location = new System.Drawing.Point(56, 174);
            this.txtMusteriKodu.Name = "txtMusteriKodu";
            this.txtMusteriKodu.ReadOnly = true;
            this.txtMusteriKodu.Size = new System.Drawing.Size(100, 23);
            this.txtMusteriKodu.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 175);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 20);
            this.label1.Text = "M.Kod :";
            // 
            // btnCikis
            // 
            this.btnCikis.Location = new System.Drawing.Point(162, 248);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.Size = new System.Drawing.Size(73, 20);
            this.btnCikis.TabIndex = 16;
            this.btnCikis.Text = "Kapat";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click_1);
            // 
            // btnDegistir
            // 
            this.btnDegistir.Enabled = false;
            this.btnDegistir.Location = new System.Drawing.Point(3, 248);
            this.btnDegistir.Name = "btnDegistir";
            this.btnDegistir.Size = new System.Drawing.Size(110, 20);
            this.btnDegistir.TabIndex = 15;
            this.btnDegistir.Text = "Görevi Sonlandır";
            this.btnDegistir.Click += new System.EventHandler(this.btnDegistir_Click_1);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(1, 2);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(186, 24);
            this.dateTimePicker1.TabIndex = 14;
            // 
            // btnSorgula
            // 
            this.btnSorgula.Location = new System.Drawing.Point(193, 2);
            this.btnSorgula.Name = "btnSorgula";
            this.btnSorgula.Size = new System.Drawing.Size(43, 25);
            this.btnSorgula.TabIndex = 13;
            this.btnSorgula.Text = "Liste";
            this.btnSorgula.Click += new System.EventHandler(this.btnSorgula_Click_1);
            // 
            // lvListeEvraklar
            // 
            this.lvListeEvraklar.Columns.Add(this.columnHeaderID);
            this.lvListeEvraklar.Columns.Add(this.columnHeaderTarih);
            this.lvListeEvraklar.Columns.Add(this.columnHeaderMkod);
            this.lvListeEvraklar.Columns.Add(this.columnHeaderUnvan);
            this.lvListeEvraklar.Columns.Add(this.columnHeaderAciklama);
            this.lvListeEvraklar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvListeEvraklar.FullRowSelect = true;
            this.lvListeEvraklar.Location = new System.Drawing.Point(3, 33);
            this.lvListeEvraklar.Name = "lvListeEvraklar";
            this.lvListeEvraklar.Size = new System.Drawing.Size(232, 138);
            this.lvListeEvraklar.TabIndex = 12;
            this.lvListeEvraklar.View = System.Windows.Forms.View.Details;
            this.lvListeEvraklar.SelectedIndexChanged += new System.EventHandler(this.lvListeEvraklar_SelectedIndexChanged_1);
            // 
            // columnHeaderID
            // 
            this.columnHeaderID.Text = "ID";
            this.columnHeaderID.Width = 0;
            // 
            // columnHeaderTarih
            // 
            this.columnHeaderTarih.Text = "Tarih";
            this.columnHeaderTarih.Width = 60;
            // 
            // columnHeaderMkod
            // 
            this.columnHeaderMkod.Text = "MKod";
            this.columnHeaderMkod.Width = 60;
            // 
            // columnHeaderUnvan
            // 
            this.columnHeaderUnvan.Text = "Ünvan";
            this.columnHeaderUnvan.Width = 60;
            // 
            // columnHeaderAciklama
            // 
            this.columnHeaderAciklama.Text = "Açıklama";
            this.columnHeaderAciklama.Width = 250;
            // 
            // frmHatirlatmaListem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.panel1);
            this.Name = "frmHatirlatmaListem";
            this.Text = "Hatırlatmalar";
            this.Load += new System.EventHandler(this.frmHatirlatmaListem_Load);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void btnSorgula_Click(object sender, EventArgs e)
        {
            

        }
        
        private void lvListeEvraklar_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnDegistir_Click(object sender, EventArgs e)
        {

        }

        private void btnCikis_Click(object sender, EventArgs e)
        {

        }

     

        private void btnCikis_Click_1(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnDegistir_Click_1(object sender, EventArgs e)
        {
            // Commas in the note become dots before quotes are doubled, e.g. a,b'c is stored as
            // 'a.b''c'.
            clsIslemler.sqlCalistir("UPDATE HATIRLATMALAR SET  ACIKLAMA='" + txtAciklama.Text.Replace(",",".").Replace("'", "''") + "',AKTIF=0 WHERE ID=" + hatirlatmaID, false);
            // The reset means a later Kaydet inserts a new reminder instead of rewriting the one
            // just finished. The button also stays off until another row is selected.
            hatirlatmaID = 0;
            btnDegistir.Enabled = false;
         
        }

        
        private void lvListeEvraklar_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // Every item is scanned, so with several rows selected the last selected one in list
            // order sets hatirlatmaID and the text boxes. When the selection clears, the previous
            // values remain.
            for (int sayi = 0; sayi < lvListeEvraklar.Items.Count; sayi++)
            {
                if (lvListeEvraklar.Items[sayi].Selected)
                {
                    btnDegistir.Enabled = true;
                    // The sub-item indices follow the order used when filling the list: 0 ID (the
                    // hidden zero-width column), 1 TARIH, 2 MUSTERIKODU, 3 UNVAN, 4 ACIKLAMA.
                    hatirlatmaID = int.Parse(lvListeEvraklar.Items[sayi].SubItems[0].Text);
                    string musteriKodu = lvListeEvraklar.Items[sayi].SubItems[2].Text;
                    string tarih = lvListeEvraklar.Items[sayi].SubItems[1].Text;
                    string notlar = lvListeEvraklar.Items[sayi].SubItems[4].Text;
                  

                    if (lvListeEvraklar.Items[sayi].SubItems[0].Text != "")
                    {
                        txtAciklama.Text = notlar;
                        txtMusteriKodu.Text = musteriKodu;
                    }
                }
            }

        }

        private void btnSorgula_Click_1(object sender, EventArgs e)
        {
            hatirlatmaID = 0;
            // The query uses the day after the picked one with <=. Rows saved below carry only a
            // yyyy-MM-dd date, so reminders dated up to and including the following day are
            // listed. AKTIF is not filtered, so finished reminders appear too.
            string tarih = " AND H.TARIH <='" + string.Format("{0:yyyy-MM-dd}", dateTimePicker1.Value.AddDays(1)) + "'";
            string sorgu = "SELECT M.UNVAN,H.* FROM MUSTERI M,HATIRLATMALAR H WHERE M.MUSTERIKODU=H.MUSTERIKODU " + tarih + " ORDER BY H.TARIH ASC";
            // The form opens its own SqlCe connection on frmGiris.ceConnStringSirket instead of
            // going through clsIslemler.
            System.Data.SqlServerCe.SqlCeConnection conn = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand(sorgu, conn);
                System.Data.SqlServerCe.SqlCeDataReader rdr = cmd.ExecuteReader();
                // The list is cleared only after the reader opens. If opening or executing fails,
                // the catch closes the connection and the earlier rows stay visible.
                lvListeEvraklar.Items.Clear();
                while (rdr.Read())
                {
                    ListViewItem liste = new ListViewItem();
                    liste.Text = rdr["ID"].ToString();
                    liste.SubItems.Add(rdr["TARIH"].ToString());
                    liste.SubItems.Add(rdr["MUSTERIKODU"].ToString());
                    liste.SubItems.Add(rdr["UNVAN"].ToString());
                    liste.SubItems.Add(rdr["ACIKLAMA"].ToString());
                    
                    

                    lvListeEvraklar.Items.Add(liste);
                }
                rdr.Close();
                conn.Close();
            }
            catch (Exception)
            {
                conn.Close();
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // The customer-code box is read-only, so its text comes only from Load or from a
            // selected row. When it is empty, the save is refused.
            if (txtMusteriKodu.Text == "")
            {
                txtMusteriKodu.Focus();
                return;
            }

            string aktifMi = "0";
            
            // New rows are always inserted with AKTIF set to 2; updates leave AKTIF as it is, so an
            // edited reminder stays open (only Görevi Sonlandır sets 0).
            aktifMi = "2";


            // TERMINALID is always written as '0' on insert. The update path leaves both
            // TERMINALID and AKTIF untouched.
            if (hatirlatmaID == 0)
            {
                clsIslemler.sqlCalistir("INSERT INTO HATIRLATMALAR (PLASIYERKODU,TARIH,AKTIF,MUSTERIKODU,ACIKLAMA,TERMINALID) VALUES ('" + (frmGiris.plasiyerKodu ?? "").Replace("'", "''") + "','" + string.Format("{0:yyyy-MM-dd}", dateTimePicker1.Value) + "','" + aktifMi + "','" + txtMusteriKodu.Text.Replace("'", "''") + "','" + txtAciklama.Text.Replace("'", "''") + "','0')", false);
            }
            else
            {
                clsIslemler.sqlCalistir("UPDATE HATIRLATMALAR SET PLASIYERKODU='" + (frmGiris.plasiyerKodu ?? "").Replace("'", "''") + "',MUSTERIKODU='" + txtMusteriKodu.Text.Replace("'", "''") + "',TARIH='" + string.Format("{0:yyyy-MM-dd}", dateTimePicker1.Value) + "',ACIKLAMA='" + txtAciklama.Text.Replace("'", "''") + "' WHERE ID=" + hatirlatmaID, false);
            }
            hatirlatmaID = 0;

            txtAciklama.Text = "";
            txtMusteriKodu.Text = "";
            // Refreshing the list through the Liste handler also resets hatirlatmaID to 0 before
            // the rows are reloaded.
            btnSorgula_Click_1(sender, e);
            btnKaydet.Enabled = false;
        }

        private void frmHatirlatmaListem_Load(object sender, EventArgs e)
        {
            // Both values come from the static fields as they stand when the form loads.
            btnKaydet.Enabled = kaydetButonuAktifmi;
            txtMusteriKodu.Text = musteriKodu;
        }


    }
}
