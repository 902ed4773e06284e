/*
 * Drives the search stage of a pending-document form. On load it fills lookup lists (VAT rates,
 * cities, stock categories) from the SQL Server Compact company database. It lets the user step
 * between tabs and, on request, builds a query for open orders, dispatch notes or invoices. The
 * query text depends on frmGiris.ticariSistem (LOGO, MIKRO, NORVELIA or empty, NETSIS) and on the
 * document type, direction, day window or ship date, city and customer-name filters. The result is
 * passed to clsIslemler under the name EVRAKDETAY3, and Listele runs afterwards. When a document
 * was already chosen before loading, the form locks the search controls and opens the third tab
 * with that document in lvListe.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlServerCe;
using System.Globalization;

namespace TorbeLix
{
    public partial class frmBekleyenSiparisListesiBaslangic : Form
    {
        private clsIslemler clsIslemler = new clsIslemler();
        private DataSet ds = new DataSet();
        public string evrakTipi = "";
        public string tabloMaster = "";
        public string tabloDetay = "";
        public string tabloKontrolMaster = "";
        public string tabloKontrolDetay = "";
        /// <summary>
        /// Both default to 1 so that, until a scanned unit sets them, the pair leaves quantities
        /// unchanged when used as a ratio.
        /// </summary>
        public float okutulanPay = 1f;
        public float okutulanPayda = 1f;
        public string sevkBirimKodu = "";
        public string okutulanBirim = "";
        public string stokAnaBirimi = "";
        /// <summary>
        /// Taken from PlasiyerBilgileri once, when the form is constructed; later changes to that
        /// setting do not reach this field.
        /// </summary>
        private bool seriOkumaDurumu = PlasiyerBilgileri.seriOkuma;
        /// <summary>
        /// Fixed at 13 slots; code that fills or reads it must stay within indexes 0 to 12.
        /// </summary>
        private string[] stokBilgileri = new string[13];
        private ComboBox cmbComPort = new ComboBox();
        private float kontrolMiktar = 0f, eskiSevkEdilenMiktar = 0f, miktar2 = 0f;
        private bool evrakDegistirildiMi = false;
        private bool evrakKaydedildiMi = false;
        private bool evrakYazdirildiMi = false;
        private int maxSatir = 0, maxStun = 0, maxKacKalem = 0, uzunKarakterSayisi = 0, kisaKarakterSayisi = 0, ilkSayfaBoslugu = 0;

        public frmBekleyenSiparisListesiBaslangic()
        {
            InitializeComponent();
        }

        private void btnGeri_Click(object sender, EventArgs e)
        {
            // Stops at the first tab instead of letting the index go below zero.
            if (this.tabControl1.SelectedIndex == 0) 
                return;
            this.tabControl1.SelectedIndex = this.tabControl1.SelectedIndex-1;
        }

        private void btnIleri_Click(object sender, EventArgs e)
        {
            // Stops at the last tab, so the index never passes TabPages.Count - 1.
            if (this.tabControl1.SelectedIndex == this.tabControl1.TabPages.Count-1) 
                return;
            this.tabControl1.SelectedIndex =this.tabControl1.SelectedIndex+1;
        }

        private void panel1_GotFocus(object sender, EventArgs e)
        {
        }

        private void btnSipCagir_Click(object sender, EventArgs e)
        {
            // Returns before any control is disabled when the connection check fails, so the
            // button stays usable.
            if (!this.clsIslemler.baglantiVarmi(this.chkBaglantiDurumu.Checked))
                return;
            int gun;
            try
            {
                // Parsing with the invariant culture and re-formatting the int below puts plain
                // digits into the SQL text instead of the raw combo text. For example, " 7" parses
                // to 7 and is written as "7".
                gun = int.Parse(this.cmbGun.Text, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                MessageBox.Show("Gün sayısı geçersiz.");
                return;
            }
            catch (OverflowException)
            {
                MessageBox.Show("Gün sayısı geçersiz.");
                return;
            }
            string gunSayisi = gun.ToString(CultureInfo.InvariantCulture);
            // The button is disabled while the query runs and is enabled again at the end of the
            // method.
            btnSipCagir.Enabled = false;
            Cursor.Current = Cursors.WaitCursor;
            string tablo1 = "";
            string tablo2 = "";
            // tablo1 and tablo2 are used only by the NORVELIA and NETSIS queries. If the document
            // type matches none of the three values, both stay empty and those queries name an
            // empty table.
            if (cmbEvrakTipi.Text == "SIPARIS")
            {
                tablo1 = "SIPARISDETAY";
                tablo2 = "SIPARIS";
            }
            else if (cmbEvrakTipi.Text == "IRSALIYE")
            {
                tablo1 = "STOKHAR";
                tablo2 = "IRSALIYE";
            }
            else if (cmbEvrakTipi.Text == "FATURA")
            {
                tablo1 = "STOKHAR";
                tablo2 = "FATURA";
            }
            string SEHIR = "";
            // Index 0 is the "TÜM SEHİRLER" entry added by sehirleriYukle, so it adds no city
            // filter. Quotes are doubled so a city name with an apostrophe stays inside the SQL
            // literal.
            if (this.cmbSehirler.SelectedIndex != 0)
            {
                if (frmGiris.ticariSistem == "LOGO")
                    SEHIR = " AND M.CITY='" + this.cmbSehirler.Text.Replace("'", "''") + "'";
                else
                    SEHIR = " AND M.IL='" + this.cmbSehirler.Text.Replace("'", "''") + "'";
            }
            string strCariKriter = "";
            if (frmGiris.ticariSistem == "LOGO")
            {
                // radioIcinde chooses a contains match; otherwise the name must start with the
                // text. For example, "ABC" gives '%ABC%' in the first case and 'ABC%' in the
                // second.
                if (this.radioIcinde.Checked)
                    strCariKriter = " AND M.DEFINITION_ LIKE '%" + this.txtCariUnvan.Text.Replace("'", "''") + "%'";
                else
                    strCariKriter = " AND M.DEFINITION_ LIKE '" + this.txtCariUnvan.Text.Replace("'", "''") + "%'";

                // TRCODE is set for each document type and direction. Invoices take the same
                // codes as dispatch notes, as LOGO numbers both alike.
                if (this.cmbAlisSatisTipi.Text == "SATIS" && this.cmbEvrakTipi.Text == "SIPARIS")
                    TRCODE = "1";
                else if (this.cmbAlisSatisTipi.Text == "ALIS" && this.cmbEvrakTipi.Text == "SIPARIS")
                    TRCODE = "2";
                else if (this.cmbAlisSatisTipi.Text == "SATIS" && (this.cmbEvrakTipi.Text == "IRSALIYE" || this.cmbEvrakTipi.Text == "FATURA"))
                    TRCODE = "8";
                else if (this.cmbAlisSatisTipi.Text == "ALIS" && (this.cmbEvrakTipi.Text == "IRSALIYE" || this.cmbEvrakTipi.Text == "FATURA"))
                    TRCODE = "6"; 
                
                string strGunKriter = "";
                // With the ship-date box ticked, only rows whose due date equals the picked day at
                // midnight match, and the day window is ignored.
                if (this.chkSevkTarihi.Checked == true)
                {
                    strGunKriter = "SH.DUEDATE='" + this.dtpSevkTarihi.Value.ToString("yyyy-MM-dd 00:00:00") + "'";
                }
                else
                {
                    // DATEDIFF(DAY, start, date) > 0 keeps dates on a later calendar day than
                    // today minus N days. For example, with N = 7 on the 10th, rows dated the 4th
                    // or later pass, future dates included.
                    strGunKriter = "DATEDIFF(DAY,GETDATE() -"
                    + gunSayisi + ",SH.DATE_)>0";
                }
                if (this.cmbEvrakTipi.Text == "SIPARIS")
                {
                    // Groups order lines by fiche and customer and counts them as KALEMSAYISI.
                    // Only item lines (LINETYPE 0) whose ordered and shipped amounts differ are
                    // kept. SQL Server's SUBSTRING(x,0,2) yields only the first character, so
                    // FICHENO "A000123" splits into EVRAKSERI "A" and EVRAKSIRA "000123".
                    this.clsIslemler.TabloCekSirketTicariSistem("EVRAKDETAY3", "SELECT dbo.siparisSevkAdresiOku(FM.SHIPINFOREF,FM.CLIENTREF) AS SEVKADRESI, (SELECT CODE FROM " +
                    frmGiris.sirketDonemi + "PROJECT WHERE LOGICALREF=FM.PROJECTREF) AS PROJEKODU,SH.DUEDATE AS SEVKTARIHI,SUBSTRING(FM.FICHENO,0,2) AS EVRAKSERI,SUBSTRING(FM.FICHENO,2,LEN(FM.FICHENO)) AS EVRAKSIRA," +
                    "M.CODE AS MUSTERIKODU,M.DEFINITION_ AS UNVAN,SH.DATE_ AS TARIH,COUNT(SH.LOGICALREF) AS KALEMSAYISI " +
                    "FROM " + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFICHE FM," + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "ORFLINE SH," +
                    frmGiris.sirketDonemi + "CLCARD M," + frmGiris.sirketDonemi + "ITEMS S " +
                    "WHERE SH.ORDFICHEREF=FM.LOGICALREF " +
                    "AND SH.CLIENTREF=M.LOGICALREF " +
                    "AND SH.AMOUNT<>SH.SHIPPEDAMOUNT " +
                    "AND SH.LINETYPE=0 " +
                    "AND SH.STOCKREF=S.LOGICALREF AND " +
                    strGunKriter + " AND FM.STATUS=4 " +
                    SEHIR + strCariKriter + " AND FM.TRCODE=" + TRCODE + " " +
                    "GROUP BY FM.FICHENO,M.CODE,M.DEFINITION_,SH.DATE_,SH.DUEDATE,FM.PROJECTREF,FM.SHIPINFOREF,FM.CLIENTREF ORDER BY M.DEFINITION_ ASC");
                }
                else if (this.cmbEvrakTipi.Text == "IRSALIYE")
                {
                    // Dispatch-note lines with INVOICEREF 0 (not yet invoiced) are listed. The
                    // ship date is the line date, because these lines carry no separate due date
                    // in this query.
                    this.clsIslemler.TabloCekSirketTicariSistem("EVRAKDETAY3", "SELECT dbo.siparisSevkAdresiOku(FM.SHIPINFOREF,FM.CLIENTREF) AS SEVKADRESI, (SELECT CODE FROM " +
                    frmGiris.sirketDonemi + "PROJECT WHERE LOGICALREF=FM.PROJECTREF) AS PROJEKODU,SH.DATE_ AS SEVKTARIHI,SUBSTRING(FM.FICHENO,0,2) AS EVRAKSERI,SUBSTRING(FM.FICHENO,2,LEN(FM.FICHENO)) AS EVRAKSIRA," +
                    "M.CODE AS MUSTERIKODU,M.DEFINITION_ AS UNVAN,SH.DATE_ AS TARIH,COUNT(SH.LOGICALREF) AS KALEMSAYISI " +
                    "FROM " + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "STFICHE FM," + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "STLINE SH," +
                    frmGiris.sirketDonemi + "CLCARD M," + frmGiris.sirketDonemi + "ITEMS S " +
                    "WHERE SH.STFICHEREF=FM.LOGICALREF " +
                    "AND SH.CLIENTREF=M.LOGICALREF " +
                    "AND SH.LINETYPE=0 " +
                    "AND SH.STOCKREF=S.LOGICALREF AND " +
                    strGunKriter + " AND FM.STATUS=0 " +
                    SEHIR + strCariKriter + " AND FM.TRCODE=" + TRCODE + " AND SH.INVOICEREF=0 " +
                    "GROUP BY FM.FICHENO,M.CODE,M.DEFINITION_,SH.DATE_,FM.PROJECTREF,FM.SHIPINFOREF,FM.CLIENTREF ORDER BY M.DEFINITION_ ASC");
                }
                else if (this.cmbEvrakTipi.Text == "FATURA")
                {
                    // The invoice branch joins lines through INVOICEREF and keeps only lines that
                    // carry one (INVOICEREF > 0). Every branch returns the same column aliases, so
                    // the later listing can read any of them alike.
                    this.clsIslemler.TabloCekSirketTicariSistem("EVRAKDETAY3", "SELECT dbo.siparisSevkAdresiOku(FM.SHIPINFOREF,FM.CLIENTREF) AS SEVKADRESI, (SELECT CODE FROM " +
                    frmGiris.sirketDonemi + "PROJECT WHERE LOGICALREF=FM.PROJECTREF) AS PROJEKODU,SH.DATE_ AS SEVKTARIHI,SUBSTRING(FM.FICHENO,0,2) AS EVRAKSERI,SUBSTRING(FM.FICHENO,2,LEN(FM.FICHENO)) AS EVRAKSIRA," +
                    "M.CODE AS MUSTERIKODU,M.DEFINITION_ AS UNVAN,SH.DATE_ AS TARIH,COUNT(SH.LOGICALREF) AS KALEMSAYISI " +
                    "FROM " + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "INVOICE FM," + frmGiris.sirketDonemi + frmGiris.calismaDonemi + "STLINE SH," +
                    frmGiris.sirketDonemi + "CLCARD M," + frmGiris.sirketDonemi + "ITEMS S " +
                    "WHERE SH.INVOICEREF=FM.LOGICALREF " +
                    "AND SH.CLIENTREF=M.LOGICALREF " +
                    "AND SH.LINETYPE=0 " +
                    "AND SH.STOCKREF=S.LOGICALREF AND " +
                    strGunKriter + " AND FM.STATUS=0 " +
                    SEHIR + strCariKriter + " AND FM.TRCODE=" + TRCODE + " AND SH.INVOICEREF>0 " +
                    "GROUP BY FM.FICHENO,M.CODE,M.DEFINITION_,SH.DATE_,FM.PROJECTREF,FM.SHIPINFOREF,FM.CLIENTREF ORDER BY M.DEFINITION_ ASC");

                }

            }
            else if (frmGiris.ticariSistem == "MIKRO")
            {
                if (this.radioIcinde.Checked)
                    strCariKriter = " AND M.cari_unvan1 LIKE '%" + this.txtCariUnvan.Text.Replace("'", "''") + "%'";
                else
                    strCariKriter = " AND M.cari_unvan1 LIKE '" + this.txtCariUnvan.Text.Replace("'", "''") + "%'";

                // In this branch both the ship-date and day-window filters test the order's
                // delivery date, sip_teslim_tarih, not the order date.
                string strGunKriter = "";
                if (this.chkSevkTarihi.Checked == true)
                {
                    strGunKriter = " AND S.sip_teslim_tarih='" + this.dtpSevkTarihi.Value.ToString("yyyy-MM-dd 00:00:00") + "'";
                }
                else
                {
                    strGunKriter = " AND DATEDIFF(DAY,GETDATE() -"
                    + gunSayisi + ",S.sip_teslim_tarih)>0";
                }

                int num1 = 0;
                // sip_tip is written as 0 for SATIS and 1 for any other direction text.
                if (this.cmbAlisSatisTipi.Text == "SATIS")
                    num1 = 0;
                else
                    num1 = 1;
                // Only the order type has a query here. For dispatch notes or invoices this click
                // does not refresh EVRAKDETAY3 before Listele runs.
                if (this.cmbEvrakTipi.Text == "SIPARIS")
                {
                    this.clsIslemler.TabloCekSirketTicariSistem("EVRAKDETAY3", "SELECT S.sip_adresno AS SEVKADRESI,S.sip_teslim_tarih AS SEVKTARIHI,S.sip_evrakno_seri AS EVRAKSERI,S.sip_evrakno_sira AS EVRAKSIRA,S.sip_musteri_kod AS MUSTERIKODU,M.cari_unvan1 AS UNVAN,S.sip_tarih AS TARIH,COUNT(S.sip_RECno) AS KALEMSAYISI,S.sip_projekodu AS PROJEKODU" +
                    " from SIPARISLER S,CARI_HESAPLAR M,STOKLAR ST WHERE S.sip_musteri_kod=M.cari_kod AND S.sip_stok_kod=ST.sto_kod and S.sip_miktar<>S.sip_teslim_miktar AND S.sip_tip=" +
                    num1 + " and S.sip_cins=0 and S.sip_kapat_fl=0" + strGunKriter + strCariKriter + " GROUP BY S.sip_adresno,S.sip_evrakno_seri,S.sip_evrakno_sira,S.sip_musteri_kod,M.cari_unvan1,S.sip_tarih,S.sip_projekodu,S.sip_teslim_tarih ORDER BY M.cari_unvan1 ASC");

                }

            }
            else if (frmGiris.ticariSistem == "NORVELIA" || frmGiris.ticariSistem == "")
            {
                if (this.radioIcinde.Checked)
                    strCariKriter = " AND M.UNVAN LIKE '%" + this.txtCariUnvan.Text.Replace("'", "''") + "%'";
                else
                    strCariKriter = " AND M.UNVAN LIKE '" + this.txtCariUnvan.Text.Replace("'", "''") + "%'";

                // An empty ticariSistem value takes the same path as NORVELIA. This path reads the
                // company database and does not use the ship-date filter.
                this.clsIslemler.TabloCekSirket("EVRAKDETAY3", "SELECT '' AS SEVKADRESI,S.EVRAKSERI,S.EVRAKSIRA,S.MUSTERIKODU,M.UNVAN,S.TARIH,COUNT(S.ID) AS KALEMSAYISI,TARIH AS SEVKTARIHI,'' AS PROJEKODU FROM " +
                   tablo1 + " S, MUSTERI M,STOK ST WHERE S.MUSTERIKODU=M.MUSTERIKODU AND S.STOKKODU=ST.STOKKODU AND S.MIKTAR<>S.TESLIMMIKTAR AND S.TESLIMMIKTAR<S.MIKTAR AND S.EVRAKTIPI='" +
                   tablo2 + "' AND S.GIRISCIKISTIPI='" + girisCikisTipi + "' AND S.NORMALIADE='NORMAL' AND DATEDIFF(DAY,GETDATE() -" + gunSayisi + ",S.TARIH)>0 " + SEHIR + strCariKriter + " GROUP BY S.EVRAKSERI,S.EVRAKSIRA,S.MUSTERIKODU,M.UNVAN,S.TARIH ORDER BY S.TARIH ASC");
            }
            else if (frmGiris.ticariSistem == "NETSIS")
            {
                if (this.radioIcinde.Checked)
                    strCariKriter = " AND M.UNVAN LIKE '%" + this.txtCariUnvan.Text.Replace("'", "''") + "%'";
                else
                    strCariKriter = " AND M.UNVAN LIKE '" + this.txtCariUnvan.Text.Replace("'", "''") + "%'";

                // Same text as the NORVELIA query, sent through TabloCekSirket rather than the
                // trade-system call. The document type selects the line table (tablo1) and the
                // EVRAKTIPI value (tablo2).
                this.clsIslemler.TabloCekSirket("EVRAKDETAY3", "SELECT '' AS SEVKADRESI,S.EVRAKSERI,S.EVRAKSIRA,S.MUSTERIKODU,M.UNVAN,S.TARIH,COUNT(S.ID) AS KALEMSAYISI,TARIH AS SEVKTARIHI,'' AS PROJEKODU FROM " +
                   tablo1 + " S, MUSTERI M,STOK ST WHERE S.MUSTERIKODU=M.MUSTERIKODU AND S.STOKKODU=ST.STOKKODU AND S.MIKTAR<>S.TESLIMMIKTAR AND S.TESLIMMIKTAR<S.MIKTAR AND S.EVRAKTIPI='" +
                   tablo2 + "' AND S.GIRISCIKISTIPI='" + girisCikisTipi + "' AND S.NORMALIADE='NORMAL' AND DATEDIFF(DAY,GETDATE() -" + gunSayisi + ",S.TARIH)>0 " + SEHIR + strCariKriter + " GROUP BY S.EVRAKSERI,S.EVRAKSIRA,S.MUSTERIKODU,M.UNVAN,S.TARIH ORDER BY S.TARIH ASC");
            }
            this.Listele();
            // The document list is emptied after each new search, so document rows from an earlier
            // search do not stay on screen.
            this.lvEvraklar.Items.Clear();
            Cursor.Current = Cursors.Default;
            this.btnEvraklariCek.Visible = true;
            this.btnSecileniEkle.Visible = true;
            this.btnSipCagir.Enabled = true;
            this.btnSipCagir.Visible = true;
        }

        private void chkBaglantiDurumu_CheckStateChanged(object sender, EventArgs e)
        {
            // Sets which connection string frmGiris.kullanilacakCesa points to: uzakCesa when the
            // box is ticked, localCesa otherwise.
            if (this.chkBaglantiDurumu.Checked)
                frmGiris.kullanilacakCesa = frmGiris.uzakCesa;
            else
                frmGiris.kullanilacakCesa = frmGiris.localCesa;
        }

        private void frmBekleyenSiparisListesiBaslangic_Load(object sender, EventArgs e)
        {
            // All three of series, sequence and customer code must be non-empty to open directly
            // on a chosen document. Otherwise the customer code is reset to empty before
            // musteriAdresleriDoldur uses it.
            if (secilenEvrakSeri != "" && secilenEvrakSira != "" && secilenMusteriKodu != "")
            {
                // The per-document check tables are named as btnSecileniEkle_Click made them. For
                // example, "a" and "12" give MA12MASTER and DA12DETAY.
                this.tabloKontrolMaster = "M" + secilenEvrakSeri.ToUpper() + secilenEvrakSira.ToUpper() + "MASTER";
                this.tabloKontrolDetay = "D" + secilenEvrakSeri.ToUpper() + secilenEvrakSira.ToUpper() + "DETAY";
                // The search controls are locked so the chosen document's type and direction
                // cannot change under it.
                this.btnSecileniEkle.Visible = false;
                this.tabControl1.SelectedIndex = 2;
                this.cmbEvrakTipi.Enabled = false;
                this.cmbAlisSatisTipi.Enabled = false;
                btnSipCagir.Enabled = false;
                // Lets the tab switch paint before the slower Listele2 and Listele3 loads run.
                Application.DoEvents();
                // Row "1" holds the chosen document, with two empty trailing columns, as the
                // single entry in lvListe.
                ListViewItem listViewItem = new ListViewItem();
                listViewItem.Text = "1";
                listViewItem.SubItems.Add(secilenEvrakSeri);
                listViewItem.SubItems.Add(secilenEvrakSira);
                listViewItem.SubItems.Add(secilenMusteriKodu);
                listViewItem.SubItems.Add(secilenMusteriUnvan);
                listViewItem.SubItems.Add("");
                listViewItem.SubItems.Add("");
                lvListe.Items.Add(listViewItem);
                Listele2("", "");
                Listele3();
            }
            else 
            {
                secilenMusteriKodu = "";
            }
            
            kdvOranlariniYukle();
            // These default selections run on both paths, after any preset-document loading above.
            this.cmbGun.SelectedIndex = 0;
            this.cmbEvrakTipi.SelectedIndex = 0;
            this.cmbAlisSatisTipi.SelectedIndex = 0;
            this.cmbDonusecekEvrakTipi.SelectedIndex = 1;
            this.kategorileriYukle();
            this.evrakNumarasiYukle();
            this.sehirleriYukle();
            this.musteriAdresleriDoldur(secilenMusteriKodu, secilenEvrakSeri, secilenEvrakSira);
            if (!PlasiyerBilgileri.sevkDuzenleme)
                this.btnGuncelle.Enabled = false;
            else
                this.btnGuncelle.Enabled = true;
            if (frmGiris.isletimSistemi == "WM")
            {
                // On the "WM" platform, an empty MainMenu is set as the form's menu.
                MainMenu mainMenu= new MainMenu();
                Menu =mainMenu;
            }
            this.cbSeriOkuma.Checked = PlasiyerBilgileri.seriOkuma;
        }

        private void kdvOranlariniYukle()
        {
            // Only the first five entries are read, so kdvOraniBul must return at least five
            // values or an IndexOutOfRangeException is thrown.
            float[] numArray = clsSistem.kdvOraniBul();
            kdvOrani1 = numArray[0];
            kdvOrani2 = numArray[1];
            kdvOrani3 = numArray[2];
            kdvOrani4 = numArray[3];
            kdvOrani5 = numArray[4];
        }

        private void sehirleriYukle()
        {
            var str = "SELECT DISTINCT(IL) AS SEHIR FROM MUSTERI ORDER BY IL ASC";
            this.cmbSehirler.Items.Clear();
            // This entry sits at index 0, which btnSipCagir_Click treats as no city filter. The
            // city names read from the database follow it.
            this.cmbSehirler.Items.Add("TÜM SEHİRLER");
            var sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                var sqlCeDataReader = new SqlCeCommand(str, sqlCeConnection).ExecuteReader();
                while (sqlCeDataReader.Read())
                    this.cmbSehirler.Items.Add(sqlCeDataReader["SEHIR"].ToString());
                sqlCeDataReader.Close();
                sqlCeDataReader.Dispose();
                sqlCeConnection.Close();
                this.cmbSehirler.SelectedIndex = 0;
            }
            catch
            {
                sqlCeConnection.Close();
            }
        }

        private void kategorileriYukle()
        {
            var str = "SELECT * FROM KATEGORILER";
            this.cmbStokKategoriKodu.Items.Clear();
            this.cmbStokKategori.Items.Clear();
            // The two combos are filled in step, so the same index gives a category's code and its
            // name. Index 0 pairs an empty code with "TÜM KATEGORİLER".
            this.cmbStokKategoriKodu.Items.Add("");
            this.cmbStokKategori.Items.Add("TÜM KATEGORİLER");
            var sqlCeConnection = new SqlCeConnection(frmGiris.ceConnStringSirket);
            try
            {
                sqlCeConnection.Open();
                var sqlCeDataReader = new SqlCeCommand(str, sqlCeConnection).ExecuteReader();
                while (sqlCeDataReader.Read())
                {
                    this.cmbStokKategoriKodu.Items.Add(sqlCeDataReader["KATEGORIKODU"].ToString());
                    this.cmbStokKategori.Items.Add(sqlCeDataReader["KATEGORIADI"].ToString());
                }
                sqlCeDataReader.Close();
                sqlCeDataReader.Dispose();
                sqlCeConnection.Close();
                this.cmbStokKategori.SelectedIndex = 0;
            }
            catch
            {
                sqlCeConnection.Close();
            }
            // Set outside the try block, so the code combo selects its empty first entry even when
            // reading the categories fails.
            this.cmbStokKategoriKodu.SelectedIndex = 0;
        }

        private void btnEvraklariCek_Click(object sender, EventArgs e)
        {
            evraklariCek();
        }
    }
}
