/*
 * Records where stock items are placed, by warehouse address code, in the local SQL Server CE
 * database. A barcode entered in txtBarkod is looked up in BIRIMLER and ARACSTOK, which fills the
 * stock boxes and the static unit factors. The Enter key then moves the user through lot, address,
 * production date, placement date and quantity. Saving adds the converted quantity to a matching
 * ADRESYERLESIM row, or inserts a new row. The list tab reloads every ADRESYERLESIM row, and its
 * context menu deletes a row or loads it back for btnGuncelle to overwrite the quantity. A stock
 * tab searches by code or name, and the transfer tab stores the document series and number in
 * EVRAKSERITAKIP.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using Microsoft.WindowsCE.Forms;

namespace TorbeLix
{
    /// <summary>
    /// The form keeps no open connection; each database method opens and closes its own
    /// SqlCeConnection on frmGiris.ceConnStringSirket. The static lookup fields below are shared
    /// between BilgiKontrol, the Enter handlers and the save methods, so a barcode lookup must come
    /// before a save for the unit and factor to belong to the item shown.
    /// </summary>
    public class frmAdresle : Form
    {
        private TabControl tabControl1;
        private TabPage tabAdres;
        private TabPage tabListe;
        private Panel panel1;
        private TextBox txtPartiNo;
        private Button btnRehberStok2;
        private Button btnRehberStok;
        private TextBox txtYerlesimTarihi;
        private TextBox txtUretimTarihi;
        private Button btnGuncelle;
        private CheckBox chkSeriOkuma;
        private TextBox txtAdres;
        private TextBox txtStokAdi;
        private TextBox txtMiktar;
        private Label label8;
        private Button btnKaydet;
        private TextBox txtBarkod;
        private TextBox txtStokKodu;
        private Label label4;
        private Label label5;
        private Label label9;
        private Label label1;
        private Label label6;
        private Label label3;
        private Label label2;
        private TabPage tabAktar;
        private ListView lvListeAdresler;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private TabPage tabStok;
        private Panel panel2;
        private Label label7;
        private Button btnSanalKlavye;
        private Button btnStokKodu;
        private Button button4;
        private TextBox textBox1;
        private Button button5;
        private Button btnStokAdi;
        private Button button6;
        private TextBox textBox2;
        private Button button3;
        private Button button2;
        private Button button1;
        private Label label17;
        private RadioButton radioIleBaslayan;
        private ListView lvListeStok;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader34;
        private ColumnHeader columnHeader35;
        private ColumnHeader columnHeader37;
        private RadioButton radioEsittir;
        private RadioButton radioIcindeGecen;
        private InputPanel klavye;
        private TextBox txtDepo;
        private TextBox txtSube;
        private TextBox txtAsilCari;
        private Label label13;
        private Label label12;
        private TextBox txtAdresCari;
        private TextBox txtEvrakSira;
        private TextBox txtEvrakSeri;
        private Label label10;
        private ContextMenu cmsAdres;
        private MenuItem menuItem1;
        private MenuItem menuItem2;
        private Button btnAdresGonder;
        private CheckBox chkBaglantiDurumu;
        /// <summary>
        /// These three strings are copied from frmGiris static fields when the form is built, so a
        /// later assignment to those fields does not reach this form. kullanilacakUrl starts equal
        /// to the local value.
        /// </summary>
        public String yerelUrlAdresi = frmGiris.localCesa;
        public String uzakUrlAdresi = frmGiris.uzakCesa;
        public String kullanilacakUrl = frmGiris.localCesa;     
        /// <summary>
        /// The static fields below hold the current barcode lookup. BilgiKontrol fills them, and a
        /// successful save or update resets them to zero or empty, and the factors to 1.
        /// </summary>
        public static int secilenBirimNo = 1;
        public static string bulunanStokKodu = "";
        public static string bulunanStokAdi = "";
        public static string bulunanBirim = "";
        /// <summary>
        /// Starts empty and is passed as GIRISCIKISTIPI to both save and update, where it is part
        /// of the key used to match existing rows.
        /// </summary>
        public static string girisCikisTipi = "";
        public static string bulunanSeriNo = "";
        /// <summary>
        /// Raw PAYDA and PAY of the last barcode match, kept as decimals; both are 0 when no match
        /// is held.
        /// </summary>
        public static decimal payda1 = 0;
        public static decimal pay1 = 0;
        /// <summary>
        /// The unit conversion factor, PAYDA / PAY from BIRIMLER. It is 1 (no conversion) until a
        /// barcode lookup sets it, and a failed lookup or a save sets it back to 1.
        /// </summary>
        public static decimal cevrimDegeri = 1;
        /// <summary>
        /// Multiplier applied to the typed quantity in satirKaydet. BilgiKontrol sets it equal to
        /// cevrimDegeri. For example, PAYDA 12 and PAY 1 give 12, and a typed 3 is stored as 36.
        /// </summary>
        public static decimal cevrimMiktar = 1;
        public static int baglantiVarmi = 0;
        /// <summary>
        /// Copy of the SERITAKIP column of the matched stock. A value of 1 sends the barcode Enter
        /// key to the lot box and lets seriNoWsKontrol run its check; any other value blocks lot
        /// entry.
        /// </summary>
        public static int serinoTakibiVarmi = 0;
        /// <summary>
        /// "1" makes islem and btnSanalKlavye_Click work on txtStokAdi; any other value makes them
        /// work on txtStokKodu.
        /// </summary>
        public static string tiklanan = "1";
        /// <summary>
        /// Used here only by stokListele, to format the converted stock quantity for the list.
        /// </summary>
        private clsEvrakTek clsEvrakTek = new clsEvrakTek();
        private System.ComponentModel.IContainer components = null;

        public frmAdresle()
        {
            InitializeComponent();
        }
        private void btnRehberStok2_Click(object sender, EventArgs e)
        {
        }
        private void btnRehberStok_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Selecting all text on focus lets a new date typed over the box replace the old one
        /// entirely.
        /// </summary>
        private void txtYerlesimTarihi_GotFocus(object sender, EventArgs e)
        {
            txtYerlesimTarihi.SelectAll();
        }
        /// <summary>
        /// Enter on the placement date is the last date step. It resets the quantity to 1 and
        /// selects it, so the next keystrokes replace that default.
        /// </summary>
        private void txtYerlesimTarihi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtMiktar.Text = "1";
                txtMiktar.SelectAll();
                txtMiktar.Focus();
            }
        }
        /// <summary>
        /// Leaving the box runs tarihMi. Bad text keeps the focus here, and an empty box is filled
        /// with today's date.
        /// </summary>
        private void txtYerlesimTarihi_LostFocus(object sender, EventArgs e)
        {
            tarihMi(txtYerlesimTarihi.Text, txtYerlesimTarihi);
        }
        private void txtUretimTarihi_GotFocus(object sender, EventArgs e)
        {
            txtUretimTarihi.SelectAll();
        }
        /// <summary>
        /// Enter on the production date moves on to the placement date, which comes next in the
        /// keyboard entry chain.
        /// </summary>
        private void txtUretimTarihi_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtYerlesimTarihi.SelectAll();
                txtYerlesimTarihi.Focus();
            }
        }
        private void txtUretimTarihi_LostFocus(object sender, EventArgs e)
        {
            tarihMi(txtUretimTarihi.Text, txtUretimTarihi);
        }
        /// <summary>
        /// Each character typed into the address reloads the whole ADRESYERLESIM list. The reload
        /// is not filtered by the address typed.
        /// </summary>
        private void txtAdres_TextChanged(object sender, EventArgs e)
        {
            adresListele();
        }
        /// <summary>
        /// Enter on a valid address moves to the production date. txtAdres_LostFocus then runs the
        /// address check as focus leaves.
        /// </summary>
        private void txtAdres_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtUretimTarihi.SelectAll();
                txtUretimTarihi.Focus();
            }
        }
        /// <summary>
        /// Swaps the first two dot-separated parts, so "13.09.2008 02:03:31" becomes "09.13.2008
        /// 02:03:31", and any time text stays inside the third part. The split and indexing sit
        /// outside the try. Text with fewer than three parts therefore throws
        /// IndexOutOfRangeException to the caller, which is satirKaydet or btnGuncelle_Click.
        /// </summary>
        private String tarihFormatla(String tarih)
        {

            //13.09.2008 02:03:31      
            
            String bugun;        
            String Tarih1="";
			String Tarih2="";
			String Tarih3="";
		    String Tarih=tarih;
     

				string[] Parcalar;

                bugun = DateTime.Now.ToShortDateString();
                Parcalar = Tarih.Split('.');              

				Tarih1 = Parcalar[0];
				Tarih2 = Parcalar[1];
				Tarih3 = Parcalar[2];
                try
                {
                    // The value returned replaces the short date set above, so the result is the
                    // swapped text whenever the indexing succeeds.
                    String gonderilecekTarih = Tarih2 + "." + Tarih1 + "." + Tarih3;
                    bugun = gonderilecekTarih;                 
                }
                catch
                {
                }   
            return bugun;

        }
        /// <summary>
        /// Checks a day-first date by swapping day and month, as tarihFormatla does, and then
        /// calling DateTime.Parse with no format given. Whether the swapped text parses therefore
        /// depends on the device's current culture. A parse failure on non-empty text shows a
        /// message and returns the focus to the box.
        /// </summary>
        private void tarihMi(String tarih, TextBox txt)
        {

            //13.09.2008 02:03:31

            try
            {
                DateTime dt;
                String Tarih1 = "";
                String Tarih2 = "";
                String Tarih3 = "";
                String Tarih = tarih;
                string[] Parcalar;

                Parcalar = Tarih.Split('.');

                Tarih1 = Parcalar[0];
                Tarih2 = Parcalar[1];
                Tarih3 = Parcalar[2];
                String gonderilecekTarih = Tarih2 + "." + Tarih1 + "." + Tarih3;
                dt = DateTime.Parse(gonderilecekTarih);
            }
            catch
            {
                if (txt.Text != "")
                {
                    MessageBox.Show("Tarih Formatı Hatalı");
                    txt.Focus();
                }
                else
                {
                    // An empty box is filled with today's date as day.month.year. The values are
                    // not padded, so day 5 of month 3 gives "5.3." followed by the year.
                    txt.Text = DateTime.Now.Day.ToString() + "." + DateTime.Now.Month.ToString() + "." + DateTime.Now.Year.ToString();
                }
            }
        }
        /// <summary>
        /// A non-empty address that adresVarmi rejects turns the box red and takes the focus back,
        /// so the user can leave the box only with a known address or an empty one. A database
        /// error inside adresVarmi also returns false, so it too shows red.
        /// </summary>
        private void txtAdres_LostFocus(object sender, EventArgs e)
        {
            if (txtAdres.Text != "")
            {
                if (!adresVarmi())
                {
                    txtAdres.BackColor = Color.Red;
                    txtAdres.Focus();
                }
                else
                {
                    txtAdres.BackColor = Color.White;                
                }
            }
            else
            {
                txtAdres.BackColor = Color.White;                
            }
        }
        /// <summary>
        /// Enter only moves the focus to the save button. The row is written when that button is
        /// clicked.
        /// </summary>
        private void txtMiktar_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {

                btnKaydet.Focus();
            }
        }
        /// <summary>
        /// The quantity must parse as a float before the focus can leave. Empty text also fails the
        /// parse, so an empty box keeps the focus.
        /// </summary>
        private void txtMiktar_LostFocus(object sender, EventArgs e)
        {
            try
            {
                float miktar1 = float.Parse(txtMiktar.Text);
            }
            catch
            {
                txtMiktar.SelectAll();
                txtMiktar.Focus();
            }
        }
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            satirKaydet();
        }
        /// <summary>
        /// Saves one placement. The branch code is fixed to "0" and the depot comes from
        /// PlasiyerBilgileri.plasiyerCikisDepo, yet txtSube and txtDepo must still be non-empty to
        /// pass the checks below. The PAY column gets 1 and PAYDA gets the lookup factor. The typed
        /// quantity is multiplied by cevrimMiktar, so PAYDA 12 with a typed 2 stores 24.
        /// </summary>
        private void satirKaydet()
        {
            String adresKodu = "";
            String stokKodu = "";
            String partiNo = "";
            string tipi = "ADRESLEME";
            string plasiyerKodu = "";
            string subeKodu = "";
            string depoKodu = "";

            float pay = 0;
            float payda = 0;

            float miktar = 0;
            plasiyerKodu = frmGiris.plasiyerKodu;
            subeKodu = "0";
            depoKodu = PlasiyerBilgileri.plasiyerCikisDepo;
            adresKodu = txtAdres.Text;
            stokKodu = txtStokKodu.Text;
            partiNo = txtPartiNo.Text;
            pay = 1;
            payda = float.Parse(cevrimDegeri.ToString());
            if (txtMiktar.Text != "")
            {
                // Non-numeric text throws FormatException here, before the empty-field checks run.
                miktar = float.Parse(txtMiktar.Text);
            }
            miktar = float.Parse(cevrimMiktar.ToString()) * miktar;
            // Both dates are converted before any check, so a malformed date stops the save with
            // an exception even when other fields are missing.
            String uretimTarihi = tarihFormatla(txtUretimTarihi.Text);
            String yerlesimTarihi = tarihFormatla(txtYerlesimTarihi.Text);
            // The checks run in order: stock code, branch, depot, quantity. The first empty one
            // gets the focus, and nothing is written.
            if (txtStokKodu.Text != "")
            {
                if (txtSube.Text != "")
                {
                    if (txtDepo.Text != "")
                    {
                        if (txtMiktar.Text != "")
                        {
                            // plasiyerKodu is passed in the terminal ID position, so it is stored
                            // in TERMINALID. The unit is the static bulunanBirim from the last
                            // barcode lookup.
                            adresKaydet(adresKodu, stokKodu, partiNo, uretimTarihi, bulunanBirim, pay, payda, yerlesimTarihi, miktar, girisCikisTipi, tipi, plasiyerKodu, subeKodu, depoKodu, txtEvrakSeri.Text, txtEvrakSira.Text, txtAsilCari.Text, txtAdresCari.Text, txtStokAdi.Text);
                            // The address and both dates are kept, so the next scan goes to the
                            // same place. Quantity goes back to 1 and the item fields are cleared.
                            txtMiktar.Text = "1";
                            txtPartiNo.Text = "";
                            txtBarkod.Text = "";
                            txtStokKodu.Text = "";
                            txtStokAdi.Text = "";
                            txtBarkod.Focus();
                        }
                        else
                        {
                            txtMiktar.Focus();
                        }
                    }
                    else
                    {
                        txtDepo.Focus();
                    }
                }
                else
                {
                    txtSube.Focus();
                }
            }
            else
            {
                txtBarkod.Focus();
            }
            adresListele();
            // This Focus runs after every branch. Focus set by a failed check above is therefore
            // moved back to the barcode box.
            txtBarkod.Focus();
        }
        /// <summary>
        /// Reads the barcode from txtBarkod.Text. It joins BIRIMLER to ARACSTOK where the unit's
        /// USTBIRIMKODU equals the stock level unit, and reads only the first matching row. It
        /// fills the static lookup fields and the two stock text boxes. On a database error the
        /// message shows the native error number, and the static fields keep their earlier values.
        /// </summary>
        private void BilgiKontrol(string Data)
        {

            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sorgu = "SELECT S.*, B.BARKOD,B.BIRIMKODU,B.PAY,B.PAYDA FROM BIRIMLER B, ARACSTOK S WHERE B.STOKKODU=S.STOKKODU AND B.USTBIRIMKODU=S.STOKSEVIYESIBIRIMI AND B.BARKOD=@barkod";
                SqlCeCommand command = new SqlCeCommand(sorgu, conn);
                command.Parameters.AddWithValue("@barkod", txtBarkod.Text);
                SqlCeDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    bulunanStokKodu = reader["STOKKODU"].ToString();
                    bulunanStokAdi = reader["STOKADI"].ToString();
                    bulunanBirim = reader["BIRIMKODU"].ToString();
                    txtStokKodu.Text = reader["STOKKODU"].ToString();
                    txtStokAdi.Text =reader["STOKADI"].ToString();
                    payda1 = decimal.Parse(reader["PAYDA"].ToString());
                    pay1 = decimal.Parse(reader["PAY"].ToString());
                    // PAYDA 24 and PAY 2 give a factor of 12. A PAY of 0 makes this division throw
                    // DivideByZeroException, and a non-numeric value makes decimal.Parse throw
                    // FormatException. The SqlCeException catch takes neither of these.
                    cevrimMiktar = payda1 / pay1;
                    cevrimDegeri = cevrimMiktar;
                    serinoTakibiVarmi = int.Parse(reader["SERITAKIP"].ToString());
                }
                else
                {
                    // An unknown barcode clears every lookup field and sets the factors back to 1.
                    // The caller checks bulunanStokKodu == "" to detect this case.
                    bulunanStokKodu = "";
                    bulunanStokAdi = "";
                    bulunanBirim = "";
                    txtStokKodu.Text = "";
                    txtStokAdi.Text = "";
                    payda1 = 0;
                    pay1 = 0;
                    cevrimDegeri = 1;
                    cevrimMiktar = 1;
                    serinoTakibiVarmi = 0;
                }
                reader.Close();
                conn.Close();
            }
            catch (SqlCeException ex)
            {
                conn.Close();
                MessageBox.Show(ex.Message.ToString() + ex.NativeError.ToString());
            }
        }     
        /// <summary>
        /// Enter on the barcode sets the quantity to 1 and runs the lookup, then picks the next
        /// step. A serial-tracked item goes to the lot box. With chkSeriOkuma checked, the item is
        /// saved at once. Otherwise the focus moves to the address box. An unknown barcode shows a
        /// message and clears the stock fields.
        /// </summary>
        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtMiktar.Text = "1";
                string barkodData = txtBarkod.Text;
                BilgiKontrol(barkodData);
                if (bulunanStokKodu != "")
                {
                    if (serinoTakibiVarmi == 1)
                    {
                        txtPartiNo.SelectAll();
                        txtPartiNo.Focus();
                    }
                    else
                    {
                        if (chkSeriOkuma.Checked)
                        {
                            txtMiktar.Text = "1";
                            // Saving straight away uses the address and dates left in their boxes
                            // from the previous entry, so a run of scans all lands on that address
                            // with quantity 1 each.
                            btnKaydet_Click(sender, e);
                        }
                        else
                        {
                            txtAdres.SelectAll();
                            txtAdres.Focus();
                        }
                    }
                }
                else
                {
                    MessageBox.Show(barkodData + " Kodlu ürün sistemde kayitli degildir. Lütfen Güncelleme yapiniz", "KAYITSIZ ÜRÜN", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    txtStokAdi.Text = "";
                    txtStokKodu.Text = "";
                    txtBarkod.Text = "";
                    txtBarkod.Focus();
                }
            }
        }
        /// <summary>
        /// Enter on a hand-typed stock code skips the lookup and jumps to the production date, so
        /// the unit and factors stay as the last lookup or reset left them.
        /// </summary>
        private void txtStokKodu_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                txtUretimTarihi.SelectAll();
                txtUretimTarihi.Focus();
            }
        }
        private void txtPartiNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                seriNoWsKontrol();
            }
        }
        /// <summary>
        /// Runs only for serial-tracked stock, and only when frmGiris.ticariSistem is "LOGO". Other
        /// systems get no check and no change of focus. chkBaglantiDurumu selects the outside
        /// service URL when checked and the inside one when not. Both branches then test the
        /// connection and ask logodaSeriVarmi about the stock code and lot pair.
        /// </summary>
        private void seriNoWsKontrol()
        {
            if (serinoTakibiVarmi == 1)
            {
                txtMiktar.Text = "1";
                if (txtPartiNo.Text != "")
                {
                    if (frmGiris.ticariSistem == "LOGO")
                    {
                        if (chkBaglantiDurumu.Checked)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            TorbeLix.WS.Service1 servis = new TorbeLix.WS.Service1();
                            servis.Url = frmGiris.WebServisUrlDis;
                            if (clsIslemler.baglantiTestiYap(servis))
                            {
                                bool logoServinoVarmi = servis.logodaSeriVarmi(txtStokKodu.Text, txtPartiNo.Text);
                                if (logoServinoVarmi)
                                {
                                    // bulunanSeriNo records the accepted lot. The save path reads
                                    // txtPartiNo.Text itself.
                                    bulunanSeriNo = txtPartiNo.Text;
                                    txtPartiNo.BackColor = Color.White;
                                    txtMiktar.Text = "1";
                                    txtAdres.SelectAll();
                                    txtAdres.Focus();
                                }
                                else
                                {
                                    bulunanSeriNo = "";
                                    // A rejected lot stays in the box, marked red and selected, so
                                    // it can be typed over.
                                    txtPartiNo.BackColor = Color.Red;
                                    txtPartiNo.SelectAll();
                                    txtPartiNo.Focus();
                                }
                                servis = null;
                            }
                            else
                            {
                                MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                            }
                            Cursor.Current = Cursors.Default;
                        }
                        else if (!chkBaglantiDurumu.Checked)
                        {
                            Cursor.Current = Cursors.WaitCursor;
                            TorbeLix.WS.Service1 servis = new TorbeLix.WS.Service1();
                            servis.Url = frmGiris.WebServisUrlIc;
                            if (clsIslemler.baglantiTestiYap(servis))
                            {
                                bool logoServinoVarmi = servis.logodaSeriVarmi(txtStokKodu.Text, txtPartiNo.Text);
                                if (logoServinoVarmi)
                                {
                                    bulunanSeriNo = txtPartiNo.Text;
                                    txtPartiNo.BackColor = Color.White;
                                    txtMiktar.Text = "1";
                                    txtAdres.SelectAll();
                                    txtAdres.Focus();
                                }
                                else
                                {
                                    bulunanSeriNo = "";
                                    txtPartiNo.BackColor = Color.Red;
                                    txtPartiNo.SelectAll();
                                    txtPartiNo.Focus();
                                }
                                servis = null;
                            }
                            else
                            {
                                MessageBox.Show("MERKEZ ILE BAGLANTI SAGLANAMADI");
                            }
                            Cursor.Current = Cursors.Default;
                        }
                       
                    }              
                }
                else
                {
                    // An empty lot keeps the focus in the lot box and calls no service.
                    txtPartiNo.SelectAll();
                    txtPartiNo.Focus();
                }
            }
            else
            {
                MessageBox.Show("Bu Üründe Seri/Lot Takibi yapılmamaktadır. Seri Yada Lot Giremezsiniz!!!", "Bilgi", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                txtMiktar.Focus();
            }
        }
        /// <summary>
        /// Returns MIKTAR from the first ADRESYERLESIM row that matches these eight fields. It
        /// returns 0 when no row matches and on any error. The document and account fields are not
        /// part of this key, though the UPDATE statements that follow also match on them.
        /// </summary>
        private float adresKontrol(string adresKodu, string stokKodu, string partiNo, String uretimTarihi, string birimKodu, string yerlestirmeTarihi, string girisCikisTipi, string tipi)
        {
            float sonuc = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "SELECT MIKTAR FROM ADRESYERLESIM WHERE STOKKODU=@stokKodu AND ADRESKODU=@adresKodu AND PARTINO=@partiNo AND GIRISCIKISTIPI=@girisCikisTipi AND TIPI=@tipi AND URETIMTARIHI=@uretimTarihi AND YERLESTIRMETARIHI=@yerlestirmeTarihi AND BIRIMKODU=@birimKodu";
                SqlCeCommand command = new SqlCeCommand(sql, conn);
                command.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                command.Parameters.AddWithValue("@adresKodu", adresKodu ?? "");
                command.Parameters.AddWithValue("@partiNo", partiNo ?? "");
                command.Parameters.AddWithValue("@girisCikisTipi", girisCikisTipi ?? "");
                command.Parameters.AddWithValue("@tipi", tipi ?? "");
                command.Parameters.AddWithValue("@uretimTarihi", uretimTarihi ?? "");
                command.Parameters.AddWithValue("@yerlestirmeTarihi", yerlestirmeTarihi ?? "");
                command.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                SqlCeDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    sonuc = float.Parse(reader["MIKTAR"].ToString());
                }
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            return sonuc;
        }
        /// <summary>
        /// Overwrites MIKTAR with the given value; it does not add to it. Every row matching all
        /// twelve key fields is changed. The affected-row count is not read, so a key that matches
        /// nothing changes nothing and shows no message. On success the static lookup state and the
        /// barcode and stock boxes are reset, the same way as after a save.
        /// </summary>
        private void adresGuncelle(string adresKodu, string stokKodu, string partiNo, String uretimTarihi, string birimKodu, float pay, float payda, string yerlestirmeTarihi, float miktar, string girisCikisTipi, string tipi, string terminaID, string subeKodu, string depoKodu, string evrakSeri, string evrakSira, string asilCari, string adresCari)
        {
            float eskiMiktar = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                eskiMiktar = adresKontrol(adresKodu, stokKodu, partiNo, uretimTarihi, birimKodu, yerlestirmeTarihi, girisCikisTipi, tipi);
                string sql = "UPDATE ADRESYERLESIM SET MIKTAR=@miktar WHERE STOKKODU=@stokKodu AND ADRESKODU=@adresKodu AND PARTINO=@partiNo AND GIRISCIKISTIPI=@girisCikisTipi AND TIPI=@tipi AND URETIMTARIHI=@uretimTarihi AND YERLESTIRMETARIHI=@yerlestirmeTarihi AND BIRIMKODU=@birimKodu AND EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND ASILCARI=@asilCari AND  ADRESCARI=@adresCari";
                SqlCeCommand command = new SqlCeCommand(sql, conn);
                command.Parameters.AddWithValue("@miktar", miktar);
                command.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                command.Parameters.AddWithValue("@adresKodu", adresKodu ?? "");
                command.Parameters.AddWithValue("@partiNo", partiNo ?? "");
                command.Parameters.AddWithValue("@girisCikisTipi", girisCikisTipi ?? "");
                command.Parameters.AddWithValue("@tipi", tipi ?? "");
                command.Parameters.AddWithValue("@uretimTarihi", uretimTarihi ?? "");
                command.Parameters.AddWithValue("@yerlestirmeTarihi", yerlestirmeTarihi ?? "");
                command.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                command.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                command.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                command.Parameters.AddWithValue("@asilCari", asilCari ?? "");
                command.Parameters.AddWithValue("@adresCari", adresCari ?? "");
                command.ExecuteNonQuery();
                bulunanStokKodu = "";
                bulunanStokAdi = "";
                bulunanBirim = "";
                txtStokKodu.Text = "";
                txtStokAdi.Text = "";
                txtBarkod.Text = "";
                payda1 = 0;
                pay1 = 0;
                cevrimDegeri = 1;
                cevrimMiktar = 1;
                secilenBirimNo = 1;
                conn.Close();
            }
            catch
            {
                MessageBox.Show("Adres Kaydet Hatası.");
                conn.Close();
            }
        }
        /// <summary>
        /// Adds to an existing row or inserts a new one. If adresKontrol finds a non-zero quantity,
        /// the UPDATE adds the new amount, so 10 stored plus 24 gives 34. If the UPDATE changes no
        /// row, or was skipped, a full 19-column INSERT follows. The state reset runs only on
        /// success, but satirKaydet clears its text boxes either way.
        /// </summary>
        private void adresKaydet(string adresKodu, string stokKodu, string partiNo, String uretimTarihi, string birimKodu, float pay, float payda, string yerlestirmeTarihi, float miktar, string girisCikisTipi, string tipi, string terminaID, string subeKodu, string depoKodu, string evrakSeri, string evrakSira, string asilCari, string adresCari, string stokAdi)
        {
            float eskiMiktar = 0;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                eskiMiktar = adresKontrol(adresKodu, stokKodu, partiNo, uretimTarihi, birimKodu, yerlestirmeTarihi, girisCikisTipi, tipi);
                // A stored quantity of 0 also looks like a missing row to this check, so it leads
                // to an INSERT. So does a row under another document or account, which the UPDATE
                // does not match.
                int guncellenen = 0;
                if (eskiMiktar != 0)
                {
                    string sql = "UPDATE ADRESYERLESIM SET MIKTAR=MIKTAR+@miktar WHERE STOKKODU=@stokKodu AND ADRESKODU=@adresKodu AND PARTINO=@partiNo AND GIRISCIKISTIPI=@girisCikisTipi AND TIPI=@tipi AND URETIMTARIHI=@uretimTarihi AND YERLESTIRMETARIHI=@yerlestirmeTarihi AND BIRIMKODU=@birimKodu AND EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND ASILCARI=@asilCari AND ADRESCARI=@adresCari";
                    SqlCeCommand command = new SqlCeCommand(sql, conn);
                    command.Parameters.AddWithValue("@miktar", miktar);
                    command.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                    command.Parameters.AddWithValue("@adresKodu", adresKodu ?? "");
                    command.Parameters.AddWithValue("@partiNo", partiNo ?? "");
                    command.Parameters.AddWithValue("@girisCikisTipi", girisCikisTipi ?? "");
                    command.Parameters.AddWithValue("@tipi", tipi ?? "");
                    command.Parameters.AddWithValue("@uretimTarihi", uretimTarihi ?? "");
                    command.Parameters.AddWithValue("@yerlestirmeTarihi", yerlestirmeTarihi ?? "");
                    command.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                    command.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                    command.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                    command.Parameters.AddWithValue("@asilCari", asilCari ?? "");
                    command.Parameters.AddWithValue("@adresCari", adresCari ?? "");
                    guncellenen = command.ExecuteNonQuery();
                }
                if (guncellenen == 0)
                {
                    string sql = "INSERT INTO ADRESYERLESIM(ADRESKODU,STOKKODU,PARTINO,URETIMTARIHI,BIRIMKODU,PAY,PAYDA,YERLESTIRMETARIHI,MIKTAR,GIRISCIKISTIPI,TIPI,TERMINALID,SUBEKODU,DEPOKODU,EVRAKSERI,EVRAKSIRA,ASILCARI,ADRESCARI,STOKADI)VALUES(@adresKodu,@stokKodu,@partiNo,@uretimTarihi,@birimKodu,@pay,@payda,@yerlestirmeTarihi,@miktar,@girisCikisTipi,@tipi,@terminalID,@subeKodu,@depoKodu,@evrakSeri,@evrakSira,@asilCari,@adresCari,@stokAdi)";
                    SqlCeCommand command = new SqlCeCommand(sql, conn);
                    command.Parameters.AddWithValue("@adresKodu", adresKodu ?? "");
                    command.Parameters.AddWithValue("@stokKodu", stokKodu ?? "");
                    command.Parameters.AddWithValue("@partiNo", partiNo ?? "");
                    command.Parameters.AddWithValue("@uretimTarihi", uretimTarihi ?? "");
                    command.Parameters.AddWithValue("@birimKodu", birimKodu ?? "");
                    command.Parameters.AddWithValue("@pay", pay);
                    command.Parameters.AddWithValue("@payda", payda);
                    command.Parameters.AddWithValue("@yerlestirmeTarihi", yerlestirmeTarihi ?? "");
                    command.Parameters.AddWithValue("@miktar", miktar);
                    command.Parameters.AddWithValue("@girisCikisTipi", girisCikisTipi ?? "");
                    command.Parameters.AddWithValue("@tipi", tipi ?? "");
                    command.Parameters.AddWithValue("@terminalID", terminaID ?? "");
                    command.Parameters.AddWithValue("@subeKodu", subeKodu ?? "");
                    command.Parameters.AddWithValue("@depoKodu", depoKodu ?? "");
                    command.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                    command.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                    command.Parameters.AddWithValue("@asilCari", asilCari ?? "");
                    command.Parameters.AddWithValue("@adresCari", adresCari ?? "");
                    command.Parameters.AddWithValue("@stokAdi", stokAdi ?? "");
                    command.ExecuteNonQuery();
                }
                bulunanStokKodu = "";
                bulunanStokAdi = "";
                bulunanBirim = "";
                txtStokKodu.Text = "";
                txtStokAdi.Text = "";
                txtBarkod.Text = "";
                payda1 = 0;
                pay1 = 0;
                cevrimDegeri = 1;
                cevrimMiktar = 1;
                secilenBirimNo = 1;
                conn.Close();
            }
            catch (SqlCeException e)
            {
                MessageBox.Show("Adres Kaydet Hatası." + e.Message.ToString());
                conn.Close();
            }
        }
        /// <summary>
        /// True when ADRESKODLARI holds at least one row with the typed address code. A database
        /// error gives false, the same as an unknown code.
        /// </summary>
        private bool adresVarmi()
        {
            bool sonuc = false;
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "SELECT COUNT(*) AS SONUC FROM ADRESKODLARI WHERE ADRESKODU=@adresKodu";
                SqlCeCommand command = new SqlCeCommand(sql, conn);
                command.Parameters.AddWithValue("@adresKodu", txtAdres.Text);
                SqlCeDataReader reader = command.ExecuteReader();
                if (reader.Read())
                {
                    if (reader["SONUC"].ToString() != "0")
                    {
                        sonuc = true;
                    }
                }
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
            return sonuc;
        }
        /// <summary>
        /// Reloads every ADRESYERLESIM row into lvListeAdresler. The subitem order here (ID, name,
        /// quantity, address, code, lot, production date, placement date, in/out type, branch,
        /// depot, unit) is the order menuItem1_Click_1 and menuItem2_Click_1 read back by index. A
        /// change here must be matched there. An error leaves the list in whatever state it
        /// reached.
        /// </summary>
        public void adresListele()
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "SELECT * FROM ADRESYERLESIM";
                SqlCeDataAdapter adapter = new SqlCeDataAdapter(sql, conn);
                DataSet dt = new DataSet();
                adapter.Fill(dt, "ADRESYERLESIM");
                SqlCeCommand command = new SqlCeCommand(sql, conn);
                SqlCeDataReader reader = command.ExecuteReader();
                lvListeAdresler.Items.Clear();
                // Rows alternate in colour, starting with yellow. renk 2 gives yellow, is reset to
                // 2 and becomes 3. Then 3 gives blue and becomes 4, 4 gives yellow and becomes 3
                // again, and so on.
                int renk = 2;
                while (reader.Read())
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = reader["ID"].ToString();
                    lvi.SubItems.Add(reader["STOKADI"].ToString());
                    lvi.SubItems.Add(reader["MIKTAR"].ToString());
                    lvi.SubItems.Add(reader["ADRESKODU"].ToString());
                    lvi.SubItems.Add(reader["STOKKODU"].ToString());
                    lvi.SubItems.Add(reader["PARTINO"].ToString());
                    lvi.SubItems.Add(reader["URETIMTARIHI"].ToString());
                    lvi.SubItems.Add(reader["YERLESTIRMETARIHI"].ToString());
                    lvi.SubItems.Add(reader["GIRISCIKISTIPI"].ToString());
                    lvi.SubItems.Add(reader["SUBEKODU"].ToString());
                    lvi.SubItems.Add(reader["DEPOKODU"].ToString());
                    lvi.SubItems.Add(reader["BIRIMKODU"].ToString());

                    lvListeAdresler.Items.Add(lvi);
                    lvi.BackColor = Color.LightBlue;
                    if (renk % 2 == 0)
                    { lvi.BackColor = Color.LightYellow; renk = 2; }
                    renk++;
                }
                reader.Close();
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
        }
        private void lvListeAdresler_ItemActivate(object sender, EventArgs e)
        {

        }
        private void lvListeAdresler_SelectedIndexChanged(object sender, EventArgs e)
        {
            
        }

        private void lvListeAdresler_ItemCheck(object sender, ItemCheckEventArgs e)
        {
        }
        private void lvListeAdresler_ColumnClick(object sender, ColumnClickEventArgs e)
        {
        }
        private void lvListeAdresler_KeyDown(object sender, KeyEventArgs e)
        {

        }
        /// <summary>
        /// Writes the quantity of a row loaded by menuItem2_Click_1. It differs from satirKaydet in
        /// three ways: the branch and depot come from their text boxes, the quantity is not
        /// multiplied by cevrimMiktar, and the address is cleared afterward. The unit is
        /// bulunanBirim, which menuItem2_Click_1 set from the row's BIRIMKODU.
        /// </summary>
        private void btnGuncelle_Click(object sender, EventArgs e)
        {
            String adresKodu = "";
            String stokKodu = "";
            String partiNo = "";
            string girisTipi = girisCikisTipi;
            string tipi = "ADRESLEME";
            string plasiyerKodu = "";
            string subeKodu = "";
            string depoKodu = "";
            float pay = 0;
            float payda = 0;
            float miktar = 0;
            plasiyerKodu = frmGiris.plasiyerKodu;
            subeKodu = txtSube.Text;
            depoKodu = txtDepo.Text;
            adresKodu = txtAdres.Text;
            stokKodu = txtStokKodu.Text;
            partiNo = txtPartiNo.Text;
            pay = 1;
            payda = float.Parse(cevrimDegeri.ToString());
            if (txtMiktar.Text != "")
            {
                miktar = float.Parse(txtMiktar.Text);
            }
            // Save and update both pass the box text through tarihFormatla. A date reloaded as
            // dd.MM.yyyy is therefore sent in the same swapped form as when it was saved.
            String uretimTarihi = tarihFormatla(txtUretimTarihi.Text);
            String yerlesimTarihi = tarihFormatla(txtYerlesimTarihi.Text);
            if (txtStokKodu.Text != "")
            {
                if (txtSube.Text != "")
                {
                    if (txtDepo.Text != "")
                    {
                        if (txtMiktar.Text != "")
                        {
                            adresGuncelle(adresKodu, stokKodu, partiNo, uretimTarihi, bulunanBirim, pay, payda, yerlesimTarihi, miktar, girisTipi, tipi, plasiyerKodu, subeKodu, depoKodu, txtEvrakSeri.Text, txtEvrakSira.Text, txtAsilCari.Text, txtAdresCari.Text);
                            // The button is hidden again after use. Only menuItem2_Click_1 makes
                            // it visible.
                            btnGuncelle.Visible = false;
                            txtAdres.Text = "";
                            txtPartiNo.Text = "";
                            txtBarkod.Text = "";
                            txtStokKodu.Text = "";
                            txtStokAdi.Text = "";
                            txtMiktar.Text = "1";
                        }
                        else
                        {
                            txtMiktar.Focus();
                        }
                    }
                    else
                    {
                        txtDepo.Focus();
                    }
                }
                else
                {
                    txtSube.Focus();
                }
            }
            else
            {
                txtBarkod.Focus();
            }
            adresListele();
            txtBarkod.Focus();
        }
        /// <summary>
        /// Appends one letter to the search box chosen by tiklanan, puts the caret at the end and
        /// refocuses that box. Any exception is swallowed.
        /// </summary>
        private void islem(String harf)
        {
            try
            {
            if (tiklanan == "1")
            {
                txtStokAdi.Text = txtStokAdi.Text + harf;
                txtStokAdi.SelectionStart = txtStokAdi.Text.Length;
                txtStokAdi.Focus();
            }
            else
            {
                txtStokKodu.Text = txtStokKodu.Text + harf;
                txtStokKodu.SelectionStart = txtStokKodu.Text.Length;
                txtStokKodu.Focus();
            }
            }
            catch { }
        }
        /// <summary>
        /// Toggles the on-screen input panel. The focus then goes back to whichever search box
        /// tiklanan names, so typing continues there.
        /// </summary>
        private void btnSanalKlavye_Click(object sender, EventArgs e)
        {
            if (klavye.Enabled == false)
            {
                klavye.Enabled = true;
            }
            else
            {
                klavye.Enabled = false;
            }
            if (tiklanan == "1")
            {
                txtStokAdi.Focus();
            }
            else
            {
                txtStokKodu.Focus();
            }
        }
        /// <summary>
        /// button1 to button6 each append one Turkish capital letter through islem.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            islem("Ç");
        }
        private void button2_Click(object sender, EventArgs e)
        {
            islem("Ğ");
        }
        private void button3_Click(object sender, EventArgs e)
        {
            islem("İ");
        }
        private void button4_Click(object sender, EventArgs e)
        {
            islem("Ö");
        }
        private void button5_Click(object sender, EventArgs e)
        {
            islem("Ş");
        }
        private void button6_Click(object sender, EventArgs e)
        {
            islem("Ü");
        }
        /// <summary>
        /// Leaving either search box records it in tiklanan, so the letter buttons and the keyboard
        /// toggle know which box to act on.
        /// </summary>
        private void txtStokAdiAra_LostFocus(object sender, EventArgs e)
        {
            tiklanan = "1";
        }
        private void txtStokKoduAra_LostFocus(object sender, EventArgs e)
        {
            tiklanan = "0";
        }
        private void btnStokKodu_Click(object sender, EventArgs e)
        {
        }
        private void klavyeAc(object sender, EventArgs e)
        {
        }
        private void txtStokAdi_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void btnStokAdi_Click(object sender, EventArgs e)
        {

        }
        private void lvListeStok_SelectedIndexChanged(object sender, EventArgs e)
        {
        }
        private void btnStokAdi_Click_1(object sender, EventArgs e)
        {
            stokListele("STOKADI", txtStokAdi.Text);
        }
        private void btnStokKodu_Click_1(object sender, EventArgs e)
        {
            stokListele("STOKKODU", txtStokKodu.Text);
        }
        /// <summary>
        /// Fills the stock list from a name or code search. The radio buttons set the LIKE pattern:
        /// "ab" becomes "%ab%" for contains, "ab%" for starts-with, and plain "ab" for equals. The
        /// column name is joined into the SQL text and is not a parameter. The callers here pass
        /// the constants STOKADI and STOKKODU.
        /// </summary>
        private void stokListele(String aramaTipi, String aranacakKod)
        {
            string sorgu;
            string aranacakVe = "";
            if (radioIcindeGecen.Checked)
            {
                aranacakVe = "%" + aranacakKod + "%";
            }
            else if (radioIleBaslayan.Checked)
            {
                aranacakVe = aranacakKod + "%";
            }
            else
            {
                aranacakVe = aranacakKod ?? "";
            }

            // This join matches BIRIMKODU to the stock level unit. The barcode query matches
            // USTBIRIMKODU instead, so the two can return different unit rows for the same stock.
            sorgu = "SELECT B.BARKOD,B.BIRIMKODU,B.PAY,B.PAYDA,S.STOKKODU,S.STOKADI,S.MIKTAR FROM ARACSTOK S, BIRIMLER B WHERE B.STOKKODU=S.STOKKODU AND B.BIRIMKODU=S.STOKSEVIYESIBIRIMI AND S." + aramaTipi + " LIKE @aranan";
            if (aramaTipi == "BARKOD")
            {
                sorgu = "SELECT S.*, B.BARKOD,B.BIRIMKODU,B.PAY,B.PAYDA FROM BIRIMLER B, ARACSTOK S WHERE B.STOKKODU=S.STOKKODU AND B.USTBIRIMKODU=S.STOKSEVIYESIBIRIMI AND B.BARKOD=@barkod";
            }
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand command = new SqlCeCommand(sorgu, conn);
                if (aramaTipi == "BARKOD")
                {
                    command.Parameters.AddWithValue("@barkod", txtBarkod.Text);
                }
                else
                {
                    command.Parameters.AddWithValue("@aranan", aranacakVe);
                }
                SqlCeDataReader reader = command.ExecuteReader();
                lvListeStok.Items.Clear();
                while (reader.Read())
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = reader["STOKKODU"].ToString();
                    lvi.SubItems.Add(reader["STOKADI"].ToString());
                    lvi.SubItems.Add(reader["BARKOD"].ToString());                    
                    float miktar = 0;
                    // Stock quantity is divided by PAY and then by PAYDA. MIKTAR 120, PAY 1 and
                    // PAYDA 12 show 10. A zero divisor gives infinity or NaN rather than an
                    // exception, but non-numeric text throws FormatException, which the
                    // SqlCeException catch does not take.
                    miktar = (float.Parse(reader["MIKTAR"].ToString()) / float.Parse(reader["PAY"].ToString())) / float.Parse(reader["PAYDA"].ToString());
                    
                    lvi.SubItems.Add(clsEvrakTek.sayiCevir(miktar.ToString(), 2));
                    lvi.SubItems.Add(reader["BIRIMKODU"].ToString());

                    lvListeStok.Items.Add(lvi);
                    // In barcode mode each row also fills the entry boxes and clears
                    // bulunanStokKodu, so the last row read wins.
                    if (aramaTipi == "BARKOD")
                    {
                        txtStokKodu.Text = reader["STOKKODU"].ToString();
                        txtStokAdi.Text = reader["STOKADI"].ToString();
                        bulunanStokKodu = "";
                    }
                }
                reader.Close();
                conn.Close();
            }
            catch (SqlCeException e)
            {
                MessageBox.Show("STOKKODU Listeleme Hatası " + e.Message.ToString());
            }

        }
        private void txtDepo_TextChanged(object sender, EventArgs e)
        {
        }
        private void txtDepo_KeyDown(object sender, KeyEventArgs e)
        {
        }
        private void txtSube_KeyDown(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// On load the form gets the next document number, sets both dates to today in dd.MM.yyyy,
        /// fills the depot and puts the focus on the barcode box.
        /// </summary>
        private void frmAdresle_Load(object sender, EventArgs e)
        {
            evrakNumarasiYukle();
            txtUretimTarihi.Text = System.DateTime.Now.ToString("dd.MM.yyyy");
            txtYerlesimTarihi.Text = System.DateTime.Now.ToString("dd.MM.yyyy");
            txtDepo.Text = PlasiyerBilgileri.plasiyerCikisDepo;
            txtBarkod.SelectAll();
            txtBarkod.Focus();
        }

        private void txtAsilCari_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtAsilCari_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txtAsilCari_LostFocus(object sender, EventArgs e)
        {

        }

        private void txtAdresCari_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtAdresCari_KeyDown(object sender, KeyEventArgs e)
        {

        }

        private void txtAdresCari_LostFocus(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Shows the stored series and the stored number plus one, so a stored 41 shows 42. No try
        /// surrounds this method, so a database error or a non-numeric EVRAKSIRA is thrown to
        /// frmAdresle_Load.
        /// </summary>
        private void evrakNumarasiYukle()
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            conn.Open();
            SqlCeCommand Command1 = new SqlCeCommand("SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI='ADRESLEME'", conn);
            SqlCeDataReader A_read = Command1.ExecuteReader();
            bool kayitVar = A_read.Read();
            if (kayitVar)
            {
                txtEvrakSeri.Text = A_read["EVRAKSERI"].ToString();
                txtEvrakSira.Text = (int.Parse(A_read["EVRAKSIRA"].ToString()) + 1).ToString();
            }
            A_read.Close();
            conn.Close();
            // If no ADRESLEME row exists, a row with series 'A' and number '1' is inserted and the
            // method runs again. The screen then shows A and 2. EVRAKTIPI is given ('', as
            // btnAktar_Click writes it) because the column takes no NULL.
            if (!kayitVar)
            {
                string sql = "INSERT INTO EVRAKSERITAKIP (EVRAKSERI,EVRAKSIRA,TIPI,EVRAKTIPI) VALUES ('A','1','ADRESLEME','')";
                clsIslemler.sqlCalistir(sql, false);
                evrakNumarasiYukle();
            }
        }

        /// <summary>
        /// Selecting any row opens the context menu at the list's top-left corner.
        /// </summary>
        private void lvListeAdresler_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            for (int i = 0; i < lvListeAdresler.Items.Count; i++)
            {
                if (lvListeAdresler.Items[i].Selected)
                {
                    cmsAdres.Show(lvListeAdresler,new Point(0,0));
                }
            }
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
        }

        private void menuItem2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// For each selected row, asks for confirmation using the ID in column 0. On OK it deletes
        /// that row and reloads the list. The reload drops the selection, so the loop finds no
        /// further selected rows, and the menu is shown again.
        /// </summary>
        private void menuItem1_Click_1(object sender, EventArgs e)
        {
            //Silme
            string id;
            for (int i = 0; i < lvListeAdresler.Items.Count; i++)
            {
                if (lvListeAdresler.Items[i].Selected)
                {
                    id = lvListeAdresler.Items[i].SubItems[0].Text;
                    // DialogResult is compared through its text, so only an OK answer, rendered as
                    // "OK", leads to the delete.
                    if (MessageBox.Show("Dikkat " + id + " Li Kayıt Silinecek Onaylıyormusunuz?", "", MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1).ToString() == "OK")
                    {
                        adresSilID(id);
                        adresListele();
                    }
                    cmsAdres.Show(lvListeAdresler, new Point(0, 0));
                }
            }
        }
        /// <summary>
        /// Deletes by the ID text. The "deleted" message follows ExecuteNonQuery even when no row
        /// had that ID, and errors are swallowed without a message.
        /// </summary>
        private void adresSilID(String id)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string sql = "DELETE FROM ADRESYERLESIM WHERE ID=@id";
                SqlCeCommand command = new SqlCeCommand(sql, conn);
                command.Parameters.AddWithValue("@id", id ?? "");
                command.ExecuteNonQuery();
                MessageBox.Show("Kayıt Silindi.");
                conn.Close();
            }
            catch
            {
                conn.Close();
            }
        }
        /// <summary>
        /// Copies the selected row back into the entry boxes by subitem index, in adresListele's
        /// column order. Both dates are reparsed and rewritten as dd.MM.yyyy. Index 11, the unit,
        /// goes to bulunanBirim because the update matches on it. The in/out type at index 8 is not
        /// read; the update uses the static girisCikisTipi. SelectedIndex 1 is tabListe, the second
        /// page added.
        /// </summary>
        private void menuItem2_Click_1(object sender, EventArgs e)
        {
            //Güncelleme
            string adresKodu = "";
            string stokKodu = "";
            string partiNo = "";
            string uretimTarihi = "";
            string yerlesimTarihi = "";
            string depoKodu = "";
            string subeKodu = "";
            string nedenKodu = "";
            float miktar = 0;

            for (int i = 0; i < lvListeAdresler.Items.Count; i++)
            {
                if (lvListeAdresler.Items[i].Selected)
                {
                    miktar = float.Parse(lvListeAdresler.Items[i].SubItems[2].Text);
                    adresKodu = lvListeAdresler.Items[i].SubItems[3].Text;
                    stokKodu = lvListeAdresler.Items[i].SubItems[4].Text;
                    partiNo = lvListeAdresler.Items[i].SubItems[5].Text;
                    uretimTarihi = String.Format("{0:dd.MM.yyyy}", DateTime.Parse(lvListeAdresler.Items[i].SubItems[6].Text));
                    yerlesimTarihi = String.Format("{0:dd.MM.yyyy}", DateTime.Parse(lvListeAdresler.Items[i].SubItems[7].Text));
                    subeKodu = lvListeAdresler.Items[i].SubItems[9].Text;
                    depoKodu = lvListeAdresler.Items[i].SubItems[10].Text;
                    nedenKodu = lvListeAdresler.Items[i].SubItems[11].Text;
                    txtAdres.Text = adresKodu;
                    txtStokKodu.Text = stokKodu;
                    txtPartiNo.Text = partiNo;
                    txtUretimTarihi.Text = uretimTarihi;
                    txtYerlesimTarihi.Text = yerlesimTarihi;
                    txtMiktar.Text = miktar.ToString();
                    txtSube.Text = subeKodu;
                    txtDepo.Text = depoKodu;
                    bulunanBirim = nedenKodu;
                    tabControl1.SelectedIndex = 1;
                }
            }

            // The update button appears only when branch, depot and quantity are all filled.
            // Otherwise the first empty one gets the focus, although the final Focus below moves
            // it to the quantity box.
            if (txtSube.Text != "")
            {
                if (txtDepo.Text != "")
                {
                    if (txtMiktar.Text != "")
                    {
                        btnGuncelle.Visible = true; ;
                    }
                    else
                    {
                        txtMiktar.Focus();
                    }
                }
                else
                {
                    txtDepo.Focus();
                }
            }
            else
            {
                txtSube.Focus();
            }
            adresListele();
            txtMiktar.Focus();
        }

        /// <summary>
        /// Replaces the ADRESLEME row with the series and number now on screen, and doubles single
        /// quotes inside the SQL literals. evrakNumarasiYukle shows the stored number plus one, so
        /// pressing this button moves the counter forward: stored 41 shows 42, this stores 42, and
        /// the next load shows 43.
        /// </summary>
        private void btnAktar_Click(object sender, EventArgs e)
        {
            clsIslemler.sqlCalistir("DELETE FROM EVRAKSERITAKIP WHERE TIPI='ADRESLEME'", false);
            clsIslemler.sqlCalistir("INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA) VALUES ('ADRESLEME','','','" + txtEvrakSeri.Text.Replace("'", "''") + "','" + txtEvrakSira.Text.Replace("'", "''") + "')", false);
        }

        /// <summary>
        /// Disposes the designer container, which owns the input panel created with it, before the
        /// base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four tab pages and wires the events. btnAdresGonder runs btnAktar_Click. The
        /// list's SelectedIndexChanged goes to the _1 handler, and the menu items go to the
        /// _Click_1 handlers. radioIcindeGecen starts checked, so stock search defaults to a
        /// contains match.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAdresle));
            this.tabControl1 = new TabControl();
            this.tabAdres = new TabPage();
            this.panel1 = new Panel();
            this.txtEvrakSira = new TextBox();
            this.txtEvrakSeri = new TextBox();
            this.label10 = new Label();
            this.txtPartiNo = new TextBox();
            this.btnRehberStok2 = new Button();
            this.btnRehberStok = new Button();
            this.txtYerlesimTarihi = new TextBox();
            this.txtUretimTarihi = new TextBox();
            this.btnGuncelle = new Button();
            this.chkSeriOkuma = new CheckBox();
            this.txtAdres = new TextBox();
            this.txtStokAdi = new TextBox();
            this.txtMiktar = new TextBox();
            this.label8 = new Label();
            this.btnKaydet = new Button();
            this.txtBarkod = new TextBox();
            this.txtStokKodu = new TextBox();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label9 = new Label();
            this.label1 = new Label();
            this.label6 = new Label();
            this.label3 = new Label();
            this.label2 = new Label();
            this.tabListe = new TabPage();
            this.lvListeAdresler = new ListView();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader12 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.columnHeader11 = new ColumnHeader();
            this.tabAktar = new TabPage();
            this.chkBaglantiDurumu = new CheckBox();
            this.btnAdresGonder = new Button();
            this.txtAsilCari = new TextBox();
            this.label13 = new Label();
            this.label12 = new Label();
            this.txtAdresCari = new TextBox();
            this.txtDepo = new TextBox();
            this.txtSube = new TextBox();
            this.tabStok = new TabPage();
            this.panel2 = new Panel();
            this.label7 = new Label();
            this.btnSanalKlavye = new Button();
            this.btnStokKodu = new Button();
            this.button4 = new Button();
            this.textBox1 = new TextBox();
            this.button5 = new Button();
            this.btnStokAdi = new Button();
            this.button6 = new Button();
            this.textBox2 = new TextBox();
            this.button3 = new Button();
            this.button2 = new Button();
            this.button1 = new Button();
            this.label17 = new Label();
            this.radioIleBaslayan = new RadioButton();
            this.lvListeStok = new ListView();
            this.columnHeader13 = new ColumnHeader();
            this.columnHeader14 = new ColumnHeader();
            this.columnHeader34 = new ColumnHeader();
            this.columnHeader35 = new ColumnHeader();
            this.columnHeader37 = new ColumnHeader();
            this.radioEsittir = new RadioButton();
            this.radioIcindeGecen = new RadioButton();
            this.klavye = new InputPanel(this.components);
            this.cmsAdres = new ContextMenu();
            this.menuItem1 = new MenuItem();
            this.menuItem2 = new MenuItem();
            this.tabControl1.SuspendLayout();
            this.tabAdres.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabListe.SuspendLayout();
            this.tabAktar.SuspendLayout();
            this.tabStok.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabAdres);
            this.tabControl1.Controls.Add(this.tabListe);
            this.tabControl1.Controls.Add(this.tabAktar);
            this.tabControl1.Controls.Add(this.tabStok);
            resources.ApplyResources(this.tabControl1, "tabControl1");
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            // 
            // tabAdres
            // 
            this.tabAdres.Controls.Add(this.panel1);
            resources.ApplyResources(this.tabAdres, "tabAdres");
            this.tabAdres.Name = "tabAdres";
            // 
            // panel1
            // 
            this.panel1.BackColor = Color.FromArgb(255, 255, 128);
            this.panel1.Controls.Add(this.txtEvrakSira);
            this.panel1.Controls.Add(this.txtEvrakSeri);
            this.panel1.Controls.Add(this.label10);
            this.panel1.Controls.Add(this.txtPartiNo);
            this.panel1.Controls.Add(this.btnRehberStok2);
            this.panel1.Controls.Add(this.btnRehberStok);
            this.panel1.Controls.Add(this.txtYerlesimTarihi);
            this.panel1.Controls.Add(this.txtUretimTarihi);
            this.panel1.Controls.Add(this.btnGuncelle);
            this.panel1.Controls.Add(this.chkSeriOkuma);
            this.panel1.Controls.Add(this.txtAdres);
            this.panel1.Controls.Add(this.txtStokAdi);
            this.panel1.Controls.Add(this.txtMiktar);
            this.panel1.Controls.Add(this.label8);
            this.panel1.Controls.Add(this.btnKaydet);
            this.panel1.Controls.Add(this.txtBarkod);
            this.panel1.Controls.Add(this.txtStokKodu);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.label2);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // txtEvrakSira
            // 
            resources.ApplyResources(this.txtEvrakSira, "txtEvrakSira");
            this.txtEvrakSira.Name = "txtEvrakSira";
            // 
            // txtEvrakSeri
            // 
            resources.ApplyResources(this.txtEvrakSeri, "txtEvrakSeri");
            this.txtEvrakSeri.Name = "txtEvrakSeri";
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // txtPartiNo
            // 
            resources.ApplyResources(this.txtPartiNo, "txtPartiNo");
            this.txtPartiNo.Name = "txtPartiNo";
            this.txtPartiNo.KeyDown += new KeyEventHandler(this.txtPartiNo_KeyDown);
            // 
            // btnRehberStok2
            // 
            resources.ApplyResources(this.btnRehberStok2, "btnRehberStok2");
            this.btnRehberStok2.Name = "btnRehberStok2";
            // 
            // btnRehberStok
            // 
            resources.ApplyResources(this.btnRehberStok, "btnRehberStok");
            this.btnRehberStok.Name = "btnRehberStok";
            // 
            // txtYerlesimTarihi
            // 
            resources.ApplyResources(this.txtYerlesimTarihi, "txtYerlesimTarihi");
            this.txtYerlesimTarihi.Name = "txtYerlesimTarihi";
            this.txtYerlesimTarihi.GotFocus += new EventHandler(this.txtYerlesimTarihi_GotFocus);
            this.txtYerlesimTarihi.KeyDown += new KeyEventHandler(this.txtYerlesimTarihi_KeyDown);
            this.txtYerlesimTarihi.LostFocus += new EventHandler(this.txtYerlesimTarihi_LostFocus);
            // 
            // txtUretimTarihi
            // 
            resources.ApplyResources(this.txtUretimTarihi, "txtUretimTarihi");
            this.txtUretimTarihi.Name = "txtUretimTarihi";
            this.txtUretimTarihi.GotFocus += new EventHandler(this.txtUretimTarihi_GotFocus);
            this.txtUretimTarihi.KeyDown += new KeyEventHandler(this.txtUretimTarihi_KeyDown);
            this.txtUretimTarihi.LostFocus += new EventHandler(this.txtUretimTarihi_LostFocus);
            // 
            // btnGuncelle
            // 
            resources.ApplyResources(this.btnGuncelle, "btnGuncelle");
            this.btnGuncelle.Name = "btnGuncelle";
            this.btnGuncelle.Click += new EventHandler(this.btnGuncelle_Click);
            // 
            // chkSeriOkuma
            // 
            resources.ApplyResources(this.chkSeriOkuma, "chkSeriOkuma");
            this.chkSeriOkuma.Name = "chkSeriOkuma";
            // 
            // txtAdres
            // 
            resources.ApplyResources(this.txtAdres, "txtAdres");
            this.txtAdres.Name = "txtAdres";
            this.txtAdres.TextChanged += new EventHandler(this.txtAdres_TextChanged);
            this.txtAdres.KeyDown += new KeyEventHandler(this.txtAdres_KeyDown);
            this.txtAdres.LostFocus += new EventHandler(this.txtAdres_LostFocus);
            // 
            // txtStokAdi
            // 
            resources.ApplyResources(this.txtStokAdi, "txtStokAdi");
            this.txtStokAdi.Name = "txtStokAdi";
            // 
            // txtMiktar
            // 
            resources.ApplyResources(this.txtMiktar, "txtMiktar");
            this.txtMiktar.Name = "txtMiktar";
            this.txtMiktar.KeyDown += new KeyEventHandler(this.txtMiktar_KeyDown);
            this.txtMiktar.LostFocus += new EventHandler(this.txtMiktar_LostFocus);
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // btnKaydet
            // 
            resources.ApplyResources(this.btnKaydet, "btnKaydet");
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Click += new EventHandler(this.btnKaydet_Click);
            // 
            // txtBarkod
            // 
            resources.ApplyResources(this.txtBarkod, "txtBarkod");
            this.txtBarkod.Name = "txtBarkod";
            this.txtBarkod.KeyDown += new KeyEventHandler(this.txtBarkod_KeyDown);
            // 
            // txtStokKodu
            // 
            resources.ApplyResources(this.txtStokKodu, "txtStokKodu");
            this.txtStokKodu.Name = "txtStokKodu";
            this.txtStokKodu.KeyDown += new KeyEventHandler(this.txtStokKodu_KeyDown);
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // tabListe
            // 
            this.tabListe.Controls.Add(this.lvListeAdresler);
            resources.ApplyResources(this.tabListe, "tabListe");
            this.tabListe.Name = "tabListe";
            // 
            // lvListeAdresler
            // 
            this.lvListeAdresler.BackColor = Color.LightYellow;
            this.lvListeAdresler.Columns.Add(this.columnHeader7);
            this.lvListeAdresler.Columns.Add(this.columnHeader12);
            this.lvListeAdresler.Columns.Add(this.columnHeader4);
            this.lvListeAdresler.Columns.Add(this.columnHeader1);
            this.lvListeAdresler.Columns.Add(this.columnHeader2);
            this.lvListeAdresler.Columns.Add(this.columnHeader3);
            this.lvListeAdresler.Columns.Add(this.columnHeader5);
            this.lvListeAdresler.Columns.Add(this.columnHeader6);
            this.lvListeAdresler.Columns.Add(this.columnHeader8);
            this.lvListeAdresler.Columns.Add(this.columnHeader9);
            this.lvListeAdresler.Columns.Add(this.columnHeader10);
            this.lvListeAdresler.Columns.Add(this.columnHeader11);
            this.lvListeAdresler.FullRowSelect = true;
            resources.ApplyResources(this.lvListeAdresler, "lvListeAdresler");
            this.lvListeAdresler.Name = "lvListeAdresler";
            this.lvListeAdresler.View = View.Details;
            this.lvListeAdresler.SelectedIndexChanged += new EventHandler(this.lvListeAdresler_SelectedIndexChanged_1);
            // 
            // columnHeader7 - columnHeader11
            // 
            resources.ApplyResources(this.columnHeader7, "columnHeader7");
            resources.ApplyResources(this.columnHeader12, "columnHeader12");
            resources.ApplyResources(this.columnHeader4, "columnHeader4");
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            resources.ApplyResources(this.columnHeader3, "columnHeader3");
            resources.ApplyResources(this.columnHeader5, "columnHeader5");
            resources.ApplyResources(this.columnHeader6, "columnHeader6");
            resources.ApplyResources(this.columnHeader8, "columnHeader8");
            resources.ApplyResources(this.columnHeader9, "columnHeader9");
            resources.ApplyResources(this.columnHeader10, "columnHeader10");
            resources.ApplyResources(this.columnHeader11, "columnHeader11");
            // 
            // tabAktar
            // 
            this.tabAktar.Controls.Add(this.chkBaglantiDurumu);
            this.tabAktar.Controls.Add(this.btnAdresGonder);
            this.tabAktar.Controls.Add(this.txtAsilCari);
            this.tabAktar.Controls.Add(this.label13);
            this.tabAktar.Controls.Add(this.label12);
            this.tabAktar.Controls.Add(this.txtAdresCari);
            this.tabAktar.Controls.Add(this.txtDepo);
            this.tabAktar.Controls.Add(this.txtSube);
            resources.ApplyResources(this.tabAktar, "tabAktar");
            this.tabAktar.Name = "tabAktar";
            // 
            // chkBaglantiDurumu
            // 
            resources.ApplyResources(this.chkBaglantiDurumu, "chkBaglantiDurumu");
            this.chkBaglantiDurumu.Name = "chkBaglantiDurumu";
            // 
            // btnAdresGonder
            // 
            resources.ApplyResources(this.btnAdresGonder, "btnAdresGonder");
            this.btnAdresGonder.Name = "btnAdresGonder";
            this.btnAdresGonder.Click += new EventHandler(this.btnAktar_Click);
            // 
            // txtAsilCari
            // 
            resources.ApplyResources(this.txtAsilCari, "txtAsilCari");
            this.txtAsilCari.Name = "txtAsilCari";
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // txtAdresCari
            // 
            resources.ApplyResources(this.txtAdresCari, "txtAdresCari");
            this.txtAdresCari.Name = "txtAdresCari";
            // 
            // txtDepo
            // 
            resources.ApplyResources(this.txtDepo, "txtDepo");
            this.txtDepo.Name = "txtDepo";
            // 
            // txtSube
            // 
            resources.ApplyResources(this.txtSube, "txtSube");
            this.txtSube.Name = "txtSube";
            // 
            // tabStok
            // 
            this.tabStok.Controls.Add(this.panel2);
            resources.ApplyResources(this.tabStok, "tabStok");
            this.tabStok.Name = "tabStok";
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Orange;
            this.panel2.Controls.Add(this.label7);
            this.panel2.Controls.Add(this.btnSanalKlavye);
            this.panel2.Controls.Add(this.btnStokKodu);
            this.panel2.Controls.Add(this.button4);
            this.panel2.Controls.Add(this.textBox1);
            this.panel2.Controls.Add(this.button5);
            this.panel2.Controls.Add(this.btnStokAdi);
            this.panel2.Controls.Add(this.button6);
            this.panel2.Controls.Add(this.textBox2);
            this.panel2.Controls.Add(this.button3);
            this.panel2.Controls.Add(this.button2);
            this.panel2.Controls.Add(this.button1);
            this.panel2.Controls.Add(this.label17);
            this.panel2.Controls.Add(this.radioIleBaslayan);
            this.panel2.Controls.Add(this.lvListeStok);
            this.panel2.Controls.Add(this.radioEsittir);
            this.panel2.Controls.Add(this.radioIcindeGecen);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // btnSanalKlavye
            // 
            resources.ApplyResources(this.btnSanalKlavye, "btnSanalKlavye");
            this.btnSanalKlavye.Name = "btnSanalKlavye";
            this.btnSanalKlavye.Click += new EventHandler(this.btnSanalKlavye_Click);
            // 
            // btnStokKodu
            // 
            resources.ApplyResources(this.btnStokKodu, "btnStokKodu");
            this.btnStokKodu.Name = "btnStokKodu";
            this.btnStokKodu.Click += new EventHandler(this.btnStokKodu_Click_1);
            // 
            // button4
            // 
            resources.ApplyResources(this.button4, "button4");
            this.button4.Name = "button4";
            this.button4.Click += new EventHandler(this.button4_Click);
            // 
            // textBox1
            // 
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            // 
            // button5
            // 
            resources.ApplyResources(this.button5, "button5");
            this.button5.Name = "button5";
            this.button5.Click += new EventHandler(this.button5_Click);
            // 
            // btnStokAdi
            // 
            resources.ApplyResources(this.btnStokAdi, "btnStokAdi");
            this.btnStokAdi.Name = "btnStokAdi";
            this.btnStokAdi.Click += new EventHandler(this.btnStokAdi_Click_1);
            // 
            // button6
            // 
            resources.ApplyResources(this.button6, "button6");
            this.button6.Name = "button6";
            this.button6.Click += new EventHandler(this.button6_Click);
            // 
            // textBox2
            // 
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.Name = "textBox2";
            // 
            // button3
            // 
            resources.ApplyResources(this.button3, "button3");
            this.button3.Name = "button3";
            this.button3.Click += new EventHandler(this.button3_Click);
            // 
            // button2
            // 
            resources.ApplyResources(this.button2, "button2");
            this.button2.Name = "button2";
            this.button2.Click += new EventHandler(this.button2_Click);
            // 
            // button1
            // 
            resources.ApplyResources(this.button1, "button1");
            this.button1.Name = "button1";
            this.button1.Click += new EventHandler(this.button1_Click);
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // radioIleBaslayan
            // 
            resources.ApplyResources(this.radioIleBaslayan, "radioIleBaslayan");
            this.radioIleBaslayan.Name = "radioIleBaslayan";
            this.radioIleBaslayan.TabStop = false;
            // 
            // lvListeStok
            // 
            this.lvListeStok.Columns.Add(this.columnHeader13);
            this.lvListeStok.Columns.Add(this.columnHeader14);
            this.lvListeStok.Columns.Add(this.columnHeader34);
            this.lvListeStok.Columns.Add(this.columnHeader35);
            this.lvListeStok.Columns.Add(this.columnHeader37);
            resources.ApplyResources(this.lvListeStok, "lvListeStok");
            this.lvListeStok.FullRowSelect = true;
            this.lvListeStok.Name = "lvListeStok";
            this.lvListeStok.View = View.Details;
            // 
            // columnHeader13 - columnHeader37
            // 
            resources.ApplyResources(this.columnHeader13, "columnHeader13");
            resources.ApplyResources(this.columnHeader14, "columnHeader14");
            resources.ApplyResources(this.columnHeader34, "columnHeader34");
            resources.ApplyResources(this.columnHeader35, "columnHeader35");
            resources.ApplyResources(this.columnHeader37, "columnHeader37");
            // 
            // radioEsittir
            // 
            resources.ApplyResources(this.radioEsittir, "radioEsittir");
            this.radioEsittir.Name = "radioEsittir";
            // 
            // radioIcindeGecen
            // 
            this.radioIcindeGecen.Checked = true;
            resources.ApplyResources(this.radioIcindeGecen, "radioIcindeGecen");
            this.radioIcindeGecen.Name = "radioIcindeGecen";
            // 
            // cmsAdres
            // 
            this.cmsAdres.MenuItems.Add(this.menuItem1);
            this.cmsAdres.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            resources.ApplyResources(this.menuItem1, "menuItem1");
            this.menuItem1.Click += new EventHandler(this.menuItem1_Click_1);
            // 
            // menuItem2
            // 
            resources.ApplyResources(this.menuItem2, "menuItem2");
            this.menuItem2.Click += new EventHandler(this.menuItem2_Click_1);
            // 
            // frmAdresle
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.tabControl1);
            this.Name = "frmAdresle";
            this.Load += new EventHandler(this.frmAdresle_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabAdres.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabListe.ResumeLayout(false);
            this.tabAktar.ResumeLayout(false);
            this.tabStok.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
