/*
 * Lets the user pick a print template and an output port, list the vehicle's stock, and send a
 * document to the printer through clsIrsaliyeYaz. On load, the template names for gelenTabloMaster
 * are read from SABLONMASTER, and the selected template's layout values are copied into the form's
 * fields. The form also fills the port list and restores the saved port and print type from
 * frmGiris. The Yaz button then passes those cached fields, the four gelen strings and the two
 * combo texts to evrakOlustur. If the template changes, its row is read again so the cached values
 * follow the selection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Data.SqlClient;

namespace TorbeLix
{
	public class frmIrsaliyeBasma : System.Windows.Forms.Form
	{
        /// <summary>
        /// Filters SABLONMASTER by TABLOMASTERADI in sablonListele, so only templates for this
        /// master table are offered.
        /// </summary>
        public static string gelenTabloMaster = "IRSALIYEMASTER";
        public static string gelenTabloDetay = "";


        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnListele;
        private System.Windows.Forms.ListView lvListe;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnYazdir;
        private System.Windows.Forms.ComboBox cmbSablon;
        private System.Windows.Forms.ComboBox cmbComPort;
        private System.Windows.Forms.CheckBox chkNegatif;
        private System.Windows.Forms.Button btnKapat;
        private System.Windows.Forms.ComboBox cmbYazdirmaTipi;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;

        clsIrsaliyeYaz clsYazdir = new clsIrsaliyeYaz();

        /// <summary>
        /// These layout values stay at 1 until sablonBilgisiYukle finds a matching template row,
        /// and the same goes for the three strings below staying null. Printing before a template
        /// loads sends those defaults.
        /// </summary>
        int maxSatir = 1;
        int maxStun = 1;

        int maxKacKalem = 1;
        int uzunKarakterSayisi = 1;
        int kisaKarakterSayisi = 1;

        int ilkSayfaBoslugu = 1;

        string tabloAdi;
        string evrakSablonAdi;
        string tabloMasterAdi;

        /// <summary>
        /// The form never assigns these, so evrakOlustur receives empty strings for series,
        /// sequence, customer and document type.
        /// </summary>
        string gelenEvrakSeri = "";
        string gelenEvrakSira = "";
        string gelenMusteriKodu = "";
        string gelenEvrakTipi = "";

		public frmIrsaliyeBasma()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region "Windows Form Designer generated code"

        /// <summary>
        /// Sends the last loaded template values together with the visible text of the port and
        /// print type combos.
        /// </summary>
        private void btnYazdir_Click(object sender, System.EventArgs e)
        {           
            clsYazdir.evrakOlustur(maxSatir, maxStun, maxKacKalem, uzunKarakterSayisi, kisaKarakterSayisi, gelenEvrakSeri, gelenEvrakSira, gelenEvrakTipi, gelenMusteriKodu, tabloAdi, evrakSablonAdi, ilkSayfaBoslugu, tabloMasterAdi, cmbComPort.Text, cmbYazdirmaTipi.Text);
        }

        /// <summary>
        /// sablonListele sets the first template as selected, which can raise SelectedIndexChanged
        /// and load its values. The explicit call below then loads the values for whatever
        /// cmbSablon.Text is.
        /// </summary>
        private void frmIrsaliyeBasma_Load(object sender, System.EventArgs e)
        {
            sablonListele();

            sablonBilgisiYukle();
            

            // Clears the designer's list (COM0–COM14, BSP1–BSP5) and replaces it with COM0–COM13
            // and BSP0–BSP4.
            cmbComPort.Items.Clear();

            cmbComPort.Items.Add("COM0");
            cmbComPort.Items.Add("COM1");
            cmbComPort.Items.Add("COM2");
            cmbComPort.Items.Add("COM3");
            cmbComPort.Items.Add("COM4");
            cmbComPort.Items.Add("COM5");
            cmbComPort.Items.Add("COM6");
            cmbComPort.Items.Add("COM7");
            cmbComPort.Items.Add("COM8");
            cmbComPort.Items.Add("COM9");
            cmbComPort.Items.Add("COM10");
            cmbComPort.Items.Add("COM11");  
            cmbComPort.Items.Add("COM12");
            cmbComPort.Items.Add("COM13");

            
            cmbComPort.Items.Add("BSP0");
            cmbComPort.Items.Add("BSP1");
            cmbComPort.Items.Add("BSP2");
            cmbComPort.Items.Add("BSP3");
            cmbComPort.Items.Add("BSP4");


            // Selects the first entry that matches the saved port exactly. If none matches,
            // nothing is selected and the port passed to printing is whatever the combo's text is.
            for (int sayac = 0; sayac < cmbComPort.Items.Count; sayac++)
            {
                if (cmbComPort.Items[sayac].ToString() == frmGiris.blueToothPort)
                {
                    cmbComPort.SelectedIndex = sayac;                    
                    break;
                }
            }

            if (cmbSablon.Items.Count > 0)
            {
                cmbSablon.SelectedIndex = 0;
            }

            // Parses the saved print type as an index into the seven items "0"–"6". Non-numeric
            // text or a value outside 0–6 throws here.
            cmbYazdirmaTipi.SelectedIndex = int.Parse(frmGiris.yazdirmaTipi);
        }

        /// <summary>
        /// Fills cmbSablon in name order. Any exception is swallowed after closing the connection,
        /// which can leave the combo empty.
        /// </summary>
        private void sablonListele()
        {            
            SqlCeConnection conLocal = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                SqlCeConnection Baglanti = conLocal;

                Baglanti.Open();

                string _Sql = "SELECT * FROM SABLONMASTER WHERE TABLOMASTERADI=@TABLOMASTERADI ORDER BY SABLONADI ASC";
                SqlCeCommand cmd2 = new SqlCeCommand(_Sql, Baglanti);
                cmd2.Parameters.AddWithValue("@TABLOMASTERADI", frmIrsaliyeBasma.gelenTabloMaster ?? "");
                SqlCeDataReader myReader = cmd2.ExecuteReader();

                cmbSablon.Items.Clear();
                while (myReader.Read() == true)
                {
                    cmbSablon.Items.Add(myReader["SABLONADI"].ToString());
                }

                if (cmbSablon.Items.Count > 0)
                {
                    cmbSablon.SelectedIndex = 0;
                }
                                
                Baglanti.Close();

            }
            catch (Exception)
            {
                conLocal.Close();
            }
        }

        private void btnListele_Click(object sender, System.EventArgs e)
        {
            stokListele();
        }

        /// <summary>
        /// Looks up the template named by cmbSablon.Text. When no row matches, the layout fields
        /// keep their previous values.
        /// </summary>
        private void sablonBilgisiYukle()
        {
            SqlCeConnection conLocal = new SqlCeConnection(frmGiris.ceConnStringNorvelia);
            try
            {
                SqlCeConnection Baglanti = conLocal;

                Baglanti.Open();

                string _Sql = "SELECT * FROM SABLONMASTER WHERE SABLONADI=@SABLONADI";
                SqlCeCommand cmd2 = new SqlCeCommand(_Sql, Baglanti);
                cmd2.Parameters.AddWithValue("@SABLONADI", cmbSablon.Text ?? "");
                SqlCeDataReader myReader = cmd2.ExecuteReader();

                // Each number column is parsed one by one, so a failure in one of them leaves the
                // earlier fields updated and the later ones unchanged.
                if (myReader.Read() == true)
                {
                    maxSatir = int.Parse(myReader["MAXSATIR"].ToString());
                    maxStun = int.Parse(myReader["MAXSTUN"].ToString());

                    maxKacKalem = int.Parse(myReader["MAXKALEM"].ToString());
                    uzunKarakterSayisi = int.Parse(myReader["ENUZUN"].ToString()); ;
                    kisaKarakterSayisi = int.Parse(myReader["ENKISA"].ToString());

                    ilkSayfaBoslugu = int.Parse(myReader["ILKSAYFABOSLUGU"].ToString());

                    tabloAdi = myReader["TABLOADI"].ToString();
                    evrakSablonAdi = myReader["SABLONADI"].ToString();
                    tabloMasterAdi = myReader["TABLOMASTERADI"].ToString();                

                }

                Baglanti.Close();


            }
            catch (Exception)
            {
                // Errors are ignored, so a template that fails to load still leaves the last good
                // or default values in place.
                conLocal.Close();
            }
        }


        /// <summary>
        /// Lists ARACSTOK rows for the salesperson's exit warehouse in lvListe. The subitem order
        /// must match the seven column headers.
        /// </summary>
        private void stokListele()
        {
            SqlCeConnection conLocal = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                SqlCeConnection Baglanti = conLocal;

                Baglanti.Open();

                string _Sql = "";
                // When unchecked, a row shows if any of the three quantities is nonzero. For
                // example, MIKTAR -2 with the other two at 0 is listed, but all three at 0 is not.
                if (chkNegatif.Checked == false)
                {
                    _Sql = "SELECT * FROM ARACSTOK WHERE DEPOKODU=@DEPOKODU AND (MIKTAR<>0 OR IADEMIKTAR<>0 OR BIREBIR<>0)";
                }
                else
                {
                    // When checked, MIKTAR -2 with the other two at 0 is hidden, while all three
                    // at 0 is listed because MIKTAR>=0 holds.
                    _Sql = "SELECT * FROM ARACSTOK WHERE DEPOKODU=@DEPOKODU AND (MIKTAR>=0 OR IADEMIKTAR>0 OR BIREBIR>0)";
                }
                
                SqlCeCommand cmd2 = new SqlCeCommand(_Sql, Baglanti);
                cmd2.Parameters.AddWithValue("@DEPOKODU", PlasiyerBilgileri.plasiyerCikisDepo ?? "");
                SqlCeDataReader myReader2 = cmd2.ExecuteReader();

                lvListe.Items.Clear();
                while (myReader2.Read() == true)
                {
                    ListViewItem item1 = new ListViewItem();

                    item1.Text = myReader2["STOKKODU"].ToString();
                    item1.SubItems.Add(myReader2["STOKADI"].ToString());
                    // Rounds the quantity to three decimals for display, for example 12.34567
                    // becomes 12.346.
                    item1.SubItems.Add(Math.Round(double.Parse(myReader2["MIKTAR"].ToString()), 3).ToString());
                    item1.SubItems.Add(myReader2["USTBIRIMKODU"].ToString());
                    item1.SubItems.Add(myReader2["YUKLENENMIKTAR"].ToString());
                    item1.SubItems.Add(myReader2["IADEMIKTAR"].ToString());
                    item1.SubItems.Add(myReader2["BIREBIR"].ToString());
        
                    lvListe.Items.Add(item1);
                                                            
                  }
                myReader2.Close();
                                
                Baglanti.Close();
                
                
            }
            catch (SqlCeException SQLex)
            {
                // Only SqlCeException is caught here. A parse failure on MIKTAR propagates and
                // leaves the list partly filled.
                MessageBox.Show("STOKKODU Listeleme Hatası " + SQLex.Message.ToString());
            }
        }

        /// <summary>
        /// Keeps the cached layout fields in step with the template shown in the combo.
        /// </summary>
        private void cmbSablon_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            sablonBilgisiYukle();
        }

        private void btnKapat_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Designer layout for a 238×275 client area. The port items added here are replaced in the
        /// Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.btnListele = new System.Windows.Forms.Button();
            this.lvListe = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnYazdir = new System.Windows.Forms.Button();
            this.cmbSablon = new System.Windows.Forms.ComboBox();
            this.cmbComPort = new System.Windows.Forms.ComboBox();
            this.chkNegatif = new System.Windows.Forms.CheckBox();
            this.btnKapat = new System.Windows.Forms.Button();
            this.cmbYazdirmaTipi = new System.Windows.Forms.ComboBox();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // btnListele
            // 
            this.btnListele.Location = new System.Drawing.Point(4, 3);
            this.btnListele.Name = "btnListele";
            this.btnListele.Size = new System.Drawing.Size(231, 20);
            this.btnListele.TabIndex = 0;
            this.btnListele.Text = "Araç Stogunu Listele";
            this.btnListele.Click += new System.EventHandler(this.btnListele_Click);
            // 
            // lvListe
            // 
            this.lvListe.Columns.Add(this.columnHeader1);
            this.lvListe.Columns.Add(this.columnHeader2);
            this.lvListe.Columns.Add(this.columnHeader3);
            this.lvListe.Columns.Add(this.columnHeader4);
            this.lvListe.Columns.Add(this.columnHeader5);
            this.lvListe.Columns.Add(this.columnHeader6);
            this.lvListe.Columns.Add(this.columnHeader7);
            this.lvListe.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.lvListe.FullRowSelect = true;
            this.lvListe.Location = new System.Drawing.Point(4, 47);
            this.lvListe.Name = "lvListe";
            this.lvListe.Size = new System.Drawing.Size(231, 199);
            this.lvListe.TabIndex = 1;
            this.lvListe.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Stok Kodu";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "StokAdı";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Miktar";
            this.columnHeader3.Width = 43;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Birim";
            this.columnHeader4.Width = 43;
            // 
            // btnYazdir
            // 
            this.btnYazdir.Location = new System.Drawing.Point(205, 248);
            this.btnYazdir.Name = "btnYazdir";
            this.btnYazdir.Size = new System.Drawing.Size(29, 20);
            this.btnYazdir.TabIndex = 2;
            this.btnYazdir.Text = "Yaz";
            this.btnYazdir.Click += new System.EventHandler(this.btnYazdir_Click);
            // 
            // cmbSablon
            // 
            this.cmbSablon.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbSablon.Location = new System.Drawing.Point(4, 249);
            this.cmbSablon.Name = "cmbSablon";
            this.cmbSablon.Size = new System.Drawing.Size(96, 19);
            this.cmbSablon.TabIndex = 3;
            this.cmbSablon.SelectedIndexChanged += new System.EventHandler(this.cmbSablon_SelectedIndexChanged);
            // 
            // cmbComPort
            // 
            this.cmbComPort.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbComPort.Items.Add("COM0");
            this.cmbComPort.Items.Add("COM1");
            this.cmbComPort.Items.Add("COM2");
            this.cmbComPort.Items.Add("COM3");
            this.cmbComPort.Items.Add("COM4");
            this.cmbComPort.Items.Add("COM5");
            this.cmbComPort.Items.Add("COM6");
            this.cmbComPort.Items.Add("COM7");
            this.cmbComPort.Items.Add("COM8");
            this.cmbComPort.Items.Add("COM9");
            this.cmbComPort.Items.Add("COM10");
            this.cmbComPort.Items.Add("COM11");
            this.cmbComPort.Items.Add("COM12");
            this.cmbComPort.Items.Add("COM13");
            this.cmbComPort.Items.Add("COM14");
            this.cmbComPort.Items.Add("BSP1");
            this.cmbComPort.Items.Add("BSP2");
            this.cmbComPort.Items.Add("BSP3");
            this.cmbComPort.Items.Add("BSP4");
            this.cmbComPort.Items.Add("BSP5");
            this.cmbComPort.Location = new System.Drawing.Point(101, 249);
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new System.Drawing.Size(49, 19);
            this.cmbComPort.TabIndex = 43;
            // 
            // chkNegatif
            // 
            this.chkNegatif.Location = new System.Drawing.Point(4, 24);
            this.chkNegatif.Name = "chkNegatif";
            this.chkNegatif.Size = new System.Drawing.Size(192, 20);
            this.chkNegatif.TabIndex = 44;
            this.chkNegatif.Text = "Negatif Stokları Gosterme";
            // 
            // btnKapat
            // 
            this.btnKapat.Location = new System.Drawing.Point(186, 25);
            this.btnKapat.Name = "btnKapat";
            this.btnKapat.Size = new System.Drawing.Size(48, 20);
            this.btnKapat.TabIndex = 46;
            this.btnKapat.Text = "Kapat";
            this.btnKapat.Click += new System.EventHandler(this.btnKapat_Click);
            // 
            // cmbYazdirmaTipi
            // 
            this.cmbYazdirmaTipi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.cmbYazdirmaTipi.Items.Add("0");
            this.cmbYazdirmaTipi.Items.Add("1");
            this.cmbYazdirmaTipi.Items.Add("2");
            this.cmbYazdirmaTipi.Items.Add("3");
            this.cmbYazdirmaTipi.Items.Add("4");
            this.cmbYazdirmaTipi.Items.Add("5");
            this.cmbYazdirmaTipi.Items.Add("6");
            this.cmbYazdirmaTipi.Location = new System.Drawing.Point(152, 249);
            this.cmbYazdirmaTipi.Name = "cmbYazdirmaTipi";
            this.cmbYazdirmaTipi.Size = new System.Drawing.Size(48, 19);
            this.cmbYazdirmaTipi.TabIndex = 76;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Yuklenen";
            this.columnHeader5.Width = 60;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "İade";
            this.columnHeader6.Width = 60;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "BireBir";
            this.columnHeader7.Width = 60;
            // 
            // frmIrsaliyeBasma
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(238, 275);
            this.Controls.Add(this.cmbYazdirmaTipi);
            this.Controls.Add(this.btnKapat);
            this.Controls.Add(this.chkNegatif);
            this.Controls.Add(this.btnYazdir);
            this.Controls.Add(this.cmbComPort);
            this.Controls.Add(this.cmbSablon);
            this.Controls.Add(this.lvListe);
            this.Controls.Add(this.btnListele);
            this.Name = "frmIrsaliyeBasma";
            this.Text = "IrsaliyeBasma";
            this.Load += new System.EventHandler(this.frmIrsaliyeBasma_Load);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
