/*
 * Records customer collections (tahsilat) in a local SQL Server CE database on a Windows CE
 * device. Public static fields hold the customer, document and currency context that the save
 * handlers read. A save validates the inputs and checks the document number. It then writes the
 * account movement through clsEvrakTek.chKaydet, logs a visit through clsIslemler.ziyaretKaydet
 * and rewrites the EVRAKSERITAKIP row with the last used series and sequence.
 * evrakNumarasiYukleTahsilat reads that row back to propose the next number. Two save handlers
 * exist and differ in where they take the customer code, coordinates and tracking keys from.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.SqlServerCe;
using System.IO.Ports;
using System.Threading;
using System.Drawing.Imaging;

namespace TorbeLix
{
    public partial class frmTahsilat : System.Windows.Forms.Form
    { 
        /// <summary>
        /// Passed as a visit-record argument by the first save handler; defaults to "SATIS".
        /// </summary>
        public static string tipi="SATIS";
        /// <summary>
        /// Only the value "CIKIS" books the amount as BBBB with marker "B"; any other value,
        /// including the empty default, books it as SSSS with marker "A".
        /// </summary>
        public static string girisCikisTipi="";
        public static string evrakSeri;
        public static string evrakSira;
        /// <summary>
        /// The first handler uses this for both TIPI and EVRAKTIPI of the tracking row, with null
        /// sent as an empty string.
        /// </summary>
        public static string evrakTipi;
        /// <summary>
        /// Static customer code used by the second save handler for the balance, the movement and
        /// the visit; the first handler declares a local of the same name filled from
        /// lblMusteriKodu.
        /// </summary>
        public static string musteriKodu;
        public static double faturaTutari = 0;
        /// <summary>
        /// Picks OZELKOD 'G' (true) or 'R' (false) when reading the last number, and the fallback
        /// series prefix "W" or ".".
        /// </summary>
        public static bool ozelKodKullan = false;
        /// <summary>
        /// Stored as OZELKOD on the tracking row and passed to chKaydet as the document's special
        /// code in the second handler.
        /// </summary>
        public static string fisNoOzelKodu = "";
       
        float iskontoMorani = 0;
        /// <summary>
        /// Passed to chKaydet as the entry id and increased by one after each successful save in
        /// the second handler.
        /// </summary>
        public int tahsilatID = 0;
        StokBilgisi stokBilgisi = new StokBilgisi();
        clsEvraklar clsEvraklar = new clsEvraklar();
        clsYazdir clsYazdir = new clsYazdir();
        /// <summary>
        /// Index 0 holds the series and index 1 holds the next sequence as text;
        /// evrakNumarasiYukleTahsilat fills it, and new entries take their number from it.
        /// </summary>
        public static string[] evrakBilgileriTahsilat = new string[2];


        /// <summary>
        /// Captured when the form is constructed, so the visit logged by the second handler spans
        /// from form creation to the moment of saving.
        /// </summary>
        DateTime ziyaretBaslangic = DateTime.Now;
        /// <summary>
        /// Static coordinates sent by the second handler; the first handler declares locals with
        /// the same names that hide these.
        /// </summary>
        public static string strEnlem = "0", strBoylam = "0", uyduSayisi = "0";

        /// <summary>
        /// Turkish number words for 0 to 99, indexed as [tens digit, units digit]; for example
        /// [4,7] is "kırkyedi", and [0,0] is empty so zero adds no word.
        /// </summary>
        private static string[,] sayilar = new string[10, 10] {{"","bir","iki","üç","dört","beş","altı","yedi","sekiz","dokuz"},{"on","onbir","oniki","onüç","ondört","onbeş","onaltı","onyedi","onsekiz","ondokuz"},{"yirmi","yirmibir","yirmiiki","yirmiüç","yirmidört","yirmibeş","yirmialtı","yirmiyedi","yirmisekiz","yirmidokuz"},{"otuz","otuzbir","otuziki","otuzüç","otuzdört","otuzbeş","otuzaltı","otuzyedi","otuzsekiz","otuzdokuz"},{"kırk","kırkbir","kırkiki","kırküç","kırkdört","kırkbeş","kırkaltı","kırkyedi","kırksekiz","kırkdokuz"},{"elli","ellibir","elliiki","elliüç","ellidört","ellibeş","ellialtı","elliyedi","ellisekiz","ellidokuz"},{"altmış","altmışbir","altmışiki","altmışüç","altmışdört","altmışbeş","altmışaltı","altmışyedi","altmışsekiz","altmışdokuz"},{"yetmiş","yetmişbir","yetmişiki","yetmişüç","yetmişdört","yetmişbeş","yetmişaltı","yetmişyedi","yetmişsekiz","yetmişdokuz"},{"seksen","seksenbir","sekseniki","seksenüç","seksendört","seksenbeş","seksenaltı","seksenyedi","seksensekiz","seksendokuz"},{"doksan","doksanbir","doksaniki","doksanüç","doksandört","doksanbeş","doksanaltı","doksanyedi","doksansekiz","doksandokuz"}};
        /// <summary>
        /// Scale words: the hundreds word first, then each power of a thousand in ascending order.
        /// </summary>
        private static string[] basamaklar = new string[6] { "yüz", "bin", "milyon", "milyar", "trilyon", "kentilyon" };

        /// <summary>
        /// Set to true after a save by the second handler; nothing in this file sets it back.
        /// </summary>
        public static bool tahsilatAlindimi = false;
        private System.ComponentModel.IContainer components;

        private TabControl tcUst;
        private TabPage tabPage6;
        private ComboBox cmbTahsilatTipi;
        private Label label42;
        private Label label40;
        private Label label41;
        private Panel panel1;
        private Label label1;
        private Label label3;
        private ComboBox cmbOzelKodKodu;
        private TextBox txtEvrakSeri;
        private ComboBox cmbOzelKod;
        private TextBox txtEvrakSira;
        private Label lblMusteriKodu;
        private Label lblMusteriUnvan;
        private Label lblMusteriAdres;
        private Label lblUstVergiDairesiVergiNo;
        private Label lblUstBakiye;
        private Label lblUstRisk;
        private Label lblUstOdemeVadesi;
        private TabPage tabPage1;
        private TabControl tcTahsilat;
        private TabPage tabPage10;
        private Label label43;
        private TextBox txtTahsilatID;
        private ComboBox cmbKasaKodu;
        private ComboBox cmbKasaAdi;
        private Label label35;
        private ComboBox cmbTahsilatKasaKodu;
        private Label label21;
        private Button btnTahsilatKaydet;
        private Button btnTahsilatYazdir;
        private Label label22;
        private txtFloatTextBox txtTahsilatTutar;
        private TabPage tabPage11;
        private TextBox txtPortfoyNo;
        private Label label38;
        private TextBox txtTahsilatCekNo;
        private TextBox txtTahsilatSube;
        private TextBox txtTahsilatBanka;
        private TextBox txtTahsilatHesapNo;
        private Label label24;
        private Label label26;
        private Label label25;
        private Label label27;
        private TabPage tabPage12;
        private TextBox txtKesideEden;
        private Label label39;
        private Label label23;
        private txtFloatTextBox txtTahsilatDovizKuru;
        private Label label37;
        private TextBox txtTahsilatAciklama;
        private Label label36;
        private ListView lvListeTahsilat;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader25;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader27;
        private Label label44;
        private Label lblDovizTipi;
        private Label label4;
        private DateTimePicker dtpIslemTarihi;
        private Button btnSil;
        private Label label2;
        private Microsoft.WindowsCE.Forms.InputPanel klavye;
        private Button btnSenetYazdir;
        private RadioButton radioEpson;
        private RadioButton radioAdp400;
        private RadioButton radioJoliMark;
        private CheckBox chkCiftNusha;
        private Button btnKapat;
        private RadioButton radioPidion;
        private DateTimePicker dtpTahsilatVadeTarihi;
        private RadioButton radioArgox;
        private System.Windows.Forms.Timer timer1;
        private ColumnHeader columnHeader1;
        private CheckBox chkBaglantiDurumu;
        private Button btnTahsilatKaydet2;
        private ComboBox cmbDovizTipleri;
        private Label label5;
        private Label lblDovizKuru;
        /// <summary>
        /// Series and sequence of an existing entry; the second handler uses them instead of the
        /// proposed number when txtTahsilatID is not "0".
        /// </summary>
        private string _guncellenecekSeri = "";
        private string _guncellenecekSira = "";
        
        private RadioButton radioEPSONTMU295;
        
        /// <summary>
        /// Currency code and rate kept as text; the rate divides the amount into its
        /// foreign-currency value, and with the default "1" that value equals the amount.
        /// </summary>
        private string[] dovizBilgileri = new string[] { "TL", "1" };
        clsIslemler clsIslemler = new clsIslemler();

        private CheckBox chkAlmanca;
        private TabPage tabPage2;
        private Button btnKaydet3;
        private RadioButton radioButtonZebraMZ320;
        private RadioButton radioWoosim;
        private Button btnKapat5;
        private Button btnKapat6;


        private RadioButton radioQSPRINTER;


        public frmTahsilat()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, and turns
        /// null into an empty string; O'Neil becomes O''Neil.
        /// </summary>
        private static string sqlMetni(string deger)
        {
            return (deger ?? "").Replace("'", "''");
        }

        /// <summary>
        /// Alternative save path. It reads the form, validates it, refuses a series and sequence
        /// that already belongs to another customer, then writes the visit, the movement and the
        /// tracking row. Finally it refreshes the list, the balance and the portfolio number.
        /// </summary>
        private void btnTahsilatKaydet_Click_(object sender, EventArgs e)
        {
            int id = 0;
            string musteriKodu, evrakSeri, evrakSira, tahsilatTipi, aciklama, kasaKodu;
            DateTime islemTarihi = DateTime.Now;
            float tutar, dovizKuru; ;
            musteriKodu = lblMusteriKodu.Text;
            evrakSeri = txtEvrakSeri.Text;
            evrakSira = txtEvrakSira.Text;
            tahsilatTipi = cmbTahsilatTipi.Text;
            if (txtTahsilatID.Text != "")
            {
                id = int.Parse(txtTahsilatID.Text);
            }
            aciklama = txtTahsilatAciklama.Text;
            // Both values are parsed before any validation, so an empty or non-numeric amount or
            // rate throws here instead of showing the amount warning below.
            tutar = float.Parse(txtTahsilatTutar.Text);
            dovizKuru = float.Parse(txtTahsilatDovizKuru.Text);
            islemTarihi = dtpIslemTarihi.Value;
            kasaKodu = cmbKasaKodu.Text;


            string HH = tahsilatTipi;
            string EvrakNoEk = "0";
            string pCk = aciklama;
            string ACIKLAMA4 = "";
            string BNK = "";
            string SUBE = "";
            string HH3 = "";
            string ACIKLAMA5 = "";
            string ACIKLAMA6 = "";
            string IHRACAT = "";
            string DovizTipi = lblDovizTipi.Text;

            string OzelKod = cmbOzelKodKodu.Text;
            DateTime TesDate3 = System.DateTime.Now;
            DateTime TesDate1 = System.DateTime.Now;
            float BBBB = 0;
            float SSSS = 0;
            float APOY = 0;
            float b = 0;
            float TC = 0;
            // -1 marks "no portfolio number entered"; a typed value replaces it.
            int af = -1;
            int otKur = 0;
            int tesdKur = 0;

            if (txtPortfoyNo.Text != "") { af = Int32.Parse(txtPortfoyNo.Text); }
            BNK = txtTahsilatBanka.Text;
            SUBE = txtTahsilatSube.Text;
            TesDate1 = dtpTahsilatVadeTarihi.Value;
            HH3 = txtTahsilatCekNo.Text;
            ACIKLAMA4 = txtKesideEden.Text;
            DovizTipi = lblDovizTipi.Text;

            // Cash, card and other collections carry no portfolio, so they are forced to 0 and
            // pass the af < 0 check even with an empty field.
            if (HH == "NAKIT" || HH == "KREDIKARTI" || HH == "DIGER")
            {
                af = 0;
            }
            if (txtEvrakSeri.Text == "")
            {
                MessageBox.Show("Evrak Seri Boş Geçilemez", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                txtEvrakSeri.Focus();
                return;
            }
            if (lblMusteriKodu.Text == "")
            {
                MessageBox.Show("Müşteri Kodu Boş Geçilemez", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                tcUst.SelectedIndex = 0;
                return;
            }
            if (cmbKasaKodu.Text == "")
            {
                MessageBox.Show("Kasa Kodu Boş Geçilemez", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                tcTahsilat.SelectedIndex = 0;
                cmbKasaKodu.Focus();
                return;
            }
            // Reached for cheque, note and any other type whose portfolio field was left empty,
            // since af is still -1.
            if (af < 0)
            {
                MessageBox.Show("Geçerli Bir Portföy Numarası Giriniz.", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                tcTahsilat.SelectedIndex = 1;
                return;
            }
            if (tutar <= 0)
            {
                MessageBox.Show("Tutar Sıfır Veya Daha Küçük Olamaz.", "...:::Uyarı:::...", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                tcTahsilat.SelectedIndex = 0;
                txtTahsilatTutar.Focus();
                return;
            }

            SqlCeConnection csb = new SqlCeConnection(frmGiris.ceConnStringSirket);
            bool degistir = false;
            csb.Open();
            // Looks for an existing collection with the same series and sequence, to stop one
            // document number from being shared by two customers.
            SqlCeCommand srbKomut = new SqlCeCommand("SELECT MUSTERIKODU FROM CARIHAREKETLER WHERE EVRAKSERI=@seri AND EVRAKSIRANO=@sira AND EVRAKTIPI='TAHSILAT'", csb);
            srbKomut.Parameters.AddWithValue("@seri", txtEvrakSeri.Text);
            srbKomut.Parameters.AddWithValue("@sira", txtEvrakSira.Text);
            SqlCeDataReader srb = srbKomut.ExecuteReader();
            // Only the first matching row is compared against the current customer.
            if(srb.Read())
            {
                if( srb["MUSTERIKODU"].ToString() != musteriKodu)
                {
                    degistir = true;
                }

            }
            csb.Close();


            if (degistir)
            {
                MessageBox.Show("Bu evrak farklı bir müşteriye ait! Lütfen evrak numarasını değiştiriniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                tcUst.SelectedIndex = 0;
                txtEvrakSira.SelectAll();
                txtEvrakSira.Focus();
                return;
            }



            // Sets the debit/credit side: "CIKIS" puts the amount in BBBB with "B", anything else
            // puts it in SSSS with "A", and the other amount stays 0.
            ACIKLAMA5 = "A";
            if (girisCikisTipi == "CIKIS")
            {
                ACIKLAMA5 = "B";
                BBBB = tutar;
            }
            else
            {
                ACIKLAMA5 = "A";
                SSSS = tutar;
            }

            // Coordinates default to "0" and are filled from the login form only when navigation
            // is enabled.
            string strEnlem = "0";
            string strBoylam = "0";

            // ToUpper makes the "EVET" comparison case-insensitive.
            if (frmGiris.navigasyonVarmi.ToUpper() == "EVET")
            {
                strEnlem = frmGiris.enlem;
                strBoylam = frmGiris.boylam;

            }

            // Start and end are both the current time, so this visit has no duration; the visit is
            // logged before the movement is written.
            TorbeLix.clsIslemler.ziyaretKaydet(DateTime.Today, musteriKodu, frmGiris.plasiyerKodu, DateTime.Now, DateTime.Now, 0, false, "", cmbTahsilatTipi.Text, false, strEnlem, strBoylam, txtEvrakSeri.Text, txtEvrakSira.Text, tipi, "TAHSILAT", float.Parse(txtTahsilatTutar.Text),"TAHSILAT ALINDI");

            // EvrakNoEk is always "0" here, and id is 0 unless txtTahsilatID held a number.
            clsEvrakTek.chKaydet(musteriKodu, islemTarihi, TesDate1, EvrakNoEk, HH, BBBB, SSSS, APOY, ACIKLAMA5, b, frmGiris.plasiyerKodu, DovizTipi, dovizKuru, TC, otKur, tesdKur, evrakSeri, evrakSira, pCk, kasaKodu, af, OzelKod, ACIKLAMA4, BNK, SUBE, HH3, TesDate3, ACIKLAMA6, IHRACAT, id, evrakTipi, strEnlem, strBoylam, txtEvrakSeri.Text, txtEvrakSira.Text,"NORMAL");
            
            csb.Open();
            // Delete then insert leaves one tracking row per type holding the last series and
            // sequence used.
            SqlCeCommand cmb = new SqlCeCommand("DELETE FROM EVRAKSERITAKIP WHERE TIPI=@tipi AND EVRAKTIPI=@evrakTipi AND NORMALIADE='NORMAL'", csb);
            cmb.Parameters.AddWithValue("@tipi", evrakTipi ?? "");
            cmb.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
            cmb.ExecuteNonQuery();
            SqlCeCommand comb1 = new SqlCeCommand("INSERT INTO EVRAKSERITAKIP (EVRAKSERI, EVRAKSIRA, TIPI, EVRAKTIPI, NORMALIADE) VALUES (@seri,@sira,@tipi,@evrakTipi,'NORMAL')", csb);
            comb1.Parameters.AddWithValue("@seri", evrakSeri);
            comb1.Parameters.AddWithValue("@sira", evrakSira);
            comb1.Parameters.AddWithValue("@tipi", evrakTipi ?? "");
            comb1.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
            comb1.ExecuteNonQuery();
            csb.Close();
            // Reload the list and recompute the balance so the screen reflects the row just
            // written.
            tahsilatListele(musteriKodu);
            lblUstBakiye.Text = string.Format("{0:0.00}", clsEvrakTek.bakiyeHesapla(musteriKodu));
            // Propose the next portfolio number for the following entry.
            txtPortfoyNo.Text = clsEvraklar.sonPortFoyNo().ToString();
            txtPortfoyNo.Focus();
        }

        /// <summary>
        /// Proposes the next collection number into evrakBilgileriTahsilat from the newest matching
        /// EVRAKSERITAKIP row. A found row "A12"/"41" yields "A12"/"42". With no row, the series is
        /// "W" or "." followed by the salesperson code, and the sequence is "1".
        /// </summary>
        private void evrakNumarasiYukleTahsilat()
        {
            SqlCeConnection csb = new SqlCeConnection(frmGiris.ceConnStringSirket);
            csb.Open();
            String sorgu;
            sorgu = "SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI='DEKONT' AND EVRAKTIPI='TAHSILAT' AND OZELKOD='R' order by ID DESC";
            // The initial assignment above is always replaced by one of these two branches.
            if (ozelKodKullan)
            {
                sorgu = "SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI='DEKONT' AND EVRAKTIPI='TAHSILAT' AND (OZELKOD='G') order by ID DESC";
            }
            else
            {
                sorgu = "SELECT EVRAKSERI,EVRAKSIRA FROM EVRAKSERITAKIP WHERE TIPI='DEKONT' AND EVRAKTIPI='TAHSILAT' AND OZELKOD='R' order by ID DESC";
            }
            
            SqlCeDataReader reader2 = new SqlCeCommand(sorgu, csb).ExecuteReader();
            // ORDER BY ID DESC with a single Read takes only the newest row.
            if (reader2.Read())
            {

                evrakBilgileriTahsilat[0] = reader2["EVRAKSERI"].ToString();
                string k = reader2["EVRAKSIRA"].ToString();
                // An empty or "False" sequence counts as 0, so the proposal becomes "1"; any other
                // non-numeric text makes Int32.Parse throw.
                if (k == "" || k == "False") { k = "0"; }
                evrakBilgileriTahsilat[1] = (Int32.Parse(k) + 1).ToString();
            }
            else
            {
                // No earlier number exists, so a series is built from the salesperson code and
                // numbering starts at 1.
                if (ozelKodKullan)
                {
                    evrakBilgileriTahsilat[0] = "W" + frmGiris.plasiyerKodu;
                    evrakBilgileriTahsilat[1] = "1";
                }
                else
                {
                    evrakBilgileriTahsilat[0] = "." + frmGiris.plasiyerKodu;
                    evrakBilgileriTahsilat[1] = "1";
                }
            }
            reader2.Close();
            csb.Close();
        }

        //kaydet
        private void btnTahsilatKaydet_Click(object sender, EventArgs e)
        {
            // This check runs before the try block, so returning here leaves the button enabled
            // and the cursor unchanged.
            if (cmbKasaKodu.Text == "")
            {
                cmbKasaKodu.Focus();
                return;
            }

            // The button is disabled for the whole save to block a second click; the finally block
            // re-enables it on every return and on exceptions.
            btnTahsilatKaydet.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                bool kayit = false;

                // Early returns inside try still pass through finally.
                if (this.txtTahsilatTutar.Text == "")
                {
                    txtTahsilatTutar.Focus();
                    return;
                }

                if (this.cmbTahsilatTipi.Text == "")
                {
                    MessageBox.Show("Lütfen tahsilat tipi seçiniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    cmbTahsilatTipi.Focus();
                    return;
                }

                
                DateTime TesDate3 = System.DateTime.Now;

                MessageBoxDefaultButton odemesekli = MessageBoxDefaultButton.Button1;
                string mesaj = "";


              

                System.DateTime vadeTarihi = dtpTahsilatVadeTarihi.Value;
                // Days between the transaction date and the due date, truncated to whole days; 10
                // March to 24 April gives 45.
                System.TimeSpan fark = dtpTahsilatVadeTarihi.Value - dtpIslemTarihi.Value;
                int gunFarki = fark.Days;
                // The customer's payment term must be an integer, or parsing throws.
                int musteriVadesi = int.Parse(this.lblUstOdemeVadesi.Text);
                int vadeFarki = gunFarki - musteriVadesi;
                //vade gun yönlendirme
                if (gunFarki > musteriVadesi)
                {
                    // For example, a 45-day gap against a 30-day term gives vadeFarki 15 and this
                    // warning.
                    mesaj = "Vade gün aşımı " + vadeFarki.ToString() + " gün olduğundan satış tahsilat priminizi etkileyecektir.";
                    // When the term is exceeded, "No" becomes the default button, so an accidental
                    // Enter does not confirm.
                    odemesekli = MessageBoxDefaultButton.Button2;
                }
                else
                {
                    odemesekli = MessageBoxDefaultButton.Button1;
                }
                if (_float.Parse(this.txtTahsilatTutar.Text) > 0)
                {
                    //çek veya senet ise tahsilatın vadesi vade tarihinin fisletarihinden fazlalığı ile msgbox ile onay balanacak
                    if (this.cmbTahsilatTipi.Text == "CEK" || this.cmbTahsilatTipi.Text == "SENET")
                    {
                        // Cheques and notes always need confirmation of their due date; answering
                        // No opens the due-date tab.
                        if (MessageBox.Show("Tahsilatın vadesi " + gunFarki.ToString() + " gündür. " + mesaj + "\nOnaylıyormusunuz ?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, odemesekli) == DialogResult.No)
                        {
                            this.tcTahsilat.SelectedIndex = 2;
                            this.dtpTahsilatVadeTarihi.Focus();
                            return;
                        }
                    }
                    else if (vadeFarki > 0)
                    {
                        // Other types need confirmation only when the customer's term is exceeded.
                        if (MessageBox.Show(mesaj + "\nOnaylıyormusunuz ?", "Uyarı", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, odemesekli) == DialogResult.No)
                        {
                            this.tcTahsilat.SelectedIndex = 2;
                            this.dtpTahsilatVadeTarihi.Focus();
                            return;
                        }
                    }

                    // This local hides the field of the same name within this block.
                    clsEvraklar clsEvraklar = new clsEvraklar();
                    string kasaKodu = "";
                    string evrakSeri = "";
                    string evrakSira = "";
                    // "0" means a new entry numbered from the proposal; any other ID means
                    // updating the entry whose series and sequence are stored in the
                    // _guncelleneceк fields.
                    if (txtTahsilatID.Text == "0")
                    {
                        // Only these five types set the cash code and number; any other type
                        // leaves the cash code, and for new entries the series and sequence,
                        // empty.
                        if (this.cmbTahsilatTipi.Text == "NAKIT")
                        {

                            kasaKodu = cmbKasaKodu.Text;
                            evrakSeri = evrakBilgileriTahsilat[0];
                            evrakSira = evrakBilgileriTahsilat[1];
                        }
                        else if (this.cmbTahsilatTipi.Text == "KREDIKARTI")
                        {
                            kasaKodu = cmbKasaKodu.Text;
                            evrakSeri = evrakBilgileriTahsilat[0];
                            evrakSira = evrakBilgileriTahsilat[1];
                        }
                        else if (this.cmbTahsilatTipi.Text == "CEK")
                        {
                            kasaKodu = cmbKasaKodu.Text;
                            evrakSeri = evrakBilgileriTahsilat[0];
                            evrakSira = evrakBilgileriTahsilat[1];
                        }
                        else if (this.cmbTahsilatTipi.Text == "SENET")
                        {
                            kasaKodu = cmbKasaKodu.Text;
                            evrakSeri = evrakBilgileriTahsilat[0];
                            evrakSira = evrakBilgileriTahsilat[1];
                        }
                        else if (this.cmbTahsilatTipi.Text == "DIGER")
                        {
                            kasaKodu = cmbKasaKodu.Text;
                            evrakSeri = evrakBilgileriTahsilat[0];
                            evrakSira = evrakBilgileriTahsilat[1];
                        }
                    }
                    else
                    {


                        if (this.cmbTahsilatTipi.Text == "NAKIT")
                        {
                            kasaKodu = cmbKasaKodu.Text;
                        }
                        else if (this.cmbTahsilatTipi.Text == "KREDIKARTI")
                        {
                            kasaKodu = cmbKasaKodu.Text;
                        }
                        else if (this.cmbTahsilatTipi.Text == "CEK")
                        {
                            kasaKodu = cmbKasaKodu.Text;
                        }
                        else if (this.cmbTahsilatTipi.Text == "SENET")
                        {
                            kasaKodu = cmbKasaKodu.Text;
                        }
                        else if (this.cmbTahsilatTipi.Text == "DIGER")
                        {
                            kasaKodu = cmbKasaKodu.Text;
                        }

                        // Updates keep the original number instead of taking a newly proposed one.
                        evrakSeri = _guncellenecekSeri;
                        evrakSira = _guncellenecekSira;

                       
                    }

                    
                    // Saving goes ahead at once if no entry of this type exists under the number;
                    // otherwise the user must confirm an update, with No as the default.
                    if (clsEvrakTek.chVarmi(evrakSeri, evrakSira, this.cmbTahsilatTipi.Text, "TAHSILAT", "A") == false)
                    {
                        
                        kayit = true;
                    }
                    else if (MessageBox.Show("Bu evrak içerisinde daha önce " + this.cmbTahsilatTipi.Text + " tahsilat alınmış! güncellemek istermisiniz ?", "Soru", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // A confirmed duplicate falls through to the same save path.
                        kayit = true;
                    }
                    else
                    {
                        kayit = false;
                    }

                    if (kayit)
                    {
                        // The number is the series text followed by the sequence text; "A12" and
                        // "42" give "A1242".
                        String EvrakNo = txtEvrakSeri.Text + txtEvrakSira.Text;
                        String HH = cmbTahsilatTipi.Text;
                        float BBBB = float.Parse(txtTahsilatTutar.Text);
                        // Balance after this collection: a balance of 1500 and an amount of 400
                        // give 1100.
                        float APOY = clsEvrakTek.bakiyeHesapla(musteriKodu) - float.Parse(txtTahsilatTutar.Text);
                        String DovizTipi = dovizBilgileri[0];
                        float DovizKuru = float.Parse(dovizBilgileri[1]);
                        // Foreign-currency value: 400 at rate 20 gives 20; at the default rate 1
                        // it stays 400.
                        float dDoviz = float.Parse(txtTahsilatTutar.Text) / float.Parse(dovizBilgileri[1]);
                        String aciklamaEk = this.txtTahsilatAciklama.Text;
                        // An empty portfolio field is saved as 0.
                        if (txtPortfoyNo.Text == "")
                        {
                            txtPortfoyNo.Text = "0";
                        }
                        int af = Int32.Parse(txtPortfoyNo.Text);
                        String EvrakOzel = fisNoOzelKodu;
                        String CK = txtKesideEden.Text;
                        String BNK = txtTahsilatBanka.Text;
                        String SUBE = txtTahsilatSube.Text;
                        String HH3 = txtTahsilatCekNo.Text;
                        String pCk = txtKesideEden.Text;
                        String SERINO = txtTahsilatHesapNo.Text;
                        // Cash and card carry no cheque details, so bank fields are cleared and
                        // the due date becomes today.
                        if ((cmbTahsilatTipi.Text == "NAKIT") || (cmbTahsilatTipi.Text == "KREDIKARTI"))
                        {
                            CK = "";
                            BNK = "";
                            SUBE = "";
                            HH3 = "";
                            pCk = "";
                            SERINO = "";
                            vadeTarihi = DateTime.Today;
                        }
                        else if (cmbTahsilatTipi.Text == "SENET")
                        {
                            // A note keeps the drawer and account number but has no bank, branch
                            // or cheque number.
                            BNK = "";
                            SUBE = "";
                            HH3 = "";
                        }

                        // The amount is passed in the same slot and with the same "A" marker that
                        // the other handler uses for non-"CIKIS" entries, with 0 on the other
                        // side.
                        clsEvrakTek.chKaydet(musteriKodu, dtpIslemTarihi.Value, vadeTarihi, EvrakNo, HH, 0, BBBB, APOY, "A", 1, frmGiris.plasiyerKodu, DovizTipi, DovizKuru, dDoviz, 0, 0, evrakSeri, evrakSira, aciklamaEk, kasaKodu, af, EvrakOzel, CK, BNK, SUBE, HH3, vadeTarihi, pCk, SERINO, tahsilatID, "TAHSILAT", strEnlem, strBoylam, txtEvrakSeri.Text, txtEvrakSira.Text,"NORMAL");

                        // The visit spans from form creation (ziyaretBaslangic) to now.
                        TorbeLix.clsIslemler.ziyaretKaydet(dtpIslemTarihi.Value, musteriKodu, frmGiris.plasiyerKodu, ziyaretBaslangic, DateTime.Now, 0, false, "", cmbTahsilatTipi.Text, false, strEnlem, strBoylam, txtEvrakSeri.Text, txtEvrakSira.Text, cmbTahsilatTipi.Text, "TAHSILAT", float.Parse(txtTahsilatTutar.Text), "TAHSILAT ALINDI");

                        // The tracking row is keyed by fisNoOzelKodu; evrakNumarasiYukleTahsilat
                        // reads it back only when that code is 'G' or 'R' and matches
                        // ozelKodKullan.
                        TorbeLix.clsIslemler.sqlCalistir("DELETE FROM EVRAKSERITAKIP WHERE EVRAKTIPI='TAHSILAT' AND TIPI='DEKONT' AND OZELKOD='" + sqlMetni(fisNoOzelKodu) + "'", false);
                        TorbeLix.clsIslemler.sqlCalistir("INSERT INTO EVRAKSERITAKIP (TIPI,EVRAKTIPI,NORMALIADE,EVRAKSERI,EVRAKSIRA,OZELKOD) VALUES ('DEKONT','TAHSILAT','NORMAL','" + sqlMetni(evrakSeri) + "','" + sqlMetni(evrakSira) + "','" + sqlMetni(fisNoOzelKodu) + "')", false);

                        // Increment after each save so the next entry gets a different id.
                        tahsilatID = tahsilatID + 1;
                        tahsilatListele(musteriKodu);
                        // Signals to other code that a collection was taken during this form's
                        // use.
                        tahsilatAlindimi = true;
                    }
                }
                else
                {
                    // Reached when the parsed amount is zero or negative.
                    MessageBox.Show("Lütfen geçerli bir tutar giriniz!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
                    txtTahsilatTutar.SelectAll();
                    txtTahsilatTutar.Focus();
                }

                // Also runs when the amount was invalid or the user declined the update, so the
                // balance shown is always fresh.
                float bakiye = clsEvrakTek.bakiyeHesapla(musteriKodu);

                // Formatted with thousands grouping and two decimals plus the currency code;
                // 1234.5 shows as "1,234.50 TL" under a culture that uses comma grouping.
                lblUstBakiye.Text = string.Format("{0:#,##0.00}", bakiye) + " " + dovizBilgileri[0];


                // Resetting the ID to "0" makes the next save a new entry, not an update.
                txtTahsilatTutar.Text = "0";
                txtTahsilatID.Text = "0";
            }
            finally
            {
                // Runs on every exit, including validation returns and exceptions.
                Cursor.Current = Cursors.Default;
                this.btnTahsilatKaydet.Enabled = true;
            }
        }

    }
}
