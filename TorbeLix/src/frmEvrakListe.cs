/*
 * Lists documents from the local SQL Server CE database for the day chosen in the date picker and
 * the type chosen in the combo box, and lets the user inspect or change a selected one.
 * btnSorgula_Click turns the combo text into table names and filter values, and evrakListele runs
 * one of four query shapes to fill a ten-column list view. Selecting a row copies its cells into
 * string fields, which btnincele_Click and btnDegistir_Click hand to other forms. The order of use
 * is to list, then select, then inspect or change. Permission flags in PlasiyerBilgileri decide
 * whether the change button is enabled.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlServerCe;

using System.Data.SqlClient;

namespace TorbeLix
{
    public class frmEvrakListe : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lvListeEvraklar;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Button btnSorgula;
        private System.Windows.Forms.ComboBox cmbEvrakTipi;
        private System.Windows.Forms.Button btnincele;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.Button btnCikis;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.Button btnDegistir;
        private System.Windows.Forms.ColumnHeader columnAktarildi;
        /// <summary>
        /// Whether the selected row's document is marked transferred. It is set on selection from
        /// column 9 and read by btnDegistir_Click, which refuses to hand off a transferred
        /// document.
        /// </summary>
        private bool evrakAktarildi;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The ten columns are added in the order that the subitem indexes in
        /// ciftTiklaListe and evrakListele rely on, from ID at index 0 to Aktarildi at index 9. ID
        /// and Normal / Iade have width 0, so they are hidden but still hold values that are read.
        /// The combo item texts must match the strings compared in btnSorgula_Click and
        /// cmbEvrakTipi_SelectedIndexChanged exactly. btnDegistir starts disabled until the load
        /// and combo handlers decide.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEvrakListe));
            this.lvListeEvraklar = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnAktarildi = new System.Windows.Forms.ColumnHeader();
            this.btnSorgula = new System.Windows.Forms.Button();
            this.cmbEvrakTipi = new System.Windows.Forms.ComboBox();
            this.btnincele = new System.Windows.Forms.Button();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.btnCikis = new System.Windows.Forms.Button();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.btnDegistir = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvListeEvraklar
            // 
            this.lvListeEvraklar.Columns.Add(columnHeader1);
            this.lvListeEvraklar.Columns.Add(columnHeader2);
            this.lvListeEvraklar.Columns.Add(columnHeader3);
            this.lvListeEvraklar.Columns.Add(columnHeader4);
            this.lvListeEvraklar.Columns.Add(columnHeader5);
            this.lvListeEvraklar.Columns.Add(columnHeader6);
            this.lvListeEvraklar.Columns.Add(columnHeader7);
            this.lvListeEvraklar.Columns.Add(columnHeader8);
            this.lvListeEvraklar.Columns.Add(columnHeader9);
            this.lvListeEvraklar.Columns.Add(columnAktarildi);
            
            this.lvListeEvraklar.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvListeEvraklar.FullRowSelect = true;
            this.lvListeEvraklar.Location = new System.Drawing.Point(3, 64);
            this.lvListeEvraklar.Name = "lvListeEvraklar";
            this.lvListeEvraklar.Size = new System.Drawing.Size(232, 178);
            this.lvListeEvraklar.TabIndex = 4;
            this.lvListeEvraklar.View = System.Windows.Forms.View.Details;
            this.lvListeEvraklar.SelectedIndexChanged += new System.EventHandler(this.lvListeEvraklar_SelectedIndexChanged);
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
            // columnHeader4
            // 
            this.columnHeader4.Text = "Tipi";
            this.columnHeader4.Width = 45;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "EvrakTipi ";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeader5.Width = 62;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "MusteriKodu";
            this.columnHeader6.Width = 60;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Unvan";
            this.columnHeader7.Width = 150;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Normal / Iade";
            this.columnHeader8.Width = 0;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Diger";
            this.columnHeader9.Width = 60;
            // 
            // columnAktarildi
            // 
            this.columnAktarildi.Text = "Aktarildi";
            this.columnAktarildi.Width = 60;
            // 
            // btnSorgula
            // 
            this.btnSorgula.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.btnSorgula.Location = new System.Drawing.Point(202, 29);
            this.btnSorgula.Name = "btnSorgula";
            this.btnSorgula.Size = new System.Drawing.Size(29, 25);
            this.btnSorgula.TabIndex = 5;
            this.btnSorgula.Text = "Liste";
            this.btnSorgula.Click += new System.EventHandler(this.btnSorgula_Click);
            // 
            // cmbEvrakTipi
            // 
            this.cmbEvrakTipi.Items.Add("SATIS FATURASI");
            this.cmbEvrakTipi.Items.Add("MUSTERI SIPARISI");
            this.cmbEvrakTipi.Items.Add("DEPO SIPARISI");
            this.cmbEvrakTipi.Items.Add("TAHSILAT");
            this.cmbEvrakTipi.Items.Add("SATIS IRSALIYESI");
            this.cmbEvrakTipi.Items.Add("ALIS IRSALIYESI");
            this.cmbEvrakTipi.Items.Add("SATIS-IADE IRSALIYESI");
            this.cmbEvrakTipi.Items.Add("ALIS-IADE IRSALIYESI");
            this.cmbEvrakTipi.Items.Add("IADE FATURASI");
            this.cmbEvrakTipi.Items.Add("DEPO TRANSFER");
            this.cmbEvrakTipi.Items.Add("SEVKIYATLARIMIZ");
            this.cmbEvrakTipi.Location = new System.Drawing.Point(30, 29);
            this.cmbEvrakTipi.Name = "cmbEvrakTipi";
            this.cmbEvrakTipi.Size = new System.Drawing.Size(166, 23);
            this.cmbEvrakTipi.TabIndex = 6;
            this.cmbEvrakTipi.SelectedIndexChanged += new System.EventHandler(this.cmbEvrakTipi_SelectedIndexChanged);
            // 
            // btnincele
            // 
            this.btnincele.Location = new System.Drawing.Point(100, 245);
            this.btnincele.Name = "btnincele";
            this.btnincele.Size = new System.Drawing.Size(90, 20);
            this.btnincele.TabIndex = 7;
            this.btnincele.Text = "İncele";
            this.btnincele.Click += new System.EventHandler(this.btnincele_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(4, 30);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(24, 22);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pictureBox2
            // 
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(4, 242);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(24, 22);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // btnCikis
            // 
            this.btnCikis.Location = new System.Drawing.Point(192, 245);
            this.btnCikis.Name = "btnCikis";
            this.btnCikis.Size = new System.Drawing.Size(43, 20);
            this.btnCikis.TabIndex = 8;
            this.btnCikis.Text = "Kapat";
            this.btnCikis.Click += new System.EventHandler(this.btnCikis_Click);
            // 
            // dateTimePicker1
            // 
            this.dateTimePicker1.Location = new System.Drawing.Point(30, 2);
            this.dateTimePicker1.Name = "dateTimePicker1";
            this.dateTimePicker1.Size = new System.Drawing.Size(200, 24);
            this.dateTimePicker1.TabIndex = 11;
            // 
            // btnDegistir
            // 
            this.btnDegistir.Enabled = false;
            this.btnDegistir.Location = new System.Drawing.Point(34, 245);
            this.btnDegistir.Name = "btnDegistir";
            this.btnDegistir.Size = new System.Drawing.Size(60, 20);
            this.btnDegistir.TabIndex = 14;
            this.btnDegistir.Text = "Değiştir";
            this.btnDegistir.Click += new System.EventHandler(this.btnDegistir_Click);
            // 
            // frmEvrakListe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.btnDegistir);
            this.Controls.Add(this.dateTimePicker1);
            this.Controls.Add(this.btnCikis);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.btnincele);
            this.Controls.Add(this.cmbEvrakTipi);
            this.Controls.Add(this.btnSorgula);
            this.Controls.Add(this.lvListeEvraklar);
            this.Name = "frmEvrakListe";
            this.Text = "...:::EvrakListe:::...";
            this.Load += new System.EventHandler(this.frmEvrakListe_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Cells of the selected row, copied by ciftTiklaListe. eSeri and eSira also serve as the
        /// "a row is selected" test, and both handlers clear them after use.
        /// </summary>
        string eSeri = "";
        string eSira = "";
        string eTipi = "";
        string eTipimiz = "";
        string musteriKodu = "";
        string normalIade = "";
        string musteriUnvan = "";
        /// <summary>
        /// Set by evrakListele from the last listing, not from the current combo text.
        /// btnincele_Click and btnDegistir_Click branch on tabloMaster.
        /// </summary>
        string tabloMaster = "";
        string tabloDetay = "";
        string tipi = "";

        public frmEvrakListe()
        {
           
            InitializeComponent();
        }
        /// <summary>
        /// Copies the cells of each selected item into the row fields, so with several rows
        /// selected the last one wins. When nothing is selected, the fields keep their earlier
        /// values.
        /// </summary>
        void ciftTiklaListe() 
        {
            for (int i = 0; i < lvListeEvraklar.Items.Count; i++)
            {
                if (lvListeEvraklar.Items[i].Selected == true)
                {
                    // Indexes follow the column order: 1 series, 2 sequence, 3 Tipi, 4 EvrakTipi,
                    // 5 customer code, 6 title, 7 normal/return, 9 transferred.
                    eSeri = lvListeEvraklar.Items[i].SubItems[1].Text;
                    eSira = lvListeEvraklar.Items[i].SubItems[2].Text;
                    eTipi = lvListeEvraklar.Items[i].SubItems[3].Text;
                    eTipimiz = lvListeEvraklar.Items[i].SubItems[4].Text;
                    musteriKodu = lvListeEvraklar.Items[i].SubItems[5].Text;
                    musteriUnvan = lvListeEvraklar.Items[i].SubItems[6].Text;
                    normalIade = lvListeEvraklar.Items[i].SubItems[7].Text;

                    // A new frmButonMenu instance is built on each selection just to pass the
                    // selected customer code to musteriBilgileriniYukle.
                    frmButonMenu butonMenuLoad = new frmButonMenu();
                    butonMenuLoad.musteriBilgileriniYukle(musteriKodu);

                    // Column 9 holds the row's AKTARILDI value. Only a non-empty value is parsed.
                    // Text that is not "True" or "False" sets the flag to false, and an empty value
                    // leaves the flag as it was from an earlier selection.
                    if (lvListeEvraklar.Items[i].SubItems[9].Text != "")
                    {
                        try
                        {
                            evrakAktarildi = Boolean.Parse(lvListeEvraklar.Items[i].SubItems[9].Text);
                        }
                        catch
                        {
                            evrakAktarildi = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps the combo text to evrakListele arguments in the order master table, tipi, document
        /// type, detail table, normal/return. "MUSTERI SIPARISI" has its own if before the else-if
        /// chain and matches nothing in the chain, so only one call is made. Text that matches no
        /// case lists nothing and leaves the old rows in place.
        /// </summary>
        private void btnSorgula_Click(object sender, System.EventArgs e)
        {

            if (cmbEvrakTipi.Text == "MUSTERI SIPARISI")
            {
                this.evrakListele("SIPARISMASTER", "SATIS", "SIPARIS", "SIPARISDETAY", "NORMAL");
            }
            if (cmbEvrakTipi.Text == "DEPO SIPARISI")
            {
                this.evrakListele("SIPARISMASTER", "ALIS", "SIPARIS", "SIPARISDETAY", "NORMAL");
            }
            else if (cmbEvrakTipi.Text == "SATIS FATURASI")
            {
                this.evrakListele("FATURAMASTER", "SATIS", "FATURA", "STOKHAR", "NORMAL");
            }
            else if (cmbEvrakTipi.Text == "SATIS IRSALIYESI")
            {
                this.evrakListele("IRSALIYEMASTER", "SATIS", "IRSALIYE", "STOKHAR", "NORMAL");
            }
            else if (cmbEvrakTipi.Text == "SATIS-IADE IRSALIYESI")
            {
                this.evrakListele("IRSALIYEMASTER", "SATIS", "IRSALIYE", "STOKHAR", "IADE");
            }

            else if (cmbEvrakTipi.Text == "ALIS IRSALIYESI")
            {
                this.evrakListele("IRSALIYEMASTER", "ALIS", "IRSALIYE", "STOKHAR", "NORMAL");
            }
            else if (cmbEvrakTipi.Text == "ALIS-IADE IRSALIYESI")
            {
                this.evrakListele("IRSALIYEMASTER", "ALIS", "IRSALIYE", "STOKHAR", "IADE");
            }
            else if (cmbEvrakTipi.Text == "IADE FATURASI")
            {
                this.evrakListele("FATURAMASTER", "ALIS", "FATURA", "STOKHAR", "IADE");
            }
            else if (cmbEvrakTipi.Text == "DEPO TRANSFER")
            {
                // The normal/return value is empty because the DATMASTER query does not filter on
                // it.
                this.evrakListele("DATMASTER", "DAT", "DEPO TRANSFER", "DATDETAY", "");
            }
            else if (cmbEvrakTipi.Text == "TAHSILAT")
            {
                // For this table, "H" is compared with the GELENMI column, not with TIPI.
                this.evrakListele("CARIHAREKETLER", "H", "TAHSILAT", "", "");
            }

            else if (cmbEvrakTipi.Text == "SEVKIYATLARIMIZ")
            {
                // Only the table name matters here, since that query has no date, type or return
                // filter.
                this.evrakListele("SEVKIYATLARIMIZ", "", "", "" ,"");
            }
        }

        /// <summary>
        /// Stores the table names and tipi for the two action buttons, then fills the list with one
        /// of four queries chosen by the master table name. Each branch builds rows with the same
        /// ten-cell layout so ciftTiklaListe can read any of them. The date filter spans the whole
        /// day of the picker: the value is formatted once as yyyy-MM-dd 00:00:00 and once as
        /// yyyy-MM-dd 23:59:59, so the picker's time of day is ignored. Only SqlCeException is
        /// caught and shown in a message box.
        /// </summary>
        private void evrakListele(string tabloMasterListele, string tipiListele, string evrakTipiListele, string tabloDetayListele, string normalIadeListele)
        {
            tabloMaster = tabloMasterListele;
            tabloDetay = tabloDetayListele;
            tipi = tipiListele;

            SqlCeConnection connLocal = new System.Data.SqlServerCe.SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                connLocal.Open();

                // The list is cleared only after Open succeeds, so a failed open leaves the
                // previous rows shown.
                lvListeEvraklar.Items.Clear();
                SqlCeCommand cmdLocalExe = new SqlCeCommand();
                cmdLocalExe.Connection = connLocal;


                SqlCeDataReader dr;

                // For depot transfers, column 4 shows the document type text passed in instead of
                // a database value, normal/return is fixed to NORMAL, and Diger stays empty.
                if (tabloMasterListele == "DATMASTER")
                {
                    //Depo Transfer
                    cmdLocalExe.CommandText = ("SELECT MASTER.*,M.UNVAN AS UNVAN2 FROM " + tabloMasterListele + " MASTER,MUSTERI M WHERE M.MUSTERIKODU=MASTER.MUSTERIKODU AND MASTER.TIPI=@tipi AND MASTER.TARIH BETWEEN '" + string.Format("{0:yyyy-MM-dd 00:00:00}" , dateTimePicker1.Value) + "' AND '" + string.Format("{0:yyyy-MM-dd 23:59:59}" , dateTimePicker1.Value) + "' ORDER BY MASTER.EVRAKSERI DESC, CAST(MASTER.EVRAKSIRA AS INT) DESC ");
                    cmdLocalExe.Parameters.AddWithValue("@tipi", tipiListele);

                    dr = cmdLocalExe.ExecuteReader();
                    while (dr.Read())
                    {
                        ListViewItem itemEvrak = new ListViewItem();

                        itemEvrak.Text = dr["ID"].ToString();

                        itemEvrak.SubItems.Add(dr["EVRAKSERI"].ToString());
                        itemEvrak.SubItems.Add(dr["EVRAKSIRA"].ToString());
                        itemEvrak.SubItems.Add(dr["TIPI"].ToString());
                        itemEvrak.SubItems.Add(evrakTipiListele);
                        itemEvrak.SubItems.Add(dr["MUSTERIKODU"].ToString());
                        itemEvrak.SubItems.Add(dr["UNVAN2"].ToString());
                        itemEvrak.SubItems.Add("NORMAL");
                        itemEvrak.SubItems.Add("");
                        itemEvrak.SubItems.Add(dr["AKTARILDI"].ToString());

                        lvListeEvraklar.Items.Add(itemEvrak);
                    }
                    dr.Close();
                }
                else if (tabloMasterListele == "CARIHAREKETLER")
                {
                    //Tahsilat
                    cmdLocalExe.CommandText = ("SELECT MASTER.*, M.UNVAN AS UNVAN2 FROM " + tabloMasterListele + " MASTER, MUSTERI M WHERE M.MUSTERIKODU=MASTER.MUSTERIKODU AND MASTER.EVRAKTIPI=@evrakTipi AND MASTER.GELENMI=@tipi AND MASTER.TARIH BETWEEN '" + string.Format("{0:yyyy-MM-dd 00:00:00}" , dateTimePicker1.Value) + "' AND '" + string.Format("{0:yyyy-MM-dd 23:59:59}" , dateTimePicker1.Value) + "' ORDER BY MASTER.EVRAKSERI DESC,  CAST(MASTER.EVRAKSIRANO AS INT) DESC ");
                    cmdLocalExe.Parameters.AddWithValue("@evrakTipi", evrakTipiListele);
                    cmdLocalExe.Parameters.AddWithValue("@tipi", tipiListele);

                    dr = cmdLocalExe.ExecuteReader();
                    while (dr.Read())
                    {
                        ListViewItem itemEvrak = new ListViewItem();

                        itemEvrak.Text = dr["ID"].ToString();

                        itemEvrak.SubItems.Add(dr["FATURAEVRAKSERI"].ToString());
                        itemEvrak.SubItems.Add(dr["FATURAEVRAKSIRA"].ToString());
                        itemEvrak.SubItems.Add(dr["ACIKLAMA"].ToString());
                        itemEvrak.SubItems.Add(dr["EVRAKTIPI"].ToString());
                        itemEvrak.SubItems.Add(dr["MUSTERIKODU"].ToString());
                        itemEvrak.SubItems.Add(dr["UNVAN2"].ToString());
                        itemEvrak.SubItems.Add("NORMAL");
                        itemEvrak.SubItems.Add(dr["PORTFOYNO"].ToString());
                        itemEvrak.SubItems.Add(dr["AKTARILDI"].ToString());

                        lvListeEvraklar.Items.Add(itemEvrak);
                    }
                    dr.Close();
                }
                else if (tabloMasterListele == "SEVKIYATLARIMIZ")
                {
                    //Sevkiyatlarımız 
                    cmdLocalExe.CommandText = ("SELECT MASTER.*, M.UNVAN AS UNVAN2 FROM " + tabloMasterListele + " MASTER, MUSTERI M WHERE M.MUSTERIKODU=MASTER.MUSTERIKODU  ORDER BY MASTER.ID DESC, MASTER.EVRAKSIRA DESC ");

                    dr = cmdLocalExe.ExecuteReader();
                    while (dr.Read())
                    {
                        //Listelemede sadece aktarılmamış evraklar gözüküyor
                        if (dr["AKTARILDI"].ToString() == "0")
                        {
                            ListViewItem itemEvrak = new ListViewItem();

                            itemEvrak.Text = dr["ID"].ToString();

                            itemEvrak.SubItems.Add(dr["EVRAKSERI"].ToString());
                            itemEvrak.SubItems.Add(dr["EVRAKSIRA"].ToString());
                            itemEvrak.SubItems.Add(dr["ALISSATISTIPI"].ToString());
                            itemEvrak.SubItems.Add(dr["EVRAKTIPI"].ToString());
                            itemEvrak.SubItems.Add(dr["MUSTERIKODU"].ToString());
                            itemEvrak.SubItems.Add(dr["UNVAN2"].ToString());
                            itemEvrak.SubItems.Add(dr["NORMALIADE"].ToString());
                            itemEvrak.SubItems.Add("");
                            itemEvrak.SubItems.Add(dr["AKTARILDI"].ToString());

                            lvListeEvraklar.Items.Add(itemEvrak);
                        }
                      
                    }
                    dr.Close();
                }

                else
                {
                    // For DEPO SIPARISI, an extra condition limits the rows to the customer code
                    // equal to frmGiris.plasiyerKodu, and null becomes "". The condition is
                    // spliced into the SQL before ORDER BY, and its parameter is added with the
                    // others.
                    string plasiyerKodu = "";
                    if (cmbEvrakTipi.Text == "DEPO SIPARISI")
                    {
                        plasiyerKodu = " AND M.MUSTERIKODU=@plasiyerKodu";
                        cmdLocalExe.Parameters.AddWithValue("@plasiyerKodu", (object)frmGiris.plasiyerKodu ?? "");
                        tipiListele = "ALIS";
                    }


                    //Satış Faturası, Sipariş,Irsaliye
                    cmdLocalExe.CommandText = ("SELECT MASTER.*, M.UNVAN AS UNVAN2 FROM " + tabloMasterListele + " MASTER, MUSTERI M WHERE M.MUSTERIKODU=MASTER.MUSTERIKODU AND MASTER.EVRAKTIPI=@evrakTipi AND MASTER.TIPI=@tipi AND MASTER.NORMALIADE=@normalIade AND MASTER.TARIH BETWEEN '" + string.Format("{0:yyyy-MM-dd 00:00:00}" , dateTimePicker1.Value) + "' AND '" + string.Format("{0:yyyy-MM-dd 23:59:59}" , dateTimePicker1.Value) + "'" + plasiyerKodu + " ORDER BY MASTER.EVRAKSERI DESC, CAST(MASTER.EVRAKSIRA AS INT) DESC ");
                    cmdLocalExe.Parameters.AddWithValue("@evrakTipi", evrakTipiListele);
                    cmdLocalExe.Parameters.AddWithValue("@tipi", tipiListele);
                    cmdLocalExe.Parameters.AddWithValue("@normalIade", normalIadeListele);


                    dr = cmdLocalExe.ExecuteReader();
                    while (dr.Read())
                    {
                        ListViewItem itemEvrak = new ListViewItem();

                        itemEvrak.Text = dr["ID"].ToString();

                        itemEvrak.SubItems.Add(dr["EVRAKSERI"].ToString());
                        itemEvrak.SubItems.Add(dr["EVRAKSIRA"].ToString());
                        itemEvrak.SubItems.Add(dr["TIPI"].ToString());
                        itemEvrak.SubItems.Add(dr["EVRAKTIPI"].ToString());
                        itemEvrak.SubItems.Add(dr["MUSTERIKODU"].ToString());
                        itemEvrak.SubItems.Add(dr["UNVAN2"].ToString());
                        itemEvrak.SubItems.Add(dr["NORMALIADE"].ToString());
                        itemEvrak.SubItems.Add("");
                        itemEvrak.SubItems.Add(dr["AKTARILDI"].ToString());

                        lvListeEvraklar.Items.Add(itemEvrak);
                    }
                    dr.Close();
                }
                connLocal.Close();

            }
            catch (SqlCeException ex)
            {
                MessageBox.Show("Açıklama: " + ex.Message, "Evrak Listeleme Hatası");
            }

        }

        /// <summary>
        /// Needs a selected row, which means a non-empty series or sequence. It opens a modal form
        /// chosen by the master table of the last listing. Afterwards it clears eSeri and eSira, so
        /// a row must be selected again before another inspect or change.
        /// </summary>
        private void btnincele_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;

            if (eSeri != "" || eSira != "")
            {
                if (tabloMaster == "DATMASTER")
                {
                    Cursor.Current = Cursors.Default;
                    // Depot transfers pass the fixed strings "DEPOTRANSFER" and "SATIS" in the
                    // slots where other branches pass the row's document type and tipi.
                    frmEvrakIncele frmEvrakIncele = new frmEvrakIncele(tabloMaster, tabloDetay, eSeri, eSira, "DEPOTRANSFER", "SATIS", normalIade, musteriKodu);
                    frmEvrakIncele.ShowDialog();
                    frmEvrakIncele = null;

                }
                else if (tabloMaster == "CARIHAREKETLER")
                {
                    Cursor.Current = Cursors.Default;
                    string gelenMidir = "";
                    // "A" is passed only when column 4 reads exactly TAHSILAT; any other text
                    // gives "B".
                    if (eTipimiz == "TAHSILAT")
                    {
                        gelenMidir = "A";
                    }
                    else
                    {
                        gelenMidir = "B";
                    }
                    frmEvrakIncele frmEvrakIncele = new frmEvrakIncele(tabloMaster, tabloDetay, eSeri, eSira, eTipimiz, gelenMidir, normalIade, musteriKodu);
                    frmEvrakIncele.ShowDialog();
                    frmEvrakIncele = null;
                }
                else if (tabloMaster == "SEVKIYATLARIMIZ")
                {
                    Cursor.Current = Cursors.Default;
                    // The selection is handed over through static fields of
                    // frmBekleyenSiparisListesiBaslangic, so they are set before the form is
                    // constructed and shown.
                    frmBekleyenSiparisListesiBaslangic.secilenEvrakSeri = eSeri;
                    frmBekleyenSiparisListesiBaslangic.secilenEvrakSira = eSira;
                    frmBekleyenSiparisListesiBaslangic.secilenMusteriKodu = musteriKodu;
                    frmBekleyenSiparisListesiBaslangic.secilenMusteriUnvan = musteriUnvan;
                    frmBekleyenSiparisListesiBaslangic.secilenEvrakTipi = eTipimiz;

                    frmBekleyenSiparisListesiBaslangic frmBekleyenListe = new frmBekleyenSiparisListesiBaslangic();
                    frmBekleyenListe.ShowDialog();
                }
                else
                {                    
                    Cursor.Current = Cursors.Default;
                    // Invoices, orders and delivery notes pass column 4 (document type) and column
                    // 3 (Tipi) as they were read from the row.
                    frmEvrakIncele frmEvrakIncele = new frmEvrakIncele(tabloMaster, tabloDetay, eSeri, eSira, eTipimiz, eTipi, normalIade, musteriKodu);
                    frmEvrakIncele.ShowDialog();           
                    frmEvrakIncele = null;
                }             
                
                eSeri = "";
                eSira = "";
            }
            else
            {
                MessageBox.Show("Evrak Seçiniz.");
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Setting index 0 selects "SATIS FATURASI" and fires cmbEvrakTipi_SelectedIndexChanged,
        /// which sets btnDegistir from faturaDegistirme. The kampanyayaMudahale check runs after
        /// that, so it can enable the button even when the combo handler disabled it. Nothing is
        /// listed until Liste is pressed.
        /// </summary>
        private void frmEvrakListe_Load(object sender, EventArgs e)
        {
            cmbEvrakTipi.SelectedIndex = 0;

            if (PlasiyerBilgileri.kampanyayaMudahale)
            {
                btnDegistir.Enabled = true;
            }
        }

        /// <summary>
        /// Runs on every selection change, including when a row is deselected.
        /// </summary>
        private void lvListeEvraklar_SelectedIndexChanged(object sender, EventArgs e)
        {
            ciftTiklaListe();
        }

        private void btnCikis_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        /// <summary>
        /// Hands a selected document that is not transferred to frmSiparisYeni through its static
        /// fields, then closes this list. The button is disabled while this runs. Only master
        /// tables other than DATMASTER, CARIHAREKETLER and SEVKIYATLARIMIZ are handed off. For
        /// those three, or when the document is transferred, the selection is still cleared and the
        /// form still closes.
        /// </summary>
        private void btnDegistir_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            btnDegistir.Enabled = false;

            if (eSeri != "" || eSira != "")
            {
                if (tabloMaster != "DATMASTER" && tabloMaster != "CARIHAREKETLER" && tabloMaster != "SEVKIYATLARIMIZ")
                {
                    if (!evrakAktarildi)
                    {
                        //*Değiştirilen sipariş evrakını frmSiparisYeni'e gönderiyoruz
                        frmSiparisYeni.gelenEvrakSeri = eSeri;
                        frmSiparisYeni.gelenEvrakSira = eSira;
                        
                        //*Gelecek evrakın tablo isimlerini frmSiparisYeni'e gönderiyoruz
                        frmSiparisYeni.tabloDetay = tabloDetay;
                        frmSiparisYeni.tabloMaster = tabloMaster;
                       
                        //*Gelecek evrakın tipini frmSiparisYeni'e gönderiyoruz
                        frmSiparisYeni.evrakTipi = eTipimiz;
                        
                        //*Gelecek evrakın alis-satis tipini frmSiparisYeni'e gönderiyoruz
                        frmSiparisYeni.alisSatisTipi = eTipi;
                        
                        // The direction is "GIRIS" only when column 3 is exactly "ALIS". Any other
                        // value, including "SATIS" or empty, gives "CIKIS".
                        string gelenGirisCikisTipi = "CIKIS";
                        if (eTipi == "ALIS")
                        {
                            gelenGirisCikisTipi = "GIRIS";
                        }

                        //*Gelecek evrakın giris-cikis tipini frmSiparisYeni'e gönderiyoruz
                        frmSiparisYeni.girisCikisTipi = gelenGirisCikisTipi;

                        //*Gelecek evrakın müşteri kodunu frmSiparisYeni'e gönderiyoruz
                        frmSiparisYeni.gelenMusteriKodu = musteriKodu;

                        //*Gelecek evrakın normal-iade bilgisini frmSiparisYeni'e gönderiyoruz
                        frmSiparisYeni.normalIade = normalIade;

                        //*frmSiparisYeni formunu açıyoruz
                        frmSiparisYeni frmTemp = new frmSiparisYeni();
                        frmTemp.Show();
                        frmTemp = null;
                    }
                    else
                    {
                        MessageBox.Show("Bu Evrak Aktarılmıs Değiştiremezsiniz");
                    }
                }

                eSeri = "";
                eSira = "";
                this.Close();

            }
            else
            {
                MessageBox.Show("Evrak Seçiniz.");
            }
            btnDegistir.Enabled = true;
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Enables the change button from the permission flag that fits the chosen type: both
        /// invoice types use faturaDegistirme, MUSTERI SIPARISI uses siparisDegistirme, TAHSILAT
        /// uses tahsilatDegistirme, all four delivery-note types use irsaliyeDegistirme, and DEPO
        /// TRANSFER uses datDegistirme. DEPO SIPARISI, SEVKIYATLARIMIZ and any other text disable
        /// it. The check follows the combo text, while btnDegistir_Click acts on the table of the
        /// last listing.
        /// </summary>
        private void cmbEvrakTipi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbEvrakTipi.Text == "SATIS FATURASI")
            {
                if (PlasiyerBilgileri.faturaDegistirme)
                {
                    btnDegistir.Enabled = true;
                }
                else
                {
                    btnDegistir.Enabled = false;
                }
            }
            else if (cmbEvrakTipi.Text == "IADE FATURASI")
            {
                if (PlasiyerBilgileri.faturaDegistirme)
                {
                    btnDegistir.Enabled = true;
                }
                else
                {
                    btnDegistir.Enabled = false;
                }
            }
            else if (cmbEvrakTipi.Text == "MUSTERI SIPARISI")
            {
                if (PlasiyerBilgileri.siparisDegistirme)
                {
                    btnDegistir.Enabled = true;
                }
                else
                {
                    btnDegistir.Enabled = false;
                }
            }
            else if (cmbEvrakTipi.Text == "TAHSILAT")
            {
                if (PlasiyerBilgileri.tahsilatDegistirme)
                {
                    btnDegistir.Enabled = true;
                }
                else
                {
                    btnDegistir.Enabled = false;
                }
            }
            else if (cmbEvrakTipi.Text == "SATIS IRSALIYESI")
            {
                if (PlasiyerBilgileri.irsaliyeDegistirme)
                {
                    btnDegistir.Enabled = true;
                }
                else
                {
                    btnDegistir.Enabled = false;
                }
            }
            else if (cmbEvrakTipi.Text == "ALIS IRSALIYESI")
            {
                if (PlasiyerBilgileri.irsaliyeDegistirme)
                {
                    btnDegistir.Enabled = true;
                }
                else
                {
                    btnDegistir.Enabled = false;
                }
            }
            else if (cmbEvrakTipi.Text == "SATIS-IADE IRSALIYESI")
            {
                if (PlasiyerBilgileri.irsaliyeDegistirme)
                {
                    btnDegistir.Enabled = true;
                }
                else
                {
                    btnDegistir.Enabled = false;
                }
            }
            else if (cmbEvrakTipi.Text == "ALIS-IADE IRSALIYESI")
            {
                if (PlasiyerBilgileri.irsaliyeDegistirme)
                {
                    btnDegistir.Enabled = true;
                }
                else
                {
                    btnDegistir.Enabled = false;
                }
            }
            else if (cmbEvrakTipi.Text == "DEPO TRANSFER")
            {
                if (PlasiyerBilgileri.datDegistirme)
                {
                    btnDegistir.Enabled = true;
                }
                else
                {
                    btnDegistir.Enabled = false;
                }
            }
            else
            {
                btnDegistir.Enabled = false;
            }
        }
    }
}
