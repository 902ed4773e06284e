/*
 * Runs a handheld workflow that either loads orders onto a vehicle or delivers them, depending on
 * the static islemTipi ("ARAC YUKLEME" for loading; "SIPARIS TESLIMAT" drives the delivery-only
 * paths). The user lists orders from the web service and selects one, which fills the shared
 * static order fields. On the Kontrol tab they scan each parcel barcode until the scanned count
 * reaches koliSayisi, then confirm; this sends UPDATE statements on SEVKIYATIZLEME through
 * clsIslemler and refreshes the list. Every server action first points ws at the outer or inner
 * URL chosen by the connection checkbox and tests the connection. After a completed action the
 * shared order fields are cleared, so a new selection is needed.
 */
using System;
using System.Windows.Forms;
using Microsoft.WindowsCE.Forms;
using System.Data.SqlServerCe;
using System.Xml.Serialization;
using System.Net;
using System.Data;
using TorbeLix.WS;



namespace TorbeLix
{
    public partial class frmAracYukleme : Form
    {
        /// <summary>
        /// One web service proxy is shared by all handlers; each handler reassigns its Url from
        /// chkBaglantiDurumu before calling it, so a call never relies on the URL left by an
        /// earlier handler.
        /// </summary>
        Service1 ws = new Service1();
        clsIslemler clsIslemler = new clsIslemler();
        /// <summary>
        /// The selected order lives in static fields, so it survives across instances of this form
        /// and stays set until a completed action clears it. lvListe_SelectedIndexChanged fills
        /// these fields and the confirm handlers use them to build their WHERE clauses.
        /// </summary>
        public static string evrakSeri = "";
        public static string evrakSira = "";
        public static string faturaEvrakSeri = "";
        public static string faturaEvrakSira = "";
        public static string musteriKodu = "";
        public static string unvani= "";
        /// <summary>
        /// Number of parcels the selected order should have. Zero means nothing is selected, which
        /// is what btnSecileniYukle_Click and btnEtiketiniYaz_Click test before they move on.
        /// </summary>
        public static int koliSayisi=0;
        /// <summary>
        /// Read in frmAracYukleme_Load and in most handlers, so it must be set before the form
        /// loads. Any value other than "ARAC YUKLEME" takes the delivery branch in Load and in
        /// btnListe_Click.
        /// </summary>
        public static string islemTipi = "";
 
        public frmAracYukleme()
        {

            InitializeComponent();
        }

        /// <summary>
        /// Opens the scanning step for the selected order. The previous scan list is cleared first,
        /// so counting always starts from zero for the current order.
        /// </summary>
        private void btnSecileniYukle_Click(object sender, EventArgs e)
        {
            lvListeKontrol.Items.Clear();
            if (koliSayisi > 0)
            {
                // Index 1 is the Kontrol tab in both modes, because Load only removes the tab at
                // index 2.
                tabControl1.SelectedIndex = 1;
                txtBarkod.SelectAll();
                txtBarkod.Focus();
            }
            else
            {
                MessageBox.Show("Devam Etmek için Listeden bir Sipariş seçiniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Fills lvListe with orders for the picked date range. The durumu code depends on mode and
        /// on chkDurumBilgisi: loading sends "0", or "1" when checked; delivery sends "1", or "2"
        /// when checked. These values line up with the ACIK states the updates below write (0 to 1
        /// on loading, 1 to 2 on delivery). Delivery also passes the logged-in plasiyer code.
        /// </summary>
        private void btnListe_Click(object sender, EventArgs e)
        {
           string durumu="0";
           string plasiyerKodu = "";
            if (islemTipi == "ARAC YUKLEME")
            {
                durumu = "0";
                plasiyerKodu="";

                if (chkDurumBilgisi.Checked)
                {
                    durumu = "1";
                }
            }
            else
            {
                durumu = "1";
                plasiyerKodu = frmGiris.plasiyerKodu;
                if (chkDurumBilgisi.Checked)
                {
                    durumu = "2";
                }
            }
            Cursor.Current = Cursors.WaitCursor;
            
            
            // Checked selects the outer URL and unchecked the inner one. The same rule is repeated
            // in every handler that calls the service.
            if (chkBaglantiDurumu.Checked)
            {
                ws.Url = frmGiris.WebServisUrlDis;
            }
            else
            {
                ws.Url = frmGiris.WebServisUrlIc;
            }
            try
            {
                // A failed connection test only shows a message and leaves the existing list
                // untouched.
                if (ws.baglantiTesti() == true)
                {
                    DataSet ds;


                    if (islemTipi == "ARAC YUKLEME")
                    {
                        ds = ws.logoSevkiyazIzleme(dateTimePicker1.Value, dateTimePicker2.Value, durumu, plasiyerKodu);
                    }
                    else
                    {
                        ds = ws.logoTeslimEdeceklerim(dateTimePicker1.Value, dateTimePicker2.Value, durumu, plasiyerKodu);
                    }

                    DataTable dt = ds.Tables[0];
                    lvListe.Items.Clear();
                    // Subitem order must match the lvListe column headers and the indexes 0 to 9
                    // read in lvListe_SelectedIndexChanged. The ID column has width 0, so it is
                    // hidden but still used as the selection key.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        DataRow item = dt.Rows[i];
                        if (item.RowState == DataRowState.Deleted)
                            continue;

                        ListViewItem lvItem = new ListViewItem(item["ID"].ToString());
                        lvItem.SubItems.Add(item["MUSTERIKODU"].ToString());
                        lvItem.SubItems.Add(item["UNVAN"].ToString());
                        lvItem.SubItems.Add(item["KOLISAYISI"].ToString());
                        lvItem.SubItems.Add(item["EVRAKSERI"].ToString());
                        lvItem.SubItems.Add(item["EVRAKSIRA"].ToString());
                        lvItem.SubItems.Add(item["FATURAEVRAKSERI"].ToString());
                        lvItem.SubItems.Add(item["FATURAEVRAKSIRA"].ToString());
                        lvItem.SubItems.Add(item["ADRESNO"].ToString());
                        lvItem.SubItems.Add(item["ADRESKODU"].ToString());

                        

                        lvListe.Items.Add(lvItem);
                    }
                    Cursor.Current = Cursors.Default;
                }
                else
                {
                    MessageBox.Show("Bağlantı Kurulamadı");
                }

            }
            catch (WebException exp)
            {
                // Only WebException is caught here; any other failure from the service or from the
                // row columns propagates to the caller.
                clsSistem.webExceptionGoster(exp, exp.Message.ToString(), "Ticari sistemden veri alırken hata oluştu!", this.Name);
            }
        }

        /// <summary>
        /// Copies the selected row into the shared static order fields and the labels on the
        /// Kontrol and Etiket tabs. Every selected row with a non-empty ID overwrites them, so if
        /// several rows are selected the last one wins.
        /// </summary>
        private void lvListe_SelectedIndexChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < lvListe.Items.Count; ++i)
            {
                if (lvListe.Items[i].Selected)
                {
                    string id = lvListe.Items[i].SubItems[0].Text;
                    string musteriKod = lvListe.Items[i].SubItems[1].Text;
                    string adi = lvListe.Items[i].SubItems[2].Text;
                    string koSayisi = lvListe.Items[i].SubItems[3].Text;
                    string sSeri = lvListe.Items[i].SubItems[4].Text;
                    string sSira = lvListe.Items[i].SubItems[5].Text;
                    string fSeri = lvListe.Items[i].SubItems[6].Text;
                    string fSira = lvListe.Items[i].SubItems[7].Text;
                    string adresNo = lvListe.Items[i].SubItems[8].Text;
                    string adres = lvListe.Items[i].SubItems[9].Text;

                   
                    if (id != "")
                    {
                        musteriKodu = musteriKod;
                        // int.Parse throws if the KOLI column is not a whole number, so the
                        // service must return a numeric parcel count. For example, "3" sets
                        // koliSayisi to 3, and scanning then completes after three distinct
                        // parcels.
                        koliSayisi = int.Parse(koSayisi);
                        txtKoliSayisi.Text = koSayisi;
                        evrakSeri = sSeri;
                        evrakSira = sSira;
                        faturaEvrakSeri = fSeri;
                        faturaEvrakSira = fSira;
                        
                        lblUnvan.Text = adi;
                        lblUnvan.Text = adi;
                        // lblAdres holds the address number. etiketEkle later reads this label's
                        // text back when it writes the label row.
                        lblAdres.Text = adresNo;
                        // The invoice number is shown as series followed by sequence, for example
                        // "A" and "123" give "A123". This is the same form the barcode's first
                        // part is compared with.
                        lblFaturaNumarasi.Text = fSeri + fSira;
                       
                    }
                }
            }
        }

        /// <summary>
        /// Barcode handling happens in txtBarkod_KeyPress; this attached handler has no body.
        /// </summary>
        private void txtBarkod_KeyDown(object sender, KeyEventArgs e)
        {
            
        }

        /// <summary>
        /// Bound to the Temizle button; it discards all scanned parcels so scanning can restart.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            lvListeKontrol.Items.Clear();
        }

       
        /// <summary>
        /// Confirms a vehicle load; it only acts in "ARAC YUKLEME" mode. First it marks the order
        /// as loaded (ACIK 0 to 1) and stores the scanned parcel count. The ACIK=0 condition means
        /// a second press does not touch an order that is already loaded or delivered.
        /// </summary>
        private void btnYukelemTamam_Click(object sender, EventArgs e)
        {
            if (islemTipi == "ARAC YUKLEME")
            {
                string Sql = "";
                Sql = "UPDATE SEVKIYATIZLEME SET YUKLENENKOLISAYISI =" + lvListeKontrol.Items.Count + ",ACIK=1,HAZIRLAYANTERMINAL='" + sqlMetni(frmGiris.plasiyerKodu) + "',TESLIMTURU='" + sqlMetni(cmbTeslimTuru.Text) + "' WHERE MUSTERIKODU='" + sqlMetni(musteriKodu) + "' AND FATURAEVRAKSERI='" + sqlMetni(faturaEvrakSeri) + "' AND FATURAEVRAKSIRA='" + sqlMetni(faturaEvrakSira) + "' AND ACIK=0";
                clsIslemler.sevkiyatIzlemeAktar(Sql);
                btnListe_Click(sender, e);
                // Any delivery type other than SEVKIYAT is handed over at once, so a second update
                // moves the order straight to delivered (ACIK=2).
                if (cmbTeslimTuru.Text != "SEVKIYAT")
                {
                    // The loading update has already run at this point. Returning here keeps the
                    // order loaded and keeps the selection, so the user can fill in the recipient
                    // and press again.
                    if (txtDepodanTeslimAlan.Text == "")
                    {
                        txtDepodanTeslimAlan.Focus();
                        return;
                    }
                    string enlem = frmGiris.enlem;
                    string boylam = frmGiris.boylam;
                    if (chkBaglantiDurumu.Checked)
                    {
                        ws.Url = frmGiris.WebServisUrlDis;
                    }
                    else
                    {
                        ws.Url = frmGiris.WebServisUrlIc;
                    }
                    if (clsIslemler.baglantiTestiYap(ws))
                    {
                        // Commas are stripped from free-text fields and turned into dots in the
                        // coordinates, so a comma decimal separator such as "41,0123" is stored as
                        // "41.0123". This update has no ACIK condition, so it applies to the row
                        // just set to 1.
                        Sql = "UPDATE SEVKIYATIZLEME SET TESLIMKOLISAYISI =" + lvListeKontrol.Items.Count + ",ACIK=2,TESLIMZAMANI='" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + "',TESLIMALAN='" + sqlMetni(txtDepodanTeslimAlan.Text.Replace(",", "")) + "',ACIKLAMA='" + sqlMetni(txtAciklama.Text.Replace(",", "")) + "',ENLEM='" + sqlMetni(enlem.ToString().Replace(",", ".")) + "',BOYLAM='" + sqlMetni(boylam.ToString().Replace(",", ".")) + "',TESLIMEDENTERMINAL='" + sqlMetni(frmGiris.plasiyerKodu) + "' WHERE MUSTERIKODU='" + sqlMetni(musteriKodu) + "' AND FATURAEVRAKSERI='" + sqlMetni(faturaEvrakSeri) + "' AND FATURAEVRAKSIRA='" + sqlMetni(faturaEvrakSira) + "'";
                        clsIslemler.sevkiyatIzlemeAktar(Sql);
                        btnListe_Click(sender, e);
                        btnYuklemeTamam.Visible = false;
                        tabControl1.SelectedIndex = 0;
                        // Only KARGO sends a notification message to the customer through the
                        // service.
                        if (cmbTeslimTuru.Text == "KARGO")
                        {
                            string cevap = "Sayin " + lblUnvan.Text + " " + faturaEvrakSeri + faturaEvrakSira + " Nolu Faturaniz " + txtTeslimAlan.Text + " Kargoya verilmiştir.";

                            ws.teslimatMesajiGonder("535353", musteriKodu, cevap);

                        }
                        evrakSeri = "";
                        evrakSira = "";
                        faturaEvrakSeri = "";
                        faturaEvrakSira = "";
                        musteriKodu = "";
                        koliSayisi = 0;
                        lblUnvan.Text = "";
                    }
                    else
                    {
                        MessageBox.Show("Bağlantınızı Kontrol ediniz!!!!\nAktarılamadı.....");
                    }


                }
                btnYuklemeTamam.Visible = false;
                tabControl1.SelectedIndex = 0;
                evrakSeri = "";
                evrakSira = "";
                faturaEvrakSeri = "";
                faturaEvrakSira = "";
                musteriKodu = "";
                koliSayisi = 0;
                lblUnvan.Text = "";
            }

        }

        /// <summary>
        /// Chooses which connection value frmGiris.kullanilacakCesa points to: the remote one when
        /// checked, the local one otherwise. The designer attaches this handler to both
        /// CheckStateChanged and Validated.
        /// </summary>
        private void chkBaglantiDurumu_CheckStateChanged(object sender, EventArgs e)
        {
            if (chkBaglantiDurumu.Checked == true)
            {
                frmGiris.kullanilacakCesa = frmGiris.uzakCesa;
            }
            else
            {
                frmGiris.kullanilacakCesa = frmGiris.localCesa;
            }
        }

        /// <summary>
        /// Adapts the form to the mode. Loading removes the Teslimat tab at index 2, so the Etiket
        /// tab becomes index 2; in delivery all four tabs stay and Etiket is index 3.
        /// btnEtiketiniYaz_Click relies on these indexes.
        /// </summary>
        private void frmAracYukleme_Load(object sender, EventArgs e)
        {
            this.Text = islemTipi;
            if (islemTipi == "ARAC YUKLEME")
            {

                btnSecileniYukle.Text = "SEÇİLENİ YÜKLE";
                btnYuklemeTamam.Text = "YÜKLEME TAMAMLANDI";
                // Setting Checked here raises CheckStateChanged when the value changes, so
                // kullanilacakCesa also follows the mode: local for loading, remote for delivery.
                chkBaglantiDurumu.Checked = false;
                tabControl1.TabPages.RemoveAt(2);
                tabControl1.SelectedIndex = 0;
                chkDurumBilgisi.Text = "Yüklediklerim";
                cmbTeslimTuru.SelectedIndex = 0;
            }
            else
            {
                btnSecileniYukle.Text = "SEÇİLENİ TESLİM ET";
                btnYuklemeTamam.Text = "TESLIMAT TAMAMLANDI";
                chkBaglantiDurumu.Checked = true;
                tabControl1.SelectedIndex = 0;
                chkDurumBilgisi.Text = "Teslim Ettiklerim";
                cmbTeslimTuru.Visible = false;
                
            }
        }

        /// <summary>
        /// Records delivery of the selected order; it only acts in "SIPARIS TESLIMAT" mode. If the
        /// scanned count differs from koliSayisi, both a description and a recipient name are
        /// required. A full scan needs only the recipient. Each missing field gets focus and the
        /// handler stops.
        /// </summary>
        private void btnSiparisiTeslimEt_Click(object sender, EventArgs e)
        {
            if (islemTipi == "SIPARIS TESLIMAT")
            {
                if (koliSayisi != lvListeKontrol.Items.Count)
                {
                    if (txtAciklama.Text == "")
                    {
                        txtAciklama.Focus();
                        return;
                    }
                    if (txtTeslimAlan.Text == "")
                    {
                        txtTeslimAlan.Focus();
                        return;
                    }

                }
                else
                {
                    if (txtTeslimAlan.Text == "")
                    {
                        txtTeslimAlan.Focus();
                        return;
                    }
                }
                string Sql="";
                string enlem = frmGiris.enlem;
                string boylam = frmGiris.boylam;
                if (chkBaglantiDurumu.Checked)
                {
                    ws.Url = frmGiris.WebServisUrlDis;
                }
                else
                {
                    ws.Url = frmGiris.WebServisUrlIc;
                }

                if (clsIslemler.baglantiTestiYap(ws))
                {
                    // The ACIK=1 condition limits the update to orders that were loaded and not
                    // yet delivered. Text fields are escaped with sqlMetni after commas are
                    // removed.
                    Sql = "UPDATE SEVKIYATIZLEME SET TESLIMKOLISAYISI =" + lvListeKontrol.Items.Count + ",ACIK=2,TESLIMZAMANI='" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + "',TESLIMALAN='" + sqlMetni(txtTeslimAlan.Text.Replace(",", "")) + "',ACIKLAMA='" + sqlMetni(txtAciklama.Text.Replace(",", "")) + "',ENLEM='" + sqlMetni(enlem.ToString().Replace(",", ".")) + "',BOYLAM='" + sqlMetni(boylam.ToString().Replace(",", ".")) + "',TESLIMEDENTERMINAL='" + sqlMetni(frmGiris.plasiyerKodu) + "' WHERE MUSTERIKODU='" + sqlMetni(musteriKodu) + "' AND FATURAEVRAKSERI='" + sqlMetni(faturaEvrakSeri) + "' AND FATURAEVRAKSIRA='" + sqlMetni(faturaEvrakSira) + "' AND ACIK=1";
                    clsIslemler.sevkiyatIzlemeAktar(Sql);
                    if (islemTipi == "SIPARIS TESLIMAT")
                    {
                        string cevap = "Sayin " + lblUnvan.Text + " " + faturaEvrakSeri + faturaEvrakSira + " Nolu Faturaniz " + txtTeslimAlan.Text + " adlı kisiye teslim edilmistir.";

                        ws.teslimatMesajiGonder("535353", musteriKodu, cevap);

                    }
                    else
                    {
                        string cevap = "Sayin " + lblUnvan.Text + " " + faturaEvrakSeri + faturaEvrakSira + " Nolu Faturaniz yuklenmistir. Teslimat aracimizla teslim edilecektir.";

                        ws.teslimatMesajiGonder("535353", musteriKodu, cevap);
                    }

                    // The list is refreshed and the shared state cleared only when the transfer
                    // went through; on a failed connection test the selection is kept so the user
                    // can retry.
                    btnListe_Click(sender, e);
                    btnYuklemeTamam.Visible = false;
                    tabControl1.SelectedIndex = 0;
                    evrakSeri = "";
                    evrakSira = "";
                    faturaEvrakSeri = "";
                    faturaEvrakSira = "";
                    musteriKodu = "";
                    koliSayisi = 0;
                    lblUnvan.Text = "";
                }
                else
                {
                    MessageBox.Show("Bağlantınızı Kontrol ediniz!!!!\nAktarılamadı.....");
                }

            }
        }

        /// <summary>
        /// Shows the on-screen keyboard when a text box gains focus, but only if
        /// frmGiris.klavyeDurumu allows it. klavyeKapat is its pair for losing focus.
        /// </summary>
        private void klavyeAc(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu == true)
            { 
                klavye.Enabled = true;
            }
        }

        private void klavyeKapat(object sender, EventArgs e)
        {
            if (frmGiris.klavyeDurumu == true)
            {
                klavye.Enabled = false;
            }
        }

        /// <summary>
        /// Handles a scan on Enter (char 13). The barcode is expected as "invoice;parcel". The
        /// invoice part must equal faturaEvrakSeri + faturaEvrakSira, and each parcel number is
        /// accepted once. For example, with invoice "A123", a scan of "A123;2" adds parcel 2; a
        /// second "A123;2" is refused as a duplicate.
        /// </summary>
        private void txtBarkod_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)13)
            {
                try
                {

                    string barkodu = txtBarkod.Text;

                    string[] barkod = barkodu.Split(';');
                    // This local evrakSira hides the static field of the same name inside this
                    // handler; it holds the invoice part of the barcode.
                    string evrakSira = barkod[0];
                    string koliSira = "0";
                    // A barcode without ';' makes barkod[1] throw, and the catch below turns that
                    // into the "scan a loading barcode" warning.
                    koliSira = barkod[1];
                    
                    if (evrakSira == faturaEvrakSeri + faturaEvrakSira)
                    {
                        bool ekle = false;
                        for (int i = 0; i < lvListeKontrol.Items.Count; ++i)
                        {
                            // Duplicate detection compares only the parcel number in column 2.
                            // Rows with an empty parcel value are ignored.
                            string sira = lvListeKontrol.Items[i].SubItems[2].Text;
                            if (sira != "")
                            {
                                if (koliSira == sira)
                                {
                                    ekle = true;                                    
                                }
                            }
                         }
                        if (ekle == false)
                        {

                            ListViewItem item1 = new ListViewItem("");
                            item1.SubItems.Add(evrakSira);
                            item1.SubItems.Add(koliSira + "");



                            lvListeKontrol.Items.Add(item1);
                            txtBarkod.Text = "";
                            txtBarkod.Focus();
                            // Completion is reached exactly when the distinct parcel count equals
                            // koliSayisi. Loading then reveals the confirm button; delivery moves
                            // to the Teslimat tab (index 2 in that mode) to capture the recipient.
                            if (lvListeKontrol.Items.Count == koliSayisi)
                            {
                                MessageBox.Show("Yüklemeniz/Teslimatınız Tamamlanmıştır", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);

                                if (islemTipi == "ARAC YUKLEME")
                                {
                                    btnYuklemeTamam.Visible = true;
                                    btnYuklemeTamam.Focus();
                                }
                                else if (islemTipi == "SIPARIS TESLIMAT")
                                {
                                    tabControl1.SelectedIndex = 2;
                                    txtTeslimAlan.Focus();
                                }
                            }
                        }
                        else
                        {
                            MessageBox.Show("Bu Koliyi Daha Önce Okutmuşsunuz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                            txtBarkod.Text = "";
                            txtBarkod.Focus();
                        }
                    }
                    else
                    {
                        MessageBox.Show("Bu evrak Başka Bir Yukleme Listesine Ait", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                        txtBarkod.Text = "";
                        txtBarkod.Focus();
                    }



                }
                catch
                {
                    MessageBox.Show("Lütfen Yukleme Barkodu Okutunuz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
                    txtBarkod.Text = "";
                    txtBarkod.Focus();

                }
                
            }
        }


        /// <summary>
        /// Runs every second (interval set in the designer) and mirrors the position held in
        /// frmGiris into the read-only coordinate boxes.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            txtEnlem.Text = frmGiris.enlem;
            txtBoylam.Text = frmGiris.boylam;
        }

        private void frmAracYukleme_Closed(object sender, EventArgs e)
        {
            // Stops the timer so it no longer ticks after the form has closed.
            timer1.Enabled = false;
        }

        private void chkBaglantiDurumu_CheckStateChanged_1(object sender, EventArgs e)
        {

        }

        private void cmbAdresler_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnSevkiyatEtiket_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the Etiket tab for the selected order. The index differs by mode because Load
        /// removes a tab when loading; see frmAracYukleme_Load.
        /// </summary>
        private void btnEtiketiniYaz_Click(object sender, EventArgs e)
        {
            if (koliSayisi > 0)
            {
                if (islemTipi == "ARAC YUKLEME")
                {
                    tabControl1.SelectedIndex = 2;
                }
                else if (islemTipi == "SIPARIS TESLIMAT")
                {
                    tabControl1.SelectedIndex = 3;
                }
                txtEtiketSayisi.SelectAll();
                txtEtiketSayisi.Focus();
            }
            else
            {
                MessageBox.Show("Devam Etmek için Listeden bir Sipariş seçiniz", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1);
            }
        }

        private void txtEvrakSeri_LostFocus(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Writes one SEVKIYAT label row into the local SQL CE ETIKET table with YAZDIRILDIMI set
        /// to 0, using parameters rather than string building. The label count is passed as the
        /// text box text. On any failure the connection is closed and an error is shown instead of
        /// throwing.
        /// </summary>
        private void etiketEkle()
        {

            string tarih = string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now);
            // The local copy reads the static field before it is used for both customer parameters
            // below.
            string musteriKodu = frmAracYukleme.musteriKodu;
            string sevkMusteriKodu = lblAdres.Text;
            string Sql = "INSERT INTO ETIKET (TIPI, PLASIYERKODU, MUSTERIKODU, SEVKMUSTERIKODU, ADRESNO, EVRAKSERI, EVRAKSIRA, TARIH, MIKTAR, YAZDIRILDIMI) VALUES ('SEVKIYAT',@plasiyerKodu,@musteriKodu,@sevkMusteriKodu,@adresNo,@evrakSeri,@evrakSira,@tarih,@miktar,0)";
            SqlCeConnection conn = new SqlCeConnection();
            conn.ConnectionString = frmGiris.ceConnStringSirket;

            try
            {
                conn.Open();
                SqlCeCommand cmd = new SqlCeCommand(Sql, conn);
                cmd.Parameters.AddWithValue("@plasiyerKodu", frmGiris.plasiyerKodu ?? "");
                cmd.Parameters.AddWithValue("@musteriKodu", musteriKodu ?? "");
                cmd.Parameters.AddWithValue("@sevkMusteriKodu", musteriKodu ?? "");
                cmd.Parameters.AddWithValue("@adresNo", sevkMusteriKodu ?? "");
                cmd.Parameters.AddWithValue("@evrakSeri", faturaEvrakSeri ?? "");
                cmd.Parameters.AddWithValue("@evrakSira", faturaEvrakSira ?? "");
                cmd.Parameters.AddWithValue("@tarih", tarih);
                cmd.Parameters.AddWithValue("@miktar", txtEtiketSayisi.Text ?? "");
                cmd.ExecuteNonQuery();
                conn.Close();

            }
            catch
            {
                conn.Close();
                MessageBox.Show("Etiket eklerken hata oluştu!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);

            }
        }

        /// <summary>
        /// Sends the label count as the order's parcel count and loaded parcel count, but only
        /// while the order is not yet loaded (ACIK=0). It then stores the local label row and calls
        /// clsIslemler.etiketAktar. The order must still be selected here, because etiketEkle reads
        /// the shared fields before they are cleared.
        /// </summary>
        private void btnEtiketYazdir_Click(object sender, EventArgs e)
        {
            string Sql;
            if (chkBaglantiDurumu.Checked)
            {
                ws.Url = frmGiris.WebServisUrlDis;
            }
            else
            {
                ws.Url = frmGiris.WebServisUrlIc;
            }
            if (clsIslemler.baglantiTestiYap(ws))
            {
                Sql = "UPDATE SEVKIYATIZLEME SET KOLISAYISI='" + sqlMetni(txtEtiketSayisi.Text) + "',YUKLENENKOLISAYISI='" + sqlMetni(txtEtiketSayisi.Text) + "' WHERE MUSTERIKODU='" + sqlMetni(musteriKodu) + "' AND FATURAEVRAKSERI='" + sqlMetni(faturaEvrakSeri) + "' AND FATURAEVRAKSIRA='" + sqlMetni(faturaEvrakSira) + "' AND ACIK=0";
                clsIslemler.sevkiyatIzlemeAktar(Sql);
                etiketEkle();
                clsIslemler.etiketAktar();
                evrakSeri = "";
                evrakSira = "";
                faturaEvrakSeri = "";
                faturaEvrakSira = "";
                musteriKodu = "";
                koliSayisi = 0;
                MessageBox.Show("Etiket Gonderildi.....");
                btnListe_Click(sender, e);
                tabControl1.SelectedIndex = 0;
            }
            else
            {
                MessageBox.Show("Bağlantınızı Kontrol ediniz!!!!\nAktarılamadı.....");
            }


        }

        private void btnKapat_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Makes a value safe to place inside a quoted SQL literal by doubling single quotes; null
        /// becomes an empty string. For example, "O'Brien" becomes "O''Brien".
        /// </summary>
        private static string sqlMetni(string deger)
        {
            return deger == null ? "" : deger.Replace("'", "''");
        }
    }
}
