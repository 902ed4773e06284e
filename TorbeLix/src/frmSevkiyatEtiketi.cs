/*
 * Lets the user find a customer in the local SQL Server CE database, pick one of its delivery
 * addresses and record a shipment label for a document number. satisNoktasiListele fills lvListe;
 * when the list gets focus, ciftTiklaListe stores the selected code in the static
 * secilenMusteriKodu and musteriAdresleriDoldur loads that customer's addresses into cmbAdresler.
 * btnEtiketYazdir_Click hands a SEVKIYATIZLEME insert to clsIslemler.sevkiyatIzlemeAktar, inserts
 * an ETIKET row through etiketEkle, and calls clsIslemler.etiketAktar only when that insert
 * succeeded. btnDogrula_Click looks up the document's customer through
 * clsIslemler.TabloCekSirketTicariSistem, then reuses the listing and address steps to preselect
 * the customer and address.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Microsoft.WindowsCE.Forms;
namespace TorbeLix
{
    public partial class frmSevkiyatEtiketi : Form
    {
        /// <summary>
        /// Shared helper used for the connection check and for handing off tracking rows, label
        /// rows and lookup queries.
        /// </summary>
        clsIslemler clsIslemler = new clsIslemler();
        /// <summary>
        /// Static, so the value outlives this form instance. It is set by ciftTiklaListe and
        /// btnDogrula_Click, and read by the address load and by both inserts.
        /// </summary>
        public static string secilenMusteriKodu = "";
        /// <summary>
        /// Reset to false at the start of etiketEkle and set to true only after its insert runs;
        /// btnEtiketYazdir_Click reads it to decide whether to call etiketAktar.
        /// </summary>
        private bool etiketEklendi = false;

        public frmSevkiyatEtiketi()
        {
            InitializeComponent();
        }

        private void btnListele_Click(object sender, EventArgs e)
        {

        }

        private void klavyeAc(object sender, EventArgs e)
        {

        }
        private void txtUnvan_KeyPress(object sender, KeyPressEventArgs e)
        {
        
        }
        private void klavyeKapat(object sender, EventArgs e)
        {

        }

       
        private void lvListe_KeyDown(object sender, KeyEventArgs e)
        {  
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a '...' literal in concatenated SQL,
        /// e.g. O'NEIL becomes O''NEIL. A null input returns null, which string concatenation
        /// treats as empty.
        /// </summary>
        private static string tirnakKacir(string deger)
        {
            return deger == null ? null : deger.Replace("'", "''");
        }

        /// <summary>
        /// Accepts only letters, digits and underscores; null or empty fails. "ETIKETA125" passes,
        /// "ETIKETA-125" fails on the hyphen. char.IsLetterOrDigit also accepts non-ASCII letters
        /// such as Ü.
        /// </summary>
        private static bool gecerliTabloAdi(string ad)
        {
            if (string.IsNullOrEmpty(ad))
                return false;
            foreach (char c in ad)
            {
                if (!char.IsLetterOrDigit(c) && c != '_')
                    return false;
            }
            return true;
        }

        private void satisNoktasiListele()
        {
           SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
           try
           {
               conn.Open();
               string sorguKriteri = "";
               string sqlQuery = "";

               // The checkbox picks both the searched column and the sort column. The ORDER BY
               // text is a fixed literal; only the search text goes in as a parameter.
               if (chkUnvan.Checked == true)
               {
                   sorguKriteri = " UNVAN ASC";
                   sqlQuery = "SELECT TOP(500)  ID, MUSTERIKODU, UNVAN, ADRES, DOVIZTURU, SATISDURSUN, GIDILDIMI FROM MUSTERI WHERE (UNVAN LIKE @aranan) ORDER BY " + sorguKriteri;
               }
               else
               {
                   sorguKriteri = " MUSTERIKODU ASC";
                   sqlQuery = "SELECT TOP(500)  ID, MUSTERIKODU, UNVAN, ADRES, DOVIZTURU, SATISDURSUN, GIDILDIMI FROM MUSTERI WHERE (MUSTERIKODU LIKE @aranan) ORDER BY " + sorguKriteri;
               }

               SqlCeCommand cmd = new SqlCeCommand(sqlQuery, conn);
               // Wrapping the text in % gives a substring match, so an empty box matches every
               // row, up to the TOP(500) limit.
               cmd.Parameters.AddWithValue("@aranan", "%" + txtUnvan.Text + "%");
               SqlCeDataReader drSiparisler = cmd.ExecuteReader();
               // Cleared only after the query has run, so a failing query leaves the previous list
               // on screen.
               lvListe.Items.Clear();


               // In this program type a fixed walk-in row (ID 0, code PA) comes first. It has five
               // columns, with no KİLİT value.
               if (frmGiris.programTipi == "MAGAZACILIK")
               {
                   ListViewItem eklenecek11 = new ListViewItem();
                   eklenecek11.Text = "0";
                   eklenecek11.SubItems.Add("PA");
                   eklenecek11.SubItems.Add("PERAKENDE ALICILAR");
                   eklenecek11.SubItems.Add("");
                   eklenecek11.SubItems.Add("TL");
                   lvListe.Items.Add(eklenecek11);
               }

               while (drSiparisler.Read())
               {
                   // DoEvents runs for each row, so other UI events, including clicks, can be
                   // handled while rows load.
                   System.Windows.Forms.Application.DoEvents();
                   ListViewItem eklenecek1 = new ListViewItem();
                   // The flags are compared by their text form "True". A stopped customer gets red
                   // text, a visited one a gray background, and the raw SATISDURSUN text fills the
                   // last column.
                   if (drSiparisler["SATISDURSUN"].ToString() == "True")
                       eklenecek1.ForeColor = Color.Red;
                   if (drSiparisler["GIDILDIMI"].ToString() == "True")
                       eklenecek1.BackColor = Color.Gray;

                   eklenecek1.Text = drSiparisler["ID"].ToString();
                   eklenecek1.SubItems.Add(drSiparisler["MUSTERIKODU"].ToString());
                   eklenecek1.SubItems.Add(drSiparisler["UNVAN"].ToString());
                   eklenecek1.SubItems.Add(drSiparisler["ADRES"].ToString());
                   eklenecek1.SubItems.Add(drSiparisler["DOVIZTURU"].ToString());
                   eklenecek1.SubItems.Add(drSiparisler["SATISDURSUN"].ToString());
                   lvListe.Items.Add(eklenecek1);
               }


               drSiparisler.Close();
               conn.Close();
               lvListe.Focus();

           }
           catch (Exception ex)
           {
               Console.WriteLine(ex.Message.ToString());
               conn.Close();
           }

        }

        private void btnListele_Click_1(object sender, EventArgs e)
        {
            // Disabled while listing because the DoEvents calls in the loop could otherwise start
            // a second listing from another click.
            btnListele.Enabled = false;
            satisNoktasiListele();
            // Width -1 sizes the KODU column to its longest item; -2 sizes it to its header text
            // when the list is empty.
            if (lvListe.Items.Count > 0)
                lvListe.Columns[1].Width = -1;
            else
                lvListe.Columns[1].Width = -2;

            btnListele.Enabled = true;
        }

        private void cmbAdresler_SelectedIndexChanged(object sender, EventArgs e)
        {


        }

        private void btnSevkiyatEtiket_Click(object sender, EventArgs e)
        {

           
        }

        private void musteriAdresleriDoldur(string musteriKodu)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            // Cleared before the try block, so a failed query leaves the combo box empty rather
            // than showing the previous customer's addresses.
            cmbAdresler.Items.Clear();
            try
            {
                conn.Open();
                string query = "SELECT * FROM MUSTERIADRESLERI WHERE MUSTERIKODU=@musteriKodu";

                SqlCeCommand cmd = new SqlCeCommand(query, conn);
                // The parameter is filled from the static field, not from the method's argument;
                // both callers pass that same value.
                cmd.Parameters.AddWithValue("@musteriKodu", secilenMusteriKodu ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();

                while (dr.Read())
                {
                    // Value1 holds MUSTERIKODU, Value2 SIRA and Value3 OZELKODU. etiketEkle and
                    // btnEtiketYazdir_Click read different pairs of these.
                    MyComboItem item = new MyComboItem();
                    item.Text = dr["ADRES"].ToString();
                    item.Value1 = dr["MUSTERIKODU"].ToString();
                    item.Value2 = dr["SIRA"].ToString();
                    item.Value3 = dr["OZELKODU"].ToString();
                    cmbAdresler.Items.Add(item);
                }

                dr.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
        }


        private void lvListe_GotFocus(object sender, EventArgs e)
        {
            // Since satisNoktasiListele ends with lvListe.Focus(), this also runs right after each
            // listing. The list was just refilled with new items, none of them selected, so the
            // address box is left unchanged.
            ciftTiklaListe();
        }

        private void ciftTiklaListe()
        {

            // Every row is checked, so if several rows are selected, the last one's code and
            // addresses are what remain.
            for (int i = 0; i < lvListe.Items.Count; i++)
            {

                if (lvListe.Items[i].Selected == true)
                {

                    // Sub-item 1 is the KODU column.
                    secilenMusteriKodu = lvListe.Items[i].SubItems[1].Text;
                    musteriAdresleriDoldur(secilenMusteriKodu);

                }


            }



        }


        private void etiketEkle()
        {
            etiketEklendi = false;
            // Only the three text boxes are checked here; the address selection is checked by the
            // caller before this runs.
            if (txtEvrakSeri.Text != "" && txtEvrakSira.Text != "" & txtEtiketSayisi.Text !="")
            {
                
                    string tarih = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);
                    string adresno;
                    string adreskodu;
                    string sqlQuery;

                    // The address row's MUSTERIKODU goes to SEVKMUSTERIKODU, and its SIRA goes to
                    // ADRESNO.
                    adresno = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value1;
                    adreskodu = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value2;

                    sqlQuery = ("INSERT INTO ETIKET (TIPI, PLASIYERKODU, MUSTERIKODU, SEVKMUSTERIKODU, ADRESNO, EVRAKSERI, EVRAKSIRA, TARIH, MIKTAR, YAZDIRILDIMI) VALUES ('SEVKIYAT',@plasiyerKodu,@musteriKodu,@sevkMusteriKodu,@adresNo,@evrakSeri,@evrakSira,@tarih,@miktar,0)");
                    SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

                    try
                    {
                        conn.Open();
                        SqlCeCommand cmd = new SqlCeCommand(sqlQuery, conn);
                        cmd.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                        cmd.Parameters.AddWithValue("@musteriKodu", secilenMusteriKodu ?? "");
                        cmd.Parameters.AddWithValue("@sevkMusteriKodu", adresno ?? "");
                        cmd.Parameters.AddWithValue("@adresNo", adreskodu ?? "");
                        cmd.Parameters.AddWithValue("@evrakSeri", txtEvrakSeri.Text);
                        cmd.Parameters.AddWithValue("@evrakSira", txtEvrakSira.Text);
                        cmd.Parameters.AddWithValue("@tarih", tarih);
                        cmd.Parameters.AddWithValue("@miktar", txtEtiketSayisi.Text);
                        cmd.ExecuteNonQuery();
                        // Set only after ExecuteNonQuery returns, so any failure leaves the flag
                        // false and stops the printing step.
                        etiketEklendi = true;
                        conn.Close();
                    }
                    catch
                    {
                        conn.Close();
                        MessageBox.Show("Etiket eklerken hata oluştu!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                    }
            }
            else
            {
                MessageBox.Show("Lütfen önce Bilgileri Giriniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }
        private void btnEtiketYazdir_Click(object sender, EventArgs e)
        {
            // Without a document serial or a passing connection check, the click returns with no
            // message.
            if (txtEvrakSeri.Text != "" && clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked) == true)
            {
                // These checks must come before the casts below, which index cmbAdresler by
                // SelectedIndex.
                if (txtEvrakSira.Text == "" || txtEtiketSayisi.Text == "" || cmbAdresler.SelectedIndex < 0)
                {
                    MessageBox.Show("Lütfen önce Bilgileri Giriniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    return;
                }
              
                    
                    string adresno;
                    string adreskodu;
                    // Unlike etiketEkle, this uses SIRA as ADRESNO and OZELKODU as ADRESKODU.
                    adresno = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value2;
                    adreskodu = ((MyComboItem)cmbAdresler.Items[cmbAdresler.SelectedIndex]).Value3;

                    // TARIH uses DateTime.Today, so its time part is 00:00:00; the two order
                    // timestamps use the current time. Each user value is passed through
                    // tirnakKacir before it is concatenated.
                    string sqlQuery = "INSERT INTO SEVKIYATIZLEME (TARIH,EVRAKSERI,EVRAKSIRA,MUSTERIKODU,KOLISAYISI,YUKLENENKOLISAYISI,TESLIMKOLISAYISI,ACIK,HAZIRLAYANTERMINAL,TESLIMEDENTERMINAL,ENLEM,BOYLAM,ACIKLAMA,TESLIMZAMANI,FATURAEVRAKSERI,FATURAEVRAKSIRA,TESLIMALAN,SIPARISBASLANGIC,SIPARISBITIS,ADRESNO,ADRESKODU) VALUES ('" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Today) + "','" + tirnakKacir(this.txtEvrakSeri.Text) + "','" + tirnakKacir(this.txtEvrakSira.Text) + "','" + tirnakKacir(secilenMusteriKodu) + "','" + tirnakKacir(this.txtEtiketSayisi.Text) + "',0,0,0,'" + tirnakKacir(frmGiris.plasiyerKodu) + "','','0','0','',NULL,'" + tirnakKacir(this.txtEvrakSeri.Text) + "','" + tirnakKacir(this.txtEvrakSira.Text) + "','','" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + "','" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + "','" + tirnakKacir(adresno) + "','" + tirnakKacir(adreskodu) + "')";

                    // The tracking row is handed off before the label insert, so it is already
                    // sent even when etiketEkle fails.
                    clsIslemler.sevkiyatIzlemeAktar(sqlQuery);
                    etiketEkle();
                    if (!etiketEklendi)
                        return;

                    // Disabled during the transfer so the same label cannot be sent twice from
                    // repeated taps.
                    btnEtiketYazdir.Enabled = false;
                    clsIslemler.etiketAktar();                        
                    btnEtiketYazdir.Enabled = true;

            }

        }
        private void chkBaglantiDurumu_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkBaglantiDurumu.Checked == true)
            {
                // This changes the shared frmGiris setting, which affects every later user of
                // kullanilacakCesa, not just this form.
                frmGiris.kullanilacakCesa = frmGiris.uzakCesa;
            }
            else
            {
                frmGiris.kullanilacakCesa = frmGiris.localCesa;
            }
        }
        private void btnDogrula_Click(object sender, EventArgs e)
        {
            if (clsIslemler.baglantiVarmi(chkBaglantiDurumu.Checked))
            {
                btnDogrula.Enabled = false;
                string sql = "";
                // Unchecked searches STFICHE, and checked ("Fatura") searches INVOICE. The
                // document number is serial plus sequence, e.g. "A" + "125" gives "A125".
                // ADRESKODU falls back to 1 when no ship-info row matches.
                if (!chkFaturaIrsaliye.Checked)
                {
                    sql = "SELECT M.CODE,M.DEFINITION_,FM.FICHENO,ISNULL((SELECT CODE FROM " + frmGiris.sirketDonemi + "SHIPINFO WHERE LOGICALREF=FM.SHIPINFOREF AND CLIENTREF=M.LOGICALREF),1) AS ADRESKODU,(SELECT ADDR1 FROM " + frmGiris.sirketDonemi + "SHIPINFO WHERE LOGICALREF=FM.SHIPINFOREF AND CLIENTREF=M.LOGICALREF) AS ADDR1,(SELECT ADDR2 FROM " + frmGiris.sirketDonemi + "SHIPINFO WHERE LOGICALREF=FM.SHIPINFOREF AND CLIENTREF=M.LOGICALREF) AS ADDR2 FROM " + frmGiris.sirketDonemi + "CLCARD M," + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "STFICHE FM WHERE FM.CLIENTREF=M.LOGICALREF AND FM.FICHENO='" + tirnakKacir(txtEvrakSeri.Text + txtEvrakSira.Text) + "'";
                }
                else
                {
                    sql = "SELECT M.CODE,M.DEFINITION_,FM.FICHENO,ISNULL((SELECT CODE FROM " + frmGiris.sirketDonemi + "SHIPINFO WHERE LOGICALREF=FM.SHIPINFOREF AND CLIENTREF=M.LOGICALREF),1) AS ADRESKODU,(SELECT ADDR1 FROM " + frmGiris.sirketDonemi + "SHIPINFO WHERE LOGICALREF=FM.SHIPINFOREF AND CLIENTREF=M.LOGICALREF) AS ADDR1,(SELECT ADDR2 FROM " + frmGiris.sirketDonemi + "SHIPINFO WHERE LOGICALREF=FM.SHIPINFOREF AND CLIENTREF=M.LOGICALREF) AS ADDR2 FROM " + frmGiris.sirketDonemi + "CLCARD M," + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "INVOICE FM WHERE FM.CLIENTREF=M.LOGICALREF AND FM.FICHENO='" + tirnakKacir(txtEvrakSeri.Text + txtEvrakSira.Text) + "'";
                }
                // With serial "A" and sequence "125" the name is "ETIKETA125". It is checked
                // because it is concatenated straight into the SELECT below.
                string tbisim = "ETIKET" + txtEvrakSeri.Text+txtEvrakSira.Text;
                if (!gecerliTabloAdi(tbisim))
                {
                    btnDogrula.Enabled = true;
                    return;
                }
                clsIslemler.TabloCekSirketTicariSistem(tbisim, sql);
                SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
                // Opened outside the try block, so a failure to open is not caught here.
                conn.Open();
                try
                { 
                    SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM " + tbisim, conn);
                    SqlCeDataReader dr = cmd.ExecuteReader();
                    // Only the first returned row is used.
                    if (dr.Read())
                    {
                        chkUnvan.Checked = false;
                        secilenMusteriKodu = dr["CODE"].ToString();
                        txtUnvan.Text = secilenMusteriKodu;
                        // With chkUnvan cleared, the listing searches codes by substring, so other
                        // codes containing this one can appear too.
                        btnListele_Click_1(sender,e);
                        musteriAdresleriDoldur(secilenMusteriKodu);
                        for (int i = 0; i < cmbAdresler.Items.Count; i++)
                        {
                            // The address code is reduced by one and compared with each row's SIRA
                            // parsed as an integer, e.g. ADRESKODU 1 matches SIRA "0" or "00". A
                            // value that fails to parse jumps to the catch block.
                            int adresKodu = int.Parse(dr["ADRESKODU"].ToString()) - 1;
                            string adreskoduToStr = adresKodu.ToString();

                            if (int.Parse(((MyComboItem)cmbAdresler.Items[i]).Value2).ToString() == adreskoduToStr)
                            {
                                cmbAdresler.SelectedIndex = i;
                                break;
                            }
                        }
                    }
                    dr.Close();
                    conn.Close();
                }
                catch
                {
                    conn.Close();
                }
                btnDogrula.Enabled = true;
            }
        }
    }
}
