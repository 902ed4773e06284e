/*
 * A Windows CE form for entering or reopening a purchase or sales document (order, invoice or
 * waybill) for one customer, in normal or return mode. The constructor stores the table names,
 * document number, direction and document type, and the Load handler relies on them. Load sets the
 * price list and payment types, picks the exit or return depot, loads the customer, addresses and
 * balance, then sets up numbering, the order table and permissions before applying salesperson
 * discounts. The database helpers each open their own SqlCe connection on the company connection
 * string and match rows by series, sequence, direction and document type. When a lookup fails they
 * fall back to the customer code that came in.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows.Forms;

namespace TorbeLix
{
    public partial class frmSiparisYeni : Form
    {
        private int idNo;
        private int tahsilatID;
        bool ustuneEkle = false;
        /// <summary>
        /// Customer balance filled in Load from clsEvrakTek.bakiyeHesapla and shown in lblBakiye
        /// with the currency code from dovizBilgileri[0].
        /// </summary>
        float bakiye;
        float riskSiniri = 0;
        int renkTakibiVarmi = 0;

        #region Belgelendirme için eklendi
        public bool karmaKolimi = false;
        public bool evrakSistemeAktarildimi = false;
        private bool siparisTablosuYuklendimi;
        private bool dgSablonYuklendimi;
        private bool miktarBarkodumu;
        public bool anaBirimFiyatListesiUygulandimi = false;
        public bool aracStoklariYuklendimi = false;
        /// <summary>
        /// Load sets this to false when salesperson discounts are not required for this document;
        /// the required branch leaves it unchanged.
        /// </summary>
        public bool plasiyerIskontosuUygulandimi = false;
        #endregion Belgelendirme için eklendi

                                                // EVRAKLAR TABLOSU AL-SAT ALANLARI
        private string evrakSeri = "";
        /// <summary>
        /// Set by the constructor, then refreshed from txtEvrakSeri and txtEvrakSira whenever the
        /// series box loses focus or the sequence text changes.
        /// </summary>
        private string evrakSira = "";
        // EVRAKLAR TABLOSU AL-SAT ALANLARI SONU

        DateTime ziyaretBaslangic = System.DateTime.Now;
        /// <summary>
        /// The default of 1 lasts only until Load replaces it with the result of
        /// fiyatListesiTipiBul.
        /// </summary>
        int fiyatListesiTipi = 1; // 0 =fiyat1  1=fiyat2
        string insertUpdate = "";
        string dataTableSatirID = "";
        float parite = 1;
        string renkKodu = "";
        public string yaziciPort1 = "";
        public string yaziciPort2 = "";
        string[] stokBilgileri = new string[15];
        string[] irsaliyeBugun = new string[3];
        /// <summary>
        /// Index 0 holds the currency code appended to the balance label. Because this is a field
        /// initializer, anaDovizTipi has to be static or const.
        /// </summary>
        string[] dovizBilgileri = new string[] { anaDovizTipi, "1" };
        /// <summary>
        /// "0" lasts only until Load swaps in the salesperson's exit depot for normal documents or
        /// return depot for returns.
        /// </summary>
        public string kullanilacakDepoKodu = "0";

        System.Data.DataSet ds = new System.Data.DataSet();

        clsEvraklar clsEvraklar = new clsEvraklar();
        clsEvrakTek clsEvrakTek = new clsEvrakTek();
        public string barkodOkutuluncaBulunanBirimKodu = "";
        public string fiyatListesiDovizKodu = "";
        clsYazdir clsYazdir = new clsYazdir();
        private string keyString = "";

        #region Designer
        private IContainer components = null;
        private TabControl tcAna;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private Panel panel1;
        private Label lblEvrakSeriSiraText;
        private DateTimePicker dtpIslemTarihi;
        private Label lblIslemTarihiText;
        private Label lblOzelKodText;
        private Label lblOdemeTipiText;
        private ComboBox cmbOdemeTipi;
        private Label lblMusteriUnvan;
        private Label lblMusteriKoduText;
        private Label lblBakiye;
        private Label lblBakiyeText;
        private TextBox txtMusteriKodu;
        private Label lblRisk;
        private Label lblRiskText;
        private DateTimePicker dtpSevkiyatTarihi;
        private Label label4;
        private DateTimePicker dtpVadeTarihi;
        private Label label5;
        private TabControl tcUrun;
        private TabPage tabPageUrunEkle;
        private DataGrid dgUrunListesi;
        private TextBox txtStokAra;
        private txtFloatTextBox txtIskonto1;
        private txtFloatTextBox txtIskonto2;
        private txtFloatTextBox txtIskonto3;
        private txtFloatTextBox txtIskonto4;
        private txtFloatTextBox txtMiktar;
        private txtFloatTextBox txtFiyat;
        private ComboBox cmbBirim;
        private Button btnEkle;
        private Label label8;
        private Label label2;
        private Label label1;
        private DataGrid dgSepet;
        private Button btnSil;
        private TextBox txtStokKodu;
        private Label label7;
        /// <summary>
        /// The soft input panel; klavyeAc and klavyeKapat switch it on and off only when
        /// frmGiris.klavyeDurumu is set.
        /// </summary>
        private Microsoft.WindowsCE.Forms.InputPanel klavye;
        private DataGridTableStyle dgsSepet;
        private DataGridTextBoxColumn dataGridTextBoxColumn0;
        private DataGridTextBoxColumn dataGridTextBoxColumn1;
        private DataGridTextBoxColumn dataGridTextBoxColumn2;
        private DataGridTextBoxColumn dgTxtMiktar;
        private DataGridTextBoxColumn dgTxtBirim;
        private DataGridTextBoxColumn dataGridTextBoxColumn5;
        private DataGridTextBoxColumn dgTxtGenelToplam;
        private TabPage tabPage7;
        private Label label33;
        private Label label32;
        private Label label20;
        private Label label19;
        private Label label16;
        private Label label14;
        private Label label17;
        private txtFloatTextBox txtGenelToplam;
        private txtFloatTextBox txtSiparisAltiiskontoToplam;
        private txtFloatTextBox txtKdvToplam;
        private txtFloatTextBox txtAraToplam;
        private txtFloatTextBox txtSatiriskontoToplam;
        private txtFloatTextBox txtiskontosuzToplam;
        private TabPage tabPageKmp;
        private Button btnEvrakKapat;
        private Button btnEvrakSil;
        private Button btnEvrakYazdir;
        private Button btnEvrakKaydet;
        private ComboBox cmbSablon;
        private Label label21;
        private Label label22;
        private ListView lvTumKampanyalar;
        private ListView lvKazanilanKampanyalar;
        private Label label28;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private CheckBox cbSeriOkuma;
        private CheckBox cbKoliAdet;
        private Label lblKoliAdet;
        private txtFloatTextBox txtMiktar2;
        private txtFloatTextBox txtIskonto5;
        private DataGridTextBoxColumn dataGridTextBoxColumn31;
        private DataGridTextBoxColumn dataGridTextBoxColumn32;
        private DataGridTextBoxColumn dataGridTextBoxColumn33;
        private DataGridTextBoxColumn dataGridTextBoxColumn34;
        private DataGridTextBoxColumn dataGridTextBoxColumn35;
        private TabControl tcToplam;
        private TabPage tabToplam;
        private TabPage tabMIskonto;
        private Panel panel3;
        private txtFloatTextBox txtIskontoluGenelToplam;
        private Label label50;
        private txtFloatTextBox txtIskontoluAraToplam;
        private Label label49;
        private txtFloatTextBox txtIskontoluKdvToplam;
        private Label label15;
        private Label label48;
        private Label label35;
        private Label label40;
        private Label label43;
        private Label label41;
        private Label label42;
        private Label label44;
        private Button btnEvrakIskontoHesapla;
        private Label label45;
        private Label label46;
        private Label label47;
        private txtFloatTextBox txtGenelIskontoToplam;
        private txtFloatTextBox txtEvrakIskontoluGenelToplam;
        private txtFloatTextBox txtEvrakIskontoluKdvToplam;
        private txtFloatTextBox txtEvrakIskontoluAraToplam;
        private txtFloatTextBox txtGenelIskonto3;
        private txtFloatTextBox txtGenelIskonto2;
        private txtFloatTextBox txtGenelIskonto1;
        private txtFloatTextBox txtGenelIskontoYuzde3;
        private txtFloatTextBox txtGenelIskontoYuzde2;
        private txtFloatTextBox txtGenelIskontoYuzde1;
        private txtFloatTextBox txtGeciciAraToplam;
        private Button btnDuzenle;
        private Label label3;
        private ComboBox cmbAdresler;
        private DataGridTextBoxColumn dgTxtFiyat;
        private Button btnEvrakGonder;
        private CheckBox chkBaglantiDurumu;
        private Panel panel4;
        private Label label34;
        private TextBox txtSatirAciklama;
        private CheckBox chkAnaBirim;
        private CheckBox chkUzerineEklensin;
        private Button btnImza;
        private Label lblMusteriDovizTipi;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private TextBox txtKDV;
        private txtFloatTextBox txtFiyatKdvSizHesaplanan;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private CheckBox chkKdvDahil;
        private txtFloatTextBox txtPlsIsk3;
        private txtFloatTextBox txtPlsIsk2;
        private txtFloatTextBox txtPlsIsk1;
        private Label label51;
        private Label lblMusteriOzelKod1;
        private Label label18;
        private CheckBox chkEksilt;
        private Label lblSevkAdres;
        private ComboBox cmbIadeSebebi;
        private TabPage tabPageSepet;
        private Button btnTahsilatAl;
        private Button btnEkstre;
        private Button btnKapat2;
        private Button btnDuzenle2;
        private Button btnSil2;
        private Button btnDP;
        private TextBox txtEvrakSeri;
        private intTextBox txtEvrakSira;
        private CheckBox chkSadeceAdiIleBaslayanAra;
        private Button btnFisYazdir;
        #endregion

        /// <summary>
        /// Leaves the table names, document number, direction and document type at their defaults;
        /// Load reads all of them.
        /// </summary>
        public frmSiparisYeni()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The arguments are stored before Load runs, so the title, price list choice, depot and
        /// GIRIS/CIKIS direction in Load all depend on them. gelenTipi is compared against "SATIS"
        /// and "ALIS", and gelenEvrakTipi against "SIPARIS" and "FATURA".
        /// </summary>
        public frmSiparisYeni(string gelenTabloMaster, string gelenTabloDetay, string eSeri, string eSira, string gelenTipi, string gelenEvrakTipi)
        {
            InitializeComponent();
            tabloMaster = gelenTabloMaster;
            tabloDetay = gelenTabloDetay;
            evrakSeri = eSeri;
            evrakSira = eSira;
            alisSatisTipi = gelenTipi;
            evrakTipi = gelenEvrakTipi;
        }

        private void frmSiparisYeni_Load(object sender, EventArgs e)
        {
            this.Text = evrakTipi + " " + normalIade;
            // Returns flip the price list, so for example SATIS with a non-NORMAL mode gets list 0
            // instead of 1.
            fiyatListesiTipi = fiyatListesiTipiBul(alisSatisTipi, normalIade);
            odemeTipleriniDoldur();
            if (normalIade == "NORMAL") //Olur da iade gidilmek istenirse...
            {
                // Normal documents take stock from the salesperson's exit depot. Returns go to the
                // return depot and show a return-reason combo in place of the line note box.
                kullanilacakDepoKodu = PlasiyerBilgileri.plasiyerCikisDepo;
                cmbIadeSebebi.Visible = false;
                txtSatirAciklama.Visible = true;
            }
            else
            {
                kullanilacakDepoKodu = PlasiyerBilgileri.plasiyeriadeDepo;
                cmbIadeSebebi.Visible = true;
                txtSatirAciklama.Visible = false;
            }

            // Keeps the incoming customer code so evrakBilgileriniYukle can fall back to it when
            // no saved document is found or its query throws.
            gelenMusteriKodu = musteriKodu;
            Musteri.MusteriBilgileriYukle(gelenMusteriKodu);
            musteriBilgileriYuklendimi = false;
            musteriBilgileriniYukle(musteriKodu);
            musteriAdresleriDoldur(musteriKodu);

            //risk ve bakiye gösterimi

            bakiye = TorbeLix.clsEvrakTek.bakiyeHesapla(musteriKodu);
            lblBakiye.Text = String.Format("{0:#,##0.00}", bakiye) + " " + dovizBilgileri[0];

            // Numbering is loaded before the order table is built, and siparisTablosuYuklendimi is
            // raised only after the table exists.
            evrakNumarasiYukle();              
            siparisTablosuOlustur();  
            siparisTablosuYuklendimi= true;
            irsaliyeBilgileriniYukle();
            // yetkileriYukle runs here, so the discount-field ReadOnly settings below override
            // whatever it set for txtPlsIsk1-3.
            yetkileriYukle();
            // The visit start time is reset here, after all the loading, so it marks when the form
            // became usable rather than when it was constructed.
            ziyaretBaslangic = System.DateTime.Now;
            
            if (frmGiris.isletimSistemi == "WM")
            {
                // On the WM platform an empty main menu is attached to the form.
                MainMenu mm = new MainMenu();
                this.Menu = mm;
            }

            // Sales move stock out (CIKIS); any other direction is treated as an inflow (GIRIS).
            if (alisSatisTipi == "SATIS")
            {
                girisCikisTipi = "CIKIS";
            }
            else
            {
                girisCikisTipi = "GIRIS";
            }

            if (PlasiyerBilgileri.uzerineEklensin)
            {
                chkUzerineEklensin.Checked = true;
            }

            if (PlasiyerBilgileri.anaBirim)
            {
                chkAnaBirim.Checked = true;
            }

            // Salesperson discounts apply only to normal sales when the salesperson is flagged for
            // required discounts. The salesperson's discount permission decides whether the three
            // boxes stay editable.
            if (PlasiyerBilgileri.iskontoZorunlu == 1 && alisSatisTipi == "SATIS" && normalIade == "NORMAL")
            {
                if (PlasiyerBilgileri.iskontoyaMudahale)
                {
                    txtPlsIsk1.ReadOnly = false;
                    txtPlsIsk2.ReadOnly = false;
                    txtPlsIsk3.ReadOnly = false;
                }
                else
                {
                    txtPlsIsk1.ReadOnly = true;
                    txtPlsIsk2.ReadOnly = true;
                    txtPlsIsk3.ReadOnly = true;
                }
                // The payment type text at this point picks a trio of discounts: NAKIT uses 1-3,
                // KREDIKARTI uses 4-6 and ALVER uses 7-9. Any other type, such as ACIK, leaves the
                // boxes as they are.
                if (cmbOdemeTipi.Text == "NAKIT")
                {
                    txtPlsIsk1.Text = PlasiyerBilgileri.iskonto1.ToString();
                    txtPlsIsk2.Text = PlasiyerBilgileri.iskonto2.ToString();
                    txtPlsIsk3.Text = PlasiyerBilgileri.iskonto3.ToString();
                }
                else if (cmbOdemeTipi.Text == "KREDIKARTI")
                {
                    txtPlsIsk1.Text = PlasiyerBilgileri.iskonto4.ToString();
                    txtPlsIsk2.Text = PlasiyerBilgileri.iskonto5.ToString();
                    txtPlsIsk3.Text = PlasiyerBilgileri.iskonto6.ToString();
                }
                else if (cmbOdemeTipi.Text == "ALVER")
                {
                    txtPlsIsk1.Text = PlasiyerBilgileri.iskonto7.ToString();
                    txtPlsIsk2.Text = PlasiyerBilgileri.iskonto8.ToString();
                    txtPlsIsk3.Text = PlasiyerBilgileri.iskonto9.ToString();
                }
            }
            else
            {
                // Without required discounts, the three boxes are locked at zero.
                plasiyerIskontosuUygulandimi = false;
                txtPlsIsk1.ReadOnly = true;
                txtPlsIsk2.ReadOnly = true;
                txtPlsIsk3.ReadOnly = true;
                txtPlsIsk1.Text = "0";
                txtPlsIsk2.Text = "0";
                txtPlsIsk3.Text = "0";
            }

            dtpIslemTarihi.Value = System.DateTime.Now;

            // The btnDP button is only offered on orders.
            if (evrakTipi != "SIPARIS")
            {
                btnDP.Visible = false;
            }

            // For an e-invoice customer an invoice is turned into a waybill, and the number is
            // loaded again under the new document type.
            if (eFaturMusterisimi == 1 && evrakTipi == "FATURA")
            {
                MessageBox.Show("Seçilmiş olan Müşteri bir e Fatura Müşterisidir. Bu müşteriye Fatura düzenleyemezsiniz.İrsaliye Kesmeniz gereklidir. Ekran Irsaliye Olarak Değişmiştir.");
                evrakTipi = "IRSALIYE";
                evrakNumarasiYukle();
            }
            ilkAcilismi = false;

            // The slip-number special code is "G" when ozelKodKullan is set, otherwise "R".
            if (ozelKodKullan)
            {
                fisNoOzelkod = "G";
            }
            else
            {
                fisNoOzelkod = "R";
            }
        }
        /// <summary>
        /// Maps direction and mode to a price list index: ALIS+NORMAL gives 0, ALIS+return gives 1,
        /// sales+NORMAL gives 1 and sales+return gives 0. Any tipi other than "ALIS" takes the
        /// sales branch.
        /// </summary>
        private int fiyatListesiTipiBul(string tipi, string normalIade)
        {
            int sonuc = 1;
            if (tipi == "ALIS")
            {
                if (normalIade == "NORMAL")
                {
                    sonuc = 0;
                }
                else
                {
                    sonuc = 1;
                }
            }
            else //satislarda
            {
                if (normalIade == "NORMAL")
                {
                    sonuc = 1;
                }
                else
                {
                    sonuc = 0;
                }
            }
            return sonuc;
        }
        /// <summary>
        /// Adds the five payment types ACIK, NAKIT, KREDIKARTI, CEK and SENET, in that order, with
        /// both text and value taken from the enum name, then selects ACIK. Items are appended
        /// without clearing the combo, and Load calls this once.
        /// </summary>
        private void odemeTipleriniDoldur()
        {
            MyComboItem item = new MyComboItem();

            item.Text = PlasiyerBilgileri.odemeTipleri.ACIK.ToString();
            item.Value1 = PlasiyerBilgileri.odemeTipleri.ACIK.ToString();
            cmbOdemeTipi.Items.Add(item);

            item = new MyComboItem();
            item.Text = PlasiyerBilgileri.odemeTipleri.NAKIT.ToString();
            item.Value1 = PlasiyerBilgileri.odemeTipleri.NAKIT.ToString();
            cmbOdemeTipi.Items.Add(item);

            item = new MyComboItem();
            item.Text = PlasiyerBilgileri.odemeTipleri.KREDIKARTI.ToString();
            item.Value1 = PlasiyerBilgileri.odemeTipleri.KREDIKARTI.ToString();
            cmbOdemeTipi.Items.Add(item);

            item = new MyComboItem();
            item.Text = PlasiyerBilgileri.odemeTipleri.CEK.ToString();
            item.Value1 = PlasiyerBilgileri.odemeTipleri.CEK.ToString();
            cmbOdemeTipi.Items.Add(item);

            item = new MyComboItem();
            item.Text = PlasiyerBilgileri.odemeTipleri.SENET.ToString();
            item.Value1 = PlasiyerBilgileri.odemeTipleri.SENET.ToString();
            cmbOdemeTipi.Items.Add(item);

            if (cmbOdemeTipi.Items.Count > 0)
            {
                cmbOdemeTipi.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows the soft keyboard only if the global keyboard setting allows it.
        /// </summary>
        private void klavyeAc(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = true;
            }
        }

        /// <summary>
        /// Besides hiding the keyboard, commits the series box into evrakSeri. A series longer than
        /// six characters, such as "ABCDEFG", sends the user back to the first tab with the text
        /// selected. A valid one, such as "AB", reloads the document number for that series.
        /// </summary>
        private void klavyeKapat(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu)
            {
                klavye.Enabled = false;
            }
            this.evrakSeri = this.txtEvrakSeri.Text;

            if (evrakSeri.Length > 6)
            {
                tcAna.SelectedIndex = 0;
                this.txtEvrakSeri.SelectAll();
                this.txtEvrakSeri.Focus();
            }
            else
            {
                evrakNumarasiYukle(evrakSeri);
            }
        }
        /// <summary>
        /// Price and line discounts, document-level discount percentages and salesperson discounts
        /// become read-only unless the salesperson has the matching permission.
        /// </summary>
        private void yetkileriYukle()
        {           
            txtFiyat.ReadOnly = !PlasiyerBilgileri.fiyataMudahale;
            txtIskonto1.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtIskonto2.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtIskonto3.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtIskonto4.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtIskonto5.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;

            txtGenelIskontoYuzde1.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtGenelIskontoYuzde2.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtGenelIskontoYuzde3.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;

            txtPlsIsk1.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtPlsIsk2.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;
            txtPlsIsk3.ReadOnly = !PlasiyerBilgileri.iskontoyaMudahale;

            // Serial reading turns on both serial mode and box-quantity entry.
            if (PlasiyerBilgileri.seriOkuma)
            {
                //Barkod okuyucunun olması gerekiyor aksi takdire hata olur.
                cbSeriOkuma.Checked = true;
                cbKoliAdet.Checked = true;
            }
            // Without a second unit, the box-quantity checkbox, its label and the second quantity
            // box are hidden.
            if (PlasiyerBilgileri.ikinciBirim == false)
            {
                cbKoliAdet.Visible = false;
                txtMiktar2.Visible = false;
                lblKoliAdet.Visible = false;
            }

        }
        /// <summary>
        /// Keeps both number fields in sync with the text boxes. A sequence longer than seven
        /// characters sends focus back to the box on the first tab; unlike the series box, no
        /// number reload happens here.
        /// </summary>
        private void txtEvrakSira_TextChanged(object sender, EventArgs e)
        {
            evrakSeri = txtEvrakSeri.Text;
            evrakSira = txtEvrakSira.Text;

            if (evrakSira.Length >7)
            {
                this.tcAna.SelectedIndex = 0;
                this.txtEvrakSira.SelectAll();
                this.txtEvrakSira.Focus();
            }
        }

        /// <summary>
        /// Looks up the first detail row for the given document. If one exists, the header controls
        /// are filled from it and the document is marked as saved. If none exists, the form is set
        /// up as a new document for the incoming customer.
        /// </summary>
        private void evrakBilgileriniYukle(string evrakSeri, string evrakSira, string tipi, string evrakTipi, string normalIade)
        {
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);

            try
            {
                conn.Open();
                // The table name is concatenated into the SQL, while the values go in as
                // parameters, with null turned into an empty string.
                string komut = "SELECT TOP(1) * FROM " + tabloDetay + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi";
                // Only the STOKHAR detail table is filtered by normal/return mode as well.
                if (tabloDetay == "STOKHAR")
                {
                    komut += " AND NORMALIADE=@normalIade";
                }
                SqlCeCommand cmd = new SqlCeCommand(komut, conn);
                cmd.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                cmd.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                cmd.Parameters.AddWithValue("@tipi", tipi ?? "");
                cmd.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                if (tabloDetay == "STOKHAR")
                {
                    cmd.Parameters.AddWithValue("@normalIade", normalIade ?? "");
                }
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    musteriKodu = dr["MUSTERIKODU"].ToString();

                    musteriAdresleriDoldur(musteriKodu);
                    // Selects the address whose ship-to code matches the saved one. The loop has
                    // no break, so if codes repeat the last match wins.
                    for (int i = 0; i < cmbAdresler.Items.Count; i++)
                    {
                        if (((MyComboItem)cmbAdresler.Items[i]).Value1 == dr["SEVKMUSTERIKODU"].ToString())
                        {
                            cmbAdresler.SelectedIndex = i;
                        }
                    }
                    txtMusteriKodu.Text = dr["MUSTERIKODU"].ToString();
                    // The dates go through DateTime.Parse; a value that cannot be parsed throws
                    // into the catch below, which leaves any controls already set as they are.
                    dtpIslemTarihi.Value = DateTime.Parse(dr["TARIH"].ToString());
                    dtpSevkiyatTarihi.Value = DateTime.Parse(dr["TESLIMTARIHI"].ToString());
                    dtpVadeTarihi.Value = DateTime.Parse(dr["ODEMETARIHI"].ToString());
                    cmbOdemeTipi.Text = dr["ODEMETIPI"].ToString();
                    lblMusteriOzelKod1.Text = dr["OZELKOD"].ToString();
                    EvrakBilgileri.musteriOzelKodu = dr["OZELKOD"].ToString();
                    // A saved document cannot be saved or sent again, unless the form was opened
                    // with an incoming series (gelenEvrakSeri not empty).
                    evrakKaydedildiMi = true;
                    btnEvrakKaydet.Enabled = false;
                    btnEvrakGonder.Enabled = false;
                    if (gelenEvrakSeri != "")
                    {
                        btnEvrakKaydet.Enabled = true;
                        btnEvrakGonder.Enabled = true;
                    }
                }
                else
                {
                    // No matching row means a new document: the incoming customer is used and
                    // saving and sending are enabled.
                    musteriKodu = gelenMusteriKodu;
                    txtMusteriKodu.Text = gelenMusteriKodu;
                    btnEvrakKaydet.Enabled = true;
                    btnEvrakGonder.Enabled = true;
                    musteriAdresleriDoldur(musteriKodu);
                }


                conn.Close();
            }
            catch
            {
                // On any error the incoming customer is used, and the save and send buttons keep
                // whatever state they had.
                musteriKodu = gelenMusteriKodu;
                txtMusteriKodu.Text = gelenMusteriKodu;
                conn.Close();
            }
        }
      
        /// <summary>
        /// Rebuilds the address combo from MusteriAdresleri: the text and Value3 hold the address,
        /// Value1 the ship-to customer code and Value2 the address sequence number. The first
        /// address is selected. Errors are swallowed, so the combo keeps whatever was added before
        /// the failure.
        /// </summary>
        private void musteriAdresleriDoldur(string musteriKodu)
        {
            cmbAdresler.Items.Clear();
            MusteriAdresleri.adresleriYukle(musteriKodu);

            try
            {
                for (int i = 0; i < MusteriAdresleri.adresler.Count; i++)
                {
                    MyComboItem item = new MyComboItem();
                    item.Text = MusteriAdresleri.adresler[i].ADRES;
                    item.Value1 = MusteriAdresleri.adresler[i].SEVKMUSTERIKODU;
                    item.Value2 = MusteriAdresleri.adresler[i].SIRA.ToString();
                    item.Value3 = MusteriAdresleri.adresler[i].ADRES;
                    cmbAdresler.Items.Add(item);
                }

                if (cmbAdresler.Items.Count > 0)
                {
                    cmbAdresler.SelectedIndex = 0;
                }
            }
            catch { }


        }
        /// <summary>
        /// Fills the same combo straight from the database, joining addresses to the customer. Here
        /// the visible text is the customer title instead of the address, and rows are ordered by
        /// title.
        /// </summary>
        private void musteriAdresleriDoldur_Eski(string musteriKodu)
        {
            cmbAdresler.Items.Clear();
            string komut = "SELECT MA.ADRES,MA.SEVKMUSTERIKODU,MA.SIRA,M.UNVAN FROM MUSTERIADRESLERI MA,MUSTERI M WHERE MA.MUSTERIKODU=M.MUSTERIKODU AND MA.MUSTERIKODU=@musteriKodu ORDER BY M.UNVAN ASC";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(komut, conn);
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                while (dr.Read())
                {
                    MyComboItem item = new MyComboItem();
                    item.Text = dr["UNVAN"].ToString();
                    item.Value1 = dr["SEVKMUSTERIKODU"].ToString();
                    item.Value2 = dr["SIRA"].ToString();
                    item.Value3 = dr["ADRES"].ToString();
                    cmbAdresler.Items.Add(item);
                }
                dr.Close();
                conn.Close();
                if (cmbAdresler.Items.Count > 0)
                {
                    cmbAdresler.SelectedIndex = 0;
                }
            }
            catch
            {
                conn.Close();
            }
        }

        /// <summary>
        /// Reads the AKTARILDI flag from the master table and returns true only when it is "1". A
        /// missing row leaves "0", so false is returned. The master query, unlike the detail
        /// lookup, does not filter by normal/return mode.
        /// </summary>
        private bool evrakAktarilmismi(string evrakSeri, string evrakSira, string tipi, string evrakTipi, string normalIade)
        {
            bool sonuc = true;
            string aktarildi = "0";
            SqlCeConnection conn = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                conn.Open();
                string komut = "SELECT TOP(1) AKTARILDI FROM " + tabloMaster + " WHERE EVRAKSERI=@evrakSeri AND EVRAKSIRA=@evrakSira AND TIPI=@tipi AND EVRAKTIPI=@evrakTipi";

                SqlCeCommand cmd = new SqlCeCommand(komut, conn);
                cmd.Parameters.AddWithValue("@evrakSeri", evrakSeri ?? "");
                cmd.Parameters.AddWithValue("@evrakSira", evrakSira ?? "");
                cmd.Parameters.AddWithValue("@tipi", tipi ?? "");
                cmd.Parameters.AddWithValue("@evrakTipi", evrakTipi ?? "");
                SqlCeDataReader dr = cmd.ExecuteReader();
                if (dr.Read())
                {
                    aktarildi = dr["AKTARILDI"].ToString();
                }
                dr.Close();
                conn.Close();
                if (aktarildi == "1")
                {
                    sonuc = true;
                }
                else
                {
                    sonuc = false;
                }

            }
            catch
            {
                // Any database error makes the method report the document as transferred.
                conn.Close();
                //ekstre tablosu hatalı olduğunda evrak fişe dökülebilsin diye!
                sonuc = true;
            }
            return sonuc;
        }
    }
}
